// BelteTix.Data.MainClass: record of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Data
{
    public class MainClass
    {
        public int ClassType { get; set; }
        public int RecId { get; set; }
        public string Code { get; set; }
        public string Name { get; set; }
    }
}
