// BelteTix.Data.TourGuideSell: record of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Data
{
    public class TourGuideSell
    {
        public int Adult { get; set; }
        public int? Baby { get; set; }
        public string Bolge { get; set; }
        public int CancelAdult { get; set; }
        public int CancelBaby { get; set; }
        public int CancelChild { get; set; }
        public int Child { get; set; }
        public string CurrencyCode { get; set; }
        public int Deleted { get; set; }
        public string GuideName { get; set; }
        public decimal? iade { get; set; }
        public decimal Komisyon { get; set; }
        public decimal Netprice { get; set; }
        public string OperatorName { get; set; }
        public decimal? Tahsilat { get; set; }
        public string TourName { get; set; }
        public decimal? TourPrice { get; set; }
    }
}
