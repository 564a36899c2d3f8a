// BelteTix.Data.SINHotelDescription: record of the program's own data model, as the screens and the Web API use it.
using Newtonsoft.Json;
namespace BelteTix.Data
{
    public class SINHotelDescription : StateObject
    {
        public int? Authority { get; set; }
        public string Authority1 { get; set; }
        public string General { get; set; }
        [JsonProperty(ReferenceLoopHandling = ReferenceLoopHandling.Ignore)]
        public Hotel Hotel { get; set; }
        public int HotelId { get; set; }
        public int Id { get; set; }
        public string LanguageCode { get; set; }
        public State State { get; set; }
    }
}
