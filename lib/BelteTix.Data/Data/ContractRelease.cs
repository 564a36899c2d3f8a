// BelteTix.Data.ContractRelease: record of the program's own data model, as the screens and the Web API use it.
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
namespace BelteTix.Data
{
    public class ContractRelease : StateObject
    {
        public DateTime? BeginDate { get; set; }
        [JsonProperty(ReferenceLoopHandling = ReferenceLoopHandling.Ignore, ItemReferenceLoopHandling = ReferenceLoopHandling.Ignore)]
        public List<ConReleaseRoom> ConReleaseRooms { get; set; } = new List<ConReleaseRoom>();
        public int ContractId { get; set; }
        public byte? DayNumber { get; set; }
        public DateTime? EndDate { get; set; }
        public int RecId { get; set; }
        public string RoomRemark { get; set; }
        public State State { get; set; }
        [JsonProperty(ReferenceLoopHandling = ReferenceLoopHandling.Ignore)]
        public Contract Contract { get; set; }
    }
}
