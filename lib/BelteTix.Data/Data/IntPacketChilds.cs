// BelteTix.Data.IntPacketChilds: record of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Data
{
    public class IntPacketChilds
    {
        public double? Child1 { get; set; }
        public double? Child2 { get; set; }
        public double? Child3 { get; set; }
        public double? Child4 { get; set; }
        public double? Child5 { get; set; }
        public double? Child6 { get; set; }
        public short? ChildAgeBegin { get; set; }
        public short? ChildAgeEnd { get; set; }
        public double? Price { get; set; }
    }
}
