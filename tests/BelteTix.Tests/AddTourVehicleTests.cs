/*
 * Tests the card that adds a vehicle to a tour date, driving it through the tour operation screen
 * and reading the results back through rClient. Every test calls Setup first. Setup starts a fresh
 * TestSession, seeds one vehicle type, driver, vehicle, meeting place, route, tour and tour date
 * with two tickets, and fills the BelteTixMain lists the screens read from. AddVehicle then lists
 * that day, selects both tickets, opens and fills the card, saves it, and returns the message
 * texts shown. Each test compares those texts and the stored vehicle against expected values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BelteTix.Data;
using DevExpress.XtraEditors;
using Xunit;

namespace BelteTix.Tests
{
    /// <summary>Adding a vehicle to a tour date (AddTourVehicle) as the tour operation screen opens it:
    /// the selected tickets go on the new vehicle with its plate, driver, route and meeting place and a
    /// vehicle type fitting their people and the cost lines defined for its type, tour and day; a vehicle without a route, or without a vehicle type or code, is
    /// refused.</summary>
    public class AddTourVehicleTests
    {
        /// <summary>
        /// Tickets, the card's time and the cost definition windows are all placed relative to this
        /// single tour day.
        /// </summary>
        static readonly DateTime Day = new DateTime(2025, 7, 10);
        /// <summary>
        /// Setup sets these on every run, overwriting the previous test's rows, and AddVehicle and
        /// the assertions read them.
        /// </summary>
        static TourDate date;
        static Vehicle bus;
        static Driver driver;
        static MeetingPlace place;
        static RoutePlanning route;

        /// <summary>The card's editors filled that it did not show.</summary>
        static readonly List<string> Hidden = new List<string>();

        /// <summary>
        /// typeMax becomes MIDI's MaxCapacity. The two tickets carry 2+1 and 3+0, so 6 people. With
        /// 20, MIDI fits them. With 4, no type fits, which the refusal test depends on.
        /// </summary>
        static void Setup(int typeMax)
        {
            TestSession.Start();
            Hidden.Clear();
            TestSession.Grant("TourOperation");
            // The operation types as MainForm_Load lists them.
            BelteTixMain.TourVehicleTypeList = new[] { "Gidiş Toplama Aracı", "Gidiş Tur Aracı", "Dönüş Dağıtım Aracı", "Dönüş Tur Aracı", "Diğer" }
                .Select((remark, i) => new TourVehicleType { Id = i + 1, Remark = remark }).ToList();
            // The type is read back on the next line so VehicleTypeList holds its stored RecId,
            // which the cost test uses.
            BelteTixMain.rClient.UpdateVehicleType(new VehicleType { VehicleCode = "MIDI", MinCapacity = 1, MaxCapacity = typeMax, UseAtOperation = true });
            BelteTixMain.VehicleTypeList = BelteTixMain.rClient.GetVehicleTypelist();
            // Store saves each row and copies the returned RecId onto it. The bus's DriverId and
            // the later assertions depend on those stored ids.
            driver = Store(new Driver { DriverName = "Ali Veli" }, d => BelteTixMain.rClient.UpdateDriver(d), (d, id) => d.RecId = id);
            BelteTixMain.DriverList = new List<Driver> { driver };
            bus = Store(new Vehicle { Plate = "07 ABC 07", Capacity = 27, DriverId = driver.RecId }, v => BelteTixMain.rClient.UpdateVehicle(v), (v, id) => v.RecId = id);
            BelteTixMain.VehicleList = new List<Vehicle> { bus };
            place = Store(new MeetingPlace { Remark = "Otel önü" }, m => BelteTixMain.rClient.UpdateMeetingPlace(m), (m, id) => m.RecId = id);
            BelteTixMain.MeetingPlaceList = new List<MeetingPlace> { place };
            route = Store(new RoutePlanning { Code = "ANT-PAM", Distance = 240 }, r => BelteTixMain.rClient.UpdateRoutePlanning(r), (r, id) => r.RecId = id);
            BelteTixMain.RoutePlanningList = new List<RoutePlanning> { route };
            var tour = new Tour { TourCode = "PAM", TourName = "Pamukkale" };
            // The tour is stored the same way as in Store, but inline.
            tour.RecId = BelteTixMain.rClient.UpdateTour(tour).RecId;
            BelteTixMain.tourList = new List<Tour> { tour };
            // The tickets and the cost lookups point at this date row's RecId.
            date = StoreSeed.Row(new TourDate { TourId = tour.RecId, TourDate1 = Day });
            // Together the two tickets make 5 adults and 1 child, the counts the first test
            // expects on the vehicle.
            BelteTixMain.rClient.UpdateTicket(new Ticket { TourDate = date.RecId, Adult = 2, Child = 1, CancelAdult = 0, CancelChild = 0 }, false, false, false, false, false);
            BelteTixMain.rClient.UpdateTicket(new Ticket { TourDate = date.RecId, Adult = 3, Child = 0, CancelAdult = 0, CancelChild = 0 }, false, false, false, false, false);
        }

        /// <summary>
        /// The put call returns a returnMessage whose RecId is written back through setId; the same
        /// row object is returned.
        /// </summary>
        static T Store<T>(T row, Func<T, BelteTix.Framework.returnMessage> put, Action<T, int> setId)
        {
            setId(row, put(row).RecId);
            return row;
        }

        /// <summary>Lists the day on the tour operation screen, selects its tickets and clicks Araç Ekle; the
        /// card that opens is filled through its shown editors (route only when given) and saved. Answers the messages shown with the answer.
        /// With <paramref name="alone"/> the card is opened for the day and the selected tickets without naming the screen as its opener.</summary>
        static List<string> AddVehicle(TourOperation screen, bool withRoute, DialogResult answer, Action<Form> more = null, bool alone = false)
        {
            // Both ends of the range are set to Day, so listing shows only the seeded date's
            // tickets.
            screen.beginDateEdit.DateTime = Day;
            screen.endDateEdit.DateTime = Day;
            screen.listItem.PerformClick();
            // Rows 0 and 1 are the two tickets Setup stored; both are selected to go on the new
            // vehicle.
            screen.ticketView.SelectRow(0);
            screen.ticketView.SelectRow(1);
            // The lambda fills and saves the card. Answer runs the opener and answers every
            // message with answer. The opener is either the screen's Araç Ekle item or, with
            // alone, a directly built card.
            return new Card<AddTourVehicle>(card =>
            {
                // The lookup lets the card's editors be found by their field names.
                var field = (Func<string, BaseEdit>)(name => ReportScreen.Field<BaseEdit>(card, name));
                // Plate and driver are picked by their shown text; the meeting place, route and
                // time are written as values.
                GridUser.Pick(field("searchLookUpEdit3"), bus.Plate);
                GridUser.Pick(field("searchLookUpEdit2"), driver.DriverName);
                GridUser.Write(field("searchLookUpEdit4"), place.RecId);
                // Leaving the route out makes the save answer "Güzergah seçiniz!" and store
                // nothing.
                if (withRoute) GridUser.Write(field("searchLookUpEdit5"), route.RecId);
                GridUser.Write(field("dateEdit1"), Day.AddHours(8));
                // Any of the five filled editors that the card did not show is recorded; the first
                // test asserts none were.
                Hidden.AddRange(new[] { "searchLookUpEdit3", "searchLookUpEdit2", "searchLookUpEdit4", "searchLookUpEdit5", "dateEdit1" }.Where(name => !field(name).Visible));
                // The hook runs after the editors are filled and before saving, so tests can work
                // on the cost grid or the sign number first.
                more?.Invoke(card);
                ReportScreen.Click(card, "barButtonItem1");
                // If the card is still open after the save click, it is closed here so the card's
                // run can end.
                if (card.Visible) card.Close();
            }).Answer(answer, alone ? (Action)(() =>
            {
                // The selected tickets are read from the grid so the card built directly below
                // gets the same tickets the screen would pass.
                var tickets = screen.ticketView.GetSelectedRows().Select(h => screen.ticketView.GetRow(h)).OfType<Ticket>().ToList();
                // The using block disposes the card once Show returns.
                using (var card = new AddTourVehicle { Odate = date, fromDate = Day, EklenecekBiletler = tickets })
                    card.Show(0, islemTipi.Yeni, null);
            }) : () => screen.newVehicleItem.PerformClick());
        }

        [Fact]
        public void The_selected_tickets_go_on_the_new_vehicle_with_its_plate_driver_route_and_a_type_for_their_people()
        {
            // With MIDI covering 1 to 20, the six people fit it, so the vehicle's OperationCode is
            // expected to be MIDI.
            Setup(typeMax: 20);
            using (var screen = new TourOperation())
            {
                screen.Show();
                var shown = AddVehicle(screen, withRoute: true, DialogResult.Yes);

                // The only message is the save confirmation, which is answered Yes.
                Assert.Equal(new[] { "Kaydı onaylıyormusunuz?" }, shown);
                Assert.Empty(Hidden);
                var vehicle = BelteTixMain.rClient.GetTourVehiclesOfDate(date.RecId).Single();
                // The 240 distance comes from the chosen route, ANT-PAM.
                Assert.Equal((bus.RecId, driver.RecId, route.RecId, place.RecId, "MIDI", 240.0), (vehicle.VehicleId, vehicle.DriverId, vehicle.RouteId, vehicle.MeetingPlaceId, vehicle.OperationCode, vehicle.Distance));
                // Adult 5 and Child 1 are the sums over both tickets, 2+3 and 1+0.
                Assert.Equal((5, 1, 2, 6), (vehicle.Adult, vehicle.Child, vehicle.TourType, vehicle.TaskType));
                // The screen read its vehicles again and focused the new one.
                Assert.Equal(vehicle.RecId, ((TourVehicle)screen.vehicleView.GetFocusedRow()).RecId);
            }
        }

        [Fact]
        public void A_card_opened_without_an_operation_screen_stores_the_vehicle_and_shows_no_error()
        {
            Setup(typeMax: 20);
            using (var screen = new TourOperation())
            {
                screen.Show();
                // With alone the card has no screen as its opener; the save still shows only the
                // confirmation.
                Assert.Equal(new[] { "Kaydı onaylıyormusunuz?" }, AddVehicle(screen, withRoute: true, DialogResult.Yes, alone: true));
                Assert.Equal(bus.RecId, BelteTixMain.rClient.GetTourVehiclesOfDate(date.RecId).Single().VehicleId);
            }
        }

        [Fact]
        public void A_vehicle_without_a_route_or_without_a_type_or_code_is_not_stored()
        {
            // A maximum of 4 leaves MIDI too small for six people.
            Setup(typeMax: 4);
            using (var screen = new TourOperation())
            {
                screen.Show();
                // The first attempt has no route, so it gets only the route message, answered OK.
                Assert.Equal(new[] { "Güzergah seçiniz!" }, AddVehicle(screen, withRoute: false, DialogResult.OK));
                // No vehicle type fits six people and no vehicle code is typed.
                Assert.Equal(new[] { "Kaydı onaylıyormusunuz?", "Araç Giriniz" }, AddVehicle(screen, withRoute: true, DialogResult.Yes));
                // Neither attempt stored a vehicle.
                Assert.Empty(BelteTixMain.rClient.GetTourVehiclesOfDate(date.RecId));
            }
        }

        [Fact]
        public void A_new_vehicle_gets_the_cost_lines_defined_for_its_type_tour_and_day()
        {
            Setup(typeMax: 20);
            int tour = BelteTixMain.tourList.Single().RecId, midi = BelteTixMain.VehicleTypeList.Single().RecId;
            // BUS starts at 21 people, so it cannot take the six and MIDI stays the vehicle's
            // type.
            int other = BelteTixMain.rClient.UpdateVehicleType(new VehicleType { VehicleCode = "BUS", MinCapacity = 21, MaxCapacity = 50 }).RecId;
            // Three definitions are stored. The first is MIDI from Day-5 to Day+5 at 120, which
            // covers Day. The second is BUS at 300, the wrong type. The third is MIDI from Day+1,
            // which starts after Day. Only the 120 line should be copied.
            foreach (var (type, begin, amount) in new[] { (midi, Day.AddDays(-5), 120), (other, Day.AddDays(-5), 300), (midi, Day.AddDays(1), 90) })
                BelteTixMain.rClient.UpdateTourVehicleCostDef(new TourVehicleCostDef { TourId = tour, VehicleTypeId = type, BeginDate = begin, EndDate = Day.AddDays(5), Amount = amount, CurrId = 1, Remark = "Yakıt" });
            using (var screen = new TourOperation())
            {
                screen.Show();
                Assert.Equal(new[] { "Kaydı onaylıyormusunuz?" }, AddVehicle(screen, withRoute: true, DialogResult.Yes));
            }
            // The vehicle's RecId is taken from the date's list; GetTourVehicle reads the vehicle
            // with its costs.
            var vehicle = BelteTixMain.rClient.GetTourVehicle(BelteTixMain.rClient.GetTourVehiclesOfDate(date.RecId).Single().RecId);
            Assert.Equal(new[] { (120.0, 1, "Yakıt") }, vehicle.TourVehicleCosts.Select(c => ((double)c.Cost.GetValueOrDefault(), c.CurrId.GetValueOrDefault(), c.Remark)));
        }

        [Fact]
        public void A_cost_line_typed_on_the_card_is_stored_with_the_vehicle_once_it_has_its_currency()
        {
            Setup(typeMax: 20);
            // With zero tour and type ids and a window ending twenty days before Day, this
            // definition is not among the day's own lines. Any stored cost must therefore come
            // from the typed row.
            var def = new TourVehicleCostDef { TourId = 0, VehicleTypeId = 0, BeginDate = Day.AddDays(-30), EndDate = Day.AddDays(-20), Amount = 1, CurrId = 1, Remark = "Otopark" };
            def.RecId = BelteTixMain.rClient.UpdateTourVehicleCostDef(def).RecId;
            List<string> refused = null;
            using (var screen = new TourOperation())
            {
                screen.Show();
                AddVehicle(screen, withRoute: true, DialogResult.Yes, card =>
                {
                    var costs = (DevExpress.XtraGrid.Views.Grid.GridView)ReportScreen.Field<DevExpress.XtraGrid.GridControl>(card, "gridControl1").MainView;
                    costs.AddNewRow();
                    costs.SetFocusedRowCellValue("TourVehicleCostDefId", def.RecId);
                    costs.SetFocusedRowCellValue("Cost", 45);
                    // Committing without a currency is refused with "Döviz Seçiniz..."; that
                    // message is answered OK and captured.
                    refused = Dialogs.Answer(DialogResult.OK, () => costs.UpdateCurrentRow());
                    costs.SetFocusedRowCellValue("CurrId", 1);
                    // Once the currency is set, the same row commits.
                    costs.UpdateCurrentRow();
                });
            }
            Assert.Equal(new[] { "Döviz Seçiniz...\r\n" }, refused);
            var vehicle = BelteTixMain.rClient.GetTourVehicle(BelteTixMain.rClient.GetTourVehiclesOfDate(date.RecId).Single().RecId);
            // The stored line keeps the typed 45, currency 1 and the definition's id.
            Assert.Equal(new[] { (45, 1, def.RecId) }, vehicle.TourVehicleCosts.Select(c => (c.Cost.GetValueOrDefault(), c.CurrId.GetValueOrDefault(), c.TourVehicleCostDefId.GetValueOrDefault())));
        }

        [Fact]
        public void A_cost_line_deleted_on_the_card_is_not_stored()
        {
            Setup(typeMax: 20);
            var def = new TourVehicleCostDef { BeginDate = Day.AddDays(-30), EndDate = Day.AddDays(-20), Amount = 1, CurrId = 1, Remark = "Otopark" };
            def.RecId = BelteTixMain.rClient.UpdateTourVehicleCostDef(def).RecId;
            using (var screen = new TourOperation())
            {
                screen.Show();
                var shown = AddVehicle(screen, withRoute: true, DialogResult.Yes, card =>
                {
                    var costs = (DevExpress.XtraGrid.Views.Grid.GridView)ReportScreen.Field<DevExpress.XtraGrid.GridControl>(card, "gridControl1").MainView;
                    // Two lines, 45 and 60, are committed with the same definition and currency.
                    foreach (var amount in new[] { 45, 60 })
                    {
                        costs.AddNewRow();
                        costs.SetFocusedRowCellValue("TourVehicleCostDefId", def.RecId);
                        costs.SetFocusedRowCellValue("CurrId", 1);
                        costs.SetFocusedRowCellValue("Cost", amount);
                        costs.UpdateCurrentRow();
                    }
                    // Single finds the one row handle whose cost is 45 and would throw if there
                    // were none or several.
                    costs.FocusedRowHandle = Enumerable.Range(0, costs.RowCount).Single(i => ((TourVehicleCost)costs.GetRow(i)).Cost == 45);
                    ReportScreen.Field<SimpleButton>(card, "simpleButton1").PerformClick();
                });
                // The delete confirmation comes before the save confirmation; both are answered
                // Yes.
                Assert.Equal(new[] { "Silinecek Onaylıyor Musunuz?", "Kaydı onaylıyormusunuz?" }, shown);
            }
            var vehicle = BelteTixMain.rClient.GetTourVehicle(BelteTixMain.rClient.GetTourVehiclesOfDate(date.RecId).Single().RecId);
            // Only the 60 line remains after the 45 line is deleted.
            Assert.Equal(new[] { 60 }, vehicle.TourVehicleCosts.Select(c => c.Cost.GetValueOrDefault()));
        }

        [Fact]
        public void The_sign_number_button_puts_the_vehicles_sign_number_over_a_typed_one()
        {
            Setup(typeMax: 20);
            // The bus's sign number is stored before the card opens, so the card reads T-77 from
            // the vehicle.
            bus.TabelaNo = "T-77";
            BelteTixMain.rClient.UpdateVehicle(bus);
            using (var screen = new TourOperation())
            {
                screen.Show();
                AddVehicle(screen, withRoute: true, DialogResult.Yes, card =>
                {
                    ReportScreen.Click(card, "barButtonItem3");
                    ReportScreen.Field<TextEdit>(card, "txtTabela").Text = "X-1";
                    // After X-1 is typed, this click leaves the stored number at the vehicle's
                    // T-77, as the assertion checks.
                    ReportScreen.Field<SimpleButton>(card, "simpleButton4").PerformClick();
                });
            }
            Assert.Equal("T-77", BelteTixMain.rClient.GetTourVehiclesOfDate(date.RecId).Single().TabelaNo);
        }
    }
}
