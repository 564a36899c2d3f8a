// BelteTix.Data.IntPackage: record of the program's own data model, as the screens and the Web API use it.
using System;
using System.Collections.Generic;
namespace BelteTix.Data
{
    /// <summary>
    /// A plain property bag with no logic of its own. Every value is whatever the caller assigns,
    /// and no member checks a range or keeps a Begin field before its End field.
    /// </summary>
    public class IntPackage
    {
        public int? AddDiscount { get; set; }
        public int AdultAge { get; set; }
        public int? AdultAgeEnd { get; set; }
        /// <summary>
        /// Amount, PacketPercent, PayPercent and RoomPaxPrice are double, while GrossTotal and
        /// PayAmount are decimal. C# has no implicit conversion between the two, so any sum across
        /// them needs an explicit cast.
        /// </summary>
        public double? Amount { get; set; }
        /// <summary>
        /// None of the list properties is initialised, so on a new instance each one is null rather
        /// than empty until it is set; iterate them only after a null check.
        /// </summary>
        public List<IntBoard> Boards { get; set; }
        public int CalcStyle { get; set; }
        public int? CalcType { get; set; }
        /// <summary>
        /// Every date range here is a pair of nullable DateTime values, so either end can be null
        /// on its own.
        /// </summary>
        public DateTime? CheckinDateBegin { get; set; }
        public DateTime? CheckinDateEnd { get; set; }
        public List<int> Combinations { get; set; }
        public int? ContractID { get; set; }
        public int DayType { get; set; }
        public int? Extra { get; set; }
        public int? Friday { get; set; }
        public decimal GrossTotal { get; set; }
        public IntHotel Hotel { get; set; }
        public int? HotelId { get; set; }
        public DateTime? MaxCheckOutDate { get; set; }
        public int? Monday { get; set; }
        public List<IntPacketAccAdultPrices> PacketAdultPrice { get; set; }
        public List<IntPacketChilds> PacketChilds { get; set; }
        public List<IntPacketDays> PacketDays { get; set; }
        public List<IntPacketFreeDays> PacketFreeDays { get; set; }
        public string PacketName { get; set; }
        public double? PacketPercent { get; set; }
        public int? PacketStyle { get; set; }
        public int? PacketType { get; set; }
        public decimal PayAmount { get; set; }
        public DateTime? PayDate { get; set; }
        public double? PayPercent { get; set; }
        public int QuotaType { get; set; }
        public int RecId { get; set; }
        public string Remark { get; set; }
        public int? rollingDay { get; set; }
        public int? RoomPax { get; set; }
        /// <summary>
        /// RoomPaxPercent is a non-nullable double and reads 0 when unset. RoomPaxPrice, the
        /// nullable double next to it, reads null instead.
        /// </summary>
        public double RoomPaxPercent { get; set; }
        public double? RoomPaxPrice { get; set; }
        public List<IntContractRoom> Rooms { get; set; }
        public int RoundType { get; set; }
        public DateTime? SalesDateBegin { get; set; }
        public DateTime? SalesDateEnd { get; set; }
        public int? Saturday { get; set; }
        public int Selected { get; set; }
        public int SourceId { get; set; }
        public DateTime? StayDateBegin { get; set; }
        public DateTime? StayDateEnd { get; set; }
        public int? StayDaysBegin { get; set; }
        public int? StayDaysEnd { get; set; }
        public int? Sunday { get; set; }
        public int? Thursday { get; set; }
        public int? Tuesday { get; set; }
        public int? Wednesday { get; set; }
        public int WithChild { get; set; }
        public int WithContract { get; set; }
    }
}
