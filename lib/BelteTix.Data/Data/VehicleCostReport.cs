// BelteTix.Data.VehicleCostReport: record of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Data
{
    public class VehicleCostReport
    {
        public string Remark { get; set; }
        public int? Cost { get; set; }
        public int? CurrId { get; set; }
    }
}
