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
    /// hand, spread over the nights; refused without its right.</summary>
    public class ResSpecialPriceTests
    {
        /// <summary>A stored stay of four nights with its contract, buy hotel, buy and sale dates and its buy
        /// accommodation price line of 400, which the system made.</summary>
        internal static ReservationDetail Stay()
        {
            var checkin = new DateTime(2031, 6, 5);
            var line = ReservationListTests.Reserve(ReportData.Operator("TUI"), ReportData.Hotel("Sun Beach"), "V1", checkin, 4);
            var stay = BelteTixMain.rClient.GetReservationDetail(line.RecId);
            stay.ContractId = 7;
            stay.BuyHotelId = stay.HotelId;
            stay.BuyCheckinDate = stay.SaleCheckinDate = stay.CheckinDate;
            stay.BuyCheckOutDate = stay.SaleCheckOutDate = stay.CheckOutDate;
            stay.BuySaleDate = stay.SaleDate;
            stay.BuyAmount = 400;
            stay.InvoiceCalcControls = new List<InvoiceCalcControl> { new InvoiceCalcControl { ResDetailId = line.RecId, ServiceType = 1, BuySale = 0, RoundTrip = 0, PaymentType = 2, PrivatePrice = 0, IsSystem = true, CurrencyId = 1, Amount = 400 } };
            stay.State = State.Modified;
            BelteTixMain.rClient.UpdateReservationDetail(stay);
            return line;
        }

        /// <summary>Opens the special price from the list's focused stay and works on it; a failure in the
        /// work is thrown here, after the dialog closed.</summary>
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

        /// <summary>Focuses the stay's buy accommodation price line and gives it.</summary>
        static InvoiceCalcControl FocusBuy(Form form)
        {
            var prices = Field<GridView>(form, "gridView3");
            prices.FocusedRowHandle = Enumerable.Range(0, prices.RowCount).Single(i => prices.GetRow(i) is InvoiceCalcControl l && l.ServiceType == 1 && l.BuySale == 0 && l.RoundTrip == 0);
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
            TestSession.Start();
            Allow();
            var line = Stay();
            using (var list = ResDailyDetailListTests.ListStays(new DateTime(2031, 6, 1), new DateTime(2031, 6, 30)))
            {
                var shown = Open(list, form =>
                {
                    var buy = FocusBuy(form);
                    Assert.Equal(400, buy.Amount);
                    Assert.Equal("400", Field<GridView>(form, "gridView3").GetFocusedRowCellDisplayText("Amount")); // its amount cell
                    buy.PrivatePrice = 1;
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
            Assert.Equal(new DateTime(2031, 6, 5), nights.First().StayDate);
        }

        [Fact]
        public void A_buy_price_saved_with_a_ticked_packet_is_stored_night_by_night_less_its_percent_and_the_lines_show_the_packet()
        {
            TestSession.Start();
            Allow();
            var line = Stay();
            int packet = BelteTixMain.rClient.UpdatePacket(new Packet { HotelId = line.HotelId, BuySale = 0, Remark = "EB 10", PacketPercent = 10, SalesDateBegin = new DateTime(2031, 1, 1), SalesDateEnd = new DateTime(2031, 12, 31) }).RecId;
            using (var list = ResDailyDetailListTests.ListStays(new DateTime(2031, 6, 1), new DateTime(2031, 6, 30)))
            {
                // the buy line set by hand (400 for the stay) with its packet ticked, saved
                Open(list, form => { FocusBuy(form).PrivatePrice = 1; TickPacket(form); Save(form); });
                var painted = new List<string>();
                Open(list, form =>
                {
                    var view = Field<GridView>(form, "gridView3");
                    // the packet-priced line's packet ticked in its packet choice
                    FocusBuy(form);
                    TickPacket(form);
                    // after the screen's own handler: the text it gives the service type cell
                    view.CustomDrawCell += (s, e) => { if (e.Column.FieldName == "ServiceType") painted.Add(e.DisplayText); };
                    var grid = view.GridControl.Controls.OfType<DataGridView>().Single(); // the rows as the grid shows them
                    using (var bitmap = new System.Drawing.Bitmap(Math.Max(1, grid.Width), Math.Max(1, grid.Height)))
                        grid.DrawToBitmap(bitmap, new System.Drawing.Rectangle(0, 0, bitmap.Width, bitmap.Height));
                    Assert.Equal("EB 10,", grid.Rows[view.FocusedRowHandle].Cells["gridColumn3"].FormattedValue);
                    form.Close();
                });
                Assert.Contains("Konaklama", painted);
            }
            Assert.Equal(360, BelteTixMain.rClient.GetReservationDetail(line.RecId).BuyAmount);
            var nights = BelteTixMain.rClient.GetPriceDaily(line.RecId).Where(d => d.BuySale == 0).OrderBy(d => d.StayDate).ToList();
            Assert.Equal(new double?[] { 90, 90, 90, 90 }, nights.Select(d => d.Amount).ToArray());
            Assert.All(nights, d => Assert.Equal(packet, d.PacketId));
            Assert.Equal(new DateTime(2031, 6, 5), nights[0].StayDate);
        }

        [Fact]
        public void Without_the_right_to_special_prices_the_screen_does_not_open_and_the_price_stays()
        {
            TestSession.Start();
            BelteTixMain.bizimUser.UserFormRights.RemoveAll(r => r.FormName == "ResSpecialPrice");
            var line = Stay();
            using (var list = ResDailyDetailListTests.ListStays(new DateTime(2031, 6, 1), new DateTime(2031, 6, 30)))
                Assert.Equal(new[] { "Bu ekran için yetkiniz yok" }, Open(list, form => Assert.True(false, "opened without the right")));
            Assert.Equal(400, BelteTixMain.rClient.GetReservationDetail(line.RecId).BuyAmount);
        }

        [Fact]
        public void A_buy_price_entered_night_by_night_is_stored_with_each_nights_amount_and_their_average_on_the_line()
        {
            TestSession.Start();
            Allow();
            var line = Stay();
            using (var list = ResDailyDetailListTests.ListStays(new DateTime(2031, 6, 1), new DateTime(2031, 6, 30)))
            {
                Open(list, form =>
                {
                    var buy = FocusBuy(form);
                    buy.PrivatePrice = 1;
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
