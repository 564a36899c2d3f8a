using System.Collections.Generic;
using System.Linq;
using BelteTix.Data;

namespace BelteTix.Integrations.Contracts
{
    /// <summary>
    /// The agency's matching lists that a reservation provider turns operator codes with: hotel,
    /// room, board, region, operator and transfer matches, and our own lists they point at.
    /// </summary>
    public class ReservationDefination
    {
        public List<CrossBoard> CrossBoards { get; set; } = new List<CrossBoard>();
        public List<CrossRoomType> CrossRooms { get; set; } = new List<CrossRoomType>();
        public List<CrossHotelOperator> CrossHotels { get; set; } = new List<CrossHotelOperator>();
        public List<CrossRegion> CrossRegions { get; set; } = new List<CrossRegion>();
        public List<CrossOperator> CrossOperators { get; set; } = new List<CrossOperator>();
        public List<CrossTransferType> CrossTransferTypes { get; set; } = new List<CrossTransferType>();
        public List<Hotel> Hotels { get; set; } = new List<Hotel>();
        public List<Region> Regions { get; set; } = new List<Region>();
        public List<ServiceType> TransferTypes { get; set; } = new List<ServiceType>();
        public List<Flight> Flights { get; set; } = new List<Flight>();
        public List<Operator> Operators { get; set; } = new List<Operator>();
        /// <summary>The flight codes taken when a guest comes or leaves with no flight of its own.</summary>
        public string ArrivalFlight { get; set; }
        public string DepartureFlight { get; set; }
        /// <summary>Operator hotel codes whose reservations are left out (one a line, or comma-separated).</summary>
        public string ExcludeList { get; set; }

        public bool Excluded(string hotelCode)
            => !string.IsNullOrEmpty(ExcludeList) && !string.IsNullOrEmpty(hotelCode)
               && ExcludeList.Split(new[] { '\r', '\n', ',' }, System.StringSplitOptions.RemoveEmptyEntries).Any(c => c.Trim() == hotelCode.Trim());
    }

    /// <summary>
    /// A source of operator reservations (a file or a service). GetReservations reads them as
    /// reservations with rooms; a provider that reads import rows itself leaves them in
    /// TextReservations. Validate checks a room against the matching lists; SaveReservation stores
    /// a checked reservation as ours and, with ChangeReservationStatus, reports back to the source.
    /// </summary>
    public abstract class ReservationService
    {
        public ReservationDefination Defination { get; } = new ReservationDefination();

        public List<ReservationImport> TextReservations { get; } = new List<ReservationImport>();

        public abstract List<ReservationDto> GetReservations();

        /// <summary>A room needs a hotel, room and board that our lists know (the operator's codes turned into ours
        /// by the matching lists, the room's and board's under its hotel); the message names what is missing.</summary>
        public virtual WebMessage Validate(ReservationDetailDto room)
        {
            if (room.HotelId == 0) room.HotelId = Defination.CrossHotels.Where(h => h.OperatorHotelCode == room.HotelName).Select(h => h.HotelRecId).FirstOrDefault();
            if (room.RoomId == 0) room.RoomId = Defination.CrossRooms.Where(r => r.OperatorRoomCode == room.RoomName && r.OperatorGroupId == room.HotelId).Select(r => r.HotelRoomTypeRecId).FirstOrDefault();
            if (room.BoardId == 0) room.BoardId = Defination.CrossBoards.Where(b => b.OperatorBoardCode == room.Board && b.HotelRecId == room.HotelId).Select(b => b.BoardRecId).FirstOrDefault();
            var missing = new List<string>();
            if (!Defination.Hotels.Any(h => h.RecId == room.HotelId)) missing.Add("Otel eşleşmesi yok: " + room.HotelName);
            if (room.RoomId == 0) missing.Add("Oda eşleşmesi yok: " + room.RoomName);
            if (room.BoardId == 0) missing.Add("Pansiyon eşleşmesi yok: " + room.Board);
            return new WebMessage { Description = string.Join(", ", missing), Item = room };
        }

        /// <summary>Shares the stored reservation of the voucher with the operator's system; these providers
        /// read the operator's bookings and have nothing to send, so only a reservation that is not stored is
        /// reported (the description says why it was not shared).</summary>
        public virtual WebMessage ShareReservationDetail(string voucher, int operatorId)
            => new WebMessage { Description = BelteTixMain.rClient.GetReservationByVoucher(voucher, operatorId) == null ? "Rezervasyon bulunamadı: " + voucher : "" };

        /// <summary>Stores a reservation whose rooms all pass the check as our reservation of its voucher: its rooms
        /// with our codes, each with its guests; the service's refusal is the error.</summary>
        public virtual NotificationForWeb SaveReservation(ReservationDto reservation)
        {
            var result = new NotificationForWeb { Errors = new List<WebMessage>(), Descriptions = new List<WebMessage>() };
            foreach (var room in reservation.Rooms ?? new List<ReservationDetailDto>())
            {
                var check = Validate(room);
                if (!string.IsNullOrEmpty(check.Description))
                    result.Errors.Add(check);
            }
            if (result.Errors.Count == 0)
            {
                var stored = BelteTixMain.rClient.UpdateReservation(AsReservation(reservation));
                if (stored.ErrorType != 0)
                    result.Errors.Add(new WebMessage { Description = stored.Message });
            }
            result.IsSuccess = result.Errors.Count == 0;
            if (result.IsSuccess)
                reservation.IsIntegreted = true;
            return result;
        }

        /// <summary>A new reservation of the rooms, its guests sent under temporary (negative) customer ids.</summary>
        static Reservation AsReservation(ReservationDto reservation)
        {
            int temp = 0;
            var rooms = reservation.Rooms.Select(room => new { room, guests = (room.Customers ?? new List<ReservationCustomerDto>()).Select(g => new ReservationCustomer
            {
                CustomerId = --temp, State = State.Added,
                Customer = new Customer { FirstName = g.FirstName, LastName = g.LastName, Titler = g.Title, BirthDate = g.BirthDate ?? g.Birthday, Age = g.Age, Country = g.CountryId, State = State.Added },
            }).ToList() }).ToList();
            return new Reservation
            {
                Voucher = reservation.Voucher, OperatorId = reservation.Rooms.First().OperatorId, State = State.Added,
                BeginDate = reservation.Rooms.Min(r => r.CheckinDate), EndDate = reservation.Rooms.Max(r => r.CheckoutDate),
                ReservationCustomers = rooms.SelectMany(r => r.guests).ToList(),
                ReservationDetails = rooms.Select(r => new ReservationDetail
                {
                    HotelId = r.room.HotelId, RoomTypeId = r.room.RoomId, BoardId = r.room.BoardId, CheckinDate = r.room.CheckinDate, CheckOutDate = r.room.CheckoutDate,
                    Adult = r.room.Adult, Child = r.room.Child, Baby = r.room.Baby, ReservationType = (byte)r.room.ReservationType, Code1 = r.room.Code1, State = State.Added,
                    ReservationDetailCustomers = r.guests.Select(g => new ReservationDetailCustomer { CustomerId = g.CustomerId, State = State.Added }).ToList(),
                }).ToList(),
            };
        }

        public virtual WebMessage ChangeReservationStatus(ReservationDto reservation) => new WebMessage();
    }
}
