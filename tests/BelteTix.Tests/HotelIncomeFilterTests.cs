/*
 * Opens the hotel income filter screen as a modal form, sets its check-in range to one day,
 * empties its record-date edits and clicks barButtonItem3 to preview. The report's type, rows and
 * printed lines are then checked. The filter's kategori value, set before the form opens, decides
 * which title the screen shows and which report the click produces, as the two tests show.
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
    /// <summary>_020_HotelIncomeFilter: the hotel arrivals list of the stays checking in in the days, opened as
    /// MainForm's ribbon item opens it (the reservations' code captions as the code-list screen leaves them).</summary>
    public class HotelIncomeFilterTests
    {
        /// <summary>
        /// xUnit builds a new instance per test, so ReportScreen.Start and the reservation code
        /// captions are set up again before every test.
        /// </summary>
        public HotelIncomeFilterTests()
        {
            ReportScreen.Start();
            ReservationListTests.CodeCaptions("Reservations");
        }

        [Fact]
        public void TheArrivalsListShowsTheStaysCheckingInByHotelWithTheChosenColumns()
        {
            var op = ReportData.Operator("Sun Tours");
            var lara = ReportData.Hotel("Lara Palace");
            var day = DateTime.Today.AddDays(4);
            ReportData.Reservation(op, lara, "V-100", day, 7, 2, 1, more: d => { d.ReservationType = 2; d.HtConfirme = 1; });
            // Only V-100 checks in on the chosen day; V-200 arrives three days later and falls
            // outside the one-day range.
            ReportData.Reservation(op, ReportData.Hotel("Kemer Beach"), "V-200", day.AddDays(3), 7, 2);

            DevExpress.XtraReports.UI.XtraReport report = null;
            ReportData.Modal(new _020_HotelIncomeFilter(), f =>
            {
                Assert.Equal("Otel Giriş Listesi", f.Text);
                TestSession.Find<DateEdit>(f, "ciBegdateEdit1").DateTime = day;
                TestSession.Find<DateEdit>(f, "ciEnddateEdit2").DateTime = day;
                // Both record-date edits are emptied, so the check-in dates are the only range
                // set.
                TestSession.Find<DateEdit>(f, "RecBegdate").EditValue = null;
                TestSession.Find<DateEdit>(f, "RecEndDate").EditValue = null;
                // The chosen column numbers skip 5, 6, 7 and 9; the header checks below expect one
                // of the report's header cells to be left blank.
                TestSession.Find<CheckedComboBoxEdit>(f, "checkedComboBoxEdit3").EditValue = "0, 1, 2, 3, 4, 8, 10";
                report = ReportScreen.Previewed(() => ReportScreen.Click(f, "barButtonItem3"));
            });

            var list = Assert.IsType<_020_HotelIncomeList>(report);
            var stay = Assert.Single(((IList)report.DataSource).Cast<HotelIncome>());
            // ReservationType 2 and HtConfirme 1 come out as text in the Tip and Confirme fields,
            // not as their numbers.
            Assert.Equal(("Lara Palace", "Sun Tours", "V-100", 7, "Değişiklik", "Evet"), (stay.HotelName, stay.OperatorName, stay.Voucher, stay.StayDay, stay.Tip, stay.Confirme));
            // the columns not chosen are blanked: room number (5) and on
            Assert.Equal("Voucher", list.xrTable1.Rows[0].Cells[1].Text);
            Assert.Equal("", list.xrTable1.Rows[0].Cells[4].Text);
        }

        [Fact]
        public void TheProformaListSumsTheBuyAndSaleOfTheStaysCheckingInByHotel()
        {
            var op = ReportData.Operator("Sun Tours");
            var lara = ReportData.Hotel("Lara Palace");
            var day = DateTime.Today.AddDays(4);
            ReportData.Reservation(op, lara, "V-100", day, 7, 2, 1, sale: 700, cost: 500);
            ReportData.Reservation(op, lara, "V-101", day, 3, 2, sale: 300, cost: 200);
            ReportData.Reservation(op, lara, "V-200", day.AddDays(3), 7, 2, sale: 999, cost: 999);

            DevExpress.XtraReports.UI.XtraReport report = null;
            // kategori 36, set in the initializer before the form opens, switches the title to the
            // proforma list and the preview to _036_ProformaListReport.
            ReportData.Modal(new _020_HotelIncomeFilter { kategori = 36 }, f =>
            {
                Assert.Equal("Otel Proforma Listesi", f.Text);
                TestSession.Find<DateEdit>(f, "ciBegdateEdit1").DateTime = day;
                TestSession.Find<DateEdit>(f, "ciEnddateEdit2").DateTime = day;
                TestSession.Find<DateEdit>(f, "RecBegdate").EditValue = null;
                TestSession.Find<DateEdit>(f, "RecEndDate").EditValue = null;
                report = ReportScreen.Previewed(() => ReportScreen.Click(f, "barButtonItem3"));
            });

            Assert.IsType<_036_ProformaListReport>(report);
            // V-200 is outside the range, so the totals line reads 2+2 = 4 adults, 1+0 = 1 child,
            // 500+200 = 700 buy and 700+300 = 1000 sale.
            Assert.Equal(new[] { "V-100", "V-101" }, ((IList)report.DataSource).Cast<ProformaObject>().Select(p => p.Voucher).OrderBy(v => v));
            // the hotel's totals: adults, children, buy and sale
            Assert.Contains(ReportScreen.Lines(report), l => l.SequenceEqual(new[] { "4", "1", "700", "1000" }));
        }
    }
}
