/*
 * Event handlers for a hotel edit form that cover market and operator selection, a grid copy
 * shortcut, a passive-row filter and a guard on editing room types. Checking a market in
 * gridView24 also checks its child markets from BelteTixMain.MarketList, and selection changes
 * rebuild the Check flags from the grid selection. simpleButton4 maps checked markets to operators
 * through operatorList and rebuilds usedOperator, which gridView25 edits then adjust one row at a
 * time and simpleButton6 empties. marketView, oView and usedOperator are shared lists, and
 * gridControl16, gridControl8 and gridControl10 are refreshed after changing them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using BelteTix.Data;
using BelteTix.Framework;
using Renlator.Library;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors;
using BelteTix.WebApiClient;

namespace BelteTix
{
    public partial class HotelEdit : DevExpress.XtraEditors.XtraForm
    {

        #region sözleşmelere dayanan alanlar

        private void rdContract_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Any change of the contract radio choice reloads the contract data.
            RefreshContracts();
        }
        #endregion
        private void gridView11_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control)
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (gridView11.FocusedColumn.OptionsColumn.AllowEdit)
                    {
                        if (gridView11.FocusedRowHandle != 0)
                        {
                            // A null focused row means no data object exists yet, so a new row is
                            // added before the value is written.
                            if (gridView11.GetFocusedRow() == null)
                            {
                                gridView11.AddNewRow();
                            }

                            // On Ctrl+Enter in an editable column, the focused cell gets the value
                            // of the same column from handle last - 1, where last is the last
                            // visible row index; for example, if that index is 5, the value is
                            // read from handle 4.
                            int last = ((DevExpress.XtraGrid.Views.Grid.ViewInfo.GridViewInfo)gridView11.GetViewInfo()).RowsInfo.GetLastVisibleRowIndex();
                            gridView11.SetRowCellValue(gridView11.FocusedRowHandle, gridView11.FocusedColumn, gridView11.GetRowCellValue(last - 1, gridView11.FocusedColumn));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Bütün otellerin gösterilmesi
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void barCheckItem2_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            // Checked shows every room, passive ones included; unchecked keeps only rows whose
            // Passive is False.
            if (barCheckItem2.Checked == true)
            {
                gridView4.ActiveFilter.Clear();

            }
            else
            {
                gridView4.ActiveFilter.Clear();
                gridView4.ActiveFilter.Add(gridView4.Columns["Passive"], new ColumnFilterInfo("[Passive] = 'False'"));
            }
        }

        private void gridView24_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            if (e.Column.FieldName == "Check")
            {
                // Only checking propagates to children; unchecking a parent leaves its children's
                // Check flags as they are.
                if (Convert.ToBoolean(e.Value))
                {
                    int marketId = Convert.ToInt32(gridView24.GetRowCellValue(e.RowHandle, "MarketId"));
                    if (marketId > 0)
                    {
                        // For example, checking market 3 sets Check on each marketView item whose
                        // MarketId belongs to a market with ParentId 3; a MarketId of 0 or less
                        // skips this lookup.
                        List<Market> alt = BelteTixMain.MarketList.Where(c => c.ParentId == marketId).ToList();
                        if (alt.Any())
                        {
                            foreach (var item in marketView)
                            {
                                if (alt.Any(c => c.RecId == item.MarketId))
                                {
                                    item.Check = true;
                                    // This selects the parent row again, once per matching child,
                                    // not the child rows themselves.
                                    gridView24.SelectRow(e.RowHandle);
                                }
                            }
                        }
                    }
                    gridControl16.RefreshDataSource();
                }
            }
        }

        private void gridView24_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            int[] selectedRows = gridView24.GetSelectedRows();
            // All flags are cleared first, so unselected rows lose their check; writing Check
            // through the grid raises CellValueChanged, which also rechecks each selected row's
            // children.
            marketView.ForEach(c => c.Check = false);
            for (int row = 0; row < selectedRows.Count(); row++)
            {
                gridView24.SetRowCellValue(selectedRows[row], "Check", true);

            }

            gridControl16.RefreshDataSource();
        }

        /// <summary>
        /// Operatör seçimi
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void simpleButton4_Click(object sender, EventArgs e)
        {
            List<int> secilenler = new List<int>();
            List<int> idler = new List<int>();
            // Commits any pending edit so marketView holds the latest Check values before they are
            // read.
            MarketViewSource.EndEdit();
            if (marketView.Any(r => r.Check))
            {
                secilenler.AddRange(marketView.Where(r => r.Check).Select(r => r.MarketId).ToList());
            }
            // Operators whose MarketId is null are compared as 0 through GetValueOrDefault.
            idler = BelteTixMain.operatorList.Where(r => secilenler.Contains(r.MarketId.GetValueOrDefault())).Select(r => r.RecId).ToList();

            // When no checked market has operators, existing operator checks and usedOperator stay
            // unchanged and only the grids are refreshed.
            if (idler.Any())
            {
                oView.ForEach(p => p.Check = false);

                oView.Where(p => idler.Contains(p.RecId)).ToList().ForEach(d => d.Check = true);
                operatorViewBindingSource.DataSource = oView;
                // usedOperator becomes a new list built from oView, so earlier manual picks that
                // are not in idler are dropped.
                usedOperator = oView.Where(p => p.Check == true).ToList();
                usedOperatorBindingSource.DataSource = usedOperator;
            }
            gridControl8.RefreshDataSource();
            gridControl10.RefreshDataSource();
        }

        /// <summary>
        /// Bölgeden operatör bulunamaz ise seçilen olarak atıyor
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridView25_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            // Keeps usedOperator matched to one toggled row, keyed by RecId so the same operator
            // is never added twice.
            OperatorView sV = (OperatorView)gridView25.GetRow(e.RowHandle);
            if (sV != null)
            {
                if (sV.Check == true)
                {
                    if (!usedOperator.Any(p => p.RecId == sV.RecId))
                    {
                        usedOperator.Add(sV);
                    }
                }
                if (sV.Check == false)
                {
                    usedOperator.RemoveAll(p => p.RecId == sV.RecId);
                }
                gridControl10.RefreshDataSource();
            }
        }

        /// <summary>
        /// Seçili operatörlerin temizlenmesi
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void simpleButton6_Click(object sender, EventArgs e)
        {
            // Both the flags in oView and the usedOperator list are reset, then both grids redraw.
            oView.ForEach(p => p.Check = false);
            usedOperator.Clear();
            gridControl10.RefreshDataSource();
            gridControl8.RefreshDataSource();
        }

        /// <summary>
        /// Alt Oda tiplerinin, sözleşmelere bağlı olanların silinmesi engellenecek,
        /// ayrıca manullerin aktarilmasindan oturu bu kontrol eklendi
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridView4_ShowingEditor(object sender, CancelEventArgs e)
        {
            if (gridView4.FocusedColumn == colRoomTypeId)
            {
                // The server check runs only for the room type column and only while
                // HotelCodeChange is false.
                if (!HotelCodeChange)
                {
                    HotelRoomType hrt = (HotelRoomType)gridView4.GetFocusedRow();
                    if (hrt != null)
                    {
                        // Any ErrorType other than NoError shows the localized server message and
                        // cancels the editor, so the room type cannot be changed; a null focused
                        // row skips the check.
                        returnMessage fct = BelteTixMain.rClient.IsHaveContractRoomType(hrt.RecId);
                        if (fct.ErrorType != enumErrorType.NoError)
                        {
                            DevExpress.XtraEditors.XtraMessageBox.Show(BelteTixMain.kelimeKontrol("HotelEdit", fct.Message, false), BelteTixMain.kelimeKontrol("HotelEdit", "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            e.Cancel = true;
                        }
                    }

                }


            }
        }

        private void radioGroup1_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void lookUpEdit2_EditValueChanged(object sender, EventArgs e)
        {

        }

        private void gridView7_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {

        }

        protected override void Dispose(bool disposing)
        {
            // Releases designer-created components only on explicit disposal, then lets the base
            // form clean up.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
