// BelteTix.Data.ForeCastInfo: record of the program's own data model, as the screens and the Web API use it.
using System;
using System.Collections.Generic;
namespace BelteTix.Data
{
    public class ForeCastInfo
    {
        public List<ForeCastRoom> Accommodations { get; set; }
        public DateTime BeginDate { get; set; }
        public string Contract { get; set; }
        public int ContractId { get; set; }
        public DateTime EndDate { get; set; }
        public int? Guaranty { get; set; }
        public int HotelID { get; set; }
        public string Operator { get; set; }
        public List<ForeCastOperator> Operators { get; set; }
        public int? Quota { get; set; }
        public List<int> QuotaContracts { get; set; }
        public int RecId { get; set; }
        public string? RoomDescription { get; set; }
    }
}
