// BelteTix.Data.TicketCharge: record of the program's own data model, as the screens and the Web API use it.
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
namespace BelteTix.Data
{
    /// <summary>
    /// Each related record appears twice, as an object and as an id: Currency and CurrencyId,
    /// Service and ServisId, Supplier and SupplierId, Ticket and TicketId. Nothing here keeps the
    /// two in step.
    /// </summary>
    public class TicketCharge : StateObject
    {
        public int Adult { get; set; }
        public decimal? Amount { get; set; }
        public int Approval { get; set; }
        public int Baby { get; set; }
        public int? ChargeType { get; set; }
        public int Child { get; set; }
        public Currency Currency { get; set; }
        public int? CurrencyId { get; set; }
        public int Deleted { get; set; }
        public int GuideId { get; set; }
        public decimal? InvoiceAmount { get; set; }
        public decimal? LocalAmount { get; set; }
        /// <summary>
        /// LocalInvoiceAmount and Rate are non-nullable decimals, so they read 0 when unset. The
        /// other amounts are decimal?, so Amount * Rate is null whenever Amount is null.
        /// </summary>
        public decimal LocalInvoiceAmount { get; set; }
        public int? Lock { get; set; }
        public int? Necessary { get; set; }
        public decimal Rate { get; set; }
        public int RecId { get; set; }
        public int? SaveType { get; set; }
        public Service Service { get; set; }
        public DateTime ServiceDate { get; set; }
        public int ServisId { get; set; }
        public State State { get; set; }
        public Supplier Supplier { get; set; }
        public int SupplierId { get; set; }
        public List<SupplierInvoice> SupplierInvoices { get; set; }
        public DateTime SupplierTime { get; set; }
        /// <summary>
        /// Json.NET skips this reference when that Ticket is already on the serialization path, so
        /// a ticket that leads back here is not written again.
        /// </summary>
        [JsonProperty(ReferenceLoopHandling = ReferenceLoopHandling.Ignore)]
        public Ticket Ticket { get; set; }
        public int? TicketId { get; set; }
        public int TourChargeId { get; set; }
        public int TourGuideId { get; set; }
    }
}
