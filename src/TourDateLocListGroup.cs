/*
 * Shows one editable lock row for each transfer region of a tour date and saves the changed rows.
 * Show builds the rows: for each region in BelteTixMain.regionList it takes the first stored lock
 * with that region's id, or else creates a new row marked Added. Editing a cell marks stored rows
 * Modified. The save button posts the open editor and sends every row not Unchanged. On success it
 * reloads the opening TourManagement for the tour and closes. Show must run before the button is
 * used, since the locks list is set only there.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BelteTix.Data;
using BelteTix.Framework;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace BelteTix
{
    /// <summary>"Tur kitleme": the transfer regions of one tour date with their locks (a locked region
    /// sells no ticket for that date). TourManagement opens it for the focused date; the save stores the
    /// locks and reloads the opener.</summary>
    public class TourDateLocListGroup : XtraForm
    {
        readonly GridControl grid = new GridControl { Dock = DockStyle.Fill, Name = "gridControl1" };
        readonly GridView view = new GridView();
        readonly SimpleButton saveButton = new SimpleButton { Text = "Kaydet", Dock = DockStyle.Bottom, Name = "saveButton" };
        List<TourRegionLock> locks;
        int tourId;

        /// <summary>The form that opened the list; a TourManagement is reloaded after the save.</summary>
        public object AcanForm { get; set; }

        public TourDateLocListGroup()
        {
            Name = "TourDateLocListGroup";
            Text = "Tur kitleme";
            Width = 360;
            Height = 420;
            grid.MainView = view;
            view.GridControl = grid;
            // Checked maps to 1, and both unchecked and grayed map to 0, so the Lock field only
            // ever receives 0 or 1.
            var lockEdit = new RepositoryItemCheckEdit { ValueChecked = 1, ValueUnchecked = 0, ValueGrayed = 0 };
            var regionEdit = new RepositoryItemLookUpEdit { DataSource = BelteTixMain.regionList, ValueMember = "RecId", DisplayMember = "RegionCode" };
            grid.RepositoryItems.AddRange(new RepositoryItem[] { lockEdit, regionEdit });
            view.Columns.AddRange(new[]
            {
                new GridColumn { FieldName = "TransRegionId", Caption = "Trans Bölge", ColumnEdit = regionEdit, Visible = true, VisibleIndex = 0 },
                new GridColumn { FieldName = "Lock", Caption = "Kilit", ColumnEdit = lockEdit, Visible = true, VisibleIndex = 1 },
            });
            // The region column is read-only, so each row keeps the region it was built for in
            // Show.
            view.Columns[0].OptionsColumn.AllowEdit = false;
            // Rows created in Show stay Added, so the save still inserts them; only stored rows
            // switch to Modified.
            view.CellValueChanged += (s, e) => { if (view.GetRow(e.RowHandle) is TourRegionLock l && l.State != State.Added) l.State = State.Modified; };
            saveButton.Click += saveButton_Click;
            Controls.Add(grid);
            Controls.Add(saveButton);
            Load += (s, e) => this.localize(false, Name);
        }

        /// <summary>Shows the locks of the tour date: one row for every transfer region, stored or new.</summary>
        public void Show(int tourDateId, int? subRegionId, TourDate date)
        {
            // A null date gives tourId zero, and that value is only used for the reload after
            // saving.
            tourId = date?.TourId ?? 0;
            var stored = BelteTixMain.rClient.GetTourDatelockInfo(tourDateId, subRegionId.GetValueOrDefault());
            // Stored locks whose region is missing from regionList get no row. If a region has two
            // stored locks, only the first one is shown and saved.
            locks = BelteTixMain.regionList.Select(r => stored.FirstOrDefault(l => l.TransRegionId == r.RecId)
                ?? new TourRegionLock { TourDateId = tourDateId, SubRegionId = subRegionId, TransRegionId = r.RecId, State = State.Added }).ToList();
            grid.DataSource = locks;
            base.Show();
        }

        private void saveButton_Click(object sender, EventArgs e)
        {
            // Pushes the value still in the active cell editor into its row, raising
            // CellValueChanged, so the last edit is counted as a change before rows are collected.
            view.PostEditor();
            returnMessage ret = BelteTixMain.rClient.UpdateTourRegionLock(locks.Where(l => l.State != State.Unchanged).ToList());
            if (ret.ErrorType != er.NoError)
            {
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, ret.Message, false));
                return;
            }
            // Only a TourManagement opener is reloaded; any other AcanForm value just lets the
            // form close.
            if (AcanForm is TourManagement opener)
                opener.DataYenile(tourId);
            Close();
        }
    }
}
