// BelteTix.Data.VehicleRentControls: record of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Data
{
    public class VehicleRentControls
    {
        public double Amount { get; set; }
        public int RecId { get; set; }
    }
}
