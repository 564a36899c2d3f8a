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
    /// the hotel's contract; a search without an operator refused.</summary>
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

                var shown = Dialogs.Answer(DialogResult.OK, () => TestSession.Find<SimpleButton>(search, "simpleButton1").PerformClick());

                Assert.Empty(shown);
                var found = ((IEnumerable<PriceList>)Field<BindingSource>(search, "priceListBindingSource").DataSource).ToList();
                var price = Assert.Single(found);
                Assert.Equal(210 + 210 + 255, price.Price);
                Assert.Equal(new[] { "Deniz Otel", "TUI" }, GridUser.Shown(Field<DevExpress.XtraGrid.Views.Grid.GridView>(search, "grdFlightPrices"), 0, "Otel", "Operatör"));
            }
        }

        [Fact]
        public void A_package_search_without_an_operator_is_refused()
        {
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
