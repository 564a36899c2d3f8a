// TicketCommission: record of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Data
{
    public class TicketCommission : StateObject
    {
        public int Amount { get; set; }
        public Commission Commission { get; set; }
        public Guide Guide { get; set; }
        public State State { get; set; }
        public Ticket Ticket { get; set; }
        public int TickecId { get; set; }
    }
}
