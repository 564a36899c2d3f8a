using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BelteTix.Data;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;
using static BelteTix.Tests.ResStopSaleListTests;

namespace BelteTix.Tests
{
    /// <summary>A stay's special price as the reservation list's "special price" opens it: a buy price set by
    /// hand, spread over the nights; a packet-priced buy and a discount-priced sale one shown again before them; a hotel extra added in the
    /// lines' new item row; an arrival line's tick cleared with its amount; refused without its right.</summary>
    public class ResSpecialPriceTests
    {
        /// <summary>A new session and a stay of four nights (14-18 July 2031) in Sunset Beach's double room for two adults,
        /// booked for TUI on the reservation list's New card against the EUR contracts (buy 440, sale 580) and stored as the
        /// card and the service store it.</summary>
        internal static ReservationDetail Stay()
        {
            ReservationDetailEditTests.SunsetContracts(new Currency { CurencyCode = "EUR", CurrencyName = "Euro" });
            using (var list = new ReservationList())
            {
                list.Show();
                ReservationDetailEditTests.BookSunset(list, ReportData.Operator("TUI"), "V1", "DBL", 2);
            }
            return BelteTixMain.rClient.GetReservationService1(BelteTixMain.rClient.GetReservationByVoucher("V1", 0).RecId).ReservationDetails.Single();
        }

        /// <summary>Opens the special price of the focused stay on the list's Konaklamalar tab (Fiyat → Özel Fiyat) and
        /// works on it; a failure in the work is thrown here, after the dialog closed.</summary>
        static List<string> Open(ReservationList list, Action<Form> onDialog)
        {
            Exception failed = null;
            var shown = Dialogs.Answer(DialogResult.OK, () => Field<BarButtonItem>(list, "barButtonItem37").PerformClick(), form =>
            {
                try { onDialog(form); }
                catch (Exception e) { failed = e; if (!form.IsDisposed) form.Close(); }
            });
            if (failed != null)
                throw new Exception("in the special price", failed);
            return shown;
        }

        internal static List<InvoiceCalcControl> Lines(Form form) => (List<InvoiceCalcControl>)Field<BindingSource>(form, "InvoiceSource").DataSource;

        internal static void Save(Form form) => Field<BarButtonItem>(form, "barButtonItem1").PerformClick();

        /// <summary>Focuses the stay's accommodation price line of the side (0 buy, 1 sale) and gives it.</summary>
        static InvoiceCalcControl FocusStay(Form form, int side = 0)
        {
            var prices = Field<GridView>(form, "gridView3");
            prices.FocusedRowHandle = Enumerable.Range(0, prices.RowCount).Single(i => prices.GetRow(i) is InvoiceCalcControl l && l.ServiceType == 1 && l.BuySale == side && l.RoundTrip == 0);
            return (InvoiceCalcControl)prices.GetFocusedRow();
        }

        /// <summary>Ticks the first packet in the focused line's packet choice and takes it.</summary>
        static void TickPacket(Form form)
        {
            Field<BarButtonItem>(form, "barButtonItem5").PerformClick();
            var packets = Field<GridView>(form, "gridView1");
            packets.SetRowCellValue(0, packets.Columns.ColumnByName("colCheck"), true);
            TestSession.Find<DevExpress.XtraEditors.SimpleButton>(form, "simpleButton2").PerformClick();
        }

        internal static void Allow() => BelteTixMain.bizimUser.UserFormRights.Add(new UserFormRight { UserId = BelteTixMain.bizimUser.RecId, FormName = "ResSpecialPrice", Allowed = 1 });

        [Fact]
        public void A_buy_price_set_by_hand_is_stored_and_spread_evenly_over_the_nights()
        {
            var line = Stay();
            Allow();
            using (var list = ResDailyDetailListTests.ListStays(new DateTime(2031, 7, 1), new DateTime(2031, 7, 31)))
            {
                var shown = Open(list, form =>
                {
                    // the stay's lines each once: the total of each side (buy, sale) and direction (stay, arrival, departure)
                    Assert.Equal(6, Lines(form).Select(l => (l.BuySale, l.RoundTrip)).Distinct().Count());
                    Assert.Equal(6, Lines(form).Count);
                    Assert.Equal("", Field<DevExpress.XtraEditors.DateEdit>(form, "BuyDueDate").Text); // the stay has no due date
                    var buy = FocusStay(form);
                    Assert.Equal(440, buy.Amount);
                    var prices = Field<GridView>(form, "gridView3");
                    Assert.Equal("440", prices.GetFocusedRowCellDisplayText("Amount")); // its amount cell
                    prices.SetRowCellValue(prices.FocusedRowHandle, "CurrencyId", BelteTixMain.currencyList.Single(c => c.CurencyCode == "EUR").RecId);
                    Assert.Equal("EUR", prices.GetFocusedRowCellDisplayText("CurrencyId")); // its currency cell, given the currency
                    buy.Amount = 600;
                    Save(form);
                });
                Assert.Empty(shown);
            }
            var stored = BelteTixMain.rClient.GetReservationDetail(line.RecId);
            Assert.Equal(600, stored.BuyAmount);
            Assert.Equal((byte?)1, stored.InvoiceCalcControls.Single(l => l.ServiceType == 1 && l.BuySale == 0).PrivatePrice);
            var nights = BelteTixMain.rClient.GetPriceDaily(line.RecId).Where(d => d.BuySale == 0).OrderBy(d => d.StayDate).ToList();
            Assert.Equal(new double?[] { 150, 150, 150, 150 }, nights.Select(d => d.Amount).ToArray());
            Assert.Equal(new DateTime(2031, 7, 14), nights.First().StayDate);
        }

        [Fact]
        public void A_buy_price_set_by_hand_is_spread_over_the_nights_from_the_buy_check_in()
        {
            var line = Stay();
            Allow();
            // the hotel's buy stay starts a day after the reservation's: 15-19 July
            var stay = BelteTixMain.rClient.GetReservationDetail(line.RecId);
            (stay.BuyCheckinDate, stay.BuyCheckOutDate, stay.State) = (new DateTime(2031, 7, 15), new DateTime(2031, 7, 19), State.Modified);
            BelteTixMain.rClient.UpdateReservationDetail(stay);
            using (var list = ResDailyDetailListTests.ListStays(new DateTime(2031, 7, 1), new DateTime(2031, 7, 31)))
                Open(list, form => { FocusStay(form).Amount = 600; Save(form); });
            var nights = BelteTixMain.rClient.GetPriceDaily(line.RecId).Where(d => d.BuySale == 0).Select(d => d.StayDate).OrderBy(d => d).ToArray();
            Assert.Equal(Enumerable.Range(15, 4).Select(d => (DateTime?)new DateTime(2031, 7, d)), nights);
        }

        /// <summary>The stay's stored total of the side (0 buy, 1 sale) and that side's nights' amounts, each with the packet given.</summary>
        static void AssertSide(ReservationDetail line, int side, double total, double night, int packet)
        {
            var stored = BelteTixMain.rClient.GetReservationDetail(line.RecId);
            Assert.Equal(total, side == 0 ? stored.BuyAmount : stored.Amount);
            var nights = BelteTixMain.rClient.GetPriceDaily(line.RecId).Where(d => d.BuySale == side).OrderBy(d => d.StayDate).ToList();
            Assert.Equal(new double?[] { night, night, night, night }, nights.Select(d => d.Amount).ToArray());
            Assert.All(nights, d => Assert.Equal(packet, d.PacketId));
            Assert.Equal(new DateTime(2031, 7, 14), nights[0].StayDate);
        }

        [Fact]
        public void A_buy_price_saved_with_a_ticked_packet_and_a_sale_price_with_a_discount_are_stored_night_by_night_less_their_percents_and_reopen_at_their_prices_before()
        {
            var line = Stay();
            Allow();
            int packet = BelteTixMain.rClient.UpdatePacket(new Packet { HotelId = line.HotelId, BuySale = 0, Remark = "EB 10", PacketPercent = 10, SalesDateBegin = DateTime.Today.AddYears(-1), SalesDateEnd = new DateTime(2031, 12, 31) }).RecId;
            using (var list = ResDailyDetailListTests.ListStays(new DateTime(2031, 7, 1), new DateTime(2031, 7, 31)))
            {
                // the buy line (440 for the stay) with its packet ticked, the sale line (580) given 10 % discount in EUR, saved
                Open(list, form =>
                {
                    FocusStay(form);
                    TickPacket(form);
                    var prices = Field<GridView>(form, "gridView3");
                    FocusStay(form, 1);
                    prices.SetRowCellValue(prices.FocusedRowHandle, "CurrencyId", BelteTixMain.currencyList.Single(c => c.CurencyCode == "EUR").RecId);
                    prices.SetRowCellValue(prices.FocusedRowHandle, "DiscountPercent", 10);
                    Save(form);
                });
                AssertSide(line, 0, 396, 99, packet);
                AssertSide(line, 1, 522, 130.5, 0);
                var painted = new List<string>();
                Open(list, form =>
                {
                    var view = Field<GridView>(form, "gridView3");
                    // opened again: each side at its price before its packet or discount, the packet ticked; then saved unchanged
                    var sale = FocusStay(form, 1);
                    Assert.Equal((580d, 10), (sale.Amount, sale.DiscountPercent));
                    Assert.Equal(440, FocusStay(form).Amount);
                    // after the screen's own handler: the text it gives the service type and total cells
                    painted.AddRange(ReservationOperatorListTests.Painted(view, "colServiceType").Concat(ReservationOperatorListTests.Painted(view, "gridColumn1")));
                    var grid = view.GridControl.Controls.OfType<DataGridView>().Single(); // the rows as the grid shows them
                    Assert.Equal("EB 10,", grid.Rows[view.FocusedRowHandle].Cells["gridColumn3"].FormattedValue);
                    Save(form);
                });
                Assert.Contains("Konaklama", painted);
                Assert.Contains("440", painted); // the buy line's total
            }
            AssertSide(line, 0, 396, 99, packet);
            AssertSide(line, 1, 522, 130.5, 0);
        }

        [Fact]
        public void A_hotel_extra_ticked_in_the_new_item_row_is_stored_and_reopens_once_shown_by_name_and_an_arrival_line_cleared_again_drops_its_amount()
        {
            var line = Stay();
            Allow();
            int extra = BelteTixMain.rClient.UpdateExtraPrice(new ExtraPrice { ExtraType = 0, Code = "MSJ", Remark = "Masaj" }).RecId;
            using (var list = ResDailyDetailListTests.ListStays(new DateTime(2031, 7, 1), new DateTime(2031, 7, 31)))
            {
                var shown = Open(list, form =>
                {
                    var prices = Field<GridView>(form, "gridView3");
                    var grid = prices.GridControl.Controls.OfType<DataGridView>().Single(); // the rows as the grid shows them
                    // the user clicks the special price box of the blank row under the lines and ticks it: the row is added as a hotel extra
                    grid.CurrentCell = grid.Rows[grid.RowCount - 1].Cells["colPrivatePrice"];
                    GridUser.Press(grid, " ");
                    Assert.Equal("Otel Ekstra", prices.GetFocusedRowCellDisplayText("ServiceType"));
                    Assert.Equal("Checked", prices.GetFocusedRowCellDisplayText("PrivatePrice"));
                    GridUser.Pick(prices, "colExtraPriceId", "Masaj");
                    GridUser.Pick(prices, "colBuySale", "Alış");
                    prices.SetRowCellValue(prices.FocusedRowHandle, "Amount", 25d);
                    GridUser.Pick(prices, "colCurrencyId", "EUR");
                    prices.FocusedRowHandle = 0;
                    Save(form);
                });
                Assert.Empty(shown);
                var stored = BelteTixMain.rClient.GetInvoiceCalcControl(line.RecId).Single(l => l.ServiceType == 4);
                Assert.Equal((extra, 0, 25d, BelteTixMain.currencyList.Single(c => c.CurencyCode == "EUR").RecId), (stored.ExtraPriceId.Value, stored.BuySale.Value, stored.Amount.Value, stored.CurrencyId.Value));
                Open(list, form =>
                {
                    var prices = Field<GridView>(form, "gridView3");
                    Assert.Single(Lines(form), l => l.ServiceType == 4);
                    int added = GridUser.Row(prices.GridControl, "ServiceType", (byte)4);
                    Assert.Equal(new[] { "Otel Ekstra", "Masaj", "Alış", "Toplam", "25", "EUR" }, new[] { "ServiceType", "ExtraPriceId", "BuySale", "PaymentType", "Amount", "CurrencyId" }.Select(f => prices.GetRowCellDisplayText(added, f)));
                    int arrival = GridUser.Row(prices.GridControl, "RoundTrip", 1);
                    Assert.Equal("Geliş", prices.GetRowCellDisplayText(arrival, "RoundTrip"));
                    // the arrival line ticked, given 30 and cleared again: its amount goes with the tick
                    var grid = prices.GridControl.Controls.OfType<DataGridView>().Single();
                    grid.CurrentCell = grid.Rows[arrival].Cells["colPrivatePrice"];
                    GridUser.Press(grid, " ");
                    prices.SetRowCellValue(arrival, "Amount", 30d);
                    GridUser.Press(grid, " ");
                    Assert.Equal(("Unchecked", "0"), (prices.GetRowCellDisplayText(arrival, "PrivatePrice"), prices.GetRowCellDisplayText(arrival, "Amount")));
                    Field<BarButtonItem>(form, "barButtonItem2").PerformClick();
                });
            }
        }

        [Fact]
        public void Without_the_right_to_special_prices_the_screen_does_not_open_and_the_price_stays()
        {
            var line = Stay();
            BelteTixMain.bizimUser.UserFormRights.RemoveAll(r => r.FormName == "ResSpecialPrice");
            using (var list = ResDailyDetailListTests.ListStays(new DateTime(2031, 7, 1), new DateTime(2031, 7, 31)))
                Assert.Equal(new[] { "Bu ekran için yetkiniz yok" }, Open(list, form => Assert.True(false, "opened without the right")));
            Assert.Equal(440, BelteTixMain.rClient.GetReservationDetail(line.RecId).BuyAmount);
        }

        [Fact]
        public void A_buy_price_entered_night_by_night_is_stored_with_each_nights_amount_and_their_average_on_the_line()
        {
            var line = Stay();
            Allow();
            using (var list = ResDailyDetailListTests.ListStays(new DateTime(2031, 7, 1), new DateTime(2031, 7, 31)))
            {
                Open(list, form =>
                {
                    var buy = FocusStay(form);
                    // the nights' prices: one row a night, typed in and taken
                    Field<BarButtonItem>(form, "barButtonItem3").PerformClick();
                    var nights = (List<ResDailyDetail>)Field<BindingSource>(form, "resDailyDetailBindingSource").DataSource;
                    Assert.Equal(4, nights.Count);
                    for (int i = 0; i < 4; i++) nights[i].Amount = 100 + 20 * i;
                    Field<DevExpress.XtraEditors.SimpleButton>(form, "simpleButton32").PerformClick();
                    Assert.Equal(130, buy.Amount);
                    Save(form);
                });
            }
            var stored = BelteTixMain.rClient.GetPriceDaily(line.RecId).Where(d => d.BuySale == 0).OrderBy(d => d.StayDate).ToList();
            Assert.Equal(new double?[] { 100, 120, 140, 160 }, stored.Select(d => d.Amount).ToArray());
        }
    }
}
