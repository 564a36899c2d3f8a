// BelteTix.Data.TourVehicleCostDef: record of the program's own data model, as the screens and the Web API use it.
using System;
namespace BelteTix.Data
{
    public class TourVehicleCostDef
    {
        public int Amount { get; set; }
        public int CurrId { get; set; }
        public int RecId { get; set; }
        public string Remark { get; set; }
        public int Authority { get; set; }
        public int TourId { get; set; }
        public int VehicleTypeId { get; set; }
        public DateTime BeginDate { get; set; }
        public DateTime EndDate { get; set; }
    }
}
