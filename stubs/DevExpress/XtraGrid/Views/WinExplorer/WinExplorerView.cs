// Stand-in for DevExpress.XtraGrid.Views.WinExplorer.WinExplorerView (DevExpress WinForms suite): the
// explorer-style view. Its rows and columns are the column view's; the grid shows them as a table.
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Views.WinExplorer
{
    public partial class WinExplorerView : ColumnView
    {
        public WinExplorerView() { }
        public WinExplorerView(GridControl ownerGrid) : this() { GridControl = ownerGrid; }
    }
}
