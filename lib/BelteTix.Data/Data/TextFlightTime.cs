// BelteTix.Data.TextFlightTime: record of the program's own data model, as the screens and the Web API use it.
using System;
namespace BelteTix.Data
{
    public class TextFlightTime
    {
        public int DetailCustomerId { get; set; }
        public int Direction { get; set; }
        public DateTime? FlightDate { get; set; }
        public string FlightTime { get; set; }
        public string LandingTime { get; set; }
    }
}
