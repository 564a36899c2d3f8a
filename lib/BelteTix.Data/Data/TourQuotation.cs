// BelteTix.Data.TourQuotation: record of the program's own data model, as the screens and the Web API use it.
using System;
namespace BelteTix.Data
{
    public class TourQuotation : StateObject
    {
        public int Adult { get; set; }
        public int Baby { get; set; }
        public DateTime BeginDate { get; set; }
        public int Child { get; set; }
        public DateTime EndDate { get; set; }
        public int? PacketId { get; set; }
        public int RecId { get; set; }
        public int? ServiceId { get; set; }
        public State State { get; set; }
        public int? SubRegionId { get; set; }
        public int? SupplierId { get; set; }
        public int TourId { get; set; }
    }
}
