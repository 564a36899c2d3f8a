// BelteTix.Data.GuidePerform: record of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Data
{
    public class GuidePerform
    {
        public double? ATotal { get; set; }
        public int GRevenue { get; set; }
        public double? GTotal { get; set; }
        public int SRevenue { get; set; }
        public double? STotal { get; set; }
        public string GuideName { get; set; }
    }
}
