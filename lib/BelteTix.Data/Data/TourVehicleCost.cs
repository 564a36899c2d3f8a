// BelteTix.Data.TourVehicleCost: record of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Data
{
    public class TourVehicleCost : StateObject
    {
        public int? Cost { get; set; }
        public int? CurrId { get; set; }
        public int RecId { get; set; }
        public string Remark { get; set; }
        public State State { get; set; }
        public int TourType { get; set; }
        public int? TourVehicleCostDefId { get; set; }
        public int TourVehicleId { get; set; }
    }
}
