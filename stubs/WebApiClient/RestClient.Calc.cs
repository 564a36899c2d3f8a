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
        /// <summary>A packet's PacketType for kick-back packets.</summary>
        const int KickBackPacket = 3;
        /// <summary>A cross definition's CrossType for transport companies.</summary>
        const int TransportCross = 2;

        // ---- contracts and accommodation ----

        /// <summary>The hotel room type that an operator's cross room type maps to (its own id when unmapped).</summary>
        int CrossRoomTypeToHotelRoomType(int crossRoomTypeId)
        {
            var cross = ById<CrossRoomType>(crossRoomTypeId);
            return cross == null ? crossRoomTypeId : (int)N(cross, "HotelRoomTypeId");
        }

        /// <summary>The contract's accommodation types of the room for the pax (adults and children).</summary>
        List<AccommodationType> ContractAccommodations(int contractId, int hotelRoomTypeId, int adult, int child)
        {
            var rooms = Rows<ContractRoomType>(Eq("ContractId", contractId), Opt("HotelRoomTypeId", hotelRoomTypeId)).Select(IdOf).ToList();
            return Rows<AccommodationType>(r => rooms.Contains((long)N(r, "ContractRoomTypeId")), Eq("Adult", adult), Eq("Child", child));
        }

        /// <summary>Per day of the stay: the contract's quota of the room and what the stored reservations use of it.</summary>
        List<ContractQuotaControl> QuotaControl(int contractId, int hotelRoomTypeId, DateTime checkIn, DateTime checkOut, int operatorId)
        {
            var contract = ById<Contract>(contractId);
            var quotas = Rows<ContractQuota>(Eq("ContractId", contractId), Opt("HotelRoomTypeId", hotelRoomTypeId));
            var result = new List<ContractQuotaControl>();
            for (var day = checkIn.Date; day < checkOut.Date || day == checkIn.Date; day = day.AddDays(1))
            {
                var d = day;
                var quota = quotas.Where(q => In(d, D(q, "BeginDate"), D(q, "EndDate"))).Sum(q => N(q, "Quota"));
                var used = RoomsSold(contract == null ? 0 : (int)N(contract, "HotelId"), hotelRoomTypeId, d, operatorId);
                var row = new ContractQuotaControl();
                Set(row, "Date", d);
                Set(row, "Quota", quota);
                Set(row, "Used", used);
                Set(row, "Free", quota - used);
                result.Add(row);
                if (d >= checkOut.Date.AddDays(-1))
                    break;
            }
            return result;
        }

        /// <summary>Rooms of the hotel's room type sold for the night (not cancelled).</summary>
        decimal RoomsSold(int hotelId, int hotelRoomTypeId, DateTime night, int operatorId)
            => Rows<ReservationDetail>(Opt("HotelId", hotelId), Opt("RoomTypeId", hotelRoomTypeId), Not(Eq("Status", ResCancelled)))
                .Where(r => D(r, "CheckinDate") <= night && D(r, "CheckOutDate") > night)
                .Where(r => operatorId <= 0 || Rows<Reservation>(IdIs((long)N(r, "ReservationId"))).All(x => N(x, "OperatorId") == operatorId))
                .Sum(r => Math.Max(1, N(r, "RoomCount")));

        /// <summary>Quota, sold and free rooms per hotel, room type and day.</summary>
        List<QuotaControlObject> QuotaReport(DateTime begin, DateTime end, int operatorId, int hotelId, int roomTypeId)
        {
            var list = new List<QuotaControlObject>();
            foreach (var q in Rows<ContractQuota>(Opt("HotelRoomTypeId", roomTypeId), Period("BeginDate", "EndDate", begin, end)))
            {
                var contract = ById<Contract>((long)N(q, "ContractId"));
                if (contract == null || (hotelId > 0 && N(contract, "HotelId") != hotelId))
                    continue;
                for (var d = Max(begin, D(q, "BeginDate")); d <= Min(end, D(q, "EndDate")); d = d.AddDays(1))
                {
                    var sold = RoomsSold((int)N(contract, "HotelId"), (int)N(q, "HotelRoomTypeId"), d, operatorId);
                    var row = new QuotaControlObject();
                    Set(row, "HotelId", N(contract, "HotelId"));
                    Set(row, "RoomTypeId", N(q, "HotelRoomTypeId"));
                    Set(row, "Date", d);
                    Set(row, "Quota", N(q, "Quota"));
                    Set(row, "Sold", sold);
                    Set(row, "Free", N(q, "Quota") - sold);
                    list.Add(row);
                }
            }
            return list;
        }

        static DateTime Max(DateTime a, DateTime? b) => b.HasValue && b.Value.Date > a.Date ? b.Value.Date : a.Date;
        static DateTime Min(DateTime a, DateTime? b) => b.HasValue && b.Value.Date < a.Date ? b.Value.Date : a.Date;

        /// <summary>The stop sales of the hotel over the dates for the operator (0 = any), rooms and boards of a stop type.</summary>
        List<ResStopSale> StopSalesFor(int hotelId, DateTime? begin, DateTime? end, int operatorId, List<int> rooms, List<int> boards, int stopType)
            => Rows<ResStopSale>(Opt("HotelId", hotelId), Period("BeginDate", "EndDate", begin, end), Eq("StopType", stopType), Active())
                .Where(s => operatorId <= 0 || Rows<StopSaleOperatorList>(Eq("ResStopSaleId", IdOf(s))).Select(o => N(o, "OperatorId")).DefaultIfEmpty(operatorId).Contains(operatorId))
                .Where(s => rooms == null || rooms.Count == 0 || Rows<StopSaleRoom>(Eq("ResStopSaleId", IdOf(s))).Select(o => (int)N(o, "RoomTypeId")).DefaultIfEmpty(rooms[0]).Any(rooms.Contains))
                .Where(s => boards == null || boards.Count == 0 || Rows<StopSaleBoard>(Eq("ResStopSaleId", IdOf(s))).Select(o => (int)N(o, "BoardId")).DefaultIfEmpty(boards[0]).Any(boards.Contains))
                .ToList();

        /// <summary>Gives the request's free rooms to the reservations of the hotel in their dates: each detail gets the free room it falls in.</summary>
        returnMessage FreeRoomsForReservation(FreeRoomCalculateRequest param)
        {
            int n = 0;
            foreach (var free in Rows<FreeRoomInfo>(Opt("HotelId", N(param, "HotelId")), Opt("RecId", N(param, "FreeRoomId"))))
                n += Edit<ReservationDetail>(Eq("HotelId", N(free, "HotelId")), Period("CheckinDate", "CheckOutDate", D(free, "BeginDate"), D(free, "EndDate")), d => Set(d, "FreeRoomId", IdOf(free))).Count;
            return Ok(0, n.ToString());
        }

        // ---- hotel prices ----

        /// <summary>The price of a stay from the stored contract room prices: per night the price of the
        /// room, board and accommodation valid that night, summed; one row per contract room that has a
        /// price for every night.</summary>
        List<PriceList> HotelPrices(SearchHotelsRequest r)
        {
            var checkIn = D(r, "CheckinDate") ?? D(r, "BeginDate") ?? DateTime.Today;
            var checkOut = D(r, "CheckOutDate") ?? D(r, "EndDate") ?? checkIn.AddDays(1);
            return StayPrices((int)N(r, "HotelId"), (int)N(r, "ContractId"), (int)N(r, "RoomTypeId"), (int)N(r, "BoardId"), (int)N(r, "Adult"), (int)N(r, "Child"), checkIn, checkOut, (int)N(r, "BuySale"));
        }

        List<PriceList> StayPrices(int hotelId, int contractId, int roomTypeId, int boardId, int adult, int child, DateTime checkIn, DateTime checkOut, int buySale)
        {
            var result = new List<PriceList>();
            var contracts = Rows<Contract>(Opt("RecId", contractId), Opt("HotelId", hotelId), Eq("BuySale", buySale), Active(), Period("BeginDate", "EndDate", checkIn, checkOut.AddDays(-1)));
            foreach (var c in contracts)
            {
                var prices = Rows<ContractRoomPrice>(Eq("ContractId", IdOf(c)), Opt("HotelRoomTypeId", roomTypeId), Opt("BoardId", boardId), Opt("Adult", adult), Eq("Child", child));
                foreach (var room in prices.GroupBy(p => N(p, "HotelRoomTypeId") + "|" + N(p, "BoardId")))
                {
                    decimal total = 0;
                    bool all = true;
                    for (var night = checkIn.Date; night < checkOut.Date; night = night.AddDays(1))
                    {
                        var n = night;
                        var p = room.FirstOrDefault(x => In(n, D(x, "BeginDate"), D(x, "EndDate")));
                        if (p == null) { all = false; break; }
                        total += N(p, "Price");
                    }
                    if (!all)
                        continue;
                    var first = room.First();
                    var row = new PriceList();
                    Set(row, "ContractId", IdOf(c));
                    Set(row, "HotelId", N(c, "HotelId"));
                    Set(row, "RoomTypeId", N(first, "HotelRoomTypeId"));
                    Set(row, "BoardId", N(first, "BoardId"));
                    Set(row, "CurrencyId", N(c, "CurrencyId"));
                    Set(row, "Amount", total);
                    result.Add(row);
                }
            }
            return result;
        }

        /// <summary>The buy and sale prices of a reservation line from the stored contract prices.</summary>
        InvoiceCalcRow PriceReservation(InvoiceCalcRow calc, object type)
        {
            var checkIn = D(calc, "CheckinDate") ?? DateTime.Today;
            var checkOut = D(calc, "CheckOutDate") ?? checkIn.AddDays(1);
            foreach (var side in new[] { (buySale: 0, contract: "BuyInvContractId", price: "BuyPrice"), (buySale: 1, contract: "SaleInvContractId", price: "SalePrice") })
            {
                var price = StayPrices((int)N(calc, "HotelId"), (int)N(calc, side.contract), (int)N(calc, "RoomTypeId"), (int)N(calc, "BoardId"), (int)N(calc, "Adult"), (int)N(calc, "Child"), checkIn, checkOut, side.buySale).FirstOrDefault();
                if (price != null)
                    Set(calc, side.price, N(price, "Amount"));
            }
            return calc;
        }

        // ---- tickets and shops ----

        /// <summary>The tour's price for the ticket: adult, child and infant prices of its tour (and packet) valid on its tour date times its pax.</summary>
        decimal TicketPrice(Ticket t)
        {
            var (tourId, date, _) = TicketTour(t);
            var price = Rows<TourPrice>(Eq("TourId", tourId), Opt("TourPacketId", N(t, "TourPacketId")), Active(), Dates("BeginDate", null, date), Dates("EndDate", date, null)).FirstOrDefault();
            if (price == null)
                return 0;
            return N(t, "Adult") * N(price, "AdultPrice") + N(t, "Child") * N(price, "ChildPrice") + N(t, "Infant") * N(price, "InfantPrice");
        }

        /// <summary>The ticket with its extra price: the tour's extra prices valid on its tour date times its pax.</summary>
        Ticket TicketExtra(Ticket t)
        {
            var (tourId, date, _) = TicketTour(t);
            var extra = Rows<TourPriceExtra>(Eq("TourId", tourId), Dates("BeginDate", null, date), Dates("EndDate", date, null))
                .Sum(e => N(t, "Adult") * N(e, "AdultPrice") + N(t, "Child") * N(e, "ChildPrice"));
            Set(t, "ExtraPrice", extra);
            return t;
        }

        /// <summary>The ticket's rows that already carry invoices, payments or calculations.</summary>
        List<CanDeletedInfo> TicketHolds(List<int> ticketIds)
        {
            var holds = new List<CanDeletedInfo>();
            foreach (var id in ticketIds)
            {
                if (Any<TourCalcControl>(Eq("TicketId", id), Eq("Collected", 1)))
                    holds.Add(Hold(id, "Tahsil edilmiş"));
                if (Rows<TicketCharge>(Eq("TicketId", id)).Any(c => Any<ChargeInvoice>(Eq("TicketChargeId", IdOf(c)))))
                    holds.Add(Hold(id, "Faturalanmış masraf"));
            }
            return holds;
        }

        static CanDeletedInfo Hold(decimal recId, string why)
        {
            var h = new CanDeletedInfo();
            Set(h, "RecId", recId);
            Set(h, "Description", why);
            return h;
        }

        /// <summary>The first (0) or last (1) tour date among the tickets.</summary>
        DateTime TicketDateEdge(int which, IEnumerable<decimal> ticketIds)
        {
            var ids = ticketIds.Select(i => (int)i).ToList();
            var dates = Rows<Ticket>(IdIn(ids)).Select(t => D(TourDateOf(t), "TourDate1")).Where(d => d.HasValue).Select(d => d.Value).ToList();
            if (dates.Count == 0)
                return which == 0 ? DateTime.MaxValue.Date : DateTime.MinValue;
            return which == 0 ? dates.Min() : dates.Max();
        }

        /// <summary>Each shop customer's commission: its amount times the tour shop's commission percent, stored (when asked) as shop commission rows.</summary>
        returnMessage ShopCommissions(List<ShopCustomer> customers, bool save)
        {
            decimal total = 0;
            foreach (var c in customers ?? new List<ShopCustomer>())
            {
                var shop = Row<TourShop>(Eq("ShopId", N(c, "ShopId")), Opt("TourId", N(c, "TourId")));
                var commission = N(c, "Amount") * (shop == null ? 0 : N(shop, "CommissionPercent")) / 100m;
                total += commission;
                if (!save)
                    continue;
                var row = Copy<ShopCom>(c);
                Set(row, "Commission", commission);
                Save(row);
            }
            return Ok(0, total.ToString("0.##"));
        }

        // ---- transfers ----

        /// <summary>The transfer price of the route and vehicle type on the date, as an invoice line.</summary>
        InvoiceCalcRow TransferVehiclePrice(TransferPriceForVehicleRequest r)
        {
            var price = Row<TransferPrice>(Opt("FromRegionId", N(r, "FromRegionId")), Opt("ToRegionId", N(r, "ToRegionId")), Opt("VehicleTypeId", N(r, "VehicleTypeId")),
                Period("BeginDate", "EndDate", D(r, "TransferDate"), D(r, "TransferDate")));
            var row = new InvoiceCalcRow();
            if (price != null)
            {
                Set(row, "BuyPrice", N(price, "Price"));
                Set(row, "CurrencyId", N(price, "CurrencyId"));
            }
            return row;
        }

        /// <summary>The rate of the currency on the day (1 when none is stored).</summary>
        decimal RateOf(int currencyId, DateTime date)
        {
            var rate = GetExchangeRate(date, currencyId);
            return rate == null || N(rate, "Rate") == 0 ? 1 : N(rate, "Rate");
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
                var s = source.GetType().GetProperty(p.Name);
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

        /// <summary>A copy of the row to be stored as a new row: its id (and its children's) cleared.</summary>
        static T AsNew<T>(T row) where T : class
        {
            var copy = Newtonsoft.Json.Linq.JObject.FromObject(row, Newtonsoft.Json.JsonSerializer.Create(Store.Settings)).ToObject<T>(Newtonsoft.Json.JsonSerializer.Create(Store.Settings));
            ClearIds(copy, new HashSet<object>(Store.ReferenceComparer.Instance));
            return copy;
        }

        static void ClearIds(object row, HashSet<object> seen)
        {
            if (row == null || !seen.Add(row))
                return;
            if (Entity.HasId(row.GetType()))
                Entity.SetId(row, 0);
            foreach (var p in Entity.ListProperties(row.GetType()))
                if (p.GetValue(row) is System.Collections.IList list)
                    foreach (var c in list)
                        if (c != null && !(c is string) && !c.GetType().IsValueType)
                            ClearIds(c, seen);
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

        /// <summary>The stored properties of a data model type, by its name.</summary>
        static List<TableInfo> ModelInfo(string tableName)
        {
            var t = typeof(User).Assembly.GetTypes().FirstOrDefault(x => string.Equals(x.Name, tableName, StringComparison.OrdinalIgnoreCase));
            return t == null ? new List<TableInfo>() : t.GetProperties().Select(p => { var i = new TableInfo(); Set(i, "ColumnName", p.Name); Set(i, "DataType", (Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType).Name); return i; }).ToList();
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
            var name = Path.GetFileName(S(ob, "FileName"));
            if (name.Length == 0)
                name = Guid.NewGuid().ToString("N") + ".jpg";
            var data = V(ob, "Data") as byte[] ?? new byte[0];
            var path = Path.Combine(folder, name);
            File.WriteAllBytes(path, data);
            return Ok(0, path);
        }
    }
}
