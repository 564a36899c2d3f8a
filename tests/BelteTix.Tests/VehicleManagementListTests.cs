/*
 * Drives the vehicle management list screen against the live service client, building each test's
 * data through the client's Update calls and then clicking the screen's bar items and buttons.
 * Every test calls Start, stores its drivers, vehicles and jobs, opens the screen on one day,
 * searches and selects rows before the action it checks. The test then reads the stored records
 * back through the client, or checks the grid rows and the messages Dialogs.Answer collected. Open
 * and Search are internal so the job card tests can reach a stored job the same way the list does.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BelteTix.Data;
using BelteTix.VehicleOperation;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;
using static BelteTix.Tests.TestSession;

namespace BelteTix.Tests
{
    /// <summary>The vehicle management list as the main window's ribbon item opens it: the jobs of the
    /// days listed, the chosen jobs locked and unlocked, and given another driver or vehicle, exported to Excel.</summary>
    public class VehicleManagementListTests
    {
        /// <summary>
        /// Every job and search here uses this one fixed date, so the date range and the expected
        /// meeting times line up.
        /// </summary>
        static readonly DateTime Day = new DateTime(2025, 7, 7);

        /// <summary>
        /// Stores a driver whose code doubles as its name, then reloads the cached DriverList so
        /// the screen's lookups include it. A duplicate code would make Single throw.
        /// </summary>
        static Driver Driver(string code, string phone = null)
        {
            BelteTixMain.rClient.UpdateDriver(new Driver { DriverCode = code, DriverName = code, Phone = phone });
            BelteTixMain.DriverList = BelteTixMain.rClient.GetDriverlist();
            return BelteTixMain.DriverList.Single(d => d.DriverCode == code);
        }

        /// <summary>
        /// Builds a job on the tour date record the service gives for the day, meeting at the given
        /// hour, with all three passenger counts at 0.
        /// </summary>
        static TourVehicle Job(DateTime day, string code, int? vehicleId, Driver driver, bool locked = false, int hour = 9)
        {
            var job = new TourVehicle { TourDateId = BelteTixMain.rClient.GetTransferTourDate(day).RecId, OperationCode = code, VehicleId = vehicleId, DriverId = driver.RecId, Lock = locked, MeetingTime = day.AddHours(hour), Adult = 0, Child = 0, Baby = 0 };
            // The stored RecId is copied back so a later UpdateTourVehicle on this object changes
            // the same record and does not add another.
            job.RecId = BelteTixMain.rClient.UpdateTourVehicle(job).RecId;
            return job;
        }

        /// <summary>
        /// Begin and end get the same value, so a search covers exactly one day; passing no date
        /// leaves both editors empty.
        /// </summary>
        internal static (VehicleManagementList screen, GridView view) Open(DateTime? begin = null)
        {
            Grant("VehicleManagementList");
            var screen = new VehicleManagementList();
            screen.Show();
            Field<DateEdit>(screen, "BeginDateEditor").EditValue = begin;
            Field<DateEdit>(screen, "EndDateEditor").EditValue = begin;
            return (screen, Field<GridView>(screen, "gridView1"));
        }

        /// <summary>
        /// Clicks the search button, answers any message with OK and returns the message texts in
        /// the order shown; an empty list means the search raised none.
        /// </summary>
        internal static List<string> Search(VehicleManagementList screen) => Dialogs.Answer(DialogResult.OK, () => Field<SimpleButton>(screen, "SearchButton").PerformClick());

        /// <summary>
        /// Sorted so assertions do not depend on the grid's row order.
        /// </summary>
        static string[] Codes(GridView view) => Enumerable.Range(0, view.RowCount).Select(i => ((TourVehicle)view.GetRow(i)).OperationCode).OrderBy(c => c).ToArray();

        static void Choose(GridView view, params string[] codes)
        {
            // Clearing first keeps an earlier focus or selection from adding rows the test did not
            // name.
            view.ClearSelection();
            foreach (var i in Enumerable.Range(0, view.RowCount).Where(i => codes.Contains(((TourVehicle)view.GetRow(i)).OperationCode)))
                view.SelectRow(i);
        }

        [Fact]
        public void The_days_jobs_are_listed_and_a_begin_date_is_required()
        {
            Start();
            var ali = Driver("ALI");
            // With two jobs on Day and one on the next day, a one-day search must list exactly A-1
            // and A-2.
            Job(Day, "A-1", null, ali);
            Job(Day, "A-2", null, ali);
            Job(Day.AddDays(1), "B-1", null, ali);
            var (screen, view) = Open(Day);
            using (screen)
            {
                Assert.Empty(Search(screen));
                Assert.Equal(new[] { "A-1", "A-2" }, Codes(view));
                // With no begin date the search is refused with a single message.
                Field<DateEdit>(screen, "BeginDateEditor").EditValue = null;
                Assert.Equal(new[] { "Başlangıç tarihi seçiniz" }, Search(screen));
            }
        }

        [Fact]
        public void A_job_without_an_operation_code_changed_in_the_grid_is_stored()
        {
            Start();
            // A null operation code checks that a row without one can still be edited and saved
            // from the grid.
            TourVehicle job = Job(Day, null, null, Driver("ALI"));
            var (screen, view) = Open(Day);
            using (screen)
            {
                Search(screen);
                view.FocusedRowHandle = 0;
                // The Remark cell is changed through its in-place editor, and UpdateCurrentRow
                // commits the row, which writes it to the service without a message.
                view.FocusedColumn = view.Columns.ColumnByFieldName("Remark");
                view.ShowEditor();
                view.EditingValue = "Otel önü";
                view.CloseEditor();
                Assert.Empty(Dialogs.Answer(DialogResult.OK, () => view.UpdateCurrentRow()));
            }
            Assert.Equal("Otel önü", BelteTixMain.rClient.GetTourVehicle(job.RecId).Remark);
        }

        [Fact]
        public void The_chosen_jobs_are_locked_and_unlocked_and_a_job_without_a_vehicle_is_named()
        {
            Start();
            var ali = Driver("ALI");
            BelteTixMain.rClient.UpdateVehicle(new Vehicle { Code = "BUS1", Plate = "07 AB 1" });
            int bus = BelteTixMain.rClient.GetVehiclelist().Single().RecId;
            TourVehicle first = Job(Day, "A-1", bus, ali), second = Job(Day, "A-2", bus, ali), bare = Job(Day, "A-3", null, ali);
            var (screen, view) = Open(Day);
            using (screen)
            {
                Search(screen);
                // A-1 has a vehicle and A-3 has none; A-2 is left out to show that rows not chosen
                // are untouched.
                Choose(view, "A-1", "A-3");
                // The job without a vehicle is named by its RecId and stays unlocked, while the
                // other chosen job is locked.
                Assert.Equal(new[] { bare.RecId + " .Araç ataması yapılmamış" }, Dialogs.Answer(DialogResult.OK, () => Field<BarButtonItem>(screen, "Lockbutton").PerformClick()));
                bool Locked(TourVehicle job) => BelteTixMain.rClient.GetTourVehicle(job.RecId).Lock == true;
                Assert.Equal((true, false, false), (Locked(first), Locked(second), Locked(bare)));

                // Searched again so the selection is made on the rows as now listed.
                Search(screen);
                Choose(view, "A-1", "A-2");
                // Unlock shows no message here; both jobs end unlocked, including A-2, which was
                // never locked.
                Field<BarButtonItem>(screen, "Unlockbutton").PerformClick();
                Assert.Equal((false, false), (Locked(first), Locked(second)));
            }
        }

        [Fact]
        public void The_chosen_jobs_get_the_new_vehicle_and_its_code_but_a_locked_job_or_one_reported_to_UETDS_keeps_its_own()
        {
            Start();
            Driver ali = Driver("ALI");
            BelteTixMain.rClient.UpdateVehicle(new Vehicle { Code = "BUS7", Plate = "07 B 07" });
            // Refreshes the cached vehicle list so it holds BUS7 before the screen is opened.
            BelteTixMain.VehicleList = BelteTixMain.rClient.GetVehiclelist();
            int bus = BelteTixMain.VehicleList.Single().RecId;
            TourVehicle free = Job(Day, "A-1", null, ali), locked = Job(Day, "A-2", null, ali, locked: true), reported = Job(Day, "A-3", null, ali);
            // Marks the third job as already reported; the update changes the same record because
            // Job copied its RecId back.
            reported.UETDSActive = true;
            BelteTixMain.rClient.UpdateTourVehicle(reported);
            var (screen, view) = Open(Day);
            using (screen)
            {
                Search(screen);
                Choose(view, "A-1", "A-2", "A-3");
                Field<BarButtonItem>(screen, "barButtonItem4").PerformClick();
                Field<LookUpEdit>(screen, "lookUpEdit1").EditValue = bus;
                // Answering Yes confirms the change; the locked job and the reported job are then
                // each named by RecId with their reason, and neither is changed.
                Assert.Equal(new[] { "Seçili kayıtlarda araç değiştirilsin mi?", locked.RecId + "--Araç kilitli", reported.RecId + "--Kimlik bildirim yapılmış" },
                    Dialogs.Answer(DialogResult.Yes, () => Field<SimpleButton>(screen, "simpleButton4").PerformClick()));
            }
            var jobs = new[] { free, locked, reported }.Select(j => BelteTixMain.rClient.GetTourVehicle(j.RecId)).Select(j => (j.VehicleId, j.OperationCode));
            // Only the free job takes the vehicle, and its operation code becomes the vehicle's
            // code BUS7; the other two keep a null vehicle and their own codes.
            Assert.Equal(new[] { ((int?)bus, "BUS7"), (null, "A-2"), (null, "A-3") }, jobs);
        }

        [Fact]
        public void The_chosen_jobs_are_exported_to_Excel_a_row_each_with_their_pax_and_a_pick_up_row_under_it()
        {
            Start();
            Driver ali = Driver("ALI");
            var first = Job(Day, "A-1", null, ali);
            // two of the task types MainForm_Load lists, and a service type for the job's transfer type
            BelteTixMain.VehicleTaskType = new List<ContractRemarkId> { new ContractRemarkId { RecId = 2, Remark = "Arrival" }, new ContractRemarkId { RecId = 4, Remark = "Departure" } };
            BelteTixMain.rClient.UpdateServiceType(new ServiceType { Code = "VIP", Name = "Vip Transfer", SType = 1 });
            // 3 adults, 1 child and 1 baby make the 5 expected in the total pax column.
            first.Adult = 3; first.Child = 1; first.Baby = 1; first.TaskType = 4; first.TransferTypeId = BelteTixMain.rClient.GetServiceTypeList().Single().RecId;
            BelteTixMain.rClient.UpdateTourVehicle(first);
            Job(Day, "A-2", null, ali);
            Job(Day, "A-3", null, ali);
            var (screen, view) = Open(Day);
            using (screen)
            {
                Search(screen);
                Choose(view, "A-1", "A-3");
                // Captures the workbook the export click produces and reads its first sheet.
                var sheet = ReportScreen.Excel(() => Field<BarButtonItem>(screen, "barButtonItem5").PerformClick()).Worksheet(1);
                Assert.Equal(("Buluşma Tarihi", "Toplam Pax", "Açıklama"), (sheet.Cell(1, 1).GetString(), sheet.Cell(1, 8).GetString(), sheet.Cell(1, 15).GetString()));
                // A-1 fills row 2 with total 5 and 3 adults, row 3 is its pick-up row with an
                // empty total, and A-3 starts at row 4 with total 0.
                Assert.Equal(new[] { "5", "3", "", "0" }, new[] { sheet.Cell(2, 8), sheet.Cell(2, 9), sheet.Cell(3, 8), sheet.Cell(4, 8) }.Select(c => c.GetString()));
                Assert.Equal("ALI", sheet.Cell(2, 14).GetString());
                // the meeting day and hour, the task and transfer type by their names
                Assert.Equal((first.MeetingTime.Value.ToString("d"), first.MeetingTime.Value.ToString("t")), (sheet.Cell(2, 1).GetString(), sheet.Cell(2, 2).GetString()));
                Assert.Equal(("Departure", "Vip Transfer"), (sheet.Cell(2, 4).GetString(), sheet.Cell(2, 7).GetString()));
                // The pick-up row's first cell is merged, unlike the job row above it.
                Assert.True(sheet.Cell(3, 1).IsMerged());
                // Row 6 comes after A-3's pick-up row in row 5; it is empty because A-2 was not
                // chosen and is not exported.
                Assert.Equal("", sheet.Cell(6, 8).GetString());
            }
        }

        [Fact]
        public void The_chosen_jobs_get_the_new_driver_but_a_locked_job_keeps_its_own()
        {
            Start();
            Driver ali = Driver("ALI"), veli = Driver("VELI");
            TourVehicle free = Job(Day, "A-1", null, ali), locked = Job(Day, "A-2", null, ali, locked: true), other = Job(Day, "A-3", null, ali);
            var (screen, view) = Open(Day);
            using (screen)
            {
                Search(screen);
                // A-3 is not chosen, so it must keep ALI just like the locked job.
                Choose(view, "A-1", "A-2");
                Field<BarButtonItem>(screen, "ChangeDriver").PerformClick();
                Field<LookUpEdit>(screen, "DriverSelect").EditValue = veli.RecId;
                // After Yes confirms, only the locked job is reported, by its RecId.
                Assert.Equal(new[] { "Seçili kayıtlarda şöför değiştirilsin mi?", locked.RecId + "--Araç kilitli" },
                    Dialogs.Answer(DialogResult.Yes, () => Field<SimpleButton>(screen, "ChangeDriverBtn").PerformClick()));
                int? DriverOf(TourVehicle job) => BelteTixMain.rClient.GetTourVehicle(job.RecId).DriverId;
                Assert.Equal((veli.RecId, ali.RecId, ali.RecId), (DriverOf(free), DriverOf(locked), DriverOf(other)));
            }
        }

        [Fact]
        public void A_new_job_entered_on_its_card_is_stored_on_its_day_and_a_card_without_a_date_is_refused()
        {
            Start();
            var (screen, view) = Open(Day);
            using (screen)
            {
                // The first save runs before any date is set and is refused; the card is then
                // filled and saved again.
                var shown = Dialogs.Answer(DialogResult.OK, () => Field<BarButtonItem>(screen, "NewButton").PerformClick(), card =>
                {
                    Field<BarButtonItem>(card, "SaveButton").PerformClick();
                    Field<DateEdit>(card, "dateEdit1").EditValue = Day;
                    Field<DateEdit>(card, "MeetingDate").EditValue = Day;
                    Field<TimeEdit>(card, "MeetingTime").EditValue = Day.AddHours(10).AddMinutes(30);
                    Field<TextEdit>(card, "RemarkEdit").Text = "Yeni iş";
                    Field<TextEdit>(card, "CostAmount").Text = "300";
                    Field<TextEdit>(card, "LocalAmount").Text = "0";
                    Field<BarButtonItem>(card, "SaveButton").PerformClick();
                });
                // Only the first save produced a message, so the second one succeeded silently.
                Assert.Equal(new[] { "Lütfen tarih giriniz." }, shown);
                Search(screen);
                var job = (TourVehicle)view.GetRow(0);
                // The new job is the day's only row, with the cost typed as text 300 read back as
                // 300.0, the meeting time 10:30 and its tour date on Day.
                Assert.Equal((1, "Yeni iş", 300.0, Day.AddHours(10).AddMinutes(30), Day), (view.RowCount, job.Remark, job.Cost, job.MeetingTime.GetValueOrDefault(), job.TourDate.TourDate1.GetValueOrDefault()));
            }
        }

        [Fact]
        public void A_tour_job_changed_on_its_card_is_stored_without_tickets()
        {
            Start();
            // as the tour operation stores a tour's vehicle job: of department 2, with no tickets given
            int job = BelteTixMain.rClient.UpdateTourVehicle(new TourVehicle { ServiceTypeId = 2, TourDateId = BelteTixMain.rClient.GetTransferTourDate(Day).RecId, OperationCode = "TUR", MeetingTime = Day.AddHours(8) }).RecId;
            var (screen, view) = Open(Day);
            using (screen)
            {
                Search(screen);
                view.FocusedRowHandle = 0;
                Assert.Empty(Dialogs.Answer(DialogResult.OK, () => Field<BarButtonItem>(screen, "EditButton").PerformClick(), card =>
                {
                    Field<TextEdit>(card, "RemarkEdit").Text = "Pamukkale";
                    Field<BarButtonItem>(card, "SaveButton").PerformClick();
                }));
            }
            var stored = BelteTixMain.rClient.GetTourVehicle(job);
            // The edited remark is stored and the ticket collection is still empty after the
            // card's save.
            Assert.Equal(("Pamukkale", 0), (stored.Remark, stored.TourVehicleTickets.Count));
        }

        [Fact]
        public void The_drivers_of_the_chosen_jobs_are_sent_their_jobs_by_SMS_and_a_driver_without_a_mobile_number_is_not()
        {
            Start();
            // ALI's number carries the +90 prefix and separators; VELI's begins with 0242.
            Driver ali = Driver("ALI", "+90 (532) 111 22 33"), veli = Driver("VELI", "0242 111 22 33");
            TourVehicle late = Job(Day, "A-1", null, ali, hour: 14), early = Job(Day, "A-2", null, ali, hour: 8), other = Job(Day, "A-3", null, veli);
            // A fresh random account name keeps this test's outbox apart from messages other tests
            // sent.
            string account = "firma" + Guid.NewGuid().ToString("N").Substring(0, 8);
            BelteTixMain.RenlatorParamater.SMSUser = account;
            BelteTixMain.RenlatorParamater.SMSPassword = "gizli";
            var (screen, view) = Open(Day);
            using (screen)
            {
                Search(screen);
                // All three jobs are chosen, yet only ALI's two jobs are sent.
                view.SelectAll();
                Assert.Equal(new[] { "İşlem tamamlandı" }, Dialogs.Answer(DialogResult.OK, () => Field<BarButtonItem>(screen, "AllSMS").PerformClick()));
            }
            // One message goes to 5321112233, ALI's number with +90 and separators removed; it
            // lists his jobs by meeting time, 08:00 as 1.is before 14:00 as 2.is, although the
            // 14:00 job was stored first.
            Assert.Equal(new[] { ("5321112233", " 1.is 07.07.2025 08:00,,,,, 2.is 07.07.2025 14:00,,,,,") }, TransportOperationListTests.Outbox(account));
            // Both sent jobs have Sms set to 1; VELI's job stays at 0.
            Assert.Equal((1, 1, 0), (BelteTixMain.rClient.GetTourVehicle(early.RecId).Sms, BelteTixMain.rClient.GetTourVehicle(late.RecId).Sms, BelteTixMain.rClient.GetTourVehicle(other.RecId).Sms));
        }

        [Fact]
        public void The_jobs_of_a_workbook_are_listed_for_import_and_stored_on_their_day()
        {
            Start();
            BelteTixMain.rClient.UpdateVehicle(new Vehicle { Code = "BUS1", Plate = "07 AB 1" });
            BelteTixMain.VehicleList = BelteTixMain.rClient.GetVehiclelist();
            string[] columns = { "Güzergah Kodu", "Bölge", "Hat", "Default Görev Kodu", "Uçuş No", "Depar", "Gurup", "Görev Kodu", "Rehber", "Transfer Açıklama", "Mesafe", "Firma",
                "Kapasite", "Rehber Kodu", "Açıklama", "Araç", "Tarih", "Yet", "Beb", "Çoc", "Tip", "Buluşma Saati", "Buluşma Yer" };
            // The values follow the column order through Buluşma Saati: route G1, vehicle BUS1,
            // date Day, the adult count, 0 babies, 1 child and the meeting time.
            object[] Job(int adults, string time) => new object[] { "G1", null, null, null, null, null, null, null, null, null, null, null, null, null, null, "BUS1", Day, adults, 0, 1, null, time };
            string file = TransferOperationListTests.VehicleBook(columns, Job(2, "08:30"), Job(3, "10:15"));
            var (screen, view) = Open(Day);
            using (screen)
            {
                // a sheet without the columns the import drops is refused, naming the first one missing
                string bare = TransferOperationListTests.VehicleBook(new[] { "Güzergah Kodu" }, new object[] { "G1" });
                // A workbook holding only the first column is refused with one message naming
                // Bölge, the next column it lacks.
                Assert.Contains("Bölge", Assert.Single(Dialogs.Answer(DialogResult.OK, () => Field<BarButtonItem>(screen, "barButtonExcelImport").PerformClick(), dialog => Dialogs.PickFile(dialog, bare))));
                // The screen's cursor is restored after the refusal.
                Assert.Equal(Cursors.Default, screen.Cursor);
                Dialogs.Answer(DialogResult.OK, () => Field<BarButtonItem>(screen, "barButtonExcelImport").PerformClick(), dialog => Dialogs.PickFile(dialog, file));
                var import = Field<GridView>(screen, "gridView2");
                // The import grid shows the meeting times as the text given in the sheet.
                Assert.Equal(new[] { "08:30", "10:15" }, Enumerable.Range(0, import.RowCount).Select(i => import.GetRowCellValue(i, "Buluşma Saati")));
                Dialogs.Answer(DialogResult.Yes, () => Field<SimpleButton>(screen, "aktarbtn").PerformClick());
                // Transferring with Yes empties the import grid.
                Assert.Equal(0, import.RowCount);
                Search(screen);
                // 08:30 and 10:15 become Day plus 8.5 and 10.25 hours, each job with its adult
                // count and 1 child from the Çoc column.
                Assert.Equal(new[] { (Day.AddHours(8.5), 2, 1), (Day.AddHours(10.25), 3, 1) },
                    Enumerable.Range(0, view.RowCount).Select(i => (TourVehicle)view.GetRow(i)).Select(j => (j.MeetingTime.Value, (int)j.Adult, (int)j.Child)).OrderBy(j => j));
            }
        }

        [Fact]
        public void The_chosen_jobs_are_copied_and_deleted_but_a_transfer_job_without_people_is_kept()
        {
            Start();
            var ali = Driver("ALI");
            Job(Day, "A-1", null, ali);
            var (screen, view) = Open(Day);
            using (screen)
            {
                Search(screen);
                Choose(view, "A-1");
                // Copying asks once and adds a second A-1 row.
                Assert.Equal(new[] { "Seçili kayıtlar kopyalansın mı?" }, Dialogs.Answer(DialogResult.Yes, () => Field<BarButtonItem>(screen, "barButtonItem2").PerformClick()));
                // The copy is told apart by its CreateType of 1; the job Job stored has 0.
                Assert.Equal(new[] { (0, "A-1"), (1, "A-1") }, Enumerable.Range(0, view.RowCount).Select(i => ((TourVehicle)view.GetRow(i))).Select(j => (j.CreateType, j.OperationCode)).OrderBy(j => j));

                view.SelectAll();
                // Every row is selected for deletion, and the confirmation is the only message
                // shown.
                Assert.Equal(new[] { "Seçili kayıtlar silinsin mi?" }, Dialogs.Answer(DialogResult.Yes, () => Field<BarButtonItem>(screen, "barButtonItem1").PerformClick()));
                // Only the row with CreateType 0, the one Job stored, is left; the copy with
                // CreateType 1 is gone.
                Assert.Equal(new[] { 0 }, Enumerable.Range(0, view.RowCount).Select(i => ((TourVehicle)view.GetRow(i)).CreateType));
            }
        }
    }
}
