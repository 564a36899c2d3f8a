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
    /// TextReservations. Validate checks a room against the matching lists; SaveReservation and
    /// ChangeReservationStatus report back to the source.
    /// </summary>
    public abstract class ReservationService
    {
        public ReservationDefination Defination { get; } = new ReservationDefination();

        public List<ReservationImport> TextReservations { get; } = new List<ReservationImport>();

        public abstract List<ReservationDto> GetReservations();

        /// <summary>A room needs a hotel, room and board that our lists know; the message names what is missing.</summary>
        public virtual WebMessage Validate(ReservationDetailDto room)
        {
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

        public virtual NotificationForWeb SaveReservation(ReservationDto reservation)
        {
            var result = new NotificationForWeb { Errors = new List<WebMessage>(), Descriptions = new List<WebMessage>() };
            foreach (var room in reservation.Rooms ?? new List<ReservationDetailDto>())
            {
                var check = Validate(room);
                if (!string.IsNullOrEmpty(check.Description))
                    result.Errors.Add(check);
            }
            result.IsSuccess = result.Errors.Count == 0;
            if (result.IsSuccess)
                reservation.IsIntegreted = true;
            return result;
        }

        public virtual WebMessage ChangeReservationStatus(ReservationDto reservation) => new WebMessage();
    }
}
