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
        public CustomerPerformListTests() { ReportScreen.Start(); }

        static Guide Guide(string code, string name)
        {
            var g = new Guide { GuideCode = code, GuideName = name };
            g.RecId = (int)BelteTixMain.rClient.UpdateGuide(g).RecId;
            BelteTixMain.guideList = BelteTixMain.rClient.GetGuideList();
            return g;
        }

        [Fact]
        public void TheGuidePerformanceSumsThePaxEachGuideSold()
        {
            var guide = Guide("AYS", "Ayşe");
            var date = TourData.Date(TourData.Tour(), DateTime.Today.AddDays(3));
            var today = DateTime.Today;
            foreach (var (adult, child, sold) in new[] { (2, 1, today), (3, 0, today), (4, 0, today.AddDays(-5)) })
            {
                var t = new Ticket { TourDate = date.RecId, Adult = adult, Child = child, Guide = guide.RecId, SalesDate = sold, State = State.Added };
                BelteTixMain.rClient.UpdateTicket(t, false, false, false, false, false);
            }

            DevExpress.XtraReports.UI.XtraReport report = null;
            ReportData.Modal(new _007_CustomerPerformList(), f =>
            {
                Assert.Equal("Rehber Performans", f.Text);
                report = ReportScreen.Previewed(() => ReportScreen.Click(f, "barButtonItem5"));
            });

            var perf = Assert.IsType<_007_GuidePerfomReport>(report);
            var row = Assert.Single(((System.Collections.IList)report.DataSource).Cast<GuidePerform>());
            Assert.Equal("Ayşe", row.GuideName);
            Assert.Equal(6, row.STotal);
            Assert.Equal(DateTime.Today.ToShortDateString() + "-" + DateTime.Today.ToShortDateString(), perf.TourxrTableCell46.Text);
        }

        [Fact]
        public void TheFlightPerformanceWithNoTicketsSoldSaysSoAndShowsNoReport()
        {
            var before = System.Windows.Forms.Application.OpenForms.Count;
            var shown = ReportData.Modal(new _007_CustomerPerformList(), f =>
            {
                ReportScreen.Field<DevExpress.XtraBars.BarEditItem>(f, "barEditItem1").EditValue = 2;
                ReportScreen.Click(f, "barButtonItem5");
                Assert.DoesNotContain(System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>(), w => w.GetType().Name == "ReportPreviewForm");
            });

            Assert.Equal(new[] { "Kriterlere Uygun Kayıt Bulunamadı" }, shown);
        }
    }
}
