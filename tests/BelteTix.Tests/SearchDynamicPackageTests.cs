/*
 * Drives the dynamic package search form as a user would. An operator and a hotel are picked in
 * their look-ups, dates and pax are typed into the editors, and the search button is clicked while
 * Dialogs.Answer closes and collects any message box shown. The results are read back from the
 * form's price list binding source and its offer grid. Each test opens its own form in a using
 * block, so the form is disposed afterwards. The stored data comes from SearchTests.Stored or
 * EarlyEditTests.Store.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BelteTix.Data;
using DevExpress.XtraEditors;
using Xunit;
using static BelteTix.Tests.ResStopSaleListTests;

namespace BelteTix.Tests
{
    /// <summary>The dynamic package search: the package's hotel stay between the flight dates priced from
    /// the hotel's contract; a double-clicked offer's nights; a search without an operator refused.</summary>
    public class SearchDynamicPackageTests
    {
        [Fact]
        public void A_package_is_priced_with_its_hotel_stay_from_the_contract()
        {
            var (hotel, op) = SearchTests.Stored();
            using (var search = new SearchDynamicPackage())
            {
                search.Show();
                GridUser.Pick(Field<SearchLookUpEdit>(search, "operatorSearchLookUpEdit"), op.OperatorCode);
                GridUser.Pick(Field<SearchLookUpEdit>(search, "hotelSearchLookUpEdit"), hotel.HotelName);
                // the hotel's room types load asynchronously behind the wait form, as for the user
                for (var until = DateTime.Now.AddSeconds(10); BelteTixMain.Splash.IsSplashFormVisible && DateTime.Now < until;) Application.DoEvents();
                Field<DateEdit>(search, "saleDateEdit").EditValue = new DateTime(2025, 1, 10);
                Field<DateEdit>(search, "beginDateDateEdit").EditValue = new DateTime(2025, 6, 14);
                Field<DateEdit>(search, "endDateDateEdit").EditValue = new DateTime(2025, 6, 17);
                Field<CalcEdit>(search, "paxCalcEdit").EditValue = 2;

                // With every field filled in, the click should show no message. The empty list
                // asserted next proves the search passed its checks.
                var shown = Dialogs.Answer(DialogResult.OK, () => TestSession.Find<SimpleButton>(search, "simpleButton1").PerformClick());

                Assert.Empty(shown);
                var found = ((IEnumerable<PriceList>)Field<BindingSource>(search, "priceListBindingSource").DataSource).ToList();
                var price = Assert.Single(found);
                // A single price covers the nights of 14, 15 and 16 June; the check-out day is not
                // charged. This matches the per-night prices of 210, 210 and 255 that the hotel
                // price search expects from the same stored contract.
                Assert.Equal(210 + 210 + 255, price.Price);
                // Row 0 of the offer grid is read by its column captions, so the hotel and the
                // operator are checked as the names the user sees.
                Assert.Equal(new[] { "Deniz Otel", "TUI" }, GridUser.Shown(Field<DevExpress.XtraGrid.Views.Grid.GridView>(search, "grdFlightPrices"), 0, "Otel", "Operatör"));
            }
        }

        [Fact]
        public void A_double_clicked_offer_opens_the_nights_of_its_own_room()
        {
            // Stores a hotel with a second room type and replaces the contract's rooms with two
            // priced ones. One search then returns two offers with different nightly prices.
            var s = EarlyEditTests.Store("SearchDynamicPackage", more: x =>
            {
                var family = new HotelRoomType { HotelId = x.Hotel.RecId, Remark = "Aile" };
                family.RecId = BelteTixMain.rClient.UpdateHotelRoomType(family).RecId;
                // Each room gets one double accommodation at multiplier 1 and a single period from
                // 1 May to 31 October. That period covers the whole searched stay, so every night
                // costs the given price.
                ContractRoomType Room(HotelRoomType room, double price) => new ContractRoomType { HotelRoomTypeId = room.RecId, AccommodationTypes = { new AccommodationType { Adult = 2, Multiplier = 1 } },
                    ContractPeriods = { new ContractPeriod { BeginDate = new DateTime(2025, 5, 1), EndDate = new DateTime(2025, 10, 31), BasicRoomPrice = price } } };
                x.Contract.ContractRoomTypes = new List<ContractRoomType> { Room(x.Room, 100), Room(family, 160) };
            });
            var op = ReportData.Operator("TUI");
            using (var search = new SearchDynamicPackage())
            {
                search.Show();
                GridUser.Pick(Field<SearchLookUpEdit>(search, "operatorSearchLookUpEdit"), op.OperatorCode);
                GridUser.Pick(Field<SearchLookUpEdit>(search, "hotelSearchLookUpEdit"), s.Hotel.HotelName);
                for (var until = DateTime.Now.AddSeconds(10); BelteTixMain.Splash.IsSplashFormVisible && DateTime.Now < until;) Application.DoEvents();
                Field<DateEdit>(search, "saleDateEdit").EditValue = new DateTime(2025, 1, 10);
                Field<DateEdit>(search, "beginDateDateEdit").EditValue = new DateTime(2025, 6, 14);
                Field<DateEdit>(search, "endDateDateEdit").EditValue = new DateTime(2025, 6, 17);
                Field<CalcEdit>(search, "paxCalcEdit").EditValue = 2;
                Assert.Empty(Dialogs.Answer(DialogResult.OK, () => TestSession.Find<SimpleButton>(search, "simpleButton1").PerformClick()));
                var offers = Field<DevExpress.XtraGrid.Views.Grid.GridView>(search, "grdFlightPrices");
                // There is one offer per contract room type, at 100 and 160 a night.
                Assert.Equal(2, offers.RowCount);

                // the user double-clicks each offer in the grid as it is shown: the nights shown are that offer's room's
                var shownGrid = offers.GridControl.Controls.OfType<DataGridView>().Single();
                for (int row = 0; row < 2; row++)
                {
                    offers.FocusedRowHandle = row;
                    var clicked = (PriceList)offers.GetRow(row);
                    // Control.OnDoubleClick is protected, so it is invoked by reflection on the
                    // grid's inner DataGridView. This raises the same DoubleClick event that a
                    // real double-click would.
                    Assert.Empty(Dialogs.Answer(DialogResult.OK, () => typeof(Control).GetMethod("OnDoubleClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(shownGrid, new object[] { EventArgs.Empty })));
                    // The detail form must be disposed here; otherwise the second row's Single()
                    // would find two SearchDetail forms open and throw.
                    using (var detail = Application.OpenForms.OfType<SearchDetail>().Single())
                        Assert.Equal(clicked.Detail.Select(d => d.Amount), ((List<PriceListDetail>)Field<DevExpress.XtraGrid.GridControl>(detail, "gridControl1").DataSource).Select(d => d.Amount));
                }
            }
        }

        [Fact]
        public void A_package_search_without_an_operator_is_refused()
        {
            // With nothing picked, the click must show exactly the operator message, which is
            // asserted as the whole list of messages shown.
            TestSession.Start();
            using (var search = new SearchDynamicPackage())
            {
                search.Show();
                var shown = Dialogs.Answer(DialogResult.OK, () => TestSession.Find<SimpleButton>(search, "simpleButton1").PerformClick());
                Assert.Equal(new[] { "Operator Giriniz..." }, shown);
            }
        }
    }
}
