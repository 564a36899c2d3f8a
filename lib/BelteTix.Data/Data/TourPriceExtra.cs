// BelteTix.Data.TourPriceExtra: record of the program's own data model, as the screens and the Web API use it.
using System;
namespace BelteTix.Data
{
    public class TourPriceExtra : StateObject
    {
        public int AdultPrice { get; set; }
        public DateTime BeginDate { get; set; }
        public DateTime EndDate { get; set; }
        public int PacketId { get; set; }
        public int PaxLimit { get; set; }
        public int RecId { get; set; }
        public int ServicePrice { get; set; }
        public State State { get; set; }
        public int TourExtraId { get; set; }
    }
}
