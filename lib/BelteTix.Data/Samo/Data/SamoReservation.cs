// BelteTix.Samo.Data.SamoReservation: record of the program's own data model, as the screens and the Web API use it.
using System;
namespace BelteTix.Samo.Data
{
    /// <summary>
    /// Seven dates are nullable DateTime, but CancelDate is plain text, so this type does not parse
    /// or range-check it.
    /// </summary>
    public class SamoReservation
    {
        /// <summary>
        /// The two counts and RoomCount default to 0 when they are not assigned.
        /// </summary>
        public int AccomAdultCount { get; set; }
        public int AccomChildCount { get; set; }
        public DateTime? BDate { get; set; }
        public string BFlight { get; set; }
        public DateTime? Born { get; set; }
        public DateTime? DateBeg { get; set; }
        public DateTime? DateEnd { get; set; }
        public DateTime? DDate { get; set; }
        public string DFlight { get; set; }
        public string DSrcPortAlias { get; set; }
        public string DTrgPortAlias { get; set; }
        public string Hotel { get; set; }
        public string Meal { get; set; }
        public string MrMrs { get; set; }
        public string Name { get; set; }
        public string Note { get; set; }
        /// <summary>
        /// An int with no null case, so an unset index reads as 0.
        /// </summary>
        public int PaxIndex { get; set; }
        public DateTime? ResDate { get; set; }
        public string Room { get; set; }
        public int RoomCount { get; set; }
        public string Status { get; set; }
        public string Surname { get; set; }
        public string Voucher { get; set; }
        public string AccomType { get; set; }
        public string CancelDate { get; set; }
        /// <summary>
        /// Defaults to false when it is not assigned.
        /// </summary>
        public bool confirmed { get; set; }
    }
}
