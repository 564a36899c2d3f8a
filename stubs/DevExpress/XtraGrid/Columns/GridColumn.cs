// Stand-in for DevExpress.XtraGrid.Columns (DevExpress WinForms suite): a grid column binds a field
// of the view's rows (or an unbound value), and carries caption, visibility, order, width, format,
// editor, sorting, grouping, filter and summaries.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Columns
{
    public enum FixedStyle { None, Left, Right }
    public enum ColumnFilterType { None, Value, Custom, AutoFilter }
    public enum ColumnSortMode { Default, Value, DisplayText, Custom }

    public partial class GridColumn : Component
    {
        string fieldName = "";
        string caption;
        internal int visibleRaw = -1;
        internal int addOrder;

        public GridColumn() { SummaryItem = new GridColumnSummaryItem(); Summary = new GridColumnSummaryItemCollection(this); }

        /// <summary>The view that owns the column (set when it is added to the view's Columns).</summary>
        public ColumnView View { get; internal set; }
        public string Name { get; set; } = "";
        public string FieldName { get => fieldName; set { fieldName = value ?? ""; View?.OnColumnChanged(this, true); } }
        public string Caption { get => caption ?? ""; set { caption = value; View?.OnColumnChanged(this, false); } }
        /// <summary>The header text: the caption, or the field name split into words when there is none.</summary>
        public string GetCaption() => !string.IsNullOrEmpty(caption) ? caption : SplitWords(FieldName);
        public string ToolTip { get; set; }
        public string CustomizationCaption { get; set; }
        public object Tag { get; set; }

        public bool Visible
        {
            get => VisibleIndex >= 0;
            set
            {
                if (value == Visible) return;
                VisibleIndex = value ? int.MaxValue / 2 : -1;
            }
        }

        public int VisibleIndex
        {
            get => View != null && !View.IsInitializing ? View.GetColumnVisibleIndex(this) : (visibleRaw >= int.MaxValue / 4 ? 0 : visibleRaw);
            set
            {
                visibleRaw = value;
                if (View != null && !View.IsInitializing) View.SetColumnVisibleIndex(this, value);
            }
        }

        int width = 75;
        public int Width { get => width; set { width = value; View?.OnColumnChanged(this, false); } }
        public int MinWidth { get; set; } = 20;
        public FixedStyle Fixed { get; set; }

        public FormatInfo DisplayFormat { get; } = new FormatInfo();

        RepositoryItem columnEdit;
        public RepositoryItem ColumnEdit { get => columnEdit; set { columnEdit = value; View?.OnColumnChanged(this, false); } }

        public DevExpress.Data.UnboundColumnType UnboundType { get; set; }
        string unboundExpression = "";
        public string UnboundExpression { get => unboundExpression; set { unboundExpression = value ?? ""; View?.OnColumnChanged(this, true); } }
        public bool IsUnbound => UnboundType != DevExpress.Data.UnboundColumnType.Bound;


        internal DevExpress.Data.ColumnSortOrder sortOrderRaw;
        internal int sortIndexRaw = -1;
        public DevExpress.Data.ColumnSortOrder SortOrder
        {
            get => View != null ? View.GetSortOrder(this) : sortOrderRaw;
            set { sortOrderRaw = value; View?.SetSortOrder(this, value); }
        }
        public int SortIndex
        {
            get => View != null ? View.GetSortIndex(this) : sortIndexRaw;
            set { sortIndexRaw = value; View?.SetSortIndex(this, value); }
        }
        public ColumnSortMode SortMode { get; set; }
        public string FieldNameSortGroup { get; set; } = "";
        public DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum ShowButtonMode { get; set; }

        internal int groupIndexRaw = -1;
        public int GroupIndex
        {
            get => View != null ? View.GetGroupIndex(this) : groupIndexRaw;
            set { groupIndexRaw = value; View?.SetGroupIndex(this, value); }
        }
        public DevExpress.XtraGrid.ColumnGroupInterval GroupInterval { get; set; }

        ColumnFilterInfo filterInfo = ColumnFilterInfo.Empty;
        public ColumnFilterInfo FilterInfo
        {
            get => filterInfo;
            set { filterInfo = value ?? ColumnFilterInfo.Empty; View?.OnFilterChanged(); }
        }
        internal void FilterInfoSilent(ColumnFilterInfo value) => filterInfo = value ?? ColumnFilterInfo.Empty;
        public ColumnFilterMode FilterMode { get; set; }

        /// <summary>The footer summary of the column (the first of <see cref="Summary"/>).</summary>
        public GridColumnSummaryItem SummaryItem { get; }
        public GridColumnSummaryItemCollection Summary { get; }
        public string SummaryText => SummaryItem.SummaryType == DevExpress.Data.SummaryItemType.None ? "" : SummaryItem.GetDisplayText(SummaryItem.SummaryValue, false);

        public AppearanceObjectEx AppearanceCell { get; } = new AppearanceObjectEx();
        public AppearanceObjectEx AppearanceHeader { get; } = new AppearanceObjectEx();
        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
        public OptionsColumnFilter OptionsFilter { get; } = new OptionsColumnFilter();
        public DevExpress.XtraGrid.Views.Grid.ColumnImageOptions ImageOptions { get; } = new DevExpress.XtraGrid.Views.Grid.ColumnImageOptions();
        public System.Drawing.Image Image { get; set; }

        public void BestFit() => View?.BestFitColumn(this);
        public override string ToString() => GetCaption();

        internal static string SplitWords(string s)
        {
            if (string.IsNullOrEmpty(s)) return "";
            var sb = new System.Text.StringBuilder();
            for (int i = 0; i < s.Length; i++)
            {
                if (i > 0 && char.IsUpper(s[i]) && !char.IsUpper(s[i - 1])) sb.Append(' ');
                sb.Append(s[i]);
            }
            return sb.ToString();
        }
    }

    public enum ColumnFilterMode { Value, DisplayText }

    /// <summary>The appearance of a column's cells or header.</summary>
    public partial class AppearanceObjectEx : AppearanceObject { }

    public partial class OptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
        public bool ReadOnly { get; set; }
        public bool AllowFocus { get; set; } = true;
        public DefaultBoolean AllowSort { get; set; } = DefaultBoolean.Default;
        public bool AllowGroup { get; set; } = true;
        public bool AllowMove { get; set; } = true;
        public bool AllowSize { get; set; } = true;
        public bool ShowCaption { get; set; } = true;
        public bool ShowInCustomizationForm { get; set; } = true;
        public bool TabStop { get; set; } = true;
        public DefaultBoolean AllowCellMerge { get; set; }
    }

    public partial class OptionsColumnFilter
    {
        public bool AllowFilter { get; set; } = true;
        public DevExpress.XtraGrid.Columns.AutoFilterCondition AutoFilterCondition { get; set; }
        public DevExpress.XtraGrid.Columns.FilterPopupMode FilterPopupMode { get; set; }
    }

    public enum AutoFilterCondition { Default, Like, Equals, Contains, BeginsWith, EndsWith, DoesNotContain, DoesNotEqual, Greater, GreaterOrEqual, Less, LessOrEqual }
    public enum FilterPopupMode { Default, List, CheckedList, DateSmart, Date, DateAlt, Excel }

    /// <summary>A column's filter: a criteria string over the view's fields.</summary>
    public partial class ColumnFilterInfo
    {
        public static readonly ColumnFilterInfo Empty = new ColumnFilterInfo();
        public ColumnFilterInfo() { }
        public ColumnFilterInfo(string filterString) : this(ColumnFilterType.Custom, filterString) { }
        public ColumnFilterInfo(ColumnFilterType type, string filterString) { Type = type; FilterString = filterString ?? ""; }
        public ColumnFilterInfo(ColumnFilterType type, object value, string filterString) : this(type, filterString) { Value = value; }
        public ColumnFilterType Type { get; }
        public object Value { get; }
        public string FilterString { get; } = "";
        public bool IsEmpty => string.IsNullOrWhiteSpace(FilterString);
        public override string ToString() => FilterString;
    }

    /// <summary>The columns of a view, reached by position, field name or column name.</summary>
    public partial class GridColumnCollection : CollectionBase, IEnumerable<GridColumn>
    {
        readonly ColumnView view;
        int addCounter;
        public GridColumnCollection(ColumnView view) { this.view = view; }
        public ColumnView View => view;

        public GridColumn this[int index] => (GridColumn)List[index];

        /// <summary>A column by field name, then by column name; null when none.</summary>
        public GridColumn this[string fieldName] => ColumnByFieldName(fieldName) ?? ColumnByName(fieldName);

        public GridColumn ColumnByFieldName(string fieldName)
        {
            foreach (GridColumn c in List) if (string.Equals(c.FieldName, fieldName, StringComparison.Ordinal)) return c;
            foreach (GridColumn c in List) if (string.Equals(c.FieldName, fieldName, StringComparison.OrdinalIgnoreCase)) return c;
            return null;
        }

        public GridColumn ColumnByName(string name)
        {
            foreach (GridColumn c in List) if (c.Name == name) return c;
            return null;
        }

        public virtual GridColumn Add() => Add(view.CreateColumn());
        public GridColumn Add(GridColumn column) { List.Add(column); return column; }
        public GridColumn AddField(string fieldName) { var c = view.CreateColumn(); c.FieldName = fieldName; c.Name = "col" + fieldName; return Add(c); }
        public GridColumn AddVisible(string fieldName) { var c = AddField(fieldName); c.Visible = true; return c; }
        public GridColumn AddVisible(string fieldName, string caption) { var c = AddVisible(fieldName); c.Caption = caption; return c; }
        public void AddRange(GridColumn[] columns) { view.BeginUpdate(); try { foreach (var c in columns) Add(c); } finally { view.EndUpdate(); } }
        public void Insert(int index, GridColumn column) => List.Insert(index, column);
        public void Remove(GridColumn column) { if (column != null && List.Contains(column)) List.Remove(column); }
        public bool Contains(GridColumn column) => List.Contains(column);
        public int IndexOf(GridColumn column) => List.IndexOf(column);
        public void RemoveAll() => Clear();
        public void Clear(bool keep) => Clear();

        protected override void OnInsertComplete(int index, object value)
        {
            var c = (GridColumn)value;
            c.View = view;
            c.addOrder = ++addCounter;
            view.OnColumnAdded(c);
        }

        protected override void OnRemoveComplete(int index, object value) { var c = (GridColumn)value; view.OnColumnRemoved(c); c.View = null; }
        protected override void OnClearComplete() => view.OnColumnsCleared();
        protected override void OnClear() { foreach (GridColumn c in List) c.View = null; }

        public new IEnumerator<GridColumn> GetEnumerator() { foreach (GridColumn c in List) yield return c; }
    }

    /// <summary>How a view is sorted: columns with a sort order, in sort priority.</summary>
    public partial class GridColumnSortInfo
    {
        public GridColumnSortInfo(GridColumn column, DevExpress.Data.ColumnSortOrder sortOrder) { Column = column; SortOrder = sortOrder; }
        public GridColumn Column { get; }
        public DevExpress.Data.ColumnSortOrder SortOrder { get; }
    }

    public partial class GridColumnSortInfoCollection : CollectionBase, IEnumerable<GridColumnSortInfo>
    {
        readonly ColumnView view;
        internal bool owned;
        int groupCount;
        /// <summary>A free-standing list of sort settings (the view's own one is <see cref="ColumnView.SortInfo"/>).</summary>
        public GridColumnSortInfoCollection(ColumnView view) { this.view = view; }
        public GridColumnSortInfo this[int index] => (GridColumnSortInfo)List[index];
        public GridColumnSortInfo this[GridColumn column] { get { foreach (GridColumnSortInfo i in List) if (i.Column == column) return i; return null; } }
        /// <summary>How many of the first entries group the view.</summary>
        public int GroupCount { get => groupCount; set { groupCount = Math.Max(0, Math.Min(value, Count)); Changed(); } }

        public void Add(GridColumnSortInfo info) { Remove(info.Column); List.Add(info); }
        public GridColumnSortInfo Add(GridColumn column, DevExpress.Data.ColumnSortOrder order) { var i = new GridColumnSortInfo(column, order); Add(i); return i; }
        public void AddRange(GridColumnSortInfo[] infos) { foreach (var i in infos) Add(i); }
        public void ClearAndAddRange(GridColumnSortInfo[] infos) => ClearAndAddRange(infos, 0);
        public void ClearAndAddRange(GridColumnSortInfo[] infos, int groupCount)
        {
            InnerList.Clear();
            foreach (var i in infos) { RemoveQuiet(i.Column); InnerList.Add(i); }
            this.groupCount = Math.Min(groupCount, Count);
            Changed();
        }
        public void Insert(int index, GridColumnSortInfo info) { RemoveQuiet(info.Column); InnerList.Insert(Math.Min(index, Count), info); Changed(); }
        public void Remove(GridColumn column) { int i = IndexOf(column); if (i >= 0) RemoveAt(i); }
        public int IndexOf(GridColumn column) { for (int i = 0; i < Count; i++) if (this[i].Column == column) return i; return -1; }
        public bool Contains(GridColumn column) => IndexOf(column) >= 0;

        void RemoveQuiet(GridColumn column) { int i = IndexOf(column); if (i >= 0) { InnerList.RemoveAt(i); if (i < groupCount) groupCount--; } }
        void Changed() { if (owned) view?.OnSortChanged(); }
        protected override void OnRemoveComplete(int index, object value) { if (index < groupCount) groupCount--; Changed(); }
        protected override void OnInsertComplete(int index, object value) => Changed();
        protected override void OnClearComplete() { groupCount = 0; Changed(); }

        public new IEnumerator<GridColumnSortInfo> GetEnumerator() { foreach (GridColumnSortInfo i in List) yield return i; }
    }
}
