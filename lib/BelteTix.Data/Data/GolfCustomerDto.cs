// BelteTix.Data.GolfCustomerDto: record of the program's own data model, as the screens and the Web API use it.
using System;
namespace BelteTix.Data
{
    public class GolfCustomerDto : StateObject
    {
        public DateTime? CheckinDate { get; set; }
        public DateTime? CheckOutDate { get; set; }
        public Customer Customer { get; set; }
        public int CustomerId { get; set; }
        public int HotelId { get; set; }
        public int? HotelReservationDetailId { get; set; }
        public int RecId { get; set; }
        public int ReservationId { get; set; }
        public State State { get; set; }
    }
}
