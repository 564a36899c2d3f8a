// Stand-in for the company's Web API service: the stay filters of the reservation list (vouchers, reservation types) and of the bulk change (flights), done on the local store.
using System.Collections.Generic;
using System.Linq;
using BelteTix.Data;

namespace BelteTix.WebApiClient
{
    public partial class RestClient
    {
        /// <summary>A stay whose reservation has one of the vouchers; an empty list asks for all.</summary>
        Cond StayVoucherIn(List<string> vouchers)
        {
            var list = vouchers?.Where(v => !string.IsNullOrWhiteSpace(v)).Select(v => v.Trim()).ToList();
            if (list == null || list.Count == 0) return r => true;
            return r => list.Contains(ById<Reservation>(((ReservationDetail)r).ReservationId ?? 0)?.Voucher?.Trim() ?? "", System.StringComparer.OrdinalIgnoreCase);
        }

        /// <summary>A stay of one of the reservation types ("1,2": new, changed); a stay stored without a type is not held back.</summary>
        Cond StayTypeIn(string types)
        {
            var list = (types ?? "").Split(',').Select(t => t.Trim()).Where(t => t.Length > 0).ToList();
            if (list.Count == 0) return r => true;
            return r => ((ReservationDetail)r).ReservationType == null || list.Contains(((ReservationDetail)r).ReservationType.ToString());
        }

        /// <summary>A stay with a guest arriving on the arrival flight and one leaving on the departure flight (0 asks for any).</summary>
        Cond StayFlights(int arrivalFlightId, int departureFlightId)
        {
            if (arrivalFlightId <= 0 && departureFlightId <= 0) return r => true;
            return r =>
            {
                var guests = Rows<ReservationDetailCustomer>(Eq("ReservationDetailId", IdOf(r)));
                return (arrivalFlightId <= 0 || guests.Any(g => g.SrcFlightId == arrivalFlightId))
                    && (departureFlightId <= 0 || guests.Any(g => g.TrgFlightId == departureFlightId));
            };
        }
    }
}