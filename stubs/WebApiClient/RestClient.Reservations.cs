// Stand-in for the company's Web API service: reservations, customers, invoices and payments, done on the local store.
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
        public bool AnyInvoiceMatch(int recId) => Any<InvoiceMatch>(Eq("ResDetailId", recId));
        public returnMessage CancelReservationForDetail(int recId) => SetWhere<ReservationDetail>(IdIs(recId), ("Status", ResCancelled));
        public returnMessage ChangeTempResStatus(TempReservationRequest req) => SetWhere<TempReservation>(IdIs((long)N(req, "RecId")), ("Status", N(req, "Status")));
        /// <summary>A warning (ErrorType 1) when a payment (CollectPayment, naming its line by CollectPaymentId) is recorded on an invoice line of the reservation detail.</summary>
        public returnMessage CheckPayRecForDetail(int recId) => Any<CollectPayment>(In("CollectPaymentId", GetInvoiceCalcControl(recId).Select(c => c.RecId).ToList()), Eq("Deleted", 0)) ? Fail("Ödeme kaydı var", 1) : Ok();
        /// <summary>Removes temporary reservations that repeat an earlier one's voucher and operator.</summary>
        public returnMessage ClearDublicateTempReservation()
        {
            var repeats = All<TempReservation>().GroupBy(t => t.Voucher + "|" + t.Operator).SelectMany(g => g.OrderBy(IdOf).Skip(1)).Select(IdOf).ToList();
            return DelWhere<TempReservation>(r => repeats.Contains(IdOf(r)));
        }
        public returnMessage ClearReservationLockUser() => SetWhere<Reservation>(Eq("LockUser", UserName), ("LockUser", null));
        /// <summary>ErrorType 1 when another reservation or transfer of the operator already has the voucher.</summary>
        public returnMessage ControlLastVoucher(int operatorId, int recId, string voucher)
            => Any<Reservation>(Eq("OperatorId", operatorId), Eq("Voucher", voucher), Not(IdIs(recId))) || Any<OnlyTransfer>(Eq("OperatorId", operatorId), Eq("Voucher", voucher), Not(IdIs(recId))) ? Fail("Voucher mevcut", 1) : Ok();
        /// <summary>The stored reservations of the operator that the text reservations' vouchers no longer carry.</summary>
        public List<changedText> ControlRenlatorVoucher(int operatorId, int pax, DateTime checkinBegin, DateTime checkinEnd, List<string> vouchers, string rooms, int hotelId, DateTime saleBegin, DateTime saleEnd)
            => Rows<Reservation>(Eq("OperatorId", operatorId), Dates("BeginDate", checkinBegin, checkinEnd), Opt("HotelId", hotelId)).Where(r => vouchers == null || !vouchers.Contains(S(r, "Voucher"))).Select(r => Copy<changedText>(r)).ToList();
        /// <summary>The fields of the stored reservation with the voucher that the text changes: its dates, pax and, where
        /// the text names them (our ids), the hotel, board and room of its first stay, each by name.</summary>
        public List<changedText> ControlVoucher(ControlVoucherObject cvo)
        {
            var changes = new List<changedText>();
            var r = Row<Reservation>(Eq("Voucher", cvo.Voucher));
            if (r == null)
                return changes;
            Action<string, object, object> diff = (field, stored, text) => { if (!Same(stored, text)) changes.Add(new changedText { Voucher = cvo.Voucher, Field = field, OldValue = Convert.ToString(stored), NewValue = Convert.ToString(text) }); };
            var details = Rows<ReservationDetail>(Eq("ReservationId", r.RecId));
            diff("CheckinDate", r.BeginDate, cvo.CheckinDate);
            diff("CheckoutDate", r.EndDate, cvo.CheckoutDate);
            diff("Adult", details.Sum(d => d.Adult ?? 0), cvo.Adult);
            diff("Child", details.Sum(d => d.Child ?? 0), cvo.Child);
            var stay = details.OrderBy(d => d.RecId).FirstOrDefault();
            Action<string, int?, int, Func<int, string>> moved = (field, stored, text, name) => { if (text > 0 && (stored ?? 0) != text) changes.Add(new changedText { Voucher = cvo.Voucher, Field = field, OldValue = name(stored ?? 0), NewValue = name(text) }); };
            moved("Hotel", stay?.HotelId, cvo.CrossHotelId, id => ById<Hotel>(id)?.HotelName);
            moved("Board", stay?.BoardId, cvo.CrossBoardId, id => ById<Board>(id)?.Remark);
            moved("RoomType", stay?.RoomTypeId, cvo.CrossRoomTypeId, id => ById<HotelRoomType>(id)?.Remark);
            return changes;
        }
        public returnMessage DeleteReservationByDetail(int recId) => Del<ReservationDetail>(recId);
        public List<TempReservation> GetAllTempJuniper() => Rows<TempReservation>(Eq("TempType", JuniperTemp));
        /// <summary>A temporary reservation's TempType when it came from the Juniper service.</summary>
        const int JuniperTemp = 1;
        public List<CollectPayment> GetCollectPaymentList(int payRecId, int buySale, string documentNo) => Rows<CollectPayment>(Eq("CollectPaymentId", payRecId));
        public List<CollectPayment> GetCollectPaymentList(List<int> payRecIds, int processType) => Rows<CollectPayment>(In("CollectPaymentId", payRecIds));
        public Customer GetCustomer(int recId) => ById<Customer>(recId);
        /// <summary>The guests of a reservation detail, each with the codes of its arrival and departure flights (SrcFlightId,
        /// TrgFlightId) and its arrival and departure transfer dates.</summary>
        public List<CustomerInfo> GetCustomerInfoDetail(int reservationDetailId) => Rows<ReservationDetailCustomer>(Eq("ReservationDetailId", reservationDetailId)).Select(c =>
        {
            var guest = Copy<CustomerInfo>(ById<Customer>((long)N(c, "CustomerId")) ?? (object)c);
            (guest.ArrivalFlight, guest.DepartureFlight) = (ById<Flight>(c.SrcFlightId ?? 0)?.FlightCode, ById<Flight>(c.TrgFlightId ?? 0)?.FlightCode);
            (guest.ArrivalTransferDate, guest.DepartureTransferDate) = (c.SrcTransferDate, c.TrgTransferDate);
            return guest;
        }).ToList();
        public List<Customer> GetCustomerListForShop(List<int> customerIds) => Rows<Customer>(IdIn(customerIds));
        /// <summary>The special-offer packets that the daily price rows of the packets used.</summary>
        public List<int> GetDailyDetailSpoes(List<int> packetIds) => Rows<ResDailyDetail>(In("PacketId", packetIds)).Select(d => (int)N(d, "PacketId")).Distinct().ToList();
        /// <summary>The price lines of the daily rows given or, when none are given, of the detail's stored
        /// daily rows (ReservationDetailId); BuySale reads "Alış" (0) or "Satış" (1) as the daily price list checks it.</summary>
        public List<PriceListDetail> GetDalyDetail(List<ResDailyDetail> days, int operatorId, int hotelId, int reservationDetailId)
            => (days != null && days.Any() ? days : Rows<ResDailyDetail>(Eq("ReservationDetailId", reservationDetailId)))
                .Select(d => { var p = Copy<PriceListDetail>(d); p.BuySale = (d.BuySale ?? 0) == 0 ? "Alış" : "Satış"; p.LocalAmount = d.LoacalAmount; p.PacketRemark = NightRemark(d); return p; }).ToList();
        /// <summary>A night's description as the daily price list writes it for its own rows: a night of no packet is the contract's
        /// ("(K) Kontrat") or, with a board cost, a board difference ("(P) Pansiyon Farkı "); packet -1 a special discount; any
        /// other packet "(id) " and the packet's remark.</summary>
        string NightRemark(ResDailyDetail d) => (d.PacketId ?? 0) == 0 ? ((d.BoardCostId ?? 0) == 0 ? "(K) Kontrat" : "(P) Pansiyon Farkı ")
            : d.PacketId == -1 ? "Special Discount" : "(" + d.PacketId + ") " + ById<Packet>(d.PacketId.Value)?.Remark;
        public List<ExtraPrice> GetExtraPricelist() => All<ExtraPrice>();
        /// <summary>The reservation details of the request's hotel and operators in house in its days (checked in, not yet out).</summary>
        /// <summary>The stays of the hotel and operators in house in the days asked, or (checkin 1) arriving in them.</summary>
        public List<ReservationDetailInfo> GetInHouseList(GetInhouseListRequest r)
        {
            DateTime begin = Day(r.beginDate) ?? DateTime.Today, end = Day(r.endDate) ?? Day(r.beginDate) ?? DateTime.Today;
            return Rows<ReservationDetail>(Opt("HotelId", r.hotelId), DetailOperatorIn(r.operators), r.checkin == 1 ? Dates("CheckinDate", begin, end) : Period("CheckinDate", "CheckOutDate", begin, end)).Select(d => Copy<ReservationDetailInfo>(d)).ToList();
        }
        static DateTime? Day(DateTime d) => d.Year > 1900 ? d : (DateTime?)null;
        /// <summary>The invoice lines of a stay (those that name it by ResDetailId).</summary>
        public List<InvoiceCalcControl> GetInvoiceCalcControl(int reservationDetailId)
            => ById<ReservationDetail>(reservationDetailId)?.InvoiceCalcControls ?? new List<InvoiceCalcControl>();
        public int GetInvoiceCalcRecIdForCatalog(int contractId, int buySale) => (int)IdOf(Row<InvoiceCalcControl>(Eq("ContractId", contractId), Eq("BuySale", buySale)) ?? new InvoiceCalcControl());
        public List<InvoiceMatch> GetInvoiceMatchtList(int calcControlId, int onlyTransferId, byte buySale, string invoiceNo, int resDetailId, int tourVehicleId, int vRentId, bool all)
            => Rows<InvoiceMatch>(Opt("InvoiceControlId", calcControlId), Opt("OnlyTransferId", onlyTransferId), Eq("BuySale", buySale), Like("InvoiceNo", invoiceNo), Opt("ResDetailId", resDetailId), Opt("TourVehicleId", tourVehicleId), vRentId > 0 ? Where<InvoiceMatch>(m => m.SourceType == VehicleRentSource && m.SourceId == vRentId) : r => true);
        /// <summary>An invoice match's SourceType when its source (SourceId) is a vehicle rent.</summary>
        const int VehicleRentSource = 2;
        public List<InvoiceMatch> GetInvoiceMatchtListAll(List<int> detailIds) => Rows<InvoiceMatch>(In("ResDetailId", detailIds));
        public List<InvoiceMatch> GetInvoiceMatchtListAllOnly(List<int> onlyTransferIds) => Rows<InvoiceMatch>(In("OnlyTransferId", onlyTransferIds));
        /// <summary>The operator's next voucher: its highest numeric voucher plus one.</summary>
        public string getLastVoucher(int operatorId) => (Rows<Reservation>(Eq("OperatorId", operatorId)).Select(s => { long n; return long.TryParse(S(s, "Voucher"), out n) ? n : 0; }).DefaultIfEmpty(0).Max() + 1).ToString();
        /// <summary>The guests who did not join today's tours: the cancelled ticket customers of tickets on a tour date of today, by name.</summary>
        public List<string> GetLostCustomers() => Rows<TicketCustomer>(Where<TicketCustomer>(c => c.Cancel != 0))
            .Where(c => D(TourDateOf(ById<Ticket>(c.Ticket)), "TourDate1")?.Date == DateTime.Today)
            .Select(c => ById<Customer>(c.Customer ?? 0)).Where(c => c != null).Select(c => (S(c, "FirstName") + " " + S(c, "LastName")).Trim()).ToList();
        /// <summary>The packet payment of an invoice line: its amount times its packet's percent.</summary>
        public double GetPacketByDetailId(InvoiceCalc i) => (double)(N(i, "Amount") * N(ById<Packet>((long)N(i, "PacketId")) ?? new Packet(), "Percent") / 100m);
        public List<ResDailyDetail> GetPriceDaily(int reservationDetailId) => Rows<ResDailyDetail>(Eq("ReservationDetailId", reservationDetailId));
        public PrimeInvoiceContainer GetPrimeInvoice(int reservationDetailId) => Row<PrimeInvoiceContainer>(Eq("ResId", reservationDetailId));
        public ResCrossFormatInfo GetResCrossFormatInfo(int operatorId, string kind) => Row<ResCrossFormatInfo>(Eq("OperatorId", operatorId), Eq("Kind", kind));
        public List<ResCrossMain> GetResCrossList() => All<ResCrossMain>();
        public void GetResCrossListAsync(Action<List<ResCrossMain>> callback) => Async(GetResCrossList, callback);
        /// <summary>The stored guests of the ids.</summary>
        public List<Customer> GetReservationByCustomer(List<int> customerIds) => Rows<Customer>(IdIn(customerIds));
        public Reservation GetReservationByVoucher(string voucher, int operatorId) => Row<Reservation>(Eq("Voucher", voucher), Opt("OperatorId", operatorId));
        public ReservationChangedDetail GetReservationChangeDetail(string sourceId) => Row<ReservationChangedDetail>(Eq("SourceId", sourceId));
        public ReservationChangedDetail GetReservationChangeDetailVoucher(string voucher) => Row<ReservationChangedDetail>(Eq("Voucher", voucher));
        /// <summary>The stays the bulk change's filter finds (ChangeFilters).</summary>
        public List<InvoiceCalcRow> GetReservationChangeList(ReservationChangeRequest r) => Rows<ReservationDetail>(ChangeFilters(r)).Select(ChangeRow).ToList();
        /// <summary>A reservation line as the bulk change lists it: with its reservation's voucher and operator, by which the screen holds it,
        /// its hotel room (HotelRoomTypeId, the line's RoomTypeId) and that room's room type (RoomTypeId), as the screen reads them,
        /// its sale amount (as the reservation list's price rows carry it), its hotel confirmation (HtConfirme), its buy and sale contracts (BuyInvContractId and SaleInvContractId, where the
        /// change stores them back) and the invoice locks of its hotel lines (ServiceType 1, BuySale 0 buy, 1 sale)
        /// and the child rule (ChildCalc) of its buy and sale contracts.</summary>
        InvoiceCalcRow ChangeRow(ReservationDetail d)
        {
            var row = Copy<InvoiceCalcRow>(d);
            row.HotelRoomTypeId = d.RoomTypeId;
            row.RoomTypeId = ById<HotelRoomType>(d.RoomTypeId ?? 0)?.RoomTypeId;
            row.SaleAmount = d.Amount;
            row.HotelConfirme = (byte)(d.HtConfirme ?? 0);
            row.BuyContractId = d.BuyInvContractId ?? 0;
            row.SaleContractId = d.SaleInvContractId ?? 0;
            (row.BuyLock, row.SaleLock) = HotelLineLocks(d.RecId);
            row.BuyContractChild = ById<Contract>(d.BuyInvContractId ?? 0)?.ChildCalc ?? 0;
            row.SaleContractChild = ById<Contract>(d.SaleInvContractId ?? 0)?.ChildCalc ?? 0;
            var res = ById<Reservation>(d.ReservationId ?? 0);
            if (res != null) { row.Voucher = res.Voucher; row.OperatorId = res.OperatorId; }
            return row;
        }
        /// <summary>Whether the reservation line's hotel buy and sale invoice lines (ServiceType 1, BuySale 0 buy, 1 sale) are locked.</summary>
        (bool buy, bool sale) HotelLineLocks(int reservationDetailId)
        {
            var lines = GetInvoiceCalcControl(reservationDetailId);
            return (lines.Any(c => c.ServiceType == 1 && c.BuySale == 0 && c.Lock), lines.Any(c => c.ServiceType == 1 && c.BuySale == 1 && c.Lock));
        }
        public ReservationInfo GetReservationContract(int reservationId) => ListedReservation(ById<Reservation>(reservationId));
        /// <summary>The reservation's guests, each with its customer.</summary>
        public List<ReservationCustomer> GetReservationCustomer(int reservationId) => Rows<ReservationCustomer>(Eq("ReservationId", reservationId))
            .Select(c => { c.Customer = c.Customer ?? ById<Customer>(c.CustomerId ?? 0); return c; }).ToList();
        public List<Customer> GetReservationCustomerForText(System.Collections.IEnumerable customerIds) => Rows<Customer>(In("RecId", customerIds));
        public ReservationDetail GetReservationDetail(int recId) => ById<ReservationDetail>(recId);
        /// <summary>The reservation details that the request names (hotel, room, board, operators, dates, vouchers, types).</summary>
        public List<ReservationDetailInfo> GetReservationDetail(GetReservationDetailRequest r) => Rows<ReservationDetail>(Opt("HotelId", r.hotelRecID), Opt("RoomTypeId", r.hotelRoomTypeId), Opt("BoardId", r.boardId), DetailOperatorIn(r.operatorIdList),
            Dates("CheckinDate", r.checkin?.BeginDate, r.checkin?.EndDate), Dates("CheckOutDate", r.checkOut?.BeginDate, r.checkOut?.EndDate), Period("CheckinDate", "CheckOutDate", r.stayDateInfo?.BeginDate, r.stayDateInfo?.EndDate),
            Dates("SaleDate", r.saleDate?.BeginDate, r.saleDate?.EndDate), Dates("RecordDate", r.record?.BeginDate, r.record?.EndDate),
            StayVoucherIn(r.VoucherList), StayTypeIn(r.reservationType)).Select(DetailRow).ToList();
        /// <summary>A reservation line as a detail row, as the reservation list shows it: its buy and sale currencies as its contract currencies,
        /// its hotel room (HotelRoomTypeId, the line's RoomTypeId), the invoice locks of its hotel lines (1 locked, 0 not) and its
        /// reservation's voucher and (where the stay has none) operator.</summary>
        ReservationDetailInfo DetailRow(ReservationDetail d)
        {
            var row = Copy<ReservationDetailInfo>(d);
            (row.BuyContractCurrency, row.SaleContractCurrency) = (d.BuyCurrencyId, d.SaleCurrencyId);
            row.HotelRoomTypeId = d.RoomTypeId ?? 0;
            var (buyLock, saleLock) = HotelLineLocks(d.RecId);
            (row.BuyLock, row.SaleLock) = (buyLock ? 1 : 0, saleLock ? 1 : 0);
            var res = ById<Reservation>(d.ReservationId ?? 0);
            if (res != null) { row.Voucher = res.Voucher; row.OperatorId = row.OperatorId ?? res.OperatorId; }
            return row;
        }
        public List<ReservationDetailInfo> GetReservationDetailbyContract(int contractId, int buySale) => Rows<ReservationDetail>(Eq(buySale == 0 ? "BuyInvContractId" : "SaleInvContractId", contractId)).Select(DetailRow).ToList();
        public List<ReservationDetailInfo> GetReservationDetailbyFreeRoom(FreeRoomReservationRequest r) => Rows<ReservationDetail>(Eq("FreeRoomId", r.FreeRoomId)).Select(DetailRow).ToList();
        public List<ReservationDetailInfo> GetReservationDetailById(int reservationId) => GetReservationDetailByResId(reservationId);
        public List<ReservationDetailInfo> GetReservationDetailbyPacket(List<int> packetIds) => Rows<ResDailyDetail>(In("PacketId", packetIds)).Select(d => N(d, "ReservationDetailId")).Distinct().Select(id => DetailRow(ById<ReservationDetail>((long)id))).ToList();
        public List<ReservationDetailInfo> GetReservationDetailByResId(int reservationId) => Rows<ReservationDetail>(Eq("ReservationId", reservationId)).Select(DetailRow).ToList();
        public List<ReservationDetailCustomer> GetReservationDetailCustomerById(int reservationDetailId) => Rows<ReservationDetailCustomer>(Eq("ReservationDetailId", reservationDetailId));
        public List<ReservationDetailCustomer> GetReservationDetailCustomers(int reservationDetailId) => Rows<ReservationDetailCustomer>(Eq("ReservationDetailId", reservationDetailId));
        public GolfReservation GetReservationForGolf(int recId) => ById<GolfReservation>(recId);
        public List<Reservation> GetReservationForText(List<int> reservationIds) => Rows<Reservation>(IdIn(reservationIds));
        public Reservation GetReservationService1(int recId) => ById<Reservation>(recId);
        public List<RoomOrderReport> GetRoomOrderReportReport(RoomOrderFilter f) => Rows<ReservationDetail>(f.GetSelectedDetails ? IdIn(f.DetailIds) : Eq("ReservationId", f.RecId)).Select(RoomOrderLine).ToList();
        /// <summary>A stay as a room order line: its id, hotel (and fax), its kind in capitals (RezType, "İPTAL" for a cancelled one) and its reservation's voucher and operator.</summary>
        RoomOrderReport RoomOrderLine(ReservationDetail d)
        {
            var line = Copy<RoomOrderReport>(d);
            var r = ById<Reservation>(d.ReservationId ?? 0);
            line.DetailRecId = (int)IdOf(d);
            line.RezType = StayKind(d).ToUpper(new System.Globalization.CultureInfo("tr-TR"));
            line.Voucher = r?.Voucher;
            line.OperatorName = S(ById<Operator>(r?.OperatorId ?? 0), "OperatorName");
            line.HotelFax = S(ById<Hotel>(d.HotelId ?? 0), "Fax");
            return line;
        }
        /// <summary>The room order lines of the filter's reservation (RecId), or of its chosen details.</summary>
        public List<TempReservation> GetTempJuniper(List<string> codes) => Rows<TempReservation>(Eq("TempType", JuniperTemp), In("Code2", codes));
        /// <summary>The temporary reservations of that status (0 waiting, 1 done, 2 dropped), of that kind when one is asked.</summary>
        public List<TempReservation> GetTempReservations(TempReservationRequest r) => Rows<TempReservation>(Eq("Status", r.Status), Opt("TempType", r.TempType), Opt("RecId", r.RecId));
        /// <summary>The given vehicle jobs that a transfer row still rides on.</summary>
        public List<int> GetUsedTourVehicleForTransfer(List<int> tourVehicleIds) => (tourVehicleIds ?? new List<int>()).Where(id => Any<TransferOperation>(Eq("TourVehicleId", id))).Distinct().ToList();
        /// <summary>The vouchers that a stored reservation has: its id and the voucher (ErrorType 0); a voucher
        /// with none is left out, as the text integration's callers read any answer as "held".</summary>
        public List<returnMessage> GetVoucher(List<string> vouchers) => GetVoucherForOperator(vouchers, 0);
        public List<returnMessage> GetVoucherForOperator(List<string> vouchers, int operatorId) => GetVoucherForOperator(vouchers, operatorId, false);
        public List<returnMessage> GetVoucherForOperator(List<string> vouchers, int operatorId, bool withCancelled)
            => (vouchers ?? new List<string>()).Select(v => new { v, r = Row<Reservation>(Eq("Voucher", v), Opt("OperatorId", operatorId), withCancelled ? r => true : Not(Cancelled)) }).Where(x => x.r != null).Select(x => Ok(IdOf(x.r), x.v)).ToList();
        public bool GetVoucherIsLockOrMatch(string voucher) => Rows<Reservation>(Eq("Voucher", voucher)).Any(r => S(r, "LockUser").Length > 0 || Rows<ReservationDetail>(Eq("ReservationId", IdOf(r))).Any(d => IsMatch((int)IdOf(d))));
        public List<returnMessage> GetVoucherRemarkForOperator(List<string> vouchers, int operatorId) => (vouchers ?? new List<string>()).Select(v => Row<Reservation>(Eq("Voucher", v), Opt("OperatorId", operatorId))).Select((r, i) => r == null ? Msg(1, vouchers[i]) : Ok(IdOf(r), S(r, "Remark"))).ToList();
        /// <summary>Books a package: the reservation (operator, stay) with its hotel service as its detail (hotel, room, board,
        /// contract, stay, guests counted, price in its currency, insurance) and its guests, who take its flights (the flight
        /// there on the begin date as their arrival flight, the one back on the end date as their departure flight) and its
        /// transfer legs (the arrival leg as their arrival transfer, the return leg as their departure one: its type and date).
        /// Each flight's seats for the party are taken from its cheapest contract that has them; without one the booking is
        /// refused (ErrorType 3). Answers the reservation's id with "Kaydedildi".</summary>
        public returnMessage InsertPacgkageReservation(PackageReservationItem reservation)
        {
            var r = Copy<Reservation>(reservation);
            var flights = reservation.Services.TryGetValue("Flight", out var sent) ? sent as FlightObject : null;
            int party = reservation.Adult + reservation.Child;
            var seats = new List<(Flight flight, FlightPriceList price)>();
            foreach (var (code, day) in new[] { (flights?.Departure, reservation.BeginDate), (flights?.Return, reservation.EndDate) })
            {
                var flight = string.IsNullOrEmpty(code) ? null : Rows<Flight>(Eq("FlightCode", code), Period("BeginDate", "EndDate", day, day)).FirstOrDefault();
                var price = flight == null ? null : GetFlightPrices(new FligtPriceRequest { FlightId = flight.RecId, BeginDate = day, EndDate = day, Adult = reservation.Adult, Child = reservation.Child, OperatorId = reservation.OperatorId }).FirstOrDefault();
                if (!string.IsNullOrEmpty(code) && price == null)
                    return Fail(code + " uçuşunda yeterli koltuk yok");
                seats.Add((flight, price));
            }
            if (reservation.Services.TryGetValue("Hotel", out var service) && service is HotelObject h)
            {
                r.HotelId = h.HotelId;
                r.ReservationDetails = new List<ReservationDetail> { new ReservationDetail { HotelId = h.HotelId, RoomTypeId = h.HotelRoomTypeId, BoardId = h.BoardId, ContractId = h.ContractId,
                    CheckinDate = h.CheckinDate, CheckOutDate = h.CheckOutDate, Adult = reservation.Adult, Child = reservation.Child, Amount = (double)reservation.Price, SaleCurrencyId = reservation.CurrencyId,
                    InsuranceId = flights?.InsuranceId ?? 0, State = State.Added } };
            }
            var legs = reservation.Services.TryGetValue("Transfer", out var transfer) ? transfer as TransferObject : null;
            TransferItem arrival = legs?.Departure, departure = legs?.Return;
            r.ReservationCustomers = (reservation.Customers ?? new List<WebCustomer>()).Select(c => new ReservationCustomer
            {
                Customer = new Customer { Titler = c.Title, FirstName = c.FirstName, LastName = c.LastName, BirthDate = c.BirthDate }, State = State.Added,
                SrcFlightId = seats[0].flight?.RecId, TrgFlightId = seats[1].flight?.RecId,
                SrcTransfer = arrival != null ? (byte?)1 : null, SrcTransferType = arrival?.TransferTypeId, SrcTransferDate = arrival?.TransferDate,
                TrgTransfer = departure != null ? (byte?)1 : null, TrgTransferType = departure?.TransferTypeId, TrgTransferDate = departure?.TransferDate,
            }).ToList();
            var saved = Put(r);
            if (!IsOk(saved))
                return saved;
            foreach (var (_, price) in seats.Where(x => x.price != null))
                Edit<FlightContract>(IdIs(price.ArrivalContractId), c => c.Capacity -= party);
            return Ok(saved.RecId, "Kaydedildi");
        }
        /// <summary>The reservation details priced with the packet whose price the packet no longer gives.</summary>
        public List<ReservationDetailInfo> IsChangedReservationPrice(BuyPacketInfo pkt) => GetReservationDetailbyPacket(new List<int> { (int)IdOf(pkt) });
        public bool IsMatch(int reservationDetailId) => Any<InvoiceMatch>(Eq("ResDetailId", reservationDetailId));
        /// <summary>Locks (kind 1) or unlocks (kind 0) the invoice controls for the user; ErrorType 1 when another user holds one that is to be locked.</summary>
        public returnMessage LockAndControlInvoice(List<int> ids, bool lockIt, bool control, int kind, string userCode, bool force, bool payment)
        {
            bool locking = lockIt && kind == 1;
            var held = Rows<InvoiceCalcControl>(IdIn(ids)).FirstOrDefault(c => S(c, "LockUser").Length > 0 && S(c, "LockUser") != userCode);
            if (held != null && locking && !force)
                return Fail(S(held, "LockUser") + " kilitlemiş", 1);
            Edit<InvoiceCalcControl>(IdIn(ids), c => { c.Lock = locking; c.LockUser = locking ? userCode : null; });
            return Ok();
        }
        /// <summary>Locks (or unlocks) the invoice lines of the side (0 buy, 1 sale) of the stays.</summary>
        public returnMessage LockInvoiceControlFromReservation(List<int> reservationDetailIds, bool lockIt, byte buySale)
        {
            Edit<InvoiceCalcControl>(In("ResDetailId", reservationDetailIds), Eq("BuySale", buySale), c => c.Lock = lockIt);
            return Ok();
        }
        public returnMessage RemoveHandingFeeForDetail(int recId) => SetWhere<ReservationDetail>(IdIs(recId), ("RemoveHandlingFee", true));
        /// <summary>The ages of the reservation detail's child guests.</summary>
        public List<byte?> ReservationChildInfo(int reservationDetailId) => Rows<ReservationDetailCustomer>(Eq("ReservationDetailId", reservationDetailId)).Select(c => ById<Customer>((long)N(c, "CustomerId"))).Where(c => c != null && N(c, "Age") < 18 && N(c, "Age") > 0).Select(c => (byte?)N(c, "Age")).ToList();
        public InvoiceCalcRow ReservationPrices(InvoiceCalcRow calc, object priceCalcType, bool p3 = false) => PriceReservation(calc, priceCalcType);
        /// <summary>Stores the payments (a deleted one removed); one under a temporary (negative) id that its sender marks unchanged
        /// (Saved, as the Excel payment import, ImportRenlatorExcel, marks each group it has stored before sending the group again), or
        /// that it sent before under that id (the Prime payment import, ImportExcel, sends a line's payments once for each of its rows), is stored already.</summary>
        public returnMessage UpdateCollectPaymentList(List<CollectPayment> payments, int kind)
        {
            var fresh = payments.Where(p => p.RecId >= 0 || (p.State != State.Unchanged && !sentPayments.TryGetValue(p, out _))).ToList();
            var saved = PutAll(fresh);
            fresh.Where(p => p.RecId < 0).ToList().ForEach(p => sentPayments.GetValue(p, _ => null));
            return saved;
        }
        /// <summary>The payments sent under a temporary id and stored, as their sender holds them.</summary>
        readonly System.Runtime.CompilerServices.ConditionalWeakTable<CollectPayment, object> sentPayments = new System.Runtime.CompilerServices.ConditionalWeakTable<CollectPayment, object>();
        public void UpdateExportState(List<int> reservationDetailIds) => Edit<ReservationDetail>(IdIn(reservationDetailIds), d => d.ExportState = true);
        /// <summary>Gives the reservation detail its handling fee back.</summary>
        public returnMessage UpdateHandingFeeForDetail(int recId) => SetWhere<ReservationDetail>(IdIs(recId), ("RemoveHandlingFee", false));
        public returnMessage UpdateInvoiceMatchtList(List<InvoiceMatch> matches, int kind, DateTime date)
        {
            foreach (var m in matches ?? new List<InvoiceMatch>())
                if (date.Year > 1)
                    Set(m, "InvoiceDate", date);
            return PutAll(matches ?? new List<InvoiceMatch>());
        }
        public returnMessage UpdatePrimeInvoice(PrimeInvoiceContainer container) => Put(container);
        public returnMessage UpdateResCrossMain(ResCrossMain record) => Put(record);
        public void UpdateResCrossMainAsync(ResCrossMain record, Action<returnMessage> callback) => Async(() => UpdateResCrossMain(record), callback);
        /// <summary>Sets the hotel confirmation (and the other given states) of a reservation detail.</summary>
        public returnMessage UpdateResDetail(int reservationDetailId, int hotelConfirm, int kind, double discountedPrice, string confirmNo, bool p6, string remark, bool p8)
            => kind == 2 ? SetWhere<ReservationDetail>(IdIs(reservationDetailId), ("OpConfirme", hotelConfirm), ("OpConfirmeDate", DateTime.Now))
                         : SetWhere<ReservationDetail>(IdIs(reservationDetailId), ("HtConfirme", hotelConfirm), ("HtConfirmeDate", DateTime.Now));
        /// <summary>Stores the reservation with its details and guests (a new guest, sent with a temporary negative
        /// customer id, stored as a customer and its guest and room rows and their extra services pointed at it; a stored guest whose customer
        /// is marked changed has its customer updated), and the transfer rows of its
        /// guests' arrivals and departures; ErrorType 3 when another reservation of the operator has the voucher.</summary>
        public returnMessage UpdateReservation(Reservation r)
        {
            var voucher = S(r, "Voucher");
            if (voucher.Length > 0 && Any<Reservation>(Eq("Voucher", voucher), Eq("OperatorId", N(r, "OperatorId")), Not(IdIs(IdOf(r)))))
                return Fail("Bu voucher başka bir rezervasyonda var");
            SaveGuestCustomers(r.ReservationCustomers, (temp, id) =>
            {
                foreach (var room in (r.ReservationDetails ?? new List<ReservationDetail>()).SelectMany(d => d.ReservationDetailCustomers ?? new List<ReservationDetailCustomer>()).Where(c => c.CustomerId == temp))
                {
                    room.CustomerId = id;
                    foreach (var service in (room.ReservationExtraServices ?? new List<ReservationExtraService>()).Where(s => s.CustomerId == temp))
                        service.CustomerId = id;
                }
            });
            (r.ReservationDetails ?? new List<ReservationDetail>()).ForEach(d => { LineCurrencies(d); LinePrices(d); });
            var saved = Put(r);
            if (IsOk(saved))
                ReservationTransfers((int)saved.RecId);
            return saved;
        }
        /// <summary>Stores the guests' customers (guests: rows with a CustomerId and a Customer): a new guest, sent with a temporary
        /// negative customer id, is stored as a customer and the guest and its customer take the new id, which moved(temporary, new)
        /// hands on to the other rows that name the temporary one; a stored guest whose customer is marked changed has it updated.</summary>
        void SaveGuestCustomers(IEnumerable<object> guests, Action<int, int> moved = null)
        {
            foreach (var guest in (guests ?? new List<object>()).ToList())
            {
                var customer = V(guest, "Customer") as Customer;
                int temp = (int)N(guest, "CustomerId");
                if (customer != null && temp < 0)
                {
                    Set(guest, "CustomerId", customer.RecId = Save(customer).RecId);
                    moved?.Invoke(temp, customer.RecId);
                }
                else if (customer?.State == State.Modified && temp > 0)
                {
                    customer.State = State.Unchanged;
                    Save(customer);
                }
            }
        }
        /// <summary>Stores the line's changed buy and sale amounts on its reservation detail.</summary>
        public returnMessage UpdateReservationDetail(ReservationDetail detail)
        {
            if (detail != null)
            {
                LineCurrencies(detail);
                LinePrices(detail);
            }
            return Put(detail);
        }
        /// <summary>The line's own price lines, the total (PaymentType 2) of its accommodation (ServiceType 1) or transfer (2), are the service's
        /// (IsSystem), the others not. Each night names the packet that priced it (DayPacketId: its PacketId) and carries its price before
        /// that packet's percent and the discount of its side's accommodation line (BuyAmount; buy nights BuySale 0, sale nights 1), which
        /// the special price took off where that line is packet-priced (PacketSelected).</summary>
        void LinePrices(ReservationDetail d)
        {
            var lines = d.InvoiceCalcControls ?? new List<InvoiceCalcControl>();
            lines.ForEach(c => c.IsSystem = c.PaymentType == 2 && (c.ServiceType == 1 || c.ServiceType == 2));
            foreach (var night in d.ResDailyDetails ?? new List<ResDailyDetail>())
            {
                var line = AccommodationLine(lines, night.BuySale ?? 0);
                night.DayPacketId = night.PacketId;
                decimal left = line?.PacketSelected == true ? (1 - (decimal)(ById<Packet>(night.PacketId ?? 0)?.PacketPercent ?? 0) / 100m) * (1 - line.DiscountPercent / 100m) : 1;
                night.BuyAmount = left == 0 ? night.Amount : (double)((decimal)(night.Amount ?? 0) / left);
            }
        }
        /// <summary>The side's (0 buy, 1 sale) accommodation line (ServiceType 1) among the line's price lines; null when it has none.</summary>
        static InvoiceCalcControl AccommodationLine(List<InvoiceCalcControl> lines, int side)
            => (lines ?? new List<InvoiceCalcControl>()).FirstOrDefault(c => c.ServiceType == 1 && (c.BuySale ?? 0) == side && c.State != State.Deleted);
        /// <summary>Gives each side (buy, sale) of the line that has no currency the one it was priced in: that of the side's day prices, else of its hotel invoice lines (ServiceType 1), else of its contracts.</summary>
        void LineCurrencies(ReservationDetail d)
        {
            int Side(int buySale, params int?[] contracts) => (d.ResDailyDetails ?? new List<ResDailyDetail>()).Where(x => (x.BuySale ?? 0) == buySale && x.State != State.Deleted).Select(x => x.CurrencyId ?? 0)
                .Concat((d.InvoiceCalcControls ?? new List<InvoiceCalcControl>()).Where(c => c.ServiceType == 1 && (c.BuySale ?? 0) == buySale && c.State != State.Deleted).Select(c => c.CurrencyId ?? 0))
                .Concat(contracts.Select(id => ById<Contract>(id ?? 0)?.CurrencyId ?? 0)).FirstOrDefault(c => c > 0);
            if (d.BuyCurrencyId <= 0) d.BuyCurrencyId = Side(0, d.BuyInvContractId, d.ContractId);
            if (d.SaleCurrencyId <= 0) d.SaleCurrencyId = Side(1, d.SaleInvContractId, d.SaleContractId);
        }
        /// <summary>Applies the catalogue entry to the reservation details it covers: those of its hotel and contract
        /// (its buy or sale side) and operator checking in in its dates get its id as CatalogId, and the entry is used.</summary>
        public returnMessage UpdateReservationDetailCatalogId(ContractCatalogResponse level)
        {
            var ids = CatalogStays(level.ContractId ?? 0, level.BuySale == 1, level).Where(d => d.HotelId == level.HotelId).Select(d => (int)IdOf(d)).ToList();
            if (ids.Count == 0)
                return Fail("Katalog için rezervasyon bulunamadı", 1);
            Edit<ReservationDetail>(IdIn(ids), d => d.CatalogId = level.RecId);
            Edit<ContractCatalog>(IdIs(level.RecId), e => e.IsUsed = 1);
            return Ok(level.RecId, ids.Count.ToString());
        }
        /// <summary>Stores a transfer remark of the guest panel. transfer false: the ids are reservation details; the remark goes on
        /// them and on their guests' lines of the reservation transfer rows. transfer true: the ids are transfer-only bookings; the
        /// remark goes on their guests' lines of the transfer-only rows of one direction (closeAll true arrival, false departure).</summary>
        public returnMessage UpdateReservationDetailRemark(List<int> ids, string remark, bool transfer, bool closeAll, string userCode)
        {
            if (!transfer)
                Edit<ReservationDetail>(IdIn(ids), d => d.TransferRemark = remark);
            Edit<TransferInfo>(Where<TransferInfo>(t => (t.OnlyTansfer == 1) == transfer && (!transfer || IsArrival(t) == closeAll)),
                t => (t.CustomerDetail ?? new List<TransferCustomers>()).Where(c => ids.Contains(transfer ? c.ReservationId : c.ReservationDetailId ?? 0)).ToList().ForEach(c => c.TransferRemark = remark));
            return Ok();
        }
        /// <summary>Stores the golf reservation with its guests and games (a new guest, sent with a temporary negative customer id, stored as a
        /// customer and its games pointed at it; a guest whose customer is marked changed has its customer updated).</summary>
        public returnMessage UpdateReservationForGolf(GolfReservation r)
        {
            SaveGuestCustomers(r.GolfReservationCustomers, (temp, id) => (r.GolfReservationDetails ?? new List<GolfReservationDetail>()).Where(d => d.CustomerId == temp).ToList().ForEach(d => d.CustomerId = id));
            return Put(r);
        }
        /// <summary>Claims (lock) or releases a reservation for the user. ErrorType 1 with the holder's code when another user holds it; a reservation may be named by voucher when its id is 0.</summary>
        public returnMessage UpdateReservationLockUser(int reservationId, int detailId, string userCode, string voucher, bool lockIt, bool checkOnly = false)
        {
            var res = reservationId > 0 ? ById<Reservation>(reservationId) : Row<Reservation>(Eq("Voucher", voucher));
            if (res == null)
                return Fail("Rezervasyon bulunamadı", 1);
            var holder = S(res, "LockUser");
            if (lockIt && holder.Length > 0 && !string.Equals(holder, userCode, StringComparison.OrdinalIgnoreCase))
                return Msg(1, holder, IdOf(res));
            if (!lockIt && holder.Length > 0 && !string.Equals(holder, userCode, StringComparison.OrdinalIgnoreCase))
                return Msg(1, holder, IdOf(res));
            Edit<Reservation>(IdIs(IdOf(res)), r => Set(r, "LockUser", lockIt ? userCode : ""));
            return Ok(IdOf(res), lockIt ? userCode : "");
        }
        /// <summary>True when a user holds the reservation of the detail.</summary>
        public bool IsReservationLock(int reservationDetailId) => S(ById<Reservation>((long)N(ById<ReservationDetail>(reservationDetailId) ?? new ReservationDetail(), "ReservationId")) ?? new Reservation(), "LockUser").Length > 0;
        /// <summary>Gives the reservation's details the operator of their supplier.</summary>
        public returnMessage UpdateReservationOperatorForSupplier(int reservationId) { Edit<ReservationDetail>(Eq("ReservationId", reservationId), d => { if (N(d, "SupplierOperatorId") > 0) Set(d, "OperatorId", N(d, "SupplierOperatorId")); }); return Ok(reservationId); }
        /// <summary>Sets the detail's buy and sale amounts to the sums of its daily rows of each side (BuySale 0 buy, 1 sale).</summary>
        public returnMessage UpdateReservationPriceByDailyDetail(ReservationDetailInfo d)
        {
            var days = Rows<ResDailyDetail>(Eq("ReservationDetailId", IdOf(d)));
            return SetWhere<ReservationDetail>(IdIs(IdOf(d)), ("BuyAmount", days.Where(x => (x.BuySale ?? 0) == 0).Sum(x => x.Amount ?? 0)), ("Amount", days.Where(x => x.BuySale == 1).Sum(x => x.Amount ?? 0)));
        }
        /// <summary>Toplu Not ve Kod on one stay (RecId): its hotel, transfer and operator notes and the operator's two confirmation messages
        /// on the stay, the reservation note on its reservation; a typed note replaces the stored one, or goes after it (IsCombineWith…) or
        /// before it (BeginIsCombineWith…); an empty one leaves it. A code whose IsChangedCode is set is set on the stay.</summary>
        public returnMessage UpdateReservationRemark(ReservationNoteInfo note)
        {
            string Joined(string stored, string typed, bool after, bool before) => string.IsNullOrEmpty(typed) ? stored
                : string.IsNullOrEmpty(stored) || !(after || before) ? typed : after ? stored + " " + typed : typed + " " + stored;
            var stay = Edit<ReservationDetail>(IdIs(note.RecId), d =>
            {
                d.HotelRemark = Joined(d.HotelRemark, note.HotelRemark, note.IsCombineWithHotelRemark, note.BeginIsCombineWithHotelRemark);
                d.TransferRemark = Joined(d.TransferRemark, note.TransferRemark, note.IsCombineWithTransferRemark, note.BeginIsCombineWithTransferRemark);
                d.OperatorRemark = Joined(d.OperatorRemark, note.OperatorRemark, note.IsCombineWithOperatorRemark, note.BeginIsCombineWithOperatorRemark);
                d.OperatorConfirmeMessage = Joined(d.OperatorConfirmeMessage, note.OperatorConfirmeMessage, note.IsCombineWithOperatorConfirmeRemark, note.BeginIsCombineWithOperatorConfirmeRemark);
                d.OperatorConfirmeMessage2 = Joined(d.OperatorConfirmeMessage2, note.OperatorConfirmeMessage2, note.IsCombineWithOperatorConfirmeRemark2, note.BeginIsCombineWithOperatorConfirmeRemark2);
                if (note.IsChangedCode1) d.Code1 = note.Code1;
                if (note.IsChangedCode2) d.Code2 = note.Code2;
                if (note.IsChangedCode3) d.Code3 = note.Code3;
            }).SingleOrDefault();
            if (stay == null)
                return Fail("Rezervasyon bulunamadı", 1);
            Edit<Reservation>(IdIs(stay.ReservationId ?? 0), r => r.Remark = Joined(r.Remark, note.ReservationRemark, note.IsCombineWithReservationRemark, note.BeginIsCombineWithReservationRemark));
            return Ok(note.RecId);
        }
        /// <summary>Marks the details' room order printed (sent to the hotel).</summary>
        public void UpdateReservationStatus(List<int> detailIds) => Edit<ReservationDetail>(IdIn(detailIds), d => d.PrintState = 1);
        public returnMessage UpdateReservationStopSale(ReservationStopSaleRequest r) => SetWhere<ReservationDetail>(IdIs(r.RecId), ("IsStopSalePeriod", r.IsStopSale));
        public void UpdateReservationStopSaleAsync(ReservationStopSaleRequest r, Action<returnMessage> callback) => Async(() => UpdateReservationStopSale(r), callback);
        /// <summary>Sums the sale amounts of the reservation's details (not cancelled) into its sale price.</summary>
        public returnMessage UpdateReservationSummary(int reservationId)
        {
            var details = Rows<ReservationDetail>(Eq("ReservationId", reservationId), Not(Eq("Status", ResCancelled)));
            return SetWhere<Reservation>(IdIs(reservationId), ("SalePrice", details.Sum(d => d.Amount ?? 0)));
        }
        /// <summary>Shows or hides a reservation detail (the list's rows are details).</summary>
        public returnMessage UpdateReservationVisibleState(int reservationDetailId, bool isVisible) => SetWhere<ReservationDetail>(IdIs(reservationDetailId), ("IsVisible", isVisible));
        public returnMessage UpdateResOptionDate(int reservationDetailId) => SetWhere<ReservationDetail>(IdIs(reservationDetailId), ("OptionDate", null));
        public TempReservation UpdateTempReservation(TempReservation temp) => Save(temp);
        /// <summary>Marks a text file as being processed (true) or done (false); ErrorType 1 when another user processes it.</summary>
        public returnMessage UpdateTextName(string path, bool processing)
        {
            var name = System.IO.Path.GetFileName(path ?? "");
            var busy = Row<TextProcess>(Eq("FileName", name));
            if (processing && busy != null && busy.UserCode != UserName)
                return Fail(busy.UserCode + " bu dosyayı işliyor", 1);
            Remove<TextProcess>(r => r.FileName == name);
            return processing ? Ok(IdOf(Save(new TextProcess { FileName = name, UserCode = UserName }))) : Ok();
        }
        /// <summary>Places the reservation's product details on the tour dates of their products: a ticket per detail for its service day.</summary>
        public returnMessage ApplyTourPlanForReservation(Reservation r)
        {
            foreach (var d in (V(r, "ReservationDetails") as IEnumerable<ReservationDetail> ?? Rows<ReservationDetail>(Eq("ReservationId", IdOf(r)))).Where(d => N(d, "ProductId") > 0))
            {
                var date = D(d, "CheckinDate") ?? DateTime.Today;
                var tourDate = GetTourDateQuick((int)N(d, "ProductId"), 0, date);
                Upsert<Ticket>(Where<Ticket>(t => t.ReservationId == r.RecId && t.TourId == (d.ProductId ?? 0)), t => { t.ReservationId = r.RecId; t.TourId = d.ProductId ?? 0; t.TourDate = (int)IdOf(tourDate); t.Adult = (int)(d.Adult ?? 0); t.Child = d.Child; });
            }
            return Ok(IdOf(r));
        }
        /// <summary>The stays the report filter asks for, each as its line of the detailed invoice list on the side.</summary>
        public List<DetailInvoice> GetDetailInvoiceList(string akstext, string aksend, int hotelId, int marketId, int operatorId, string sub, string market, string format, DateTime checkinBegin, DateTime checkinEnd, DateTime checkoutBegin, DateTime checkoutEnd, DateTime recBegin, DateTime recEnd, string hotelAksConfirm, string comboboxtext, string hotelConfirm, string confirmText, string regionConfirm, bool all, string p21, string p22, DateTime saleBegin, DateTime saleEnd, string operatorConfirm, int regionId, int subRegion, DateTime stayBegin, DateTime stayEnd, byte buySale)
            => DetailRows(hotelId, operatorId, checkinBegin, checkinEnd, checkoutBegin, checkoutEnd, recBegin, recEnd, saleBegin, saleEnd).Select(d => DetailInvoiceRow(d, buySale)).ToList();
        public List<HotelIncome> GetHotelIncomeList(string akstext, string aksend, int hotelId, int marketId, int operatorId, string sub, string market, string format, DateTime checkinBegin, DateTime checkinEnd, DateTime checkoutBegin, DateTime checkoutEnd, DateTime recBegin, DateTime recEnd, string hotelAksConfirm, string comboboxtext, string hotelConfirm, string confirmText, string regionConfirm, bool all, string p21, string p22, DateTime saleBegin, DateTime saleEnd, string operatorConfirm, int regionId, int subRegion, DateTime stayBegin, DateTime stayEnd, string rs, string p31, string marketCode, string hotelCode, string regionCode, object text, object text35, object text36, object text37, object text38, byte buySale, string operatorCode, int selectedIndex)
            => DetailRows(hotelId, operatorId, checkinBegin, checkinEnd, checkoutBegin, checkoutEnd, recBegin, recEnd, saleBegin, saleEnd).Select(d => Named(Copy<HotelIncome>(d), d)).ToList();
        public List<InvoiceIcmal> GetInvoiceIcmal(DateTime checkinBegin, DateTime checkinEnd, DateTime checkoutBegin, DateTime checkoutEnd, DateTime saleBegin, DateTime saleEnd, DateTime recBegin, DateTime recEnd, string status, string operators, string reservations, string p12, string markets, string region, string company, string accOperatorId, int selectedIndex, byte p18, string marketStr, string hotelStr, int operatorId, object p22, DateTime g1, DateTime g2, DateTime d1, DateTime d2, int p27, byte buySale)
            => DetailRows(0, operatorId, checkinBegin, checkinEnd, checkoutBegin, checkoutEnd, recBegin, recEnd, saleBegin, saleEnd).Select(d => IcmalRow(d, selectedIndex)).ToList();
        public List<ProformaObject> GetProformaList(string akstext, string aksend, int hotelId, int marketId, int operatorId, string sub, string market, string format, DateTime checkinBegin, DateTime checkinEnd, DateTime checkoutBegin, DateTime checkoutEnd, DateTime recBegin, DateTime recEnd, string hotelAksConfirm, string comboboxtext, string hotelConfirm, string confirmText, string regionConfirm, bool all, string p21, string p22, DateTime saleBegin, DateTime saleEnd, string operatorConfirm, int regionId, int subRegion, DateTime stayBegin, DateTime stayEnd, byte buySale)
            => DetailRows(hotelId, operatorId, checkinBegin, checkinEnd, checkoutBegin, checkoutEnd, recBegin, recEnd, saleBegin, saleEnd).Select(d => { var p = Copy<ProformaObject>(d); p.HotelName = ById<Hotel>(d.HotelId ?? 0)?.HotelName; p.Voucher = ById<Reservation>(d.ReservationId ?? 0)?.Voucher; return p; }).ToList();
        public List<ProformaReport> GetProformaReport(int reservationId, int buySale, int reservationDetailId, string prStart, string prEnd, string operatorId, string hotelId, DateTime checkinBegin, DateTime checkinEnd, DateTime checkoutBegin, DateTime checkoutEnd, byte rep, List<int> details)
            => ProformaRows(reservationId, buySale, reservationDetailId, prStart, prEnd, operatorId, hotelId, checkinBegin, checkinEnd, checkoutBegin, checkoutEnd, rep, details);
        /// <summary>The reservations of the dates, voucher, type and operators.</summary>
        public List<ReservationInfo> GetReservations(DateTime checkinBegin, DateTime checkinEnd, DateTime checkoutBegin, DateTime checkoutEnd, DateTime recordBegin, DateTime recordEnd, string voucher, string resType, bool withCancelled, List<int> operatorList, int marketId, bool p12, List<int> quotaType)
            => Rows<Reservation>(Dates("BeginDate", checkinBegin, checkinEnd), Dates("EndDate", checkoutBegin, checkoutEnd), Dates("RecordDate", recordBegin, recordEnd), Like("Voucher", voucher), In("OperatorId", operatorList),
                marketId > 0 ? Where<Reservation>(r => ById<Operator>(r.OperatorId ?? 0)?.MarketId == marketId) : r => true, withCancelled ? r => true : Not(Cancelled)).Select(ListedReservation).ToList();
        /// <summary>A reservation as the reservation lists show it: its guests with their customers; the hotel of its first line that is
        /// not cancelled and has one, where it has none of its own; the buy and sale amounts of its
        /// lines that are not cancelled, each with the currency of its first part (none where it has none): hotel (the lines' BuyAmount
        /// and Amount), flight (their flight tickets' TicketCost and TicketPrice, in the flight date's currency) and transfer (their
        /// transfer invoice lines, ServiceType 2, BuySale 0 buy, 1 sale, in the line's currency where the invoice line has none).</summary>
        ReservationInfo ListedReservation(Reservation r)
        {
            var row = Copy<ReservationInfo>(r);
            row.ReservationCustomers = GetReservationCustomer(row.RecId);
            var lines = Rows<ReservationDetail>(Eq("ReservationId", row.RecId), Not(Eq("Status", ResCancelled)));
            if (row.HotelId == 0) row.HotelId = lines.Select(d => d.HotelId ?? 0).FirstOrDefault(h => h > 0);
            (double?, int?) Total(IEnumerable<(double? amount, int currencyId)> parts) => parts.Any() ? (parts.Sum(p => p.amount ?? 0), parts.First().currencyId) : ((double?)null, (int?)null);
            (row.HotelBuy, row.HotelBuyCurrencyId) = Total(lines.Select(d => (d.BuyAmount, d.BuyCurrencyId)));
            (row.HotelSale, row.HotelSaleCurrencyId) = Total(lines.Select(d => (d.Amount, d.SaleCurrencyId)));
            var tickets = lines.SelectMany(d => Rows<FlightTicket>(Eq("ReservationDetailId", d.RecId))).Select(t => (t, currencyId: ById<FlightDate>(t.FlightDateId)?.CurrencyId ?? 0)).ToList();
            (row.FlightBuy, row.FlightBuyCurrencyId) = Total(tickets.Select(x => ((double?)x.t.TicketCost, x.currencyId)));
            (row.FlightSale, row.FlightSaleCurrencyId) = Total(tickets.Select(x => ((double?)x.t.TicketPrice, x.currencyId)));
            var transfers = lines.SelectMany(d => GetInvoiceCalcControl(d.RecId).Where(c => c.ServiceType == 2)
                .Select(c => (c, currencyId: (c.CurrencyId ?? 0) > 0 ? c.CurrencyId.Value : c.BuySale == 1 ? d.SaleCurrencyId : d.BuyCurrencyId))).ToList();
            (row.TransferBuy, row.TransferBuyCurrencyId) = Total(transfers.Where(x => (x.c.BuySale ?? 0) == 0).Select(x => (x.c.Amount, x.currencyId)));
            (row.TransferSale, row.TransferSaleCurrencyId) = Total(transfers.Where(x => x.c.BuySale == 1).Select(x => (x.c.Amount, x.currencyId)));
            return row;
        }
        /// <summary>A reservation is cancelled when it has details and every one is cancelled.</summary>
        Cond Cancelled => r => { var ds = Rows<ReservationDetail>(Eq("ReservationId", IdOf(r))); return ds.Count > 0 && ds.All(d => d.Status == ResCancelled); };
        /// <summary>A reservation detail of one of the operators (its reservation's OperatorId); an empty list asks for all.</summary>
        Cond DetailOperatorIn(IEnumerable<int> operatorIds)
        {
            var ids = operatorIds?.ToList();
            if (ids == null || ids.Count == 0) return r => true;
            return r => ids.Contains(ById<Reservation>(((ReservationDetail)r).ReservationId ?? 0)?.OperatorId ?? 0);
        }
        public List<ReservationInfo> GetReservationsForOutgoing(DateTime checkinBegin, DateTime checkinEnd, DateTime checkoutBegin, DateTime checkoutEnd, DateTime recordBegin, DateTime recordEnd, string voucher, string status, bool withCancelled, List<int> operatorIds, int cancelTypeId, bool p12, List<int> filterIds)
            => GetReservations(checkinBegin, checkinEnd, checkoutBegin, checkoutEnd, recordBegin, recordEnd, voucher, status, withCancelled, operatorIds, 0, p12, filterIds);
        public List<BelteTix.Samo.Data.SamoInfo> GetSamoReservationsForInfo(DateTime begin, DateTime end, DateTime checkinBegin, DateTime checkinEnd, List<int> hotelIds, byte kind, bool all)
            => Rows<ReservationDetail>(In("HotelId", hotelIds), Dates("CheckinDate", begin, end), Dates("CheckinDate", checkinBegin, checkinEnd), all ? (Cond)(r => true) : Not(Eq("Status", ResCancelled))).Select(InfoRow).ToList();
        /// <summary>The stored reservation of the tour operator's text file (by id, or by file).</summary>
        /// <summary>The reservation details that the report filters ask for.</summary>
        /// <summary>The stay row with its hotel's name and category (Star), its reservation's operator name and voucher,
        /// its nights, room type and board (code and name), its kind (Tip) and its hotel confirmation (Confirme) by name.</summary>
        HotelIncome Named(HotelIncome row, ReservationDetail d)
        {
            row.Tip = StayKind(d);
            row.Confirme = HotelConfirmations.ElementAtOrDefault(d.HtConfirme ?? 0) ?? "";
            var hotel = ById<Hotel>(d.HotelId ?? 0);
            row.HotelName = hotel?.HotelName;
            row.Star = ById<HotelCategory>(hotel?.HotelCategoryId ?? 0)?.Code;
            row.StayDay = RptNights(d);
            row.RoomType = ById<RoomType>(ById<HotelRoomType>(d.RoomTypeId ?? 0)?.RoomTypeId ?? 0);
            var board = ById<Board>(d.BoardId ?? 0);
            (row.BoardCode, row.BoardName) = (board?.Code, board?.Remark);
            var reservation = ById<Reservation>(d.ReservationId ?? 0);
            row.OperatorName = ById<Operator>(reservation?.OperatorId ?? 0)?.OperatorName;
            row.Voucher = row.Voucher ?? reservation?.Voucher;
            return row;
        }
        /// <summary>A stay's kind by the name the reservation list gives it (1 Yeni, 2 Değişiklik, 3 İptal, 4 Pasif); a cancelled stay (Status 2) is "İptal".</summary>
        static string StayKind(ReservationDetail d) => d.Status == ResCancelled ? "İptal" : new[] { "", "Yeni", "Değişiklik", "İptal", "Pasif" }.ElementAtOrDefault(d.ReservationType ?? 0) ?? "";
        /// <summary>The hotel confirmations by the names the reservation list's filter gives them (1 to 6).</summary>
        static readonly string[] HotelConfirmations = { "", "Evet", "Hayır", "Beklemede", "Gönderildi", "Gönderilmedi", "Hesaplatılacak" };
        List<ReservationDetail> DetailRows(int hotelId, int operatorId, DateTime checkinBegin, DateTime checkinEnd, DateTime checkoutBegin, DateTime checkoutEnd, DateTime recBegin, DateTime recEnd, DateTime saleBegin, DateTime saleEnd)
            => Rows<ReservationDetail>(Opt("HotelId", hotelId), DetailOperatorIn(operatorId > 0 ? new[] { operatorId } : null), Dates("CheckinDate", checkinBegin, checkinEnd), Dates("CheckOutDate", checkoutBegin, checkoutEnd), Dates("RecordDate", recBegin, recEnd), Dates("SaleDate", saleBegin, saleEnd));
    }
}
