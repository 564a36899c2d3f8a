// BelteTix.Data.ContQuotaRoom: record of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Data
{
    public class ContQuotaRoom : StateObject
    {
        public int RoomTypeId { get; set; }
        public State State { get; set; }
    }
}
