/*
 * Drives the flexible hotel price search form. An operator, a hotel, a window of check-in days, a
 * set of stay lengths and pax are entered, then the search button is clicked while any message
 * boxes are answered and collected. Each combination of check-in day and stay length becomes a row
 * in the form's price list binding source. The first test then adds a child accommodation to the
 * stored contract and searches again on the same open form. The second test checks that a search
 * with missing stay lengths is refused.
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
    /// <summary>The detailed (flexible) hotel price search as MainForm opens it: every check-in day of the
    /// window and every stay length asked, priced from the hotel's contract.</summary>
    public class SearchHotelPriceTests
    {
        [Fact]
        public void Stays_of_each_check_in_day_and_length_are_priced_from_the_contract()
        {
            var (hotel, op) = SearchTests.Stored();
            BelteTixMain.rClient.UpdateCurrency(new Currency { CurencyCode = "EUR" }); // the contract's currency (1)
            // Reloads BelteTixMain's cached currency list so that it holds the currency just
            // stored.
            BelteTixMain.currencyList = BelteTixMain.rClient.GetCurrencylist();
            using (var search = new SearchHotelPrice())
            {
                search.Show();
                GridUser.Pick(Field<SearchLookUpEdit>(search, "operatorSearchLookUpEdit"), op.OperatorCode);
                GridUser.Pick(Field<SearchLookUpEdit>(search, "hotelSearchLookUpEdit"), hotel.HotelName);
                Field<DateEdit>(search, "saleDateEdit").EditValue = new DateTime(2025, 1, 10);
                Field<DateEdit>(search, "beginDateDateEdit").EditValue = new DateTime(2025, 6, 14);
                Field<DateEdit>(search, "endDateDateEdit").EditValue = new DateTime(2025, 6, 15);
                // calcEdit3 and calcEdit4 hold the stay lengths. Two and three nights, with
                // check-in on 14 or 15 June, give the four rows asserted below.
                Field<CalcEdit>(search, "calcEdit3").EditValue = 2;
                Field<CalcEdit>(search, "calcEdit4").EditValue = 3;
                Field<CalcEdit>(search, "paxCalcEdit").EditValue = 2;
                Field<RadioGroup>(search, "radioGroup1").EditValue = 0;

                var shown = Dialogs.Answer(DialogResult.OK, () => TestSession.Find<SimpleButton>(search, "simpleButton1").PerformClick());

                Assert.Empty(shown);
                var found = ((IEnumerable<PriceList>)Field<BindingSource>(search, "priceListBindingSource").DataSource).ToList();
                // check-in the 14th or 15th, 2 or 3 nights: 14-16 210+210, 14-17 +255, 15-17 210+255, 15-18 +255
                Assert.Equal(new double?[] { 420, 675, 465, 720 }, found.Select(p => p.Price).ToArray());
                Assert.All(found, p => Assert.Equal(hotel.RecId, p.HotelId));
                // the price's currency by its code, its hotel and operator
                Assert.Equal(new[] { "EUR", "Deniz Otel", "TUI" }, GridUser.Shown(Field<DevExpress.XtraGrid.Views.Grid.GridView>(search, "gridView1"), 0, "Döviz", "Otel", "Operatör"));

                // with a child: the contract prices a child of up to 6 years, none older
                int roomId = BelteTixMain.rClient.GetContractRoomType(BelteTixMain.rClient.GetContractsOfHotels(new List<int> { hotel.RecId }).Single().RecId).Single().RecId;
                // Adds a second accommodation to the contract's only room: two adults and one
                // child aged 0 to 6, at multiplier 2.5. Because the form stays open, the searches
                // below run against the changed contract.
                BelteTixMain.rClient.updateAccommodationType(new AccommodationType { ContractRoomTypeId = roomId, Adult = 2, Child = 1, Child1Begin = 0, Child1End = 6, Multiplier = 2.5, State = State.Added });
                Field<CalcEdit>(search, "childsCalcEdit").EditValue = 1;
                int Found(int age)
                {
                    Field<CalcEdit>(search, "childAge1CalcEdit").EditValue = age;
                    Assert.Empty(Dialogs.Answer(DialogResult.OK, () => TestSession.Find<SimpleButton>(search, "simpleButton1").PerformClick()));
                    return ((IEnumerable<PriceList>)Field<BindingSource>(search, "priceListBindingSource").DataSource).Count();
                }
                // Tuple elements run left to right, so age 5 is searched first. Age 5 falls in the
                // 0–6 band, and all four stays are found. Age 9 fits no accommodation, and none
                // are found.
                Assert.Equal((4, 0), (Found(5), Found(9)));
            }
        }

        [Fact]
        public void A_price_search_without_stay_lengths_is_refused()
        {
            TestSession.Start();
            using (var search = new SearchHotelPrice())
            {
                search.Show();
                // Clearing the first stay length is enough for the click to be refused with that
                // single message.
                Field<CalcEdit>(search, "calcEdit3").EditValue = null;
                var shown = Dialogs.Answer(DialogResult.OK, () => TestSession.Find<SimpleButton>(search, "simpleButton1").PerformClick());
                Assert.Equal(new[] { "Konaklama Gün Giriniz..." }, shown);
            }
        }
    }
}
