// BelteTix.Data.ContractRepCatalog: record of the program's own data model, as the screens and the Web API use it.
using System;
namespace BelteTix.Data
{
    public class ContractRepCatalog
    {
        public string ActionType { get; set; }
        public decimal Amount { get; set; }
        public DateTime BeginDate { get; set; }
        public double CPercent { get; set; }
        public string CurencyCode { get; set; }
        public DateTime EndDate { get; set; }
        public int Nighting { get; set; }
        public string Remark { get; set; }
        public int RoomNumber { get; set; }
    }
}
