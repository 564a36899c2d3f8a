// BelteTix.Data.ConReleaseRoom: record of the program's own data model, as the screens and the Web API use it.
using Newtonsoft.Json;
namespace BelteTix.Data
{
    public class ConReleaseRoom : StateObject
    {
        public int RecId { get; set; }
        public int ReleaseId { get; set; }
        public int RoomTypeId { get; set; }
        public State State { get; set; }
        [JsonProperty(ReferenceLoopHandling = ReferenceLoopHandling.Ignore)]
        public ContractRelease ContractRelease { get; set; }
    }
}
