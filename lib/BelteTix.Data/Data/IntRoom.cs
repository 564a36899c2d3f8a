// BelteTix.Data.IntRoom: record of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Data
{
    public class IntRoom
    {
        public string Code { get; set; }
        public string Name { get; set; }
        public int RecId { get; set; }
        public int? SdtFam { get; set; }
    }
}
