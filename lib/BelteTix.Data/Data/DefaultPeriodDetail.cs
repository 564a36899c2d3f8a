// BelteTix.Data.DefaultPeriodDetail: record of the program's own data model, as the screens and the Web API use it.
using System;
namespace BelteTix.Data
{
    public class DefaultPeriodDetail
    {
        public DateTime? BeginDate { get; set; }
        public DateTime? EndDate { get; set; }
        public byte PeriodType { get; set; }
        public int RecId { get; set; }
        public int SeasonId { get; set; }
    }
}
