// BelteTix.Data.TourCalcControl: record of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Data
{
    public class TourCalcControl
    {
        public decimal? ColAmount { get; set; }
        public int ColCurrencyId { get; set; }
        public decimal? ColRate { get; set; }
        public int Currency { get; set; }
        public bool hide { get; set; }
        public sbyte NetPrice { get; set; }
        public decimal PaymentDiff { get; set; }
        public int RecId { get; set; }
    }
}
