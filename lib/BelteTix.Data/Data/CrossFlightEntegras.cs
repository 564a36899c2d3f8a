// BelteTix.Data.CrossFlightEntegras: record of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Data
{
    public class CrossFlightEntegras
    {
        public string OperatorGUID { get; set; }
        public string CrossListValue { get; set; }
    }
}
