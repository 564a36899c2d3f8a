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
        public Title Title { get; set; }
    }
}
