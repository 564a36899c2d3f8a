/*
 * Opens the transfer vehicle card from the transfer operation screen and checks what it stores on
 * the vehicle job. Each fact starts a session, makes a job with
 * TransferOperationListTests.ReadyJob and puts an arrival on it with Arrival. ListArrivals then
 * lists the day before the card is reached, either through OnCard for one listed vehicle or
 * through a screen item over the selected arrivals. Dialogs.Answer replies to each message and
 * returns the texts, which the facts compare before reading the vehicle back through the service
 * client.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BelteTix.Data;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;
using static BelteTix.Tests.TestSession;

namespace BelteTix.Tests
{
    /// <summary>The transfer vehicle card (TransferVehicleEdit) as the transfer operation's change item opens it
    /// on the focused vehicle of the listed day's vehicle list: the card refuses a save without a route, and stores the
    /// vehicle's new driver and meeting time, its transfers kept on it; its bulk change gives the vehicles of the selected arrivals a new driver; a price typed by hand is stored in its currency; a new arrival's vehicle meets the meeting parameter's hours and minutes before its flight.</summary>
    public class TransferVehicleEditTests
    {
        /// <summary>
        /// Every job and arrival in this file is made on this day, which ListArrivals lists.
        /// </summary>
        static readonly DateTime Day = new DateTime(2031, 8, 5);

        /// <summary>
        /// A type-1 transfer for two adults on the given job, so the job has an arrival when the
        /// day is listed.
        /// </summary>
        static void Arrival(string hotel, int job)
            => BelteTixMain.rClient.UpdateTransferInfo(new TransferInfo { TransferType = 1, FlightDate = Day, TransferDate = Day, HotelName = hotel, Adult = 2, FlightCode = "XQ1", TourVehicleId = job });

        /// <summary>The job's vehicle card opened from the listed vehicles as the screen's change item opens it, filled by onCard.</summary>
        static List<string> OnCard(TransferOperationList screen, int job, DialogResult answer, Action<Form> onCard)
        {
            // barButtonItem11 fills the vehicle list, and it must show no message.
            Assert.Empty(Dialogs.Answer(DialogResult.OK, () => Field<BarButtonItem>(screen, "barButtonItem11").PerformClick()));
            var vehicles = Field<GridView>(screen, "gridView10");
            // Focuses the row whose RecId is the job; Single fails the fact if the job is missing
            // or listed twice.
            vehicles.FocusedRowHandle = Enumerable.Range(0, vehicles.RowCount).Single(i => ((FenriroTourVehicle)vehicles.GetRow(i)).RecId == job);
            // The caller chooses the reply to messages, because the cost removal fact must confirm
            // with Yes.
            return Dialogs.Answer(answer, () => Field<BarButtonItem>(screen, "barButtonItem4").PerformClick(), onCard);
        }

        /// <summary>Opens the transfer operation as MainForm does and lists the day's arrivals with the transfer service.</summary>
        static TransferOperationList ListArrivals()
        {
            var screen = TransferOperationListTests.Open();
            // Listing the day must show no message.
            Assert.Empty(TransferOperationListTests.ListArrivals(screen, Day));
            return screen;
        }

        [Fact]
        public void A_listed_vehicle_changed_on_its_card_keeps_its_new_driver_and_meeting_time_but_not_without_a_route()
        {
            TestSession.Start();
            int job = TransferOperationListTests.ReadyJob(Day, "V7");
            int driver = BelteTixMain.rClient.UpdateDriver(new Driver { DriverCode = "D2", DriverName = "Veli" }).RecId;
            // The driver list is read again so the new driver is in the main form's list.
            BelteTixMain.DriverList = BelteTixMain.rClient.GetDriverlist();
            Arrival("Lara", job);
            using (var screen = ListArrivals())
            {
                var shown = OnCard(screen, job, DialogResult.OK, card =>
                {
                    var route = Field<SearchLookUpEdit>(card, "searchLookUpEdit5");
                    // The route is cleared only for the first save, which must be refused, then
                    // put back for the second save.
                    object stored = route.EditValue;
                    route.EditValue = null;
                    Field<BarButtonItem>(card, "KaydetbarButtonItem1").PerformClick();
                    route.EditValue = stored;
                    Field<SearchLookUpEdit>(card, "searchLookUpEdit2").EditValue = driver;
                    Field<DateEdit>(card, "dateEdit1").EditValue = Day.AddHours(11);
                    Field<BarButtonItem>(card, "KaydetbarButtonItem1").PerformClick();
                });

                // Only the route message is shown, so the second save went through.
                Assert.Equal(new[] { "Güzergah seçiniz!" }, shown);
                var saved = BelteTixMain.rClient.GetTransferVehicle(job);
                Assert.Equal((driver, Day.AddHours(11)), (saved.DriverId.GetValueOrDefault(), saved.MeetingTime.GetValueOrDefault()));
                // After the save, the arrival still points at the same job.
                Assert.Equal(job, BelteTixMain.rClient.GetTransferInfoList(Day, Day, 0, "", 1).Single().TourVehicleId.GetValueOrDefault());
            }
        }

        [Fact]
        public void The_bulk_change_gives_the_vehicles_of_the_selected_arrivals_the_new_driver_and_keeps_their_other_fields()
        {
            TestSession.Start();
            int first = TransferOperationListTests.ReadyJob(Day, "V8"), second = TransferOperationListTests.ReadyJob(Day, "V9");
            int driver = BelteTixMain.rClient.UpdateDriver(new Driver { DriverCode = "D3", DriverName = "Can" }).RecId;
            BelteTixMain.DriverList = BelteTixMain.rClient.GetDriverlist();
            Arrival("Lara", first);
            Arrival("Side", second);
            // Taken before the screen opens, to show that the bulk change leaves everything but
            // the driver alone.
            var before = BelteTixMain.rClient.GetTransferVehicle(second);
            using (var screen = ListArrivals())
            {
                // Both arrivals are selected, so both jobs get the new driver.
                Field<GridView>(screen, "gridView2").SelectAll();
                Assert.Empty(Dialogs.Answer(DialogResult.OK, () => Field<BarButtonItem>(screen, "barButtonItem27").PerformClick(), card =>
                {
                    Field<CheckEdit>(card, "checkEdit2").Checked = true;
                    Field<SearchLookUpEdit>(card, "searchLookUpEdit2").EditValue = driver;
                    Field<BarButtonItem>(card, "KaydetbarButtonItem1").PerformClick();
                }));
            }
            Assert.All(new[] { first, second }, job => Assert.Equal(driver, BelteTixMain.rClient.GetTransferVehicle(job).DriverId.GetValueOrDefault()));
            var after = BelteTixMain.rClient.GetTransferVehicle(second);
            // Vehicle, route and meeting place of the second job are unchanged.
            Assert.Equal((before.VehicleId, before.RouteId, before.MeetingPlaceId), (after.VehicleId, after.RouteId, after.MeetingPlaceId));
        }
        [Fact]
        public void A_cost_entered_on_the_cards_cost_tab_is_stored_with_the_vehicle_and_one_without_a_currency_is_refused()
        {
            TestSession.Start();
            int job = TransferOperationListTests.ReadyJob(Day, "V6");
            Arrival("Lara", job);
            using (var screen = ListArrivals())
            {
                var shown = OnCard(screen, job, DialogResult.OK, card =>
                {
                    // Moves the card to its cost tab before the cost grid is used.
                    Field<BarButtonItem>(card, "barButtonItem1").PerformClick();
                    var costs = Field<GridView>(card, "gridView9");
                    costs.AddNewRow();
                    costs.SetFocusedRowCellValue("Cost", 150);
                    // Committing the row before it has a currency raises the currency message; the
                    // row then gets currency 1 and cost kind 4 and is committed again.
                    costs.UpdateCurrentRow();
                    costs.SetFocusedRowCellValue("CurrId", 1);
                    costs.SetFocusedRowCellValue("TourVehicleCostDefId", 4);
                    costs.UpdateCurrentRow();
                    Field<BarButtonItem>(card, "KaydetbarButtonItem1").PerformClick();
                });

                // Exactly one message, the currency refusal with its trailing line break; the
                // second commit and the save show none.
                Assert.Equal(new[] { "Döviz Seçiniz...\r\n" }, shown);
                var saved = BelteTixMain.rClient.GetTransferVehicle(job).TourVehicleCosts;
                // The stored cost carries the job's id and TourType 1, although neither was typed
                // on the row.
                Assert.Equal(new[] { (150, 1, 4, job, 1) }, saved.Select(c => (c.Cost.GetValueOrDefault(), c.CurrId.GetValueOrDefault(), c.TourVehicleCostDefId.GetValueOrDefault(), c.TourVehicleId, c.TourType)));
            }
        }
        [Fact]
        public void A_price_typed_by_hand_on_the_card_is_stored_with_the_vehicle_in_its_currency()
        {
            TestSession.Start();
            int job = TransferOperationListTests.ReadyJob(Day, "V4");
            int eur = BelteTixMain.rClient.UpdateCurrency(new Currency { CurencyCode = "EUR" }).RecId;
            BelteTixMain.currencyList = BelteTixMain.rClient.GetCurrencylist();
            Arrival("Lara", job);
            using (var screen = ListArrivals())
                Assert.Empty(OnCard(screen, job, DialogResult.OK, card =>
                {
                    Field<CheckEdit>(card, "checkEdit1").Checked = true; // Elle Fiyat
                    // The spin edit gets a decimal 45, but the stored Cost is compared as the
                    // double 45.0.
                    Field<SpinEdit>(card, "spinEdit1").EditValue = 45m;
                    // The currency is picked by code, and its RecId is the one expected below.
                    GridUser.Pick(Field<LookUpEdit>(card, "txtspinEdit2"), "EUR");
                    Field<BarButtonItem>(card, "KaydetbarButtonItem1").PerformClick();
                }));
            var saved = BelteTixMain.rClient.GetTransferVehicle(job);
            Assert.Equal((45.0, eur), (saved.Cost, saved.CostCurrencyId.GetValueOrDefault()));
        }
        [Fact]
        public void A_stored_cost_removed_on_the_cards_cost_tab_is_gone_after_the_save()
        {
            TestSession.Start();
            int job = TransferOperationListTests.ReadyJob(Day, "V5");
            BelteTixMain.rClient.UpdateCurrency(new Currency { CurencyCode = "EUR" });
            BelteTixMain.currencyList = BelteTixMain.rClient.GetCurrencylist();
            var vehicle = BelteTixMain.rClient.GetTransferVehicle(job);
            // The cost is stored on the vehicle before the screen opens, so the card has one cost
            // row when it loads.
            vehicle.TourVehicleCosts = new List<TourVehicleCost> { new TourVehicleCost { TourVehicleId = job, Cost = 80, CurrId = BelteTixMain.currencyList.Single().RecId, TourVehicleCostDefId = 4, TourType = 1 } };
            BelteTixMain.rClient.UpdateTourVehicle(vehicle);
            Arrival("Lara", job);
            using (var screen = ListArrivals())
            {
                // Yes is the reply here because removing the cost asks for confirmation.
                var shown = OnCard(screen, job, DialogResult.Yes, card =>
                {
                    Field<BarButtonItem>(card, "barButtonItem1").PerformClick();
                    Assert.Equal(1, Field<GridView>(card, "gridView9").RowCount);
                    // the cost's currency by its code
                    Assert.Equal("EUR", Field<GridView>(card, "gridView9").GetRowCellDisplayText(0, "CurrId"));
                    // simpleButton3 removes the row after the confirmation, and the grid drops to
                    // zero rows before the save.
                    Field<SimpleButton>(card, "simpleButton3").PerformClick();
                    Assert.Equal(0, Field<GridView>(card, "gridView9").RowCount);
                    Field<BarButtonItem>(card, "KaydetbarButtonItem1").PerformClick();
                });

                Assert.Equal(new[] { "Silinecek Onaylıyor Musunuz?" }, shown);
                // Costs may come back null, hence the empty list.
                Assert.Empty(BelteTixMain.rClient.GetTransferVehicle(job).TourVehicleCosts ?? new List<TourVehicleCost>());
            }
        }
        [Fact]
        public void A_new_vehicle_for_an_arrival_meets_the_hours_and_minutes_of_the_meeting_parameter_before_its_flight()
        {
            TestSession.Start();
            // A meeting parameter of 1 hour 45 minutes.
            BelteTixMain.RenlatorParamater.MeetingTime = "01:45";
            // An arrival whose flight is at 14:30 on the day.
            TransferOperationListTests.Transfer(1, Day, "Lara", 2, t => t.FlightTime = Day.AddHours(14.5));
            DateTime? meeting = null;
            using (var screen = ListArrivals())
            {
                Field<GridView>(screen, "gridView2").SelectAll();
                // barButtonItem1 opens a new vehicle card for the selected arrival; the meeting
                // time it computed is read and the card is closed without saving.
                Dialogs.Answer(DialogResult.OK, () => Field<BarButtonItem>(screen, "barButtonItem1").PerformClick(), card =>
                {
                    meeting = ((TransferVehicleEdit)card).oTourVehicle.MeetingTime;
                    card.Close();
                });
            }
            // 14:30 less 1:45 is 12:45, which is 12.75 hours into the day.
            Assert.Equal(Day.AddHours(12.75), meeting);
        }
    }
}
