// BelteTix.Data.IntBoard: record of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Data
{
    public class IntBoard
    {
        public string Code { get; set; }
        public bool IsMainBoard { get; set; }
        public string Name { get; set; }
        public int RecId { get; set; }
    }
}
