// BelteTix.Data.MeetingPlace: record of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Data
{
    public class MeetingPlace
    {
        public string MeetingPlaceCode { get; set; }
        public string Remark { get; set; }
        /// <summary>The record's key under the name the transfer operation's export reads: the same as RecId.</summary>
        public int? Id => RecId;
        public bool Passive { get; set; }
        public int RecId { get; set; }
        public int Authority { get; set; }
    }
}
