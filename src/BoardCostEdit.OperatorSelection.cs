/*
 * Handles the operator, market and operator-group choices on the board cost form, checks
 * accommodation adult price rows, and opens the packet combination list. When the form is shown,
 * the Check flags in the selection views are set from the ids already saved on BoardCost. A
 * right-click on a row records that grid's name in grdName, and the popup's select-all and
 * clear-all commands then act only on that grid's list. The combine command collects operator ids
 * from checked markets, operators and groups and passes them, together with BoardCost, to
 * PacketCombineList.Show.
 */
using DevExpress.XtraEditors;
using BelteTix.Data;
using System;
using System.Linq;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing;

namespace BelteTix
{
    public partial class BoardCostEdit : XtraForm
    {
        /// <summary>
        /// Opens the combination list with the operators already on BoardCost. Entries whose State
        /// is Removed are skipped. Every remaining entry must have an OperatorId, because .Value is
        /// read.
        /// </summary>
        private void OpenCombinationForm()
        {
            var frm = new PacketCombineList();

            List<int> OperatorIds = new List<int>();
            OperatorIds = BoardCost.PacketOperatorLists.Where(r => r.State != BelteTix.Data.State.Removed).Select(r => r.OperatorId.Value).ToList();

            // Owner and the settings are assigned before Show, so the list has them when it loads
            // the given ids.
            frm.Owner = this;
            frm.spo = true;
            frm.SeasonId = SeasonId;
            frm.ActivePackets = ActivePackets;
            frm.PacketBindingStyle = PacketBindingStyle;

            frm.Show(BoardCost, OperatorIds);
        }

        /// <summary>
        /// Refreshes the operator list just before the tab whose control name is "xtraTabPage5"
        /// becomes active. The page is matched by its Name string.
        /// </summary>
        private void xtraTabControl2_SelectedPageChanging(object sender, DevExpress.XtraTab.TabPageChangingEventArgs e)
        {
            if (e.Page.Name == "xtraTabPage5")
            {
                RefreshOperatorList();
            }
        }

        private void BoardCostEdit_Shown(object sender, EventArgs e)
        {
            // xcheck stays false while the Check flags are set. It is set back to true only after
            // all four grids are refreshed.
            xcheck = false;
            // Only sets flags to true and never clears them. For example, if PacketOperators holds
            // ids 3 and 7, the opView rows with RecId 3 and 7 become checked.
            opView.Where(r => BoardCost.PacketOperators.Select(rs => rs.OperatorId.Value).Contains(r.RecId)).ToList().ForEach(r => r.Check = true);
            haricView.Where(r => BoardCost.PackettOperatorDifs.Select(rs => rs.OperatorId.Value).Contains(r.RecId)).ToList().ForEach(r => r.Check = true);

            gridControl10.RefreshDataSource();
            gridControl9.RefreshDataSource();

            marketView.Where(r => BoardCost.PacketMarkets.Select(rs => rs.MarketId.Value).Contains(r.MarketId)).ToList().ForEach(r => r.Check = true);
            operatorGroupView.Where(r => BoardCost.PacketOperatorGroups.Select(rs => rs.OperatorGroupId.Value).Contains(r.GroupId)).ToList().ForEach(r => r.Check = true);

            gridControl17.RefreshDataSource();
            gridControl16.RefreshDataSource();
            xcheck = true;
        }

        private void radioGroup3_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 shows the single amount column and its label. Any other index hides them and
            // shows the child group and gridControl3 instead.
            if (radioGroup3.SelectedIndex == 0)
            {
                grpCocuk.Visible = false;
                gridControl3.Visible = false;
                labelControl2.Visible = true;
                clEbAmount.Visible = true;
            }
            else
            {
                grpCocuk.Visible = true;
                gridControl3.Visible = true;
                clEbAmount.Visible = false;
                labelControl2.Visible = false;
            }
        }

        private void gridView7_ValidateRow(object sender, DevExpress.XtraGrid.Views.Base.ValidateRowEventArgs e)
        {
            // ErrorText is reset here and then appended to, so one row can collect several
            // messages. Each SetColumnError receives all the text gathered so far.
            e.ErrorText = "";

            gridView7.ClearColumnErrors();

            var g = ((PacketAccAdultPrice)gridView7.GetRow(e.RowHandle));
            if (g != null)
            {
                // A zero price always makes the row invalid.
                if (g.Price == 0)
                {
                    e.ErrorText += " Oda tutarı boş geçilemez...\r\n";
                    gridView7.SetColumnError(colPrice, e.ErrorText);
                    e.Valid = false;
                }
                if (BoardCost.PacketAccAdultPrices.Any())
                {
                    // Adult counts must be either all zero or all positive. A row with a null or
                    // zero Adult is rejected when another row has Adult > 0, but this check runs
                    // only when there are at least two rows.
                    if (BoardCost.PacketAccAdultPrices.Count > 1)
                    {
                        if (g.Adult.GetValueOrDefault() == 0 && BoardCost.PacketAccAdultPrices.Any(r => r.Adult > 0))
                        {
                            e.ErrorText += "Konaklama girişinde tutarsızlık var...\r\n";
                            gridView7.SetColumnError(colAdult, e.ErrorText);
                            e.Valid = false;
                        }
                    }

                    // This is the reverse check. Adult > 0 fails when any row has Adult exactly 0,
                    // for example rows with Adult 2 and 0. Rows with a null Adult do not match "==
                    // 0".
                    if (g.Adult.GetValueOrDefault() > 0 && BoardCost.PacketAccAdultPrices.Any(r => r.Adult == 0))
                    {
                        e.ErrorText += "Konaklama girişinde tutarsızlık var...\r\n";
                        gridView7.SetColumnError(colAdult, e.ErrorText);
                        e.Valid = false;
                    }
                }
            }
        }

        private void gridView7_InvalidRowException(object sender, DevExpress.XtraGrid.Views.Base.InvalidRowExceptionEventArgs e)
        {
            // NoAction stops the grid from showing its own error prompt, so only this localized
            // message box appears.
            e.ExceptionMode = DevExpress.XtraEditors.Controls.ExceptionMode.NoAction;
            XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, e.ErrorText, false), BelteTixMain.kelimeKontrol(Name, "Kayıt Hata", false), MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void simpleButton3_Click(object sender, EventArgs e)
        {
            // A row is deleted only when the grid has rows and the focused handle is non-negative,
            // which excludes group rows.
            if (gridView7.RowCount > 0)
            {
                if (gridView7.FocusedRowHandle >= 0)
                {
                    gridView7.DeleteRow(gridView7.FocusedRowHandle);
                }
            }
        }

        private void simpleButton1_Click(object sender, EventArgs e)
        {
            if (gridView5.RowCount > 0)
            {
                if (gridView5.FocusedRowHandle >= 0)
                {
                    gridView5.DeleteRow(gridView5.FocusedRowHandle);
                }
            }
        }

        private void gridView5_InitNewRow(object sender, DevExpress.XtraGrid.Views.Grid.InitNewRowEventArgs e)
        {
            // Each new child price row starts with its price and all six child values set to zero.
            var yeni = (PacketChild)gridView5.GetFocusedRow();
            yeni.Price = 0;
            yeni.Child1 = 0;
            yeni.Child2 = 0;
            yeni.Child3 = 0;
            yeni.Child4 = 0;
            yeni.Child5 = 0;
            yeni.Child6 = 0;
        }

        private void barButtonItem3_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {

            #region SStiller - Marketler - Acente grubu

            List<int> secilenler = new List<int>();
            List<int> frm_operatorIds = new List<int>();
            List<int> frm_grupIds = new List<int>();
            List<int> secilenlerGr = new List<int>();

            if (marketView.Any(r => r.Check))
            {
                secilenler.AddRange(marketView.Where(r => r.Check).Select(r => r.MarketId).ToList());
            }

            // Adds every operator whose MarketId is among the checked markets. A null MarketId
            // counts as 0. With no market checked the list is empty, so nothing is added.
            List<int> operatorIds = BelteTixMain.operatorList.Where(r => secilenler.Contains(r.MarketId.GetValueOrDefault())).Select(r => r.RecId).ToList();
            frm_operatorIds.AddRange(operatorIds);

            if (opView.Any(r => r.Check))
            {
                operatorIds = opView.Where(r => r.Check).Select(r => r.RecId).ToList();
                // Directly checked operators are added after the market ones. An operator reached
                // both ways appears twice in the list.
                frm_operatorIds.AddRange(operatorIds);
            }

            if (operatorGroupView.Any(r => r.Check))
            {
                secilenlerGr.AddRange(operatorGroupView.Where(r => r.Check).Select(r => r.GroupId).ToList());
            }

            // Adds the operators of the checked groups, matched by OperatorGroupId the same way.
            operatorIds = BelteTixMain.operatorList.Where(r => secilenlerGr.Contains(r.OperatorGroupId.GetValueOrDefault())).Select(r => r.RecId).ToList();
            frm_operatorIds.AddRange(operatorIds);
            #endregion

            #region Combine1
            var frm = new PacketCombineList();

            frm.Owner = this;
            frm.spo = true;
            frm.SeasonId = SeasonId;
            frm.ActivePackets = ActivePackets;
            frm.PacketBindingStyle = PacketBindingStyle;

            frm.Show(BoardCost, frm_operatorIds);
            #endregion
        }

        private void gridView9_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            SetPopupGrid(sender, e);
        }

        private void barButtonItem4_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            SelectOrUncelect(true);
        }

        private void barButtonItem5_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            SelectOrUncelect(false);
        }

        /// <summary>
        /// Sets Check on every row of the list behind the grid that was last right-clicked, then
        /// refreshes that grid. If grdName matches none of the three grids, nothing changes.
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

        private void SetPopupGrid(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.GridView senderObj = sender as DevExpress.XtraGrid.Views.Grid.GridView;
            if (senderObj == null) return;
            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo hitInfo = senderObj.CalcHitInfo(new Point(e.X, e.Y));
            // Reacts only to a right-button press over a row. The grid's name is stored for
            // SelectOrUncelect, the clicked row is focused, and the menu opens at the cursor's
            // screen position.
            if ((e.Button & MouseButtons.Right) != 0 && hitInfo.InRow)
            {
                grdName = senderObj.Name;
                senderObj.FocusedRowHandle = hitInfo.RowHandle;
                popupMenu2.ShowPopup(MousePosition);
            }
        }
        private void BoardCostEdit_Load(object sender, EventArgs e)
        {
            this.localize(false, Name);
        }

        private void gridView9_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            if (e.Column.FieldName == "Check")
            {
                // Checking a market also checks its direct children, meaning markets whose
                // ParentId equals its id. Grandchildren are not checked. For example, checking
                // market 5 with children 8 and 9 checks 8 and 9, and the edited row is selected.
                if (Convert.ToBoolean(e.Value))
                {
                    int marketId = Convert.ToInt32(gridView9.GetRowCellValue(e.RowHandle, "MarketId"));
                    if (marketId > 0)
                    {
                        var altSstil = BelteTixMain.MarketList.Where(c => c.ParentId == marketId).ToList();
                        if (altSstil.Any())
                        {
                            foreach (var item in marketView)
                            {
                                if (altSstil.Any(c => c.RecId == item.MarketId))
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

        private void gridView9_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            var rows = gridView9.GetSelectedRows();
            // The grid selection decides which markets are checked. All flags are cleared first,
            // then each selected row is set through SetRowCellValue. That call raises
            // CellValueChanged, so the children of each selected market are checked as well.
            marketView.ForEach(c => c.Check = false);

            for (int j = 0; j < rows.Count(); j++)
            {
                gridView9.SetRowCellValue(rows[j], "Check", true);
            }
            gridControl16.RefreshDataSource();
        }

        private void xtraTabControl1_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            // When xtraTabPage2 opens, rows are checked and selected again for each checked item.
            // A row matches when its MarketId cell equals the item's RecId. Group rows are skipped
            // because they carry no MarketId cell.
            if (e.Page == xtraTabPage2)
            {
                foreach (var item in marketView.Where(c => c.Check).ToList())
                {
                    for (int i = 0; i < gridView9.RowCount; i++)
                    {
                        if (!gridView9.IsGroupRow(i))
                        {
                            int _marketid = Convert.ToInt32(gridView9.GetRowCellValue(i, "MarketId"));
                            if (_marketid == item.RecId)
                            {
                                gridView9.SetRowCellValue(i, "Check", true);
                                gridView9.SelectRow(i);
                            }
                        }
                    }
                }
            }
        }

        private void xtraTabControl1_SelectedPageChanging(object sender, DevExpress.XtraTab.TabPageChangingEventArgs e)
        {

        }

        protected override void Dispose(bool disposing)
        {
            // The designer components are disposed only during an explicit dispose. The base form
            // is always disposed afterwards.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
