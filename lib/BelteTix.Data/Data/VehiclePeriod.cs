// BelteTix.Data.VehiclePeriod: record of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Data
{
    public class VehiclePeriod : StateObject
    {
        public int RecId { get; set; }
        public State State { get; set; }
        public int VehicleId { get; set; }
    }
}
