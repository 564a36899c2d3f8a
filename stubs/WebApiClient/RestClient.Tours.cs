// Stand-in for the company's Web API service: tours, tickets, shops, guides, commissions and suppliers, done on the local store.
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
        /// <summary>Adds to the ticket the tour's charges valid on its tour date that it does not have yet.</summary>
        public returnMessage AddNewTicketCharges(Ticket oTicket)
        {
            var (tourId, date, subRegionId) = TicketTour(oTicket);
            var have = Rows<TicketCharge>(Eq("TicketId", IdOf(oTicket))).Select(c => N(c, "TourChargeId")).ToList();
            int added = 0;
            foreach (var charge in GetChargeForTicket(tourId, subRegionId, date).Where(c => !have.Contains(IdOf(c))))
            {
                var tc = new TicketCharge();
                Set(tc, "TicketId", IdOf(oTicket));
                Set(tc, "TourChargeId", IdOf(charge));
                Save(tc);
                added++;
            }
            return Ok(IdOf(oTicket), added.ToString());
        }
        /// <summary>The ticket's shop turnover: the sum of its shop customers' amounts, as text.</summary>
        public string CalcShopSql(int recId) => Rows<TicketShop>(Eq("TicketId", recId)).SelectMany(s => Rows<TicketShopCustomer>(Eq("TicketShopId", IdOf(s)))).Sum(c => N(c, "Amount")).ToString("0.##");
        /// <summary>Counts each tour vehicle's adults, children and babies from the tickets placed on it (TourVehicleTicket.TourVehicle).</summary>
        public returnMessage CalcTourVehiclePeople(List<int> li_Ids)
        {
            foreach (var id in li_Ids ?? new List<int>())
            {
                var tickets = Rows<TourVehicleTicket>(Eq("TourVehicle", id)).Select(t => ById<Ticket>(t.TicketId)).Where(t => t != null).ToList();
                Change<TourVehicle>(IdIs(id).Invoke, v => { v.Adult = tickets.Sum(t => t.Adult ?? 0); v.Child = tickets.Sum(t => t.Child ?? 0); v.Baby = tickets.Sum(t => t.Baby); });
            }
            return Ok();
        }
        /// <summary>The ticket with its extra points: the tour's extra prices for its tour date and pax.</summary>
        public Ticket CalculateTicketExtra(Ticket oTicket) => TicketExtra(oTicket);
        /// <summary>Cancels the supplier invoices: each is marked deleted and its charge's invoiced amounts follow.</summary>
        public returnMessage CancelInvoiceGroup(List<SupplierInvoice> oinvoicelist)
        {
            var ids = (oinvoicelist ?? new List<SupplierInvoice>()).Select(i => i.RecId).ToList();
            foreach (var charge in All<TicketCharge>().Where(c => (c.SupplierInvoices ?? new List<SupplierInvoice>()).Any(i => ids.Contains(i.RecId))).ToList())
            {
                charge.SupplierInvoices.Where(i => ids.Contains(i.RecId)).ToList().ForEach(i => i.Deleted = 1);
                var live = charge.SupplierInvoices.Where(i => i.Deleted == 0).ToList();
                charge.InvoiceAmount = live.Sum(i => i.Amount ?? 0);
                charge.LocalInvoiceAmount = live.Sum(i => i.LocalAmount ?? 0);
                Put(charge);
            }
            return Ok();
        }
        /// <summary>Cancels the ticket that the web source (its record id and operator code) sent, as the
        /// ticket screen's full cancel does: its whole pax counts as cancelled.</summary>
        public void CancelWebTicket(int pRecId, string pSourceOperatorCode) => Change<Ticket>(t => t.SourceId == pRecId && Same(t.SourceOperatorCode, pSourceOperatorCode),
            t => { t.CancelAdult = t.Adult ?? 0; t.CancelChild = t.Child ?? 0; t.CancelBaby = t.Baby; });
        /// <summary>Marks the tour charge necessary (or not) on the tickets of its tour that do not carry it yet.</summary>
        public returnMessage ChangeChargeNecessary(TourCharge editedTourCharge) => Put(editedTourCharge);
        /// <summary>Copies one tour's hotel pick-up times onto another tour.</summary>
        public returnMessage CopyHotelTimes(int fromTourId, int toTourId)
        {
            foreach (var t in Rows<HotelTime>(Eq("TourId", fromTourId)))
            {
                Entity.SetId(t, 0);
                Set(t, "TourId", toTourId);
                Remove<HotelTime>(r => N(r, "TourId") == toTourId && N(r, "HotelId") == N(t, "HotelId"));
                Save(t);
            }
            return Ok();
        }
        /// <summary>Before shop customers (TicketShopCustomer ids) are cancelled: ErrorType 1 when their shop commissions are calculated.</summary>
        public returnMessage deleteProductControl(List<int> deleteList, List<int> endValue) => Any<ShopCom>(In("TicketShopCustomerId", deleteList)) ? Fail("Komisyon hesaplanmış", 1) : Ok();
        /// <summary>Removes the shop commissions of the shop customers (TicketShopCustomer ids).</summary>
        public returnMessage DeleteShopingCommissions(List<int> deleteList) { Remove<ShopCom>(c => (deleteList ?? new List<int>()).Contains(c.TicketShopCustomerId)); return Ok(); }
        public returnMessage DeleteTicket(int pRecId, string pSourceOperatorCode) => DelWhere<Ticket>(Eq("SourceId", pRecId), Eq("SourceOperatorCode", pSourceOperatorCode));
        /// <summary>ErrorType 2 when shop purchases are entered, 3 when foot traffic is calculated; else removes the shop customers.</summary>
        public returnMessage DeleteTicketShopCustomerAll(List<int> ticketShopIds)
        {
            var customers = Rows<TicketShopCustomer>(In("TicketShopId", ticketShopIds));
            if (customers.Any(c => c.Amount > 0 || (c.CustomerShoppings ?? new List<CustomerShopping>()).Any(p => p.State != State.Deleted)))
                return Fail("Mağazaya girilmiş alışverişler", 2);
            if (Any<ShopCom>(In("TicketShopCustomerId", customers.Select(c => c.RecId))))
                return Fail("Ayakbastı hesaplanmış", 3);
            return DelWhere<TicketShopCustomer>(In("TicketShopId", ticketShopIds));
        }
        public returnMessage DeleteTourCharge(TourCharge otourCharge) => Any<TicketCharge>(Eq("TourChargeId", IdOf(otourCharge))) ? Fail("Masraf biletlerde kullanılıyor") : Del<TourCharge>(IdOf(otourCharge));
        /// <summary>The ticket numbers of the ticket's book that may still be cancelled (not used on another ticket).</summary>
        /// <summary>The ticket's passengers already on the tour (recorded in one of its shops), by name; a refund is refused while any is.</summary>
        public List<string> GetCancelableTicket(Ticket oTicket, bool p2) => (Joined(ById<Ticket>(oTicket.RecId))?.TicketCustomers ?? new List<TicketCustomer>())
            .Where(c => Any<TicketShopCustomer>(Eq("TicketCustomerId", c.RecId), Eq("InShop", 1))).Select(c => (c.Customer1?.FirstName + " " + c.Customer1?.LastName).Trim()).ToList();
        /// <summary>The tour's charges valid on the tour date for the sub-region (0 = any).</summary>
        public List<TourCharge> GetChargeForTicket(int tourId, int subRegionId, DateTime tourDate) => Rows<TourCharge>(Eq("TourId", tourId), Active(), Dates("BeginDate", null, tourDate), Dates("EndDate", tourDate, null)).Where(c => N(c, "SubRegion") == 0 || N(c, "SubRegion") == subRegionId).ToList();
        /// <summary>The supplier account rows of the ticket charge: one per invoice, or one without an invoice.</summary>
        public List<ChargeInvoice> GetChargeInvoice(int chargeId) => Rows<TicketCharge>(IdIs(chargeId)).SelectMany(ChargeRows).ToList();
        public List<Guide> GetChiefGuideFromInfoList() => Rows<Guide>(Eq("ChiefGuide", 1));
        public List<CommFilterPacket> GetCommFilterPacketList() => All<CommFilterPacket>();
        public Commission GetCommission(int recId) => ById<Commission>(recId);
        public List<Commission> GetCommissionlist() => All<Commission>();
        /// <summary>Whether the ticket may be deleted: its charges, shops and commissions that already carry invoices or payments hold it.</summary>
        public List<CanDeletedInfo> GetDeletableTicket(int ticketId, bool p2) => TicketHolds(new List<int> { ticketId });
        /// <summary>The charges of the list that supplier invoices (not deleted) hold.</summary>
        public List<CanDeletedInfo> GetDeletableTicketCharge(List<int> ticketChargeIds, bool p2) => Rows<TicketCharge>(IdIn(ticketChargeIds))
            .Where(c => (c.SupplierInvoices ?? new List<SupplierInvoice>()).Any(i => i.Deleted == 0)).Select(c => Hold(c.RecId, "Faturalanmış masraf")).ToList();
        /// <summary>The names of the ticket's shop visits that hold purchases (their shop customers' amounts).</summary>
        public List<string> GetDeletableTicketShop(List<TicketShop> ticketShops, bool p2) => (ticketShops ?? new List<TicketShop>()).Where(s => Any<TicketShopCustomer>(Eq("TicketShopId", IdOf(s)), Where<TicketShopCustomer>(c => c.Amount > 0))).Select(s => ById<Shop>(s.ShopId)?.ShopName ?? "").ToList();
        public GroupCard GetGroupCard(int recId) => ById<GroupCard>(recId);
        public List<GroupCard> GetGroupCardlist() => All<GroupCard>();
        public Guide GetGuide(int recId) => ById<Guide>(recId);
        /// <summary>The guide's hotels (all guides' when 0).</summary>
        public List<GuideHotelInfo> GetGuideHotelInfo(int guideId) => Rows<Guide>(Opt("RecId", guideId)).SelectMany(g => g.GuideHotelInfoes ?? new List<GuideHotelInfo>()).ToList();
        public List<GuideHotelInfo> GetGuideHotelInfoListByToday(int hotelId) => Rows<GuideHotelInfo>(Eq("HotelId", hotelId), Period("BeginDate", "EndDate", DateTime.Today, DateTime.Today));
        public List<GuideInfo> GetGuideInfo(DateTime begin, DateTime end, int guideId) => Rows<GuideInfo>(Dates("InfoDate", begin, end), Opt("GuideId", guideId));
        /// <summary>The info time of the guide info of that id (stored, or the guide info's own date).</summary>
        public GuideInfoTime GetGuideInfoTimeById(int recId) => ById<GuideInfoTime>(recId) ?? (ById<GuideInfo>(recId) is GuideInfo i ? new GuideInfoTime { RecId = i.RecId, InfoDate = i.InfoDate } : null);
        public List<Guide> GetGuideList() => All<Guide>();
        public List<GuideType> GetGuideTypelist() => All<GuideType>();
        /// <summary>The pick-up times of the tour vehicle's hotels as text in Message.</summary>
        public returnMessage GetHotelPickUpTimeString(int tourVehicleId) => Ok(tourVehicleId, string.Join(", ", Rows<TourVehicleTicket>(Eq("TourVehicle", tourVehicleId)).Select(t => ById<Ticket>(t.TicketId)).Where(t => t != null)
            .Select(t => (ById<Hotel>(t.Hotel ?? 0)?.HotelName ?? "") + " " + t.PickUpTime.ToString("HH:mm")).Distinct()));
        public HotelTime GetHotelTime(int tourId, int hotelId) => Row<HotelTime>(Eq("TourId", tourId), Eq("HotelId", hotelId));
        /// <summary>The hotel arrivals of the dates: the reservation lines checking in then, of the operators (all when none;
        /// cancelled lines only with all), each with its pax, the guide whose hotels hold the hotel on that day and the stored
        /// info's date and selected guide.</summary>
        public List<InfoObject> GetInfoObjectList(DateTime begin, DateTime end, List<int> operators, bool all)
        {
            var guides = All<Guide>();
            var infos = All<GuideInfo>();
            return Rows<ReservationDetail>(Dates("CheckinDate", begin, end), DetailOperatorIn(operators), all ? (Cond)(r => true) : Not(Eq("Status", ResCancelled))).Select(d =>
            {
                var day = (d.CheckinDate ?? begin).Date;
                var guide = guides.FirstOrDefault(g => (g.GuideHotelInfoes ?? new List<GuideHotelInfo>()).Any(h => h.HotelId == d.HotelId && h.BeginDate.Date <= day && day <= h.EndDate.Date));
                var info = infos.FirstOrDefault(i => i.HotelId == d.HotelId && i.ArrivalDate.Date == day && i.GuideId == (guide?.RecId ?? 0));
                return new InfoObject
                {
                    HotelId = d.HotelId, GuideId = guide?.RecId ?? 0, SrcTransferDate = day, InfoDate = info?.InfoDate ?? day, SelectedGuide = info?.SelectedGuide,
                    Adult = d.Adult ?? 0, Child = d.Child ?? 0, Baby = d.Baby ?? 0, Pax = (d.Adult ?? 0) + (d.Child ?? 0) + (d.Baby ?? 0)
                };
            }).ToList();
        }
        public List<TourDateLimit> GetLimitList(int tourId) => Rows<TourDateLimit>(Eq("TourId", tourId));
        /// <summary>The first (0) or last (1) tour date of the tickets that carry the tour charge.</summary>
        public DateTime GetMaxTicketForTCharge(int which, int tourChargeId) => TicketDateEdge(which, Rows<TicketCharge>(Eq("TourChargeId", tourChargeId)).Select(c => N(c, "TicketId")));
        public DateTime GetMaxTicketForTshop(int which, int tourShopId) => TicketDateEdge(which, Rows<TicketShop>(Eq("TourShopId", tourShopId)).Select(c => N(c, "TicketId")));
        public TourDatePacketLimit GetPacketLimit(int recId) => ById<TourDatePacketLimit>(recId);
        /// <summary>The packet limits of the tour's packets.</summary>
        public List<TourDatePacketLimit> GetPacketLimitList(int tourId) => Rows<TourDatePacketLimit>(In("TourPacketId", Rows<TourPacket>(Eq("TourId", tourId)).Select(p => p.RecId)));
        /// <summary>The shop calculation rows of a ticket customer at a shop visit (the rows' RecId), as the list gives them.</summary>
        public List<ShopCalcControl> GetShopCalcControl(int ticketCustomerId, int recId, bool including) => ShopCalcRows().Where(r => r.TicketCustomerId == ticketCustomerId && r.RecId == recId).ToList();
        public List<ShopCom> GetShopCommissionParameterList() => All<ShopCom>();
        /// <summary>The shop commission rows of the shop customers (TicketShopCustomerId).</summary>
        public List<ShopCom> GetShopCommissionSummary(List<int?> ticketShopCustomerIds) => Rows<ShopCom>(In("TicketShopCustomerId", ticketShopCustomerIds));
        public List<TourShop> GetShopForTicket(int tourId, int subRegionId, DateTime tourDate) => Rows<TourShop>(Eq("TourId", tourId), Active(), Dates("BeginDate", null, tourDate), Dates("EndDate", tourDate, null));
        public List<Shop> GetShoplist() => All<Shop>();
        public List<Supplier> GetSupplierlist() => All<Supplier>();
        public void GetSupplierlistAsync(Action<List<Supplier>> callback) => Async(GetSupplierlist, callback);
        public SupplierPrice GetSupplierPrice(int recId) => ById<SupplierPrice>(recId);
        /// <summary>The supplier's prices of a kind (the list's radio group, kept as BuySale: 0 hotel, 1 tour services).</summary>
        public List<SupplierPrice> GetSupplierPricelistBySupplier(int supplierId, int productType) => Rows<SupplierPrice>(Eq("SupplierId", supplierId), Eq("BuySale", productType));
        public void GetSupplierPricelistBySupplierAsync(int supplierId, int productType, Action<List<SupplierPrice>> callback) => Async(() => GetSupplierPricelistBySupplier(supplierId, productType), callback);
        public Ticket GetTicket(int recId) => Joined(ById<Ticket>(recId));
        /// <summary>The ticket book (zimmet) that holds the ticket number and serial on the date.</summary>
        public TicketAdd GetTicketAddEqualTicNo(int ticketNo, string serial, DateTime date) => Rows<TicketAdd>(Eq("Serial", serial)).FirstOrDefault(a => N(a, "TicketNoBegin") <= ticketNo && ticketNo <= N(a, "TicketNoEnd"));
        public int GetTicketAddOperator(int ticketNo) => (int)N(Rows<TicketAdd>().FirstOrDefault(a => N(a, "TicketNoBegin") <= ticketNo && ticketNo <= N(a, "TicketNoEnd")) ?? new TicketAdd(), "OperatorId");
        public Ticket GetTicketByRecId(int recId) => Joined(ById<Ticket>(recId));
        public List<Ticket> GetTicketByTicketNo(int ticketNo, string serial) => Joined(Rows<Ticket>(Eq("TicketNo", ticketNo), Like("Serial", serial)));
        public TicketCharge GetTicketChargeByTourChargeId(int tourChargeId) => Row<TicketCharge>(Eq("TourChargeId", tourChargeId));
        public TicketCommission GetTicketCommission(int recId) => ById<TicketCommission>(recId);
        public List<TicketCustomer> GetTicketCustomer(List<int?> ticketIds) => Rows<TicketCustomer>(In("TicketId", ticketIds));
        public List<TicketInfo> GetTicketInfolist(int ownerId) => ownerId <= 0 ? new List<TicketInfo>() : Joined(Rows<Ticket>(Eq("OwnerId", ownerId))).Select(Info).ToList();
        public List<Ticket> GetTicketlist(int tourDateId) => Joined(Rows<Ticket>(Eq("TourDateId", tourDateId)));
        public List<Ticket> GetTicketlistBetweenDate(DateTime begin, DateTime end, int tourId, int subRegionId, DateTime salesBegin, DateTime salesEnd, int guideId, int chiefGuideId, int hotelSupplierId)
            => Joined(Rows<Ticket>(TicketOn(begin, end), TicketOfTour(tourId), TicketInSubRegion(subRegionId), Dates("SalesDate", salesBegin, salesEnd), Opt("Guide", guideId), Opt("ChiefGuide", chiefGuideId)));
        public decimal getTicketPrice(Ticket ticket) => TicketPrice(ticket);
        public void getTicketPriceAsync(Ticket oTicket, Action<decimal> callback) => Async(() => getTicketPrice(oTicket), callback);
        /// <summary>The shop customer of a ticket customer at a shop visit (a shop calculation row's id is its ticket shop's).</summary>
        public TicketShopCustomer GetTicketShopCustomer(int ticketCustomerId, int shopCalcControlId)
        {
            var c = Row<TicketShopCustomer>(Eq("TicketCustomerId", ticketCustomerId), Opt("TicketShopId", shopCalcControlId));
            if (c != null)
                c.CustomerShoppings = c.CustomerShoppings ?? new List<CustomerShopping>();
            return c;
        }
        public Tour GetTour(int recId) => ById<Tour>(recId);
        public void GetTourAsync(int recId, Action<Tour> callback) => Async(() => GetTour(recId), callback);
        /// <summary>The ticket's tour account rows, one per collection (CollectRows).</summary>
        public List<TourCalcControl> GetTourCalcControl(int ticketId) => Rows<Ticket>(IdIs(ticketId)).SelectMany(CollectRows).ToList();
        public TourCharge GetTourCharge(int recId) => ById<TourCharge>(recId);
        public List<TourCharge> GetTourChargelistByProduct(int productId, int tourId) => Rows<TourCharge>(Opt("ProductId", productId), Opt("TourId", tourId));
        public List<TourCharge> GetTourChargelistByTour(int tourId) => Rows<TourCharge>(Eq("TourId", tourId));
        public void GetTourChargelistByTourAsync(int tourId, Action<List<TourCharge>> callback) => Async(() => GetTourChargelistByTour(tourId), callback);
        /// <summary>The combined list of the chosen tour vehicles: a line for each one stored.</summary>
        public List<TourCombine> GetTourCombineList(List<int> tourVehicleIds) => Rows<TourVehicle>(IdIn(tourVehicleIds ?? new List<int>())).Select(v => new TourCombine { TourVehicleId = v.RecId }).ToList();
        public TourDate GetTourDate(int recId) => Joined(ById<TourDate>(recId));
        /// <summary>The tour dates of the ids (the operation screens send their vehicle jobs' TourDateIds), with their tours.</summary>
        public List<TourDate> GetTourDateForOp(List<int> tourDateIds) => Rows<TourDate>(IdIn(tourDateIds)).Select(Joined).ToList();
        /// <summary>The tour dates of the days, sub-region, main region (of the sub-region) and tour.</summary>
        /// <summary>The tour dates of the days, sub-region and tour; a region group (its sub-regions) and a tour group (its tours) narrow them.</summary>
        public List<TourDate> getTourDateList(DateTime begin, DateTime end, int subRegionId, int regionId, int tourId, int tourGroupId) => Joined(Rows<TourDate>(Dates("TourDate1", begin, end), Opt("SubRegionId", subRegionId), Opt("TourId", tourId),
            GroupMember("SubRegionId", regionId), GroupMember("TourId", tourGroupId)));
        public void GetTourDateListForServiceAsync(List<int?> regionIds, List<int?> tourIds, DateTime begin, DateTime end, Action<List<TourDate>> callback) => Async(() => Rows<TourDate>(In("SubRegionId", regionIds), In("TourId", tourIds), Dates("TourDate1", begin, end)), callback);
        public List<TourDate> getTourDateListManegment(DateTime begin, DateTime end, int subRegionId, int regionId, int tourId, int tourGroupId) => getTourDateList(begin, end, subRegionId, regionId, tourId, tourGroupId);
        public List<TourRegionLock> GetTourDatelockInfo(int tourDateId, int subRegionId) => Rows<TourRegionLock>(Eq("TourDateId", tourDateId), Opt("SubRegionId", subRegionId));
        /// <summary>The tour's date row for the sub-region and day; a new one is stored when there is none yet.</summary>
        public TourDate GetTourDateQuick(int tourId, int subRegionId, DateTime date)
        {
            var d = Row<TourDate>(Eq("TourId", tourId), Eq("SubRegionId", subRegionId), Dates("TourDate1", date, date));
            if (d != null)
                return Joined(d);
            d = new TourDate();
            Set(d, "TourId", tourId);
            Set(d, "SubRegionId", subRegionId);
            Set(d, "TourDate1", date.Date);
            return Joined(Save(d));
        }
        public List<TourExtra> GetTourExtraList() => All<TourExtra>();
        public List<Tour> GetTourlist() => All<Tour>();
        public void GetTourlistAsync(Action<List<Tour>> callback) => Async(GetTourlist, callback);
        public List<TourPacket> GetTourPacketForTicket(int tourId) => Rows<TourPacket>(Eq("TourId", tourId));
        public List<TourPacket> getTourPacketList(int tourId) => Rows<TourPacket>(Opt("TourId", tourId));
        public List<TourPacket> getTourPacketListAll() => All<TourPacket>();
        public TourPrice GetTourPrice(int recId) => ById<TourPrice>(recId);
        public List<TourPriceExtra> GetTourPriceExtraList() => All<TourPriceExtra>();
        public List<TourPrice> GetTourPricelistByProduct(int hotelId, int tourId) => Rows<TourPrice>(Opt("ProductId", hotelId), Opt("Tour", tourId));
        public List<TourPrice> GetTourPricelistByTour(int tourId) => Rows<TourPrice>(Eq("TourId", tourId));
        public void GetTourPricelistByTourAsync(int tourId, Action<List<TourPrice>> callback) => Async(() => GetTourPricelistByTour(tourId), callback);
        public TourQuotation GetTourQuotation(int recId) => ById<TourQuotation>(recId);
        public void GetTourQuotationlistByTourAsync(int tourId, Action<List<TourQuotation>> callback) => Async(() => Rows<TourQuotation>(Eq("TourId", tourId)), callback);
        public TourShop GetTourShop(int recId) => ById<TourShop>(recId);
        public List<TourShop> GetTourShoplistByTour(int tourId) => Rows<TourShop>(Eq("TourId", tourId));
        public void GetTourShoplistByTourAsync(int tourId, Action<List<TourShop>> callback) => Async(() => GetTourShoplistByTour(tourId), callback);
        public List<TourType> GetTourTypelist() => All<TourType>();
        public List<TourVehicleTicket> GetTourVehicleTicketList(int ticketId) => Rows<TourVehicleTicket>(Eq("TicketId", ticketId));
        public List<WebTicketCross> GetWebTicketCross(int recId, int operatorId) => Rows<WebTicketCross>(Opt("RecId", recId), Opt("OperatorId", operatorId));
        public List<WebTourDeffination> GetWebTourDeffination(int recId, int type) => Rows<WebTourDeffination>(Opt("RecId", recId), type < 0 ? r => true : Eq("Type", type));
        public List<WebTour> GetWebTourList(int recId) => Rows<WebTour>(Opt("RecId", recId));
        public List<WebTourPhoto> GetWebTourPhoto(int webTourId) => Rows<WebTourPhoto>(Opt("WebTourId", webTourId));
        /// <summary>True when a payment is collected on the ticket.</summary>
        public bool IsCollected(int ticketId) => Any<CollectPayment>(Eq("TicketId", ticketId));
        /// <summary>True when the ticket number lies in a ticket book (zimmet) of its serial.</summary>
        public bool IsTicketNoInAdd(Ticket ticket) => GetTicketAddEqualTicNo((int)N(ticket, "TicketNo"), S(ticket, "Serial"), D(ticket, "SaleDate") ?? DateTime.Today) != null;
        public bool IsTicketNoRepeated(int ticketNo, string serial, int operatorId, int recId, int guideId) => Any<Ticket>(Eq("TicketNo", ticketNo), Eq("Serial", serial), Not(IdIs(recId)));
        public bool isTourPacketUsed(int tourPacketId) => Any<Ticket>(Eq("TourPacketId", tourPacketId));
        /// <summary>ErrorType 1 when some of the tickets are already placed on a vehicle.</summary>
        public returnMessage isTourVehiclAdded(List<int> ticketIds) => Any<TourVehicleTicket>(In("TicketId", ticketIds)) ? Fail("Araca eklenmiş bilet var", 1) : Ok();
        public returnMessage IsUsedTourCharge(int tourChargeId) => Any<TicketCharge>(Eq("TourChargeId", tourChargeId)) ? Fail("Masraf kullanılıyor", 1) : Ok();
        public returnMessage isUsing(int supplierId) => Any<SupplierPrice>(Eq("SupplierId", supplierId)) || Any<TourCharge>(Eq("SupplierId", supplierId)) ? Fail("Esnaf kullanılıyor", 1) : Ok();
        public List<int?> isVehicleAddedTicketId(List<int?> ticketIds) => Rows<TourVehicleTicket>(In("TicketId", ticketIds)).Select(t => (int?)N(t, "TicketId")).Distinct().ToList();
        /// <summary>Locks the ticket commissions (kept in their tickets or on their own).</summary>
        public returnMessage LockTicketCommList(List<int> ticketCommissionIds)
        {
            var ids = new HashSet<int>(ticketCommissionIds ?? new List<int>());
            Edit<Ticket>(Where<Ticket>(t => (t.TicketCommissions ?? new List<TicketCommission>()).Any(c => ids.Contains(c.RecId))), t => t.TicketCommissions.Where(c => ids.Contains(c.RecId)).ToList().ForEach(c => c.Lock = 1));
            Edit<TicketCommission>(IdIn(ids), c => c.Lock = 1);
            return Ok();
        }
        /// <summary>Calculates the shop commissions of the shop customers: amount times the tour shop's commission percent.</summary>
        public returnMessage ShopCalculate(List<ShopCustomer> customers, bool save) => ShopCommissions(customers, save);
        /// <summary>The shop commissions of the shop days, tours and shops asked for the commission workbook: each with its ticket's operator
        /// and hotel (WithTicket) and hotel code, its tour date's day and sub-region (Bolge), its shop's and tour's names, its tour's type, its
        /// shop customer's adults (the ticket's when none are noted), the codes of the products bought in its currency, its tour guide's and
        /// chief guide's codes and names and its amount (SatisTutar).</summary>
        public List<ShopComRep> ShopComExcel(DateTime begin, DateTime end, string tourIds, string shopIds, string typeId) => Rows<ShopCom>(Dates("ShopDate", begin, end), In("TourId", IdsOf(tourIds)), In("ShopId", IdsOf(shopIds))).Select(WithTicket).Select(s =>
        {
            var (row, guide, chief) = (Copy<ShopComRep>(s), ById<Guide>(s.TourGuideId), ById<Guide>(s.ChiefGuide));
            var (ticket, customer, tour) = (TicketOfCustomer(s.TicketCustomerId), ById<TicketShopCustomer>(s.TicketShopCustomerId), ById<Tour>(s.TourId));
            var date = ticket == null ? null : TourDateOf(ticket);
            (row.ShopName, row.TourName, row.SatisTutar) = (ById<Shop>(s.ShopId)?.ShopName, tour?.TourName, s.Amount);
            (row.Bolge, row.TourDate, row.HotelCode) = (ById<SubRegion>(date?.SubRegionId ?? 0)?.Remark, date?.TourDate1 ?? default, ById<Hotel>(ticket?.Hotel ?? 0)?.HotelCode);
            (row.Adult, row.TourTypeName) = (customer?.ShopAdult > 0 ? (int)customer.ShopAdult : ticket?.Adult ?? 0, ById<TourType>(tour?.TourType ?? 0)?.TourTypeName);
            row.ProductCode = string.Join(", ", (customer?.CustomerShoppings ?? new List<CustomerShopping>()).Where(p => p.State != State.Deleted && p.CurrencyId == (s.CurrencyId ?? 0))
                .Select(p => ById<Product>(p.ProductId)?.Code).Distinct());
            (row.TourGuideCode, row.TourGuideName, row.SefKodu, row.SefAdi) = (guide?.GuideCode, guide?.GuideName, chief?.GuideCode, chief?.GuideName);
            return row;
        }).ToList();
        public returnMessage TourDateMultiDelete(List<int> tourDateIds) => Any<Ticket>(In("TourDateId", tourDateIds)) ? Fail("Bilet girilmiş tarihler var") : DelWhere<TourDate>(IdIn(tourDateIds));
        public returnMessage TourDateMultiDelete2(List<TourDate> dates) => TourDateMultiDelete((dates ?? new List<TourDate>()).Select(d => (int)IdOf(d)).ToList());
        /// <summary>Marks the tickets (the guide commission list's rows) collected (1) or not (0).</summary>
        public returnMessage UpdateCollectControl(List<int> ticketIds, int collected) { Edit<Ticket>(IdIn(ticketIds), t => t.CollectControl = collected == 1); return Ok(); }
        public returnMessage UpdateCommission(Commission oCommission) => Put(oCommission);
        public void UpdateCommissionAsync(Commission oCommission, Action<returnMessage> callback) => Async(() => UpdateCommission(oCommission), callback);
        public returnMessage UpdateGroupCard(GroupCard oGroupCard) => Put(oGroupCard);
        public void UpdateGroupCardAsync(GroupCard oGroupCard, Action<returnMessage> callback) => Async(() => UpdateGroupCard(oGroupCard), callback);
        public returnMessage UpdateGuideInfo(GuideInfo item) => Put(item);
        /// <summary>Stores the info time; deleted, it takes the guide info of its id with it.</summary>
        public returnMessage UpdateGuideInfoTime(GuideInfoTime gf) => gf?.State == State.Deleted ? DeleteInfoTime(gf.RecId) : Put(gf);
        /// <summary>Writes the note on the guide infos of each request's guide, hotel and arrival (transfer) day; ErrorType 1 when a request meets none.</summary>
        public returnMessage UpdateInfoNote(List<InfoNoteRequest> notes)
        {
            foreach (var n in notes ?? new List<InfoNoteRequest>())
                if (Edit<GuideInfo>(Eq("GuideId", n.GuideId), Eq("HotelId", n.HotelId), Dates("ArrivalDate", n.TransferDate, n.TransferDate), g => g.Note = n.Note).Count == 0)
                    return Fail("Info kaydı bulunamadı", 1);
            return Ok();
        }
        public void UpdateShopCodes(int ticketId, string codeName, string value) => Edit<Ticket>(IdIs(ticketId), t => Set(t, codeName, value));
        public returnMessage UpdateShopControl(int ticketShopCustomerId, short status) => SetWhere<TicketShopCustomer>(IdIs(ticketShopCustomerId), ("Control", status));
        public returnMessage UpdateShopInShop(int ticketShopCustomerId, short status) => SetWhere<TicketShopCustomer>(IdIs(ticketShopCustomerId), ("InShop", status));
        /// <summary>Stores a shop customer's count of one kind (Adult, Teen, Child, Baby: the infants).</summary>
        public void UpdateShopPax(int ticketShopCustomerId, double pax, string kind) => Edit<TicketShopCustomer>(IdIs(ticketShopCustomerId), c => Set(c, kind == "Baby" ? "ShopInfant" : "Shop" + kind, pax));
        public returnMessage UpdateSupplier(Supplier s) => Put(s);
        public void UpdateSupplierAsync(Supplier s, Action<returnMessage> callback) => Async(() => UpdateSupplier(s), callback);
        public void UpdateSupplierPrice(SupplierPrice p) => Put(p);
        public void UpdateSupplierPriceAsync(SupplierPrice p, Action<returnMessage> callback) => Async(() => Put(p), callback);
        /// <summary>Stores the ticket with its customers, charges, shops and commissions; with p2 (tour price) its tour price is
        /// first worked out again from the tour's prices.</summary>
        public returnMessage UpdateTicket(Ticket ticket, bool p2, bool p3, bool p4, bool p5, bool p6, int p7 = 0, bool p8 = false, bool p9 = false, string formName = "", bool p11 = false, bool p12 = false, int p13 = 0)
        {
            if (p2)
                Recalculated(ticket);
            if (IsTicketNoRepeated((int)N(ticket, "TicketNo"), S(ticket, "Serial"), 0, (int)IdOf(ticket), 0) && N(ticket, "TicketNo") > 0)
                return Fail("Bilet numarası kullanılmış");
            var saved = Put(ForStore(ticket));
            if (IsOk(saved))
                TicketShopCustomers(saved.RecId);
            return saved;
        }
        public void UpdateTicketAsync(Ticket ticket, bool p2, bool p3, bool p4, bool p5, bool p6, int p7, bool p8, bool p9, string formName, bool p11, bool p12, int p13, Action<returnMessage> callback) => Async(() => UpdateTicket(ticket, p2, p3, p4, p5, p6, p7, p8, p9, formName, p11, p12, p13), callback);
        /// <summary>Stores the charge with its supplier invoices (the ticket it carries is its own record and stays as stored).</summary>
        public returnMessage UpdateTicketCharge(TicketCharge charge, string formName)
        {
            var ticket = charge.Ticket;
            charge.Ticket = null;
            try { return Put(charge); }
            finally { charge.Ticket = ticket; }
        }
        public returnMessage UpdateTicketCommission(TicketCommission c) => Put(c);
        public returnMessage UpdateTicketOwner(TicketOwner owner, string formName) => Put(owner);
        public returnMessage UpdateTicketShopCustomer(TicketShopCustomer c) => Put(c);
        public returnMessage UpdateTicketShopCustomer(int recId) => SetWhere<TicketShopCustomer>(IdIs(recId), ("Amount", 0));
        public void UpdateTicketShopCustomerAsync(TicketShopCustomer c, Action<returnMessage> callback) => Async(() => UpdateTicketShopCustomer(c), callback);
        public returnMessage UpdateTour(Tour tour) => Put(tour);
        public void UpdateTourAsync(Tour tour, Action<returnMessage> callback) => Async(() => UpdateTour(tour), callback);
        public returnMessage UpdateTourCharge(TourCharge charge) => Put(charge);
        public void UpdateTourChargeAsync(TourCharge charge, Action<returnMessage> callback) => Async(() => UpdateTourCharge(charge), callback);
        public returnMessage UpdateTourDateAndLimit(List<TourDate> dates) { var saved = PutAll(dates); AddDayLimits(All<TourDate>().Where(d => dates.Any(n => n.TourId == d.TourId && n.SubRegionId == d.SubRegionId && n.TourDate1 == d.TourDate1))); return saved; }
        public void UpdateTourDateAndLimitAsync(List<TourDate> dates, Action<returnMessage> callback) => Async(() => UpdateTourDateAndLimit(dates), callback);
        public returnMessage UpdateTourDateLimit(TourDateLimit limit) => Put(limit);
        public void UpdateTourDateLimitAsync(TourDateLimit limit, Action<returnMessage> callback) => Async(() => UpdateTourDateLimit(limit), callback);
        public returnMessage UpdateTourDateLimitForWizard(List<TourDateLimit> limits) => PutAll(limits);
        public void UpdateTourDateLimitForWizardAsync(List<TourDateLimit> limits, Action<returnMessage> callback) => Async(() => UpdateTourDateLimitForWizard(limits), callback);
        /// <summary>Counts the tour date's tickets and people into the tour date.</summary>
        public returnMessage UpdateTourDateListForService(int tourDateId)
        {
            var tickets = Rows<Ticket>(Eq("TourDateId", tourDateId), Eq("Cancel", 0));
            return SetWhere<TourDate>(IdIs(tourDateId), ("Adult", tickets.Sum(t => N(t, "Adult"))), ("Child", tickets.Sum(t => N(t, "Child"))));
        }
        public returnMessage UpdateTourDatePacketLimit(TourDatePacketLimit limit) => Put(limit);
        public returnMessage UpdateTourPrice(TourPrice price) => Put(price);
        public void UpdateTourPriceAsync(TourPrice price, Action<returnMessage> callback) => Async(() => UpdateTourPrice(price), callback);
        public returnMessage UpdateTourPriceExtra(TourPriceExtra extra) => Put(extra);
        public void UpdateTourQuotationAsync(TourQuotation q, Action<returnMessage> callback) => Async(() => Put(q), callback);
        public void UpdateTourShopAsync(TourShop shop, Action<returnMessage> callback) => Async(() => Put(shop), callback);
        public void UpdateTourVehicleTicketList(List<TourVehicleTicket> rows, List<int> removeIds, int p3)
        {
            Remove<TourVehicleTicket>(r => (removeIds ?? new List<int>()).Contains((int)IdOf(r)));
            PutAll(rows ?? new List<TourVehicleTicket>());
        }
        public returnMessage UpdateWebTicketCross(WebTicketCross w) => Put(w);
        public returnMessage UpdateWebTour(WebTour t) => Put(t);
        public returnMessage UpdateWebTourDeffination(WebTourDeffination d) => Put(d);
        public returnMessage UpdateWebTourPhoto(WebTourPhoto p) => Put(p);
        /// <summary>Writes on the tour vehicle the remarks of the tickets on it (of the given tickets only, when any are given).</summary>
        public void WriteRemark(int tourVehicleId, List<int> ticketIds)
        {
            var remarks = Rows<TourVehicleTicket>(Eq("TourVehicle", tourVehicleId)).Where(t => ticketIds == null || ticketIds.Count == 0 || ticketIds.Contains(t.TicketId))
                .Select(t => ById<Ticket>(t.TicketId)?.Remark).Where(r => !string.IsNullOrWhiteSpace(r)).Select(r => r.Trim()).Distinct();
            Edit<TourVehicle>(IdIs(tourVehicleId), v => v.Remark = string.Join(", ", remarks));
        }
        /// <summary>The commission totals of the tickets of the filter: tour, sub-region and sale region, commission (the ticket's) and
        /// chief guide, operator, dates, and the groups of each (the hotel guide is not a ticket's and is not applied).</summary>
        public List<CommissionTotal> GetCommissionReport(CommissionReportFilter f) => CommissionTotals(TicketsFor(f.TourId, f.CommGuideId, f.ChiefGuideId, f.SaleDateBegin, f.SaleDateEnd, f.TourDateBegin, f.TourDateEnd, f.RegionId, 0, f.OperatorId,
            ReportTicket(0, null, f.TourGrpId, f.RegionGrpId, f.OperatorGrpId, 0, 0), SaleRegion(f.SaleRegionId, f.SaleRegionGrpId), GroupMember("Guide", f.CommGuideGrpId), GroupMember("ChiefGuide", f.ChiefGuideGrpId)));
        public List<CommissionTotal> GetCommTotalForTourCalc(int tourID, int guideId, int chiefGuideId, DateTime salesDateBegin, DateTime salesDateEnd, DateTime tourDateBegin, DateTime tourDateEnd, int subRegionID, string serialNoBegin, string serialNoEnd, int ticketNoBegin, int ticketNoEnd, int transferRegionId, List<int> currency, List<int> testCollectType, List<int> collectType, string refNoBegin, string refNoEnd, DateTime dateBegin, DateTime dateEnd, int collectType20, int cancelType, int free, int fiyatGrubuId, int hotelSearchId, int hotelGrpSearchId, int operatorSearchId, int operatorGrpSearchId, int hotelId, int hotelGrpId, int operatorId, int operatorGrpId, string makbuzNoBegin, string makbuzNoEnd, DateTime makbuzTarihBegin, DateTime makbuzTarihEnd, int accType)
            => CommissionTotals(TicketsFor(tourID, guideId, chiefGuideId, salesDateBegin, salesDateEnd, tourDateBegin, tourDateEnd, subRegionID, hotelId, operatorId));
        /// <summary>The ticket charges of the supplier, service, service days, tour and tour days asked (0 / empty = any) with their
        /// supplier invoices of the invoice days and number asked: one row per invoice, or one without an invoice when the charge has none.</summary>
        public void GetFilteredChargeInvoiceAsync(int supplierId, int serviceId, DateTime invoiceDate1, DateTime invoiceDate2, DateTime serviceDate1, DateTime serviceDate2, DateTime tourDate1, DateTime tourDate2, string invoiceNo, int tourId, int regionId, int invoiced, int control, int p14, object p15, object p16, int aa, int userId, int formGroup1, int formGroup2, int hotelId, int hotelGroupId, int operatorId, int operatorGroupId, string group1, string group2, string group3, string group4, string group5, Action<List<ChargeInvoice>> callback)
            => Async(() => FilteredChargeRows(supplierId, serviceId, invoiceDate1, invoiceDate2, serviceDate1, serviceDate2, tourDate1, tourDate2, invoiceNo, tourId, regionId, invoiced, control, aa), callback);
        /// <summary>The flight excursions of the guides with arrivals in the check-in days (a guide without is left out).</summary>
        public List<GuideFlyRep> GetGuideFlyRep(int sellUserID, int tourId, int tourGroupId, int packetTourId, int bolgeId, int hotelId, int hotelGroupId, int operaturId, int operaturGroupId, int tourandtravelId, int tourandtravelGroupId, int tourandtravelSellId, int tourandtravelSellGroupId, DateTime ciDate1, DateTime ciDate2, DateTime coDate1, DateTime coDate2, DateTime tourDate1, DateTime tourDate2, DateTime sellDate1, DateTime sellDate2, string p22, string p23, string p24, string p25, string service)
            => GuideFlyRows(PerformTickets(sellUserID, tourId, tourGroupId, packetTourId, bolgeId, hotelId, hotelGroupId, operaturId, operaturGroupId, tourandtravelId, tourandtravelGroupId, tourandtravelSellId, tourandtravelSellGroupId, tourDate1, tourDate2, sellDate1, sellDate2),
                Arrivals(ciDate1, ciDate2, coDate1, coDate2, service)).Where(r => r.ATotal > 0).ToList();
        /// <summary>The tickets of the performance reports' filter: the seller (the ticket's guide), tour, tour type (bolgeId, the screen's tour
        /// type lookup), packet, hotel, operator, sub-region (tourandtravelId) and sale region (tourandtravelSell), the groups of each, tour
        /// and sale days. The screens' last four texts are a database address and login, not filters.</summary>
        List<Ticket> PerformTickets(int sellUserID, int tourId, int tourGroupId, int packetTourId, int bolgeId, int hotelId, int hotelGroupId, int operaturId, int operaturGroupId, int tourandtravelId, int tourandtravelGroupId, int tourandtravelSellId, int tourandtravelSellGroupId, DateTime tourDate1, DateTime tourDate2, DateTime sellDate1, DateTime sellDate2)
            => TicketsFor(tourId, sellUserID, 0, sellDate1, sellDate2, tourDate1, tourDate2, tourandtravelId, hotelId, operaturId, PerformTicket(tourGroupId, packetTourId, bolgeId, hotelGroupId, operaturGroupId, tourandtravelGroupId, tourandtravelSellId, tourandtravelSellGroupId));
        /// <summary>The performance reports' filters on a ticket beyond TicketsFor's.</summary>
        Cond PerformTicket(int tourGroupId, int packetTourId, int tourType, int hotelGroupId, int operaturGroupId, int regionGroupId, int saleRegionId, int saleRegionGroupId)
        {
            var (group, sale) = (ReportTicket(0, null, tourGroupId, regionGroupId, operaturGroupId, hotelGroupId, 0), SaleRegion(saleRegionId, saleRegionGroupId));
            return r => group(r) && sale(r) && (packetTourId <= 0 || ((Ticket)r).TourPacketId == packetTourId) && (tourType <= 0 || ById<Tour>(TourDateOf(r)?.TourId ?? 0)?.TourType == tourType);
        }
        /// <summary>The reservations (not cancelled) checking in and out in the days asked, of the service types asked (ids, comma separated; none = any).</summary>
        Cond Arrivals(DateTime ciBegin, DateTime ciEnd, DateTime coBegin, DateTime coEnd, string services)
        {
            var types = IdsOf(services);
            var (checkin, checkout, open) = (Dates("CheckinDate", ciBegin, ciEnd), Dates("CheckOutDate", coBegin, coEnd), Not(Eq("Status", ResCancelled)));
            return r => checkin(r) && checkout(r) && open(r) && (types.Count == 0 || types.Contains((int)N(r, "ServiceType")));
        }
        /// <summary>The guides' performance: per guide of the tickets sold (seller = the ticket's guide) the pax sold (STotal) and
        /// their tour price (SRevenue), which as excursions are also the report's Gezi figures (GTotal, GRevenue), and the pax of the
        /// reservations checking in at the guide's hotels in the check-in days (ATotal).</summary>
        public List<GuidePerform> GetGuidePerform(int sellUserID, int tourId, int tourGroupId, int packetTourId, int bolgeId, int hotelId, int hotelGroupId, int operaturId, int operaturGroupId, int tourandtravelId, int tourandtravelGroupId, int tourandtravelSellId, int tourandtravelSellGroupId, DateTime ciDate1, DateTime ciDate2, DateTime coDate1, DateTime coDate2, DateTime tourDate1, DateTime tourDate2, DateTime sellDate1, DateTime sellDate2, string p22, string p23, string p24, string p25, string service)
        {
            var arrivals = Arrivals(ciDate1, ciDate2, coDate1, coDate2, service);
            return PerformTickets(sellUserID, tourId, tourGroupId, packetTourId, bolgeId, hotelId, hotelGroupId, operaturId, operaturGroupId, tourandtravelId, tourandtravelGroupId, tourandtravelSellId, tourandtravelSellGroupId, tourDate1, tourDate2, sellDate1, sellDate2)
                .GroupBy(t => t.Guide ?? 0).Select(g => new GuidePerform
                {
                    GuideName = ById<Guide>(g.Key)?.GuideName, STotal = g.Sum(TicketPax), SRevenue = (int)g.Sum(t => t.TourPrice ?? 0),
                    ATotal = (ById<Guide>(g.Key)?.GuideHotelInfoes ?? new List<GuideHotelInfo>()).Select(h => h.HotelId).Distinct().Sum(h => ArrivalPax(h, arrivals)),
                }).Select(r => { (r.GTotal, r.GRevenue) = (r.STotal, r.SRevenue); return r; }).ToList();
        }
        /// <summary>A ticket's pax: adults and children.</summary>
        static double TicketPax(Ticket t) => (t.Adult ?? 0) + (t.Child ?? 0);
        /// <summary>The pax (adults and children) of the hotel's reservations of the arrivals asked (Arrivals).</summary>
        double ArrivalPax(int hotelId, Cond arrivals) => Rows<ReservationDetail>(Eq("HotelId", hotelId), arrivals).Sum(d => (d.Adult ?? 0) + (d.Child ?? 0));
        /// <summary>The hotels' performance: per hotel of the tickets sold the pax sold (STotal) and their tour price (SRevenue), also
        /// the report's Gezi figures (GTotal, GRevenue), and the pax of the hotel's reservations checking in in the check-in days (ATotal).</summary>
        public List<GuidePerformHotel> GetGuidePerformHotel(int sellUserID, int tourId, int tourGroupId, int packetTourId, int bolgeId, int hotelId, int hotelGroupId, int operaturId, int operaturGroupId, int tourandtravelId, int tourandtravelGroupId, int tourandtravelSellId, int tourandtravelSellGroupId, DateTime ciDate1, DateTime ciDate2, DateTime coDate1, DateTime coDate2, DateTime tourDate1, DateTime tourDate2, DateTime sellDate1, DateTime sellDate2, string p22, string p23, string p24, string p25, string service)
        {
            var arrivals = Arrivals(ciDate1, ciDate2, coDate1, coDate2, service);
            return PerformTickets(sellUserID, tourId, tourGroupId, packetTourId, bolgeId, hotelId, hotelGroupId, operaturId, operaturGroupId, tourandtravelId, tourandtravelGroupId, tourandtravelSellId, tourandtravelSellGroupId, tourDate1, tourDate2, sellDate1, sellDate2)
                .GroupBy(t => t.Hotel ?? 0).Select(g => new GuidePerformHotel
                {
                    HotelName = ById<Hotel>(g.Key)?.HotelName, STotal = (decimal)g.Sum(TicketPax), SRevenue = (int)g.Sum(t => t.TourPrice ?? 0), ATotal = (decimal)ArrivalPax(g.Key, arrivals),
                }).Select(r => { (r.GTotal, r.GRevenue) = (r.STotal, r.SRevenue); return r; }).ToList();
        }
        public List<ReportDailyTour> GetReportDailyTour(int vehicleId, int vehicleGroupId, int tourId, int subRegionId, DateTime begin, DateTime end, int guideId, string code1, string code2, string code3, int tourGroupId, int regionGroupId, int operatorId, int operatorGroupId, int option)
            => DailyTourRows(Rows<TourVehicle>(Opt("VehicleId", vehicleId), VehicleOn(tourId, subRegionId, begin, end), Opt("GuideId", guideId), ReportOperation(new[] { code1, code2, code3 }, tourGroupId, regionGroupId, 0, vehicleGroupId)),
                (operatorId > 0 ? new[] { operatorId } : new int[0]).Concat(Members(operatorGroupId) ?? Enumerable.Empty<int>()).ToList(), option);
        /// <summary>The tour sales: the tickets of the filter, the screen's country, city and region being the tour's codes 1-3
        /// (the no-show types, whose use no caller shows, are not applied).</summary>
        public List<TourGuideSell> GetSellingTourReport(int operatorId, int hotelId, int tourId, DateTime tourDateBegin, DateTime tourDateEnd, DateTime saleBegin, DateTime saleEnd, int subRegionId, int currencyId, string country, string city, string region, int tourGroup, int regionGroup, int operatorGroup, int hotelGroup, int cancels, int seller, int chief, object p20)
            => TicketsFor(tourId, seller, chief, saleBegin, saleEnd, tourDateBegin, tourDateEnd, subRegionId, hotelId, operatorId,
                ReportTicket(currencyId, new[] { country, city, region }, tourGroup, regionGroup, operatorGroup, hotelGroup, cancels)).Select(t => SellRow(t)).ToList();
        /// <summary>The shop calculation rows: one per shop visit of a ticket (TicketShop, its id the row's) and customer of the
        /// ticket, with the customer's shop record; of the tour, shop, shop days, guide, operator and hotel asked (0 = any).</summary>
        public List<ShopCalcControl> GetShopCalcControlList(int tourId, int shopId, int regionId, DateTime checkinBegin, DateTime checkinEnd, DateTime shopBegin, DateTime shopEnd, int guideId, int operatorId, int hotelId, int tourGroupId, int shopGroupId, int regionGroupId, int tGId, DateTime sellBegin, DateTime sellEnd, int operatorGroup, DateTime p18, DateTime p19, string camp, int tourType, int p22)
        {
            var (tours, shops, regions, guides, operators) = (Members(tourGroupId), Members(shopGroupId), Members(regionGroupId), Members(tGId), Members(operatorGroup));
            var inRegion = TicketInSubRegion(regionId);
            return ShopCalcRows().Where(r => (tourId <= 0 || r.TdTourId == tourId) && (shopId <= 0 || r.ShopId == shopId) && In(r.ShopDate, Day(shopBegin), Day(shopEnd))
                && (guideId <= 0 || r.TourGuideId == guideId) && (operatorId <= 0 || r.operatorId == operatorId) && (hotelId <= 0 || r.Hotel == hotelId) && In(r.SalesDate, Day(sellBegin), Day(sellEnd))
                && Member(tours, r.TdTourId) && Member(shops, r.ShopId) && Member(guides, r.TourGuideId) && Member(operators, r.operatorId) && (tourType <= 0 || ById<Tour>(r.TdTourId ?? 0)?.TourType == tourType)
                && (regionId <= 0 && regions == null || inRegion(ById<Ticket>(r.TicketId ?? 0)) && Member(regions, TourDateOf(ById<Ticket>(r.TicketId ?? 0))?.SubRegionId))).ToList();
        }
        /// <summary>The shop commission rows of the tour, shop, shop days, guide and shop group asked, of tickets of the shop service
        /// filters (ShopServiceTicket), and of the commission type asked (null = any): the chief guide's (0) the rows with a chief guide,
        /// the tour guide's (2) those with a tour guide; no row records a hotel guide (1), driver (3) or selected guide (4). Each with
        /// its shop's code and its ticket's operator and hotel name. The status, whose values no caller shows, is not applied.</summary>
        public List<ShopCom> GetShopCommissionList(int tourId, int shopId, int regionId, DateTime tourBegin, DateTime tourEnd, DateTime shopBegin, DateTime shopEnd, int guideId, int operatorId, int hotelId, int? type, int tourGroupId, int shopGroupId, int regionGroupId, int guideTourGroupId, int operatorGroupId, int hotelGroupId, string status, int subRegionId)
            => Rows<ShopCom>(Opt("TourId", tourId), Opt("ShopId", shopId), Dates("ShopDate", shopBegin, shopEnd), Opt("TourGuideId", guideId), GroupMember("ShopId", shopGroupId),
                ShopTicketOf(ShopServiceTicket(regionId, tourBegin, tourEnd, operatorId, hotelId, tourGroupId, regionGroupId, guideTourGroupId, operatorGroupId, hotelGroupId, subRegionId)),
                Where<ShopCom>(r => type == null || type == 0 && r.ChiefGuide > 0 || type == 2 && r.TourGuideId > 0)).Select(WithTicket).ToList();
        /// <summary>The shop commission row with its shop's code and its ticket's operator and hotel name.</summary>
        ShopCom WithTicket(ShopCom r)
        {
            var t = TicketOfCustomer(r.TicketCustomerId);
            (r.ShopCode, r.OperatorId, r.HotelName) = (ById<Shop>(r.ShopId)?.ShopCode, t?.Operator ?? 0, ById<Hotel>(t?.Hotel ?? 0)?.HotelName);
            return r;
        }
        /// <summary>The shop row's customer (TicketCustomerId) is on a ticket that meets the conditions.</summary>
        Cond ShopTicketOf(params Cond[] ticket) => r => TicketOfCustomer((int)N(r, "TicketCustomerId")) is Ticket t && ticket.All(c => c(t));
        /// <summary>The shop service screen's filters on a shop row's ticket (0 = any): its tour days, operator and hotel, its tour date's
        /// sub-region (the screen's region, as the shop account's, and its sub-region) and the groups of its tour, sub-region, guide, operator and hotel.</summary>
        Cond[] ShopServiceTicket(int regionId, DateTime tourBegin, DateTime tourEnd, int operatorId, int hotelId, int tourGroupId, int regionGroupId, int guideGroupId, int operatorGroupId, int hotelGroupId, int subRegionId)
            => new[] { TicketOn(tourBegin, tourEnd), Opt("Operator", operatorId), Opt("Hotel", hotelId), TicketInSubRegion(regionId), TicketInSubRegion(subRegionId),
                ReportTicket(0, null, tourGroupId, regionGroupId, operatorGroupId, hotelGroupId, 0), GroupMember("Guide", guideGroupId) };
        public List<StoreShopRep> GetStoreShopRep(int sellUserID, int tourId, int tourGroupId, int packetTourId, int bolgeId, int hotelId, int hotelGroupId, int operaturId, int operaturGroupId, int tourandtravelId, int tourandtravelGroupId, int tourandtravelSellId, int tourandtravelSellGroupId, DateTime ciDate1, DateTime ciDate2, DateTime coDate1, DateTime coDate2, DateTime tourDate1, DateTime tourDate2, DateTime sellDate1, DateTime sellDate2, string p22, string p23, string p24, string p25)
        {
            var (perform, inRegion) = (PerformTicket(tourGroupId, packetTourId, bolgeId, hotelGroupId, operaturGroupId, tourandtravelGroupId, tourandtravelSellId, tourandtravelSellGroupId), TicketInSubRegion(tourandtravelId));
            return StoreShopRows(Rows<ShopCom>(Opt("TourId", tourId), ShopTicketOf(Opt("Operator", operaturId), Opt("Hotel", hotelId)), Dates("ShopDate", tourDate1, tourDate2),
                    r => TicketOfCustomer((int)N(r, "TicketCustomerId")) is Ticket t && t.Deleted == 0 && perform(t) && inRegion(t)),
                PerformTickets(sellUserID, tourId, tourGroupId, packetTourId, bolgeId, hotelId, hotelGroupId, operaturId, operaturGroupId, tourandtravelId, tourandtravelGroupId, tourandtravelSellId, tourandtravelSellGroupId, tourDate1, tourDate2, sellDate1, sellDate2),
                hotelId, Arrivals(ciDate1, ciDate2, coDate1, coDate2, ""));
        }
        public List<TourCalcControl> GetTourCalcControlList(int tourID, int guideId, int chiefGuideId, DateTime salesDateBegin, DateTime salesDateEnd, DateTime tourDateBegin, DateTime tourDateEnd, int subRegionID, string serialNoBegin, string serialNoEnd, int ticketNoBegin, int ticketNoEnd, int transferRegionId, List<int> currency, List<int> testCollectType, List<int> collectType, string refNoBegin, string refNoEnd, DateTime dateBegin, DateTime dateEnd, int collectType20, int cancelType, int free, int priceGroupId, int hotelSearchId, int hotelGrpSearchId, int operatorSearchId, int operatorGrpSearchId, int hotelId, int hotelGrpId, int operatorId, int operatorGrpId, string receiptNoBegin, string receiptNoEnd, DateTime receiptDateBegin, DateTime receiptDateEnd, int accType, string sGroup1, string sGroup2, string sGroup3, string sGroup4, string sGroup5, string sHotelEmail, string txtOption, string invoiced, string slipCode, int details, string envelope, string accStatus, DateTime accDate, string accUser, List<int> collectTicket)
            => TicketsFor(tourID, guideId, chiefGuideId, salesDateBegin, salesDateEnd, tourDateBegin, tourDateEnd, subRegionID, hotelId, operatorId).SelectMany(CollectRows).ToList();
        /// <summary>The tour account rows of a ticket, each with the ticket's fields and its tour date's day: one per collection kept
        /// in the ticket (not deleted) with its amount, currency, rate and receipt number (DocumentNo), or one without a collection.</summary>
        List<TourCalcControl> CollectRows(Ticket t)
        {
            var collects = (t.Collects ?? new List<CollectPayment>()).Where(c => c.Deleted == 0).ToList();
            return (collects.Count == 0 ? new List<CollectPayment> { null } : collects).Select(c =>
            {
                var row = Copy<TourCalcControl>(t);
                row.TourDate = ById<TourDate>(t.TourDate)?.TourDate1;
                if (c != null)
                    (row.ColAmount, row.ColCurrencyId, row.ColRate, row.ColVoucherNo) = ((decimal)c.Amount, c.CurrencyId, (decimal?)c.Rate, c.DocumentNo);
                return row;
            }).ToList();
        }
        public List<TourDateReport> GetTourDateReport(int tourId, DateTime date1, DateTime date2, int subRegionId, int guideId, int vehicleId, bool listCancel, bool listCancelOnly, string code1, string code2, string code3, int p12, int p13, int p14, int p15, int p16, int p17, int p18, int p19, object p20, bool p21, int salesRegion, int trfRegion)
            => TourDateRows(tourId, date1, date2, subRegionId, new[] { code1, code2, code3 }, p12, p13).SelectMany(d => TourDateReportRows(d, guideId, vehicleId, CancelChoice(listCancel, listCancelOnly), DateTicket(p14, p15, p16, p17, p18, p19))).ToList();
        public List<TourDateReportGroup> GetTourDateReport2(int tourId, DateTime start, DateTime finish, int subRegionId, int guideId, int vehicleId, bool listCancel, bool listCancelOnly, string code1, string code2, string code3, int p12, int p13, int p14, int p15, int p16, int p17, int p18, int p19, object p20)
            => TourDateRows(tourId, start, finish, subRegionId, new[] { code1, code2, code3 }, p12, p13).Select(d => TourDateGroupRow(d, guideId, vehicleId, CancelChoice(listCancel, listCancelOnly), DateTicket(p14, p15, p16, p17, p18, p19))).ToList();
        /// <summary>The general tour list's cancel choice ("Hepsi" listCancel, "İptaller Hariç" not, "Sadece İptaller" listCancelOnly) as CancelChoice reads it.</summary>
        static int CancelChoice(bool listCancel, bool listCancelOnly) => listCancelOnly ? 2 : listCancel ? 0 : 1;
        /// <summary>The general tour list's filters on a tour date's tickets: the groups of the guide and of the vehicles it is on, the
        /// operator and hotel groups (the screen's OpGrplookUpEdit1 lists operator groups, lookUpEdit1 hotel groups), the hotel and the operator.</summary>
        Cond DateTicket(int guideGroup, int vehicleGroup, int operatorGroup, int hotelGroup, int hotelId, int operatorId)
        {
            var (group, guides, vehicles) = (ReportTicket(0, null, 0, 0, operatorGroup, hotelGroup, 0), Members(guideGroup), Members(vehicleGroup));
            return r => group(r) && Member(guides, ((Ticket)r).Guide) && (hotelId <= 0 || ((Ticket)r).Hotel == hotelId) && (operatorId <= 0 || ((Ticket)r).Operator == operatorId)
                && (vehicles == null || Rows<TourVehicleTicket>(Eq("TicketId", IdOf(r))).Any(v => Member(vehicles, ById<TourVehicle>(v.TourVehicle ?? 0)?.VehicleId)));
        }
        public List<ReportExcursionProgram> GetTourExcursionProgram(int tourId, DateTime begin, DateTime end, int subRegionId, int guideId, int vehicleId, bool listCancel, bool listCancelOnly, string code1, string code2, string code3, int tourGroupId, int p13, int p14, int p15, string operatorIds, int order)
        {
            var operators = IdsOf(operatorIds);
            return DailyTourJobs(Rows<TourVehicle>(VehicleOn(tourId, subRegionId, begin, end), Opt("GuideId", guideId), Opt("VehicleId", vehicleId), ReportOperation(new[] { code1, code2, code3 }, tourGroupId, p13, p14, p15)),
                operators, order, CancelChoice(listCancel, listCancelOnly)).Select(j => ExcursionRow(j.row, j.job, j.tickets, operators)).ToList();
        }
        public List<TourGuideSell> GetTourGuideSellingReport(int operatorId, int hotelId, int tourId, DateTime tourDateBegin, DateTime tourDateEnd, DateTime saleBegin, DateTime saleEnd, int subRegionId, int salesRegionId, int guideId, int packetId, string serial, int no, List<string> reportCodes, int p15, int p16, int p17, int p18, int p19, int cancels, int currencyId, object p22)
            => TicketsFor(tourId, guideId, 0, saleBegin, saleEnd, tourDateBegin, tourDateEnd, subRegionId, hotelId, operatorId, ReportTicket(currencyId, reportCodes, p15, p16, p17, p18, cancels),
                SaleRegion(salesRegionId, p19), Opt("TourPacketId", packetId), Opt("TicketNo", no), Opt("Serial", serial))
                .Select(t => SellRow(t)).ToList();
        /// <summary>The tickets of the tour quotation: the seller is the ticket's guide, the guide asked (guideId) the guide of a tour
        /// operation the ticket is on; the country, city and region are the tour's codes 1-3.</summary>
        public List<MyTour> GetTourTicketList(DateTime saleBegin, DateTime saleEnd, DateTime tourDateBegin, DateTime tourDateEnd, int tourId, int tourGroup, int seller, int chief, string country, string city, string region, int subRegionId, int hotelId, int hotelGroup, int operatorId, int operatorGroup, int currencyId, bool c18, object p19, bool c20, int guideId)
            => TicketsFor(tourId, seller, chief, saleBegin, saleEnd, tourDateBegin, tourDateEnd, subRegionId, hotelId, operatorId, ReportTicket(currencyId, new[] { country, city, region }, tourGroup, 0, operatorGroup, hotelGroup, 0),
                r => guideId <= 0 || Rows<TourVehicleTicket>(Eq("TicketId", IdOf(r))).Any(v => ById<TourVehicle>(v.TourVehicle ?? 0)?.GuideId == guideId)).Select(t => Copy<MyTour>(t)).ToList();
        /// <summary>The tour guide list: the tour operations of the filter (tour, sub-region, days, guide, the tour's codes, tour and
        /// sub-region groups, meeting place, group code, the operations chosen) with their tickets of the operators chosen and of the sale region.</summary>
        public List<TourGeneralReport> oreport(int p1, int p2, int tourId, int subRegionId, DateTime date, DateTime date2, int guideId, string code1, string code2, string code3, int p11, int p12, int meetingPlace, string remark, string tourVehicleId, string opGroupCode, int salesRegion, int p18, bool all)
        {
            var chosen = IdsOf(tourVehicleId);
            var operators = IdsOf(opGroupCode);
            return TourGeneralRows(Rows<TourVehicle>(VehicleOn(tourId, subRegionId, date, date2), Opt("GuideId", guideId), ReportOperation(new[] { code1, code2, code3 }, p11, p12, 0, 0), Opt("MeetingPlaceId", meetingPlace),
                Opt("GroupCode", remark), r => chosen.Count == 0 || chosen.Contains((int)IdOf(r))),
                r => (operators.Count == 0 || operators.Contains(((Ticket)r).Operator ?? 0)) && SaleRegion(salesRegion, 0)(r));
        }
        /// <summary>The products bought at the shops: one row per purchase of a shop customer, of the tour, shop, shop days, guide and shop
        /// group asked and of tickets of the shop service filters (ShopServiceTicket), with its ticket's operator. The status, whose values
        /// no caller shows, is not applied.</summary>
        public List<ShoppingProduct> ShoppingProductList(int tourId, int shopId, int regionId, DateTime tourBegin, DateTime tourEnd, DateTime shopBegin, DateTime shopEnd, int guideId, int operatorId, int hotelId, int tourGroupId, int shopGroupId, int regionGroupId, int guideTourGroupId, int operatorGroupId, int hotelGroupId, string status, int subRegionId)
        {
            var (shops, ticket) = (GroupMember("ShopId", shopGroupId), ShopTicketOf(ShopServiceTicket(regionId, tourBegin, tourEnd, operatorId, hotelId, tourGroupId, regionGroupId, guideTourGroupId, operatorGroupId, hotelGroupId, subRegionId)));
            return ShopCalcRows().Where(r => (tourId <= 0 || r.TdTourId == tourId) && (shopId <= 0 || r.ShopId == shopId) && In(r.ShopDate, Day(shopBegin), Day(shopEnd)) && (guideId <= 0 || r.TourGuideId == guideId) && shops(r) && ticket(r))
                .GroupBy(r => r.TicketShopCustomerId).Select(g => g.First())
                .SelectMany(r => (ById<TicketShopCustomer>(r.TicketShopCustomerId)?.CustomerShoppings ?? new List<CustomerShopping>()).Select(p => new ShoppingProduct
                {
                    ShopId = r.ShopId ?? 0, TourId = r.TdTourId ?? 0, ShopDate = r.ShopDate, ShopName = ById<Shop>(r.ShopId ?? 0)?.ShopName, FirstName = r.FirstName, LastName = r.LastName,
                    ProductAmount = (decimal)p.Amount, ChiefGuide = r.ChiefGuide, OperatorId = r.operatorId,
                })).ToList();
        }
        /// <summary>The tickets that the report filters ask for, and the further conditions given (a deleted ticket is not a sale and is left out).</summary>
        List<Ticket> TicketsFor(int tourId, int guideId, int chiefGuideId, DateTime saleBegin, DateTime saleEnd, DateTime tourBegin, DateTime tourEnd, int subRegionId, int hotelId, int operatorId, params Cond[] more)
            => Rows<Ticket>(new[] { Eq("Deleted", 0), TicketOfTour(tourId), Opt("Guide", guideId), Opt("ChiefGuide", chiefGuideId), Dates("SalesDate", saleBegin, saleEnd), TicketOn(tourBegin, tourEnd), TicketInSubRegion(subRegionId), Opt("Hotel", hotelId), Opt("Operator", operatorId) }.Concat(more).ToArray());
        /// <summary>The ticket's tour date is of the sub-region (0 = any).</summary>
        Cond TicketInSubRegion(int subRegionId) => subRegionId <= 0 ? (Cond)(r => true) : r => TourDateOf(r)?.SubRegionId == subRegionId;
        /// <summary>The tour vehicle's tour date (TourDateId) is of the tour and sub-region (0 = any) and falls in [begin, end].</summary>
        Cond VehicleOn(int tourId, int subRegionId, DateTime? begin, DateTime? end)
        {
            var on = Dates("TourDate1", begin, end);
            return r => { var d = ById<TourDate>(((TourVehicle)r).TourDateId ?? 0) ?? new TourDate(); return (tourId <= 0 || d.TourId == tourId) && (subRegionId <= 0 || d.SubRegionId == subRegionId) && on(d); };
        }
        /// <summary>Commission totals of the tickets: their commission rows summed per commission type and
        /// the ticket's currency (its code).</summary>
        List<CommissionTotal> CommissionTotals(List<Ticket> tickets)
        {
            var ids = tickets.ToDictionary(t => t.RecId);
            return All<TicketCommission>().Where(c => ids.ContainsKey(c.TickecId))
                .GroupBy(c => (type: c.Commission?.CommissionType ?? 0, currency: ids[c.TickecId].Currency ?? 0))
                .Select(g => new CommissionTotal { CommType = g.Key.type, CommCurrency = ById<Currency>(g.Key.currency)?.CurencyCode, CommAmount = g.Sum(c => (double)c.Amount) })
                .OrderBy(c => c.CommCurrency).ThenBy(c => c.CommType).ToList();
        }
        /// <summary>The tour dates of the tour, days and sub-region asked, of tours with the codes and in the tour and sub-region groups asked.</summary>
        List<TourDate> TourDateRows(int tourId, DateTime begin, DateTime end, int subRegionId, IList<string> codes, int tourGroup, int regionGroup)
        {
            var (tours, regions) = (Members(tourGroup), Members(regionGroup));
            return Rows<TourDate>(Opt("TourId", tourId), Dates("TourDate1", begin, end), Opt("SubRegionId", subRegionId))
                .Where(d => TourCodes(ById<Tour>(d.TourId ?? 0), codes) && Member(tours, d.TourId) && Member(regions, d.SubRegionId)).ToList();
        }
    }
}
