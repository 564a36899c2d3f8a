/*
 * Tests that drive the transport operation list through its own controls and check each result in
 * the store the session's client writes to. Setup stores one vehicle type, one vehicle, two
 * drivers and four jobs. Three of the jobs fall on Day and one on the day after. Open shows the
 * screen and searches Day. Choose then selects grid rows by RecId and focuses the first of them
 * before a button is clicked. Answers to message boxes go through Dialogs.Answer, which returns
 * the texts shown. Those texts and the jobs read back from rClient are what the asserts compare.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BelteTix.Data;
using BelteTix.Transport.TransportForms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;

namespace BelteTix.Tests
{
    /// <summary>The transport company's view of the operation (TransportOperationList) as the main window
    /// opens it: its jobs of the days listed, a job typed in on the grid's new row, the jobs numbered by
    /// meeting time, deleted and locked, exported, and their drivers sent their jobs by SMS.</summary>
    public class TransportOperationListTests
    {
        /// <summary>
        /// Fixed date that every job's TransportDate is built from, so the searches and the stored
        /// reads cover the same days.
        /// </summary>
        static readonly DateTime Day = new DateTime(2025, 7, 7);

        /// <summary>
        /// Records Setup returns, so a test can name a driver or job instead of looking it up by
        /// time.
        /// </summary>
        sealed class Data
        {
            public Vehicle Bus;
            public Driver Ali, Veli;
            /// <summary>
            /// Early is 08:15 and Late 14:30, both for Ali. Other is 10:00 for Veli. NextDay is
            /// 09:00 the day after, for Ali.
            /// </summary>
            public TransportVehicle Early, Late, Other, NextDay;
        }

        /// <summary>
        /// Builds the data in dependency order. The type comes before the vehicle that points to
        /// it, and the drivers come before the jobs that carry their RecId. The main window's
        /// cached lists are reloaded after each store so the screen's lookups see the new rows.
        /// </summary>
        static Data Setup()
        {
            TestSession.Start();
            var d = new Data();
            BelteTixMain.rClient.UpdateVehicleType(new VehicleType { VehicleCode = "MIDI", MinCapacity = 4, MaxCapacity = 20 });
            BelteTixMain.VehicleTypeList = BelteTixMain.rClient.GetVehicleTypelist();
            // Single() holds only while the session has no vehicle type but MIDI; a second type
            // would make it throw.
            BelteTixMain.rClient.UpdateVehicle(new Vehicle { Code = "BUS1", Plate = "07 ABC 07", VehicleTypeId = BelteTixMain.VehicleTypeList.Single().RecId });
            BelteTixMain.VehicleList = BelteTixMain.rClient.GetVehiclelist();
            d.Bus = BelteTixMain.VehicleList.Single();
            // Ali's number has a country prefix and brackets, and Veli's starts with an area code.
            // The SMS tests rely on that difference.
            BelteTixMain.rClient.UpdateDriver(new Driver { DriverCode = "ALI", DriverName = "Ali", Phone = "+90 (532) 111 22 33" });
            BelteTixMain.rClient.UpdateDriver(new Driver { DriverCode = "VELI", DriverName = "Veli", Phone = "0242 111 22 33" });
            BelteTixMain.DriverList = BelteTixMain.rClient.GetDriverlist();
            d.Ali = BelteTixMain.DriverList.Single(x => x.DriverCode == "ALI");
            d.Veli = BelteTixMain.DriverList.Single(x => x.DriverCode == "VELI");
            // Late is stored before Early, so RecId order differs from meeting-time order. The
            // first test's expected row order shows the grid follows storage order.
            d.Late = Job(Day, "14:30", d.Ali);
            d.Early = Job(Day, "08:15", d.Ali);
            d.Other = Job(Day, "10:00", d.Veli);
            d.NextDay = Job(Day.AddDays(1), "09:00", d.Ali);
            return d;
        }

        /// <summary>
        /// Stores a job for two adults with guide "Rehber" at meeting place LOBI. The exported
        /// lines and the SMS texts later show those values.
        /// </summary>
        static TransportVehicle Job(DateTime day, string meetingTime, Driver driver)
        {
            var job = new TransportVehicle { TransportDate = day, MeetingTime = meetingTime, DriverId = driver.RecId, Guide = "Rehber", MeetingPlace = "LOBI", Adult = 2 };
            // The RecId from the stored copy is written back onto the local object, so Choose and
            // the stored reads can find the same row.
            job.RecId = BelteTixMain.rClient.UpdateTransportVehicle(job).RecId;
            return job;
        }

        /// <summary>Opens the list as the main window does and searches the day's jobs.</summary>
        static TransportOperationList Open(DateTime? end = null)
        {
            // Shown before searching, so the screen's load code has run by the time its date
            // editors are set.
            var screen = new TransportOperationList();
            screen.Show();
            // With no end given, both dates are Day, and only Day's three jobs are listed.
            Search(screen, Day, end ?? Day);
            return screen;
        }

        /// <summary>
        /// Sets both date editors, clicks search and returns every message box text it raised, each
        /// answered OK. An empty list means the search ran silently.
        /// </summary>
        static List<string> Search(TransportOperationList screen, DateTime? begin, DateTime? end)
        {
            ReportScreen.Field<DateEdit>(screen, "BeginDateEditor").EditValue = begin;
            ReportScreen.Field<DateEdit>(screen, "EndDateEditor").EditValue = end;
            return Dialogs.Answer(DialogResult.OK, () => ReportScreen.Field<SimpleButton>(screen, "SearchButton").PerformClick());
        }

        static GridView Jobs(TransportOperationList screen) => ReportScreen.Field<GridView>(screen, "gridView1");

        /// <summary>
        /// Reads the rows in the view's current order by row handle, 0 to RowCount-1, so a sort on
        /// the grid changes this order.
        /// </summary>
        static List<TransportVehicle> Rows(TransportOperationList screen)
        {
            var view = Jobs(screen);
            return Enumerable.Range(0, view.RowCount).Select(h => (TransportVehicle)view.GetRow(h)).ToList();
        }

        /// <summary>
        /// Precondition: at least one job that is on the grid. First() throws on an empty
        /// selection, and the focused row is the one single-row actions use.
        /// </summary>
        static void Choose(TransportOperationList screen, params TransportVehicle[] jobs)
        {
            var view = Jobs(screen);
            view.ClearSelection();
            foreach (var job in jobs) view.SelectRow(GridUser.Row(view.GridControl, "RecId", job.RecId));
            view.FocusedRowHandle = view.GetSelectedRows().First();
        }

        [Fact]
        public void The_jobs_of_the_days_are_listed_and_a_begin_date_is_required()
        {
            var d = Setup();
            using (var screen = Open())
            {
                // Expected order is Late, Early, Other, which is storage order and not meeting
                // time.
                Assert.Equal(new[] { d.Late.RecId, d.Early.RecId, d.Other.RecId }, Rows(screen).Select(r => r.RecId));
                // The driver column shows the driver's name looked up from DriverId, not the id
                // itself.
                Assert.Equal(new[] { "Ali", "Ali", "Veli" }, Enumerable.Range(0, 3).Select(h => Jobs(screen).GetRowCellDisplayText(h, "DriverId")));
                // Widening the end by a day raises no message and adds NextDay, for four rows.
                Assert.Empty(Search(screen, Day, Day.AddDays(1)));
                Assert.Equal(4, Rows(screen).Count);
                // A null begin date is refused with one message, while a null end date (checked
                // elsewhere) is not asked for here.
                Assert.Equal(new[] { "Başlangıç tarihi seçiniz" }, Search(screen, null, Day));
            }
        }

        [Fact]
        public void The_listed_jobs_are_exported_to_an_Excel_file_a_line_each()
        {
            Setup();
            using (var screen = Open())
            {
                // Backed off a second so that an export written within the same clock second still
                // counts as newer than the start.
                var started = DateTime.Now.AddSeconds(-1);
                Dialogs.Answer(DialogResult.OK, () => ReportScreen.Click(screen, "exportexcelbtn"));
                var lines = OperationControlEditTests.LastExport("xls", started);
                // Sorted before comparing, so only the set of times is checked, not the export's
                // row order. Three lines: one for each listed job.
                Assert.Equal(new[] { "08:15", "10:00", "14:30" }, lines.Select(l => l["MeetingTime"]).OrderBy(t => t));
                Assert.All(lines, l => Assert.Equal("LOBI", l["MeetingPlace"]));
            }
        }

        [Fact]
        public void A_job_typed_on_the_new_row_is_stored_with_its_vehicles_type()
        {
            var d = Setup();
            using (var screen = Open())
            {
                var view = Jobs(screen);
                // Values go onto the grid's new-item row by NewItemRowHandle. UpdateCurrentRow
                // then commits them, which is what stores the job.
                view.AddNewRow();
                view.SetRowCellValue(GridControl.NewItemRowHandle, "TransportDate", Day);
                view.SetRowCellValue(GridControl.NewItemRowHandle, "MeetingTime", "11:45");
                view.SetRowCellValue(GridControl.NewItemRowHandle, "VehicleId", d.Bus.RecId);
                view.SetRowCellValue(GridControl.NewItemRowHandle, "Adult", 6);
                view.UpdateCurrentRow();

                var typed = Rows(screen).Single(r => r.MeetingTime == "11:45");
                // A RecId above zero shows the row came back from the store and not only from the
                // grid.
                Assert.True(typed.RecId > 0);
                // a later change of the row is stored on the same job
                view.FocusedRowHandle = GridUser.Row(view.GridControl, "RecId", typed.RecId);
                view.FocusedColumn = view.Columns.ColumnByFieldName("Remark");
                view.ShowEditor();
                view.EditingValue = "Otel önü";
                view.UpdateCurrentRow();
            }
            // Read after the screen is disposed. Single() fails if the remark edit had stored a
            // second 11:45 job.
            var stored = BelteTixMain.rClient.GetTransportOperationList(Day, Day, false).Single(r => r.MeetingTime == "11:45");
            // VehicleType is filled from the chosen vehicle's type. Child defaults to 0, and
            // RecordUser is the logged-in admin.
            Assert.Equal((d.Bus.RecId, d.Bus.VehicleTypeId, 6, 0, false, "Otel önü", TestSession.AdminCode), (stored.VehicleId, stored.VehicleType, stored.Adult, stored.Child, stored.Deleted, stored.Remark, stored.RecordUser));
        }

        [Fact]
        public void The_live_jobs_are_numbered_by_meeting_time_and_a_deleted_job_keeps_its_place_out_of_the_count()
        {
            var d = Setup();
            using (var screen = Open())
            {
                Choose(screen, d.Other);
                // Deletes the focused job (Other). The click on simpleButton1 then renumbers the
                // day's jobs.
                ReportScreen.Click(screen, "DeleteBtn");
                ReportScreen.Field<SimpleButton>(screen, "simpleButton1").PerformClick();
                // Worked numbers: the live jobs at 08:15 and 14:30 get 1 and 2. The deleted 10:00
                // job keeps 0 and is skipped in the count.
                Assert.Equal(new[] { ("08:15", 1, false), ("10:00", 0, true), ("14:30", 2, false) },
                    Rows(screen).OrderBy(r => r.MeetingTime).Select(r => (r.MeetingTime, r.OrderNo, r.Deleted)));

                Choose(screen, d.Other);
                // Undo clears Deleted in the store but leaves OrderNo at 0, as the stored read
                // shows.
                ReportScreen.Click(screen, "UndoDelete");
            }
            var stored = BelteTixMain.rClient.GetTransportOperationList(Day, Day, false).OrderBy(r => r.MeetingTime).ToList();
            Assert.Equal(new[] { (1, false), (0, false), (2, false) }, stored.Select(r => (r.OrderNo, r.Deleted)));
        }

        [Fact]
        public void The_chosen_jobs_are_locked_and_unlocked()
        {
            var d = Setup();
            using (var screen = Open())
            {
                // Both chosen rows are locked by one click. Unlock then runs on Late alone, so
                // only Early stays locked.
                Choose(screen, d.Early, d.Late);
                ReportScreen.Click(screen, "LockBtn");
                Choose(screen, d.Late);
                ReportScreen.Click(screen, "LockUndoBtn");
            }
            // Ordered by meeting time: Early 08:15, Other 10:00, Late 14:30. Other was never
            // chosen and stays unlocked.
            Assert.Equal(new[] { (d.Early.RecId, true), (d.Other.RecId, false), (d.Late.RecId, false) },
                BelteTixMain.rClient.GetTransportOperationList(Day, Day, false).OrderBy(r => r.MeetingTime).Select(r => (r.RecId, r.Locked)));
        }

        /// <summary>The messages the SMS gateway the screen names (its stand-in keeps them in the store of
        /// the gateway's URL on this machine) took from the account: (phone, text).</summary>
        internal static List<(string, string)> Outbox(string account)
        {
            // Path of a JSON file under the user's local application data, in a folder named after
            // the SMS gateway's host.
            string store = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "BelteTix", "WebApiStore", "www.postaguvercini.com", "store.json");
            var rows = (Newtonsoft.Json.Linq.JArray)Newtonsoft.Json.Linq.JObject.Parse(System.IO.File.ReadAllText(store))["Rows"]["BelteTix.WebApiClient.SmsMessage"];
            // Keeps only the rows stored for the given account. Each test uses a fresh account
            // name, so earlier runs' messages don't count.
            return rows.Where(r => (string)r["Account"] == account).Select(r => ((string)r["Phone"], (string)r["Text"])).ToList();
        }

        [Fact]
        public void The_drivers_of_the_chosen_jobs_are_sent_their_jobs_by_SMS_and_a_driver_without_a_mobile_number_is_not()
        {
            var d = Setup();
            using (var screen = Open())
            {
                Choose(screen, d.Early, d.Late, d.Other);
                // With no SMS user and password set, the click only raises one message and sends
                // nothing.
                Assert.Equal(new[] { "Parametrelerde SMS kullanıcı ve şifreleri tanımlayınız" }, Dialogs.Answer(DialogResult.OK, () => ReportScreen.Click(screen, "AllSMS")));

                // Eight hex characters from a new Guid make an account name no other run has used.
                string account = "firma" + Guid.NewGuid().ToString("N").Substring(0, 8);
                BelteTixMain.RenlatorParamater.SMSUser = account;
                BelteTixMain.RenlatorParamater.SMSPassword = "gizli";
                Assert.Equal(new[] { "İşlem tamamlandı" }, Dialogs.Answer(DialogResult.OK, () => ReportScreen.Click(screen, "AllSMS")));
                // one message to Ali's mobile (its last ten digits), his jobs numbered in meeting time order
                string today = DateTime.Today.ToString("dd.MM.yyyy");
                // Worked example: "+90 (532) 111 22 33" keeps its last ten digits, 5321112233.
                // Veli's landline job gets no message. The date in the text is today, not the
                // job's Day, and the fields follow the meeting time in the order time, guide, and
                // empty fields.
                Assert.Equal(new[] { ("5321112233", " 1.is " + today + " 08:15,,Rehber,,, 2.is " + today + " 14:30,,Rehber,,,") }, Outbox(account));
            }
            // Sms is set on Ali's two jobs only, matching the single message sent.
            Assert.Equal(new[] { (d.Early.RecId, true), (d.Other.RecId, false), (d.Late.RecId, true) },
                BelteTixMain.rClient.GetTransportOperationList(Day, Day, false).OrderBy(r => r.MeetingTime).Select(r => (r.RecId, r.Sms)));
        }

        [Fact]
        public void The_focused_jobs_change_log_lists_its_changed_meeting_place()
        {
            var d = Setup();
            // Changing the meeting place before opening the screen gives the job one logged
            // change, LOBI to KAPI.
            d.Early.MeetingPlace = "KAPI";
            BelteTixMain.rClient.UpdateTransportVehicle(d.Early);
            using (var screen = Open())
            {
                Choose(screen, d.Early);
                List<(string, string, string)> lines = null;
                // The callback runs on the log form while it is open. It reads that form's own
                // gridView1 and closes the form so the answer can return.
                Dialogs.Answer(DialogResult.OK, () => ReportScreen.Click(screen, "barButtonItem4"), log =>
                {
                    var view = ReportScreen.Field<GridView>(log, "gridView1");
                    lines = Enumerable.Range(0, view.RowCount).Select(h => (AgencyLog)view.GetRow(h)).Select(l => (l.FieldName, l.OldValue, l.NewValue)).ToList();
                    log.Close();
                });
                Assert.Contains(("MeetingPlace", "LOBI", "KAPI"), lines);
            }
        }

        [Fact]
        public void The_focused_jobs_driver_is_sent_its_job_by_SMS_and_the_job_is_marked_notified()
        {
            var d = Setup();
            // Credentials are set before the screen opens, so the send inside SMSForm goes to this
            // test's account.
            string account = "firma" + Guid.NewGuid().ToString("N").Substring(0, 8);
            (BelteTixMain.RenlatorParamater.SMSUser, BelteTixMain.RenlatorParamater.SMSPassword) = (account, "gizli");
            using (var screen = Open())
            {
                Choose(screen, d.Early);
                string phone = null, text = null;
                // Empty means the whole send, including the form, raised no message box. The
                // callback copies the form's number and text before clicking send.
                Assert.Empty(Dialogs.Answer(DialogResult.OK, () => ReportScreen.Click(screen, "SMSSend"), sms =>
                {
                    (phone, text) = (((SMSForm)sms).textEdit1.Text, ((SMSForm)sms).textBox1.Text);
                    ((SMSForm)sms).sendButton.PerformClick();
                }));
                // This form's phone is the driver's number exactly as stored, brackets included,
                // unlike the bulk send's ten digits.
                Assert.Equal((d.Ali.Phone, DateTime.Today.ToString("dd.MM.yyyy") + " 08:15,,Rehber,,,"), (phone, text));
            }
            Assert.Equal(new[] { (d.Ali.Phone, DateTime.Today.ToString("dd.MM.yyyy") + " 08:15,,Rehber,,,") }, Outbox(account));
            // The single send also sets Sms on the job itself.
            Assert.True(BelteTixMain.rClient.GetTransportVehicle(d.Early.RecId).Sms);
        }

        [Fact]
        public void A_job_without_a_guide_opens_the_SMS_form_with_its_job_and_is_sent_to_its_driver()
        {
            var d = Setup();
            // Same as Job() but with no Guide, so the guide field of the text stays empty.
            var job = new TransportVehicle { TransportDate = Day, MeetingTime = "11:00", DriverId = d.Ali.RecId, MeetingPlace = "LOBI", Adult = 2 };
            job.RecId = BelteTixMain.rClient.UpdateTransportVehicle(job).RecId;
            string account = "firma" + Guid.NewGuid().ToString("N").Substring(0, 8);
            (BelteTixMain.RenlatorParamater.SMSUser, BelteTixMain.RenlatorParamater.SMSPassword) = (account, "gizli");
            string today = DateTime.Today.ToString("dd.MM.yyyy");
            using (var screen = Open())
            {
                Choose(screen, job);
                string phone = null, text = null;
                Assert.Empty(Dialogs.Answer(DialogResult.OK, () => ReportScreen.Click(screen, "SMSSend"), sms =>
                {
                    (phone, text) = (((SMSForm)sms).textEdit1.Text, ((SMSForm)sms).textBox1.Text);
                    // Closed without sending. Only the bulk send below reaches the outbox.
                    sms.Close();
                }));
                // The guide's place between the commas is empty: " 11:00,,,,,".
                Assert.Equal((d.Ali.Phone, today + " 11:00,,,,,"), (phone, text));
                // Only the 11:00 job is chosen, so the bulk send makes one message numbered 1.
                Assert.Equal(new[] { "İşlem tamamlandı" }, Dialogs.Answer(DialogResult.OK, () => ReportScreen.Click(screen, "AllSMS")));
            }
            Assert.Equal(new[] { ("5321112233", " 1.is " + today + " 11:00,,,,,") }, Outbox(account));
        }

        [Fact]
        public void The_rows_of_a_workbook_are_listed_for_import_and_stored_as_jobs()
        {
            var d = Setup();
            // Maps the sheet's vehicle type text MIDIBUS to the bus's type, so imported rows with
            // it can be stored.
            BelteTixMain.rClient.UpdateCrossDefList(new CrossDef { CrossTransferTypes = new List<CrossTransferType> { new CrossTransferType { OperatorTransferType = "MIDIBUS", TransferTypeId = d.Bus.VehicleTypeId } } });
            // the sheet's 21 columns: day, -, time, agency, meeting place, route, -, -, guide, pax, vehicle type, plate, second plate, cancelled, remark, -...
            object[] Row(string time, int pax) => new object[] { Day.AddDays(2), null, time, "SUNNY", "LOBI", "R1", null, null, "Rehber", pax, "MIDIBUS", d.Bus.Plate, null, null, "Not", null, null, null, null, null, "-" };
            // The header row is S1 to S21, followed by two data rows. Column order, not the header
            // text, is what the comment above describes.
            string file = TransferOperationListTests.VehicleBook(Enumerable.Range(1, 21).Select(c => "S" + c).ToArray(), Row("07:45", 5), Row("09:30", 8));
            using (var screen = Open())
            {
                // barButtonItem6 opens a file dialog, and PickFile answers it with the workbook
                // just written.
                Dialogs.Answer(DialogResult.OK, () => ReportScreen.Click(screen, "barButtonItem6"), dialog => Dialogs.PickFile(dialog, file));
                var import = ReportScreen.Field<GridView>(screen, "gridView2");
                Assert.Equal(new[] { "SUNNY", "SUNNY" }, Enumerable.Range(0, import.RowCount).Select(i => import.GetRowCellValue(i, "Acenta")));
                // The transfer asks first (answered Yes), then reports completion once both rows
                // are stored.
                Assert.Equal(new[] { "Listedeki kayıtlar aktarılsın mı?", "İşlem Tamamlandı!" }, Dialogs.Answer(DialogResult.Yes, () => ReportScreen.Field<SimpleButton>(screen, "aktarbtn").PerformClick()));
            }
            // Sorted as tuples, so the check does not depend on the store's order. Each row's pax
            // is stored as Adult.
            Assert.Equal(new[] { ("07:45", 5, d.Bus.RecId, "Not"), ("09:30", 8, d.Bus.RecId, "Not") },
                BelteTixMain.rClient.GetTransportOperationList(Day.AddDays(2), Day.AddDays(2), false).Select(r => (r.MeetingTime, r.Adult, r.VehicleId, r.Remark)).OrderBy(r => r));
        }

        [Fact]
        public void The_rows_of_a_workbook_left_unsent_stay_listed_and_are_reported()
        {
            var d = Setup();
            BelteTixMain.rClient.UpdateCrossDefList(new CrossDef { CrossTransferTypes = new List<CrossTransferType> { new CrossTransferType { OperatorTransferType = "MIDIBUS", TransferTypeId = d.Bus.VehicleTypeId } } });
            // Same row as the test above, but its vehicle type varies: VAN has no mapping, and
            // MIDIBUS has one.
            object[] Row(string time, string type) => new object[] { Day.AddDays(2), null, time, "SUNNY", "LOBI", "R1", null, null, "Rehber", 5, type, d.Bus.Plate, null, null, "Not", null, null, null, null, null, "-" };
            string file = TransferOperationListTests.VehicleBook(Enumerable.Range(1, 21).Select(c => "S" + c).ToArray(), Row("07:45", "VAN"), Row("09:30", "MIDIBUS"));
            using (var screen = Open())
            {
                Dialogs.Answer(DialogResult.OK, () => ReportScreen.Click(screen, "barButtonItem6"), dialog => Dialogs.PickFile(dialog, file));
                var import = ReportScreen.Field<GridView>(screen, "gridView2");
                import.SelectRow(0);
                // The second message reports rows left over after the transfer.
                Assert.Equal(new[] { "Listedeki kayıtlar aktarılsın mı?", "Kalan satırlar aktarılmadı lütfen kontrol ediniz!" }, Dialogs.Answer(DialogResult.Yes, () => ReportScreen.Field<SimpleButton>(screen, "aktarbtn").PerformClick()));
                // Only the VAN row stays on the import grid. The mapped row was removed once
                // stored.
                Assert.Equal(new object[] { "VAN" }, Enumerable.Range(0, import.RowCount).Select(i => import.GetRowCellValue(i, "AraçTipi")));
            }
            // Only the mapped 09:30 row reached the store.
            Assert.Equal(new[] { "09:30" }, BelteTixMain.rClient.GetTransportOperationList(Day.AddDays(2), Day.AddDays(2), false).Select(r => r.MeetingTime));
        }

        [Fact]
        public void The_cleared_filter_asks_for_a_begin_date_again()
        {
            Setup();
            using (var screen = Open())
            {
                // Clearing the filter empties the begin date, so the next search is refused as in
                // the first test.
                ReportScreen.Field<SimpleButton>(screen, "filtretemizle").PerformClick();
                Assert.Equal(new[] { "Başlangıç tarihi seçiniz" }, Dialogs.Answer(DialogResult.OK, () => ReportScreen.Field<SimpleButton>(screen, "SearchButton").PerformClick()));
            }
        }
    }
}
