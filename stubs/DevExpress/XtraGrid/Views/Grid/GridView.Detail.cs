// Stand-in for the master-detail members of DevExpress.XtraGrid.Views.Grid.GridView (DevExpress
// WinForms suite): expanding a master row binds a detail view (the level's template, or the one the
// MasterRowGetLevelDefaultView handler gives) to the row's relation list. The grid control draws
// the focused master row's detail view under the master rows.
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Views.Grid
{
    public partial class GridView
    {
        readonly Dictionary<object, Dictionary<int, BaseView>> details = new Dictionary<object, Dictionary<int, BaseView>>();

        GridLevelNode LevelNode()
        {
            if (GridControl == null) return null;
            if (GridControl.MainView == this) return GridControl.LevelTree;
            return Find(GridControl.LevelTree);
            GridLevelNode Find(GridLevelNode n) { foreach (var c in n.Nodes) { if (c.LevelTemplate == this) return c; var f = Find(c); if (f != null) return f; } return null; }
        }


        public void ExpandMasterRow(int rowHandle) => ExpandMasterRow(rowHandle, 0);

        public void ExpandMasterRow(int rowHandle, int relationIndex)
        {
            var row = GetRow(rowHandle);
            var node = LevelNode();
            if (row == null || node == null || relationIndex < 0 || relationIndex >= node.Nodes.Count) return;
            var level = node.Nodes[relationIndex];
            var view = RaiseMasterRowGetLevelDefaultView(rowHandle, relationIndex, level.LevelTemplate);
            if (!(view is ColumnView detail)) return;
            var rel = TypeDescriptor.GetProperties(row).Find(level.RelationName, true)?.GetValue(row);
            if (detail.GridControl == null) detail.GridControl = GridControl;
            detail.ParentView = this;
            detail.SourceRow = row;
            detail.SourceRowHandle = rowHandle;
            detail.LevelName = level.RelationName;
            bool usable = rel is IList || DataController.AllowIEnumerableDetails && rel is IEnumerable && !(rel is string);
            detail.SetDataSource(usable ? rel : null, "");
            if (!details.TryGetValue(row, out var rels)) details[row] = rels = new Dictionary<int, BaseView>();
            rels[relationIndex] = detail;
        }

        public void CollapseMasterRow(int rowHandle) { var row = GetRow(rowHandle); if (row != null) details.Remove(row); }
        public void CollapseMasterRow(int rowHandle, int relationIndex) { var row = GetRow(rowHandle); if (row != null && details.TryGetValue(row, out var r)) r.Remove(relationIndex); }
        public void CollapseAllDetails() => details.Clear();
        public void ExpandAllDetails() { for (int h = 0; h < DataRowCount; h++) ExpandMasterRow(h); }

        /// <summary>The detail view of an expanded master row, or null when the row is not expanded.</summary>
        public BaseView GetDetailView(int rowHandle, int relationIndex)
        {
            var row = GetRow(rowHandle);
            return row != null && details.TryGetValue(row, out var r) && r.TryGetValue(relationIndex, out var v) ? v : null;
        }


        /// <summary>The view's data settings (whether IEnumerable relations feed detail views).</summary>
        public DevExpress.Data.CurrencyDataController DataController { get; } = new DevExpress.Data.CurrencyDataController();
        public void CloseEditForm() => CloseEditor();
        public System.Drawing.Rectangle CustomizationFormBounds { get; set; }
    }
}
