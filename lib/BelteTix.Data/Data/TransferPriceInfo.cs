// BelteTix.Data.TransferPriceInfo: record of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Data
{
    public class TransferPriceInfo
    {
        public double Amount { get; set; }
        public decimal DepartureCommisionPrice { get; set; }
        public int DepartureContractId { get; set; }
        public double? DepartureMarkup { get; set; }
        public int DepartureSupplierId { get; set; }
        public double Price { get; set; }
    }
}
