// BelteTix.Data.CustomerPriceDetail: record of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Data
{
    public class CustomerPriceDetail
    {
        public int index { get; set; }
        public int PacketExtraPrice { get; set; }
        public double Price { get; set; }
        public int Type { get; set; }
        public int? Age { get; set; }
    }
}
