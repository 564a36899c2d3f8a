// Stand-in for the company's Web API service: hotels, contracts, packets, prices, quotas and stop sales, done on the local store.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using BelteTix.Data;
using BelteTix.Framework;

namespace BelteTix.WebApiClient
{
    public partial class RestClient
    {
        public returnMessage CalculateFreeRoomForReservation(FreeRoomCalculateRequest param) => FreeRoomsForReservation(param);
        /// <summary>True when the contract has an accommodation of the room (the caller's cross room is our hotel room type's
        /// id) for the pax whose age bands hold the children's
        /// ages in the slots given (age1 in Child1Begin..Child1End, ...; -1 none); a band without an end age takes any age (an end age of 0 holds age 0 alone).</summary>
        public bool CheckContractAccState(DateTime checkIn, DateTime checkOut, DateTime saleDate, int crossHotelId, int crossRoomTypeId, int contractId, int adult, int child, int age1, int age2, int age3, int age4, int age5, int age6)
        {
            var ages = new[] { age1, age2, age3, age4, age5, age6 };
            return ContractAccommodations(contractId, crossRoomTypeId, adult, child).Any(a => ages.Select((age, i) => i >= child || age < 0
                || V(a, $"Child{i + 1}End") == null || (age >= N(a, $"Child{i + 1}Begin") && age <= N(a, $"Child{i + 1}End"))).All(fits => fits));
        }
        /// <summary>The contracts' accommodation rule: RecId 1 when its rooms ask for a lady guest, 2 when no children are taken.</summary>
        public returnMessage CheckContractAccType(int buyContractId, int saleContractId) => Ok((long)Rows<Contract>(In("RecId", new[] { buyContractId, saleContractId })).Select(c => N(c, "AccType")).DefaultIfEmpty(0).Max());
        public returnMessage CheckContractMinStay(ContractMinStayControl mintsPrm)
        {
            var min = Rows<ContractMinStay>(Eq("ContractId", mintsPrm.SaleContractId), Opt("HotelRoomTypeId", mintsPrm.HotelRoomType), Period("BeginDate", "EndDate", mintsPrm.CheckinDate, mintsPrm.CheckinDate)).Select(m => m.MinStay).DefaultIfEmpty(0).Max();
            return mintsPrm.Night < min ? Fail("Minimum stay " + min, 1) : Ok();
        }
        /// <summary>ErrorType 3 when another contract of the hotel, side and operators overlaps the dates.</summary>
        public returnMessage CheckContractState(CheckContractStateRequest crs) => CheckContractState(crs.recId, crs.hotelId, null, crs.buysale, crs.operatorList?.Select(o => Convert.ToInt32(o)).ToList(), crs.stayDateBegin, crs.stayDateEnd, crs.seassonId, crs.QuotaType);
        public returnMessage CheckContractState(int recId, int hotelId, List<int> boards, int buySale, List<int> ops, DateTime beginDate, DateTime endDate, int seasonId, int quotaType)
        {
            var clash = Rows<Contract>(Not(IdIs(recId)), Eq("HotelId", hotelId), Eq("BuySale", buySale), Period("BeginDate", "EndDate", beginDate, endDate))
                .Where(c => ops == null || ops.Count == 0 || Rows<ContractOperatorList>(Eq("ContractId", IdOf(c)), In("OperatorId", ops)).Any()).FirstOrDefault();
            return clash == null ? Ok() : Msg(3, "Çakışan kontrat: " + IdOf(clash), IdOf(clash));
        }
        /// <summary>ErrorType 3 when another packet of the hotel and side is equal in kind, operators and dates.</summary>
        public returnMessage CheckPacketState(int recId, int hotelId, int buySale, List<int> ops, FilterDateInfo sale, FilterDateInfo stay, FilterDateInfo checkIn, int packetType, int style, List<int> rooms, FilterDayInfo stayDays, double percent, double amount)
        {
            var same = Rows<Packet>(Not(IdIs(recId)), Eq("HotelId", hotelId), Eq("BuySale", buySale), Eq("PacketType", packetType),
                Period("SalesDateBegin", "SalesDateEnd", D(sale, "BeginDate"), D(sale, "EndDate")), Period("StayDateBegin", "StayDateEnd", D(stay, "BeginDate"), D(stay, "EndDate")))
                .Where(p => (p.PacketPercent ?? 0) == percent && (p.Amount ?? 0) == amount).FirstOrDefault(p => ops == null || ops.Count == 0 || Rows<PacketOperatorList>(Eq("PacketId", IdOf(p)), In("OperatorId", ops)).Any());
            return same == null ? Ok() : Msg(3, "Aynı paket mevcut: " + IdOf(same), IdOf(same));
        }
        public List<ContractQuotaControl> CheckResQuota(int contractId, int roomTypeId, DateTime checkIn, DateTime checkOut, int operatorId, int accommodationType) => QuotaControl(contractId, roomTypeId, checkIn, checkOut, operatorId);
        /// <summary>True when reservations of the stop sale's hotel, operators, rooms and boards in its dates (check-in
        /// days for a check-in stop, else stay days) have not been sent to the hotel (room order not printed: PrintState other than 1,
        /// as the reservation list shows it; the line card stores new lines with 2).</summary>
        public bool CheckStopSaleForReservation(CheckStopSaleForReservationRequest r)
            => Any<ReservationDetail>(Eq("HotelId", r.hotelId), r.isCheckin ? Dates("CheckinDate", r.beginDate, r.endDate) : Period("CheckinDate", "CheckOutDate", r.beginDate, r.endDate),
                Not(Eq("PrintState", 1)), Not(Eq("Status", ResCancelled)), DetailOperatorIn(r.operatorList), In("RoomTypeId", r.roomList?.Keys), In("BoardId", r.boardList));
        public List<ResStopSale> CheckStopSalePeriod(CheckStopSaleRequest f) => (f.Hotels != null && f.Hotels.Count > 0 ? f.Hotels.Select(h => Convert.ToInt32(h)).ToList() : new List<int> { 0 })
            .SelectMany(h => StopSalesFor(h, f.BeginDate, f.EndDate, f.OperatorId, f.RoomTypes?.Select(r => Convert.ToInt32(r)).ToList(), f.Boards?.Select(b => Convert.ToInt32(b)).ToList(), f.StopType)).ToList();
        /// <summary>How many other stop sales of the hotel clash with the dates, operators, rooms and boards.</summary>
        public int? CheckStopSaleState(int recId, int hotelId, DateTime beginDate, DateTime endDate, List<int> operatorList, List<int> roomKeys, int stopType, List<int> boardList)
            => StopSalesFor(hotelId, beginDate, endDate, 0, roomKeys, boardList, stopType).Count(s => IdOf(s) != recId && (operatorList == null || operatorList.Count == 0 || (s.StopSaleOperatorLists ?? new List<StopSaleOperatorList>()).Any(o => operatorList.Contains(o.OperatorId ?? 0))));
        /// <summary>The packets of the hotel and side that a stay on these dates can use.</summary>
        public List<UsedPacketInfo> CheckUsedPacketList(int hotelId, int operatorId, int roomTypeId, int boardId, DateTime checkIn, DateTime checkOut, DateTime saleDate, int buySale, bool quota, int contractId)
            => Rows<Packet>(Eq("HotelId", hotelId), Eq("BuySale", buySale), Dates("SalesDateBegin", null, saleDate), Dates("SalesDateEnd", saleDate, null), Period("StayDateBegin", "StayDateEnd", checkIn, checkOut)).Select(p => Copy<UsedPacketInfo>(p)).ToList();
        /// <summary>Stores the packet the contract import built from a partner's packet: a new one (temporary id) or
        /// the one imported before, with its rows as sent (added, updated or deleted).</summary>
        public returnMessage CopyPacket(Packet destPacket) => Put(destPacket);
        /// <summary>The contract's room prices as hotel price rows.</summary>
        public List<HotelPriceLight> CreateHotelPrice(int contractId, int hotelId, int p3) => PricesOfContract(contractId).Select(p => Copy<HotelPriceLight>(p)).ToList();
        /// <summary>The stored room prices of a contract: those of its room types' accommodations.</summary>
        List<ContractRoomPrice> PricesOfContract(int contractId) => Rows<ContractRoomType>(Opt("ContractId", contractId))
            .SelectMany(r => r.AccommodationTypes ?? new List<AccommodationType>()).SelectMany(a => a.ContractRoomPrices ?? new List<ContractRoomPrice>()).ToList();
        public returnMessage DeleteAccommodationById(int recId) => Del<AccommodationType>(recId);
        public returnMessage DeleteContractPeriod(int recId) => Del<ContractPeriod>(recId);
        /// <summary>Drops the stored season price document of the contract and hotel: the stand-in keeps
        /// none (prices are computed from the contracts when asked), so there is nothing to drop.</summary>
        public returnMessage DeleteDocument(HotelPriceParameter p) => Ok(p?.ContractId ?? 0);
        public void DeleteFreeRoom(int recId) => Del<FreeRoomInfo>(recId);
        public returnMessage DeletePacket(int recId) => Del<Packet>(recId);
        public returnMessage DeletePacketPeriod(int recId) => Del<PacketPeriod>(recId);
        public void DeleteStopSale(int recId) => Del<ResStopSale>(recId);
        public returnMessage DelteContract(int recId) => Any<Packet>(Eq("ContractId", recId)) ? Fail("Kontrata bağlı paketler var") : Del<Contract>(recId);
        public bool ExistsContractPacket(int recId, int buySale) => Any<Packet>(Eq("ContractId", recId));
        public List<Packet> GeContractPacketList(int recId) => Rows<Packet>(Eq("ContractId", recId));
        public string GerMarketRemark(int contractId) => string.Join(Environment.NewLine, Rows<ContractMarket>(Eq("ContractId", contractId)).Select(m => (m.Market ?? ById<Market>(m.MarketId ?? 0))?.Remark ?? "").Where(s => s.Length > 0));
        public AccommodationType GetAccommodationType(int recId) => ById<AccommodationType>(recId);
        public AccommodationType GetAccommodationTypeWithSpecialPrice(int recId) => ById<AccommodationType>(recId);
        public List<HotelRoomType> GetAllHotelRoomTypeList() => All<HotelRoomType>();
        /// <summary>The stop sales of the request's operator, hotel, stop (check-in/out) and declare days.</summary>
        public List<ResStopSale> GetAllStopSaleByOperatorContractService(StopSaleRequest request) => Rows<ResStopSale>(StopOfOperator(request.OperatorId), Opt("HotelId", request.HotelId), Dates("BeginDate", request.CheckinDateBegin, request.CheckinDateEnd),
            Dates("EndDate", request.CheckOutDateBegin, request.CheckOutDateEnd), Dates("DeclareDate", request.RecordDateBegin, request.RecorDateEnd));
        /// <summary>The stop sale closes for the operator: its operator list names it or names none (0 = any).</summary>
        static Cond StopOfOperator(int operatorId) => operatorId <= 0 ? (Cond)(r => true) : r => { var ops = ((ResStopSale)r).StopSaleOperatorLists; return ops == null || ops.Count == 0 || ops.Any(o => o.OperatorId == operatorId); };
        static List<int> StopOperators(ResStopSale s) => (s.StopSaleOperatorLists ?? new List<StopSaleOperatorList>()).Select(o => o.OperatorId ?? 0).Where(o => o > 0).ToList();
        public List<BoardCost> GetBoardCostList(int contractId) => Rows<BoardCost>(Eq("ContractId", contractId));
        public Packet GetBoardPacketForContract(int contractId, int boardId) => Row<Packet>(Eq("ContractId", contractId), Opt("BoardId", boardId));
        public List<int> GetBooardTypeFromContract(int hotelId) => Rows<Contract>(Eq("HotelId", hotelId)).SelectMany(c => Rows<BoardCost>(Eq("ContractId", IdOf(c)))).Select(b => (int)N(b, "BoardId")).Distinct().ToList();
        public List<XmlContract> GetCatalogList(CatalogRequest cRequest) => CatalogList(cRequest);
        public Contract GetContract(int recId) => ById<Contract>(recId);
        public Contract GetContractBySourceId(int sourceId) => Row<Contract>(Eq("SourceId", sourceId));
        /// <summary>The cancellation operators kept in the contract's row.</summary>
        public List<ContractCancelOperator> GetContractCancelOperator(int contractId) => ById<Contract>(contractId)?.ContractCancelOperators ?? new List<ContractCancelOperator>();
        public List<ContractMarket> GetContractMarketList(int contractId) => Rows<ContractMarket>(Eq("ContractId", contractId));
        public List<ContractMinStay> GetContractMinStays(int contractId) => Rows<ContractMinStay>(Eq("ContractId", contractId));
        public List<ContractMinStay> GetContractMinStaysForReservation(List<int> contractIds) => Rows<ContractMinStay>(In("ContractId", contractIds));
        public List<ContractOperatorDif> GetContractOperatorDif(int contractId) => Rows<ContractOperatorDif>(Eq("ContractId", contractId));
        public List<ContractOperatorList> GetContractOperatorList(int contractId) => Rows<ContractOperatorList>(Eq("ContractId", contractId));
        public List<ContractOperator> GetContractOperators(int contractId) => Rows<ContractOperator>(Eq("ContractId", contractId));
        public List<ContractOperatorGroup> GetContractOpGroup(int contractId) => Rows<ContractOperatorGroup>(Eq("ContractId", contractId));
        public List<UsedPacketInfo> GetContractPacketInfo(int contractId) => Rows<Packet>(Eq("ContractId", contractId)).Select(p => Copy<UsedPacketInfo>(p)).ToList();
        public List<ContractQuota> GetContractQuotaList(int contractId) => Rows<ContractQuota>(Eq("ContractId", contractId));
        public List<ContractRelease> GetContractReleaseList(int contractId) => Rows<ContractRelease>(Eq("ContractId", contractId));
        public List<ContractRoomType> GetContractRoomType(int contractId) => Rows<ContractRoomType>(Eq("ContractId", contractId));
        public ContractRoomType GetContractRoomTypeById(int recId) => ById<ContractRoomType>(recId);
        public List<ContractRoomType> GetContractRoomTypeForImport(int contractId) => Rows<ContractRoomType>(Eq("ContractId", contractId));
        public List<ContractRoomType> getContractRoomtypeList(int contractId) => Rows<ContractRoomType>(Eq("ContractId", contractId)).Select(r => { r.HotelRoomType = ById<HotelRoomType>(r.HotelRoomTypeId ?? 0) ?? r.HotelRoomType; return r; }).ToList();
        /// <summary>The contract's rooms, one row per accommodation of each (its adults and children; ChildInfo "" when
        /// adults only), a room without accommodations as one row; each with its hotel room's room type (its id and code)
        /// and remark.</summary>
        public List<ContractRoomInfo> GetContractRoomInfo(int contractId) => Rows<ContractRoomType>(Eq("ContractId", contractId)).SelectMany(r =>
        {
            var hotelRoom = ById<HotelRoomType>(r.HotelRoomTypeId ?? 0);
            ContractRoomInfo Info()
            {
                var info = Copy<ContractRoomInfo>(r);
                info.RoomTypeId = hotelRoom?.RoomTypeId ?? 0;
                info.Code = ById<RoomType>(info.RoomTypeId)?.Code;
                info.RoomRemark = hotelRoom?.Remark;
                return info;
            }
            var stays = Rows<AccommodationType>(Eq("ContractRoomTypeId", IdOf(r)));
            if (stays.Count == 0) return new List<ContractRoomInfo> { Info() };
            return stays.Select(a => { var info = Info(); info.Adult = (short)a.Adult; info.Child = a.Child ?? 0; info.ChildInfo = a.ChildInfo ?? ""; return info; }).ToList();
        }).ToList();
        /// <summary>The contract's room types, each with its hotel room type (the copy dialog lists them by room type).</summary>
        /// <summary>The contracts of the request's hotel (0: all) and side, of its operators when it names any; only the
        /// sale contracts made from the buy contract it names, only those imported (with a source id) when it asks.</summary>
        public List<BuyContractInfo> GetContractlist(ContractRequest r) => Rows<Contract>(Opt("HotelId", r.HotelId), Eq("BuySale", r.BuySale), Opt("BuyContractId", r.BuyContractIdForSaleContract))
            .Where(c => !r.SourceIdExists || c.SourceId > 0)
            .Where(c => r.OperatorList == null || r.OperatorList.Count == 0 || Any<ContractOperatorList>(Eq("ContractId", c.RecId), In("OperatorId", r.OperatorList))).Select(c => Copy<BuyContractInfo>(c)).ToList();
        /// <summary>The request's contracts whose recorded send state is its IntStatus (none recorded when it is empty).</summary>
        public List<BuyContractInfo> GetContractlistByIntegrationStatus(ContractRequest r) => GetContractlist(r)
            .Where(c => (Rows<IntegrationState>(Eq("Kind", "Contract"), Eq("ItemId", c.RecId)).LastOrDefault()?.SendStatus ?? "") == (r.IntStatus == null || r.IntStatus == PacketSendStatus.All ? (Rows<IntegrationState>(Eq("Kind", "Contract"), Eq("ItemId", c.RecId)).LastOrDefault()?.SendStatus ?? "") : r.IntStatus.ToString())).ToList();
        public Packet GetDayDiscount(int recId) => ById<Packet>(recId);
        public List<CodeDefault> GetDefaultAccTypeTemplates(int roomTypeId) => Rows<CodeDefault>(Eq("Kind", "AccType"), Opt("RoomTypeId", roomTypeId));
        public List<DefaultPeriodTemplate> GetDefaultPeriodTemplates(int seasonId, int kind) => Rows<DefaultPeriodTemplate>(Opt("SeasonId", seasonId));
        public Packet GetEbDiscount(int recId) => ById<Packet>(recId);
        public List<Feature> GetFeatureList() => All<Feature>();
        public List<ForecastReleaseLine> GetForecastRelease(ForecastReleaseRequest r) => Rows<ContractRelease>(In("ContractId", r.Contracts), Period("BeginDate", "EndDate", r.BeginDate, r.EndDate)).Select(x => Copy<ForecastReleaseLine>(x)).ToList();
        /// <summary>The free rooms of the request's hotel and regions (none: all) whose begin falls in its check-in days,
        /// end in its check-out days and record date in its record days, as the stop sale list filters them.</summary>
        public List<FreeRoomInfo> GetFreeRooms(FreeRoomRequest r) => Rows<FreeRoomInfo>(Opt("HotelId", r.HotelId), Dates("BeginDate", r.CheckinDateBegin, r.CheckinDateEnd),
            Dates("EndDate", r.CheckOutDateBegin, r.CheckOutDateEnd), Dates("RecordDate", r.RecordDateBegin, r.RecorDateEnd), HotelInRegions(r.SubRegions, r.Regions, r.MainRegions));
        /// <summary>The row's hotel (HotelId) lies in one of the sub-regions, regions and main regions asked (an empty list asks for all).</summary>
        Cond HotelInRegions(List<int> subRegions, List<int> regions, List<int> mainRegions) => r =>
        {
            var h = ById<Hotel>((long)N(r, "HotelId"));
            bool In(List<int> ids, int id) => ids == null || ids.Count == 0 || ids.Contains(id);
            return In(subRegions, h?.SubRegionId ?? 0) && In(regions, h?.RegionId ?? 0) && In(mainRegions, ById<SubRegion>(h?.SubRegionId ?? 0)?.MainRegionId ?? 0);
        };
        /// <summary>The golf packets as stored, those without periods yet included (the period list gives them their first).</summary>
        public List<Packet> GetGolfPackets() => All<Packet>();
        public Hotel GetHotel(int hotelId) => ById<Hotel>(hotelId);
        public List<HotelAuthorizedOperatorList> GetHotelAuthorizedOperators(int hotelId) => Rows<HotelAuthorizedOperatorList>(Eq("HotelId", hotelId));
        /// <summary>The boards the hotel's (0: every hotel's) contracts of that side price.</summary>
        public List<int> GetHotelBoardCostList(int hotelId, byte buySale) => Rows<Contract>(Opt("HotelId", hotelId), Eq("BuySale", buySale)).SelectMany(c => Rows<BoardCost>(Eq("ContractId", IdOf(c)))).Select(b => (int)N(b, "BoardId")).Distinct().ToList();
        /// <summary>The boards of the hotel's contracts valid on the date.</summary>
        public List<Board> GetHotelBoardList(int hotelId, DateTime date)
        {
            var ids = Rows<Contract>(Eq("HotelId", hotelId), Period("BeginDate", "EndDate", date, date)).SelectMany(c => Rows<BoardCost>(Eq("ContractId", IdOf(c)))).Select(b => N(b, "BoardId")).ToList();
            return Rows<Board>(r => ids.Contains(IdOf(r)));
        }
        public List<HotelCategory> GetHotelCategoryList() => All<HotelCategory>();
        /// <summary>The hotel's contracts of that side (1 sale, 0 buy) as id and remark; only active ones when asked; a market (0 = any).</summary>
        public List<ContractRemarkId> GetHotelContract(int hotelId, int buySale, bool activeOnly, int marketId)
            => Rows<Contract>(Eq("HotelId", hotelId), Eq("BuySale", buySale)).Where(c => marketId <= 0 || Any<ContractMarket>(Eq("ContractId", IdOf(c)), Eq("MarketId", marketId))).Select(c => Copy<ContractRemarkId>(c)).ToList();
        public List<HotelGroup> GetHotelGrouplist() => All<HotelGroup>();
        /// <summary>The hotels, each with its region (Region1) as stored.</summary>
        /// <summary>The hotels with their region and the agency they are contracted through (the company, whose local currency the parameters hold).</summary>
        public List<Hotel> GetHotellist() { var regions = All<Region>(); var local = One<Parameter>()?.LocalCurrId ?? 0; return All<Hotel>().Select(h => { h.Region1 = regions.FirstOrDefault(r => r.RecId == h.RegionId) ?? h.Region1; h.Agency = new Agency { LocalCurrency = local }; return h; }).ToList(); }
        /// <summary>The package prices of the stay: each priced room of the stay search (its contract, in its currency) with
        /// the flights from the departure to the arrival airport on the begin date and back on the end date whose
        /// contracts have seats for the party, priced as GetFlightPrices prices them (seats, markup and the insurance they
        /// offer). The cheapest pair of flights makes the package price (CurrencyPrice); each other pair is an alternative
        /// flight with its own package price. A stay with no such flight is offered without one.</summary>
        public List<HotelPriceItem> GetHotelPackagePrices(FligtPriceRequest r)
        {
            double Sale(FlightPriceList p) => p == null ? 0 : p.ArrivalPrice + p.FlightMarkupPrice;
            // a pair's flight and insurance price; the insurance is the one its flight prices offer
            double Flights((FlightLeg there, FlightLeg back) x) => Sale(x.there.Price) + Sale(x.back.Price) + ((x.there.Price ?? x.back.Price) is FlightPriceList i ? i.InsurancePrice + i.InsuranceMarkupPrice : 0);
            var pairs = PackageLegs(r, r.DepartureId, r.ArrivalId, r.BeginDate).DefaultIfEmpty(new FlightLeg())
                .SelectMany(there => PackageLegs(r, r.ArrivalId, r.DepartureId, r.EndDate).DefaultIfEmpty(new FlightLeg()).Select(back => (there, back))).OrderBy(Flights).ToList();
            return HotelPrices(StayRequest(r)).Select(p =>
            {
                var hotel = ById<Hotel>(p.HotelId);
                var board = ById<Board>(p.BoardId);
                var (there, back) = pairs[0];
                var insurance = there.Price ?? back.Price;
                double stay = p.Price ?? 0;
                return new HotelPriceItem
                {
                    HotelId = p.HotelId, HotelRoomTypeId = p.HotelRoomTypeId ?? 0, BoardId = p.BoardId, ContractId = p.Detail?.FirstOrDefault()?.ContractId ?? 0, CurrencyId = p.CurrencyId,
                    HotelName = hotel?.HotelName, RegionName = ById<Region>(hotel?.RegionId ?? 0)?.RegionName, BoardName = board?.Remark ?? board?.Code,
                    RoomTypeName = ById<HotelRoomType>(p.HotelRoomTypeId ?? 0)?.Remark ?? ById<RoomType>(ById<HotelRoomType>(p.HotelRoomTypeId ?? 0)?.RoomTypeId ?? 0)?.Remark,
                    HotelPrice = stay,
                    DepartureFlightNumber = there.Flight?.FlightCode, FlightDeparturePrice = there.Price?.ArrivalPrice ?? 0, FlightDepartureMarkup = there.Price?.FlightMarkupPrice ?? 0,
                    ReturnFlightNumber = back.Flight?.FlightCode, FlightReturnPrice = back.Price?.ArrivalPrice ?? 0, FlightReturnMarkup = back.Price?.FlightMarkupPrice ?? 0,
                    FlightInsurancePrice = insurance?.InsurancePrice ?? 0, FlightInMarkupPrice = insurance?.InsuranceMarkupPrice ?? 0,
                    CurrencyPrice = (decimal)(stay + Flights(pairs[0])),
                    Flight = new Flight { Departure = there.Flight?.FlightCode, Return = back.Flight?.FlightCode, InsuranceId = insurance?.InsuranceId ?? 0 },
                    AlternativeFlights = pairs.Skip(1).Select(x => new AlternativeFlight { Departure = x.there.Flight?.FlightCode, Return = x.back.Flight?.FlightCode, PackagePrice = (decimal)(stay + Flights(x)) }).ToList(),
                };
            }).ToList();
        }
        public List<Packet> GetHotelPackets(int hotelId, List<int> operatorIds, List<int> packetIds, int buySale) => Rows<Packet>(Eq("HotelId", hotelId), Eq("BuySale", buySale), In("RecId", packetIds)).Where(p => operatorIds == null || operatorIds.Count == 0 || Any<PacketOperatorList>(Eq("PacketId", IdOf(p)), In("OperatorId", operatorIds))).ToList();
        public List<PriceList> GetHotelPrices(SearchHotelsRequest srch) => HotelPrices(srch);
        /// <summary>The hotel's room types (ids) that its contracts for the operator (or naming no operator) price.</summary>
        public List<int> GetHotelRoomTypeId(string operatorId, string hotelId)
        {
            int op = int.TryParse(operatorId, out var o) ? o : 0;
            return Rows<Contract>(Eq("HotelId", hotelId)).Where(c => op <= 0 || !Any<ContractOperatorList>(Eq("ContractId", c.RecId)) || Any<ContractOperatorList>(Eq("ContractId", c.RecId), Eq("OperatorId", op)))
                .SelectMany(c => Rows<ContractRoomType>(Eq("ContractId", c.RecId))).Select(t => t.HotelRoomTypeId ?? 0).Where(t => t > 0).Distinct().ToList();
        }
        /// <summary>The hotel's room types, each with its room type (whose code the golf card shows as a game type).</summary>
        public List<HotelRoomType> GetHotelRoomTypelist(int hotelId) => GetHotelRoomTypelistAll(new List<int?> { hotelId });
        public List<HotelRoomType> GetHotelRoomTypelistAll(List<int?> hotelIds) => Rows<HotelRoomType>(In("HotelId", hotelIds)).Select(r => { r.RoomType = ById<RoomType>(r.RoomTypeId ?? 0) ?? r.RoomType; return r; }).ToList();
        public void GetHotelRoomTypelistAsync(int hotelId, Action<List<HotelRoomType>> callback) => Async(() => GetHotelRoomTypelist(hotelId), callback);
        public List<HotelRoomType> GetHotelRoomTypes(List<int> hotelIds) => Rows<HotelRoomType>(In("HotelId", hotelIds));
        public List<HotelRoomType> GetHotelRoomTypesWithoudRoom() => Rows<HotelRoomType>(Eq("HotelId", 0));
        public List<Hotel> GetHotelsWithRoom() => All<Hotel>().Where(h => Any<HotelRoomType>(Eq("HotelId", IdOf(h)))).ToList();
        /// <summary>The ids of the hotel-information notices already saved as stop sales (SaleInformationId set), of
        /// the hotels that the filter's hotel-information id names when it names one.</summary>
        public List<int> GetImportesStopSaleFromHotelInformation(InformationFilterForStopSales f) => Rows<ResStopSale>(Where<ResStopSale>(s => f.HotelId == null || All<Hotel>().Any(h => h.HotelInformationId == f.HotelId && IdOf(h) == s.HotelId)))
            .Where(s => s.SaleInformationId > 0).Select(s => (int)s.SaleInformationId).Distinct().ToList();
        /// <summary>The kick-back packet of the contract valid for the sale and check-in dates.</summary>
        public Packet GetKBPacketByContractId(int contractId, DateTime saleDate, DateTime checkinDate) => Row<Packet>(Eq("ContractId", contractId), Eq("PacketType", KickBackPacket), Period("SalesDateBegin", "SalesDateEnd", saleDate, saleDate), Period("StayDateBegin", "StayDateEnd", checkinDate, checkinDate));
        /// <summary>The operator's next stop-sale number: the number of its stored stop sales plus one.</summary>
        public string GetLastStopNumberByOperator(int operatorId) => (Rows<ResStopSale>(Where<ResStopSale>(s => StopOperators(s).Contains(operatorId))).Count + 1).ToString();
        public List<MainClass> GetMainClasses(MainClassFilter f) => Rows<MainClass>(Opt("ClassType", N(f, "ClassType")));
        public List<Packet> GetMainPacketElements(int mainPacketId) => Rows<Packet>(Eq("MainPacketId", mainPacketId));
        public List<int> GetMainPacketItems(int mainPacketId) => Rows<Packet>(Eq("MainPacketId", mainPacketId)).Select(p => (int)IdOf(p)).ToList();
        public List<BuyPacketInfo> GetMainPackets(List<int> hotelIds, List<int> operatorIds, int currencyId, int seasonId, int buySale) => Rows<Packet>(Where<Packet>(p => p.IsManinPacket == true), In("HotelId", hotelIds), Opt("CurrencyId", currencyId), Opt("SeasonId", seasonId), Eq("BuySale", buySale)).Select(p => Copy<BuyPacketInfo>(p)).ToList();
        /// <summary>The operators' codes as the agency codes of the reservation system (Nucleus), joined in Message.</summary>
        public returnMessage GetNucleusAgencyCodes() => Ok(0, string.Join(",", All<Operator>().Select(o => S(o, "OperatorCode")).Where(s => s.Length > 0)));
        public Operator GetOperator(int recId) => ById<Operator>(recId);
        /// <summary>The room types of the contract (or of the hotel's contracts for the operators) on the date.</summary>
        public List<HotelRoomType> GetOperatorHotelRoomList(List<int> operators, int contractId, DateTime date)
        {
            var ids = Rows<ContractRoomType>(Eq("ContractId", contractId)).Select(r => N(r, "HotelRoomTypeId")).ToList();
            return Rows<HotelRoomType>(r => ids.Contains(IdOf(r)));
        }
        public List<Operator> GetOperatorlist() => All<Operator>();
        public OperatorLogo GetOperatorLogo(int operatorId) => Row<OperatorLogo>(Eq("OperatorId", operatorId));
        public List<string> GetOperatorMailAddress(int operatorId) => Rows<OperatorEmail>(Eq("OperatorId", operatorId)).Select(e => S(e, "Email")).Where(s => s.Length > 0).ToList();
        public List<OperatorPriceGroup> GetOperatorPriceGroupList() => All<OperatorPriceGroup>();
        public Packet GetOtherDiscount(int recId) => ById<Packet>(recId);
        public Packet GetPacket(int recId) => ById<Packet>(recId);
        public Packet GetPacketBySourceId(int sourceId) => Row<Packet>(Eq("SourceId", sourceId));
        public List<PacketsCombination> GetPacketCombinations(int packetId) => ById<Packet>(packetId)?.PacketsCombinations ?? new List<PacketsCombination>();
        /// <summary>The contract of the request's hotel and currency whose stay period overlaps the request's stay.</summary>
        public Contract GetPacketContract(PacketContractRequest r) => Row<Contract>(Eq("HotelId", r.HotelId), Opt("CurrencyId", r.CurrencyId), Period("StayDateBegin", "StayDateEnd", r.BeginStayDate, r.EndStayDate));
        public List<Packet> GetPacketForMainPacket(int mainPacketId) => Rows<Packet>(Eq("MainPacketId", mainPacketId));
        public List<int> GetPacketIdListForImportCombination(int packetId) => (ById<Packet>(packetId)?.PacketsCombinations ?? new List<PacketsCombination>()).Select(c => c.OtherPacketId ?? 0).ToList();
        public List<Combination> GetPacketInfoForPriceList(List<int> packetIds) => Rows<Packet>(IdIn(packetIds)).Select(p => Copy<Combination>(p)).ToList();
        /// <summary>The packets of the request's hotel, contract and season (0: any), only active ones when asked, of its operators when it names any.</summary>
        public List<BuyPacketInfo> GetPacketList(PacketRequest r) => Rows<Packet>(Opt("HotelId", N(r, "HotelId")), Opt("ContractId", N(r, "ContractId")), Opt("SeasonId", N(r, "SeasonId")), r.IsActive ? Active() : x => true)
            .Where(p => r.Operators == null || r.Operators.Count == 0 || Any<PacketOperatorList>(Eq("PacketId", IdOf(p)), In("OperatorId", r.Operators))).Select(p => Copy<BuyPacketInfo>(p)).ToList();
        public List<PacketMarket> GetPacketMarkets(int packetId) => Rows<PacketMarket>(Eq("PacketId", packetId));
        public List<PackettOperatorDif> GetPacketOperatorDif(int packetId) => Rows<PackettOperatorDif>(Eq("PacketId", packetId));
        public List<PacketOperatorGroup> GetPacketOperatorGroups(int packetId) => Rows<PacketOperatorGroup>(Eq("PacketId", packetId));
        public List<int> GetPacketOperatorList(int packetId, List<int> operatorIds) => Rows<PacketOperatorList>(Eq("PacketId", packetId), In("OperatorId", operatorIds)).Select(o => (int)N(o, "OperatorId")).ToList();
        public List<PacketOperator> GetPacketOperators(int packetId) => Rows<PacketOperator>(Eq("PacketId", packetId));
        public byte GetPacketRoundType(int packetId) => (byte)N(ById<Packet>(packetId) ?? new Packet(), "RoundType");
        public List<PacketsOrder> GetPacketsOrdersForContract(int contractId) => Rows<PacketsOrder>(Eq("ContractId", contractId));
        public List<PacketSpoRoomType> GetPacketSpoRoomType(int packetId) => WithHotelRoomTypes(Rows<PacketSpoRoomType>(Eq("PacketId", packetId)));
        public List<QuotaControlObject> GetQuotaControlList(DateTime begin, DateTime end, int operatorId, int hotelId, string balloon, string roomType, int roomTypeId) => QuotaReport(begin, end, operatorId, hotelId, roomTypeId);
        /// <summary>The hotel-information service's stop/free-sale notices (kept in the store as that service's
        /// stand-in) whose begin and end fall in the filter's ranges, of its hotel (the service's own hotel id, as
        /// the screen's hotel lookup gives it) and kind when given.</summary>
        public List<SaleInfo> GetSaleFromHotelInformation(string authorizationToken, InformationFilterForStopSales f)
        {
            return All<SaleInfo>().Where(n => (!f.HotelId.HasValue || n.Hotel?.Id == f.HotelId) && (f.Type == 0 || n.Type == f.Type)
                && n.BeginDate >= f.FirstBeginDate && n.BeginDate <= f.LastBeginDate && n.EndDate >= f.FirstEndDate && n.EndDate <= f.LastEndDate).ToList();
        }
        /// <summary>The hotels that carry SIN data (stored through UpdateHotelSin).</summary>
        public List<Hotel> GetSinHotelList() => All<Hotel>().Where(h => new System.Collections.IList[] { h.SINHotelBillingInformations, h.SINHotelConditions, h.SINHotelDescriptions, h.SINHotelFeatures,
            h.SINHotelGeneralInformations, h.SINPhotoes, h.SINRoomTypes }.Any(l => l != null && l.Count > 0)).ToList();
        public Packet GetSpo(int recId)
        {
            var spo = ById<Packet>(recId);
            if (spo != null) WithHotelRoomTypes(spo.PacketSpoRoomTypes);
            return spo;
        }
        public PacketAccommodationType GetSpoAccommodationType(int recId) => ById<PacketAccommodationType>(recId);
        public ResStopSale GetStopSale(int recId) => ById<ResStopSale>(recId);
        /// <summary>The stop sales of the hotels in the dates for the operators: one row for each of its operators and rooms (a stop
        /// sale naming no operator or room closes those asked), with the room's pax (Accommodation) and their names.</summary>
        public List<StopSaleByDate> GetStopsaleByPeriod(List<int> operatorIds, List<int> hotelIds, List<int> roomTypeIds, DateTime begin, DateTime end) => Rows<ResStopSale>(Where<ResStopSale>(s => operatorIds == null || operatorIds.Count == 0 || StopOperators(s).Count == 0 || StopOperators(s).Any(operatorIds.Contains)), In("HotelId", hotelIds), Period("BeginDate", "EndDate", begin, end))
            .SelectMany(s => (StopOperators(s).Count > 0 ? StopOperators(s) : operatorIds ?? new List<int>()).DefaultIfEmpty(0)
                .SelectMany(op => ((s.StopSaleRooms?.Count ?? 0) > 0 ? s.StopSaleRooms : (roomTypeIds ?? new List<int>()).Select(r => new StopSaleRoom { RoomTypeId = r }).ToList()).DefaultIfEmpty(new StopSaleRoom())
                    .Select(room =>
                    {
                        var row = Copy<StopSaleByDate>(s);
                        (row.OperatorId, row.RoomTypeId, row.Accommodation, row.AccommodationRemark) = (op, room.RoomTypeId ?? 0, room.Accommodation, room.AccommodationRemark);
                        return row;
                    }))).ToList();
        public ResStopSale GetStopSaleBySourceId(int sourceId) => Row<ResStopSale>(Eq("SourceId", sourceId));
        public List<StopSaleInfo> GetStopSaleListContract(StopSaleRequest r) => GetAllStopSaleByOperatorContractService(r).Select(StopSaleListRow).ToList();
        public List<StopSaleInfo> GetStopSaleListImport(StopSaleRequest r) => GetAllStopSaleByOperatorContractService(r).Where(s => N(s, "SourceId") == 0).Select(StopSaleListRow).ToList();
        /// <summary>A stop sale as the stop-sale lists show it: Rooms holds the occupancies its rooms close (their
        /// accommodation remarks joined by ","), "All" when none of its rooms limits them, as the stop-sale export reads it.</summary>
        StopSaleInfo StopSaleListRow(ResStopSale s)
        {
            var row = Copy<StopSaleInfo>(s);
            var closed = (s.StopSaleRooms ?? new List<StopSaleRoom>()).Select(r => r.AccommodationRemark).Where(a => !string.IsNullOrEmpty(a)).Distinct().ToList();
            row.Rooms = closed.Count == 0 ? "All" : string.Join(",", closed);
            return row;
        }
        public List<int> GetStopSaleOperatorByToday(DateTime date) => Rows<ResStopSale>(Dates("DeclareDate", date, date)).SelectMany(StopOperators).Distinct().ToList();
        public List<ResStopSale> GetStopSaleTodayByOperator(StopSaleRequest r) => Rows<ResStopSale>(StopOfOperator(r.OperatorId), Dates("DeclareDate", DateTime.Today, DateTime.Today));
        /// <summary>The requests for more rooms of the operator's hotel over the quota days asked; only the waiting ones when asked.</summary>
        public List<TempQuota> GetTempQuotaList(TempQuotaRequest r) => QuotaRequests(r.QuotaDateBegin.Year > 1900 ? r.QuotaDateBegin : DateTime.Today, r.QuotaDateEnd.Year > 1900 ? r.QuotaDateEnd : DateTime.Today, r.OperatorId, r.HotelId).Where(q => !r.OnlyWaiting || !q.Confirmed).ToList();
        public List<string> GetTuiOperators() => Rows<Operator>(Like("Name", "TUI")).Select(o => S(o, "Code")).ToList();
        /// <summary>Stores an imported contract (its rows with it) and answers with its id.</summary>
        public returnMessage ImportContract(Contract newContract) => Put(newContract);
        public returnMessage IsHaveContractRoomType(int hotelRoomTypeId) => Any<ContractRoomType>(Eq("HotelRoomTypeId", hotelRoomTypeId)) ? Fail("Oda tipi kontratlarda kullanılıyor", 1) : Ok();
        public bool IsPacketUseReservation(int packetId) => Any<ResDailyDetail>(Eq("PacketId", packetId));
        public bool isUsingHotel(int hotelId) => Any<Contract>(Eq("HotelId", hotelId)) || Any<ReservationDetail>(Eq("HotelId", hotelId));
        /// <summary>Adds the packet to the hotel's packet order list at its position.</summary>
        public returnMessage PacketOrdersAdd(int hotelId, short buySale, int packetId, int extra, short condition)
        {
            var packet = ById<Packet>(packetId);
            return Put(new PacketsOrder
            {
                HotelId = hotelId, BuySale = buySale, PacketId = packetId, ContractId = packet?.ContractId ?? 0, Extra = extra, Condition = condition,
                OrderNo = Count<PacketsOrder>(Eq("HotelId", hotelId), Eq("BuySale", buySale)) + 1,
            });
        }
        /// <summary>The release days of the contract room for the stay (the largest that applies).</summary>
        public int ReleaseAny(DateTime checkIn, DateTime checkOut, int roomTypeId, int contractId) => (int)Rows<ContractRelease>(Eq("ContractId", contractId), Period("BeginDate", "EndDate", checkIn, checkOut)).Select(r => (int)(r.DayNumber ?? 0)).DefaultIfEmpty(0).Max();
        /// <summary>The hotel's room type of a general room type; a new one is stored when the hotel has none yet.</summary>
        public HotelRoomType ReturnHotelRoomType(int roomTypeId, int hotelId)
        {
            var r = Row<HotelRoomType>(Eq("HotelId", hotelId), Eq("RoomTypeId", roomTypeId));
            if (r != null)
                return r;
            r = new HotelRoomType();
            Set(r, "HotelId", hotelId);
            Set(r, "RoomTypeId", roomTypeId);
            return Save(r);
        }
        public List<PriceList> SearchDynamicPackage(FligtPriceRequest request) => HotelPrices(StayRequest(request));
        public Task<List<PriceList>> SearchHotelByObject(SearchHotelsRequest filter) => Run(() => HotelPrices(filter));
        /// <summary>Replaces the contract's packet order list.</summary>
        public returnMessage SetPacketsOrdersForContract(int contractId, List<PacketsOrder> orders)
        {
            Remove<PacketsOrder>(r => N(r, "ContractId") == contractId);
            foreach (var o in orders ?? new List<PacketsOrder>())
            {
                Entity.SetId(o, 0);
                Set(o, "ContractId", contractId);
            }
            return PutAll(orders ?? new List<PacketsOrder>());
        }
        /// <summary>The first stop sale that closes the stay for the operator, hotel, room and accommodation; null when it is open.</summary>
        public StopSaleByDate StopSaleAny(int operatorId, int hotelId, DateTime begin, DateTime end, int roomTypeId, int accommodationTypeId, int boardId, int marketId)
            => StopSalesFor(hotelId, begin, end, operatorId, new List<int> { roomTypeId }, boardId > 0 ? new List<int> { boardId } : null, 0).Select(s => Copy<StopSaleByDate>(s)).FirstOrDefault();
        /// <summary>True when a balloon (partial) stop sale of the hotel covers the dates for the operators and rooms.</summary>
        public bool StopSaleHaveBallon(int hotelId, DateTime begin, DateTime end, List<int> operatorIds, List<int> roomTypeIds, int recId)
            => StopSalesFor(hotelId, begin, end, 0, roomTypeIds, null, 1).Any(s => IdOf(s) != recId);
        public returnMessage updateAccommodationType(AccommodationType accType) => Put(accType);
        public void updateAccommodationTypeListWithReturnAsync(List<AccommodationType> accTypes, Action<List<AccommodationType>> callback) => Async(() => SaveAll(accTypes), callback);
        /// <summary>Replaces the packet's combinations.</summary>
        /// <summary>Replaces the packet's combinations: each row names the packet (OtherPacketId, as the
        /// callers fill it) and the other packet it combines with (PacketId).</summary>
        public returnMessage UpdateCombineList(List<Combination> combinations, int packetId, int buySale, int hotelId)
            => Edit<Packet>(IdIs(packetId), p => p.PacketsCombinations = (combinations ?? new List<Combination>())
                .Select(c => new PacketsCombination { OtherPacketId = c.PacketId == packetId ? c.OtherPacketId : c.PacketId }).ToList()).Count > 0 ? Ok(packetId) : Fail("Paket bulunamadı", 1);
        /// <summary>Stores the contract card (a new RecId when it is 0).</summary>
        public returnMessage UpdateContract(Contract contract) => Put(contract);
        public returnMessage updateContractPeriod(ContractPeriod oPeriod) => Put(oPeriod);
        public void updateContractRoomTypeAsync(List<ContractRoomType> roomTypes, Action<List<ContractRoomType>> callback) => Async(() => SaveAll(roomTypes), callback);
        /// <summary>Stores the hotel; its region ids (RegionId, SubRegionId), which the hotel lists are read by, come from
        /// the region the card sets (Region).</summary>
        public returnMessage UpdateHotel(Hotel hotel)
        {
            var region = hotel == null ? null : ById<Region>(hotel.Region);
            if (region != null) { hotel = Copy<Hotel>(hotel); hotel.RegionId = region.RecId; hotel.SubRegionId = region.SubRegionId; }
            return Put(hotel);
        }
        public void UpdateHotelAsync(Hotel hotel, Action<returnMessage> callback) => Async(() => UpdateHotel(hotel), callback);
        public returnMessage UpdateHotelRoomType(HotelRoomType roomType) => Put(roomType);
        public returnMessage UpdateHotelSin(Hotel hotel) => Put(hotel);
        /// <summary>Marks stop-sale salable rooms sent to the channel (1) or open for free sale (2).</summary>
        public void UpdateNucleusSalableRoom(List<int> ids, bool p2, int state) => Edit<StopSaleSalableRoom>(IdIn(ids), r => r.NucleusStatus = state);
        public returnMessage UpdateOperator(Operator op) => Put(op);
        public void UpdateOperatorAsync(Operator op, Action<returnMessage> callback) => Async(() => UpdateOperator(op), callback);
        /// <summary>Stores the operator's logo; a logo sent as deleted is removed.</summary>
        public returnMessage UpdateOperatorLogo(OperatorLogo logo) => Entity.IsDeleted(logo) ? DelWhere<OperatorLogo>(Eq("OperatorId", N(logo, "OperatorId")))
            : Upsert<OperatorLogo>(Eq("OperatorId", N(logo, "OperatorId")), l => Set(l, "Logo", V(logo, "Logo")), logo);
        public returnMessage UpdatePacket(Packet packet) => Put(packet);
        public void UpdatePacketAsync(Packet packet, Action<returnMessage> callback) => Async(() => UpdatePacket(packet), callback);
        /// <summary>Replaces the packet's combinations (PacketsCombinations) with the other packets.</summary>
        public returnMessage UpdatePacketCombinationForImport(int packetId, List<int> packetIds)
            => Edit<Packet>(IdIs(packetId), p => p.PacketsCombinations = (packetIds ?? new List<int>()).Select(id => new PacketsCombination { OtherPacketId = id }).ToList()).Count > 0 ? Ok(packetId) : Fail("Paket bulunamadı", 1);
        public void UpdatePacketLogUser(int packetId) => Edit<Packet>(IdIs(packetId), p => { Set(p, "UpdateUser", UserName); Set(p, "UpdateDate", DateTime.Now); });
        public void UpdatePacketMailStatus(List<int> packetIds) => Edit<Packet>(IdIn(packetIds), p => p.SendSpoMail = true);
        /// <summary>Gives the packet the contract's operators.</summary>
        public returnMessage UpdatePacketOperatorFromContract(int contractId, int packetId)
        {
            Remove<PacketOperatorList>(r => N(r, "PacketId") == packetId);
            return PutAll(Rows<ContractOperatorList>(Eq("ContractId", contractId)).Select(o => { var p = new PacketOperatorList(); Set(p, "PacketId", packetId); Set(p, "OperatorId", N(o, "OperatorId")); return p; }));
        }
        public returnMessage UpdatePacketValidDate(PacketValidDateObject pv) => SetWhere<Packet>(IdIn(pv.PacketIds), (pv.isBeginDate ? "SalesDateBegin" : "SalesDateEnd", pv.ValidDate));
        public returnMessage UpdateQuotaBlokade(List<QuotaOpenSaleObject> rows) => PutAll(rows);
        /// <summary>Stores the quota days opened for sale, apart from the blockades (UpdateQuotaBlokade).</summary>
        public returnMessage UpdateQuotaOpenSale(List<QuotaOpenSaleObject> rows) => PutAll(rows.Select(r => Copy<QuotaOpenedDay>(r)));
        public returnMessage updateSpoAccommodationType(PacketAccommodationType nw) => Put(nw);
        public void updateSpoAccommodationTypeListWithReturnAsync(List<PacketAccommodationType> list, Action<List<PacketAccommodationType>> callback) => Async(() => SaveAll(list), callback);
        public void UpdateSpoNumber(int operatorId, string spoTrackingNumber) => Edit<Operator>(IdIs(operatorId), o => Set(o, "SpoTrackingNumber", spoTrackingNumber));
        public returnMessage updateSpoPeriod(PacketPeriod period) => Put(period);
        public void updateSpoRoomTypeAsync(updateSpoRoomTypeRequest r, Action<List<PacketSpoRoomType>> callback) => Async(() => SaveSpoRoomTypes(r), callback);
        /// <summary>Stores the stop sale, stamped with the time it is stored at (SaveDate) where it brings none.</summary>
        public returnMessage UpdateStopSale(ResStopSale model)
        {
            model.SaveDate = model.SaveDate ?? DateTime.Now;
            return Put(model);
        }
        /// <summary>Stores the stop sale that the reservation request asks for on its hotel, rooms and dates.</summary>
        public returnMessage UpdateStopSaleRoom(ReservationStopSaleRequest r) => Put(Copy<ResStopSale>(r));
        public returnMessage UpdateStopSaleSalableRoom(StopSaleSalableRoom ssr) => Put(ssr);
        /// <summary>Closes the salable rooms of the hotel's operator and rooms from the dates on.</summary>
        public void UpdateStopSaleSalableRoomAfterStop(DateTime begin, DateTime end, int hotelId, int operatorId, List<int> roomTypeIds)
            => Edit<StopSaleSalableRoom>(Eq("HotelId", hotelId), Opt("OperatorId", operatorId), In("RoomTypeId", roomTypeIds), Dates("SoldDate", begin, end), r => r.SalableRoom = 0);
        /// <summary>The contract's base price rows of the filter's room, pax and days (the buy contract, or the sale one when BuySale is 1): per day the period's base price, the accommodation's multiplier and value, the price stored for them (RP) and the contract's rounding.</summary>
        public List<ContractAnalyseBasePrice> GetContractAnalyseBasePrices(ContractAnalyseDataFilter f)
        {
            var c = ById<Contract>(f.BuySale == 1 ? f.SaleContractId : f.BuyContractId);
            var rows = new List<ContractAnalyseBasePrice>();
            if (c == null) return rows;
            var board = Rows<BoardCost>(Eq("ContractId", c.RecId)).Where(b => f.BoardId <= 0 || b.BoardId == f.BoardId).OrderByDescending(b => b.MainBoard).FirstOrDefault();
            foreach (var room in Rows<ContractRoomType>(Eq("ContractId", c.RecId), Opt("HotelRoomTypeId", f.RoomTypeId)))
                foreach (var acc in (room.AccommodationTypes ?? new List<AccommodationType>()).Where(a => (f.Adult <= 0 || a.Adult == f.Adult) && (a.Child ?? 0) == f.Child))
                    for (var day = f.BeginDate.Date; day <= f.EndDate.Date; day = day.AddDays(1))
                    {
                        var d = day;
                        var period = (room.ContractPeriods ?? new List<ContractPeriod>()).FirstOrDefault(x => In(d, x.BeginDate, x.EndDate));
                        if (period == null) continue;
                        var stored = (acc.ContractRoomPrices ?? new List<ContractRoomPrice>()).FirstOrDefault(x => x.ContractPeriodId == period.RecId);
                        rows.Add(new ContractAnalyseBasePrice
                        {
                            Date = d, BasicRoomPrice = period.BasicRoomPrice ?? 0, Multiplier = acc.Multiplier ?? 0, Value = acc.Value, RoomPriceRP = stored?.RoomPrice ?? 0, ValueRP = stored?.Value,
                            RoundType = c.RoundType, BoardId = board?.BoardId ?? f.BoardId, MainBoard = board?.MainBoard ?? false, CurrencyId = c.CurrencyId ?? 0,
                        });
                    }
            return rows;
        }
        /// <summary>The analysis of the filter's contract (the buy one unless only sale is asked) and room over its days: per day
        /// the contract's quota of the room (QuotaList, its free rooms left to the screen) and the rooms sold (SoldList); the
        /// reservations on the contract checking in (gross: sale amount, net: buy amount); the hotel's stop and free-sale days.</summary>
        public ContractAnalyseData GetContractAnalyseData(ContractAnalyseDataFilter f)
        {
            var contract = ById<Contract>(f.SelectedBuySale == 1 ? f.SaleContractId : f.BuyContractId);
            var data = new ContractAnalyseData { Stops = new List<StopSaleByDate>(), FreeStops = new List<StopSaleByDate>() };
            if (contract == null)
            {
                data.ErrorMessage = "Kontrat bulunamadı";
                data.QuotaList = new List<ContractAnalyseQuota>(); data.SoldList = new List<ContractAnalyseSold>(); data.Reservations = new List<ContractAnalyseReservation>();
                return data;
            }
            var quotas = Rows<ContractQuota>(Eq("ContractId", contract.RecId)).Where(q => QuotaHasRoom(q, f.RoomTypeId)).ToList();
            var quotaList = new List<ContractAnalyseQuota>();
            var soldList = new List<ContractAnalyseSold>();
            for (var day = f.BeginDate.Date; day <= f.EndDate.Date; day = day.AddDays(1))
            {
                var d = day;
                quotaList.Add(new ContractAnalyseQuota { Date = d, QuotaDate = d, QuotaRoom = quotas.Where(q => In(d, q.BeginDate, q.EndDate)).Sum(q => q.Quota ?? 0) });
                soldList.Add(new ContractAnalyseSold { Date = d, Std = d, StayDate = d, SoldRoom = (int)RoomsSold(contract.HotelId ?? 0, f.RoomTypeId, d, 0) });
                foreach (var stop in StopSalesFor(contract.HotelId ?? 0, d, d, 0, f.RoomTypeId > 0 ? new List<int> { f.RoomTypeId } : null, null, 0))
                    data.Stops.Add(new StopSaleByDate { Date = d, BeginDate = stop.BeginDate ?? d, EndDate = stop.EndDate ?? d, HotelId = contract.HotelId, RoomTypeId = f.RoomTypeId });
                if (Any<StopSaleSalableRoom>(Eq("HotelId", contract.HotelId ?? 0), Opt("RoomTypeId", f.RoomTypeId), Dates("SoldDate", d, d), Where<StopSaleSalableRoom>(x => x.FreeSale)))
                    data.FreeStops.Add(new StopSaleByDate { Date = d, BeginDate = d, EndDate = d, HotelId = contract.HotelId, RoomTypeId = f.RoomTypeId });
            }
            data.QuotaList = quotaList;
            data.SoldList = soldList;
            data.Reservations = Rows<ReservationDetail>(Eq(contract.BuySale == 1 ? "SaleContractId" : "ContractId", contract.RecId), Opt("RoomTypeId", f.RoomTypeId), Dates("CheckinDate", f.BeginDate, f.EndDate), Not(Eq("Status", ResCancelled)))
                .Select(r => new ContractAnalyseReservation { CheckIn = r.CheckinDate ?? f.BeginDate, GrossTotal = r.Amount ?? 0, NetTotal = r.BuyAmount ?? 0 }).ToList();
            return data;
        }
        public List<PriceList> GetContractAnalyseDiscountedPrices(SearchHotelsRequest request) => HotelPrices(request);
        /// <summary>The contract's child age rule (how ages are counted).</summary>
        public int? GetContractCalcAge(int contractId) => ById<Contract>(contractId)?.ChildCalc;
        /// <summary>The catalogue entries (ContractCatalog) of the hotel's and season's contracts (0: all) of the side asked
        /// (0 buy, 1 sale, 2 both), of the operator, market and operator group asked (an entry naming none takes any), unused
        /// (IsUsed 0), used (1) or all (2); each with its contract, the names of its codes and the amount of the contract's
        /// stays checking in in its period (their buy amounts on a buy contract, sale amounts on a sale one).</summary>
        public List<ContractCatalogResponse> GetContractCatalogInfo(ContractCatalogRequest r)
        {
            bool Fits(int asked, int given) => asked <= 0 || given <= 0 || asked == given;
            var contracts = Rows<Contract>(Opt("HotelId", N(r, "HotelId")), Opt("SeasonId", N(r, "SeasonId")), r.BuySale < 2 ? Eq("BuySale", (int)r.BuySale) : (Cond)(c => true));
            return contracts.SelectMany(c => Rows<ContractCatalog>(Eq("ContractId", c.RecId)).Where(e => Fits(r.OperatorId, e.OperatorId) && Fits(r.MarketId, e.MarketId)
                && Fits(r.OperatorGroupId, e.GroupId) && (r.IsUsed >= 2 || e.IsUsed == r.IsUsed)).Select(e =>
            {
                var row = Copy<ContractCatalogResponse>(e);
                row.ContractId = c.RecId; row.HotelId = c.HotelId ?? 0; row.BuySale = c.BuySale; row.SeasonId = e.SeasonId ?? c.SeasonId; row.CurrencyId = e.CurrencyId ?? c.CurrencyId;
                row.OperatorRemark = e.OperatorId > 0 ? ById<Operator>(e.OperatorId)?.OperatorName : null;
                row.MarketRemark = e.MarketId > 0 ? ById<Market>(e.MarketId)?.Name : null;
                row.GroupRemark = e.GroupId > 0 ? ById<OperatorPriceGroup>(e.GroupId)?.Remark : null;
                row.ReservationAmount = (decimal)CatalogStays(c.RecId, c.BuySale == 1, row).Sum(d => (c.BuySale == 1 ? d.Amount : d.BuyAmount) ?? 0);
                return row;
            })).ToList();
        }

        /// <summary>The stays of the contract (its buy or sale side) checking in in the catalogue entry's period, of its operator when it names one.</summary>
        List<ReservationDetail> CatalogStays(long contractId, bool sale, ContractCatalogResponse level)
            => Rows<ReservationDetail>(Eq(sale ? "SaleContractId" : "ContractId", contractId), Where<ReservationDetail>(d => In(d.CheckinDate, level.BeginDate, level.EndDate)
                && DetailOperatorIn(level.OperatorId > 0 ? new List<int> { level.OperatorId } : null)(d)));
        /// <summary>The contracts of the side, hotels, currency and season with one of the boards (none: any) whose sale dates
        /// (ContractDate to ContractDateEnd) meet the packet's.</summary>
        public List<Contract> GetContractForPackets(int buySale, List<int> hotels, List<int> owcs, List<int> operatorIds, int currencyId, int seasonId, DateTime saleBegin, DateTime saleEnd)
            => Rows<Contract>(Eq("BuySale", buySale), In("HotelId", hotels), Opt("CurrencyId", currencyId), Opt("SeasonId", seasonId), Period("ContractDate", "ContractDateEnd", saleBegin, saleEnd))
                .Where(c => owcs == null || owcs.Count == 0 || Any<BoardCost>(Eq("ContractId", IdOf(c)), In("BoardId", owcs))).Where(c => operatorIds == null || operatorIds.Count == 0 || Any<ContractOperatorList>(Eq("ContractId", IdOf(c)), In("OperatorId", operatorIds))).ToList();
        /// <summary>The contracts of the side (BuySale: 0 buy, 1 sale) of the hotel that the operator's codes map to (the
        /// caller's cross hotel is our hotel's id) whose stay period meets the stay, of the operator or naming none.</summary>
        public List<int> GetContractId(int buySale, int operatorId, int crossBoardId, int crossHotelId, int crossRoomTypeId, DateTime checkIn, DateTime checkOut, DateTime saleDate)
        {
            return Rows<Contract>(Eq("HotelId", crossHotelId), Eq("BuySale", buySale), Period("StayDateBegin", "StayDateEnd", checkIn, checkOut.AddDays(-1)))
                .Where(c => Any<ContractOperatorList>(Eq("ContractId", IdOf(c)), Eq("OperatorId", operatorId)) || !Any<ContractOperatorList>(Eq("ContractId", IdOf(c)))).Select(c => (int)IdOf(c)).ToList();
        }
        /// <summary>The hotel's contracts of the side valid for the stay and sale date, as id and remark: one row per board
        /// of the contract (its board cost), or one row without a board for a contract that has none.</summary>
        public List<ContractRemarkId> GetContractInfo(DateTime beginDate, DateTime endDate, short buySale, int operatorId, int hotelId, DateTime saleDate, byte quotaType)
            => Rows<Contract>(Eq("HotelId", hotelId), Eq("BuySale", buySale), Period("BeginDate", "EndDate", beginDate, endDate)).Where(c => operatorId <= 0 || !Any<ContractOperatorList>(Eq("ContractId", IdOf(c))) || Any<ContractOperatorList>(Eq("ContractId", IdOf(c)), Eq("OperatorId", operatorId))).OrderBy(IdOf)
                .SelectMany(c =>
                {
                    var boards = Rows<BoardCost>(Eq("ContractId", IdOf(c))).Where(b => (b.BoardId ?? 0) > 0).ToList();
                    if (boards.Count == 0)
                        return new List<ContractRemarkId> { Copy<ContractRemarkId>(c) };
                    return boards.Select(b => { var row = Copy<ContractRemarkId>(c); row.BoardId = b.BoardId.Value; row.BoardCostId = b.RecId; row.BoardCode = ById<Board>(b.BoardId.Value)?.Code; return row; }).ToList();
                }).ToList();
        /// <summary>The stays (not cancelled) of the hotels, rooms, pax and operators in the dates, sold in the sale dates: one row a night
        /// (DefaultDate, check-in to the night before check-out) with its reservation's operator.</summary>
        public List<ForeCastObject> GetForeCastReport(DateTime begin, DateTime end, List<int?> operatorIds, List<int?> hotelRoomTypeIds, List<byte?> adults, List<int?> hotelIds, List<int?> contractIds, bool withOptions, List<int> countries, List<int> cities, DateTime saleBegin, DateTime saleEnd, int option)
            => Rows<ReservationDetail>(In("HotelId", hotelIds), In("RoomTypeId", hotelRoomTypeIds), In("Adult", adults), DetailOperatorIn(operatorIds?.Select(o => o ?? 0)), Period("CheckinDate", "CheckOutDate", begin, end), Dates("SaleDate", saleBegin, saleEnd), Not(Eq("Status", ResCancelled)))
                .SelectMany(d => Enumerable.Range(0, RptNights(d)).Select(night =>
                {
                    var row = Copy<ForeCastObject>(d);
                    row.DefaultDate = d.CheckinDate.Value.Date.AddDays(night);
                    row.OperatorId = ById<Reservation>(d.ReservationId ?? 0)?.OperatorId ?? 0;
                    return row;
                })).ToList();
        /// <summary>The buy contracts of the hotel (sub and main region; 0 = any; the model keeps no hotel group membership) and season in the dates
        /// that name one of the operators asked (forms; none asks for all): per contract and quota period in the dates (the contract's stay where it has none)
        /// its accommodations, operators (those asked, named and as codes), the period's quota and guaranteed rooms.</summary>
        public List<ForeCastInfo> GetForeCasts(DateTime begin, DateTime end, int hotelGroupId, int hotelId, List<int> forms, int subRegionId, int mainRegionId, int seasonId)
            => Rows<Contract>(Opt("HotelId", hotelId), Eq("BuySale", 0), Opt("SeasonId", seasonId), Period("BeginDate", "EndDate", begin, end),
                    HotelInRegions(subRegionId > 0 ? new List<int> { subRegionId } : null, null, mainRegionId > 0 ? new List<int> { mainRegionId } : null))
                .SelectMany(c =>
                {
                    var ops = Rows<ContractOperatorList>(Eq("ContractId", c.RecId)).Select(o => ById<Operator>(o.OperatorId ?? 0)).Where(o => o != null && (forms == null || forms.Count == 0 || forms.Contains(o.RecId))).ToList();
                    if (forms?.Count > 0 && ops.Count == 0) return new List<ForeCastInfo>();
                    var quotas = Rows<ContractQuota>(Eq("ContractId", c.RecId), Period("BeginDate", "EndDate", begin, end));
                    return (quotas.Count > 0 ? quotas : new List<ContractQuota> { new ContractQuota { RecId = c.RecId, BeginDate = c.StayDateBegin, EndDate = c.StayDateEnd } }).Select(q => new ForeCastInfo
                    {
                        RecId = q.RecId, ContractId = c.RecId, HotelID = c.HotelId ?? 0, Contract = c.Remark, BeginDate = q.BeginDate ?? begin, EndDate = q.EndDate ?? end,
                        Accommodations = Rows<ContractRoomType>(Eq("ContractId", c.RecId)).SelectMany(r => (r.AccommodationTypes ?? new List<AccommodationType>())
                            .Select(a => new ForeCastRoom { HotelRoomTypeId = r.HotelRoomTypeId, Adult = (byte)a.Adult })).ToList(),
                        Operators = ops.Select(o => new ForeCastOperator { OperatorId = o.RecId }).ToList(), Operator = string.Join(",", ops.Select(o => o.OperatorCode)),
                        Quota = q.Quota ?? 0, Guaranty = q.Guaranty, QuotaContracts = c.QuotaContractId > 0 ? new List<int> { c.QuotaContractId } : new List<int>(),
                    });
                }).ToList();
        /// <summary>The contract's season prices for the hotel, as hotel price rows.</summary>
        public List<HotelPriceLight> GetSeasonPriceOnMongo(HotelPriceParameter p) => PricesOfContract(p.ContractId).Select(x => Copy<HotelPriceLight>(x)).ToList();
        /// <summary>The special price of a stay: one row a night from check-in to check-out (StayDay from 1), the night's price
        /// in the detail sent (the contract's nightly prices, their contract with it) or else the local amount (a nightly rate),
        /// less the percent of each packet sent whose stay dates hold the night (the first of them its PacketId) and then the
        /// given percent; Price is the stay's total. The packets give no extra nights.</summary>
        public PriceList GetSpecialPrice(DateTime checkIn, DateTime checkOut, double localAmount, List<PriceListDetail> detail, List<int> packetIds, List<short> adultAges, List<short> childAges, int discountPercent)
        {
            var packets = Rows<Packet>(IdIn(packetIds));
            var nights = new List<PriceListDetail>();
            for (var night = checkIn.Date; night < checkOut.Date; night = night.AddDays(1))
            {
                var n = night;
                var sent = (detail ?? new List<PriceListDetail>()).Where(d => d.StayDate.Date == n).ToList();
                var amount = sent.Count > 0 ? (decimal)sent.Sum(d => d.Amount ?? 0) : (decimal)localAmount;
                var applied = packets.Where(p => (p.PacketPercent ?? 0) > 0 && In(n, p.StayDateBegin, p.StayDateEnd)).ToList();
                foreach (var p in applied)
                    amount -= amount * (decimal)p.PacketPercent.Value / 100m;
                amount -= amount * discountPercent / 100m;
                nights.Add(new PriceListDetail { Date = n, StayDate = n, StayDay = nights.Count + 1, Amount = (double)amount, LocalAmount = (double)amount, PacketId = applied.FirstOrDefault()?.RecId, ContractId = sent.FirstOrDefault()?.ContractId ?? 0 });
            }
            var total = nights.Sum(d => (decimal)d.Amount.Value);
            return new PriceList { Price = (double)total, TotalPrice = total, Detail = nights };
        }
        public List<SpoExcelObject> GetSpoExcel(DateTime beginDate, DateTime endDate, List<int> hotelIds, List<int> operatorIds, int seasonId, int currencyId, short buySale, DateTime recBegin, DateTime recEnd, List<int> status, DateTime updateBegin, DateTime updateEnd, List<int> spoIds)
            => SpoExcelRows(beginDate, endDate, hotelIds, operatorIds, seasonId, currencyId, buySale, recBegin, recEnd, updateBegin, updateEnd, spoIds, status);
        public List<int> GetStopSaleOperators(int hotelId, DateTime recordBegin, DateTime recordEnd, DateTime checkinBegin, DateTime checkinEnd, DateTime checkoutBegin, DateTime checkoutEnd, int operatorId, int marketId, int groupId, int p11, int p12, int p13, DateTime begin, DateTime end)
            => Rows<ResStopSale>(Opt("HotelId", hotelId), Dates("DeclareDate", recordBegin, recordEnd), StopOfOperator(operatorId)).SelectMany(StopOperators).Distinct().ToList();
        /// <summary>The stay's prices from the stored contracts of the hotel for the room, board and pax asked (buySale 0 buy, 1 sale; the child ages sent
        /// choose the accommodation), for the operator's contracts, with the packets the stay can use on the side's sale date (buy saleDate, sale saleDate2).</summary>
        public List<PriceList> SearchHotels(int operatorId, int regionId, DateTime checkIn, DateTime checkOut, int hotelId, List<int> stars, double adult, int child, List<int> childAges, bool detail, int roomTypeId, int buySale, int reservationDetailId, DateTime saleDate, int contractId, int saleCurrencyId, int currencyId, List<short> flags, List<int> packetIds, int contractId2, DateTime saleDate2, int p22, int boardId, bool stop, bool release, bool quota, bool p27 = false, int p28 = 0, bool p29 = false, bool p30 = false, bool p31 = false, int agencyId = 0, int userId = 0, int p34 = 0, List<int> p35 = null, bool p36 = false, List<int> p37 = null, List<int> p38 = null, bool p39 = false, int p40 = 0, int p41 = 0, string packetCode = null, string spoCode = null, bool p44 = false, int p45 = 0, int p46 = 0, List<int> marketIds = null, int p48 = 0, bool p49 = false, bool p50 = false, bool p51 = false, bool p52 = false, bool p53 = false, object tPanel = null)
            => StayPrices(hotelId, contractId, roomTypeId, boardId, adult, child, checkIn, checkOut, buySale, operatorId, buySale == 1 ? saleDate2 : saleDate, childAges);
        public List<HotelPriceLight> SearchHotelsMongo(int operatorId, int regionId, DateTime checkIn, DateTime checkOut, int hotelId, List<int> stars, int adult, int child, List<int> childAges, bool detail, int roomTypeId, int buySale, int p13, DateTime saleDate, int contractId, int saleCurrencyId, int currencyId, List<short> p18, List<int> p19, int p20, DateTime saleDate2, int p22, int boardId, bool stop, bool release, bool quota, bool p27, int p28, bool p29, bool p30, bool p31, int agencyId, int userId, int p34, List<int> p35, bool p36, List<int> p37, List<int> p38, bool p39, int p40, int p41, string packetCode, string spoCode, bool p44, int p45, int p46, List<int> marketIds, int p48, bool p49)
            => SearchHotels(operatorId, regionId, checkIn, checkOut, hotelId, stars, adult, child, childAges, detail, roomTypeId, buySale, 0, saleDate, contractId, saleCurrencyId, currencyId, p18, p19, p20, saleDate2, p22, boardId, stop, release, quota).Select(p => Copy<HotelPriceLight>(p)).ToList();
    }
}
