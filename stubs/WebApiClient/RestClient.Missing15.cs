// Stand-in for the company's Web API service: the calls of the tour, ticket, customer, product and
// reservation-tool screens that the main window opens (issue 15), done on the local store.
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
        public returnMessage DeleteGuideType(int recId) => Any<Guide>(Eq("GuideTypeId", recId)) ? Fail("Rehber tipi rehberlerde kullanılıyor") : Del<GuideType>(recId);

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
    }
}
