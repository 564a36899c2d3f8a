// BelteTix.Data.PrimeInvoiceContainer: record of the program's own data model, as the screens and the Web API use it.
using System.Collections.Generic;
namespace BelteTix.Data
{
    public class PrimeInvoiceContainer
    {
        public List<CollectPayment> Collects { get; set; } = new List<CollectPayment>();
        public List<InvoiceMatch> Matches { get; set; } = new List<InvoiceMatch>();
        public int ResId { get; set; }
    }
}
