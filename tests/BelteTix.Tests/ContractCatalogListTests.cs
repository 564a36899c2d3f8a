/*
 * Drives the contract catalogue screen through its own controls, the way a user would, against
 * contracts stored by Store. Each test first calls Store, which saves one buy contract per hotel
 * (DNZ and GNS), each with a single 5 percent June 2030 catalogue entry. It then opens the screen
 * with WithScreen and lists a hotel with List before acting on the grid. Tests that reach price or
 * check calls set the session with Library first. Private members that have no public route are
 * reached by name, either through Field or through reflection.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BelteTix.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using Renlator.WebApiClient;
using Xunit;
using static BelteTix.Tests.ContractsData;

namespace BelteTix.Tests
{
    /// <summary>The contract catalogue list (ContractCatalogList), opened as MainForm's "Katkı Payları" item opens it:
    /// the catalogue of the chosen hotel listed, its contributions exported to a spreadsheet, a catalogue level applied
    /// to the reservations it covers.</summary>
    public class ContractCatalogListTests
    {
        /// <summary>
        /// Returns DNZ and its contract, so GNS exists only to put a second hotel's catalogue in
        /// the store. The contracts carry a catalogue entry but no rooms or prices.
        /// </summary>
        static (Hotel hotel, Contract contract) Store()
        {
            // Puts the store back into its starting state before anything is saved, so each test
            // sees only what it adds itself.
            ContractsData.Start();
            var hotels = new[] { "DNZ", "GNS" }.Select(c => ReportData.Hotel(c)).ToList();
            // each hotel's buy contract with its June catalogue entry of 5 percent
            var contracts = hotels.Select(h => new Contract { HotelId = h.RecId, BuySale = 0, Remark = "Katalog " + h.HotelCode, OperatorRemark = "Tui",
                ContractCatalogs = new List<ContractCatalog> { new ContractCatalog { BeginDate = new DateTime(2030, 6, 1), EndDate = new DateTime(2030, 6, 30), CPercent = 5 } } }).ToList();
            // Writes the stored RecId back into each contract object, so a later UpdateContract on
            // the same object (as in the gap test) targets the saved record.
            contracts.ForEach(c => c.RecId = BelteTixMain.rClient.UpdateContract(c).RecId);
            return (hotels[0], contracts[0]);
        }

        /// <summary>
        /// Shows the screen before the work and closes it afterwards; the using block disposes it
        /// even when an assertion inside the work throws.
        /// </summary>
        static void WithScreen(Action<ContractCatalogList> work)
        {
            using (var screen = new ContractCatalogList())
            {
                screen.Show();
                work(screen);
                screen.Close();
            }
        }

        /// <summary>
        /// Picks the hotel in the lookup and presses the list button, which is how the grid gets
        /// filled. The other steps in each test rely on this having run first.
        /// </summary>
        static void List(ContractCatalogList screen, int hotelId)
        {
            Field<SearchLookUpEdit>(screen, "searchLookUpEdit1").EditValue = hotelId;
            Field<SimpleButton>(screen, "simpleButton1").PerformClick();
        }

        /// <summary>The library's session on this store, as its price and check calls read it.</summary>
        static void Library()
        {
            AppData.AuthUser = new AuthUser(BelteTixMain.rClient, "admin", "Admin");
            AppData.Company = new Company();
            Currency.CurrencyEUR = new Currency { CurencyCode = "EUR" };
        }

        [Fact]
        public void A_day_the_recalculation_adds_leaves_the_other_hotels_rows_listed()
        {
            // Only the hotel is needed here; the contract is discarded.
            var (hotel, contract) = Store();
            var other = BelteTixMain.hotelList.Single(h => h.HotelCode == "GNS");
            Library();
            WithScreen(screen =>
            {
                List(screen, hotel.RecId);
                // The night is a buy on GNS dated 1 July, outside the June entry. Currency and
                // Market are set to empty objects, not left null.
                var night = new ReservationDetailInfo { HotelId = other.RecId, CheckinDate = new DateTime(2030, 7, 1), IsBuy = true, BuyAmount = 50, Currency = new Currency(), Market = new Market() };
                // AddCatalogByDayToGrid is private, so it is invoked by name. Its argument is one
                // reservation whose Breakdown holds that night, and the second argument is passed
                // as 0.
                typeof(ContractCatalogList).GetMethod("AddCatalogByDayToGrid", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(screen, new object[] { new[] { new ReservationDetailInfo { Breakdown = new List<ReservationDetailInfo> { night } } }, 0 });
                // After listing DNZ the grid held one DNZ row. The assertion requires the GNS row
                // to come first and the DNZ row to stay after it, in that order.
                Assert.Equal(new[] { other.RecId, hotel.RecId }, Field<BindingSource>(screen, "contractCatalogResponseBindingSource").List.Cast<ContractCatalogResponse>().Select(r => r.HotelId));
            });
        }

        [Fact]
        public void A_stay_that_no_contract_prices_is_named_to_the_user()
        {
            var (hotel, contract) = Store();
            Library();
            WithScreen(screen =>
            {
                // A three-night June stay in DNZ (1 to 4 June), with no child ages, which falls
                // inside the catalogue period.
                var stay = new ReservationDetailInfo { HotelId = hotel.RecId, CheckinDate = new DateTime(2030, 6, 1), CheckOutDate = new DateTime(2030, 6, 4), ReservationStatus = 1, ChildAges = new int[0] };
                List<ReservationDetailInfo> priced = null;
                // The call runs inside Dialogs.Answer so its message box is answered with OK; the
                // returned list holds the texts shown, and the priced list is captured from inside
                // the lambda.
                var shown = Dialogs.Answer(DialogResult.OK, () => priced = screen.CalculateDayContractPriceToReservationDetail(new BindingList<ReservationDetailInfo> { stay }));
                // The DNZ contract has no rooms or prices, so the stay comes back unpriced.
                Assert.Empty(priced);
                // Exactly one message is shown, and it names the hotel by its code.
                Assert.Contains("Hotel : DNZ", Assert.Single(shown));
            });
        }

        [Fact]
        public void A_gap_between_a_hotels_catalogue_periods_is_shown()
        {
            var (hotel, contract) = Store();
            // June ends on the 30th and this entry starts on 4 July, which leaves 1 to 3 July
            // uncovered.
            contract.ContractCatalogs.Add(new ContractCatalog { BeginDate = new DateTime(2030, 7, 4), EndDate = new DateTime(2030, 7, 31), CPercent = 5 });
            BelteTixMain.rClient.UpdateContract(contract);
            Library();
            WithScreen(screen =>
            {
                List(screen, hotel.RecId);
                var dialogs = new List<Form>();
                // checkAllContracts is private. Each form it opens is collected and closed in the
                // callback, so the test does not block on it.
                Dialogs.Answer(DialogResult.OK, () => typeof(ContractCatalogList).GetMethod("checkAllContracts", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(screen, null),
                    f => { dialogs.Add(f); f.Close(); });
                // The gap is reported through one rich-text dialog rather than a message box.
                Assert.IsType<RichEditBuilderDialog>(Assert.Single(dialogs));
            });
        }

        [Fact]
        public void The_chosen_hotels_catalogue_is_listed_and_exported()
        {
            // No Library call here: listing and exporting run without the price session.
            var (hotel, contract) = Store();
            WithScreen(screen =>
            {
                List(screen, hotel.RecId);
                var view = Field<GridView>(screen, "gridView1");
                Assert.Equal(1, view.RowCount);
                Assert.Equal(hotel.RecId, ((ContractCatalogResponse)view.GetRow(0)).HotelId);
                // The screen keeps the hotel it listed in its request.
                Assert.Equal(hotel.RecId, screen.request.HotelId);

                // The temp folder's .xls files are recorded before the export so that only a file
                // created by the click is counted afterwards.
                var before = Directory.GetFiles(Path.GetTempPath(), "*.xls").ToList();
                Click(screen, "barButtonItem1", DialogResult.OK);
                Assert.Single(Directory.GetFiles(Path.GetTempPath(), "*.xls").Except(before));
            });
        }

        [Fact]
        public void A_catalogue_entry_lists_with_its_period_and_share_and_applied_marks_the_stays_of_its_period()
        {
            var (hotel, contract) = Store();
            var tui = ReportData.Operator("TUI");
            // Two June stays (5th and 20th) bound to the contract, at 1000 each.
            var june = new[] { 5, 20 }.Select(day => ReportData.Reservation(tui, hotel, "J" + day, new DateTime(2030, 6, day), 3, 2, cost: 1000, more: d => d.ContractId = contract.RecId)).ToList();
            // Also bound to the contract, but starting 1 July, past the entry's end on 30 June.
            var july = ReportData.Reservation(tui, hotel, "J31", new DateTime(2030, 7, 1), 3, 2, cost: 1000, more: d => d.ContractId = contract.RecId);
            WithScreen(screen =>
            {
                List(screen, hotel.RecId);
                var view = Field<GridView>(screen, "gridView1");
                var entry = (ContractCatalogResponse)view.GetRow(0);
                Assert.Equal((new DateTime(2030, 6, 1), new DateTime(2030, 6, 30), (int?)5), (entry.BeginDate, entry.EndDate, entry.CPercent));
                // Only the two June stays count: 5 percent of 1000 + 1000 = 100; the July stay
                // adds nothing.
                Assert.Equal(100m, entry.CatalogAmount);   // 5 percent of the two June stays' 2000

                // The apply action works on the focused row, so the single entry is focused first.
                view.FocusedRowHandle = 0;
                Assert.Contains("İşlem tamamlandı", Click(screen, "barButtonItem3", DialogResult.OK));
                // The July stay keeps a null CatalogId because it lies outside 1–30 June.
                Assert.Equal(new int?[] { entry.RecId, entry.RecId, null }, june.Concat(new[] { july }).Select(d => BelteTixMain.rClient.GetReservationDetail(d.RecId).CatalogId));

                // the used entry is no longer among the unused ones
                Field<RadioGroup>(screen, "radioGroup1").SelectedIndex = 0;
                // Listing again with the radio group on its first index leaves out the entry that
                // was just applied.
                List(screen, hotel.RecId);
                Assert.Equal(0, view.RowCount);
            });
        }

        [Fact]
        public void A_catalogue_level_that_covers_no_reservation_is_not_marked_used()
        {
            // No reservations are stored, so the entry covers nothing.
            var (hotel, contract) = Store();
            WithScreen(screen =>
            {
                List(screen, hotel.RecId);
                var view = Field<GridView>(screen, "gridView1");
                view.FocusedRowHandle = 0;
                // Applying the entry with nothing in its period only shows a message.
                var shown = Click(screen, "barButtonItem3", DialogResult.OK);
                Assert.Contains("Katalog için rezervasyon bulunamadı", shown);
                // IsUsed stays 0, so the entry is still offered as unused.
                Assert.Equal(0, ((ContractCatalogResponse)view.GetRow(0)).IsUsed);
            });
        }
    }
}
