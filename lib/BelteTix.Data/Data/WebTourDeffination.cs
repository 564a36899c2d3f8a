// BelteTix.Data.WebTourDeffination: record of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Data
{
    public class WebTourDeffination : StateObject
    {
        public string Description { get; set; }
        public string Description1 { get; set; }
        public string Description2 { get; set; }
        public bool IsActive { get; set; }
        public string LanguageCode { get; set; }
        public string Latitude { get; set; }
        public string Longitude { get; set; }
        public int MainParentId { get; set; }
        public int? ParentId { get; set; }
        public int RecId { get; set; }
        public State State { get; set; }
        public int Type { get; set; }
        public int WebTourId { get; set; }
    }
}
