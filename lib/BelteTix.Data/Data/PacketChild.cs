// BelteTix.Data.PacketChild: record of the program's own data model, as the screens and the Web API use it.
using Newtonsoft.Json;
namespace BelteTix.Data
{
    public class PacketChild : StateObject
    {
        public double? Child1 { get; set; }
        public double? Child2 { get; set; }
        public double? Child3 { get; set; }
        public double? Child4 { get; set; }
        public double? Child5 { get; set; }
        public double? Child6 { get; set; }
        public short? ChildAgeBegin { get; set; }
        public short? ChildAgeEnd { get; set; }
        [JsonProperty(ReferenceLoopHandling = ReferenceLoopHandling.Ignore)]
        public Packet Packet { get; set; }
        public int? PacketId { get; set; }
        public double? Price { get; set; }
        public int RecId { get; set; }
        public State State { get; set; }
    }
}
