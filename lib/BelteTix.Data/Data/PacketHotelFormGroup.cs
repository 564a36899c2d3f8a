// BelteTix.Data.PacketHotelFormGroup: record of the program's own data model, as the screens and the Web API use it.
using Newtonsoft.Json;
namespace BelteTix.Data
{
    public class PacketHotelFormGroup : StateObject
    {
        public int? GroupId { get; set; }
        public State State { get; set; }
        [JsonProperty(ReferenceLoopHandling = ReferenceLoopHandling.Ignore)]
        public Packet Packet { get; set; }
    }
}
