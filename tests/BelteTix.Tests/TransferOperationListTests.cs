/*
 * Helpers and tests for the transfer operation screen as a user works it. Each test calls
 * TestSession.Start and stores transfers, reservations or jobs through BelteTixMain.rClient. It
 * then opens the screen with Open, which grants its rights, lists a day through ListArrivals or
 * List, selects grid rows and clicks the screen's items, answering message boxes with
 * Dialogs.Answer. Results are read back from the client or from the workbooks the reports produce.
 * Helpers shared with other test classes, such as Day, Transfer, Open, ListArrivals and ReadyJob,
 * are internal, and the shared lists on BelteTixMain are reloaded wherever a screen reads them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BelteTix.Data;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using ClosedXML.Excel;
using Xunit;
using static BelteTix.Tests.TestSession;

namespace BelteTix.Tests
{
    /// <summary>The transfer operation as MainForm's ribbon item opens it: a day's arrivals listed by their
    /// transfer type, the selected ones put on a vehicle with its driver and counted as its job's passengers; a reversed date range refused.</summary>
    public partial class TransferOperationListTests
    {
        /// <summary>
        /// Every test stores and lists on this single day, so assertions compare against it or
        /// against offsets from it.
        /// </summary>
        internal static readonly DateTime Day = new DateTime(2031, 8, 3);

        internal static TransferInfo Transfer(byte type, DateTime day, string hotel, int adult, Action<TransferInfo> more = null)
        {
            // In these tests type 1 is listed as an arrival and 2 as a departure; type 3 is the
            // kind refused a vehicle for having no transfer service. The flight code is XQ plus
            // the type, so arrivals carry XQ1.
            var row = new TransferInfo { TransferType = type, FlightDate = day, TransferDate = day, HotelName = hotel, Adult = adult, FlightCode = "XQ" + type };
            // Runs before the save, so whatever it changes is stored as well.
            more?.Invoke(row);
            // The id from the save is copied back onto the local object, so callers can change it
            // and call UpdateTransferInfo again.
            row.RecId = BelteTixMain.rClient.UpdateTransferInfo(row).RecId;
            return row;
        }

        internal static TransferOperationList Open()
        {
            // Rights are granted and the authority list reloaded before the screen is built, so
            // the screen starts with the granted rights in the shared list.
            TestSession.Grant("TransferOperation");
            BelteTixMain.AuthorityList = BelteTixMain.rClient.GetAuthoritylist();
            var screen = new TransferOperationList();
            // Shown so the form's Load runs and its controls are ready before a test sets them.
            screen.Show();
            return screen;
        }

        /// <summary>The day's arrivals with the transfer service (on <see cref="Day"/> unless another day is given), listed.</summary>
        internal static List<string> ListArrivals(TransferOperationList screen, DateTime? day = null)
        {
            // Index 0 lists arrivals.
            Field<RadioGroup>(screen, "radioGroup1").SelectedIndex = 0;
            Field<RadioGroup>(screen, "ServisradioGroup2").SelectedIndex = 1;
            // With no day given, both ends of the range are Day, which lists a single day.
            return List(screen, day ?? Day, day ?? Day);
        }

        internal static List<string> List(TransferOperationList screen, DateTime begin, DateTime end)
        {
            // Both ends must be set before the list button is clicked. Any message box is answered
            // OK and its text returned, so a valid range gives an empty list.
            Field<DateEdit>(screen, "dtTransferBegin").EditValue = begin;
            Field<DateEdit>(screen, "dtTransferEnd").EditValue = end;
            return Dialogs.Answer(DialogResult.OK, () => Field<SimpleButton>(screen, "simpleButton1").PerformClick());
        }

        [Fact]
        public void A_days_arrivals_with_transfer_are_listed()
        {
            TestSession.Start();
            // Only Lara is type 1 on Day; the type 3 and type 2 rows on the day and the type 1 row
            // on the next day stay off the list.
            Transfer(1, Day, "Lara", 2);
            Transfer(3, Day, "Side", 3);
            Transfer(2, Day, "Kemer", 4);
            Transfer(1, Day.AddDays(1), "Belek", 1);
            using (var screen = Open())
            {
                Assert.Empty(ListArrivals(screen));
                var view = Field<GridView>(screen, "gridView2");
                Assert.Equal(new[] { "Lara" }, Enumerable.Range(0, view.RowCount).Select(i => ((TransferInfo)view.GetRow(i)).HotelName).ToArray());
            }
        }
        [Fact]
        public void An_operator_group_picked_through_its_button_lists_only_its_operators_transfers_and_taken_off_with_its_plus_lets_an_operator_outside_it_list_its_own()
        {
            TestSession.Start();
            int jet = ReportData.Operator("Jet").RecId, tui = ReportData.Operator("Tui").RecId;
            // A group named TUI of operator form rows whose only member is the second operator.
            BelteTixMain.rClient.UpdateFormGroup(new FormGroup { FormName = "Operatör", GroupCode = "TUI", FormGroupDetails = new List<FormGroupDetail> { new FormGroupDetail { FormId = tui } } });
            Transfer(1, Day, "Lara", 2, t => t.OperatorId = tui);
            Transfer(1, Day, "Side", 3, t => t.OperatorId = jet);
            using (var screen = Open())
            {
                // This button makes the group lookup usable; setting its text to the group code
                // picks the group.
                Field<SimpleButton>(screen, "simpleButton30").PerformClick();
                var group = Field<LookUpEdit>(screen, "OperatorLookup");
                group.Text = "TUI";
                var view = Field<GridView>(screen, "gridView2");
                // Relists on every call, because the operator filter is read when the list runs.
                string[] Hotels() { Assert.Empty(ListArrivals(screen)); return Enumerable.Range(0, view.RowCount).Select(i => ((TransferInfo)view.GetRow(i)).HotelName).ToArray(); }
                Assert.Equal(new[] { "Lara" }, Hotels());
                // The lookup's Plus button takes the group off, after which a single operator can
                // be picked in the search lookup.
                group.PerformClick(group.Properties.Buttons.First(b => b.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Plus));
                Field<SearchLookUpEdit>(screen, "OperatorsearchLookUpEdit2").EditValue = jet;
                Assert.Equal(new[] { "Side" }, Hotels());
            }
        }
        [Fact]
        public void The_selected_arrivals_are_put_on_a_vehicle_with_its_driver()
        {
            TestSession.Start();
            // ReadyJob's own vehicle, driver, meeting place and route; the card is filled with
            // these ids.
            var ready = BelteTixMain.rClient.GetTourVehicle(ReadyJob(Day, "V1"));
            int vehicle = ready.VehicleId.GetValueOrDefault(), driver = ready.DriverId.GetValueOrDefault(), place = ready.MeetingPlaceId.GetValueOrDefault(), route = ready.RouteId.GetValueOrDefault();
            var lara = Transfer(1, Day, "Lara", 2);
            var side = Transfer(1, Day, "Side", 3);
            using (var screen = Open())
            {
                Assert.Empty(ListArrivals(screen));
                var view = Field<GridView>(screen, "gridView2");
                view.SelectAll();
                // barButtonItem1 opens the vehicle card on the selected rows; the callback fills
                // it and saves.
                Dialogs.Answer(DialogResult.OK, () => Field<BarButtonItem>(screen, "barButtonItem1").PerformClick(), card =>
                {
                    Field<SearchLookUpEdit>(card, "searchLookUpEdit5").EditValue = route;
                    Field<SearchLookUpEdit>(card, "searchLookUpEdit4").EditValue = place;
                    Field<DateEdit>(card, "dateEdit1").EditValue = Day.AddHours(9);
                    Field<SearchLookUpEdit>(card, "searchLookUpEdit3").EditValue = vehicle;
                    Field<SearchLookUpEdit>(card, "searchLookUpEdit2").EditValue = driver;
                    Field<BarButtonItem>(card, "KaydetbarButtonItem1").PerformClick();
                });

                // The last argument is 1 when reading arrivals and 2 for departures; the final
                // test passes 0 and gets both type 1 and type 3 rows.
                var stored = BelteTixMain.rClient.GetTransferInfoList(Day, Day, 0, "", 1);
                // Both transfers must end up on one job, so the distinct list holds a single id.
                var jobs = stored.Select(t => t.TourVehicleId.GetValueOrDefault()).Distinct().ToList();
                var job = BelteTixMain.rClient.GetTransferVehicle(Assert.Single(jobs));
                // The new job carries every value set on the card.
                Assert.Equal((vehicle, driver, place, route), (job.VehicleId, job.DriverId.GetValueOrDefault(), job.MeetingPlaceId.GetValueOrDefault(), job.RouteId.GetValueOrDefault()));
            }
        }

        [Fact]
        public void Arrivals_put_on_vehicles_are_the_jobs_passengers_in_the_occupancy_and_notification_reports_and_on_the_job_card()
        {
            TestSession.Start();
            int type = BelteTixMain.rClient.UpdateVehicleType(new VehicleType { VehicleCode = "MIDI", MinCapacity = 1, MaxCapacity = 16 }).RecId;
            // One vehicle type and two vehicles with 16 seats each; the shared lists are reloaded
            // so the card and the reports can see them.
            foreach (var code in new[] { "VAN1", "BUS2" }) BelteTixMain.rClient.UpdateVehicle(new Vehicle { Code = code, Plate = "07 " + code, VehicleTypeId = type, Capacity = 16 });
            (BelteTixMain.VehicleTypeList, BelteTixMain.VehicleList) = (BelteTixMain.rClient.GetVehicleTypelist(), BelteTixMain.rClient.GetVehiclelist());
            Transfer(1, Day, "Lara", 3);
            Transfer(1, Day, "Side", 2);
            using (var screen = Open())
            {
                // Relists, clears the selection so only the named hotel is selected, and saves a
                // new job with that vehicle.
                void PutOn(string hotel, string vehicle)
                {
                    Assert.Empty(ListArrivals(screen));
                    var view = Field<GridView>(screen, "gridView2");
                    view.ClearSelection();
                    view.SelectRow(Enumerable.Range(0, view.RowCount).Single(i => ((TransferInfo)view.GetRow(i)).HotelName == hotel));
                    SaveVehicleCard(screen, "barButtonItem1", BelteTixMain.VehicleList.Single(v => v.Code == vehicle).RecId);
                }
                // without the company's notification user (Parametreler) a new job is not to be notified
                PutOn("Lara", "VAN1");
                // Setting the notification user between the two saves means only the second job is
                // due for notification.
                BelteTixMain.RenlatorParamater.UETDSUser = "uetds";
                PutOn("Side", "BUS2");
            }
            var occupancy = new List<VehicleOccupancyRow>();
            ReportData.Modal(new Reports._043_VehicleForecastReportFilter(), f => { (f.dateBegin.EditValue, f.dateEnd.EditValue) = (Day, Day); occupancy = ReportData.Listed<VehicleOccupancyRow>(f); });
            // Empty seats are capacity less passengers: 16 − 2 = 14 and 16 − 3 = 13.
            Assert.Equal(new[] { ("BUS2", 2, 14), ("VAN1", 3, 13) }, occupancy.Select(r => (r.Vehicle, r.Pax, r.Empty)).OrderBy(r => r.Vehicle));
            var notified = new List<UetdsControlRow>();
            ReportData.Modal(new Reports.UETDSControlList(), f => { (f.dateBegin.EditValue, f.dateEnd.EditValue) = (Day, Day); notified = ReportData.Listed<UetdsControlRow>(f); });
            // The job saved before the user was set is marked as not to be sent; the later one is
            // waiting.
            Assert.Equal(new[] { ("BUS2", 2, "Bekliyor"), ("VAN1", 3, "Gönderilmeyecek") }, notified.Select(r => (r.Vehicle, r.Pax, r.State)).OrderBy(r => r.Item1));

            // the job opened on its card from the vehicle management list and saved as it stands
            var (list, jobs) = VehicleManagementListTests.Open(Day);
            using (list)
            {
                VehicleManagementListTests.Search(list);
                jobs.FocusedRowHandle = Enumerable.Range(0, jobs.RowCount).Single(i => ((TourVehicle)jobs.GetRow(i)).VehicleId == BelteTixMain.VehicleList.Single(v => v.Code == "VAN1").RecId);
                // Opening the job's card from the list and saving it as it stands must raise no
                // message.
                Assert.Empty(new Card<VehicleManagementEdit>(card => Field<BarButtonItem>(card, "SaveButton").PerformClick()).Answer(DialogResult.OK, () => Field<BarButtonItem>(list, "EditButton").PerformClick()));
            }
            var van = BelteTixMain.rClient.GetTourVehicle(notified.Single(r => r.Vehicle == "VAN1").TourVehicleId);
            // The card's save keeps the counts of 3 adults and no children or babies, and the job
            // keeps CreateType 1.
            Assert.Equal((3, 0, 0, 1), (van.Adult.GetValueOrDefault(), van.Child.GetValueOrDefault(), van.Baby.GetValueOrDefault(), van.CreateType));
        }

        /// <summary>The vehicle card opened by the item on the selected transfers, saved with the vehicle at 09:00 without the route,
        /// meeting place and driver checks ("Kontrolsüz Kaydet").</summary>
        static void SaveVehicleCard(TransferOperationList screen, string item, int vehicle)
            => Dialogs.Answer(DialogResult.OK, () => Field<BarButtonItem>(screen, item).PerformClick(), card =>
            {
                Field<DateEdit>(card, "dateEdit1").EditValue = Day.AddHours(9);
                Field<SearchLookUpEdit>(card, "searchLookUpEdit3").EditValue = vehicle;
                // Checking this box lets the card save without a route, meeting place or driver.
                Field<CheckEdit>(card, "checkEdit2").Checked = true;
                Field<BarButtonItem>(card, "KaydetbarButtonItem1").PerformClick();
                // The save can leave the card open; closing it here lets the Dialogs.Answer call
                // finish.
                if (!card.IsDisposed) card.Close();
            });

        /// <summary>A vehicle job of the day with its own vehicle, driver, meeting place and route, stored and in the shared lists.</summary>
        internal static int ReadyJob(DateTime day, string code)
        {
            // One code names the vehicle, driver, meeting place, route and operation, so grids
            // show that code. The plate is 07 followed by the code, and several asserts expect it.
            int vehicle = BelteTixMain.rClient.UpdateVehicle(new Vehicle { Code = code, Plate = "07 " + code, Model = "Sprinter" }).RecId;
            int driver = BelteTixMain.rClient.UpdateDriver(new Driver { DriverCode = code, DriverName = code }).RecId;
            int place = BelteTixMain.rClient.UpdateMeetingPlace(new MeetingPlace { MeetingPlaceCode = code, Remark = "Lobby" }).RecId;
            // A distance of 20, which the cost report shows for the job.
            int route = BelteTixMain.rClient.UpdateRoutePlanning(new RoutePlanning { Code = code, Distance = 20 }).RecId;
            int type = BelteTixMain.rClient.UpdateVehicleType(new VehicleType { VehicleCode = "MIDI" + code, MinCapacity = 1, MaxCapacity = 20 }).RecId;
            // The shared lists are reloaded after every insert, so cards and lookups opened
            // afterwards can find the new records.
            BelteTixMain.VehicleTypeList = BelteTixMain.rClient.GetVehicleTypelist();
            (BelteTixMain.VehicleList, BelteTixMain.DriverList) = (BelteTixMain.rClient.GetVehiclelist(), BelteTixMain.rClient.GetDriverlist());
            (BelteTixMain.MeetingPlaceList, BelteTixMain.RoutePlanningList) = (BelteTixMain.rClient.GetMeetingPlacelist(), BelteTixMain.rClient.GetRoutePlanningList());
            // The job hangs off the day's transfer tour date and meets at 09:00.
            return BelteTixMain.rClient.UpdateTourVehicle(new TourVehicle { TourDateId = BelteTixMain.rClient.GetTransferTourDate(day).RecId, OperationCode = code, VehicleId = vehicle,
                DriverId = driver, MeetingPlaceId = place, RouteId = route, VehicleType = type, MeetingTime = day.AddHours(9) }).RecId;
        }

        [Fact]
        public void The_selected_arrivals_are_put_on_a_vehicle_already_on_the_list()
        {
            TestSession.Start();
            int job = ReadyJob(Day, "V1");
            // Side is already on the job; Lara is the transfer to add.
            Transfer(1, Day, "Side", 3, t => t.TourVehicleId = job);
            Transfer(1, Day, "Lara", 2);
            using (var screen = Open())
            {
                Assert.Empty(ListArrivals(screen));
                var view = Field<GridView>(screen, "gridView2");
                view.SelectRow(Enumerable.Range(0, view.RowCount).Single(i => ((TransferInfo)view.GetRow(i)).HotelName == "Lara"));
                string driver = null;
                // barButtonItem8 opens a picker of jobs that already exist.
                Assert.Empty(Dialogs.Answer(DialogResult.OK, () => Field<BarButtonItem>(screen, "barButtonItem8").PerformClick(), card =>
                {
                    var vehicles = Field<GridView>(card, "gridView1");
                    // The day's only job is the only one offered.
                    Assert.Equal(new[] { job }, Enumerable.Range(0, vehicles.RowCount).Select(i => ((TourVehicle)vehicles.GetRow(i)).RecId).ToArray());
                    // The DriverId cell displays the driver's name, which ReadyJob set to V1.
                    driver = vehicles.GetRowCellDisplayText(0, "DriverId");
                    vehicles.FocusedRowHandle = 0;
                    Field<BarButtonItem>(card, "KaydetbarButtonItem1").PerformClick();
                }));
                Assert.Equal("V1", driver);
            }
            // Sorted pairs: both transfers now point at the same job.
            Assert.Equal(new[] { ("Lara", job), ("Side", job) }, BelteTixMain.rClient.GetTransferInfoList(Day, Day, 0, "", 1).Select(t => (t.HotelName, t.TourVehicleId.GetValueOrDefault())).OrderBy(t => t));
        }

        [Fact]
        public void A_transfer_on_a_vehicle_is_listed_with_the_jobs_driver_and_meeting_time_and_place()
        {
            TestSession.Start();
            int job = ReadyJob(Day, "VAN1");
            Transfer(1, Day, "Lara", 2, t => t.TourVehicleId = job);
            using (var screen = Open())
            {
                Assert.Empty(ListArrivals(screen));
                var view = Field<GridView>(screen, "gridView2");
                // The driver's name and code, the meeting time and the meeting place code all come
                // from the job; ReadyJob gave every one of them the code VAN1, and the time 09:00.
                Assert.Equal(new[] { "VAN1", "VAN1", "09:00", "VAN1" }, new[] { "DriverName", "DriverCode", "MeetingTime", "MeetingPlaceCode" }.Select(f => view.GetRowCellDisplayText(0, f)));
            }
        }

        [Fact]
        public void A_reversed_date_range_is_refused()
        {
            TestSession.Start();
            using (var screen = Open())
                Assert.Equal(new[] { "Bitiş tarihi başlangıç tarihinden küçük olamaz" }, List(screen, Day, Day.AddDays(-1)));
        }
        static Flight Flight(string code) => TransferData.Flight(code);

        /// <summary>A reservation whose guests arrive on the day on the flight with the transfer service; answers
        /// the transfer row the reservation save gives them.</summary>
        static TransferInfo Arriving(Flight flight, params string[] names)
        {
            // Each name becomes a stored customer with an arrival transfer (SrcTransfer 1) on the
            // flight on Day.
            var guests = names.Select(n => new ReservationDetailCustomer { CustomerId = BelteTixMain.rClient.UpdateCustomer(new Customer { FirstName = n, LastName = "Test", Titler = "Mr" }).RecId,
                SrcTransfer = 1, SrcFlightId = flight.RecId, SrcTransferDate = Day }).ToList();
            // A stay of seven nights at Lara.
            var stay = new ReservationDetail { HotelId = ReportData.Hotel("Lara").RecId, CheckinDate = Day, CheckOutDate = Day.AddDays(7), ReservationDetailCustomers = guests };
            // The voucher is V plus the first name, which keeps the reservations apart.
            BelteTixMain.rClient.UpdateReservation(new Reservation { OperatorId = ReportData.Operator("Tui").RecId, Voucher = "V" + names[0], ReservationDetails = new List<ReservationDetail> { stay } });
            // Saving the reservation creates the transfer row, which is found by its first guest's
            // name, so first names must be unique within a test.
            return Stored().Single(t => t.CustomerDetail.Any(c => c.FirstName == names[0]));
        }

        static List<TransferInfo> Stored() => BelteTixMain.rClient.GetTransferInfoList(Day, Day, 0, "", 1);

        /// <summary>Each stored arrival as its guests' names and flight code, in order.</summary>
        static (string, string)[] Lines() => Stored().Select(t => (string.Join(",", t.CustomerDetail.Select(c => c.FirstName)), t.FlightCode)).OrderBy(l => l).ToArray();

        /// <summary>The arrival flight stored on the reservation guest of the transfer line's guest.</summary>
        static int FlightOf(string guest)
        {
            // Single throws if the name appears on more than one transfer line.
            var line = Stored().SelectMany(t => t.CustomerDetail).Single(c => c.FirstName == guest);
            // The transfer guest's Sira is matched against the reservation guest's RecId, and that
            // reservation guest's arrival flight is returned, or 0 if none.
            return BelteTixMain.rClient.GetReservationDetailCustomers(line.ReservationDetailId.Value).Single(c => c.RecId == line.Sira).SrcFlightId.GetValueOrDefault();
        }

        /// <summary>The day's arrivals listed, the transfer of the first guest named focused (and all selected when
        /// asked), their guests shown in the guest panel and those named chosen there.</summary>
        static GridView Guests(TransferOperationList screen, bool all, params string[] chosen)
        {
            Assert.Empty(ListArrivals(screen));
            var view = Field<GridView>(screen, "gridView2");
            // chosen[0] picks the transfer whose guests the panel shows; every other name must be
            // a guest of that same transfer, or Single throws below.
            int row = Enumerable.Range(0, view.RowCount).Single(i => ((TransferInfo)view.GetRow(i)).CustomerDetail.Any(c => c.FirstName == chosen[0]));
            view.ClearSelection();
            // The focused row decides what the panel shows, even when every row is selected.
            if (all) view.SelectAll(); else view.SelectRow(row);
            view.FocusedRowHandle = row;
            Field<BarButtonItem>(screen, "barButtonItem12").PerformClick();
            var guests = Field<GridView>(screen, "gridView3");
            // the panel opens with its first guest selected, as a grid does once it shows its rows
            guests.ClearSelection();
            foreach (var name in chosen)
                guests.SelectRow(Enumerable.Range(0, guests.RowCount).Single(i => ((TransferCustomers)guests.GetRow(i)).FirstName == name));
            return guests;
        }

        /// <summary>
        /// The separation confirmation, then the question about assigning a vehicle that follows a
        /// separation.
        /// </summary>
        const string Separate = "Seçilen Müşteriler Ayrılacak Onaylıyor Musunuz?", AddVehicle = "Müşteriler Ayrıldı Araç Atamak İstermisiniz?";

        [Fact]
        public void The_chosen_guests_of_a_transfer_are_separated_onto_a_line_of_their_own()
        {
            TestSession.Start();
            var row = Arriving(Flight("XQ100"), "Ada", "Eda", "Can");
            using (var screen = Open())
            {
                Guests(screen, false, "Eda", "Can");
                // Yes answers both questions.
                Assert.Equal(new[] { Separate, AddVehicle }, Dialogs.Answer(DialogResult.Yes, () => Field<BarButtonItem>(screen, "barButtonItem29").PerformClick()));
            }
            // The two chosen guests form a new line on the same flight; the first guest stays
            // alone on the original line.
            Assert.Equal(new[] { ("Ada", "XQ100"), ("Eda,Can", "XQ100") }, Lines());
            var line = Stored().Single(t => t.RecId != row.RecId);
            // The reservation guests' arrival transfer ids: the first still points at the original
            // row, the other two at the new line.
            Assert.Equal(new[] { row.RecId, line.RecId, line.RecId }, BelteTixMain.rClient.GetReservationDetailCustomers(line.CustomerDetail[0].ReservationDetailId.Value).Select(c => c.TransferArrId.GetValueOrDefault()));
        }

        [Fact]
        public void A_guest_given_another_flight_on_the_flight_panel_goes_onto_a_line_of_its_own_on_that_flight()
        {
            TestSession.Start();
            var flight = Flight("XQ200");
            Arriving(Flight("XQ100"), "Ada", "Eda");
            Arriving(Flight("XQ101"), "Can");
            // A round-trip flight and a passive flight; the panel must leave both out of its
            // offer.
            BelteTixMain.rClient.UpdateFlight(new Flight { FlightCode = "XQ900", RoundTrip = 1 });
            BelteTixMain.rClient.UpdateFlight(new Flight { FlightCode = "XQ901", RoundTrip = 0, Passive = 1 });
            using (var screen = Open())
            {
                Guests(screen, true, "Eda");
                var panel = Field<BarButtonItem>(screen, "barButtonItem9");
                // The flight panel item is visible for this selection.
                Assert.Equal(BarItemVisibility.Always, panel.Visibility);
                panel.PerformClick();
                var offered = (BindingSource)Field<LookUpEdit>(screen, "lookUpEdit3").Properties.DataSource;
                // Only the three flights of the stored arrivals and XQ200 are offered.
                Assert.Equal(new[] { "XQ100", "XQ101", "XQ200" }, offered.Cast<FlightInfo>().Select(f => f.FlightCode).OrderBy(c => c));
                Field<LookUpEdit>(screen, "lookUpEdit3").EditValue = flight.RecId;
                // Applying asks the separation confirmation first.
                Assert.Equal(Separate, Dialogs.Answer(DialogResult.Yes, () => Field<SimpleButton>(screen, "simpleButton23").PerformClick()).First());
            }
            // The chosen guest alone moves to a new line on XQ200; the other arrivals keep their
            // lines and flights.
            Assert.Equal(new[] { ("Ada", "XQ100"), ("Can", "XQ101"), ("Eda", "XQ200") }, Lines());
            Assert.Equal(flight.RecId, FlightOf("Eda"));
        }

        /// <summary>The day's arrivals listed, the transfers of the guests named selected and the transfer change opened
        /// on them; the change filled in and applied, its message boxes answered.</summary>
        static List<string> Change(TransferOperationList screen, DialogResult answer, Action<TransferChangeEdit> fill, params string[] guests)
        {
            Assert.Empty(ListArrivals(screen));
            var view = Field<GridView>(screen, "gridView2");
            view.ClearSelection();
            // Every transfer that holds any of the named guests is selected, and the first
            // selected row is focused.
            foreach (var i in Enumerable.Range(0, view.RowCount).Where(i => ((TransferInfo)view.GetRow(i)).CustomerDetail.Any(c => guests.Contains(c.FirstName))))
                view.SelectRow(i);
            view.FocusedRowHandle = view.GetSelectedRows().First();
            Field<BarButtonItem>(screen, "barButtonItem61").PerformClick();
            // The change form is looked up among the open forms by its name.
            var change = (TransferChangeEdit)Application.OpenForms["TransferChangeEdit"];
            fill(change);
            return Dialogs.Answer(answer, () => change.applyButton.PerformClick());
        }

        [Fact]
        public void The_transfer_change_puts_the_guests_of_the_selected_transfers_on_the_chosen_flight()
        {
            TestSession.Start();
            var flight = Flight("XQ200");
            Arriving(Flight("XQ100"), "Ada", "Eda");
            using (var screen = Open())
                Assert.Empty(Change(screen, DialogResult.Yes, c => c.flightEdit.EditValue = flight.RecId, "Ada"));
            // Both guests stay on one line, now on XQ200.
            Assert.Equal(new[] { ("Ada,Eda", "XQ200") }, Lines());
            // Each reservation guest's arrival flight is changed as well.
            Assert.Equal((flight.RecId, flight.RecId), (FlightOf("Ada"), FlightOf("Eda")));
        }

        [Fact]
        public void The_transfer_change_moves_the_selected_transfers_and_their_guests_to_the_new_transfer_day()
        {
            TestSession.Start();
            var day = Day.AddDays(2);
            Arriving(Flight("XQ100"), "Ada", "Eda");
            Arriving(Flight("XQ101"), "Can");
            using (var screen = Open())
                Assert.Empty(Change(screen, DialogResult.Yes, c => { c.dateCheck.Checked = true; c.dateTypeGroup.EditValue = "Transfer"; c.dateEdit.DateTime = day; }, "Ada"));
            var moved = BelteTixMain.rClient.GetTransferInfoList(day, day, 0, "", 1).Single();
            var guests = BelteTixMain.rClient.GetReservationDetailCustomers(moved.CustomerDetail.First().ReservationDetailId.Value);
            // The moved line and both of its reservation guests carry the new day.
            Assert.Equal(("Ada,Eda", day, day, day), (string.Join(",", moved.CustomerDetail.Select(c => c.FirstName)), moved.TransferDate.Value, guests[0].SrcTransferDate.Value, guests[1].SrcTransferDate.Value));
            // The unselected arrival stays on Day.
            Assert.Equal(new[] { ("Can", "XQ101") }, Lines());
        }

        [Fact]
        public void The_transfer_change_keeps_a_transfer_on_a_vehicle_on_its_flight_and_moves_nothing_when_a_change_across_flights_is_declined()
        {
            TestSession.Start();
            Flight arrival = Flight("XQ100"), other = Flight("XQ101"), flight = Flight("XQ200");
            var onVehicle = Arriving(arrival, "Ada");
            // The first transfer is put on a job.
            onVehicle.TourVehicleId = ReadyJob(Day, "V1");
            BelteTixMain.rClient.UpdateTransferInfo(onVehicle);
            Arriving(arrival, "Eda");
            Arriving(other, "Can");
            using (var screen = Open())
            {
                Action<TransferChangeEdit> toFlight = c => c.flightEdit.EditValue = flight.RecId;
                // Three transfers over two flights: answering No to the different-flights question
                // changes nothing.
                Assert.Equal(new[] { "Farklı uçaklar var. Devam Etmek İstiyor Musunuz ?" }, Change(screen, DialogResult.No, toFlight, "Ada", "Eda", "Can"));
                Assert.Equal(new[] { ("Ada", "XQ100"), ("Can", "XQ101"), ("Eda", "XQ100") }, Lines());
                // These two share XQ100, so no question is asked; the transfer on a vehicle still
                // keeps its flight.
                Assert.Empty(Change(screen, DialogResult.Yes, toFlight, "Ada", "Eda"));
            }
            Assert.Equal(new[] { ("Ada", "XQ100"), ("Can", "XQ101"), ("Eda", "XQ200") }, Lines());
            // Only the reservation guest not on a vehicle has the new flight.
            Assert.Equal((arrival.RecId, flight.RecId), (FlightOf("Ada"), FlightOf("Eda")));
        }

        [Fact]
        public void A_transfer_only_booking_keeps_its_flight_when_a_change_across_flights_is_declined()
        {
            TestSession.Start();
            var flight = Flight("XQ200");
            Arriving(Flight("XQ101"), "Can");
            // A transfer-only booking, selected together with a reservation arrival on another
            // flight.
            int booking = OnlyArriving("OT1", "Nur");
            using (var screen = Open())
                Assert.Equal(new[] { "Farklı uçaklar var. Devam Etmek İstiyor Musunuz ?" }, Change(screen, DialogResult.No, c => c.flightEdit.EditValue = flight.RecId, "Can", "Nur"));
            // After the No answer, the booking guest's arrival flight id is still 0.
            Assert.Equal(0, OnlyGuest(booking).ArrFromFlightId.GetValueOrDefault());
        }

        [Fact]
        public void Guests_are_not_separated_when_the_user_declines_when_none_is_chosen_or_from_a_transfer_of_one_guest()
        {
            TestSession.Start();
            Arriving(Flight("XQ100"), "Ada", "Eda");
            Arriving(Flight("XQ101"), "Can");
            using (var screen = Open())
            {
                var separate = Field<BarButtonItem>(screen, "barButtonItem29");
                Guests(screen, false, "Eda");
                // Answering No to the confirmation stops at once.
                Assert.Equal(new[] { Separate }, Dialogs.Answer(DialogResult.No, () => separate.PerformClick()));
                // Clears the guest selection, so a Yes finds nobody to separate.
                Field<GridView>(screen, "gridView3").ClearSelection();
                // With nobody chosen, the confirmation is followed by a not-found message.
                Assert.Equal(new[] { Separate, "Ayrılacak müşteri bulunamadı" }, Dialogs.Answer(DialogResult.Yes, () => separate.PerformClick()));
                Guests(screen, false, "Can");
                // A transfer with a single guest is left as it is, without any message.
                Assert.Empty(Dialogs.Answer(DialogResult.Yes, () => separate.PerformClick()));
            }
            Assert.Equal(new[] { ("Ada,Eda", "XQ100"), ("Can", "XQ101") }, Lines());
        }

        [Fact]
        public void Guests_on_a_locked_vehicle_are_not_separated_and_those_separated_from_a_vehicle_leave_it_and_free_their_seats()
        {
            TestSession.Start();
            var row = Arriving(Flight("XQ100"), "Ada", "Eda", "Can");
            int job = ReadyJob(Day, "V1");
            row.TourVehicleId = job;
            BelteTixMain.rClient.UpdateTransferInfo(row);
            // Calculated so the job counts the transfer's three guests before the separation.
            BelteTixMain.rClient.CalcOperation(job, 0);
            // The job is locked.
            BelteTixMain.rClient.LockOperation(new List<int> { job }, true, false);
            using (var screen = Open())
            {
                var separate = Field<BarButtonItem>(screen, "barButtonItem29");
                Guests(screen, false, "Eda", "Can");
                // After the confirmation come the vehicle-assigned question and the lock refusal,
                // which ends with the job's id.
                Assert.Equal(new[] { Separate, "Araç Ataması Yapılmış,Devam Edilsin mi?", "Araç kilitli işlem yapamassınız " + job },
                    Dialogs.Answer(DialogResult.Yes, () => separate.PerformClick()));
                // The job is unlocked, and the same separation runs again.
                BelteTixMain.rClient.LockOperation(new List<int> { job }, false, false);
                Guests(screen, false, "Eda", "Can");
                Dialogs.Answer(DialogResult.Yes, () => separate.PerformClick());
            }
            // Only the guest left on the job is counted: 1 adult.
            Assert.Equal(1, BelteTixMain.rClient.GetTourVehicle(job).Adult.GetValueOrDefault());
            // The separated guests form a new line with no job.
            Assert.Equal(new[] { ("Ada", job), ("Eda,Can", 0) }, Stored().Select(t => (string.Join(",", t.CustomerDetail.Select(c => c.FirstName)), t.TourVehicleId.GetValueOrDefault())).OrderBy(l => l));
        }

        static int Job(string plate)
        {
            var day = BelteTixMain.rClient.GetTransferTourDate(Day);
            // A job with only an operation code: no vehicle, driver, meeting place or route.
            return BelteTixMain.rClient.UpdateTourVehicle(new TourVehicle { TourDateId = day.RecId, OperationCode = plate }).RecId;
        }

        [Fact]
        public void A_second_vehicle_is_put_on_the_selected_transfers_and_rows_without_a_vehicle_are_refused()
        {
            TestSession.Start();
            int first = Job("FIRST"), second = Job("SECOND");
            var lara = Transfer(1, Day, "Lara", 2);
            lara.TourVehicleId = first;
            BelteTixMain.rClient.UpdateTransferInfo(lara);
            Transfer(1, Day, "Side", 3);
            using (var screen = Open())
            {
                Assert.Empty(ListArrivals(screen));
                var view = Field<GridView>(screen, "gridView2");
                view.SelectAll();
                // Side has no job, so the selection that includes it is refused.
                Assert.Equal(new[] { "Araç ataması yapılmamış kayıtlar var" }, Dialogs.Answer(DialogResult.OK, () => Field<BarButtonItem>(screen, "barButtonItem73").PerformClick()));

                view.ClearSelection();
                view.SelectRow(Enumerable.Range(0, view.RowCount).Single(i => ((TransferInfo)view.GetRow(i)).HotelName == "Lara"));
                Dialogs.Answer(DialogResult.OK, () => Field<BarButtonItem>(screen, "barButtonItem73").PerformClick(), dialog =>
                {
                    var choice = (TransferAddSecondVehicle)dialog;
                    // The picker offers only the other job, not the one Lara is already on.
                    Assert.Equal(new[] { second }, ((List<TourVehicle>)choice.gridControl1.DataSource).Select(v => v.RecId).ToArray());
                    choice.addButton.PerformClick();
                });
                Assert.Equal(second, BelteTixMain.rClient.GetTransferInfoList(Day, Day, 0, "", 1).Single(t => t.HotelName == "Lara").SecondVehicleId);
            }
        }

        [Fact]
        public void A_second_pickup_vehicle_added_to_transfers_on_a_vehicle_is_their_second_vehicle_and_they_stay_on_their_own()
        {
            TestSession.Start();
            int first = ReadyJob(Day, "V1");
            Transfer(1, Day, "Lara", 2, t => t.TourVehicleId = first);
            using (var screen = Open())
            {
                Assert.Empty(ListArrivals(screen));
                Field<GridView>(screen, "gridView2").SelectAll();
                // barButtonItem69 saves a new job for the selection with ReadyJob's vehicle, the
                // only one in the shared list.
                SaveVehicleCard(screen, "barButtonItem69", BelteTixMain.VehicleList.Single().RecId);
            }
            var row = BelteTixMain.rClient.GetTransferInfoList(Day, Day, 0, "", 1).Single();
            // The row stays on its first job, and its second vehicle is a new job whose MainRecId
            // points back at the first.
            Assert.Equal((first, first), (row.TourVehicleId.GetValueOrDefault(), BelteTixMain.rClient.GetTourVehicle(row.SecondVehicleId.GetValueOrDefault())?.MainRecId ?? 0));
        }

        [Fact]
        public void Arrivals_show_the_airport_their_flight_lands_at_and_departures_the_one_it_leaves_from()
        {
            TestSession.Start();
            Region oslo = ReportData.Region("OSL", "OSL"), antalya = ReportData.Region("AYT", "AYT");
            // A traveller landing at AYT on XQ100 and leaving from AYT on XQ101 the same day.
            TransferData.Travelling(ReportData.Operator("Tui"), ReportData.Hotel("Lara"), "V1", Day, TransferData.Flight("XQ100", oslo, antalya), Day, TransferData.Flight("XQ101", antalya, oslo), "Ali Kaya");
            using (var screen = Open())
            {
                // Index 2 lists arrivals and departures together.
                Field<RadioGroup>(screen, "radioGroup1").SelectedIndex = 2;
                Field<RadioGroup>(screen, "ServisradioGroup2").SelectedIndex = 1;
                Assert.Empty(List(screen, Day, Day));
                var view = Field<GridView>(screen, "gridView2");
                // G marks the arrival and D the departure; both show AYT, the airport one lands at
                // and the other leaves from.
                Assert.Equal(new[] { "G|AYT", "D|AYT" }, Enumerable.Range(0, view.RowCount).Select(i => ((TransferInfo)view.GetRow(i)).GD + "|" + view.GetRowCellDisplayText(i, "AirPortName")).OrderByDescending(l => l));
            }
        }

        [Fact]
        public void The_follow_form_prints_the_days_arrivals_and_departures_of_the_chosen_transfer_region()
        {
            TestSession.Start();
            Hotel lara = ReportData.Hotel("Lara Palace"), side = ReportData.Hotel("Side Star"), kemer = ReportData.Hotel("Kemer Bay");
            // Two transfers in region 7; Kemer is in region 8 and must stay out of the sheet.
            Transfer(1, Day, lara.HotelName, 2, t => { t.HotelId = lara.RecId; t.Region = 7; });
            Transfer(2, Day, side.HotelName, 3, t => { t.HotelId = side.RecId; t.Region = 7; });
            Transfer(1, Day, kemer.HotelName, 4, t => { t.HotelId = kemer.RecId; t.Region = 8; });
            using (var screen = Open())
            {
                Field<RadioGroup>(screen, "ServisradioGroup2").SelectedIndex = 1;
                Field<DateEdit>(screen, "dtTransferBegin").EditValue = Day;
                // The transfer region filter picks region 7.
                Field<SearchLookUpEdit>(screen, "TrBolgelookUpEdit1").EditValue = 7;
                // ReportScreen.Excel performs the click and returns the workbook the report
                // writes.
                var sheet = ReportScreen.Excel(() => Field<BarButtonItem>(screen, "barButtonItem19").PerformClick()).Worksheet(1);
                string[] Column(string letter) => sheet.Column(letter).CellsUsed().Select(c => c.GetString()).ToArray();
                // Index 1 skips each column's first used cell; column E holds arrivals and N holds
                // departures.
                Assert.Equal(("Lara Palace", "Side Star"), (Column("E")[1], Column("N")[1]));
                Assert.DoesNotContain(sheet.CellsUsed(), c => c.GetString() == "Kemer Bay");
            }
        }

        [Fact]
        public void The_selected_transfers_are_sent_to_the_transport_company_one_line_per_voucher()
        {
            TestSession.Start();
            TransferCustomers Guest(string voucher, string name) => new TransferCustomers { Voucher = voucher, FirstName = name, LastName = "Test" };
            // The Lara transfer carries two vouchers, one with two guests and one with one guest.
            Transfer(1, Day, "Lara", 3, t => t.CustomerDetail = new List<TransferCustomers> { Guest("V-1", "Ada"), Guest("V-1", "Eda"), Guest("V-2", "Can") });
            Transfer(1, Day, "Side", 1, t => t.CustomerDetail = new List<TransferCustomers> { Guest("V-3", "Nur") });
            using (var screen = Open())
            {
                Assert.Empty(ListArrivals(screen));
                var view = Field<GridView>(screen, "gridView2");
                view.SelectRow(Enumerable.Range(0, view.RowCount).Single(i => ((TransferInfo)view.GetRow(i)).HotelName == "Lara"));
                var sheet = ReportScreen.Excel(() => Field<BarButtonItem>(screen, "barButtonItem71").PerformClick()).Worksheet(1);
                // After the header row, column 12 is the voucher, 8 the guests' names joined by
                // commas and 9 their count.
                var lines = sheet.RowsUsed().Skip(1).Select(r => (r.Cell(12).GetString(), r.Cell(8).GetString(), r.Cell(9).GetString())).ToArray();
                // One line per voucher of the selected transfer only; Side was not selected.
                Assert.Equal(new[] { ("V-1", "Ada Test,Eda Test", "2"), ("V-2", "Can Test", "1") }, lines);
            }
        }

        [Fact]
        public void The_listed_vehicle_jobs_are_recalculated_from_their_transfers()
        {
            TestSession.Start();
            int job = Job("FIRST");
            Transfer(1, Day, "Lara", 2, t => t.TourVehicleId = job);
            Transfer(1, Day, "Side", 3, t => t.TourVehicleId = job);
            using (var screen = Open())
            {
                Assert.Empty(ListArrivals(screen));
                // simpleButton7 recalculates the jobs of the listed transfers and reports
                // completion.
                Assert.Equal(new[] { "İşlem Tamamlandı" }, Dialogs.Answer(DialogResult.OK, () => Field<SimpleButton>(screen, "simpleButton7").PerformClick()));
                // 2 + 3 = 5 adults from the two transfers on the job.
                Assert.Equal(5, BelteTixMain.rClient.GetTourVehicle(job).Adult);
            }
        }

        [Fact]
        public void The_income_report_sums_each_operator_groups_passengers_transfer_income_and_net_of_its_vehicles_and_totals_them()
        {
            TestSession.Start();
            BelteTixMain.rClient.UpdateBank(new Bank { Code = "B1" });
            BelteTixMain.BankList = BelteTixMain.rClient.GetBanklist();
            int eur = TourData.Euro().RecId;
            Operator tui = ReportData.Operator("Tui"), jet = ReportData.Operator("Jet");
            // Each operator is the only member of its own group.
            foreach (var (name, op) in new[] { ("TUI GRUP", tui), ("JET GRUP", jet) })
                BelteTixMain.rClient.UpdateFormGroup(new FormGroup { FormName = "Operatör Operasyon ", GroupName = name, FormGroupDetails = new List<FormGroupDetail> { new FormGroupDetail { FormId = op.RecId } } });
            var flight = Flight("XQ100");
            // Two guests of one operator and one guest of the other, all arriving and departing on
            // XQ100.
            TransferData.Travelling(tui, ReportData.Hotel("Lara"), "V1", Day, flight, Day.AddDays(7), flight, "Ali Kaya", "Ayse Kaya");
            TransferData.Travelling(jet, ReportData.Hotel("Side"), "V2", Day, flight, Day.AddDays(7), flight, "Can Er");
            // Each voucher sells the arrival at 100 and the departure at 60 euros.
            foreach (var voucher in new[] { "V1", "V2" })
                TransferData.SalePrices(voucher, Day, eur, 100, 60);
            // Only the arrival job costs 45 euros; the return job, seven days later, has no cost.
            var job = BelteTixMain.rClient.GetTourVehicle(Job("FIRST"));
            (job.Cost, job.CostCurrencyId) = (45, eur);
            BelteTixMain.rClient.UpdateTourVehicle(job);
            TransferData.OnVehicle(job.RecId, Day, 1);
            TransferData.OnVehicle(Job("BACK"), Day.AddDays(7), 2);
            using (var screen = Open())
            {
                Field<RadioGroup>(screen, "ServisradioGroup2").SelectedIndex = 1;
                Field<DateEdit>(screen, "dtTransferBegin").EditValue = Day;
                Field<DateEdit>(screen, "dtTransferEnd").EditValue = Day.AddDays(7);
                // Set a second back so an export written right after the click still counts as
                // new.
                var started = DateTime.Now.AddSeconds(-1);
                Dialogs.Answer(DialogResult.OK, () => Field<BarButtonItem>(screen, "barButtonItem42").PerformClick());
                // INCOME of 160 per group is 100 + 60, and KALAN_NET of 115 is 160 less the job's
                // 45; the grand total row has no currency.
                var lines = OperationControlEditTests.LastExport("xls", started).Select(l => (l["TO"], l["ARR_PAX"], l["DEP_PAX"], l["TOTAL_PAX"], l["INCOME"], l["KALAN_NET"], l["CIFT_YON"], l["DOVIZ"])).OrderBy(l => l).ToArray();
                // the net per passenger: 115 over 4 and 115 over 2 passengers; in the grand total 230 over all 6
                Assert.Equal(new[] { ("GENEL TOPLAM", "3", "3", "6", "320", "230", "38,3333", ""), ("JET GRUP", "1", "1", "2", "160", "115", "57,5", "EUR"), ("TUI GRUP", "2", "2", "4", "160", "115", "28,75", "EUR") }, lines);
            }
        }

        [Fact]
        public void The_income_report_gives_each_sale_currency_of_an_operator_group_its_vehicles_cost_in_that_currency()
        {
            TestSession.Start();
            BelteTixMain.rClient.UpdateBank(new Bank { Code = "B1" });
            BelteTixMain.BankList = BelteTixMain.rClient.GetBanklist();
            int eur = TourData.Euro().RecId;
            // Two more currencies, with buying rates at the one bank of 60 for EUR, 30 for USD and
            // 90 for GBP.
            int usd = (int)BelteTixMain.rClient.UpdateCurrency(new Currency { CurencyCode = "USD" }).RecId, gbp = (int)BelteTixMain.rClient.UpdateCurrency(new Currency { CurencyCode = "GBP" }).RecId;
            BelteTixMain.currencyList = BelteTixMain.rClient.GetCurrencylist();
            BelteTixMain.rClient.UpdateExchangeRate(new[] { (eur, 60), (usd, 30), (gbp, 90) }.Select(r => new ExchangeRate { BankId = BelteTixMain.BankList[0].RecId, CurrId = r.Item1, ExchangeDate = DateTime.Today, Buying = r.Item2, State = State.Added }).ToList());
            Operator tui = ReportData.Operator("Tui");
            BelteTixMain.rClient.UpdateFormGroup(new FormGroup { FormName = "Operatör Operasyon ", GroupName = "TUI GRUP", FormGroupDetails = new List<FormGroupDetail> { new FormGroupDetail { FormId = tui.RecId } } });
            var flight = Flight("XQ100");
            // one arrival sold in euros, one in dollars, both on a vehicle that costs 45 pounds
            TransferData.Travelling(tui, ReportData.Hotel("Lara"), "V1", Day, flight, Day.AddDays(7), flight, "Ali Kaya");
            TransferData.Travelling(tui, ReportData.Hotel("Side"), "V2", Day, flight, Day.AddDays(7), flight, "Can Er");
            // One voucher sold in euros, the other in dollars, at the same prices.
            TransferData.SalePrices("V1", Day, eur, 100, 60);
            TransferData.SalePrices("V2", Day, usd, 100, 60);
            var job = BelteTixMain.rClient.GetTourVehicle(Job("FIRST"));
            (job.Cost, job.CostCurrencyId) = (45, gbp);
            BelteTixMain.rClient.UpdateTourVehicle(job);
            TransferData.OnVehicle(job.RecId, Day, 1);
            using (var screen = Open())
            {
                Field<RadioGroup>(screen, "ServisradioGroup2").SelectedIndex = 1;
                Field<DateEdit>(screen, "dtTransferBegin").EditValue = Day;
                Field<DateEdit>(screen, "dtTransferEnd").EditValue = Day.AddDays(7);
                var started = DateTime.Now.AddSeconds(-1);
                Dialogs.Answer(DialogResult.OK, () => Field<BarButtonItem>(screen, "barButtonItem42").PerformClick());
                // Keeps only the rows with a currency, which leaves out the total.
                var lines = OperationControlEditTests.LastExport("xls", started).Where(l => l["DOVIZ"] != "").Select(l => (l["DOVIZ"], l["COST"])).OrderBy(l => l).ToArray();
                // 45 GBP at 90 is 4050; 4050 / 60 = 67.5 EUR and 4050 / 30 = 135 USD.
                Assert.Equal(new[] { ("EUR", "67,5"), ("USD", "135") }, lines);
            }
        }

        [Fact]
        public void The_listed_transfers_are_exported_to_a_workbook()
        {
            TestSession.Start();
            Transfer(1, Day, "Lara", 2);
            Transfer(1, Day, "Side", 3);
            Transfer(1, Day.AddDays(1), "Belek", 1);
            using (var screen = Open())
            {
                Assert.Empty(ListArrivals(screen));
                var started = DateTime.Now.AddSeconds(-1);
                Dialogs.Answer(DialogResult.OK, () => Field<BarButtonItem>(screen, "barButtonItem32").PerformClick());
                // The newest .xlsx in the temp folder written since the click whose name is 19
                // characters long.
                var file = new System.IO.DirectoryInfo(System.IO.Path.GetTempPath()).GetFiles("*.xlsx").Where(f => f.Name.Length == 19 && f.LastWriteTime >= started).OrderBy(f => f.LastWriteTime).Last();
                using (var book = new XLWorkbook(file.FullName))
                {
                    var sheet = book.Worksheet(1);
                    // The Adult column is found by its header text, so the column order does not
                    // matter.
                    int adult = sheet.Row(1).CellsUsed().First(c => c.GetString() == "Adult").Address.ColumnNumber;
                    // Only the two transfers on Day were exported.
                    Assert.Equal(new[] { "2", "3" }, sheet.RowsUsed().Skip(1).Select(r => r.Cell(adult).GetString()).OrderBy(a => a));
                }
            }
        }

        [Fact]
        public void The_cover_sheet_counts_the_days_arrivals_of_each_hotel_under_their_flight_and_sub_region()
        {
            TestSession.Start();
            // The company name heads the sheet.
            BelteTixMain.companyList = new List<Company> { new Company { Name = "Belte Travel" } };
            // A sub region whose remark, Lara, heads the hotel block.
            int sub = (int)BelteTixMain.rClient.UpdateSubRegion(new SubRegion { Code = "LRA", Remark = "Lara" }).RecId;
            Region from = ReportData.Region("DUS", null), to = ReportData.Region("KUN", null);
            foreach (var (hotel, adult) in new[] { ("Lara Palace", 2), ("Side Star", 3) })
                Transfer(1, Day, hotel, adult, t => { t.FlightTime = Day.AddHours(10.5); t.FromId = from.RecId; t.Region = to.RecId; t.SubRegionId = sub; });
            using (var screen = Open())
            {
                Field<DateEdit>(screen, "dtTransferBegin").EditValue = Day;
                var sheet = ReportScreen.Excel(() => Field<BarButtonItem>(screen, "barButtonItem31").PerformClick()).Worksheet(1);
                string[] Column(int column, int rows) => Enumerable.Range(2, rows).Select(r => sheet.Cell(r, column).GetString()).ToArray();
                // The sheet opens with the day in cell A1.
                Assert.Equal(Day, sheet.Cell(1, 1).GetDateTime());
                // Column 1 runs down the company, the direction, the sub region, each hotel with
                // its region code and the passenger total 2 + 3 = 5.
                Assert.Equal(new[] { "Belte Travel", "ARRIVAL", "", "Lara", "Lara Palace/KUN", "Side Star/KUN", "Toplam Pax:5" }, Column(1, 7));
                // Column 2 holds the flight code, its origin, its time and each hotel's adults.
                Assert.Equal(new[] { "", "XQ1", "DUS", "10:30", "", "2", "3" }, new[] { sheet.Cell(1, 2).GetString() }.Concat(Column(2, 6)));
            }
        }

        [Fact]
        public void The_days_arrivals_are_written_to_the_arrival_departure_workbook_with_their_operator_hotel_and_regions()
        {
            TestSession.Start();
            Region airport = ReportData.Region("AYT", null), lara = ReportData.Region("KUN", null);
            // The region list is reloaded so the report can show region codes.
            BelteTixMain.regionList = BelteTixMain.rClient.GetRegionlist();
            Operator tui = ReportData.Operator("Tui");
            Hotel hotel = ReportData.Hotel("Lara Palace", lara.RecId);
            // Only this transfer, on Day, has its operator, hotel and regions set.
            Transfer(1, Day, hotel.HotelName, 2, t => { t.OperatorId = tui.RecId; t.HotelId = hotel.RecId; t.FlightId = airport.RecId; t.Irid = lara.RecId; });
            Transfer(1, Day.AddDays(1), "Side", 3, t => t.OperatorId = tui.RecId);
            using (var screen = Open())
            {
                Field<RadioGroup>(screen, "ServisradioGroup2").SelectedIndex = 1;
                Field<DateEdit>(screen, "dtTransferBegin").EditValue = Day;
                Field<DateEdit>(screen, "dtTransferEnd").EditValue = Day;
                var sheet = ReportScreen.Excel(() => Field<BarButtonItem>(screen, "barButtonItem20").PerformClick()).Worksheet(1);
                // Columns 1, 4, 5, 7, 9 and 10 of each row after the header.
                var rows = sheet.RowsUsed().Skip(1).Select(r => string.Join("|", new[] { 1, 4, 5, 7, 9, 10 }.Select(c => r.Cell(c).GetString()))).ToArray();
                // A single line; the next day's transfer falls outside the range.
                Assert.Equal(new[] { "TUI|LAR|KUN|AYT|Lara Palace|2" }, rows);
            }
        }

        [Fact]
        public void A_reservations_arrival_is_written_to_the_arrival_departure_workbook_with_its_children_babies_flight_time_and_route_and_a_line_for_its_second_vehicle()
        {
            TestSession.Start();
            Operator tui = ReportData.Operator("Tui");
            // A flight scheduled for a week either side of Day, landing at 10:30.
            var flight = new Flight { FlightCode = "XQ 810", FlightDetails = new List<FlightDetail> { new FlightDetail { BeginDate = Day.AddDays(-7), EndDate = Day.AddDays(7), FlightDay = 7, ArrTime = Day.AddHours(10.5) } } };
            flight.RecId = BelteTixMain.rClient.UpdateFlight(flight).RecId;
            BelteTixMain.FlightList = BelteTixMain.rClient.GetFlightList("", 0);
            // The title suffixes Mrs, Chd and Inf give 2 adults, 1 child and 1 baby.
            TransferData.Travelling(tui, ReportData.Hotel("Lara Palace"), "V1", Day, flight, Day.AddDays(7), flight, "Ali Kaya", "Ayse Kaya Mrs", "Can Kaya Chd", "Ece Kaya Inf");
            // The second job is on the next day.
            int first = ReadyJob(Day, "V1"), second = ReadyJob(Day.AddDays(1), "V2");
            TransferData.OnVehicle(first, Day, 1);
            var row = BelteTixMain.rClient.GetTransferInfoList(Day, Day, 0, "", 1).Single();
            // The transfer gets the second job as its second vehicle.
            row.SecondVehicleId = second;
            BelteTixMain.rClient.UpdateTransferInfo(row);
            using (var screen = Open())
            {
                Field<RadioGroup>(screen, "ServisradioGroup2").SelectedIndex = 1;
                Field<DateEdit>(screen, "dtTransferBegin").EditValue = Day;
                Field<DateEdit>(screen, "dtTransferEnd").EditValue = Day;
                var sheet = ReportScreen.Excel(() => Field<BarButtonItem>(screen, "barButtonItem20").PerformClick()).Worksheet(1);
                // day, adults, children, babies, flight time, vehicle, job and route: the transfer's, then its second vehicle's
                var rows = sheet.RowsUsed().Skip(1).Select(r => string.Join("|", new[] { 2, 10, 11, 12, 14, 19, 20, 21 }.Select(c => r.Cell(c).GetString())));
                // The second line repeats the passengers and flight time with the second job's
                // day, vehicle, id and route.
                Assert.Equal(new[] { $"{Day.ToShortDateString()}|2|1|1|10:30|V1|{first}|V1", $"{Day.AddDays(1).ToShortDateString()}|2|1|1|10:30|V2|{second}|V2" }, rows);
            }
        }

        [Fact]
        public void A_transfer_only_bookings_arrival_is_listed_with_its_guests_and_alone_under_the_only_transfer_filter()
        {
            TestSession.Start();
            Operator tui = ReportData.Operator("Tui");
            Hotel hotel = ReportData.Hotel("Lara Palace");
            Transfer(1, Day, "Side", 3);
            // A transfer-only guest arriving on Day at the Lara Palace hotel.
            OnlyTransferCustomer Guest(string name) => new OnlyTransferCustomer { Customer = new Customer { FirstName = name, LastName = "Test" }, ArrTransfer = 1, ArrTransferDate = Day, ArrToHotelId = hotel.RecId };
            BelteTixMain.rClient.UpdateOnlyTransfer(new OnlyTransfer { Voucher = "OT1", OperatorId = tui.RecId, BeginDate = Day, EndDate = Day.AddDays(7),
                OnlyTransferCustomers = new List<OnlyTransferCustomer> { Guest("Ada"), Guest("Eda") } });
            using (var screen = Open())
            {
                // Index 0 of the only-transfer filter.
                Field<ComboBoxEdit>(screen, "OnlyTrcomboBoxEdit2").SelectedIndex = 0;
                Assert.Empty(ListArrivals(screen));
                var view = Field<GridView>(screen, "gridView2");
                var row = (TransferInfo)view.GetRow(Assert.Single(Enumerable.Range(0, view.RowCount)));
                // The booking becomes one row at its arrival hotel, with its two guests as 2
                // adults, and the reservation transfer at Side is left out.
                Assert.Equal(("Lara Palace", 2, tui.RecId), (row.HotelName, row.Adult, row.OperatorId));
                Assert.Equal(new[] { "Ada", "Eda" }, row.CustomerDetail.Select(c => c.FirstName));
            }
        }

        [Fact]
        public void The_selected_transfers_of_the_sunweb_agencies_are_sent_and_the_others_are_not()
        {
            TestSession.Start();
            Operator sun = ReportData.Operator("Sunweb"), jet = ReportData.Operator("Jet");
            Transfer(1, Day, "Lara", 2, t => t.OperatorId = sun.RecId);
            Transfer(1, Day, "Side", 3, t => t.OperatorId = jet.RecId);
            // The operator's id is the agency parameter; it is cleared in finally.
            BelteTixMain.SednaParamater.SunWebAgencies = sun.RecId.ToString();
            try
            {
                using (var screen = Open())
                {
                    Assert.Empty(ListArrivals(screen));
                    Field<GridView>(screen, "gridView2").SelectAll();
                    // The send shows a single message box.
                    Assert.Single(Dialogs.Answer(DialogResult.OK, () => Field<BarButtonItem>(screen, "barButtonItem74").PerformClick()));
                }
            }
            finally { BelteTixMain.SednaParamater.SunWebAgencies = null; }
            // ServiceStatu becomes 1 on the sent transfer and stays 0 on the other.
            Assert.Equal(new[] { ("Lara", 1), ("Side", 0) }, BelteTixMain.rClient.GetTransferInfoList(Day, Day, 0, "", 1).Select(t => (t.HotelName, t.ServiceStatu)).OrderBy(t => t));
        }

        [Fact]
        public void The_vehicles_of_the_selected_transfers_are_locked_and_unlocked_but_a_job_without_a_vehicle_is_refused()
        {
            TestSession.Start();
            int ready = ReadyJob(Day, "V1"), empty = Job("EMPTY");
            Transfer(1, Day, "Lara", 2, t => t.TourVehicleId = ready);
            Transfer(1, Day, "Side", 3, t => t.TourVehicleId = empty);
            using (var screen = Open())
            {
                Assert.Empty(ListArrivals(screen));
                Field<GridView>(screen, "gridView2").SelectAll();
                // The job without a vehicle is named in the refusal, while the ready job is still
                // locked by the same click.
                var refused = new[] { "Araç ataması yapılmamış " + empty };
                Assert.Equal(refused, Dialogs.Answer(DialogResult.OK, () => Field<BarButtonItem>(screen, "barButtonItem52").PerformClick()));
                Assert.True(BelteTixMain.rClient.GetTourVehicle(ready).Lock);
                // Unlocking gives the same refusal and frees the ready job.
                Assert.Equal(refused, Dialogs.Answer(DialogResult.OK, () => Field<BarButtonItem>(screen, "barButtonItem53").PerformClick()));
                Assert.False(BelteTixMain.rClient.GetTourVehicle(ready).Lock);
            }
        }

        [Fact]
        public void The_remarks_of_the_bulk_remark_go_on_the_selected_transfers_and_the_vehicle_remark_on_all_of_their_vehicles_transfers()
        {
            TestSession.Start();
            int job = Job("FIRST");
            // Lara and Belek share the job, Side has none, and Lara already has a remark.
            Transfer(1, Day, "Lara", 2, t => { t.TourVehicleId = job; t.Remark = "Eski"; });
            Transfer(1, Day, "Side", 3);
            Transfer(1, Day, "Belek", 1, t => t.TourVehicleId = job);
            using (var screen = Open())
            {
                Assert.Empty(ListArrivals(screen));
                var view = Field<GridView>(screen, "gridView2");
                foreach (var hotel in new[] { "Lara", "Side" })
                    view.SelectRow(Enumerable.Range(0, view.RowCount).Single(i => ((TransferInfo)view.GetRow(i)).HotelName == hotel));
                Field<BarButtonItem>(screen, "barButtonItem62").PerformClick();
                // The transfer remark and the vehicle remark typed into the remark panel.
                Field<TextEdit>(screen, "trremark2textEdit").Text = "Geç uçuş";
                Field<TextEdit>(screen, "tvremark3textEdit").Text = "Klima";
                Assert.Empty(Dialogs.Answer(DialogResult.OK, () => Field<SimpleButton>(screen, "simpleButton25").PerformClick()));
            }
            // The transfer remark lands only on the selected Lara and Side. The vehicle remark
            // lands on every transfer of the selected rows' job, Lara and Belek, while Side has no
            // job and gets none. Remark is left untouched.
            Assert.Equal(new[] { ("Belek", null, "Klima", null), ("Lara", "Geç uçuş", "Klima", "Eski"), ("Side", "Geç uçuş", null, null) },
                BelteTixMain.rClient.GetTransferInfoList(Day, Day, 0, "", 1).Select(t => (t.HotelName, t.TransferRemark, t.VehicleRemark, t.Remark)).OrderBy(t => t.HotelName));
        }

        [Fact]
        public void The_departures_of_a_vehicle_meet_half_an_hour_before_their_earliest_pick_up_but_a_vehicle_reported_to_uetds_keeps_its_time()
        {
            TestSession.Start();
            int job = ReadyJob(Day, "V1"), reported = ReadyJob(Day, "V2");
            var uetds = BelteTixMain.rClient.GetTourVehicle(reported);
            // This job is marked as already reported to UETDS.
            uetds.UETDSActive = true;
            BelteTixMain.rClient.UpdateTourVehicle(uetds);
            Transfer(2, Day, "Lara", 2, t => { t.TourVehicleId = job; t.MeetingTime = "00:00"; t.PickUpTime = Day.AddHours(10); });
            Transfer(2, Day, "Side", 3, t => { t.TourVehicleId = job; t.MeetingTime = "00:00"; t.PickUpTime = Day.AddHours(9.5); });
            Transfer(2, Day, "Kemer", 1, t => { t.TourVehicleId = reported; t.MeetingTime = "00:00"; t.PickUpTime = Day.AddHours(8); });
            using (var screen = Open())
            {
                Field<RadioGroup>(screen, "radioGroup1").SelectedIndex = 1;
                Field<RadioGroup>(screen, "ServisradioGroup2").SelectedIndex = 1;
                Assert.Empty(List(screen, Day, Day));
                var view = Field<GridView>(screen, "gridView2");
                view.SelectAll();
                // The reported job is refused with this message.
                Assert.Equal(new[] { "Araç UETDS sistemine bildirildi." }, Dialogs.Answer(DialogResult.OK, () => Field<BarButtonItem>(screen, "barButtonItem63").PerformClick()));
                // Lara and Side meet at 09:00, half an hour before their earliest pick-up at
                // 09:30; Kemer on the reported job keeps 00:00.
                Assert.Equal(new[] { ("Kemer", "00:00"), ("Lara", "09:00"), ("Side", "09:00") },
                    Enumerable.Range(0, view.RowCount).Select(i => (TransferInfo)view.GetRow(i)).Select(t => (t.HotelName, t.MeetingTime)).OrderBy(t => t));
            }
            // The new meeting time was stored as well as shown.
            Assert.Contains(BelteTixMain.rClient.GetTransferInfoList(Day, Day, 0, "", 2), t => t.TourVehicleId == job && t.MeetingTime == "09:00");
        }

        [Fact]
        public void Every_arrival_of_a_vehicle_stores_the_meeting_time_worked_from_its_earliest_flight_time_and_one_without_a_flight_time_does_not_stop_it()
        {
            TestSession.Start();
            int job = ReadyJob(Day, "V1");
            Transfer(1, Day, "Lara", 2, t => { t.TourVehicleId = job; t.MeetingTime = "00:00"; t.FlightTime = Day.AddHours(10); });
            Transfer(1, Day, "Side", 3, t => { t.TourVehicleId = job; t.MeetingTime = "00:00"; t.FlightTime = Day.AddHours(9.5); });
            // This arrival has no flight time.
            Transfer(1, Day, "Kemer", 1, t => { t.TourVehicleId = job; t.MeetingTime = "00:00"; });
            using (var screen = Open())
            {
                Assert.Empty(ListArrivals(screen));
                Field<GridView>(screen, "gridView2").SelectAll();
                Assert.Empty(Dialogs.Answer(DialogResult.OK, () => Field<BarButtonItem>(screen, "barButtonItem63").PerformClick()));
            }
            // All three meet at 09:00, the earliest flight time 09:30 less half an hour, Kemer
            // included.
            Assert.Equal(new[] { ("Kemer", "09:00"), ("Lara", "09:00"), ("Side", "09:00") },
                BelteTixMain.rClient.GetTransferInfoList(Day, Day, 0, "", 1).Select(t => (t.HotelName, t.MeetingTime)).OrderBy(t => t));
        }

        [Fact]
        public void The_vehicles_of_the_selected_transfers_get_group_codes_counting_up_from_the_typed_code()
        {
            TestSession.Start();
            int first = Job("FIRST"), second = Job("SECOND");
            Transfer(1, Day, "Lara", 2, t => t.TourVehicleId = first);
            Transfer(1, Day, "Side", 3, t => t.TourVehicleId = first);
            Transfer(1, Day, "Belek", 1, t => t.TourVehicleId = second);
            using (var screen = Open())
            {
                Assert.Empty(ListArrivals(screen));
                Field<GridView>(screen, "gridView2").SelectAll();
                Field<BarButtonItem>(screen, "barButtonItem54").PerformClick();
                Field<TextEdit>(screen, "textEdit2").Text = "A100";
                // simpleButton14 applies the typed code.
                Assert.Empty(Dialogs.Answer(DialogResult.OK, () => Field<SimpleButton>(screen, "simpleButton14").PerformClick()));
            }
            // Both transfers of the first job share A100; the second job's transfer gets A105, a
            // number counted up from the typed one.
            Assert.Equal(new[] { ("Belek", "A105"), ("Lara", "A100"), ("Side", "A100") },
                BelteTixMain.rClient.GetTransferInfoList(Day, Day, 0, "", 1).Select(t => (t.HotelName, t.GroupCode)).OrderBy(t => t));
        }

        [Fact]
        public void A_selected_transfer_only_arrival_is_written_for_the_transfer_company_one_line_per_voucher()
        {
            TestSession.Start();
            Operator tui = ReportData.Operator("Tui");
            // A transfer-only guest arriving on Day with the given title.
            OnlyTransferCustomer Guest(string name, string title) => new OnlyTransferCustomer { Customer = new Customer { FirstName = name, LastName = "Test", Titler = title }, ArrTransfer = 1, ArrTransferDate = Day };
            foreach (var (voucher, guests) in new[] { ("OT1", new[] { Guest("Ada", "Mrs"), Guest("Can", "Chd") }), ("OT2", new[] { Guest("Nur", "Mr") }) })
                BelteTixMain.rClient.UpdateOnlyTransfer(new OnlyTransfer { Voucher = voucher, OperatorId = tui.RecId, BeginDate = Day, EndDate = Day.AddDays(7), OnlyTransferCustomers = guests.ToList() });
            using (var screen = Open())
            {
                Assert.Empty(ListArrivals(screen));
                var view = Field<GridView>(screen, "gridView2");
                view.SelectAll();
                var sheet = ReportScreen.Excel(() => Field<BarButtonItem>(screen, "barButtonItem75").PerformClick()).Worksheet(1);
                // Columns 12, 8, 9 and 10: the voucher, its lead name and two passenger counts.
                var lines = sheet.RowsUsed().Skip(1).Select(r => (r.Cell(12).GetString(), r.Cell(8).GetString(), r.Cell(9).GetString(), r.Cell(10).GetString())).OrderBy(l => l).ToArray();
                // OT1's Mrs and Chd guests count 1 and 1, and OT2's single Mr counts 1 and 0; the
                // lead name is each voucher's first guest.
                Assert.Equal(new[] { ("OT1", "Ada Test", "1", "1"), ("OT2", "Nur Test", "1", "0") }, lines);
            }
        }

        [Fact]
        public void A_selected_transfer_is_written_for_the_transfer_company_with_each_vouchers_own_lead_name()
        {
            TestSession.Start();
            TransferCustomers Guest(string voucher, string name, string title) => new TransferCustomers { Voucher = voucher, FirstName = name, LastName = "Test", Titler = title };
            Transfer(1, Day, "Lara", 3, t => t.CustomerDetail = new List<TransferCustomers> { Guest("V-1", "Ada", "Mrs"), Guest("V-2", "Can", "Chd"), Guest("V-2", "Eda", "Inf") });
            using (var screen = Open())
            {
                Assert.Empty(ListArrivals(screen));
                Field<GridView>(screen, "gridView2").SelectAll();
                var sheet = ReportScreen.Excel(() => Field<BarButtonItem>(screen, "barButtonItem75").PerformClick()).Worksheet(1);
                var lines = sheet.RowsUsed().Skip(1).Select(r => (r.Cell(12).GetString(), r.Cell(8).GetString())).OrderBy(l => l).ToArray();
                // V-2's lead is its first guest, even with a Chd title.
                Assert.Equal(new[] { ("V-1", "Ada Test"), ("V-2", "Can Test") }, lines);
            }
        }

        [Fact]
        public void The_pick_up_times_of_a_departure_vehicle_are_worked_back_from_its_flight_stop_by_stop_and_only_departures_are_timed()
        {
            // 120 minutes to reach the airport before the flight, and 10 minutes between hotels in
            // the same region.
            TestSession.Start();
            (BelteTixMain.RenlatorParamater.ReachAirportDuration, BelteTixMain.RenlatorParamater.TrRegionHotelsDuration) = (120, 10);
            Region airport = ReportData.Region("AYT", null), lara = ReportData.Region("LAR", null), kundu = ReportData.Region("KUN", null);
            // The Lara region is 30 minutes from the airport, and Kundu is 15 minutes from Lara.
            BelteTixMain.rClient.UpdateRegionsDuration(new RegionsDuration { FromRegion = airport.RecId, ToRegion = lara.RecId, Duration = 30 });
            BelteTixMain.rClient.UpdateRegionsDuration(new RegionsDuration { FromRegion = kundu.RecId, ToRegion = lara.RecId, Duration = 15 });
            // The flight leaves from the AYT region.
            int job = Job("FIRST"), flight = BelteTixMain.rClient.UpdateFlight(new Flight { FlightCode = "XQ 811", FromId = airport.RecId }).RecId;
            // the stops in the line order of their hotels' cards, from the airport the flight leaves
            foreach (var (hotel, line, region) in new[] { ("Lara Palace", 3, lara), ("Lara Star", 2, lara), ("Kundu Bay", 1, kundu) })
            {
                int stop = BelteTixMain.rClient.UpdateHotel(new Hotel { HotelName = hotel, LineNummer = line }).RecId;
                // Each departure on the job flies at 14:00, with its pick-up reset to midnight on
                // Day.
                Transfer(2, Day, hotel, 2, t => { t.TourVehicleId = job; t.Region = region.RecId; t.HotelId = stop; t.FlightId = flight; t.FlightTime = Day.AddHours(14); t.PickUpTime = Day; });
            }
            using (var screen = Open())
            {
                Field<RadioGroup>(screen, "radioGroup1").SelectedIndex = 0;
                // With arrivals chosen, the item refuses to run.
                Assert.Equal(new[] { "Sadece dönüş operasyonunda kullanılabilir!" }, Dialogs.Answer(DialogResult.Yes, () => Field<BarButtonItem>(screen, "barButtonItem70").PerformClick()));
                Field<RadioGroup>(screen, "radioGroup1").SelectedIndex = 1;
                Field<RadioGroup>(screen, "ServisradioGroup2").SelectedIndex = 1;
                Assert.Empty(List(screen, Day, Day));
                Field<GridView>(screen, "gridView2").SelectAll();
                Dialogs.Answer(DialogResult.Yes, () => Field<BarButtonItem>(screen, "barButtonItem70").PerformClick());
            }
            Assert.Equal(new[] { ("Kundu Bay", "11:05"), ("Lara Palace", "11:30"), ("Lara Star", "11:20") },
                BelteTixMain.rClient.GetTransferInfoList(Day, Day, 0, "", 2).Select(t => (t.HotelName, t.PickUpTime.Value.ToString("HH:mm"))).OrderBy(t => t));
        }

        [Fact]
        public void The_pick_up_times_of_a_departure_vehicle_are_worked_back_from_its_flight_when_another_of_its_transfers_has_no_flight_time()
        {
            TestSession.Start();
            (BelteTixMain.RenlatorParamater.ReachAirportDuration, BelteTixMain.RenlatorParamater.TrRegionHotelsDuration) = (120, 10);
            Region airport = ReportData.Region("AYT", null), lara = ReportData.Region("LAR", null);
            BelteTixMain.rClient.UpdateRegionsDuration(new RegionsDuration { FromRegion = airport.RecId, ToRegion = lara.RecId, Duration = 30 });
            int job = Job("FIRST"), flight = BelteTixMain.rClient.UpdateFlight(new Flight { FlightCode = "XQ 811", FromId = airport.RecId }).RecId;
            // Lara Star has no flight time of its own.
            foreach (var (hotel, line, time) in new[] { ("Lara Palace", 2, (DateTime?)Day.AddHours(14)), ("Lara Star", 1, null) })
            {
                int stop = BelteTixMain.rClient.UpdateHotel(new Hotel { HotelName = hotel, LineNummer = line }).RecId;
                Transfer(2, Day, hotel, 2, t => { t.TourVehicleId = job; t.Region = lara.RecId; t.HotelId = stop; t.FlightId = flight; t.FlightTime = time; t.PickUpTime = Day; });
            }
            using (var screen = Open())
            {
                Field<RadioGroup>(screen, "radioGroup1").SelectedIndex = 1;
                Field<RadioGroup>(screen, "ServisradioGroup2").SelectedIndex = 1;
                Assert.Empty(List(screen, Day, Day));
                Field<GridView>(screen, "gridView2").SelectAll();
                Dialogs.Answer(DialogResult.Yes, () => Field<BarButtonItem>(screen, "barButtonItem70").PerformClick());
            }
            // Lara Palace's 14:00 gives 11:30, and the earlier stop, Lara Star, gets 11:20; both
            // stay on Day.
            Assert.Equal(new[] { ("Lara Palace", "03.08.2031 11:30"), ("Lara Star", "03.08.2031 11:20") },
                BelteTixMain.rClient.GetTransferInfoList(Day, Day, 0, "", 2).Select(t => (t.HotelName, t.PickUpTime.Value.ToString("dd.MM.yyyy HH:mm"))).OrderBy(t => t));
        }

        [Fact]
        public void The_selected_transfers_come_off_their_vehicle_but_one_on_a_locked_vehicle_stays()
        {
            TestSession.Start();
            int open = ReadyJob(Day, "V1"), locked = ReadyJob(Day, "V2");
            BelteTixMain.rClient.LockOperation(new List<int> { locked }, true, false);
            Transfer(1, Day, "Lara", 2, t => t.TourVehicleId = open);
            Transfer(1, Day, "Side", 3, t => t.TourVehicleId = open);
            Transfer(1, Day, "Belek", 1, t => t.TourVehicleId = locked);
            using (var screen = Open())
            {
                Assert.Empty(ListArrivals(screen));
                var view = Field<GridView>(screen, "gridView2");
                foreach (var hotel in new[] { "Lara", "Belek" })
                    view.SelectRow(Enumerable.Range(0, view.RowCount).Single(i => ((TransferInfo)view.GetRow(i)).HotelName == hotel));
                // After the confirmation, Lara comes off, while Belek on the locked job is refused
                // with its id.
                Assert.Equal(new[] { "Araçtan Çıkarılacak Onaylıyor Musunuz?", "Araç kilitli işlem yapamassınız " + locked },
                    Dialogs.Answer(DialogResult.Yes, () => Field<BarButtonItem>(screen, "barButtonItem7").PerformClick()));
            }
            // Side was not selected and stays on the open job.
            Assert.Equal(new[] { ("Belek", locked), ("Lara", 0), ("Side", open) },
                BelteTixMain.rClient.GetTransferInfoList(Day, Day, 0, "", 1).Select(t => (t.HotelName, t.TourVehicleId.GetValueOrDefault())).OrderBy(t => t));
        }

        [Fact]
        public void A_listed_vehicle_is_cancelled_and_its_transfers_come_off_it()
        {
            TestSession.Start();
            int cancelled = ReadyJob(Day, "V1"), kept = ReadyJob(Day, "V2");
            Transfer(1, Day, "Lara", 2, t => t.TourVehicleId = cancelled);
            Transfer(1, Day, "Side", 3, t => t.TourVehicleId = kept);
            using (var screen = Open())
            {
                Assert.Empty(ListArrivals(screen));
                // barButtonItem11 fills the vehicles grid of the listed transfers.
                Dialogs.Answer(DialogResult.OK, () => Field<BarButtonItem>(screen, "barButtonItem11").PerformClick());
                var vehicles = Field<GridView>(screen, "gridView10");
                vehicles.FocusedRowHandle = Enumerable.Range(0, vehicles.RowCount).Single(i => ((FenriroTourVehicle)vehicles.GetRow(i)).RecId == cancelled);
                // The focused job is cancelled after confirmation.
                Assert.Equal(new[] { "İptali Onaylıyor Musunuz?" }, Dialogs.Answer(DialogResult.Yes, () => Field<BarButtonItem>(screen, "barButtonItem5").PerformClick()));
            }
            // The cancelled job is gone, and its transfer has no job any more.
            Assert.Null(BelteTixMain.rClient.GetTourVehicle(cancelled));
            Assert.Equal(new[] { ("Lara", 0), ("Side", kept) },
                BelteTixMain.rClient.GetTransferInfoList(Day, Day, 0, "", 1).Select(t => (t.HotelName, t.TourVehicleId.GetValueOrDefault())).OrderBy(t => t));
        }

        [Fact]
        public void The_arrival_group_list_sums_the_passengers_of_each_group_code()
        {
            TestSession.Start();
            Operator tui = ReportData.Operator("Tui");
            Transfer(1, Day, "Lara", 2, t => { t.OperatorId = tui.RecId; t.GroupCode = "G1"; });
            Transfer(1, Day, "Side", 3, t => { t.OperatorId = tui.RecId; t.GroupCode = "G1"; });
            Transfer(1, Day, "Belek", 1, t => { t.OperatorId = tui.RecId; t.GroupCode = "G2"; });
            using (var screen = Open())
            {
                Field<RadioGroup>(screen, "ServisradioGroup2").SelectedIndex = 1;
                Field<DateEdit>(screen, "dtTransferBegin").EditValue = Day;
                Field<DateEdit>(screen, "dtTransferEnd").EditValue = Day;
                var started = DateTime.Now.AddSeconds(-1);
                Dialogs.Answer(DialogResult.OK, () => Field<BarButtonItem>(screen, "barButtonItem35").PerformClick());
                var lines = OperationControlEditTests.LastExport("xls", started).Select(l => (l["GrupNo"], l["Ksayisi"], l["Operator"])).ToArray();
                // G1 sums 2 + 3 = 5 passengers and G2 has 1.
                Assert.Equal(new[] { ("G1", "5", "TUI"), ("G2", "1", "TUI") }, lines);
            }
        }

        [Fact]
        public void The_cost_report_lists_a_vehicle_job_once_with_its_passengers_route_distance_company_code_and_cost_and_a_transfer_on_no_job_without_them()
        {
            TestSession.Start();
            // The only currency has RecId 1, so the job's CostCurrencyId of 1 shows as EUR.
            BelteTixMain.currencyList = new List<Currency> { new Currency { RecId = 1, CurencyCode = "EUR" } };
            int company = BelteTixMain.rClient.UpdateVehicleCompany(new VehicleCompany { FirmaCode = "ABC" }).RecId;
            BelteTixMain.VehicleCompanyList = BelteTixMain.rClient.GetVehicleCompanylist();
            // The job gets a cost of 45 in currency 1 and a new operation code.
            var job = BelteTixMain.rClient.GetTourVehicle(ReadyJob(Day, "VAN1"));
            (job.Cost, job.CostCurrencyId, job.OperationCode) = (45, 1, "OP7");
            BelteTixMain.rClient.UpdateTourVehicle(job);
            var vehicle = BelteTixMain.rClient.GetVehicle(job.VehicleId.Value);
            // The job's vehicle belongs to the company ABC.
            vehicle.CompanyId = company;
            BelteTixMain.rClient.UpdateVehicle(vehicle);
            // Two arrivals on the job and a departure on no job, all in one group.
            foreach (var (type, hotel, adult, on) in new[] { (1, "Lara", 2, job.RecId), (1, "Side", 3, job.RecId), (2, "Belek", 1, 0) })
                Transfer((byte)type, Day, hotel, adult, t => { t.TourVehicleId = on; t.GroupCode = "G1"; });
            using (var screen = Open())
            {
                Field<DateEdit>(screen, "dtTransferBegin").EditValue = Day;
                Field<DateEdit>(screen, "dtTransferEnd").EditValue = Day;
                var started = DateTime.Now.AddSeconds(-1);
                Dialogs.Answer(DialogResult.OK, () => Field<BarButtonItem>(screen, "barButtonItem37").PerformClick());
                var lines = OperationControlEditTests.LastExport("xls", started).Select(l => string.Join("|", new[] { "Tipi", "AdultChild", "RouteCode", "Distance", "Cost", "Currency", "CompanyCode", "OperationCode" }.Select(c => l[c])));
                // The arrival job appears once, with 2 + 3 = 5 passengers, route VAN1 with
                // ReadyJob's distance of 20, a cost of 45 EUR, company ABC and operation OP7. The
                // departure with no job shows its 1 passenger and empty or zero job fields.
                Assert.Equal(new[] { "Dönüş|1||0|0|||", "Gelis|5|VAN1|20|45|EUR|ABC|OP7" }, lines);
            }
        }

        [Fact]
        public void The_selected_transfers_get_the_typed_duty_code()
        {
            TestSession.Start();
            Transfer(1, Day, "Lara", 2);
            Transfer(1, Day, "Side", 3);
            using (var screen = Open())
            {
                Assert.Empty(ListArrivals(screen));
                var view = Field<GridView>(screen, "gridView2");
                view.SelectRow(Enumerable.Range(0, view.RowCount).Single(i => ((TransferInfo)view.GetRow(i)).HotelName == "Lara"));
                Field<BarButtonItem>(screen, "barButtonItem49").PerformClick();
                Field<TextEdit>(screen, "textEdit1").Text = "D-7";
                Assert.Empty(Dialogs.Answer(DialogResult.OK, () => Field<SimpleButton>(screen, "simpleButton11").PerformClick()));
            }
            // Only the selected Lara transfer gets the duty code.
            Assert.Equal(new[] { ("Lara", "D-7"), ("Side", null) }, BelteTixMain.rClient.GetTransferInfoList(Day, Day, 0, "", 1).Select(t => (t.HotelName, t.DutyCodeRow)).OrderBy(t => t));
        }

        [Fact]
        public void The_transfer_price_check_of_the_selected_vehicles_lists_a_missing_price_and_a_locked_vehicle()
        {
            TestSession.Start();
            Operator tui = ReportData.Operator("Tui");
            Hotel hotel = ReportData.Hotel("Lara Palace");
            // A reservation guest who appears on the Lara transfer; no transfer sale price is
            // stored for it.
            var stay = ReportData.Reservation(tui, hotel, "V1", Day, 7, 1, guests: ReportData.Guest("Ada", "Test"));
            int open = Job("OPEN"), locked = Job("LOCKED");
            // The second job is locked.
            BelteTixMain.rClient.LockOperation(new List<int> { locked }, true, false);
            Transfer(1, Day, hotel.HotelName, 1, t => { t.TourVehicleId = open; t.CustomerDetail = new List<TransferCustomers> { new TransferCustomers { ReservationDetailId = stay.RecId, FirstName = "Ada" } }; });
            Transfer(1, Day, "Side", 1, t => t.TourVehicleId = locked);
            using (var screen = Open())
            {
                Assert.Empty(ListArrivals(screen));
                Field<GridView>(screen, "gridView2").SelectAll();
                Assert.Empty(Dialogs.Answer(DialogResult.OK, () => Field<BarButtonItem>(screen, "barButtonItem50").PerformClick()));
                // The error list is the last form of its type opened; each Data row's text is read
                // through its Message property by reflection.
                using (var errors = Application.OpenForms.OfType<ResCalcErros>().Last())
                    Assert.Equal(new[] { "Araç kilitli durumda,hesaplama yapılmadı", "Geliş Transfer Fiyatı bulunamadı." },
                        ((System.Collections.IList)errors.Data).Cast<object>().Select(o => (string)o.GetType().GetProperty("Message").GetValue(o)).OrderBy(m => m));
            }
        }

        [Fact]
        public void The_transfer_income_sheet_totals_each_operators_prices_and_passengers_per_currency()
        {
            TestSession.Start();
            var (flight, hotel) = (Flight("XQ100"), ReportData.Hotel("Lara"));
            // Each operator's guests, prices and currency.
            foreach (var (op, currency, arrival, departure, guests) in new[] { ("Tui", "EUR", 100, 60, new[] { "Ali Kaya", "Ayse Kaya" }), ("Jet", "USD", 90, 40, new[] { "Can Er", "Eda Er", "Nur Er" }) })
            {
                TransferData.Travelling(ReportData.Operator(op), hotel, op, Day, flight, Day.AddDays(7), flight, guests);
                // Each operator's prices use a newly stored currency of its own.
                TransferData.SalePrices(op, Day, (int)BelteTixMain.rClient.UpdateCurrency(new Currency { CurencyCode = currency }).RecId, arrival, departure);
            }
            using (var screen = Open())
            {
                Field<RadioGroup>(screen, "ServisradioGroup2").SelectedIndex = 1;
                Field<DateEdit>(screen, "dtTransferBegin").EditValue = Day;
                Field<DateEdit>(screen, "dtTransferEnd").EditValue = Day.AddDays(7);
                var sheet = ReportScreen.Excel(() => Field<BarButtonItem>(screen, "barButtonItem34").PerformClick()).Worksheet(1);
                var lines = sheet.RowsUsed().Skip(1).Select(r => string.Join("|", r.Cells(1, 8).Select(c => c.GetString()))).OrderBy(l => l).ToArray();
                // The columns are operator, arrival price and currency, departure price and
                // currency, arrival and departure passengers, and the sum of the two prices: 100 +
                // 60 = 160 and 90 + 40 = 130.
                Assert.Equal(new[] { "Jet|90|USD|40|USD|3|3|130", "Tui|100|EUR|60|EUR|2|2|160" }, lines);
            }
        }

        [Fact]
        public void The_vehicles_of_the_selected_transfers_get_the_driver_and_remark_of_the_bulk_change()
        {
            TestSession.Start();
            int first = ReadyJob(Day, "V1"), second = ReadyJob(Day, "V2");
            int driver = BelteTixMain.rClient.UpdateDriver(new Driver { DriverCode = "NEW", DriverName = "Yeni" }).RecId;
            BelteTixMain.DriverList = BelteTixMain.rClient.GetDriverlist();
            Transfer(1, Day, "Lara", 2, t => t.TourVehicleId = first);
            Transfer(1, Day, "Side", 3, t => t.TourVehicleId = second);
            using (var screen = Open())
            {
                Assert.Empty(ListArrivals(screen));
                Field<GridView>(screen, "gridView2").SelectAll();
                Assert.Empty(BulkChange(screen, card =>
                {
                    Field<SearchLookUpEdit>(card, "searchLookUpEdit2").EditValue = driver;
                    // The card's transfer remark.
                    Field<TextEdit>(card, "textEdit5").EditValue = "Kapıda bekle";
                }));
            }
            // Both jobs of the selected transfers get the new driver.
            Assert.Equal(new[] { driver, driver }, new[] { first, second }.Select(j => BelteTixMain.rClient.GetTourVehicle(j).DriverId.GetValueOrDefault()));
            // Both transfers get the remark.
            Assert.Equal(new[] { "Kapıda bekle", "Kapıda bekle" }, BelteTixMain.rClient.GetTransferInfoList(Day, Day, 0, "", 1).Select(t => t.TransferRemark));
        }

        [Fact]
        public void The_vehicles_of_the_listed_transfers_are_shown_a_break_point_is_set_on_one_and_a_list_without_vehicles_is_refused()
        {
            TestSession.Start();
            int first = ReadyJob(Day, "V1"), second = ReadyJob(Day, "V2");
            var guided = BelteTixMain.rClient.GetTourVehicle(first);
            guided.GuideId = TourData.Guide("AY", "Ayşe").RecId;
            BelteTixMain.rClient.UpdateTourVehicle(guided);
            using (var screen = Open())
            {
                Field<RadioGroup>(screen, "radioGroup1").SelectedIndex = 0;
                Field<RadioGroup>(screen, "ServisradioGroup2").SelectedIndex = 1;
                var vehicles = Field<BarButtonItem>(screen, "barButtonItem11");
                // A transfer stored after the screen opened; it has no job and is the only row
                // listed.
                Transfer(1, Day, "Belek", 1);
                Assert.Empty(List(screen, Day, Day));
                // With no job among the listed transfers, the vehicles item is refused.
                Assert.Equal(new[] { "Listede araç yok" }, Dialogs.Answer(DialogResult.OK, () => vehicles.PerformClick()));

                // Two more transfers, one on each job, then a fresh listing.
                Transfer(1, Day, "Lara", 2, t => t.TourVehicleId = first);
                Transfer(1, Day, "Side", 2, t => t.TourVehicleId = second);
                Assert.Empty(List(screen, Day, Day));
                Assert.Empty(Dialogs.Answer(DialogResult.OK, () => vehicles.PerformClick()));
                var view = Field<GridView>(screen, "gridView10");
                // Each job of the listing appears once, shown by plate.
                Assert.Equal(new[] { "07 V1", "07 V2" }, Enumerable.Range(0, view.RowCount).Select(i => ((FenriroTourVehicle)view.GetRow(i)).Plate).OrderBy(p => p).ToArray());
                int shown = Enumerable.Range(0, view.RowCount).Single(i => ((FenriroTourVehicle)view.GetRow(i)).RecId == first);
                // The lookups show the vehicle code, the guide's name, the meeting place remark
                // and the route code.
                Assert.Equal(new[] { "V1", "Ayşe", "Lobby", "V1" }, new[] { "VehicleId", "GuideId", "MeetingPlaceId", "RouteId" }.Select(f => view.GetRowCellDisplayText(shown, f)));
                view.FocusedRowHandle = Enumerable.Range(0, view.RowCount).Single(i => ((FenriroTourVehicle)view.GetRow(i)).RecId == second);
                // Opens the break point panel for the focused job; the route is picked and saved
                // with simpleButton27.
                Field<BarButtonItem>(screen, "barButtonItem72").PerformClick();
                Field<SearchLookUpEdit>(screen, "searchLookUpEdit7").EditValue = BelteTixMain.RoutePlanningList.First().RecId;
                Field<SimpleButton>(screen, "simpleButton27").PerformClick();
            }
            // Only the focused job gets the route as its break point; the other keeps 0.
            Assert.Equal((0, BelteTixMain.RoutePlanningList.First().RecId), (BelteTixMain.rClient.GetTourVehicle(first).BreakPoint, BelteTixMain.rClient.GetTourVehicle(second).BreakPoint));
        }

        [Fact]
        public void A_transfer_without_the_service_or_on_a_locked_vehicle_is_not_put_on_another_vehicle()
        {
            TestSession.Start();
            int open = ReadyJob(Day, "V1"), locked = ReadyJob(Day, "V2");
            BelteTixMain.rClient.LockOperation(new List<int> { locked }, true, false);
            Transfer(1, Day, "Side", 3, t => t.TourVehicleId = open);
            Transfer(3, Day, "Kemer", 1);
            Transfer(1, Day, "Belek", 2, t => t.TourVehicleId = locked);
            using (var screen = Open())
            {
                Field<RadioGroup>(screen, "radioGroup1").SelectedIndex = 0;
                // Index 0 of the service filter, which lists the type 3 transfer too.
                Field<RadioGroup>(screen, "ServisradioGroup2").SelectedIndex = 0;
                Assert.Empty(List(screen, Day, Day));
                var view = Field<GridView>(screen, "gridView2");
                // Selects only the named hotel and tries to put it on the open job through the
                // picker.
                List<string> PutOnOpenVehicle(string hotel)
                {
                    view.ClearSelection();
                    view.SelectRow(Enumerable.Range(0, view.RowCount).Single(i => ((TransferInfo)view.GetRow(i)).HotelName == hotel));
                    return Dialogs.Answer(DialogResult.OK, () => Field<BarButtonItem>(screen, "barButtonItem8").PerformClick(), card =>
                    {
                        var vehicles = Field<GridView>(card, "gridView1");
                        vehicles.FocusedRowHandle = Enumerable.Range(0, vehicles.RowCount).Single(i => ((TourVehicle)vehicles.GetRow(i)).RecId == open);
                        Field<BarButtonItem>(card, "KaydetbarButtonItem1").PerformClick();
                    });
                }
                // The transfer without the service is refused.
                Assert.Equal(new[] { "Transfersizlere Araç Ataması Yapılamaz" }, PutOnOpenVehicle("Kemer"));
                // A transfer on a locked job is refused.
                Assert.Equal(new[] { "Kilitli Araçlar var. İşlem yapamassınız" }, PutOnOpenVehicle("Belek"));
            }
            // Neither transfer moved; with 0 as the last argument, both type 1 and type 3 rows
            // come back.
            Assert.Equal(new[] { ("Belek", locked), ("Kemer", 0) }, BelteTixMain.rClient.GetTransferInfoList(Day, Day, 0, "", 0).Where(t => t.HotelName != "Side").Select(t => (t.HotelName, t.TourVehicleId.GetValueOrDefault())).OrderBy(t => t));
        }
    }
}
