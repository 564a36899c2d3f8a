// Stand-in for the company's Web API service (BelteTix.WebApiClient.RestClient): the transfer rows that
// follow a flight or day change of their guests.
using System;
using System.Collections.Generic;
using System.Linq;
using BelteTix.Data;

namespace BelteTix.WebApiClient
{
    public partial class RestClient
    {
        /// <summary>The transfer rows of the direction and kind (transfer-only or reservation) that hold a guest of the
        /// Sira numbers take the flight (when above 0) and the day (when after 1900); answers their ids.</summary>
        List<int> MoveTransfers(List<int> guests, bool onlyTransfer, bool arrival, int flightId, DateTime newDate)
        {
            var code = ById<Flight>(flightId)?.FlightCode;
            return Edit<TransferInfo>(Where<TransferInfo>(t => (t.OnlyTansfer == 1) == onlyTransfer && IsArrival(t) == arrival && (t.CustomerDetail ?? new List<TransferCustomers>()).Any(c => guests.Contains(c.Sira))), t =>
            {
                if (flightId > 0) (t.FlightId, t.FlightCode) = (flightId, code);
                if (newDate.Year > 1900) t.FlightDate = (DateTime)(t.TransferDate = newDate);
            }).Select(t => t.RecId).ToList();
        }
    }
}
