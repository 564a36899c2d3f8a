// BelteTix.Data.StopSaleInfo: record of the program's own data model, as the screens and the Web API use it.
using System;
namespace BelteTix.Data
{
    /// <summary>
    /// A stop-sale record in flat form: the hotel, date range, remarks and status values of one
    /// stop, with no change State of its own, unlike the StopSale link records that implement
    /// StateObject.
    /// </summary>
    public class StopSaleInfo
    {
        /// <summary>
        /// Active, IsFreeSale, OnlineStatus and IntegrationStatus are ints rather than bools, so
        /// each can hold more than two values.
        /// </summary>
        public int Active { get; set; }
        public int? Authority { get; set; }
        public DateTime BeginDate { get; set; }
        public DateTime EndDate { get; set; }
        public string GroupRemark { get; set; }
        public int? HotelId { get; set; }
        public int IntegrationStatus { get; set; }
        public int IsFreeSale { get; set; }
        public int OnlineStatus { get; set; }
        public string OperatorRemark { get; set; }
        public int RecId { get; set; }
        public int RecordSource { get; set; }
        public string Remark { get; set; }
        public string RoomRemark { get; set; }
        public string? Rooms { get; set; }
        public DateTime SaveDate { get; set; }
        public int SourceId { get; set; }
        public int TraficRegionId { get; set; }
    }
}
