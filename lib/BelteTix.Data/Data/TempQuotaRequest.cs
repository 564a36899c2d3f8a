// BelteTix.Data.TempQuotaRequest: record of the program's own data model, as the screens and the Web API use it.
using System;
namespace BelteTix.Data
{
    public class TempQuotaRequest
    {
        public int HotelId { get; set; }
        public bool OnlyWaiting { get; set; }
        public int OperatorId { get; set; }
        public DateTime QuotaDateBegin { get; set; }
        public DateTime QuotaDateEnd { get; set; }
        public DateTime RecDateBegin { get; set; }
        public DateTime RecDateEnd { get; set; }
        public int RegionId { get; set; }
    }
}
