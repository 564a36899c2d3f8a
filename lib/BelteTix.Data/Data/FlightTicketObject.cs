// BelteTix.Data.FlightTicketObject: record of the program's own data model, as the screens and the Web API use it.
using System;
namespace BelteTix.Data
{
    /// <summary>
    /// A flight ticket carried together with its flight's data, as a FlightDate reference and as
    /// flat values such as TakeOffTime, LandingTime, Route and LuggageCap.
    /// </summary>
    public class FlightTicketObject
    {
        /// <summary>
        /// Company and CompanyId are set independently, so the object and the id can disagree.
        /// </summary>
        public Company Company { get; set; }
        public int CompanyId { get; set; }
        public string CurencyCode { get; set; }
        public int CustomerId { get; set; }
        public int Direction { get; set; }
        public string FirstName { get; set; }
        public string FlightCode { get; set; }
        public FlightDate FlightDate { get; set; }
        public DateTime LandingTime { get; set; }
        public string LastName { get; set; }
        /// <summary>
        /// Nullable here, unlike FlightDate.LuggageCap, so a ticket can carry no luggage value at
        /// all.
        /// </summary>
        public int? LuggageCap { get; set; }
        public int OperatorId { get; set; }
        public string Route { get; set; }
        public int RowNumber { get; set; }
        public DateTime SaleDate { get; set; }
        public DateTime TakeOffTime { get; set; }
        public int TicketId { get; set; }
        /// <summary>
        /// ReturnCost, TicketCost and TicketPrice are ints, so they hold no fractional amounts,
        /// whereas the FlightDate prices are doubles.
        /// </summary>
        public int ReturnCost { get; set; }
        public int TicketCost { get; set; }
        public int TicketPrice { get; set; }
    }
}
