// Stand-in for the company's Web API service: the figures of the tour report screens
// that RestClient.Reports.cs and the list calls do not compute, from the stored rows.
using System;
using System.Collections.Generic;
using System.Linq;
using BelteTix.Data;
using BelteTix.Framework;

namespace BelteTix.WebApiClient
{
    public partial class RestClient
    {
        /// <summary>A stay's line of the detailed invoice list on the side (0 buy, 1 sale): its hotel with the hotel's
        /// region, sub-region and main region, the side's currency, and the side's day prices split by the kind of
        /// the packet each day was priced with (as the packet list names them: 0 special offer, 1 early booking,
        /// 2 kick back, 3 day promotion, 4 other promotion; a day of no packet is accommodation), the days' extras
        /// and the side's invoice lines of an extra price. A stay with no day prices on the side counts its own
        /// buy or sale amount as accommodation.</summary>
        DetailInvoice DetailInvoiceRow(ReservationDetail d, int buySale)
        {
            var hotel = ById<Hotel>(d.HotelId ?? 0);
            var region = ById<Region>(hotel?.RegionId ?? 0);
            var sub = ById<SubRegion>(region?.SubRegionId ?? 0);
            var main = ById<MainRegion>(sub?.MainRegionId ?? region?.MainRegionId ?? 0);
            var days = (d.ResDailyDetails ?? new List<ResDailyDetail>()).Where(x => (x.BuySale ?? 0) == buySale).ToList();
            int currency = buySale == 0 ? d.BuyCurrencyId : d.SaleCurrencyId;
            if (currency <= 0) currency = ById<Contract>((buySale == 0 ? d.ContractId : d.SaleContractId) ?? 0)?.CurrencyId ?? days.Select(x => x.CurrencyId ?? 0).FirstOrDefault();
            double Priced(int kind) => days.Where(x => (x.PacketId ?? 0) > 0 && ById<Packet>(x.PacketId.Value)?.PacketType == kind).Sum(x => x.Amount ?? 0);
            return new DetailInvoice
            {
                HotelCode = hotel?.HotelCode, HotelName = hotel?.HotelName, RegionCode = region?.RegionCode, RegionName = region?.RegionName,
                SubCode = sub?.Code, SubRemark = sub?.Remark, MainCode = main?.Code, MainRemark = main?.Remark, CurencyCode = ById<Currency>(currency)?.CurencyCode,
                Accommodation = days.Count == 0 ? (buySale == 0 ? d.BuyAmount : d.Amount) ?? 0 : days.Where(x => (x.PacketId ?? 0) <= 0 || ById<Packet>(x.PacketId.Value) == null).Sum(x => x.Amount ?? 0),
                Spo = Priced(0), EarlyBooking = Priced(1), KickBack = Priced(2), DayPromotion = (int)Math.Round(Priced(3), MidpointRounding.AwayFromZero), OtherPromotion = Priced(4),
                Extra = days.Sum(x => x.Extra ?? 0),
                ExtraPrice = (d.InvoiceCalcControls ?? new List<InvoiceCalcControl>()).Where(l => (l.BuySale ?? 0) == buySale && (l.ExtraPriceId ?? 0) > 0).Sum(l => l.Amount ?? 0),
            };
        }

        /// <summary>The general tour report's rows of a tour date (RecId): one per ticket of the guide and on a tour vehicle of the
        /// vehicle asked (0 = any) that passes the filter and the cancel choice (CancelChoice), with its pax (adults, children,
        /// babies; the cancelled ones when only cancels are listed) both as the ticket's (T*) and as its part of the tour date's
        /// (yet, coc, beb, which the screen sums per tour date), and the tour, day, sub-region (Remark), guide and its vehicle job's
        /// operation code; a tour date with no ticket (when neither guide, vehicle nor only cancels are asked) gives one row of no pax.</summary>
        IEnumerable<TourDateReport> TourDateReportRows(TourDate d, int guideId, int vehicleId, int cancels, Cond filter)
        {
            var tour = ById<Tour>(d.TourId ?? 0);
            var region = ById<SubRegion>(d.SubRegionId ?? 0);
            bool cancelOnly = cancels == 2;
            var tickets = DateTickets(d, guideId, vehicleId, cancels, filter);
            TourDateReport Row(Ticket t) => new TourDateReport
            {
                RecId = d.RecId, TourId = d.TourId ?? 0, TourDate = d.TourDate1, SubRegionId = d.SubRegionId, Remark = region?.Remark,
                TourCode = tour?.TourCode, TourName = tour?.TourName, GuideName = ById<Guide>(t?.Guide ?? 0)?.GuideName,
                OperationCode = t == null ? null : ById<TourVehicle>(Rows<TourVehicleTicket>(Eq("TicketId", t.RecId)).FirstOrDefault()?.TourVehicle ?? 0)?.OperationCode,
                TAdult = t == null ? 0 : cancelOnly ? t.CancelAdult ?? 0 : t.Adult ?? 0, TChild = t == null ? 0 : cancelOnly ? t.CancelChild ?? 0 : t.Child ?? 0,
                TBaby = t == null ? 0 : cancelOnly ? t.CancelBaby : t.Baby,
            };
            var rows = tickets.Count == 0 && guideId <= 0 && vehicleId <= 0 && !cancelOnly ? new List<TourDateReport> { Row(null) } : tickets.Select(Row).ToList();
            rows.ForEach(r => { r.yet = r.TAdult; r.coc = r.TChild; r.beb = r.TBaby; });
            return rows;
        }

        /// <summary>The daily tour program: a row per tour operation (of tickets of the operators asked, none = any), with its day
        /// (the tour date's when it has none), meeting place, sign, guide and vehicle (their names when it names none) and the
        /// pax of the tickets (not deleted) placed on it that pass the cancel choice (CancelChoice; its own counts when it has
        /// none; when only cancels are listed, the cancelled pax of its tickets; an operation whose tickets the choice drops all
        /// of is left out); in the order of the start time (option 0) or of the tour (1) within each day.</summary>
        List<ReportDailyTour> DailyTourRows(IEnumerable<TourVehicle> operations, ICollection<int> operators, int option, int cancels = 0)
            => DailyTourJobs(operations, operators, option, cancels).Select(j => j.row).ToList();

        /// <summary>The daily tour program's rows (DailyTourRows), each with its tour operation and the tickets it counts.</summary>
        List<(ReportDailyTour row, TourVehicle job, List<Ticket> tickets)> DailyTourJobs(IEnumerable<TourVehicle> operations, ICollection<int> operators, int option, int cancels)
        {
            bool cancelOnly = cancels == 2;
            var rows = new List<(string tour, ReportDailyTour row, TourVehicle job, List<Ticket> tickets)>();
            foreach (var v in operations)
            {
                var tickets = Rows<TourVehicleTicket>(Eq("TourVehicle", v.RecId)).Select(t => ById<Ticket>(t.TicketId)).Where(t => t != null && t.Deleted == 0).ToList();
                if (operators.Count > 0 && !tickets.Any(t => operators.Contains(t.Operator ?? 0)))
                    continue;
                if (cancels != 0 && (tickets.Count > 0 || cancelOnly) && (tickets = tickets.Where(t => CancelChoice(t, cancels)).ToList()).Count == 0)
                    continue;
                var date = ById<TourDate>(v.TourDateId ?? 0);
                var vehicle = ById<Vehicle>(v.VehicleId ?? 0);
                rows.Add((ById<Tour>(date?.TourId ?? 0)?.TourCode ?? "", new ReportDailyTour
                {
                    OperationDate = (v.OperationDate ?? date?.TourDate1)?.Date, OperationCode = v.OperationCode, StartTime = v.StartTime ?? v.MeetingTime,
                    StartPlace = string.IsNullOrEmpty(v.StartPlace) ? ById<MeetingPlace>(v.MeetingPlaceId ?? 0)?.Remark : v.StartPlace,
                    TabelaNo = string.IsNullOrEmpty(v.TabelaNo) ? vehicle?.TabelaNo : v.TabelaNo,
                    Guides = string.IsNullOrEmpty(v.Guides) ? ById<Guide>(v.GuideId ?? 0)?.GuideName : v.Guides, Vehicles = vehicle?.Plate,
                    Adult = tickets.Count == 0 ? v.Adult ?? 0 : tickets.Sum(t => cancelOnly ? t.CancelAdult ?? 0 : t.Adult ?? 0),
                    Child = tickets.Count == 0 ? v.Child ?? 0 : tickets.Sum(t => cancelOnly ? t.CancelChild ?? 0 : t.Child ?? 0),
                    Baby = tickets.Count == 0 ? v.Baby ?? 0 : tickets.Sum(t => cancelOnly ? t.CancelBaby : t.Baby), Remark = v.Remark,
                }, v, tickets));
            }
            return rows.OrderBy(r => r.row.OperationDate).ThenBy(r => option == 1 ? r.tour : "").ThenBy(r => r.row.StartTime?.TimeOfDay).Select(r => (r.row, r.job, r.tickets)).ToList();
        }

        /// <summary>A line of the excursion program: the daily program's row of the tour operation under the names its Excel grid
        /// reads: day (Tarih), time (Saat), tour name (Excursion), vehicle (Coach), guide, meeting place (Meeting), remark (Note) and
        /// group code, the operators of its tickets (of those asked, when any are) by code and name, its cost with the cost's currency
        /// code and its vehicle type's code, and its route's code (Guzergah).</summary>
        ReportExcursionProgram ExcursionRow(ReportDailyTour daily, TourVehicle v, List<Ticket> tickets, ICollection<int> operators)
        {
            var row = Copy<ReportExcursionProgram>(daily);
            var ops = tickets.Select(t => t.Operator ?? 0).Where(o => operators.Count == 0 || operators.Contains(o)).Distinct().Select(o => ById<Operator>(o)).Where(o => o != null).ToList();
            (row.Tarih, row.Saat, row.Excursion, row.Coach, row.Guide, row.Note) = (daily.OperationDate, daily.StartTime, ById<Tour>(ById<TourDate>(v.TourDateId ?? 0)?.TourId ?? 0)?.TourName, daily.Vehicles, daily.Guides, daily.Remark);
            (row.Meeting, row.GroupCode, row.Cost, row.CurencyCode, row.Guzergah) = (ById<MeetingPlace>(v.MeetingPlaceId ?? 0)?.Remark, v.GroupCode, v.Cost, ById<Currency>(v.CostCurrencyId ?? 0)?.CurencyCode, ById<RoutePlanning>(v.RouteId ?? 0)?.Code);
            (row.OperatorCode, row.OperatorName, row.vehicleType) = (string.Join(", ", ops.Select(o => o.OperatorCode)), string.Join(", ", ops.Select(o => o.OperatorName)), ById<VehicleType>(v.VehicleType ?? 0)?.VehicleCode);
            return row;
        }

        /// <summary>The flight excursions performance: per guide of the tickets sold (seller = the ticket's guide) the pax
        /// (adults and children) sold of the flight excursions, each known by its tour code (ISR Israel, IST Istanbul,
        /// CYP Cyprus), their total, and the pax of the reservations of the arrivals asked (Arrivals) at the guide's hotels (ATotal).</summary>
        List<GuideFlyRep> GuideFlyRows(List<Ticket> tickets, Cond arrivals)
            => tickets.GroupBy(t => t.Guide ?? 0).Select(g =>
            {
                int Pax(string code) => (int)g.Where(t => (ById<Tour>(TourDateOf(t)?.TourId ?? t.TourId)?.TourCode ?? "").Trim().StartsWith(code, StringComparison.OrdinalIgnoreCase)).Sum(TicketPax);
                var row = new GuideFlyRep { GuideName = ById<Guide>(g.Key)?.GuideName, ISRPax = Pax("ISR"), ISTPax = Pax("IST"), CYPPax = Pax("CYP") };
                row.TotalPax = row.ISRPax + row.ISTPax + row.CYPPax;
                row.ATotal = (ById<Guide>(g.Key)?.GuideHotelInfoes ?? new List<GuideHotelInfo>()).Select(h => h.HotelId).Distinct().Sum(h => ArrivalPax(h, arrivals));
                return row;
            }).ToList();

        /// <summary>The store and shop performance of the period, one row (none when no ticket was sold and nobody shopped):
        /// the pax of the reservations (of the hotel asked, 0 = any) of the arrivals asked (Arrivals; ATotal), the guests who
        /// shopped (STotal) and their shop turnover (Revenue), and the adults of the tickets sold (Adult). The guests by kind
        /// (group, individual, hotel) of each shop type are not kept in the store and stay 0.</summary>
        List<StoreShopRep> StoreShopRows(List<ShopCom> shopping, List<Ticket> tickets, int hotelId, Cond arrivals)
        {
            if (shopping.Count == 0 && tickets.Count == 0)
                return new List<StoreShopRep>();
            return new List<StoreShopRep> { new StoreShopRep
            {
                ATotal = Rows<ReservationDetail>(Opt("HotelId", hotelId), arrivals).Sum(d => (d.Adult ?? 0) + (d.Child ?? 0)), STotal = shopping.Select(c => c.TicketCustomerId).Distinct().Count(), Revenue = shopping.Sum(c => c.Amount), Adult = tickets.Sum(t => t.Adult ?? 0),
            } };
        }

        /// <summary>The tickets (not deleted) of the tour date, of the guide and on a tour vehicle of the vehicle asked (0 = any),
        /// that pass the cancel choice (CancelChoice) and the filter.</summary>
        List<Ticket> DateTickets(TourDate d, int guideId, int vehicleId, int cancels, Cond filter)
        {
            var onVehicle = vehicleId <= 0 ? null : Rows<TourVehicle>(Eq("TourDateId", d.RecId), Eq("VehicleId", vehicleId))
                .SelectMany(v => Rows<TourVehicleTicket>(Eq("TourVehicle", v.RecId))).Select(t => t.TicketId).ToList();
            return Rows<Ticket>(Eq("TourDate", d.RecId), Eq("Deleted", 0), Opt("Guide", guideId), Where<Ticket>(t => CancelChoice(t, cancels)), filter).Where(t => onVehicle == null || onVehicle.Contains(t.RecId)).ToList();
        }

        /// <summary>The grouped general tour report's line of a tour date: its tour, day and capacity with the pax, the
        /// cancelled pax and the net price of its tickets (of the guide and vehicle asked, 0 = any, that pass the filter and the cancel choice).</summary>
        TourDateReportGroup TourDateGroupRow(TourDate d, int guideId, int vehicleId, int cancels, Cond filter)
        {
            var tickets = DateTickets(d, guideId, vehicleId, cancels, filter);
            return new TourDateReportGroup
            {
                TourId = d.TourId, TourDate1 = d.TourDate1, Capacity = d.Capacity,
                Adult = tickets.Sum(t => t.Adult ?? 0), Child = tickets.Sum(t => t.Child ?? 0), Baby = tickets.Sum(t => t.Baby),
                CancelAdult = tickets.Sum(t => t.CancelAdult ?? 0), CancelChild = tickets.Sum(t => t.CancelChild ?? 0), CancelBaby = tickets.Sum(t => t.CancelBaby),
                TotalNetPrice = (int)Math.Round(tickets.Sum(t => t.NetPrice ?? 0), MidpointRounding.AwayFromZero),
            };
        }
    }
}
