// BelteTix.Data.ProformaTotals: record of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Data
{
    public class ProformaTotals
    {
        public string CurencyCode { get; set; }
        public int AccDiscount { get; set; }
        public int EUR { get; set; }
        public int Extra { get; set; }
        public int GBP { get; set; }
        public int Handing { get; set; }
        public int HotelExtra { get; set; }
        public int Konaklama { get; set; }
        public int TL { get; set; }
        public int Transfer { get; set; }
        public int TrfDiscount { get; set; }
        public int USD { get; set; }
    }
}
