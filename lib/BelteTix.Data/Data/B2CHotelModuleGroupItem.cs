// BelteTix.Data.B2CHotelModuleGroupItem: record of the program's own data model, as the screens and the Web API use it.
using System.Collections.Generic;
using Newtonsoft.Json;
namespace BelteTix.Data
{
    /// <summary>
    /// Entry of a module group, linked by the int HotelModuleGroupId. It carries its own pax, child
    /// count, six child-age slots, place ids, stay dates, order number and photo, plus the hotels
    /// assigned to it.
    /// </summary>
    public class B2CHotelModuleGroupItem : StateObject
    {
        public int Child { get; set; }
        public int Child1Age { get; set; }
        public int Child2Age { get; set; }
        public int Child3Age { get; set; }
        public int Child4Age { get; set; }
        public int Child5Age { get; set; }
        public int Child6Age { get; set; }
        public int HotelModuleGroupId { get; set; }
        public int Pax { get; set; }
        public int RecId { get; set; }
        public State State { get; set; }
        /// <summary>
        /// Each B2CModuleGroupHotel points back to its item, so this loop handling makes Newtonsoft
        /// skip that back-reference when writing items. The list starts empty rather than null.
        /// </summary>
        [JsonProperty(ReferenceLoopHandling = ReferenceLoopHandling.Ignore, ItemReferenceLoopHandling = ReferenceLoopHandling.Ignore)]
        public List<B2CModuleGroupHotel> B2CModuleGroupHotel { get; set; } = new List<B2CModuleGroupHotel>();
        public int PlaceCategoryId { get; set; }
        public string Name { get; set; }
        public int PlaceId { get; set; }
        public System.DateTime? Checkin { get; set; }
        public System.DateTime? Checkout { get; set; }
        public int RotationNumber { get; set; }
        public string PhotoPath { get; set; }
    }
}
