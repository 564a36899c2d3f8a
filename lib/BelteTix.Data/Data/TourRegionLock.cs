// BelteTix.Data.TourRegionLock: record of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Data
{
    /// <summary>A transfer region's lock on one tour date (Lock 1: no sale from that region).</summary>
    public class TourRegionLock : StateObject
    {
        public int RecId { get; set; }
        public int TourDateId { get; set; }
        public int? SubRegionId { get; set; }
        public int TransRegionId { get; set; }
        public int Lock { get; set; }
        public State State { get; set; }
    }
}
