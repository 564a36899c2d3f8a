// Stand-in for the company's Web API service: the reservation list's stay filters (vouchers, reservation types), done on the local store.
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
    }
}
