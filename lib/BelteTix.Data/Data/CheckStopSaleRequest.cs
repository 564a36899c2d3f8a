// BelteTix.Data.CheckStopSaleRequest: record of the program's own data model, as the screens and the Web API use it.
using System;
using System.Collections.Generic;
namespace BelteTix.Data
{
    public class CheckStopSaleRequest
    {
        public int Active { get; set; }
        public DateTime BeginDate { get; set; }
        public List<int> Boards { get; set; } = new List<int>();
        public DateTime EndDate { get; set; }
        public List<int> Hotels { get; set; } = new List<int>();
        public int OperatorId { get; set; }
        public int Pax { get; set; }
        public List<int> RoomTypes { get; set; } = new List<int>();
        public int StopType { get; set; }
    }
}
