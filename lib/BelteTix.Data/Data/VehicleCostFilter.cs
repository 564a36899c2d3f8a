// BelteTix.Data.VehicleCostFilter: record of the program's own data model, as the screens and the Web API use it.
using System;
using System.Collections.Generic;
namespace BelteTix.Data
{
    public class VehicleCostFilter
    {
        public DateTime BeginDate { get; set; }
        public int Company { get; set; }
        public int DepartmentId { get; set; }
        public DateTime EndDate { get; set; }
        public int OperatorId { get; set; }
        public int RegionId { get; set; }
        public List<int> Vehicles { get; set; }
        public int VehicleType { get; set; }
    }
}
