// BelteTix.Data.SINFacilityType: record of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Data
{
    public class SINFacilityType : StateObject
    {
        public int? Authority { get; set; }
        public int Id { get; set; }
        public string LanguageCode { get; set; }
        public string Name { get; set; }
        public int? ParentFacilityTypeId { get; set; }
        public State State { get; set; }
    }
}
