// BelteTix.Data.ForecastReleaseLine: record of the program's own data model, as the screens and the Web API use it.
using System;
namespace BelteTix.Data
{
    public class ForecastReleaseLine
    {
        public DateTime BeginDate { get; set; }
        public int ContractId { get; set; }
        public DateTime EndDate { get; set; }
        public int? DayNumber { get; set; }
    }
}
