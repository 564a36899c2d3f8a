// BelteTix.Data.RoomType: record of the program's own data model, as the screens and the Web API use it.
using System.Collections.Generic;
using Newtonsoft.Json;
namespace BelteTix.Data
{
    public class RoomType
    {
        public string Code { get; set; }
        public int RecId { get; set; }
        public string Remark { get; set; }
        public int? StdFam { get; set; }
        [JsonProperty(ReferenceLoopHandling = ReferenceLoopHandling.Ignore, ItemReferenceLoopHandling = ReferenceLoopHandling.Ignore)]
        public List<AccommodationType> Accomodations { get; set; }
        public bool Check { get; set; }
        public int Id { get; set; }
        public int Name { get; set; }
        public int Authority { get; set; }
        public bool Passive { get; set; }
    }
}
