// BelteTix.Data.BuySale: buy (0) or sale (1) side of a price, contract or invoice row.
namespace BelteTix.Data
{
    public enum BuySale
    {
        Alış = 0,
        Satış = 1,
    }
}
