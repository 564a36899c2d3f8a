// BelteTix.Data.MeetingPlace: record of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Data
{
    public class MeetingPlace
    {
        public string MeetingPlaceCode { get; set; }
        public string Remark { get; set; }
        public int? Id { get; set; }
        public bool Passive { get; set; }
        public int RecId { get; set; }
        public int Authority { get; set; }
    }
}
