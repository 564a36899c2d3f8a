// Stand-in for DevExpress.XtraGrid.Views.Grid.GridView (DevExpress WinForms suite): the table view.
// Its rows, columns and events come from ColumnView; it adds the grid options, group summaries, the
// per-cell style and editor events, hit testing and the right-click menu.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid.Views.Grid
{
    public partial class GridView : ColumnView
    {
        public GridView() { GroupSummary = new GridGroupSummaryItemCollection(this); }
        public GridView(GridControl ownerGrid) : this() { GridControl = ownerGrid; }

        public new GridOptionsView OptionsView => (GridOptionsView)base.OptionsView;
        public new GridOptionsBehavior OptionsBehavior => (GridOptionsBehavior)base.OptionsBehavior;
        public new GridOptionsSelection OptionsSelection => (GridOptionsSelection)base.OptionsSelection;
        protected override ColumnViewOptionsBehavior CreateOptionsBehavior() => new GridOptionsBehavior();
        protected override ColumnViewOptionsView CreateOptionsView() => new GridOptionsView();
        protected override ColumnViewOptionsSelection CreateOptionsSelection() => new GridOptionsSelection();
        public GridOptionsCustomization OptionsCustomization { get; } = new GridOptionsCustomization();
        public GridOptionsNavigation OptionsNavigation { get; } = new GridOptionsNavigation();
        public GridOptionsDetail OptionsDetail { get; } = new GridOptionsDetail();
        /// <summary>The view's conditional formatting rules (kept, not painted).</summary>
        public System.Collections.Generic.List<GridFormatRule> FormatRules { get; } = new System.Collections.Generic.List<GridFormatRule>();
        public GridOptionsPrint OptionsPrint { get; } = new GridOptionsPrint();
        public GridViewAppearances Appearance { get; } = new GridViewAppearances();

        /// <summary>Summaries computed for each group of rows.</summary>
        public GridGroupSummaryItemCollection GroupSummary { get; }

        public DrawFocusRectStyle FocusRectStyle { get; set; } = DrawFocusRectStyle.CellFocus;
        public int RowHeight { get; set; } = -1;
        public int ColumnPanelRowHeight { get; set; } = -1;
        public int DetailHeight { get; set; } = 350;
        /// <summary>
        /// BorderStyle is a plain int in this stub, while DevExpress types it as the BorderStyles
        /// enum.
        /// </summary>
        public int BorderStyle { get; set; }
        public object Images { get; set; }

        internal override bool AutoPopulateColumns => base.AutoPopulateColumns && OptionsBehavior.PopulateColumns;

        /// <summary>The data rows and one more for the new item row shown at the bottom or, hidden, while a row added
        /// is pending (that row keeps NewItemRowHandle; the handle RowCount - 1 has no data row).</summary>
        public override int RowCount => DataRowCount + (OptionsView.NewItemRowPosition == NewItemRowPosition.Bottom
            || OptionsView.NewItemRowPosition == NewItemRowPosition.None && PendingNewIndex >= 0 ? 1 : 0);

        internal override IList<GridColumn> GetDisplayColumns()
        {
            var cols = VisibleColumns.ToList();
            if (!OptionsView.ShowGroupedColumns) cols = cols.Where(c => c.GroupIndex < 0).ToList();
            return cols;
        }

        // ---- row groups (plain: rows are sorted by the grouped columns; no group rows are made) ----




        // ---- per-cell editor and style ----

        public event CustomRowCellEditEventHandler CustomRowCellEditForEditing;
        public event RowCellStyleEventHandler RowCellStyle;
        public event RowStyleEventHandler RowStyle;
        public event RowCellCustomDrawEventHandler CustomDrawCell;
        public event MasterRowGetLevelDefaultViewEventHandler MasterRowGetLevelDefaultView;
        public event CellMergeEventHandler CellMerge;
        public event DevExpress.Data.CustomSummaryEventHandler CustomSummaryCalculate;
        public event CustomDrawEventHandler CustomDrawEmptyForeground;
        public event EventHandler RowCountChanged;

        /// <summary>The editor a cell is edited with (CustomRowCellEditForEditing, then as shown).</summary>
        internal RepositoryItem GetEditingRepositoryItem(int rowHandle, GridColumn column)
        {
            var item = GetRowCellRepositoryItem(GetDataSourceRowIndex(rowHandle), column);
            if (CustomRowCellEditForEditing == null) return item;
            var e = new CustomRowCellEditEventArgs(rowHandle, column, item);
            CustomRowCellEditForEditing(this, e);
            return e.RepositoryItem;
        }

        /// <summary>The appearance a cell is painted with: the column's, the matching format conditions,
        /// then RowStyle and RowCellStyle handlers.</summary>
        internal AppearanceObject GetCellAppearance(int rowHandle, GridColumn column, bool focused, bool selected)
        {
            var a = new AppearanceObject();
            a.Assign(column.AppearanceCell);
            foreach (var fc in FormatConditions)
            {
                if ((fc.ApplyToRow || fc.Column == null || fc.Column == column) && fc.Check(this, rowHandle)) Merge(a, fc.Appearance);
            }
            var state = (focused ? GridRowCellState.Focused : 0) | (selected ? GridRowCellState.Selected : 0) | (rowHandle % 2 == 0 ? GridRowCellState.Even : GridRowCellState.Odd);
            if (RowStyle != null)
            {
                var ra = new AppearanceObject();
                RowStyle(this, new RowStyleEventArgs(rowHandle, ra, state));
                Merge(a, ra);
            }
            RowCellStyle?.Invoke(this, new RowCellStyleEventArgs(rowHandle, column, GetRowCellValue(rowHandle, column), a, state));
            return a;
        }

        /// <summary>
        /// Only back color, fore color and font carry over when appearances are merged here, while
        /// DevExpress appearances also carry the second back color, gradient, border color and text
        /// options.
        /// </summary>
        static void Merge(AppearanceObject to, AppearanceObject from)
        {
            if (!from.BackColor.IsEmpty) to.BackColor = from.BackColor;
            if (!from.ForeColor.IsEmpty) to.ForeColor = from.ForeColor;
            if (from.Font != null) to.Font = from.Font;
        }

        internal bool HasCustomDrawCell => CustomDrawCell != null;
        internal void RaiseCustomDrawCell(RowCellCustomDrawEventArgs e) => CustomDrawCell?.Invoke(this, e);
        internal void RaiseCustomDrawEmptyForeground(CustomDrawEventArgs e) => CustomDrawEmptyForeground?.Invoke(this, e);
        internal void RaiseRowCountChanged() => RowCountChanged?.Invoke(this, EventArgs.Empty);

        internal BaseView RaiseMasterRowGetLevelDefaultView(int rowHandle, int relationIndex, BaseView defaultView)
        {
            var e = new MasterRowGetLevelDefaultViewEventArgs(rowHandle, relationIndex, defaultView);
            MasterRowGetLevelDefaultView?.Invoke(this, e);
            return e.DefaultView;
        }

        internal override object CalcCustomSummary(GridSummaryItem item, IList<int> handles)
        {
            if (CustomSummaryCalculate == null) return null;
            var e = new DevExpress.Data.CustomSummaryEventArgs(DevExpress.Data.CustomSummaryProcess.Start, item, null, GridControl.InvalidRowHandle, null);
            CustomSummaryCalculate(this, e);
            foreach (var h in handles)
            {
                if (e.TotalValueReady) break;
                e.SummaryProcess = DevExpress.Data.CustomSummaryProcess.Calculate;
                e.RowHandle = h;
                e.Row = GetRow(h);
                e.FieldValue = GetRowCellValue(h, item.FieldName);
                CustomSummaryCalculate(this, e);
            }
            e.SummaryProcess = DevExpress.Data.CustomSummaryProcess.Finalize;
            e.RowHandle = GridControl.InvalidRowHandle; e.Row = null; e.FieldValue = null;
            CustomSummaryCalculate(this, e);
            return e.TotalValue;
        }

        // ---- hit testing ----

        /// <summary>What lies at a point of the grid control (row, column, header, footer...).</summary>
        public GridHitInfo CalcHitInfo(Point pt) => GridControl?.CalcHitInfo(this, pt) ?? new GridHitInfo { HitPoint = pt };
        public GridHitInfo CalcHitInfo(int x, int y) => CalcHitInfo(new Point(x, y));
        /// <summary>
        /// Each call builds a new GridViewInfo, while DevExpress returns the view info object that
        /// the view itself keeps and updates.
        /// </summary>
        public GridViewInfo GetViewInfo() => new GridViewInfo(this);

    }

    /// <summary>The appearances of a grid view's parts; designers set them, painting reads Row and FocusedRow.</summary>
    public partial class GridViewAppearances
    {
        public AppearanceObject Row { get; } = new AppearanceObject();
        public AppearanceObject FocusedRow { get; } = new AppearanceObject();
        public AppearanceObject FocusedCell { get; } = new AppearanceObject();
        public AppearanceObject SelectedRow { get; } = new AppearanceObject();
        public AppearanceObject HeaderPanel { get; } = new AppearanceObject();
        public AppearanceObject GroupPanel { get; } = new AppearanceObject();
        public AppearanceObject GroupRow { get; } = new AppearanceObject();
        public AppearanceObject Preview { get; } = new AppearanceObject();
        public AppearanceObject Empty { get; } = new AppearanceObject();
        public AppearanceObject FilterPanel { get; } = new AppearanceObject();
        public AppearanceObject Lines { get; } = new AppearanceObject();
        public AppearanceObject ViewCaption { get; } = new AppearanceObject();
        public AppearanceObject HeaderGroupLine { get; } = new AppearanceObject();
        public AppearanceObject FilterSeparator { get; } = new AppearanceObject();
        public AppearanceObject TotalCell { get; } = new AppearanceObject();
    }

    public partial class GridViewPaintAppearances : GridViewAppearances
    {
        /// <summary>
        /// Only the Row, FocusedRow, SelectedRow and HeaderPanel appearances are copied here, and
        /// the other parts stay empty, while the DevExpress paint appearances cover every part of
        /// the view.
        /// </summary>
        internal GridViewPaintAppearances(GridViewAppearances source) { Row.Assign(source.Row); FocusedRow.Assign(source.FocusedRow); SelectedRow.Assign(source.SelectedRow); HeaderPanel.Assign(source.HeaderPanel); }
    }

    /// <summary>A conditional formatting rule of a grid view.</summary>
    public class GridFormatRule { }
}
