// BelteTix.Data.ReservationChangedDetail: record of the program's own data model, as the screens and the Web API use it.
using System;
using System.Collections.Generic;
namespace BelteTix.Data
{
    public class ReservationChangedDetail
    {
        public short Adult { get; set; }
        public int Board { get; set; }
        public string BoardCode { get; set; }
        public DateTime CheckinDate { get; set; }
        public DateTime CheckOutDate { get; set; }
        public short Child { get; set; }
        public List<CustomerChangeDetail> Customers { get; set; }
        public int HotelId { get; set; }
        public string HotelName { get; set; }
        public int Room { get; set; }
        public string RoomCode { get; set; }
        public string Voucher { get; set; }
    }
}
