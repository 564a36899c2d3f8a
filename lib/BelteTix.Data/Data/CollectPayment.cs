// BelteTix.Data.CollectPayment: record of the program's own data model, as the screens and the Web API use it.
using System;
using Newtonsoft.Json;
namespace BelteTix.Data
{
    /// <summary>
    /// Collection or payment line that holds TicketId and ResId. It also records an amount,
    /// currency, optional rate and local amount, document number and date, type codes, an error
    /// message and a Deleted marker.
    /// </summary>
    public class CollectPayment : StateObject
    {
        public double Amount { get; set; }
        public string Code1 { get; set; }
        public string Code2 { get; set; }
        public int CollectPaymentId { get; set; }
        public byte CollPayType { get; set; }
        public int CurrencyId { get; set; }
        public DateTime DocumentDate { get; set; }
        public string DocumentNo { get; set; }
        public string ErrorMessage { get; set; }
        /// <summary>
        /// LocalAmount and Rate are nullable while Amount is not. Nothing here derives one value
        /// from the others.
        /// </summary>
        public double? LocalAmount { get; set; }
        public int PayType { get; set; }
        public int ProcessType { get; set; }
        public double? Rate { get; set; }
        public int RecId { get; set; }
        /// <summary>
        /// Remark alone carries the nullable annotation, which only has effect where nullable
        /// reference types are enabled.
        /// </summary>
        public string? Remark { get; set; }
        public State State { get; set; }
        public int Id { get; set; }
        public int Deleted { get; set; }
        /// <summary>
        /// Newtonsoft omits Ticket when it would loop back to an object already being written.
        /// TicketId is still written as a plain key.
        /// </summary>
        [JsonProperty(ReferenceLoopHandling = ReferenceLoopHandling.Ignore)]
        public Ticket Ticket { get; set; }
        public int TicketId { get; set; }
        public int ResId { get; set; }
    }
}
