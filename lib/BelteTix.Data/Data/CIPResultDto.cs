// BelteTix.Data.CIPResultDto: record of the program's own data model, as the screens and the Web API use it.
using System;
namespace BelteTix.Data
{
    /// <summary>
    /// Flat row that joins the flight fields of CIPDto with a single passenger's fields from
    /// CIPPassenger, under the same names. It has no Passengers list, ValidateOnly flag or
    /// passenger RecId.
    /// </summary>
    public class CIPResultDto
    {
        public string CountryType { get; set; }
        /// <summary>
        /// DateOfBirth and ScheduledTime are non-nullable, so an unset value reads as
        /// DateTime.MinValue rather than null.
        /// </summary>
        public DateTime DateOfBirth { get; set; }
        public string Destination { get; set; }
        public string Direction { get; set; }
        public string FlightNumber { get; set; }
        public bool Lounge { get; set; }
        public string Name { get; set; }
        public string Notes { get; set; }
        public string PassengerArrivalTime { get; set; }
        public string PassengerClass { get; set; }
        public string PassengerType { get; set; }
        public string ReferenceNo { get; set; }
        public string Routing { get; set; }
        public DateTime ScheduledTime { get; set; }
        public string ScheduledTimeSaat { get; set; }
        public string ServiceType { get; set; }
        public string StatusMessage { get; set; }
        public string Terminal { get; set; }
    }
}
