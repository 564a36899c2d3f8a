// BelteTix.Data.SINRoomType: record of the program's own data model, as the screens and the Web API use it.
using System.Collections.Generic;
using Newtonsoft.Json;
namespace BelteTix.Data
{
    /// <summary>
    /// The Hotel and the three child lists are null until assigned. The attributes below only shape
    /// how this object is serialized.
    /// </summary>
    public class SINRoomType : StateObject
    {
        public int? Authority { get; set; }
        public string Authority1 { get; set; }
        /// <summary>
        /// With Newtonsoft's ReferenceLoopHandling.Ignore, a Hotel that is already being serialized
        /// further up the graph is skipped instead of causing a self-referencing loop error.
        /// </summary>
        [JsonProperty(ReferenceLoopHandling = ReferenceLoopHandling.Ignore)]
        public Hotel Hotel { get; set; }
        public int HotelId { get; set; }
        public HotelRoomType HotelRoomType { get; set; }
        public int Id { get; set; }
        public int MainRoomTypeId { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// ItemReferenceLoopHandling.Ignore applies the same skip to each list element. An element
        /// that leads back to an object already being written has that reference left out.
        /// </summary>
        [JsonProperty(ReferenceLoopHandling = ReferenceLoopHandling.Ignore, ItemReferenceLoopHandling = ReferenceLoopHandling.Ignore)]
        public List<SINPhoto> SINPhotoes { get; set; }
        [JsonProperty(ReferenceLoopHandling = ReferenceLoopHandling.Ignore, ItemReferenceLoopHandling = ReferenceLoopHandling.Ignore)]
        public List<SINRoomTypeFeature> SINRoomTypeFeatures { get; set; }
        [JsonProperty(ReferenceLoopHandling = ReferenceLoopHandling.Ignore, ItemReferenceLoopHandling = ReferenceLoopHandling.Ignore)]
        public List<SINRoomTypeTranslation> SINRoomTypeTranslations { get; set; }
        public State State { get; set; }
    }
}
