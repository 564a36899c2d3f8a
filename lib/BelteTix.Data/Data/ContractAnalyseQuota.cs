// BelteTix.Data.ContractAnalyseQuota: record of the program's own data model, as the screens and the Web API use it.
using System;
namespace BelteTix.Data
{
    public class ContractAnalyseQuota
    {
        public DateTime Date { get; set; }
        public int LeftRoom { get; set; }
        public DateTime QuotaDate { get; set; }
        public int QuotaRoom { get; set; }
    }
}
