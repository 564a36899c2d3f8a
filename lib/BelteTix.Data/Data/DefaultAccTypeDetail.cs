// BelteTix.Data.DefaultAccTypeDetail: record of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Data
{
    /// <summary>One pax mix of a default accommodation type template (CodeDefault).</summary>
    public class DefaultAccTypeDetail
    {
        public double Adult { get; set; }
        public int? Child { get; set; }
        public byte? Child1Begin { get; set; }
        public byte? Child1End { get; set; }
        public decimal Child1Percent { get; set; }
        public byte? Child2Begin { get; set; }
        public byte? Child2End { get; set; }
        public decimal Child2Percent { get; set; }
        public byte? Child3Begin { get; set; }
        public byte? Child3End { get; set; }
        public decimal Child3Percent { get; set; }
        public byte? Child4Begin { get; set; }
        public byte? Child4End { get; set; }
        public decimal Child4Percent { get; set; }
        public byte? Child5Begin { get; set; }
        public byte? Child5End { get; set; }
        public decimal Child5Percent { get; set; }
        public byte Child6Begin { get; set; }
        public byte Child6End { get; set; }
        public decimal Child6Percent { get; set; }
        public double? Multiplier { get; set; }
        public int RecId { get; set; }
        public int RoomTypeId { get; set; }
    }
}
