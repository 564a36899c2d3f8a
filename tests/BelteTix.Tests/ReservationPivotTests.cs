/*
 * Opens the reservation pivot report as a modal form over transfers stored through rClient and
 * checks its listing, its flight filter and its saved layouts. The constructor starts ReportScreen
 * and the progress worker before each test. The first test stores arrivals at two hotels, filters
 * by one day and one hotel, and reads the exported pivot back with ClosedXML before narrowing to a
 * single flight. The second test saves a new layout and reads it back from the pivot report list.
 */
using System;
using System.IO;
using System.Linq;
using BelteTix.Data;
using BelteTix.Reports;
using ClosedXML.Excel;
using DevExpress.XtraEditors;
using DevExpress.XtraPivotGrid;
using Xunit;

namespace BelteTix.Tests
{
    /// <summary>ReservationPivot: the transfers of the days in a pivot (by day and hotel, head counts summed) and its
    /// saved layouts, opened as MainForm's ribbon item opens it.</summary>
    public class ReservationPivotTests
    {
        public ReservationPivotTests() { ReportScreen.Start(); ProgressWorker.Start(); }

        [Fact]
        public void ThePivotSumsTheArrivalsOfTheDaysByHotel()
        {
            var lara = ReportData.Hotel("Lara Palace");
            var day = DateTime.Today.AddDays(2);
            var flight = (int)BelteTixMain.rClient.UpdateFlight(new Flight { FlightCode = "XQ 100", RoundTrip = 0 }).RecId;
            // Two Lara arrivals fall on day (2+1 on the flight, 3+0 with FlightId 0) and one falls
            // four days later, outside the one-day range, so the listing holds 2 rows and sums 5
            // adults and 1 child.
            foreach (var (adult, child, on, by) in new[] { (2, 1, day, flight), (3, 0, day, 0), (5, 0, day.AddDays(4), 0) })
                BelteTixMain.rClient.UpdateTransferInfo(new TransferInfo { HotelId = lara.RecId, FlightDate = on, TransferDate = on, TransferType = 1, Adult = adult, Child = child, FlightId = by });
            // Kemer Beach arrives on the same day but is left out by the hotel filter.
            BelteTixMain.rClient.UpdateTransferInfo(new TransferInfo { HotelId = ReportData.Hotel("Kemer Beach").RecId, FlightDate = day, TransferDate = day, TransferType = 1, Adult = 9 });

            ReportData.Modal(new ReservationPivot(), f =>
            {
                // the arrival flights offered to choose from
                Assert.Equal(new[] { "XQ 100" }, ReportScreen.Field<System.Windows.Forms.BindingSource>(f, "FlightArrSource").Cast<FlightInfo>().Select(x => x.FlightCode));
                TestSession.Find<DateEdit>(f, "dtTransferBegin").DateTime = day;
                TestSession.Find<DateEdit>(f, "dtTransferEnd").DateTime = day;
                TestSession.Find<SearchLookUpEdit>(f, "OtelsearchLookUpEdit1").EditValue = lara.RecId;
                TestSession.Find<SimpleButton>(f, "simpleButton1").PerformClick();

                Assert.Equal(2, f.TransferInfoList.Count);
                var pivot = TestSession.Find<PivotGridControl>(f, "pivotGridControl1");
                // The pivot is exported to xlsx in memory and the stream rewound, so ClosedXML
                // reads the workbook from its start.
                var stream = new MemoryStream();
                pivot.ExportToXlsx(stream);
                stream.Position = 0;
                using (var book = new XLWorkbook(stream))
                {
                    var lines = book.Worksheet(1).RowsUsed().Select(r => r.CellsUsed().Select(c => c.GetFormattedString()).ToArray()).ToList();
                    // A row carrying the hotel name together with 5 and 1 shows the two day's
                    // arrivals summed (2+3 adults, 1 child).
                    Assert.Contains(lines, l => l.Contains("Lara Palace") && l.Contains("5") && l.Contains("1"));
                }
                // of the chosen flight only (once the first listing's progress is over)
                TestSession.Pump(() => !BelteTixMain.progresWorker.IsBusy);
                // Checking the flight's id as text leaves only the transfer on XQ 100, the one
                // with 2 adults.
                TestSession.Find<CheckedComboBoxEdit>(f, "checkedComboBoxEdit1").EditValue = flight.ToString();
                TestSession.Find<SimpleButton>(f, "simpleButton1").PerformClick();
                Assert.Equal(2, Assert.Single(f.TransferInfoList).Adult);
            });
        }

        [Fact]
        public void ANewLayoutIsSavedUnderItsCodeForThePivot()
        {
            var shown = ReportData.Modal(new ReservationPivot(), f =>
            {
                // Opens the new-layout entry, fills code and remark and saves; the Yes passed to
                // Modal answers the question this raises.
                ReportScreen.Click(f, "barButtonItem13");
                TestSession.Find<TextEdit>(f, "codeTextEdit").Text = "GUNLUK";
                TestSession.Find<TextEdit>(f, "remarkTextEdit").Text = "Günlük transferler";
                TestSession.Find<SimpleButton>(f, "simpleButton3").PerformClick();
            }, System.Windows.Forms.DialogResult.Yes);

            var saved = Assert.Single(BelteTixMain.rClient.GetPivotReportList().Where(p => p.Category == 33));
            Assert.Equal(("GUNLUK", "Günlük transferler"), (saved.Code, saved.Remark));
            // The stored XmlData must name TransferDate, showing the layout saved is the pivot's
            // own field layout.
            Assert.Contains("TransferDate", saved.XmlData);
        }
    }
}
