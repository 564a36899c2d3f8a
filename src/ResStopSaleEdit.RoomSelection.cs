/*
 * Event handlers for a stop-sale editing form that keep the Check flags of several in-memory
 * selection lists (rooms, boards, markets, operators, operator groups, exclusions, accommodations)
 * in step with their grids. Each handler changes the flags on the shared list and then calls
 * RefreshDataSource on the bound grid so the display catches up. Room and board selection is gated
 * on at least one operator being chosen, tested through ReturnOperatorList. Tab changes and
 * begin-date changes reload data from BelteTixMain.rClient and through OdaBilgisi. Accommodation
 * edits are kept as New, Modified or Deleted state marks on the room's list rather than as
 * removals.
 */
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraTab;
using BelteTix.Data;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace BelteTix
{
    public partial class ResStopSaleEdit : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Reverts a newly checked operator row unless some checked market shares the focused
        /// operator's MarketId or some checked operator group shares its GroupId. For example, an
        /// operator with MarketId 3 and GroupId 7 stays checked if market 3 alone is checked, but
        /// is unchecked with a message if neither 3 nor 7 is checked. Unchecking is never blocked.
        /// </summary>
        private void repositoryItemCheckEdit8_CheckedChanged(object sender, EventArgs e)
        {
            DevExpress.XtraEditors.CheckEdit edit = sender as CheckEdit;
            if (edit.Checked)
            {
                OperatorView pCust = (OperatorView)this.gridView20.GetFocusedRow();
                if (pCust != null)
                {
                    bool tut = false;
                    bool tut2 = false;

                    Boolean rows = marketView.Any(r => r.MarketId == pCust.MarketId && r.Check == true);
                    // tut and tut2 are true when the operator's market or group respectively has
                    // no checked entry; the check is refused only when both are missing.
                    if (!rows) { tut = true; }
                    rows = operatorGroupView.Any(r => r.GroupId == pCust.GroupId && r.Check == true);
                    if (!rows) { tut2 = true; }
                    if (tut && tut2)
                    {
                        XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Operator veya market Grubu seçilmemiş"), BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                        edit.Checked = false;
                    }
                }
            }
        }
        /// <summary>
        /// e.Page is the page being switched to, so the data is loaded before that page is shown.
        /// </summary>
        private void xtraTabControl1_SelectedPageChanging(object sender, DevExpress.XtraTab.TabPageChangingEventArgs e)
        {
            if (((XtraTabPage)e.Page).Name == "xtraTabPage2")
            {
                // The form group list is fetched only while oFormGrp is empty, so after a
                // non-empty load later visits reuse it.
                if (!oFormGrp.Any())
                {
                    oFormGrp = BelteTixMain.rClient.GetFormGroupList("Operatör");
                    this.FormGroupSource.DataSource = oFormGrp;
                }
            }
            if (((XtraTabPage)e.Page).Name == "xtraTabPage1")
            {
                var liste = ReturnOperatorList();
                // Rooms are reloaded for the sale's hotel with the current operator choice, and
                // this is skipped when no operator is selected.
                if (liste.Any()) OdaBilgisi(oSale.HotelId.GetValueOrDefault(), liste);
            }
        }
        /// <summary>
        /// Picking a form group checks every operator in opView whose RecId is one of the group's
        /// FormId values. It only adds checks, so operators checked earlier stay checked. A null or
        /// zero EditValue is ignored.
        /// </summary>
        private void lookUpEdit1_EditValueChanged(object sender, EventArgs e)
        {
            if ((int)(this.lookUpEdit1.EditValue ?? 0) != 0)
            {
                int sec = (int)(this.lookUpEdit1.EditValue ?? 0);
                int index = oFormGrp.FindIndex(r => r.RecId == sec);
                if (index > -1)
                {
                    if (oFormGrp[index].FormGroupDetails.Any())
                    {
                        List<int> idler = oFormGrp[index].FormGroupDetails.Select(r => (int)r.FormId).ToList();

                        opView.Where(r => idler.Contains(r.RecId)).ToList().ForEach(r => r.Check = true);
                        this.gridControl9.RefreshDataSource();
                    }
                }
            }
        }

        /// <summary>
        /// Select-all: on the first tab it checks every room. On other tabs it acts on whichever of
        /// four grids has focus, and does nothing if another control is active.
        /// </summary>
        private void barButtonItem3_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (xtraTabControl1.SelectedTabPageIndex == 0)
            {
                oRoomList.ForEach(r => r.Check = true);
                this.gridControl2.RefreshDataSource();
            }
            else
            {
                if (this.ActiveControl.Name == "gridControl16")
                {
                    marketView.ForEach(r => r.Check = true);
                    this.gridControl16.RefreshDataSource();
                }
                if (this.ActiveControl.Name == "gridControl9")
                {
                    opView.ForEach(r => r.Check = true);
                    this.gridControl9.RefreshDataSource();
                }
                if (this.ActiveControl.Name == "gridControl17")
                {
                    operatorGroupView.ForEach(r => r.Check = true);
                    this.gridControl17.RefreshDataSource();
                }
                if (this.ActiveControl.Name == "gridControl10")
                {
                    haricView.ForEach(r => r.Check = true);
                    this.gridControl10.RefreshDataSource();
                }

            }
        }

        /// <summary>
        /// Clear-all counterpart of the select-all handler, using the same tab and focus rules but
        /// setting every Check to false.
        /// </summary>
        private void barButtonItem4_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (xtraTabControl1.SelectedTabPageIndex == 0)
            {
                oRoomList.ForEach(r => r.Check = false);
                this.gridControl2.RefreshDataSource();
            }
            else
            {
                if (this.ActiveControl.Name == "gridControl16")
                {
                    marketView.ForEach(r => r.Check = false);
                    this.gridControl16.RefreshDataSource();
                }
                if (this.ActiveControl.Name == "gridControl9")
                {
                    opView.ForEach(r => r.Check = false);
                    this.gridControl9.RefreshDataSource();
                }
                if (this.ActiveControl.Name == "gridControl17")
                {
                    operatorGroupView.ForEach(r => r.Check = false);
                    this.gridControl17.RefreshDataSource();
                }
                if (this.ActiveControl.Name == "gridControl10")
                {
                    haricView.ForEach(r => r.Check = false);
                    this.gridControl10.RefreshDataSource();
                }
            }

        }

        /// <summary>
        /// On the first tab, while the room grid has rows and no operator is selected, the click is
        /// swallowed: a message is shown, focus moves to memoEdit3, the editor is closed and the DX
        /// mouse args are marked handled so the grid does not act on the click. Otherwise a right
        /// click on a row focuses that row and opens popupMenu1 at the cursor.
        /// </summary>
        private void gridView5_MouseDown(object sender, MouseEventArgs e)
        {
            GridView view = sender as GridView;
            view.Focus();
            if (view == null) return;
            GridHitInfo hit = view.CalcHitInfo(new Point(e.X, e.Y));
            if (xtraTabControl1.SelectedTabPageIndex == 0 && !ReturnOperatorList().Any() && gridView5.RowCount > 0)
            {
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Önce operator seçmelisiniz"), BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.memoEdit3.Focus();
                gridView5.CloseEditor();
                DXMouseEventArgs ea = DXMouseEventArgs.GetMouseArgs(e);
                ea.Handled = true;
            }
            else
            {
                if ((e.Button & MouseButtons.Right) != 0 && hit.InRow)
                {
                    view.FocusedRowHandle = hit.RowHandle;
                    popupMenu1.ShowPopup(System.Windows.Forms.Control.MousePosition);
                }
            }

        }

        /// <summary>
        /// Checks or clears every room. Checking is refused without an operator; setting
        /// checkEdit1.Checked back to false re-enters this handler through the else branch, which
        /// also clears every room.
        /// </summary>
        private void checkEdit1_CheckedChanged(object sender, EventArgs e)
        {
            if (checkEdit1.Checked)
            {
                if (!ReturnOperatorList().Any())
                {
                    XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Önce operator seçmelisiniz"), BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    checkEdit1.Checked = false;
                    return;
                }
                oRoomList.ForEach(r => r.Check = true);
                this.gridControl2.RefreshDataSource();
            }
            else
            {
                oRoomList.ForEach(r => r.Check = false);
                this.gridControl2.RefreshDataSource();
            }
        }

        private void ResStopSaleEdit_Shown(object sender, EventArgs e)
        {
            if (oSale.StopSaleOperatorLists.Any())
            {
            }
        }

        /// <summary>
        /// Runs only when both a begin date and a non-empty hotel are set. It reloads the rooms,
        /// fetches the hotel's boards valid on the begin date into boardView, then re-checks the
        /// boards already saved on the sale, matched by BoardId against RecId.
        /// </summary>
        private void beginDateEdit_EditValueChanged(object sender, EventArgs e)
        {
            if (beginDateEdit.EditValue != null && this.hotelSearchLookUpEdit.EditValue != null && !String.IsNullOrEmpty(this.hotelSearchLookUpEdit.EditValue.ToString()))
            {
                var select = ReturnOperatorList();
                OdaBilgisi((int)(this.hotelSearchLookUpEdit.EditValue ?? 0), select);
                hotelBoards = BelteTixMain.rClient.GetHotelBoardList((int)this.hotelSearchLookUpEdit.EditValue, this.beginDateEdit.DateTime);
                // New board entries start unchecked; saved selections are applied after the list
                // is rebuilt.
                if (hotelBoards.Any()) boardView.Clear();
                foreach (var it in hotelBoards)
                {
                    boardView.Add(new OperatorView() { Check = false, Code = it.Code, RecId = it.RecId });
                }
                if (oSale.StopSaleBoards.Any())
                {
                    List<int> idler = oSale.StopSaleBoards.Select(rs => rs.BoardId).ToList();
                    boardView.Where(r=>idler.Contains(r.RecId)).ToList().ForEach(r => r.Check = true);
                }
                gridControl1.RefreshDataSource();
            }
        }

        /// <summary>
        /// Before the accommodation popup opens, each option is checked only if the focused room
        /// type has a non-deleted Accommodation whose Adult equals the option's RecId. For example,
        /// a room with an active Adult 2 entry and a deleted Adult 3 entry shows option 2 checked
        /// and option 3 unchecked. With no room or no accommodations, every option is cleared.
        /// </summary>
        private void repositoryItemPopupContainerEdit1_QueryPopUp(object sender, CancelEventArgs e)
        {
            RoomTypeHotelForStop rs = gridView5.GetFocusedRow() as RoomTypeHotelForStop;
            if (rs != null && rs.Accommodation.Any())
            {
                foreach (RoomTypeHotelForStop it in accomodationselection)
                {
                    it.Check = false;
                    AccommodationForStop col = rs.Accommodation.FirstOrDefault(r => r.Adult == it.RecId && r.State != BelteTix.Data.State.Deleted);
                    if (col != null)
                    {
                        it.Check = true;
                    }
                }
                gridControl12.RefreshDataSource();
            }
            else
            {
                foreach (RoomTypeHotelForStop it in accomodationselection)
                {
                    it.Check = false;
                }
                gridControl12.RefreshDataSource();
            }
        }

        /// <summary>
        /// When the popup closes, the option checks are written back to the focused room's
        /// Accommodation list as state marks, and the cell text is built from the chosen options.
        /// </summary>
        private void repositoryItemPopupContainerEdit1_QueryResultValue(object sender, DevExpress.XtraEditors.Controls.QueryResultValueEventArgs e)
        {
            RoomTypeHotelForStop RoomType = gridView5.GetFocusedRow() as RoomTypeHotelForStop;
            List<int> secilenlerRel = accomodationselection.Where(r => r.Check == true).Select(r => r.RecId).ToList();
            // Entries whose Adult value is no longer selected are marked Deleted instead of being
            // removed, so the deletion can still be seen through their State.
            List<AccommodationForStop> filtre = RoomType.Accommodation.Where(rs => !secilenlerRel.Contains(rs.Adult)).ToList();
            foreach (AccommodationForStop it in filtre)
            {
                // Only the first non-deleted entry with this RecId and Adult is marked; entries
                // already Deleted are left as they are.
                int find = RoomType.Accommodation.FindIndex(r => r.RecId == it.RecId && r.Adult == it.Adult && r.State != BelteTix.Data.State.Deleted);
                if (find > -1)
                {
                    RoomType.Accommodation[find].State = BelteTix.Data.State.Deleted;
                }
            }
            // Each selected option with no active entry gets a New entry tied to the room's RecId;
            // an existing active entry is reused.
            for (int i = 0; i < secilenlerRel.Count; i++)
            {
                AccommodationForStop row = RoomType.Accommodation.FirstOrDefault(rs => rs.Adult == secilenlerRel[i] && rs.State != BelteTix.Data.State.Deleted);
                RoomTypeHotelForStop prom = accomodationselection.First(r => r.RecId == secilenlerRel[i]);
                if (row == null)
                {
                    AccommodationForStop ad = new AccommodationForStop() { State = BelteTix.Data.State.New, Adult = secilenlerRel[i], RoomId = RoomType.RecId };
                    RoomType.Accommodation.Add(ad);
                }
                else
                {
                    // Only entries with a positive RecId become Modified, so entries with RecId 0
                    // or below keep their state, for example New.
                    if (row.State != BelteTix.Data.State.Deleted && row.RecId > 0)
                    {
                        row.State = BelteTix.Data.State.Modified;
                    }
                }
            }

            // The display text joins the RoomRemark of each checked option with commas, replacing
            // any comma inside a remark with a space so the separators stay unambiguous. For
            // example, remarks "2 Adults" and "1,1 Child" give "2 Adults,1 1 Child". With nothing
            // selected the text is empty.
            StringBuilder oSb = new StringBuilder();
            List<RoomTypeHotelForStop> secilenlerList = accomodationselection.Where(r => r.Check == true).ToList();
            foreach (RoomTypeHotelForStop it in secilenlerList)
            {
                oSb.Append(it.RoomRemark.Replace(",", " "));
                oSb.Append(",");
            }
            e.Value = (object)oSb.ToString().TrimEnd(',');
        }

        private void repositoryItemCheckEdit10_CheckedChanged(object sender, EventArgs e)
        {
            // Closing the editor posts the checkbox value to the row at once instead of when the
            // cell loses focus.
            gridView22.CloseEditor();
        }

        /// <summary>
        /// The Delete button clears the lookup by setting its EditValue to an empty string.
        /// </summary>
        private void code1LookUpEdit_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == ButtonPredefines.Delete)
            {
                ((GridLookUpEdit)sender).EditValue = "";
            }
        }
        private void ResStopSaleEdit_Load(object sender, EventArgs e)
        {
            this.localize(false, this.Name);
        }

        /// <summary>
        /// Checks or clears every board, with the same operator requirement as the room toggle. The
        /// forced uncheck re-enters this handler and clears all boards.
        /// </summary>
        private void checkEdit5_CheckedChanged(object sender, EventArgs e)
        {
            if (checkEdit5.Checked)
            {
                if (!ReturnOperatorList().Any())
                {
                    XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Önce operator seçmelisiniz"), BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    checkEdit5.Checked = false;
                    return;
                }
                boardView.ForEach(r => r.Check = true);
                this.gridControl1.RefreshDataSource();
            }
            else
            {
                boardView.ForEach(r => r.Check = false);
                this.gridControl1.RefreshDataSource();
            }
        }
        /// <summary>
        /// Applies the same first-tab guard as the room grid: a click with no operator selected is
        /// swallowed after a message. Unlike that grid, it opens no context menu.
        /// </summary>
        private void gridView4_MouseDown(object sender, MouseEventArgs e)
        {
            GridView view = sender as GridView;
            view.Focus();
            if (view == null) return;
            GridHitInfo hit = view.CalcHitInfo(new Point(e.X, e.Y));
            if (xtraTabControl1.SelectedTabPageIndex == 0 && !ReturnOperatorList().Any() && gridView4.RowCount > 0)
            {
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Önce operator seçmelisiniz"), BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.memoEdit3.Focus();
                gridView4.CloseEditor();
                DXMouseEventArgs ea = DXMouseEventArgs.GetMouseArgs(e);
                ea.Handled = true;
            }
        }

        /// <summary>
        /// Disposes the designer's components container only on an explicit dispose, then lets the
        /// base form release its own resources.
        /// </summary>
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
