// BelteTix.Data.PacketRelease: record of the program's own data model, as the screens and the Web API use it.
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
namespace BelteTix.Data
{
    public class PacketRelease : StateObject
    {
        public DateTime? BeginDate { get; set; }
        public int DayNumber { get; set; }
        public DateTime? EndDate { get; set; }
        public int PacketId { get; set; }
        public List<PacketReleaseRoom> PacketReleaseRooms { get; set; } = new List<PacketReleaseRoom>();
        public int RecId { get; set; }
        public string RoomRemark { get; set; }
        public State State { get; set; }
        [JsonProperty(ReferenceLoopHandling = ReferenceLoopHandling.Ignore)]
        public Packet Packet { get; set; }
    }
}
