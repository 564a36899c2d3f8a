// BelteTix.Data.ProformaPayment: record of the program's own data model, as the screens and the Web API use it.
using System;
namespace BelteTix.Data
{
    public class ProformaPayment
    {
        public double Amount { get; set; }
        public string Currency { get; set; }
        public int DetailId { get; set; }
        public DateTime? PayDate { get; set; }
        public string PaymentType { get; set; }
        public double? Percent { get; set; }
        public string Type { get; set; }
    }
}
