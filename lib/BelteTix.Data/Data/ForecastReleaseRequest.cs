// BelteTix.Data.ForecastReleaseRequest: record of the program's own data model, as the screens and the Web API use it.
using System;
using System.Collections.Generic;
namespace BelteTix.Data
{
    public class ForecastReleaseRequest
    {
        public DateTime BeginDate { get; set; }
        public List<int?> Contracts { get; set; }
        public DateTime EndDate { get; set; }
    }
}
