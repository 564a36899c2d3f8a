// Stand-in for DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEditBase (DevExpress WinForms
// suite), grid part: the grid view that lists a grid or search lookup's rows (View, also PopupView).
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraEditors.Repository
{
    public partial class RepositoryItemGridLookUpEditBase
    {
        GridView view;

        /// <summary>The view of the drop-down; its columns say which fields of the rows are listed.</summary>
        public GridView View { get => view ?? (view = new GridView()); set => view = value; }
        public GridView PopupView { get => View; set => View = value; }
    }
}
