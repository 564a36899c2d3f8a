/*
 * Event handlers for a contract catalog form that shows catalog rows in gridView1, whose focused
 * row drives every other action. Switching to the second tab loads that row's reservation details
 * into gridControl4. A right-click menu item sends the row to the web API client and marks it
 * used. Double-clicks open the contract editor or a payment dialog. Grid layouts are restored on
 * load and saved on closing, keyed by the form's Name, and the radio captions are passed through
 * kelimeKontrol before the form is localized.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using System.Drawing.Drawing2D;
using BelteTix.WebApiClient;
using BelteTix.Framework;
using DevExpress.XtraEditors;
using BelteTix.Samo.Data;
using BelteTix.Data;

namespace BelteTix
{
    public partial class ContractCatalogList : Form
    {
        private void xtraTabControl1_SelectedPageChanging(object sender, DevExpress.XtraTab.TabPageChangingEventArgs e)
        {
            // Details are fetched only when moving to xtraTabPage2, so they reflect whichever
            // catalog row is focused at that moment. Changing the focused row while already on
            // that tab does not reload them.
            if (e.Page.Name == "xtraTabPage2")
            {
                ContractCatalogResponse level = gridView1.GetFocusedRow() as ContractCatalogResponse;
                if (level != null)
                {
                    // ContractId falls back to 0 when null, while BuySale must hold a value for
                    // the cast.
                    ReserDetailbindingSource.DataSource = BelteTixMain.rClient.GetReservationDetailbyContract(level.ContractId.GetValueOrDefault(), (int)level.BuySale.Value);
                    gridControl4.RefreshDataSource();
                }
            }
        }

        private void simpleButton5_Click(object sender, EventArgs e)
        {
            GetGroup("Otel", searchLookUpEdit1, OtelGrplookUpEdit1);
        }

        /// <summary>
        /// Fills the group lookup from the server for formName and resets the search lookup to 0.
        /// It then shows the group lookup above the search lookup with its popup already open.
        /// </summary>
        void GetGroup(string formName, DevExpress.XtraEditors.SearchLookUpEdit searchlook, DevExpress.XtraEditors.LookUpEdit grouplookup)
        {
            grouplookup.Properties.DataSource = BelteTixMain.rClient.GetFormGroupList(formName);
            searchlook.EditValue = 0;
            grouplookup.Visible = true;
            grouplookup.BringToFront();
            grouplookup.ShowPopup();


        }

        private void OtelGrplookUpEdit1_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // The Delete button clears the group choice and sends the lookup behind the search
            // lookup again, undoing what GetGroup showed.
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)
            {
                (sender as DevExpress.XtraEditors.LookUpEdit).EditValue = 0;
                (sender as DevExpress.XtraEditors.LookUpEdit).SendToBack();
            }
        }

        private void gridView1_MouseDown(object sender, MouseEventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.GridView view = sender as DevExpress.XtraGrid.Views.Grid.GridView;
            if (view == null) return;

            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo info = view.CalcHitInfo(new Point(e.X, e.Y));
            // The focused row is moved to the row under the cursor before the menu opens, so the
            // menu items act on the clicked row and not on the one focused earlier.
            if ((e.Button & MouseButtons.Right) != 0 && info.InRow)
            {
                view.FocusedRowHandle = info.RowHandle;
                popupMenu1.ShowPopup(System.Windows.Forms.Control.MousePosition);
            }
        }

        private void barButtonItem3_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            ContractCatalogResponse level = gridView1.GetFocusedRow() as ContractCatalogResponse;
            if (level != null)
            {

                // The wait form is closed before any message box appears, so it never stays on top
                // of the result.
                if (!BelteTixMain.Splash.IsSplashFormVisible)
                {
                    BelteTixMain.Splash.ShowWaitForm();
                }
                returnMessage rM = BelteTixMain.rClient.UpdateReservationDetailCatalogId(level) as returnMessage;
                if (BelteTixMain.Splash.IsSplashFormVisible)
                {
                    BelteTixMain.Splash.CloseWaitForm();
                }

                // An ErrorType of 0 is treated as success. The row is then marked used locally and
                // the grid is refreshed instead of reloading the list.
                if (rM.ErrorType == 0)
                {
                    level.IsUsed = 1;
                    gridControl1.RefreshDataSource();
                    XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "İşlem tamamlandı"));
                }
                else
                {
                    XtraMessageBox.Show(rM.Message);
                }
            }

        }

        private void gridView1_DoubleClick(object sender, EventArgs e)
        {
            ContractCatalogResponse level = gridView1.GetFocusedRow() as ContractCatalogResponse;
            if (level != null)
            {
                // A BuySale of 1 passes 1 as the editor's last argument. Any other value, for
                // example 2, passes 0.
                if (level.BuySale == 1)
                {
                    ContractEdit frm = new ContractEdit();
                    frm.CallerForm = this;
                    frm.Show(islemTipi.Duzeltme, level.ContractId.Value, 1);
                }
                else
                {
                    ContractEdit frm = new ContractEdit();
                    frm.CallerForm = this;
                    frm.Show(islemTipi.Duzeltme, level.ContractId.Value, 0);
                }
            }
        }

        private void gridView4_DoubleClick(object sender, EventArgs e)
        {
            ReservationDetailInfo level = gridView4.GetFocusedRow() as ReservationDetailInfo;
            if (level != null)
            {
                // Currency, BuySale and amount come from gridView1's focused catalog row, the row
                // whose details filled gridView4.
                ContractCatalogResponse level2 = gridView1.GetFocusedRow() as ContractCatalogResponse;
                CollectPaymentEdit dialog = new CollectPaymentEdit();
                dialog.CollectPaymentId = BelteTixMain.rClient.GetInvoiceCalcRecIdForCatalog(level.RecId, (int)level2.BuySale.Value); ;
                dialog.CurrencyId = level2.CurrencyId.Value;
                dialog.ColPay = (byte)level2.BuySale.Value;
                dialog.Lock = false;
                // CatalogAmount is passed as DvzRate and becomes 0 when it is null.
                dialog.DvzRate = (double)level2.CatalogAmount.GetValueOrDefault();
                dialog.Catalog = true;
                dialog.ShowDialog();
            }
        }

        private void ContractCatalogList_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Saving under the same form Name that ContractCatalogList_Load uses lets each grid
            // get its own layout back on the next open.
            BelteTixMain.saveGrid(this.Name, gridControl1);
            BelteTixMain.saveGrid(this.Name, gridControl4);
        }

        private void ContractCatalogList_Load(object sender, EventArgs e)
        {
            // Each radio caption is replaced by what kelimeKontrol returns for this form before
            // localize runs.
            for (int i = 0; i < radioGroup1.Properties.Items.Count; i++)
                radioGroup1.Properties.Items[i].Description = BelteTixMain.kelimeKontrol(this.Name, radioGroup1.Properties.Items[i].Description);

            for (int i = 0; i < rdBuySale.Properties.Items.Count; i++)
                rdBuySale.Properties.Items[i].Description = BelteTixMain.kelimeKontrol(this.Name, rdBuySale.Properties.Items[i].Description);

            this.localize(false, this.Name);
            BelteTixMain.loadGrid(this.Name, gridControl1);
            BelteTixMain.loadGrid(this.Name, gridControl4);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
