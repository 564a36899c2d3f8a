// BelteTix.Data.PhotoSize: record of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Data
{
    public class PhotoSize : StateObject
    {
        public int HeightSize { get; set; }
        public int RecId { get; set; }
        public string Remark { get; set; }
        public State State { get; set; }
        public int Type { get; set; }
        public int WithSize { get; set; }
    }
}
