// BelteTix.Data.SINFeatureCategory: record of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Data
{
    public class SINFeatureCategory : StateObject
    {
        public int? Authority { get; set; }
        public int Id { get; set; }
        public string LanguageCode { get; set; }
        public string Name { get; set; }
        public int ParentFeatureCategoryId { get; set; }
        public State State { get; set; }
        public int Type { get; set; }
    }
}
