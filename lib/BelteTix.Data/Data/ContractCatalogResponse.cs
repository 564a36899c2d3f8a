// BelteTix.Data.ContractCatalogResponse: record of the program's own data model, as the screens and the Web API use it.
using System;
namespace BelteTix.Data
{
    /// <summary>
    /// Catalogue row as the list returns it: the ContractCatalog fields plus pax counts, remarks,
    /// confirmation flags and computed amounts; money fields are decimal, so sums keep exact
    /// decimal digits rather than binary rounding.
    /// </summary>
    public class ContractCatalogResponse
    {
        public decimal AccommodationDiscount { get; set; }
        public int Adult { get; set; }
        public decimal Amount { get; set; }
        public int Authority { get; set; }
        public int Baby { get; set; }
        public DateTime BeginDate { get; set; }
        public int BoardId { get; set; }
        public decimal BuyKb { get; set; }
        public int? BuySale { get; set; }
        /// <summary>
        /// CatalogAmount and ReservationAmount are nullable, so null means no value, distinct from
        /// 0; Amount, BuyKb and CollectAmount are plain decimals that read 0 when unset.
        /// </summary>
        public decimal? CatalogAmount { get; set; }
        public int Child { get; set; }
        public decimal CollectAmount { get; set; }
        public int Combine { get; set; }
        public int CompanyId { get; set; }
        public int ContractGroupId { get; set; }
        /// <summary>
        /// ContractId is nullable here, though ContractCatalog declares it as a plain int, so a row
        /// may carry no contract.
        /// </summary>
        public int? ContractId { get; set; }
        public int ContractRemark { get; set; }
        /// <summary>
        /// CPercent is a whole-number int?, so a share such as 12.5 cannot be held, and null
        /// differs from 0.
        /// </summary>
        public int? CPercent { get; set; }
        public int Ctype { get; set; }
        public int? CurrencyId { get; set; }
        public DateTime EndDate { get; set; }
        public int GroupId { get; set; }
        public string GroupRemark { get; set; }
        public int HotelId { get; set; }
        public int HtConfirme { get; set; }
        public int InitNumber { get; set; }
        public bool IsCaldulated { get; set; }
        public int IsUsed { get; set; }
        public int MarketId { get; set; }
        public string MarketRemark { get; set; }
        public int Nighting { get; set; }
        public int OpConfirme { get; set; }
        public int OperatorId { get; set; }
        public string OperatorRemark { get; set; }
        public decimal PricePeriod { get; set; }
        public int RecId { get; set; }
        public byte RecordSource { get; set; }
        public decimal? ReservationAmount { get; set; }
        public int Reward { get; set; }
        public short RoomNumber { get; set; }
        public int? SeasonId { get; set; }
        public int VatType { get; set; }
    }
}
