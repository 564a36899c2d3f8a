// BelteTix.Data.TransferPriceRequest: record of the program's own data model, as the screens and the Web API use it.
using System.Collections.Generic;
namespace BelteTix.Data
{
    public class TransferPriceRequest
    {
        public List<WebCustomer> Customers { get; set; }
        public TransferItem Departure { get; set; }
        public int OperatorId { get; set; }
    }
}
