// BelteTix.Data.GolfReservationCustomer: record of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Data
{
    public class GolfReservationCustomer : StateObject
    {
        public Customer Customer { get; set; }
        public int? CustomerId { get; set; }
        public int ReservationId { get; set; }
        public State State { get; set; }
        public int RecId { get; set; }
    }
}
