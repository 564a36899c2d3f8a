// BelteTix.Data.PriceType: record of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Data
{
    public class PriceType
    {
        public string Name { get; set; }
        public int Value { get; set; }
    }
}
