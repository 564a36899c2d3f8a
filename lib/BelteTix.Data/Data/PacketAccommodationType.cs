// BelteTix.Data.PacketAccommodationType: record of the program's own data model, as the screens and the Web API use it.
using System.Collections.Generic;
using Newtonsoft.Json;
namespace BelteTix.Data
{
    /// <summary>
    /// Pricing record that sits under a PacketSpoRoomType and owns PacketRoomPrice rows; those rows
    /// point back here, so the loop settings below let Json.NET skip the back-references instead of
    /// failing.
    /// </summary>
    public class PacketAccommodationType : StateObject
    {
        public double Adult { get; set; }
        public int Child { get; set; }
        /// <summary>
        /// Each of the six Begin/End pairs is a nullable byte, so a bound is 0 to 255 or unset.
        /// </summary>
        public byte? Child1Begin { get; set; }
        public byte? Child1End { get; set; }
        public byte? Child2Begin { get; set; }
        public byte? Child2End { get; set; }
        public byte? Child3Begin { get; set; }
        public byte? Child3End { get; set; }
        public byte? Child4Begin { get; set; }
        public byte? Child4End { get; set; }
        public byte? Child5Begin { get; set; }
        public byte? Child5End { get; set; }
        public byte? Child6Begin { get; set; }
        public byte? Child6End { get; set; }
        public string ChildInfo { get; set; }
        public double? Multiplier { get; set; }
        /// <summary>
        /// Starts as an empty list, so a new instance can be enumerated without a null check; items
        /// that lead back to an object already being written are skipped.
        /// </summary>
        [JsonProperty(ReferenceLoopHandling = ReferenceLoopHandling.Ignore, ItemReferenceLoopHandling = ReferenceLoopHandling.Ignore)]
        public List<PacketRoomPrice> PacketRoomPrices { get; set; } = new List<PacketRoomPrice>();
        public int? PacketRoomTypeId { get; set; }
        [JsonProperty(ReferenceLoopHandling = ReferenceLoopHandling.Ignore)]
        public PacketSpoRoomType PacketSpoRoomType { get; set; }
        public int RecId { get; set; }
        public State State { get; set; }
        public int? Value { get; set; }
    }
}
