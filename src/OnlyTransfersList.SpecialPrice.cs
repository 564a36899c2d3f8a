/*
 * Handles the transfer list form's toolbar and grid events: it checks form rights before opening
 * the cross definition screen, removes handling fees from selected transfers through
 * BelteTixMain.rClient, opens guide dialogs and runs the special price edit. For special prices,
 * barButtonItem60_ItemClick loads the focused transfer into the oTransfer field and opens
 * OnlySpecialPrice with this form as owner. ApplySpecialPrice merges a list of invoice lines into
 * that same oTransfer and saves it, so it depends on oTransfer having been loaded first. The file
 * also copies the focused cell on Ctrl+C and passes combo item texts through
 * BelteTixMain.kelimeKontrol when the form is shown.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using BelteTix.Data;

namespace BelteTix.Transport.TransportForms
{
    public partial class OnlyTransfersList : DevExpress.XtraEditors.XtraForm
    {
        private void barButtonItem56_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Exactly one rights list decides. When UseGroupRight is null or 0, the user's own
            // UserFormRights are searched; otherwise the rights of UserGroup1 are. A matching
            // right needs a trimmed FormName of "CrossDefination" and Allowed equal to 1, with a
            // null Allowed counting as 0.
            if (BelteTixMain.bizimUser.UseGroupRight == null || BelteTixMain.bizimUser.UseGroupRight == 0)
            {
                if (BelteTixMain.bizimUser.UserFormRights.Where(cl => cl.FormName.Trim() == "CrossDefination" ? (cl.Allowed ?? 0) == 1 : false).Count() == 0)
                {
                    XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Bu ekran için yetkiniz yok"));
                    return;
                }
            }
            else
            {
                if (BelteTixMain.bizimUser.UserGroup1.UserGroupFormRights.Where(cl => cl.FormName.Trim() == "CrossDefination" ? (cl.Allowed ?? 0) == 1 : false).Count() == 0)
                {
                    XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Bu ekran için yetkiniz yok"));
                    return;
                }
            }
            CrossDefination form1 = new CrossDefination();
            // Owner and MdiParent both point at the open form registered as "MainForm", so the new
            // screen opens inside that window.
            form1.Owner = (MainForm)Application.OpenForms["MainForm"];
            form1.MdiParent = (MainForm)Application.OpenForms["MainForm"];
            form1.Show();
        }

        private void barButtonItem57_ItemClick(object sender, ItemClickEventArgs e)
        {
            DialogResult answer = XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Dikkat"), BelteTixMain.kelimeKontrol(Name, "HandingFee kaldırılacak.Devam Edilsin mi?"), MessageBoxButtons.YesNo);
            if (answer == DialogResult.No)
                return;

            // The wait form is shown only when it is not already visible, and it is closed after
            // every selected row has been processed.
            if (!BelteTixMain.Splash.IsSplashFormVisible)
            {
                BelteTixMain.Splash.ShowWaitForm();
            }
            string errorMessage = null;
            // Rows are handled one by one by handle, and GetRow returning null for a handle skips
            // it.
            foreach (int handle in gridView4.GetSelectedRows())
            {
                OnlyTransferInfo transfer = (OnlyTransferInfo)gridView4.GetRow(handle);
                if (transfer != null)
                {
                    // Locked transfers and transfers with no positive fee are left alone. The
                    // completion message is shown only when no call returned an error.
                    if (transfer.ResLock == false && (transfer.HandingFeePrice ?? 0) > 0)
                    {
                        BelteTix.Framework.returnMessage returnMessage = BelteTixMain.rClient.RemoveHandingFeeForTransfer(transfer.RecId);
                        if (returnMessage.ErrorType != 0)
                        {
                            // Only the last failing call's message is kept, because each failure
                            // overwrites the previous one, and the loop carries on with the
                            // remaining rows.
                            errorMessage = returnMessage.Message;
                        }
                    }
                }
            }
            if (BelteTixMain.Splash.IsSplashFormVisible)
            {
                BelteTixMain.Splash.CloseWaitForm();
            }
            if (errorMessage != null)
            {
                XtraMessageBox.Show(errorMessage);
                return;
            }
            XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "İşlem tamamlandı!"));
        }

        private void barButtonItem58_ItemClick(object sender, ItemClickEventArgs e)
        {
            GuideTransfer(0);
        }
        private void barButtonItem59_ItemClick(object sender, ItemClickEventArgs e)
        {
            GuideTransfer(1);
        }

        /// <param name="Direction">0 - Hepsi 1-Ayrı Guide</param>
        private void GuideTransfer(int Direction)
        {            
            OnlyTransferGuide form2 = new OnlyTransferGuide();
            form2.Direction = Direction;
            form2.ShowDialog();            
        }

        private void barButtonItem60_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Only the focused row is used; with no focused transfer the button does nothing.
            OnlyTransferInfo transfer = (OnlyTransferInfo)gridView4.GetFocusedRow();
            if (transfer != null)
            {
                // The full transfer is fetched by RecId and kept in oTransfer, which
                // ApplySpecialPrice edits and saves; the dialog receives that transfer's
                // InvoiceCalcControls and its RecId.
                oTransfer = BelteTixMain.rClient.GetOnlyTransferService1(transfer.RecId);
                OnlySpecialPrice OSP = new OnlySpecialPrice();
                OSP.Owner = this;
                OSP.Show(oTransfer.InvoiceCalcControls, transfer.RecId);
            }
        }

        /// <summary>
        /// Merges edited invoice lines into oTransfer by RecId, then marks the whole transfer
        /// Modified and sends it through UpdateOnlyTransfer, showing the returned message when
        /// ErrorType is not 0.
        /// </summary>
        internal void ApplySpecialPrice(List<InvoiceCalcControl> oInvoice)
        {

            foreach (InvoiceCalcControl item in oInvoice)
            {
                // An item not yet stored carries the temporary RecId (0 or less) Özel Fiyat gave it,
                // its own, so it matches only the line added under that id.
                int inv_index = oTransfer.InvoiceCalcControls.FindIndex(r => r.RecId == item.RecId);
                // For a matched line, Amount and Remark are copied, and CurrencyId is copied with
                // null stored as 0. Only already stored lines (RecId above 0) get a Modified or
                // Deleted state.
                if (inv_index > -1)
                {
                    oTransfer.InvoiceCalcControls[inv_index].Amount = item.Amount;
                    oTransfer.InvoiceCalcControls[inv_index].Remark = item.Remark;
                    oTransfer.InvoiceCalcControls[inv_index].CurrencyId = item.CurrencyId ?? 0;
                    if (oTransfer.InvoiceCalcControls[inv_index].RecId > 0)
                    {
                        oTransfer.InvoiceCalcControls[inv_index].State = BelteTix.Data.State.Modified;
                        // For example, a stored line whose item has RoundTrip 4 and a null
                        // PrivatePrice gives (null ?? 0) == 0, so it ends up Deleted instead of
                        // Modified.
                        if ((item.RoundTrip ?? 0) == 4 && (item.PrivatePrice ?? 0) == 0)
                        {
                            oTransfer.InvoiceCalcControls[inv_index].State = BelteTix.Data.State.Deleted;
                        }
                    }
                    // PrivatePrice is copied for every matched line, stored or not, after the
                    // state has been decided from the incoming item.
                    oTransfer.InvoiceCalcControls[inv_index].PrivatePrice = item.PrivatePrice;
                }
                else
                {
                    // An unmatched item is added only when its PrivatePrice is 1. Only an item
                    // with RecId 0 or less is marked Added; an unmatched item with a positive
                    // RecId is appended with whatever State it already carries.
                    if ((item.PrivatePrice ?? 0) == 1)
                    {
                        if (item.RecId <= 0)
                        {
                            item.State = BelteTix.Data.State.Added;
                        }
                        oTransfer.InvoiceCalcControls.Add(item);
                    }
                }
            }
            oTransfer.State = BelteTix.Data.State.Modified;
            BelteTix.Framework.returnMessage returnMessage = BelteTixMain.rClient.UpdateOnlyTransfer(oTransfer);
            if (returnMessage.ErrorType != 0)
            {
                XtraMessageBox.Show(returnMessage.Message);
            }
        }
        private string GetSelectedValues(GridView view)
        {
            // Despite the loop-free body, the result is just the display text of the focused cell
            // in the focused column, or an empty string when no rows are selected.
            if (view.SelectedRowsCount == 0) return "";
            string values = "";
            values = view.GetFocusedRowCellDisplayText(view.FocusedColumn.FieldName);
            return values;
        }

        private void gridView4_KeyDown(object sender, KeyEventArgs e)
        {
            GridView view = sender as GridView;
            // Ctrl+C is taken over only outside cell editing, so an open editor still copies its
            // own text; setting Handled keeps the keystroke from being processed further.
            if (e.Control && e.KeyCode == Keys.C && !view.IsEditing)
            {
                string values = GetSelectedValues(view);
                Clipboard.SetDataObject(values);
                e.Handled = true;
            }
        }
        private void OnlyTransfersList_Shown(object sender, EventArgs e)
        {
            // Each item's Description is replaced in place with the BelteTixMain.kelimeKontrol
            // result for this form's Name, before localize runs for the rest of the form.
            for (int i = 0; i < checkedComboBoxEdit2.Properties.Items.Count; i++)
            {
                checkedComboBoxEdit2.Properties.Items[i].Description = BelteTixMain.kelimeKontrol(Name, checkedComboBoxEdit2.Properties.Items[i].Description);
            }            
            this.localize(false, Name);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
