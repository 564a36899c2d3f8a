// BelteTix.Data.CIPDto: record of the program's own data model, as the screens and the Web API use it.
using System;
using System.Collections.Generic;
namespace BelteTix.Data
{
    /// <summary>
    /// Service booking request keyed by ReferenceNo: flight, routing, terminal and direction
    /// details, schedule, lounge flag, notes and a list of CIPPassenger entries.
    /// </summary>
    public class CIPDto
    {
        public string CountryType { get; set; }
        public string Destination { get; set; }
        public string Direction { get; set; }
        public string FlightNumber { get; set; }
        public bool Lounge { get; set; }
        public string Notes { get; set; }
        public string PassengerArrivalTime { get; set; }
        /// <summary>
        /// The list starts empty, so adding passengers to a new object needs no null check.
        /// </summary>
        public List<CIPPassenger> Passengers { get; set; } = new List<CIPPassenger>();
        public string ReferenceNo { get; set; }
        public string Routing { get; set; }
        /// <summary>
        /// The schedule is held twice, as a DateTime and as the string ScheduledTimeSaat, and
        /// nothing here keeps the two in step.
        /// </summary>
        public DateTime ScheduledTime { get; set; }
        public string ScheduledTimeSaat { get; set; }
        public string ServiceType { get; set; }
        public string StatusMessage { get; set; }
        public string Terminal { get; set; }
        public bool ValidateOnly { get; set; }
    }
}
