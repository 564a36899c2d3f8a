// BelteTix.Data.FreeRoomInfo: record of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Data
{
    public class FreeRoomInfo
    {
        public int? Authority { get; set; }
        public int? HotelId { get; set; }
        public int RecId { get; set; }
    }
}
