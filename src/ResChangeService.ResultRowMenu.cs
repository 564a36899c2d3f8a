/*
 * Handles the form's popup menu, toolbar buttons, filter editors and closing for a reservation
 * grid shown in bandedGridView1. A right-click on a data row focuses that row and opens
 * popupMenu1. The menu items then read the focused row as an InvoiceCalcRow to open contract or
 * daily-detail forms, or to export the grid. Several lookup editors share a pattern: a button
 * brings a lookup to the front and pops it up, and the lookup's Delete button resets it to 0. On
 * closing, the reservation locks held in oReservations are released and the grid layout is saved.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using BelteTix.Data;
using BelteTix.Framework;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace BelteTix
{
    public partial class ResChangeService : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Closing the form raises FormClosing, so the lock release and layout save in
        /// ResChangeService_FormClosing also run from this button and from barButtonItem2.
        /// </summary>
        private void barButtonItem1_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {

            this.Close();
        }
        private void barButtonItem2_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.Close();
        }
        private void barButtonItem3_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // GetFocusedRow returns null when no row is focused, so the cast yields null and
            // nothing opens.
            var rowView = (InvoiceCalcRow)bandedGridView1.GetFocusedRow();
            if (rowView != null)
            {
                // A BuyContractId of 0 or less is treated as no contract, and the item does
                // nothing.
                if (rowView.BuyContractId > 0)
                {
                    var form = new ContractEdit();
                    // The third argument is 0 here, while the sale-contract handler passes 1 with
                    // SaleContractId.
                    form.Show(islemTipi.Duzeltme, rowView.BuyContractId, 0);
                }
            }
        }
        private void barButtonItem4_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            var rowView = (InvoiceCalcRow)bandedGridView1.GetFocusedRow();
            if (rowView != null)
            {
                if (rowView.SaleContractId > 0)
                {
                    var form = new ContractEdit();
                    form.Show(islemTipi.Duzeltme, rowView.SaleContractId, 1);
                }
            }
        }
        private void bandedGridView1_MouseDown(object sender, MouseEventArgs e)
        {
            GridView view = sender as GridView;
            if (view == null) return;

            // Converts the click point into grid hit information so the code can tell whether a
            // data row was hit.
            GridHitInfo hi = view.CalcHitInfo(new System.Drawing.Point(e.X, e.Y));

            // Tests the Right flag bitwise, so only right-clicks that land on a row open the menu.
            if ((e.Button & MouseButtons.Right) == MouseButtons.Right && hi.InRow)
            {
                // Nothing in this code sets barButtonItem3 back to visible, so once it is hidden
                // it stays hidden on later right-clicks.
                if (BelteTixMain.RenlatorParamater.AllowSaleContract == true)
                {
                    barButtonItem3.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                }
                // The row is focused before the menu opens, so the menu handlers that read
                // GetFocusedRow act on the clicked row, not on the row focused earlier.
                view.FocusedRowHandle = hi.RowHandle;
                popupMenu1.ShowPopup(Control.MousePosition);
            }
        }
        private void barButtonItem5_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            var rowView = (InvoiceCalcRow)bandedGridView1.GetFocusedRow();
            if (rowView != null)
            {
                ResDailyDetailList form = new ResDailyDetailList();
                // Reading .Value requires OperatorId and HotelId to be non-null; a null in either
                // throws InvalidOperationException. The detail form is given a new, empty list.
                form.Show(new List<ResDailyDetail>(), rowView.OperatorId.Value, rowView.HotelId.Value, rowView.RecId);
            }
        }
        private void barButtonItem6_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            FormExtensions.Export2AnyDocument(this, "xls", gridControl4);
        }
        private void ResChangeService_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (oReservations.Any())
            {
                foreach (var item in oReservations)
                {
                    // Runs once per reservation in oReservations, passing the current user's code
                    // and that reservation's voucher with zero ids and both flags false.
                    returnMessage OAgentResUpdate = BelteTixMain.rClient.UpdateReservationLockUser(0, 0, BelteTixMain.bizimUser.UserCode, item.Voucher, false, false);
                }
            }
            // The layout is saved under the form's Name after the locks are released.
            BelteTixMain.saveGrid(this.Name, gridControl4);
        }
        private void checkEdit1_CheckedChanged(object sender, EventArgs e)
        {
            // Checking the box clears and disables the date. Unchecking only re-enables it, so the
            // date stays empty until the user enters one.
            if (checkEdit1.Checked)
            {
                dateEdit9.EditValue = null;
                dateEdit9.Enabled = false;
            }
            else
            {
                dateEdit9.Enabled = true;
            }
        }

        private void checkEdit2_CheckedChanged(object sender, EventArgs e)
        {
            if (checkEdit2.Checked)
            {
                dateEdit8.EditValue = null;
                dateEdit8.Enabled = false;
            }
            else
            {
                dateEdit8.Enabled = true;
            }
        }

        private void searchLookUpEdit8_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // Resets the value to 0 and sends the editor behind its neighbours; simpleButton8
            // brings it back.
            if (e.Button.Kind == ButtonPredefines.Delete)
            {
                ((SearchLookUpEdit)sender).EditValue = 0;
                ((SearchLookUpEdit)sender).SendToBack();
            }
        }

        private void simpleButton8_Click(object sender, EventArgs e)
        {
            // searchLookUpEdit4 is reset to 0 before searchLookUpEdit8 is shown and opened.
            searchLookUpEdit4.EditValue = 0;
            searchLookUpEdit8.Visible = true;
            searchLookUpEdit8.BringToFront();
            searchLookUpEdit8.ShowPopup();
        }

        private void bandedGridView1_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            // Only colHotelConfirme cells are relabelled. The unboxing cast requires the cell to
            // hold a byte. Codes 1 to 5 each get a fixed label, and any other value keeps its
            // default text.
            if (e.Column == colHotelConfirme)
            {
                if (e.CellValue != null)
                {

                    switch ((byte)(e.CellValue ?? (byte)5))
                    {
                        case 1:
                            e.DisplayText = "Evet";
                            break;
                        case 2:
                            e.DisplayText = "Hayır";
                            break;
                        case 3:
                            e.DisplayText = "Beklemede";
                            break;
                        case 4:
                            e.DisplayText = "Gönderildi";
                            break;
                        case 5:
                            e.DisplayText = "Gönderilmedi";
                            break;
                    }
                }

            }
        }

        private void OtelGrplookUpEdit1_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // Uses the same reset-and-send-back pattern as searchLookUpEdit8, here for the hotel
            // group lookup.
            if (e.Button.Kind == ButtonPredefines.Delete)
            {
                ((LookUpEdit)sender).EditValue = 0;
                ((LookUpEdit)sender).SendToBack();
            }
        }

        private void simpleButton7_Click(object sender, EventArgs e)
        {
            GetHotelGroup("Otel", OtelGrplookUpEdit1);
        }
        private void GetHotelGroup(string formName, LookUpEdit grouplookup)
        {
            // With a null or empty formName, nothing happens. Otherwise the group list for that
            // form name is loaded, every HotelView item is unchecked and popupContainerEdit1 is
            // cleared before the lookup is shown.
            if (!string.IsNullOrEmpty(formName))
            {
                grouplookup.Properties.DataSource = BelteTixMain.rClient.GetFormGroupList(formName);
                HotelView.ForEach(p => p.Check = false);
                popupContainerEdit1.Text = "";
                grouplookup.Visible = true;
                grouplookup.BringToFront();
                grouplookup.ShowPopup();
            }
        }

        private void simpleButton3_Click(object sender, EventArgs e)
        {
            // Dismisses the message panel and empties its text so old text does not show the next
            // time the panel opens.
            panelControlMessage.Visible = false;
            memoEdit1.Text = "";
        }

        private void checkEdit5_CheckedChanged(object sender, EventArgs e)
        {
            // The user must confirm when the box is checked. Answering No unchecks it, which
            // raises this handler again; the unchecked branch does nothing, so the prompt does not
            // repeat.
            if (checkEdit5.Checked)
            {
                DialogResult result = DevExpress.XtraEditors.XtraMessageBox.Show("Konfirme Durumu Değişmeyecek.Onaylıyor musunuz?", "Dikkat", MessageBoxButtons.YesNo);
                if (result == DialogResult.No)
                {
                    checkEdit5.Checked = false;
                }
            }
        }

        private void lookUpEdit18_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // Resets to 0 like the other lookups, but this one is not sent to the back.
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)
            {
                ((LookUpEdit)sender).EditValue = 0;
            }
        }

        private void ResChangeService_Shown(object sender, EventArgs e)
        {

            // Each item's Description in both checked combo boxes is passed through kelimeKontrol
            // with the form's Name before localize runs over the whole form.
            for (int i = 0; i < checkedComboBoxEdit3.Properties.Items.Count; i++)
            {
                checkedComboBoxEdit3.Properties.Items[i].Description = BelteTixMain.kelimeKontrol(Name, checkedComboBoxEdit3.Properties.Items[i].Description, false);

            }

            for (int i = 0; i < checkedComboBoxEdit1.Properties.Items.Count; i++)
            {
                checkedComboBoxEdit1.Properties.Items[i].Description = BelteTixMain.kelimeKontrol(Name, checkedComboBoxEdit1.Properties.Items[i].Description, false);

            }
            FormExtensions.localize(this, false, Name);
        }

        private void ResChangeService_Shown_1(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Disposes the components container when it exists, then lets the base form release its
        /// own resources.
        /// </summary>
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
