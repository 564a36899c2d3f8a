// BelteTix.Data.PriceCalculationType: which side of a reservation the price calculation works out.
namespace BelteTix.Data
{
    public enum PriceCalculationType
    {
        Both,
        Buy,
        Sale,
        SaleBuyPrice,
        BuyPrice,
        SalePrice,
        CustomPricePlanCross,
        DefaultPrice,
    }
}
