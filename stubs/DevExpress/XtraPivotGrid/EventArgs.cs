// Stand-in for the event arguments and delegates of DevExpress.XtraPivotGrid (DevExpress WinForms
// suite): what a pivot grid passes to the screens' handlers while it totals and shows its cells.
using System;
using System.Drawing;
using DevExpress.Utils;

namespace DevExpress.XtraPivotGrid
{
    public delegate void PivotFieldDisplayTextEventHandler(object sender, PivotFieldDisplayTextEventArgs e);
    /// <summary>The text of a row or column header value (or of a grand total header).</summary>
    public partial class PivotFieldDisplayTextEventArgs : EventArgs
    {
        public PivotFieldDisplayTextEventArgs(PivotGridField field, object value, PivotGridValueType valueType, string displayText)
        { Field = field; Value = value; ValueType = valueType; DisplayText = displayText; }
        public PivotGridField Field { get; }
        public object Value { get; }
        public PivotGridValueType ValueType { get; }
        public string DisplayText { get; set; }
    }

    /// <summary>A computed cell: where it is and what it holds.</summary>
    public abstract partial class PivotCellEventArgsBase : EventArgs
    {
        internal PivotCellInfo Cell;
        internal PivotCellEventArgsBase(PivotCellInfo cell) { Cell = cell; }
        public PivotGridField DataField => Cell.DataField;
        public PivotGridField RowField => Cell.RowField;
        public PivotGridField ColumnField => Cell.ColumnField;
        public int RowIndex => Cell.RowIndex;
        public int ColumnIndex => Cell.ColumnIndex;
        public int ColumnFieldIndex => Cell.ColumnField?.AreaIndex ?? -1;
        public PivotGridValueType RowValueType => Cell.RowValueType;
        public PivotGridValueType ColumnValueType => Cell.ColumnValueType;
        public object GetFieldValue(PivotGridField field) => Cell.GetFieldValue(field);
    }

    /// <summary>Lets a handler replace a cell's computed value.</summary>
    public partial class PivotCellValueEventArgs : PivotCellEventArgsBase
    {
        internal PivotCellValueEventArgs(PivotCellInfo cell) : base(cell) { Value = cell.Value; }
        public object Value { get; set; }
    }

    public delegate void PivotCellDisplayTextEventHandler(object sender, PivotCellDisplayTextEventArgs e);
    /// <summary>Lets a handler replace a cell's text.</summary>
    public partial class PivotCellDisplayTextEventArgs : PivotCellEventArgsBase
    {
        internal PivotCellDisplayTextEventArgs(PivotCellInfo cell, string text) : base(cell) { DisplayText = text; }
        public object Value => Cell.Value;
        public string DisplayText { get; set; }
    }

    public delegate void PivotCustomDrawCellEventHandler(object sender, PivotCustomDrawCellEventArgs e);
    /// <summary>Lets a handler paint a cell or change its colours.</summary>
    public partial class PivotCustomDrawCellEventArgs : PivotCellEventArgsBase
    {
        internal PivotCustomDrawCellEventArgs(PivotCellInfo cell, Graphics graphics, Rectangle bounds, AppearanceObject appearance, string text) : base(cell)
        { Graphics = graphics; Bounds = bounds; Appearance = appearance; DisplayText = text; }
        public object Value => Cell.Value;
        public string DisplayText { get; }
        public Graphics Graphics { get; }
        public Rectangle Bounds { get; }
        public AppearanceObject Appearance { get; }
        public bool Handled { get; set; }
    }

    public delegate void PivotGridCustomSummaryEventHandler(object sender, PivotGridCustomSummaryEventArgs e);
    /// <summary>Lets a handler compute a data cell of a field with the Custom summary type.</summary>
    public partial class PivotGridCustomSummaryEventArgs : EventArgs
    {
        internal PivotGridCustomSummaryEventArgs(PivotCellInfo cell) { Cell = cell; }
        internal PivotCellInfo Cell;
        public PivotGridField DataField => Cell.DataField;
        public string FieldName => Cell.DataField?.FieldName;
        public PivotGridField RowField => Cell.RowField;
        public PivotGridField ColumnField => Cell.ColumnField;
        public object CustomValue { get; set; }
    }

    public delegate void PivotGridCustomFieldSortEventHandler(object sender, PivotGridCustomFieldSortEventArgs e);
    /// <summary>Lets a handler order two values of a field whose SortMode is Custom.</summary>
    public partial class PivotGridCustomFieldSortEventArgs : EventArgs
    {
        internal PivotGridCustomFieldSortEventArgs(PivotGridField field, object value1, object value2, int result)
        { Field = field; Value1 = value1; Value2 = value2; Result = result; }
        public PivotGridField Field { get; }
        public object Value1 { get; }
        public object Value2 { get; }
        public int Result { get; set; }
        public bool Handled { get; set; }
        public PivotSortOrder SortOrder => Field.SortOrder;
    }

    public delegate void PivotCustomDrawFieldValueEventHandler(object sender, PivotCustomDrawFieldValueEventArgs e);
    /// <summary>Lets a handler change how a row or column header value is drawn (its caption).</summary>
    public partial class PivotCustomDrawFieldValueEventArgs : EventArgs
    {
        internal PivotCustomDrawFieldValueEventArgs(PivotGridField field, object value, PivotGridValueType valueType, string caption)
        { Field = field; Value = value; ValueType = valueType; Info = new PivotHeaderObjectInfoArgs { Caption = caption }; }
        public PivotGridField Field { get; }
        public object Value { get; }
        public PivotGridValueType ValueType { get; }
        public PivotHeaderObjectInfoArgs Info { get; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public bool Handled { get; set; }
    }

    public partial class PivotHeaderObjectInfoArgs
    {
        public string Caption { get; set; } = "";
    }

    public delegate void PivotCustomDrawFieldHeaderEventHandler(object sender, PivotCustomDrawFieldHeaderEventArgs e);
    /// <summary>Lets a handler change how a field header is drawn (its caption).</summary>
    public partial class PivotCustomDrawFieldHeaderEventArgs : EventArgs
    {
        internal PivotCustomDrawFieldHeaderEventArgs(PivotGridField field, string caption) { Field = field; Info = new PivotHeaderObjectInfoArgs { Caption = caption }; }
        public PivotGridField Field { get; }
        public PivotHeaderObjectInfoArgs Info { get; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public bool Handled { get; set; }
    }

    public delegate void CustomFieldDataEventHandler(object sender, CustomFieldDataEventArgs e);
    /// <summary>Asks a handler for the value of an unbound field in one data row.</summary>
    public partial class CustomFieldDataEventArgs : EventArgs
    {
        readonly Func<int, string, object> column;
        internal CustomFieldDataEventArgs(PivotGridField field, int listSourceRowIndex, Func<int, string, object> column)
        { Field = field; ListSourceRowIndex = listSourceRowIndex; this.column = column; }
        public PivotGridField Field { get; }
        public int ListSourceRowIndex { get; }
        public object Value { get; set; }
        public object GetListSourceColumnValue(string columnName) => column(ListSourceRowIndex, columnName);
        public object GetListSourceColumnValue(int listSourceRowIndex, string columnName) => column(listSourceRowIndex, columnName);
    }
}
