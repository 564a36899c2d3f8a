// BelteTix.Data.StoreShopRep: record of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Data
{
    public class StoreShopRep
    {
        public int Adult { get; set; }
        public double? ATotal { get; set; }
        public int JGroup { get; set; }
        public int Jind { get; set; }
        public int JOtels { get; set; }
        public int LGroup { get; set; }
        public int Lind { get; set; }
        public int LOtels { get; set; }
        public int Revenue { get; set; }
        public double? STotal { get; set; }
        public int TGroup { get; set; }
        public int Tind { get; set; }
    }
}
