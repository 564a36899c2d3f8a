// BelteTix.Data.PacketHotelRegion: record of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Data
{
    public class PacketHotelRegion
    {
        public int? RegionId { get; set; }
        public State State { get; set; }
    }
}
