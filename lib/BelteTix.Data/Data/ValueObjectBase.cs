// BelteTix.Data.ValueObjectBase: record of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Data
{
    public class ValueObjectBase
    {
        public int Id { get; set; }
        public string Name { get; set; }
    }
}
