/*
 * Checks the daily tour program form by seeding tour dates and operation vehicles, setting the
 * form's date editors, clicking its bar items and reading the output. Operation stores an
 * operation vehicle for a tour date and copies the returned RecId back onto it, so later updates
 * and ticket links point at the stored row. ReportData.Modal opens the form and runs the given
 * actions while it is shown, and ReportScreen.Previewed captures the report that a click previews.
 * The Excel tests read the exported workbook with ClosedXML, either from the temp folder or
 * through ReportScreen.Excel. Because xUnit builds a new instance for each test, the constructor
 * runs ReportScreen.Start before every test.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using BelteTix.Data;
using BelteTix.Reports;
using DevExpress.XtraEditors;
using Xunit;

namespace BelteTix.Tests
{
    /// <summary>_005_TourReportDaily: the daily tour program (the tour operations of the days) and its excursion
    /// program, opened as MainForm's ribbon item opens it.</summary>
    public class TourReportDailyTests
    {
        public TourReportDailyTests() { ReportScreen.Start(); }

        static TourVehicle Operation(TourDate date, string code, int adult)
        {
            var v = new TourVehicle { TourDateId = date.RecId, OperationCode = code, OperationDate = date.TourDate1, Adult = adult, State = State.Added };
            // The cast keeps the RecId as an int, and the vehicle is returned with it so that
            // callers can update the same row.
            v.RecId = (int)BelteTixMain.rClient.UpdateOperationVehicle(v).RecId;
            return v;
        }

        [Fact]
        public void TheDailyProgramListsTheOperationsOfTheDays()
        {
            var tour = TourData.Tour();
            var day = DateTime.Today.AddDays(1);
            var date = TourData.Date(tour, day);
            var op1 = Operation(date, "OP-1", 12);
            // An operation five days later falls outside the one-day period, so the report must
            // leave it out.
            Operation(TourData.Date(tour, day.AddDays(5)), "OP-2", 7);
            var guide = TourData.Guide("AY", "Ayse");
            op1.GuideId = guide.RecId;
            // The guide is set after the first store, so the operation is updated again to save
            // it.
            BelteTixMain.rClient.UpdateOperationVehicle(op1);
            // the tickets placed on the operation count, not its own figure
            BelteTixMain.rClient.UpdateTourVehicleTicketList(new[] { TourData.Ticket(date, 3, 1), TourData.Ticket(date, 2) }
                .Select(t => new TourVehicleTicket { TourVehicle = op1.RecId, TicketId = t.RecId }).ToList(), null, 0);

            DevExpress.XtraReports.UI.XtraReport report = null;
            ReportData.Modal(new _005_TourReportDaily(), f =>
            {
                // The form's caption confirms that the daily program form was opened.
                Assert.Equal("Günlük Tur Programı", f.Text);
                TestSession.Find<DateEdit>(f, "BegindateDateEdit").DateTime = day;
                TestSession.Find<DateEdit>(f, "EnddateEdit1").DateTime = day;
                report = ReportScreen.Previewed(() => ReportScreen.Click(f, "barButtonItem8"));
            });

            Assert.IsType<_005_TourReportDailyReport>(report);
            var row = Assert.Single(((IList)report.DataSource).Cast<ReportDailyTour>());
            // Adult is 3 + 2 = 5 from the linked tickets, not the operation's own 12, and the one
            // child comes from the first ticket.
            Assert.Equal(("OP-1", "Ayse", 5, 1), (row.OperationCode, row.Guides, row.Adult, row.Child));
            Assert.Contains(ReportScreen.Lines(report), l => l.Contains("OP-1") && l.Contains("Ayse") && l.Contains("5"));
        }

        [Fact]
        public void TheExcursionProgramNumbersTheOperationsOfTheDays()
        {
            var tour = TourData.Tour();
            var day = DateTime.Today.AddDays(1);
            var date = TourData.Date(tour, day);
            // Two operations on the same day are expected to be numbered 1 and 2 in SIRA.
            Operation(date, "OP-1", 12);
            var op2 = Operation(date, "OP-2", 5);
            var sun = ReportData.Operator("Sun Tours");
            // This ticket is given the operator and linked to the second operation only.
            var ticket = TourData.Ticket(date, 4, 2);
            ticket.Operator = sun.RecId;
            BelteTixMain.rClient.UpdateTicket(ticket, false, false, false, false, false);
            BelteTixMain.rClient.UpdateTourVehicleTicketList(new List<TourVehicleTicket> { new TourVehicleTicket { TourVehicle = op2.RecId, TicketId = ticket.RecId } }, null, 0);

            DevExpress.XtraReports.UI.XtraReport report = null;
            ReportData.Modal(new _005_TourReportDaily(), f =>
            {
                TestSession.Find<DateEdit>(f, "BegindateDateEdit").DateTime = day;
                TestSession.Find<DateEdit>(f, "EnddateEdit1").DateTime = day;
                report = ReportScreen.Previewed(() => ReportScreen.Click(f, "barButtonItem3"));
                Assert.Equal(new[] { 1, 2 }, ((IList)report.DataSource).Cast<ReportExcursionProgram>().Select(r => r.SIRA));
                // of the operator's tickets: only the operation carrying one, with their pax
                TestSession.Find<GridLookUpEdit>(f, "OperatorgridLookUpEdit1").EditValue = sun.RecId;
                report = ReportScreen.Previewed(() => ReportScreen.Click(f, "barButtonItem3"));
            });

            // With an operator chosen, the preview becomes the _009_TourExcursionProgramExcel
            // report. Its single row is OP-2, numbered 1 again, carrying that ticket's pax.
            Assert.IsType<_009_TourExcursionProgramExcel>(report);
            var row = Assert.Single(((IList)report.DataSource).Cast<ReportExcursionProgram>());
            Assert.Equal(("OP-2", 1, 4, 2), (row.OperationCode, row.SIRA, row.Adult, row.Child));
        }

        [Fact]
        public void TheExcursionProgramExcelWritesEachOperationsDayTimeTourVehicleGuideAndCost()
        {
            var day = DateTime.Today.AddDays(1);
            var date = TourData.Date(TourData.Tour("PAM", "Pamukkale"), day);
            var rc = BelteTixMain.rClient;
            var op = Operation(date, "OP-1", 12);
            (op.GuideId, op.VehicleId, op.MeetingPlaceId) = (TourData.Guide("AY", "Ayse").RecId, rc.UpdateVehicle(new Vehicle { Code = "V1", Plate = "07 ABC 01" }).RecId, rc.UpdateMeetingPlace(new MeetingPlace { Remark = "Otel önü" }).RecId);
            (op.StartTime, op.GroupCode, op.Remark, op.Cost, op.CostCurrencyId) = (day.AddHours(8.5), "G1", "Öğle yemeği dahil", 150, TourData.Euro().RecId);
            (op.RouteId, op.VehicleType) = (rc.UpdateRoutePlanning(new RoutePlanning { Code = "ANT-PAM" }).RecId, rc.UpdateVehicleType(new VehicleType { VehicleCode = "MIDI" }).RecId);
            rc.UpdateOperationVehicle(op);
            var sun = ReportData.Operator("Sun Tours");
            rc.UpdateTourVehicleTicketList(new List<TourVehicleTicket> { new TourVehicleTicket { TourVehicle = op.RecId, TicketId = TourData.Ticket(date, 3, more: t => t.Operator = sun.RecId).RecId } }, null, 0);

            // Taking the temp folder's xls files before the click lets the new export be found by
            // difference.
            var before = System.IO.Directory.GetFiles(System.IO.Path.GetTempPath(), "*.xls").ToList();
            ReportData.Modal(new _005_TourReportDaily(), f =>
            {
                TestSession.Find<DateEdit>(f, "BegindateDateEdit").DateTime = day;
                TestSession.Find<DateEdit>(f, "EnddateEdit1").DateTime = day;
                // the cost columns, and the operator's
                TestSession.Find<CheckEdit>(f, "checkEdit1").Checked = true;
                TestSession.Find<GridLookUpEdit>(f, "OperatorgridLookUpEdit1").EditValue = sun.RecId;
                ReportScreen.Click(f, "barButtonItem2");
            });

            // Exactly one new xls file must appear.
            var file = Assert.Single(System.IO.Directory.GetFiles(System.IO.Path.GetTempPath(), "*.xls").Except(before));
            using (var stream = System.IO.File.OpenRead(file))
            using (var book = new ClosedXML.Excel.XLWorkbook(stream))
            {
                var sheet = book.Worksheet(1);
                // Finds a column by its header text in row 1 and returns that column's cell in row
                // 2, the only operation.
                ClosedXML.Excel.IXLCell Cell(string column) => sheet.Cell(2, sheet.Row(1).CellsUsed().First(c => c.GetString() == column).Address.ColumnNumber);
                // The date is the tour day and the time is the start time set at day + 8.5 hours.
                Assert.Equal((day, day.AddHours(8.5)), (Cell("Tarih").GetDateTime(), Cell("Saat").GetDateTime()));
                // The values are compared in the given header order. Cost appears as the formatted
                // "150", followed by the euro code.
                Assert.Equal(new[] { "Pamukkale", "07 ABC 01", "Ayse", "Otel önü", "Öğle yemeği dahil", "G1", "SUN", "Sun Tours", "150", "EUR", "MIDI", "ANT-PAM" },
                    new[] { "Excursion", "Coach", "Guide", "Meeting", "Note", "GroupCode", "OperatorCode", "OperatorName", "Cost", "CurencyCode", "vehicleType", "Guzergah" }.Select(c => Cell(c).GetFormattedString()));
            }
            // the export is named by the second: another export of this second must find it new
            System.IO.File.Delete(file);
        }

        [Fact]
        public void TheDailyProgramIsExportedToExcelWithThePaxOfItsOperations()
        {
            var date = TourData.Date(TourData.Tour(), DateTime.Today.AddDays(1));
            var op = Operation(date, "OP-1", 12);
            // This ticket, with 3 adults and 1 child, is the only one linked to the operation.
            BelteTixMain.rClient.UpdateTourVehicleTicketList(new List<TourVehicleTicket> { new TourVehicleTicket { TourVehicle = op.RecId, TicketId = TourData.Ticket(date, 3, 1).RecId } }, null, 0);

            ClosedXML.Excel.XLWorkbook book = null;
            ReportData.Modal(new _005_TourReportDaily(), f =>
            {
                TestSession.Find<DateEdit>(f, "BegindateDateEdit").DateTime = date.TourDate1.Value;
                TestSession.Find<DateEdit>(f, "EnddateEdit1").DateTime = date.TourDate1.Value;
                // ReportScreen.Excel returns the workbook that the click exports, which is
                // disposed below.
                book = ReportScreen.Excel(() => ReportScreen.Click(f, "barButtonItem12"));
            });

            using (book)
            {
                var sheet = book.Worksheet(1);
                // Two used rows means one header row and one operation.
                Assert.Equal(2, sheet.RowsUsed().Count());
                string Cell(string column) => sheet.Cell(2, sheet.Row(1).CellsUsed().First(c => c.GetString() == column).Address.ColumnNumber).GetFormattedString();
                // The pax come from the linked ticket, 3 and 1, not from the operation's own 12.
                Assert.Equal(("OP-1", "3", "1"), (Cell("OperationCode"), Cell("Adult"), Cell("Child")));
            }
        }
    }
}
