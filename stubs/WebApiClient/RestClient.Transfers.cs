// Stand-in for the company's Web API service: transfers, vehicles, flights and drivers, done on the local store.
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
        /// <summary>Adds up a vehicle job's adults, children and babies from its transfer rows (as first or second vehicle) and stores them on the job.</summary>
        public returnMessage CalcOperation(int tourVehicleId, int type)
        {
            var rows = Rows<TransferInfo>(Where<TransferInfo>(t => t.TourVehicleId == tourVehicleId || t.SecondVehicleId == tourVehicleId));
            return SetWhere<TourVehicle>(IdIs(tourVehicleId), ("Adult", rows.Sum(t => t.Adult)), ("Child", rows.Sum(t => t.Child)), ("Baby", rows.Sum(t => t.Baby)));
        }
        public returnMessage CalcTransferVehicleByParam(int tourVehicleId, bool p2, int cType) => CalcOperation(tourVehicleId, cType);
        public InvoiceCalcRow CalculateTransferVehiclePrice(TransferPriceForVehicleRequest request) => TransferVehiclePrice(request);
        /// <summary>Moves the reservation guests of the rows (RecId: the guest's Sira, its reservation guest row) in the
        /// direction (1 arrival, 2 departure) onto the flight (when above 0) and the day (when after 1900): stored as the
        /// guest's flight and transfer day, and on its transfer rows (MoveTransfers); answers those rows' ids.</summary>
        public List<int> ChangeReservationflight(List<TransferOperationInfo> rows, byte direction, int flightId, DateTime newDate)
        {
            var guests = (rows ?? new List<TransferOperationInfo>()).Select(r => r.RecId).ToList();
            bool arrival = direction != 2;
            Edit<ReservationDetailCustomer>(IdIn(guests), c =>
            {
                if (flightId > 0) { if (arrival) c.SrcFlightId = flightId; else c.TrgFlightId = flightId; }
                if (newDate.Year > 1900) { if (arrival) c.SrcTransferDate = newDate; else c.TrgTransferDate = newDate; }
            });
            return MoveTransfers(guests, false, arrival, flightId, newDate);
        }
        /// <summary>As ChangeReservationflight for the transfer-only guests (Sira: the booking's guest row).</summary>
        public List<int> ChangeOnlyTrflight(List<TransferOperationInfo> rows, byte direction, int flightId, DateTime newDate)
        {
            var guests = (rows ?? new List<TransferOperationInfo>()).Select(r => r.RecId).ToList();
            bool arrival = direction != 2;
            Edit<OnlyTransferCustomer>(IdIn(guests), c =>
            {
                if (flightId > 0) { if (arrival) c.ArrFromFlightId = flightId; else c.DepToFlightId = flightId; }
                if (newDate.Year > 1900) { if (arrival) c.ArrTransferDate = newDate; else c.DepTransferDate = newDate; }
            });
            return MoveTransfers(guests, true, arrival, flightId, newDate);
        }
        /// <summary>True when another flight has the code on overlapping dates.</summary>
        public bool CheckFlight(string flightCode, DateTime beginDate, DateTime endDate, int recId, int roundTrip, int fromId, int toId)
            => Any<Flight>(Not(IdIs(recId)), Eq("FlightCode", flightCode), Active(), Period("BeginDate", "EndDate", beginDate, endDate));
        /// <summary>AlreadyExists when another price of the same route (FromId, ToId), side and valid dates is stored.</summary>
        public returnMessage CheckTransferPriceState(TransferPrice oTransfer)
            => Any<TransferPrice>(Not(IdIs(IdOf(oTransfer))), Eq("FromId", oTransfer.FromId), Eq("ToId", oTransfer.ToId), Eq("BuySale", oTransfer.BuySale), Period("ValidBegin", "ValidEnd", oTransfer.ValidBegin, oTransfer.ValidEnd))
                ? Fail("Aynı fiyat mevcut", BelteTix.Framework.ErrorType.AlreadyExists) : Ok();
        /// <summary>"block" when another vehicle job carries the group code on that date.</summary>
        public returnMessage CheckVehicleGroupCode(GroupCodeControlFilter control)
            => Any<TourVehicle>(Not(IdIs((long)N(control, "RecId"))), Eq("GroupCode", S(control, "GroupCode")), VehicleOn(0, 0, D(control, "TourDate"), D(control, "TourDate"))) ? Msg(0, "block") : Ok();
        /// <summary>Removes the fuel invoices (invoice matches of type 5) of the vehicle jobs.</summary>
        public returnMessage DeleteFuelInvoice(List<int> intList) => DelWhere<InvoiceMatch>(In("TourVehicleId", intList), Eq("Type", FuelInvoiceType));
        /// <summary>Removes the transfer-only booking; its guests leave their transfer rows.</summary>
        public returnMessage DeleteOnlyTransfer(int recId)
        {
            var removed = Del<OnlyTransfer>(recId);
            if (IsOk(removed))
                OnlyTransferTransfers(recId);
            return removed;
        }
        /// <summary>Deletes every invoice of the vehicle jobs with the number.</summary>
        public returnMessage DeleteVehicleInvoice(string invoiceNo) => DelWhere<InvoiceMatch>(Eq("InvoiceNo", invoiceNo), Where<InvoiceMatch>(m => (m.TourVehicleId ?? 0) > 0));
        public List<Driver> GetDriverlist() => All<Driver>();
        /// <summary>The job's extra costs in local money: its stored extra costs times their currency's rate on the job's tour day.</summary>
        public double GetExtraCostLocal(OperationControl row)
        {
            var day = ById<TourDate>(ById<TourVehicle>(row.RecId)?.TourDateId ?? 0)?.TourDate1 ?? DateTime.Today;
            return (double)Rows<TourVehicleCost>(Eq("TourVehicleId", row.RecId)).Sum(c => N(c, "Cost") * RateOf((int)N(c, "CurrId"), day));
        }
        /// <summary>The vehicle jobs (TourVehicleJobId: the job's id), each with the passengers of the transfers on it (as first or second vehicle) and its tour day.</summary>
        public List<FenriroTourVehicle> GetFenriroTourVehicleList(List<int> tourVehicleIds) => Rows<TourVehicle>(IdIn(tourVehicleIds)).Select(v =>
        {
            var row = Copy<FenriroTourVehicle>(v);
            row.TourVehicleJobId = v.RecId;
            var on = All<TransferInfo>().Where(t => t.TourVehicleId == v.RecId || t.SecondVehicleId == v.RecId).ToList();
            (row.Adult, row.Child) = (on.Sum(t => t.Adult), on.Sum(t => t.Child));
            row.TransferDate = ById<TourDate>(v.TourDateId ?? 0)?.TourDate1 ?? row.TransferDate;
            return row;
        }).ToList();
        public Flight GetFlight(int recId) => ById<Flight>(recId);
        /// <summary>The flight's dates in the period, of the asked cabin classes (none asked: all).</summary>
        public List<FlightDate> GetFlightDateList(FlightManagementRequest r) => Rows<FlightDate>(Opt("FlightId", N(r, "FlightId")), Dates("FlightDate1", D(r, "BeginDate"), D(r, "EndDate")), In("CabinClassId", r.cabinIds));
        public List<FlightDay> GetFlightDays(int flightId) => Rows<FlightDay>(Eq("FlightId", flightId));
        public List<FlightInfo> GetFlightInfo(string code) => Rows<Flight>(Like("FlightCode", code)).Select(f => Copy<FlightInfo>(f)).ToList();
        public List<FlightInsurance> GetFlightInsurances() => All<FlightInsurance>();
        /// <summary>Flights whose code holds the text ("??" and "" ask for all); passive ones only when asked (1).</summary>
        public List<Flight> GetFlightList(string code, int passive) => Rows<Flight>(Like("FlightCode", code == "??" ? "" : code), Eq("Passive", passive));
        /// <summary>The stored insurance (the first one) as a price: its id and price.</summary>
        public FlightPriceList GetInsurancePrices(FligtPriceRequest r)
        {
            var insurance = Row<FlightInsurance>(Opt("RecId", N(r, "InsuranceId"))) ?? new FlightInsurance();
            var price = Copy<FlightPriceList>(insurance);
            price.InsuranceId = insurance.RecId;
            return price;
        }
        /// <summary>The colour of the last vehicle job that has one.</summary>
        public string GetLastColor() => All<TourVehicle>().Where(v => S(v, "Color").Length > 0).OrderBy(IdOf).Select(v => S(v, "Color")).LastOrDefault() ?? "";
        /// <summary>The transfer-only booking's guests (RecId: the guest row), each with its customer's title, birth date, age and
        /// passport number, its arrival and departure transfer days and the codes of its arrival and departure flights.</summary>
        public List<CustomerInfo> GetOnlyInfoDetail(int onlyTransferId) => Rows<OnlyTransferCustomer>(Eq("OnlyTransferId", onlyTransferId)).Select(c =>
        {
            var (info, customer) = (Copy<CustomerInfo>(c), c.Customer ?? ById<Customer>(c.CustomerId ?? 0));
            (info.Titler, info.BirthDate, info.Age, info.PassNo) = (customer?.Titler, customer?.BirthDate, customer?.Age, customer?.PassNo);
            (info.ArrivalTransferDate, info.DepartureTransferDate) = (c.ArrTransferDate, c.DepTransferDate);
            (info.ArrivalFlight, info.DepartureFlight) = (ById<Flight>(c.ArrFromFlightId ?? 0)?.FlightCode, ById<Flight>(c.DepToFlightId ?? 0)?.FlightCode);
            return info;
        }).ToList();
        public OnlyTransfer GetOnlyTransferByVoucherService1(string voucher) => Row<OnlyTransfer>(Eq("Voucher", voucher));
        public OnlyTransferInfo GetOnlyTransferContractService(int recId) => OnlyTransferRow(ById<OnlyTransfer>(recId));
        /// <summary>A transfer-only booking as its list shows it: its voucher, operator, codes, record and update stamps and
        /// locks, its first and last day as check-in and check-out.</summary>
        OnlyTransferInfo OnlyTransferRow(OnlyTransfer t)
        {
            var row = Copy<OnlyTransferInfo>(t);
            (row.CheckinDate, row.CheckOutDate) = (t?.BeginDate, t?.EndDate);
            return row;
        }
        /// <summary>The transfer-only guests on the transfer row in the direction (0 arrival, else departure), each with
        /// its names and title, its booking's voucher, its own number (Sira: its guest row), its extra services of the
        /// direction (OnlyTransferServices), and the CIP sent mark, phone number and transfer remark of its line on the row.</summary>
        public List<OTCustomer> GetOnlyTransferCustomers(int transferOperationId, int direction)
        {
            var lines = ById<TransferInfo>(transferOperationId)?.CustomerDetail ?? new List<TransferCustomers>();
            return Rows<OnlyTransferCustomer>(Where<OnlyTransferCustomer>(c => (direction == 0 ? c.ArrOperationId : c.DepOperationId) == transferOperationId)).Select(c =>
            {
                var guest = Copy<OTCustomer>(c);
                var line = lines.FirstOrDefault(l => l.Sira == c.RecId) ?? new TransferCustomers();
                (guest.FirstName, guest.LastName, guest.Titler, guest.Voucher) = (c.Customer?.FirstName, c.Customer?.LastName, c.Customer?.Titler, ById<OnlyTransfer>(c.OnlyTransferId)?.Voucher);
                (guest.Sira, guest.ExtraService, guest.CIPSend, guest.PhoneNumber, guest.TransferRemark) = (c.RecId, OnlyTransferServices(c, direction == 0 ? 0 : 1), line.CIPSend, line.PhoneNumber, line.TransferRemark);
                return guest;
            }).ToList();
        }
        /// <summary>The transfer-only bookings whose guests are on the transfer row.</summary>
        public List<int> GetOnlyTransferId(int transferOperationId, int direction) => Rows<OnlyTransferCustomer>(Where<OnlyTransferCustomer>(c => c.ArrOperationId == transferOperationId || c.DepOperationId == transferOperationId)).Select(c => c.OnlyTransferId).Distinct().ToList();
        /// <summary>The operator's next transfer voucher: its highest numeric voucher plus one.</summary>
        public string GetOnlyTransferLastVoucher(int operatorId) => (Rows<OnlyTransfer>(Eq("OperatorId", operatorId)).Select(s => { long n; return long.TryParse(S(s, "Voucher"), out n) ? n : 0; }).DefaultIfEmpty(0).Max() + 1).ToString();
        /// <summary>The transfers of the request's operators, voucher and arrival, departure and record days.</summary>
        public List<OnlyTransferInfo> GetOnlyTransfers(GetOnlyTransfersRequest r) => Rows<OnlyTransfer>(In("OperatorId", r.operatorIdList), !string.IsNullOrEmpty(r.voucherNo) ? Eq("Voucher", r.voucherNo) : x => true,
            Dates("BeginDate", r.checkin?.BeginDate, r.checkin?.EndDate), Dates("EndDate", r.checkOut?.BeginDate, r.checkOut?.EndDate), Dates("RecordDate", r.record?.BeginDate, r.record?.EndDate)).Select(OnlyTransferRow).ToList();
        public OnlyTransfer GetOnlyTransferService1(int recId) => ById<OnlyTransfer>(recId);
        /// <summary>The vehicle jobs of the dates (a job id asks for that one) of the kind the operation screens' type list
        /// offers: 0 tours (cost type 0), 1 transfers (cost type 1), any other value all.</summary>
        public List<TourVehicle> GetOperationVehicle(int recId, DateTime begin, DateTime end, byte type) => Rows<TourVehicle>(Opt("RecId", recId), VehicleOn(0, 0, begin, end),
            Where<TourVehicle>(v => type > 1 || (v.CostType ?? 0) == type));
        /// <summary>The people of the vehicle job counted per operator (children all counted as paid): of a tour job (tourType 0)
        /// those of the tickets on it that are not deleted, less their cancelled people; of another job those of its transfer rows.</summary>
        public List<OperationOperators> GetOperatorCountsByTVehicle(int tourVehicleId, int tourType)
            => tourType == 0 ? Rows<TourVehicleTicket>(Eq("TourVehicle", tourVehicleId)).Select(v => ById<Ticket>(v.TicketId)).Where(t => t != null && t.Deleted == 0).GroupBy(t => t.Operator ?? 0).Select(g => new OperationOperators
            {
                OperatorCode = ById<Operator>(g.Key)?.OperatorCode, Adult = g.Sum(t => (t.Adult ?? 0) - (t.CancelAdult ?? 0)), Chd = g.Sum(t => (t.Child ?? 0) - (t.CancelChild ?? 0)),
                PaidChd = g.Sum(t => (t.Child ?? 0) - (t.CancelChild ?? 0)), Baby = g.Sum(t => t.Baby - t.CancelBaby),
            }).ToList()
            : Rows<TransferInfo>(Eq("TourVehicleId", tourVehicleId)).GroupBy(t => t.OperatorId).Select(g => new OperationOperators
            {
                OperatorCode = ById<Operator>(g.Key)?.Code ?? g.First().OperatorCode, Adult = g.Sum(t => t.Adult), Chd = g.Sum(t => t.Child), PaidChd = g.Sum(t => t.Child), Baby = g.Sum(t => t.Baby),
            }).ToList();
        /// <summary>The flights of the filter's type that are not passive.</summary>
        public List<Flight> GetOperatorFlights(FlightFilter f) => Rows<Flight>(Active(), Eq("FlightType", f.FlightType));
        public OnlyTransfer GetOperatorOnlyTransferByVoucher(string voucher, int operatorId) => Row<OnlyTransfer>(Eq("Voucher", voucher), Opt("OperatorId", operatorId));
        /// <summary>The cost definitions of the vehicle type and tour valid on the date.</summary>
        public List<TourVehicleCostDef> GetTourVehiclCostDefAuto(TourVehicleAutoCostDefRequest r) => Rows<TourVehicleCostDef>(Opt("TourId", N(r, "TourId")), Opt("VehicleTypeId", N(r, "VehicleTypeId")), Period("BeginDate", "EndDate", D(r, "TourDate"), D(r, "TourDate")));
        /// <summary>The vehicle job with its tour date (as the vehicle management card reads it).</summary>
        public TourVehicle GetTourVehicle(int recId) { var v = ById<TourVehicle>(recId); if (v != null && v.TourDate == null) v.TourDate = Joined(ById<TourDate>(v.TourDateId ?? 0)); return v; }
        public List<TourVehicleCostDef> GetTourVehicleCostDeflist() => All<TourVehicleCostDef>();
        public List<TourVehicleCost> GetTourVehicleExtraCost(int tourVehicleId) => Rows<TourVehicleCost>(Eq("TourVehicleId", tourVehicleId));
        /// <summary>Stores a tour vehicle's extra costs: rows marked deleted are removed, the others are
        /// kept under that tour vehicle (a new id for a new row).</summary>
        public returnMessage UpdateTourVehicleExtraCost(int tourVehicleId, List<TourVehicleCost> costs)
        {
            foreach (var cost in costs ?? new List<TourVehicleCost>())
            {
                if (cost.State == State.Deleted) { if (cost.RecId > 0) Del<TourVehicleCost>(cost.RecId); continue; }
                cost.TourVehicleId = tourVehicleId;
                cost.State = State.Unchanged;
                Save(cost);
            }
            return Ok(tourVehicleId);
        }
        public List<TourVehicle> GetTourVehicleList(int vehicleId, int tourId, DateTime begin, DateTime end) => Rows<TourVehicle>(Opt("VehicleId", vehicleId), VehicleOn(tourId, 0, begin, end));
        /// <summary>The vehicle jobs of the request's tour days and sub-region, each with its tour day.</summary>
        public List<TourVehicle> GetTourVehicleListByRegion(VehicleManagementRequest r) => (r.SubRegion == null || r.SubRegion.Count == 0
            ? Rows<TourVehicle>(VehicleOn(0, 0, Day(r.TourBegin), Day(r.TourEnd)))
            : r.SubRegion.SelectMany(s => Rows<TourVehicle>(VehicleOn(0, s, Day(r.TourBegin), Day(r.TourEnd)))).GroupBy(v => v.RecId).Select(g => g.First()).ToList())
            .Select(v => { v.TourDate = v.TourDate ?? Joined(ById<TourDate>(v.TourDateId ?? 0)); return v; }).ToList();
        /// <summary>The guests of the transfer row (its CustomerDetail).</summary>
        public List<TransferCustomers> GetTransferCustomers(int transferOperationId, int kType) => Rows<TransferInfo>(IdIs(transferOperationId)).SelectMany(t => t.CustomerDetail ?? new List<TransferCustomers>()).ToList();
        public List<TransferCustomers> GetTransferCustomersForVehicle(int tourVehicleId, int kType) => Rows<TransferInfo>(Eq("TourVehicleId", tourVehicleId)).SelectMany(t => t.CustomerDetail ?? new List<TransferCustomers>()).ToList();
        /// <summary>The transfer rows of the ids (a reservation guest's TransferArrId / TransferDepId).</summary>
        public List<TransferOperation> GetTransferOperationById(List<int> transferIds) => Rows<TransferInfo>(IdIn(transferIds)).Select(t => Copy<TransferOperation>(t)).ToList();
        /// <summary>The transfer rows of the transfer-only bookings (BookingOf) with those vouchers.</summary>
        public List<TransferOperation> GetTransferOperationForOnlyTransfer(List<string> vouchers) => Rows<TransferInfo>(Where<TransferInfo>(t => vouchers != null && vouchers.Contains(BookingOf(t)?.Voucher))).Select(t => Copy<TransferOperation>(t)).ToList();
        public TransferPrice GetTransferPrice(int recId) => ById<TransferPrice>(recId);
        /// <summary>The transfer of the request's route (Departure: from, to, day) for its operator and guests: the buy price
        /// (Amount) and sale price (Price) of the pax range of the guests, and the sale price (else the buy one) as the
        /// line's contract; null when neither side has a price.</summary>
        public TransferPriceInfo GetTransferPriceForWeb(TransferPriceRequest r)
        {
            var route = r.Departure ?? new TransferItem();
            int pax = r.Customers?.Count ?? 0;
            (TransferPrice price, double amount) Side(byte buySale) => TransferPrices(buySale, route.TransferDate, r.OperatorId, pax).FirstOrDefault(x => x.price.FromId == route.FromId && x.price.ToId == route.ToId);
            var buy = Side(0);
            var sale = Side(1);
            if (buy.price == null && sale.price == null)
                return null;
            return new TransferPriceInfo { Amount = buy.amount, Price = sale.amount, DepartureContractId = (sale.price ?? buy.price).RecId };
        }
        /// <summary>The transfer rows of the voucher, each as a message carrying its id.</summary>
        public List<returnMessage> GetTransferRecId(string voucher) => Rows<TransferInfo>(Where<TransferInfo>(t => Same(BookingOf(t)?.Voucher, voucher))).Select(t => Ok(IdOf(t), voucher)).ToList();
        /// <summary>The transfer day's tour date row (a transfer tour date is one per day); stored on first use.</summary>
        public TourDate GetTransferTourDate(DateTime date) => GetTourDateQuick(0, 0, date);
        public TourVehicle GetTransferVehicle(int recId) => ById<TourVehicle>(recId);
        public List<TourVehicle> GetTransferVehicleListByIdList(List<int?> transferIds, List<DateTime> dates) => Rows<TransferInfo>(In("RecId", transferIds)).Select(t => ById<TourVehicle>(t.TourVehicleId ?? 0)).Where(v => v != null).ToList();
        public List<TransportVehicle> GetTransportOperationList(DateTime begin, DateTime end, bool onlyOpen) => Rows<TransportVehicle>(Dates("TransportDate", begin, end)).Where(v => !onlyOpen || !(V(v, "Sms") is bool b && b)).ToList();
        public TransportVehicle GetTransportVehicle(int recId) => ById<TransportVehicle>(recId);
        public Vehicle GetVehicle(int recId) => ById<Vehicle>(recId);
        public List<VehicleCompany> GetVehicleCompanylist() => All<VehicleCompany>();
        /// <summary>The extra costs of the vehicle jobs of the filter's vehicles (all when none), vehicle type and
        /// company (from the vehicle), sub-region (of the tour date; 0 = any) and tour days.</summary>
        public List<VehicleCostReport> GetVehicleCostReport(VehicleCostFilter f)
        {
            var vehicles = Rows<Vehicle>(Where<Vehicle>(v => (f.VehicleType <= 0 || v.VehicleTypeId == f.VehicleType) && (f.Company <= 0 || v.CompanyId == f.Company))).Select(v => v.RecId).ToList();
            var jobs = Rows<TourVehicle>(In("VehicleId", f.Vehicles), Where<TourVehicle>(v => f.VehicleType <= 0 && f.Company <= 0 || vehicles.Contains(v.VehicleId ?? 0)),
                VehicleOn(0, f.RegionId, Day(f.BeginDate), Day(f.EndDate))).Select(v => v.RecId).ToList();
            return Rows<TourVehicleCost>(Where<TourVehicleCost>(c => jobs.Contains(c.TourVehicleId))).Select(c => Copy<VehicleCostReport>(c)).ToList();
        }
        /// <summary>The vehicle jobs of the days that a guide of the list leads (as guide or tour guide; all when none), of the
        /// tours (all when none) and of the kind: 0 tours (cost type 0), 1 transfers (cost type 1), else all.</summary>
        public List<TourVehicle> GetVehicleForGuideOperation(GuideOperationFilter f) => Rows<TourVehicle>(VehicleOn(0, 0, Day(f.BeginDate), Day(f.EndDate)),
            Where<TourVehicle>(v => f.Guides == null || f.Guides.Count == 0 || f.Guides.Contains(v.GuideId ?? 0) || f.Guides.Contains(v.TourGuideId ?? 0)),
            Where<TourVehicle>(v => f.Tours == null || f.Tours.Count == 0 || f.Tours.Contains((int)(ById<TourDate>(v.TourDateId ?? 0)?.TourId ?? 0))),
            Where<TourVehicle>(v => f.Type > 1 || (v.CostType ?? 0) == f.Type));
        public List<VehicleKilometer> GetVehicleKilometer(int vehicleId) => Rows<VehicleKilometer>(Eq("VehicleId", vehicleId));
        public List<Vehicle> GetVehiclelist() => All<Vehicle>();
        public List<VehicleType> GetVehicleTypelist() => All<VehicleType>();
        public returnMessage LockOperation(List<int> tourVehicleIds, bool lockIt, bool p3) { Edit<TourVehicle>(IdIn(tourVehicleIds), v => Set(v, "Lock", lockIt ? 1 : 0)); return Ok(); }
        public returnMessage RemoveHandingFeeForTransfer(int recId) => SetWhere<OnlyTransfer>(IdIs(recId), ("HandlingFee", 0));
        /// <summary>Sends the transfer rows to the tour operator's web service: each is marked sent.</summary>
        public returnMessage SendTransferInfoSunweb(List<int> recIds) { Edit<TransferInfo>(IdIn(recIds), t => t.ServiceStatu = 1); return Ok(); }
        /// <summary>Moves the chosen guests (by their Sira numbers) of a transfer row (of a transfer-only booking when
        /// onlyTransfer) onto a new transfer row without a vehicle, which their guest rows then name as their transfer; a
        /// flight given becomes their flight (as ChangeReservationflight or ChangeOnlyTrflight stores it). Refused when none
        /// of the guests is on the row.</summary>
        public returnMessage SeperateLines(int transferId, List<int> customerIds, bool onlyTransfer, int flightId)
        {
            var t = ById<TransferInfo>(transferId);
            if (t == null)
                return Fail("Transfer bulunamadı");
            var moved = (t.CustomerDetail ?? new List<TransferCustomers>()).Where(c => customerIds != null && customerIds.Contains(c.Sira)).ToList();
            if (moved.Count == 0)
                return Fail("Ayrılacak müşteri bulunamadı");
            t.CustomerDetail = (t.CustomerDetail ?? new List<TransferCustomers>()).Except(moved).ToList();
            CountGuests(t);
            Save(t);
            Entity.SetId(t, 0);
            t.TourVehicleId = null;
            t.CustomerDetail = moved;
            CountGuests(t);
            int line = (int)IdOf(Save(t));
            var guests = moved.Select(c => new TransferOperationInfo { RecId = c.Sira }).ToList();
            bool arrival = IsArrival(t) != false;
            byte direction = (byte)(arrival ? 1 : 2);
            if (onlyTransfer)
                Edit<OnlyTransferCustomer>(IdIn(moved.Select(c => c.Sira)), c => { if (arrival) c.ArrOperationId = line; else c.DepOperationId = line; });
            else
                Edit<ReservationDetailCustomer>(IdIn(moved.Select(c => c.Sira)), c => { if (arrival) c.TransferArrId = line; else c.TransferDepId = line; });
            if (flightId > 0 && onlyTransfer)
                ChangeOnlyTrflight(guests, direction, flightId, new DateTime(1900, 1, 1));
            else if (flightId > 0)
                ChangeReservationflight(guests, direction, flightId, new DateTime(1900, 1, 1));
            return Ok(line);
        }
        /// <summary>Marks the guest line (its Sira) sent to the CIP service (Send) on the transfer rows of the side (Departure) and kind
        /// (Reservation: a reservation's rows, else the transfer-only bookings'), so that the guest list shows it sent.</summary>
        public void UpdateCIPSend(CIPSendDto cs) => Edit<TransferInfo>(Where<TransferInfo>(t => IsArrival(t) == !cs.Departure && (t.OnlyTansfer == 1) != cs.Reservation && (t.CustomerDetail ?? new List<TransferCustomers>()).Any(c => c.Sira == cs.RecId)),
            t => t.CustomerDetail.Where(c => c.Sira == cs.RecId).ToList().ForEach(c => c.CIPSend = cs.Send));
        /// <summary>Stores the flight; its schedule rows marked deleted are dropped (they are kept inside the flight).</summary>
        public returnMessage UpdateFlight(Flight flight)
        {
            flight.FlightDetails?.RemoveAll(d => Entity.IsDeleted(d));
            return Put(flight);
        }
        /// <summary>Stores the phone number of the guest of the Sira number (a transfer-only booking's guest row when onlyTransfer,
        /// else a reservation guest row) on its customer and on its lines of the transfer rows of that kind; refused when no such
        /// guest is stored.</summary>
        public returnMessage UpdateCustomerPhoneNumber(int sira, bool onlyTransfer, object phoneNumber)
        {
            var guest = onlyTransfer ? (object)ById<OnlyTransferCustomer>(sira) : ById<ReservationDetailCustomer>(sira);
            if (guest == null)
                return Fail("Müşteri bulunamadı", 1);
            string phone = Convert.ToString(phoneNumber);
            if (onlyTransfer)
                Edit<OnlyTransferCustomer>(IdIs(sira), c => { if (c.Customer != null) c.Customer.Phone = phone; });
            SetWhere<Customer>(IdIs((long)N(guest, "CustomerId")), ("Phone", phone));
            int number;
            int.TryParse(phone, out number);
            Edit<TransferInfo>(Where<TransferInfo>(t => (t.OnlyTansfer == 1) == onlyTransfer && (t.CustomerDetail ?? new List<TransferCustomers>()).Any(c => c.Sira == sira)),
                t => t.CustomerDetail.Where(c => c.Sira == sira).ToList().ForEach(c => c.PhoneNumber = number));
            return Ok(sira);
        }
        public returnMessage UpdateFlightDate(FlightDate fd) => Put(fd);
        public returnMessage UpdateFlightDays(List<FlightDay> days) => PutAll(days);
        /// <summary>Stores the flight and moves its code onto its transfers, and its time on a transfer's flight date by its
        /// schedule (FlightTimeOn) onto the transfer where the schedule has one.</summary>
        public returnMessage UpdateFlightTime(Flight oFlight)
        {
            Edit<TransferInfo>(Eq("FlightId", IdOf(oFlight)), (TransferInfo t) =>
            {
                t.FlightCode = oFlight.FlightCode;
                t.FlightTime = FlightTimeOn(oFlight, t.FlightDate, IsArrival(t)) ?? t.FlightTime;
            });
            return UpdateFlight(oFlight);
        }
        public returnMessage UpdateInvoiceForOnly(int onlyTransferId) => SetWhere<OnlyTransfer>(IdIs(onlyTransferId), ("Invoiced", 1));
        /// <summary>Marks a transfer guest row (by its Sira number) no-show (1) or shown (0).</summary>
        public void UpdateNoShow(int recId, int noShow, bool departure) => Edit<TransferInfo>(Where<TransferInfo>(t => t.CustomerDetail != null && t.CustomerDetail.Any(c => c.Sira == recId)),
            t => t.CustomerDetail.Where(c => c.Sira == recId).ToList().ForEach(c => c.NoShow = noShow.ToString()));
        /// <summary>Stores the transfer-only booking with its guests (a new guest, sent with a temporary negative customer id, stored
        /// as a customer and its guest row pointed at it; a stored guest whose customer is marked changed has its customer updated),
        /// and the transfer rows of their arrivals and departures.</summary>
        public returnMessage UpdateOnlyTransfer(OnlyTransfer o)
        {
            SaveGuestCustomers(o?.OnlyTransferCustomers);
            var saved = Put(o);
            if (IsOk(saved))
                OnlyTransferTransfers((int)saved.RecId);
            return saved;
        }
        /// <summary>Changes the only-transfer guest (r.RecId of r.OnlyTransferId): each date, point and transfer type the request
        /// gives (set, above 0) replaces the guest's; the others stay. The transfer is locked when the request asks.</summary>
        public returnMessage UpdateOnlyTransferCustomer(OnlyTransferUpdateRequest r)
        {
            int? Pick(int asked, int? kept) => asked > 0 ? asked : kept;
            DateTime? When(DateTime asked, DateTime? kept) => asked.Year > 1900 ? asked : kept;
            var changed = Edit<OnlyTransferCustomer>(IdIs(r.RecId), Where<OnlyTransferCustomer>(x => x.OnlyTransferId == r.OnlyTransferId), c =>
            {
                c.ArrTransferDate = When(r.ArrDate, c.ArrTransferDate); c.DepTransferDate = When(r.DepDate, c.DepTransferDate);
                c.ArrFromFlightId = Pick(r.ArrFromFlightId, c.ArrFromFlightId); c.ArrFromHotelId = Pick(r.ArrFromHotelId, c.ArrFromHotelId); c.ArrFromRegionId = Pick(r.ArrFromRegionId, c.ArrFromRegionId);
                c.ArrToFlightId = Pick(r.ArrToFlightId, c.ArrToFlightId); c.ArrToHotelId = Pick(r.ArrToHotelId, c.ArrToHotelId); c.ArrToRegionId = Pick(r.ArrToRegionId, c.ArrToRegionId);
                c.DepFromFlightId = Pick(r.DepFromFlightId, c.DepFromFlightId); c.DepFromHotelId = Pick(r.DepFromHotelId, c.DepFromHotelId); c.DepFromRegionId = Pick(r.DepFromRegionId, c.DepFromRegionId);
                c.DepToFlightId = Pick(r.DepToFlightId, c.DepToFlightId); c.DepToHotelId = Pick(r.DepToHotelId, c.DepToHotelId); c.DepToRegionId = Pick(r.DepToRegionId, c.DepToRegionId);
                c.ArrTransferType = Pick(r.ArrTrType, c.ArrTransferType); c.DepTransferType = Pick(r.DepTrType, c.DepTransferType);
            });
            if (changed.Count > 0 && r.Lock) SetWhere<OnlyTransfer>(IdIs(r.OnlyTransferId), ("Lock", true));
            return changed.Count == 0 ? Fail("Transfer müşterisi bulunamadı", 1) : Ok(r.RecId);
        }
        public returnMessage UpdateOperationVehicle(TourVehicle tv) => Put(tv);
        /// <summary>Stores the text flight times and moves each onto the transfer rows of its guest (DetailCustomerId) and flight date.</summary>
        public void UpdateTextFlightTimes(List<TextFlightTime> times)
        {
            PutAll(times ?? new List<TextFlightTime>());
            foreach (var t in times ?? new List<TextFlightTime>())
                Edit<TransferInfo>(Where<TransferInfo>(o => (o.CustomerDetail ?? new List<TransferCustomers>()).Any(c => c.CustomerId == t.DetailCustomerId)), Dates("FlightDate", t.FlightDate, t.FlightDate),
                    o => { DateTime time; if (DateTime.TryParse(t.FlightTime, out time)) o.FlightTime = o.FlightDate.Date + time.TimeOfDay; });
        }
        public returnMessage UpdateTourVehicle(TourVehicle v) => Put(v);
        /// <summary>Stores the vehicle job and puts the other tickets and chosen vehicles' tickets on it.</summary>
        public returnMessage UpdateTourVehicleForTransfer(TourVehicle vehicle, List<TourVehicleTicket> others, List<TourVehicle> chosen)
        {
            var saved = Save(vehicle);
            foreach (var t in others ?? new List<TourVehicleTicket>())
                Set(t, "TourVehicleId", IdOf(saved));
            PutAll(others ?? new List<TourVehicleTicket>());
            return Ok(IdOf(saved));
        }
        public returnMessage UpdateTransferInfo(TransferInfo t) => Put(t);
        public returnMessage UpdateTransferInfoFlightDate(TransferInfo t) => SetWhere<TransferInfo>(IdIs(IdOf(t)), ("FlightDate", t.FlightDate), ("FlightId", t.FlightId));
        public returnMessage UpdateTransferInfoMeetingTime(TransferInfo t) => SetWhere<TransferInfo>(IdIs(IdOf(t)), ("MeetingTime", t.MeetingTime));
        /// <summary>Sets the vehicle job's meeting time to the time ("HH:mm", changeType 0), or moves it forward (1) or back (2)
        /// by that time; its transfers take the new time; answers the new time ("HH:mm") as the message.</summary>
        public returnMessage UpdateTransferMeetingTime(int tourVehicleId, string time, int changeType)
        {
            var vehicle = ById<TourVehicle>(tourVehicleId);
            DateTime at;
            if (vehicle == null) return Fail("Araç kaydı bulunamadı", 1);
            if (!DateTime.TryParse(time, out at)) return Fail("Saat geçersiz: " + time);
            if (changeType != 0 && vehicle.MeetingTime == null) return Fail("Aracın buluşma saati yok");
            var now = changeType == 0 ? (vehicle.MeetingTime ?? vehicle.OperationDate ?? vehicle.BeginDate ?? DateTime.Today).Date + at.TimeOfDay
                : changeType == 2 ? vehicle.MeetingTime.Value - at.TimeOfDay : vehicle.MeetingTime.Value + at.TimeOfDay;
            SetWhere<TourVehicle>(IdIs(tourVehicleId), ("MeetingTime", (DateTime?)now));
            Edit<TransferInfo>(Eq("TourVehicleId", tourVehicleId), t => t.MeetingTime = now.ToString("HH:mm"));
            return Ok(tourVehicleId, now.ToString("HH:mm"));
        }
        public returnMessage UpdateTransferPrice(TransferPrice price) => Put(price);
        public returnMessage UpdateTransferRemark(List<int> recIds, string remark) { Edit<TransferInfo>(IdIn(recIds), t => t.TransferRemark = remark); return Ok(); }
        /// <summary>Writes the request's transfer remark and remark (those given) on its transfer rows, and its vehicle
        /// remark on their vehicle jobs (the remark every transfer row of a job lists, ListRow).</summary>
        public returnMessage UpdateTransferRemarks(TransferOperationRemarkRequest r)
        {
            var jobs = Rows<TransferInfo>(In("RecId", r.RecIdList)).Select(t => t.TourVehicleId ?? 0).Where(j => j > 0).ToList();
            Edit<TransferInfo>(In("RecId", r.RecIdList), t => { t.TransferRemark = r.TransferRemark ?? t.TransferRemark; t.Remark = r.Remark ?? t.Remark; });
            if (r.VehicleRemark != null)
                Edit<TourVehicle>(IdIn(jobs), v => v.Remark = r.VehicleRemark);
            return Ok();
        }
        public returnMessage UpdateTransportVehicle(TransportVehicle v) => Put(v);
        public returnMessage UpdateVehicle(Vehicle v) => Put(v);
        public void UpdateVehicleAsync(Vehicle v, Action<returnMessage> callback) => Async(() => UpdateVehicle(v), callback);
        public returnMessage UpdateVehicleDutyCode(FenriroTourVehicle pg) => SetWhere<TourVehicle>(IdIs(IdOf(pg)), ("DutyCode", V(pg, "DutyCode")), ("BreakPoint", pg.BreakPoint));
        /// <summary>Replaces the vehicle's kilometer periods with the rows sent (those marked deleted left out).</summary>
        public void UpdateVehicleKilometer(int vehicleId, List<VehicleKilometer> rows)
        {
            Remove<VehicleKilometer>(r => r.VehicleId == vehicleId);
            var kept = (rows ?? new List<VehicleKilometer>()).Where(r => r.State != State.Deleted).ToList();
            kept.ForEach(r => r.VehicleId = vehicleId);
            SaveAll(kept);
        }
        /// <summary>Stores the vehicle job; one marked added (a new job, or a copy of a listed one) is stored as a new job.</summary>
        public returnMessage UpdateVehicleManagement(TourVehicle v) { if (v.State == State.Added) Entity.SetId(v, 0); return Put(v); }
        /// <summary>Locks or unlocks the vehicle job as the row says; ErrorType 1 when the job is not stored.</summary>
        public returnMessage UpdateVehicleManagementLock(TourVehicle v) => SetWhere<TourVehicle>(IdIs(IdOf(v)), ("Lock", v.Lock));
        /// <summary>Stores the vehicle job and puts the transfer rows on it: as their vehicle, or as their second vehicle
        /// (SecondVehicleId, their vehicle kept) when the job names the rows' job as its main one (MainRecId); rows marked
        /// deleted come off the job (as first or second vehicle), and a job marked deleted that keeps none of the rows sent
        /// is removed. The job the rows were put on or taken off and the jobs they left are given the passenger counts of the
        /// rows on them (CalcOperation).</summary>
        public returnMessage UptateTransferVehicle(TourVehicle vehicle, List<TransferInfo> list)
        {
            var off = (list ?? new List<TransferInfo>()).Where(Entity.IsDeleted).Select(t => (int)IdOf(t)).ToList();
            var ids = (list ?? new List<TransferInfo>()).Select(t => (int)IdOf(t)).Except(off).ToList();
            bool removed = Entity.IsDeleted(vehicle) && ids.Count == 0;
            var saved = removed ? vehicle : Save(vehicle);
            int job = (int)IdOf(saved);
            if (removed)
                Del<TourVehicle>(job);
            var counted = Rows<TransferInfo>(IdIn(ids)).Select(t => t.TourVehicleId ?? 0).ToList();
            if (ids.Count + off.Count > 0 && !removed)
                counted.Add(job);
            Edit<TransferInfo>(IdIn(ids), t => { if ((vehicle.MainRecId ?? 0) > 0) t.SecondVehicleId = job; else t.TourVehicleId = job; });
            Edit<TransferInfo>(IdIn(off), t => { if (t.TourVehicleId == job) t.TourVehicleId = null; if (t.SecondVehicleId == job) t.SecondVehicleId = null; });
            foreach (int counts in counted.Distinct().Where(j => j > 0))
                CalcOperation(counts, 0);
            return Ok(job);
        }
        /// <summary>Sends an SMS through the gateway the URL names: the message is kept in the gateway's outbox and the answer carries its number ("errno=0&..."), or an error when the number or account is missing.</summary>
        public string SendSms(string phone, string text, string user, string password)
        {
            if (string.IsNullOrWhiteSpace(phone) || string.IsNullOrWhiteSpace(user))
                return "errno=1&errtext=missing phone or account";
            return "errno=0&message_id=" + IdOf(Save(new SmsMessage { Phone = phone.Trim(), Text = text, Account = user.Trim(), SentDate = DateTime.Now }));
        }
        public List<OperationControl> GetOperationControl(DateTime begin, DateTime end, int vehicleId, byte serviceType, int supplierId, string code, byte locked, byte invoiced, int guideId, int recId, int workplaceId, int regionId, int trRegionId, List<int> selectedServices)
            => Rows<TourVehicle>(VehicleOn(0, 0, begin, end), Opt("VehicleId", vehicleId), Opt("ServiceType", serviceType), Opt("GuideId", guideId), Opt("RecId", recId), In("ServiceType", selectedServices)).Select(OperationRow).ToList();
        /// <summary>The day's transfer rows (of the sub-regions where given) as the cover sheets read them (BookRow).</summary>
        public List<TransferInfo> GetTransferBook(DateTime date, DateTime beginTime, DateTime endTime, string subRegionIdsAdd, string subRegionIds, string airport, byte type)
            => Rows<TransferInfo>(Dates("FlightDate", date, date), In("SubRegionId", IdsOf(subRegionIds))).Select(BookRow).ToList();
        public List<TransferIncExpReport> GetTransferIncExpList(string operators, DateTime begin, DateTime end, string p4)
            => Rows<TransferInfo>(In("OperatorId", IdsOf(operators)), Dates("FlightDate", begin, end)).Select(t => Copy<TransferIncExpReport>(t)).ToList();
        /// <summary>The transfer rows of the dates (and hotel, transfer type, transfer region, hotel region, vehicle job, row id, flights, operator where given:
        /// p11 the operator, countryId the operator group: the operators its form group details name). The rows carry their names and vehicle job
        /// (ListRow), and with p20 (the screens' price tick) their sale prices (SalePrices). The transfer type is the screens' code: odd arrivals, even departures; 1, 2 with the transfer service,
        /// 3, 4 without it, 5, 6 both; 0 asks for all. p19 1 keeps only the transfer-only bookings' rows (OnlyTansfer 1), 2 only the others.</summary>
        public List<TransferInfo> GetTransferInfoList(DateTime begin, DateTime end, int p3, string p4, byte transferType, int regionId = 0, int subRegionId = 0, int p8 = 0, DateTime? p9 = null, int recId = 0, int p11 = 0, int p12 = 0, string p13 = null, int countryId = 0, int p15 = 0, int p16 = 0, string operators = null, DateTime? p18 = null, int p19 = 0, bool p20 = false, object p21 = null, object p22 = null, int vehicleTypeId = 0, int tourVehicleId = 0, int p25 = 0, int p26 = 0, int p27 = 0, bool p28 = false)
            => Rows<TransferInfo>(Dates("FlightDate", begin, end), Where<TransferInfo>(t => OfTransferType(t, transferType)), Opt("HotelId", p3), Opt("TourVehicleId", tourVehicleId), Opt("RecId", recId), Opt("SubRegionId", subRegionId), Opt("Region", regionId), In("OperatorId", IdsOf(operators)), In("FlightId", IdsOf(p13)),
                Opt("OperatorId", p11), Where<TransferInfo>(t => Member(Members(countryId), t.OperatorId)), Where<TransferInfo>(t => p19 != 1 && p19 != 2 || (t.OnlyTansfer == 1) == (p19 == 1))).Select(t => SalePrices(ListRow(t), p20)).ToList();

        /// <summary>The row is of the screens' transfer type code: its direction from its TransferType (1, 3
        /// arrival; 2, 4 departure) or else its GD ("G" arrival, "D" departure); without the service when
        /// its TransferType is 3 or 4.</summary>
        static bool OfTransferType(TransferInfo t, byte code)
        {
            if (code == 0)
                return true;
            if (IsArrival(t) != (code % 2 == 1))
                return false;
            return code >= 5 || !NoTransfer(t) == (code <= 2);
        }
        /// <summary>One line per guest of the arrival rows of the arrival days (without those days, of the departure rows of
        /// the departure days), of the row id, operator and flight where given, whose names and voucher hold the parts given,
        /// marked no-show (0) or checked in (1) on that row, or either (2); see DetailLine.</summary>
        public List<TransferOperationDetailObject> GetTransferOperationDetailObject(int recId, bool all, DateTime begin, DateTime end, string firstName, string lastName, int operatorId, byte noShow, string voucher, int flightId, DateTime depBegin, DateTime depEnd)
        {
            bool arrival = !Empty(begin) || Empty(depBegin);
            bool Holds(string value, string part) => string.IsNullOrWhiteSpace(part) || (value ?? "").IndexOf(part.Trim(), StringComparison.OrdinalIgnoreCase) >= 0;
            var others = Rows<TransferInfo>(Where<TransferInfo>(t => IsArrival(t) == !arrival)).SelectMany(t => (t.CustomerDetail ?? new List<TransferCustomers>()).Select(c => (t, c)))
                .GroupBy(x => (x.c.Sira, x.c.OnlyTransfer)).ToDictionary(g => g.Key, g => g.First());
            return Rows<TransferInfo>(Opt("RecId", recId), arrival ? Dates("FlightDate", begin, end) : Dates("FlightDate", depBegin, depEnd), Where<TransferInfo>(t => IsArrival(t) == arrival),
                Opt("OperatorId", operatorId), Opt("FlightId", flightId)).SelectMany(t => (t.CustomerDetail ?? new List<TransferCustomers>())
                .Where(c => Holds(c.FirstName, firstName) && Holds(c.LastName, lastName) && Holds(c.Voucher, voucher) && (noShow > 1 || c.NoShow == (noShow + 1).ToString())).Select(c =>
                {
                    others.TryGetValue((c.Sira, c.OnlyTransfer), out var o);
                    return arrival ? DetailLine(t, c, o.t, o.c) : DetailLine(o.t, o.c, t, c);
                })).ToList();
        }

        /// <summary>A guest's line of the transfer operation detail: the guest (RecId: its Sira number) with its names, title,
        /// booking, stay and voucher, its hotel, the hotel's sub-region code (TransferRegion) and main region code, and its
        /// arrival (Src..., TransferArrId) and departure (Trg.../Dep..., TransferDepId) transfer rows with the guest's no-show
        /// mark and transfer remark on each, their day, flight (its from and to airports), service, times and remark, and the
        /// codes, guide and vehicle type of the vehicle job each is on (where the job names none, the row's own).</summary>
        TransferOperationDetailObject DetailLine(TransferInfo arr, TransferCustomers arrGuest, TransferInfo dep, TransferCustomers depGuest)
        {
            var guest = arrGuest ?? depGuest;
            var stay = arr ?? dep;
            var sub = ById<SubRegion>(stay.SubRegionId ?? 0);
            int? NoShow(TransferCustomers c) => c == null ? (int?)null : int.TryParse(c.NoShow, out var n) ? n : 0;
            var line = new TransferOperationDetailObject
            {
                RecId = guest.Sira, ReservationDetailId = guest.ReservationDetailId ?? 0, ReservationId = guest.ReservationId, Voucher = guest.Voucher, Titler = guest.Titler,
                FirstName = guest.FirstName, LastName = guest.LastName, OperatorId = stay.OperatorId, HotelId = stay.HotelId, TransferRegion = sub?.Code,
                MainRegion = ById<MainRegion>(sub?.MainRegionId ?? 0)?.Code, SrcNoShow = NoShow(arrGuest), TrgNoShow = NoShow(depGuest),
            };
            if (arr != null)
            {
                var job = ById<TourVehicle>(arr.TourVehicleId ?? 0) ?? new TourVehicle();
                var flight = ById<Flight>(arr.FlightId ?? 0);
                (line.TransferArrId, line.TourVehicleId, line.SrcTransferDate, line.SrcFlightDate, line.SrcTransferType, line.SrcFlightId, line.SrcHotelId, line.SrcRegionId) =
                    (arr.RecId, arr.TourVehicleId, arr.TransferDate ?? arr.FlightDate, arr.FlightDate, arr.ServiceType, arr.FlightId, arr.HotelId, arr.Region);
                (line.ArrAirFromId, line.ArrAirToId, line.FlightTime, line.PickUpTime, line.TpRemark, line.TransferRemark) = (flight?.FromId, flight?.ToId, arr.FlightTime, arr.PickUpTime, arr.Remark, arrGuest.TransferRemark);
                (line.DutyCode, line.GroupCode, line.OperationCode, line.Color, line.GuideId, line.TourGuideId, line.TvRemark, line.VehicleType) =
                    (job.DutyCode ?? arr.DutyCode, job.GroupCode ?? arr.GroupCode, job.OperationCode ?? arr.OperationCode, job.Color ?? arr.Color, job.GuideId, job.TourGuideId, job.Remark, job.VehicleType ?? 0);
            }
            if (dep != null)
            {
                var job = ById<TourVehicle>(dep.TourVehicleId ?? 0) ?? new TourVehicle();
                var flight = ById<Flight>(dep.FlightId ?? 0);
                (line.TransferDepId, line.DepTourVehicleId, line.DepOperatorId, line.TrgTransferDate, line.TrgFlightDate, line.TrgTransferType, line.TrgFlightId, line.TrgHotelId) =
                    (dep.RecId, dep.TourVehicleId, dep.OperatorId, dep.TransferDate ?? dep.FlightDate, dep.FlightDate, dep.ServiceType, dep.FlightId, dep.HotelId);
                (line.DepAirFromId, line.DepAirToId, line.DepFlightTime, line.DepPickUpTime, line.DepTpRemark, line.DepTransferRemark) = (flight?.FromId, flight?.ToId, dep.FlightTime, dep.PickUpTime, dep.Remark, depGuest.TransferRemark);
                (line.DepDutyCode, line.DepGroupCode, line.DepOperationCode, line.DepGuideId, line.DepTourGuideId, line.DepTvRemark, line.DepVehicleType) =
                    (job.DutyCode ?? dep.DutyCode, job.GroupCode ?? dep.GroupCode, job.OperationCode ?? dep.OperationCode, job.GuideId, job.TourGuideId, job.Remark, job.VehicleType);
            }
            return line;
        }
    }
}
