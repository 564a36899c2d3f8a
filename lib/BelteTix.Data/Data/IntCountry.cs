// BelteTix.Data.IntCountry: record of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Data
{
    public class IntCountry
    {
        public string Code { get; set; }
        public IntCountryGroup Group { get; set; }
        public string Name { get; set; }
        public int RecId { get; set; }
    }
}
