// BelteTix.Data.TourPacket: record of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Data
{
    public class TourPacket : StateObject
    {
        public string Packet { get; set; }
        public int? Passive { get; set; }
        public int RecId { get; set; }
        public State State { get; set; }
        public int? SupplierId { get; set; }
        public int? TourId { get; set; }
    }
}
