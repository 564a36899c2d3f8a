// BelteTix.Data.CommType: record of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Data
{
    public class CommType
    {
        public string Name { get; set; }
        public int Value { get; set; }
    }
}
