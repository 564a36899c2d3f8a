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
        public double? NetPrice { get; set; }
        public decimal PaymentDiff { get; set; }
        public int RecId { get; set; }
        public int? Adult { get; set; }
        public int? Child { get; set; }
        public int Baby { get; set; }
        public int CancelAdult { get; set; }
        public int CancelChild { get; set; }
        public int CancelBaby { get; set; }
        public int? Free { get; set; }
        public string ColVoucherNo { get; set; }
    }
}
