// BelteTix.Data.B2CPage: record of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Data
{
    public class B2CPage : StateObject
    {
        public string ContentHtml { get; set; }
        public int RecId { get; set; }
        public State State { get; set; }
        public int ParentId { get; set; }
        public string RoutePath { get; set; }
        public string Title { get; set; }
        public int StablePageId { get; set; }
        public string Description { get; set; }
        public string Keywords { get; set; }
        public bool IsTitleShowOfMenu { get; set; }
        public int RotationNumber { get; set; }
        public string Language { get; set; }
        public string PhotoPath { get; set; }
        public bool IsFooter { get; set; }
        public bool IsHeader { get; set; }
    }
}
