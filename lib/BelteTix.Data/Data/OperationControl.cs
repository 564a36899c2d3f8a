// BelteTix.Data.OperationControl: record of the program's own data model, as the screens and the Web API use it.
using System;
namespace BelteTix.Data
{
    public class OperationControl
    {
        public int? Adult { get; set; }
        public int? Baby { get; set; }
        public int? Child { get; set; }
        public double Cost { get; set; }
        public int CostCurrencyId { get; set; }
        public double ExtraCost { get; set; }
        public double ExtraCostLocal { get; set; }
        public int InvoiceCurr { get; set; }
        public double LocalAmount { get; set; }
        public int RecId { get; set; }
        public int? TourId { get; set; }
        public bool TvLock { get; set; }
        public double TvRate { get; set; }
        public int InvoiceAmount { get; set; }
        public int? RouteId { get; set; }
        public double InvoiceReturnAmount { get; set; }
        public double InvoiceLocalAmount { get; set; }
        public double InvoiceLocalReturnAmount { get; set; }
        public string FuelInvoiceNo { get; set; }
        public string InvoiceNo { get; set; }
        public DateTime? FuelInvoiceDate { get; set; }
        public double? FuelInvoiceAmount { get; set; }
    }
}
