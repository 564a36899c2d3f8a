/*
 * Drives list forms built on CodeListForm through their new, edit and delete buttons and their
 * dialogs, then checks what the Web API client stores and what the shared BelteTixMain lists hold.
 * Dialogs.Answer clicks a button, answers any message box and hands each opened card dialog to
 * Save. Save fills the card's editors and presses its save button. The tests cover kinds without
 * an authority, date, amount and lookup editors, the re-reading of lists and the split between
 * active, scheduled and charter flights.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BelteTix.Data;
using BelteTix.Settings;
using BelteTix.VehicleOperation;
using DevExpress.XtraEditors;
using Xunit;

namespace BelteTix.Tests
{
    /// <summary>The transfer, vehicle and flight lists built on CodeListForm, where they add to what
    /// RegionList's tests show: kinds without an authority, editors of dates, amounts and lookups, and
    /// the lists whose rows the vehicle and flight cards edit.</summary>
    public class TransferCodeListsTests
    {
        /// <summary>
        /// If the save is refused, the card stays visible and is closed here, so the button press
        /// that opened it can finish.
        /// </summary>
        static void Save(Form dialog, Action<Form> fill)
        {
            fill(dialog);
            TestSession.Find<SimpleButton>(dialog, "saveButton").PerformClick();
            if (dialog.Visible) dialog.Close();
        }

        [Fact]
        public void A_cabin_class_has_no_authority_and_is_kept_changed_and_deleted_by_any_user()
        {
            TestSession.Start();
            using (var list = new CabinClassList())
            {
                list.Show();
                // The cabin class card has no authority editor, so a code alone is enough to store
                // a row.
                Dialogs.Answer(DialogResult.OK, () => list.newItem.PerformClick(), d => Save(d, f => TestSession.Find<TextEdit>(f, "ClassCodeEdit").Text = "Y"));
                Dialogs.Answer(DialogResult.OK, () => list.editItem.PerformClick(), d => Save(d, f => TestSession.Find<TextEdit>(f, "RemarkEdit").Text = "Economy"));
                Assert.Equal("Economy", BelteTixMain.rClient.GetCabinClassList().Single().Remark);
                // A lower-case y after the stored Y gives one message and no new row, so codes are
                // compared without regard to case.
                var refused = Dialogs.Answer(DialogResult.OK, () => list.newItem.PerformClick(), d => Save(d, f => TestSession.Find<TextEdit>(f, "ClassCodeEdit").Text = "y"));
                Assert.Single(refused);
                // Yes answers the delete confirmation, and the only cabin class is then gone.
                Dialogs.Answer(DialogResult.Yes, () => list.deleteItem.PerformClick());
                Assert.Empty(BelteTixMain.rClient.GetCabinClassList());
            }
        }

        [Fact]
        public void A_flight_contract_keeps_its_dates_prices_flight_and_currency()
        {
            TestSession.Start();
            var flight = new Flight { FlightCode = "XQ 140" };
            flight.RecId = BelteTixMain.rClient.UpdateFlight(flight).RecId;
            // The flight and currency lookups read these shared lists, so they are set before the
            // list opens.
            BelteTixMain.FlightList = new List<Flight> { flight };
            BelteTixMain.currencyList = new List<Currency> { new Currency { RecId = 2, CurencyCode = "EUR" } };
            using (var list = new FlightContractList())
            {
                list.Show();
                var shown = Dialogs.Answer(DialogResult.OK, () => list.newItem.PerformClick(), d => Save(d, f =>
                {
                    TestSession.Find<TextEdit>(f, "ContractCodeEdit").Text = "K-1";
                    TestSession.Find<LookUpEdit>(f, "FlightIdEdit").EditValue = flight.RecId;
                    TestSession.Find<DateEdit>(f, "BeginDateEdit").EditValue = new DateTime(2025, 5, 1);
                    TestSession.Find<DateEdit>(f, "EndDateEdit").EditValue = new DateTime(2025, 10, 31);
                    TestSession.Find<CalcEdit>(f, "CapacityEdit").EditValue = 40;
                    TestSession.Find<CalcEdit>(f, "AdultPriceEdit").EditValue = 120.5;
                    TestSession.Find<LookUpEdit>(f, "CurrencyIdEdit").EditValue = 2;
                }));
                Assert.Empty(shown);
                var contract = BelteTixMain.rClient.GetFlightContractList().Single();
                Assert.Equal((flight.RecId, 40, 120.5, 2), (contract.FlightId, contract.Capacity, contract.AdultPrice, contract.CurrencyId));
                // Only the date parts are compared, because the stored values may carry a time.
                Assert.Equal((new DateTime(2025, 5, 1), new DateTime(2025, 10, 31)), (contract.BeginDate.Date, contract.EndDate.Date));
            }
        }

        [Fact]
        public void The_fuel_prices_go_to_the_shared_list_and_a_price_needs_its_fuel_type()
        {
            TestSession.Start();
            // Grant gives the authority id that the card's AuthorityEdit must hold.
            int authority = TestSession.Grant("Fuels");
            BelteTixMain.currencyList = new List<Currency> { new Currency { RecId = 1, CurencyCode = "TL" } };
            using (var list = new FuelList())
            {
                list.Show();
                Action<Form, int?> fill = (f, type) =>
                {
                    TestSession.Find<DateEdit>(f, "FuelDateEdit").EditValue = new DateTime(2025, 6, 1);
                    if (type != null) TestSession.Find<LookUpEdit>(f, "FuelTypeEdit").EditValue = type;
                    TestSession.Find<CalcEdit>(f, "PriceEdit").EditValue = 42.3;
                    TestSession.Find<LookUpEdit>(f, "CurrencyIdEdit").EditValue = 1;
                    TestSession.Find<LookUpEdit>(f, "AuthorityEdit").EditValue = authority;
                };
                // With no fuel type, saving shows one message and stores nothing, and the shared
                // FuelList stays empty.
                var refused = Dialogs.Answer(DialogResult.OK, () => list.newItem.PerformClick(), d => Save(d, f => fill(f, null)));
                Assert.Single(refused);
                Assert.Empty(BelteTixMain.FuelList);
                Dialogs.Answer(DialogResult.OK, () => list.newItem.PerformClick(), d => Save(d, f => fill(f, 2)));
                // With type 2 the price is stored and also appears in the shared FuelList.
                Assert.Equal(2, BelteTixMain.rClient.GetFuelCost(2).Single().FuelType);
                Assert.Equal(42.3, BelteTixMain.FuelList.Single().Price);
            }
        }

        [Fact]
        public void The_vehicle_list_shows_the_stored_vehicles_deletes_one_and_reads_them_again_for_the_vehicle_card()
        {
            TestSession.Start();
            int authority = TestSession.Grant("Vehicles");
            BelteTixMain.rClient.UpdateVehicle(new Vehicle { Plate = "07 ABC 01", Authority = authority });
            BelteTixMain.rClient.UpdateVehicle(new Vehicle { Plate = "07 ABC 02", Authority = authority });
            using (var list = new VehicleList())
            {
                list.Show();
                Assert.Equal(2, list.gridView1.RowCount);
                Assert.Equal(2, BelteTixMain.VehicleList.Count);
                // Focuses the second vehicle, 07 ABC 02, which the delete then removes.
                list.gridView1.FocusedRowHandle = 1;
                Dialogs.Answer(DialogResult.Yes, () => list.deleteItem.PerformClick());
                Assert.Equal("07 ABC 01", BelteTixMain.rClient.GetVehiclelist().Single().Plate);
                // This third vehicle is stored behind the form's back, so only datayenile's
                // re-read can bring it into the shared VehicleList.
                BelteTixMain.rClient.UpdateVehicle(new Vehicle { Plate = "07 ABC 03" });
                list.datayenile();
                Assert.Equal(new[] { "07 ABC 01", "07 ABC 03" }, BelteTixMain.VehicleList.Select(v => v.Plate));
            }
        }

        [Fact]
        public void Scheduled_and_charter_flights_are_listed_apart_and_only_active_flights_reach_the_shared_list()
        {
            TestSession.Start();
            BelteTixMain.rClient.UpdateFlight(new Flight { FlightCode = "PC 100" });
            // Passive 1 keeps PC 200 in the scheduled list but out of the shared flight list.
            BelteTixMain.rClient.UpdateFlight(new Flight { FlightCode = "PC 200", Passive = 1 });
            // FlightType 1 puts XC 900 in the charter list only.
            BelteTixMain.rClient.UpdateFlight(new Flight { FlightCode = "XC 900", FlightType = 1 });
            using (var flights = new FlightList())
            using (var charters = new FlightManagementList())
            {
                flights.Show();
                charters.Show();
                // The scheduled list shows PC 100 and the passive PC 200, while the charter list
                // shows XC 900 alone.
                Assert.Equal(2, flights.gridView1.RowCount);
                Assert.Equal(1, charters.gridView1.RowCount);
                Assert.Equal("XC 900", charters.FocusedRow.FlightCode);
                Assert.Equal(new[] { "PC 100", "XC 900" }, BelteTixMain.FlightList.Select(f => f.FlightCode).OrderBy(c => c));
            }
        }

        [Fact]
        public void The_rents_are_read_again_after_an_invoice_with_the_focus_kept_on_the_same_rent()
        {
            TestSession.Start();
            var first = new VehicleRentControls { VehicleId = 1, InvoiceNo = "A-1", Amount = 500 };
            first.RecId = BelteTixMain.rClient.UpdateVehicleRentControl(first).RecId;
            var second = new VehicleRentControls { VehicleId = 1, InvoiceNo = "A-2", Amount = 700 };
            second.RecId = BelteTixMain.rClient.UpdateVehicleRentControl(second).RecId;
            using (var list = new VehicleRentControl())
            {
                list.Show();
                // Focuses the second rent, A-2, whose amount is then changed from 700 to 650 in
                // storage.
                list.gridView1.FocusedRowHandle = 1;
                second.Amount = 650;
                BelteTixMain.rClient.UpdateVehicleRentControl(second);
                list.RefReshSelectedRow();
                // After RefReshSelectedRow the focus stays on A-2 and shows the stored 650.
                Assert.Equal(("A-2", 650.0), (list.FocusedRow.InvoiceNo, list.FocusedRow.Amount));
            }
        }
    }
}
