// BelteTix.Data.PacketRoomPrice: record of the program's own data model, as the screens and the Web API use it.
using Newtonsoft.Json;
namespace BelteTix.Data
{
    public class PacketRoomPrice : StateObject
    {
        public int? Multiplier { get; set; }
        public int PacketAccommodationTypeId { get; set; }
        public int? PacketPeriodId { get; set; }
        public int RecId { get; set; }
        public int? RoomPrice { get; set; }
        public State State { get; set; }
        public int? Value { get; set; }
        [JsonProperty(ReferenceLoopHandling = ReferenceLoopHandling.Ignore)]
        public PacketAccommodationType PacketAccommodationType { get; set; }
        [JsonProperty(ReferenceLoopHandling = ReferenceLoopHandling.Ignore)]
        public PacketPeriod PacketPeriod { get; set; }
    }
}
