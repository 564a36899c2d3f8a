/*
 * Handles the ReservationList form's buttons, context menu and grid events. Refresh buttons call
 * datayenile, and the clear button empties the filter editors. Several menu items only forward to
 * other bar items through PerformClick. A right-click on a row may first check the reservation
 * lock. It then focuses that row, sets which popupMenu1 items are visible for the selected tab and
 * the user's rights, and opens the menu. The log and edit actions read the focused row of the grid
 * on the selected tab and check permission through BelteTixMain.SecControl before opening LogList
 * or ReservationEdit. The refresh helpers load the detail and customer grids from rClient, and
 * gridView4_CustomDrawCell sets cell texts and row colours.
 */
using DevExpress.Data;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using BelteTix.Data;
using BelteTix.Framework;
using BelteTix.Integrations;
using BelteTix.Reports;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace BelteTix
{
    public partial class ReservationList : DevExpress.XtraEditors.XtraForm
    {
        #region simpleButton1_Click_1
        /// <summary>
        /// Reloads the list through datayenile. The simpleButton3 and simpleButton5 handlers below
        /// do exactly the same.
        /// </summary>
        private void simpleButton1_Click_1(object sender, EventArgs e)
        {
            datayenile();
        }
        #endregion


        #region simpleButton3_Click
        private void simpleButton3_Click(object sender, EventArgs e)
        {
            datayenile();
        }
        #endregion

        #region gridView4_DoubleClick
        /// <summary>
        /// Runs barButtonItem3's click handler, so a double-click on a detail row and that menu
        /// item trigger one shared action.
        /// </summary>
        private void gridView4_DoubleClick(object sender, EventArgs e)
        {
            barButtonItem3.PerformClick();
        }
        #endregion

        #region simpleButton4_Click
        /// <summary>
        /// Resets every filter input: text editors get empty strings, and the six date-range
        /// editors get null so they hold no date. It does not reload data; one of the refresh
        /// buttons must be pressed afterwards.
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
        #endregion

        #region simpleButton5_Click
        private void simpleButton5_Click(object sender, EventArgs e)
        {
            datayenile();
        }
        #endregion

        /// <summary>
        /// This handler and the next two are empty, so these grid events have no effect here.
        /// </summary>
        private void gridView5_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {

        }

        private void gridView3_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {

        }
        private void gridView3_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {

        }
        #region barButtonItem6
        /// <summary>
        /// Opens the change log for the focused row of the grid on the selected tab. The
        /// reservation and detail tabs log their own RecId. A customer row is logged under its
        /// ReservationId with table name "Reservation".
        /// </summary>
        private void barButtonItem6_ItemClick(object sender, ItemClickEventArgs e)
        {

            int recId = 0;
            int Authority = 0;
            string tableName = string.Empty;
            // The three checks are separate ifs, but the selected page can equal only one of them,
            // so at most one branch fills the values.
            if (xtraTabControl1.SelectedTabPage == xtraTabPage1)
            {
                if (gridView2.RowCount > 0)
                {
                    ReservationInfo reser = (ReservationInfo)gridView2.GetFocusedRow();
                    recId = reser.RecId;
                    Authority = (int)reser.Authority;
                    tableName = "Reservation";

                }

            }
            if (xtraTabControl1.SelectedTabPage == xtraTabPage2)
            {
                if (gridView4.RowCount > 0)
                {
                    ReservationDetailInfo reser = (ReservationDetailInfo)gridView4.GetFocusedRow();
                    recId = reser.RecId;
                    Authority = (int)reser.Authority;
                    tableName = "ReservationDetail";
                }
            }
            if (xtraTabControl1.SelectedTabPage == xtraTabPage3)
            {
                if (gridView1.RowCount > 0)
                {
                    CustomerInfo reser = (CustomerInfo)gridView1.GetFocusedRow();
                    recId = (int)reser.ReservationId;
                    Authority = (int)reser.Authority;
                    tableName = "Reservation";
                }
            }

            // Authority stays 0 when no listed tab is selected or its grid has no rows. A row
            // whose Authority is 0 also ends here without any message.
            if (Authority == 0) return;
            // SecControl is asked about the Log operation. A non-empty trimmed result is treated
            // as a message key: it is passed through kelimeKontrol, shown as an error, and the
            // dialog is not opened.
            var isaretle = BelteTixMain.SecControl(formName, Authority, islemTipi.Log).ToString().Trim();
            if (isaretle.Length > 0)
            {
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, isaretle, false), BelteTixMain.kelimeKontrol(this.Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Table name and id must be set before ShowDialog, because the modal dialog blocks
            // until closed.
            LogList log = new LogList();
            log.TableName = tableName;
            log.RecId = recId;
            log.ShowDialog();
        }
        #endregion
        #region barButtonItem4
        /// <summary>
        /// Opens ReservationEdit for the focused row. It passes both a reservation id and a detail
        /// id, the detail id being 0 unless a detail row is used. Example: a detail row with RecId
        /// 57 and ReservationId 12 leads to Show(islemTipi.Izleme, 12, 57). Permission is checked
        /// for islemTipi.Duzeltme, while the form is shown with islemTipi.Izleme.
        /// </summary>
        private void barButtonItem4_ItemClick(object sender, ItemClickEventArgs e)
        {
            int recId = 0;
            int Authority = 0;
            int DetailrecId = 0;

            if (xtraTabControl1.SelectedTabPage == xtraTabPage1)
            {
                if (gridView2.RowCount > 0)
                {
                    ReservationInfo reser = (ReservationInfo)gridView2.GetFocusedRow();
                    recId = reser.RecId;
                    Authority = (int)reser.Authority;
                    DetailrecId = 0;
                }

            }
            if (xtraTabControl1.SelectedTabPage == xtraTabPage2)
            {
                if (gridView4.RowCount > 0)
                {
                    ReservationDetailInfo reser = (ReservationDetailInfo)gridView4.GetFocusedRow();
                    recId = (int)reser.ReservationId;
                    Authority = (int)reser.Authority;
                    DetailrecId = (int)reser.RecId;

                }
            }
            if (xtraTabControl1.SelectedTabPage == xtraTabPage3)
            {
                if (gridView1.RowCount > 0)
                {
                    CustomerInfo reser = (CustomerInfo)gridView1.GetFocusedRow();
                    recId = (int)reser.ReservationId;
                    Authority = (int)reser.Authority;
                    DetailrecId = 0;
                }
            }
            // No row found, or an Authority of 0, ends the handler silently, as in the log
            // handler.
            if (Authority == 0) return;

            var isaretle = BelteTixMain.SecControl(formName, Authority,islemTipi.Duzeltme).ToString().Trim();
            if (isaretle.Length > 0)
            {
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, isaretle, false), BelteTixMain.kelimeKontrol(this.Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The edit form is a non-modal MDI child of this form's parent. AcanForm and Owner
            // both point back to this list, and ReservationLock is set before Show.
            ReservationEdit fr = new ReservationEdit();
            fr.AcanForm = this;
            fr.Owner = this;
            fr.MdiParent = this.MdiParent;
            fr.ReservationLock = true;
            
            fr.Show(islemTipi.Izleme, recId, DetailrecId);
        }
        #endregion

        #region gridView4_FocusedRowChanged
        /// <summary>
        /// Each focus change in the detail grid reloads the customer grid for the newly focused
        /// detail row.
        /// </summary>
        private void gridView4_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            HotelCustomerRefresh();
        }
        /// <summary>
        /// Loads the details of the reservation focused in gridView2 through
        /// rClient.GetReservationDetailByResId. With no focused row, or RecId at 0 or below, it
        /// returns and leaves the previous rows in place. Any exception clears the grid and shows
        /// the exception message.
        /// </summary>
        private void ReservationDetailRefresh()
        {
            try
            {
                ReservationInfo info = (ReservationInfo)gridView2.GetFocusedRow();

                if (info == null || info.RecId <= 0)
                {
                    return;
                }
                else
                {
                    ReservationDetail.DataSource = BelteTixMain.rClient.GetReservationDetailByResId(info.RecId);
                    gridControl3.RefreshDataSource();

                }
            }
            catch (Exception ex)
            {
                ReservationDetail.DataSource = null;
                gridControl3.RefreshDataSource();
                XtraMessageBox.Show(ex.Message, BelteTixMain.kelimeKontrol(this.Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        /// <summary>
        /// Same pattern for the reservation's customers, but only a null row is skipped. A RecId of
        /// 0 is still sent to GetReservationCustomer. On failure gridControl5 is emptied and the
        /// message is shown.
        /// </summary>
        private void ReservationCustomerRefresh()
        {
            try
            {
                ReservationInfo info = (ReservationInfo)gridView2.GetFocusedRow();

                if (info == null)
                {
                    return;
                }
                else
                {
                    ReservationCustomer.DataSource = BelteTixMain.rClient.GetReservationCustomer(info.RecId);
                    gridControl5.RefreshDataSource();

                }

            }
            catch (Exception ex)
            {
                ReservationCustomer.DataSource = null;
                gridControl5.RefreshDataSource();
                XtraMessageBox.Show(ex.Message, BelteTixMain.kelimeKontrol(this.Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }


        }

        /// <summary>
        /// Fetches customers for the focused detail row by its RecId and keeps the list in the
        /// CustomerInfoDetail field before binding it. Reassigning DataSource rebinds the grid, so
        /// no RefreshDataSource call follows. On an exception only the grid is cleared; the field
        /// keeps its last list.
        /// </summary>
        private void HotelCustomerRefresh()
        {
            try
            {
                ReservationDetailInfo detInfo = (ReservationDetailInfo)gridView4.GetFocusedRow();
                if (detInfo == null)
                {
                    return;
                }
                else
                {
                    CustomerInfoDetail = BelteTixMain.rClient.GetCustomerInfoDetail(detInfo.RecId);
                    gridControl6.DataSource = CustomerInfoDetail;
                }

            }
            catch (Exception ex)
            {
                gridControl6.DataSource = null;
                XtraMessageBox.Show(ex.Message, BelteTixMain.kelimeKontrol(this.Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }


        }
        #endregion


        #region barButtonItem8
        /// <summary>
        /// This handler and the four below only forward: items 8, 9, 10, 12 and 11 run items 1, 3,
        /// 4, 5 and 6. Each action therefore lives in one handler, whether it is started from the
        /// menu or elsewhere.
        /// </summary>
        private void barButtonItem8_ItemClick(object sender, ItemClickEventArgs e)
        {
            barButtonItem1.PerformClick();
        }
        #endregion
        #region barButtonItem9
        private void barButtonItem9_ItemClick(object sender, ItemClickEventArgs e)
        {
            barButtonItem3.PerformClick();
        }
        #endregion


        #region barButtonItem10
        /// <summary>
        /// Leads to the edit-form handler barButtonItem4_ItemClick above.
        /// </summary>
        private void barButtonItem10_ItemClick(object sender, ItemClickEventArgs e)
        {
            barButtonItem4.PerformClick();
        }
        #endregion

        #region barButtonItem12
        private void barButtonItem12_ItemClick(object sender, ItemClickEventArgs e)
        {
            barButtonItem5.PerformClick();
        }
        #endregion
        #region barButtonItem11
        /// <summary>
        /// Leads to the log handler barButtonItem6_ItemClick above.
        /// </summary>
        private void barButtonItem11_ItemClick(object sender, ItemClickEventArgs e)
        {
            barButtonItem6.PerformClick();
        }
        #endregion


        #region gridView2_MouseDown
        /// <summary>
        /// Acts only for a right button press that lands inside a data row. Header, empty area and
        /// left clicks do nothing.
        /// </summary>
        private void gridView2_MouseDown(object sender, MouseEventArgs e)
        {
            GridView view = sender as GridView;
            if (view == null) return;
            GridHitInfo hitInfo = view.CalcHitInfo(new Point(e.X, e.Y));
            if ((e.Button & MouseButtons.Right) != 0 && hitInfo.InRow)
            {
                #region Kilit Tanımlama
                ReservationDetailInfo info;
                // The lock check runs only while the first tab is selected. There the row is read
                // as a ReservationDetailInfo, and a null row ends the handler.
                if (xtraTabControl1.SelectedTabPageIndex == 0)
                {
                    info = (ReservationDetailInfo)view.GetRow(hitInfo.RowHandle);
                    if (info == null) return;

                    returnMessage mesaj;
                    // This runs before the clicked row is focused (see below), so it reads the
                    // clicked row by its handle. A null ReservationId is sent as 0.
                    mesaj = BelteTixMain.rClient.UpdateReservationLockUser( info.ReservationId ?? 0, 0, BelteTixMain.bizimUser.UserCode, "", true, true);
                    // ErrorType 1 aborts. The returned Message is shown with the kelimeKontrol
                    // text appended, and the row is neither focused nor given a menu.
                    if (mesaj.ErrorType == 1)
                    {
                        XtraMessageBox.Show(mesaj.Message + " " + BelteTixMain.kelimeKontrol(this.Name, "kullanıcısı bu rezervasyonda çalışıyor!", false));
                        return;

                    }
                }
                #endregion
                // The menu actions read GetFocusedRow, so the clicked row must become the focused
                // one before the popup opens.
                view.FocusedRowHandle = hitInfo.RowHandle;

                // The calculate item is shown only when the user has a right whose trimmed
                // FormName is "ReservationCalculate" with Allowed equal to 1.
                if (BelteTixMain.bizimUser.UserFormRights.Where(cl => cl.FormName.Trim() == "ReservationCalculate" && cl.Allowed == 1).Count() == 0)
                {
                    btnReservationCalculate.Visibility = BarItemVisibility.Never;
                }
                else
                {
                    btnReservationCalculate.Visibility = BarItemVisibility.Always;
                }


                // Visibility is set per tab index. Index 1 hides the listed items but keeps
                // barButtonItem37. Index 0 shows all of them. Index 2 hides all of them,
                // barButtonItem37 included. Any other index leaves them as the last right-click
                // set them.
                if (xtraTabControl1.SelectedTabPageIndex == 1)
                {
                    barButtonItem12.Visibility = BarItemVisibility.Never;
                    barButtonItem34.Visibility = BarItemVisibility.Never;
                    barButtonItem33.Visibility = BarItemVisibility.Never;
                    barButtonItem29.Visibility = BarItemVisibility.Never;
                    barSubItem5.Visibility = BarItemVisibility.Never;
                    barSubItem1.Visibility = BarItemVisibility.Never;
                    barButtonItem9.Visibility = BarItemVisibility.Never;
                    barButtonItem37.Visibility = BarItemVisibility.Always;
                }

                if (xtraTabControl1.SelectedTabPageIndex == 0)
                {
                    barSubItem1.Visibility = BarItemVisibility.Always;
                    barButtonItem29.Visibility = BarItemVisibility.Always;
                    barSubItem5.Visibility = BarItemVisibility.Always;
                    barSubItem1.Visibility = BarItemVisibility.Always;
                    barButtonItem33.Visibility = BarItemVisibility.Always;
                    barButtonItem37.Visibility = BarItemVisibility.Always;
                    barButtonItem9.Visibility = BarItemVisibility.Always;
                    barButtonItem12.Visibility = BarItemVisibility.Always;
                    barButtonItem34.Visibility = BarItemVisibility.Always;
                }

                if (xtraTabControl1.SelectedTabPageIndex == 2)
                {
                    barButtonItem37.Visibility = BarItemVisibility.Never;
                    barSubItem1.Visibility = BarItemVisibility.Never;
                    barButtonItem12.Visibility = BarItemVisibility.Never;
                    barButtonItem34.Visibility = BarItemVisibility.Never;
                    barButtonItem33.Visibility = BarItemVisibility.Never;
                    barButtonItem29.Visibility = BarItemVisibility.Never;
                    barSubItem5.Visibility = BarItemVisibility.Never;
                    barSubItem1.Visibility = BarItemVisibility.Never;
                    barButtonItem9.Visibility = BarItemVisibility.Never;
                }

                // When AllowSaleContract is true the three buy items are hidden. Nothing here
                // makes them visible again when it is false.
                if (BelteTixMain.RenlatorParamater.AllowSaleContract == true)
                {
                    btnContractBuy.Visibility = BarItemVisibility.Never;
                    btnPriceCalcBuy.Visibility = BarItemVisibility.Never;
                    btnProformaBuy.Visibility = BarItemVisibility.Never;

                }
                // MousePosition is in screen coordinates, which ShowPopup takes, unlike e.X and
                // e.Y, which are relative to the view.
                popupMenu1.ShowPopup(MousePosition);


            }
        }

        #endregion



        /// <summary>
        /// Prepares and opens the _016_RoomOrderFilter dialog for the selection on the current tab.
        /// Tab 0 uses the focused detail row and collects every selected detail row and its RecId.
        /// Tab 1 copies reservation, hotel and detail ids from the focused customer row and
        /// collects the selected rows' detail ids, with a null id becoming 0. Tab 2 takes the
        /// focused reservation, uses its first detail fetched from rClient for hotel and detail id,
        /// and collects the selected reservations' RecIds.
        /// </summary>
        private void barButtonItem14_ItemClick(object sender, ItemClickEventArgs e)
        {
            ReservationInfo recInfoDol = new ReservationInfo();
            ReservationDetailInfo recInfoDet = new ReservationDetailInfo();
            CustomerInfo detIfo = new CustomerInfo();
            List<int> iptal = new List<int>();
            List<ReservationDetailInfo> det = new List<ReservationDetailInfo>();

            if (xtraTabControl1.SelectedTabPageIndex == 0)
            {
                recInfoDet = (ReservationDetailInfo)gridView4.GetFocusedRow();
                int[] rowIndexes = gridView4.GetSelectedRows();
                for (int i = 0; i < rowIndexes.Count(); i++)
                {
                    ReservationDetailInfo r = (ReservationDetailInfo)gridView4.GetRow(rowIndexes[i]);
                    if (r != null)
                    {
                        det.Add(r);
                        iptal.Add(r.RecId);
                    }
                }
            }
            if (xtraTabControl1.SelectedTabPageIndex == 1)
            {

                detIfo = (CustomerInfo)gridView1.GetFocusedRow();
                if (detIfo != null)
                {
                    recInfoDet.ReservationId = detIfo.ReservationId;
                    recInfoDet.HotelId = detIfo.HotelID;
                    recInfoDet.RecId = detIfo.ReservationDetailId ?? 0;
                    int[] rowIndexes = gridView1.GetSelectedRows();
                    for (int i = 0; i < rowIndexes.Count(); i++)
                    {
                        CustomerInfo r = (CustomerInfo)gridView1.GetRow(rowIndexes[i]);
                        if (r != null)
                        {
                            iptal.Add(r.ReservationDetailId ?? 0);
                        }
                    }
                }
            }
            if (xtraTabControl1.SelectedTabPageIndex == 2)
            {

                recInfoDol = (ReservationInfo)gridView2.GetFocusedRow();
                if (detIfo != null && recInfoDol != null)
                {
                    List<ReservationDetailInfo> reserDet = BelteTixMain.rClient.GetReservationDetailByResId(recInfoDol.RecId);
                    // With no details returned, recInfoDet keeps its default ids. The selected
                    // reservation ids are still gathered below.
                    if (reserDet.Any())
                    {
                        recInfoDet.ReservationId = recInfoDol.RecId;
                        recInfoDet.HotelId = reserDet[0].HotelId;
                        recInfoDet.RecId = reserDet[0].RecId;

                    }


                    int[] rowIndexes = gridView2.GetSelectedRows();
                    for (int i = 0; i < rowIndexes.Count(); i++)
                    {
                        ReservationInfo r = (ReservationInfo)gridView2.GetRow(rowIndexes[i]);
                        if (r != null)
                        {
                            iptal.Add(r.RecId);
                        }
                    }


                }
            }


            // On tab 0 recInfoDet comes from GetFocusedRow and can be null; in that case no dialog
            // opens.
            if (recInfoDet != null)
            {
                // Fax and email come from the first hotelList entry whose RecId equals HotelId, or
                // from "" when none matches. The dets list is filled only on tab 0.
                _016_RoomOrderFilter by = new _016_RoomOrderFilter();
                by.Fax = BelteTixMain.hotelList.Where(p => p.RecId == recInfoDet.HotelId).FirstOrDefault()?.Fax ?? "";
                by.email = BelteTixMain.hotelList.Where(p => p.RecId == recInfoDet.HotelId).FirstOrDefault()?.Emal ?? "";
                by.ReservationId = recInfoDet.ReservationId ?? 0;
                by.DetailId = recInfoDet.RecId;
                by.HotelId = Convert.ToInt32(recInfoDet.HotelId);
                by.dets = det;
                // The id list is passed only when more than one id was collected. Example: three
                // selected rows pass three ids, while a single row passes an empty list and the
                // dialog has just DetailId.
                if (iptal.Count > 1)
                {
                    by.ReservationDetailRecId = iptal;
                }
                else
                {
                    by.ReservationDetailRecId = new List<int>();
                }

                by.ShowDialog();

            }
        }
        #region gridView4_CustomDrawCell
        /// <summary>
        /// Runs for every visible cell. Background colours are assigned in sequence, so the last
        /// matching rule wins. Example: a detail with ReservationType 4 and Balloon 1 is drawn
        /// LightBlue, not Red.
        /// </summary>
        private void gridView4_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            ReservationDetailInfo v = (ReservationDetailInfo)gridView4.GetRow(e.RowHandle);
            if (v != null)
            {
                // The balloon column is matched by its Name string. Other columns are matched by
                // reference. Only Balloon 1 shows "B"; other values keep the default text.
                if (e.Column.Name == "colBalloon")
                {
                    if (v.Balloon == 1)
                    {
                        e.DisplayText = "B";
                    }
                }
                // PrintState 1 displays "Evet", and any other value displays "Hayır".
                if(e.Column== colPrintState)
                {
                    if (v.PrintState==1)
                    {
                        e.DisplayText = "Evet";
                    }
                    else
                    {
                        e.DisplayText = "Hayır";
                    }
                }

                // A negative CurrencyCost marks the whole row Orange. The reservation-type and
                // balloon colours below replace it.
                if (CurrencyCost(v) < 0)
                    e.Appearance.BackColor = Color.Orange;
                if (v.ReservationType == 3)
                    e.Appearance.BackColor = Color.OrangeRed;
                if (v.ReservationType == 4)
                    e.Appearance.BackColor = Color.Red;
                if (v.ReservationType == 2)
                    e.Appearance.BackColor = Color.YellowGreen;
                if (v.Balloon == 1) e.Appearance.BackColor = Color.LightBlue;
                // The unboxing cast needs the cell value to be stored as a double. A negative
                // difference turns only this column's cell Orange.
                if (e.Column == colFark)
                {
                    if (e.CellValue != null)
                    {
                        double Farkt = (double)(e.CellValue ?? 0);
                        if (Farkt < 0)
                        {
                            e.Appearance.BackColor = Color.Orange;
                        }
                    }

                }
                // A row with a product but no daily plan (DailyPlanId null or at most 0) is
                // BlueViolet in every cell. This overrides all earlier colours.
                if (v.ProductId > 0 && (v.DailyPlanId ?? 0) <= 0)
                {
                    e.Appearance.BackColor = Color.BlueViolet;
                }

                // Status 5 and a positive MinStay each colour only their own column BlueViolet.
                if (e.Column == colReservationStatus && v.ReservationStatus == 5)
                {
                    e.Appearance.BackColor = Color.BlueViolet;
                }
                if (e.Column == bandedGridColumn1 && v.MinStay > 0)
                {
                    e.Appearance.BackColor = Color.BlueViolet;
                }

            }

        }
        #endregion

    }
}
