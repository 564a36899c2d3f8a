// BelteTix.Data.CIPSendDto: record of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Data
{
    public class CIPSendDto
    {
        public bool Departure { get; set; }
        public int RecId { get; set; }
        public bool Reservation { get; set; }
        public bool Send { get; set; }
    }
}
