// BelteTix.Data.FormGroupDetail: record of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Data
{
    public class FormGroupDetail : StateObject
    {
        public int? FormId { get; set; }
        public int? GroupId { get; set; }
        public int RecId { get; set; }
        public State State { get; set; }
        public int? WebView { get; set; }
        public int HotelId { get; set; }
    }
}
