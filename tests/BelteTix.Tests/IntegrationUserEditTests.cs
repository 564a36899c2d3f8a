/*
 * Exercises the integration user card through its own controls. Seed stores two operators and a
 * shop and loads them into BelteTixMain's lists. Save opens the card in new or edit mode, lets the
 * test fill it, clicks save and returns the message boxes shown, and the tests then read the
 * stored user back through rClient. Tick checks or unchecks one permission row found by record id.
 * The first test also reopens the saved user and reads the open list screen; the second replaces
 * operator permissions and shows that the selected-shops option needs a shop.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BelteTix.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;

namespace BelteTix.Tests
{
    /// <summary>IntegrationUserEdit, the card of an integration user (an outside system reading the company's
    /// products): its fields, the operators, shops, hotels and tours it may see and its service addresses,
    /// opened from the integration users list as that list opens it.</summary>
    public class IntegrationUserEditTests
    {
        /// <summary>
        /// The operator list is reloaded after the inserts so the card's operator grid shows OP1
        /// and OP2. Tests address the returned lists by index.
        /// </summary>
        static (List<Operator> ops, List<Shop> shops) Seed()
        {
            TestSession.Start();
            foreach (var code in new[] { "OP1", "OP2" })
                BelteTixMain.rClient.UpdateOperator(new Operator { OperatorCode = code, Code = code, Name = code, State = State.New });
            TourData.Shop("SH1", "Deri Dünyası");
            BelteTixMain.operatorList = BelteTixMain.rClient.GetOperatorlist();
            return (BelteTixMain.operatorList, BelteTixMain.ShopList);
        }

        /// <summary>Opens the card as the list's New/Edit does, lets <paramref name="fill"/> work it and clicks
        /// Kaydet, answering the confirmation Yes; returns the message boxes shown.</summary>
        static List<string> Save(islemTipi action, int recId, Action<IntegrationUserEdit> fill)
        {
            // An exception from fill or the save click is caught inside the dialog callback so the
            // card is still closed. It is rethrown afterwards, wrapped, so the test fails with the
            // original cause.
            Exception failed = null;
            var shown = Dialogs.Answer(DialogResult.Yes, () => new IntegrationUserEdit().Show(action, recId), d =>
            {
                var card = (IntegrationUserEdit)d;
                try
                {
                    fill(card);
                    TestSession.Field<DevExpress.XtraBars.BarButtonItem>(card, "barButtonItem1").PerformClick();
                }
                catch (Exception e) { failed = e; }
                // Saving may already have closed and disposed the card, so Close runs only on a
                // card that is still open.
                if (!card.IsDisposed) card.Close();
            });
            if (failed != null) throw new InvalidOperationException("the card failed", failed);
            return shown;
        }

        static void Tick(IntegrationUserEdit card, string grid, int recId, bool check)
        {
            var view = (GridView)TestSession.Find<GridControl>(card, grid).MainView;
            // Each row is cast to OperatorView, so this serves both the operator and the shop
            // grid. An id that is not listed throws instead of letting the test pass without
            // ticking anything.
            for (int h = 0; h < view.RowCount; h++)
                if (((OperatorView)view.GetRow(h)).RecId == recId) { view.SetRowCellValue(h, "Check", check); return; }
            throw new InvalidOperationException(recId + " is not listed in " + grid);
        }

        [Fact]
        public void A_new_user_is_saved_with_its_operators_and_service_address_and_the_list_shows_it()
        {
            var (ops, _) = Seed();
            var tui = ReportData.Operator("TUI");
            var list = new IntegrationUserList();
            list.Show();
            try
            {
                Save(islemTipi.Yeni, 0, card =>
                {
                    TestSession.Find<TextEdit>(card, "textEdit1").EditValue = "B2B1";
                    TestSession.Find<TextEdit>(card, "textEdit2").EditValue = "Acente Sitesi";
                    TestSession.Find<TextEdit>(card, "textEdit3").EditValue = "gizli";
                    // Only the second operator is ticked, so the stored user must carry exactly
                    // one operator permission, with that id.
                    Tick(card, "gridControl9", ops[1].RecId, true);
                    var services = (GridView)TestSession.Find<GridControl>(card, "gridControl2").MainView;
                    services.AddNewRow();
                    services.SetRowCellValue(services.FocusedRowHandle, "Name", "Fiyat");
                    services.SetRowCellValue(services.FocusedRowHandle, "Address", "http://127.0.0.1/price");
                    // The operator cell is set by picking the display text TUI. The stored
                    // OperatorId is then compared with tui.RecId.
                    GridUser.Pick(services, "colOperatorId", "TUI");
                    // UpdateCurrentRow posts the new service row so it is part of the card's data
                    // when save is clicked.
                    services.UpdateCurrentRow();
                });

                var user = Assert.Single(BelteTixMain.rClient.GetIntegrationUsers());
                Assert.Equal("B2B1", user.Code);
                Assert.Equal("Acente Sitesi", user.Name);
                Assert.True(user.IsActive);
                Assert.False(string.IsNullOrEmpty(user.UniqueId));
                Assert.Equal(ops[1].RecId, Assert.Single(user.IntegrationOperatorPermissions).OperatorId);
                Assert.Equal(("http://127.0.0.1/price", tui.RecId), (Assert.Single(user.IntegrationServiceConfigs).Address, user.IntegrationServiceConfigs[0].OperatorId.GetValueOrDefault()));
                string operatorShown = null;
                // Reopening in edit mode and reading the cell's display text shows that the stored
                // operator id is shown again as TUI.
                Save(islemTipi.Duzeltme, user.RecId, card => operatorShown = ((GridView)TestSession.Find<GridControl>(card, "gridControl2").MainView).GetRowCellDisplayText(0, "OperatorId"));
                Assert.Equal("TUI", operatorShown);
                // The list was opened before the user existed, so finding B2B1 in its first row
                // means saving refreshed the open list.
                var shown = (GridView)TestSession.Find<GridControl>(list, "gridControl1").MainView;
                Assert.Equal("B2B1", ((IntegrationUser)shown.GetRow(0)).Code);
            }
            finally { list.Close(); }
        }

        [Fact]
        public void Editing_moves_the_permissions_and_only_selected_shops_need_a_shop()
        {
            var (ops, shops) = Seed();
            Save(islemTipi.Yeni, 0, card =>
            {
                TestSession.Find<TextEdit>(card, "textEdit1").EditValue = "B2B1";
                Tick(card, "gridControl9", ops[0].RecId, true);
            });
            var id = BelteTixMain.rClient.GetIntegrationUsers().Single().RecId;

            // Ticking checkEdit7 with no shop ticked is refused with the shop message, which Save
            // returns among the boxes shown.
            var refused = Save(islemTipi.Duzeltme, id, card => TestSession.Find<CheckEdit>(card, "checkEdit7").Checked = true);
            Assert.Contains("Mağaza seçiniz!", refused);

            // In one save, OP1 is unticked, OP2 is ticked and the first shop is ticked. The result
            // has exactly one operator and one shop, so permissions are replaced, not added.
            Save(islemTipi.Duzeltme, id, card =>
            {
                Tick(card, "gridControl9", ops[0].RecId, false);
                Tick(card, "gridControl9", ops[1].RecId, true);
                TestSession.Find<CheckEdit>(card, "checkEdit7").Checked = true;
                Tick(card, "gridControl1", shops[0].RecId, true);
            });
            var user = BelteTixMain.rClient.GetIntegrationUser(id);
            Assert.Equal(ops[1].RecId, Assert.Single(user.IntegrationOperatorPermissions).OperatorId);
            Assert.Equal(shops[0].RecId, Assert.Single(user.IntegrationShopPermissions).ShopId);
        }
    }
}
