/*
 * Implements the search and context-menu side of the reservation list form, which has two search
 * modes chosen by the selected tab page. datayenile reads the date, operator and voucher filters,
 * checks them, calls the reservation service, and binds the result: a reservation list on one tab
 * and a guest list on the other. The search buttons all call datayenile, so the selected tab
 * decides which query runs. Right-clicking a reservation row focuses it and shows a popup menu
 * whose items depend on the tab and on user rights. Menu handlers then read the focused or
 * selected grid rows, check permissions through BelteTixMain.SecControl, and open log, edit or
 * report forms.
 */
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraLayout.Utils;
using BelteTix.Data;
using BelteTix.Framework;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;


namespace BelteTix
{
    public partial class ReservationOperatorList : DevExpress.XtraEditors.XtraForm
    {
       

        /// <summary>
        /// Runs at most one search, because only one tab page can be selected at a time. Each
        /// branch first validates its inputs and returns early on bad or missing filters, before
        /// any server call. Any other selected page leaves the grids unchanged.
        /// </summary>
        public void datayenile()
        {
            if (xtraTabControl1.SelectedTabPage == xtraTabPage1)
            {
                // An empty date editor becomes the sentinel 1900-01-01 for a begin bound or
                // 2099-12-31 for an end bound. An unset range is therefore open-ended, and the
                // guard further down compares against these same sentinels to tell whether any
                // date filter was given.
                DateTime dtVoucherBgn = dtVoucherChckinBgn.EditValue == null ? new DateTime(1900, 1, 1) : (DateTime)dtVoucherChckinBgn.EditValue,
                 dtVoucherEnd = dtVoucherChckinEnd.EditValue == null ? new DateTime(2099, 12, 31) : (DateTime)dtVoucherChckinEnd.EditValue,

                dtVoucherBgnOut = dtVoucherChckOutBgn.EditValue == null ? new DateTime(1900, 1, 1) : (DateTime)dtVoucherChckOutBgn.EditValue,
                 dtVoucherEndOut = dtVoucherChckOutEnd.EditValue == null ? new DateTime(2099, 12, 31) : (DateTime)dtVoucherChckOutEnd.EditValue,
                dtVoucherBgnRcrd = dtVoucherRcrdBgn.EditValue == null ? new DateTime(1900, 1, 1) : (DateTime)dtVoucherRcrdBgn.EditValue,
                 dtVoucherEndRcrd = dtVoucherRcrdEnd.EditValue == null ? new DateTime(2099, 12, 31) : (DateTime)dtVoucherRcrdEnd.EditValue;
                // Convert.ToInt32 turns a null EditValue into 0, so an empty cancellation-type or
                // group lookup yields 0.
                Int32 resCancelationTypeId = Convert.ToInt32(lookUpEdit4.EditValue);
                string reservationStatus = checkedComboBoxEdit2.EditValue.ToString();
                Int32 groupOperatorId = Convert.ToInt32(searchLookUpEdit12.EditValue);
                List<int> selectedFilterIds = new List<int>();
                // The checked combo's value is a comma-separated id string; RemoveEmptyEntries
                // makes an empty value give an empty list. For example, "3,7" gives [3, 7]. An
                // entry that is not an integer throws a FormatException.
                foreach (string filterId in checkedComboBoxEdit8.EditValue.ToString().Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    selectedFilterIds.Add(Convert.ToInt32(filterId));
                }


                // The three range checks run in this order and stop at the first failure, each
                // showing its own message, so the server is never queried with an inverted range.
                if (dtVoucherEnd < dtVoucherBgn)
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show("Giriş Bitiş Tarihi Giriş başlangıç Tarihinden küçük olamaz.");
                    return;
                }

                if (dtVoucherEndOut < dtVoucherBgnOut)
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show("Çıkış Bitiş Tarihi Çıkış başlangıç Tarihinden küçük olamaz.");
                    return;
                }

                if (dtVoucherEndRcrd < dtVoucherBgnRcrd)
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show("Kayıt Bitiş Tarihi Kayıt başlangıç Tarihinden küçük olamaz.");
                    return;
                }
                // Stays 0 unless a single operator is picked. The guard below tests this value,
                // not the combined list.
                Int32 iOperatorId = 0;


                List<int> operatorIdlist = new List<int>();
                // Coalescing to "" skips conversion for a null editor. Only a positive id goes
                // into the list.
                if ((operatorSearchLookUpEdit.EditValue ?? "").ToString() != string.Empty)
                {
                    iOperatorId = Convert.ToInt32(operatorSearchLookUpEdit.EditValue);
                    if (iOperatorId > 0)

                        operatorIdlist.Add(iOperatorId);
                }

                // A chosen group adds every operator from the cached BelteTixMain.operatorList
                // with that group id. The Contains test skips the one picked above, so no
                // duplicates appear. Example: operator 5 is picked, and group 2 holds 5 and 8; the
                // list becomes [5, 8].
                if (groupOperatorId > 0)
                {
                    var operatorIdlist2 = BelteTixMain.operatorList.Where(r => r.OperatorGroupId == groupOperatorId && !operatorIdlist.Contains(r.RecId)).Select(r => r.RecId).ToList();
                    if (operatorIdlist2.Any())
                        operatorIdlist.AddRange(operatorIdlist2);
                }

                // A search needs at least one changed date bound, a single operator, or non-blank
                // voucher text; whitespace-only voucher text counts as blank. Status, group,
                // cancellation type and filter ids are not tested here.
                if (dtVoucherBgn == new DateTime(1900, 1, 1) && dtVoucherEnd == new DateTime(2099, 12, 31) &&
                    dtVoucherBgnOut == new DateTime(1900, 1, 1) && dtVoucherEndOut == new DateTime(2099, 12, 31) &&
                    dtVoucherBgnRcrd == new DateTime(1900, 1, 1) && dtVoucherEndRcrd == new DateTime(2099, 12, 31) &&
                    iOperatorId == 0 && string.IsNullOrEmpty(txtVoucher.Text.Trim()))
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show("Tarih alanları yada operator,voucher alanlarından biri girilmelidir");
                    return;
                }

                // The wait cursor and splash wrap only the server call. The child-row refresh runs
                // after the binding source gets the new list, so it reads the new list's focused row.
                this.Cursor = Cursors.WaitCursor;
                BelteTixMain.Splash.ShowWaitForm();
                try
                {
                    // The voucher text is sent untrimmed here, together with the status string,
                    // the checkbox state, the combined operator list and the filter ids.
                    oReservationList = BelteTixMain.rClient.GetReservationsForOutgoing(dtVoucherBgn, dtVoucherEnd, dtVoucherBgnOut, dtVoucherEndOut, dtVoucherBgnRcrd, dtVoucherEndRcrd, txtVoucher.Text.ToString(),reservationStatus, checkEdit1.Checked, operatorIdlist, resCancelationTypeId, false, selectedFilterIds);
                }
                finally
                {
                    BelteTixMain.Splash.CloseWaitForm();
                    this.Cursor = Cursors.Default;
                }
                // The binding source gets the new list before the guest refresh, so the refresh
                // reads a row from the new results. Guest rows load only when at least one
                // reservation came back.
                ReservationbindingSource.DataSource = oReservationList;
                if (oReservationList.Any())
                {
                    ReservationCustomerRefresh();
                }


            }

            // Guest search: the same date-sentinel scheme is used, with this page's own editors
            // and criteria.
            if (xtraTabControl1.SelectedTabPage == xtraTabPage3)
            {
                DateTime dtVoucherBgn = dtCstChckinBgn.EditValue == null ? new DateTime(1900, 1, 1) : (DateTime)dtCstChckinBgn.EditValue,
                 dtVoucherEnd = dtCstChckinEnd.EditValue == null ? new DateTime(2099, 12, 31) : (DateTime)dtCstChckinEnd.EditValue,

                dtVoucherBgnOut = dtCstChckOutBgn.EditValue == null ? new DateTime(1900, 1, 1) : (DateTime)dtCstChckOutBgn.EditValue,
                 dtVoucherEndOut = dtcstChckOutEnd.EditValue == null ? new DateTime(2099, 12, 31) : (DateTime)dtcstChckOutEnd.EditValue,
                dtVoucherBgnRcrd = dtCstRcrdBgn.EditValue == null ? new DateTime(1900, 1, 1) : (DateTime)dtCstRcrdBgn.EditValue,
                 dtVoucherEndRcrd = dtCstRcrdEnd.EditValue == null ? new DateTime(2099, 12, 31) : (DateTime)dtCstRcrdEnd.EditValue
             ;


                // The checks run in the order check-in, record, then check-out, and each returns
                // at its first failure.
                if (dtVoucherEnd < dtVoucherBgn)
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show("Giriş Bitiş Tarihi Giriş başlangıç Tarihinden küçük olamaz.");
                    return;
                }
                if (dtVoucherEndRcrd < dtVoucherBgnRcrd)
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show("Kayıt Bitiş Tarihi Kayıt başlangıç Tarihinden küçük olamaz.");
                    return;
                }

                if (dtVoucherEndOut < dtVoucherBgnOut)
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show("Çıkış Bitiş Tarihi Çıkış başlangıç Tarihinden küçük olamaz.");
                    return;
                }


                // Only a single operator is read on this page; there is no group expansion. A
                // positive or negative id is passed through as is.
                Int32 iOperatorId = 0;
                if ((searchLookUpEdit5.EditValue ?? "").ToString() != string.Empty)
                {
                    iOperatorId = Convert.ToInt32(searchLookUpEdit5.EditValue ?? "0");
                }

                // Same minimum-criteria guard as the reservation page, with textEdit2 as the
                // voucher field.
                if (dtVoucherBgn == new DateTime(1900, 1, 1) && dtVoucherEnd == new DateTime(2099, 12, 31) &&
                    dtVoucherBgnOut == new DateTime(1900, 1, 1) && dtVoucherEndOut == new DateTime(2099, 12, 31) &&
                    dtVoucherBgnRcrd == new DateTime(1900, 1, 1) && dtVoucherEndRcrd == new DateTime(2099, 12, 31) &&
                    iOperatorId == 0 && string.IsNullOrEmpty(textEdit2.Text.Trim()))
                {
                    MessageBox.Show(

                        "Tarih alanları yada operator,voucher alanlarından biri girilmelidir"

                        );
                    return;
                }


                this.Cursor = Cursors.WaitCursor;
                BelteTixMain.Splash.ShowWaitForm();
                try
                {
                    // The name, surname, identity number, birth date and passport fields are
                    // passed raw. The voucher text is trimmed and has single quotes removed, so "
                    // AB'12 " becomes "AB12".
                    oReservationCustomerList = BelteTixMain.rClient.GetDetailCustomer(dtVoucherBgn, dtVoucherEnd, dtVoucherBgnOut
                      , dtVoucherEndOut, dtVoucherBgnRcrd, dtVoucherEndRcrd, AditextEdit1.Text, SoyaditextEdit1.Text, TCtextEdit1.Text, BirtDatetextEdit2.DateTime, passtextEdit1.Text,
                      PassSerNotextEdit1.Text, "",iOperatorId,textEdit2.Text.Trim().Replace("'",""));
                }
                finally
                {
                    BelteTixMain.Splash.CloseWaitForm();
                    this.Cursor = Cursors.Default;
                }
                // Only the guest grid is rebound. No detail or child refresh follows on this page.
                ResCustomer.DataSource = oReservationCustomerList;
            }


        }

        /// <summary>
        /// All three search buttons go through datayenile, which chooses the query by the selected
        /// tab, not by which button was pressed.
        /// </summary>
        private void simpleButton1_Click_1(object sender, EventArgs e)
        {
            datayenile();
        }

        private void simpleButton3_Click(object sender, EventArgs e)
        {
            datayenile();
        }

        /// <summary>
        /// A double-click reuses barButtonItem3's ItemClick handler through PerformClick, so both
        /// paths behave the same.
        /// </summary>
        private void gridView4_DoubleClick(object sender, EventArgs e)
        {
            barButtonItem3.PerformClick();
        }

        /// <summary>
        /// Resets the guest-search name, identity, birth-date, passport and date fields to empty or
        /// null. Null dates become the open-ended sentinels on the next search. The voucher field
        /// and the operator lookup are left as they are.
        /// </summary>
        private void simpleButton4_Click(object sender, EventArgs e)
        {
            AditextEdit1.Text = "";
            SoyaditextEdit1.Text = "";
            TCtextEdit1.Text = "";
            passtextEdit1.Text = "";
            BirtDatetextEdit2.EditValue = "";
            PassSerNotextEdit1.Text = "";
            dtCstChckinBgn.EditValue = null;
            dtCstChckinEnd.EditValue = null;
            dtCstChckOutBgn.EditValue = null;
            dtcstChckOutEnd.EditValue = null;
            dtCstRcrdBgn.EditValue = null;
            dtCstRcrdEnd.EditValue = null;
        }

        private void simpleButton5_Click(object sender, EventArgs e)
        {
            datayenile();
        }

        private void gridView5_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
        }

        private void gridView3_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
        }

        private void gridView3_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
        }

        /// <summary>
        /// Opens the change log for the reservation behind the focused row. On the guest page, the
        /// guest's ReservationId is used, so both pages show the same reservation log. authority
        /// stays 0 when no row exists or neither page is selected, and the method then returns
        /// silently. A non-empty string from SecControl means the log action is refused; it is
        /// shown through kelimeKontrol instead of opening LogList.
        /// </summary>
        private void barButtonItem6_ItemClick(object sender, ItemClickEventArgs e)
        {
            Int32 reservationId = 0, authority = 0;
            string logTableName = string.Empty;
            if (xtraTabControl1.SelectedTabPage == xtraTabPage1)
            {
                if (gridView2.RowCount > 0)
                {
                    ReservationInfo res = (ReservationInfo)gridView2.GetFocusedRow();
                    reservationId = res.RecId;
                    authority = res.Authority.Value;
                    logTableName = "Reservation";
                }
            }

            if (xtraTabControl1.SelectedTabPage == xtraTabPage3)
            {
                if (gridView1.RowCount > 0)
                {

                    CustomerInfo cust = (CustomerInfo)gridView1.GetFocusedRow();
                    reservationId = cust.ReservationId.Value;
                    authority = cust.Authority.Value;
                    logTableName = "Reservation";
                }
            }

            if (authority == 0)
            {
                return;
            }
            // SecControl gets this form's formName, the row's authority value and the log
            // operation type. Only a blank result lets the log open.
            string durum = BelteTixMain.SecControl(this.formName, authority, islemTipi.Log).ToString().Trim();
            if (durum.Length > 0)
            {
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, durum), BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            else
            {
                LogList log = new LogList();
                log.TableName = logTableName;
                log.RecId = reservationId;
                log.ShowDialog();
            }
        }

        /// <summary>
        /// Opens ReservationOperatorEdit for the focused reservation, or for the guest's
        /// reservation, with detail id 0. The permission check uses islemTipi.Duzeltme, but the
        /// form is shown in islemTipi.Izleme mode.
        /// </summary>
        private void barButtonItem4_ItemClick(object sender, ItemClickEventArgs e)
        {
            Int32 reservationId = 0, authority = 0, reservationDetailId = 0;
            if (xtraTabControl1.SelectedTabPage == xtraTabPage1)
            {
                if (gridView2.RowCount > 0)
                {
                    ReservationInfo res = (ReservationInfo)gridView2.GetFocusedRow();
                    reservationId = res.RecId;
                    authority = res.Authority.Value;
                    reservationDetailId = 0;
                }
            }

            if (xtraTabControl1.SelectedTabPage == xtraTabPage3)
            {
                if (gridView1.RowCount > 0)
                {

                    CustomerInfo cust = (CustomerInfo)gridView1.GetFocusedRow();
                    reservationId = cust.ReservationId.Value;
                    authority = cust.Authority.Value;
                    reservationDetailId = 0;
                }
            }
            if (authority == 0)
            {
                return;
            }
            string durum = BelteTixMain.SecControl(this.formName, authority, islemTipi.Duzeltme).ToString().Trim();
            if (durum.Length > 0)
            {
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, durum), BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            else
            {
                // AcanForm, Owner and MdiParent are set before Show so that the edit form lives
                // inside the same MDI parent as this list.
                ReservationOperatorEdit oRE = new ReservationOperatorEdit();
                oRE.AcanForm = this;
                oRE.Owner = this;
                oRE.MdiParent = this.MdiParent;
                oRE.ReservationLock = true;
                oRE.Show(islemTipi.Izleme, reservationId, reservationDetailId);
            }
        }

        /// <summary>
        /// Fills the detail grid for the focused reservation. Any server error is shown and
        /// clears the previous rows.
        /// </summary>
        private void ReservationDetailRefresh()
        {
            try
            {
                // GetFocusedRow returns null when the grid has no rows, and nothing is loaded in
                // that case. The previous detail rows then stay bound.
                ReservationInfo selectedItem = (ReservationInfo)gridView2.GetFocusedRow();
                if (selectedItem != null)
                {
                    // RefreshDataSource is called after the rebind so that gridControl3 redraws
                    // with the new detail rows.
                    ReservationDetail.DataSource = BelteTixMain.rClient.GetReservationDetailByResId(selectedItem.RecId);
                    gridControl3.RefreshDataSource();
                }
            }
            catch (Exception ex)
            {
                ReservationDetail.DataSource = null;
                XtraMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Fills the guest grid for the focused reservation. Errors are handled the same way as
        /// in the detail refresh.
        /// </summary>
        private void ReservationCustomerRefresh()
        {
            try
            {
                // Uses the same focused-row rule as the detail refresh: with no focused
                // reservation, the old guest rows stay in place.
                ReservationInfo selectedItem = (ReservationInfo)gridView2.GetFocusedRow();
                if (selectedItem != null)
                {
                    ReservationCustomer.DataSource = BelteTixMain.rClient.GetReservationCustomer(selectedItem.RecId);
                    gridControl5.RefreshDataSource();
                }
            }
            catch (Exception ex)
            {
                ReservationCustomer.DataSource = null;
                XtraMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// These menu items only forward to other bar items through PerformClick, so each action
        /// keeps a single handler.
        /// </summary>
        private void barButtonItem8_ItemClick(object sender, ItemClickEventArgs e)
        {
            barButtonItem1.PerformClick();
        }

        private void barButtonItem9_ItemClick(object sender, ItemClickEventArgs e)
        {
            barButtonItem3.PerformClick();
        }

        private void barButtonItem10_ItemClick(object sender, ItemClickEventArgs e)
        {
            barButtonItem4.PerformClick();
        }

        private void barButtonItem12_ItemClick(object sender, ItemClickEventArgs e)
        {
            barButtonItem5.PerformClick();
        }

        private void barButtonItem11_ItemClick(object sender, ItemClickEventArgs e)
        {
            barButtonItem6.PerformClick();
        }

        /// <summary>
        /// Only a right-click on a data row does anything. The clicked row is focused first, so the
        /// menu handlers, which read GetFocusedRow, act on that row and not on the one focused
        /// before.
        /// </summary>
        private void gridView2_MouseDown(object sender, MouseEventArgs e)
        {
            GridView View = sender as GridView;
            if (View == null) return;
            GridHitInfo hi = View.CalcHitInfo(new Point(e.X, e.Y));
            if ((e.Button & MouseButtons.Right) != 0 && hi.InRow)
            {
                View.FocusedRowHandle = hi.RowHandle;
                // The calculate item is shown only if the current user has a ReservationCalculate
                // form right with Allowed equal to 1.
                if (BelteTixMain.bizimUser.UserFormRights.Where(cl => cl.FormName.Trim() == "ReservationCalculate" && cl.Allowed ==1).Count() == 0)
                {
                    btnReservationCalculate.Visibility = BarItemVisibility.Never;
                }
                else
                {
                    btnReservationCalculate.Visibility = BarItemVisibility.Always;
                }


                // Menu items are shown or hidden by tab index. Items hidden for one index stay
                // hidden until another branch sets them visible again.
                if (xtraTabControl1.SelectedTabPageIndex == 1)
                {
                    barButtonItem12.Visibility = BarItemVisibility.Never;
                    barButtonItem34.Visibility = BarItemVisibility.Never;
                    barButtonItem33.Visibility = BarItemVisibility.Never;
                    barButtonItem29.Visibility = BarItemVisibility.Never;
                    barSubItem5.Visibility = BarItemVisibility.Never;
                    barSubItem1.Visibility = BarItemVisibility.Never;
                    barButtonItem9.Visibility = BarItemVisibility.Never;
                }

                if (xtraTabControl1.SelectedTabPageIndex == 0)
                {
                    barSubItem1.Visibility = BarItemVisibility.Always;
                    barButtonItem29.Visibility = BarItemVisibility.Always;
                    barSubItem5.Visibility = BarItemVisibility.Always;
                    barSubItem1.Visibility = BarItemVisibility.Always;
                    barButtonItem33.Visibility = BarItemVisibility.Always;

                }
                if (xtraTabControl1.SelectedTabPageIndex == 2)
                {
                    barSubItem1.Visibility = BarItemVisibility.Never;
                    barButtonItem12.Visibility = BarItemVisibility.Never;
                    barButtonItem34.Visibility = BarItemVisibility.Never;
                    barButtonItem33.Visibility = BarItemVisibility.Never;
                    barButtonItem29.Visibility = BarItemVisibility.Never;
                    barSubItem5.Visibility = BarItemVisibility.Never;
                    barSubItem1.Visibility = BarItemVisibility.Never;
                    barButtonItem9.Visibility = BarItemVisibility.Never;
                }

                // When AllowSaleContract is true, the three buy-side items are hidden. When it is
                // false, their visibility is left as it is.
                if (BelteTixMain.RenlatorParamater.AllowSaleContract == true)
                {
                    btnContractBuy.Visibility = BarItemVisibility.Never;
                    btnPriceCalcBuy.Visibility = BarItemVisibility.Never;
                    btnProformaBuy.Visibility = BarItemVisibility.Never;
                }
                // The popup opens at the screen cursor position, not at the row's coordinates.
                popupMenu1.ShowPopup(Control.MousePosition);
            }
        }

        /// <summary>
        /// Opens the room order report filter. It collects a hotel, a reservation, a detail id and,
        /// for multi-row selections, a list of detail ids from whichever grid matches the tab
        /// index. The report opens only when a hotel id was found.
        /// </summary>
        private void barButtonItem14_ItemClick(object sender, ItemClickEventArgs e)
        {
            ReservationInfo resRow = new ReservationInfo();
            ReservationDetailInfo det = new ReservationDetailInfo();
            CustomerInfo custRow = new CustomerInfo();
            List<int> detailItems = new List<int>();
            if (xtraTabControl1.SelectedTabPageIndex == 1)
            {
                // On the guest tab, the focused guest supplies the reservation, hotel and detail
                // ids. A null detail id becomes 0.
                custRow = (CustomerInfo)gridView1.GetFocusedRow();
                if (custRow != null)
                {
                    det.ReservationId = custRow.ReservationId;
                    det.HotelId = custRow.HotelID;
                    det.RecId = custRow.ReservationDetailId ?? 0;
                    // Each selected guest adds its detail id, with null becoming 0. Two guests on
                    // the same detail therefore add that id twice.
                    int[] selectedRows = gridView1.GetSelectedRows();
                    for (int i = 0; i < selectedRows.Count(); i++)
                    {
                        var cust = (CustomerInfo)gridView1.GetRow(selectedRows[i]);
                        if (cust != null)
                        {
                            detailItems.Add(cust.ReservationDetailId ?? 0);
                        }
                    }
                }
            }

            if (xtraTabControl1.SelectedTabPageIndex == 2)
            {
                resRow = (ReservationInfo)gridView2.GetFocusedRow();
                if (custRow != null && resRow != null)
                {
                    // On the reservation tab, the first detail row returned by the server supplies
                    // the hotel and detail id. A reservation with no details leaves HotelId unset,
                    // and then the report is not opened.
                    var detCollection = BelteTixMain.rClient.GetReservationDetailByResId(resRow.RecId);
                    if (detCollection.Any())
                    {
                        det.ReservationId = resRow.RecId;
                        det.HotelId = detCollection[0].HotelId;
                        det.RecId = detCollection[0].RecId;
                    }
                    // For each selected reservation there is one server call, and only the first
                    // detail's RecId is added. Reservations with no details are skipped.
                    int[] selectedRows = gridView2.GetSelectedRows();
                    for (int i = 0; i < selectedRows.Count(); i++)
                    {
                        var res = (ReservationInfo)gridView2.GetRow(selectedRows[i]);
                        if (res != null)
                        {
                            var resDetails = BelteTixMain.rClient.GetReservationDetailByResId(res.RecId);
                            if (resDetails.Any())
                                detailItems.Add(resDetails[0].RecId);
                        }
                    }
                }
            }

            if (det.HotelId != null)
            {
                BelteTix.Reports._016_RoomOrderFilter frm = new BelteTix.Reports._016_RoomOrderFilter();
                // Fax and email come from the cached hotel list and fall back to "" when the hotel
                // is not found or the field is null.
                var hotel = BelteTixMain.hotelList.Where(p => p.RecId == det.HotelId).FirstOrDefault();
                frm.Fax = hotel?.Fax ?? "";
                frm.email = hotel?.Emal ?? "";
                frm.ReservationId = det.ReservationId ?? 0;
                frm.DetailId = det.RecId;
                frm.HotelId = det.HotelId.Value;
                // The id list is passed only when more than one detail was collected. For example,
                // three selected rows pass [a, b, c], while a single row passes an empty list and
                // leaves DetailId as the only detail id set.
                if (detailItems.Count > 1)
                {
                    frm.ReservationDetailRecId = detailItems;
                }
                else
                {
                    frm.ReservationDetailRecId = new List<int>();
                }

                frm.ShowDialog();
            }


        }

        /// <summary>
        /// Colors guest rows by ReservationType. Types 3 and 4 get an orange-red to seashell
        /// background and type 2 gets yellow-green to seashell; any other type, or a null row,
        /// keeps the default appearance.
        /// </summary>
        private void gridView1_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            var row = (CustomerInfo)gridView1.GetRow(e.RowHandle);
            if (row != null)
            {
                if (row.ReservationType == 3)
                {
                    e.Appearance.BackColor = Color.OrangeRed;
                    e.Appearance.BackColor2 = Color.SeaShell;
                }
                if (row.ReservationType == 4)
                {
                    e.Appearance.BackColor = Color.OrangeRed;
                    e.Appearance.BackColor2 = Color.SeaShell;
                }
                if (row.ReservationType == 2)
                {
                    e.Appearance.BackColor = Color.YellowGreen;
                    e.Appearance.BackColor2 = Color.SeaShell;
                }
            }
        }
    }
}
