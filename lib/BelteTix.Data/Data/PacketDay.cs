// BelteTix.Data.PacketDay: record of the program's own data model, as the screens and the Web API use it.
using Newtonsoft.Json;
namespace BelteTix.Data
{
    public class PacketDay : StateObject
    {
        public short? BeginDay { get; set; }
        public short? DayNumber { get; set; }
        public short? EndDay { get; set; }
        public int? PacketId { get; set; }
        public int RecId { get; set; }
        public State State { get; set; }
        [JsonProperty(ReferenceLoopHandling = ReferenceLoopHandling.Ignore)]
        public Packet Packet { get; set; }
    }
}
