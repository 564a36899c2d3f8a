// BelteTix.Data.CrossCountry: record of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Data
{
    public class CrossCountry
    {
        /// <summary>The operator whose cross record this is.</summary>
        public int OperatorRecId { get; set; }
        public string OperatorCountryCode { get; set; }
        public int? CountryRecId { get; set; }
    }
}
