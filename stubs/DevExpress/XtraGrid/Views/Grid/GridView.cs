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
        public GridOptionsMenu OptionsMenu { get; } = new GridOptionsMenu();
        public GridOptionsDetail OptionsDetail { get; } = new GridOptionsDetail();
        public GridOptionsPrint OptionsPrint { get; } = new GridOptionsPrint();
        public GridOptionsHint OptionsHint { get; } = new GridOptionsHint();
        public GridOptionsClipboard OptionsClipboard { get; } = new GridOptionsClipboard();
        public GridOptionsEditForm OptionsEditForm { get; } = new GridOptionsEditForm();
        public GridOptionsImageLoad OptionsImageLoad { get; } = new GridOptionsImageLoad();
        public GridOptionsScrollAnnotations OptionsScrollAnnotations { get; } = new GridOptionsScrollAnnotations();
        public OptionsLayoutGrid OptionsLayout { get; } = new OptionsLayoutGrid();
        public GridViewAppearances Appearance { get; } = new GridViewAppearances();
        public GridViewAppearances AppearancePrint { get; } = new GridViewAppearances();
        public GridViewPaintAppearances PaintAppearance => new GridViewPaintAppearances(Appearance);

        /// <summary>Summaries computed for each group of rows.</summary>
        public GridGroupSummaryItemCollection GroupSummary { get; }
        public GridSummaryItemCollection GroupSummarySortInfo => GroupSummary;

        public DrawFocusRectStyle FocusRectStyle { get; set; } = DrawFocusRectStyle.CellFocus;
        public string GroupFormat { get; set; } = "{0}: [#image]{1} {2}";
        public string GroupPanelText { get; set; } = "";
        public string NewItemRowText { get; set; } = "";
        public string PreviewFieldName { get; set; } = "";
        public int PreviewIndent { get; set; } = -1;
        public int PreviewLineCount { get; set; } = -1;
        public int RowHeight { get; set; } = -1;
        public int RowSeparatorHeight { get; set; }
        public int ColumnPanelRowHeight { get; set; } = -1;
        public int FooterPanelHeight { get; set; } = -1;
        public int GroupRowHeight { get; set; } = -1;
        public int IndicatorWidth { get; set; } = -1;
        public int HorzScrollStep { get; set; }
        public int LevelIndent { get; set; } = -1;
        public int DetailHeight { get; set; } = 350;
        public int FixedLineWidth { get; set; } = 2;
        public int ScrollStyle { get; set; }
        public int BorderStyle { get; set; }
        public ScrollVisibility VertScrollVisibility { get; set; }
        public ScrollVisibility HorzScrollVisibility { get; set; }
        public object Images { get; set; }
        public string ChildGridLevelName { get; set; }
        public bool IsFindPanelVisible => OptionsFind.AlwaysVisible || findPanelShown;
        bool findPanelShown;
        public void ShowFindPanel() { findPanelShown = true; LayoutChanged(); }
        public void HideFindPanel() { findPanelShown = false; ApplyFindFilter(""); LayoutChanged(); }

        internal override bool AutoPopulateColumns => base.AutoPopulateColumns && OptionsBehavior.PopulateColumns;

        internal override IList<GridColumn> GetDisplayColumns()
        {
            var cols = VisibleColumns.ToList();
            if (!OptionsView.ShowGroupedColumns) cols = cols.Where(c => c.GroupIndex < 0).ToList();
            return cols;
        }

        // ---- row groups (plain: rows are sorted by the grouped columns; no group rows are made) ----

        public int GetChildRowCount(int rowHandle) => 0;
        public int GetChildRowHandle(int rowHandle, int childIndex) => GridControl.InvalidRowHandle;
        public int GetParentRowHandle(int rowHandle) => GridControl.InvalidRowHandle;
        public bool GetRowExpanded(int rowHandle) => true;
        public void SetRowExpanded(int rowHandle, bool expanded) { }
        public void SetRowExpanded(int rowHandle, bool expanded, bool recursive) { }
        public object GetGroupRowValue(int rowHandle) => null;
        public object GetGroupRowValue(int rowHandle, GridColumn column) => null;
        public string GetGroupRowDisplayText(int rowHandle) => "";

        /// <summary>The group summary of the rows that share the given row's group values.</summary>
        public object GetGroupSummaryValue(int rowHandle, GridGroupSummaryItem item) => CalcSummary(item, GroupRowsOf(rowHandle));
        public string GetGroupSummaryDisplayText(int rowHandle, GridGroupSummaryItem item) => item.GetDisplayText(GetGroupSummaryValue(rowHandle, item), false);
        public string GetGroupSummaryText(int rowHandle) => string.Join(", ", GroupSummary.Cast<GridSummaryItem>().Select(i => i.GetDisplayText(CalcSummary(i, GroupRowsOf(rowHandle)), false)));
        public System.Collections.Hashtable GetGroupSummaryValues(int rowHandle)
        {
            var h = new System.Collections.Hashtable();
            foreach (GridSummaryItem i in GroupSummary) h[i] = CalcSummary(i, GroupRowsOf(rowHandle));
            return h;
        }

        List<int> GroupRowsOf(int rowHandle)
        {
            var groups = GroupedColumns;
            if (groups.Count == 0 || !IsValidRowHandle(rowHandle)) return Enumerable.Range(0, RowCount).ToList();
            var key = groups.Select(c => GetRowCellValue(rowHandle, c)).ToArray();
            return Enumerable.Range(0, RowCount).Where(h => groups.Select((c, k) => GridExpression.Compare(GetRowCellValue(h, c), key[k]) == 0).All(b => b)).ToList();
        }

        // ---- per-cell editor and style ----

        public event CustomRowCellEditEventHandler CustomRowCellEdit;
        public event CustomRowCellEditEventHandler CustomRowCellEditForEditing;
        public event RowCellStyleEventHandler RowCellStyle;
        public event RowStyleEventHandler RowStyle;
        public event RowCellCustomDrawEventHandler CustomDrawCell;
        public event MasterRowGetLevelDefaultViewEventHandler MasterRowGetLevelDefaultView;
        public event CellMergeEventHandler CellMerge;
        public event RowClickEventHandler RowClick;
        public event DevExpress.Data.CustomSummaryEventHandler CustomSummaryCalculate;
        public event CustomDrawEventHandler CustomDrawEmptyForeground;
        public event EventHandler RowCountChanged;

        internal override RepositoryItem GetRowCellRepositoryItem(int listIndex, GridColumn column)
        {
            var item = column.ColumnEdit;
            if (CustomRowCellEdit == null) return item;
            var e = new CustomRowCellEditEventArgs(GetRowHandle(listIndex), column, item);
            CustomRowCellEdit(this, e);
            return e.RepositoryItem;
        }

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

        static void Merge(AppearanceObject to, AppearanceObject from)
        {
            if (!from.BackColor.IsEmpty) to.BackColor = from.BackColor;
            if (!from.ForeColor.IsEmpty) to.ForeColor = from.ForeColor;
            if (from.Font != null) to.Font = from.Font;
        }

        internal bool HasCustomDrawCell => CustomDrawCell != null;
        internal void RaiseCustomDrawCell(RowCellCustomDrawEventArgs e) => CustomDrawCell?.Invoke(this, e);
        internal void RaiseCustomDrawEmptyForeground(CustomDrawEventArgs e) => CustomDrawEmptyForeground?.Invoke(this, e);
        internal void RaiseRowClick(RowClickEventArgs e) => RowClick?.Invoke(this, e);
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
        public GridViewInfo GetViewInfo() => new GridViewInfo(this);

        public void ShowCustomization() { }
        public void HideCustomization() { }
        public void ShowFilterEditor(GridColumn column) { }
        public void ShowFilterPopup(GridColumn column) { }
        public void CopyToClipboard()
        {
            var text = string.Join(Environment.NewLine, GetSelectedRows().Select(h => string.Join("\t", GetDisplayColumns().Select(c => GetRowCellDisplayText(h, c)))));
            if (text.Length > 0) try { System.Windows.Forms.Clipboard.SetText(text); } catch (Exception) { }
        }
    }

    public enum ScrollVisibility { Auto, Always, Never }

    /// <summary>The appearances of a grid view's parts; designers set them, painting reads Row and FocusedRow.</summary>
    public partial class GridViewAppearances
    {
        public AppearanceObject Row { get; } = new AppearanceObject();
        public AppearanceObject EvenRow { get; } = new AppearanceObject();
        public AppearanceObject OddRow { get; } = new AppearanceObject();
        public AppearanceObject FocusedRow { get; } = new AppearanceObject();
        public AppearanceObject FocusedCell { get; } = new AppearanceObject();
        public AppearanceObject SelectedRow { get; } = new AppearanceObject();
        public AppearanceObject HideSelectionRow { get; } = new AppearanceObject();
        public AppearanceObject HeaderPanel { get; } = new AppearanceObject();
        public AppearanceObject FooterPanel { get; } = new AppearanceObject();
        public AppearanceObject GroupFooter { get; } = new AppearanceObject();
        public AppearanceObject GroupPanel { get; } = new AppearanceObject();
        public AppearanceObject GroupRow { get; } = new AppearanceObject();
        public AppearanceObject Preview { get; } = new AppearanceObject();
        public AppearanceObject Empty { get; } = new AppearanceObject();
        public AppearanceObject FilterPanel { get; } = new AppearanceObject();
        public AppearanceObject HorzLine { get; } = new AppearanceObject();
        public AppearanceObject VertLine { get; } = new AppearanceObject();
        public AppearanceObject Lines { get; } = new AppearanceObject();
        public AppearanceObject TopNewRow { get; } = new AppearanceObject();
        public AppearanceObject ViewCaption { get; } = new AppearanceObject();
        public AppearanceObject BandPanel { get; } = new AppearanceObject();
        public AppearanceObject HeaderGroupLine { get; } = new AppearanceObject();
        public AppearanceObject FilterSeparator { get; } = new AppearanceObject();
        public AppearanceObject DetailTip { get; } = new AppearanceObject();
        public AppearanceObject ColumnFilterButton { get; } = new AppearanceObject();
        public AppearanceObject ColumnFilterButtonActive { get; } = new AppearanceObject();
        public AppearanceObject CustomizationFormHint { get; } = new AppearanceObject();
        public AppearanceObject FixedLine { get; } = new AppearanceObject();
        public AppearanceObject GroupButton { get; } = new AppearanceObject();
        public AppearanceObject RowSeparator { get; } = new AppearanceObject();
        public AppearanceObject SelectedRowCell { get; } = new AppearanceObject();
        public AppearanceObject EvenCell { get; } = new AppearanceObject();
        public AppearanceObject OddCell { get; } = new AppearanceObject();
        public AppearanceObject TotalCell { get; } = new AppearanceObject();
    }

    public partial class GridViewPaintAppearances : GridViewAppearances
    {
        internal GridViewPaintAppearances(GridViewAppearances source) { Row.Assign(source.Row); FocusedRow.Assign(source.FocusedRow); SelectedRow.Assign(source.SelectedRow); HeaderPanel.Assign(source.HeaderPanel); }
    }
}
