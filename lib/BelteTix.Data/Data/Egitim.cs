// BelteTix.Data.Egitim: record of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Data
{
    public class Egitim
    {
        public string Name { get; set; }
    }
}
