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
    }
}
