/*
 * Runs the operator tab of the EarlyEdit form. When the tab is entered, it loads the form groups
 * and, for a saved record, the packet markets, operator groups, operators and operator differences
 * from the remote client, then prepares the operators. Choosing a form group in the lookup ticks
 * the operators listed in that group. A right-click menu ticks or unticks every row of the market,
 * operator or operator-group list; grdName, set by SetPopupGrid, decides which list. Ticking a
 * market also ticks its child markets, and the market grid's row selection drives the Check flags.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BelteTix.Data;
using Sedna.Library;

namespace BelteTix
{
    public partial class EarlyEdit : DevExpress.XtraEditors.XtraForm
    {
        private void xtraTabControl1_SelectedPageChanging(object sender, DevExpress.XtraTab.TabPageChangingEventArgs e)
        {
            // Each list is fetched only while it is empty and the record has been saved (RecId >
            // 0), so a new record loads none of them and a later visit does not fetch them again.
            if (e.Page == tabOperator)
            {
                if (!oFormGrp.Any())
                {
                    oFormGrp = BelteTixMain.rClient.GetFormGroupList("Operatör");
                    FormGroupSource.DataSource = oFormGrp;
                }

                // calistir only records whether any list was fetched on this visit. Once
                // isTabChanged is true, PrepareOperators is not called again, even after new
                // fetches.
                var calistir = false;

                if (!oEb.PacketMarkets.Any() && oEb.RecId > 0)
                {
                    oEb.PacketMarkets = BelteTixMain.rClient.GetPacketMarkets(this.oEb.RecId);
                    calistir = true;
                }

                if (!oEb.PacketOperatorGroups.Any() && oEb.RecId > 0)
                {
                    oEb.PacketOperatorGroups = BelteTixMain.rClient.GetPacketOperatorGroups(oEb.RecId);
                    calistir = true;
                }

                if (!oEb.PacketOperators.Any() && oEb.RecId > 0)
                {
                    oEb.PacketOperators = BelteTixMain.rClient.GetPacketOperators(oEb.RecId);
                    calistir = true;
                }

                if (!oEb.PackettOperatorDifs.Any() && oEb.RecId > 0)
                {
                    oEb.PackettOperatorDifs = BelteTixMain.rClient.GetPacketOperatorDif(oEb.RecId);
                    calistir = true;
                }
                if (calistir && !isTabChanged)
                {
                    PrepareOperators();
                    calistir = false;
                    isTabChanged = true;
                }
            }
        }

        private void lookUpEdit1_EditValueChanged(object sender, EventArgs e)
        {
            // A null EditValue counts as 0, so clearing the lookup does nothing. Rows are only
            // ticked, never unticked. Example: if the group's details hold FormIds 3 and 7,
            // operator rows with RecId 3 and 7 become checked and other rows keep their state.
            if ((int)(lookUpEdit1.EditValue ?? 0) != 0)
            {
                int currentId = (int)(lookUpEdit1.EditValue ?? 0);
                int index = oFormGrp.FindIndex(r => r.RecId == currentId);
                if (index > -1)
                {
                    if (oFormGrp[index].FormGroupDetails.Any())
                    {
                        // FormId is read with .Value, so each detail must carry a FormId.
                        List<int> idler = oFormGrp[index].FormGroupDetails.Select(r => r.FormId.Value).ToList();
                        opView.Where(r => idler.Contains(r.RecId)).ToList().ForEach(r => r.Check = true);

                        gridControl9.RefreshDataSource();
                    }
                }
            }
        }


        private void SetPopupGrid(object sender, MouseEventArgs e)
        {
            var view = sender as DevExpress.XtraGrid.Views.Grid.GridView;
            if (view == null) return;

            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo hi = view.CalcHitInfo(new Point(e.X, e.Y));
            
            // Only a right-click on a data row opens the menu; clicks on headers or empty space
            // are ignored. Focus moves to the clicked row before the menu appears.
            if ((e.Button & MouseButtons.Right) != 0 && hi.InRow)
            {
                // SelectOrUncelect reads this name later to know which list to change.
                grdName = view.Name;
                view.FocusedRowHandle = hi.RowHandle;
                popupMenu2.ShowPopup(MousePosition);

            }
        }

        private void gridView9_MouseDown(object sender, MouseEventArgs e)
        {
            SetPopupGrid(sender, e);
        }

        private void barButtonItem4_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            SelectOrUncelect(true);
        }
        void SelectOrUncelect(bool val)
        {
            // The list is matched by the view's Name, and an unmatched name changes nothing. The
            // refresh is needed because the lists change without the grid being told.
            if (grdName == "gridView9")//Market
            {
                marketView.ForEach(c => c.Check = val);
                gridControl16.RefreshDataSource();
            }
            else if (grdName == "gridView19")//Operators
            {
                opView.ForEach(c => c.Check = val);
                gridControl9.RefreshDataSource();
            }
            else if (grdName == "gridView27")//Operator Groups
            {
                operatorGroupView.ForEach(c => c.Check = val);
                gridControl17.RefreshDataSource();
            }
        }

        private void barButtonItem5_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            SelectOrUncelect(false);
        }

        private void gridView9_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            if (e.Column.FieldName == "Check")
            {
                // Only ticking a market affects its children; unticking one leaves them as they
                // are.
                if (Convert.ToBoolean(e.Value))
                {
                    var marketId = Convert.ToInt32(gridView9.GetRowCellValue(e.RowHandle, "MarketId"));
                    if(marketId>0)
                    {
                        // Only direct children are found. Example: ticking market 5, whose
                        // children are 8 and 9, ticks the rows whose MarketId is 8 or 9.
                        var anyChilds = BelteTixMain.MarketList.Where(c => c.ParentId == marketId).ToList();
                        if (anyChilds.Any())
                        {
                            foreach(var item in marketView)
                            {
                                if(anyChilds.Any(c=>c.RecId==item.MarketId))
                                {
                                    item.Check = true;
                                    // The clicked row is selected again once for each matching
                                    // child; no child row is selected.
                                    gridView9.SelectRow(e.RowHandle);
                                }
                            }
                        }
                    }

                    gridControl16.RefreshDataSource();
                }
            }
        }

        private void gridView9_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            // Selection decides the ticks: every Check is cleared, then each selected row is set
            // back to true. Each SetRowCellValue raises CellValueChanged, so the child markets are
            // ticked as well.
            var ctfedit= gridView9.GetSelectedRows();
            marketView.ForEach(c => c.Check = false);
            for (int count = 0; count < ctfedit.Count(); count++)
            {
                gridView9.SetRowCellValue(ctfedit[count], "Check", true);
            }

            gridControl16.RefreshDataSource();
        }

        private void xtraTabControl1_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            if (e.Page == tabOperator)
            {
                //marketlerde seçildiği üzere operatörleri seç
                var selectedIds = marketView.Where(c=>c.Check).ToList();
                foreach (var id in selectedIds)
                {
                    for (int sayac = 0; sayac < gridView9.RowCount; sayac++)
                    {                        
                        if (!gridView9.IsGroupRow(sayac))
                        {
                            var rowid = Convert.ToInt32(gridView9.GetRowCellValue(sayac, "MarketId"));
                            if(rowid==id.RecId)
                            {
                                gridView9.SetRowCellValue(sayac, "Check", true);
                                gridView9.SelectRow(sayac);
                            }
                        }
                    }
                }


            }
        }

        protected override void Dispose(bool disposing)
        {
            // Only the designer's components container is disposed here, and only when disposing
            // is true and the container exists.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
