// Stand-in for the company's Web API service: the report calls of the report screens (issue 17),
// each computing its rows from the stored reservations, tickets, transfers, invoices... on the local store.
using System;
using System.Collections.Generic;
using System.Linq;
using BelteTix.Data;

namespace BelteTix.WebApiClient
{
    public partial class RestClient
    {
        // ---- shared pieces of the reports ----

        /// <summary>The names of the stored rows of a kind by their id.</summary>
        Dictionary<int, string> RptNames<T>(Func<T, int> id, Func<T, string> name)
        {
            var names = new Dictionary<int, string>();
            foreach (var row in All<T>())
                names[id(row)] = (name(row) ?? "").Trim();
            return names;
        }

        static string RptName(Dictionary<int, string> names, int? id) => id.HasValue && names.TryGetValue(id.Value, out var n) ? n : "";

        Dictionary<int, string> RptHotels() => RptNames<Hotel>(h => h.RecId, h => h.HotelName);
        Dictionary<int, string> RptOperators() => RptNames<Operator>(o => o.RecId, o => o.OperatorName);
        Dictionary<int, string> RptBoards() => RptNames<Board>(b => b.RecId, b => b.Code);
        Dictionary<int, string> RptRoomTypes()
        {
            var rooms = RptNames<RoomType>(r => r.RecId, r => r.Code);
            return RptNames<HotelRoomType>(r => r.RecId, r => string.IsNullOrWhiteSpace(r.Remark) ? RptName(rooms, r.RoomTypeId) : r.Remark);
        }

        static string RptPerson(Customer c) => c == null ? "" : ((c.Title ?? c.Titler ?? "") + " " + (c.FirstName ?? c.Name ?? "") + " " + (c.LastName ?? c.Surname ?? c.SurName ?? "")).Trim();

        /// <summary>The guests of each reservation detail, by the detail's id.</summary>
        Dictionary<int, List<Customer>> RptGuests()
        {
            var customers = All<Customer>().GroupBy(c => c.RecId).ToDictionary(g => g.Key, g => g.First());
            return All<ReservationDetailCustomer>().Where(c => c.ReservationDetailId.HasValue)
                .GroupBy(c => c.ReservationDetailId.Value)
                .ToDictionary(g => g.Key, g => g.Select(c => c.CustomerId.HasValue && customers.TryGetValue(c.CustomerId.Value, out var cu) ? cu : c.Customer).Where(cu => cu != null).ToList());
        }

        const int RptCancelled = 2;

        /// <summary>The stored reservation details with their reservations: check-in in [begin, end]
        /// (an open bound does not limit), of the hotel and operator when given (0 = all), cancelled
        /// ones only when asked.</summary>
        List<(ReservationDetail d, Reservation r)> RptDetails(DateTime? begin, DateTime? end, int hotelId, int operatorId, bool withCancelled = false)
        {
            var reservations = All<Reservation>().ToDictionary(r => r.RecId);
            return All<ReservationDetail>()
                .Select(d => (d, r: d.ReservationId.HasValue && reservations.TryGetValue(d.ReservationId.Value, out var r) ? r : null))
                .Where(x => withCancelled || x.d.ReservationStatus != RptCancelled)
                .Where(x => In(x.d.CheckinDate, begin, end))
                .Where(x => hotelId <= 0 || x.d.HotelId == hotelId)
                .Where(x => operatorId <= 0 || RptOperatorOf(x.d, x.r) == operatorId)
                .ToList();
        }

        static int RptOperatorOf(ReservationDetail d, Reservation r) => r?.OperatorId ?? d.SaleOperatorId ?? 0;

        static int RptNights(ReservationDetail d) => d.CheckinDate.HasValue && d.CheckOutDate.HasValue ? Math.Max(0, (d.CheckOutDate.Value.Date - d.CheckinDate.Value.Date).Days) : 0;

        // ---- voucher list (_017_HotelVoucherFilter) ----

        /// <summary>The vouchers of the reservation details: of one reservation (and detail, hotel) when
        /// given, else those checking in in the period, of the hotel, operator and voucher asked.</summary>
        public List<HotelVoucherRow> GetHotelVoucherList(int reservationId, int reservationDetailId, int hotelId, int operatorId, DateTime? checkinBegin, DateTime? checkinEnd, string voucher)
        {
            bool one = reservationId > 0 || reservationDetailId > 0;
            var hotels = RptHotels();
            var operators = RptOperators();
            var boards = RptBoards();
            var rooms = RptRoomTypes();
            var guests = RptGuests();
            return RptDetails(one ? null : checkinBegin, one ? null : checkinEnd, hotelId, operatorId)
                .Where(x => reservationId <= 0 || x.d.ReservationId == reservationId)
                .Where(x => reservationDetailId <= 0 || x.d.RecId == reservationDetailId)
                .Where(x => string.IsNullOrWhiteSpace(voucher) || string.Equals((x.r?.Voucher ?? "").Trim(), voucher.Trim(), StringComparison.OrdinalIgnoreCase))
                .OrderBy(x => x.d.CheckinDate).ThenBy(x => x.r?.Voucher)
                .Select(x => new HotelVoucherRow
                {
                    ReservationId = x.d.ReservationId ?? 0,
                    ReservationDetailId = x.d.RecId,
                    Voucher = x.r?.Voucher,
                    OperatorName = RptName(operators, RptOperatorOf(x.d, x.r)),
                    HotelName = RptName(hotels, x.d.HotelId),
                    RoomType = RptName(rooms, x.d.RoomTypeId),
                    Board = RptName(boards, x.d.BoardId),
                    CheckinDate = x.d.CheckinDate,
                    CheckOutDate = x.d.CheckOutDate,
                    Nights = RptNights(x.d),
                    Adult = x.d.Adult ?? 0,
                    Child = x.d.Child ?? 0,
                    Baby = x.d.Baby ?? 0,
                    Guests = string.Join(", ", (guests.TryGetValue(x.d.RecId, out var g) ? g : new List<Customer>()).Select(RptPerson)),
                    Remark = x.d.HotelRemark,
                }).ToList();
        }
    }
}
