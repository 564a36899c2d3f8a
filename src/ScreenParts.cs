using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace BelteTix
{
    /// <summary>Pieces the settings screens build themselves from.</summary>
    static class ScreenParts
    {
        /// <summary>A grid with one view showing the given fields (field, caption); the fields named in
        /// editable may be changed in the grid.</summary>
        public static GridControl Grid(string name, out GridView view, (string field, string caption)[] columns, params string[] editable)
        {
            var grid = new GridControl { Name = name, Dock = DockStyle.Fill };
            view = new GridView();
            grid.MainView = view;
            grid.ViewCollection.Add(view);
            view.GridControl = grid;
            view.OptionsBehavior.Editable = editable.Length > 0;
            int index = 0;
            foreach (var c in columns)
                view.Columns.Add(new GridColumn { FieldName = c.field, Caption = c.caption, Visible = true, VisibleIndex = index++, OptionsColumn = { AllowEdit = editable.Contains(c.field) } });
            return grid;
        }
    }
}
