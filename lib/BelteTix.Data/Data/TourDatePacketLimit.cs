// BelteTix.Data.TourDatePacketLimit: record of the program's own data model, as the screens and the Web API use it.
using System;
namespace BelteTix.Data
{
    public class TourDatePacketLimit : StateObject
    {
        public int RecId { get; set; }
        public State State { get; set; }
        public DateTime TourDate { get; set; }
        public int TourPacketId { get; set; }
    }
}
