// BelteTix.Data.IntReleaseRoom: record of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Data
{
    public class IntReleaseRoom
    {
        public int RecId { get; set; }
        public int ReleaseId { get; set; }
        public int RoomId { get; set; }
    }
}
