// BelteTix.Data.SINPhoto: record of the program's own data model, as the screens and the Web API use it.
using Newtonsoft.Json;
namespace BelteTix.Data
{
    public class SINPhoto : StateObject
    {
        public int? Authority { get; set; }
        public int HotelId { get; set; }
        public int Id { get; set; }
        public string Path { get; set; }
        public int? RoomTypeId { get; set; }
        public State State { get; set; }
        [JsonProperty(ReferenceLoopHandling = ReferenceLoopHandling.Ignore)]
        public Hotel Hotel { get; set; }
        [JsonProperty(ReferenceLoopHandling = ReferenceLoopHandling.Ignore)]
        public SINRoomType SINRoomType { get; set; }
    }
}
