// BelteTix.Data.DefaultPeriodTemplate: record of the program's own data model, as the screens and the Web API use it.
using System.Collections.Generic;
namespace BelteTix.Data
{
    public class DefaultPeriodTemplate
    {
        public List<DefaultPeriodDetail> DefaultPeriodDetails { get; set; }
        public int RecId { get; set; }
        public int SeasonId { get; set; }
    }
}
