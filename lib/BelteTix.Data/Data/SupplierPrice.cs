// BelteTix.Data.SupplierPrice: record of the program's own data model, as the screens and the Web API use it.
using System;
namespace BelteTix.Data
{
    /// <summary>
    /// One price line of a supplier, held in Supplier.SupplierPrices: adult, child and baby prices
    /// with their age bounds, a sale date range and a validity date range, and nullable ids for
    /// operator, hotel, board, service, region, packet or product. As a StateObject it carries a
    /// change State.
    /// </summary>
    public class SupplierPrice : StateObject
    {
        /// <summary>
        /// The prices are int, so they hold whole amounts only.
        /// </summary>
        public int AdultPrice { get; set; }
        public int BabeAge2 { get; set; }
        public int BabyAge1 { get; set; }
        public int BabyPrice { get; set; }
        public int? BoardId { get; set; }
        public int BuySale { get; set; }
        public int Child2Price { get; set; }
        public int ChildAge1 { get; set; }
        public int ChildAge2 { get; set; }
        public int ChildAge3 { get; set; }
        public int ChildAge4 { get; set; }
        public int ChildPrice { get; set; }
        public int CurrencyType { get; set; }
        public int? GroupId { get; set; }
        public int? OperatorGroupId { get; set; }
        public int? OperatorId { get; set; }
        public int? OtelId { get; set; }
        public int? PaketId { get; set; }
        public bool Passive { get; set; }
        public int PriceType { get; set; }
        public int? ProductId { get; set; }
        public int RecId { get; set; }
        public DateTime RecordDate { get; set; }
        public string RecordUser { get; set; }
        /// <summary>
        /// The sale and validity bounds are non-nullable and read as DateTime.MinValue when never
        /// set.
        /// </summary>
        public DateTime SaleDateBegin { get; set; }
        public DateTime SaleDateEnd { get; set; }
        public int? ServiceId { get; set; }
        public State State { get; set; }
        public int? SubregionId { get; set; }
        public int SupplierId { get; set; }
        public int? TransferRegion { get; set; }
        public int? TransferRegionGroupId { get; set; }
        public DateTime ValidDateBegin { get; set; }
        public DateTime ValidDateEnd { get; set; }
    }
}
