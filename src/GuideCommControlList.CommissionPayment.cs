/*
 * Handles the popup-menu and button actions of a commission grid: opening a payment form, toggling
 * lock and collect-control flags, and deleting ticket commissions. Each action reads row handles
 * from bandedGridView1 and calls BelteTixMain.rClient. On success it copies the change into the
 * in-memory oFilteredTicketList and refreshes the grid rather than reloading from the server. The
 * right-click handler adjusts the selection before the menu opens, so the menu actions work on the
 * focused row when one or no row is selected.
 */
#region using

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Base;
using BelteTix.Data;

#endregion using

namespace BelteTix
{
    public partial class GuideCommControlList : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Opens GuidePayment for the selected rows that have a commission record; rows with a null
        /// ComRecId are skipped. Every counted row must belong to the same guide. Example: guides
        /// 5, 5, 7 fail on the third row, and no form is shown.
        /// </summary>
        private void barButtonItem6_ItemClick(object sender, ItemClickEventArgs e)
        {
            int[] iRowHandle = bandedGridView1.GetSelectedRows();
            List<int> oIdList = new List<int>();
            List<int> oIdList2 = new List<int>();
            // bfi marks the first counted row, whose guide id becomes the reference for the
            // others.
            bool bfi = true;
            string sHata = "";
            foreach (var r in iRowHandle)
            {
                if (bandedGridView1.GetRowCellValue(r, colTComRecId) != null)
                {
                    int iRecId = (int)bandedGridView1.GetRowCellValue(r, colTComRecId);
                    int iGuideId = (int)bandedGridView1.GetRowCellValue(r, colTComGuideId);
                    if (bfi)
                    {
                        bfi = false;
                    }
                    else
                    {
                        // Every id added so far is the same guide, so this compares each later row
                        // against the first row's guide.
                        if (!oIdList2.Contains(iGuideId))
                        {
                            sHata = "Farklı Rehberler Seçtiniz";
                            break;
                        }
                    }
                    oIdList.Add(iRecId);
                    oIdList2.Add(iGuideId);
                }
            }
            if (sHata.Trim().Length > 0)
            {
                DialogResult Result = MessageBox.Show(BelteTixMain.kelimeKontrol(Name, sHata, false), BelteTixMain.kelimeKontrol(Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                if (oIdList.Count > 0)
                {
                    // With exactly one record, the focused row's voucher date and number prefill
                    // the form; with several, they are passed as null and empty.
                    if (oIdList.Count == 1)
                    {
                        GuidePayment oTourPaymentForm = new GuidePayment();
                        oTourPaymentForm.AcanForm = this;
                        oTourPaymentForm.Owner = this;
                        oTourPaymentForm.Show(oIdList, (DateTime?)bandedGridView1.GetFocusedRowCellValue(colTComPayVoucherDate), Convert.ToString(bandedGridView1.GetFocusedRowCellValue(colTComPayVoucherNo)));
                    }
                    else
                    {
                        GuidePayment oTourPaymentForm = new GuidePayment();
                        oTourPaymentForm.AcanForm = this;
                        oTourPaymentForm.Owner = this;
                        oTourPaymentForm.Show(oIdList, null, "");
                    }
                }
            }
        }

        /// <summary>
        /// Toggles the commission lock on the selected records through the server, then flips
        /// CommLock locally.
        /// </summary>
        private void barButtonItem7_ItemClick(object sender, ItemClickEventArgs e)
        {
            int[] iRowHandle = bandedGridView1.GetSelectedRows();
            kilitListesi = new List<int>();
            List<GuideCommControl> oList2 = new List<GuideCommControl>();

            // Duplicate record ids among the selected rows are added once. With no selection, the
            // focused row's id is used instead.
            if (iRowHandle.Count() > 0)
            {
                foreach (var r in iRowHandle)
                {
                    if (bandedGridView1.GetRowCellValue(r, colTComRecId) != null)
                    {
                        int iRecId = (int)bandedGridView1.GetRowCellValue(r, colTComRecId);
                        if (!kilitListesi.Contains(iRecId))
                        {
                            kilitListesi.Add(iRecId);
                        }
                    }
                }
            }
            else
            {
                int iRecId = (int)bandedGridView1.GetFocusedRowCellValue(colTComRecId);
                kilitListesi.Add(iRecId);
            }
            if (kilitListesi.Count > 0)
            {
                Cursor = Cursors.WaitCursor;
                BelteTix.Framework.returnMessage r1 = BelteTixMain.rClient.LockTicketCommList(kilitListesi);
                if (r1.ErrorType != 0)
                {
                    DialogResult result = MessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Kayıt Kilitlenemedi...", false), BelteTixMain.kelimeKontrol(Name, r1.Message, false), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    foreach (var oRecId in kilitListesi)
                    {
                        // Several grid rows can share one ComRecId. FindIndex is restarted from
                        // index + 1 until it returns -1, so every matching row is flipped.
                        // Example: CommLock 0 becomes 1, and any other value becomes 0.
                        for (int index = oFilteredTicketList.FindIndex(p => p.ComRecId == oRecId); index != -1; index = oFilteredTicketList.FindIndex(index + 1, p => p.ComRecId == oRecId))
                        {
                            oFilteredTicketList[index].CommLock = (byte)(oFilteredTicketList[index].CommLock == 0 ? 1 : 0);
                        }
                    }
                }
                // The grid is rebound to a new copy of the list even when locking failed. The
                // focused handle is saved first and restored afterwards, because rebinding moves
                // focus.
                kilitListesi.Clear();
                int iRowHandle2 = bandedGridView1.FocusedRowHandle;
                TourCommissiongridControl99299.DataSource = oFilteredTicketList.ToList();
                TourCommissiongridControl99299.RefreshDataSource();
                bandedGridView1.FocusedRowHandle = iRowHandle2;
                Cursor = Cursors.Default;
            }
        }

        private void OperatorsearchLookUp_ButtonClick(object sender, ButtonPressedEventArgs e)
        {

        }

        /// <summary>
        /// The Delete button clears the group editor and hides it again; simpleButton8 is what
        /// shows it.
        /// </summary>
        private void OperatorGroupsearchLookUpEdit_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)
            {
                ((SearchLookUpEdit)sender).EditValue = null;
                ((SearchLookUpEdit)sender).Visible = false;
            }
        }

        private void simpleButton8_Click(object sender, EventArgs e)
        {
            // The group editor is shown and popped up only if the server returns at least one
            // group for this type. The single-operator lookup is cleared at the same time.
            formGroupBindingSource1.DataSource = BelteTixMain.rClient.GetFormGroupList("Operatör");
            if (formGroupBindingSource1.Count > 0)
            {
                OperatorGroupsearchLookUpEdit.Visible = true;
                OperatorGroupsearchLookUpEdit.BringToFront();
                OperatorGroupsearchLookUpEdit.ShowPopup();
                OperatorsearchLookUp.EditValue = null;

            }
        }

        /// <summary>
        /// Inverts CollectControl for the selected rows whose Lock is 0 or null; locked rows are
        /// left out. Example: A (false), B (true), C (locked) results in A sent with 1, B sent with
        /// 0, and C untouched.
        /// </summary>
        private void barButtonItem8_ItemClick(object sender, ItemClickEventArgs e)
        {
            int[] iRowHandle = bandedGridView1.GetSelectedRows();
            List<int> listZero = new List<int>();
            List<int> listOne = new List<int>();

            foreach (var r in iRowHandle)
            {
                GuideCommControl oGuideCommControl = (GuideCommControl)TourCommissiongridControl99299.MainView.GetRow(r);
                if (oGuideCommControl.Lock.GetValueOrDefault() == 0)
                {
                    if (!oGuideCommControl.CollectControl)
                        listZero.Add(oGuideCommControl.RecId);
                    if (oGuideCommControl.CollectControl)
                        listOne.Add(oGuideCommControl.RecId);
                }
            }
            // Each list is deduplicated and sent in its own server call. The local rows, matched
            // by RecId, change only if that call succeeds, so one list can update while the other
            // fails.
            if (listZero.Count > 0)
            {
                BelteTix.Framework.returnMessage response = BelteTixMain.rClient.UpdateCollectControl(listZero.Select(c => c).GroupBy(c => c).Select(g => g.Key).ToList(), 1);
                if (response.ErrorType != 0)
                {
                    MessageBox.Show(response.Message);
                }
                else
                {
                    ((List<GuideCommControl>)(from k in oFilteredTicketList where listZero.Contains(k.RecId) select k).ToList()).ForEach(k => k.CollectControl = true);
                }
            }
            if (listOne.Count > 0)
            {
                BelteTix.Framework.returnMessage response = BelteTixMain.rClient.UpdateCollectControl(listOne.Select(c => c).GroupBy(c => c).Select(g => g.Key).ToList(), 0);
                if (response.ErrorType != 0)
                {
                    MessageBox.Show(response.Message);
                }
                else
                {
                    ((List<GuideCommControl>)(from k in oFilteredTicketList where listOne.Contains(k.RecId) select k).ToList()).ForEach(k => k.CollectControl = false);
                }
            }
            TourCommissiongridControl99299.RefreshDataSource();
        }

        /// <summary>
        /// On a right-click inside a row, adjusts the selection and then opens popupMenu1 at the
        /// mouse position.
        /// </summary>
        private void bandedGridView1_MouseDown(object sender, MouseEventArgs e)
        {
            DevExpress.XtraGrid.Views.BandedGrid.BandedGridView view = sender as DevExpress.XtraGrid.Views.BandedGrid.BandedGridView;

            if (view == null) return;
            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo hi = view.CalcHitInfo(new Point(e.X, e.Y));

            // Popup menü için, sağ fare-düğmesine tıklanmış mı.

            if ((e.Button & MouseButtons.Right) != 0 && hi.InRow)
            {
                int iRowHandle;
                iRowHandle = bandedGridView1.FocusedRowHandle;
                int[] selRows = bandedGridView1.GetSelectedRows();
                // A single selected row is replaced by the focused row, and the hit row handle is
                // set to it. A multi-selection is left intact, so the clicked row gains focus.
                if (selRows.Count() == 1)
                {
                    bandedGridView1.UnselectRow(selRows[0]);
                    bandedGridView1.SelectRow(iRowHandle);
                    selRows = bandedGridView1.GetSelectedRows();
                    hi.RowHandle = iRowHandle;
                }
                // With nothing selected, the focused row is selected so the menu actions have a
                // target.
                if (selRows.Count() == 0)
                {
                    bandedGridView1.SelectRow(iRowHandle);
                    selRows = bandedGridView1.GetSelectedRows();
                    hi.RowHandle = iRowHandle;
                }

                view.FocusedRowHandle = hi.RowHandle;
                popupMenu1.ShowPopup(MousePosition);
                GuideCommControl oFocused = (GuideCommControl)bandedGridView1.GetFocusedRow();

                if (oFocused == null) { return; }
            }
        }
        /// <summary>
        /// After confirmation, deletes the commission record behind each selected row, then removes
        /// those rows from the grid and from oFilteredTicketList.
        /// </summary>
        private void barButtonItem9_ItemClick(object sender, ItemClickEventArgs e)
        {
            DialogResult r = MessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Biletlere kayıtlı Komisyonlar silinecek. Onaylıyor musunuz", false), BelteTixMain.kelimeKontrol(Name, "Dikkat", false), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (r == DialogResult.Yes)
            {
                int[] iRowHandle = bandedGridView1.GetSelectedRows();
                for (int i = 0; i < iRowHandle.Count(); i++)
                {
                    GuideCommControl oGuideCommControl = (GuideCommControl)TourCommissiongridControl99299.MainView.GetRow(iRowHandle[i]);


                    // ComRecId is nullable, and null fails this test. Rows without a commission
                    // record are therefore not sent to the server, but they are still removed
                    // below.
                    if (oGuideCommControl.ComRecId > 0)
                    {
                        TicketCommission oVar = BelteTixMain.rClient.GetTicketCommission(oGuideCommControl.ComRecId.Value);
                        if (oVar != null)
                        {
                            // The fetched record is marked Deleted, and its Guide, Commission and
                            // Ticket references are cleared before it is sent.
                            oVar.State = State.Deleted;
                            oVar.Guide = null;
                            oVar.Commission = null;
                            oVar.Ticket = null;
                            BelteTix.Framework.returnMessage r1 = BelteTixMain.rClient.UpdateTicketCommission(oVar);
                            // The first failed update ends the whole action. Records already
                            // deleted stay deleted, and the grid and local list stay unchanged.
                            if (r1.ErrorType != 0)
                            {
                                MessageBox.Show(r1.Message);
                                return;
                            }
                        }
                    }
                }
                // The row objects are captured before DeleteSelectedRows, because row handles no
                // longer point to these rows once they are removed. The captured objects are then
                // used to remove the same rows from the backing list.
                List<GuideCommControl> oDeletedRows = iRowHandle.Select(h => (GuideCommControl)bandedGridView1.GetRow(h)).ToList();
                bandedGridView1.DeleteSelectedRows();
                oDeletedRows.ForEach(k => oFilteredTicketList.Remove(k));
                TourCommissiongridControl99299.RefreshDataSource();
                // toplamAl is called after the rows have been removed.
                toplamAl();
            }
        }

        /// <summary>
        /// Passes layoutControl1 and the form Name to BelteTixMain.resetLayout.
        /// </summary>
        private void barButtonItem10_ItemClick(object sender, ItemClickEventArgs e)
        {
            BelteTixMain.resetLayout(layoutControl1, Name);
        }

        private void GuideCommControlList_Shown(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Disposes the designer components container only when disposing is true, then hands off
        /// to the base form.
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
