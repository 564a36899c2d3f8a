// BelteTix.Data.ReservationCustomerDto: record of the program's own data model, as the screens and the Web API use it.
using System;
namespace BelteTix.Data
{
    /// <summary>
    /// A flat guest view with two parallel sets of name and birth fields (FirstName/LastName beside
    /// Name/SurName, Birthday beside BirthDate); they are independent auto-properties, so a mapper
    /// must fill whichever set its reader uses.
    /// </summary>
    public class ReservationCustomerDto
    {
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Title { get; set; }
        public short? Age { get; set; }
        public string ArrivalFlight { get; set; }
        public string ArrivalTransferType { get; set; }
        public DateTime? Birthday { get; set; }
        public string DepartureFlight { get; set; }
        public string DepartureTransferType { get; set; }
        /// <summary>
        /// HasArrivalTransfer and HasDepartureTransfer default to false, independent of the flight
        /// and transfer-type strings.
        /// </summary>
        public bool HasArrivalTransfer { get; set; }
        public bool HasDepartureTransfer { get; set; }
        public int Id { get; set; }
        public DateTime? BirthDate { get; set; }
        public int? CountryId { get; set; }
        public string Name { get; set; }
        public string SurName { get; set; }
    }
}
