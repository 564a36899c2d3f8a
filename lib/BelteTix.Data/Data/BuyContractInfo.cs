// BelteTix.Data.BuyContractInfo: record of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Data
{
    public class BuyContractInfo
    {
        public int BuyContractId { get; set; }
        public int? BuySale { get; set; }
        public System.DateTime? ContractDate { get; set; }
        public System.DateTime? ContractDateEnd { get; set; }
        public int? DirectlyHotel { get; set; }
        public string GroupRemark { get; set; }
        public int HotelId { get; set; }
        public int IntegrationStatus { get; set; }
        public int RecId { get; set; }
        public int? SourceId { get; set; }
    }
}
