// Stand-in for the company's Web API service: the calculations (prices, quotas, stop sales,
// ticket and shop totals) done plainly on the stored contracts, prices, reservations and tickets.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using BelteTix.Data;
using BelteTix.Framework;

namespace BelteTix.WebApiClient
{
    public partial class RestClient
    {
        /// <summary>A reservation detail's Status when it is cancelled.</summary>
        const int ResCancelled = 2;
        /// <summary>A packet's PacketType, as the contract list's packet screens store it: special offer (SPO), early
        /// booking, kick back, day promotion, other promotion.</summary>
        const int SpoPacket = 0, EarlyBookingPacket = 1, KickBackPacket = 2, DayPromotionPacket = 3, OtherPacket = 4;
        /// <summary>A cross definition's CrossType for transport companies.</summary>
        const int TransportCross = 2;

        // ---- contracts and accommodation ----

        /// <summary>The contract's accommodation types of the room for the pax (adults and children; no child count is none).</summary>
        List<AccommodationType> ContractAccommodations(int contractId, int hotelRoomTypeId, int adult, int child)
        {
            var rooms = Rows<ContractRoomType>(Eq("ContractId", contractId), Opt("HotelRoomTypeId", hotelRoomTypeId)).Select(IdOf).ToList();
            return Rows<AccommodationType>(r => rooms.Contains((long)N(r, "ContractRoomTypeId")), Eq("Adult", adult), Where<AccommodationType>(a => (a.Child ?? 0) == child));
        }

        /// <summary>Per day of the stay that the contract's quotas of the room cover: the quota ("Kontenjan") and the rooms the stored reservations take of it.</summary>
        List<ContractQuotaControl> QuotaControl(int contractId, int hotelRoomTypeId, DateTime checkIn, DateTime checkOut, int operatorId)
        {
            var contract = ById<Contract>(contractId);
            var quotas = Rows<ContractQuota>(Eq("ContractId", contractId)).Where(q => QuotaHasRoom(q, hotelRoomTypeId)).ToList();
            var result = new List<ContractQuotaControl>();
            for (var day = checkIn.Date; day < checkOut.Date || day == checkIn.Date; day = day.AddDays(1))
            {
                var d = day;
                var covering = quotas.Where(q => In(d, q.BeginDate, q.EndDate)).ToList();
                if (covering.Count > 0)
                    result.Add(new ContractQuotaControl
                    {
                        Remark = "Kontenjan", Quota = covering.Sum(q => q.Quota ?? 0),
                        RoomNumber = (int)RoomsSold(contract?.HotelId ?? 0, hotelRoomTypeId, d, operatorId),
                    });
                if (d >= checkOut.Date.AddDays(-1))
                    break;
            }
            return result;
        }

        /// <summary>The quota counts for the hotel room type: its rooms (ContQuotaRooms) name it, or it names none.</summary>
        static bool QuotaHasRoom(ContractQuota q, int hotelRoomTypeId)
            => hotelRoomTypeId <= 0 || q.ContQuotaRooms == null || q.ContQuotaRooms.Count == 0 || q.ContQuotaRooms.Any(r => r.RoomTypeId == hotelRoomTypeId);

        /// <summary>Rooms (reservation lines) of the hotel's room type sold for the night (not cancelled).</summary>
        decimal RoomsSold(int hotelId, int hotelRoomTypeId, DateTime night, int operatorId)
            => Rows<ReservationDetail>(Opt("HotelId", hotelId), Opt("RoomTypeId", hotelRoomTypeId), Not(Eq("Status", ResCancelled)))
                .Where(r => D(r, "CheckinDate") <= night && D(r, "CheckOutDate") > night)
                .Count(r => operatorId <= 0 || Rows<Reservation>(IdIs((long)N(r, "ReservationId"))).All(x => N(x, "OperatorId") == operatorId));

        /// <summary>Per hotel, room type and day that a contract quota covers: its quota and the rooms sold.</summary>
        List<(int hotelId, int roomTypeId, DateTime date, int quota, int sold)> QuotaDays(DateTime begin, DateTime end, int operatorId, int hotelId, int roomTypeId)
        {
            var days = new Dictionary<(int, int, DateTime), int>();
            foreach (var q in Rows<ContractQuota>(Period("BeginDate", "EndDate", begin, end)))
            {
                var contract = ById<Contract>(q.ContractId);
                if (contract == null || (hotelId > 0 && contract.HotelId != hotelId))
                    continue;
                var rooms = (q.ContQuotaRooms ?? new List<ContQuotaRoom>()).Select(r => r.RoomTypeId).ToList();
                if (rooms.Count == 0)
                    rooms = Rows<ContractRoomType>(Eq("ContractId", q.ContractId)).Select(r => r.HotelRoomTypeId ?? 0).ToList();
                foreach (var room in rooms.Where(r => roomTypeId <= 0 || r == roomTypeId).Distinct())
                    for (var d = Max(begin, q.BeginDate); d <= Min(end, q.EndDate); d = d.AddDays(1))
                    {
                        var key = (contract.HotelId ?? 0, room, d);
                        days[key] = (days.TryGetValue(key, out var n) ? n : 0) + (q.Quota ?? 0);
                    }
            }
            return days.OrderBy(x => x.Key.Item3).ThenBy(x => x.Key.Item2)
                .Select(x => (x.Key.Item1, x.Key.Item2, x.Key.Item3, x.Value, (int)RoomsSold(x.Key.Item1, x.Key.Item2, x.Key.Item3, operatorId))).ToList();
        }

        /// <summary>The quota chart's cells, by day: "sold/quota" of each hotel room type, with the stop sale
        /// that closes the day, the salable and blocked rooms stored for it and whether it was opened for sale.</summary>
        List<QuotaControlObject> QuotaReport(DateTime begin, DateTime end, int operatorId, int hotelId, int roomTypeId)
        {
            var salable = Rows<StopSaleSalableRoom>(Opt("OperatorId", operatorId), Dates("SoldDate", begin, end));
            var blocked = Rows<QuotaOpenSaleObject>(Opt("OperatorId", operatorId), Dates("OpenDate", begin, end));
            var opened = Rows<QuotaOpenedDay>(Opt("OperatorId", operatorId), Dates("OpenDate", begin, end));
            var list = new List<QuotaControlObject>();
            foreach (var x in QuotaDays(begin, end, operatorId, hotelId, roomTypeId))
            {
                var room = ById<HotelRoomType>(x.roomTypeId);
                var type = room?.RoomTypeId > 0 ? ById<RoomType>(room.RoomTypeId.Value) : null;
                var stop = StopSalesFor(x.hotelId, x.date, x.date, operatorId, new List<int> { x.roomTypeId }, null, 0).FirstOrDefault();
                var sale = salable.LastOrDefault(s => s.HotelId == x.hotelId && s.RoomTypeId == x.roomTypeId && s.SoldDate.Date == x.date);
                list.Add(new QuotaControlObject
                {
                    HotelId = x.hotelId, RoomTypeId = x.roomTypeId, RoomTypeCode = type?.Code ?? room?.Remark, QuotaDate = x.date,
                    QuotaRoom = x.quota, DisplayValue = x.sold + "/" + x.quota, isStop = stop?.RecId ?? 0,
                    FreeSale = sale != null && sale.FreeSale ? 1 : 0, SalableRoom = sale != null && !sale.FreeSale ? sale.SalableRoom : 0,
                    Blokade = blocked.Where(b => b.HotelId == x.hotelId && b.RoomTypeId == x.roomTypeId && b.OpenDate.Date == x.date).Select(b => b.Quota).LastOrDefault(),
                    OpenSale = opened.Any(o => o.HotelId == x.hotelId && o.RoomTypeId == x.roomTypeId && o.OpenDate.Date == x.date) ? 1 : 0,
                });
            }
            return list;
        }

        /// <summary>The waiting requests for more rooms: each run of days on which a hotel room type sold more
        /// than its quota, with the most rooms over; confirmed when a stored confirmation of the hotel (and
        /// room type) covers its days.</summary>
        List<TempQuota> QuotaRequests(DateTime begin, DateTime end, int operatorId, int hotelId)
        {
            var confirmed = All<TempQuota>().Where(t => t.Confirmed).ToList();
            var list = new List<TempQuota>();
            foreach (var run in QuotaDays(begin, end, operatorId, hotelId, 0).Where(x => x.sold > x.quota).GroupBy(x => (x.hotelId, x.roomTypeId)))
            {
                TempQuota current = null;
                foreach (var day in run.OrderBy(x => x.date))
                {
                    if (current == null || day.date != current.EndDate.AddDays(1))
                        list.Add(current = new TempQuota { HotelId = day.hotelId, RoomTypeId = day.roomTypeId, BeginDate = day.date, Quota = day.quota });
                    current.EndDate = day.date;
                    current.Sold = Math.Max(current.Sold, day.sold);
                    current.Extra = Math.Max(current.Extra, day.sold - day.quota);
                }
            }
            // and the requests stored for the hotel's days (QuotaControlEdit)
            list.AddRange(All<TempQuota>().Where(t => !t.Confirmed && t.RecId > 0 && (hotelId <= 0 || t.HotelId == hotelId) && t.BeginDate.Date <= end.Date && t.EndDate.Date >= begin.Date));
            foreach (var q in list)
                q.Confirmed = confirmed.Any(c => c.HotelId == q.HotelId && (c.RoomTypeId == 0 || c.RoomTypeId == q.RoomTypeId) && c.BeginDate.Date <= q.BeginDate && c.EndDate.Date >= q.EndDate);
            return list;
        }

        static DateTime Max(DateTime a, DateTime? b) => b.HasValue && b.Value.Date > a.Date ? b.Value.Date : a.Date;
        static DateTime Min(DateTime a, DateTime? b) => b.HasValue && b.Value.Date < a.Date ? b.Value.Date : a.Date;

        /// <summary>The stop sales of the hotel over the dates for the operator (0 = any), rooms and boards of a stop type;
        /// not passive (Active 1). A stop sale that names no operators, rooms or boards closes them all.</summary>
        List<ResStopSale> StopSalesFor(int hotelId, DateTime? begin, DateTime? end, int operatorId, List<int> rooms, List<int> boards, int stopType)
            => Rows<ResStopSale>(Opt("HotelId", hotelId), Period("BeginDate", "EndDate", begin, end), Eq("StopType", stopType), Active("Active"))
                .Where(s => operatorId <= 0 || (s.StopSaleOperatorLists ?? new List<StopSaleOperatorList>()).Select(o => o.OperatorId ?? 0).DefaultIfEmpty(operatorId).Contains(operatorId))
                .Where(s => rooms == null || rooms.Count == 0 || (s.StopSaleRooms ?? new List<StopSaleRoom>()).Select(o => o.RoomTypeId ?? 0).DefaultIfEmpty(rooms[0]).Any(rooms.Contains))
                .Where(s => boards == null || boards.Count == 0 || (s.StopSaleBoards ?? new List<StopSaleBoard>()).Select(o => o.BoardId).DefaultIfEmpty(boards[0]).Any(boards.Contains))
                .ToList();

        /// <summary>Gives the free room (param.RecId) to the reservations of its hotel staying in its dates (not cancelled): each gets it as FreeRoomId.</summary>
        returnMessage FreeRoomsForReservation(FreeRoomCalculateRequest param)
        {
            var free = ById<FreeRoomInfo>(param.RecId);
            if (free == null)
                return Fail("Free room bulunamadı", 1);
            int n = Edit<ReservationDetail>(Eq("HotelId", free.HotelId ?? 0), Period("CheckinDate", "CheckOutDate", free.BeginDate, free.EndDate), Not(Eq("Status", ResCancelled)), d => d.FreeRoomId = free.RecId).Count;
            return Ok(free.RecId, n.ToString());
        }

        // ---- hotel prices ----

        /// <summary>The stay prices that a search request asks for: of its hotel (or hotels), room, board,
        /// pax and contract, checking in on beginDate and out on endDate.</summary>
        List<PriceList> HotelPrices(SearchHotelsRequest r)
        {
            var hotels = r.hotelList != null && r.hotelList.Count > 0 ? r.hotelList : new List<int> { r.hotelId };
            return hotels.SelectMany(h => StayPrices(h, r.contractId, r.hotelRoomTypeId, r.boardId, r.pax, r.childs, r.beginDate, r.endDate, r.buySale, r.operatorId, r.saleDate, r.childInfo)).ToList();
        }

        /// <summary>The hotel stay of a flight package request as a search request.</summary>
        static SearchHotelsRequest StayRequest(FligtPriceRequest r) => new SearchHotelsRequest
        {
            hotelId = r.HotelId, beginDate = r.CheckinDate, endDate = r.CheckOutDate, pax = r.Adult, childs = r.Child, childInfo = r.Childs, operatorId = r.OperatorId, saleDate = r.SaleDate,
        };

        /// <summary>The price of a stay from the stored contracts of the side (0 buy, 1 sale) that cover its
        /// nights, for the operator when the contract names operators: one row per contract room and
        /// accommodation of the pax (0 adults: any; its children's age bands holding the child ages sent, -1 for
        /// none) that has a period for every night. A night costs the
        /// stored price of its period and accommodation (RoomPrice + Value) when there is one, else the
        /// period's base price times the accommodation's multiplier plus its value, rounded by the contract.
        /// With a sale date the packets the stay can use on that day are taken in (StayPackets, ApplyPackets):
        /// ContractPrice is then the contract's price and Price the price with them. A row names the operator asked (OperatorId), whose
        /// price it is and for whom the search's detail prices it again; its RecId is its contract, as the searches' detail and the line cards read it.
        /// An adults-only stay also gives each adult's share.</summary>
        List<PriceList> StayPrices(int hotelId, int contractId, int roomTypeId, int boardId, double adult, int child, DateTime checkIn, DateTime checkOut, int buySale, int operatorId = 0, DateTime? saleDate = null, List<int> childAges = null)
        {
            var result = new List<PriceList>();
            if (checkOut.Date <= checkIn.Date)
                checkOut = checkIn.Date.AddDays(1);
            var contracts = Rows<Contract>(Opt("RecId", contractId), Opt("HotelId", hotelId), Eq("BuySale", buySale), Period("BeginDate", "EndDate", checkIn, checkOut.AddDays(-1)))
                .Where(c => operatorId <= 0 || !Any<ContractOperatorList>(Eq("ContractId", c.RecId)) || Any<ContractOperatorList>(Eq("ContractId", c.RecId), Eq("OperatorId", operatorId)));
            foreach (var c in contracts)
            {
                var boards = Rows<BoardCost>(Eq("ContractId", c.RecId));
                var board = boards.Where(b => boardId <= 0 || b.BoardId == boardId).OrderByDescending(b => b.MainBoard).FirstOrDefault();
                if (boardId > 0 && board == null && boards.Count > 0)
                    continue;
                int nights = (checkOut.Date - checkIn.Date).Days;
                var packets = saleDate > DateTime.MinValue ? StayPackets(c, buySale, saleDate.Value, checkIn, nights, operatorId, board?.BoardId ?? boardId) : new List<Packet>();
                foreach (var room in Rows<ContractRoomType>(Eq("ContractId", c.RecId), Opt("HotelRoomTypeId", roomTypeId)))
                    foreach (var acc in (room.AccommodationTypes ?? new List<AccommodationType>()).Where(a => (adult <= 0 || a.Adult == adult) && (a.Child ?? 0) == child && AgesFit(a, childAges)))
                    {
                        var detail = new List<PriceListDetail>();
                        for (var night = checkIn.Date; night < checkOut.Date; night = night.AddDays(1))
                        {
                            var n = night;
                            var period = (room.ContractPeriods ?? new List<ContractPeriod>()).FirstOrDefault(p => In(n, p.BeginDate, p.EndDate));
                            if (period == null)
                                break;
                            var price = NightPrice(c, period, acc);
                            detail.Add(new PriceListDetail { Date = n, StayDate = n, StayDay = detail.Count + 1, Type = "A", Amount = price, SalePrice = price, BasicPrice = price, ContractId = c.RecId, CurrencyId = c.CurrencyId ?? 0, BuySale = buySale.ToString() });
                        }
                        if (detail.Count < nights)
                            continue;
                        var contractTotal = detail.Sum(d => d.SalePrice);
                        var applied = ApplyPackets(packets, c, room, acc, detail);
                        var total = detail.Sum(d => d.SalePrice);
                        var spo = applied.FirstOrDefault(p => p.PacketType == SpoPacket);
                        result.Add(new PriceList
                        {
                            RecId = c.RecId, HotelId = c.HotelId ?? 0, HotelRoomTypeId = room.HotelRoomTypeId, BoardId = board?.BoardId ?? boardId, AccommodationTypeId = acc.RecId, AccommodationType = acc,
                            OperatorId = operatorId > 0 ? operatorId : (int?)null,
                            CurrencyId = c.CurrencyId ?? 0, ContractPrice = contractTotal, Price = total, TotalPrice = (decimal)total, Detail = detail,
                            PacketRemark = string.Join(", ", applied.Select(p => p.PacketName)), SpoId = spo?.RecId ?? 0, SpoRemark = spo?.PacketName,
                            // each adult's share (type 1) of an adults-only stay
                            PriceCustomer = acc.Adult > 0 && (acc.Child ?? 0) == 0 ? new List<CustomerPriceDetail> { new CustomerPriceDetail { Type = 1, Price = total / acc.Adult } } : new List<CustomerPriceDetail>(),
                        });
                    }
            }
            return result;
        }

        /// <summary>Each child age sent (-1: none) has an age band of its own among the accommodation's children
        /// (Child1Begin-Child1End ...; a band without a bound is open on that side).</summary>
        static bool AgesFit(AccommodationType a, List<int> childAges)
        {
            var bands = new List<(int? begin, int? end)> { (a.Child1Begin, a.Child1End), (a.Child2Begin, a.Child2End), (a.Child3Begin, a.Child3End),
                (a.Child4Begin, a.Child4End), (a.Child5Begin, a.Child5End), (a.Child6Begin, a.Child6End) }.Take(a.Child ?? 0).OrderBy(b => b.end ?? int.MaxValue).ToList();
            foreach (var age in (childAges ?? new List<int>()).Where(x => x >= 0).OrderBy(x => x))
            {
                int i = bands.FindIndex(b => (b.begin ?? 0) <= age && age <= (b.end ?? int.MaxValue));
                if (i < 0)
                    return false;
                bands.RemoveAt(i);
            }
            return true;
        }

        /// <summary>A night's price in the period for the accommodation, rounded by the contract.</summary>
        static double NightPrice(Contract c, ContractPeriod period, AccommodationType acc)
        {
            var stored = (acc.ContractRoomPrices ?? new List<ContractRoomPrice>()).FirstOrDefault(p => p.ContractPeriodId == period.RecId);
            double price = stored != null && stored.RoomPrice > 0 ? stored.RoomPrice.Value + (stored.Value ?? 0)
                : (period.BasicRoomPrice ?? 0) * (acc.Multiplier ?? 0) + acc.Value;
            return Rounded(c.RoundType, price);
        }

        /// <summary>A price rounded as a contract or packet's RoundType says: 1 up, 2 down, 3 to the nearest, else as it is.</summary>
        static double Rounded(int roundType, double price)
        {
            switch (roundType)
            {
                case 1: return Math.Ceiling(price);
                case 2: return Math.Floor(price);
                case 3: return Math.Round(price, MidpointRounding.AwayFromZero);
                default: return price;
            }
        }

        /// <summary>The packets of the contract (or of its hotel and side that name no contract) that a stay can use: special
        /// offers, early bookings, day and other promotions on sale on the sale day, whose check-in days hold the check-in and
        /// stay days the nights, naming the operator and board priced (or none); special offers first, then day promotions.
        /// Kick backs are left to the reservation list, which takes one off a buy price when asked; board differences price
        /// other boards, which the stay's nights do not.</summary>
        List<Packet> StayPackets(Contract c, int buySale, DateTime saleDate, DateTime checkIn, int nights, int operatorId, int boardId)
            => Rows<Packet>(Where<Packet>(p => (p.ContractId ?? 0) == c.RecId || ((p.ContractId ?? 0) == 0 && p.HotelId == c.HotelId && (p.BuySale ?? 0) == buySale)),
                    In("PacketType", new[] { SpoPacket, EarlyBookingPacket, DayPromotionPacket, OtherPacket }))
                .Where(p => In(saleDate, p.SalesDateBegin, p.SalesDateEnd) && In(checkIn, p.CheckinDateBegin, p.CheckinDateEnd)
                    && ((p.StayDaysBegin ?? 0) <= 0 || nights >= p.StayDaysBegin) && ((p.StayDaysEnd ?? 0) <= 0 || nights <= p.StayDaysEnd)
                    && (operatorId <= 0 || (p.PacketOperatorLists ?? new List<PacketOperatorList>()).Count == 0 || p.PacketOperatorLists.Any(o => o.OperatorId == operatorId))
                    && (boardId <= 0 || (p.PacketBoardCosts ?? new List<PacketBoardCost>()).Count == 0 || p.PacketBoardCosts.Any(b => b.BoardCostId == boardId)))
                .OrderBy(p => p.PacketType == SpoPacket ? 0 : p.PacketType == DayPromotionPacket ? 1 : 2).ThenBy(p => p.RecId).ToList();

        /// <summary>Takes the packets that name the room (or none) into the stay's nights (detail: the contract's price of each
        /// night), each as rows of its own (its PacketId, PacketType and name, the change in Amount and SalePrice) on the nights
        /// its stay dates cover: a special offer's own price for the room and pax where its periods have one; a day promotion's
        /// free nights (its free-day row for the stay's length: the first (CalcType 1), last (2) or cheapest (4) of them, else
        /// their average price (3)); else the packet's percentage off those nights, or its amount off the stay (added for an
        /// other promotion whose AddDiscount is 1, "İlave"). Each works on the price the packets before it left. The packets
        /// taken in.</summary>
        List<Packet> ApplyPackets(List<Packet> packets, Contract c, ContractRoomType room, AccommodationType acc, List<PriceListDetail> detail)
        {
            var applied = new List<Packet>();
            var nights = detail.ToList();
            foreach (var p in packets.Where(x => (x.PacketRoomTypes ?? new List<PacketRoomType>()).Count == 0 || x.PacketRoomTypes.Any(r => r.HotelRoomTypeId == room.HotelRoomTypeId)))
            {
                double Night(PriceListDetail n) => detail.Where(d => d.StayDay == n.StayDay).Sum(d => d.SalePrice);
                var covered = nights.Where(n => In(n.Date, p.StayDateBegin, p.StayDateEnd)).ToList();
                var changes = new List<(PriceListDetail night, double amount)>();
                if (p.PacketType == SpoPacket)
                    foreach (var n in covered)
                    {
                        var price = SpoNightPrice(p, room.HotelRoomTypeId ?? 0, acc, n.Date);
                        if (price.HasValue) changes.Add((n, price.Value - Night(n)));
                    }
                var free = p.PacketType == DayPromotionPacket ? (p.PacketFreeDays ?? new List<PacketFreeDay>()).FirstOrDefault(f => f.FreeDay > 0 && f.BeginDay <= nights.Count && (f.EndDay <= 0 || nights.Count <= f.EndDay)) : null;
                if (free != null && covered.Count > 0)
                {
                    int count = Math.Min(free.FreeDay, covered.Count);
                    if (p.CalcType == 3 || p.CalcType == null)
                        changes.Add((covered[0], -covered.Average(Night) * count));
                    else
                        changes.AddRange((p.CalcType == 2 ? Enumerable.Reverse(covered) : p.CalcType == 4 ? covered.OrderBy(Night) : (IEnumerable<PriceListDetail>)covered).Take(count).Select(n => (n, -Night(n))));
                }
                if (changes.Count == 0 && (p.PacketPercent ?? 0) > 0)
                    changes.AddRange(covered.Select(n => (n, -Night(n) * p.PacketPercent.Value / 100)));
                else if (changes.Count == 0 && (p.Amount ?? 0) > 0 && covered.Count > 0)
                    changes.Add((covered[0], p.PacketType == OtherPacket && p.AddDiscount == 1 ? p.Amount.Value : -p.Amount.Value));
                if (changes.Count == 0)
                    continue;
                foreach (var (n, amount) in changes)
                    detail.Add(new PriceListDetail { Date = n.Date, StayDate = n.StayDate, StayDay = n.StayDay, Type = "P", Amount = amount, SalePrice = amount, ContractId = c.RecId, CurrencyId = n.CurrencyId,
                        BuySale = n.BuySale, PacketId = p.RecId, PacketType = p.PacketType ?? 0, PacketRemark = p.PacketName });
                applied.Add(p);
            }
            return applied;
        }

        /// <summary>A special offer's price of the night in the room for the accommodation's pax (its adults and children):
        /// the price its period covering the night keeps for that pax (RoomPrice + Value), else the period's base times the
        /// pax's factor plus its addition, rounded by the offer; null when no period and pax of the offer's room hold it.</summary>
        double? SpoNightPrice(Packet p, int hotelRoomTypeId, AccommodationType acc, DateTime night)
        {
            foreach (var room in Rows<PacketSpoRoomType>(Eq("PacketId", p.RecId), Eq("HotelRoomTypeId", hotelRoomTypeId)))
            {
                var pax = (room.PacketAccommodationTypes ?? new List<PacketAccommodationType>()).FirstOrDefault(a => a.Adult == acc.Adult && a.Child == (acc.Child ?? 0));
                var period = (room.PacketPeriods ?? new List<PacketPeriod>()).FirstOrDefault(x => In(night, x.BeginDate, x.EndDate));
                if (pax == null || period == null)
                    continue;
                var own = (ById<PacketPeriod>(period.RecId)?.PacketRoomPrices ?? period.PacketRoomPrices ?? new List<PacketRoomPrice>()).FirstOrDefault(x => x.PacketAccommodationTypeId == pax.RecId);
                return Rounded(p.RoundType, own != null && own.RoomPrice > 0 ? own.RoomPrice.Value + (own.Value ?? 0) : (period.BasicRoomPrice ?? 0) * (pax.Multiplier ?? 0) + (pax.Value ?? 0));
            }
            return null;
        }

        /// <summary>Prices a reservation line (calc.RecId) from its stored buy and sale contracts: the new buy and
        /// sale amounts, stored on the line and its side's accommodation line (AccommodationLine) by the line's save; a side with no price for every night comes back 0. A buy-only type
        /// (Buy, BuyPrice) leaves the sale side as it is, a sale-only type (Sale, SalePrice) the buy side. A side whose
        /// hotel invoice line has a private price is marked special-priced (BuySpecialPrice, SaleSpecialPrice 1) and keeps its stored amount.</summary>
        InvoiceCalcRow PriceReservation(InvoiceCalcRow calc, object type)
        {
            var d = ById<ReservationDetail>(calc.RecId);
            if (d == null)
            {
                calc.Message = Fail("Rezervasyon bulunamadı", 1);
                return calc;
            }
            var t = type as PriceCalculationType?;
            bool buy = t != PriceCalculationType.Sale && t != PriceCalculationType.SalePrice, sale = t != PriceCalculationType.Buy && t != PriceCalculationType.BuyPrice;
            calc.NewBuyAmount = buy ? SidePrice(d, 0, calc.OperatorId ?? 0)?.Price ?? 0 : d.BuyAmount;
            calc.NewSaleAmount = sale ? SidePrice(d, 1, calc.OperatorId ?? 0)?.Price ?? 0 : d.Amount;
            calc.BuyCaclDate = calc.SaleCalcDate = DateTime.Now;
            calc.BuyCaclUser = calc.SaleCaclUser = UserName;
            (calc.BuySpecialPrice, calc.SaleSpecialPrice) = (PrivateOn(d.RecId, 0) ? 1 : 0, PrivateOn(d.RecId, 1) ? 1 : 0);
            if (calc.BuySpecialPrice != 1) d.BuyAmount = calc.NewBuyAmount;
            if (calc.SaleSpecialPrice != 1) d.Amount = calc.NewSaleAmount;
            var (buyLine, saleLine) = (AccommodationLine(d.InvoiceCalcControls, 0), AccommodationLine(d.InvoiceCalcControls, 1));
            if (buy && buyLine != null && calc.BuySpecialPrice != 1) buyLine.Amount = d.BuyAmount;
            if (sale && saleLine != null && calc.SaleSpecialPrice != 1) saleLine.Amount = d.Amount;
            UpdateReservationDetail(d);
            calc.Message = Ok(calc.RecId);
            return calc;
        }

        /// <summary>The price of the stay's side (0 buy, 1 sale) from the side's stored contract, hotel, room, board, children
        /// and dates (else the stay's) for the operator; with a sale date, with the packets the side can use on it (StayPrices).</summary>
        PriceList SidePrice(ReservationDetail d, int buySale, int operatorId, DateTime? saleDate = null)
        {
            bool b = buySale == 0;
            var cin = (b ? d.BuyCheckinDate : d.SaleCheckinDate) ?? d.CheckinDate ?? DateTime.Today;
            return StayPrices((b ? d.BuyHotelId : d.SaleHotelId) ?? d.HotelId ?? 0, (b ? d.BuyInvContractId : d.SaleInvContractId) ?? 0, (b ? d.BuyRoomTypeId : d.SaleRoomTypeId) ?? d.RoomTypeId ?? 0,
                (b ? d.BuyBoardId : d.SaleBoardId) ?? d.BoardId ?? 0, d.Adult ?? 0, (b ? d.BuyChild : d.SaleChild) ?? d.Child ?? 0,
                cin, (b ? d.BuyCheckOutDate : d.SaleCheckOutDate) ?? d.CheckOutDate ?? cin.AddDays(1), buySale, operatorId, saleDate).FirstOrDefault();
        }

        // ---- tickets and shops ----

        /// <summary>The tour's price for the ticket: adult, child and baby prices of its tour (Tour) and packet (PacketId, the ticket's tour packet) valid on its tour date times its pax.</summary>
        decimal TicketPrice(Ticket t)
        {
            var (tourId, date, _) = TicketTour(t);
            var price = Rows<TourPrice>(Eq("Tour", tourId), Opt("PacketId", t.TourPacketId ?? 0), Active(), Dates("BeginDate", null, date), Dates("EndDate", date, null)).FirstOrDefault();
            if (price == null)
                return 0;
            return (decimal)((t.Adult ?? 0) * price.AdultPrice + (t.Child ?? 0) * price.ChildPrice + t.Baby * price.BabyPrice);
        }

        /// <summary>The ticket with its extra price: the extra prices of its tour packet (PacketId) valid on its tour date times its adults.</summary>
        Ticket TicketExtra(Ticket t)
        {
            var (_, date, _) = TicketTour(t);
            var extra = Rows<TourPriceExtra>(Eq("PacketId", t.TourPacketId ?? 0), Dates("BeginDate", null, date), Dates("EndDate", date, null)).Sum(e => (t.Adult ?? 0) * e.AdultPrice);
            t.ExtraPrice = extra;
            return t;
        }

        /// <summary>The ticket's rows that already carry invoices, payments or calculations.</summary>
        List<CanDeletedInfo> TicketHolds(List<int> ticketIds)
        {
            var holds = new List<CanDeletedInfo>();
            foreach (var id in ticketIds)
            {
                if (Any<CollectPayment>(Eq("TicketId", id)))
                    holds.Add(Hold(id, "Tahsil edilmiş"));
                if (Rows<TicketCharge>(Eq("TicketId", id)).Any(c => (c.SupplierInvoices ?? new List<SupplierInvoice>()).Any(i => i.Deleted == 0)))
                    holds.Add(Hold(id, "Faturalanmış masraf"));
            }
            return holds;
        }

        /// <summary>What holds a record, as the screens list it (TableName).</summary>
        static CanDeletedInfo Hold(decimal recId, string why) => new CanDeletedInfo { TableName = why };

        /// <summary>The first (0) or last (1) tour date among the tickets; DateTime.MinValue when there is none.</summary>
        DateTime TicketDateEdge(int which, IEnumerable<decimal> ticketIds)
        {
            var ids = ticketIds.Select(i => (int)i).ToList();
            var dates = Rows<Ticket>(IdIn(ids)).Select(t => D(TourDateOf(t), "TourDate1")).Where(d => d.HasValue).Select(d => d.Value).ToList();
            if (dates.Count == 0)
                return DateTime.MinValue;
            return which == 0 ? dates.Min() : dates.Max();
        }

        /// <summary>The shop turnover of the shop customers: per customer (its shop visit, ShopCustomer.RecId) and currency
        /// the sum of its purchases (its own amount when it lists none); when asked, stored as its shop commission rows
        /// (replacing those of an earlier calculation). Message: the total.</summary>
        returnMessage ShopCommissions(List<ShopCustomer> customers, bool save)
        {
            decimal total = 0;
            foreach (var c in customers ?? new List<ShopCustomer>())
            {
                var sc = ById<TicketShopCustomer>(c.TicketShopCustomerId);
                if (sc == null)
                    return Fail("Mağaza müşterisi bulunamadı: " + c.TicketShopCustomerId, 1);
                var bought = (sc.CustomerShoppings ?? new List<CustomerShopping>()).Where(p => p.State != State.Deleted).Select(p => (currency: p.CurrencyId, amount: (decimal)p.Amount)).ToList();
                if (bought.Count == 0 && sc.Amount != 0)
                    bought.Add((sc.CurrencyId ?? 0, (decimal)sc.Amount));
                var ticket = TicketOfCustomer(sc.TicketCustomerId);
                var rows = bought.GroupBy(b => b.currency).Select(g => new ShopCom
                {
                    TicketShopCustomerId = sc.RecId, TicketCustomerId = sc.TicketCustomerId, ShopId = c.ShopId, TourId = c.TourId, ShopDate = c.ShopDate, TourGuideId = ticket?.Guide ?? 0,
                    ChiefGuide = ticket?.ChiefGuide ?? 0, CurrencyId = g.Key, CurencyCode = ById<Currency>(g.Key)?.CurencyCode, Remark = ById<Shop>(c.ShopId)?.ShopName, Amount = (int)g.Sum(b => b.amount),
                }).ToList();
                total += rows.Sum(r => r.Amount);
                if (!save)
                    continue;
                Remove<ShopCom>(r => r.TicketShopCustomerId == sc.RecId);
                SaveAll(rows);
            }
            return Ok(0, total.ToString("0.##"));
        }

        // ---- transfers ----

        /// <summary>The transfer prices of a reservation line for the vehicle's direction (TransferType 1 arrival, 2 departure):
        /// the sale price of its hotel's transfer for the line's guests on the vehicle (req.Customers; all its guests when none),
        /// from the airport region of their flight, on their transfer day, for the reservation's operator.</summary>
        InvoiceCalcRow TransferVehiclePrice(TransferPriceForVehicleRequest req)
        {
            var d = ById<ReservationDetail>(req.ReservationId);
            var row = new InvoiceCalcRow { RecId = req.ReservationId };
            if (d == null)
            {
                row.Message = Fail("Rezervasyon bulunamadı", 1);
                return row;
            }
            bool arrival = req.TransferType == 1;
            var guests = Rows<ReservationDetailCustomer>(Eq("ReservationDetailId", d.RecId)).Where(c => req.Customers == null || req.Customers.Count == 0 || req.Customers.Contains(c.CustomerId ?? 0)).ToList();
            var first = guests.FirstOrDefault();
            var day = (arrival ? first?.SrcTransferDate ?? d.CheckinDate : first?.TrgTransferDate ?? d.CheckOutDate) ?? DateTime.Today;
            int region = (arrival ? first?.SrcRegionId : first?.TrgRegionId) ?? 0;
            var hotel = ById<Hotel>(d.HotelId ?? 0) ?? new Hotel();
            int operatorId = ById<Reservation>(d.ReservationId ?? 0)?.OperatorId ?? 0;
            var price = TransferPrices(1, day, operatorId, guests.Count)
                .Where(x => arrival ? Reaches(x.price, hotel) && (x.price.FromId == 0 || x.price.FromId == region) : Leaves(x.price, hotel) && (x.price.ToId == 0 || x.price.ToId == region))
                .Select(x => (double?)x.amount).FirstOrDefault();
            row.ArrivalTransfer = arrival;
            row.DepartureTransfer = !arrival;
            if (arrival) row.ArrivalTransferPrice = price ?? 0; else row.DepartureTransferPrice = price ?? 0;
            row.Message = Ok(d.RecId);
            return row;
        }

        /// <summary>The transfer prices of the side valid on the day for the operator (its operator list names it or
        /// names none), each with the amount of its pax range that holds the pax.</summary>
        IEnumerable<(TransferPrice price, double amount)> TransferPrices(byte buySale, DateTime day, int operatorId, int pax)
            => Rows<TransferPrice>(Eq("BuySale", buySale)).Where(p => In(day, p.ValidBegin, p.ValidEnd))
                .Where(p => operatorId <= 0 || p.TransferPriceOperatorLists == null || p.TransferPriceOperatorLists.Count == 0 || p.TransferPriceOperatorLists.Any(o => o.OperatorId == operatorId))
                .Select(p => (p, tier: (p.TransferPriceDetails ?? new List<TransferPriceDetail>()).FirstOrDefault(t => t.PaxCountBegin <= pax && pax <= t.PaxCountEnd)))
                .Where(x => x.tier != null).Select(x => (x.p, (double)x.tier.Price));

        /// <summary>The transfer price starts at the hotel: the hotel, its region or sub-region is among its departures.</summary>
        static bool Leaves(TransferPrice p, Hotel h) =>
            (p.TransferDepartureHotels ?? new List<TransferDepartureHotel>()).Any(a => a.HotelId == h.RecId)
            || (p.TransferDepartureRegions ?? new List<TransferDepartureRegion>()).Any(a => a.RegionId == h.RegionId)
            || (p.TransferDepartureSubRegions ?? new List<TransferDepartureSubRegion>()).Any(a => a.SubRegionId == h.SubRegionId);

        /// <summary>The selling (else buying) rate of the currency on the day, the latest stored up to it (1 when none is stored).</summary>
        decimal RateOf(int currencyId, DateTime date)
        {
            var rate = GetExchangeRate(date, currencyId);
            var value = (decimal)(rate?.Selling ?? rate?.Buying ?? 0);
            return value == 0 ? 1 : value;
        }

        // ---- records in general ----

        /// <summary>A new object of type T with the values of the source's properties of the same name.</summary>
        static T Copy<T>(object source) where T : new()
        {
            var target = new T();
            if (source == null)
                return target;
            foreach (var p in typeof(T).GetProperties().Where(p => p.CanWrite && p.GetIndexParameters().Length == 0))
            {
                var s = source.GetType().GetProperties().Where(x => string.Equals(x.Name, p.Name, StringComparison.OrdinalIgnoreCase)).OrderBy(x => x.Name == p.Name ? 0 : 1).FirstOrDefault();
                if (s == null || !s.CanRead || s.GetIndexParameters().Length > 0)
                    continue;
                var v = s.GetValue(source);
                var t = Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType;
                try
                {
                    if (v == null || p.PropertyType.IsInstanceOfType(v))
                        p.SetValue(target, v);
                    else if (v is IConvertible && (t.IsPrimitive || t == typeof(decimal) || t == typeof(string) || t == typeof(DateTime)))
                        p.SetValue(target, Convert.ChangeType(v, t));
                    else if (t.IsEnum && IsNumber(v))
                        p.SetValue(target, Enum.ToObject(t, Convert.ToInt64(v)));
                }
                catch (Exception e) when (e is InvalidCastException || e is FormatException || e is OverflowException)
                {
                    // a value that does not fit the target's type is left out
                }
            }
            return target;
        }

        /// <summary>Changes the stored rows that match and saves them; returns them.</summary>
        List<T> Edit<T>(Cond match, Action<T> change) => Db.Change<T>(r => match(r), change);

        List<T> Edit<T>(Cond a, Cond b, Action<T> change) => Edit<T>(r => a(r) && b(r), change);

        List<T> Edit<T>(Cond a, Cond b, Cond c, Action<T> change) => Edit<T>(r => a(r) && b(r) && c(r), change);

        List<T> Edit<T>(Cond a, Cond b, Cond c, Cond d, Action<T> change) => Edit<T>(r => a(r) && b(r) && c(r) && d(r), change);

        /// <summary>Changes the stored row that matches, or stores a new one (the given row, or a new T) changed the same way.</summary>
        returnMessage Upsert<T>(Cond match, Action<T> change, T given = null) where T : class, new()
        {
            var changed = Edit(match, change);
            if (changed.Count > 0)
                return Ok(IdOf(changed[0]));
            var row = given ?? new T();
            change(row);
            return Put(row);
        }

        static NotificationForWeb Notice(returnMessage m)
        {
            var n = new NotificationForWeb();
            Set(n, "IsSuccess", IsOk(m));
            if (V(n, "Errors") == null)
                Set(n, "Errors", new List<WebMessage>());
            if (!IsOk(m))
            {
                var w = new WebMessage();
                Set(w, "Description", S(m, "Message"));
                ((List<WebMessage>)V(n, "Errors")).Add(w);
            }
            return n;
        }

        static List<int> IdsOf(string commaList) => (commaList ?? "").Split(new[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries).Select(s => { int i; return int.TryParse(s.Trim(), out i) ? i : 0; }).Where(i => i > 0).ToList();

        /// <summary>The stored fields (plain values, not related records) of a table: the data model type of
        /// its name or of its name's singular ("Hotels" is the table of Hotel), each with the table's name.</summary>
        static List<TableInfo> ModelInfo(string tableName)
        {
            var names = new[] { tableName, tableName?.TrimEnd('s'), tableName != null && tableName.EndsWith("ies") ? tableName.Substring(0, tableName.Length - 3) + "y" : null };
            var t = names.Where(n => !string.IsNullOrEmpty(n)).Select(n => typeof(User).Assembly.GetTypes().FirstOrDefault(x => x.IsClass && string.Equals(x.Name, n, StringComparison.OrdinalIgnoreCase))).FirstOrDefault(x => x != null);
            if (t == null) return new List<TableInfo>();
            return t.GetProperties().Select(p => new { p, type = Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType })
                .Where(x => x.type.IsPrimitive || x.type == typeof(string) || x.type == typeof(decimal) || x.type == typeof(DateTime))
                .Select(x => new TableInfo { TableName = tableName, FieldName = x.p.Name, LongName = x.p.Name, DataType = x.type.Name }).ToList();
        }

        /// <summary>ErrorType 1 when rows of another kind point at the record: a property named after the form's record ("HotelId" for Hotels).</summary>
        returnMessage UsedAnywhere(string formName, int recId)
        {
            var name = (formName ?? "").TrimEnd('s');
            var fk = name + "Id";
            foreach (var t in typeof(User).Assembly.GetTypes().Where(x => x.IsClass && x.GetProperty(fk) != null && Entity.HasId(x)))
            {
                var rows = (System.Collections.IList)typeof(Store).GetMethod("All").MakeGenericMethod(t).Invoke(Db, null);
                if (rows.Cast<object>().Any(r => Num(V(r, fk)) == recId))
                    return Fail(t.Name + " kayıtlarında kullanılıyor", 1);
            }
            return Ok();
        }

        /// <summary>Writes the image into the service's images folder; answers with its path in Message.</summary>
        returnMessage StoreImage(ImageObject ob)
        {
            var folder = Path.Combine(Db.Folder, "images");
            Directory.CreateDirectory(folder);
            var name = ob.HotelId + "_" + (ob.SizeName ?? "") + "_" + Guid.NewGuid().ToString("N") + ".jpg";
            var data = ob.Resim ?? new byte[0];
            var path = Path.Combine(folder, name);
            File.WriteAllBytes(path, data);
            return Ok(0, path);
        }
    }
}
