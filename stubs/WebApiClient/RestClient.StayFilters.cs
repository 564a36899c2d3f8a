// Stand-in for the company's Web API service: the stay filters of the reservation list (vouchers, reservation types) and of the bulk change, done on the local store.
using System;
using System.Collections.Generic;
using System.Linq;
using BelteTix.Data;

namespace BelteTix.WebApiClient
{
    public partial class RestClient
    {
        /// <summary>A stay whose reservation has one of the vouchers; an empty list asks for all.</summary>
        Cond StayVoucherIn(List<string> vouchers)
        {
            var list = vouchers?.Where(v => !string.IsNullOrWhiteSpace(v)).Select(v => v.Trim()).ToList();
            if (list == null || list.Count == 0) return r => true;
            return r => list.Contains(ById<Reservation>(((ReservationDetail)r).ReservationId ?? 0)?.Voucher?.Trim() ?? "", System.StringComparer.OrdinalIgnoreCase);
        }

        /// <summary>A stay of one of the reservation types ("1,2": new, changed); a stay stored without a type is not held back.</summary>
        Cond StayTypeIn(string types)
        {
            var list = (types ?? "").Split(',').Select(t => t.Trim()).Where(t => t.Length > 0).ToList();
            if (list.Count == 0) return r => true;
            return r => ((ReservationDetail)r).ReservationType == null || list.Contains(((ReservationDetail)r).ReservationType.ToString());
        }

        /// <summary>The bulk change's filter on a stay: its hotels (ticked, of the hotel group, in the regions), its reservation's
        /// operators and vouchers (comma-separated), its check-in, check-out, sale, option, record and buy sale days and stay period
        /// (the screen sends 1900-01-01 and 2099-12-31 for a day left empty), its guests' flights, board, room type (of its hotel room),
        /// status, kinds, hotel and operator confirmations, codes, group codes, packet and SPO codes, balloon mark (2 any, 1 with,
        /// 0 without), a private price on its hotel buy (1) or sale (2) line, adults (pax), nights and only product cards
        /// (a product id); an empty value asks for any.</summary>
        Cond[] ChangeFilters(ReservationChangeRequest r)
        {
            DateTime? Begin(FilterDateInfo f) => f?.BeginDate > new DateTime(1900, 1, 1) ? f.BeginDate : null;
            DateTime? End(FilterDateInfo f) => f?.EndDate < new DateTime(2099, 12, 31) ? f.EndDate : null;
            Cond Days(string name, FilterDateInfo f) => Dates(name, Begin(f), End(f));
            return new[]
            {
                In("HotelId", r.Hotels), GroupMember("HotelId", r.HotelGroupId), HotelInRegions(r.SubRegions, r.Regions, r.MainRegions),
                DetailOperatorIn(r.Operators), StayVoucherIn(r.Voucher?.Split(',').ToList()), StayFlights(r.ArrivalFlightId, r.DepartureFlightId),
                Days("CheckinDate", r.CheckinDate), Days("CheckOutDate", r.CheckOutDate), Days("SaleDate", r.SalesDate), Days("OptionDate", r.OptionDate),
                Days("RecordDate", r.RecordDate), Days("BuySaleDate", r.BuySalesDate), Period("CheckinDate", "CheckOutDate", Begin(r.StayDate), End(r.StayDate)),
                Opt("BoardId", r.BoardId), Opt("ReservationStatus", r.ReservationStatus), In("ReservationType", r.ReservationType), In("HtConfirme", r.Confirme), In("OpConfirme", r.OpConfirme),
                Like("Code1", r.Code1), Like("Code2", r.Code2), Like("Code3", r.Code3), Like("PacketCode", r.PacketCode), Like("SpoCode", r.SpoCode),
                Like("GroupCode1", r.GroupCode1), Like("GroupCode2", r.GroupCode2), Like("GroupCode3", r.GroupCode3), Like("GroupCode4", r.GroupCode4), Like("GroupCode5", r.GroupCode5),
                Where<ReservationDetail>(d => r.RoomTypeId <= 0 || ById<HotelRoomType>(d.RoomTypeId ?? 0)?.RoomTypeId == r.RoomTypeId),
                Where<ReservationDetail>(d => r.Ballon == 2 || (d.Balloon == 1) == (r.Ballon == 1)),
                Where<ReservationDetail>(d => r.PrivatePrice <= 0 || PrivateOn(d.RecId, r.PrivatePrice - 1)),
                Where<ReservationDetail>(d => r.Pax == 0 || d.Adult == r.Pax),
                Where<ReservationDetail>(d => r.DayCount <= 0 || (d.CheckOutDate - d.CheckinDate)?.Days == r.DayCount),
                Where<ReservationDetail>(d => !r.IsGetJustProductCard || d.ProductId > 0),
            };
        }

        /// <summary>Whether the stay's hotel invoice line of the side (ServiceType 1, BuySale 0 buy, 1 sale) has a private price.</summary>
        bool PrivateOn(int reservationDetailId, int side) => GetInvoiceCalcControl(reservationDetailId).Any(c => c.ServiceType == 1 && c.BuySale == side && c.PrivatePrice == 1);

        /// <summary>A stay with a guest arriving on the arrival flight and one leaving on the departure flight (0 asks for any).</summary>
        Cond StayFlights(int arrivalFlightId, int departureFlightId)
        {
            if (arrivalFlightId <= 0 && departureFlightId <= 0) return r => true;
            return r =>
            {
                var guests = Rows<ReservationDetailCustomer>(Eq("ReservationDetailId", IdOf(r)));
                return (arrivalFlightId <= 0 || guests.Any(g => g.SrcFlightId == arrivalFlightId))
                    && (departureFlightId <= 0 || guests.Any(g => g.TrgFlightId == departureFlightId));
            };
        }
    }
}