using System;
using System.Linq;
using BelteTix.Data;

namespace BelteTix.Tests
{
    /// <summary>Tours, tour dates and tickets stored through the Web API client, as the tour screens leave them.</summary>
    static class TourData
    {
        /// <summary>The euro, stored and put into BelteTixMain's currency list.</summary>
        public static Currency Euro()
        {
            var eur = new Currency { CurencyCode = "EUR", CurrencyName = "Euro" };
            eur.RecId = (int)BelteTixMain.rClient.UpdateCurrency(eur).RecId;
            BelteTixMain.currencyList = BelteTixMain.rClient.GetCurrencylist();
            return eur;
        }

        public static Tour Tour(string code = "PAM", string name = "Pamukkale", int currency = 0)
        {
            var tour = new Tour { TourCode = code, TourName = name, Currency = currency, State = State.Added };
            tour.RecId = BelteTixMain.rClient.UpdateTour(tour).RecId;
            BelteTixMain.tourList = BelteTixMain.rClient.GetTourlist();
            return tour;
        }

        /// <summary>A guide stored as the guide card stores it (<paramref name="more"/> fills in what else a test needs),
        /// with BelteTixMain's guide list reloaded.</summary>
        public static Guide Guide(string code, string name = null, Action<Guide> more = null)
        {
            var g = new Guide { GuideCode = code, GuideName = name ?? code };
            more?.Invoke(g);
            g.RecId = (int)BelteTixMain.rClient.UpdateGuide(g).RecId;
            BelteTixMain.guideList = BelteTixMain.rClient.GetGuideList();
            return g;
        }

        /// <summary>A shop stored as the shop card stores it (<paramref name="more"/> fills in what else a test needs),
        /// with BelteTixMain's shop lists reloaded.</summary>
        public static Shop Shop(string code, string name, Action<Shop> more = null)
        {
            var shop = new Shop { ShopCode = code, ShopName = name };
            more?.Invoke(shop);
            shop.RecId = (int)BelteTixMain.rClient.UpdateShop(shop).RecId;
            BelteTixMain.ShopList = BelteTixMain.ShopListAll = BelteTixMain.rClient.GetShoplist();
            return shop;
        }

        /// <summary>A supplier stored as the supplier card stores it, with BelteTixMain's supplier list reloaded.</summary>
        public static Supplier Supplier(string code, string title)
        {
            var supplier = new Supplier { SuplierCode = code, Title1 = title, State = State.Added };
            supplier.RecId = (int)BelteTixMain.rClient.UpdateSupplier(supplier).RecId;
            BelteTixMain.supplierList = BelteTixMain.rClient.GetSupplierlist();
            return supplier;
        }

        /// <summary>A sub-region stored as its code list stores it, with BelteTixMain's sub-region list reloaded.</summary>
        public static SubRegion SubRegion(string code, string name = null)
        {
            var sub = new SubRegion { Code = code, Remark = name ?? code };
            sub.RecId = (int)BelteTixMain.rClient.UpdateSubRegion(sub).RecId;
            BelteTixMain.SubregionList = BelteTixMain.rClient.GetSubRegionlist();
            return sub;
        }

        public static TourDate Date(Tour tour, DateTime day, int? subRegionId = null)
        {
            var date = new TourDate { TourId = tour.RecId, TourDate1 = day, SubRegionId = subRegionId, Capacity = 40, State = State.Added };
            BelteTixMain.rClient.UpdateTourDateAndLimit(new System.Collections.Generic.List<TourDate> { date });
            return BelteTixMain.rClient.getTourDateList(day, day, 0, 0, tour.RecId, 0).Last();
        }

        /// <summary>A ticket sold on the date (the day before it unless <paramref name="sold"/> says), <paramref name="more"/>
        /// filling in what else a test needs, stored as the ticket screens store one.</summary>
        public static Ticket Ticket(TourDate date, int adult, int child = 0, DateTime? sold = null, Action<Ticket> more = null)
        {
            var ticket = new Ticket { TourDate = date.RecId, Adult = adult, Child = child, SalesDate = sold ?? date.TourDate1.Value.AddDays(-1), State = State.Added };
            more?.Invoke(ticket);
            ticket.RecId = BelteTixMain.rClient.UpdateTicket(ticket, false, false, false, false, false).RecId;
            return ticket;
        }

        /// <summary>Four tickets of a tour date on the day: of 2 and 3 adults, a deleted one of 4 and one of 5 whose adults are cancelled.</summary>
        public static void TicketsWithACancelAndADelete(DateTime day)
        {
            var date = Date(Tour(), day);
            Ticket(date, 2);
            Ticket(date, 3);
            Ticket(date, 4, more: t => t.Deleted = 1);
            Ticket(date, 5, more: t => t.CancelAdult = 5);
        }
    }
}
