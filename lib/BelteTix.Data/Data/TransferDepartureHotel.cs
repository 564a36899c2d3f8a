// BelteTix.Data.TransferDepartureHotel: record of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Data
{
    public class TransferDepartureHotel : StateObject
    {
        public int HotelId { get; set; }
        public int RecId { get; set; }
        public State State { get; set; }
        public int TransferPriceId { get; set; }
    }
}
