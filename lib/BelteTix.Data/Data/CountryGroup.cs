// BelteTix.Data.CountryGroup: record of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Data
{
    public class CountryGroup
    {
        public int RecId { get; set; }
        public string CountryGroupCode { get; set; }
        public string CountryGroupName { get; set; }
    }
}
