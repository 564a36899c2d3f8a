using System;
using System.Collections;
using System.Linq;
using BelteTix.Data;
using BelteTix.Reports;
using DevExpress.XtraEditors;
using Xunit;

namespace BelteTix.Tests
{
    /// <summary>_008_GuideTourSellingReport: the guides' tour sales of a tour period, opened as MainForm's
    /// ribbon item opens it.</summary>
    public class GuideTourSellingReportTests
    {
        public GuideTourSellingReportTests() { ReportScreen.Start(); }

        [Fact]
        public void TheListShowsTheTicketsOfThePeriodWithThePeriodAndTotals()
        {
            var tour = TourData.Tour();
            var day = DateTime.Today.AddDays(5);
            var date = TourData.Date(tour, day);
            TourData.Ticket(date, 3, 2);
            TourData.Ticket(date, 4);
            TourData.Ticket(TourData.Date(tour, day.AddDays(9)), 6);

            DevExpress.XtraReports.UI.XtraReport report = null;
            ReportData.Modal(new _008_GuideTourSellingReport(), f =>
            {
                TestSession.Find<DateEdit>(f, "TourDateBegin").DateTime = day;
                TestSession.Find<DateEdit>(f, "TourDateEnd").DateTime = day;
                report = ReportScreen.Previewed(() => ReportScreen.Click(f, "barButtonItem5"));
            });

            var list = (_008_TourGuideSellingReportList)report;
            Assert.Equal(2, ((IList)list.DataSource).Count);
            Assert.Equal(day.ToShortDateString(), list.taribas.Text);
            Assert.Equal(day.ToShortDateString(), list.tarihbit.Text);
            Assert.Equal(new[] { "Pamukkale", "Pamukkale" }, ((IList)list.DataSource).Cast<TourGuideSell>().Select(r => r.TourName));
            // the total row: 7 adults, 2 children
            Assert.Contains(ReportScreen.Lines(report), l => l.Length >= 2 && l[0] == "7" && l[1] == "2");
        }
    }
}
