// BelteTix.Data.SINRoomTypeTranslation: record of the program's own data model, as the screens and the Web API use it.
using Newtonsoft.Json;
namespace BelteTix.Data
{
    public class SINRoomTypeTranslation : StateObject
    {
        public int? Authority { get; set; }
        public string Authority1 { get; set; }
        public string BedSize { get; set; }
        public string Description { get; set; }
        public int Id { get; set; }
        public string LanguageCode { get; set; }
        public string Name { get; set; }
        public string RoomSize { get; set; }
        public int RoomTypeId { get; set; }
        [JsonProperty(ReferenceLoopHandling = ReferenceLoopHandling.Ignore)]
        public SINRoomType SINRoomType { get; set; }
        public State State { get; set; }
    }
}
