// BelteTix.Data.FreeRoomInfo: record of the program's own data model, as the screens and the Web API use it.
using System;
namespace BelteTix.Data
{
    public class FreeRoomInfo
    {
        public int? Authority { get; set; }
        public int? HotelId { get; set; }
        public int RecId { get; set; }
        public DateTime? BeginDate { get; set; }
        public DateTime? EndDate { get; set; }
        public double? Amount { get; set; }
        public double? SaleAmount { get; set; }
        public string Remark { get; set; }
        public string RecordUser { get; set; }
        public DateTime? RecordDate { get; set; }
        public string UpdateUser { get; set; }
        public DateTime? UpdateDate { get; set; }
    }
}
