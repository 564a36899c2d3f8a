// BelteTix.Data.IntPacketFreeDays: record of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Data
{
    public class IntPacketFreeDays
    {
        public int BeginDay { get; set; }
        public int EndDay { get; set; }
        public int FreeDay { get; set; }
    }
}
