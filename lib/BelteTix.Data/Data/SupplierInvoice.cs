// BelteTix.Data.SupplierInvoice: record of the program's own data model, as the screens and the Web API use it.
using System;
namespace BelteTix.Data
{
    public class SupplierInvoice : StateObject
    {
        public int RecId { get; set; }
        public int TicketChargeId { get; set; }
        public int Deleted { get; set; }
        public State State { get; set; }
        public decimal? Amount { get; set; }
        public int? Control { get; set; }
        public DateTime? ControlDate { get; set; }
        public int CurrencyId { get; set; }
        public DateTime InvoiceDate { get; set; }
        public string InvoiceNo { get; set; }
        public int? Transfered { get; set; }
        public decimal? LocalAmount { get; set; }
    }
}
