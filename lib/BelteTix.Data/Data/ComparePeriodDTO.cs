// BelteTix.Data.ComparePeriodDTO: record of the program's own data model, as the screens and the Web API use it.
using System;
namespace BelteTix.Data
{
    public class ComparePeriodDTO
    {
        public DateTime BeginDate { get; set; }
        public int DayCount { get; set; }
        public DateTime EndDate { get; set; }
        public string PeriodType { get; set; }
        public double Price { get; set; }
        public double TotalPrice { get; set; }
    }
}
