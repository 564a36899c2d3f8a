// Stand-in for the company's Web API service: the calls of the tour, ticket, customer, product and
// reservation-tool screens that the main window opens, done on the local store.
using System;
using System.Collections.Generic;
using System.Linq;
using BelteTix.Data;
using BelteTix.Framework;

namespace BelteTix.WebApiClient
{
    public partial class RestClient
    {
        public returnMessage UpdateTourType(TourType row) => Put(row);
        public returnMessage DeleteTourType(int recId) => Del<TourType>(recId);

        public returnMessage UpdateGuideType(GuideType row) => Put(row);
        public returnMessage DeleteGuideType(int recId) => Any<Guide>(Eq("GuideType", recId)) ? Fail("Rehber tipi rehberlerde kullanılıyor") : Del<GuideType>(recId);

        public returnMessage UpdateGuide(Guide row) => Put(row);
        public returnMessage DeleteGuide(int recId) => Any<Ticket>(Eq("Guide", recId)) ? Fail("Rehber biletlerde kullanılıyor") : Del<Guide>(recId);

        public List<Customer> GetCustomerlist() => All<Customer>();
        public returnMessage UpdateCustomer(Customer row) => Put(row);
        public returnMessage DeleteCustomer(int recId) => Del<Customer>(recId);

        public returnMessage DeleteCommission(int recId) => Any<TicketCommission>(Where<TicketCommission>(t => t.Commission != null && t.Commission.RecId == recId)) ? Fail("Komisyon biletlerde kullanılıyor") : Del<Commission>(recId);

        public returnMessage UpdateService(Service row) => Put(row);
        public returnMessage DeleteService(int recId) => Any<SupplierPrice>(Eq("ServiceId", recId)) ? Fail("Hizmet esnaf fiyatlarında kullanılıyor") : Del<Service>(recId);

        public returnMessage UpdateShop(Shop row) => Put(row);
        public returnMessage DeleteShop(int recId) => Del<Shop>(recId);

        public returnMessage DeleteSupplier(int recId) => Any<SupplierPrice>(Eq("SupplierId", recId)) ? Fail("Esnafın fiyatları var") : Del<Supplier>(recId);

        public returnMessage UpdateProduct(Product row) => Put(row);
        public returnMessage DeleteProduct(int recId) => Del<Product>(recId);

        public returnMessage UpdateTourExtra(TourExtra row) => Put(row);
        public returnMessage DeleteTourExtra(int recId) => Any<TourPriceExtra>(Eq("TourExtraId", recId)) ? Fail("Ekstra tur fiyatlarında kullanılıyor") : Del<TourExtra>(recId);

        public List<TicketAdd> GetTicketAddlist() => All<TicketAdd>();
        /// <summary>Stores a ticket book given to a guide; the numbers must run forward and may not
        /// overlap another book of the same serial.</summary>
        public returnMessage UpdateTicketAdd(TicketAdd row)
        {
            if (row.TicketNoEnd < row.TicketNoBegin)
                return Fail("Bitiş numarası başlangıçtan küçük olamaz");
            if (Any<TicketAdd>(Eq("Serial", row.Serial), Where<TicketAdd>(a => a.RecId != row.RecId && a.TicketNoBegin <= row.TicketNoEnd && row.TicketNoBegin <= a.TicketNoEnd)))
                return Fail("Bu numaralar başka bir zimmette var");
            return Put(row);
        }
        public returnMessage DeleteTicketAdd(int recId) => Del<TicketAdd>(recId);

        /// <summary>The quick ticket entries that are not deleted.</summary>
        public List<TicketOwner> GetTicketOwnerlist() => Rows<TicketOwner>(Eq("Deleted", 0));
        /// <summary>Marks the quick ticket entry deleted, unless a ticket of it is still live.</summary>
        public returnMessage DeleteTicketOwner(int recId) => Any<Ticket>(Eq("OwnerId", recId), Eq("Deleted", 0)) ? Fail("Girişin biletleri var") : SetWhere<TicketOwner>(IdIs(recId), ("Deleted", 1));
        public List<GolfReservation> GetGolfReservationlist() => All<GolfReservation>();
        public returnMessage DeleteGolfReservation(int recId) => Del<GolfReservation>(recId);

        public List<WebCustomer> GetSubscriberList() => All<WebCustomer>();
        public returnMessage UpdateSubscriber(WebCustomer row) => Put(row);
        public returnMessage DeleteSubscriber(int recId) => Del<WebCustomer>(recId);

        public List<VirtualPayment> GetVirtualPayments(DateTime begin, DateTime end) => Rows<VirtualPayment>(Dates("PaymentDate", begin, end));

        public List<CustomerEventSetting> GetCustomerEventSettings() => All<CustomerEventSetting>();
        public returnMessage UpdateCustomerEventSetting(CustomerEventSetting row) => Put(row);
        public returnMessage DeleteCustomerEventSetting(int recId) => Any<CustomerEventTrack>(Eq("EventSettingId", recId)) ? Fail("Olay takipte kullanılıyor") : Del<CustomerEventSetting>(recId);
        public List<CustomerEventTrack> GetCustomerEventTracks() => All<CustomerEventTrack>();
        public returnMessage UpdateCustomerEventTrack(CustomerEventTrack row) => Put(row);
        public returnMessage DeleteCustomerEventTrack(int recId) => Del<CustomerEventTrack>(recId);
        public List<CustomerMessage> GetCustomerMessages() => All<CustomerMessage>();
        public returnMessage UpdateCustomerMessage(CustomerMessage row) => Put(row);
        public returnMessage DeleteCustomerMessage(int recId) => Del<CustomerMessage>(recId);
        public List<CustomerTracking> GetCustomerTrackings() => All<CustomerTracking>();
        public returnMessage UpdateCustomerTracking(CustomerTracking row) => Put(row);
        public returnMessage DeleteCustomerTracking(int recId) => Del<CustomerTracking>(recId);

        public List<B2BNotification> GetB2BNotifications() => All<B2BNotification>();
        public returnMessage UpdateB2BNotification(B2BNotification row) => row.EndDate < row.BeginDate ? Fail("Bitiş tarihi başlangıçtan küçük olamaz") : Put(row);
        public returnMessage DeleteB2BNotification(int recId) => Del<B2BNotification>(recId);

        public List<TourAnnouncement> GetTourAnnouncements() => All<TourAnnouncement>();
        public returnMessage UpdateTourAnnouncement(TourAnnouncement row) => row.EndDate < row.BeginDate ? Fail("Bitiş tarihi başlangıçtan küçük olamaz") : Put(row);
        public returnMessage DeleteTourAnnouncement(int recId) => Del<TourAnnouncement>(recId);

        public List<TourSalePermit> GetTourSalePermits() => All<TourSalePermit>();
        /// <summary>Stores a tour's sale permit for a region; two permits of the tour and region may not share a day.</summary>
        public returnMessage UpdateTourSalePermit(TourSalePermit row)
        {
            if (row.EndDate < row.BeginDate)
                return Fail("Bitiş tarihi başlangıçtan küçük olamaz");
            if (Any<TourSalePermit>(Eq("TourId", row.TourId), Eq("SubRegionId", row.SubRegionId), Where<TourSalePermit>(p => p.RecId != row.RecId && Overlaps(p.BeginDate, p.EndDate, row.BeginDate, row.EndDate))))
                return Fail("Bu tarihlerde tur ve bölge için kayıt var");
            return Put(row);
        }
        public returnMessage DeleteTourSalePermit(int recId) => Del<TourSalePermit>(recId);

        public List<ServiceStock> GetServiceStocks() => All<ServiceStock>();
        /// <summary>Stores a stock movement; an outgoing one may not take the service's stock at the supplier below zero.</summary>
        public returnMessage UpdateServiceStock(ServiceStock row)
        {
            var balance = Rows<ServiceStock>(Eq("ServiceId", row.ServiceId), Eq("SupplierId", row.SupplierId), Where<ServiceStock>(s => s.RecId != row.RecId)).Sum(s => s.Quantity);
            return balance + row.Quantity < 0 ? Fail("Stok yetersiz: " + balance) : Put(row);
        }
        public returnMessage DeleteServiceStock(int recId) => Del<ServiceStock>(recId);

        public List<B2BTourPacket> GetB2BTourPackets() => All<B2BTourPacket>();
        public returnMessage UpdateB2BTourPacket(B2BTourPacket row) => row.EndDate < row.BeginDate ? Fail("Bitiş tarihi başlangıçtan küçük olamaz") : Put(row);
        public returnMessage DeleteB2BTourPacket(int recId) => Del<B2BTourPacket>(recId);

        /// <summary>The period rows of every season's default period template.</summary>
        public List<DefaultPeriodDetail> GetDefaultPeriodDetails() => All<DefaultPeriodTemplate>().SelectMany(t => t.DefaultPeriodDetails ?? new List<DefaultPeriodDetail>()).ToList();
        /// <summary>Stores a period row in its season's template (made when the season has none).</summary>
        public returnMessage UpdateDefaultPeriodDetail(DefaultPeriodDetail row)
        {
            if (row.BeginDate > row.EndDate)
                return Fail("Bitiş tarihi başlangıçtan küçük olamaz");
            var all = All<DefaultPeriodTemplate>();
            foreach (var other in all.Where(t => t.SeasonId != row.SeasonId && (t.DefaultPeriodDetails ?? new List<DefaultPeriodDetail>()).Any(d => d.RecId == row.RecId)))
            {
                other.DefaultPeriodDetails.RemoveAll(d => d.RecId == row.RecId);
                Save(other);
            }
            var template = all.FirstOrDefault(t => t.SeasonId == row.SeasonId) ?? new DefaultPeriodTemplate { SeasonId = row.SeasonId };
            template.DefaultPeriodDetails = template.DefaultPeriodDetails ?? new List<DefaultPeriodDetail>();
            if (row.RecId == 0)
                row.RecId = GetDefaultPeriodDetails().Select(d => d.RecId).DefaultIfEmpty(0).Max() + 1;
            template.DefaultPeriodDetails.RemoveAll(d => d.RecId == row.RecId);
            template.DefaultPeriodDetails.Add(row);
            Save(template);
            return Ok(row.RecId);
        }
        public returnMessage DeleteDefaultPeriodDetail(int recId)
        {
            foreach (var t in All<DefaultPeriodTemplate>().Where(t => (t.DefaultPeriodDetails ?? new List<DefaultPeriodDetail>()).Any(d => d.RecId == recId)))
            {
                t.DefaultPeriodDetails.RemoveAll(d => d.RecId == recId);
                Save(t);
            }
            return Ok(recId);
        }

        /// <summary>The accommodation rows of every room type's default accommodation template.</summary>
        public List<DefaultAccTypeDetail> GetDefaultAccTypeDetails() => Rows<CodeDefault>(Eq("Kind", "AccType")).SelectMany(t => t.DefaultAccTypeDetails ?? new List<DefaultAccTypeDetail>()).ToList();
        /// <summary>Stores an accommodation row in its room type's template (made when the room type has none).</summary>
        public returnMessage UpdateDefaultAccTypeDetail(DefaultAccTypeDetail row)
        {
            var all = Rows<CodeDefault>(Eq("Kind", "AccType"));
            foreach (var other in all.Where(t => t.RoomTypeId != row.RoomTypeId && t.DefaultAccTypeDetails.Any(d => d.RecId == row.RecId)))
            {
                other.DefaultAccTypeDetails.RemoveAll(d => d.RecId == row.RecId);
                Save(other);
            }
            var template = all.FirstOrDefault(t => t.RoomTypeId == row.RoomTypeId) ?? new CodeDefault { Kind = "AccType", RoomTypeId = row.RoomTypeId };
            if (template.DefaultAccTypeDetails.Any(d => d.RecId != row.RecId && d.Adult == row.Adult && (d.Child ?? 0) == (row.Child ?? 0)))
                return Fail("Bu oda tipinde aynı konaklama var");
            if (row.RecId == 0)
                row.RecId = GetDefaultAccTypeDetails().Select(d => d.RecId).DefaultIfEmpty(0).Max() + 1;
            template.DefaultAccTypeDetails.RemoveAll(d => d.RecId == row.RecId);
            template.DefaultAccTypeDetails.Add(row);
            Save(template);
            return Ok(row.RecId);
        }
        public returnMessage DeleteDefaultAccTypeDetail(int recId)
        {
            foreach (var t in Rows<CodeDefault>(Eq("Kind", "AccType")).Where(t => t.DefaultAccTypeDetails.Any(d => d.RecId == recId)))
            {
                t.DefaultAccTypeDetails.RemoveAll(d => d.RecId == recId);
                Save(t);
            }
            return Ok(recId);
        }

        /// <summary>The day rows of every product plan template.</summary>
        public List<ProductPlanTemplateDetail> GetProductTemplateDetails() => All<ProductPlanTemplate>().SelectMany(t => t.ProductPlanTemplateDetails ?? new List<ProductPlanTemplateDetail>()).ToList();
        /// <summary>Stores a day row in the template of its code (made when there is none).</summary>
        public returnMessage UpdateProductTemplateDetail(ProductPlanTemplateDetail row)
        {
            var all = All<ProductPlanTemplate>();
            foreach (var other in all.Where(t => !string.Equals(t.Code, row.TemplateCode, StringComparison.OrdinalIgnoreCase) && (t.ProductPlanTemplateDetails ?? new List<ProductPlanTemplateDetail>()).Any(d => d.RecId == row.RecId)))
            {
                other.ProductPlanTemplateDetails.RemoveAll(d => d.RecId == row.RecId);
                if (other.ProductPlanTemplateDetails.Count == 0) Remove<ProductPlanTemplate>(t => IdOf(t) == other.RecId); else Save(other);
            }
            var template = all.FirstOrDefault(t => string.Equals(t.Code, row.TemplateCode, StringComparison.OrdinalIgnoreCase)) ?? new ProductPlanTemplate { Code = row.TemplateCode };
            template.ProductPlanTemplateDetails = template.ProductPlanTemplateDetails ?? new List<ProductPlanTemplateDetail>();
            if (row.RecId == 0)
                row.RecId = GetProductTemplateDetails().Select(d => d.RecId).DefaultIfEmpty(0).Max() + 1;
            template.ProductPlanTemplateDetails.RemoveAll(d => d.RecId == row.RecId);
            template.ProductPlanTemplateDetails.Add(row);
            Save(template);
            return Ok(row.RecId);
        }
        public returnMessage DeleteProductTemplateDetail(int recId)
        {
            foreach (var t in All<ProductPlanTemplate>().Where(t => (t.ProductPlanTemplateDetails ?? new List<ProductPlanTemplateDetail>()).Any(d => d.RecId == recId)))
            {
                t.ProductPlanTemplateDetails.RemoveAll(d => d.RecId == recId);
                if (t.ProductPlanTemplateDetails.Count == 0) Remove<ProductPlanTemplate>(x => IdOf(x) == t.RecId); else Save(t);
            }
            return Ok(recId);
        }
        public List<GolfPacketPeriod> GetGolfPacketPeriods() => All<GolfPacketPeriod>();
        public returnMessage UpdateGolfPacketPeriod(GolfPacketPeriod row) => row.GameDateEnd < row.GameDateBegin ? Fail("Bitiş tarihi başlangıçtan küçük olamaz") : Put(row);
        public returnMessage DeleteGolfPacketPeriod(int recId) => Any<GolfReservationDetail>(Eq("SalePacketId", N(ById<GolfPacketPeriod>(recId) ?? new GolfPacketPeriod(), "PacketId")), Eq("GameTypeId", N(ById<GolfPacketPeriod>(recId) ?? new GolfPacketPeriod(), "GameTypeId"))) ? Fail("Paket rezervasyonlarda kullanılıyor") : Del<GolfPacketPeriod>(recId);
        /// <summary>The reclamation invoices (invoice matches of source 1) of the invoice dates.</summary>
        public List<InvoiceMatch> GetReclamations(DateTime begin, DateTime end) => Rows<InvoiceMatch>(Eq("SourceType", 1), Dates("InvoiceDate", begin, end));
        public returnMessage DeleteInvoiceMatch(int recId) => Any<InvoiceMatch>(IdIs(recId), Eq("Lock", true)) ? Fail("Kilitli kayıt silinemez") : Del<InvoiceMatch>(recId);

        /// <summary>One side (buy 0, sale 1) of the reservation lines checking in in the dates against
        /// the invoices matched to them, with the control and lock marks of that side.</summary>
        public List<ResInvoiceRow> GetResInvoiceControl(DateTime begin, DateTime end, byte buySale)
        {
            var rows = new List<ResInvoiceRow>();
            foreach (var d in Rows<ReservationDetail>(Dates("CheckinDate", begin, end)).OrderBy(d => d.CheckinDate))
            {
                var matches = Rows<InvoiceMatch>(Eq("ResDetailId", d.RecId), Eq("BuySale", buySale));
                var control = Row<InvoiceCalcControl>(Eq("ResDetailId", d.RecId), Eq("BuySale", buySale));
                double amount = buySale == 0 ? d.BuyAmount ?? 0 : d.Amount ?? 0;
                double invoiced = matches.Sum(m => m.CurrAmount ?? 0);
                rows.Add(new ResInvoiceRow
                {
                    ReservationDetailId = d.RecId, Voucher = S(ById<Reservation>(d.ReservationId ?? 0) ?? new Reservation(), "Voucher"),
                    HotelId = d.HotelId ?? 0, CheckinDate = d.CheckinDate, CheckOutDate = d.CheckOutDate, BuySale = buySale,
                    Amount = amount, InvoicedAmount = invoiced, Difference = Math.Round(amount - invoiced, 2),
                    InvoiceNos = string.Join(", ", matches.Select(m => m.InvoiceNo).Where(n => !string.IsNullOrEmpty(n)).Distinct()),
                    Control = control?.Control ?? false, Lock = control?.Lock ?? false,
                });
            }
            return rows;
        }
        /// <summary>Marks the side of the lines checked (or not); a locked line is not changed.</summary>
        public returnMessage SetResInvoiceControl(List<int> detailIds, byte buySale, bool control)
        {
            if (Any<InvoiceCalcControl>(In("ResDetailId", detailIds), Eq("BuySale", buySale), Eq("Lock", true)))
                return Fail("Kilitli satırlar değiştirilemez");
            foreach (var id in detailIds)
                Upsert<InvoiceCalcControl>(r => Same(V(r, "ResDetailId"), id) && Same(V(r, "BuySale"), buySale), c => { c.ResDetailId = id; c.BuySale = buySale; c.Control = control; c.ControlDate = control ? DateTime.Now : (DateTime?)null; c.ControlUser = control ? UserName : null; });
            return Ok();
        }
        /// <summary>Locks (or opens) the side of the lines.</summary>
        public returnMessage LockResInvoiceControl(List<int> detailIds, byte buySale, bool lockIt)
        {
            foreach (var id in detailIds)
                Upsert<InvoiceCalcControl>(r => Same(V(r, "ResDetailId"), id) && Same(V(r, "BuySale"), buySale), c => { c.ResDetailId = id; c.BuySale = buySale; c.Lock = lockIt; c.LockDate = lockIt ? DateTime.Now : (DateTime?)null; c.LockUser = lockIt ? UserName : null; });
            return Ok();
        }

        /// <summary>The web tickets that wait to be taken in (pending, not deleted), by sale date.</summary>
        public List<Ticket> GetPendingTickets(DateTime begin, DateTime end) => Rows<Ticket>(Eq("Pending", true), Eq("Deleted", 0), Dates("SalesDate", begin, end));
        /// <summary>Takes the pending ticket in: it stops waiting and counts as a sold ticket.</summary>
        public returnMessage AcceptPendingTicket(int recId) => Any<Ticket>(IdIs(recId), Eq("Pending", true)) ? SetWhere<Ticket>(IdIs(recId), ("Pending", false)) : Fail("Bilet bekleyen biletlerde yok");
        public returnMessage RejectPendingTicket(int recId) => Any<Ticket>(IdIs(recId), Eq("Pending", true)) ? SetWhere<Ticket>(IdIs(recId), ("Deleted", 1)) : Fail("Bilet bekleyen biletlerde yok");

        /// <summary>The customers of the tickets whose tour date lies in the dates: the customer lines the ticket
        /// save keeps in the ticket, each with its customer record.</summary>
        public List<TourCustomerRow> GetTourCustomerDetails(DateTime begin, DateTime end, int tourId)
        {
            var rows = new List<TourCustomerRow>();
            foreach (var date in Rows<TourDate>(Dates("TourDate1", begin, end), Opt("TourId", tourId)))
                foreach (var ticket in Rows<Ticket>(Eq("TourDate", date.RecId), Eq("Deleted", 0)))
                    foreach (var tc in (ticket.TicketCustomers ?? new List<TicketCustomer>()).Where(tc => tc.Deleted == 0))
                    {
                        var c = ById<Customer>(tc.Customer ?? 0) ?? tc.Customer1 ?? new Customer();
                        rows.Add(new TourCustomerRow
                        {
                            TicketId = ticket.RecId, Serial = ticket.Serial, TicketNo = ticket.TicketNo, TourId = date.TourId ?? 0, TourDate = date.TourDate1,
                            HotelId = ticket.Hotel ?? 0, Room = ticket.Room, Voucher = tc.Voucher, CustomerName = (c.FirstName + " " + c.LastName).Trim(),
                            BirthDate = c.BirthDate, Cancelled = tc.Cancel != 0,
                        });
                    }
            return rows;
        }

        /// <summary>The services (tour charges) of the tour dates in the dates, with their pax and arrangement marks.</summary>
        public List<TourServiceRow> GetTourServiceFollow(DateTime begin, DateTime end, int tourId)
        {
            var rows = new List<TourServiceRow>();
            foreach (var date in Rows<TourDate>(Dates("TourDate1", begin, end), Opt("TourId", tourId)).OrderBy(d => d.TourDate1))
                foreach (var charge in GetChargeForTicket(date.TourId ?? 0, date.SubRegionId ?? 0, date.TourDate1 ?? DateTime.Today))
                {
                    var follow = Row<TourServiceFollow>(Eq("TourDateId", date.RecId), Eq("TourChargeId", charge.RecId));
                    rows.Add(new TourServiceRow
                    {
                        TourDateId = date.RecId, TourId = date.TourId ?? 0, TourDate = date.TourDate1, TourChargeId = charge.RecId,
                        ServiceId = charge.ServisId, SupplierId = charge.SupplierId, Pax = date.Adult + date.Child + date.Baby,
                        Arranged = follow?.Arranged ?? false, Remark = follow?.Remark,
                    });
                }
            return rows;
        }
        public returnMessage UpdateTourServiceFollow(int tourDateId, int tourChargeId, bool arranged, string remark)
            => Upsert<TourServiceFollow>(r => Same(V(r, "TourDateId"), tourDateId) && Same(V(r, "TourChargeId"), tourChargeId), f => { f.TourDateId = tourDateId; f.TourChargeId = tourChargeId; f.Arranged = arranged; f.Remark = remark; });

        /// <summary>The reservations beginning in the dates with their sale amount (their lines'
        /// amounts) and what was collected for them.</summary>
        public List<ReservationCollectRow> GetReservationCollects(DateTime begin, DateTime end, string voucher)
            => Rows<Reservation>(Dates("BeginDate", begin, end), Like("Voucher", voucher)).Select(r =>
            {
                double sale = Rows<ReservationDetail>(Eq("ReservationId", r.RecId)).Sum(d => d.Amount ?? 0);
                double collected = Rows<CollectPayment>(Eq("ResId", r.RecId), Eq("Deleted", 0)).Sum(c => c.Amount);
                return new ReservationCollectRow { ReservationId = r.RecId, Voucher = r.Voucher, BeginDate = r.BeginDate, OperatorId = r.OperatorId ?? 0, SaleAmount = sale, Collected = collected, Balance = Math.Round(sale - collected, 2) };
            }).ToList();
        public List<CollectPayment> GetReservationPayments(int reservationId) => Rows<CollectPayment>(Eq("ResId", reservationId), Eq("Deleted", 0));
        /// <summary>Stores a collection of a reservation; it may not be more than the reservation's open balance.</summary>
        public returnMessage AddReservationPayment(CollectPayment payment)
        {
            if (payment.Amount <= 0)
                return Fail("Tutar giriniz");
            var open = GetReservationCollects(DateTime.MinValue, DateTime.MinValue, null).FirstOrDefault(r => r.ReservationId == payment.ResId);
            if (open == null)
                return Fail("Rezervasyon bulunamadı");
            if (payment.Amount > open.Balance + 0.005)
                return Fail("Tahsilat bakiyeden büyük olamaz: " + open.Balance);
            return Put(payment);
        }

        /// <summary>The lines held waiting (Beklemede, not cancelled) whose check-in lies in the dates.</summary>
        public List<ReservationDetail> GetWaitingReservationDetails(DateTime begin, DateTime end) => Rows<ReservationDetail>(Eq("ReservationType", (int)ReservationStatus.Beklemede), Not(Eq("Status", ResCancelled)), Dates("CheckinDate", begin, end));
        /// <summary>Lets the waiting lines go on as ordered (Sip), or cancels them.</summary>
        public returnMessage ReleaseWaitingReservations(List<int> detailIds, bool cancel)
        {
            var waiting = Rows<ReservationDetail>(IdIn(detailIds), Eq("ReservationType", (int)ReservationStatus.Beklemede), Not(Eq("Status", ResCancelled)));
            if (waiting.Count != (detailIds ?? new List<int>()).Distinct().Count())
                return Fail("Seçilen satırlardan bazıları beklemede değil");
            Edit<ReservationDetail>(IdIn(detailIds), d => { if (cancel) Set(d, "Status", ResCancelled); else d.ReservationType = (int)ReservationStatus.Sip; });
            return Ok(0, waiting.Count.ToString());
        }

        /// <summary>Prices the reservation lines checking in in the dates (hotel 0 = all) again from
        /// the stored contracts: each line's new buy and sale amounts beside the stored ones, or why
        /// it has no price. With save the new amounts are stored.</summary>
        public List<ResCalcRow> CalculateReservationPrices(DateTime begin, DateTime end, int hotelId, bool save)
        {
            var rows = new List<ResCalcRow>();
            foreach (var d in Rows<ReservationDetail>(Dates("CheckinDate", begin, end), Opt("HotelId", hotelId), Where<ReservationDetail>(x => N(x, "Status") != ResCancelled)).OrderBy(x => x.CheckinDate))
            {
                var checkIn = d.CheckinDate ?? DateTime.Today;
                var checkOut = d.CheckOutDate ?? checkIn.AddDays(1);
                int adult = (int)N(d, "Adult"), child = (int)N(d, "Child");
                var buy = StayPrices(d.BuyHotelId ?? d.HotelId ?? 0, d.BuyInvContractId ?? 0, d.BuyRoomTypeId ?? 0, d.BuyBoardId ?? 0, adult, child, checkIn, checkOut, 0).FirstOrDefault();
                var sale = StayPrices(d.SaleHotelId ?? d.HotelId ?? 0, d.SaleInvContractId ?? 0, d.SaleRoomTypeId ?? 0, d.SaleBoardId ?? 0, adult, child, checkIn, checkOut, 1).FirstOrDefault();
                var row = new ResCalcRow
                {
                    ReservationDetailId = d.RecId, Voucher = S(ById<Reservation>(d.ReservationId ?? 0) ?? new Reservation(), "Voucher"), HotelId = d.HotelId ?? 0,
                    CheckinDate = d.CheckinDate, CheckOutDate = d.CheckOutDate, OldBuyAmount = d.BuyAmount ?? 0, OldSaleAmount = d.Amount ?? 0,
                    NewBuyAmount = buy == null ? d.BuyAmount ?? 0 : buy.Price ?? 0, NewSaleAmount = sale == null ? d.Amount ?? 0 : sale.Price ?? 0,
                    Message = buy == null && sale == null ? "Fiyat bulunamadı" : buy == null ? "Alış fiyatı bulunamadı" : sale == null ? "Satış fiyatı bulunamadı" : "",
                };
                rows.Add(row);
                if (save && (buy != null || sale != null))
                    Edit<ReservationDetail>(IdIs(d.RecId), x => { x.BuyAmount = row.NewBuyAmount; x.Amount = row.NewSaleAmount; });
            }
            return rows;
        }

        /// <summary>The contracts' sale (1) or buy (0) prices of a stay in the hotel: one row per contract room that has a price every night.</summary>
        public List<PriceList> GetContractStayPrices(int hotelId, int roomTypeId, int boardId, int adult, int child, DateTime checkIn, DateTime checkOut, int buySale)
            => checkOut <= checkIn ? new List<PriceList>() : StayPrices(hotelId, 0, roomTypeId, boardId, adult, child, checkIn, checkOut, buySale);

        /// <summary>The lines of the hotel (0 = all) checking in in the dates that the hotel has not confirmed yet.</summary>
        public List<ReservationDetail> GetUnconfirmedReservationDetails(DateTime begin, DateTime end, int hotelId) => Rows<ReservationDetail>(Dates("CheckinDate", begin, end), Opt("HotelId", hotelId), Where<ReservationDetail>(d => d.HtConfirmeDate == null && N(d, "Status") != ResCancelled));

        /// <summary>Puts the plan template's rows on the product from the day: each row a plan day, the
        /// next row starting after the previous one's nights. The product's plan from that day is replaced.</summary>
        public returnMessage ApplyProductTemplate(int productId, string templateCode, DateTime firstDay)
        {
            var template = All<ProductPlanTemplate>().FirstOrDefault(t => string.Equals(t.Code, templateCode, StringComparison.OrdinalIgnoreCase));
            if (productId <= 0 || template == null || (template.ProductPlanTemplateDetails ?? new List<ProductPlanTemplateDetail>()).Count == 0)
                return Fail("Ürün ve şablon seçiniz");
            Remove<ProductDailyPlan>(p => p.ProductId == productId && p.PlanDate >= firstDay.Date);
            var day = firstDay.Date;
            foreach (var step in template.ProductPlanTemplateDetails.OrderBy(s => s.RecId))
            {
                Save(new ProductDailyPlan { ProductId = productId, PlanDate = day, HotelId = step.HotelId, HotelRoomTypeId = step.HotelRoomTypeId, BoardId = step.BoardId, StayDay = step.StayDay, TourId = step.TourId, OperationType = step.OperationType, State = State.Unchanged });
                day = day.AddDays(Math.Max(1, step.StayDay));
            }
            return Ok(productId, template.ProductPlanTemplateDetails.Count.ToString());
        }
        public List<ProductDailyPlan> GetProductDailyPlans(int productId) => Rows<ProductDailyPlan>(Eq("ProductId", productId)).OrderBy(p => p.PlanDate).ToList();
        public returnMessage DeleteProductDailyPlan(int recId) => Del<ProductDailyPlan>(recId);

        /// <summary>Copies the customers of one customer card onto another and removes the first:
        /// tickets, reservations and golf reservations that named the first now name the second.</summary>
        public returnMessage MergeCustomers(int keepId, int dropId)
        {
            if (keepId <= 0 || dropId <= 0 || keepId == dropId)
                return Fail("Birleştirilecek iki farklı müşteri seçiniz");
            if (ById<Customer>(keepId) == null || ById<Customer>(dropId) == null)
                return Fail("Müşteri bulunamadı");
            Edit<TicketCustomer>(Eq("Customer", dropId), c => c.Customer = keepId);
            Edit<ReservationCustomer>(Eq("CustomerId", dropId), c => Set(c, "CustomerId", keepId));
            Edit<GolfReservationCustomer>(Eq("CustomerId", dropId), c => c.CustomerId = keepId);
            Edit<CustomerEventTrack>(Eq("CustomerId", dropId), c => c.CustomerId = keepId);
            Edit<CustomerTracking>(Eq("CustomerId", dropId), c => c.CustomerId = keepId);
            Edit<CustomerMessage>(Eq("CustomerId", dropId), c => c.CustomerId = keepId);
            return Del<Customer>(dropId);
        }

        /// <summary>The B2B packets valid on the day with the tickets sold of each packet's tours in its dates.</summary>
        public List<B2BTourPacket> GetB2BTourPacketsOn(DateTime day) => Rows<B2BTourPacket>(Where<B2BTourPacket>(p => p.BeginDate.Date <= day.Date && day.Date <= p.EndDate.Date));
        public returnMessage SetB2BTourPacketOnSale(int recId, bool onSale) => SetWhere<B2BTourPacket>(IdIs(recId), ("OnSale", onSale));
        /// <summary>The tickets of the packet's tours whose tour date lies in the packet's dates.</summary>
        public List<Ticket> GetB2BTourPacketTickets(int recId)
        {
            var p = ById<B2BTourPacket>(recId);
            if (p == null) return new List<Ticket>();
            var tours = (p.TourIds ?? "").Split(new[] { ',', ';', ' ' }, StringSplitOptions.RemoveEmptyEntries).Select(s => int.TryParse(s, out int id) ? id : 0).ToList();
            var dates = Rows<TourDate>(In("TourId", tours), Dates("TourDate1", p.BeginDate, p.EndDate)).Select(d => d.RecId).ToList();
            return dates.Count == 0 ? new List<Ticket>() : Rows<Ticket>(In("TourDate", dates), Eq("Deleted", 0));
        }
        /// <summary>The shop visits of the tickets in the shop dates.</summary>
        public List<TicketShop> GetTicketShopsBetween(DateTime begin, DateTime end) => Rows<TicketShop>(Dates("ShopDate", begin, end), Eq("Deleted", 0));
        /// <summary>Approves (or withdraws) what the shop entered on its web page for the visits.</summary>
        public returnMessage ApproveTicketShops(List<int> ticketShopIds, bool approve) { Edit<TicketShop>(IdIn(ticketShopIds), s => s.Approval = approve ? 1 : 0); return Ok(); }

        /// <summary>Stores a ticket sold with a tour packet: the tour date of the tour and day is found
        /// (made when missing), the price is the tour's price for the pax.</summary>
        public returnMessage AddPacketTicket(Ticket ticket, int tourId, DateTime tourDay)
        {
            if (tourId <= 0 || (ticket.Adult ?? 0) + (ticket.Child ?? 0) + ticket.Baby <= 0)
                return Fail("Tur ve kişi sayısı giriniz");
            var date = Row<TourDate>(Eq("TourId", tourId), Eq("TourDate1", tourDay.Date));
            if (date == null)
            {
                date = new TourDate { TourId = tourId, TourDate1 = tourDay.Date, State = State.New };
                date.RecId = (int)IdOf(Save(date));
            }
            if (N(date, "Lock") > 0)
                return Fail("Tur tarihi satışa kapalı");
            ticket.TourDate = date.RecId;
            ticket.SalesDate = DateTime.Today;
            var price = GetTourSalePrice(tourId, ticket.TourPacketId ?? 0, tourDay, ticket.Adult ?? 0, ticket.Child ?? 0, ticket.Baby);
            if (!IsOk(price))
                return price;
            ticket.TourId = tourId;
            ticket.Currency = price.RecId;
            ticket.TourPrice = double.Parse(price.Message, System.Globalization.CultureInfo.InvariantCulture);
            var answer = Put(ticket);
            Edit<TourDate>(IdIs(date.RecId), d => { d.Adult += ticket.Adult ?? 0; d.Child += ticket.Child ?? 0; d.Baby += ticket.Baby; });
            return answer;
        }

        /// <summary>The price of a ticket of the tour (and packet, 0 = any) on the day for the pax, from
        /// the tour's price valid that day: the amount in Message (invariant), its currency in RecId.</summary>
        public returnMessage GetTourSalePrice(int tourId, int packetId, DateTime day, int adult, int child, int baby)
        {
            var price = Rows<TourPrice>(Eq("Tour", tourId), Opt("PacketId", packetId), Active(), Dates("BeginDate", null, day), Dates("EndDate", day, null)).FirstOrDefault();
            if (price == null)
                return Fail("Turun bu tarihte fiyatı yok");
            decimal amount = adult * N(price, "AdultPrice") + child * N(price, "ChildPrice") + baby * N(price, "BabyPrice");
            return Ok(price.Currency, amount.ToString("0.##", System.Globalization.CultureInfo.InvariantCulture));
        }

        /// <summary>The tour dates in the dates (of one tour or all) with their tickets' pax.</summary>
        public List<TourDate> GetOperationTourDates(DateTime begin, DateTime end, int tourId) => Rows<TourDate>(Dates("TourDate1", begin, end), Opt("TourId", tourId)).OrderBy(d => d.TourDate1).ToList();
        public List<TourVehicle> GetTourVehiclesOfDate(int tourDateId) => Rows<TourVehicle>(Eq("TourDateId", tourDateId));
        /// <summary>Opens or closes the tour date for sale.</summary>
        public returnMessage SetTourDateSale(int tourDateId, bool open) => SetWhere<TourDate>(IdIs(tourDateId), ("Lock", open ? 0 : 1));
        /// <summary>Puts the tickets on the vehicle (off any other vehicle of the date) and counts the vehicle's people again.</summary>
        public returnMessage AssignTicketsToVehicle(int tourVehicleId, List<int> ticketIds)
        {
            var vehicle = ById<TourVehicle>(tourVehicleId);
            if (vehicle == null)
                return Fail("Araç seçiniz");
            var others = Rows<TourVehicle>(Eq("TourDateId", vehicle.TourDateId)).Select(v => v.RecId).ToList();
            Remove<TourVehicleTicket>(t => ticketIds.Contains(t.TicketId) && others.Contains(t.TourVehicle ?? 0));
            foreach (var id in ticketIds)
                Save(new TourVehicleTicket { TicketId = id, TourVehicle = tourVehicleId, State = State.New });
            foreach (var v in others)
            {
                var tickets = Rows<TourVehicleTicket>(Eq("TourVehicle", v)).Select(t => ById<Ticket>(t.TicketId)).Where(t => t != null).ToList();
                Edit<TourVehicle>(IdIs(v), x => { x.Adult = tickets.Sum(t => t.Adult ?? 0); x.Child = tickets.Sum(t => t.Child ?? 0); x.Baby = tickets.Sum(t => t.Baby); });
            }
            return Ok(tourVehicleId);
        }
        /// <summary>Removes the vehicle of a tour date with its ticket places.</summary>
        public returnMessage DeleteTourVehicle(int recId)
        {
            Remove<TourVehicleTicket>(t => (t.TourVehicle ?? 0) == recId);
            return Del<TourVehicle>(recId);
        }
    }
}
