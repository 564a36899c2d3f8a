// Stand-in for DevExpress.Data (DevExpress WinForms suite): the data-layer enums and event
// arguments that grids, pivots and lookups share.
using System;
using System.ComponentModel;

namespace DevExpress.Data
{
    public enum ColumnSortOrder { None, Ascending, Descending }
    public enum SummaryItemType { Sum, Min, Max, Count, Average, Custom, None }
    public enum UnboundColumnType { Bound, Integer, Decimal, DateTime, String, Boolean, Object }
    public enum CustomSummaryProcess { Start, Calculate, Finalize }

    /// <summary>Raised for a custom summary: once with Start, once per row with Calculate, once with
    /// Finalize; the handler accumulates into TotalValue.</summary>
    public partial class CustomSummaryEventArgs : EventArgs
    {
        public CustomSummaryEventArgs() { }
        public CustomSummaryEventArgs(CustomSummaryProcess process, object item, object fieldValue, int rowHandle, object row)
        {
            SummaryProcess = process; Item = item; FieldValue = fieldValue; RowHandle = rowHandle; Row = row;
        }
        public CustomSummaryProcess SummaryProcess { get; set; }
        public object Item { get; set; }
        public object FieldValue { get; set; }
        public int RowHandle { get; set; }
        public object Row { get; set; }
        public object TotalValue { get; set; }
        public bool TotalValueReady { get; set; }
    }
    public delegate void CustomSummaryEventHandler(object sender, CustomSummaryEventArgs e);

    /// <summary>Raised when rows are selected or unselected; ControllerRow is the row handle.</summary>
    public partial class SelectionChangedEventArgs : EventArgs
    {
        public SelectionChangedEventArgs() : this(CollectionChangeAction.Refresh, int.MinValue) { }
        public SelectionChangedEventArgs(CollectionChangeAction action, int controllerRow)
        {
            Action = action; ControllerRow = controllerRow;
        }
        public CollectionChangeAction Action { get; }
        public int ControllerRow { get; }
    }
    public delegate void SelectionChangedEventHandler(object sender, SelectionChangedEventArgs e);

    /// <summary>The data controller of a bound view; only its global switch is used.</summary>
    public partial class CurrencyDataController
    {
        /// <summary>When true, the controller does not check that it is used from the UI thread.</summary>
        public static bool DisableThreadingProblemsDetection { get; set; }
    }
}

namespace DevExpress.Data.Mask
{
    /// <summary>The mask managers an editor's MaskSettings can name; a name only (masks are applied
    /// by the editors themselves).</summary>
    public partial class DateTimeMaskManager { }
    public partial class NumericMaskManager { }
}
