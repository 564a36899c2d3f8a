/*
 * Tests the reservation list's daily-price window. A stay is booked and its daily rows are
 * rewritten through the client store by Days. ListStays opens the list, searches a check-in range
 * and focuses the first stay so the menu items act on it. Each test clicks a menu item inside
 * Dialogs.Answer, reads the opened form's private fields through Field while it is open, closes
 * it, and then asserts on what was read and on what the store returns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BelteTix.Data;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;
using Xunit;
using static BelteTix.Tests.ResStopSaleListTests;

namespace BelteTix.Tests
{
    /// <summary>A stay's daily price lines as the reservation list's "daily details" opens them.</summary>
    public class ResDailyDetailListTests
    {
        /// <summary>Gives the stored stay its daily rows (buy and sale per night), as the special price stores them (named by the
        /// stay they are stored with): the second night bought with the packet and sold with a board difference.</summary>
        static void Days(ReservationDetail line, double buy, double sale, int packetId)
        {
            // The stored record is changed and sent back, not the given line. Only RecId and
            // CheckinDate are read from the argument, and a null CheckinDate makes .Value throw.
            var stay = BelteTixMain.rClient.GetReservationDetail(line.RecId);
            // The stay's daily rows are replaced by exactly four: two nights, each with a buy row
            // (side 0) and a sale row (side 1). With buy 80 and sale 100 the amounts run 80, 100,
            // 80, 100. Only the second night's buy row carries the packet, and only its sale row a
            // board cost.
            stay.ResDailyDetails = new List<ResDailyDetail>();
            for (int night = 0; night < 2; night++)
                foreach (var side in new[] { 0, 1 })
                    stay.ResDailyDetails.Add(new ResDailyDetail { BuySale = side, StayDate = line.CheckinDate.Value.AddDays(night), StayDay = night + 1, ContractId = 1, CurrencyId = 1, Amount = side == 0 ? buy : sale, State = State.New,
                        PacketId = night == 1 && side == 0 ? packetId : 0, BoardCostId = night == 1 && side == 1 ? 1 : 0 });
            // One sale-side accommodation total is stored beside them, worth both nights' sale: 2
            // × 100 = 200 in the first test.
            stay.InvoiceCalcControls = new List<InvoiceCalcControl> { new InvoiceCalcControl { ResDetailId = line.RecId, ServiceType = 1, BuySale = 1, Amount = 2 * sale } };
            stay.State = State.Modified;
            BelteTixMain.rClient.UpdateReservationDetail(stay);
        }

        /// <summary>The reservation list with the stays checking in between the dates listed on its stays tab (Konaklamalar,
        /// the first tab, where the stay's menu items act), the first one focused; in the main window given.</summary>
        internal static ReservationList ListStays(DateTime begin, DateTime end, Form main = null)
        {
            // With no main window given, MdiParent stays null and the list opens as a top-level
            // form. The caller disposes it through using.
            var list = new ReservationList { MdiParent = main };
            list.Show();
            // The stay menu items act on this tab's grid, so the test stops here if another tab is
            // selected.
            Assert.Equal("Konaklamalar", Field<XtraTabControl>(list, "xtraTabControl1").SelectedTabPage.Text);
            Field<DateEdit>(list, "dtHotelChckinBgn").EditValue = begin;
            Field<DateEdit>(list, "dtHotelChckinEnd").EditValue = end;
            // Any message the search raises is answered OK and returned; the assertion requires
            // none.
            Assert.Empty(Dialogs.Answer(DialogResult.OK, () => TestSession.Find<SimpleButton>(list, "simpleButton1").PerformClick()));
            // Handle 0 is the first stay the search lists, and the menu items clicked later act on
            // this focused row.
            Field<GridView>(list, "gridView4").FocusedRowHandle = 0;
            return list;
        }

        [Fact]
        public void The_daily_prices_of_a_listed_stay_show_with_their_side_and_the_margin()
        {
            TestSession.Start();
            TestSession.Grant("Reservations");
            var tui = ReportData.Operator("TUI");
            var line = ReservationListTests.Reserve(tui, ReportData.Hotel("Sun Beach"), "V1", new DateTime(2031, 6, 5), 2);
            int packet = BelteTixMain.rClient.UpdatePacket(new Packet { Remark = "Early Booking" }).RecId;
            Days(line, 80, 100, packet);
            using (var list = ListStays(new DateTime(2031, 6, 1), new DateTime(2031, 6, 30)))
            {

                // Both are filled inside the callback while the daily window is open, and read
                // after Answer returns.
                List<PriceListDetail> shown = null;
                string margin = null;
                Dialogs.Answer(DialogResult.OK, () => Field<BarButtonItem>(list, "barButtonItem29").PerformClick(), form =>
                {
                    shown = ((IEnumerable<PriceListDetail>)Field<BindingSource>(form, "bindingSource1").DataSource).ToList();
                    margin = Field<BarStaticItem>(form, "barStaticItem1").Caption;
                    form.Close();
                });

                Assert.Equal(4, shown.Count);
                // Buy rows, whose side text starts with Alış, sum to 2 × 80 = 160. Sale rows,
                // starting with Satış, sum to 2 × 100 = 200.
                Assert.Equal(160, shown.Where(p => p.BuySale.StartsWith("Alış")).Sum(p => p.Amount));
                Assert.Equal(200, shown.Where(p => p.BuySale.StartsWith("Satış")).Sum(p => p.Amount));
                // The caption gives sale less buy: 200 − 160 = 40.
                Assert.Equal("Satış - Alış :40", margin);
                // each night described: the contract's, the packet's, a board difference
                Assert.Equal(new[] { "(K) Kontrat", "(K) Kontrat", "(" + packet + ") Early Booking", "(P) Pansiyon Farkı " }, shown.Select(p => p.PacketRemark).ToArray());
            }
        }

        [Fact]
        public void The_stays_of_a_reservation_saved_on_its_card_keep_their_voucher_and_operator_and_their_daily_prices_open()
        {
            ResSpecialPriceTests.Stay();
            using (var list = ListStays(new DateTime(2031, 7, 1), new DateTime(2031, 7, 31)))
            {
                // the stay's reservation opened on its line card, and saved
                Dialogs.Answer(DialogResult.OK, () => Field<BarButtonItem>(list, "barButtonItem3").PerformClick(), form => form.Close());
                // The card is looked up among the open forms, and Single fails unless exactly one
                // is open.
                var card = Application.OpenForms.OfType<ReservationEdit>().Single();
                Dialogs.Answer(DialogResult.Yes, () => Field<BarButtonItem>(card, "barButtonItem1").PerformClick());
                card.Close();
                // After the card's save, the first row still shows the voucher and operator the
                // stay was booked with.
                Assert.Equal(new[] { "V1", "TUI" }, GridUser.Shown(Field<GridView>(list, "gridView4"), 0, "Voucher", "Operatör"));

                var opened = new List<Form>();
                // Every form the item opens is recorded and closed. Exactly one may open, it must
                // be the daily window, and no message may show.
                Assert.Empty(Dialogs.Answer(DialogResult.OK, () => Field<BarButtonItem>(list, "barButtonItem29").PerformClick(), form => { opened.Add(form); form.Close(); }));
                Assert.IsType<ResDailyDetailList>(Assert.Single(opened));
            }
        }

        [Fact]
        public void A_buy_price_changed_from_the_daily_prices_is_stored_and_its_nights_recalculated()
        {
            var line = ResSpecialPriceTests.Stay();
            using (var list = ListStays(new DateTime(2031, 7, 1), new DateTime(2031, 7, 31)))
            {
                // A failure inside the callback is kept, and the form is closed if still open, so
                // Answer returns and Assert.Null reports the failure.
                Exception failed = null;
                var shown = Dialogs.Answer(DialogResult.OK, () => Field<BarButtonItem>(list, "barButtonItem29").PerformClick(), form =>
                {
                    try
                    {
                        // The callback runs once per form opened: first the daily window, then the
                        // special price it hands over to.
                        if (form is ResDailyDetailList)
                        {
                            Field<BarButtonItem>(form, "barButtonItem4").PerformClick(); // the daily window closes, the special price opens
                            return;
                        }
                        var buy = ResSpecialPriceTests.Lines(form).Single(l => l.ServiceType == 1 && l.BuySale == 0 && l.RoundTrip == 0);
                        buy.PrivatePrice = 1;
                        buy.Amount = 800;
                        ResSpecialPriceTests.Save(form);
                    }
                    catch (Exception e) { failed = e; if (!form.IsDisposed) form.Close(); }
                });
                Assert.Null(failed);
                Assert.Empty(shown);

                // opened again, the daily prices show the nights the special price stored
                List<PriceListDetail> days = null;
                Dialogs.Answer(DialogResult.OK, () => Field<BarButtonItem>(list, "barButtonItem29").PerformClick(), form =>
                {
                    days = ((IEnumerable<PriceListDetail>)Field<BindingSource>(form, "bindingSource1").DataSource).ToList();
                    form.Close();
                });
                // Spread over four nights, the hand-set 800 gives 200 a buy night. The sale nights
                // stay at 145 each, 580 in all.
                Assert.Equal(new[] { "Alış Özel Fiyat 200", "Satış (K) Kontrat 145" }, days.Select(p => p.BuySale + " " + p.PacketRemark + " " + p.Amount).Distinct().ToArray());
                Assert.Equal(4, days.Count(p => p.BuySale == "Alış"));
            }
            // These are read from the store after the list is disposed.
            Assert.Equal(800, BelteTixMain.rClient.GetReservationDetail(line.RecId).BuyAmount);
            var nights = BelteTixMain.rClient.GetPriceDaily(line.RecId).Where(d => d.BuySale == 0).ToList();
            Assert.Equal(new double?[] { 200, 200, 200, 200 }, nights.Select(d => d.Amount).ToArray());
        }
    }
}
