// BelteTix.Data.TourPrice: record of the program's own data model, as the screens and the Web API use it.
using System;
namespace BelteTix.Data
{
    /// <summary>
    /// Every property is a plain auto-property with no initializer. A new TourPrice therefore has
    /// RecId, Currency, PriceType and Tour at 0, each int? id null, Passive false and every date at
    /// DateTime.MinValue. Nothing here checks that BeginDate precedes EndDate or that
    /// SalesDateBegin precedes SalesDateEnd.
    /// </summary>
    public class TourPrice : StateObject
    {
        public double AdultPrice { get; set; }
        /// <summary>
        /// The age bounds come in pairs, BabyAge1/BabyAge2 and ChildAge1/ChildAge2. The class
        /// enforces no order within a pair or between the baby and child ranges.
        /// </summary>
        public int BabyAge1 { get; set; }
        public int BabyAge2 { get; set; }
        public double BabyPrice { get; set; }
        public int BabyRate { get; set; }
        public DateTime BeginDate { get; set; }
        public int? BoardId { get; set; }
        public int ChildAge1 { get; set; }
        public int ChildAge2 { get; set; }
        public double ChildPrice { get; set; }
        public int ChildRate { get; set; }
        public int Currency { get; set; }
        public DateTime EndDate { get; set; }
        public int? GroupId { get; set; }
        public int? GuideGroupId { get; set; }
        public int? HotelGroupId { get; set; }
        public int? OperatorGroupId { get; set; }
        public int? OperatorId { get; set; }
        public int? OtelId { get; set; }
        public int? PacketId { get; set; }
        public bool Passive { get; set; }
        public int PriceType { get; set; }
        public int? ProductId { get; set; }
        public int RecId { get; set; }
        public DateTime RecordDate { get; set; }
        public string RecordUser { get; set; }
        public DateTime SalesDateBegin { get; set; }
        public DateTime SalesDateEnd { get; set; }
        public int? ServiceId { get; set; }
        public State State { get; set; }
        public int? SubRegionId { get; set; }
        public int? SupplierId { get; set; }
        public int Tour { get; set; }
        public int? TransferRegion { get; set; }
        public int? TransferRegionGroupId { get; set; }
    }
}
