// BuyPacketInfo: record of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Data
{
    public class BuyPacketInfo
    {
        public int? Authority { get; set; }
        public int BuyPacktetId { get; set; }
        public int? BuySale { get; set; }
        public int ContractId { get; set; }
        public string GroupRemark { get; set; }
        public int? HotelId { get; set; }
        public int IntegrationStatus { get; set; }
        public int PacketType { get; set; }
        public int RecId { get; set; }
        public int? SourceId { get; set; }
        public string PacketStyle { get; set; }
    }
}
