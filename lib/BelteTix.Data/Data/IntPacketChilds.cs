// BelteTix.Data.IntPacketChilds: record of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Data
{
    public class IntPacketChilds
    {
        public int Child1 { get; set; }
        public int Child2 { get; set; }
        public int Child3 { get; set; }
        public int Child4 { get; set; }
        public int Child5 { get; set; }
        public int Child6 { get; set; }
        public int ChildAgeBegin { get; set; }
        public int ChildAgeEnd { get; set; }
        public decimal Price { get; set; }
    }
}
