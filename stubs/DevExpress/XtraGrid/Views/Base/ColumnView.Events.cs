// Stand-in for the events of DevExpress.XtraGrid.Views.Base.ColumnView (DevExpress WinForms suite):
// raised by the view when its rows, cells, focus, selection or editor change.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid.Views.Base
{
    public delegate void InvalidRowExceptionEventHandler(object sender, InvalidRowExceptionEventArgs e);
    /// <summary>Raised when a row failed validation; ExceptionMode says whether to show ErrorText or keep editing silently.</summary>
    public partial class InvalidRowExceptionEventArgs : EventArgs
    {
        public InvalidRowExceptionEventArgs(Exception exception, string errorText, int rowHandle, object row)
        { Exception = exception; ErrorText = errorText; RowHandle = rowHandle; Row = row; }
        public Exception Exception { get; }
        public string ErrorText { get; set; }
        /// <summary>
        /// Unlike the DevExpress class, this stub has no WindowCaption to set the title of the
        /// error box; it holds only the mode and ErrorText.
        /// </summary>
        public DevExpress.XtraEditors.Controls.ExceptionMode ExceptionMode { get; set; } = DevExpress.XtraEditors.Controls.ExceptionMode.DisplayError;
        public int RowHandle { get; }
        public object Row { get; }
    }

    public abstract partial class ColumnView
    {
        public event FocusedRowChangedEventHandler FocusedRowChanged;
        public event FocusedRowObjectChangedEventHandler FocusedRowObjectChanged;
        public event FocusedColumnChangedEventHandler FocusedColumnChanged;
        public event CellValueChangedEventHandler CellValueChanged;
        public event CellValueChangedEventHandler CellValueChanging;
        public event InitNewRowEventHandler InitNewRow;
        public event ValidateRowEventHandler ValidateRow;
        public event InvalidRowExceptionEventHandler InvalidRowException;
        public event RowObjectEventHandler RowUpdated;
        public event RowAllowEventHandler BeforeLeaveRow;
        public event CustomColumnDataEventHandler CustomUnboundColumnData;
        public event CustomColumnDisplayTextEventHandler CustomColumnDisplayText;
        public event CancelEventHandler ShowingEditor;
        public event EventHandler ShownEditor;
        public event DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler ValidatingEditor;
        public event DevExpress.XtraEditors.Controls.InvalidValueExceptionEventHandler InvalidValueException;
        public event DevExpress.Data.SelectionChangedEventHandler SelectionChanged;

        internal void RaiseFocusedRowChanged(FocusedRowChangedEventArgs e) => FocusedRowChanged?.Invoke(this, e);
        internal void RaiseFocusedRowObjectChanged(FocusedRowObjectChangedEventArgs e) => FocusedRowObjectChanged?.Invoke(this, e);
        internal void RaiseFocusedColumnChanged(FocusedColumnChangedEventArgs e) => FocusedColumnChanged?.Invoke(this, e);
        internal void RaiseCellValueChanged(CellValueChangedEventArgs e) => CellValueChanged?.Invoke(this, e);
        internal void RaiseCellValueChanging(CellValueChangedEventArgs e) => CellValueChanging?.Invoke(this, e);
        internal void RaiseInitNewRow(int rowHandle) => InitNewRow?.Invoke(this, new InitNewRowEventArgs(rowHandle));
        internal void RaiseValidateRow(ValidateRowEventArgs e) => ValidateRow?.Invoke(this, e);
        internal void RaiseInvalidRowException(InvalidRowExceptionEventArgs e) => InvalidRowException?.Invoke(this, e);
        internal void RaiseRowUpdated(int rowHandle, object row) => RowUpdated?.Invoke(this, new RowObjectEventArgs(rowHandle, row));
        internal bool HasCustomUnboundColumnData => CustomUnboundColumnData != null;
        internal void RaiseCustomUnboundColumnData(CustomColumnDataEventArgs e) => CustomUnboundColumnData?.Invoke(this, e);
        internal bool HasCustomColumnDisplayText => CustomColumnDisplayText != null;
        internal void RaiseCustomColumnDisplayText(CustomColumnDisplayTextEventArgs e) => CustomColumnDisplayText?.Invoke(this, e);
        internal bool RaiseShowingEditor() { var e = new CancelEventArgs(); ShowingEditor?.Invoke(this, e); return !e.Cancel; }
        internal void RaiseShownEditor() => ShownEditor?.Invoke(this, EventArgs.Empty);
        internal void RaiseValidatingEditor(DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e) => ValidatingEditor?.Invoke(this, e);
        internal void RaiseInvalidValueException(DevExpress.XtraEditors.Controls.InvalidValueExceptionEventArgs e) => InvalidValueException?.Invoke(this, e);
        internal bool RaiseBeforeLeaveRow(int rowHandle) { var e = new RowAllowEventArgs(rowHandle, true); BeforeLeaveRow?.Invoke(this, e); return e.Allow; }

        internal void RaiseSelectionChanged(int rowHandle, bool added) =>
            SelectionChanged?.Invoke(this, new DevExpress.Data.SelectionChangedEventArgs(rowHandle == GridControl.InvalidRowHandle ? CollectionChangeAction.Refresh : added ? CollectionChangeAction.Add : CollectionChangeAction.Remove, rowHandle));

        internal InvalidRowExceptionEventArgs CreateInvalidRowException(int rowHandle, object row, string errorText) =>
            new InvalidRowExceptionEventArgs(new Exception(errorText), errorText, rowHandle, row);
    }
}
