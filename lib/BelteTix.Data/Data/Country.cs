// BelteTix.Data.Country: record of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Data
{
    public class Country
    {
        public int RecId { get; set; }
        public string ETDSCode { get; set; }
        public string CountryCode { get; set; }
        public int Authority { get; set; }
        public int CountryGroup { get; set; }
        public string CountryName { get; set; }
    }
}
