// BelteTix.Data.TicketInfo: record of the program's own data model, as the screens and the Web API use it.
using System;
namespace BelteTix.Data
{
    public class TicketInfo
    {
        public short? TDLock { get; set; }
        public int TDSubRegionId { get; set; }
        public DateTime TDTourDate { get; set; }
        public int? TDTourId { get; set; }
        public Ticket ticket { get; set; }
    }
}
