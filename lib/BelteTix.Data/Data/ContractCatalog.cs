// BelteTix.Data.ContractCatalog: record of the program's own data model, as the screens and the Web API use it.
using System;
namespace BelteTix.Data
{
    /// <summary>A catalogue (contribution) entry of a contract: the share it takes of the stays of its period
    /// (CPercent, or a fixed Amount), for its operator, market and operator price group (0: any); the members the
    /// catalogue list makes and reads (ContractCatalogResponse).</summary>
    public class ContractCatalog : StateObject
    {
        public int RecId { get; set; }
        public int ContractId { get; set; }
        public State State { get; set; }
        public int HotelId { get; set; }
        public int? BuySale { get; set; }
        public int? SeasonId { get; set; }
        public DateTime BeginDate { get; set; }
        public DateTime EndDate { get; set; }
        public int? CPercent { get; set; }
        public decimal Amount { get; set; }
        public int? CurrencyId { get; set; }
        public int OperatorId { get; set; }
        public int MarketId { get; set; }
        public int GroupId { get; set; }
        public int BoardId { get; set; }
        public int Ctype { get; set; }
        public int Combine { get; set; }
        public int Nighting { get; set; }
        public short RoomNumber { get; set; }
        public int Reward { get; set; }
        public int VatType { get; set; }
        public int IsUsed { get; set; }
        public int Authority { get; set; }
        public int CompanyId { get; set; }
        public byte RecordSource { get; set; }
    }
}
