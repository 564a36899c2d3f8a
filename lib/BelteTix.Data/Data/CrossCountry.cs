// BelteTix.Data.CrossCountry: record of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Data
{
    public class CrossCountry
    {
        public string OperatorCountryCode { get; set; }
        public int? CountryRecId { get; set; }
    }
}
