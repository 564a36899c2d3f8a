// BelteTix.Data.InvoiceControlType: codes of invoice control rows; BuySale is 0 for buy, 1 for sale.
namespace BelteTix.Data
{
    public static class InvoiceControlType
    {
        public enum BuySale : byte
        {
            Buy = 0,
            Sale = 1,
        }
    }
}
