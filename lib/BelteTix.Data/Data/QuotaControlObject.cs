// BelteTix.Data.QuotaControlObject: record of the program's own data model, as the screens and the Web API use it.
using System;
namespace BelteTix.Data
{
    public class QuotaControlObject
    {
        public int HotelId { get; set; }
        public DateTime QuotaDate { get; set; }
        public int RoomTypeId { get; set; }
    }
}
