// BelteTix.Data.ReportExcursionProgram: record of the program's own data model, as the screens and the Web API use it.
using System;

namespace BelteTix.Data
{
    public class ReportExcursionProgram
    {
        public int SIRA { get; set; }
        public DateTime? OperationDate { get; set; }
        public string OperationCode { get; set; }
        public DateTime? StartTime { get; set; }
        public string Guides { get; set; }
        public string Vehicles { get; set; }
        public int? Adult { get; set; }
        public int? Child { get; set; }
        public int? Baby { get; set; }
        public string Remark { get; set; }
    }
}
