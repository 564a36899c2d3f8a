using System;
using System.Collections;
using System.Linq;
using BelteTix.Data;
using BelteTix.Reports;
using DevExpress.XtraEditors;
using Xunit;

namespace BelteTix.Tests
{
    /// <summary>_055_CommissionReportFilter: the guides' commission rows of the sold tickets, with their
    /// totals by currency and type in a cross table, opened as MainForm's ribbon item opens it.</summary>
    public class CommissionReportFilterTests
    {
        public CommissionReportFilterTests() { ReportScreen.Start(); }

        static void Sell(TourDate date, int guide)
        {
            var t = new Ticket { TourDate = date.RecId, Adult = 2, Guide = guide, SalesDate = DateTime.Today, State = State.Added };
            BelteTixMain.rClient.UpdateTicket(t, false, false, false, false, false);
        }

        [Fact]
        public void TheReportListsACommissionRowAGuideWithTheTotalsTable()
        {
            var date = TourData.Date(TourData.Tour(), DateTime.Today.AddDays(2));
            Sell(date, 11);
            Sell(date, 11);
            Sell(date, 12);

            DevExpress.XtraReports.UI.XtraReport report = null;
            var shown = ReportData.Modal(new _055_CommissionReportFilter(), f =>
                report = ReportScreen.Previewed(() => ReportScreen.Click(f, "barButtonItem5")));

            Assert.Empty(shown);
            var rows = ((IList)report.DataSource).Cast<CommissionTotal>().ToList();
            Assert.Equal(2, rows.Count);
            var crossTab = ((_055_CommissionReport)report).xrCrossTab1;
            Assert.IsType<System.Collections.Generic.List<CommissionReportTotalsDto>>(crossTab.DataSource);
            Assert.Contains(ReportScreen.Lines(report), l => l.Contains("Döviz") && l.Contains("Tutar"));
        }

        [Fact]
        public void WithoutADateOrWithoutRowsNoReportIsShown()
        {
            var shown = ReportData.Modal(new _055_CommissionReportFilter(), f =>
            {
                TestSession.Find<DateEdit>(f, "SelDate1dateEdit6").EditValue = null;
                ReportScreen.Click(f, "barButtonItem5");
                TestSession.Find<DateEdit>(f, "SelDate1dateEdit6").DateTime = DateTime.Today;
                ReportScreen.Click(f, "barButtonItem5");
            });
            Assert.Equal(new[] { "Tur Tarihi ya da Satış Tarihi seçiniz", "Aradığınız kriterlere göre kayıt bulunamadı" }, shown);
        }
    }
}
