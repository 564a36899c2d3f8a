// BelteTix.Data.GuideHotelInfo: record of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Data
{
    public class GuideHotelInfo
    {
        public int HotelId { get; set; }
        public System.DateTime BeginDate { get; set; }
        public System.DateTime EndDate { get; set; }
    }
}
