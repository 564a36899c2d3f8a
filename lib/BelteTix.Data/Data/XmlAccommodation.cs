// BelteTix.Data.XmlAccommodation: record of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Data
{
    public class XmlAccommodation
    {
        public System.DateTime? PeriodBegin { get; set; }
        public System.DateTime? PeriodEnd { get; set; }
        public int Child { get; set; }
        public double Price { get; set; }
        public string RoomType { get; set; }
        public int Adult { get; set; }
        public double? BasicRoomPrice { get; set; }
        public string Room { get; set; }
    }
}
