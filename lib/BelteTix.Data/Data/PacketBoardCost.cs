// BelteTix.Data.PacketBoardCost: record of the program's own data model, as the screens and the Web API use it.
using Newtonsoft.Json;
namespace BelteTix.Data
{
    public class PacketBoardCost : StateObject
    {
        public int? BoardCostId { get; set; }
        public int? PacketId { get; set; }
        public int RecId { get; set; }
        public State State { get; set; }
        [JsonProperty(ReferenceLoopHandling = ReferenceLoopHandling.Ignore)]
        public Packet Packet { get; set; }
    }
}
