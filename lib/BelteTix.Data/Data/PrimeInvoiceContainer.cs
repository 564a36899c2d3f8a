// PrimeInvoiceContainer: record of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Data
{
    public class PrimeInvoiceContainer
    {
        public object Collects { get; set; }
        public object Matches { get; set; }
        public int ResId { get; set; }
    }
}
