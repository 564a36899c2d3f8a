// BelteTix.Data.ReportInfo: record of the program's own data model, as the screens and the Web API use it.
using System;
namespace BelteTix.Data
{
    public class ReportInfo
    {
        public int? deleted { get; set; }
        public string fileName { get; set; }
        public string hash { get; set; }
        public int recId { get; set; }
        public DateTime? updateDate { get; set; }
    }
}
