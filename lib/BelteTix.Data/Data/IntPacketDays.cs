// BelteTix.Data.IntPacketDays: record of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Data
{
    public class IntPacketDays
    {
        public int BeginDay { get; set; }
        public int DayNumber { get; set; }
        public int EndDay { get; set; }
    }
}
