/*
 * Tests the detailed invoice list printed by _020_HotelIncomeFilter with kategori 38. Each test
 * seeds reservations, narrows the check-in range to a single day and clears both record-date
 * editors. It then clicks the bar item to preview (barButtonItem3), mail (barButtonItem6) or
 * export to Excel (barButtonItem8). The preview test checks the report's single row and its pivot.
 * The mail test checks the exact sequence of messages, and the export test reads back the new .xls
 * file with ClosedXML.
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
    /// <summary>_038_DetailInvoiceList: the detailed invoice list of the stays checking in in the days, printed by
    /// _020_HotelIncomeFilter in category 38 as MainForm's ribbon item opens it.</summary>
    public class DetailInvoiceListTests
    {
        /// <summary>
        /// Runs before every test: the report session is started, then the Reservations code
        /// captions are set.
        /// </summary>
        public DetailInvoiceListTests()
        {
            ReportScreen.Start();
            ReservationListTests.CodeCaptions("Reservations");
        }

        [Fact]
        public void TheDetailedInvoiceListShowsTheStaysCheckingInOnItsPivot()
        {
            var op = ReportData.Operator("Sun Tours");
            var day = DateTime.Today.AddDays(4);
            // A packet of type 1, used below as the early booking of one day price.
            var eb = new Packet { PacketType = 1, PacketName = "EB 10" };
            eb.RecId = BelteTixMain.rClient.UpdatePacket(eb).RecId;
            var eur = new Currency { CurencyCode = "EUR" };
            eur.RecId = BelteTixMain.rClient.UpdateCurrency(eur).RecId;
            // two nights priced by the contract, one by the early booking, on the sale side; one on the buy side
            ReportData.Reservation(op, ReportData.Hotel("Lara Palace"), "V-100", day, 3, 2, 1, more: d =>
            {
                d.SaleCurrencyId = eur.RecId;
                // Three sale-side days: two at 100 with extra 5 under the contract (packet 0), and
                // one at 80 under the early booking. That gives Accommodation 200, EarlyBooking 80
                // and Extra 10. The buy-side 70 is left out of these sale figures.
                d.ResDailyDetails = new[] { (0, 100.0, 5), (0, 100.0, 5), (eb.RecId, 80.0, 0) }
                    .Select(x => new ResDailyDetail { BuySale = 1, PacketId = x.Item1, Amount = x.Item2, Extra = x.Item3 })
                    .Append(new ResDailyDetail { BuySale = 0, Amount = 70 }).ToList();
            });
            // This stay checks in three days later, outside the one-day range, so it must not
            // appear.
            ReportData.Reservation(op, ReportData.Hotel("Kemer Beach"), "V-200", day.AddDays(3), 7, 2);

            DevExpress.XtraReports.UI.XtraReport report = null;
            ReportData.Modal(new _020_HotelIncomeFilter { kategori = 38 }, f =>
            {
                Assert.Equal("Detaylı Fatura Listesi", f.Text);
                TestSession.Find<DateEdit>(f, "ciBegdateEdit1").DateTime = day;
                TestSession.Find<DateEdit>(f, "ciEnddateEdit2").DateTime = day;
                // With both record-date limits cleared, only the check-in range filters the stays.
                TestSession.Find<DateEdit>(f, "RecBegdate").EditValue = null;
                TestSession.Find<DateEdit>(f, "RecEndDate").EditValue = null;
                TestSession.Find<DevExpress.XtraEditors.RadioGroup>(f, "radioGroup1").SelectedIndex = 1;
                report = ReportScreen.Previewed(() => ReportScreen.Click(f, "barButtonItem3"));
            });

            Assert.IsType<_038_DetailInvoiceList>(report);
            var row = Assert.Single(((IList)report.DataSource).Cast<DetailInvoice>());
            Assert.Equal(("Lara Palace", "EUR", 200.0, 80.0, 10.0), (row.HotelName, row.CurencyCode, row.Accommodation, row.EarlyBooking, row.Extra));
            // the pivot prints the rows the report was given, not its empty design-time source
            var pivot = ReportScreen.Field<DevExpress.XtraReports.UI.XRPivotGrid>(report, "xrPivotGrid1");
            // The pivot is bound to the very rows the report was given.
            Assert.Same(report.DataSource, pivot.DataSource);
            // The amount is formatted with "n2" in the current culture, as the pivot prints it.
            Assert.Contains(200.0.ToString("n2"), ReportScreen.Lines(report).Single(l => l.Contains("Lara Palace")));
            Assert.DoesNotContain(ReportScreen.Lines(report), l => l.Contains("Kemer Beach"));
        }

        [Fact]
        public void MailingTheListWarnsOfAHotelWithoutAnAddressAndSendsNothingToIt()
        {
            var day = DateTime.Today.AddDays(4);
            ReportData.Reservation(ReportData.Operator("Sun Tours"), ReportData.Hotel("Lara Palace"), "V-100", day, 7, 2);

            // the hotels are not shown before sending (No)
            var shown = ReportData.Modal(new _020_HotelIncomeFilter { kategori = 38 }, f =>
            {
                TestSession.Find<DateEdit>(f, "ciBegdateEdit1").DateTime = day;
                TestSession.Find<DateEdit>(f, "ciEnddateEdit2").DateTime = day;
                TestSession.Find<DateEdit>(f, "RecBegdate").EditValue = null;
                TestSession.Find<DateEdit>(f, "RecEndDate").EditValue = null;
                ReportScreen.Click(f, "barButtonItem6");
            }, System.Windows.Forms.DialogResult.No);

            // Three messages in order: the question answered No, the missing-address warning
            // naming the hotel, and the completion notice.
            Assert.Equal(new[] { "Göndermeden Önce Otelleri Göster", "Email Adresi Bulunamadı\r\nLara Palace", "İşlem Tamamlandı" }, shown);
        }

        [Fact]
        public void TheListExportedToExcelHoldsEachStaysFigures()
        {
            var day = DateTime.Today.AddDays(4);
            ReportData.Reservation(ReportData.Operator("Sun Tours"), ReportData.Hotel("Lara Palace"), "V-100", day, 7, 2, cost: 640);

            // A snapshot of the temp folder's .xls files, so the export is found as the single new
            // file.
            var before = System.IO.Directory.GetFiles(System.IO.Path.GetTempPath(), "*.xls").ToList();
            ReportData.Modal(new _020_HotelIncomeFilter { kategori = 38 }, f =>
            {
                TestSession.Find<DateEdit>(f, "ciBegdateEdit1").DateTime = day;
                TestSession.Find<DateEdit>(f, "ciEnddateEdit2").DateTime = day;
                TestSession.Find<DateEdit>(f, "RecBegdate").EditValue = null;
                TestSession.Find<DateEdit>(f, "RecEndDate").EditValue = null;
                ReportScreen.Click(f, "barButtonItem8");
            });

            // the buy side's accommodation: the stay's own buy amount, as it has no day prices
            var file = Assert.Single(System.IO.Directory.GetFiles(System.IO.Path.GetTempPath(), "*.xls").Except(before));
            using (var stream = System.IO.File.OpenRead(file))
            using (var book = new ClosedXML.Excel.XLWorkbook(stream))
            {
                var sheet = book.Worksheet(1);
                // Finds the column by its header text in row 1, then reads the first data row, row
                // 2.
                string Cell(string column) => sheet.Cell(2, sheet.Row(1).CellsUsed().First(c => c.GetString() == column).Address.ColumnNumber).GetString();
                // 640 is the stay's own buy amount, passed in as cost.
                Assert.Equal(("Lara Palace", "640"), (Cell("Hotel Name"), Cell("Accommodation")));
            }
            // the export is named by the second: another export of this second must find it new
            System.IO.File.Delete(file);
        }
    }
}
