/*
 * Drives the transfer operation screen only through its controls and message boxes, for three
 * features: booking guests' CIP services, importing vehicles from a workbook and recalculating
 * jobs after a bulk change. The CIP tests start a CipService listener and register its URL as the
 * CIPAPI integration user with CipUser. SendCip then lists the day, opens the guest panel and
 * sends, and the tests check both what the listener recorded and the sent mark stored on each
 * guest. The import tests write a workbook with VehicleBook and pass it through the file dialog in
 * ImportVehicles. The recalculation tests prepare jobs with ReadyJob, save through BulkChange and
 * read the jobs back from the client.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using BelteTix.Data;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using Newtonsoft.Json.Linq;
using Xunit;
using static BelteTix.Tests.TestSession;

namespace BelteTix.Tests
{
    /// <summary>The transfer operation's guest panel sending the guests' CIP services to the CIP service (its address and
    /// user from the "CIPAPI" integration user), the vehicle import from a workbook, and the recalculation of the
    /// vehicles of a bulk change.</summary>
    public partial class TransferOperationListTests
    {
        /// <summary>The CIP service: a local HTTP server taking reservations (POST .../reservation) and answering each with
        /// the given success and message.</summary>
        sealed class CipService : IDisposable
        {
            /// <summary>
            /// Closed in Dispose; once closed, GetContext on the worker thread throws, and that
            /// ends the worker's loop.
            /// </summary>
            readonly HttpListener listener = new HttpListener();
            /// <summary>
            /// Requests in arrival order as path, Authorization header and parsed body. Every write
            /// happens under a lock on the list itself, because the worker thread adds to it while
            /// the test thread reads.
            /// </summary>
            public readonly List<(string path, string auth, JObject body)> Posted = new List<(string, string, JObject)>();
            public string Url { get; }

            public CipService(bool success, string message = "")
            {
                // The port is drawn from 20000 to 39999, so repeated runs seldom reuse one.
                // HttpListener prefixes must end with a slash, so the URL ends with /cip/ and
                // client paths such as /cip/reservation fall under it.
                Url = "http://127.0.0.1:" + (20000 + new Random().Next(20000)) + "/cip/";
                listener.Prefixes.Add(Url);
                listener.Start();
                // The worker handles one request at a time and gives every request the same
                // success and message from the constructor, so one listener cannot accept one
                // booking and refuse another.
                new Thread(() =>
                {
                    while (listener.IsListening)
                    {
                        HttpListenerContext c;
                        // This catch is the only way out of the loop once Dispose has closed the
                        // listener; the thread is a background thread, so it never holds the test
                        // process open.
                        try { c = listener.GetContext(); } catch { return; }
                        // The request is recorded before the reply is written, so by the time the
                        // client reads the answer the request is already in Posted for the
                        // assertions.
                        var body = JObject.Parse(new StreamReader(c.Request.InputStream).ReadToEnd());
                        lock (Posted) Posted.Add((c.Request.Url.AbsolutePath, c.Request.Headers["Authorization"], body));
                        // The reply is a JSON object with the fields success and message, in
                        // UTF-8, sent with a JSON content type.
                        byte[] answer = Encoding.UTF8.GetBytes(new JObject { ["success"] = success, ["message"] = message }.ToString());
                        c.Response.ContentType = "application/json";
                        c.Response.OutputStream.Write(answer, 0, answer.Length);
                        c.Response.Close();
                    }
                }) { IsBackground = true }.Start();
            }

            public void Dispose() => listener.Close();
        }

        /// <summary>
        /// An unsaved transfer guest on voucher V-1 and flight XQ1 at 14:30 on Day; only the order
        /// number, first name and service differ. The 14:30 is the time the departure test works
        /// back from.
        /// </summary>
        static TransferCustomers CipGuest(int sira, string name, string service)
            => new TransferCustomers { Sira = sira, Voucher = "V-1", FirstName = name, LastName = "Test", Titler = "Mr", ExtraService = service, Flight = "XQ1", FlightDate = Day, FlightTime = "14:30" };

        /// <summary>Lists the day's arrivals (or departures), opens the guest panel of the single row and sends all its guests,
        /// answering the question (Yes unless given); the texts of the message boxes, and the rows of the result list in results.</summary>
        static List<string> SendCip(TransferOperationList screen, List<CIPResultDto> results = null, DialogResult answer = DialogResult.Yes, bool departures = false)
        {
            // Index 0 lists arrivals and 1 departures; the Direction posted to the service follows
            // this choice.
            Field<RadioGroup>(screen, "radioGroup1").SelectedIndex = departures ? 1 : 0;
            // The second option of the service filter, the same one ListArrivals uses for
            // transfers with the service.
            Field<RadioGroup>(screen, "ServisradioGroup2").SelectedIndex = 1;
            // The listing must raise no message box. Each CIP test stores a single transfer, so
            // grid row 0 below is that transfer.
            Assert.Empty(List(screen, Day, Day));
            // The focused row decides whose guests the panel opened by barButtonItem12 loads.
            Field<GridView>(screen, "gridView2").FocusedRowHandle = 0;
            Field<BarButtonItem>(screen, "barButtonItem12").PerformClick();
            // Every guest in the panel is selected; which ones are really sent is left to the
            // screen's own rules, which the tests then check.
            Field<GridView>(screen, "gridView3").SelectAll();
            // simpleButton10 sends. Message boxes get the given answer and their texts are
            // returned; the form the send opens is passed to the callback.
            return Dialogs.Answer(answer, () => Field<SimpleButton>(screen, "simpleButton10").PerformClick(), dialog =>
            {
                // Only the results dialog carries a CIPResultDto list in gridControl1. results is
                // optional, so a null list is skipped. The dialog is closed either way so the send
                // can finish.
                if (Field<DevExpress.XtraGrid.GridControl>(dialog, "gridControl1").DataSource is List<CIPResultDto> rows)
                    results?.AddRange(rows);
                dialog.Close();
            });
        }

        static void CipUser(string url)
        {
            // FileUrl becomes the service address, and Name and Password become the Basic
            // credentials that the first test checks in the Authorization header.
            BelteTixMain.rClient.UpdateIntegrationUser(new IntegrationUser { Code = "CIPAPI", FileUrl = url, Name = "cip", Password = "secret" });
            // Reloaded into the shared list before any screen opens. The fourth test opens a
            // screen before this call to get the missing-definition message.
            BelteTixMain.IntegrationUsers = BelteTixMain.rClient.GetIntegrationUsers();
        }

        [Fact]
        public void The_guests_cip_terminal_service_is_booked_at_the_cip_service_and_the_guests_are_stored_as_sent()
        {
            Start();
            // Three guests: two with the arrival terminal CIP service, and one with no service,
            // which must be neither posted nor marked.
            var row = Transfer(1, Day, "Lara", 3, t => t.CustomerDetail = new List<TransferCustomers>
                { CipGuest(1, "Ada", "C.I.P. TERM ARR"), CipGuest(2, "Eda", "C.I.P. TERM ARR"), CipGuest(3, "Can", null) });
            var results = new List<CIPResultDto>();
            // The listener accepts every booking.
            using (var cip = new CipService(true))
            {
                CipUser(cip.Url);
                using (var screen = Open())
                    Assert.Equal(new[] { "Devam edilsin mi?" }, SendCip(screen, results));
                // Both guests with the service arrive in one request, not one request per guest.
                var (path, auth, body) = Assert.Single(cip.Posted);
                // The header is Basic followed by the base64 of the integration user's name and
                // password joined by a colon.
                Assert.Equal(("/cip/reservation", "Basic " + Convert.ToBase64String(Encoding.ASCII.GetBytes("cip:secret"))), (path, auth));
                // C.I.P. TERM ARR maps to ServiceType CIPTerminal in the arrival direction. The
                // reference is the voucher, and the passenger time is the flight time as given.
                Assert.Equal(("Arrival", "XQ1", "CIPTerminal", "V-1", "14:30"), ((string)body["Direction"], (string)body["FlightNumber"], (string)body["ServiceType"], (string)body["ReferenceNo"], (string)body["PassengerArrivalTime"]));
                Assert.Equal(new[] { "Ada Test", "Eda Test" }, body["Passengers"].Select(p => (string)p["Name"]));
            }
            // With success and an empty message, each passenger's status reads OK.
            Assert.Equal(new[] { ("Ada Test", "OK"), ("Eda Test", "OK") }, results.Select(r => (r.Name, r.StatusMessage)));
            // Read back in order-number order: the two posted guests are marked sent; the guest
            // without a service is not.
            Assert.Equal(new[] { true, true, false }, BelteTixMain.rClient.GetTransferCustomers(row.RecId, 0).OrderBy(c => c.Sira).Select(c => c.CIPSend));
        }

        [Fact]
        public void A_departing_guest_is_expected_two_and_a_half_hours_before_the_flight_at_the_terminal_of_the_flights_route()
        {
            Start();
            // Departure airport, destination and a terminal region; the payload turns the terminal
            // code AYT-1 into Terminal1.
            int ayt = ReportData.Region("AYT", "AYT").RecId, ist = ReportData.Region("IST", "IST").RecId, terminal = ReportData.Region("AYT-1", "AYT-1").RecId;
            // The flight's route comes from the shared FlightList by flight code, giving the
            // Destination AYT-IST.
            BelteTixMain.FlightList = new List<Flight> { new Flight { FlightCode = "XQ1", FromId = ayt, ToId = ist } };
            var guest = CipGuest(1, "Ada", "C.I.P. TERM DEPAR");
            guest.Terminal = terminal;
            var row = Transfer(2, Day, "Lara", 1, t => t.CustomerDetail = new List<TransferCustomers> { guest });
            using (var cip = new CipService(true))
            {
                CipUser(cip.Url);
                using (var screen = Open())
                    SendCip(screen, departures: true);
                var body = Assert.Single(cip.Posted).body;
                // PassengerArrivalTime 12:00 is the flight time 14:30 less two and a half hours.
                // The direction follows the departures option that SendCip picked.
                Assert.Equal(("Departure", "12:00", "Terminal1", "AYT-IST"), ((string)body["Direction"], (string)body["PassengerArrivalTime"], (string)body["Terminal"], (string)body["Destination"]));
            }
            // The second argument is 1 here and 0 in the arrival tests, matching the direction
            // that was listed.
            Assert.True(BelteTixMain.rClient.GetTransferCustomers(row.RecId, 1).Single().CIPSend);
        }

        [Fact]
        public void Guests_already_sent_or_with_an_unclear_service_are_not_sent_and_a_refused_booking_leaves_its_guest_unsent()
        {
            Start();
            // The first guest already carries the sent mark and must be skipped.
            var sent = CipGuest(1, "Ada", "C.I.P. TERM ARR");
            sent.CIPSend = true;
            // The second guest names two services in one text and is skipped as unclear; only the
            // third, FASTD+LOUNGE, is posted.
            var row = Transfer(1, Day, "Lara", 3, t => t.CustomerDetail = new List<TransferCustomers>
                { sent, CipGuest(2, "Eda", "C.I.P. TERM ARR, LOUNGE USE DEPARTURE"), CipGuest(3, "Can", "FASTD+LOUNGE") });
            var results = new List<CIPResultDto>();
            // The listener refuses every booking with this message.
            using (var cip = new CipService(false, "Uçuş bulunamadı"))
            {
                CipUser(cip.Url);
                using (var screen = Open())
                    SendCip(screen, results);
                var body = Assert.Single(cip.Posted).body;
                // FASTD+LOUNGE becomes the MeetAndAssist service with Lounge set, for a single
                // passenger.
                Assert.Equal(("MeetAndAssist", true, "Can Test"), ((string)body["ServiceType"], (bool)body["Lounge"], (string)Assert.Single(body["Passengers"])["Name"]));
            }
            // A refused booking shows the service's message as that passenger's status.
            Assert.Equal(new[] { ("Can Test", "Uçuş bulunamadı") }, results.Select(r => (r.Name, r.StatusMessage)));
            // The refusal leaves the third guest unsent; the first keeps the mark it already had.
            Assert.Equal(new[] { true, false, false }, BelteTixMain.rClient.GetTransferCustomers(row.RecId, 0).OrderBy(c => c.Sira).Select(c => c.CIPSend));
        }

        [Fact]
        public void Nothing_is_sent_without_the_cip_integration_user_or_when_the_check_is_answered_no()
        {
            Start();
            Transfer(1, Day, "Lara", 1, t => t.CustomerDetail = new List<TransferCustomers> { CipGuest(1, "Ada", "C.I.P. TERM ARR") });
            using (var cip = new CipService(true))
            {
                // With no CIPAPI user stored yet, the screen stops with its missing-definition
                // message before asking anything.
                using (var screen = Open())
                    Assert.Equal(new[] { "Entegrayon Kullanıcılarında Api tanımı bulunamadı" }, SendCip(screen));
                CipUser(cip.Url);
                using (var screen = Open())
                    Assert.Equal(new[] { "Devam edilsin mi?" }, SendCip(screen, answer: DialogResult.No));
                // Checked after both attempts, so neither of them reached the listener.
                Assert.Empty(cip.Posted);
            }
        }

        /// <summary>A workbook of the vehicle import in the session's folder: the header row, then the rows.</summary>
        internal static string VehicleBook(string[] header, params object[][] rows)
        {
            // A new GUID name on each call keeps several workbooks from one test apart in the
            // session folder.
            string file = Path.Combine(Folder, "vehicles" + Guid.NewGuid().ToString("N") + ".xlsx");
            using (var book = new ClosedXML.Excel.XLWorkbook())
            {
                var sheet = book.Worksheets.Add("Sheet1");
                // The header goes in row 1 from column 1; ClosedXML cell addresses are one-based.
                for (int c = 0; c < header.Length; c++)
                    sheet.Cell(1, c + 1).Value = header[c];
                // Data rows start at row 2. FromObject writes an int as a number, a string as text
                // and a null as a blank cell; the tests use blank cells for a missing vehicle code
                // or plate.
                for (int r = 0; r < rows.Length; r++)
                    for (int c = 0; c < rows[r].Length; c++)
                        sheet.Cell(r + 2, c + 1).Value = ClosedXML.Excel.XLCellValue.FromObject(rows[r][c]);
                book.SaveAs(file);
            }
            return file;
        }

        /// <summary>Clicks the vehicle import and picks the file in its file dialog; the texts of the message boxes.</summary>
        static List<string> ImportVehicles(TransferOperationList screen, string file)
            => Dialogs.Answer(DialogResult.OK, () => Field<BarButtonItem>(screen, "barButtonItem51").PerformClick(), dialog => Dialogs.PickFile(dialog, file));

        /// <summary>
        /// Column meanings follow the rows the tests write: No holds the vehicle code, Araç Kayıt
        /// No the job's record id, and Plaka No the new plate.
        /// </summary>
        static readonly string[] VehicleColumns = { "No", "Araç Kayıt No", "Plaka No" };

        [Fact]
        public void The_workbooks_vehicle_and_plate_are_stored_on_its_vehicle_job()
        {
            Start();
            int job = ReadyJob(Day, "V1");
            // A second vehicle V2 with an old plate; the workbook row moves it onto the job that
            // ReadyJob built with V1.
            int vehicle = BelteTixMain.rClient.UpdateVehicle(new Vehicle { Code = "V2", Plate = "07 OLD 1" }).RecId;
            // Reloaded so the import can find V2 by its code in the shared list.
            BelteTixMain.VehicleList = BelteTixMain.rClient.GetVehiclelist();
            string file = VehicleBook(VehicleColumns, new object[] { "V2", job, "07 NEW 99" });
            using (var screen = Open())
                Assert.Equal(new[] { "Araç güncellemesi tamamlandı" }, ImportVehicles(screen, file));
            var stored = BelteTixMain.rClient.GetTourVehicle(job);
            // The job takes V2 as both its operation code and its vehicle, and V2's own plate is
            // overwritten with the workbook's.
            Assert.Equal(("V2", vehicle, "07 NEW 99"), (stored.OperationCode, stored.VehicleId, BelteTixMain.rClient.GetVehicle(vehicle).Plate));
        }

        [Fact]
        public void A_workbook_without_the_record_number_column_is_refused_and_a_row_of_an_unknown_vehicle_is_skipped()
        {
            Start();
            int job = ReadyJob(Day, "V1");
            // This workbook has no record number column.
            string noNumbers = VehicleBook(new[] { "No", "Plaka No" }, new object[] { "V1", "07 NEW 99" });
            // The code V9 matches no vehicle.
            string unknown = VehicleBook(VehicleColumns, new object[] { "V9", job, "07 NEW 99" });
            using (var screen = Open())
            {
                // The header check refuses the whole file and names the three required columns.
                Assert.Equal(new[] { "Araç güncellemesi tamamlanamadı Plaka No yada Araç Kayıt No yada No alanları excelde bulunamadı." }, ImportVehicles(screen, noNumbers));
                // A row whose code finds no vehicle is passed over without a message, and the
                // import still reports completion.
                Assert.Equal(new[] { "Araç güncellemesi tamamlandı" }, ImportVehicles(screen, unknown));
            }
            var stored = BelteTixMain.rClient.GetTourVehicle(job);
            // The job keeps V1 and the plate 07 V1 that ReadyJob gave it.
            Assert.Equal(("V1", "07 V1"), (stored.OperationCode, BelteTixMain.rClient.GetVehicle(stored.VehicleId.GetValueOrDefault()).Plate));
        }

        [Fact]
        public void A_workbook_row_without_its_vehicle_is_skipped_and_the_rows_after_it_are_stored()
        {
            Start();
            int first = ReadyJob(Day, "V1"), second = ReadyJob(Day, "V2");
            // V1's vehicle, which should end up on the second job.
            int vehicle = BelteTixMain.rClient.GetTourVehicle(first).VehicleId.Value;
            // Row 1 has a blank vehicle code and aims at the first job; row 2 moves V1 onto the
            // second job.
            string file = VehicleBook(VehicleColumns, new object[] { null, first, "07 NEW 1" }, new object[] { "V1", second, "07 NEW 99" });
            using (var screen = Open())
                Assert.Equal(new[] { "Araç güncellemesi tamamlandı" }, ImportVehicles(screen, file));
            // The skipped row left the first job as it was.
            Assert.Equal("V1", BelteTixMain.rClient.GetTourVehicle(first).OperationCode);
            var stored = BelteTixMain.rClient.GetTourVehicle(second);
            // The row after the blank one was still applied, so a blank code skips only its own
            // row and does not end the import.
            Assert.Equal(("V1", vehicle, "07 NEW 99"), (stored.OperationCode, stored.VehicleId.Value, BelteTixMain.rClient.GetVehicle(vehicle).Plate));
        }

        [Fact]
        public void A_workbook_row_without_a_plate_puts_its_vehicle_on_the_job_with_no_plate()
        {
            Start();
            int job = ReadyJob(Day, "V1");
            int vehicle = BelteTixMain.rClient.UpdateVehicle(new Vehicle { Code = "V2", Plate = "07 OLD 1" }).RecId;
            BelteTixMain.VehicleList = BelteTixMain.rClient.GetVehiclelist();
            // The plate cell is blank.
            string file = VehicleBook(VehicleColumns, new object[] { "V2", job, null });
            using (var screen = Open())
                Assert.Equal(new[] { "Araç güncellemesi tamamlandı" }, ImportVehicles(screen, file));
            var stored = BelteTixMain.rClient.GetTourVehicle(job);
            // The vehicle still goes onto the job, and its plate is stored as an empty string
            // instead of keeping 07 OLD 1.
            Assert.Equal(("V2", vehicle, ""), (stored.OperationCode, stored.VehicleId.Value, BelteTixMain.rClient.GetVehicle(vehicle).Plate));
        }

        /// <summary>The bulk change of the selected transfers, saved with the first route, meeting place, vehicle and driver
        /// (what <paramref name="more"/> then changes on the card).</summary>
        static List<string> BulkChange(TransferOperationList screen, Action<Form> more = null)
            => Dialogs.Answer(DialogResult.OK, () => Field<BarButtonItem>(screen, "barButtonItem27").PerformClick(), card =>
            {
                // The first entries of the shared lists. A test must have filled them first, as
                // ReadyJob does, or First throws.
                Field<SearchLookUpEdit>(card, "searchLookUpEdit5").EditValue = BelteTixMain.RoutePlanningList.First().RecId;
                Field<SearchLookUpEdit>(card, "searchLookUpEdit4").EditValue = BelteTixMain.MeetingPlaceList.First().RecId;
                // A meeting time of 08:00 on Day, an hour before the 09:00 that ReadyJob stores,
                // so a test can tell whether the card's value was saved.
                Field<DateEdit>(card, "dateEdit1").EditValue = Day.AddHours(8);
                Field<SearchLookUpEdit>(card, "searchLookUpEdit3").EditValue = BelteTixMain.VehicleList.First().RecId;
                Field<SearchLookUpEdit>(card, "searchLookUpEdit2").EditValue = BelteTixMain.DriverList.First().RecId;
                // Runs after the defaults, so it can override any of them, such as the driver.
                more?.Invoke(card);
                Field<BarButtonItem>(card, "KaydetbarButtonItem1").PerformClick();
            });

        [Fact]
        public void A_bulk_change_recalculates_the_passengers_of_the_selected_transfers_vehicle()
        {
            Start();
            int first = ReadyJob(Day, "V1"), second = ReadyJob(Day, "V2");
            // The first job gets Lara (2 adults and a child) and Side (3 adults); the second job
            // gets Kemer with 4 adults.
            Transfer(1, Day, "Lara", 2, t => { t.TourVehicleId = first; t.Child = 1; });
            Transfer(1, Day, "Side", 3, t => t.TourVehicleId = first);
            Transfer(1, Day, "Kemer", 4, t => t.TourVehicleId = second);
            using (var screen = Open())
            {
                Assert.Empty(ListArrivals(screen));
                var view = Field<GridView>(screen, "gridView2");
                // Only Lara is selected, yet Side shares its job and is still counted.
                view.SelectRow(Enumerable.Range(0, view.RowCount).Single(i => ((TransferInfo)view.GetRow(i)).HotelName == "Lara"));
                Assert.Empty(BulkChange(screen));
            }
            var (recalculated, other) = (BelteTixMain.rClient.GetTourVehicle(first), BelteTixMain.rClient.GetTourVehicle(second));
            // The first job is recalculated from all its transfers: 2 + 3 = 5 adults and 1 child.
            // The second job was not selected and keeps 0 adults, although Kemer's 4 are on it.
            Assert.Equal((5, 1, 0), (recalculated.Adult.GetValueOrDefault(), recalculated.Child.GetValueOrDefault(), other.Adult.GetValueOrDefault()));
        }

        [Fact]
        public void Without_the_calculation_right_a_bulk_change_leaves_the_vehicles_passengers()
        {
            Start();
            int job = ReadyJob(Day, "V1");
            Transfer(1, Day, "Lara", 2, t => t.TourVehicleId = job);
            // Grants the screen's rights, then removes the calculation right and reloads the
            // authority list.
            Grant("TransferOperation");
            BelteTixMain.bizimUser.UserRights.RemoveAll(r => r.ActionId == (int)islemTipi.HesaplamaServisi);
            BelteTixMain.AuthorityList = BelteTixMain.rClient.GetAuthoritylist();
            // Rights are only checked while this parameter is on. The old value is restored in
            // finally so later tests find it unchanged.
            bool rightsChecked = BelteTixMain.SednaParamater.TransferOperationAutorized;
            BelteTixMain.SednaParamater.TransferOperationAutorized = true;
            try
            {
                // Built directly rather than through Open, which would call Grant again after the
                // right was removed.
                using (var screen = new TransferOperationList())
                {
                    screen.Show();
                    Assert.Empty(ListArrivals(screen));
                    Field<GridView>(screen, "gridView2").SelectAll();
                    Assert.Empty(BulkChange(screen));
                }
            }
            finally { BelteTixMain.SednaParamater.TransferOperationAutorized = rightsChecked; }
            var stored = BelteTixMain.rClient.GetTourVehicle(job);
            // The passengers were not recalculated (0 adults), but the card's 08:00 meeting time
            // was still saved.
            Assert.Equal((0, Day.AddHours(8)), (stored.Adult.GetValueOrDefault(), stored.MeetingTime.GetValueOrDefault()));
        }

        [Fact]
        public void Under_a_service_filter_a_bulk_change_drops_a_transfer_moved_to_another_service_and_changes_the_others_vehicle()
        {
            Start();
            int first = ReadyJob(Day, "V1"), second = ReadyJob(Day, "V2");
            var lara = Transfer(1, Day, "Lara", 2, t => { t.TourVehicleId = first; t.ServiceType = 1; });
            Transfer(1, Day, "Side", 3, t => { t.TourVehicleId = second; t.ServiceType = 1; });
            int driver = BelteTixMain.rClient.UpdateDriver(new Driver { DriverCode = "NEW", DriverName = "Yeni" }).RecId;
            BelteTixMain.DriverList = BelteTixMain.rClient.GetDriverlist();
            using (var screen = Open())
            {
                // Lists only service type 1.
                Field<CheckedComboBoxEdit>(screen, "ServicelookUpEdit1").EditValue = "1";
                Assert.Empty(ListArrivals(screen));
                var view = Field<GridView>(screen, "gridView2");
                view.SelectAll();
                // Lara moves to service type 2 in storage after the listing, so the grid still
                // shows it under the type 1 filter.
                lara.ServiceType = 2;
                BelteTixMain.rClient.UpdateTransferInfo(lara);
                Assert.Empty(BulkChange(screen, card => Field<SearchLookUpEdit>(card, "searchLookUpEdit2").EditValue = driver));
                // After the save, the grid relisted under the filter holds only Side.
                Assert.Equal(new[] { "Side" }, Enumerable.Range(0, view.RowCount).Select(i => ((TransferInfo)view.GetRow(i)).HotelName));
            }
            // Side's job received the driver picked on the card.
            Assert.Equal(driver, BelteTixMain.rClient.GetTourVehicle(second).DriverId.GetValueOrDefault());
        }

        [Fact]
        public void A_bulk_change_over_an_empty_list_closes_its_wait_form()
        {
            Start();
            // ReadyJob fills the route, meeting place, vehicle and driver lists that BulkChange
            // reads with First. No transfer is stored, so the listing is empty.
            ReadyJob(Day, "V1");
            using (var screen = Open())
            {
                Assert.Empty(ListArrivals(screen));
                Assert.Empty(BulkChange(screen));
                // The wait form shown during the bulk change is hidden again even though nothing
                // was selected.
                Assert.False(BelteTixMain.Splash.IsSplashFormVisible);
            }
        }
    }
}
