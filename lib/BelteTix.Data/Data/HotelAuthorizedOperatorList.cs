// BelteTix.Data.HotelAuthorizedOperatorList: record of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Data
{
    public class HotelAuthorizedOperatorList : StateObject
    {
        public int HotelId { get; set; }
        public int OperatorId { get; set; }
        public int RecId { get; set; }
        public State State { get; set; }
    }
}
