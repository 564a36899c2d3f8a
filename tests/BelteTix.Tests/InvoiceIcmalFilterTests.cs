/*
 * Fills the _023_InvoiceIcmalFilter form, previews the report and checks its rows, totals, side
 * label and heading text. A second test checks that operator or hotel detail cannot be combined
 * with grouping of the same kind. The constructor starts a fresh report session for each test.
 */
using System;
using System.Collections;
using System.Linq;
using BelteTix.Data;
using BelteTix.Reports;
using DevExpress.XtraEditors;
using Xunit;

namespace BelteTix.Tests
{
    /// <summary>_023_InvoiceIcmalFilter: the invoice summary of the reservations of a check-in period,
    /// opened as MainForm's ribbon item opens it.</summary>
    public class InvoiceIcmalFilterTests
    {
        public InvoiceIcmalFilterTests() { ReportScreen.Start(); }

        [Fact]
        public void TheSummaryListsTheStaysOfTheCheckinPeriodUnderTheChosenSide()
        {
            var op = ReportData.Operator("Sun Tours");
            var hotel = ReportData.Hotel("Lara Palace");
            // V1 gets four invoice lines, and BuySale is 1 only for the first three (700, 40, 25).
            // The fourth line, 480, is on the other side and must not appear in the sale summary.
            var day = new DateTime(2025, 6, 10);
            // V1 with its sale invoice lines (accommodation, a transfer and a hotel extra), V2 with none
            ReportData.Reservation(op, hotel, "V1", day, 7, 2, sale: 700, cost: 500, more: d => d.InvoiceCalcControls = new[] { (1, 700d), (2, 40d), (4, 25d), (1, 480d) }
                .Select((x, i) => new InvoiceCalcControl { BuySale = i < 3 ? 1 : 0, ServiceType = (byte)x.Item1, Amount = x.Item2 }).ToList());
            ReportData.Reservation(op, hotel, "V2", day.AddDays(2), 5, 2, sale: 450, cost: 300);
            // V3 arrives 40 days after the start, past the ten-day period, so the data source
            // holds only V1 and V2.
            ReportData.Reservation(op, hotel, "V3", day.AddDays(40), 5, 2);

            DevExpress.XtraReports.UI.XtraReport report = null;
            ReportData.Modal(new _023_InvoiceIcmalFilter(), f =>
            {
                TestSession.Find<DateEdit>(f, "ciBegdateEdit1").DateTime = day;
                TestSession.Find<DateEdit>(f, "ciEnddateEdit2").DateTime = day.AddDays(10);
                // Index 1 chooses the sale side, which the report labels in xrLabel2, checked
                // below.
                TestSession.Find<RadioGroup>(f, "radioGroup1").SelectedIndex = 1;
                TestSession.Find<MemoEdit>(f, "BasmemoEdit1").Text = "Haziran girişleri";
                report = ReportScreen.Previewed(() => ReportScreen.Click(f, "barButtonItem3"));
            });

            var list = (_023_InvoiceIcmalList)report;
            Assert.Equal(2, ((IList)list.DataSource).Count);
            // accommodation, packet, hotel extra, handling, transfer, tour packets; the totals under them
            Assert.Contains(new[] { "700", "0", "25", "0", "40", "0", "0" }, ReportScreen.Lines(report));
            Assert.Contains(new[] { "450", "0", "0", "0", "0", "0", "0" }, ReportScreen.Lines(report));
            // The total row adds both stays: 700 + 450 = 1150, while 25 and 40 come only from V1.
            Assert.Contains(new[] { "1150", "0", "25", "0", "40", "0", "0" }, ReportScreen.Lines(report));
            Assert.Equal("Satış", list.xrLabel2.Text);
            // The memo text is printed as a line of its own.
            Assert.Contains(ReportScreen.Lines(report), l => l.Length == 1 && l[0] == "Haziran girişleri");
        }

        [Fact]
        public void DetailAndGroupingOfTheSameKindCannotBeCombined()
        {
            var shown = ReportData.Modal(new _023_InvoiceIcmalFilter(), f =>
            {
                TestSession.Find<RadioGroup>(f, "radioGroup2").SelectedIndex = 0;
                TestSession.Find<RadioGroup>(f, "radioGroup4").SelectedIndex = 2;
                // Each conflicting pair is submitted in turn, and the test expects exactly one
                // refusal message per pair, in this order.
                ReportScreen.Click(f, "barButtonItem3");
                TestSession.Find<RadioGroup>(f, "radioGroup2").SelectedIndex = 1;
                TestSession.Find<RadioGroup>(f, "radioGroup4").SelectedIndex = 1;
                ReportScreen.Click(f, "barButtonItem3");
            });
            Assert.Equal(new[] { "Operatör Detaylı ve Operatör Gruplu seçimleri birlikte kullanılamaz", "Otel Detaylı ve Otel Gruplu seçimleri birlikte kullanılamaz" }, shown);
        }
    }
}
