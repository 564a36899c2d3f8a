// Stand-in for the company's Web API service: the rows of the report screens of the tours area,
// computed from the stored tour dates, tour vehicles and their tickets on the local store.
using System;
using System.Collections.Generic;
using System.Linq;
using BelteTix.Data;
using BelteTix.Framework;

namespace BelteTix.WebApiClient
{
    public partial class RestClient
    {
        /// <summary>The tour guide list's rows: a row for each ticket (not deleted, of the filter) placed on each tour vehicle of the
        /// tour dates, with the vehicle's tour, date, sub-region, guide, meeting place and time, drivers and head counts and the ticket's
        /// hotel, operator and head counts.</summary>
        List<TourGeneralReport> TourGeneralRows(IEnumerable<TourVehicle> vehicles, Cond tickets)
        {
            var rows = new List<TourGeneralReport>();
            foreach (var v in vehicles)
            {
                var td = ById<TourDate>(v.TourDateId ?? 0);
                var tour = ById<Tour>(td?.TourId ?? 0);
                var region = ById<SubRegion>(td?.SubRegionId ?? 0);
                var guide = ById<Guide>(v.GuideId ?? 0);
                var place = ById<MeetingPlace>(v.MeetingPlaceId ?? 0);
                var (driver, driver2) = (ById<Driver>(v.DriverId ?? 0), ById<Driver>(v.Driver2Id));
                foreach (var ticket in Rows<TourVehicleTicket>(Eq("TourVehicle", v.RecId)).Select(t => ById<Ticket>(t.TicketId)).Where(t => t != null && t.Deleted == 0 && tickets(t)))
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
                    (row.MeetingPlaceCode, row.MpRemark, row.VMeetingTime) = (place?.MeetingPlaceCode, place?.Remark, v.MeetingTime ?? default);
                    (row.DriverCode, row.DriverName, row.Driver2Code, row.Driver2Name) = (driver?.DriverCode, driver?.DriverName, driver2?.DriverCode, driver2?.DriverName);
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
            /// <summary>A ticket as the tour sales lists show it: its counts and prices with the names of its tour
        /// and sub-region (from its tour date), guide, operator and currency, its commission rows summed and its
        /// collections (kept in the ticket, not deleted) summed.</summary>
        TourGuideSell SellRow(Ticket t)
        {
            var row = Copy<TourGuideSell>(t);
            var date = TourDateOf(t);
            row.TourName = ById<Tour>(date?.TourId ?? 0)?.TourName;
            row.Bolge = ById<SubRegion>(date?.SubRegionId ?? 0)?.Remark;
            row.GuideName = ById<Guide>(t.Guide ?? 0)?.GuideName;
            row.OperatorName = ById<Operator>(t.Operator ?? 0)?.OperatorName;
            row.CurrencyCode = ById<Currency>(t.Currency ?? 0)?.CurencyCode;
            row.Komisyon = Rows<TicketCommission>(Eq("TickecId", t.RecId)).Sum(c => (decimal)c.Amount);
            row.Tahsilat = (t.Collects ?? new List<CollectPayment>()).Where(c => c.Deleted == 0).Sum(c => (decimal)c.Amount);
            return row;
        }

        /// <summary>A stay's invoice summary line on the side (0 buy, 1 sale): its invoice lines (kept in the stay) of that
        /// side summed by kind (accommodation 1 with its discount 6, transfer 2 with its discount 7, packet 3,
        /// hotel extra 4 with the invoice difference 5, handling fee 9); a stay with no invoice lines counts
        /// its own buy or sale amount as accommodation.</summary>
        InvoiceIcmal IcmalRow(ReservationDetail d, int buySale)
        {
            var lines = (d.InvoiceCalcControls ?? new List<InvoiceCalcControl>()).Where(l => (l.BuySale ?? 0) == buySale).ToList();
            int? Sum(params int[] kinds) => (int)Math.Round(lines.Where(l => kinds.Contains(l.ServiceType ?? 0)).Sum(l => l.Amount ?? 0), MidpointRounding.AwayFromZero);
            return new InvoiceIcmal
            {
                Konaklama = lines.Count == 0 ? (int)Math.Round((buySale == 0 ? d.BuyAmount : d.Amount) ?? 0, MidpointRounding.AwayFromZero) : Sum(1, 6),
                Transfer = Sum(2, 7), Paket = Sum(3), OtelExtra = Sum(4, 5), Handling = Sum(9), TourPacket = 0, TourPacketLocal = 0,
            };
        }

        /// <summary>Stores a waiting request for more rooms of a hotel room type over days (QuotaControlEdit).</summary>
        public returnMessage UpdateTempQuota(TempQuota request)
            => request.HotelId <= 0 || request.EndDate.Date < request.BeginDate.Date ? Fail("Otel ve tarihleri giriniz") : Put(request);

        /// <summary>The calculated price catalogue of a season: the sale contracts of the season for the
        /// operator (a contract naming no operators sells to all) in the sub-region (0 = all), each with
        /// its boards (the main board first), its minimum stays and, for every room, accommodation and
        /// period, the night's price as the reservations are priced and the period's base room price.</summary>
        List<XmlContract> CatalogList(CatalogRequest r)
        {
            var list = new List<XmlContract>();
            var contracts = Rows<Contract>(Eq("SeasonId", r.SeasonId), Eq("BuySale", 1))
                .Where(c => r.OperatorId <= 0 || !Any<ContractOperatorList>(Eq("ContractId", c.RecId)) || Any<ContractOperatorList>(Eq("ContractId", c.RecId), Eq("OperatorId", r.OperatorId)));
            foreach (var c in contracts)
            {
                var hotel = ById<Hotel>(c.HotelId ?? 0);
                if (hotel == null || (r.SubRegionId > 0 && ById<Region>(hotel.RegionId)?.SubRegionId != r.SubRegionId))
                    continue;
                var rooms = Rows<ContractRoomType>(Eq("ContractId", c.RecId));
                var accommodations = new List<XmlAccommodation>();
                foreach (var room in rooms)
                {
                    var roomName = ById<RoomType>(ById<HotelRoomType>(room.HotelRoomTypeId ?? 0)?.RoomTypeId ?? 0)?.Remark;
                    foreach (var acc in room.AccommodationTypes ?? new List<AccommodationType>())
                        foreach (var period in room.ContractPeriods ?? new List<ContractPeriod>())
                            accommodations.Add(new XmlAccommodation
                            {
                                RoomType = roomName, Room = acc.Adult + "AD" + ((acc.Child ?? 0) > 0 ? "+" + acc.Child + "CHD" : ""),
                                Adult = (int)acc.Adult, Child = acc.Child ?? 0, PeriodBegin = period.BeginDate, PeriodEnd = period.EndDate,
                                Price = NightPrice(c, period, acc), BasicRoomPrice = period.BasicRoomPrice,
                            });
                }
                list.Add(new XmlContract
                {
                    HotelId = hotel.RecId, CurrencyId = c.CurrencyId ?? 0, MinStayDay = c.MinStayDay,
                    Boards = Rows<BoardCost>(Eq("ContractId", c.RecId)).OrderByDescending(b => b.MainBoard).Select(b => b.BoardId ?? 0).ToList(),
                    MinStays = Rows<ContractMinStay>(Eq("ContractId", c.RecId)).Select(m => new XmlMinStay { BeginDate = m.BeginDate, Day = m.MinStay }).ToList(),
                    Accommodations = accommodations.Count == 0 ? null : accommodations,
                });
            }
            return list;
        }

        /// <summary>The hotel proformas of the stays (reservation details) that the filter names: the
        /// reservation, one stay, the chosen stays, the hotel and operator, check-in and check-out days
        /// and a range of proforma numbers (the stay's number); each stay's proforma on the side (0 buy,
        /// 1 sale). The room and board shown are the stay's own, or those of the buy (rep 1) or sale
        /// (rep 2) side.</summary>
        List<ProformaReport> ProformaRows(int reservationId, int buySale, int reservationDetailId, string prStart, string prEnd, string operatorId, string hotelId,
            DateTime checkinBegin, DateTime checkinEnd, DateTime checkoutBegin, DateTime checkoutEnd, byte rep, List<int> details)
        {
            long.TryParse((prStart ?? "").Trim(), out var first);
            long.TryParse((prEnd ?? "").Trim(), out var last);
            int.TryParse((operatorId ?? "").Trim(), out var op);
            var stays = Rows<ReservationDetail>(Opt("ReservationId", reservationId), Opt("RecId", reservationDetailId), In("RecId", details), Opt("HotelId", hotelId),
                DetailOperatorIn(op > 0 ? new[] { op } : null), Dates("CheckinDate", checkinBegin, checkinEnd), Dates("CheckOutDate", checkoutBegin, checkoutEnd),
                Where<ReservationDetail>(d => (first <= 0 || d.RecId >= first) && (last <= 0 || d.RecId <= last)));
            var rooms = RptRoomTypes();
            var boards = RptBoards();
            var customers = All<Customer>().GroupBy(c => c.RecId).ToDictionary(g => g.Key, g => g.First());
            return stays.Select(d => Proforma(d, buySale, rep, rooms, boards, customers)).ToList();
        }

        static readonly (int Kind, string Name)[] ProformaKinds = { (1, "Konaklama"), (2, "Transfer"), (3, "Extra"), (4, "Otel Extra"), (5, "Otel Extra"), (6, "Konaklama İndirimi"), (7, "Transfer İndirimi"), (9, "Handling Fee") };

        /// <summary>A stay's proforma on the side: its hotel, operator, room, board, guests and dates; a line
        /// for each of its invoice lines of the side (a stay without any has one accommodation line of its
        /// own buy or sale amount), the accommodation line carrying the terms of the packet its days were
        /// priced with (type, name, pay date and percent); the sums of each currency by kind (as the invoice
        /// summary counts them) with the currency's total but its handling fee (which the sale proforma adds
        /// on), the totals of each currency and their local (TL) value at the check-in day's rate; the payment days of the side's contract; the operator's logo.</summary>
        ProformaReport Proforma(ReservationDetail d, int buySale, byte rep, Dictionary<int, string> rooms, Dictionary<int, string> boards, Dictionary<int, Customer> customers)
        {
            var res = ById<Reservation>(d.ReservationId ?? 0);
            var contract = ById<Contract>((buySale == 0 ? d.ContractId : d.SaleContractId) ?? 0);
            int sideCurrency = buySale == 0 ? d.BuyCurrencyId : d.SaleCurrencyId;
            if (sideCurrency <= 0) sideCurrency = contract?.CurrencyId ?? 0;
            var day = d.CheckinDate ?? DateTime.Today;
            var packet = (d.ResDailyDetails ?? new List<ResDailyDetail>()).Where(x => (x.BuySale ?? 0) == buySale && (x.PacketId ?? 0) > 0)
                .Select(x => ById<Packet>(x.PacketId.Value)).FirstOrDefault(x => x != null);
            var invoice = (d.InvoiceCalcControls ?? new List<InvoiceCalcControl>()).Where(l => (l.BuySale ?? 0) == buySale).ToList();
            var lines = invoice.Select(l => (Kind: l.ServiceType ?? 1, Amount: l.Amount ?? 0, CurrencyId: (l.CurrencyId ?? 0) > 0 ? l.CurrencyId.Value : sideCurrency, Remark: l.Remark)).ToList();
            if (lines.Count == 0)
                lines.Add((1, (buySale == 0 ? d.BuyAmount : d.Amount) ?? 0, sideCurrency, null));
            string Code(int currencyId) => ById<Currency>(currencyId)?.CurencyCode?.Trim() ?? "";
            var detailList = lines.Select(l => new ProformaDetail
            {
                RecId = d.RecId, CurencyCode = Code(l.CurrencyId), Total = l.Amount, Remark = l.Remark ?? d.Remark,
                ServiceTypeCode = ProformaKinds.FirstOrDefault(k => k.Kind == l.Kind).Name ?? "",
                PacketType = l.Kind == 1 ? packet?.PacketType ?? 0 : 0, PacketName = l.Kind == 1 ? packet?.PacketName : null,
                PayDate = l.Kind == 1 ? packet?.PayDate : null, PayPercent = l.Kind == 1 ? packet?.PayPercent : null,
            }).ToList();
            var totals = new List<ProformaTotals>();
            foreach (var g in lines.GroupBy(l => Code(l.CurrencyId)))
            {
                double Sum(params int[] kinds) => g.Where(l => kinds.Contains(l.Kind)).Sum(l => l.Amount);
                var t = new ProformaTotals { CurencyCode = g.Key, Konaklama = Sum(1), Transfer = Sum(2), Extra = Sum(3), HotelExtra = Sum(4, 5), AccDiscount = Sum(6), TrfDiscount = Sum(7), Handing = Sum(9) };
                Set(t, g.Key, g.Where(l => l.Kind != 9).Sum(l => l.Amount));
                totals.Add(t);
            }
            var detTotals = lines.Where(l => Code(l.CurrencyId) != "TL").GroupBy(l => Code(l.CurrencyId)).Select(g => new ProformaDetailTotals { Currency = g.Key, Amount = g.Sum(l => l.Amount) }).ToList();
            detTotals.Add(new ProformaDetailTotals { Currency = "TL", Amount = lines.Sum(l => Code(l.CurrencyId) == "TL" ? l.Amount : l.Amount * (double)RateOf(l.CurrencyId, day)) });
            int? room = rep == 1 ? d.BuyRoomTypeId : rep == 2 ? d.SaleRoomTypeId : null;
            int? board = rep == 1 ? d.BuyBoardId : rep == 2 ? d.SaleBoardId : null;
            var guests = (d.ReservationDetailCustomers ?? new List<ReservationDetailCustomer>())
                .Select(c => c.Customer ?? (customers.TryGetValue(c.CustomerId ?? 0, out var x) ? x : null)).Where(c => c != null).Select(RptPerson);
            return new ProformaReport
            {
                RecId = d.RecId, Voucher = res?.Voucher, HotelName = ById<Hotel>(d.HotelId ?? 0)?.HotelName, OperatorName = ById<Operator>(res?.OperatorId ?? 0)?.OperatorName,
                RoomType = RptName(rooms, room ?? d.RoomTypeId), Board = RptName(boards, board ?? d.BoardId), Adult = d.Adult ?? 0, Child = d.Child ?? 0,
                Guests = string.Join(", ", guests), CheckinDate = d.CheckinDate, CheckoutDate = d.CheckOutDate,
                PaymentDay = contract?.PaymentDay ?? 0, OptionDay = contract?.OptionDay ?? 0, OperatorLogo = GetOperatorLogo(res?.OperatorId ?? 0),
                ProformaDetailList = detailList, ProformaTotal = totals, ProformaDetTotals = detTotals,
            };
        }
    }
}
