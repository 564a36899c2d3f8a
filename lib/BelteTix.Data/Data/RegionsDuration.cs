// BelteTix.Data.RegionsDuration: record of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Data
{
    public class RegionsDuration
    {
        public int FromRegion { get; set; }
        public int ToRegion { get; set; }
        public int Duration { get; set; }
        public int RecId { get; set; }
    }
}
