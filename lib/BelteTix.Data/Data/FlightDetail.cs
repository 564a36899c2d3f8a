// BelteTix.Data.FlightDetail: record of the program's own data model, as the screens and the Web API use it.
using System;
namespace BelteTix.Data
{
    public class FlightDetail : StateObject
    {
        public DateTime ArrTime { get; set; }
        public DateTime BeginDate { get; set; }
        public DateTime DepTime { get; set; }
        public DateTime EndDate { get; set; }
        public byte FlightDay { get; set; }
        public int FlightId { get; set; }
        public State State { get; set; }
    }
}
