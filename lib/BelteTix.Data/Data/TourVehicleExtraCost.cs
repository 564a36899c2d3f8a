// TourVehicleExtraCost: record of the program's own data model, as the screens and the Web API use it.
using System.Collections.Generic;
namespace BelteTix.Data
{
    public class TourVehicleExtraCost
    {
        public List<int> tourVehicleIDs { get; set; }
        public void ShowDialog() { throw new System.NotImplementedException("gaps"); }
    }
}
