// TicketOwner: record of the program's own data model, as the screens and the Web API use it.
using System.Collections.Generic;
namespace BelteTix.Data
{
    public class TicketOwner : StateObject
    {
        public int Deleted { get; set; }
        public string Remark { get; set; }
        public State State { get; set; }
        public List<Ticket> Tickets { get; set; }
    }
}
