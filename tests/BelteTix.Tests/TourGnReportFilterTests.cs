/*
 * Tests the general tour report filter. Tours, dates and tickets are built through TourData, then
 * _002_TourGnReportFilter is opened modally with both period dates set to one day and its preview
 * button clicked. Preview returns the report ReportScreen captured, and tests read its DataSource
 * rows or printed lines. The radio group decides how cancelled tickets count, and checkEdit1
 * switches to the grouped report.
 */
using System;
using System.Collections;
using System.Linq;
using BelteTix.Reports;
using DevExpress.XtraEditors;
using DevExpress.XtraReports.UI;
using Xunit;

namespace BelteTix.Tests
{
    /// <summary>_002_TourGnReportFilter: the general tour report of the tour dates of a period, plain or grouped,
    /// opened as MainForm's ribbon item opens it.</summary>
    public class TourGnReportFilterTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so ReportScreen.Start runs before every test.
        /// </summary>
        public TourGnReportFilterTests() { ReportScreen.Start(); }

        /// <summary>Opens the filter as the ribbon item does, asks for the tour dates of the day (and what set chooses)
        /// and answers the report it previews.</summary>
        static XtraReport Preview(DateTime day, Action<_002_TourGnReportFilter> set = null)
        {
            // The report is set inside the modal callback; Preview returns null if the callback
            // never previews one.
            XtraReport report = null;
            ReportData.Modal(new _002_TourGnReportFilter(), f =>
            {
                TestSession.Find<DateEdit>(f, "dateEdit1").DateTime = day;
                TestSession.Find<DateEdit>(f, "dateEdit2").DateTime = day;
                set?.Invoke(f);
                // Previewed returns the report that clicking the filter's barButtonItem3 previews.
                report = ReportScreen.Previewed(() => ReportScreen.Click(f, "barButtonItem3"));
            });
            return report;
        }

        [Fact]
        public void TheGeneralReportListsTheTourDatesOfThePeriod()
        {
            var tour = TourData.Tour();
            var day = DateTime.Today.AddDays(2);
            var kemer = new BelteTix.Data.SubRegion { Code = "KMR", Remark = "KEMER" };
            kemer.RecId = BelteTixMain.rClient.UpdateSubRegion(kemer).RecId;
            // The first date carries the Kemer sub-region. The date ten days later lies outside
            // the one-day period and must not appear.
            var date = TourData.Date(tour, day, kemer.RecId);
            TourData.Ticket(date, 3, 1);
            TourData.Ticket(date, 2);
            TourData.Date(tour, day.AddDays(10));

            var report = Preview(day, f => Assert.Equal("Genel Tur Raporu", f.Text));

            var general = Assert.IsType<_002_TourGeneralReport>(report);
            var rows = ((IList)report.DataSource).Cast<BelteTix.Data.TourDateReport>().ToList();
            // The report has two rows, one for each ticket, and both belong to the first date; the
            // later date is absent.
            Assert.Equal(new[] { date.RecId, date.RecId }, rows.Select(r => r.RecId));
            // each ticket's row carries the tour date's total; the region's cells its tickets' pax
            Assert.All(rows, r => Assert.Equal((5, 1), (r.yet, r.coc)));
            // Kemer's cells add up its tickets: adults 3 + 2 = 5, child 1, total 6.
            Assert.Equal(("5", "1", "6"), (general.KemA.Text, general.KemC.Text, general.KEMTT.Text));
        }

        [Fact]
        public void WithoutCancelsTheCancelledTicketIsLeftOutAndADeletedTicketIsNeverCounted()
        {
            var day = DateTime.Today.AddDays(2);
            TourData.TicketsWithACancelAndADelete(day);

            // The tickets have 2, 3, 4 (deleted) and 5 (all adults cancelled) adults. Choice 0
            // lists 2, 3 and 5, while choice 1 also leaves out the cancelled 5. The deleted 4
            // appears in neither.
            foreach (var (choice, adults) in new[] { (0, new[] { 2, 3, 5 }), (1, new[] { 2, 3 }) })
            {
                var report = Preview(day, f => TestSession.Find<RadioGroup>(f, "radioGroup1").SelectedIndex = choice);
                Assert.Equal(adults, ((IList)report.DataSource).Cast<BelteTix.Data.TourDateReport>().Select(r => r.TAdult).OrderBy(a => a));
            }
        }

        [Fact]
        public void AfterACancelledOnlyRunTheNextRunWithAllListsEveryTicketAgain()
        {
            var day = DateTime.Today.AddDays(2);
            TourData.TicketsWithACancelAndADelete(day);

            var report = Preview(day, f =>
            {
                var choice = TestSession.Find<RadioGroup>(f, "radioGroup1");
                // Choice 2 is previewed first, then the choice goes back to 0 and Preview clicks
                // again. The second report must again list 2, 3 and 5, so the earlier run's filter
                // does not carry over.
                choice.SelectedIndex = 2;
                ReportScreen.Previewed(() => ReportScreen.Click(f, "barButtonItem3"));
                choice.SelectedIndex = 0;
            });
            Assert.Equal(new[] { 2, 3, 5 }, ((IList)report.DataSource).Cast<BelteTix.Data.TourDateReport>().Select(r => r.TAdult).OrderBy(a => a));
        }

        [Fact]
        public void TheGroupedReportListsTheTourDatesOfThePeriod()
        {
            var tour = TourData.Tour();
            var day = DateTime.Today.AddDays(2);
            var date = TourData.Date(tour, day);
            TourData.Ticket(date, 3, 1);
            TourData.Ticket(date, 2);
            TourData.Date(tour, day.AddDays(10));

            var report = Preview(day, f => TestSession.Find<CheckEdit>(f, "checkEdit1").Checked = true);

            Assert.IsType<_002_TourGeneralReport3>(report);
            // The grouped report prints the day as dd.MM.yyyy in the first cell of one of its
            // lines.
            Assert.Contains(ReportScreen.Lines(report), l => l.Length > 0 && l[0] == day.ToString("dd.MM.yyyy"));
            var row = Assert.Single(((IList)report.DataSource).Cast<BelteTix.Data.TourDateReportGroup>());
            // The single group row sums 3 + 2 adults and 1 child, and has the capacity of 40 that
            // TourData.Date stores.
            Assert.Equal((5, 1, 40), (row.Adult, row.Child, row.Capacity));
        }
    }
}
