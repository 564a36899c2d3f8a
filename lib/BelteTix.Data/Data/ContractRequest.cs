// BelteTix.Data.ContractRequest: record of the program's own data model, as the screens and the Web API use it.
using System.Collections.Generic;
namespace BelteTix.Data
{
    public class ContractRequest
    {
        public int BuyContractIdForSaleContract { get; set; }
        public int BuySale { get; set; }
        public int HotelId { get; set; }
        public PacketSendStatus? IntStatus { get; set; }
        public bool IsActive { get; set; }
        public bool IsShowOnline { get; set; }
        public List<int> OperatorList { get; set; } = new List<int>();
        public bool SourceIdExists { get; set; }
        public int SubRegionId { get; set; }
    }
}
