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
        public string iade { get; set; }
        public decimal Komisyon { get; set; }
        public decimal Netprice { get; set; }
        public string OperatorName { get; set; }
        public string Tahsilat { get; set; }
        public string TourName { get; set; }
        public TourPrice TourPrice { get; set; }
    }
}
