// BelteTix.Data.HotelObject: record of the program's own data model, as the screens and the Web API use it.
using System;
namespace BelteTix.Data
{
    public class HotelObject
    {
        public int BoardId { get; set; }
        public DateTime CheckinDate { get; set; }
        public DateTime CheckOutDate { get; set; }
        public int ContractId { get; set; }
        public int HotelId { get; set; }
        public int HotelRoomTypeId { get; set; }
    }
}
