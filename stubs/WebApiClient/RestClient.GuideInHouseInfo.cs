// BelteTix.WebApiClient.RestClient (in-house guide info rows): stands in for the Web API's transfer in-house info list.
using System.Collections.Generic;
using System.Linq;
using BelteTix.Data;
using BelteTix.Framework;
using BelteTix.Samo.Data;

namespace BelteTix.WebApiClient
{
    public partial class RestClient
    {
        /// <summary>The arrival row of a stay: its day, flight (the stay's own, else its guests' arrival flight; its arrival time that day by its schedule),
        /// brand and market codes, hotel, the guide whose hotels hold the hotel that day,
        /// the stored guide info of that guide, hotel and day (its id, info time and note) and the pax.</summary>
        SamoInfo InfoRow(ReservationDetail d)
        {
            var day = (d.CheckinDate ?? default).Date;
            var guide = All<Guide>().FirstOrDefault(g => (g.GuideHotelInfoes ?? new List<GuideHotelInfo>()).Any(h => h.HotelId == d.HotelId && h.BeginDate.Date <= day && day <= h.EndDate.Date));
            var flightId = d.FlightId > 0 ? d.FlightId : Rows<ReservationDetailCustomer>(Eq("ReservationDetailId", d.RecId)).Select(c => c.SrcFlightId).FirstOrDefault(f => f > 0);
            var flight = ById<Flight>(flightId ?? 0);
            var info = Rows<GuideInfo>(Eq("HotelId", d.HotelId ?? 0), Eq("GuideId", guide?.RecId ?? 0)).FirstOrDefault(i => i.ArrivalDate.Date == day);
            return new SamoInfo
            {
                DDate = day, ArrivalDate = day, FlightId = flightId, DFlight = flight?.FlightCode ?? d.ArrivalFlightCode, code1 = d.Code1, code3 = d.Code3,
                trgTime = FlightTimeOn(flight, day, true) ?? default,
                HotelId = d.HotelId, SubCompanyName = ById<Hotel>(d.HotelId ?? 0)?.HotelName, GuideId = guide?.RecId, GuideCode = guide?.GuideCode,
                RecId = info?.RecId, InfoDate = info?.InfoDate, Remark = info?.Note, SelectedGuide = info?.SelectedGuide,
                A = d.Adult ?? 0, C = d.Child ?? 0, B = (d.Baby ?? 0).ToString(), Pax = (d.Adult ?? 0) + (d.Child ?? 0) + (d.Baby ?? 0),
            };
        }

        /// <summary>Removes the info time and the guide info of the id; fails when neither is stored.</summary>
        returnMessage DeleteInfoTime(int recId)
            => Remove<GuideInfoTime>(r => IdOf(r) == recId) + Remove<GuideInfo>(r => IdOf(r) == recId) == 0 ? Fail("Kayıt bulunamadı", 1) : Ok(recId);

        /// <summary>The row's id property is one of the form group's members (any row when no group is given).</summary>
        Cond GroupMember(string name, int groupId)
        {
            var ids = Members(groupId);
            return r => Member(ids, (int)N(r, name));
        }
    }
}
