/*
 * Drives the vehicle operation screen through its own controls, found by field name, after Setup
 * stores one vehicle type, two vehicles and four jobs, three of them on the test day. Each test
 * calls Setup and then Open, which sets both date edits to Day and clicks the list button, so
 * every grid read assumes that listing has already run. Drag selects job rows and passes Drop the
 * screen point of a vehicle row. Drop raises the target grid's protected OnDragDrop through
 * reflection and collects the dialog texts it answered with OK. Assertions check the grids and
 * also what the client reads back after the screen is disposed.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BelteTix.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;
using Screen = BelteTix.VehicleOperation.VehicleOperation;

namespace BelteTix.Tests
{
    /// <summary>The vehicle operation (VehicleOperation) as the main window opens it: the days' vehicle jobs
    /// beside the vehicles with their jobs, load and seats left; jobs dragged onto a vehicle, a vehicle's
    /// jobs shown, a transfer job added, changed and deleted, a tour job given another vehicle.</summary>
    public class VehicleOperationTests
    {
        /// <summary>
        /// The day Setup puts three jobs on and Open lists; a fourth job sits on the next day, so
        /// the tests can see that listing one day leaves it out.
        /// </summary>
        static readonly DateTime Day = new DateTime(2025, 7, 7);

        /// <summary>
        /// Holds what Setup created, so tests can compare row ids and vehicle ids with what the
        /// client stores.
        /// </summary>
        sealed class Data
        {
            public Vehicle Midi, Bus;
            /// <summary>
            /// Tour has cost type 0 and starts on Midi; Transfer and Other have cost type 1 and no
            /// vehicle.
            /// </summary>
            public TourVehicle Tour, Transfer, Other;
        }

        /// <summary>
        /// The vehicle type must be saved and the type list reloaded before the vehicles can take
        /// its RecId; the vehicle list is reloaded before Midi and Bus are picked from it by code.
        /// </summary>
        static Data Setup()
        {
            TestSession.Start();
            var d = new Data();
            // The tests measure seats left against MinCapacity once per job: one job of 8 guests
            // gives 8 - 10 = -2, and two jobs of 14 guests give 14 - 2×10 = -6.
            BelteTixMain.rClient.UpdateVehicleType(new VehicleType { VehicleCode = "MIDI", MinCapacity = 10, MaxCapacity = 20 });
            BelteTixMain.VehicleTypeList = BelteTixMain.rClient.GetVehicleTypelist();
            // Single throws unless the list holds exactly this one type.
            int type = BelteTixMain.VehicleTypeList.Single().RecId;
            BelteTixMain.rClient.UpdateVehicle(new Vehicle { Code = "M1", Plate = "07 M 01", VehicleTypeId = type });
            BelteTixMain.rClient.UpdateVehicle(new Vehicle { Code = "B1", Plate = "07 B 01", VehicleTypeId = type });
            BelteTixMain.VehicleList = BelteTixMain.rClient.GetVehiclelist();
            d.Midi = BelteTixMain.VehicleList.Single(v => v.Code == "M1");
            d.Bus = BelteTixMain.VehicleList.Single(v => v.Code == "B1");
            var date = BelteTixMain.rClient.GetTransferTourDate(Day);
            // Tour has six adults and two children on Midi, eight guests in all; Transfer carries
            // 5 and Other 9, and neither has a vehicle.
            d.Tour = Job(date, 0, 6, 2, d.Midi);
            d.Transfer = Job(date, 1, 5, 0, null);
            d.Other = Job(date, 1, 9, 0, null);
            // A Midi job on the next day, outside the listed range, so Midi counts one job and a
            // load of 8 rather than two jobs and 11.
            Job(BelteTixMain.rClient.GetTransferTourDate(Day.AddDays(1)), 1, 3, 0, d.Midi);
            return d;
        }

        static TourVehicle Job(TourDate date, int costType, int adult, int child, Vehicle vehicle)
        {
            // Baby is always 0, and VehicleId stays null when no vehicle is passed.
            var job = new TourVehicle { TourDateId = date.RecId, CostType = costType, Adult = adult, Child = child, Baby = 0, VehicleId = vehicle?.RecId };
            // The RecId the client returns is set on the job, so tests can find its grid row and
            // read it back.
            job.RecId = BelteTixMain.rClient.UpdateTourVehicle(job).RecId;
            return job;
        }

        /// <summary>Opens the screen as the main window does and lists the day's jobs.</summary>
        static Screen Open()
        {
            var screen = new Screen();
            screen.Show();
            // Both ends of the range are Day, so the job on the next day is not listed.
            ReportScreen.Field<DateEdit>(screen, "dateEdit1").DateTime = Day;
            ReportScreen.Field<DateEdit>(screen, "dateEdit2").DateTime = Day;
            ReportScreen.Field<SimpleButton>(screen, "simpleButton1").PerformClick();
            return screen;
        }

        /// <summary>
        /// The tests rely on these field names: gridView1 holds the jobs and gridView2 holds the
        /// vehicles.
        /// </summary>
        static GridView Jobs(Screen screen) => ReportScreen.Field<GridView>(screen, "gridView1");
        static GridView Vehicles(Screen screen) => ReportScreen.Field<GridView>(screen, "gridView2");

        /// <summary>
        /// Finds the vehicle's row by RecId and returns its Jobs, Load and SeatsLeft cells; the
        /// casts expect all three to hold ints.
        /// </summary>
        static (int, int, int) Counts(Screen screen, Vehicle vehicle)
        {
            var view = Vehicles(screen);
            int h = GridUser.Row(view.GridControl, "RecId", vehicle.RecId);
            return ((int)view.GetRowCellValue(h, "Jobs"), (int)view.GetRowCellValue(h, "Load"), (int)view.GetRowCellValue(h, "SeatsLeft"));
        }

        /// <summary>Drags the chosen jobs from the jobs' grid and drops them on the vehicle's row of the
        /// vehicles' grid, as the mouse does; answers the messages shown.</summary>
        static List<string> Drag(Screen screen, Vehicle vehicle, params TourVehicle[] jobs)
        {
            var source = Jobs(screen);
            // Clearing the selection first means only the given jobs are dropped, whatever was
            // selected before.
            source.ClearSelection();
            foreach (var job in jobs) source.SelectRow(GridUser.Row(source.GridControl, "RecId", job.RecId));
            var target = (GridControl)Vehicles(screen).GridControl;
            // The drop point is 5 pixels in from the left edge of the vehicle row and halfway down
            // it, so it falls on that row of the table.
            var cell = Table(target).GetRowDisplayRectangle(GridUser.Row(target, "RecId", vehicle.RecId), true);
            return Drop(source, target, new Point(cell.Left + 5, cell.Top + cell.Height / 2));
        }

        /// <summary>
        /// The grid's table is its one DataGridView child; Single throws if there is none or more
        /// than one.
        /// </summary>
        static DataGridView Table(GridControl grid) => grid.Controls.OfType<DataGridView>().Single();

        /// <summary>Drops the source view's chosen rows at the point of the target grid's table, as the mouse
        /// does; answers the messages shown.</summary>
        static List<string> Drop(GridView source, GridControl target, Point point)
        {
            // DragEventArgs carries X and Y in screen coordinates, so the table-relative point is
            // converted first.
            var drop = Table(target).PointToScreen(point);
            // The drag data is the source GridView itself, with Move as both the allowed effect
            // and the chosen effect.
            var e = new DragEventArgs(new DataObject(source), 0, drop.X, drop.Y, DragDropEffects.Move, DragDropEffects.Move);
            // OnDragDrop is protected, so it is invoked through reflection on the target grid, as
            // a real drop would raise it; every message box raised on the way is answered OK.
            return Dialogs.Answer(DialogResult.OK, () => typeof(Control).GetMethod("OnDragDrop", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(target, new object[] { e }));
        }

        /// <summary>
        /// Rows must come in the order Tour, Transfer, Other, and HasVehicle is true only for Tour,
        /// the one job stored with a vehicle.
        /// </summary>
        [Fact]
        public void The_days_jobs_are_listed_beside_the_vehicles_with_their_jobs_load_and_seats_left()
        {
            var d = Setup();
            using (var screen = Open())
            {
                var jobs = Jobs(screen);
                Assert.Equal(new[] { (d.Tour.RecId, true), (d.Transfer.RecId, false), (d.Other.RecId, false) },
                    Enumerable.Range(0, jobs.RowCount).Select(h => (((TourVehicle)jobs.GetRow(h)).RecId, (bool)jobs.GetRowCellValue(h, "HasVehicle"))));
                // eight guests on a midibus of 10 to 20 seats: two short of its least
                Assert.Equal((1, 8, -2), Counts(screen, d.Midi));
                // Bus has no job, so its seats left is 0, not -10.
                Assert.Equal((0, 0, 0), Counts(screen, d.Bus));
            }
        }

        [Fact]
        public void Jobs_dragged_onto_a_vehicle_are_stored_on_it_and_its_jobs_are_shown()
        {
            var d = Setup();
            using (var screen = Open())
            {
                // An empty list means no message box appeared during the drop.
                Assert.Empty(Drag(screen, d.Bus, d.Transfer, d.Other));
                // fourteen guests in two jobs of a 10 to 20 seat type: six short of their least (20)
                Assert.Equal((2, 14, -6), Counts(screen, d.Bus));

                // With the Bus row focused, barButtonItem4 lists only that vehicle's jobs.
                Vehicles(screen).FocusedRowHandle = GridUser.Row(Vehicles(screen).GridControl, "RecId", d.Bus.RecId);
                ReportScreen.Click(screen, "barButtonItem4");
                var jobs = Jobs(screen);
                Assert.Equal(new[] { d.Transfer.RecId, d.Other.RecId }, Enumerable.Range(0, jobs.RowCount).Select(h => ((TourVehicle)jobs.GetRow(h)).RecId));
            }
            // This is read after the screen is disposed, so it checks what was stored rather than
            // what the grid shows.
            Assert.Equal(new int?[] { d.Bus.RecId, d.Bus.RecId }, new[] { d.Transfer, d.Other }.Select(j => BelteTixMain.rClient.GetTourVehicle(j.RecId).VehicleId));
        }

        [Fact]
        public void A_vehicle_dropped_below_the_jobs_is_refused_and_changes_none()
        {
            var d = Setup();
            using (var screen = Open())
            {
                var vehicles = Vehicles(screen);
                // The vehicle row is both focused and selected, so the drop carries a chosen row.
                vehicles.FocusedRowHandle = GridUser.Row(vehicles.GridControl, "RecId", d.Bus.RecId);
                vehicles.SelectRow(vehicles.FocusedRowHandle);
                var jobs = (GridControl)Jobs(screen).GridControl;
                // A point 5 pixels above the table's bottom edge is expected to lie under none of
                // the three job rows; the single message collected is the refusal.
                Assert.Equal(new[] { "İşlem Yapılamadı" }, Drop(vehicles, jobs, new Point(5, Table(jobs).Height - 5)));
                // The splash form must not be left showing after the refused drop.
                Assert.False(BelteTixMain.Splash.IsSplashFormVisible);
            }
            // Every job keeps the vehicle Setup gave it.
            Assert.Equal(new int?[] { d.Midi.RecId, null, null }, new[] { d.Tour, d.Transfer, d.Other }.Select(j => BelteTixMain.rClient.GetTourVehicle(j.RecId).VehicleId));
        }

        [Fact]
        public void Jobs_dragged_from_a_vehicles_own_jobs_onto_another_leave_them_and_listing_again_shows_every_job()
        {
            var d = Setup();
            using (var screen = Open())
            {
                // Both unassigned jobs go onto Midi first, so Midi holds all three of the day's
                // jobs.
                Drag(screen, d.Midi, d.Transfer, d.Other);
                Vehicles(screen).FocusedRowHandle = GridUser.Row(Vehicles(screen).GridControl, "RecId", d.Midi.RecId);
                ReportScreen.Click(screen, "barButtonItem4");
                Assert.Equal(3, Jobs(screen).RowCount);

                // Dragging two of them from Midi's list onto Bus takes them out of that list,
                // leaving only Other.
                Assert.Empty(Drag(screen, d.Bus, d.Tour, d.Transfer));
                var jobs = Jobs(screen);
                Assert.Equal(new[] { d.Other.RecId }, Enumerable.Range(0, jobs.RowCount).Select(h => ((TourVehicle)jobs.GetRow(h)).RecId));
                // Clicking the list button again lists every job of the day, whichever vehicle
                // holds it.
                ReportScreen.Field<SimpleButton>(screen, "simpleButton1").PerformClick();
                Assert.Equal(3, jobs.RowCount);
            }
            // Tour and Transfer end on Bus, and Other stays on Midi.
            Assert.Equal(new int?[] { d.Bus.RecId, d.Bus.RecId, d.Midi.RecId }, new[] { d.Tour, d.Transfer, d.Other }.Select(j => BelteTixMain.rClient.GetTourVehicle(j.RecId).VehicleId));
        }

        [Fact]
        public void A_transfer_job_is_added_on_its_day_and_deleted_but_a_tour_job_is_not()
        {
            var d = Setup();
            using (var screen = Open())
            {
                // barButtonItem1 opens the card for a new job; its date is set to Day and
                // simpleButton2 saves it.
                ReportScreen.Click(screen, "barButtonItem1");
                ReportScreen.Field<DateEdit>(screen, "dateEdit4").DateTime = Day;
                ReportScreen.Field<SimpleButton>(screen, "simpleButton2").PerformClick();
                var jobs = Jobs(screen);
                // The new job joins the three listed jobs because it is dated Day.
                Assert.Equal(4, jobs.RowCount);
                var known = new[] { d.Tour.RecId, d.Transfer.RecId, d.Other.RecId };
                // The added job is the only row whose RecId Setup did not create.
                var added = Enumerable.Range(0, jobs.RowCount).Select(h => (TourVehicle)jobs.GetRow(h)).Single(j => !known.Contains(j.RecId));
                var stored = BelteTixMain.rClient.GetTourVehicle(added.RecId);
                // GetValueOrDefault turns a missing value into 0 or DateTime.MinValue, so the
                // tuple still compares and a missing value fails as a mismatch.
                Assert.Equal((1, 5, Day), (stored.CostType.GetValueOrDefault(), stored.VehicleType.GetValueOrDefault(), stored.TourDate.TourDate1.GetValueOrDefault()));

                jobs.FocusedRowHandle = GridUser.Row(jobs.GridControl, "RecId", added.RecId);
                // Deleting asks one question; it is answered Yes, and the row leaves both the grid
                // and the store.
                Assert.Equal(new[] { "Silinecek Onaylıyor Musunuz?" }, Dialogs.Answer(DialogResult.Yes, () => ReportScreen.Click(screen, "barButtonItem3")));
                Assert.Equal(3, jobs.RowCount);
                Assert.Null(BelteTixMain.rClient.GetTourVehicle(added.RecId));

                jobs.FocusedRowHandle = GridUser.Row(jobs.GridControl, "RecId", d.Tour.RecId);
                // Tour gets a refusal message instead, and it is still stored after the screen
                // closes.
                Assert.Equal(new[] { "Bu kaydı Silemessiniz" }, Dialogs.Answer(DialogResult.Yes, () => ReportScreen.Click(screen, "barButtonItem3")));
            }
            Assert.NotNull(BelteTixMain.rClient.GetTourVehicle(d.Tour.RecId));
        }

        [Fact]
        public void A_job_changed_on_its_card_keeps_its_new_driver_and_day_and_a_tour_job_only_its_vehicle()
        {
            var d = Setup();
            // The driver is saved and the driver list reloaded, so the card's driver lookup can
            // offer it.
            int driver = BelteTixMain.rClient.UpdateDriver(new Driver { DriverCode = "D1", DriverName = "Ali" }).RecId;
            BelteTixMain.DriverList = BelteTixMain.rClient.GetDriverlist();
            using (var screen = Open())
            {
                var jobs = Jobs(screen);
                jobs.FocusedRowHandle = GridUser.Row(jobs.GridControl, "RecId", d.Transfer.RecId);
                // barButtonItem2 opens the card for the focused job.
                ReportScreen.Click(screen, "barButtonItem2");
                ReportScreen.Field<SearchLookUpEdit>(screen, "searchLookUpEdit2").EditValue = driver;
                ReportScreen.Field<DateEdit>(screen, "dateEdit4").DateTime = Day.AddDays(1);
                Assert.Empty(Dialogs.Answer(DialogResult.OK, () => ReportScreen.Field<SimpleButton>(screen, "simpleButton2").PerformClick()));

                jobs.FocusedRowHandle = GridUser.Row(jobs.GridControl, "RecId", d.Tour.RecId);
                ReportScreen.Click(screen, "barButtonItem2");
                // For Tour the driver lookup is disabled, so only the vehicle lookup,
                // searchLookUpEdit3, is changed.
                Assert.False(ReportScreen.Field<SearchLookUpEdit>(screen, "searchLookUpEdit2").Enabled);
                ReportScreen.Field<SearchLookUpEdit>(screen, "searchLookUpEdit3").EditValue = d.Bus.RecId;
                Assert.Empty(Dialogs.Answer(DialogResult.OK, () => ReportScreen.Field<SimpleButton>(screen, "simpleButton2").PerformClick()));
            }
            var transfer = BelteTixMain.rClient.GetTourVehicle(d.Transfer.RecId);
            // Transfer moves to the next day with the new driver.
            Assert.Equal((driver, Day.AddDays(1)), (transfer.DriverId.GetValueOrDefault(), transfer.TourDate.TourDate1.GetValueOrDefault()));
            var tour = BelteTixMain.rClient.GetTourVehicle(d.Tour.RecId);
            // Tour keeps Day as its date and now has Bus as its vehicle.
            Assert.Equal((d.Bus.RecId, Day), (tour.VehicleId.GetValueOrDefault(), tour.TourDate.TourDate1.GetValueOrDefault()));
        }

        [Fact]
        public void Its_items_buttons_labels_and_job_card_show_captions_not_their_names()
        {
            Setup();
            using (var screen = Open())
            {
                ReportScreen.Click(screen, "barButtonItem1");
                // Faults must find nothing on the screen once the new job card is open.
                Assert.Empty(ScreenLayoutTests.Faults(screen));
                var card = ReportScreen.Field<DevExpress.XtraLayout.LayoutControl>(screen, "layoutControl2");
                Assert.True(card.Visible);
                // Only items that are visible and show their text are compared, in the card's own
                // item order.
                Assert.Equal(new[] { "Tarih", "Araç", "Şoför", "Rehber", "Buluşma Yeri", "Rota", "Operasyon Kodu" },
                    card.Items.OfType<DevExpress.XtraLayout.LayoutControlItem>().Where(i => i.Visible && i.TextVisible).Select(i => i.Text));
                Assert.Equal(("Kaydet", "Vazgeç"), (ReportScreen.Field<SimpleButton>(screen, "simpleButton2").Text, ReportScreen.Field<SimpleButton>(screen, "simpleButton3").Text));
            }
        }

        [Fact]
        public void The_listed_jobs_are_exported_to_a_spreadsheet()
        {
            var d = Setup();
            // The .xls files already in the temp folder are listed first, so the one new export
            // can be told apart.
            var before = System.IO.Directory.GetFiles(System.IO.Path.GetTempPath(), "*.xls").ToList();
            using (var screen = Open())
                Dialogs.Answer(DialogResult.OK, () => ReportScreen.Click(screen, "barButtonItem7"));
            // Exactly one new .xls file must have appeared in the temp folder.
            var file = Assert.Single(System.IO.Directory.GetFiles(System.IO.Path.GetTempPath(), "*.xls").Except(before));
            using (var stream = System.IO.File.OpenRead(file))
            using (var book = new ClosedXML.Excel.XLWorkbook(stream))
            {
                var sheet = book.Worksheet(1);
                var header = sheet.Row(1).CellsUsed().Select(c => c.GetString()).ToList();
                // Columns are found by their header text in row 1, so the check does not depend on
                // column order; IndexOf + 1 turns the 0-based list index into ClosedXML's 1-based
                // column number.
                string Cell(int row, string column) => sheet.Cell(row, header.IndexOf(column) + 1).GetString();
                // Rows 2 to 4 must be the three jobs in listing order, with 6, 5 and 9 adults.
                Assert.Equal(new[] { (d.Tour.RecId.ToString(), "6"), (d.Transfer.RecId.ToString(), "5"), (d.Other.RecId.ToString(), "9") },
                    Enumerable.Range(2, 3).Select(r => (Cell(r, "RecId"), Cell(r, "Adult"))));
            }
            System.IO.File.Delete(file);
        }
    }
}
