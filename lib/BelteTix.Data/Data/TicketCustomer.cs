// BelteTix.Data.TicketCustomer: record of the program's own data model, as the screens and the Web API use it.
using System;
using Newtonsoft.Json;
namespace BelteTix.Data
{
    public class TicketCustomer : StateObject
    {
        public int Cancel { get; set; }
        public DateTime CheckInDate { get; set; }
        public DateTime CheckOutDate { get; set; }
        public int? Customer { get; set; }
        public Customer Customer1 { get; set; }
        public int Deleted { get; set; }
        public int RecId { get; set; }
        public string Remark { get; set; }
        public int SourceId { get; set; }
        public State State { get; set; }
        public int Ticket { get; set; }
        [JsonProperty(ReferenceLoopHandling = ReferenceLoopHandling.Ignore)]
        public Ticket Ticket1 { get; set; }
        public string Voucher { get; set; }
    }
}
