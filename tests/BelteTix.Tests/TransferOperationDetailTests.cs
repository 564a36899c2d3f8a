/*
 * Exercises TransferOperationDetail, the per-guest transfer list, against transfers stored through
 * the rClient service. Transfer seeds a transfer with its guests, Open grants the screen's right
 * and shows it, and each test sets the date pair and filters by control name, clicks simpleButton1
 * to search and reads the rows of bandedGridView1 as TransferOperationDetailObject. Dialogs.Answer
 * runs an action, answers message boxes with OK and returns their texts, so an empty result means
 * the step raised no message. The later tests select a guest row and use ribbon items to mark it
 * no-show or move it to another vehicle, then check the stored transfers and the vehicles' Adult
 * counts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BelteTix.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;
using static BelteTix.Tests.TestSession;

namespace BelteTix.Tests
{
    /// <summary>The transfer operation detail as MainForm opens it: the transfers of the arrival dates and
    /// operator picked are listed; a search without any date pair is refused.</summary>
    public class TransferOperationDetailTests
    {
        /// <summary>
        /// Stores one transfer with GD "G" and answers its id. With no guests a single guest named
        /// by the duty code is added; Adult is the guest count but at least 1. Guests get
        /// CustomerId and Sira 100, 101 and so on in order, so 101 is the second guest, which the
        /// tests below use to pick a row.
        /// </summary>
        static int Transfer(Operator op, DateTime day, string duty, int? job = null, params string[] guests)
            => BelteTixMain.rClient.UpdateTransferInfo(new TransferInfo { OperatorId = op.RecId, FlightDate = day, DutyCode = duty, GD = "G", TourVehicleId = job, Adult = Math.Max(1, guests.Length),
                CustomerDetail = (guests.Length == 0 ? new[] { duty } : guests).Select((g, i) => new TransferCustomers { CustomerId = 100 + i, Sira = 100 + i, FirstName = g, Titler = "Mr", ReservationDetailId = 7 }).ToList() }).RecId;

        static TransferOperationDetail Open()
        {
            // The right is granted before the form is built; Show raises the form's Load, and the
            // caller disposes the screen.
            TestSession.Grant("TransferOperationDetail");
            var screen = new TransferOperationDetail();
            screen.Show();
            return screen;
        }

        [Fact]
        public void The_transfers_of_the_arrival_dates_and_operator_are_listed()
        {
            TestSession.Start();
            var tui = ReportData.Operator("TUI");
            var fti = ReportData.Operator("FTI");
            // Only D1 has both the searched operator and a date inside the range; D2 has the other
            // operator and D3 lies four days after the range.
            Transfer(tui, new DateTime(2031, 7, 1), "D1");
            Transfer(fti, new DateTime(2031, 7, 1), "D2");
            Transfer(tui, new DateTime(2031, 7, 5), "D3");
            using (var screen = Open())
            {
                Field<DateEdit>(screen, "dateEdit1").EditValue = new DateTime(2031, 7, 1);
                Field<DateEdit>(screen, "dateEdit2").EditValue = new DateTime(2031, 7, 2);
                Field<LookUpEdit>(screen, "lookUpEdit1").EditValue = tui.RecId;
                // The dialog texts are collected; an empty list shows that the search passed its
                // date check.
                var shown = Dialogs.Answer(DialogResult.OK, () => Field<SimpleButton>(screen, "simpleButton1").PerformClick());

                Assert.Empty(shown);
                var view = Field<BandedGridView>(screen, "bandedGridView1");
                Assert.Equal(new[] { "D1" }, Enumerable.Range(0, view.RowCount).Select(i => ((TransferOperationDetailObject)view.GetRow(i)).DutyCode).ToArray());
            }
        }

        [Fact]
        public void Each_guest_is_listed_with_its_names_stay_and_its_arrival_and_departure_transfers_and_vehicles()
        {
            TestSession.Start();
            // The stay runs from the arrival day to the leaving day, so each guest line has source
            // (arrival) and target (departure) dates.
            var (day, leave) = (new DateTime(2026, 12, 27), new DateTime(2027, 1, 3));
            var (arrival, departure) = (TransferData.Flight("XQ100"), TransferData.Flight("XQ101"));
            var lara = ReportData.Hotel("Lara");
            TransferData.Travelling(ReportData.Operator("TUI"), lara, "V1", day, arrival, leave, departure, "Ada Kaya", "Eda Kaya");
            int job = TransferOperationListTests.ReadyJob(day, "VAN1");
            // Only the arrival transfer is put on the vehicle, so the departure vehicle id is
            // expected to stay null.
            TransferData.OnVehicle(job, day, 1);
            using (var screen = Open())
            {
                Field<DateEdit>(screen, "dateEdit1").EditValue = day;
                Field<DateEdit>(screen, "dateEdit2").EditValue = day;
                Assert.Empty(Dialogs.Answer(DialogResult.OK, () => Field<SimpleButton>(screen, "simpleButton1").PerformClick()));
                var view = Field<BandedGridView>(screen, "bandedGridView1");
                var lines = Enumerable.Range(0, view.RowCount).Select(i => (TransferOperationDetailObject)view.GetRow(i)).ToList();
                // Each guest has one line with the voucher and hotel of the stay; sorting makes
                // the check independent of grid order.
                Assert.Equal(new[] { ("Ada", "Kaya", "V1", lara.RecId), ("Eda", "Kaya", "V1", lara.RecId) }, lines.Select(l => (l.FirstName, l.LastName, l.Voucher, l.HotelId.GetValueOrDefault())).OrderBy(l => l));
                // Every line joins the arrival side (date, flight, hotel, vehicle job and its
                // operation code) with the departure side (date, flight, hotel), and
                // DepTourVehicleId stays null.
                Assert.All(lines, l => Assert.Equal((day, arrival.RecId, lara.RecId, job, "VAN1", leave, departure.RecId, lara.RecId, (int?)null),
                    (l.SrcTransferDate, l.SrcFlightId.GetValueOrDefault(), l.SrcHotelId.GetValueOrDefault(), l.TourVehicleId.GetValueOrDefault(), l.OperationCode, l.TrgTransferDate.GetValueOrDefault(), l.TrgFlightId.GetValueOrDefault(), l.TrgHotelId.GetValueOrDefault(), l.DepTourVehicleId)));
                // The grid shows the flight code, not the id, as the display text of the
                // SrcFlightId column.
                Assert.Equal("XQ100", view.GetRowCellDisplayText(0, "SrcFlightId"));
            }
        }

        [Fact]
        public void The_search_keeps_the_guests_of_the_name_and_the_no_show_mark_asked()
        {
            TestSession.Start();
            var day = new DateTime(2031, 7, 1);
            Transfer(ReportData.Operator("TUI"), day, "D1", null, "Ada", "Eda");
            // UpdateNoShow is called for id 100, the first guest; the combo filter below then
            // lists only that guest.
            BelteTixMain.rClient.UpdateNoShow(100, 1, false);
            using (var screen = Open())
            {
                Field<DateEdit>(screen, "dateEdit1").EditValue = day;
                Field<DateEdit>(screen, "dateEdit2").EditValue = day;
                var view = Field<BandedGridView>(screen, "bandedGridView1");
                // Each call searches again and answers the first names in grid order, so the
                // filters set just before it take effect.
                string[] Listed()
                {
                    Dialogs.Answer(DialogResult.OK, () => Field<SimpleButton>(screen, "simpleButton1").PerformClick());
                    return Enumerable.Range(0, view.RowCount).Select(i => ((TransferOperationDetailObject)view.GetRow(i)).FirstName).ToArray();
                }
                // The lower-case fragment still finds the name that starts with a capital, so the
                // name search matches parts of a name without regard to case.
                Field<TextEdit>(screen, "textEdit2").Text = "ed";
                Assert.Equal(new[] { "Eda" }, Listed());
                // The name filter is cleared first so only the combo filter narrows the list.
                Field<TextEdit>(screen, "textEdit2").Text = "";
                Field<ComboBoxEdit>(screen, "comboBoxEdit1").SelectedIndex = 0;
                Assert.Equal(new[] { "Ada" }, Listed());
            }
        }

        [Fact]
        public void A_guest_marked_no_show_leaves_the_vehicle_on_a_transfer_of_its_own()
        {
            TestSession.Start();
            var tui = ReportData.Operator("TUI");
            var day = new DateTime(2031, 7, 1);
            // The vehicle job starts with Adult 2 for the two guests put on it.
            int job = BelteTixMain.rClient.UpdateTourVehicle(new TourVehicle { TourDateId = BelteTixMain.rClient.GetTransferTourDate(day).RecId, Adult = 2 }).RecId;
            int transfer = Transfer(tui, day, "D1", job, "Ada", "Eda");
            using (var screen = Open())
            {
                Field<DateEdit>(screen, "dateEdit1").EditValue = day;
                Field<DateEdit>(screen, "dateEdit2").EditValue = day;
                Field<LookUpEdit>(screen, "lookUpEdit1").EditValue = tui.RecId;
                Dialogs.Answer(DialogResult.OK, () => Field<SimpleButton>(screen, "simpleButton1").PerformClick());
                var view = Field<BandedGridView>(screen, "bandedGridView1");
                // Selects the second guest's row by its id 101.
                view.SelectRow(Enumerable.Range(0, view.RowCount).Single(i => ((TransferOperationDetailObject)view.GetRow(i)).RecId == 101));
                // barButtonItem4 takes the selected guest off the vehicle without raising any
                // message box.
                Assert.Empty(Dialogs.Answer(DialogResult.OK, () => Field<DevExpress.XtraBars.BarButtonItem>(screen, "barButtonItem4").PerformClick()));
            }
            // All the day's transfers are read back; the marked guest now lies on a new transfer
            // of its own.
            var rows = BelteTixMain.rClient.GetTransferInfoList(day, day, 0, "", 0);
            var left = rows.Single(t => t.RecId != transfer);
            var kept = rows.Single(t => t.RecId == transfer);
            // The kept transfer has only the first guest and still the job; the new one has the
            // second guest, no vehicle and NoShow "1"; the job's Adult falls from 2 to 1.
            Assert.Equal(("Ada", job, "Eda", (int?)null, "1", 1), (string.Join(",", kept.CustomerDetail.Select(c => c.FirstName)), kept.TourVehicleId.GetValueOrDefault(),
                string.Join(",", left.CustomerDetail.Select(c => c.FirstName)), left.TourVehicleId, left.CustomerDetail.Single().NoShow, BelteTixMain.rClient.GetTourVehicle(job).Adult.GetValueOrDefault()));
        }

        [Fact]
        public void The_chosen_guests_move_onto_another_vehicle_of_the_day()
        {
            TestSession.Start();
            var tui = ReportData.Operator("TUI");
            var day = new DateTime(2031, 7, 1);
            // Two vehicle jobs on the same day; D2's single guest already sits on the second.
            int first = TransferOperationListTests.ReadyJob(day, "V1"), second = TransferOperationListTests.ReadyJob(day, "V2");
            Transfer(tui, day, "D1", first, "Ada", "Eda");
            Transfer(tui, day, "D2", second, "Can");
            // The TransferOperation right is granted and the cached AuthorityList refreshed from
            // the service before the screen opens.
            TestSession.Grant("TransferOperation");
            BelteTixMain.AuthorityList = BelteTixMain.rClient.GetAuthoritylist();
            ProgressWorker.Start();
            using (var screen = Open())
            {
                Field<DateEdit>(screen, "dateEdit1").EditValue = day;
                Field<DateEdit>(screen, "dateEdit2").EditValue = day;
                Dialogs.Answer(DialogResult.OK, () => Field<SimpleButton>(screen, "simpleButton1").PerformClick());
                var view = Field<BandedGridView>(screen, "bandedGridView1");
                // The second guest of D1 is selected by id and duty code.
                view.SelectRow(Enumerable.Range(0, view.RowCount).Single(i => ((TransferOperationDetailObject)view.GetRow(i)).RecId == 101 && ((TransferOperationDetailObject)view.GetRow(i)).DutyCode == "D1"));
                // The move opens a vehicle card, handled in the callback: it focuses the second
                // job in gridView1 and saves.
                Assert.Empty(Dialogs.Answer(DialogResult.OK, () => Field<DevExpress.XtraBars.BarButtonItem>(screen, "barButtonItem5").PerformClick(), card =>
                {
                    var vehicles = Field<GridView>(card, "gridView1");
                    vehicles.FocusedRowHandle = Enumerable.Range(0, vehicles.RowCount).Single(i => ((TourVehicle)vehicles.GetRow(i)).RecId == second);
                    Field<DevExpress.XtraBars.BarButtonItem>(card, "KaydetbarButtonItem1").PerformClick();
                }));
            }
            // Each guest is paired with the vehicle of the transfer it now sits on, and the pairs
            // are sorted by name.
            var onVehicles = BelteTixMain.rClient.GetTransferInfoList(day, day, 0, "", 0).SelectMany(t => t.CustomerDetail.Select(c => (c.FirstName, t.TourVehicleId.GetValueOrDefault()))).OrderBy(c => c);
            Assert.Equal(new[] { ("Ada", first), ("Can", second), ("Eda", second) }, onVehicles);
            // The Adult counts follow the move: the first job keeps one guest and the second now
            // has two.
            Assert.Equal((1, 2), (BelteTixMain.rClient.GetTourVehicle(first).Adult.GetValueOrDefault(), BelteTixMain.rClient.GetTourVehicle(second).Adult.GetValueOrDefault()));
        }

        [Fact]
        public void A_search_without_a_date_pair_is_refused()
        {
            TestSession.Start();
            using (var screen = Open())
            {
                // Only the first date of the pair is filled, so the search is refused with the
                // message below.
                Field<DateEdit>(screen, "dateEdit1").EditValue = new DateTime(2031, 7, 1);
                var shown = Dialogs.Answer(DialogResult.OK, () => Field<SimpleButton>(screen, "simpleButton1").PerformClick());
                Assert.Equal(new[] { "Lütfen Geliş ya da Dönüş tarihlerini doldurunuz" }, shown);
            }
        }
    }
}
