// BelteTix.Data.PacketSpoRoomType: record of the program's own data model, as the screens and the Web API use it.
using System.Collections.Generic;
using Newtonsoft.Json;
namespace BelteTix.Data
{
    /// <summary>
    /// Room type of a packet that groups its accommodation types and periods; both child kinds
    /// refer back to this type, so loop handling on the lists and on Packet keeps serialization
    /// from re-entering it.
    /// </summary>
    public class PacketSpoRoomType : StateObject
    {
        [JsonProperty(ReferenceLoopHandling = ReferenceLoopHandling.Ignore)]
        public HotelRoomType HotelRoomType { get; set; }
        public int? HotelRoomTypeId { get; set; }
        public int MaxAdult { get; set; }
        public int MaxChildren { get; set; }
        public string MaxGuest { get; set; }
        [JsonProperty(ReferenceLoopHandling = ReferenceLoopHandling.Ignore)]
        public Packet Packet { get; set; }
        /// <summary>
        /// Both lists start empty rather than null, so a new instance can be filled or enumerated
        /// at once.
        /// </summary>
        [JsonProperty(ReferenceLoopHandling = ReferenceLoopHandling.Ignore, ItemReferenceLoopHandling = ReferenceLoopHandling.Ignore)]
        public List<PacketAccommodationType> PacketAccommodationTypes { get; set; } = new List<PacketAccommodationType>();
        public int PacketId { get; set; }
        [JsonProperty(ReferenceLoopHandling = ReferenceLoopHandling.Ignore, ItemReferenceLoopHandling = ReferenceLoopHandling.Ignore)]
        public List<PacketPeriod> PacketPeriods { get; set; } = new List<PacketPeriod>();
        public int RecId { get; set; }
        public State State { get; set; }
    }
}
