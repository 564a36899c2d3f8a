// BelteTix.Data.HotelTime: record of the program's own data model, as the screens and the Web API use it.
using System;
namespace BelteTix.Data
{
    public class HotelTime
    {
        public DateTime Time { get; set; }
        public int RecId { get; set; }
        public int TourId { get; set; }
        public int HotelId { get; set; }
    }
}
