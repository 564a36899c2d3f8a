// BelteTix.Data.FlightManagementRequest: record of the program's own data model, as the screens and the Web API use it.
using System;
using System.Collections.Generic;
namespace BelteTix.Data
{
    public class FlightManagementRequest
    {
        public DateTime BeginDate { get; set; }
        public List<int> cabinIds { get; set; } = new List<int>();
        public DateTime EndDate { get; set; }
        public int FlightId { get; set; }
    }
}
