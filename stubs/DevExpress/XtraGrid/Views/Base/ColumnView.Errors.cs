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

        readonly List<GridCell> selectedCells = new List<GridCell>();
        bool CellSelect => OptionsSelection.MultiSelect && OptionsSelection is Grid.GridOptionsSelection g && g.MultiSelectMode == Grid.GridMultiSelectMode.CellSelect;

        /// <summary>The selected cells: in the cell selection mode the cells selected one by one, else
        /// the cells of the selected rows (rows are selected whole).</summary>
        public GridCell[] GetSelectedCells() => CellSelect ? selectedCells.ToArray() :
            GetSelectedRows().SelectMany(h => GetDisplayColumns().Select(c => new GridCell(h, c))).ToArray();

        public GridCell[] GetSelectedCells(int rowHandle) => CellSelect ? selectedCells.Where(c => c.RowHandle == rowHandle).ToArray()
            : IsRowSelected(rowHandle) ? GetDisplayColumns().Select(c => new GridCell(rowHandle, c)).ToArray() : new GridCell[0];
        public bool IsCellSelected(int rowHandle, GridColumn column) => CellSelect ? selectedCells.Any(c => c.RowHandle == rowHandle && c.Column == column)
            : IsRowSelected(rowHandle) && column != null && column.Visible;

        /// <summary>Selects one cell (the cell selection mode), as a click with Ctrl does.</summary>
        public void SelectCell(int rowHandle, GridColumn column)
        {
            if (!CellSelect || column == null || !IsValidRowHandle(rowHandle) || IsCellSelected(rowHandle, column)) return;
            selectedCells.Add(new GridCell(rowHandle, column));
            OnSelectionChanged(rowHandle, true);
        }

        public void UnselectCell(int rowHandle, GridColumn column)
        {
            if (selectedCells.RemoveAll(c => c.RowHandle == rowHandle && c.Column == column) > 0) OnSelectionChanged(rowHandle, false);
        }

        /// <summary>Shows the focused cell's current value again in its open editor.</summary>
        public void RefreshEditor(bool updateEditorValue) { if (updateEditorValue && IsEditing) GridControl?.SetEditingValue(this, GetFocusedRowCellDisplayText(FocusedColumn)); }
    }
}
