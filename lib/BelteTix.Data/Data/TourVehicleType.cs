// BelteTix.Data.TourVehicleType: record of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Data
{
    public class TourVehicleType
    {
        public int Id { get; set; }
        public string Remark { get; set; }
    }
}
