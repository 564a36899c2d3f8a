/*
 * Builds and shows the right-click menu for the vehicle list grid (gridView2), blocks editing of
 * the flight time column while a toolbar toggle is on, and sends selected transfers through
 * BelteTixMain.rClient. The right-click handler first fixes which rows are selected and focused.
 * It then sets each menu item's visibility from the user's rights and the focused TransferInfo,
 * and only then opens REZpopupMenu1. The send handler reads the current selection of the same
 * grid, so the menu item it serves acts on the rows that the right-click left selected.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using BelteTix.Data;
using BelteTix.Framework;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.Parameters;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.Grid;
using System.Deployment.Application;
using System.Xml.Linq;
using Sedna.Library;
using System.Web;
using RestSharp;

namespace BelteTix
{
    public partial class TransferOperationList : DevExpress.XtraEditors.XtraForm
    {
        #region Vehicle List
        private void gridView2_MouseUp(object sender, MouseEventArgs e)
        {
            GridView tableView = sender as GridView;
            if (tableView == null)
                return;
            // The hit info is taken only to check that the click landed on a row; its RowHandle is
            // then overwritten below when the selection is reduced to the focused row.
            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo info = tableView.CalcHitInfo(new Point(e.X, e.Y));

            if ((e.Button & MouseButtons.Right) != 0)
            {
                if (info.InRow)
                {
                    int[] selectedRows = gridView2.GetSelectedRows();
                    int focusedRowHandle = gridView2.FocusedRowHandle;

                    // A single selection is replaced by the focused row. Example: row 3 selected
                    // and row 5 focused leaves only row 5 selected. With two or more rows
                    // selected, the selection is kept and the clicked row becomes focused.
                    if (selectedRows.Count() == 1)
                    {
                        gridView2.UnselectRow(selectedRows[0]);
                        gridView2.SelectRow(focusedRowHandle);
                        selectedRows = gridView2.GetSelectedRows();
                        info.RowHandle = focusedRowHandle;
                    }
                    // With nothing selected, the focused row becomes the selection, so the menu
                    // items always have a row to act on.
                    if (selectedRows.Count() == 0)
                    {
                        gridView2.SelectRow(focusedRowHandle);
                        selectedRows = gridView2.GetSelectedRows();
                        info.RowHandle = focusedRowHandle;
                    }
                    tableView.FocusedRowHandle = info.RowHandle;

                    // Rights come from the user's own list when UseGroupRight is null or 0, and
                    // from the user's group otherwise; both paths apply the same checks.
                    if (BelteTixMain.bizimUser.UseGroupRight == null || BelteTixMain.bizimUser.UseGroupRight == 0)
                    {

                        // Item 52 is shown only if an authorized entry exists for the trimmed form
                        // name "VehicleManagementList" with action 29; item 53 follows the same
                        // rule with action 30.
                        if (BelteTixMain.bizimUser.UserRights.Where(cl => cl.FormName.Trim() == "VehicleManagementList" && cl.ActionId == 29 && cl.Authorized == 1).Count() == 0)
                        {
                            barButtonItem52.Visibility = BarItemVisibility.Never;
                        }
                        else
                        {
                            barButtonItem52.Visibility = BarItemVisibility.Always;
                        }
                        if (BelteTixMain.bizimUser.UserRights.Where(cl => cl.FormName.Trim() == "VehicleManagementList" && cl.ActionId == 30 && cl.Authorized == 1).Count() == 0)
                        {
                            barButtonItem53.Visibility = BarItemVisibility.Never;
                        }
                        else
                        {
                            barButtonItem53.Visibility = BarItemVisibility.Always;
                        }

                    }
                    else
                    {
                        if (BelteTixMain.bizimUser.UserGroup1.UserGroupRights.Where(cl => cl.FormName.Trim() == "VehicleManagementList" && cl.ActionId == 29 && cl.Authorized == 1).Count() == 0)
                        {
                            barButtonItem52.Visibility = BarItemVisibility.Never;
                        }
                        else
                        {
                            barButtonItem52.Visibility = BarItemVisibility.Always;
                        }
                        if (BelteTixMain.bizimUser.UserGroup1.UserGroupRights.Where(cl => cl.FormName.Trim() == "VehicleManagementList" && cl.ActionId == 30 && cl.Authorized == 1).Count() == 0)
                        {
                            barButtonItem53.Visibility = BarItemVisibility.Never;
                        }
                        else
                        {
                            barButtonItem53.Visibility = BarItemVisibility.Always;
                        }
                    }
                    // If no row is focused, the handler returns without showing the menu, though
                    // the item visibilities above have already been set.
                    TransferInfo foundRows = (TransferInfo)gridView2.GetFocusedRow();
                    if (foundRows == null)
                    {
                        return;
                    }
                    // Item 73 is offered only for transfers that have a positive TourVehicleId.
                    if (foundRows.TourVehicleId > 0)
                    {
                        barButtonItem73.Visibility = BarItemVisibility.Always;
                    }
                    else
                    {
                        barButtonItem73.Visibility = BarItemVisibility.Never;
                    }
                    // Item 74 appears only when radioGroup1 is on its second option and the
                    // SunWebAgencies parameter is not null or empty.
                    if (radioGroup1.SelectedIndex == 1 && !String.IsNullOrEmpty(BelteTixMain.SednaParamater.SunWebAgencies))
                    {
                        barButtonItem74.Visibility = BarItemVisibility.Always;
                    }
                    else
                    {
                        barButtonItem74.Visibility = BarItemVisibility.Never;
                    }
                    // The menu opens at the screen cursor position from Control.MousePosition, not
                    // at the grid-relative e.X and e.Y.
                    REZpopupMenu1.ShowPopup(Control.MousePosition);
                }
            }


        }

        #endregion Vehicle List

        private void gridView2_ShowingEditor(object sender, CancelEventArgs e)
        {
            // Convert.ToBoolean returns false for a null EditValue, so the flight time column
            // stays editable until barEditItem8 holds a true value.
            if (gridView2.FocusedColumn == colFlightTime && Convert.ToBoolean(barEditItem8.EditValue))
            {
                e.Cancel = true;
            }

        }

        private void barButtonItem74_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (gridView2.GetSelectedRows().Count() > 0)
            {
                List<int> recIds = new List<int>();
                // Only selected rows whose OperatorId, as a string, is in sunWebIds are collected;
                // other selected rows are skipped silently.
                foreach (var srow in gridView2.GetSelectedRows())
                {
                    var selectedRow = (TransferInfo)gridView2.GetRow(srow);
                    if (selectedRow != null && sunWebIds.Contains(selectedRow.OperatorId.ToString()))
                    {
                        recIds.Add(selectedRow.RecId);
                    }
                }
                // All matching ids go in one call. If none match, nothing is sent and no message
                // is shown.
                if (recIds.Any())
                {
                    // The wait form is opened only if it is not already visible, and it is closed
                    // after the call returns.
                    if (!BelteTixMain.Splash.IsSplashFormVisible)
                        BelteTixMain.Splash.ShowWaitForm();
                    returnMessage repMessage = BelteTixMain.rClient.SendTransferInfoSunweb(recIds);
                    if (BelteTixMain.Splash.IsSplashFormVisible)
                        BelteTixMain.Splash.CloseWaitForm();
                    DevExpress.XtraEditors.XtraMessageBox.Show(repMessage.Message);
                }
            }
        }

    }
}
