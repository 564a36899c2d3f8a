// BelteTix.Data.B2CHotelModuleGroup: record of the program's own data model, as the screens and the Web API use it.
using System.Collections.Generic;
namespace BelteTix.Data
{
    /// <summary>
    /// Module group of the web site: a named, ordered entry with header, footer and active flags,
    /// language, photo, place ids and stay dates. It also holds a pax and child count with six
    /// fixed child-age slots, a ParentId, and its list of group items.
    /// </summary>
    public class B2CHotelModuleGroup : StateObject
    {
        /// <summary>
        /// Unlike the item's hotel list, this list has no initializer, so it is null until
        /// assigned.
        /// </summary>
        public List<B2CHotelModuleGroupItem> B2CHotelModuleGroupItem { get; set; }
        /// <summary>
        /// Child ages sit in six fixed int slots that default to 0, not in a list. Child is a
        /// separate count, and nothing here ties it to how many slots are filled.
        /// </summary>
        public int Child { get; set; }
        public int Child1Age { get; set; }
        public int Child2Age { get; set; }
        public int Child3Age { get; set; }
        public int Child4Age { get; set; }
        public int Child5Age { get; set; }
        public int Child6Age { get; set; }
        public bool IsActive { get; set; }
        public bool IsFooter { get; set; }
        public bool IsHeader { get; set; }
        public string Language { get; set; }
        public int Pax { get; set; }
        public string PhotoPath { get; set; }
        public int RecId { get; set; }
        public State State { get; set; }
        public int Type { get; set; }
        public string Name { get; set; }
        public int PlaceId { get; set; }
        public int PlaceCategoryId { get; set; }
        public System.DateTime? Checkin { get; set; }
        public System.DateTime? Checkout { get; set; }
        public int RotationNumber { get; set; }
        public int ParentId { get; set; }
    }
}
