/*
 * Checks the tour sales list form, which opens the summed sales report or, with kategori 40, the
 * per-ticket quotation report. Each test stores tickets on a day three days ahead, sets that day
 * as both ends of the tour date range and clicks the preview button. It then checks the previewed
 * report's type, text lines or data source rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BelteTix.Data;
using BelteTix.Reports;
using DevExpress.XtraEditors;
using DevExpress.XtraReports.UI;
using Xunit;

namespace BelteTix.Tests
{
    /// <summary>_004_TourSellingReportFilter: the tour sales list (and, as category 40, the quotation
    /// report) of the tickets sold for the tour dates, opened as MainForm's ribbon items open it.</summary>
    public class TourSellingReportFilterTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so ReportScreen.Start runs before every test.
        /// </summary>
        public TourSellingReportFilterTests() { ReportScreen.Start(); }

        /// <summary>Opens the filter as its ribbon item does, asks for the tour dates of the day (and what set chooses)
        /// and answers the report it previews.</summary>
        static XtraReport Preview(_004_TourSellingReportFilter filter, DateTime day, Action<_004_TourSellingReportFilter> set = null)
        {
            XtraReport report = null;
            ReportData.Modal(filter, f =>
            {
                TestSession.Find<DateEdit>(f, "TourDateBegin").DateTime = day;
                TestSession.Find<DateEdit>(f, "TourDateEnd").DateTime = day;
                set?.Invoke(f);
                report = ReportScreen.Previewed(() => ReportScreen.Click(f, "barButtonItem5"));
            });
            return report;
        }

        [Fact]
        public void TheSalesListSumsTheTicketsOfTheTourDates()
        {
            var tour = TourData.Tour();
            var day = DateTime.Today.AddDays(3);
            var date = TourData.Date(tour, day);
            // 50 collected on the first ticket (a deleted collection is none)
            TourData.Ticket(date, 3, 1, more: t => t.Collects = new List<CollectPayment> { new CollectPayment { Amount = 50 }, new CollectPayment { Amount = 20, Deleted = 1 } });
            TourData.Ticket(date, 2);
            // This 7-adult ticket is ten days later, outside the range, and must not reach the
            // totals.
            TourData.Ticket(TourData.Date(tour, day.AddDays(10)), 7);

            var report = Preview(new _004_TourSellingReportFilter(), day, f =>
            {
                Assert.Equal("Tur Satış Listesi", f.Text);
                TestSession.Find<CheckEdit>(f, "LogocheckEdit1").Checked = true;
            });

            Assert.IsType<_004_TourSellingReport>(report);
            var lines = ReportScreen.Lines(report);
            Assert.Contains(lines, l => l.Contains("Tur Satış Raporu"));
            Assert.Contains(new[] { "Tur Tarihi: " + day.ToShortDateString() + " - " + day.ToShortDateString() }, lines);
            // summed per tour (not detailed): one row of the tour with 5 adults and 1 child and its collection, and the totals
            Assert.Contains(lines, l => l.Length > 3 && l[0] == "Pamukkale" && l[1] == "5" && l[2] == "1" && l.Contains("50"));
            Assert.Contains(lines, l => l.Length > 2 && l[0] == "5" && l[1] == "1");
        }

        [Fact]
        public void TheSalesListWithoutTheLogoStillShowsTheTourDates()
        {
            var day = DateTime.Today.AddDays(3);
            TourData.Ticket(TourData.Date(TourData.Tour(), day), 2);

            var report = Preview(new _004_TourSellingReportFilter(), day, f => TestSession.Find<CheckEdit>(f, "LogocheckEdit1").Checked = false);

            Assert.Contains(new[] { "Tur Tarihi: " + day.ToShortDateString() + " - " + day.ToShortDateString() }, ReportScreen.Lines(report));
        }

        [Fact]
        public void TheCancelChoiceListsAllTheUncancelledOrOnlyTheCancelledTicketsAndNeverADeletedOne()
        {
            var day = DateTime.Today.AddDays(3);
            TourData.TicketsWithACancelAndADelete(day);

            // Choice 0 lists the tickets with 2, 3 and 5 adults, choice 1 lists only 2 and 3, and
            // choice 2 lists only 5. The deleted ticket shows in none of them.
            foreach (var (choice, adults) in new[] { (0, new[] { 2, 3, 5 }), (1, new[] { 2, 3 }), (2, new[] { 5 }) })
            {
                var report = Preview(new _004_TourSellingReportFilter(), day, f =>
                {
                    TestSession.Find<CheckEdit>(f, "checkEdit1").Checked = true;
                    TestSession.Find<RadioGroup>(f, "radioGroup1").SelectedIndex = choice;
                });
                // The adults are sorted before comparing, so row order does not matter.
                Assert.Equal(adults, ((System.Collections.IList)report.DataSource).Cast<BelteTix.Data.TourGuideSell>().Select(r => r.Adult).OrderBy(a => a));
            }
        }

        [Fact]
        public void TheQuotationReportListsEachTicket()
        {
            var tour = TourData.Tour();
            var day = DateTime.Today.AddDays(3);
            var date = TourData.Date(tour, day);
            TourData.Ticket(date, 3, 1);
            TourData.Ticket(date, 2);

            // kategori is set before the form opens, because it decides both the title and which
            // report is previewed.
            var report = Preview(new _004_TourSellingReportFilter { kategori = 40 }, day, f => Assert.Equal("Tur Kotasyon Raporu", f.Text));

            Assert.IsType<_040_TourCotasyonReport>(report);
            // Unlike the sales list, the quotation report keeps one row per ticket, so two tickets
            // give two rows.
            Assert.Equal(2, ((System.Collections.IList)report.DataSource).Count);
            Assert.Contains(ReportScreen.Lines(report), l => l.Length >= 2 && l[0] == "5" && l[1] == "1");
        }
    }
}
