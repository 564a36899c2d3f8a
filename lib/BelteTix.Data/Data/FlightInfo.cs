// BelteTix.Data.FlightInfo: record of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Data
{
    public class FlightInfo
    {
        public int? RoundTrip { get; set; }
        public int Passive { get; set; }
        public int RecId { get; set; }
        public string FlightCode { get; set; }
    }
}
