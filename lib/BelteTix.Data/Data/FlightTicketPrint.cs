// BelteTix.Data.FlightTicketPrint: record of the program's own data model, as the screens and the Web API use it.
using System;
namespace BelteTix.Data
{
    /// <summary>
    /// A printable ticket with outbound members and R-prefixed members that mirror them one for
    /// one: RFlight/Flight, RFrom/From, RTo/To, RFlightDate/FlightDate, and the times and luggage
    /// capacity.
    /// </summary>
    public class FlightTicketPrint
    {
        public Company Company { get; set; }
        public int CompanyId { get; set; }
        public int CustomerId { get; set; }
        public string Flight { get; set; }
        public FlightDate FlightDate { get; set; }
        public string From { get; set; }
        public string Guest { get; set; }
        /// <summary>
        /// When false, the R-prefixed DateTime and int members still keep their defaults,
        /// DateTime.MinValue and 0, unless they are set, and RFlightDate stays null.
        /// </summary>
        public bool hasReturn { get; set; }
        public DateTime LandingTime { get; set; }
        /// <summary>
        /// LuggageCapacity and RLuggageCapacity are plain ints, so a set 0 cannot be told apart
        /// from an unset one.
        /// </summary>
        public int LuggageCapacity { get; set; }
        public string Operator { get; set; }
        public string RFlight { get; set; }
        public FlightDate RFlightDate { get; set; }
        public string RFrom { get; set; }
        public DateTime RLandingTime { get; set; }
        public int RLuggageCapacity { get; set; }
        public int RowNumber { get; set; }
        public DateTime RTakeOffTime { get; set; }
        public string RTo { get; set; }
        public DateTime SaleDate { get; set; }
        public DateTime TakeOffTime { get; set; }
        public int TicketId { get; set; }
        public string To { get; set; }
    }
}
