// BelteTix.Data.FormGroupDetail: record of the program's own data model, as the screens and the Web API use it.
using Newtonsoft.Json;
namespace BelteTix.Data
{
    public class FormGroupDetail : StateObject
    {
        public int? FormId { get; set; }
        public int? GroupId { get; set; }
        public int RecId { get; set; }
        public State State { get; set; }
        public int? WebView { get; set; }
        /// <summary>The member's record under the name the transfer operation's workbook reads for a hotel group: the same value as FormId.</summary>
        [JsonIgnore] public int HotelId { get => FormId ?? 0; set => FormId = value; }
    }
}
