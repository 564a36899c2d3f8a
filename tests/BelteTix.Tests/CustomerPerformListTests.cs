/*
 * Tests the performance report screen opened modally through ReportData.Modal. Each test seeds
 * tours, guides, tickets, reservations or shop sales, picks a report kind in barEditItem1 (left at
 * its default, or set to 2 or 3), and clicks barButtonItem5. ReportScreen.Previewed captures the
 * report that the preview shows. The test then checks the report's type, its single data row and a
 * few printed cells. The constructor calls ReportScreen.Start, and xUnit builds a new instance for
 * each test, so every test starts fresh.
 */
using System;
using System.Linq;
using BelteTix.Data;
using BelteTix.Reports;
using DevExpress.XtraEditors;
using Xunit;

namespace BelteTix.Tests
{
    /// <summary>_007_CustomerPerformList: the guides' and hotels' excursion performance of the tickets sold in a
    /// period, opened as MainForm's ribbon item opens it.</summary>
    public class CustomerPerformListTests
    {
        /// <summary>
        /// xUnit creates a new instance for each test, so this runs before every test.
        /// </summary>
        public CustomerPerformListTests() { ReportScreen.Start(); }

        [Fact]
        public void TheGuidePerformanceSumsThePaxEachGuideSold()
        {
            var guide = TourData.Guide("AYS", "Ayşe");
            var date = TourData.Date(TourData.Tour(), DateTime.Today.AddDays(3));
            var today = DateTime.Today;
            // Two tickets are sold today with 2+1 and 3+0 pax, and one was sold five days ago with
            // 4 pax. Only today's tickets count: 2+1+3 = 6.
            foreach (var (adult, child, sold) in new[] { (2, 1, today), (3, 0, today), (4, 0, today.AddDays(-5)) })
                TourData.Ticket(date, adult, child, sold, t => t.Guide = guide.RecId);

            DevExpress.XtraReports.UI.XtraReport report = null;
            ReportData.Modal(new _007_CustomerPerformList(), f =>
            {
                Assert.Equal("Rehber Performans", f.Text);
                report = ReportScreen.Previewed(() => ReportScreen.Click(f, "barButtonItem5"));
            });

            var perf = Assert.IsType<_007_GuidePerfomReport>(report);
            var row = Assert.Single(((System.Collections.IList)report.DataSource).Cast<GuidePerform>());
            Assert.Equal("Ayşe", row.GuideName);
            // the excursions sold: the report's Gezi column too
            Assert.Equal((6.0, 6.0), (row.STotal, row.GTotal));
            // The period cell shows today to today, the range the screen uses when left unchanged.
            Assert.Equal(DateTime.Today.ToShortDateString() + "-" + DateTime.Today.ToShortDateString(), perf.TourxrTableCell46.Text);
        }

        [Fact]
        public void TheFlightPerformanceWithNoTicketsSoldSaysSoAndShowsNoReport()
        {
            var before = System.Windows.Forms.Application.OpenForms.Count;
            var shown = ReportData.Modal(new _007_CustomerPerformList(), f =>
            {
                // Report kind 2 is the flight performance. With no tickets sold, it is expected to
                // show only the message and no preview form.
                ReportScreen.Field<DevExpress.XtraBars.BarEditItem>(f, "barEditItem1").EditValue = 2;
                ReportScreen.Click(f, "barButtonItem5");
                Assert.DoesNotContain(System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>(), w => w.GetType().Name == "ReportPreviewForm");
            });

            // Exactly one message is shown.
            Assert.Equal(new[] { "Kriterlere Uygun Kayıt Bulunamadı" }, shown);
        }

        /// <summary>A hotel in a region, as the hotel card requires.</summary>
        static Hotel Hotel()
        {
            // The hotel is placed in a region because the hotel card requires one.
            return ReportData.Hotel("Lara Palace", ReportData.Region("LAR", "Lara").RecId);
        }

        static void Sold(Tour tour, Guide guide, int adult, int child)
            => TourData.Ticket(TourData.Date(tour, DateTime.Today.AddDays(3)), adult, child, DateTime.Today, t => t.Guide = guide.RecId);

        [Fact]
        public void TheFlightPerformanceCountsEachGuidesFlightExcursionPaxAgainstTheArrivalsAtItsHotels()
        {
            var hotel = Hotel();
            var guide = TourData.Guide("AYS", "Ayşe");
            // Listing the hotel on the guide lets the arrivals at that hotel count against this
            // guide.
            guide.GuideHotelInfoes = new System.Collections.Generic.List<GuideHotelInfo> { new GuideHotelInfo { HotelId = hotel.RecId } };
            BelteTixMain.rClient.UpdateGuide(guide);
            ReportData.Reservation(ReportData.Operator("Sun Tours"), hotel, "V-1", DateTime.Today, 7, 2, 1);
            // Israel 3 pax and Cyprus 2+1 pax make the row's TotalPax of 6. The Pamukkale ticket's
            // 4 pax are not part of it, and the Istanbul pax stay 0 because another guide sold
            // them.
            Sold(TourData.Tour("ISR", "Israel"), guide, 3, 0);
            Sold(TourData.Tour("CYP", "Cyprus"), guide, 2, 1);
            Sold(TourData.Tour("PAM", "Pamukkale"), guide, 4, 0);
            // a guide with no arrivals at hotels of his is no row of the report
            Sold(TourData.Tour("IST", "Istanbul"), TourData.Guide("MHM", "Mehmet"), 2, 0);

            DevExpress.XtraReports.UI.XtraReport report = null;
            ReportData.Modal(new _007_CustomerPerformList(), f =>
            {
                ReportScreen.Field<DevExpress.XtraBars.BarEditItem>(f, "barEditItem1").EditValue = 2;
                report = ReportScreen.Previewed(() => ReportScreen.Click(f, "barButtonItem5"));
            });

            var fly = Assert.IsType<_007_GuideFlyPerReport>(report);
            var row = Assert.Single(((System.Collections.IList)report.DataSource).Cast<GuideFlyRep>());
            Assert.Equal(("Ayşe", 3.0, 3, 0, 3, 6.0), (row.GuideName, row.ATotal, row.ISRPax, row.ISTPax, row.CYPPax, row.TotalPax));
            // Against the 3 arrivals: Israel is 3 / 3 × 100 = 100, and the average is 6 / 3 × 100
            // = 200.
            Assert.Equal(("100", "200"), (fly.ISRxrTableCell36.Text, fly.AvxrTableCell36.Text));
        }

        [Fact]
        public void TheStorePerformanceSumsTheShoppersAndTheirTurnoverAgainstTheArrivals()
        {
            // This reservation brings the row's 2 arrivals (ATotal).
            ReportData.Reservation(ReportData.Operator("Sun Tours"), Hotel(), "V-1", DateTime.Today, 7, 2);
            var tour = TourData.Tour();
            var guide = TourData.Guide("AYS", "Ayşe");
            var sold = TourData.Ticket(TourData.Date(tour, DateTime.Today.AddDays(3)), 3, 1, DateTime.Today, t =>
            {
                t.Guide = guide.RecId;
                t.TicketCustomers = new System.Collections.Generic.List<TicketCustomer> { new TicketCustomer { Customer1 = ReportData.Guest("Ali", "Kaya") }, new TicketCustomer { Customer1 = ReportData.Guest("Can", "Kaya") } };
            });
            var guests = BelteTixMain.rClient.GetTicket(sold.RecId).TicketCustomers.Select(c => c.RecId).ToList();
            var shop = TourData.Shop("LTR", "Leather");
            // Two guests of the same ticket shop for 200 and 100. That gives 2 shoppers (STotal)
            // and a turnover of 300 (Revenue).
            foreach (var (guest, amount) in new[] { (guests[0], 200), (guests[1], 100) })
            {
                var customer = new TicketShopCustomer { TicketCustomerId = guest, Amount = amount, State = State.Added };
                customer.RecId = (int)BelteTixMain.rClient.UpdateTicketShopCustomer(customer).RecId;
                // ShopCalculate is called once for each shopper's record, with true as its second
                // argument.
                BelteTixMain.rClient.ShopCalculate(new System.Collections.Generic.List<ShopCustomer> { new ShopCustomer { TicketShopCustomerId = customer.RecId, ShopId = shop.RecId, TourId = tour.RecId, ShopDate = DateTime.Today } }, true);
            }

            DevExpress.XtraReports.UI.XtraReport report = null;
            ReportData.Modal(new _007_CustomerPerformList(), f =>
            {
                ReportScreen.Field<DevExpress.XtraBars.BarEditItem>(f, "barEditItem1").EditValue = 3;
                report = ReportScreen.Previewed(() => ReportScreen.Click(f, "barButtonItem5"));
            });

            var store = Assert.IsType<_007_StoreShopRep>(report);
            var row = Assert.Single(((System.Collections.IList)report.DataSource).Cast<StoreShopRep>());
            // Adult 3 is the ticket's adult count.
            Assert.Equal((2.0, 2.0, 300, 3), (row.ATotal, row.STotal, row.Revenue, row.Adult));
            // shoppers per arrival, turnover per arrival
            Assert.Equal(("100", "150"), (store.ort1xrTableCell67.Text, store.PPxrTableCell67.Text));
        }
    }
}
