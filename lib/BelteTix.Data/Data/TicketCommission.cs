// BelteTix.Data.TicketCommission: record of the program's own data model, as the screens and the Web API use it.
using Newtonsoft.Json;
namespace BelteTix.Data
{
    public class TicketCommission : StateObject
    {
        public int RecId { get; set; }
        public int Lock { get; set; }
        public int Amount { get; set; }
        public Commission Commission { get; set; }
        public Guide Guide { get; set; }
        public State State { get; set; }
        [JsonProperty(ReferenceLoopHandling = ReferenceLoopHandling.Ignore)]
        public Ticket Ticket { get; set; }
        public int TickecId { get; set; }
        public System.DateTime? PayVoucherDate { get; set; }
        public string PayVoucherNo { get; set; }
    }
}
