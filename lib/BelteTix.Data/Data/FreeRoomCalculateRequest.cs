// BelteTix.Data.FreeRoomCalculateRequest: record of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Data
{
    public class FreeRoomCalculateRequest
    {
        public bool IsSale { get; set; }
        public int RecId { get; set; }
    }
}
