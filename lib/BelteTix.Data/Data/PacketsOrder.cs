// BelteTix.Data.PacketsOrder: record of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Data
{
    /// <summary>A packet's place in the order its hotel's packets apply (PacketOrdersAdd): the hotel, side,
    /// packet (and its contract), extra and condition the import passes, and the order number.</summary>
    public class PacketsOrder
    {
        public int RecId { get; set; }
        public int ContractId { get; set; }
        public int HotelId { get; set; }
        public short BuySale { get; set; }
        public int PacketId { get; set; }
        public int Extra { get; set; }
        public short Condition { get; set; }
        public int OrderNo { get; set; }
    }
}
