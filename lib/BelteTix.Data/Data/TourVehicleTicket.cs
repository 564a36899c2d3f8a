// TourVehicleTicket: record of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Data
{
    public class TourVehicleTicket : StateObject
    {
        public State State { get; set; }
        public Ticket Ticket { get; set; }
        public int TicketId { get; set; }
        public int? TourVehicle { get; set; }
        public int Transfer { get; set; }
        public int TransferId { get; set; }
    }
}
