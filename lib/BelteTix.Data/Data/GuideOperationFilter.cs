// BelteTix.Data.GuideOperationFilter: record of the program's own data model, as the screens and the Web API use it.
using System;
using System.Collections.Generic;
namespace BelteTix.Data
{
    public class GuideOperationFilter
    {
        public DateTime BeginDate { get; set; }
        public DateTime EndDate { get; set; }
        public List<int> Guides { get; set; } = new List<int>();
        public List<int> Tours { get; set; } = new List<int>();
        public byte Type { get; set; }
    }
}
