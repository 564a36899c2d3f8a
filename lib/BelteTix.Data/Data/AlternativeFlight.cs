// BelteTix.Data.AlternativeFlight: record of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Data
{
    public class AlternativeFlight
    {
        public string Departure { get; set; }
        public decimal PackagePrice { get; set; }
        public string Return { get; set; }
    }
}
