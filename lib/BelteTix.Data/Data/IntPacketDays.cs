// BelteTix.Data.IntPacketDays: record of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Data
{
    public class IntPacketDays
    {
        public short? BeginDay { get; set; }
        public short? DayNumber { get; set; }
        public short? EndDay { get; set; }
    }
}
