// BelteTix.Data.GolfPacketPeriod: record of the program's own data model, as the screens and the Web API use it.
using System;
namespace BelteTix.Data
{
    public class GolfPacketPeriod : StateObject
    {
        public DateTime GameDateBegin { get; set; }
        public DateTime GameDateEnd { get; set; }
        public int GameTypeId { get; set; }
        public int PacketId { get; set; }
        public double Price { get; set; }
        public int RecId { get; set; }
        public State State { get; set; }
        public DateTime TeeTimeBegin { get; set; }
        public DateTime TeeTimeEnd { get; set; }
    }
}
