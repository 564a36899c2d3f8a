/*
 * Stores a fixed set of tours, tickets, guide infos, tour limits and vehicle jobs, then opens each
 * report filter form modally, sets its date range and reads the rows it lists. The Tours fixture
 * is built after TestSession.Start in every test, so each report sees the same records. Most tests
 * filter on June 1 to June 10, which leaves the June 20 ticket 107 out of tour-date reports but
 * keeps it in sale-date ones. The asserted numbers are traced from the fixture's tickets.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BelteTix.Data;
using BelteTix.ManagementReports;
using BelteTix.Reports;
using Xunit;

namespace BelteTix.Tests
{
    /// <summary>The report screens over the stored tours, tickets, guides' infos, supplier costs and vehicle jobs.</summary>
    public class TourReportTests
    {
        /// <summary>
        /// Fixture days are offsets from June 1, 2025: AddDays(1) is June 2, AddDays(2) is June 3
        /// and AddDays(19) is June 20.
        /// </summary>
        static readonly DateTime June = new DateTime(2025, 6, 1);

        /// <summary>Pamukkale (June 2 and 20) and Tekne (June 3) tours, and their tickets: 101 (guide 1,
        /// three people, 100, a customer, a payment, a supplier cost), 103 (guide 1, a free bonus ticket),
        /// a deleted 102, 104 (guide 2 on Tekne, 150) and 107 (guide 2, June 20); guide infos, tour limits
        /// and two vehicle jobs, the first carrying 101 and 103.</summary>
        class Tours
        {
            public Tour Pamukkale, Tekne;
            public Ticket T101, T104;
            public Supplier Cafe;

            static Tour Tour(string name, params DateTime[] days)
            {
                // TourCode is the first three letters of the name, so a name shorter than three
                // characters throws; each given day becomes one TourDate.
                var tour = new Tour { TourName = name, TourCode = name.Substring(0, 3), TourDates = days.Select(d => new TourDate { TourDate1 = d }).ToList() };
                tour.RecId = BelteTixMain.rClient.UpdateTour(tour).RecId;
                // Reads the stored tour back, so the TourDate rows picked below carry the RecIds
                // that the vehicle jobs point to.
                return BelteTixMain.rClient.GetTour(tour.RecId);
            }

            /// <summary>
            /// The common fields are set first and more runs last, so a caller can override any of
            /// them.
            /// </summary>
            static Ticket Ticket(TourDate date, int no, int guide, int adult, int child, double price, DateTime sold, Action<Ticket> more = null)
                => TourData.Ticket(date, adult, child, sold, t =>
                {
                    t.TicketNo = no; t.Serial = "A"; t.Guide = guide; t.ChiefGuide = 1; t.TourPrice = price; t.RecordUser = BelteTixMain.bizimUser.UserCode;
                    more?.Invoke(t);
                });

            public Tours()
            {
                var sun = ReportData.Hotel("Sun Hotel");
                var tui = ReportData.Operator("Tui");
                Cafe = TourData.Supplier("KF", "Kafe");
                Pamukkale = Tour("Pamukkale", June.AddDays(1), June.AddDays(19));
                Tekne = Tour("Tekne", June.AddDays(2));
                // Single throws if a day is missing or appears twice, which ties the fixture to
                // the exact days passed to Tour.
                var (p2, p20, t3) = (Pamukkale.TourDates.Single(d => d.TourDate1 == June.AddDays(1)), Pamukkale.TourDates.Single(d => d.TourDate1 == June.AddDays(19)), Tekne.TourDates.Single());
                // 2 adults and 1 child give 3 pax at a price of 100, sold on June 1.
                T101 = Ticket(p2, 101, 1, 2, 1, 100, June, t =>
                {
                    t.Hotel = sun.RecId; t.Operator = tui.RecId; t.Room = "12";
                    t.TicketCustomers = new List<TicketCustomer> { new TicketCustomer { Customer1 = ReportData.Guest("Anna", "Berg", new DateTime(1980, 1, 1)) } };
                    t.Collects = new List<CollectPayment> { new CollectPayment { Amount = 50, LocalAmount = 50, DocumentDate = June.AddDays(1), DocumentNo = "M1" } };
                    // This 30 charge is both Pamukkale's ticket cost in the profit report and the
                    // single Cafe row in the supplier cost report.
                    t.TicketCharges = new List<TicketCharge> { new TicketCharge { SupplierId = Cafe.RecId, ServiceDate = June.AddDays(1), Amount = 30, LocalAmount = 30, Adult = 2, Child = 1 } };
                });
                // Ticket 103 is free, with 1 adult and price 0, and is the only ticket the bonus
                // ticket report should list.
                Ticket(p2, 103, 1, 1, 0, 0, June, t => t.Free = 1);
                // Ticket 102 is deleted, so its 4 adults and 200 must stay out of every total;
                // Pamukkale's pax is 3 + 1 = 4, not 8.
                Ticket(p2, 102, 1, 4, 0, 200, June, t => t.Deleted = 1);
                T104 = Ticket(t3, 104, 2, 3, 0, 150, June.AddDays(1));
                // Ticket 107 is on June 20, outside JuneFirstTen's tour dates, but sold on June 3,
                // inside the sale dates. The seller report therefore counts 101, 103, 104 and 107:
                // 4 tickets, 3+1+3+5 = 12 pax and 100+0+150+500 = 750.
                Ticket(p20, 107, 2, 5, 0, 500, June.AddDays(2));
                // Guide 1 has 10 info pax against 3+1 = 4 ticket pax, which gives 40 percent.
                // Guide 2 has 6 info pax against 3+5 = 8, which gives 8/6 = 133.33 percent.
                BelteTixMain.rClient.UpdateGuideInfo(new GuideInfo { GuideId = 1, HotelId = sun.RecId, InfoDate = June, Pax = 10 });
                BelteTixMain.rClient.UpdateGuideInfo(new GuideInfo { GuideId = 2, HotelId = sun.RecId, InfoDate = June.AddDays(1), Pax = 6 });
                BelteTixMain.rClient.UpdateTourDateLimit(new TourDateLimit { TourId = Pamukkale.RecId, TourDate = June.AddDays(1), Limit = 10 });
                // Tekne's limit of 2 is below ticket 104's 3 adults, so the limit report must show
                // a negative remainder: 2 - 3 = -1.
                BelteTixMain.rClient.UpdateTourDateLimit(new TourDateLimit { TourId = Tekne.RecId, TourDate = June.AddDays(2), Limit = 2 });
                var bus = new Vehicle { Code = "BUS1", Plate = "07 A 1", Capacity = 20 };
                bus.RecId = BelteTixMain.rClient.UpdateVehicle(bus).RecId;
                // Cost 40 becomes Pamukkale's vehicle cost, so its profit is 100 - 30 - 40 = 30.
                // The second ticket id is the RecId after T101's, the one ticket 103 gets when
                // stored next.
                BelteTixMain.rClient.UpdateTourVehicle(new TourVehicle { TourDateId = p2.RecId, BeginDate = June.AddDays(1), VehicleId = bus.RecId, Cost = 40, Adult = 3,
                    TourVehicleTickets = new List<TourVehicleTicket> { new TourVehicleTicket { TicketId = T101.RecId }, new TourVehicleTicket { TicketId = T101.RecId + 1 } } });
                // Only this June 3 job is UETDS-active, which leaves the June 2 job as the single
                // row of the waiting UETDS list.
                BelteTixMain.rClient.UpdateTourVehicle(new TourVehicle { TourDateId = t3.RecId, BeginDate = June.AddDays(2), VehicleId = bus.RecId, Adult = 3, UETDSActive = true });
            }
        }

        /// <summary>
        /// Sets a June 1 to June 10 range on whichever pair of date editors a report uses.
        /// </summary>
        static void JuneFirstTen(DevExpress.XtraEditors.DateEdit begin, DevExpress.XtraEditors.DateEdit end)
        {
            begin.EditValue = June;
            end.EditValue = June.AddDays(9);
        }

        /// <summary>
        /// The rows are read inside the modal callback, while the form is still open. If the
        /// callback never runs, the method returns null.
        /// </summary>
        static List<R> Listed<T, R>(T report, Action<T> filter) where T : ReportFilterForm
        {
            List<R> rows = null;
            ReportData.Modal(report, f => { filter(f); rows = ReportData.Listed<R>(f); });
            return rows;
        }

        [Fact]
        public void Tickets_customers_and_payments_are_listed_for_the_tour_days()
        {
            TestSession.Start();
            var s = new Tours();
            // Only the free ticket 103 is a bonus ticket.
            Assert.Equal(103, Assert.Single(Listed<BonusTicketFilter, TicketReportRow>(new BonusTicketFilter(), f => JuneFirstTen(f.tourDateBegin, f.tourDateEnd))).TicketNo);
            var customer = Assert.Single(Listed<_003_TourCustListReportFilter, TourCustListRow>(new _003_TourCustListReportFilter(), f => JuneFirstTen(f.tourDateBegin, f.tourDateEnd)));
            Assert.Equal(("Anna Berg", "Pamukkale", "Sun Hotel", "12"), (customer.Customer, customer.TourName, customer.HotelName, customer.Room));
            // The operator filter takes the first entry of the shared operator list, which is
            // expected to be Tui here.
            var detail = Assert.Single(Listed<_050_TourCustDetailReportFilter, TourCustListRow>(new _050_TourCustDetailReportFilter(), f => { JuneFirstTen(f.tourDateBegin, f.tourDateEnd); f.operatorLookUp.EditValue = BelteTixMain.operatorList[0].RecId; }));
            // Anna Berg was born on 1980-01-01, so she is 45 on the June 2, 2025 tour date.
            Assert.Equal(("Tui", 45), (detail.OperatorName, detail.Age.Value));
            // The 50 collection is dated June 2, inside the document range; no other ticket has a
            // collection.
            var collect = Assert.Single(Listed<_012_GuideCollectReportFilter, GuideCollectRow>(new _012_GuideCollectReportFilter(), f => JuneFirstTen(f.documentBegin, f.documentEnd)));
            Assert.Equal((101, 50m), (collect.TicketNo.Value, collect.Amount));
        }

        [Fact]
        public void Tickets_are_totalled_by_tour_guide_team_and_seller()
        {
            TestSession.Start();
            new Tours();
            var byTour = Listed<_019_statisticsReportsFilter, TourStatisticRow>(new _019_statisticsReportsFilter(), f => JuneFirstTen(f.tourDateBegin, f.tourDateEnd));
            // Pamukkale counts 101 and 103: 2 tickets, 4 pax and 100 + 0 in amount. Deleted 102
            // and the out-of-range 107 are left out.
            Assert.Equal(new[] { ("Pamukkale", 2, 4, 0, 100m), ("Tekne", 1, 3, 0, 150m) }, byTour.Select(r => (r.Name, r.Tickets, r.Pax, r.CancelledPax, r.Amount)));
            var byGuide = Listed<_057_TurStaticsReportsFilter2, TourStatisticRow>(new _057_TurStaticsReportsFilter2(), f => JuneFirstTen(f.tourDateBegin, f.tourDateEnd));
            // Guide 1 has 3 + 1 = 4 pax and guide 2 has ticket 104's 3.
            Assert.Equal(new[] { 4, 3 }, byGuide.Select(r => r.Pax));
            var team = Assert.Single(Listed<_048_GuideTeamPerformanceFilter, TourStatisticRow>(new _048_GuideTeamPerformanceFilter(), f => JuneFirstTen(f.tourDateBegin, f.tourDateEnd)));
            // Both guides serve under chief guide 1, so the single team row sums 4 + 3 = 7 pax
            // over 2 members.
            Assert.Equal((7, 2), (team.Pax, team.Members));
            var seller = Assert.Single(Listed<_046_TurStaticsReportsFilter, TourStatisticRow>(new _046_TurStaticsReportsFilter(), f => JuneFirstTen(f.saleBegin, f.saleEnd)));
            Assert.Equal((4, 12, 750m), (seller.Tickets, seller.Pax, seller.Amount));
            var info = Listed<_054_InfoPerformanceReportFilter, TourStatisticRow>(new _054_InfoPerformanceReportFilter(), f => JuneFirstTen(f.dateBegin, f.dateEnd));
            Assert.Equal(new[] { (6, 8, 133.33m), (10, 4, 40m) }, info.Select(r => (r.InfoPax, r.Pax, r.Conversion)));
            Assert.Equal(2, Listed<_047_InfoGuideReportFilter, GuideInfoRow>(new _047_InfoGuideReportFilter(), f => JuneFirstTen(f.infoBegin, f.infoEnd)).Count);
        }

        [Fact]
        public void A_tickets_cancelled_people_count_once_as_cancelled_and_not_as_pax()
        {
            TestSession.Start();
            var date = TourData.Date(TourData.Tour("TKN", "Tekne"), June.AddDays(2));
            TourData.Ticket(date, 1, 0, June);
            TourData.Ticket(date, 2, 0, June, t => t.CancelAdult = 2);
            var row = Assert.Single(Listed<_019_statisticsReportsFilter, TourStatisticRow>(new _019_statisticsReportsFilter(), f => JuneFirstTen(f.tourDateBegin, f.tourDateEnd)));
            // The second ticket's 2 adults are all cancelled. They count only as cancelled pax, so
            // Adult and Pax come from the first ticket alone.
            Assert.Equal(("Tekne", 1, 1, 2), (row.Name, row.Adult, row.Pax, row.CancelledPax));
        }

        [Fact]
        public void The_ticket_books_show_the_numbers_not_accounted_for_and_the_supplier_costs_their_invoices()
        {
            TestSession.Start();
            var s = new Tours();
            var books = Listed<_030_TicketAddReportFilter, TicketBookRow>(new _030_TicketAddReportFilter(), f => JuneFirstTen(f.saleBegin, f.saleEnd));
            // Serial A numbers form a book from 101 to 103, where deleted 102 still counts as
            // used, and a book from 104 to 107. In the second book only 104 and 107 are used, so
            // 105 and 106 are listed as missing.
            Assert.Equal(new[] { (101, 103, 3, 0, ""), (104, 107, 2, 2, "105, 106") }, books.Select(b => (b.FirstNo, b.LastNo, b.Used, b.Missing, b.MissingNumbers)));
            var cost = Assert.Single(Listed<_037_SupplierInvReport, SupplierCostRow>(new _037_SupplierInvReport(), f => { JuneFirstTen(f.serviceBegin, f.serviceEnd); f.supplierLookUp.EditValue = s.Cafe.RecId; }));
            Assert.Equal(("Kafe", 101, 30m, false), (cost.SupplierName, cost.TicketNo.Value, cost.Amount, cost.Invoiced));
        }

        [Fact]
        public void Limits_pivots_and_tour_profit_are_computed_from_the_tickets_and_costs()
        {
            TestSession.Start();
            new Tours();
            var limits = Listed<TourLimitReport, TourLimitRow>(new TourLimitReport(), f => JuneFirstTen(f.tourDateBegin, f.tourDateEnd));
            // Sold is 3 + 1 = 4 on Pamukkale (remaining 10 - 4 = 6) and 3 on Tekne.
            Assert.Equal(new[] { ("Pamukkale", 10, 4, 6), ("Tekne", 2, 3, -1) }, limits.Select(r => (r.TourName, r.Limit, r.Sold, r.Remaining)));
            ReportData.Modal(new TicketPivotReport(), f =>
            {
                JuneFirstTen(f.tourDateBegin, f.tourDateEnd);
                // Tickets 101, 103 and 104 fall in the range and 102 is deleted, so the pivot
                // lists 3 rows.
                Assert.Equal(3, ReportData.Listed<TicketReportRow>(f).Count);
                Assert.Same(f.Rows, f.pivotGridControl1.DataSource);
            });
            // Sums 3 + 1 + 3 pax from tickets 101, 103 and 104.
            Assert.Equal(7, Listed<_068_TourPerformanceReportFilter, TicketReportRow>(new _068_TourPerformanceReportFilter(), f => JuneFirstTen(f.tourDateBegin, f.tourDateEnd)).Sum(r => r.Pax));
            var profit = Listed<TourCostRevenueReport, TourRevenueRow>(new TourCostRevenueReport(), f => JuneFirstTen(f.tourDateBegin, f.tourDateEnd));
            Assert.Equal(new[] { ("Pamukkale", 100m, 30m, 40m, 30m), ("Tekne", 150m, 0m, 0m, 150m) }, profit.Select(r => (r.TourName, r.Income, r.TicketCost, r.VehicleCost, r.Profit)));
            var byDay = Listed<TourRevenueReport, TourRevenueRow>(new TourRevenueReport(), f => { f.tourDateBegin.EditValue = June; f.tourDateEnd.EditValue = June.AddDays(29); });
            // The range covers all of June, and the rows come ordered by tour before date: both
            // Pamukkale dates come before Tekne's June 3.
            Assert.Equal(new[] { June.AddDays(1), June.AddDays(19), June.AddDays(2) }, byDay.Select(r => r.TourDate.Value));
        }

        [Fact]
        public void Vehicle_jobs_show_their_occupancy_and_notification_state()
        {
            TestSession.Start();
            new Tours();
            var jobs = Listed<_043_VehicleForecastReportFilter, VehicleOccupancyRow>(new _043_VehicleForecastReportFilter(), f => JuneFirstTen(f.dateBegin, f.dateEnd));
            // Occupancy is pax over capacity: 4 of 20 is 20 percent and 3 of 20 is 15 percent.
            Assert.Equal(new[] { (20, 4, 20m), (20, 3, 15m) }, jobs.Select(j => (j.Capacity, j.Pax, j.Occupancy)));
            var waiting = Assert.Single(Listed<UETDSControlList, UetdsControlRow>(new UETDSControlList(), f => { JuneFirstTen(f.dateBegin, f.dateEnd); f.waitingCheck.Checked = true; }));
            Assert.Equal((June.AddDays(1), "Bekliyor"), (waiting.BeginDate, waiting.State));
        }

        [Fact]
        public void The_change_logs_list_what_was_changed_by_whom()
        {
            TestSession.Start();
            var s = new Tours();
            s.T104.Adult = 4;
            // Storing ticket 104 with 4 adults instead of 3 must leave one Adult change in the
            // ticket log.
            BelteTixMain.rClient.UpdateTicket(s.T104, false, false, false, false, false);
            // The ticket number editor takes a decimal, hence 104m.
            var log = Listed<_064_TicketLogReportFilter, TicketLogRow>(new _064_TicketLogReportFilter(), f => f.ticketNoEdit.EditValue = 104m);
            var change = Assert.Single(log, l => l.FieldName == "Adult");
            Assert.Equal(("3", "4", TestSession.AdminCode), (change.OldValue, change.NewValue, change.UserCode));
            var all = Listed<ActionLogReport, ActionLogRow>(new ActionLogReport(), f => f.tableEdit.Text = "Ticket");
            // Each of the five tickets stored by Tours, the deleted one included, leaves one
            // new-record entry.
            Assert.Equal(5, all.Count(l => l.FieldName == "Yeni Kayıt"));
            Assert.All(all, l => Assert.Equal("Ticket", l.TableName));
        }
    }
}
