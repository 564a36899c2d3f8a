// BelteTix.Data.HotelChildAge: record of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Data
{
    public class HotelChildAge : StateObject
    {
        public int HotelId { get; set; }
        public int MaxAge { get; set; }
        public int MinAge { get; set; }
        public int RecId { get; set; }
        public State State { get; set; }
    }
}
