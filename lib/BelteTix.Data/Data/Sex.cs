// BelteTix.Data.Sex: record of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Data
{
    public class Sex
    {
        public string Name { get; set; }
        public string Value { get; set; }
    }
}
