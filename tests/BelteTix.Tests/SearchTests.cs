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

        /// <summary>Searches the buy prices of the hotel's stay for the operator as a user does (adults, and a child
        /// of each age given) and asserts that no message was shown; the rows found.</summary>
        internal static List<PriceList> Find(Hotel hotel, Operator op, DateTime saleDate, DateTime checkIn, DateTime checkOut, int adults, params int[] childAges)
        {
            using (var search = Open())
            {
                Field<SearchLookUpEdit>(search, "operatorSearchLookUpEdit").EditValue = op.RecId;
                Field<DateEdit>(search, "saleDateEdit").EditValue = saleDate;
                Field<DateEdit>(search, "beginDateDateEdit").EditValue = checkIn;
                Field<DateEdit>(search, "endDateDateEdit").EditValue = checkOut;
                Field<CalcEdit>(search, "paxCalcEdit").EditValue = adults;
                Field<CalcEdit>(search, "childsCalcEdit").EditValue = childAges.Length;
                for (int i = 0; i < childAges.Length; i++)
                    Field<CalcEdit>(search, "childAge" + (i + 1) + "CalcEdit").EditValue = childAges[i];
                Field<RadioGroup>(search, "radioGroup1").EditValue = 0;
                Field<List<ContractEdit.MarketSelection>>(search, "HotelView").Single(h => h.RecId == hotel.RecId).Check = true;

                var shown = Dialogs.Answer(DialogResult.OK, () => TestSession.Find<SimpleButton>(search, "simpleButton1").PerformClick());

                Assert.Empty(shown);
                return ((IEnumerable<PriceList>)Field<BindingSource>(search, "priceListBindingSource").DataSource).ToList();
            }
        }

        [Fact]
        public void A_hotel_stay_is_found_with_its_price_from_the_contract()
        {
            var (hotel, op) = Stored();
            var price = Assert.Single(Find(hotel, op, new DateTime(2025, 1, 10), new DateTime(2025, 6, 14), new DateTime(2025, 6, 17), 2));
            Assert.Equal(hotel.RecId, price.HotelId);
            Assert.Equal(210 + 210 + 255, price.Price);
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
