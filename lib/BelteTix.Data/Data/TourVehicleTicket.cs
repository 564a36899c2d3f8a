// BelteTix.Data.TourVehicleTicket: record of the program's own data model, as the screens and the Web API use it.
using Newtonsoft.Json;
namespace BelteTix.Data
{
    public class TourVehicleTicket : StateObject
    {
        public State State { get; set; }
        [JsonProperty(ReferenceLoopHandling = ReferenceLoopHandling.Ignore)]
        public Ticket Ticket { get; set; }
        public int TicketId { get; set; }
        public int? TourVehicle { get; set; }
        public int Transfer { get; set; }
        public int? TransferId { get; set; }
    }
}
