/*
 * Drives the transfer price card through its own controls, then checks what the service stored.
 * Each fact rebuilds its data with Setup, opens the price list and calls NewPrice, which clicks
 * New and fills the card field by field. A per-fact callback makes the market, operator or
 * departure choices that differ between facts. The messages the card shows come back from
 * Dialogs.Answer, so a fact can assert both those messages and the prices it reads back through
 * the service client. The region and operator fields are static and every Setup overwrites them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using BelteTix.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;
using static BelteTix.Tests.TestSession;

namespace BelteTix.Tests
{
    /// <summary>The transfer price card (TransferPriceEdit) as the transfer price list opens it: a vehicle
    /// price by pax range from the airport to the ticked regions, for the operators of the ticked market
    /// but the excluded one, stored with its reverse; a second price of the same route, side and dates is
    /// refused; a market whose operator is ticked on its own is refused.</summary>
    public class TransferPriceEditTests
    {
        /// <summary>
        /// Setup assigns these fields, and NewPrice and the assertions read them, so a fact must
        /// call Setup before it uses them.
        /// </summary>
        static Region airport, belek, side;
        /// <summary>
        /// Two operators belong to the first market and one to the second, so ticking the first
        /// market and excluding one of its operators leaves exactly one operator.
        /// </summary>
        static Operator tui, jet, fti;

        /// <summary>
        /// Starts the session and the progress worker, makes three regions and two markets, and
        /// fills the main form's static market and operator lists the card works from.
        /// </summary>
        static void Setup()
        {
            TestSession.Start();
            ProgressWorker.Start();
            airport = ReportData.Region("AYT", "Havalimanı");
            belek = ReportData.Region("BLK", "Belek");
            side = ReportData.Region("SID", "Side");
            BelteTixMain.rClient.UpdateMarket(new Market { Code = "EU", Name = "Avrupa" });
            BelteTixMain.rClient.UpdateMarket(new Market { Code = "RU", Name = "Rusya" });
            // The market list is read again from the service after the updates so the operators
            // below get the stored RecIds rather than ids assumed by the test.
            BelteTixMain.MarketList = BelteTixMain.rClient.GetMarketlist();
            // Single fails the fact if a market code is missing or stored twice.
            int eu = BelteTixMain.MarketList.Single(m => m.Code == "EU").RecId, ru = BelteTixMain.MarketList.Single(m => m.Code == "RU").RecId;
            tui = ReportData.Operator("TUI", eu);
            jet = ReportData.Operator("JET", eu);
            fti = ReportData.Operator("FTI", ru);
            // Replaces the main form's operator list with exactly the three operators made here.
            BelteTixMain.operatorList = new List<Operator> { tui, jet, fti };
        }

        /// <summary>Clicks New on the price list and fills the card that opens as the user does: route picked,
        /// dates, the side, the arrival regions ticked in their drop-down, the market (and an excluded operator),
        /// vehicle prices by pax range, the reverse price; then Kaydet. Answers the messages shown.</summary>
        static List<string> NewPrice(TransferPriceList list, byte buySale, Region to, string[] arrivals, Action<Form> markets, bool reverse, bool refused = false)
        {
            // Holds an exception from inside the card callback, which the catch saves after
            // closing the card; it is rethrown, wrapped, once Answer has returned.
            Exception failed = null;
            // OK is the reply given to the messages raised while New is clicked; their texts come
            // back as the result, and the lambda receives the card that opens.
            var shown = Dialogs.Answer(DialogResult.OK, () => list.newItem.PerformClick(), card =>
            {
              try {
                // Lookups are picked by region name; the departure is the airport in every fact
                // and only the arrival varies.
                GridUser.Pick(Field<LookUpEdit>(card, "lookUpEdit2"), airport.RegionName);
                GridUser.Pick(Field<LookUpEdit>(card, "lookUpEdit1"), to.RegionName);
                // Validity start and end; the first fact shows the end comes back as 23:59:59 of
                // the typed day.
                GridUser.Write(Field<DateEdit>(card, "dateEdit3"), new DateTime(2025, 4, 1));
                GridUser.Write(Field<DateEdit>(card, "dateEdit4"), new DateTime(2025, 10, 31));
                // The third date field is filled as well, though no fact asserts it.
                GridUser.Write(Field<DateEdit>(card, "dateEdit2"), new DateTime(2025, 10, 15));
                // buySale goes into the radio group as given: 1 in most facts, 0 in the refusal
                // fact.
                GridUser.Write(Field<RadioGroup>(card, "radioGroup3"), buySale);
                // the arrival areas: their drop-down opened, its kind of area chosen, the areas ticked, closed with its button
                var arrivalAreas = Field<PopupContainerEdit>(card, "popupContainerEdit1");
                arrivalAreas.ShowPopup();
                var regions = Field<GridControl>(card, "gridControl3");
                Field<RadioGroup>(card, "radioFrom").SelectedIndex = 1;
                foreach (var code in arrivals)
                    GridUser.Tick(regions, GridUser.Row(regions, "Code", code), "Check");
                Field<SimpleButton>(card, "simpleButton18").PerformClick();
                // The edit value is the ticked codes joined by commas in ticking order, so BLK
                // then SID give BLK,SID, the same text the first fact expects as the arrival
                // remark.
                Assert.Equal(string.Join(",", arrivals), arrivalAreas.EditValue);
                // The per-fact callback runs once the route, dates, side and arrivals are set and
                // before the pax prices are entered.
                markets(card);
                // radioGroup1 is set to 1 in every fact, and the first fact expects PriceType 1 on
                // the stored price.
                GridUser.Write(Field<RadioGroup>(card, "radioGroup1"), (byte)1);
                var prices = (GridView)Field<GridControl>(card, "gridControl2").MainView;
                // Two pax ranges: 1 to 3 at 35 and 4 to 8 at 60. Each row is added, filled cell by
                // cell and committed with UpdateCurrentRow before the next one is added.
                foreach (var (begin, end, price) in new[] { (1, 3, 35m), (4, 8, 60m) })
                {
                    prices.AddNewRow();
                    prices.SetFocusedRowCellValue("PaxCountBegin", begin);
                    prices.SetFocusedRowCellValue("PaxCountEnd", end);
                    prices.SetFocusedRowCellValue("Price", price);
                    prices.UpdateCurrentRow();
                }
                // Ticked, this asks the save to store a reverse price too.
                Field<CheckEdit>(card, "checkEdit1").Checked = reverse;
                ReportScreen.Click(card, "barButtonItem1");
                // A refused save leaves the card open, so a fact that expects the refusal closes
                // the card itself here to let Answer return.
                if (refused) card.Close();
              } catch (Exception e) { failed = e; card.Close(); }
            });
            // The card's exception is wrapped so the fact fails with it instead of with a later
            // assertion.
            if (failed != null) throw new Exception("card failed", failed);
            return shown;
        }

        /// <summary>
        /// Ticks the first market, then excludes one of its two operators in the separate exclusion
        /// grid, so only the other stays as operator.
        /// </summary>
        static void TickMarketEuExcludingJet(Form card)
        {
            var markets = Field<GridControl>(card, "gridControl10");
            GridUser.Tick(markets, GridUser.Row(markets, "Code", "EU"), "Check");
            var excluded = Field<GridControl>(card, "gridControl16");
            GridUser.Tick(excluded, GridUser.Row(excluded, "Code", "JET"), "Check");
        }

        [Fact]
        public void A_vehicle_price_is_stored_with_its_pax_ranges_regions_and_operators_and_its_reverse()
        {
            Setup();
            using (var list = new TransferPriceList())
            {
                list.Show();
                // Side 1 to Belek, arriving in two regions, the market with one exclusion, and the
                // reverse wanted; a clean save shows no message.
                var shown = NewPrice(list, 1, belek, new[] { "BLK", "SID" }, TickMarketEuExcludingJet, reverse: true);

                Assert.Empty(shown);
                // In RecId order the forward price comes first and its reverse second.
                var stored = BelteTixMain.rClient.GetTransferPriceList(1).OrderBy(p => p.RecId).ToList();
                Assert.Equal(2, stored.Count);
                var price = BelteTixMain.rClient.GetTransferPrice(stored[0].RecId);
                // The end date comes back as 23:59:59 of the typed end day.
                Assert.Equal((airport.RecId, belek.RecId, 1, new DateTime(2025, 10, 31, 23, 59, 59)), (price.FromId, price.ToId, price.PriceType, price.ValidEnd.Value));
                Assert.Equal(new[] { (1, 3, 35m), (4, 8, 60m) }, price.TransferPriceDetails.OrderBy(d => d.PaxCountBegin).Select(d => (d.PaxCountBegin, d.PaxCountEnd, d.Price)));
                Assert.Equal(("BLK,SID", "EU"), (price.ArrivalRegionRemark, price.MarketRemark));
                Assert.Equal(new[] { belek.RecId, side.RecId }, price.TransferArrivalRegions.Select(r => r.RegionId).OrderBy(i => i));
                // Only one of the three operators remains: the other first-market operator is
                // excluded, and the third belongs to the other market.
                Assert.Equal(new[] { tui.RecId }, price.TransferPriceOperatorLists.Select(o => o.OperatorId.Value));
                Assert.Equal(new[] { jet.RecId }, price.TransferPriceOperatorDifs.Select(o => o.OperatorId.Value));

                var back = BelteTixMain.rClient.GetTransferPrice(stored[1].RecId);
                // The reverse swaps from and to, points back at the forward price through
                // CrossTransferPriceID, and turns the forward arrival regions into its departure
                // regions.
                Assert.Equal((belek.RecId, airport.RecId, price.RecId, "BLK,SID"), (back.FromId, back.ToId, back.CrossTransferPriceID, back.DepartureRegionRemark));
                Assert.Equal(new[] { belek.RecId, side.RecId }, back.TransferDepartureRegions.Select(r => r.RegionId).OrderBy(i => i));
                // The reverse carries both pax ranges as well.
                Assert.Equal(2, back.TransferPriceDetails.Count);
                // The list read the prices again after the save.
                Assert.Equal(2, ((List<TransferPrice>)list.gridControl1.DataSource).Count);
            }
        }

        [Fact]
        public void A_stored_price_opened_to_change_keeps_its_new_end_date_and_pax_range_price()
        {
            Setup();
            using (var list = new TransferPriceList())
            {
                list.Show();
                // A single-region price with no reverse, so the list holds one row and row 0 is
                // that price.
                NewPrice(list, 1, side, new[] { "SID" }, card => { }, reverse: false);
                int recId = BelteTixMain.rClient.GetTransferPriceList(1).Single().RecId;
                ((GridView)list.gridControl1.MainView).FocusedRowHandle = 0;

                Assert.Empty(Dialogs.Answer(DialogResult.OK, () => list.editItem.PerformClick(), card =>
                {
                    GridUser.Write(Field<DateEdit>(card, "dateEdit4"), new DateTime(2025, 9, 30));
                    var prices = (GridView)Field<GridControl>(card, "gridControl2").MainView;
                    // The pax row is found by its range start instead of by its position in the
                    // grid.
                    prices.FocusedRowHandle = Enumerable.Range(0, prices.RowCount).Single(i => ((TransferPriceDetail)prices.GetRow(i)).PaxCountBegin == 4);
                    prices.SetFocusedRowCellValue("Price", 65m);
                    prices.UpdateCurrentRow();
                    ReportScreen.Click(card, "barButtonItem1");
                }));

                var price = BelteTixMain.rClient.GetTransferPrice(Assert.Single(BelteTixMain.rClient.GetTransferPriceList(1)).RecId);
                // The same RecId shows that the save updated the price instead of adding a new
                // one; the new end date also comes back as 23:59:59.
                Assert.Equal((recId, new DateTime(2025, 9, 30, 23, 59, 59)), (price.RecId, price.ValidEnd.Value));
                Assert.Equal(new[] { (1, 3, 35m), (4, 8, 65m) }, price.TransferPriceDetails.OrderBy(d => d.PaxCountBegin).Select(d => (d.PaxCountBegin, d.PaxCountEnd, d.Price)));
            }
        }

        [Fact]
        public void A_price_of_a_stored_route_side_and_dates_is_refused_and_a_market_over_a_ticked_operator_is_not_ticked()
        {
            Setup();
            using (var list = new TransferPriceList())
            {
                list.Show();
                // The first price is stored. The second has the same route, side and dates, so its
                // save is refused and the card stays open, hence refused: true.
                NewPrice(list, 0, side, new[] { "SID" }, card => { }, reverse: false);
                var shown = NewPrice(list, 0, side, new[] { "SID" }, card => { }, reverse: false, refused: true);
                Assert.Equal("Aynı fiyat mevcut", shown.First());
                // The refused price was not stored.
                Assert.Single(BelteTixMain.rClient.GetTransferPriceList(0));

                // An operator is ticked on its own, then the market that contains it. The card
                // shows one message but still saves and closes, keeping the operator and dropping
                // the market.
                var refused = NewPrice(list, 0, belek, new[] { "BLK" }, card =>
                {
                    var operators = Field<GridControl>(card, "gridControl9");
                    GridUser.Tick(operators, GridUser.Row(operators, "Code", "TUI"), "Check");
                    var markets = Field<GridControl>(card, "gridControl10");
                    GridUser.Tick(markets, GridUser.Row(markets, "Code", "EU"), "Check");
                }, reverse: false);
                Assert.Equal(new[] { "Market grubuna dahil operator secilmiş" }, refused);
                var price = BelteTixMain.rClient.GetTransferPriceList(0).Single(p => p.ToId == belek.RecId);
                // MarketRemark may come back null, so it is compared as empty text.
                Assert.Equal(("TUI", ""), (price.OperatorRemark, price.MarketRemark ?? ""));
            }
        }

        [Fact]
        public void A_price_stores_the_departure_regions_ticked_on_its_departure_side()
        {
            Setup();
            using (var list = new TransferPriceList())
            {
                list.Show();
                // No arrival region is ticked. Index 1 of radioGroup2 lets gridControl1 tick
                // regions on the departure side, and SID is ticked there.
                Assert.Empty(NewPrice(list, 1, belek, new string[0], card =>
                {
                    Field<RadioGroup>(card, "radioGroup2").SelectedIndex = 1;
                    var regions = Field<GridControl>(card, "gridControl1");
                    GridUser.Tick(regions, GridUser.Row(regions, "Code", "SID"), "Check");
                }, reverse: false));
                var price = BelteTixMain.rClient.GetTransferPrice(BelteTixMain.rClient.GetTransferPriceList(1).Single().RecId);
                Assert.Equal("SID", price.DepartureRegionRemark);
                Assert.Equal(new[] { side.RecId }, price.TransferDepartureRegions.Select(r => r.RegionId));
                // Arrival regions may come back null, hence the empty list.
                Assert.Empty(price.TransferArrivalRegions ?? new List<TransferArrivalRegion>());
            }
        }

        [Fact]
        public void The_reverse_of_a_price_to_a_hotel_comes_from_that_hotel()
        {
            Setup();
            // The hotel is made before the list opens; the departure grid finds it by the code
            // LAR.
            var lara = ReportData.Hotel("Lara Palace");
            using (var list = new TransferPriceList())
            {
                list.Show();
                Assert.Empty(NewPrice(list, 1, belek, new[] { "BLK" }, card =>
                {
                    // With index 2, gridControl1 lists hotels, so the forward price leaves from
                    // the ticked hotel and arrives in Belek.
                    Field<RadioGroup>(card, "radioGroup2").SelectedIndex = 2;
                    var hotels = Field<GridControl>(card, "gridControl1");
                    GridUser.Tick(hotels, GridUser.Row(hotels, "Code", "LAR"), "Check");
                }, reverse: true));
                // The reverse is the last price stored by RecId.
                var back = BelteTixMain.rClient.GetTransferPrice(BelteTixMain.rClient.GetTransferPriceList(1).OrderBy(p => p.RecId).Last().RecId);
                // Departure and arrival swap: the hotel the forward price leaves from becomes the
                // reverse price's arrival, the forward arrival region becomes its departure, and
                // no departure hotel remains.
                Assert.Equal(("LAR", "BLK"), (back.ArrivalRegionRemark, back.DepartureRegionRemark));
                Assert.Equal(new[] { lara.RecId }, back.TransferArrivalHotels.Select(h => h.HotelId));
                Assert.Empty(back.TransferDepartureHotels);
            }
        }

        [Fact]
        public void A_pax_range_deleted_on_a_stored_price_is_gone_after_the_save()
        {
            Setup();
            using (var list = new TransferPriceList())
            {
                list.Show();
                NewPrice(list, 1, side, new[] { "SID" }, card => { }, reverse: false);
                ((GridView)list.gridControl1.MainView).FocusedRowHandle = 0;
                Assert.Empty(Dialogs.Answer(DialogResult.OK, () => list.editItem.PerformClick(), card =>
                {
                    // The pax grid's page is shown first, then a row is focused and the delete
                    // button pressed.
                    GridUser.ShowPage(Field<GridControl>(card, "gridControl2"));
                    var prices = (GridView)Field<GridControl>(card, "gridControl2").MainView;
                    prices.FocusedRowHandle = Enumerable.Range(0, prices.RowCount).Single(i => ((TransferPriceDetail)prices.GetRow(i)).PaxCountBegin == 4);
                    // simpleButton1 removes the focused 4-to-8 row, and the fact expects no
                    // message from it.
                    Field<SimpleButton>(card, "simpleButton1").PerformClick();
                    ReportScreen.Click(card, "barButtonItem1");
                }));
                var price = BelteTixMain.rClient.GetTransferPrice(BelteTixMain.rClient.GetTransferPriceList(1).Single().RecId);
                // Only the 1-to-3 row at 35 is left in storage.
                Assert.Equal(new[] { (1, 3, 35m) }, price.TransferPriceDetails.Select(d => (d.PaxCountBegin, d.PaxCountEnd, d.Price)));
            }
        }
    }
}
