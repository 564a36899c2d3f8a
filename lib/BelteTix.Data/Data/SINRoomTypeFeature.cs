// BelteTix.Data.SINRoomTypeFeature: record of the program's own data model, as the screens and the Web API use it.
using Newtonsoft.Json;
namespace BelteTix.Data
{
    public class SINRoomTypeFeature : StateObject
    {
        public int? Authority { get; set; }
        public string Authority1 { get; set; }
        public int FeatureId { get; set; }
        public int Id { get; set; }
        public bool IsSurcharge { get; set; }
        public int RoomTypeId { get; set; }
        public SINFeature SINFeature { get; set; }
        [JsonProperty(ReferenceLoopHandling = ReferenceLoopHandling.Ignore)]
        public SINRoomType SINRoomType { get; set; }
        public State State { get; set; }
    }
}
