// Types of the program's own data model that the report screens (issue 17) read from the Web API:
// the rows each report computes from the stored data.
using System;

namespace BelteTix.Data
{
    /// <summary>A reservation detail as the voucher list shows it.</summary>
    public class HotelVoucherRow
    {
        public int ReservationId { get; set; }
        public int ReservationDetailId { get; set; }
        public string Voucher { get; set; }
        public string OperatorName { get; set; }
        public string HotelName { get; set; }
        public string RoomType { get; set; }
        public string Board { get; set; }
        public DateTime? CheckinDate { get; set; }
        public DateTime? CheckOutDate { get; set; }
        public int Nights { get; set; }
        public double Adult { get; set; }
        public int Child { get; set; }
        public int Baby { get; set; }
        public string Guests { get; set; }
        public string Remark { get; set; }
    }
}
