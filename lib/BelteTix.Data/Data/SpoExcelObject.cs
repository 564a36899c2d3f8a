// BelteTix.Data.SpoExcelObject: record of the program's own data model, as the screens and the Web API use it.
using System.Collections.Generic;
using System;
namespace BelteTix.Data
{
    /// <summary>
    /// A flat price row that pairs hotel, room type, board and stay type as text with the dates,
    /// quota, release and price values of one period, plus a catalog list. Nullable members can
    /// hold no value at all, while the DateTime members cannot and read as DateTime.MinValue when
    /// never set.
    /// </summary>
    public class SpoExcelObject
    {
        public int? Adult { get; set; }
        public double? BasicRoomPrice { get; set; }
        public DateTime BeginDate { get; set; }
        public string Board { get; set; }
        public int? Child { get; set; }
        /// <summary>
        /// Six child age bands, each a Begin and End pair of byte?, so a bound is 0 to 255 or null;
        /// a pair left null holds no band.
        /// </summary>
        public byte? Child1Begin { get; set; }
        public byte? Child1End { get; set; }
        public byte? Child2Begin { get; set; }
        public byte? Child2End { get; set; }
        public byte? Child3Begin { get; set; }
        public byte? Child3End { get; set; }
        public byte? Child4Begin { get; set; }
        public byte? Child4End { get; set; }
        public byte? Child5Begin { get; set; }
        public byte? Child5End { get; set; }
        public byte? Child6Begin { get; set; }
        public byte? Child6End { get; set; }
        public string Code1 { get; set; }
        public string Code2 { get; set; }
        public string Code3 { get; set; }
        public int? CurrencyId { get; set; }
        public DateTime EndDate { get; set; }
        public string HotelCode { get; set; }
        public string HotelName { get; set; }
        public int Market { get; set; }
        /// <summary>
        /// MarketRemark sits beside the numeric Market id, and nothing in this class keeps the two
        /// in step.
        /// </summary>
        public string? MarketRemark { get; set; }
        public double? Multiplier { get; set; }
        public int PeriodId { get; set; }
        public int Quota { get; set; }
        public int RecId { get; set; }
        public DateTime RecordDate { get; set; }
        public int? Release { get; set; }
        public string Remark { get; set; }
        public double? RoomPriceRP { get; set; }
        public string RoomType { get; set; }
        public int? RoundType { get; set; }
        public DateTime SalesDateBegin { get; set; }
        public DateTime SalesDateEnd { get; set; }
        public string StayType { get; set; }
        public int? StdFam { get; set; }
        public DateTime UpdateDate { get; set; }
        public double? Value { get; set; }
        public double? ValueRP { get; set; }
        public int AccId { get; set; }
        public string BoardRemark { get; set; }
        /// <summary>
        /// catalog is not created here and stays null until a caller assigns it, so code that loops
        /// over it must check for null first.
        /// </summary>
        public IEnumerable<ContractRepCatalog> catalog { get; set; }
        public int HotelId { get; set; }
        public string Remark2 { get; set; }
    }
}
