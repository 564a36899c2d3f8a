// BelteTix.Data.IntPacketAccAdultPrices: record of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Data
{
    public class IntPacketAccAdultPrices
    {
        public int? Adult { get; set; }
        public decimal Percent { get; set; }
        public double? Price { get; set; }
    }
}
