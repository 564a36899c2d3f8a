// BelteTix.Data.TourCombine: record of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Data
{
    public class TourCombine
    {
        public int TourVehicleId { get; set; }
    }
}
