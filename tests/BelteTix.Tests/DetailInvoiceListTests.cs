using System;
using System.Collections;
using System.Linq;
using BelteTix.Data;
using BelteTix.Reports;
using DevExpress.XtraEditors;
using Xunit;

namespace BelteTix.Tests
{
    /// <summary>_038_DetailInvoiceList: the detailed invoice list of the stays checking in in the days, printed by
    /// _020_HotelIncomeFilter in category 38 as MainForm's ribbon item opens it.</summary>
    public class DetailInvoiceListTests
    {
        public DetailInvoiceListTests()
        {
            ReportScreen.Start();
            foreach (var code in new[] { "Code1", "Code2", "Code3" })
                BelteTixMain.codeCaptionList.Add(new CodeCaption { TableName = "Reservations", CodeName = code, Caption = code, CodeDefaults = new System.Collections.Generic.List<CodeDefault>() });
        }

        [Fact]
        public void TheDetailedInvoiceListShowsTheStaysCheckingInOnItsPivot()
        {
            var op = ReportData.Operator("Sun Tours");
            var day = DateTime.Today.AddDays(4);
            ReportData.Reservation(op, ReportData.Hotel("Lara Palace"), "V-100", day, 7, 2, 1);
            ReportData.Reservation(op, ReportData.Hotel("Kemer Beach"), "V-200", day.AddDays(3), 7, 2);

            DevExpress.XtraReports.UI.XtraReport report = null;
            ReportData.Modal(new _020_HotelIncomeFilter { kategori = 38 }, f =>
            {
                Assert.Equal("Detaylı Fatura Listesi", f.Text);
                TestSession.Find<DateEdit>(f, "ciBegdateEdit1").DateTime = day;
                TestSession.Find<DateEdit>(f, "ciEnddateEdit2").DateTime = day;
                TestSession.Find<DateEdit>(f, "RecBegdate").EditValue = null;
                TestSession.Find<DateEdit>(f, "RecEndDate").EditValue = null;
                report = ReportScreen.Previewed(() => ReportScreen.Click(f, "barButtonItem3"));
            });

            Assert.IsType<_038_DetailInvoiceList>(report);
            var row = Assert.Single(((IList)report.DataSource).Cast<DetailInvoice>());
            Assert.Equal("Lara Palace", row.HotelName);
            // the pivot prints the rows the report was given, not its empty design-time source
            var pivot = ReportScreen.Field<DevExpress.XtraReports.UI.XRPivotGrid>(report, "xrPivotGrid1");
            Assert.Same(report.DataSource, pivot.DataSource);
            Assert.Equal("Lara Palace", ReportScreen.Lines(report).Single(l => l.Contains("Lara Palace"))[0]);
            Assert.DoesNotContain(ReportScreen.Lines(report), l => l.Contains("Kemer Beach"));
        }
    }
}
