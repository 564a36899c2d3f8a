// BelteTix.Data.PacketPeriod: record of the program's own data model, as the screens and the Web API use it.
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
namespace BelteTix.Data
{
    public class PacketPeriod : StateObject
    {
        public int? AccommodationType { get; set; }
        public double? BasicRoomPrice { get; set; }
        public DateTime? BeginDate { get; set; }
        public DateTime? EndDate { get; set; }
        [JsonProperty(ReferenceLoopHandling = ReferenceLoopHandling.Ignore, ItemReferenceLoopHandling = ReferenceLoopHandling.Ignore)]
        public List<PacketRoomPrice> PacketRoomPrices { get; set; }
        public int PacketRoomTypeId { get; set; }
        [JsonProperty(ReferenceLoopHandling = ReferenceLoopHandling.Ignore)]
        public PacketSpoRoomType PacketSpoRoomType { get; set; }
        public int RecId { get; set; }
        public State State { get; set; }
    }
}
