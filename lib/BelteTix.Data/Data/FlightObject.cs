// BelteTix.Data.FlightObject: record of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Data
{
    public class FlightObject
    {
        public string Departure { get; set; }
        public int InsuranceId { get; set; }
        public string Return { get; set; }
    }
}
