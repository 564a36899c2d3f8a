/*
 * Builds and maintains the operator selection for the form. The selection comes from four
 * checkable lists: markets, single operators, operator groups, and excluded operators.
 * ReturnOperatorList merges these into one list of operator ids. The first time the operator tab
 * opens, the form groups and the stored packet collections are loaded from the server, and
 * PrepareOperators runs once. A right-click menu checks or unchecks every row of the clicked grid.
 * In the market grid, row selection, the Check column and child markets are kept in step with each
 * other.
 */
using DevExpress.Utils.Menu;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraTab;
using BelteTix.Data;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;

namespace BelteTix
{
    public partial class KıckBackEdit : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Adds the ids of operators in checked markets, then checked single operators, then
        /// operators in checked groups. It then removes every id that is checked in haricView. An
        /// id can appear more than once: operator 7 in checked market 3 that is also checked in
        /// opView is added twice, and checking 7 in haricView removes both copies.
        /// </summary>
        private List<int> ReturnOperatorList()
        {
            List<int> secilenler = new List<int>();
            List<int> result = new List<int>();
            List<int> secilenlerGr = new List<int>();
            if (marketView.Any(r => r.Check == true))
            {
                secilenler.AddRange(marketView.Where(r => r.Check == true).Select(r => r.MarketId).ToList());
            }
            // Operators with a null MarketId count as market 0, so they match only if a market
            // with id 0 is checked.
            var liste1 = BelteTixMain.operatorList.Where(r => secilenler.Contains(r.MarketId.GetValueOrDefault())).Select(r => r.RecId).ToList();
            result.AddRange(liste1);
            if (opView.Any(r => r.Check == true))
            {
                liste1 = opView.Where(r => r.Check == true).Select(r => r.RecId).ToList();
                result.AddRange(liste1);
            }
            if (operatorGroupView.Any(r => r.Check == true))
            {
                secilenlerGr.AddRange(operatorGroupView.Where(r => r.Check == true).Select(r => r.GroupId).ToList());
            }
            liste1 = BelteTixMain.operatorList.Where(r => secilenlerGr.Contains(r.OperatorGroupId.GetValueOrDefault())).Select(r => r.RecId).ToList();
            result.AddRange(liste1);
            if (haricView.Any(r => r.Check == true))
            {
                liste1 = haricView.Where(r => r.Check == true).Select(r => r.RecId).ToList();
                for (int i = 0; i < liste1.Count; i++)
                {
                    if (result.Contains(liste1[i]))
                    {
                        // RemoveAll drops every copy of the id, not just the first one.
                        result.RemoveAll(r => r == liste1[i]);
                    }
                }
            }

            return result;
        }
        /// <summary>
        /// Choosing a form group checks each operator whose RecId is among that group's FormId
        /// values. It only adds checks and leaves existing ones in place. A null or 0 value does
        /// nothing.
        /// </summary>
        private void lookUpEdit1_EditValueChanged(object sender, EventArgs e)
        {
            if ((int)(lookUpEdit1.EditValue ?? 0) != 0)
            {
                int id = (int)(lookUpEdit1.EditValue ?? 0);
                int index = oFormGrp.FindIndex(r => r.RecId == id);
                if (index > -1)
                {
                    if (oFormGrp[index].FormGroupDetails.Any())
                    {
                        List<int> idler = oFormGrp[index].FormGroupDetails.Select(r => r.FormId.Value).ToList();
                        opView.Where(r => idler.Contains(r.RecId)).ToList().ForEach(r => r.Check = true);
                        gridControl9.RefreshDataSource();
                    }
                }
            }
        }
        /// <summary>
        /// Runs before the operator tab is shown. Form groups are fetched only while the local list
        /// is empty. Each packet collection is fetched only when it is empty and the record has a
        /// RecId above 0, so a new, unsaved record loads nothing.
        /// </summary>
        private void xtraTabControl1_SelectedPageChanging(object sender, TabPageChangingEventArgs e)
        {
            if (e.Page == tabOperator)
            {
                if (!oFormGrp.Any())
                {
                    oFormGrp = BelteTixMain.rClient.GetFormGroupList("Operatör");
                    FormGroupSource.DataSource = oFormGrp;
                }
                bool isRawVisit = false;
                if (!oKb.PacketMarkets.Any() && oKb.RecId > 0)
                {
                    oKb.PacketMarkets = BelteTixMain.rClient.GetPacketMarkets(oKb.RecId);
                    isRawVisit = true;
                }
                if (!oKb.PacketOperatorGroups.Any() && oKb.RecId > 0)
                {
                    oKb.PacketOperatorGroups = BelteTixMain.rClient.GetPacketOperatorGroups(oKb.RecId);
                    isRawVisit = true;
                }
                if (!oKb.PacketOperators.Any() && oKb.RecId > 0)
                {
                    oKb.PacketOperators = BelteTixMain.rClient.GetPacketOperators(oKb.RecId);
                    isRawVisit = true;
                }
                if (!oKb.PackettOperatorDifs.Any() && oKb.RecId > 0)
                {
                    oKb.PackettOperatorDifs = BelteTixMain.rClient.GetPacketOperatorDif(oKb.RecId);
                    isRawVisit = true;
                }
                // PrepareOperators runs only when something was fetched and isTabChanged is still
                // false. Once isTabChanged is set, later visits keep the current checks instead of
                // rebuilding them.
                if (isRawVisit && !isTabChanged)
                {
                    PrepareOperators();
                    isRawVisit = false;
                    isTabChanged = true;
                }
            }
        }
        /// <summary>
        /// Shared mouse handler. A right-click on a data row stores the grid's name in grdName,
        /// focuses that row and opens popupMenu2. A right-click outside any row leaves grdName
        /// unchanged and shows no menu.
        /// </summary>
        private void SetPopupGrid(object sender, MouseEventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.GridView grdView = sender as DevExpress.XtraGrid.Views.Grid.GridView;
            if (grdView == null) return;
            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo info = grdView.CalcHitInfo(new Point(e.X, e.Y));
            if ((e.Button & MouseButtons.Right) != 0)
            {
                if (info.InRow)
                {
                    grdName = grdView.Name;
                    grdView.FocusedRowHandle = info.RowHandle;
                    popupMenu2.ShowPopup(Control.MousePosition);

                }
            }
        }
        /// <summary>
        /// Sets Check on every item in the list behind the grid named in grdName, then refreshes
        /// that grid. Any other grid name changes nothing.
        /// </summary>
        private void SelectOrUncelect(bool val)
        {
            if (grdName == "gridView9")
            {
                marketView.ForEach(r => r.Check = val);
                gridControl16.RefreshDataSource();
            }
            if (grdName == "gridView19")
            {
                opView.ForEach(r => r.Check = val);
                gridControl9.RefreshDataSource();
            }
            if (grdName == "gridView27")
            {
                operatorGroupView.ForEach(r => r.Check = val);
                gridControl17.RefreshDataSource();
            }
        }
        private void barButtonItem4_ItemClick(object sender, ItemClickEventArgs e)
        {
            SelectOrUncelect(true);
        }

        private void barButtonItem5_ItemClick(object sender, ItemClickEventArgs e)
        {
            SelectOrUncelect(false);
        }
        /// <summary>
        /// When a market is checked, every marketView row whose market is a direct child of it
        /// (ParentId equals its MarketId) is checked too. This goes one level deep only. Unchecking
        /// a market does not uncheck its children.
        /// </summary>
        private void gridView9_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            if (e.Column.FieldName == "Check")
            {
                if (Convert.ToBoolean(e.Value))
                {
                    int marketId = Convert.ToInt32(gridView9.GetRowCellValue(e.RowHandle, "MarketId"));
                    if (marketId > 0)
                    {
                        List<Market> li = BelteTixMain.MarketList.Where(c => c.ParentId == marketId).ToList();
                        if (li.Any())
                        {
                            foreach (var item in marketView)
                            {
                                if (li.Any(c => c.RecId == item.MarketId))
                                {
                                    item.Check = true;

                                    gridView9.SelectRow(e.RowHandle);
                                }
                            }
                        }
                    }
                    gridControl16.RefreshDataSource();
                }
            }
        }

        /// <summary>
        /// Makes Check mirror the grid selection: all checks are cleared, then each selected row is
        /// set. Because SetRowCellValue raises CellValueChanged, selecting a parent market also
        /// checks its children.
        /// </summary>
        private void gridView9_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            int[] row = gridView9.GetSelectedRows();
            marketView.ForEach(c => c.Check = false);
            for (int i = 0; i < row.Count(); i++)
            {
                gridView9.SetRowCellValue(row[i], "Check", true);
            }
            gridControl16.RefreshDataSource();
        }

        /// <summary>
        /// After the operator tab appears, each checked market is matched to a grid row whose
        /// MarketId equals the item's RecId. Group rows are skipped. Matching rows are checked and
        /// selected so the grid selection matches the loaded checks.
        /// </summary>
        private void xtraTabControl1_SelectedPageChanged(object sender, TabPageChangedEventArgs e)
        {
            if (e.Page == tabOperator)
            {
                foreach (var item in marketView.Where(c => c.Check).ToList())
                {
                    for (int i = 0; i < gridView9.RowCount; i++)
                    {
                        if (!gridView9.IsGroupRow(i))
                        {
                            int MarketId = Convert.ToInt32(gridView9.GetRowCellValue(i, "MarketId"));
                            if (MarketId == item.RecId)
                            {
                                gridView9.SetRowCellValue(i, "Check", true);
                                gridView9.SelectRow(i);
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Opens the select/unselect menu for the grid that raised the mouse event.
        /// </summary>
        private void gridView19_MouseDown(object sender, MouseEventArgs e)
        {
            SetPopupGrid(sender, e);
        }

        /// <summary>
        /// Disposes the designer components only when disposing is true, then calls the base form's
        /// Dispose.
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
