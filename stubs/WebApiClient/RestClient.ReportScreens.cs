// Stand-in for the company's Web API service: the report calls of the report screens,
// each computing its rows from the stored reservations, tickets, transfers, invoices... on the local store.
using System;
using System.Collections.Generic;
using System.Linq;
using BelteTix.Data;
using BelteTix.Framework;

namespace BelteTix.WebApiClient
{
    public partial class RestClient
    {
        // ---- shared pieces of the reports ----

        /// <summary>The names of the stored rows of a kind by their id.</summary>
        Dictionary<int, string> RptNames<T>(Func<T, int> id, Func<T, string> name)
        {
            var names = new Dictionary<int, string>();
            foreach (var row in All<T>())
                names[id(row)] = (name(row) ?? "").Trim();
            return names;
        }

        static string RptName(Dictionary<int, string> names, int? id) => id.HasValue && names.TryGetValue(id.Value, out var n) ? n : "";

        Dictionary<int, string> RptHotels() => RptNames<Hotel>(h => h.RecId, h => h.HotelName);
        Dictionary<int, string> RptOperators() => RptNames<Operator>(o => o.RecId, o => o.OperatorName);
        Dictionary<int, string> RptBoards() => RptNames<Board>(b => b.RecId, b => b.Code);
        Dictionary<int, string> RptRoomTypes()
        {
            var rooms = RptNames<RoomType>(r => r.RecId, r => r.Code);
            return RptNames<HotelRoomType>(r => r.RecId, r => string.IsNullOrWhiteSpace(r.Remark) ? RptName(rooms, r.RoomTypeId) : r.Remark);
        }

        static string RptPerson(Customer c) => c == null ? "" : ((c.Titler ?? "") + " " + (c.FirstName ?? "") + " " + (c.LastName ?? "")).Trim();

        /// <summary>The guests of each reservation detail, by the detail's id.</summary>
        Dictionary<int, List<Customer>> RptGuests()
        {
            var customers = All<Customer>().GroupBy(c => c.RecId).ToDictionary(g => g.Key, g => g.First());
            return All<ReservationDetailCustomer>().Where(c => c.ReservationDetailId.HasValue)
                .GroupBy(c => c.ReservationDetailId.Value)
                .ToDictionary(g => g.Key, g => g.Select(c => c.CustomerId.HasValue && customers.TryGetValue(c.CustomerId.Value, out var cu) ? cu : c.Customer).Where(cu => cu != null).ToList());
        }

        const int RptCancelled = 2;

        /// <summary>The stored reservation details with their reservations: check-in in [begin, end]
        /// (an open bound does not limit), of the hotel and operator when given (0 = all), cancelled
        /// ones only when asked.</summary>
        List<(ReservationDetail d, Reservation r)> RptDetails(DateTime? begin, DateTime? end, int hotelId, int operatorId, bool withCancelled = false)
        {
            var reservations = All<Reservation>().ToDictionary(r => r.RecId);
            return All<ReservationDetail>()
                .Select(d => (d, r: d.ReservationId.HasValue && reservations.TryGetValue(d.ReservationId.Value, out var r) ? r : null))
                .Where(x => withCancelled || x.d.ReservationStatus != RptCancelled)
                .Where(x => In(x.d.CheckinDate, begin, end))
                .Where(x => hotelId <= 0 || x.d.HotelId == hotelId)
                .Where(x => operatorId <= 0 || RptOperatorOf(x.d, x.r) == operatorId)
                .ToList();
        }

        static int RptOperatorOf(ReservationDetail d, Reservation r) => r?.OperatorId ?? d.SaleOperatorId ?? 0;

        /// <summary>The day, or null when none is set (empty or the type's minimum).</summary>
        static DateTime? RptDay(DateTime? d) => d.HasValue && d.Value.Year > 1900 ? d : null;

        static int RptNights(ReservationDetail d) => d.CheckinDate.HasValue && d.CheckOutDate.HasValue ? Math.Max(0, (d.CheckOutDate.Value.Date - d.CheckinDate.Value.Date).Days) : 0;

        // ---- voucher list (_017_HotelVoucherFilter) ----

        /// <summary>The vouchers of the reservation details: of one reservation (and detail, hotel) when
        /// given, else those checking in in the period, of the hotel, operator and voucher asked.</summary>
        public List<HotelVoucherRow> GetHotelVoucherList(int reservationId, int reservationDetailId, int hotelId, int operatorId, DateTime? checkinBegin, DateTime? checkinEnd, string voucher)
        {
            bool one = reservationId > 0 || reservationDetailId > 0;
            var hotels = RptHotels();
            var operators = RptOperators();
            var boards = RptBoards();
            var rooms = RptRoomTypes();
            var guests = RptGuests();
            return RptDetails(one ? null : checkinBegin, one ? null : checkinEnd, hotelId, operatorId)
                .Where(x => reservationId <= 0 || x.d.ReservationId == reservationId)
                .Where(x => reservationDetailId <= 0 || x.d.RecId == reservationDetailId)
                .Where(x => string.IsNullOrWhiteSpace(voucher) || string.Equals((x.r?.Voucher ?? "").Trim(), voucher.Trim(), StringComparison.OrdinalIgnoreCase))
                .OrderBy(x => x.d.CheckinDate).ThenBy(x => x.r?.Voucher)
                .Select(x => new HotelVoucherRow
                {
                    ReservationId = x.d.ReservationId ?? 0,
                    ReservationDetailId = x.d.RecId,
                    Voucher = x.r?.Voucher,
                    OperatorName = RptName(operators, RptOperatorOf(x.d, x.r)),
                    HotelName = RptName(hotels, x.d.HotelId),
                    RoomType = RptName(rooms, x.d.RoomTypeId),
                    Board = RptName(boards, x.d.BoardId),
                    CheckinDate = x.d.CheckinDate,
                    CheckOutDate = x.d.CheckOutDate,
                    Nights = RptNights(x.d),
                    Adult = x.d.Adult ?? 0,
                    Child = x.d.Child ?? 0,
                    Baby = x.d.Baby ?? 0,
                    Guests = string.Join(", ", (guests.TryGetValue(x.d.RecId, out var g) ? g : new List<Customer>()).Select(RptPerson)),
                    Remark = x.d.HotelRemark,
                }).ToList();
        }
        // ---- money ----

        Dictionary<int, string> RptCurrencies() => RptNames<Currency>(c => c.RecId, c => c.CurencyCode);

        /// <summary>The amount in the local currency: times the currency's selling rate of the day (the
        /// latest stored up to it); a base currency, no currency or no stored rate leaves it as it is.</summary>
        decimal RptLocal(decimal amount, int? currencyId, DateTime? date, List<Currency> currencies, List<ExchangeRate> rates)
        {
            if (amount == 0 || !currencyId.HasValue || currencyId.Value <= 0 || currencies.Any(c => c.RecId == currencyId && c.IsBase))
                return amount;
            var day = (date ?? DateTime.Today).Date;
            var rate = rates.Where(r => r.CurrId == currencyId && r.ExchangeDate.Date <= day).OrderByDescending(r => r.ExchangeDate).FirstOrDefault();
            var value = rate == null ? 0 : (decimal)(rate.Selling ?? rate.Buying ?? 0);
            return value > 0 ? Math.Round(amount * value, 2) : amount;
        }

        static decimal RptPercent(decimal part, decimal whole) => whole == 0 ? 0 : Math.Round(part * 100m / whole, 2);

        // ---- priced reservations (_032_InvoiceListWithPrice) ----

        /// <summary>The reservation details checking in in the period that carry a sale or buy price, with
        /// both in the local currency and the profit.</summary>
        public List<ReservationPriceRow> GetReservationPriceList(DateTime begin, DateTime end, int hotelId, int operatorId)
        {
            var hotels = RptHotels();
            var operators = RptOperators();
            var names = RptCurrencies();
            var currencies = All<Currency>();
            var rates = All<ExchangeRate>();
            return RptDetails(begin, end, hotelId, operatorId)
                .Where(x => (x.d.Amount ?? 0) != 0 || (x.d.BuyAmount ?? 0) != 0)
                .OrderBy(x => x.d.CheckinDate).ThenBy(x => x.r?.Voucher)
                .Select(x =>
                {
                    decimal sale = (decimal)(x.d.Amount ?? 0), buy = (decimal)(x.d.BuyAmount ?? 0);
                    decimal saleLocal = RptLocal(sale, x.d.SaleCurrencyId, x.d.CheckinDate, currencies, rates), buyLocal = RptLocal(buy, x.d.BuyCurrencyId, x.d.CheckinDate, currencies, rates);
                    return new ReservationPriceRow
                    {
                        ReservationId = x.d.ReservationId ?? 0, ReservationDetailId = x.d.RecId, Voucher = x.r?.Voucher,
                        OperatorName = RptName(operators, RptOperatorOf(x.d, x.r)), HotelName = RptName(hotels, x.d.HotelId),
                        CheckinDate = x.d.CheckinDate, CheckOutDate = x.d.CheckOutDate, Nights = RptNights(x.d),
                        Pax = (x.d.Adult ?? 0) + (x.d.Child ?? 0), SaleAmount = sale, SaleCurrency = RptName(names, x.d.SaleCurrencyId),
                        BuyAmount = buy, BuyCurrency = RptName(names, x.d.BuyCurrencyId), SaleLocal = saleLocal, BuyLocal = buyLocal, Profit = saleLocal - buyLocal,
                    };
                }).ToList();
        }

        // ---- profit and loss by group (management reports, ReservationRevenueReport) ----

        /// <summary>Sales, costs and profit in the local currency of the reservation details checking in
        /// in the period (or, with a season, of the details whose contract is of that season), grouped
        /// by "Hotel", "Operator", "Market", "Date", "Region" or "Reservation".</summary>
        public List<RevenueRow> GetRevenueReport(string groupBy, DateTime? begin, DateTime? end, int hotelId, int operatorId, int seasonId)
        {
            var currencies = All<Currency>();
            var rates = All<ExchangeRate>();
            var details = RptDetails(seasonId > 0 ? null : begin, seasonId > 0 ? null : end, hotelId, operatorId);
            if (seasonId > 0)
            {
                var ofSeason = new HashSet<int>(All<Contract>().Where(c => c.SeasonId == seasonId).Select(c => c.RecId));
                details = details.Where(x => ofSeason.Contains(x.d.ContractId ?? 0) || ofSeason.Contains(x.d.SaleContractId ?? 0) || ofSeason.Contains(x.d.BuyInvContractId ?? 0) || ofSeason.Contains(x.d.SaleInvContractId ?? 0)).ToList();
            }
            Func<(ReservationDetail d, Reservation r), int> group;
            Func<int, (string code, string name)> label;
            switch (groupBy)
            {
                case "Operator":
                    var ops = All<Operator>().ToDictionary(o => o.RecId);
                    group = x => RptOperatorOf(x.d, x.r);
                    label = id => ops.TryGetValue(id, out var o) ? (o.OperatorCode, o.OperatorName) : ("", "");
                    break;
                case "Market":
                    var marketOf = All<Operator>().ToDictionary(o => o.RecId, o => o.MarketId ?? 0);
                    var markets = All<Market>().ToDictionary(m => m.RecId);
                    group = x => marketOf.TryGetValue(RptOperatorOf(x.d, x.r), out var m) ? m : 0;
                    label = id => markets.TryGetValue(id, out var market) ? (market.Code, market.Name ?? market.Remark) : ("", "");
                    break;
                case "Date":
                    group = x => x.d.CheckinDate.HasValue ? (int)(x.d.CheckinDate.Value.Date - DateTime.MinValue).TotalDays : 0;
                    label = days => (DateTime.MinValue.AddDays(days).ToString("yyyy-MM-dd"), DateTime.MinValue.AddDays(days).ToString("dd.MM.yyyy"));
                    break;
                case "Region":
                    var regionOf = All<Hotel>().ToDictionary(h => h.RecId, h => h.RegionId);
                    var regions = All<Region>().ToDictionary(r => r.RecId);
                    group = x => regionOf.TryGetValue(x.d.HotelId ?? 0, out var rid) ? rid : 0;
                    label = id => regions.TryGetValue(id, out var region) ? (region.RegionCode, region.RegionName) : ("", "");
                    break;
                case "Reservation":
                    var hotelNames = RptHotels();
                    var voucherOf = details.GroupBy(x => x.d.ReservationId ?? 0).ToDictionary(g => g.Key, g => (g.First().r?.Voucher ?? "", string.Join(", ", g.Select(x => RptName(hotelNames, x.d.HotelId)).Distinct())));
                    group = x => x.d.ReservationId ?? 0;
                    label = id => voucherOf[id];
                    break;
                default:
                    var hotels = All<Hotel>().ToDictionary(h => h.RecId);
                    group = x => x.d.HotelId ?? 0;
                    label = id => hotels.TryGetValue(id, out var h) ? (h.HotelCode, h.HotelName) : ("", "");
                    break;
            }
            return details.GroupBy(group)
                .Select(g =>
                {
                    decimal sale = g.Sum(x => RptLocal((decimal)(x.d.Amount ?? 0), x.d.SaleCurrencyId, x.d.CheckinDate, currencies, rates));
                    decimal cost = g.Sum(x => RptLocal((decimal)(x.d.BuyAmount ?? 0), x.d.BuyCurrencyId, x.d.CheckinDate, currencies, rates));
                    var (code, name) = label(g.Key);
                    return new RevenueRow
                    {
                        Code = code, Name = name,
                        Reservations = g.Select(x => x.d.ReservationId ?? 0).Distinct().Count(), Rooms = g.Count(),
                        Pax = g.Sum(x => (x.d.Adult ?? 0) + (x.d.Child ?? 0)), RoomNights = g.Sum(x => RptNights(x.d)),
                        Sale = sale, Cost = cost, Profit = sale - cost, ProfitPercent = RptPercent(sale - cost, sale),
                    };
                }).OrderBy(r => r.Code).ThenBy(r => r.Name).ToList();
        }

        // ---- transfers without a price (_034_TransferWithoutPrice) ----

        /// <summary>The guests' arrival and departure transfers (of the details checking in in the period)
        /// that have no transfer price.</summary>
        public List<TransferWithoutPriceRow> GetTransferWithoutPrice(DateTime begin, DateTime end, int hotelId, int operatorId)
        {
            var hotels = RptHotels();
            var operators = RptOperators();
            var rows = new List<TransferWithoutPriceRow>();
            var details = RptDetails(begin, end, hotelId, operatorId).ToDictionary(x => x.d.RecId);
            foreach (var c in All<ReservationDetailCustomer>().Where(c => c.ReservationDetailId.HasValue && details.ContainsKey(c.ReservationDetailId.Value)))
            {
                var x = details[c.ReservationDetailId.Value];
                void Add(string direction, DateTime? date) => rows.Add(new TransferWithoutPriceRow
                {
                    Voucher = x.r?.Voucher, OperatorName = RptName(operators, RptOperatorOf(x.d, x.r)), HotelName = RptName(hotels, x.d.HotelId),
                    Guest = RptPerson(ById<Customer>(c.CustomerId ?? 0) ?? c.Customer), Direction = direction, TransferDate = date, CheckinDate = x.d.CheckinDate, CheckOutDate = x.d.CheckOutDate,
                });
                if ((c.SrcTransfer ?? 0) > 0 && c.ArrTransferPrice == 0)
                    Add("Geliş", RptDay(c.SrcTransferDate) ?? x.d.CheckinDate);
                if ((c.TrgTransfer ?? 0) > 0 && c.DepTransferPrice == 0)
                    Add("Dönüş", c.TrgTransferDate ?? x.d.CheckOutDate);
            }
            return rows.OrderBy(r => r.TransferDate).ThenBy(r => r.Voucher).ToList();
        }

        // ---- hotel confirmations (_061_ReservationConfirmGroupFilter) ----

        /// <summary>Per hotel, the rooms checking in in the period that the hotel confirmed and those it has not.</summary>
        public List<HotelConfirmRow> GetHotelConfirmReport(DateTime begin, DateTime end, int hotelId, int operatorId)
        {
            var hotels = RptHotels();
            return RptDetails(begin, end, hotelId, operatorId).GroupBy(x => x.d.HotelId ?? 0)
                .Select(g => new HotelConfirmRow
                {
                    HotelName = RptName(hotels, g.Key), Rooms = g.Count(),
                    Confirmed = g.Count(x => (x.d.HtConfirme ?? 0) > 0), Unconfirmed = g.Count(x => (x.d.HtConfirme ?? 0) <= 0),
                    ConfirmedPercent = RptPercent(g.Count(x => (x.d.HtConfirme ?? 0) > 0), g.Count()),
                }).OrderBy(r => r.HotelName).ToList();
        }

        // ---- operators' reservations by record date (_062_OperatorReservationsByRecordDate) ----

        /// <summary>Per operator, the reservations recorded in the period: reservations, rooms, people,
        /// room nights and sales in the local currency.</summary>
        public List<RevenueRow> GetOperatorReservationsByRecordDate(DateTime begin, DateTime end, int operatorId)
        {
            var currencies = All<Currency>();
            var rates = All<ExchangeRate>();
            var ops = All<Operator>().ToDictionary(o => o.RecId);
            return RptDetails(null, null, 0, operatorId).Where(x => x.r != null && In(x.r.RecordDate, begin, end))
                .GroupBy(x => RptOperatorOf(x.d, x.r))
                .Select(g =>
                {
                    var sale = g.Sum(x => RptLocal((decimal)(x.d.Amount ?? 0), x.d.SaleCurrencyId, x.d.CheckinDate, currencies, rates));
                    return new RevenueRow
                    {
                        Code = ops.TryGetValue(g.Key, out var o) ? o.OperatorCode : "", Name = o?.OperatorName ?? "",
                        Reservations = g.Select(x => x.r.RecId).Distinct().Count(), Rooms = g.Count(),
                        Pax = g.Sum(x => (x.d.Adult ?? 0) + (x.d.Child ?? 0)), RoomNights = g.Sum(x => RptNights(x.d)), Sale = sale,
                    };
                }).OrderByDescending(r => r.Reservations).ThenBy(r => r.Name).ToList();
        }

        // ---- vouchers with more than one stay (_063_DuplicateVoucherList) ----

        /// <summary>The stays (details checking in in the period) of the vouchers that have more than one.</summary>
        public List<DuplicateVoucherRow> GetDuplicateVoucherList(DateTime begin, DateTime end, int operatorId)
        {
            var hotels = RptHotels();
            var operators = RptOperators();
            return RptDetails(begin, end, 0, operatorId).Where(x => !string.IsNullOrWhiteSpace(x.r?.Voucher))
                .GroupBy(x => RptOperatorOf(x.d, x.r) + "|" + x.r.Voucher.Trim().ToUpperInvariant())
                .Where(g => g.Count() > 1)
                .SelectMany(g => g.OrderBy(x => x.d.CheckinDate).Select(x => new DuplicateVoucherRow
                {
                    Voucher = x.r.Voucher, OperatorName = RptName(operators, RptOperatorOf(x.d, x.r)), HotelName = RptName(hotels, x.d.HotelId),
                    CheckinDate = x.d.CheckinDate, CheckOutDate = x.d.CheckOutDate, Stays = g.Count(),
                })).ToList();
        }

        // ---- daily prices (_067_ReservationDailyAmountFilter) ----

        /// <summary>The daily price rows of the reservation details for the stay days in the period.</summary>
        public List<DailyAmountRow> GetReservationDailyAmounts(DateTime begin, DateTime end, int hotelId, int operatorId)
        {
            var hotels = RptHotels();
            var names = RptCurrencies();
            return RptDetails(null, null, hotelId, operatorId)
                .SelectMany(x => (x.d.ResDailyDetails ?? new List<ResDailyDetail>()).Where(day => In(day.StayDate, begin, end)).Select(day => (x.d, x.r, day)))
                .OrderBy(x => x.day.StayDate).ThenBy(x => x.d.RecId).ThenBy(x => x.day.BuySale)
                .Select(x => new DailyAmountRow
                {
                    Voucher = x.r?.Voucher, HotelName = RptName(hotels, x.d.HotelId), StayDate = x.day.StayDate,
                    Kind = x.day.BuySale == 0 ? "Alış" : "Satış", Amount = (decimal)(x.day.Amount ?? 0), Currency = RptName(names, x.day.CurrencyId),
                }).ToList();
        }

        // ---- guests by age (_049_ArrivalInhouseCustomersFilter, _056_ChilAgesReportFilter) ----

        /// <summary>The guest's age on the day: counted from the birth date, else the stored age (none when neither is known).</summary>
        static int? RptAge(Customer c, DateTime? on)
        {
            if (c == null) return null;
            if (c.BirthDate.HasValue && c.BirthDate.Value.Year > 1900)
            {
                var day = (on ?? DateTime.Today).Date;
                int age = day.Year - c.BirthDate.Value.Year;
                return c.BirthDate.Value.Date > day.AddYears(-age) ? age - 1 : age;
            }
            return c.Age;
        }

        /// <summary>Each guest of the details with the detail and reservation.</summary>
        List<(Customer c, ReservationDetail d, Reservation r)> RptDetailGuests(IEnumerable<(ReservationDetail d, Reservation r)> details)
        {
            var guests = RptGuests();
            return details.SelectMany(x => (guests.TryGetValue(x.d.RecId, out var g) ? g : new List<Customer>()).Select(c => (c, x.d, x.r))).ToList();
        }

        /// <summary>The guests staying in the period (arriving in it when asked) whose age on arrival lies
        /// in [minAge, maxAge] (maxAge 0 = no upper bound).</summary>
        public List<GuestAgeRow> GetGuestsByAge(DateTime begin, DateTime end, int hotelId, int minAge, int maxAge, bool onlyArrivals)
        {
            var hotels = RptHotels();
            var operators = RptOperators();
            var details = RptDetails(onlyArrivals ? begin : (DateTime?)null, onlyArrivals ? end : (DateTime?)null, hotelId, 0)
                .Where(x => onlyArrivals || (x.d.CheckinDate.HasValue && x.d.CheckOutDate.HasValue && Overlaps(x.d.CheckinDate, x.d.CheckOutDate.Value.AddDays(-1), begin, end)));
            return RptDetailGuests(details)
                .Select(x => (x.c, x.d, x.r, age: RptAge(x.c, x.d.CheckinDate)))
                .Where(x => x.age.HasValue && x.age.Value >= minAge && (maxAge <= 0 || x.age.Value <= maxAge))
                .OrderBy(x => x.d.CheckinDate).ThenBy(x => x.age)
                .Select(x => new GuestAgeRow
                {
                    Guest = RptPerson(x.c), Age = x.age, BirthDate = x.c.BirthDate, HotelName = RptName(hotels, x.d.HotelId), Voucher = x.r?.Voucher,
                    OperatorName = RptName(operators, RptOperatorOf(x.d, x.r)), CheckinDate = x.d.CheckinDate, CheckOutDate = x.d.CheckOutDate,
                }).ToList();
        }

        /// <summary>Per hotel, the guests checking in in the period by their age on arrival: babies (under
        /// babyAge), children (under childAge), elderly (elderlyAge and over) and the other adults; a guest
        /// of no known age is an adult.</summary>
        public List<AgeGroupRow> GetAgeGroupReport(DateTime begin, DateTime end, int hotelId, int babyAge, int childAge, int elderlyAge)
        {
            var hotels = RptHotels();
            return RptDetailGuests(RptDetails(begin, end, hotelId, 0))
                .Select(x => (hotel: x.d.HotelId ?? 0, age: RptAge(x.c, x.d.CheckinDate)))
                .GroupBy(x => x.hotel)
                .Select(g => new AgeGroupRow
                {
                    HotelName = RptName(hotels, g.Key),
                    Baby = g.Count(x => x.age < babyAge),
                    Child = g.Count(x => x.age >= babyAge && x.age < childAge),
                    Elderly = g.Count(x => x.age >= elderlyAge),
                    Adult = g.Count(x => !x.age.HasValue || (x.age >= childAge && x.age < elderlyAge)),
                    Total = g.Count(),
                }).OrderBy(r => r.HotelName).ToList();
        }

        // ---- extra services (_060_ExtraPriceFilter) ----

        /// <summary>The priced extra services (invoice lines of an extra price) of the reservation details
        /// checking in in the period, of the extra when one is given.</summary>
        public List<ExtraServiceRow> GetExtraServiceReport(DateTime begin, DateTime end, int hotelId, int extraPriceId)
        {
            var hotels = RptHotels();
            var names = RptCurrencies();
            var extras = RptNames<ExtraPrice>(e => e.RecId, e => string.IsNullOrWhiteSpace(e.Remark) ? e.Code : e.Remark);
            return RptDetails(begin, end, hotelId, 0)
                .SelectMany(x => (x.d.InvoiceCalcControls ?? new List<InvoiceCalcControl>()).Where(i => (i.ExtraPriceId ?? 0) > 0 && (extraPriceId <= 0 || i.ExtraPriceId == extraPriceId)).Select(i => (i, x)))
                .OrderBy(p => p.x.d.CheckinDate)
                .Select(p => new ExtraServiceRow
                {
                    Voucher = p.x.r?.Voucher, HotelName = RptName(hotels, p.x.d.HotelId), CheckinDate = p.x.d.CheckinDate, Extra = RptName(extras, p.i.ExtraPriceId),
                    Kind = p.i.BuySale == 0 ? "Alış" : "Satış", Amount = (decimal)(p.i.Amount ?? 0), Currency = RptName(names, p.i.CurrencyId),
                }).ToList();
        }

        // ---- payment and collection plan (_031_PayColPlanReportFilter) ----

        /// <summary>The collections due from the operators (sale amounts) and the payments due to the hotels
        /// (buy amounts) of the reservation details, by their due dates in the period.</summary>
        public List<PayColPlanRow> GetPayColPlan(DateTime begin, DateTime end, bool collections, bool payments, int hotelId, int operatorId)
        {
            var hotels = RptHotels();
            var operators = RptOperators();
            var names = RptCurrencies();
            var currencies = All<Currency>();
            var rates = All<ExchangeRate>();
            var rows = new List<PayColPlanRow>();
            foreach (var x in RptDetails(null, null, hotelId, operatorId))
            {
                if (collections && (x.d.Amount ?? 0) != 0 && x.d.SaleDueDate.Year > 1900 && In(x.d.SaleDueDate, begin, end))
                    rows.Add(new PayColPlanRow
                    {
                        DueDate = x.d.SaleDueDate, Kind = "Tahsilat", Party = RptName(operators, RptOperatorOf(x.d, x.r)), Voucher = x.r?.Voucher,
                        Amount = (decimal)x.d.Amount.Value, Currency = RptName(names, x.d.SaleCurrencyId), LocalAmount = RptLocal((decimal)x.d.Amount.Value, x.d.SaleCurrencyId, x.d.SaleDueDate, currencies, rates),
                    });
                if (payments && (x.d.BuyAmount ?? 0) != 0 && x.d.BuyDueDate.Year > 1900 && In(x.d.BuyDueDate, begin, end))
                    rows.Add(new PayColPlanRow
                    {
                        DueDate = x.d.BuyDueDate, Kind = "Ödeme", Party = RptName(hotels, x.d.HotelId), Voucher = x.r?.Voucher,
                        Amount = (decimal)x.d.BuyAmount.Value, Currency = RptName(names, x.d.BuyCurrencyId), LocalAmount = RptLocal((decimal)x.d.BuyAmount.Value, x.d.BuyCurrencyId, x.d.BuyDueDate, currencies, rates),
                    });
            }
            return rows.OrderBy(r => r.DueDate).ThenBy(r => r.Kind).ToList();
        }

        // ---- hotel invoices (_013_HotelInvoiceReportFilter) ----

        /// <summary>The hotels' (purchase) invoices dated in the period, matched to reservation details.</summary>
        public List<HotelInvoiceRow> GetHotelInvoiceReport(DateTime begin, DateTime end, int hotelId)
        {
            var hotels = RptHotels();
            var names = RptCurrencies();
            var details = RptDetails(null, null, hotelId, 0, true).ToDictionary(x => x.d.RecId);
            return All<InvoiceMatch>()
                .Where(m => (m.BuySale ?? 0) == 0 && details.ContainsKey(m.ResDetailId) && In(m.InvoiceDate, begin, end))
                .OrderBy(m => m.InvoiceDate).ThenBy(m => m.InvoiceNo)
                .Select(m => new HotelInvoiceRow
                {
                    InvoiceNo = m.InvoiceNo, InvoiceDate = m.InvoiceDate, HotelName = RptName(hotels, details[m.ResDetailId].d.HotelId), Voucher = details[m.ResDetailId].r?.Voucher,
                    CheckinDate = details[m.ResDetailId].d.CheckinDate, Amount = (decimal)(m.CurrAmount ?? 0), Currency = RptName(names, m.CurrencyId),
                    LocalAmount = (decimal)(m.LocalAmount ?? 0), Controlled = m.Control,
                }).ToList();
        }

        // ---- contract packets (_021_HotelEbFilter, _065_ActiveContractList) ----

        List<PacketListRow> RptPackets(IEnumerable<Contract> contracts, Func<Packet, bool> keep)
        {
            var hotels = RptHotels();
            var seasons = RptNames<Season>(s => s.RecId, s => s.Code);
            var list = contracts.ToList();
            var byId = list.ToDictionary(c => c.RecId);
            return All<Packet>().Where(p => byId.ContainsKey(p.ContractId ?? 0) && keep(p))
                .Select(p => (p, c: byId[p.ContractId.Value]))
                .OrderBy(x => RptName(hotels, x.c.HotelId)).ThenBy(x => x.p.PacketName)
                .Select(x => new PacketListRow
                {
                    ContractId = x.c.RecId, PacketId = x.p.RecId, HotelName = RptName(hotels, x.c.HotelId), Season = RptName(seasons, x.c.SeasonId),
                    BuySale = x.c.BuySale == 0 ? "Alış" : "Satış", ContractBegin = x.c.StayDateBegin, ContractEnd = x.c.StayDateEnd,
                    PacketName = x.p.PacketName, StayDateBegin = x.p.StayDateBegin, StayDateEnd = x.p.StayDateEnd,
                    SalesDateBegin = x.p.SalesDateBegin, SalesDateEnd = x.p.SalesDateEnd, Percent = x.p.PacketPercent ?? 0,
                }).ToList();
        }

        /// <summary>The packets of the hotel's contracts of the season (buy or sale).</summary>
        public List<PacketListRow> GetHotelPacketList(int hotelId, int seasonId, int buySale)
            => RptPackets(All<Contract>().Where(c => (hotelId <= 0 || c.HotelId == hotelId) && (seasonId <= 0 || c.SeasonId == seasonId) && (c.BuySale ?? 0) == buySale), p => true);

        /// <summary>The contracts (buy or sale) whose stay period holds the day, with their packets on sale
        /// that day.</summary>
        public List<PacketListRow> GetActiveContractPackets(DateTime day, int hotelId, int buySale)
            => RptPackets(All<Contract>().Where(c => (hotelId <= 0 || c.HotelId == hotelId) && (c.BuySale ?? 0) == buySale && Overlaps(c.StayDateBegin, c.StayDateEnd, day, day)),
                p => Overlaps(p.SalesDateBegin, p.SalesDateEnd, day, day));

        // ---- quotas (AvailableQuota, QuotaControlAllHotels) ----

        /// <summary>Each contract quota on each day of the period: its rooms, and the rooms of those types
        /// (any type when the quota names none) that the hotel's reservations occupy that night.</summary>
        List<QuotaDayRow> RptQuotaDays(DateTime begin, DateTime end, int hotelId)
        {
            var hotels = RptHotels();
            var rooms = RptRoomTypes();
            var contracts = All<Contract>().Where(c => hotelId <= 0 || c.HotelId == hotelId).ToDictionary(c => c.RecId);
            var details = RptDetails(null, null, hotelId, 0);
            var rows = new List<QuotaDayRow>();
            foreach (var q in All<ContractQuota>().Where(q => contracts.ContainsKey(q.ContractId) && Overlaps(q.BeginDate, q.EndDate, begin, end)))
            {
                var contract = contracts[q.ContractId];
                var types = (q.ContQuotaRooms ?? new List<ContQuotaRoom>()).Select(r => r.RoomTypeId).ToList();
                for (var day = Max(begin, q.BeginDate); day <= Min(end, q.EndDate); day = day.AddDays(1))
                {
                    int sold = details.Count(x => x.d.HotelId == contract.HotelId && (types.Count == 0 || types.Contains(x.d.RoomTypeId ?? 0))
                        && x.d.CheckinDate.HasValue && x.d.CheckOutDate.HasValue && x.d.CheckinDate.Value.Date <= day && x.d.CheckOutDate.Value.Date > day);
                    rows.Add(new QuotaDayRow
                    {
                        HotelName = RptName(hotels, contract.HotelId), RoomTypes = string.Join(", ", types.Select(t => RptName(rooms, t))),
                        Date = day, Quota = q.Quota ?? 0, Sold = sold, Remaining = (q.Quota ?? 0) - sold,
                    });
                }
            }
            return rows.OrderBy(r => r.HotelName).ThenBy(r => r.RoomTypes).ThenBy(r => r.Date).ToList();
        }

        /// <summary>The rooms left of the hotel's quotas on each day of the period.</summary>
        public List<QuotaDayRow> GetAvailableQuota(DateTime begin, DateTime end, int hotelId) => RptQuotaDays(begin, end, hotelId);

        /// <summary>The days of the period on which the hotels sold more rooms than their quota.</summary>
        public List<QuotaDayRow> GetQuotaOverrun(DateTime begin, DateTime end, int hotelId) => RptQuotaDays(begin, end, hotelId).Where(r => r.Sold > r.Quota).ToList();

        // ---- rooms sold under a stop sale (QuotaControlStopForm) ----

        /// <summary>The reservations sold (recorded) after a stop sale was declared whose stay falls on the
        /// stop's days, for the stop sales over the period; of the stop's room types when it names any.</summary>
        public List<StopSaleSoldRow> GetStopSaleSoldList(DateTime begin, DateTime end, int hotelId)
        {
            var hotels = RptHotels();
            var operators = RptOperators();
            var details = RptDetails(null, null, hotelId, 0);
            var rows = new List<StopSaleSoldRow>();
            foreach (var stop in All<ResStopSale>().Where(s => (hotelId <= 0 || s.HotelId == hotelId) && Overlaps(s.BeginDate, s.EndDate, begin, end)))
            {
                var types = (stop.StopSaleRooms ?? new List<StopSaleRoom>()).Where(r => r.RoomTypeId.HasValue).Select(r => r.RoomTypeId.Value).ToList();
                foreach (var x in details.Where(x => x.d.HotelId == stop.HotelId && (types.Count == 0 || types.Contains(x.d.RoomTypeId ?? 0))
                    && x.d.CheckinDate.HasValue && x.d.CheckOutDate.HasValue && Overlaps(x.d.CheckinDate, x.d.CheckOutDate.Value.AddDays(-1), stop.BeginDate, stop.EndDate)
                    && (x.d.RecordDate ?? x.r?.RecordDate ?? DateTime.MinValue) >= stop.DeclareDate))
                    rows.Add(new StopSaleSoldRow
                    {
                        HotelName = RptName(hotels, stop.HotelId), StopBegin = stop.BeginDate, StopEnd = stop.EndDate, DeclareDate = stop.DeclareDate,
                        Voucher = x.r?.Voucher, OperatorName = RptName(operators, RptOperatorOf(x.d, x.r)), CheckinDate = x.d.CheckinDate, CheckOutDate = x.d.CheckOutDate,
                        SaleDate = x.d.RecordDate ?? x.r?.RecordDate,
                    });
            }
            return rows.OrderBy(r => r.HotelName).ThenBy(r => r.CheckinDate).ToList();
        }

        // ---- quota requests (QuotaTempList) ----

        /// <summary>The requests for more rooms that the hotels' over-quota sales need: each run of days on
        /// which a contract quota's rooms sold exceed it, per hotel and quota room type, with the largest
        /// number of rooms over; confirmed when a confirmation of that hotel, room type and period is
        /// stored. Of the hotel and region asked, over the quota days asked (default: from today on, a
        /// year), only the waiting ones when asked.</summary>
        public List<TempQuota> GetTempQuotaRequests(TempQuotaRequest r)
        {
            var regionOf = All<Hotel>().ToDictionary(h => h.RecId, h => h.RegionId);
            var hotelIdByName = All<Hotel>().GroupBy(h => (h.HotelName ?? "").Trim()).ToDictionary(g => g.Key, g => g.First().RecId);
            var begin = r.QuotaDateBegin.Year > 1900 ? r.QuotaDateBegin.Date : DateTime.Today;
            var end = r.QuotaDateEnd.Year > 1900 ? r.QuotaDateEnd.Date : begin.AddYears(1);
            var confirmed = All<TempQuota>().Where(t => t.Confirmed).ToList();
            var requests = new List<TempQuota>();
            foreach (var run in RptQuotaDays(begin, end, r.HotelId).Where(d => d.Sold > d.Quota).GroupBy(d => d.HotelName + "|" + d.RoomTypes))
            {
                TempQuota current = null;
                foreach (var day in run.OrderBy(d => d.Date))
                {
                    if (current == null || day.Date != current.EndDate.AddDays(1))
                    {
                        current = new TempQuota { HotelName = day.HotelName, HotelId = hotelIdByName.TryGetValue(day.HotelName, out var id) ? id : 0, RoomTypes = day.RoomTypes, BeginDate = day.Date, Quota = day.Quota };
                        requests.Add(current);
                    }
                    current.EndDate = day.Date;
                    current.Sold = Math.Max(current.Sold, day.Sold);
                    current.Extra = Math.Max(current.Extra, day.Sold - day.Quota);
                }
            }
            foreach (var q in requests)
            {
                var c = confirmed.FirstOrDefault(t => t.HotelId == q.HotelId && t.RoomTypes == q.RoomTypes && t.BeginDate.Date <= q.BeginDate && t.EndDate.Date >= q.EndDate && t.Extra >= q.Extra);
                if (c == null) continue;
                q.RecId = c.RecId;
                q.Confirmed = true;
                q.ConfirmUser = c.ConfirmUser;
                q.ConfirmDate = c.ConfirmDate;
            }
            return requests.Where(q => r.RegionId <= 0 || (regionOf.TryGetValue(q.HotelId, out var region) && region == r.RegionId))
                .Where(q => !r.OnlyWaiting || !q.Confirmed).OrderBy(q => q.BeginDate).ThenBy(q => q.HotelName).ToList();
        }

        /// <summary>Stores the user's confirmation of the request; ErrorType 3 when it is confirmed already.</summary>
        public returnMessage ConfirmTempQuota(TempQuota request)
        {
            if (request == null) return Fail("Kayıt yok");
            if (request.Confirmed) return Fail("Talep daha önce onaylanmış");
            var c = new TempQuota
            {
                HotelId = request.HotelId, HotelName = request.HotelName, RoomTypes = request.RoomTypes, BeginDate = request.BeginDate, EndDate = request.EndDate,
                Quota = request.Quota, Sold = request.Sold, Extra = request.Extra, Confirmed = true, ConfirmUser = UserName, ConfirmDate = DateTime.Now,
            };
            return Put(c);
        }
        // ---- tickets (tour reports) ----

        Dictionary<int, string> RptTours() => RptNames<Tour>(t => t.RecId, t => t.TourName);
        Dictionary<int, string> RptGuides() => RptNames<Guide>(g => g.RecId, g => g.GuideName);

        /// <summary>The tour and day of each stored tour date, by its id.</summary>
        Dictionary<int, (int tourId, DateTime? date)> RptTourDates()
        {
            var dates = new Dictionary<int, (int, DateTime?)>();
            foreach (var d in All<TourDate>())
                dates[d.RecId] = (d.TourId ?? 0, d.TourDate1);
            return dates;
        }

        static (int tourId, DateTime? date) RptTourOf(Ticket t, Dictionary<int, (int tourId, DateTime? date)> dates)
            => dates.TryGetValue(t.TourDate, out var d) ? d : (t.TourDate1?.TourId ?? 0, t.TourDate1?.TourDate1);

        /// <summary>The stored tickets (not deleted unless asked) with their tour and tour day: tour day in
        /// [begin, end], of the tour, guide, hotel and operator when given (0 = all).</summary>
        List<(Ticket t, int tourId, DateTime? date)> RptTickets(DateTime? begin, DateTime? end, int tourId, int guideId, int hotelId, int operatorId, bool withDeleted = false)
        {
            var dates = RptTourDates();
            return All<Ticket>().Select(t => { var (tour, date) = RptTourOf(t, dates); return (t, tour, date); })
                .Where(x => (withDeleted || x.t.Deleted == 0) && In(x.date, begin, end))
                .Where(x => (tourId <= 0 || x.tour == tourId) && (guideId <= 0 || x.t.Guide == guideId) && (hotelId <= 0 || x.t.Hotel == hotelId) && (operatorId <= 0 || x.t.Operator == operatorId))
                .ToList();
        }

        static int RptPax(Ticket t) => (t.Adult ?? 0) + (t.Child ?? 0) + t.Baby;

        static decimal RptTicketAmount(Ticket t) => (decimal)((t.TourPrice ?? 0) - t.Discount);

        List<TicketReportRow> RptTicketRows(IEnumerable<(Ticket t, int tourId, DateTime? date)> tickets)
        {
            var tours = RptTours();
            var guides = RptGuides();
            var hotels = RptHotels();
            var operators = RptOperators();
            var names = RptCurrencies();
            var currencies = All<Currency>();
            var rates = All<ExchangeRate>();
            return tickets.OrderBy(x => x.date).ThenBy(x => x.t.TicketNo).Select(x => new TicketReportRow
            {
                TicketId = x.t.RecId, TicketNo = x.t.TicketNo, Serial = x.t.Serial, TourName = RptName(tours, x.tourId), TourDate = x.date,
                Month = x.date?.ToString("yyyy-MM") ?? "", SalesDate = x.t.SalesDate, GuideName = RptName(guides, x.t.Guide), HotelName = RptName(hotels, x.t.Hotel),
                OperatorName = RptName(operators, x.t.Operator), Adult = x.t.Adult ?? 0, Child = x.t.Child ?? 0, Baby = x.t.Baby, Pax = RptPax(x.t), Free = x.t.Free ?? 0,
                Amount = RptTicketAmount(x.t), Currency = RptName(names, x.t.Currency), LocalAmount = RptLocal(RptTicketAmount(x.t), x.t.Currency, x.date, currencies, rates),
            }).ToList();
        }

        /// <summary>The bonus tickets of the tour days in the period: given free (no price, or free people).</summary>
        public List<TicketReportRow> GetBonusTickets(DateTime begin, DateTime end, int tourId, int guideId)
            => RptTicketRows(RptTickets(begin, end, tourId, guideId, 0, 0).Where(x => (x.t.Free ?? 0) > 0 || RptTicketAmount(x.t) == 0));

        /// <summary>The tickets of the tour days in the period, for the pivot of tours by month.</summary>
        public List<TicketReportRow> GetTicketPivotList(DateTime begin, DateTime end, int tourId, int guideId, int operatorId)
            => RptTicketRows(RptTickets(begin, end, tourId, guideId, 0, operatorId));

        /// <summary>The customers of the tickets of the tour days in the period, with their ticket, stay and guide.</summary>
        public List<TourCustListRow> GetTourCustomerList(DateTime begin, DateTime end, int tourId, int hotelId, int operatorId, int guideId)
        {
            var tours = RptTours();
            var guides = RptGuides();
            var hotels = RptHotels();
            var operators = RptOperators();
            var customers = All<Customer>().GroupBy(c => c.RecId).ToDictionary(g => g.Key, g => g.First());
            return RptTickets(begin, end, tourId, guideId, hotelId, operatorId)
                .SelectMany(x => (x.t.TicketCustomers ?? new List<TicketCustomer>()).Where(c => c.Cancel == 0 && c.Deleted == 0).Select(c => (x.t, x.tourId, x.date, c,
                    person: c.Customer.HasValue && customers.TryGetValue(c.Customer.Value, out var p) ? p : c.Customer1)))
                .OrderBy(x => x.date).ThenBy(x => RptName(tours, x.tourId)).ThenBy(x => x.t.TicketNo)
                .Select(x => new TourCustListRow
                {
                    TourName = RptName(tours, x.tourId), TourDate = x.date, TicketNo = x.t.TicketNo, Customer = RptPerson(x.person), Age = RptAge(x.person, x.date),
                    BirthDate = x.person?.BirthDate, PassNo = x.person?.PassNo, HotelName = RptName(hotels, x.t.Hotel), Room = x.t.Room, Voucher = string.IsNullOrEmpty(x.c.Voucher) ? x.t.Voucher : x.c.Voucher,
                    OperatorName = RptName(operators, x.t.Operator), GuideName = RptName(guides, x.t.Guide), PickUpTime = x.t.PickUpTime, CheckInDate = x.c.CheckInDate, CheckOutDate = x.c.CheckOutDate,
                }).ToList();
        }

        /// <summary>The payments collected on the tickets with a document date in the period, of the guide.</summary>
        public List<GuideCollectRow> GetGuideCollectList(DateTime begin, DateTime end, int guideId)
        {
            var tours = RptTours();
            var guides = RptGuides();
            var names = RptCurrencies();
            return RptTickets(null, null, 0, guideId, 0, 0)
                .SelectMany(x => (x.t.Collects ?? new List<CollectPayment>()).Where(c => c.Deleted == 0 && In(c.DocumentDate, begin, end)).Select(c => (x.t, x.tourId, x.date, c)))
                .OrderBy(x => RptName(guides, x.t.Guide)).ThenBy(x => x.c.DocumentDate)
                .Select(x => new GuideCollectRow
                {
                    GuideName = RptName(guides, x.t.Guide), TicketNo = x.t.TicketNo, TourName = RptName(tours, x.tourId), TourDate = x.date, DocumentDate = x.c.DocumentDate,
                    DocumentNo = x.c.DocumentNo, Amount = (decimal)x.c.Amount, Currency = RptName(names, x.c.CurrencyId), LocalAmount = (decimal)x.c.LocalAmount,
                }).ToList();
        }

        /// <summary>The tickets of the tour days in the period (or sold in it, by sale date) totalled by
        /// "Tour", "Guide", "Seller" (the user who recorded them) or "Team" (the chief guide): a ticket's travelling
        /// people count as pax (and by age), its cancelled people as cancelled pax only.</summary>
        public List<TourStatisticRow> GetTourStatistics(string groupBy, DateTime begin, DateTime end, bool bySaleDate, int tourId, int hotelId, int operatorId)
        {
            var tickets = bySaleDate ? RptTickets(null, null, tourId, 0, hotelId, operatorId).Where(x => In(x.t.SalesDate, begin, end)).ToList()
                : RptTickets(begin, end, tourId, 0, hotelId, operatorId);
            var currencies = All<Currency>();
            var rates = All<ExchangeRate>();
            Dictionary<int, string> names;
            Func<Ticket, int, int> key;
            switch (groupBy)
            {
                case "Guide": names = RptGuides(); key = (t, tour) => t.Guide ?? 0; break;
                case "Team": names = RptGuides(); key = (t, tour) => t.ChiefGuide ?? t.Guide ?? 0; break;
                case "Seller": names = RptNames<User>(u => u.RecId, u => string.IsNullOrWhiteSpace(u.UserName) ? u.UserCode : u.UserName); var userIds = All<User>().Where(u => u.UserCode != null).GroupBy(u => u.UserCode).ToDictionary(g => g.Key, g => g.First().RecId); key = (t, tour) => userIds.TryGetValue(t.RecordUser ?? "", out var id) ? id : 0; break;
                default: names = RptTours(); key = (t, tour) => tour; break;
            }
            return tickets.GroupBy(x => key(x.t, x.tourId)).Select(g =>
            {
                var sold = g.ToList();
                var amount = sold.Sum(x => RptLocal(RptTicketAmount(x.t), x.t.Currency, x.date, currencies, rates));
                int adult = sold.Sum(x => (x.t.Adult ?? 0) - (x.t.CancelAdult ?? 0)), child = sold.Sum(x => (x.t.Child ?? 0) - (x.t.CancelChild ?? 0)), baby = sold.Sum(x => x.t.Baby - x.t.CancelBaby);
                int pax = adult + child + baby;
                return new TourStatisticRow
                {
                    Name = RptName(names, g.Key), Tickets = sold.Count, Adult = adult, Child = child, Baby = baby,
                    Pax = pax, CancelledPax = sold.Sum(x => (x.t.CancelAdult ?? 0) + (x.t.CancelChild ?? 0) + x.t.CancelBaby),
                    Amount = amount, PerPax = pax == 0 ? 0 : Math.Round(amount / pax, 2), Members = g.Select(x => x.t.Guide ?? 0).Where(i => i > 0).Distinct().Count(),
                };
            }).OrderByDescending(r => r.Pax).ThenBy(r => r.Name).ToList();
        }

        /// <summary>Per guide, the people the guide met at hotel infos in the period and the people of the
        /// guide's tickets sold in it, with the share that bought.</summary>
        public List<TourStatisticRow> GetInfoPerformance(DateTime begin, DateTime end, int guideId)
        {
            var guides = RptGuides();
            var info = All<GuideInfo>().Where(i => In(i.InfoDate, begin, end) && (guideId <= 0 || i.GuideId == guideId)).GroupBy(i => i.GuideId).ToDictionary(g => g.Key, g => g.Sum(i => i.Pax));
            var sold = RptTickets(null, null, 0, guideId, 0, 0).Where(x => In(x.t.SalesDate, begin, end)).GroupBy(x => x.t.Guide ?? 0).ToDictionary(g => g.Key, g => g.ToList());
            return info.Keys.Union(sold.Keys).Where(id => id > 0).Select(id =>
            {
                var tickets = sold.TryGetValue(id, out var l) ? l : new List<(Ticket t, int tourId, DateTime? date)>();
                int infoPax = info.TryGetValue(id, out var p) ? p : 0, pax = tickets.Sum(x => RptPax(x.t));
                return new TourStatisticRow { Name = RptName(guides, id), InfoPax = infoPax, Tickets = tickets.Count, Pax = pax, Amount = tickets.Sum(x => RptTicketAmount(x.t)), Conversion = RptPercent(pax, infoPax) };
            }).OrderByDescending(r => r.Conversion).ThenBy(r => r.Name).ToList();
        }

        /// <summary>The ticket books of the guides: per guide and serial, the ticket numbers sold in the
        /// period, their range and the numbers of the range not used.</summary>
        public List<TicketBookRow> GetTicketBookControl(DateTime begin, DateTime end, int guideId)
        {
            var guides = RptGuides();
            return RptTickets(null, null, 0, guideId, 0, 0, true).Where(x => (x.t.TicketNo ?? 0) > 0 && In(x.t.SalesDate, begin, end))
                .GroupBy(x => (guide: x.t.Guide ?? 0, serial: (x.t.Serial ?? "").Trim()))
                .Select(g =>
                {
                    var numbers = g.Select(x => x.t.TicketNo.Value).Distinct().OrderBy(n => n).ToList();
                    var missing = Enumerable.Range(numbers.First(), numbers.Last() - numbers.First() + 1).Except(numbers).ToList();
                    return new TicketBookRow
                    {
                        GuideName = RptName(guides, g.Key.guide), Serial = g.Key.serial, FirstNo = numbers.First(), LastNo = numbers.Last(), Used = numbers.Count,
                        Missing = missing.Count, MissingNumbers = string.Join(", ", missing),
                    };
                }).OrderBy(r => r.GuideName).ThenBy(r => r.Serial).ToList();
        }

        /// <summary>The suppliers' costs on the tickets with a service date in the period, of the supplier.</summary>
        public List<SupplierCostRow> GetSupplierCostList(DateTime begin, DateTime end, int supplierId)
        {
            var suppliers = RptNames<Supplier>(x => x.RecId, x => string.IsNullOrWhiteSpace(x.Title1) ? x.SuplierCode : x.Title1);
            var services = RptNames<Service>(x => x.RecId ?? 0, x => x.ServiceName);
            var names = RptCurrencies();
            var tickets = All<Ticket>().ToDictionary(t => t.RecId);
            return All<TicketCharge>().Where(c => c.Deleted == 0 && In(c.ServiceDate, begin, end) && (supplierId <= 0 || c.SupplierId == supplierId))
                .Where(c => !c.TicketId.HasValue || !tickets.TryGetValue(c.TicketId.Value, out var t) || t.Deleted == 0)
                .OrderBy(c => RptName(suppliers, c.SupplierId)).ThenBy(c => c.ServiceDate)
                .Select(c => new SupplierCostRow
                {
                    SupplierName = RptName(suppliers, c.SupplierId), ServiceName = RptName(services, c.ServisId), ServiceDate = c.ServiceDate,
                    TicketNo = c.TicketId.HasValue && tickets.TryGetValue(c.TicketId.Value, out var t) ? t.TicketNo : null, Adult = c.Adult, Child = c.Child,
                    Amount = c.Amount ?? 0, Currency = RptName(names, c.CurrencyId), LocalAmount = c.LocalAmount ?? 0, InvoiceAmount = c.InvoiceAmount ?? 0,
                    Invoiced = (c.SupplierInvoices ?? new List<SupplierInvoice>()).Any(i => i.Deleted == 0) || (c.InvoiceAmount ?? 0) > 0,
                }).ToList();
        }

        /// <summary>The guides' hotel infos dated in the period, of the guide and hotel.</summary>
        public List<GuideInfoRow> GetGuideInfoReport(DateTime begin, DateTime end, int guideId, int hotelId)
        {
            var guides = RptGuides();
            var hotels = RptHotels();
            return All<GuideInfo>().Where(i => In(i.InfoDate, begin, end) && (guideId <= 0 || i.GuideId == guideId) && (hotelId <= 0 || i.HotelId == hotelId))
                .OrderBy(i => i.InfoDate).ThenBy(i => RptName(guides, i.GuideId))
                .Select(i => new GuideInfoRow { InfoDate = i.InfoDate, GuideName = RptName(guides, i.GuideId), HotelName = RptName(hotels, i.HotelId), ArrivalDate = i.ArrivalDate, InfoType = i.InfoType, Pax = i.Pax })
                .ToList();
        }

        // ---- change logs (_064_TicketLogReportFilter, ActionLogReport) ----

        List<AgencyLog> RptLogs(DateTime begin, DateTime end, string userCode, string tableName)
            => All<AgencyLog>().Where(l => In(l.ActionDate, begin, end) && (string.IsNullOrWhiteSpace(userCode) || string.Equals((l.UserCode ?? "").Trim(), userCode.Trim(), StringComparison.OrdinalIgnoreCase))
                    && (string.IsNullOrWhiteSpace(tableName) || string.Equals(l.TableName, tableName.Trim(), StringComparison.OrdinalIgnoreCase)))
                .OrderBy(l => l.ActionDate).ToList();

        /// <summary>The changes of the tickets made in the period (by the user), of the ticket number when given.</summary>
        public List<TicketLogRow> GetTicketLogReport(DateTime begin, DateTime end, string userCode, int ticketNo)
        {
            var tickets = All<Ticket>().ToDictionary(t => t.RecId);
            return RptLogs(begin, end, userCode, nameof(Ticket))
                .Select(l => (l, t: tickets.TryGetValue(l.MasterId, out var t) ? t : null))
                .Where(x => ticketNo <= 0 || x.t?.TicketNo == ticketNo)
                .Select(x => new TicketLogRow { ActionDate = x.l.ActionDate, UserCode = x.l.UserCode, TicketId = x.l.MasterId, TicketNo = x.t?.TicketNo, FieldName = x.l.FieldName, OldValue = x.l.OldValue, NewValue = x.l.NewValue })
                .ToList();
        }

        /// <summary>The changes of the stored records made in the period, by the user and of the table when given.</summary>
        public List<ActionLogRow> GetActionLogReport(DateTime begin, DateTime end, string userCode, string tableName)
            => RptLogs(begin, end, userCode, tableName)
                .Select(l => new ActionLogRow { ActionDate = l.ActionDate, UserCode = l.UserCode, TableName = l.TableName, RecId = l.MasterId, FieldName = l.FieldName, OldValue = l.OldValue, NewValue = l.NewValue, PcName = l.PcName })
                .ToList();

        // ---- tour limits and tour profit (TourLimitReport, TourCostRevenueReport, TourRevenueReport) ----

        /// <summary>Each tour date limit of the days in the period with the people sold on that tour and day.</summary>
        public List<TourLimitRow> GetTourLimitReport(DateTime begin, DateTime end, int tourId)
        {
            var tours = RptTours();
            var regions = RptNames<SubRegion>(r => r.RecId, r => r.Remark ?? r.Code);
            var sold = RptTickets(begin, end, tourId, 0, 0, 0).GroupBy(x => (x.tourId, x.date?.Date)).ToDictionary(g => g.Key, g => g.Sum(x => RptPax(x.t)));
            return All<TourDateLimit>().Where(l => l.TourDate.HasValue && In(l.TourDate.Value, begin, end) && (tourId <= 0 || l.TourId == tourId))
                .OrderBy(l => l.TourDate).ThenBy(l => RptName(tours, l.TourId ?? 0))
                .Select(l =>
                {
                    int pax = sold.TryGetValue((l.TourId ?? 0, l.TourDate.Value.Date), out var p) ? p : 0;
                    return new TourLimitRow { TourName = RptName(tours, l.TourId ?? 0), TourDate = l.TourDate.Value, SubRegion = RptName(regions, l.SubRegionId ?? 0), Limit = l.Limit, Sold = pax, Remaining = l.Limit - pax };
                }).ToList();
        }

        /// <summary>Income (tickets), ticket costs (suppliers) and vehicle costs of the tour days in the
        /// period, in the local currency, per tour or (byDate) per tour and day.</summary>
        public List<TourRevenueRow> GetTourRevenue(DateTime begin, DateTime end, int tourId, bool byDate)
        {
            var tours = RptTours();
            var currencies = All<Currency>();
            var rates = All<ExchangeRate>();
            var tickets = RptTickets(begin, end, tourId, 0, 0, 0);
            var charges = All<TicketCharge>().Where(c => c.Deleted == 0 && c.TicketId.HasValue).GroupBy(c => c.TicketId.Value).ToDictionary(g => g.Key, g => g.ToList());
            var dates = All<TourDate>().ToDictionary(d => d.RecId);
            var vehicles = All<TourVehicle>().Where(v => v.TourDateId.HasValue && dates.ContainsKey(v.TourDateId.Value))
                .Select(v => (v, tour: dates[v.TourDateId.Value].TourId ?? 0, date: dates[v.TourDateId.Value].TourDate1))
                .Where(x => In(x.date, begin, end) && (tourId <= 0 || x.tour == tourId)).ToList();
            decimal Local(decimal amount, int? currency, DateTime? day) => RptLocal(amount, currency, day, currencies, rates);
            decimal ChargeCost(TicketCharge c, DateTime? day) => (c.LocalAmount ?? 0) != 0 ? c.LocalAmount.Value : Local(c.Amount ?? 0, c.CurrencyId, day);
            decimal VehicleCost(TourVehicle v, DateTime? day) => (v.TourVehicleCosts ?? new List<TourVehicleCost>()).Sum(c => Local(c.Cost ?? 0, c.CurrId, day)) + Local((decimal)v.Cost, v.CostCurrencyId, day);
            var keys = tickets.Select(x => (x.tourId, date: byDate ? x.date?.Date : null)).Union(vehicles.Select(x => (tourId: x.tour, date: byDate ? x.date?.Date : null))).Distinct();
            return keys.Select(k =>
            {
                var ts = tickets.Where(x => x.tourId == k.tourId && (!byDate || x.date?.Date == k.date)).ToList();
                var vs = vehicles.Where(x => x.tour == k.tourId && (!byDate || x.date?.Date == k.date)).ToList();
                var income = ts.Sum(x => Local(RptTicketAmount(x.t), x.t.Currency, x.date));
                var ticketCost = ts.Sum(x => (charges.TryGetValue(x.t.RecId, out var cs) ? cs : new List<TicketCharge>()).Sum(c => ChargeCost(c, x.date)));
                var vehicleCost = vs.Sum(x => VehicleCost(x.v, x.date));
                return new TourRevenueRow
                {
                    TourName = RptName(tours, k.tourId), TourDate = k.date, Tickets = ts.Count, Pax = ts.Sum(x => RptPax(x.t)),
                    Income = income, TicketCost = ticketCost, VehicleCost = vehicleCost, Profit = income - ticketCost - vehicleCost,
                };
            }).OrderBy(r => r.TourName).ThenBy(r => r.TourDate).ToList();
        }

        // ---- vehicles and transfers (_043, _051, _058, UETDSControlList) ----

        /// <summary>The people on each vehicle job of a day in the period (JobDay) against the vehicle's seats.</summary>
        public List<VehicleOccupancyRow> GetVehicleOccupancy(DateTime begin, DateTime end, int vehicleId)
        {
            var vehicles = All<Vehicle>().ToDictionary(v => v.RecId);
            var tickets = All<Ticket>().ToDictionary(t => t.RecId);
            return All<TourVehicle>().Where(v => In(JobDay(v), begin, end) && (vehicleId <= 0 || v.VehicleId == vehicleId))
                .OrderBy(JobDay)
                .Select(v =>
                {
                    var vehicle = v.VehicleId.HasValue && vehicles.TryGetValue(v.VehicleId.Value, out var x) ? x : null;
                    var onBoard = (v.TourVehicleTickets ?? new List<TourVehicleTicket>()).Select(t => tickets.TryGetValue(t.TicketId, out var ticket) ? ticket : t.Ticket).Where(t => t != null && t.Deleted == 0).ToList();
                    int pax = onBoard.Count > 0 ? onBoard.Sum(RptPax) : (v.Adult ?? 0) + (v.Child ?? 0) + (v.Baby ?? 0);
                    int capacity = vehicle?.Capacity ?? 0;
                    return new VehicleOccupancyRow
                    {
                        Date = JobDay(v).GetValueOrDefault(), Vehicle = vehicle?.Code, Plate = vehicle?.Plate, Job = string.IsNullOrWhiteSpace(v.OperationCode) ? v.Remark : v.OperationCode,
                        Capacity = capacity, Pax = pax, Empty = capacity - pax, Occupancy = RptPercent(pax, capacity),
                    };
                }).ToList();
        }

        /// <summary>The guests arriving and departing by flight on the days of the period (arrivals,
        /// departures or both), of the flight when given.</summary>
        public List<FlightCustomerRow> GetFlightCustomerList(DateTime begin, DateTime end, bool arrivals, bool departures, int flightId)
        {
            var hotels = RptHotels();
            var operators = RptOperators();
            var flights = RptNames<Flight>(f => f.RecId, f => f.FlightCode);
            var details = RptDetails(null, null, 0, 0).ToDictionary(x => x.d.RecId);
            var rows = new List<FlightCustomerRow>();
            foreach (var c in All<ReservationDetailCustomer>().Where(c => c.ReservationDetailId.HasValue && details.ContainsKey(c.ReservationDetailId.Value)))
            {
                var x = details[c.ReservationDetailId.Value];
                void Add(string direction, DateTime? date, int? flight) => rows.Add(new FlightCustomerRow
                {
                    Direction = direction, Date = date, FlightCode = RptName(flights, flight), Guest = RptPerson(ById<Customer>(c.CustomerId ?? 0) ?? c.Customer), HotelName = RptName(hotels, x.d.HotelId),
                    Voucher = x.r?.Voucher, OperatorName = RptName(operators, RptOperatorOf(x.d, x.r)),
                });
                DateTime? arrival = RptDay(c.SrcTransferDate) ?? x.d.CheckinDate, departure = c.TrgTransferDate ?? x.d.CheckOutDate;
                if (arrivals && (c.SrcFlightId ?? 0) > 0 && (flightId <= 0 || c.SrcFlightId == flightId) && In(arrival, begin, end))
                    Add("Geliş", arrival, c.SrcFlightId);
                if (departures && (c.TrgFlightId ?? 0) > 0 && (flightId <= 0 || c.TrgFlightId == flightId) && In(departure, begin, end))
                    Add("Dönüş", departure, c.TrgFlightId);
            }
            return rows.OrderBy(r => r.Date).ThenBy(r => r.FlightCode).ThenBy(r => r.Guest).ToList();
        }

        /// <summary>The stored transfer prices valid on the day (all when none is given), of the route ends
        /// when given, one line per pax range.</summary>
        public List<TransferPriceRow> GetTransferPriceReport(DateTime? day, int fromId, int toId, int buySale)
        {
            var regions = RptNames<Region>(r => r.RecId, r => r.RegionName);
            return All<TransferPrice>().Where(p => p.BuySale == buySale && (fromId <= 0 || p.FromId == fromId) && (toId <= 0 || p.ToId == toId) && (day == null || Overlaps(p.ValidBegin, p.ValidEnd, day, day)))
                .SelectMany(p => (p.TransferPriceDetails ?? new List<TransferPriceDetail>()).Select(d => new TransferPriceRow
                {
                    From = RptName(regions, p.FromId), To = RptName(regions, p.ToId), BuySale = p.BuySale == 0 ? "Alış" : "Satış", ValidBegin = p.ValidBegin, ValidEnd = p.ValidEnd,
                    PaxBegin = d.PaxCountBegin, PaxEnd = d.PaxCountEnd, Price = d.Price,
                }))
                .OrderBy(r => r.From).ThenBy(r => r.To).ThenBy(r => r.ValidBegin).ThenBy(r => r.PaxBegin).ToList();
        }

        /// <summary>The vehicle jobs of a day in the period (JobDay) with their passenger notification state:
        /// notified, not to be sent, or waiting (only the waiting ones when asked).</summary>
        public List<UetdsControlRow> GetUetdsControlList(DateTime begin, DateTime end, bool onlyWaiting)
        {
            var vehicles = All<Vehicle>().ToDictionary(v => v.RecId);
            var drivers = RptNames<Driver>(d => d.RecId, d => d.DriverName);
            var guides = RptGuides();
            return All<TourVehicle>().Where(v => In(JobDay(v), begin, end))
                .Select(v => new UetdsControlRow
                {
                    TourVehicleId = v.RecId, BeginDate = JobDay(v).GetValueOrDefault(), Vehicle = v.VehicleId.HasValue && vehicles.TryGetValue(v.VehicleId.Value, out var x) ? x.Code : "",
                    Plate = v.VehicleId.HasValue && vehicles.TryGetValue(v.VehicleId.Value, out var y) ? y.Plate : "", Driver = RptName(drivers, v.DriverId), GuideName = RptName(guides, v.GuideId),
                    Pax = (v.Adult ?? 0) + (v.Child ?? 0) + (v.Baby ?? 0), Notified = v.UETDSActive, DontSend = v.UETDSDontSend == true,
                    State = v.UETDSActive ? "Bildirildi" : v.UETDSDontSend == true ? "Gönderilmeyecek" : "Bekliyor",
                })
                .Where(r => !onlyWaiting || (!r.Notified && !r.DontSend)).OrderBy(r => r.BeginDate).ToList();
        }

        // ---- documents of the mobile application (StoredDocumentList) ----

        /// <summary>The documents the mobile application uploaded in the period (without their files), of the type when given.</summary>
        public List<StoredDocument> GetStoredDocumentList(DateTime begin, DateTime end, string documentType)
            => All<StoredDocument>().Where(d => In(d.RecordDate, begin, end) && (string.IsNullOrWhiteSpace(documentType) || string.Equals(d.DocumentType, documentType.Trim(), StringComparison.OrdinalIgnoreCase)))
                .OrderByDescending(d => d.RecordDate).Select(d => { d.Content = null; return d; }).ToList();

        /// <summary>A stored document with its file.</summary>
        public StoredDocument GetStoredDocument(int recId) => ById<StoredDocument>(recId);

        /// <summary>Stores a document as the mobile application uploads it.</summary>
        public returnMessage UpdateStoredDocument(StoredDocument document) => Put(document);

        public returnMessage DeleteStoredDocument(int recId) => Del<StoredDocument>(recId);

        // ---- price search analysis (SearchAnalyseResultForm) ----

        /// <summary>For each check-in day of the period, the cheapest price the hotels' sale contracts give a
        /// stay of the nights and adults asked (of the hotel when given): per contract room type and
        /// accommodation of that many adults (no children), the room prices of the periods that hold each
        /// night, summed; a room that lacks a price for a night gives no offer. With the number of offers.</summary>
        public List<SearchAnalyseRow> GetSearchAnalyse(DateTime begin, DateTime end, int nights, int adult, int hotelId)
        {
            nights = Math.Max(1, nights);
            var hotels = RptHotels();
            var names = RptCurrencies();
            var contracts = All<Contract>().Where(c => c.BuySale == 1 && (hotelId <= 0 || c.HotelId == hotelId)).ToList();
            var roomTypes = All<ContractRoomType>().GroupBy(r => r.ContractId).ToDictionary(g => g.Key, g => g.ToList());
            var periods = All<ContractPeriod>().GroupBy(p => p.ContractRoomTypeId).ToDictionary(g => g.Key, g => g.ToList());
            var accommodations = All<AccommodationType>().Where(a => (int)a.Adult == adult && (a.Child ?? 0) == 0).GroupBy(a => a.ContractRoomTypeId).ToDictionary(g => g.Key, g => g.ToList());
            var prices = All<ContractRoomPrice>().Where(p => p.ContractPeriodId.HasValue && p.AccommodationTypeId.HasValue && p.RoomPrice.HasValue)
                .GroupBy(p => (p.ContractPeriodId.Value, p.AccommodationTypeId.Value)).ToDictionary(g => g.Key, g => (decimal)g.First().RoomPrice.Value);
            var rows = new List<SearchAnalyseRow>();
            for (var day = begin.Date; day <= end.Date; day = day.AddDays(1))
                foreach (var c in contracts.Where(c => (c.StayDateBegin == null || c.StayDateBegin.Value.Date <= day) && (c.StayDateEnd == null || c.StayDateEnd.Value.Date >= day.AddDays(nights - 1))))
                {
                    var offers = new List<decimal>();
                    foreach (var room in roomTypes.TryGetValue(c.RecId, out var r) ? r : new List<ContractRoomType>())
                        foreach (var acc in accommodations.TryGetValue(room.RecId, out var a) ? a : new List<AccommodationType>())
                        {
                            decimal total = 0;
                            bool all = true;
                            for (var night = day; night < day.AddDays(nights) && all; night = night.AddDays(1))
                            {
                                var period = (periods.TryGetValue(room.RecId, out var ps) ? ps : new List<ContractPeriod>()).FirstOrDefault(p => In(night, p.BeginDate, p.EndDate));
                                if (period != null && prices.TryGetValue((period.RecId, acc.RecId), out var price)) total += price;
                                else all = false;
                            }
                            if (all) offers.Add(total);
                        }
                    if (offers.Count > 0)
                        rows.Add(new SearchAnalyseRow
                        {
                            HotelName = RptName(hotels, c.HotelId), CheckinDate = day, Nights = nights, Adult = adult, Price = offers.Min(),
                            Currency = RptName(names, c.CurrencyId), Offers = offers.Count,
                        });
                }
            return rows.GroupBy(r => (r.HotelName, r.CheckinDate)).Select(g => g.OrderBy(r => r.Price).First()).OrderBy(r => r.CheckinDate).ThenBy(r => r.Price).ToList();
        }

        // ---- user report designs (UserReportDesigns) ----

        /// <summary>The report layouts stored for the category (all when 0), without their files; deleted ones only when asked.</summary>
        public List<AgencyReport> GetUserReportDesigns(int category, bool withDeleted)
            => All<AgencyReport>().Where(r => (category <= 0 || r.ReportKategori == category) && (withDeleted || r.Deleted == 0))
                .OrderBy(r => r.ReportKategori).ThenBy(r => r.ReportFileName).Select(r => { r.ReportFile = null; return r; }).ToList();
    }
}
