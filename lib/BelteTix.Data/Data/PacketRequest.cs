// BelteTix.Data.PacketRequest: record of the program's own data model, as the screens and the Web API use it.
using System.Collections.Generic;
namespace BelteTix.Data
{
    public class PacketRequest
    {
        public int BuySale { get; set; }
        public int ContractId { get; set; }
        public int CurrencyId { get; set; }
        public int HotelId { get; set; }
        public PacketSendStatus? IntStatus { get; set; }
        public bool IsActive { get; set; }
        public List<int> Operators { get; set; }
        public int SeasonId { get; set; }
    }
}
