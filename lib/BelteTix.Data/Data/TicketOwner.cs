// BelteTix.Data.TicketOwner: record of the program's own data model, as the screens and the Web API use it.
using System.Collections.Generic;
using Newtonsoft.Json;
namespace BelteTix.Data
{
    public class TicketOwner : StateObject
    {
        public int Deleted { get; set; }
        public int RecId { get; set; }
        public System.DateTime? RecordDate { get; set; }
        public string Remark { get; set; }
        public State State { get; set; }
        [JsonProperty(ReferenceLoopHandling = ReferenceLoopHandling.Ignore, ItemReferenceLoopHandling = ReferenceLoopHandling.Ignore)]
        public List<Ticket> Tickets { get; set; }
    }
}
