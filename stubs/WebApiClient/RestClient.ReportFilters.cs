// Stand-in for the company's Web API service: the filters that the tour report screens send beside tour, guide,
// dates, sub-region, hotel and operator, applied to the stored tickets and tour operations. A group is a form group
// whose details name its members (tours, sub-regions, operators, hotels, guides or vehicles, by the group's kind);
// the report codes are the tour card's codes (Code1-3, which the screens caption as the "Tours" codes).
using System;
using System.Collections.Generic;
using System.Linq;
using BelteTix.Data;

namespace BelteTix.WebApiClient
{
    public partial class RestClient
    {
        /// <summary>The ids of the form group's members; null (any) when no group is asked.</summary>
        HashSet<int> Members(int groupId) => groupId <= 0 ? null
            : new HashSet<int>((ById<FormGroup>(groupId)?.FormGroupDetails ?? new List<FormGroupDetail>()).Select(d => d.FormId ?? 0));

        static bool Member(HashSet<int> ids, int? id) => ids == null || ids.Contains(id ?? 0);

        /// <summary>The tour's codes match the codes asked, in the order Code1, Code2, Code3 (an empty code = any).</summary>
        static bool TourCodes(Tour tour, IList<string> codes)
        {
            var own = new[] { tour?.Code1, tour?.Code2, tour?.Code3 };
            return codes == null || codes.Take(3).Select((c, i) => string.IsNullOrWhiteSpace(c) || string.Equals(c.Trim(), own[i]?.Trim(), StringComparison.OrdinalIgnoreCase)).All(x => x);
        }

        /// <summary>Some of the ticket's people are cancelled.</summary>
        static bool HasCancelled(Ticket t) => (t.CancelAdult ?? 0) + (t.CancelChild ?? 0) + t.CancelBaby > 0;

        /// <summary>The report screens' cancel choice: 0 every ticket, 1 the tickets without cancelled people, 2 only those with.</summary>
        static bool CancelChoice(Ticket t, int cancels) => cancels == 1 ? !HasCancelled(t) : cancels != 2 || HasCancelled(t);

        /// <summary>The report screens' further filters on a ticket (0 or empty = any): its currency, its tour's codes, the
        /// groups of its tour, of its tour date's sub-region, of its operator and of its hotel, and the cancel choice.</summary>
        Cond ReportTicket(int currencyId, IList<string> codes, int tourGroup, int regionGroup, int operatorGroup, int hotelGroup, int cancels)
        {
            var (tours, regions, operators, hotels) = (Members(tourGroup), Members(regionGroup), Members(operatorGroup), Members(hotelGroup));
            return r =>
            {
                var t = (Ticket)r;
                var date = TourDateOf(t);
                return (currencyId <= 0 || t.Currency == currencyId) && TourCodes(ById<Tour>(date?.TourId ?? 0), codes) && Member(tours, date?.TourId)
                    && Member(regions, date?.SubRegionId) && Member(operators, t.Operator) && Member(hotels, t.Hotel) && CancelChoice(t, cancels);
            };
        }

        /// <summary>The ticket's sale region (TransferRegionId, a sub-region) is the one asked and in the group asked (0 = any).</summary>
        Cond SaleRegion(int subRegionId, int groupId)
        {
            var ids = Members(groupId);
            return r => (subRegionId <= 0 || ((Ticket)r).TransferRegionId == subRegionId) && Member(ids, ((Ticket)r).TransferRegionId);
        }

        /// <summary>The tour operation's tour is of the codes asked and its tour, sub-region, guide and vehicle in the groups asked.</summary>
        Cond ReportOperation(IList<string> codes, int tourGroup, int regionGroup, int guideGroup, int vehicleGroup)
        {
            var (tours, regions, guides, vehicles) = (Members(tourGroup), Members(regionGroup), Members(guideGroup), Members(vehicleGroup));
            return r =>
            {
                var v = (TourVehicle)r;
                var date = ById<TourDate>(v.TourDateId ?? 0);
                return TourCodes(ById<Tour>(date?.TourId ?? 0), codes) && Member(tours, date?.TourId) && Member(regions, date?.SubRegionId)
                    && Member(guides, v.GuideId) && Member(vehicles, v.VehicleId);
            };
        }
    }
}
