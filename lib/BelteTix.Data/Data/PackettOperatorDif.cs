// BelteTix.Data.PackettOperatorDif: record of the program's own data model, as the screens and the Web API use it.
using Newtonsoft.Json;
namespace BelteTix.Data
{
    public class PackettOperatorDif : StateObject
    {
        public int? OperatorId { get; set; }
        [JsonProperty(ReferenceLoopHandling = ReferenceLoopHandling.Ignore)]
        public Packet Packet { get; set; }
        public int? PacketId { get; set; }
        public int RecId { get; set; }
        public State State { get; set; }
    }
}
