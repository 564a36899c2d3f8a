// BelteTix.Data.SubRegion: record of the program's own data model, as the screens and the Web API use it.
using System;
namespace BelteTix.Data
{
    public class SubRegion
    {
        public string Code { get; set; }
        public int RecId { get; set; }
        public string Remark { get; set; }
        public System.Data.DataRow SubRegionName { get; set; }
        public int MainRegionId { get; set; }
        public int? Authority { get; set; }
        public DateTime? RecordDate { get; set; }
        public string RecordUser { get; set; }
        public State State { get; set; }
    }
}
