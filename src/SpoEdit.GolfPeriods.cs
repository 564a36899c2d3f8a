/*
 * Tracks edits to a form's golf packet periods and keeps a market grid's Check flags in step with
 * its row selection. Each period row carries a State flag. Edits mark saved rows Changed, new rows
 * get New and the current packet's RecId, and deleting either removes an unsaved row or flags it
 * Deleted. DetailRefresh rebinds the period grid to the rows not flagged Deleted. In the market
 * grid, checking a market also checks and selects its child markets, and each selection change
 * rebuilds all Check flags from the selected rows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Base;
using BelteTix.Data;

namespace BelteTix
{
    public partial class SpoEdit : DevExpress.XtraEditors.XtraForm
    {
        private void bandedGridView3_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            GolfPacketPeriod item = bandedGridView3.GetFocusedRow() as GolfPacketPeriod;
            if (item != null)
            {
                // New rows keep New rather than becoming Changed, so only rows that already
                // existed get Changed.
                if (item.State != BelteTix.Data.State.New)
                    item.State = BelteTix.Data.State.Changed;
            }
        }

        private void bandedGridView3_InitNewRow(object sender, DevExpress.XtraGrid.Views.Grid.InitNewRowEventArgs e)
        {
            GolfPacketPeriod period = bandedGridView3.GetFocusedRow() as GolfPacketPeriod;
            if (period != null)
            {
                // The focused row at this point is the row being initialized, and it is tied to
                // the packet being edited.
                period.PacketId = oSpo.RecId;
                period.State = BelteTix.Data.State.New;
            }
        }

        private void bandedGridView3_MouseDown(object sender, MouseEventArgs e)
        {
            SetPopupGrid(sender, e, true);
        }

        private void DetailRefresh()
        {
            try
            {
                // Rows flagged Deleted vanish from the grid but stay in oSpo.GolfPacketPeriods
                // with that state.
                List<GolfPacketPeriod> gpl = oSpo.GolfPacketPeriods.Where(r => r.State != BelteTix.Data.State.Deleted).ToList();
                golPacketfPeriodsBindingSource.DataSource = gpl;
                this.gridControl3.RefreshDataSource();
            }
            catch (Exception ex) { }
        }

        private void barButtonItem6_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (bandedGridView3.RowCount > 0)
            {
                // Nothing is deleted while islem equals islemTipi.Izleme.
                if (islem != islemTipi.Izleme)
                {
                    GolfPacketPeriod gp = bandedGridView3.GetFocusedRow() as GolfPacketPeriod;
                    if (gp == null)
                        return;
                    // A RecId of 0 or less marks a row that was never saved, so it is dropped
                    // outright. A row with RecId 15, for example, stays in the list and is flagged
                    // Deleted.
                    if (gp.RecId <= 0)
                        oSpo.GolfPacketPeriods.Remove(gp);
                    else
                        gp.State = BelteTix.Data.State.Deleted;

                    DetailRefresh();
                }
            }
        }

        private void gridView9_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            if (e.Column.FieldName == "Check")
            {
                if (Convert.ToBoolean(e.Value))
                {
                    int MarketId = Convert.ToInt32(gridView9.GetRowCellValue(e.RowHandle, "MarketId"));
                    if (MarketId > 0)
                    {
                        List<BelteTix.Data.Market> childMarkets = BelteTixMain.MarketList.Where(c => c.ParentId == MarketId).ToList();
                        if (childMarkets.Any())
                        {
                            foreach (var item in marketView)
                            {
                                if (childMarkets.Any(c => c.RecId == item.MarketId))
                                {
                                    item.Check = true;
                                    // The list index becomes a grid row handle, so the child row
                                    // is selected as well as checked. This keeps it checked when
                                    // gridView9_SelectionChanged rebuilds the flags from the
                                    // selection.
                                    gridView9.SelectRow(gridView9.GetRowHandle(marketView.IndexOf(item)));
                                }
                            }
                        }
                    }
                    this.gridControl16.RefreshDataSource();
                }
            }
        }

        private void gridView9_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            var selRows = this.gridView9.GetSelectedRows();

            // Clearing every flag first drops Check from deselected rows. Selecting rows 0 and 2,
            // for example, leaves only those two checked.
            marketView.ForEach(c => c.Check = false);

            for (int i = 0; i < selRows.Count(); i++)
            {
                gridView9.SetRowCellValue(selRows[i], "Check", true);
            }
            this.gridControl16.RefreshDataSource();
        }

        #region Windows Form Designer generated code
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing)
            {
                // The cached bold cell fonts are released along with the form's components.
                foreach (System.Drawing.Font font in boldCellFonts.Values)
                    font.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
