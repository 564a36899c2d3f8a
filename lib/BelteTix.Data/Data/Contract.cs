// BelteTix.Data.Contract: record of the program's own data model, as the screens and the Web API use it.
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
namespace BelteTix.Data
{
    /// <summary>
    /// Root of a contract graph: the child lists hang off it, and some children
    /// (ContractIntegrationStatu, ContractRelease) hold a Contract reference back to it, so
    /// serializing a contract with Newtonsoft meets cycles that the attributes below cut.
    /// </summary>
    public class Contract : StateObject
    {
        public int AccType { get; set; }
        public int Authority { get; set; }
        /// <summary>
        /// ReferenceLoopHandling.Ignore on the property and on its items makes Newtonsoft skip any
        /// value already being written higher up the chain instead of throwing on the loop; the
        /// initializer keeps the list non-null on a new instance.
        /// </summary>
        [JsonProperty(ReferenceLoopHandling = ReferenceLoopHandling.Ignore, ItemReferenceLoopHandling = ReferenceLoopHandling.Ignore)]
        public List<BoardCost> BoardCosts { get; set; } = new List<BoardCost>();
        public string BoardRemark { get; set; }
        /// <summary>
        /// BuyContractId, QuotaContractId and GuarantyContractId are plain ints, so an unset link
        /// reads 0, not null; BuySale beside them is nullable.
        /// </summary>
        public int BuyContractId { get; set; }
        public int? BuySale { get; set; }
        public int ChildCalc { get; set; }
        /// <summary>
        /// Unlike most lists here, this one and ContractCatalogs, ContractDocuments and the three
        /// Packet lists start as null, so readers must check before enumerating.
        /// </summary>
        public List<ContractCancelOperator> ContractCancelOperators { get; set; }
        public List<ContractCatalog> ContractCatalogs { get; set; }
        public DateTime? ContractDate { get; set; }
        public DateTime? ContractDateEnd { get; set; }
        public List<ContractDocument> ContractDocuments { get; set; }
        /// <summary>
        /// Each ContractIntegrationStatu holds its Contract; with Ignore, writing this list leaves
        /// out that back reference when it points at the contract being written.
        /// </summary>
        [JsonProperty(ReferenceLoopHandling = ReferenceLoopHandling.Ignore, ItemReferenceLoopHandling = ReferenceLoopHandling.Ignore)]
        public List<ContractIntegrationStatu> ContractIntegrationStatus { get; set; } = new List<ContractIntegrationStatu>();
        public List<ContractMarket> ContractMarkets { get; set; } = new List<ContractMarket>();
        public List<ContractMinStay> ContractMinStays { get; set; } = new List<ContractMinStay>();
        public List<ContractOperatorDif> ContractOperatorDifs { get; set; } = new List<ContractOperatorDif>();
        public List<ContractOperatorGroup> ContractOperatorGroups { get; set; } = new List<ContractOperatorGroup>();
        public List<ContractOperatorList> ContractOperatorLists { get; set; } = new List<ContractOperatorList>();
        public List<ContractOperator> ContractOperators { get; set; } = new List<ContractOperator>();
        public List<ContractQuota> ContractQuotas { get; set; } = new List<ContractQuota>();
        /// <summary>
        /// ContractRelease.Contract points back here; the same Ignore setting drops it while
        /// releases are written from this contract.
        /// </summary>
        [JsonProperty(ReferenceLoopHandling = ReferenceLoopHandling.Ignore, ItemReferenceLoopHandling = ReferenceLoopHandling.Ignore)]
        public List<ContractRelease> ContractReleases { get; set; } = new List<ContractRelease>();
        public string ContractRemark { get; set; }
        public List<ContractRoomType> ContractRoomTypes { get; set; } = new List<ContractRoomType>();
        public int? CurrencyId { get; set; }
        public int CurrencyRateType { get; set; }
        public int ExchangeRateType { get; set; }
        public string GroupRemark { get; set; }
        public int GuarantyContractId { get; set; }
        public int? HotelId { get; set; }
        public bool IsApplyForWeb { get; set; }
        public string MarketRemark { get; set; }
        public int MinStayDay { get; set; }
        public string OperatorRemark { get; set; }
        public int OptionDay { get; set; }
        public List<Packet> Packets { get; set; }
        public List<PacketsCombination> PacketsCombinations { get; set; }
        public List<PacketsOrder> PacketsOrders { get; set; }
        public int PaymentDay { get; set; }
        public int QuotaContractId { get; set; }
        public byte? QuotaType { get; set; }
        public int RecId { get; set; }
        /// <summary>
        /// RecordDate and UpdateDate are non-nullable and read DateTime.MinValue when never set,
        /// whereas ContractDate, ContractDateEnd and the stay dates stay null.
        /// </summary>
        public DateTime RecordDate { get; set; }
        public int RecordSource { get; set; }
        public string RecordUser { get; set; }
        public string Remark { get; set; }
        public int RoundType { get; set; }
        public int? SeasonId { get; set; }
        public int SourceId { get; set; }
        public State State { get; set; }
        public DateTime? StayDateBegin { get; set; }
        public DateTime? StayDateEnd { get; set; }
        public DateTime UpdateDate { get; set; }
        public string UpdateUser { get; set; }
    }
}
