// BelteTix.Data.FlightDay: record of the program's own data model, as the screens and the Web API use it.
using System;
using System.Collections.Generic;
namespace BelteTix.Data
{
    public class FlightDay : StateObject
    {
        public DateTime? ArrivalTime { get; set; }
        public DateTime? DepartureTime { get; set; }
        public List<FlightCapacity> FlightCapacities { get; set; }
        public DateTime? FlightDate { get; set; }
        public int FlightId { get; set; }
        public int SeatNumber { get; set; }
        public State State { get; set; }
    }
}
