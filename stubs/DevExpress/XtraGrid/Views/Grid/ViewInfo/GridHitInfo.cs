// Stand-in for DevExpress.XtraGrid.Views.Grid.ViewInfo (DevExpress WinForms suite): what lies under a
// point of the grid (row, cell, column header, footer) and what the grid shows (visible rows, the
// appearance of a cell).
using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    public enum GridHitTest { None, Row, RowCell, Column, ColumnPanel, Footer, RowFooter, GroupPanel, RowIndicator, EmptyRow, VScrollBar, HScrollBar, FilterPanel }

    public partial class GridHitInfo
    {
        public Point HitPoint { get; set; }
        public GridHitTest HitTest { get; set; }
        public int RowHandle { get; set; } = GridControl.InvalidRowHandle;
        public GridColumn Column { get; set; }
        public BaseView View { get; set; }
        public bool InRow => HitTest == GridHitTest.Row || HitTest == GridHitTest.RowCell || HitTest == GridHitTest.RowIndicator;
        public bool IsValid => HitTest != GridHitTest.None;
    }

    /// <summary>What the view shows on screen: its rows and cells' appearances.</summary>
    public partial class GridViewInfo : BaseViewInfo
    {
        readonly GridView view;
        public GridViewInfo(GridView view) { this.view = view; RowsInfo = new GridRowInfoCollection(view); }
        public GridView View => view;
        public GridRowInfoCollection RowsInfo { get; }

        public GridCellInfo GetGridCellInfo(int rowHandle, GridColumn column)
        {
            if (!view.IsValidRowHandle(rowHandle) || column == null) return null;
            return new GridCellInfo(rowHandle, column, view.GetCellAppearance(rowHandle, column, rowHandle == view.FocusedRowHandle, view.IsRowSelected(rowHandle)));
        }
    }

    public partial class BaseViewInfo { }

    public partial class GridRowInfoCollection
    {
        readonly GridView view;
        internal GridRowInfoCollection(GridView view) { this.view = view; }
        /// <summary>The handle of the last row shown in the control, or of the last row when nothing is shown.</summary>
        public int GetLastVisibleRowIndex() => view.GridControl?.GetLastDisplayedRow(view) ?? view.DataRowCount - 1;
    }

    public partial class GridCellInfo
    {
        internal GridCellInfo(int rowHandle, GridColumn column, AppearanceObject appearance) { RowHandle = rowHandle; Column = column; Appearance = appearance; }
        public int RowHandle { get; }
        public GridColumn Column { get; }
        public AppearanceObject Appearance { get; }
    }
}
