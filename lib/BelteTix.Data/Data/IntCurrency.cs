// BelteTix.Data.IntCurrency: record of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Data
{
    public class IntCurrency
    {
        public string Code { get; set; }
        public string Name { get; set; }
        public int RecId { get; set; }
    }
}
