// BelteTix.Data.StopSaleRoomAccAccomodation: record of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Data
{
    public class StopSaleRoomAccAccomodation : StateObject
    {
        public int? Accomodation { get; set; }
        public int RecId { get; set; }
        public int RoomId { get; set; }
        public State State { get; set; }
    }
}
