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
        /// Sira numbers take the flight (when above 0) and the day (when after 1900), and the flight's time on that day
        /// (FlightTimeOn); answers their ids.</summary>
        List<int> MoveTransfers(List<int> guests, bool onlyTransfer, bool arrival, int flightId, DateTime newDate)
        {
            var code = ById<Flight>(flightId)?.FlightCode;
            return Edit<TransferInfo>(Where<TransferInfo>(t => (t.OnlyTansfer == 1) == onlyTransfer && IsArrival(t) == arrival && (t.CustomerDetail ?? new List<TransferCustomers>()).Any(c => guests.Contains(c.Sira))), t =>
            {
                if (flightId > 0) (t.FlightId, t.FlightCode) = (flightId, code);
                if (newDate.Year > 1900) t.FlightDate = (DateTime)(t.TransferDate = newDate);
                if (flightId > 0 || newDate.Year > 1900) t.FlightTime = FlightTimeOn(ById<Flight>(t.FlightId ?? 0), t.FlightDate, arrival);
            }).Select(t => t.RecId).ToList();
        }

        /// <summary>The flight's time on the day by its schedule: of its schedule row whose period holds the day, on the day's
        /// weekday (1 Monday), the arrival time for an arrival, the departure time for a departure; null when no row holds
        /// the day or the direction is not known.</summary>
        static DateTime? FlightTimeOn(Flight flight, DateTime day, bool? arrival)
        {
            var row = (flight?.FlightDetails ?? new List<FlightDetail>()).FirstOrDefault(d => !Entity.IsDeleted(d)
                && d.BeginDate.Date <= day.Date && day.Date <= d.EndDate.Date && d.FlightDay == ((int)day.DayOfWeek + 6) % 7 + 1);
            return row == null || arrival == null ? (DateTime?)null : day.Date + (arrival.Value ? row.ArrTime : row.DepTime).TimeOfDay;
        }
    }
}
