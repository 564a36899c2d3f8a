// BelteTix.Data.TicketAdd: record of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Data
{
    public class TicketAdd
    {
        public int GuideId { get; set; }
        public int RecId { get; set; }
        public string Serial { get; set; }
        public int TicketNoBegin { get; set; }
        public int TicketNoEnd { get; set; }
        public int OperatorId { get; set; }
        public System.DateTime AddDate { get; set; }
    }
}
