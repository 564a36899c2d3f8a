// BelteTix.Data.ProformaDetail: record of the program's own data model, as the screens and the Web API use it.
using System;
namespace BelteTix.Data
{
    public class ProformaDetail
    {
        public string? ServiceTypeCode { get; set; }
        public string CurencyCode { get; set; }
        public int PacketType { get; set; }
        public int RecId { get; set; }
        public string Remark { get; set; }
        public string PacketName { get; set; }
        public DateTime? PayDate { get; set; }
        public double? PayPercent { get; set; }
        public double? Total { get; set; }
    }
}
