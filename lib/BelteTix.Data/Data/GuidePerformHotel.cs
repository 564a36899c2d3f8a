// BelteTix.Data.GuidePerformHotel: record of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Data
{
    public class GuidePerformHotel
    {
        public decimal? ATotal { get; set; }
        public int GRevenue { get; set; }
        public decimal? GTotal { get; set; }
        public int SRevenue { get; set; }
        public decimal? STotal { get; set; }
        public string HotelName { get; set; }
    }
}
