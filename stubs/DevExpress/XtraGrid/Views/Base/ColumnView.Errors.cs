// Stand-in for the cell error and cell selection members of DevExpress grid views (DevExpress
// WinForms suite): errors set on the focused row's cells (shown on the cells), and the selected cells.
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Base
{
    public abstract partial class ColumnView
    {
        readonly Dictionary<GridColumn, string> columnErrors = new Dictionary<GridColumn, string>();
        string rowError;

        /// <summary>Marks a cell of the focused row (or the whole row when column is null) with an error.</summary>
        public void SetColumnError(GridColumn column, string errorText)
        {
            if (column == null) rowError = string.IsNullOrEmpty(errorText) ? null : errorText;
            else if (string.IsNullOrEmpty(errorText)) columnErrors.Remove(column);
            else columnErrors[column] = errorText;
            GridControl?.OnViewErrorsChanged(this);
        }

        public string GetColumnError(GridColumn column) =>
            column == null ? rowError ?? "" : columnErrors.TryGetValue(column, out var t) ? t : "";

        public bool HasColumnErrors => rowError != null || columnErrors.Count > 0;

        public void ClearColumnErrors()
        {
            if (!HasColumnErrors) return;
            columnErrors.Clear();
            rowError = null;
            GridControl?.OnViewErrorsChanged(this);
        }

        internal IEnumerable<KeyValuePair<GridColumn, string>> ColumnErrors => columnErrors;
        internal string RowError => rowError;

        /// <summary>The cells of the selected rows (rows are selected whole here).</summary>
        public GridCell[] GetSelectedCells() =>
            GetSelectedRows().SelectMany(h => GetDisplayColumns().Select(c => new GridCell(h, c))).ToArray();

        public GridCell[] GetSelectedCells(int rowHandle) => IsRowSelected(rowHandle) ? GetDisplayColumns().Select(c => new GridCell(rowHandle, c)).ToArray() : new GridCell[0];
        public bool IsCellSelected(int rowHandle, GridColumn column) => IsRowSelected(rowHandle) && column != null && column.Visible;

        /// <summary>Shows the focused cell's current value again in its open editor.</summary>
        public void RefreshEditor(bool updateEditorValue) { if (updateEditorValue && IsEditing) GridControl?.SetEditingValue(this, GetFocusedRowCellDisplayText(FocusedColumn)); }
    }
}
