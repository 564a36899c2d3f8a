// BelteTix.Data.PrimeInvoiceContainer: record of the program's own data model, as the screens and the Web API use it.
using System.Collections.Generic;
namespace BelteTix.Data
{
    public class PrimeInvoiceContainer
    {
        public List<CollectPayment> Collects { get; set; }
        public List<InvoiceMatch> Matches { get; set; }
        public int ResId { get; set; }
    }
}
