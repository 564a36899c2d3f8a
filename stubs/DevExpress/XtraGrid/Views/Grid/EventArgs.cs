// Stand-in for the event arguments and delegates of DevExpress.XtraGrid.Views.Grid (DevExpress
// WinForms suite): what a grid view passes to the screens' handlers.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid.Views.Grid
{
    public delegate void InitNewRowEventHandler(object sender, InitNewRowEventArgs e);
    public partial class InitNewRowEventArgs : RowEventArgs
    {
        public InitNewRowEventArgs(int rowHandle) : base(rowHandle) { }
    }

    public delegate void RowCellStyleEventHandler(object sender, RowCellStyleEventArgs e);
    /// <summary>Lets a handler colour one cell: changes to Appearance are used when the cell is painted.</summary>
    public partial class RowCellStyleEventArgs : EventArgs
    {
        public RowCellStyleEventArgs(int rowHandle, GridColumn column, object cellValue, AppearanceObject appearance, GridRowCellState state)
        { RowHandle = rowHandle; Column = column; CellValue = cellValue; Appearance = appearance; State = state; }
        public int RowHandle { get; }
        public GridColumn Column { get; }
        public object CellValue { get; }
        public AppearanceObject Appearance { get; }
        public GridRowCellState State { get; }
    }

    public delegate void RowStyleEventHandler(object sender, RowStyleEventArgs e);
    public partial class RowStyleEventArgs : EventArgs
    {
        public RowStyleEventArgs(int rowHandle, AppearanceObject appearance, GridRowCellState state) { RowHandle = rowHandle; Appearance = appearance; State = state; }
        public int RowHandle { get; }
        public AppearanceObject Appearance { get; }
        public GridRowCellState State { get; }
    }

    [Flags]
    public enum GridRowCellState { Default = 0, Focused = 1, Selected = 2, GridFocused = 4, FocusedCell = 8, FocusedAndGridFocused = 5, Dirty = 16, Hot = 32, Even = 64, Odd = 128 }

    public delegate void CustomRowCellEditEventHandler(object sender, CustomRowCellEditEventArgs e);
    /// <summary>Lets a handler choose the editor of one cell.</summary>
    public partial class CustomRowCellEditEventArgs : EventArgs
    {
        public CustomRowCellEditEventArgs(int rowHandle, GridColumn column, RepositoryItem repositoryItem) { RowHandle = rowHandle; Column = column; RepositoryItem = repositoryItem; }
        public int RowHandle { get; }
        public GridColumn Column { get; }
        public RepositoryItem RepositoryItem { get; set; }
    }

    public delegate void MasterRowGetLevelDefaultViewEventHandler(object sender, MasterRowGetLevelDefaultViewEventArgs e);
    public partial class MasterRowGetLevelDefaultViewEventArgs : EventArgs
    {
        public MasterRowGetLevelDefaultViewEventArgs(int rowHandle, int relationIndex, BaseView defaultView) { RowHandle = rowHandle; RelationIndex = relationIndex; DefaultView = defaultView; }
        public int RowHandle { get; }
        public int RelationIndex { get; }
        public BaseView DefaultView { get; set; }
    }

    public delegate void CellMergeEventHandler(object sender, CellMergeEventArgs e);
    public partial class CellMergeEventArgs : EventArgs
    {
        public CellMergeEventArgs(int rowHandle1, int rowHandle2, GridColumn column, object cellValue1, object cellValue2)
        { RowHandle1 = rowHandle1; RowHandle2 = rowHandle2; Column = column; CellValue1 = cellValue1; CellValue2 = cellValue2; }
        public int RowHandle1 { get; }
        public int RowHandle2 { get; }
        public GridColumn Column { get; }
        public object CellValue1 { get; }
        public object CellValue2 { get; }
        public bool Merge { get; set; }
        public bool Handled { get; set; }
    }
}
