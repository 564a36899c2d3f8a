// Stand-in for the company's Web API service: the rows of the report screens of the area "reports"
// (issue 12), computed from the stored tour dates, tour vehicles and their tickets on the local store.
using System;
using System.Collections.Generic;
using System.Linq;
using BelteTix.Data;

namespace BelteTix.WebApiClient
{
    public partial class RestClient
    {
        /// <summary>The tour guide list's rows: a row for each ticket placed on each tour vehicle of the
        /// tour dates, with the vehicle's tour, date, sub-region, guide and head counts and the ticket's
        /// hotel, operator and head counts.</summary>
        List<TourGeneralReport> TourGeneralRows(IEnumerable<TourVehicle> vehicles)
        {
            var rows = new List<TourGeneralReport>();
            foreach (var v in vehicles)
            {
                var td = ById<TourDate>(v.TourDateId ?? 0);
                var tour = ById<Tour>(td?.TourId ?? 0);
                var region = ById<SubRegion>(td?.SubRegionId ?? 0);
                var guide = ById<Guide>(v.GuideId ?? 0);
                var tickets = Rows<TourVehicleTicket>(Eq("TourVehicle", v.RecId)).Select(t => ById<Ticket>(t.TicketId)).Where(t => t != null).ToList();
                foreach (var ticket in tickets)
                {
                    var row = Copy<TourGeneralReport>(v);
                    row.RecId = v.RecId;
                    row.TourDateRecId = td?.RecId;
                    row.TourRecId = tour?.RecId ?? 0;
                    row.TourCode = tour?.TourCode;
                    row.TourRemark = tour?.Remark;
                    row.TourDate = td?.TourDate1 ?? DateTime.Today;
                    row.RegCode = region?.Code;
                    row.RegName = region?.Remark;
                    row.GuideCode = guide?.GuideCode;
                    row.GuideName = guide?.GuideName;
                    row.VAdult = v.Adult ?? 0;
                    row.VChild = v.Child ?? 0;
                    row.VBaby = v.Baby ?? 0;
                    row.VRemark = v.Remark;
                    row.TicketId = ticket.RecId;
                    row.TicketNo = ticket.TicketNo ?? 0;
                    row.TAdult = ticket.Adult ?? 0;
                    row.TChild = ticket.Child ?? 0;
                    row.TBaby = ticket.Baby;
                    row.Suppliers = ticket.Suppliers ?? "";
                    row.Shops = ticket.Shops ?? "";
                    var hotel = ById<Hotel>(ticket.Hotel ?? 0);
                    var op = ById<Operator>(ticket.Operator ?? 0);
                    row.HotelRecId = hotel?.RecId ?? 0;
                    row.HotelCode = hotel?.HotelCode;
                    row.HotelName = hotel?.HotelName;
                    row.OperatorCode = op?.OperatorCode;
                    row.OperatorName = op?.OperatorName;
                    rows.Add(row);
                }
            }
            return rows;
        }
    }
}
