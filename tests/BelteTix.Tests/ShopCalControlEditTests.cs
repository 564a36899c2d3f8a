/*
 * Exercises the shop account screen against the service. Seed stores a shop, a euro currency, a
 * product, a tour date on Day and a ticket whose two guests visit the shop that day. Open grants
 * the shop right and shows the screen, and List fills the shop and both tour dates, clicks List
 * and returns the message boxes. Tests then pick rows with Pick, click bar items by field name and
 * read back what was saved through Stored and GetShopCommissionSummary, or what the pivot grids
 * total through Totals. The calls must run in the order Start, Seed, Open and List before any row
 * is picked, because the grid is empty until List fills it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BelteTix.Data;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPivotGrid;
using Xunit;
using static BelteTix.Tests.TestSession;

namespace BelteTix.Tests
{
    /// <summary>ShopCalControlEdit, the shop account control (MainForm's item): it lists the customers of the tickets'
    /// shop visits of a shop and tour days, marks who entered the shop, saves the visit's foot-traffic amount and the
    /// customers' purchases, and calculates the shop commissions, which its commission totals show.</summary>
    public class ShopCalControlEditTests
    {
        /// <summary>
        /// Four days after today, so the tour date is later than the ticket's sales date, which is
        /// Day minus one day.
        /// </summary>
        internal static readonly DateTime Day = DateTime.Today.AddDays(4);

        /// <summary>
        /// Carries the seeded records that the tests later look up or compare against.
        /// </summary>
        internal class Seeded
        {
            public Shop Shop;
            public Currency Eur;
            public Product Jacket;
        }

        /// <summary>A shop, a currency, a product, a tour on Day and a ticket of two guests (Jane and John) visiting the
        /// shop that day, with BelteTixMain's lists loaded as MainForm_Load loads them.</summary>
        internal static Seeded Seed()
        {
            var d = new Seeded();
            d.Shop = TourData.Shop("LTH", "Leather Center");
            d.Eur = TourData.Euro();
            d.Jacket = new Product { Code = "JCK", Remark = "Jacket" };
            // The service's RecId is copied back so product lines and lookups can refer to the
            // jacket.
            d.Jacket.RecId = BelteTixMain.rClient.UpdateProduct(d.Jacket).RecId;
            var date = TourData.Date(TourData.Tour(), Day);
            var ticket = new Ticket
            {
                TourDate = date.RecId, Adult = 2, TicketNo = 101, Serial = "A", SalesDate = Day.AddDays(-1), Currency = d.Eur.RecId, State = State.Added,
                TicketCustomers = new List<TicketCustomer> { new TicketCustomer { Customer1 = ReportData.Guest("JANE", "DOE") }, new TicketCustomer { Customer1 = ReportData.Guest("JOHN", "DOE") } },
                TicketShops = new List<TicketShop> { new TicketShop { ShopId = d.Shop.RecId, ShopDate = Day, ShopTime = Day.AddHours(15) } },
            };
            // The ticket has two adults, matching its two guests, and one visit to the shop on Day
            // at 15:00. That visit is what the screen lists.
            BelteTixMain.rClient.UpdateTicket(ticket, false, false, false, false, false);
            // ProductList is reloaded so the new jacket appears in the product lookups of the
            // add-product window.
            BelteTixMain.ProductList = BelteTixMain.rClient.GetProductlist();
            return d;
        }

        /// <summary>The screen as MainForm's item opens it, for a user with the shop entry right.</summary>
        static ShopCalControlEdit Open()
        {
            // The right is granted before the screen is built. The assert after Show checks that
            // the screen stayed open.
            TestSession.Grant("TourShopCustomers");
            var f = new ShopCalControlEdit();
            f.Show();
            Assert.False(f.IsDisposed);
            return f;
        }

        /// <summary>Fills the shop and the tour days and clicks List; the message boxes it shows.</summary>
        static List<string> List(ShopCalControlEdit f, int? shopId, DateTime? day)
        {
            // Both tour-date edits get the same day, so a list covers a single day. Passing null
            // for the shop or the day exercises the screen's validation messages.
            Field<SearchLookUpEdit>(f, "ShoplookUpEdit3").EditValue = shopId;
            Field<DateEdit>(f, "dateEdit3").EditValue = day;
            Field<DateEdit>(f, "TourEnddateEdit4").EditValue = day;
            // Every message box is answered with OK and its text is returned. An empty list means
            // the listing raised no message.
            return Dialogs.Answer(DialogResult.OK, () => TestSession.Find<SimpleButton>(f, "simpleButton1").PerformClick());
        }

        /// <summary>Focuses and selects the guest's (first) row, as a click on it does.</summary>
        static int Pick(BandedGridView view, string firstName)
        {
            // First throws if no listed row has the guest's first name. Otherwise the lowest row
            // handle with that name is used.
            int h = Enumerable.Range(0, view.RowCount).First(i => ((ShopCalcControl)view.GetRow(i)).FirstName == firstName);
            // Clearing the selection first leaves exactly one selected row. The bar items act on
            // that row.
            view.ClearSelection();
            view.FocusedRowHandle = h;
            view.SelectRow(h);
            return h;
        }

        /// <summary>Lists the seeded shop's day and marks Jane as in the shop (barButtonItem17); her row's handle.</summary>
        static int JaneInShop(ShopCalControlEdit f, Seeded d)
        {
            List(f, d.Shop.RecId, Day);
            int h = Pick(Field<BandedGridView>(f, "bandedGridView1"), "JANE");
            // barButtonItem17 marks the selected guest as in the shop.
            Click(f, "barButtonItem17");
            return h;
        }

        /// <summary>
        /// Reads the saved visit of the row's guest. RecId.Value throws if the row has no saved
        /// visit, and the result is null once the visit is cancelled.
        /// </summary>
        static TicketShopCustomer Stored(ShopCalcControl row) => BelteTixMain.rClient.GetTicketShopCustomer(row.TicketCustomerId, row.RecId.Value);

        static void Click(ShopCalControlEdit f, string item) => Field<BarButtonItem>(f, item).PerformClick();

        /// <summary>The rows the pivot totals (its data source's rows), as field name → value.</summary>
        static List<Dictionary<string, object>> Totals(PivotGridControl pivot)
            => ((IEnumerable)pivot.DataSource).Cast<object>().Select(r => r.GetType().GetProperties().ToDictionary(p => p.Name, p => p.GetValue(r))).ToList();

        [Fact]
        public void A_guest_entering_the_shop_is_marked_and_the_visits_amount_saved()
        {
            TestSession.Start();
            var d = Seed();
            using (var f = Open())
            {
                // The first list raises no message and shows both guests, checked here in name
                // order.
                Assert.Empty(List(f, d.Shop.RecId, Day));
                var view = Field<BandedGridView>(f, "bandedGridView1");
                Assert.Equal(new[] { "JANE", "JOHN" }, Enumerable.Range(0, view.RowCount).Select(i => ((ShopCalcControl)view.GetRow(i)).FirstName).OrderBy(n => n));

                // The ticket search focuses the ticket's first row.
                Pick(view, "JOHN");
                // barButtonItem13 opens the ticket search, which the callback fills with number
                // 101 and serial A. Afterwards JANE, the ticket's first row, is focused even
                // though JOHN was focused before.
                Dialogs.Answer(DialogResult.OK, () => Click(f, "barButtonItem13"), dialog =>
                {
                    TestSession.Find<TextEdit>(dialog, "searchTextEdit").Text = "101";
                    TestSession.Find<TextEdit>(dialog, "serialTextEdit").Text = "A";
                    TestSession.Find<SimpleButton>(dialog, "findButton").PerformClick();
                });
                Assert.Equal("JANE", ((ShopCalcControl)view.GetFocusedRow()).FirstName);

                int h = Pick(view, "JANE");
                Click(f, "barButtonItem17");
                var jane = (ShopCalcControl)view.GetRow(h);
                // Marking Jane stores InShop and ShopAdult as 1 for her visit and leaves John's
                // InShop at 0.
                Assert.Equal(1, Stored(jane).InShop);
                Assert.Equal(1, Stored(jane).ShopAdult);
                Assert.Equal(0, Stored((ShopCalcControl)view.GetRow(Pick(view, "JOHN"))).InShop);

                // Editing the amount asks one Yes/No question. Answered Yes, it stores 40 in the
                // ticket's currency, the seeded euro.
                var asked = Dialogs.Answer(DialogResult.Yes, () => view.SetRowCellValue(h, Field<GridColumn>(f, "colAmount"), 40d));
                // The save runs while the splash form is shown. Messages are pumped until the
                // splash closes so the reads below see the stored values.
                Pump(() => !BelteTixMain.Splash.IsSplashFormVisible);
                Assert.Single(asked);
                Assert.Equal(40, Stored(jane).Amount);
                Assert.Equal(d.Eur.RecId, Stored(jane).CurrencyId);
            }
        }

        [Fact]
        public void A_checked_guests_purchases_are_entered_and_their_commission_calculated()
        {
            TestSession.Start();
            var d = Seed();
            using (var f = Open())
            {
                int h = JaneInShop(f, d);
                var view = Field<BandedGridView>(f, "bandedGridView1");
                // barButtonItem10 sets Control to 1 on the selected visit.
                Click(f, "barButtonItem10");
                var jane = (ShopCalcControl)view.GetRow(h);
                Assert.Equal(1, Stored(jane).Control);

                // The guest's purchases, entered in the add-product window the row's menu opens.
                Click(f, "barButtonItem1");
                // barButtonItem1 opens the add-product window, and it must be the only one open.
                var add = Application.OpenForms.OfType<AddProduct>().Single();
                var lines = Field<GridView>(add, "gridView1");
                // addButton adds the first line, row 0, whose product and amount are then filled
                // in.
                TestSession.Find<SimpleButton>(add, "addButton").PerformClick();
                lines.SetRowCellValue(0, lines.Columns["ProductId"], d.Jacket.RecId);
                lines.SetRowCellValue(0, lines.Columns["Amount"], 300d);
                // Saving closes the window, stores one 300 purchase on Jane's visit and puts the
                // product and amount on her grid row.
                TestSession.Find<SimpleButton>(add, "saveButton").PerformClick();
                Assert.True(add.IsDisposed);
                Assert.Equal(300, Stored(jane).CustomerShoppings.Single().Amount);
                Assert.Contains(Enumerable.Range(0, view.RowCount).Select(i => (ShopCalcControl)view.GetRow(i)), r => r.FirstName == "JANE" && r.ProductId == d.Jacket.RecId && r.ProductAmount == 300);

                // The checked guests in the shop are calculated: their commission row is the purchases' turnover.
                Field<CheckEdit>(f, "ControlcheckEdit2").Checked = true;
                // With ControlcheckEdit2 checked, simpleButton2 calculates the checked guests in
                // the shop without a message. Jane's commission is her 300 turnover in EUR.
                Assert.Empty(Dialogs.Answer(DialogResult.OK, () => TestSession.Find<SimpleButton>(f, "simpleButton2").PerformClick()));
                var commission = BelteTixMain.rClient.GetShopCommissionSummary(new List<int?> { jane.TicketShopCustomerId }).Single();
                Assert.Equal(300, commission.Amount);
                Assert.Equal("EUR", commission.CurencyCode);

                // Listing again refreshes the pivots. pivotGridControl1 totals per shop and
                // currency, and pivotGridControl2 totals per product.
                List(f, d.Shop.RecId, Day);
                var total = Totals(Field<PivotGridControl>(f, "pivotGridControl1")).Single();
                Assert.Equal("Leather Center", total["Komisyon"]);
                Assert.Equal("EUR", total["Doviz"]);
                Assert.Equal(300, Convert.ToInt32(total["Tutar"]));
                var sold = Totals(Field<PivotGridControl>(f, "pivotGridControl2")).Single(r => (string)r["Urun"] == "Jacket");
                Assert.Equal(300, Convert.ToInt32(sold["Tutar"]));
            }
        }

        [Fact]
        public void The_first_list_shows_the_guests_with_an_operator_shop_group_that_has_no_members_yet()
        {
            TestSession.Start();
            var d = Seed();
            // Stores a group for the operator-shop form that has no members. The test asserts that
            // the first list still shows both guests.
            BelteTixMain.rClient.UpdateFormGroup(new FormGroup { FormName = "Operatör Mağaza", GroupName = "Yeni grup" });
            using (var f = Open())
            {
                Assert.Empty(List(f, d.Shop.RecId, Day));
                Assert.Equal(2, Field<BandedGridView>(f, "bandedGridView1").RowCount);
            }
        }

        [Fact]
        public void The_summary_shows_a_ticket_once_per_visit_with_its_pax()
        {
            TestSession.Start();
            var d = Seed();
            using (var f = Open())
            {
                // With checkEdit3 checked, the list shows one row per ticket visit instead of one
                // per guest. The row carries the ticket's 2 adults, which pivotGridControl3 totals
                // as Yet for the shop.
                Field<CheckEdit>(f, "checkEdit3").Checked = true;
                Assert.Empty(List(f, d.Shop.RecId, Day));
                var view = Field<BandedGridView>(f, "bandedGridView1");
                var row = (ShopCalcControl)view.GetRow(0);
                Assert.Equal(1, view.RowCount);
                Assert.Equal(2, row.Adult);
                var pax = Totals(Field<PivotGridControl>(f, "pivotGridControl3")).Single();
                Assert.Equal("Leather Center", pax["Magaza"]);
                Assert.Equal(2, Convert.ToInt32(pax["Yet"]));
            }
        }

        [Fact]
        public void The_summary_counts_the_teens_entered_in_the_shop_as_its_shop_teens()
        {
            TestSession.Start();
            var d = Seed();
            using (var f = Open())
            {
                int h = JaneInShop(f, d);
                // The value 1 is entered in Jane's shop-teen column, and her visit was already
                // marked. Listing again totals it in pivotGridControl3 as ShopCoc.
                Dialogs.Answer(DialogResult.OK, () => Field<BandedGridView>(f, "bandedGridView1").SetRowCellValue(h, Field<GridColumn>(f, "colShopTeen"), 1));
                Assert.Empty(List(f, d.Shop.RecId, Day));
                var pax = Totals(Field<PivotGridControl>(f, "pivotGridControl3")).Single();
                Assert.Equal(1, Convert.ToInt32(pax["ShopCoc"]));
            }
        }

        [Fact]
        public void The_lists_layout_is_saved_under_a_name_and_offered_again()
        {
            TestSession.Start();
            var d = Seed();
            string folder = Environment.CurrentDirectory;
            // The current directory is moved to the session folder for the test and restored in
            // finally, so any file the screen writes relative to it stays there.
            Environment.CurrentDirectory = TestSession.Folder;
            try
            {
                using (var f = Open())
                {
                    List(f, d.Shop.RecId, Day);
                    // colCode1 is hidden before saving, so the saved layout records it as hidden.
                    Field<GridColumn>(f, "colCode1").Visible = false;
                    // barButtonItem21 asks one Yes/No question, then takes a code and remark in a
                    // dialog. The layout is stored as a PivotReport under the current user and
                    // added to pivotReportBindingSource.
                    var asked = Dialogs.Answer(DialogResult.Yes, () => Click(f, "barButtonItem21"), dialog =>
                    {
                        TestSession.Find<TextEdit>(dialog, "codeTextEdit").Text = "KISA";
                        TestSession.Find<TextEdit>(dialog, "remarkTextEdit").Text = "Kodsuz liste";
                        TestSession.Find<SimpleButton>(dialog, "okButton").PerformClick();
                    });
                    Assert.Single(asked);
                    var saved = BelteTixMain.rClient.GetPivotReportList().Single();
                    Assert.Equal("KISA", saved.Code);
                    Assert.Equal(TestSession.AdminCode, saved.UserCode);
                    Assert.Contains("colCode1", saved.XmlData);
                    Assert.Contains(saved.RecId, ((IEnumerable<PivotReport>)Field<BindingSource>(f, "pivotReportBindingSource").DataSource).Select(r => r.RecId));

                    Field<GridColumn>(f, "colCode1").Visible = true;
                    // Choosing the saved layout in barEditItem2 applies it, which hides colCode1
                    // again.
                    Field<BarEditItem>(f, "barEditItem2").EditValue = saved.RecId;
                    Assert.False(Field<GridColumn>(f, "colCode1").Visible);
                }
            }
            finally { Environment.CurrentDirectory = folder; }
        }

        [Fact]
        public void A_list_needs_a_shop_and_the_tour_days()
        {
            TestSession.Start();
            var d = Seed();
            using (var f = Open())
            {
                var view = Field<BandedGridView>(f, "bandedGridView1");
                // A list needs a shop and a tour date, and each missing one gets its own message
                // with the grid left empty. The day after Day has no visits, so that list raises
                // no message and shows no rows.
                Assert.Equal(new[] { "Mağaza ya da Mağaza Grubu seçiniz!" }, List(f, null, Day));
                Assert.Equal(new[] { "Tur Tarihi Giriniz" }, List(f, d.Shop.RecId, null));
                Assert.Equal(0, view.RowCount);
                Assert.Empty(List(f, d.Shop.RecId, Day.AddDays(1)));
                Assert.Equal(0, view.RowCount);
            }
        }

        [Fact]
        public void Cancelling_a_calculated_visit_asks_again_and_removes_its_commission()
        {
            TestSession.Start();
            var d = Seed();
            using (var f = Open())
            {
                int h = JaneInShop(f, d);
                var view = Field<BandedGridView>(f, "bandedGridView1");
                // Saving an amount stores Jane's visit before the calculation that follows.
                Dialogs.Answer(DialogResult.Yes, () => view.SetRowCellValue(h, Field<GridColumn>(f, "colAmount"), 40d));
                Pump(() => !BelteTixMain.Splash.IsSplashFormVisible);
                var jane = (ShopCalcControl)view.GetRow(h);
                // simpleButton2 calculates Jane's visit, giving her one commission row.
                Dialogs.Answer(DialogResult.OK, () => TestSession.Find<SimpleButton>(f, "simpleButton2").PerformClick());
                Assert.Single(BelteTixMain.rClient.GetShopCommissionSummary(new List<int?> { jane.TicketShopCustomerId }));

                // Declining the cancel keeps the visit.
                Pick(view, "JANE");
                // Answering No to the cancel question stops after that single question, and the
                // visit stays stored.
                var asked = Dialogs.Answer(DialogResult.No, () => Click(f, "barButtonItem7"));
                Assert.Single(asked);
                Assert.NotNull(Stored(jane));

                Pick(view, "JANE");
                // Answered Yes, a second question mentioning Komisyon follows. Jane's commission
                // and visit are both removed and her row leaves the grid.
                asked = Dialogs.Answer(DialogResult.Yes, () => Click(f, "barButtonItem7"));
                Assert.Equal(2, asked.Count);
                Assert.Contains("Komisyon", asked[1]);
                Assert.Empty(BelteTixMain.rClient.GetShopCommissionSummary(new List<int?> { jane.TicketShopCustomerId }));
                Assert.Null(Stored(jane));
                Assert.DoesNotContain(Enumerable.Range(0, view.RowCount).Select(i => (ShopCalcControl)view.GetRow(i)), r => r.FirstName == "JANE");
            }
        }

        [Fact]
        public void A_right_click_on_another_guests_row_makes_the_cancel_act_on_that_guest()
        {
            TestSession.Start();
            var d = Seed();
            using (var f = Open())
            {
                List(f, d.Shop.RecId, Day);
                var view = Field<BandedGridView>(f, "bandedGridView1");
                var jane = (ShopCalcControl)view.GetRow(Pick(view, "JANE"));
                int h = Enumerable.Range(0, view.RowCount).First(i => ((ShopCalcControl)view.GetRow(i)).FirstName == "JOHN");
                var john = (ShopCalcControl)view.GetRow(h);
                // the suite raises the view's MouseDown before a right click moves the focus
                var table = Field<DevExpress.XtraGrid.GridControl>(f, "gridControl1").Controls.OfType<DataGridView>().First();
                var cell = table.GetCellDisplayRectangle(0, h, true);
                // The point lies 5 pixels inside John's first cell at half its height. It is given
                // in the grid's coordinates by adding the table's position.
                var at = new MouseEventArgs(MouseButtons.Right, 1, table.Left + cell.Left + 5, table.Top + cell.Top + cell.Height / 2, 0);
                // The private handler is called through reflection with a right click on John's
                // row. Afterwards John's row is the only one selected, although Jane was picked
                // before.
                typeof(ShopCalControlEdit).GetMethod("bandedGridView1_MouseDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(f, new object[] { view, at });
                Assert.Equal(new[] { h }, view.GetSelectedRows());

                // The cancel then removes John's visit and leaves Jane's.
                Dialogs.Answer(DialogResult.Yes, () => Click(f, "barButtonItem7"));
                Assert.Null(Stored(john));
                Assert.NotNull(Stored(jane));
            }
        }
    }
}
