// BelteTix.Data.ProformaTotals: record of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Data
{
    public class ProformaTotals
    {
        public string CurencyCode { get; set; }
        public double? AccDiscount { get; set; }
        public double? EUR { get; set; }
        public double? Extra { get; set; }
        public double? GBP { get; set; }
        public double? Handing { get; set; }
        public double? HotelExtra { get; set; }
        public double? Konaklama { get; set; }
        public double? TL { get; set; }
        public double? Transfer { get; set; }
        public double? TrfDiscount { get; set; }
        public double? USD { get; set; }
    }
}
