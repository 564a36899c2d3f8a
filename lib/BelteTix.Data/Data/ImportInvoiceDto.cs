// BelteTix.Data.ImportInvoiceDto: record of the program's own data model, as the screens and the Web API use it.
using System;
namespace BelteTix.Data
{
    public class ImportInvoiceDto
    {
        public double Amount { get; set; }
        public string Company { get; set; }
        public string CurrencyCode { get; set; }
        public string Data { get; set; }
        public dynamic Guest { get; set; }
        public int Id { get; set; }
        public DateTime InvoiceDate { get; set; }
        public string InvoiceNo { get; set; }
        public string InvoiceType { get; set; }
        public double Rate { get; set; }
        public string Remark { get; set; }
        public string TaxNo { get; set; }
        public dynamic Voucher { get; set; }
        public bool Imported { get; set; }
        public int? ReservationId { get; set; }
    }
}
