// Stand-in for DevExpress.XtraGrid.Views.Base.ColumnView (DevExpress WinForms suite): columns, their
// shown order, sorting, grouping, filtering, the focused row and column, selection, summaries and
// editing state of a view.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Base
{
    public abstract partial class ColumnView : BaseView
    {
        readonly List<GridColumn> visibleColumns = new List<GridColumn>();
        int focusedRowHandle = GridControl.InvalidRowHandle;
        GridColumn focusedColumn;
        string viewFilter = "";
        bool activeFilterEnabled = true;
        int sortLock;

        protected ColumnView()
        {
            Columns = CreateColumnCollection();
            SortInfo = new GridColumnSortInfoCollection(this) { owned = true };
            FormatConditions = new StyleFormatConditionCollection { View = this };
            ActiveFilter = new ViewFilter(this);
        }

        public GridColumnCollection Columns { get; }
        public GridColumnSortInfoCollection SortInfo { get; }
        public StyleFormatConditionCollection FormatConditions { get; }
        public ViewFilter ActiveFilter { get; }
        ColumnViewOptionsBehavior optionsBehavior;
        ColumnViewOptionsView optionsView;
        ColumnViewOptionsSelection optionsSelection;
        public ColumnViewOptionsBehavior OptionsBehavior => optionsBehavior ?? (optionsBehavior = CreateOptionsBehavior());
        public ColumnViewOptionsView OptionsView => optionsView ?? (optionsView = CreateOptionsView());
        public ColumnViewOptionsSelection OptionsSelection => optionsSelection ?? (optionsSelection = CreateOptionsSelection());
        public ColumnViewOptionsFilter OptionsFilter { get; } = new ColumnViewOptionsFilter();
        protected virtual ColumnViewOptionsBehavior CreateOptionsBehavior() => new ColumnViewOptionsBehavior();
        protected virtual ColumnViewOptionsView CreateOptionsView() => new ColumnViewOptionsView();
        protected virtual ColumnViewOptionsSelection CreateOptionsSelection() => new ColumnViewOptionsSelection();

        public override bool Editable => OptionsBehavior.Editable && !OptionsBehavior.ReadOnly;

        protected virtual GridColumnCollection CreateColumnCollection() => new GridColumnCollection(this);

        /// <summary>Creates the column kind this view holds.</summary>
        public virtual GridColumn CreateColumn() => new GridColumn();

        protected override void OnEndInit()
        {
            ApplyRawColumnState();
            if (DataSource != null && Columns.Count == 0 && AutoPopulateColumns) PopulateColumns();
            OnDataChanged(false);
        }

        public override void EndUpdate()
        {
            base.EndUpdate();
            if (!IsLockUpdate && !IsInitializing) OnDataChanged(false);
        }

        // ---- columns and their shown order ----

        internal void OnColumnAdded(GridColumn c)
        {
            c.SummaryItem.View = this;
            if (IsInitializing) return;
            if (c.visibleRaw >= 0) SetColumnVisibleIndex(c, c.visibleRaw);
            if (c.sortOrderRaw != DevExpress.Data.ColumnSortOrder.None) SetSortOrder(c, c.sortOrderRaw);
            if (c.groupIndexRaw >= 0) SetGroupIndex(c, c.groupIndexRaw);
            OnColumnsChanged(true);
        }

        internal void OnColumnRemoved(GridColumn c)
        {
            visibleColumns.Remove(c);
            SortInfo.Remove(c);
            if (focusedColumn == c) focusedColumn = null;
            OnColumnsChanged(true);
        }

        internal void OnColumnsCleared()
        {
            visibleColumns.Clear();
            SortInfo.Clear();
            focusedColumn = null;
            OnColumnsChanged(true);
        }

        /// <summary>Puts the values set on the columns while the view was initializing into effect.</summary>
        void ApplyRawColumnState()
        {
            visibleColumns.Clear();
            foreach (var c in Columns.Where(c => c.visibleRaw >= 0).OrderBy(c => c.visibleRaw).ThenBy(c => c.addOrder)) visibleColumns.Add(c);
            foreach (var c in Columns.Where(c => c.sortOrderRaw != DevExpress.Data.ColumnSortOrder.None && !SortInfo.Contains(c)).OrderBy(c => c.sortIndexRaw < 0 ? int.MaxValue : c.sortIndexRaw).ToList())
                SortInfo.Add(new GridColumnSortInfo(c, c.sortOrderRaw));
            foreach (var c in Columns.Where(c => c.groupIndexRaw >= 0).OrderBy(c => c.groupIndexRaw).ToList()) SetGroupIndex(c, c.groupIndexRaw);
        }

        internal virtual void OnColumnChanged(GridColumn c, bool data)
        {
            if (IsInitializing) return;
            if (data) OnDataChanged(false); else LayoutChanged();
        }

        void OnColumnsChanged(bool data) { if (!IsInitializing) OnDataChanged(false); }

        internal virtual int GetColumnVisibleIndex(GridColumn c) => visibleColumns.IndexOf(c);

        internal virtual void SetColumnVisibleIndex(GridColumn c, int index)
        {
            visibleColumns.Remove(c);
            if (index >= 0) visibleColumns.Insert(Math.Min(index, visibleColumns.Count), c);
            if (!IsLockUpdate) LayoutChanged();
        }

        /// <summary>The shown columns, left to right.</summary>
        public virtual GridColumnReadOnlyCollection VisibleColumns => new GridColumnReadOnlyCollection(visibleColumns.Where(c => Columns.Contains(c)).ToList());

        /// <summary>The columns the grid shows as cells (visible ones, without the grouped ones unless asked).</summary>
        internal virtual IList<GridColumn> GetDisplayColumns() => VisibleColumns.ToList();

        /// <summary>Creates a shown column for each field of the bound rows.</summary>
        public virtual void PopulateColumns()
        {
            BeginUpdate();
            try
            {
                Columns.Clear();
                foreach (PropertyDescriptor p in GetItemProperties())
                {
                    if (!p.IsBrowsable) continue;
                    var c = CreateColumn();
                    c.FieldName = p.Name;
                    c.Name = "col" + p.Name;
                    c.Caption = p.DisplayName == p.Name ? "" : p.DisplayName;
                    Columns.Add(c);
                    c.Visible = true;
                }
            }
            finally { EndUpdate(); }
        }

        public void PopulateColumns(object dataSource) { GridControl?.SetDataSourceOnly(this, dataSource); PopulateColumns(); }

        internal PropertyDescriptorCollection GetItemProperties() { EnsureRows(); return props; }

        public virtual void BestFitColumns() => GridControl?.BestFit(this, null);
        /// <summary>
        /// The fitAllRows argument is ignored in this stub, so this fits just as BestFitColumns()
        /// does; in DevExpress, true measures all rows and false only the rows on screen.
        /// </summary>
        public void BestFitColumns(bool fitAllRows) => BestFitColumns();
        internal void BestFitColumn(GridColumn c) => GridControl?.BestFit(this, c);

        // ---- sorting and grouping ----

        internal DevExpress.Data.ColumnSortOrder GetSortOrder(GridColumn c) => IsInitializing ? c.sortOrderRaw : SortInfo[c]?.SortOrder ?? DevExpress.Data.ColumnSortOrder.None;

        internal void SetSortOrder(GridColumn c, DevExpress.Data.ColumnSortOrder order)
        {
            if (IsInitializing) return;
            int i = SortInfo.IndexOf(c);
            if (order == DevExpress.Data.ColumnSortOrder.None) { if (i >= 0 && i >= SortInfo.GroupCount) SortInfo.RemoveAt(i); return; }
            if (i >= 0) SortInfo.Insert(i, new GridColumnSortInfo(c, order));
            else SortInfo.Add(new GridColumnSortInfo(c, order));
        }

        internal int GetSortIndex(GridColumn c) => IsInitializing ? c.sortIndexRaw : SortInfo.IndexOf(c) - SortInfo.GroupCount is int k && SortInfo.Contains(c) && k >= 0 ? k : -1;

        internal void SetSortIndex(GridColumn c, int index)
        {
            if (IsInitializing) return;
            if (index < 0) { if (SortInfo.IndexOf(c) >= SortInfo.GroupCount) SortInfo.Remove(c); return; }
            var order = GetSortOrder(c) == DevExpress.Data.ColumnSortOrder.None ? DevExpress.Data.ColumnSortOrder.Ascending : GetSortOrder(c);
            SortInfo.Insert(SortInfo.GroupCount + index, new GridColumnSortInfo(c, order));
        }

        internal int GetGroupIndex(GridColumn c)
        {
            if (IsInitializing) return c.groupIndexRaw;
            int i = SortInfo.IndexOf(c);
            return i >= 0 && i < SortInfo.GroupCount ? i : -1;
        }

        internal void SetGroupIndex(GridColumn c, int index)
        {
            if (IsInitializing) return;
            int i = SortInfo.IndexOf(c);
            var order = i >= 0 ? SortInfo[i].SortOrder : DevExpress.Data.ColumnSortOrder.Ascending;
            var list = SortInfo.Cast<GridColumnSortInfo>().ToList();
            int groups = SortInfo.GroupCount;
            if (i >= 0) { list.RemoveAt(i); if (i < groups) groups--; }
            if (index >= 0) { list.Insert(Math.Min(index, groups), new GridColumnSortInfo(c, order)); groups++; }
            SortInfo.ClearAndAddRange(list.ToArray(), groups);
        }

        public int GroupCount => SortInfo.GroupCount;
        public GridColumnReadOnlyCollection GroupedColumns => new GridColumnReadOnlyCollection(SortInfo.Cast<GridColumnSortInfo>().Take(SortInfo.GroupCount).Select(s => s.Column).ToList());
        public GridColumnReadOnlyCollection SortedColumns => new GridColumnReadOnlyCollection(SortInfo.Cast<GridColumnSortInfo>().Skip(SortInfo.GroupCount).Select(s => s.Column).ToList());

        public void BeginSort() => sortLock++;
        public void EndSort() { if (--sortLock == 0) OnSortChanged(); }
        internal void OnSortChanged() { if (sortLock == 0 && !IsInitializing) OnDataChanged(false); }

        public void ClearSorting() { BeginSort(); try { var g = SortInfo.Cast<GridColumnSortInfo>().Take(SortInfo.GroupCount).ToArray(); SortInfo.ClearAndAddRange(g, g.Length); } finally { EndSort(); } }
        public void ClearGrouping() { BeginSort(); try { SortInfo.GroupCount = 0; } finally { EndSort(); } }
        /// <summary>
        /// This body is empty, so ColumnView itself expands nothing; in DevExpress, ExpandAllGroups
        /// on a grid view opens every group row.
        /// </summary>
        public virtual void ExpandAllGroups() { }

        // ---- filtering ----

        /// <summary>The filter in effect: each column's filter and the view's own, joined with And.</summary>
        public string ActiveFilterString
        {
            get
            {
                var parts = Columns.Where(c => !c.FilterInfo.IsEmpty).Select(c => "(" + c.FilterInfo.FilterString + ")").ToList();
                if (!string.IsNullOrWhiteSpace(viewFilter)) parts.Insert(0, "(" + viewFilter + ")");
                return parts.Count == 1 ? parts[0].Substring(1, parts[0].Length - 2) : string.Join(" And ", parts);
            }
            set
            {
                foreach (var c in Columns) c.FilterInfoSilent(ColumnFilterInfo.Empty);
                viewFilter = value ?? "";
                OnFilterChanged();
            }
        }


        public void ClearColumnsFilter() => ActiveFilterString = "";
        public void ResetColumnsFilter() => ActiveFilterString = "";


        internal void OnFilterChanged() { if (!IsInitializing) OnDataChanged(false); }

        Func<int, bool> BuildFilter()
        {
            var tests = new List<Func<int, bool>>();
            if (activeFilterEnabled)
            {
                var f = ActiveFilterString;
                if (!string.IsNullOrWhiteSpace(f))
                {
                    GridExpression ex = null;
                    try { ex = GridExpression.Parse(f); } catch (FormatException) { }
                    if (ex != null) tests.Add(i => { try { return ex.Fit(n => GetListSourceRowCellValue(i, n)); } catch (FormatException) { return true; } });
                }
            }
            if (tests.Count == 0) return null;
            return i => tests.All(t => t(i));
        }

        // ---- focus ----

        public virtual int FocusedRowHandle
        {
            get { return focusedRowHandle; }
            set
            {
                if (value == focusedRowHandle) return;
                if (focusedRowHandle == GridControl.NewItemRowHandle && PendingNewIndex >= 0 && !CommitNewRow()) return;
                if (focusedRowHandle >= 0 && rowModified && !UpdateCurrentRow()) return;
                SetFocusedRowHandleCore(value, focusedRowHandle, true);
            }
        }

        internal void SetFocusedRowHandleCore(int value, int prev, bool raise)
        {
            if (value != GridControl.NewItemRowHandle && value != GridControl.InvalidRowHandle && value != GridControl.AutoFilterRowHandle)
            {
                int n = DataRowCount;
                if (n == 0) value = GridControl.InvalidRowHandle;
                else if (value < 0) value = 0;
                else if (value >= n) value = n - 1;
            }
            if (value == focusedRowHandle && prev == focusedRowHandle) return;
            var prevObj = focusedRowObject;
            focusedRowHandle = value;
            rowModified = false;
            if (HasColumnErrors) ClearColumnErrors();
            focusedRowObject = GetRow(value);
            GridControl?.OnViewFocusChanged(this);
            SyncBindingPosition();
            if (raise) RaiseFocusEvents(prev, prevObj);
        }

        object focusedRowObject;

        /// <summary>FocusedRowChanged when the focused handle changed, FocusedRowObjectChanged when the
        /// focused row object did (a re-sorted row keeps its object, fresh rows under the same handle
        /// keep the handle).</summary>
        void RaiseFocusEvents(int prev, object prevObj)
        {
            if (prev != focusedRowHandle) RaiseFocusedRowChanged(new FocusedRowChangedEventArgs(prev, focusedRowHandle));
            if (!ReferenceEquals(prevObj, focusedRowObject)) RaiseFocusedRowObjectChanged(new FocusedRowObjectChangedEventArgs(focusedRowHandle, focusedRowObject));
        }

        /// <summary>After the rows were rebuilt: keeps the focus on the same row where it still shows,
        /// focuses the first row of fresh data, and keeps the focus within the rows.</summary>
        void FixFocus(bool sourceChanged)
        {
            if (focusedRowHandle == GridControl.NewItemRowHandle && PendingNewIndex >= 0) return;
            int prev = focusedRowHandle;
            int target = prev;
            if (!sourceChanged && focusedRowObject != null && List != null)
            {
                int li = List.IndexOf(focusedRowObject);
                int h = li >= 0 ? GetRowHandle(li) : GridControl.InvalidRowHandle;
                if (h >= 0) target = h;
            }
            if (sourceChanged || target == GridControl.InvalidRowHandle || target == GridControl.NewItemRowHandle) target = DataRowCount > 0 ? 0 : GridControl.InvalidRowHandle;
            else if (target >= DataRowCount) target = DataRowCount - 1 >= 0 ? DataRowCount - 1 : GridControl.InvalidRowHandle;
            var newObj = GetRow(target);
            var prevObj = focusedRowObject;
            // A row of another type under the focus: the view was given other data (a binding source
            // pointed at other rows), and the focus starts again from no row, as on first binding.
            if (prevObj != null && newObj != null && prevObj.GetType() != newObj.GetType()) prev = GridControl.InvalidRowHandle;
            focusedRowHandle = target;
            focusedRowObject = newObj;
            if (target != prev || !ReferenceEquals(newObj, prevObj))
            {
                GridControl?.OnViewFocusChanged(this);
                RaiseFocusEvents(prev, prevObj);
            }
        }

        void SyncBindingPosition()
        {
            if (DataSource is System.Windows.Forms.BindingSource bs && focusedRowHandle >= 0)
            {
                int i = GetDataSourceRowIndex(focusedRowHandle);
                if (i >= 0 && i < bs.Count && bs.Position != i) { try { bs.Position = i; } catch (Exception) { } }
            }
        }

        public virtual GridColumn FocusedColumn
        {
            get => focusedColumn ?? (VisibleColumns.Count > 0 ? VisibleColumns[0] : null);
            set
            {
                var prev = FocusedColumn;
                if (value == focusedColumn) return;
                focusedColumn = value;
                GridControl?.OnViewFocusChanged(this);
                if (prev != value) RaiseFocusedColumnChanged(new FocusedColumnChangedEventArgs(prev, value));
            }
        }

        internal void SetFocusedColumnFromDisplay(GridColumn c)
        {
            var prev = FocusedColumn;
            focusedColumn = c;
            if (prev != c) RaiseFocusedColumnChanged(new FocusedColumnChangedEventArgs(prev, c));
        }

        public void MoveFirst() => FocusedRowHandle = 0;
        public void MoveLast() => FocusedRowHandle = DataRowCount - 1;
        public void MoveNext() { if (FocusedRowHandle < DataRowCount - 1) FocusedRowHandle = FocusedRowHandle + 1; }
        public void MovePrev() { if (FocusedRowHandle > 0) FocusedRowHandle = FocusedRowHandle - 1; }
        public void MoveTo(int rowHandle) => FocusedRowHandle = rowHandle;
        public void MakeRowVisible(int rowHandle) => GridControl?.ScrollTo(this, rowHandle);
        /// <summary>
        /// The invalidate argument is ignored in this stub, which only scrolls; in DevExpress it
        /// says whether the view is redrawn.
        /// </summary>
        public void MakeRowVisible(int rowHandle, bool invalidate) => MakeRowVisible(rowHandle);

        // ---- selection ----

        readonly HashSet<object> selectedRows = new HashSet<object>(ReferenceComparer.Instance);
        internal bool IsMultiSelect => OptionsSelection.MultiSelect;

        /// <summary>The handles of the selected rows (the focused row when only one can be selected).</summary>
        public int[] GetSelectedRows()
        {
            if (!IsMultiSelect) return IsValidRowHandle(FocusedRowHandle) ? new[] { FocusedRowHandle } : new int[0];
            var result = new List<int>();
            for (int h = 0; h < DataRowCount; h++) if (selectedRows.Contains(RowKey(GetRow(h)))) result.Add(h);
            return result.ToArray();
        }

        public int SelectedRowsCount => GetSelectedRows().Length;
        public bool IsRowSelected(int rowHandle) => IsMultiSelect ? GetRow(rowHandle) is object r && selectedRows.Contains(RowKey(r)) : rowHandle == FocusedRowHandle && IsValidRowHandle(rowHandle);

        public void SelectRow(int rowHandle)
        {
            if (!IsMultiSelect) { if (IsValidRowHandle(rowHandle)) FocusedRowHandle = rowHandle; return; }
            var r = GetRow(rowHandle);
            if (r != null && selectedRows.Add(RowKey(r))) OnSelectionChanged(rowHandle, true);
        }

        public void UnselectRow(int rowHandle)
        {
            var r = GetRow(rowHandle);
            if (r != null && selectedRows.Remove(RowKey(r))) OnSelectionChanged(rowHandle, false);
        }

        public void SelectRange(int startRowHandle, int endRowHandle)
        {
            BeginSelection();
            try { for (int h = Math.Min(startRowHandle, endRowHandle); h <= Math.Max(startRowHandle, endRowHandle); h++) SelectRow(h); }
            finally { EndSelection(); }
        }

        public void SelectAll() { if (IsMultiSelect) SelectRange(0, DataRowCount - 1); }

        public void ClearSelection()
        {
            if (selectedRows.Count == 0 && selectedCells.Count == 0) return;
            selectedRows.Clear();
            selectedCells.Clear();
            OnSelectionChanged(GridControl.InvalidRowHandle, false);
        }

        int selectionLock;
        bool selectionChangedPending;
        public void BeginSelection() => selectionLock++;
        public void EndSelection() { if (--selectionLock == 0 && selectionChangedPending) { selectionChangedPending = false; OnSelectionChanged(GridControl.InvalidRowHandle, true); } }

        void OnSelectionChanged(int rowHandle, bool added)
        {
            if (selectionLock > 0) { selectionChangedPending = true; return; }
            GridControl?.OnViewSelectionChanged(this);
            RaiseSelectionChanged(rowHandle, added);
        }

        /// <summary>Takes the selection the user made in the grid control.</summary>
        internal void SetSelectionFromDisplay(IEnumerable<int> handles)
        {
            var now = new HashSet<object>(handles.Select(GetRow).Where(r => r != null).Select(RowKey), ReferenceComparer.Instance);
            if (now.SetEquals(selectedRows)) return;
            selectedRows.Clear();
            foreach (var r in now) selectedRows.Add(r);
            RaiseSelectionChanged(GridControl.InvalidRowHandle, true);
        }

        // ---- summaries ----

        internal void OnSummaryChanged() => Invalidate();

        /// <summary>Computes a summary over the view's rows (or over the given row handles).</summary>
        internal object CalcSummary(GridSummaryItem item, IList<int> handles)
        {
            if (item.SummaryType == DevExpress.Data.SummaryItemType.None) return null;
            if (handles == null) handles = Enumerable.Range(0, DataRowCount).ToList();
            if (item.SummaryType == DevExpress.Data.SummaryItemType.Custom) return CalcCustomSummary(item, handles);
            var field = item.FieldName;
            var values = handles.Select(h => GetRowCellValue(h, field)).Where(v => !GridExpression.IsNull(v)).ToList();
            switch (item.SummaryType)
            {
                case DevExpress.Data.SummaryItemType.Count: return string.IsNullOrEmpty(field) ? handles.Count : values.Count;
                case DevExpress.Data.SummaryItemType.Sum: return values.Sum(v => GridExpression.ToDecimal(v));
                case DevExpress.Data.SummaryItemType.Average: return values.Count == 0 ? (object)null : values.Average(v => GridExpression.ToDecimal(v));
                case DevExpress.Data.SummaryItemType.Min: return values.Count == 0 ? null : values.Aggregate((a, b) => GridExpression.Compare(a, b) <= 0 ? a : b);
                case DevExpress.Data.SummaryItemType.Max: return values.Count == 0 ? null : values.Aggregate((a, b) => GridExpression.Compare(a, b) >= 0 ? a : b);
            }
            return null;
        }

        /// <summary>
        /// In ColumnView itself a Custom summary gives null; DevExpress computes a Custom summary
        /// through its CustomSummaryCalculate event handler.
        /// </summary>
        internal virtual object CalcCustomSummary(GridSummaryItem item, IList<int> handles) => null;

        /// <summary>All footer summaries of the view's columns.</summary>
        internal IEnumerable<GridSummaryItem> FooterSummaries() => Columns.SelectMany(c => c.Summary).Where(s => s.SummaryType != DevExpress.Data.SummaryItemType.None);

        // ---- editing state ----

        public virtual void PostEditor() => GridControl?.PostEditor(this);
        public virtual void CloseEditor() { PostEditor(); GridControl?.CloseEditor(this); }
        public virtual void HideEditor() => GridControl?.CloseEditor(this);
        public virtual void ShowEditor() => GridControl?.ShowEditor(this);
        public bool IsEditing => GridControl != null && GridControl.IsEditing(this);

        /// <summary>The editor open over the focused cell (an editor of the column's ColumnEdit kind), or null.</summary>
        public DevExpress.XtraEditors.BaseEdit ActiveEditor => GridControl?.GetActiveEditor(this);
        /// <summary>
        /// This stub posts the editor's value and then always returns true, even if that value is
        /// rejected; DevExpress returns false when the active editor's value fails validation.
        /// </summary>
        public bool ValidateEditor() { PostEditor(); return true; }

        /// <summary>The value in the open in-place editor, or the focused cell's value.</summary>
        public object EditingValue
        {
            get => GridControl != null && GridControl.IsEditing(this) ? GridControl.GetEditingValue(this) : GetFocusedValue();
            set { if (GridControl != null && GridControl.IsEditing(this)) GridControl.SetEditingValue(this, value); else SetFocusedValue(value); }
        }
    }

    /// <summary>A read-only list of columns (visible, grouped or sorted ones).</summary>
    public partial class GridColumnReadOnlyCollection : System.Collections.ObjectModel.ReadOnlyCollection<GridColumn>
    {
        public GridColumnReadOnlyCollection(IList<GridColumn> list) : base(list) { }
        public GridColumn this[string fieldName] => this.FirstOrDefault(c => c.FieldName == fieldName) ?? this.FirstOrDefault(c => c.Name == fieldName);
        public GridColumn ColumnByFieldName(string fieldName) => this.FirstOrDefault(c => c.FieldName == fieldName);
    }

    /// <summary>The view's column filters, set through Add(column, filter).</summary>
    public partial class ViewFilter : IEnumerable<ViewColumnFilterInfo>
    {
        readonly ColumnView view;
        internal ViewFilter(ColumnView view) { this.view = view; }
        public int Count => view.Columns.Count(c => !c.FilterInfo.IsEmpty);
        public bool IsEmpty => string.IsNullOrWhiteSpace(view.ActiveFilterString);
        public string Expression => view.ActiveFilterString;
        public void Add(GridColumn column, ColumnFilterInfo filter) { if (column != null) column.FilterInfo = filter; }
        public void Add(ViewColumnFilterInfo info) => Add(info.Column, info.Filter);
        public void Remove(GridColumn column) { if (column != null) column.FilterInfo = ColumnFilterInfo.Empty; }
        public void Clear() => view.ActiveFilterString = "";
        public IEnumerator<ViewColumnFilterInfo> GetEnumerator() => view.Columns.Where(c => !c.FilterInfo.IsEmpty).Select(c => new ViewColumnFilterInfo(c, c.FilterInfo)).GetEnumerator();
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public partial class ViewColumnFilterInfo
    {
        public ViewColumnFilterInfo(GridColumn column, ColumnFilterInfo filter) { Column = column; Filter = filter; }
        public GridColumn Column { get; }
        public ColumnFilterInfo Filter { get; }
    }
}
