// BelteTix.Data.Combination: record of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Data
{
    public class Combination : StateObject
    {
        public int? BuySale { get; set; }
        public int ContactId { get; set; }
        public int HotelId { get; set; }
        public int OtherPacketId { get; set; }
        public int PacketId { get; set; }
        public int RecId { get; set; }
        public string Remark { get; set; }
        public State State { get; set; }
    }
}
