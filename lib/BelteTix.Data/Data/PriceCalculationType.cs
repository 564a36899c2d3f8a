// BelteTix.Data.PriceCalculationType: record of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Data
{
    public class PriceCalculationType
    {
        public static PriceCalculationType Both { get; set; }
        public static PriceCalculationType Buy { get; set; }
        public static PriceCalculationType BuyPrice { get; set; }
        public static PriceCalculationType CustomPricePlanCross { get; set; }
        public static decimal DefaultPrice { get; set; }
        public static PriceCalculationType Sale { get; set; }
        public static PriceCalculationType SaleBuyPrice { get; set; }
        public static PriceCalculationType SalePrice { get; set; }
    }
}
