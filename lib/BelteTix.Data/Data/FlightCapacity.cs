// BelteTix.Data.FlightCapacity: record of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Data
{
    public class FlightCapacity : StateObject
    {
        public string FlightClass { get; set; }
        public int MainClassId { get; set; }
        public int RecId { get; set; }
        public string SeatCapacity { get; set; }
        public int SeatFilledNumber { get; set; }
        public State State { get; set; }
        public int SubClassId { get; set; }
    }
}
