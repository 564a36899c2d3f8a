/*
 * Drives the supplier price list screen and the supplier card it opens, checking what reaches the
 * service. Suppliers are created and edited through the card, whose save is refused for a reused
 * code or an empty title. Price rows are typed into the banded grid and checked when the focus
 * leaves the row. The checks cover overlapping validity dates, missing amounts, the passive
 * switch, a failed cancel and a declined change. `OpenTwoPrices` seeds two prices and shows the
 * list on a WindowsForms synchronization context. The caller gets that context back and must
 * restore it and dispose the list. Waits use `Pump` on the loaded price list or on the splash form
 * going away.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using BelteTix.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.BandedGrid;
using Xunit;
using static BelteTix.Tests.TestSession;

namespace BelteTix.Tests
{
    /// <summary>SupplierPriceList, the suppliers and their prices, with the supplier card (SupplierEdit) it opens.</summary>
    public class SupplierPriceListTests
    {
        /// <summary>
        /// Takes the most recently opened SupplierEdit among the open forms.
        /// </summary>
        static SupplierEdit OpenedCard() => Application.OpenForms.OfType<SupplierEdit>().Last();

        /// <summary>
        /// The authority is set only when one is given, so an edit without it keeps the card's
        /// stored value.
        /// </summary>
        static void Fill(SupplierEdit card, string code, string title, int? authority = null)
        {
            TestSession.Find<TextEdit>(card, "codeTextEdit").EditValue = code;
            TestSession.Find<TextEdit>(card, "titleTextEdit").EditValue = title;
            if (authority != null) TestSession.Find<LookUpEdit>(card, "authorityLookUpEdit").EditValue = authority;
        }

        [Fact]
        public void A_supplier_is_created_from_the_list_and_changed_on_its_card()
        {
            TestSession.Start();
            // Grants a "Suppliers" authority and reloads AuthorityList so the card's authority
            // lookup can offer it.
            int authority = TestSession.Grant("Suppliers");
            BelteTixMain.AuthorityList = BelteTixMain.rClient.GetAuthoritylist();
            using (var list = new SupplierPriceList())
            {
                list.Show();
                // The first bar button of the list opens a new supplier card.
                Field<DevExpress.XtraBars.BarButtonItem>(list, "barButtonItem1").PerformClick();
                var card = OpenedCard();
                Fill(card, "ATL", "Atlas Turizm", authority);
                Assert.Empty(Dialogs.Answer(DialogResult.OK, () => TestSession.Find<SimpleButton>(card, "saveButton").PerformClick()));
                // A second client on the same service URL (another user's program) reads what the screen saved.
                var stored = new BelteTix.WebApiClient.RestClient(BelteTixMain.rClient.ServiceUrl).GetSupplierlist().Single();
                Assert.Equal("Atlas Turizm", stored.Title1);
                Assert.Equal(authority, stored.Authority);
                // Saving also updates the program's `supplierList` with code "ATL".
                Assert.Contains(BelteTixMain.supplierList, s => s.SuplierCode == "ATL");

                card = new SupplierEdit();
                // The stored supplier is reopened by its RecId with `islemTipi.Duzeltme`.
                card.Show(islemTipi.Duzeltme, stored.RecId);
                Fill(card, "ATL", "Atlas Tur");
                Assert.Empty(Dialogs.Answer(DialogResult.OK, () => TestSession.Find<SimpleButton>(card, "saveButton").PerformClick()));
                // The edit changes the one stored supplier rather than adding another.
                Assert.Equal("Atlas Tur", BelteTixMain.rClient.GetSupplierlist().Single().Title1);
            }
        }

        [Fact]
        public void A_supplier_card_refuses_an_empty_title_and_a_code_used_twice()
        {
            TestSession.Start();
            TourData.Supplier("ATL", "Atlas");
            var card = new SupplierEdit();
            // A new card is opened with RecId 0.
            card.Show(islemTipi.Yeni, 0);
            // The first save reuses the seeded code "ATL". The second uses a new code with an
            // empty title.
            var refused = Dialogs.Answer(DialogResult.OK, () => { Fill(card, "ATL", "Other"); TestSession.Find<SimpleButton>(card, "saveButton").PerformClick(); });
            refused.AddRange(Dialogs.Answer(DialogResult.OK, () => { Fill(card, "NEW", ""); TestSession.Find<SimpleButton>(card, "saveButton").PerformClick(); }));
            // Each save gives one message, and only the seeded supplier is stored.
            Assert.Equal(2, refused.Count);
            Assert.Single(BelteTixMain.rClient.GetSupplierlist());
            card.Close();
        }
        [Fact]
        public void A_price_entered_for_the_focused_supplier_is_stored_on_leaving_its_row_and_one_over_a_stored_range_or_without_an_amount_is_not()
        {
            TestSession.Start();
            TestSession.Grant("Suppliers");
            BelteTixMain.AuthorityList = BelteTixMain.rClient.GetAuthoritylist();
            var rc = BelteTixMain.rClient;
            var supplier = TourData.Supplier("BUS", "Otobüs");
            var service = StoreSeed.Row(new Service { ServiceCode = "TR", ServiceName = "Transfer" });
            // The screen's service list holds the one seeded service.
            BelteTixMain.ServiceList = new List<Service> { service };
            var eur = TourData.Euro();
            var hotel = ReportData.Hotel("Sea Hotel");
            DateTime Day(int month, int day) => new DateTime(2031, month, day);
            // The stored price is valid from 1 January to 31 March 2031, with an adult price of 20
            // and the hotel set.
            rc.UpdateSupplierPrice(new SupplierPrice { SupplierId = supplier.RecId, ServiceId = service.RecId, CurrencyType = eur.RecId, OtelId = hotel.RecId, AdultPrice = 20,
                ValidDateBegin = Day(1, 1), ValidDateEnd = Day(3, 31), SaleDateBegin = Day(1, 1), SaleDateEnd = Day(12, 31), State = State.Added });
            var testContext = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            try
            {
                using (var list = new SupplierPriceList())
                {
                    list.Show();
                    // Waits until the screen has loaded the one stored price.
                    Pump(() => Field<List<SupplierPrice>>(list, "SupplierPricelist")?.Count == 1);
                    var view = Field<BandedGridView>(list, "bandedGridView1");
                    // the stored price's service and hotel by name, its currency by code
                    Assert.Equal(new[] { "Transfer", "Sea Hotel", "EUR" }, new[] { "ServiceId", "OtelId", "CurrencyType" }.Select(c => view.GetRowCellDisplayText(0, c)));
                    List<string> Enter(DateTime from, DateTime to, int adult)
                    {
                        // Focuses the new item row and starts a new row in it.
                        view.FocusedRowHandle = GridControl.NewItemRowHandle;
                        view.AddNewRow();
                        // Fills service, currency, adult price, validity dates and a sale period
                        // covering all of 2031.
                        foreach (var (column, value) in new (string, object)[] { ("colServiceId", service.RecId), ("colCurrencyType", eur.RecId), ("colAdultPrice1", adult),
                            ("colValidDateBegin", from), ("colValidDateEnd", to), ("colSaleDateBegin", Day(1, 1)), ("colSaleDateEnd", Day(12, 31)) })
                            view.SetRowCellValue(view.FocusedRowHandle, Field<GridColumn>(list, column), value);
                        // Moving the focus to row 0 leaves the new row, which runs its check. The
                        // messages shown are returned.
                        return Dialogs.Answer(DialogResult.OK, () => view.FocusedRowHandle = 0);
                    }

                    // 1 April to 30 June does not meet the stored 1 January to 31 March, so it is
                    // stored with no message.
                    Assert.Empty(Enter(Day(4, 1), Day(6, 30), 30));
                    Pump(() => rc.GetSupplierPricelistBySupplier(supplier.RecId, 0).Count == 2);
                    // the screen lists the supplier's stored prices again (each with its record number, which its overlap check reads),
                    // as a user sees them before typing the next one
                    Pump(() => Field<List<SupplierPrice>>(list, "SupplierPricelist").All(p => p.RecId > 0) && !BelteTixMain.Splash.IsSplashFormVisible);
                    Assert.Equal(new[] { 20, 30 }, rc.GetSupplierPricelistBySupplier(supplier.RecId, 0).Select(p => p.AdultPrice).OrderBy(a => a));

                    // a price over a stored one with no board or product, refused on leaving its row; the user drops the row
                    Assert.Contains(Enter(Day(2, 1), Day(5, 31), 40), m => m.Contains("Girilen Tarih Aralığında Esnaf Fiyat Kaydı Mevcuttur"));
                    // Deleting the refused row shows no message.
                    Assert.Empty(Dialogs.Answer(DialogResult.OK, () => view.DeleteRow(view.FocusedRowHandle)));
                    // An adult price of 0 is refused for lacking an amount.
                    Assert.Contains(Enter(Day(7, 1), Day(9, 30), 0), m => m.Contains("Fiyat Giriniz"));
                    // Neither refused row reached the service, which still holds the prices of 20
                    // and 30.
                    Assert.Equal(2, rc.GetSupplierPricelistBySupplier(supplier.RecId, 0).Count);
                }
            }
            finally { SynchronizationContext.SetSynchronizationContext(testContext); }
        }

        [Fact]
        public void A_price_switched_passive_takes_its_own_record_id_and_is_not_asked_for_again()
        {
            var (list, view, testContext) = OpenTwoPrices();
            try
            {
                var first = (SupplierPrice)view.GetRow(0);
                var second = (SupplierPrice)view.GetRow(1);
                var ids = (first.RecId, second.RecId);
                view.FocusedRowHandle = 1;
                // The second button, confirmed with Yes, switches the focused second price to
                // passive.
                Dialogs.Answer(DialogResult.Yes, () => Field<SimpleButton>(list, "simpleButton2").PerformClick());
                Pump(() => !BelteTixMain.Splash.IsSplashFormVisible);
                // Both rows keep the record numbers they had, so the first price's RecId does not
                // pass to the second.
                Assert.Equal(ids, (first.RecId, second.RecId));
                // Leaving the row afterwards raises no question, so the switch is not treated as a
                // pending change.
                Assert.Empty(Dialogs.Answer(DialogResult.No, () => view.FocusedRowHandle = 0));
                Assert.True(BelteTixMain.rClient.GetSupplierPrice(second.RecId).Passive);
            }
            finally { list.Dispose(); SynchronizationContext.SetSynchronizationContext(testContext); }
        }

        [Fact]
        public void A_price_whose_cancel_the_service_refuses_and_whose_change_is_declined_on_leaving_its_row_stays_in_the_list()
        {
            var (list, view, testContext) = OpenTwoPrices();
            try
            {
                var first = (SupplierPrice)view.GetRow(0);
                // another user has removed the record, so the service refuses the cancel
                new BelteTix.WebApiClient.RestClient(BelteTixMain.rClient.ServiceUrl).UpdateSupplierPrice(new SupplierPrice { RecId = first.RecId, State = State.Deleted });
                Assert.Contains(Dialogs.Answer(DialogResult.Yes, () => { Field<SimpleButton>(list, "simpleButton1").PerformClick(); Pump(() => !BelteTixMain.Splash.IsSplashFormVisible); }), m => m.Contains("Kayıt bulunamadı"));
                // leaving the row asks for its change; a No puts back the row as it was when it was focused
                Assert.Contains(Dialogs.Answer(DialogResult.No, () => view.FocusedRowHandle = 1), m => m.Contains("Değiştirmeyi Onaylıyor"));
                var row = Field<List<SupplierPrice>>(list, "SupplierPricelist")[0];
                // Row 0 still holds its own RecId and adult price 20.
                Assert.Equal((first.RecId, 20), (row?.RecId, row?.AdultPrice));
            }
            finally { list.Dispose(); SynchronizationContext.SetSynchronizationContext(testContext); }
        }

        [Fact]
        public void A_price_changed_over_the_days_of_another_that_it_sells_in_other_days_or_to_an_operator_group_is_stored()
        {
            var (list, view, testContext) = OpenTwoPrices(() => BelteTixMain.rClient.UpdateFormGroup(new FormGroup { FormName = "Operatör", GroupCode = "ALM", GroupName = "Almanya" }));
            try
            {
                var second = (SupplierPrice)view.GetRow(1);
                // Edits a cell through its editor, as typing would, so the grid's edit handling
                // runs.
                void Type(string column, object value) { view.FocusedColumn = Field<GridColumn>(list, column); view.ShowEditor(); view.EditingValue = value; view.CloseEditor(); }
                // Leaves the row with every question answered Yes, waits out the splash form, and
                // refocuses row 1 for the next edit.
                List<string> Leave() { var shown = Dialogs.Answer(DialogResult.Yes, () => view.FocusedRowHandle = 0); Pump(() => !BelteTixMain.Splash.IsSplashFormVisible); view.FocusedRowHandle = 1; return shown; }
                view.FocusedRowHandle = 1;
                // over the first price's days, sold a year earlier
                Type("colValidDateBegin", new DateTime(2031, 2, 1));
                Type("colSaleDateBegin", new DateTime(2030, 1, 1));
                Type("colSaleDateEnd", new DateTime(2030, 12, 31));
                // Only the change confirmation appears. Days 1 February onward overlap the first
                // price (1 January to 28 March), but the sale period of 2030 does not meet it.
                Assert.Equal(new[] { "Kaydı Değiştirmeyi Onaylıyor Musunuz?" }, Leave());
                // sold in the first price's days again, to an operator group
                Type("colSaleDateBegin", new DateTime(2031, 1, 1));
                Type("colSaleDateEnd", new DateTime(2031, 12, 31));
                // Same days and sale period as the first price, but tied to the "Almanya" operator
                // group.
                GridUser.Pick(view, "colOperatorGroupId", "Almanya");
                Assert.Equal(new[] { "Kaydı Değiştirmeyi Onaylıyor Musunuz?" }, Leave());
                var stored = BelteTixMain.rClient.GetSupplierPrice(second.RecId);
                // Both changes are stored: the new validity start, the 2031 sale start, and an
                // operator group.
                Assert.Equal((new DateTime(2031, 2, 1), new DateTime(2031, 1, 1), true), (stored.ValidDateBegin, stored.SaleDateBegin, stored.OperatorGroupId > 0));
            }
            finally { list.Dispose(); SynchronizationContext.SetSynchronizationContext(testContext); }
        }

        /// <summary>Opens the price list on two prices of one supplier (and what `before` stores), on the window's synchronization context.</summary>
        static (SupplierPriceList, BandedGridView, SynchronizationContext) OpenTwoPrices(Action before = null)
        {
            TestSession.Start();
            TestSession.Grant("Suppliers");
            BelteTixMain.AuthorityList = BelteTixMain.rClient.GetAuthoritylist();
            var rc = BelteTixMain.rClient;
            var supplier = TourData.Supplier("BUS", "Otobüs");
            var service = StoreSeed.Row(new Service { ServiceCode = "TR", ServiceName = "Transfer" });
            BelteTixMain.ServiceList = new List<Service> { service };
            var eur = TourData.Euro();
            // Prices of 20 and 30, valid 1 January to 28 March and 1 April to 28 June 2031 (month
            // + 2 gives 3 and 6).
            foreach (var (month, adult) in new[] { (1, 20), (4, 30) })
                rc.UpdateSupplierPrice(new SupplierPrice { SupplierId = supplier.RecId, ServiceId = service.RecId, CurrencyType = eur.RecId, AdultPrice = adult,
                    ValidDateBegin = new DateTime(2031, month, 1), ValidDateEnd = new DateTime(2031, month + 2, 28), SaleDateBegin = new DateTime(2031, 1, 1), SaleDateEnd = new DateTime(2031, 12, 31), State = State.Added });
            var testContext = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            // `before` runs after the context switch and before the list is built, so whatever it
            // stores is there when the screen loads.
            before?.Invoke();
            var list = new SupplierPriceList();
            list.Show();
            // Waits until both seeded prices are loaded.
            Pump(() => Field<List<SupplierPrice>>(list, "SupplierPricelist")?.Count == 2);
            return (list, Field<BandedGridView>(list, "bandedGridView1"), testContext);
        }

        [Fact]
        public void The_bar_docks_without_a_bar_take_no_room_from_the_list()
        {
            TestSession.Start();
            using (var list = new SupplierPriceList())
            {
                list.Show();
                // its left, right and bottom docks hold no bar: hidden, the list reaches the screen's edges
                var empty = list.Controls.OfType<DevExpress.XtraBars.BarDockControl>().Where(d => d.Dock != DockStyle.Top).ToList();
                // Three docks other than the top one exist, and each is hidden.
                Assert.Equal(3, empty.Count);
                Assert.All(empty, d => Assert.False(d.Visible));
                var suppliers = Field<Control>(list, "dockPanel2");
                var prices = Field<Control>(list, "layoutControl1");
                // The supplier panel starts at the left edge, and the price layout reaches the
                // right and bottom edges of the client area.
                Assert.Equal((0, list.ClientSize.Width, list.ClientSize.Height), (suppliers.Left, prices.Right, prices.Bottom));
            }
        }
    }
}
