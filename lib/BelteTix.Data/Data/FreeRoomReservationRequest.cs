// BelteTix.Data.FreeRoomReservationRequest: record of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Data
{
    public class FreeRoomReservationRequest
    {
        public int BuySale { get; set; }
        public int FreeRoomId { get; set; }
    }
}
