/*
 * Gathers the operators picked on the promotion form's market, operator, operator-group and
 * exclusion grids into one id list, and keeps the grids' check marks in step with user actions.
 * Entering the operator tab loads any of the packet's market, group, operator and difference lists
 * that are still empty from the web API client, then runs PrepareOperators, after which
 * isTabChanged stops later tab switches from running it again. A shared right-click popup stores
 * the clicked grid's name in grdName so select-all and clear-all act on that grid's list. In the
 * market grid, row selection and the Check column drive each other, and checking a market also
 * checks its child markets.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using BelteTix.Data;
using BelteTix.WebApiClient;

using DevExpress.XtraEditors;
using DevExpress.XtraTab;

namespace BelteTix
{
    public partial class DayPromotion : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Builds the result as the operators whose MarketId is a checked market, then the
        /// operators checked directly, then the operators whose OperatorGroupId is a checked group,
        /// and finally removes every id checked in haricView. Duplicates are kept until then:
        /// markets giving [5,7], checked operators [7] and groups [9] make [5,7,7,9], and excluding
        /// 7 leaves [5,9]. If nothing is checked, the list comes back empty.
        /// </summary>
        List<int> ReturnOperatorList()
        {
            List<int> secilenler = new List<int>();
            List<int> tmpList = new List<int>();
            List<int> tmpFgroups = new List<int>();
            List<int> secilenlerGr = new List<int>();
            if (marketView.Any(r => r.Check))
            {
                secilenler.AddRange(marketView.Where(r => r.Check).Select(r => r.MarketId).ToList());
            }

            // GetValueOrDefault turns a null MarketId into 0, so such operators match only if a
            // checked market has id 0. From here on, marketIdList holds operator RecIds, not
            // market ids.
            List<int> marketIdList = BelteTixMain.operatorList.Where(r => secilenler.Contains(r.MarketId.GetValueOrDefault())).Select(r => r.RecId).ToList();
            tmpList.AddRange(marketIdList);
            if (opView.Any(r => r.Check))
            {
                marketIdList = opView.Where(r => r.Check).Select(r => r.RecId).ToList();
                tmpList.AddRange(marketIdList);
            }
            if (operatorGroupView.Any(r => r.Check))
            {
                secilenlerGr.AddRange(operatorGroupView.Where(r => r.Check).Select(r => r.GroupId).ToList());
            }
            // With no checked groups, secilenlerGr is empty and this step adds nothing.
            marketIdList = BelteTixMain.operatorList.Where(r => secilenlerGr.Contains(r.OperatorGroupId.GetValueOrDefault())).Select(r => r.RecId).ToList();

            tmpList.AddRange(marketIdList);

            if (haricView.Any(r=>r.Check))
            {
                marketIdList = haricView.Where(r => r.Check).Select(r => r.RecId).ToList();
                for (int i = 0; i < marketIdList.Count; i++)
                {
                    if (tmpList.Contains(marketIdList[i]))
                    {
                        int excludedId = marketIdList[i];
                        // RemoveAll drops every copy of the id, which matters when an operator
                        // came in through more than one route.
                        tmpList.RemoveAll(x => x == excludedId);
                    }
                }
            }
            return tmpList;
        }

        /// <summary>
        /// A null EditValue counts as 0 and is ignored. Choosing a form group checks the opView
        /// operators whose RecId matches the group's FormId values. Operators checked earlier stay
        /// checked.
        /// </summary>
        private void lookUpEdit1_EditValueChanged(object sender, EventArgs e)
        {
            if ((int) (lookUpEdit1.EditValue ?? 0) != 0)
            {
                int id = (int) (lookUpEdit1.EditValue ?? 0);


                int index = oFormGrp.FindIndex(r => r.RecId == id);
                if (index > -1)
                {
                    if (oFormGrp[index].FormGroupDetails.Any())
                    {
                        List<int> rows = oFormGrp[index].FormGroupDetails.Select(r => r.FormId.Value).ToList();
                        List<OperatorView> forms = opView.Where(r => rows.Contains(r.RecId)).ToList();
                        forms.ForEach(r => r.Check = true);
                        gridControl9.RefreshDataSource();
                    }
                }
            }
        }

        private void xtraTabControl1_SelectedPageChanging(object sender, TabPageChangingEventArgs e)
        {
            // Form groups are fetched only while the cached list is empty, so an empty server
            // reply means a new fetch on the next visit.
            if (e.Page.Name == "xtraTabPage3")
            {
                if (!oFormGrp.Any())
                {
                    oFormGrp = BelteTixMain.rClient.GetFormGroupList("Operatör");
                    FormGroupSource.DataSource = oFormGrp;
                }
            }
            if (e.Page == tabOperator)
            {
                bool isSaveRequire = false;
                // Each packet list is loaded only if it is still empty and the packet already has
                // a RecId. An unsaved packet (RecId 0) has nothing to load.
                if (!oDo.PacketMarkets.Any() && oDo.RecId>0)
                {
                    oDo.PacketMarkets = BelteTixMain.rClient.GetPacketMarkets(oDo.RecId);
                    isSaveRequire = true;
                }
                if (!oDo.PacketOperatorGroups.Any() && oDo.RecId > 0)
                {
                    oDo.PacketOperatorGroups = BelteTixMain.rClient.GetPacketOperatorGroups(oDo.RecId);
                    isSaveRequire = true;
                }
                if (!oDo.PacketOperators.Any() && oDo.RecId > 0)
                {
                    oDo.PacketOperators = BelteTixMain.rClient.GetPacketOperators(oDo.RecId);
                    isSaveRequire = true;
                }
                if (!oDo.PackettOperatorDifs.Any() && oDo.RecId > 0)
                {
                    oDo.PackettOperatorDifs = BelteTixMain.rClient.GetPacketOperatorDif(oDo.RecId);
                    isSaveRequire = true;
                }
                // PrepareOperators runs only if something was just loaded and only the first time.
                // Setting isTabChanged blocks later runs even when lists are reloaded.
                if (isSaveRequire && !isTabChanged)
                {
                    PrepareOperators();
                    isSaveRequire = false;
                    isTabChanged = true;
                }
            }
        }

        private void barButtonItem4_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            SelectOrUncelect(true);
        }

        /// <summary>
        /// grdName comes from SetPopupGrid. A name matching none of the three grids leaves every
        /// list unchanged.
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

        private void SetPopupGrid(object sender, MouseEventArgs e)
        {
            GridView cView = sender as GridView;
            if (cView == null) return;
            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo hInfo = cView.CalcHitInfo(new Point(e.X, e.Y));
            // The popup opens only for a right click on a data row. Focus moves to that row first,
            // so the menu acts on the grid under the cursor.
            if ((e.Button & System.Windows.Forms.MouseButtons.Right) != 0 && hInfo.InRow)
            {
                grdName = cView.Name;
                cView.FocusedRowHandle = hInfo.RowHandle;
                this.popupMenu2.ShowPopup(System.Windows.Forms.Control.MousePosition);
            }
        }

        private void barButtonItem5_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            SelectOrUncelect(false);
        }

        private void gridView9_MouseDown(object sender, MouseEventArgs e)
        {
            SetPopupGrid(sender, e);
        }

        /// <summary>
        /// Checking a market also checks its direct children, those whose ParentId equals its
        /// MarketId. Grandchildren are not reached, and unchecking does not cascade. Only the
        /// parent row is added to the selection.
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
                        List<Market> marketList=BelteTixMain.MarketList.Where(c => c.ParentId == marketId).ToList();
                        if (marketList.Any())
                        {
                            foreach (OperatorView operatorView in marketView)
                            {
                                if (marketList.Any(c => c.RecId == operatorView.MarketId))
                                {
                                    operatorView.Check = true;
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
        /// Every Check is cleared, then each selected row is checked again through SetRowCellValue.
        /// That call goes through CellValueChanged, so child markets of a selected row end up
        /// checked even when they are not selected.
        /// </summary>
        private void gridView9_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            int[] oro = gridView9.GetSelectedRows();
            marketView.ForEach(c => c.Check = false);
            for (int i = 0; i < oro.Count(); i++)
            {
                gridView9.SetRowCellValue(oro[i], "Check", true);
            }

            gridControl16.RefreshDataSource();
        }

        /// <summary>
        /// After the operator tab opens, each grid row whose MarketId equals the RecId of a checked
        /// marketView entry is checked and selected. Group rows are skipped because they have no
        /// MarketId cell.
        /// </summary>
        private void xtraTabControl1_SelectedPageChanged(object sender, TabPageChangedEventArgs e)
        {
            if (e.Page == tabOperator)
            {
                List<OperatorView> oroll = marketView.Where(c=>c.Check).ToList();
                foreach (OperatorView operatorView in oroll)
                {
                    for (int i = 0; i < gridView9.RowCount; i++)
                    {
                        if (!gridView9.IsGroupRow(i))
                        {
                            int marketId = Convert.ToInt32(gridView9.GetRowCellValue(i, "MarketId"));
                            if (marketId == operatorView.RecId)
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
        /// The designer components container is disposed only on explicit disposal, before the base
        /// form releases its own resources.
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
