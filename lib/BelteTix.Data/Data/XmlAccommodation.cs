// BelteTix.Data.XmlAccommodation: record of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Data
{
    public class XmlAccommodation
    {
        public string PeriodBegin { get; set; }
        public string PeriodEnd { get; set; }
        public int Child { get; set; }
        public int Price { get; set; }
        public RoomType RoomType { get; set; }
        public int Adult { get; set; }
        public int BasicRoomPrice { get; set; }
        public string Room { get; set; }
    }
}
