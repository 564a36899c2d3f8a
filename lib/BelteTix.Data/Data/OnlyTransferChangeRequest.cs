// BelteTix.Data.OnlyTransferChangeRequest: record of the program's own data model, as the screens and the Web API use it.
using System;
namespace BelteTix.Data
{
    /// <summary>
    /// All ids are non-nullable ints, so a side or endpoint the caller leaves unset reads 0 rather
    /// than null, and a receiver cannot tell 0 from absent.
    /// </summary>
    public class OnlyTransferChangeRequest
    {
        public int ArrFromFlightId { get; set; }
        public int ArrFromHotelId { get; set; }
        public int ArrFromRegionId { get; set; }
        /// <summary>
        /// ArrivalBegin and ArrivalEnd come as a pair, as do the Departure pair; they default to
        /// DateTime.MinValue, and the class does not check that Begin precedes End.
        /// </summary>
        public DateTime ArrivalBegin { get; set; }
        public DateTime ArrivalEnd { get; set; }
        public int ArrServiceTypeId { get; set; }
        public int ArrToFlightId { get; set; }
        public int ArrToHotelId { get; set; }
        public int ArrToRegionId { get; set; }
        public DateTime DepartureBegin { get; set; }
        public DateTime DepartureEnd { get; set; }
        public int DepFromFlightId { get; set; }
        public int DepFromHotelId { get; set; }
        public int DepFromRegionId { get; set; }
        public int DepServiceTypeId { get; set; }
        public int DepToFlightId { get; set; }
        public int DepToHotelId { get; set; }
        public int DepToRegionId { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public int OperatorId { get; set; }
        public bool SubTransfer { get; set; }
        public string Voucher { get; set; }
    }
}
