// BelteTix.Data.VehicleManagementRequest: record of the program's own data model, as the screens and the Web API use it.
using System;
using System.Collections.Generic;
namespace BelteTix.Data
{
    public class VehicleManagementRequest
    {
        public int CreateType { get; set; }
        public List<int> Guides { get; set; }
        public int paxbegin { get; set; }
        public int paxend { get; set; }
        public List<int> Region { get; set; }
        public List<int> SubRegion { get; set; }
        public DateTime TourBegin { get; set; }
        public DateTime TourEnd { get; set; }
        public int TrfGrupId { get; set; }
        public List<int> Vehicles { get; set; }
        public List<int> VehicleTypes { get; set; }
    }
}
