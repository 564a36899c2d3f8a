// BelteTix.Data.TourVehicleAutoCostDefRequest: record of the program's own data model, as the screens and the Web API use it.
using System;
namespace BelteTix.Data
{
    public class TourVehicleAutoCostDefRequest
    {
        public DateTime? TourDate { get; set; }
        public int? TourId { get; set; }
        public int VehicleTypeId { get; set; }
    }
}
