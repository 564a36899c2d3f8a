// BelteTix.Data.FlightTicket: record of the program's own data model, as the screens and the Web API use it.
using System;
namespace BelteTix.Data
{
    public class FlightTicket
    {
        public int RecId { get; set; }
        public int FlightDateId { get; set; }
        public int ReservationDetailId { get; set; }
        public int CustomerId { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public int Direction { get; set; }
        public int RowNumber { get; set; }
        public DateTime SaleDate { get; set; }
        public int OperatorId { get; set; }
        public int TicketPrice { get; set; }
        public int TicketCost { get; set; }
    }
}
