// Stand-in for the summary and format-condition types of DevExpress.XtraGrid (DevExpress WinForms
// suite): footer and group summaries computed over the view's rows, and style conditions.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid
{
    public enum ColumnGroupInterval { Default, Value, Date, DateMonth, DateYear, DateRange, Alphabetical, DisplayText }
    public enum FormatConditionEnum { None, Equal, NotEqual, Between, NotBetween, Less, Greater, GreaterOrEqual, LessOrEqual, Expression }

    /// <summary>A summary (sum, count, average, min, max or custom) of one field over a set of rows.</summary>
    public partial class GridSummaryItem
    {
        SummaryItemType summaryType = SummaryItemType.None;
        string fieldName;

        public GridSummaryItem() { }
        public GridSummaryItem(SummaryItemType summaryType, string fieldName, string displayFormat)
        { this.summaryType = summaryType; this.fieldName = fieldName; DisplayFormat = displayFormat; }

        internal ColumnView View { get; set; }
        internal GridColumn OwnerColumn { get; set; }

        public SummaryItemType SummaryType { get => summaryType; set { summaryType = value; View?.OnSummaryChanged(); } }
        /// <summary>The summed field; the owner column's field when left empty.</summary>
        public string FieldName { get => string.IsNullOrEmpty(fieldName) && OwnerColumn != null ? OwnerColumn.FieldName : fieldName ?? ""; set { fieldName = value; View?.OnSummaryChanged(); } }
        public string DisplayFormat { get; set; }
        public object Tag { get; set; }
        public SummaryMode Mode { get; set; }
        public bool IsEmpty => SummaryType == SummaryItemType.None;

        /// <summary>The value over the view's current (filtered) rows, computed when read.</summary>
        public object SummaryValue
        {
            get
            {
                // Computed afresh through CalcSummary on every read, and null when neither the
                // item nor its owner column has a view; DevExpress instead returns the value the
                // view stored at its last summary calculation.
                var v = View ?? OwnerColumn?.View;
                return v == null ? null : v.CalcSummary(this, null);
            }
        }

        public string GetDefaultDisplayFormat()
        {
            switch (SummaryType)
            {
                case SummaryItemType.Count: return "{0}";
                case SummaryItemType.Sum: return "SUM={0:0.##}";
                case SummaryItemType.Average: return "AVG={0:0.##}";
                case SummaryItemType.Min: return "MIN={0}";
                case SummaryItemType.Max: return "MAX={0}";
                default: return "{0}";
            }
        }

        public string GetDisplayText(object value, bool isExporting)
        {
            if (SummaryType == SummaryItemType.None) return "";
            var fmt = string.IsNullOrEmpty(DisplayFormat) ? GetDefaultDisplayFormat() : DisplayFormat;
            try { return string.Format(CultureInfo.CurrentCulture, fmt.Contains("{") ? fmt : "{0:" + fmt + "}", value); }
            catch (FormatException) { return Convert.ToString(value, CultureInfo.CurrentCulture); }
        }

        public void Assign(GridSummaryItem source)
        {
            if (source == null) return;
            summaryType = source.summaryType; fieldName = source.fieldName; DisplayFormat = source.DisplayFormat; Tag = source.Tag;
        }
    }

    public enum SummaryMode { AllRows, Selection, Mixed }

    public partial class GridColumnSummaryItem : GridSummaryItem
    {
        public GridColumnSummaryItem() { }
        public GridColumnSummaryItem(SummaryItemType summaryType) : base(summaryType, null, null) { }
        public GridColumnSummaryItem(SummaryItemType summaryType, string fieldName, string displayFormat) : base(summaryType, fieldName, displayFormat) { }
        public GridColumnSummaryItem(SummaryItemType summaryType, string fieldName, string displayFormat, object tag) : base(summaryType, fieldName, displayFormat) { Tag = tag; }
        public string SummaryText => GetDisplayText(SummaryValue, false);
    }

    /// <summary>A summary of each group of rows; <see cref="ShowInGroupColumnFooter"/> puts it under a column.</summary>
    public partial class GridGroupSummaryItem : GridSummaryItem
    {
        public GridGroupSummaryItem() { }
        public GridGroupSummaryItem(SummaryItemType summaryType, string fieldName, GridColumn showInGroupColumnFooter)
            : base(summaryType, fieldName, null) { ShowInGroupColumnFooter = showInGroupColumnFooter; }
        public GridGroupSummaryItem(SummaryItemType summaryType, string fieldName, GridColumn showInGroupColumnFooter, string displayFormat)
            : base(summaryType, fieldName, displayFormat) { ShowInGroupColumnFooter = showInGroupColumnFooter; }
        public GridGroupSummaryItem(SummaryItemType summaryType, string fieldName, GridColumn showInGroupColumnFooter, string displayFormat, object tag)
            : this(summaryType, fieldName, showInGroupColumnFooter, displayFormat) { Tag = tag; }
        public GridColumn ShowInGroupColumnFooter { get; set; }
    }

    public partial class GridSummaryItemCollection : CollectionBase, IEnumerable<GridSummaryItem>
    {
        internal ColumnView View { get; set; }
        public GridSummaryItemCollection() { }
        public GridSummaryItemCollection(ColumnView view) { View = view; }
        public GridSummaryItem this[int index] => (GridSummaryItem)List[index];
        public int Add(GridSummaryItem item) => List.Add(item);
        public void AddRange(GridSummaryItem[] items) { foreach (var i in items) Add(i); }
        public void Remove(GridSummaryItem item) => List.Remove(item);
        public bool Contains(GridSummaryItem item) => List.Contains(item);
        public int IndexOf(GridSummaryItem item) => List.IndexOf(item);
        protected override void OnInsertComplete(int index, object value) { ((GridSummaryItem)value).View = View; View?.OnSummaryChanged(); }
        protected override void OnRemoveComplete(int index, object value) => View?.OnSummaryChanged();
        public new IEnumerator<GridSummaryItem> GetEnumerator() { foreach (GridSummaryItem i in List) yield return i; }
    }

    /// <summary>The group summaries of a grid view.</summary>
    public partial class GridGroupSummaryItemCollection : GridSummaryItemCollection
    {
        public GridGroupSummaryItemCollection(ColumnView view) : base(view) { }
        public new GridGroupSummaryItem this[int index] => (GridGroupSummaryItem)List[index];
        public GridGroupSummaryItem Add(SummaryItemType type, string fieldName, GridColumn showInColumn)
        { var i = new GridGroupSummaryItem(type, fieldName, showInColumn); Add(i); return i; }
        public GridGroupSummaryItem Add(SummaryItemType type, string fieldName, GridColumn showInColumn, string displayFormat)
        { var i = new GridGroupSummaryItem(type, fieldName, showInColumn, displayFormat); Add(i); return i; }
        public void AddRange(GridGroupSummaryItem[] items) { foreach (var i in items) Add(i); }
    }

    /// <summary>The summaries shown in one column's footer; the first is the column's SummaryItem.</summary>
    public partial class GridColumnSummaryItemCollection : CollectionBase, IEnumerable<GridColumnSummaryItem>
    {
        readonly GridColumn column;
        public GridColumnSummaryItemCollection(GridColumn column)
        {
            this.column = column;
            column.SummaryItem.OwnerColumn = column;
            InnerList.Add(column.SummaryItem);
        }
        public GridColumnSummaryItem this[int index] => (GridColumnSummaryItem)List[index];
        public GridColumnSummaryItem Add(SummaryItemType type) => Add(type, null, null);
        public GridColumnSummaryItem Add(SummaryItemType type, string fieldName, string displayFormat)
        {
            if (Count == 1 && this[0].SummaryType == SummaryItemType.None)
            { this[0].SummaryType = type; this[0].FieldName = fieldName; this[0].DisplayFormat = displayFormat; return this[0]; }
            var i = new GridColumnSummaryItem(type, fieldName, displayFormat); Add(i); return i;
        }
        public void Add(GridColumnSummaryItem item) { item.OwnerColumn = column; List.Add(item); }
        public void AddRange(GridSummaryItem[] items)
        {
            foreach (var i in items.OfType<GridColumnSummaryItem>())
            {
                if (Count == 1 && this[0].SummaryType == SummaryItemType.None && this[0] != i) { this[0].Assign(i); i.OwnerColumn = column; }
                else Add(i);
            }
        }
        public void Remove(GridColumnSummaryItem item) => List.Remove(item);
        public new IEnumerator<GridColumnSummaryItem> GetEnumerator() { foreach (GridColumnSummaryItem i in List) yield return i; }
    }

    /// <summary>A style applied to the cells (or rows) whose value meets a condition.</summary>
    public partial class StyleFormatCondition
    {
        public StyleFormatCondition() { }
        public StyleFormatCondition(FormatConditionEnum condition, GridColumn column, object tag, object value1)
        { Condition = condition; Column = column; Tag = tag; Value1 = value1; }
        public StyleFormatCondition(FormatConditionEnum condition, GridColumn column, object tag, object value1, object value2, bool applyToRow)
        { Condition = condition; Column = column; Tag = tag; Value1 = value1; Value2 = value2; ApplyToRow = applyToRow; }
        public FormatConditionEnum Condition { get; set; }
        public GridColumn Column { get; set; }
        public string Expression { get; set; } = "";
        public object Value1 { get; set; }
        public object Value2 { get; set; }
        public object Tag { get; set; }
        public bool ApplyToRow { get; set; }
        public bool Enabled { get; set; } = true;
        public string Name { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();

        /// <summary>Whether the row meets the condition (the column's value compared, or the expression).</summary>
        internal bool Check(ColumnView view, int rowHandle)
        {
            if (!Enabled) return false;
            if (Condition == FormatConditionEnum.Expression)
                return !string.IsNullOrWhiteSpace(Expression) && GridExpression.Parse(Expression).Fit(f => view.GetRowCellValue(rowHandle, f));
            if (Column == null) return false;
            var v = view.GetRowCellValue(rowHandle, Column);
            int c1 = GridExpression.Compare(v, Value1);
            switch (Condition)
            {
                case FormatConditionEnum.Equal: return c1 == 0;
                case FormatConditionEnum.NotEqual: return c1 != 0;
                case FormatConditionEnum.Less: return c1 < 0;
                case FormatConditionEnum.Greater: return c1 > 0;
                case FormatConditionEnum.LessOrEqual: return c1 <= 0;
                case FormatConditionEnum.GreaterOrEqual: return c1 >= 0;
                case FormatConditionEnum.Between: return c1 >= 0 && GridExpression.Compare(v, Value2) <= 0;
                case FormatConditionEnum.NotBetween: return c1 < 0 || GridExpression.Compare(v, Value2) > 0;
            }
            return false;
        }
    }

    public partial class StyleFormatConditionCollection : CollectionBase, IEnumerable<StyleFormatCondition>
    {
        internal ColumnView View { get; set; }
        public StyleFormatCondition this[int index] => (StyleFormatCondition)List[index];
        public int Add(StyleFormatCondition condition) => List.Add(condition);
        public void AddRange(StyleFormatCondition[] conditions) { foreach (var c in conditions) Add(c); }
        protected override void OnInsertComplete(int index, object value) => View?.Invalidate();
        public new IEnumerator<StyleFormatCondition> GetEnumerator() { foreach (StyleFormatCondition c in List) yield return c; }
    }
}
