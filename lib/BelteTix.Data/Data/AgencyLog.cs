// BelteTix.Data.AgencyLog: record of the program's own data model, as the screens and the Web API use it.
using System;
namespace BelteTix.Data
{
    public class AgencyLog
    {
        public DateTime ActionDate { get; set; }
        public string FieldName { get; set; }
        public string LongName { get; set; }
        public int MasterId { get; set; }
        public string NewValue { get; set; }
        public string OldValue { get; set; }
        public string PcName { get; set; }
        public string TableName { get; set; }
        public string UserCode { get; set; }
    }
}
