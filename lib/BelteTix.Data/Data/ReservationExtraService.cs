// BelteTix.Data.ReservationExtraService: record of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Data
{
    public class ReservationExtraService : StateObject
    {
        public int ArrDep { get; set; }
        public int CustomerId { get; set; }
        public bool Deleted { get; set; }
        public int ServiceTypeId { get; set; }
        public State State { get; set; }
    }
}
