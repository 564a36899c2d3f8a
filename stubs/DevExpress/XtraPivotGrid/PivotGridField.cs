// Stand-in for the fields of DevExpress.XtraPivotGrid (DevExpress WinForms suite): a pivot field names
// a field of the data rows and the area it sits in (rows, columns, data or filter), how its values
// are grouped, sorted, summed and formatted.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using DevExpress.Utils;

namespace DevExpress.Data.PivotGrid
{
    public enum PivotSummaryType { Count, Sum, Min, Max, Average, StdDev, StdDevp, Var, Varp, Custom }
}

namespace DevExpress.XtraPivotGrid
{
    using DevExpress.Data.PivotGrid;

    public enum PivotArea { RowArea, ColumnArea, FilterArea, DataArea }
    public enum PivotSortOrder { Ascending, Descending }
    public enum PivotSortMode { Default, Value, DisplayText, Custom, Key, ID, None }
    public enum PivotGroupInterval { Default, Date, DateDay, DateDayOfWeek, DateDayOfYear, DateWeekOfMonth, DateWeekOfYear, DateMonth, DateQuarter, DateYear, YearAge, MonthAge, WeekAge, DayAge, Alphabetical, Numeric, Hour, Custom }
    public enum PivotTotalsVisibility { AutomaticTotals, CustomTotals, None }
    public enum PivotGridValueType { Value, Total, GrandTotal, CustomTotal }

    [Flags]
    public enum PivotGridAllowedAreas { None = 0, RowArea = 1, ColumnArea = 2, FilterArea = 4, DataArea = 8, All = 15 }

    public partial class PivotGridField : Component
    {
        PivotArea area;
        int areaIndex = -1;
        bool visible = true;

        public PivotGridField() { }
        public PivotGridField(string fieldName, PivotArea area) { FieldName = fieldName; this.area = area; }

        public PivotGridControl PivotGrid { get; internal set; }
        public string Name { get; set; } = "";
        public string FieldName { get; set; } = "";
        /// <summary>
        /// Setting Caption does not rebuild the table, so column headers keep the old text until a
        /// refresh, unlike DevExpress, where the header text changes at once.
        /// </summary>
        public string Caption { get; set; } = "";
        public string HeaderDisplayText => string.IsNullOrEmpty(Caption) ? DevExpress.XtraGrid.Columns.GridColumn.SplitWords(FieldName) : Caption;
        public PivotArea Area { get => area; set { area = value; PivotGrid?.OnFieldsChanged(); } }
        /// <summary>The field's position within its area (the order of row, column and data fields).</summary>
        public int AreaIndex { get => areaIndex; set { areaIndex = value; PivotGrid?.OnFieldsChanged(); } }
        public bool Visible { get => visible; set { visible = value; PivotGrid?.OnFieldsChanged(); } }
        public int Index => PivotGrid?.Fields.IndexOf(this) ?? -1;
        /// <summary>
        /// Width is read only when the table is rebuilt, since setting it calls no refresh, unlike
        /// DevExpress, where a new width shows at once.
        /// </summary>
        public int Width { get; set; } = 100;
        public int MinWidth { get; set; } = 20;
        public object Tag { get; set; }
        public PivotSummaryType SummaryType { get; set; } = PivotSummaryType.Sum;
        /// <summary>
        /// Setting SortOrder, SortMode or GroupInterval does not call OnFieldsChanged, so the shown
        /// table keeps its old order until RefreshData runs, unlike DevExpress, which reorders at
        /// once.
        /// </summary>
        public PivotSortOrder SortOrder { get; set; }
        public PivotSortMode SortMode { get; set; }
        public PivotGroupInterval GroupInterval { get; set; }
        public PivotGridAllowedAreas AllowedAreas { get; set; } = PivotGridAllowedAreas.All;
        public PivotTotalsVisibility TotalsVisibility { get; set; }
        public DevExpress.Data.UnboundColumnType UnboundType { get; set; }
        public string UnboundFieldName { get; set; } = "";
        public string UnboundExpression { get; set; } = "";
        public bool IsUnbound => UnboundType != DevExpress.Data.UnboundColumnType.Bound || !string.IsNullOrEmpty(UnboundExpression);
        public FormatInfo CellFormat { get; } = new FormatInfo();
        public FormatInfo TotalCellFormat { get; } = new FormatInfo();
        public FormatInfo GrandTotalCellFormat { get; } = new FormatInfo();
        public FormatInfo ValueFormat { get; } = new FormatInfo();
        public FormatInfo TotalValueFormat { get; } = new FormatInfo();
        public PivotGridFieldAppearances Appearance { get; } = new PivotGridFieldAppearances();
        public PivotGridFieldOptionsEx Options { get; } = new PivotGridFieldOptionsEx();
        public DevExpress.XtraEditors.Repository.RepositoryItem FieldEdit { get; set; }

        public void BestFit() => PivotGrid?.BestFit(this);
        public override string ToString() => HeaderDisplayText;
    }

    public partial class PivotGridFieldAppearances
    {
        public AppearanceObject Cell { get; } = new AppearanceObject();
        public AppearanceObject Header { get; } = new AppearanceObject();
        public AppearanceObject Value { get; } = new AppearanceObject();
    }

    public partial class PivotGridFieldOptionsEx
    {
        public bool AllowEdit { get; set; } = true;
        public DefaultBoolean AllowDrag { get; set; }
        public DefaultBoolean AllowFilter { get; set; }
        public DefaultBoolean AllowSort { get; set; }
        public DefaultBoolean AllowExpand { get; set; }
    }

    /// <summary>The fields of a pivot grid, reached by position or by field (or component) name.</summary>
    public partial class PivotGridFieldCollection : CollectionBase, IEnumerable<PivotGridField>
    {
        readonly PivotGridControl owner;
        internal PivotGridFieldCollection(PivotGridControl owner) { this.owner = owner; }

        public PivotGridField this[int index] => (PivotGridField)List[index];
        public PivotGridField this[string fieldName] => this.FirstOrDefault(f => f.FieldName == fieldName) ?? GetFieldByName(fieldName);
        public PivotGridField GetFieldByName(string name) => this.FirstOrDefault(f => f.Name == name);

        public PivotGridField Add() { var f = new PivotGridField(); Add(f); return f; }
        public PivotGridField Add(string fieldName, PivotArea area) { var f = new PivotGridField(fieldName, area); Add(f); return f; }
        public void Add(PivotGridField field) => List.Add(field);
        public void AddRange(PivotGridField[] fields) { foreach (var f in fields) Add(f); }
        public void Remove(PivotGridField field) { if (List.Contains(field)) List.Remove(field); }
        public bool Contains(PivotGridField field) => List.Contains(field);
        public int IndexOf(PivotGridField field) => List.IndexOf(field);

        protected override void OnInsertComplete(int index, object value) { ((PivotGridField)value).PivotGrid = owner; owner.OnFieldsChanged(); }
        protected override void OnRemoveComplete(int index, object value) { ((PivotGridField)value).PivotGrid = null; owner.OnFieldsChanged(); }
        protected override void OnClear() { foreach (PivotGridField f in List) f.PivotGrid = null; }
        protected override void OnClearComplete() => owner.OnFieldsChanged();
        public new IEnumerator<PivotGridField> GetEnumerator() { foreach (PivotGridField f in List) yield return f; }
    }

    /// <summary>Fields shown together as one expandable group.</summary>
    public partial class PivotGridGroup
    {
        public string Caption { get; set; } = "";
        public object Hierarchy { get; set; }
        public bool ShowNewValues { get; set; }
        public List<PivotGridField> Fields { get; } = new List<PivotGridField>();
    }

    public partial class PivotGridGroupCollection : List<PivotGridGroup>
    {
        public void AddRange(PivotGridGroup[] groups) => base.AddRange(groups);
    }
}
