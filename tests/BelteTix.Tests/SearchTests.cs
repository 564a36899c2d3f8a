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
    /// <summary>The hotel search as MainForm opens it: the stay priced night by night from the hotel's
    /// contract for the pax asked, and the search refused without an operator.</summary>
    public class SearchTests
    {
        /// <summary>Behind the licence check with the hotel of the stored contract (in BelteTixMain's list) and the operator TUI.</summary>
        internal static (Hotel hotel, Operator op) Stored()
        {
            TestSession.Start();
            var (_, hotel) = WebApiFixContract.Store();
            BelteTixMain.hotelList = BelteTixMain.rClient.GetHotellist();
            return (hotel, ReportData.Operator("TUI"));
        }

        static Search Open()
        {
            var search = new Search();
            search.Show();
            return search;
        }

        [Fact]
        public void A_hotel_stay_is_found_with_its_price_from_the_contract()
        {
            var (hotel, op) = Stored();
            using (var search = Open())
            {
                Field<SearchLookUpEdit>(search, "operatorSearchLookUpEdit").EditValue = op.RecId;
                Field<DateEdit>(search, "saleDateEdit").EditValue = new DateTime(2025, 1, 10);
                Field<DateEdit>(search, "beginDateDateEdit").EditValue = new DateTime(2025, 6, 14);
                Field<DateEdit>(search, "endDateDateEdit").EditValue = new DateTime(2025, 6, 17);
                Field<CalcEdit>(search, "paxCalcEdit").EditValue = 2;
                Field<RadioGroup>(search, "radioGroup1").EditValue = 0;
                Field<List<ContractEdit.MarketSelection>>(search, "HotelView").Single(h => h.RecId == hotel.RecId).Check = true;

                var shown = Dialogs.Answer(DialogResult.OK, () => TestSession.Find<SimpleButton>(search, "simpleButton1").PerformClick());

                Assert.Empty(shown);
                var found = ((IEnumerable<PriceList>)Field<BindingSource>(search, "priceListBindingSource").DataSource).ToList();
                var price = Assert.Single(found);
                Assert.Equal(hotel.RecId, price.HotelId);
                Assert.Equal(210 + 210 + 255, price.Price);
            }
        }

        [Fact]
        public void A_search_without_an_operator_or_a_sale_date_is_refused()
        {
            TestSession.Start();
            var op = ReportData.Operator("TUI");
            using (var search = Open())
            {
                var shown = Dialogs.Answer(DialogResult.OK, () => TestSession.Find<SimpleButton>(search, "simpleButton1").PerformClick());
                Assert.Equal(new[] { "Operator Giriniz..." }, shown);

                Field<SearchLookUpEdit>(search, "operatorSearchLookUpEdit").EditValue = op.RecId;
                Field<DateEdit>(search, "saleDateEdit").EditValue = null;
                shown = Dialogs.Answer(DialogResult.OK, () => TestSession.Find<SimpleButton>(search, "simpleButton1").PerformClick());
                Assert.Equal(new[] { "Satış Tarihi giriniz..." }, shown);
            }
        }
    }
}
