// BelteTix.Data.ContractRepAction: record of the program's own data model, as the screens and the Web API use it.
using System;
namespace BelteTix.Data
{
    /// <summary>
    /// One action line of the contract report: its type, sale, check-in and stay windows, pay terms
    /// and packet share.
    /// </summary>
    public class ContractRepAction
    {
        public double AccAdultPrice { get; set; }
        public string ActionType { get; set; }
        /// <summary>
        /// Adddiscount is a nullable decimal while the prices beside it are doubles, so mixing them
        /// in arithmetic needs an explicit cast.
        /// </summary>
        public decimal? Adddiscount { get; set; }
        public int AdultAge { get; set; }
        public int AdultAgeEnd { get; set; }
        public string BoardCostBoardCode { get; set; }
        public DateTime? CheckinDateBegin { get; set; }
        public DateTime? CheckinDateEnd { get; set; }
        public string days { get; set; }
        public string HotelName { get; set; }
        public int PacketId { get; set; }
        public int? PacketPercent { get; set; }
        public string PacketRemark { get; set; }
        public DateTime? PayDate { get; set; }
        public int? PayPercent { get; set; }
        public string Rate { get; set; }
        public string Remark { get; set; }
        public double? RoomPaxPercent { get; set; }
        public double RoomPaxPrice { get; set; }
        /// <summary>
        /// rooms alone carries the nullable string annotation; days and rooms are the only
        /// lower-case names.
        /// </summary>
        public string? rooms { get; set; }
        public DateTime? SalesDateBegin { get; set; }
        public DateTime? SalesDateEnd { get; set; }
        public DateTime? StayDateBegin { get; set; }
        public DateTime? StayDateEnd { get; set; }
        /// <summary>
        /// StayDaysBegin and StayDaysEnd are plain ints that read 0 when unset, unlike the nullable
        /// date pairs above.
        /// </summary>
        public int StayDaysBegin { get; set; }
        public int StayDaysEnd { get; set; }
    }
}
