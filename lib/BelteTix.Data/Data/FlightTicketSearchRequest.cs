// BelteTix.Data.FlightTicketSearchRequest: record of the program's own data model, as the screens and the Web API use it.
using System;
namespace BelteTix.Data
{
    public class FlightTicketSearchRequest
    {
        public DateTime FlightDate { get; set; }
        public int ResDetailId { get; set; }
        public DateTime ReturnDate { get; set; }
    }
}
