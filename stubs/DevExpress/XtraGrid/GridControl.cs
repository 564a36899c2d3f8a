// Stand-in for DevExpress.XtraGrid.GridControl (DevExpress WinForms suite): the control that binds a
// DataSource and shows its MainView. The rows are shown in a DataGridView (virtual mode) built
// from the view's visible columns; the control forwards the user's clicks, keys, edits and focus
// moves to the view, which raises the view events the screens handle. A grid with a detail level
// shows the focused master row's detail rows (its first relation) in a second table under them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
    public partial class GridControl : UserControl, ISupportInitialize
    {
        public const int InvalidRowHandle = int.MinValue;
        public const int NewItemRowHandle = int.MinValue + 1;
        public const int AutoFilterRowHandle = int.MinValue + 2;

        object dataSource;
        string dataMember = "";
        BaseView mainView;
        int initCount;
        readonly GridDisplay display;
        readonly Label footer;
        GridDisplay detail;
        ColumnView detailView;

        public GridControl()
        {
            LevelTree = new GridLevelTree(this);
            ViewCollection = new ViewRepositoryCollection(this);
            display = new GridDisplay(this) { Dock = DockStyle.Fill };
            footer = new Label { Dock = DockStyle.Bottom, AutoSize = false, Height = 20, Visible = false, TextAlign = ContentAlignment.MiddleRight, BorderStyle = BorderStyle.FixedSingle };
            Controls.Add(display);
            Controls.Add(footer);
            Size = new Size(400, 200);
        }

        /// <summary>The rows: a list of objects, DataTable/DataView/DataSet, BindingSource or array.</summary>
        public object DataSource
        {
            get => dataSource;
            set { dataSource = value; BindMainView(); }
        }

        public string DataMember { get => dataMember; set { dataMember = value ?? ""; BindMainView(); } }

        /// <summary>The view the control shows (the designer sets it, or the first view registered).</summary>
        public BaseView MainView
        {
            get => mainView;
            set
            {
                if (mainView == value) return;
                mainView = value;
                if (value != null) { if (value.GridControl != this) value.GridControl = this; RegisterView(value); }
                BindMainView();
            }
        }

        public BaseView DefaultView => MainView;
        BaseView focusedView;
        /// <summary>The view the user works in: the main view, or the detail view set here (as a click into it does).</summary>
        public BaseView FocusedView { get => focusedView ?? MainView; set => focusedView = value; }

        /// <summary>The user clicked or moved into a shown table: its view becomes the focused view.</summary>
        internal void OnDisplayFocused(ColumnView view) => focusedView = view == mainView ? null : view;

        /// <summary>The table that shows a view: the master rows, or the shown detail rows.</summary>
        GridDisplay DisplayOf(BaseView view) => view == null ? null : view == mainView ? display : view == detailView ? detail : null;

        /// <summary>Expands the focused master row (collapsing the others) and shows its first relation's rows
        /// in the level's view under the master rows; when the focus stays on the shown row only a reload does.</summary>
        void ShowDetail(bool reload)
        {
            if (!(mainView is GridView gv) || LevelTree.Nodes.Count == 0) return;
            var row = gv.GetFocusedRow();
            if (!reload && ReferenceEquals(detailView?.SourceRow, row)) return;
            gv.CollapseAllDetails();
            if (row != null) gv.ExpandMasterRow(gv.FocusedRowHandle);
            var v = gv.GetDetailView(gv.FocusedRowHandle, 0) as ColumnView;
            // an empty detail does not expand, as in the suite; nor here one without columns (a list of plain values)
            if (v != null && (v.DataSource == null || v.DataRowCount == 0 || v.VisibleColumns.Count == 0)) { gv.CollapseAllDetails(); v = null; }
            if (focusedView != null && focusedView != v) focusedView = null;
            detailView = v;
            if (detail == null)
            {
                detail = new GridDisplay(this) { Dock = DockStyle.Bottom, Height = ClientSize.Height / 2 };
                Controls.Add(detail);
            }
            detail.Visible = v != null;
            if (v != null) detail.Rebuild(v);
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            if (detail != null) detail.Height = ClientSize.Height / 2;
        }
        public ViewRepositoryCollection ViewCollection { get; }
        public ViewRepositoryCollection Views => ViewCollection;
        public GridLevelTree LevelTree { get; }
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        public object MenuManager { get; set; }
        public GridControlNavigator EmbeddedNavigator { get; } = new GridControlNavigator();

        /// <summary>Adds a view to the control's views (the designer's view.GridControl = grid does this).</summary>
        internal void RegisterView(BaseView view)
        {
            if (!ViewCollection.Contains(view)) ViewCollection.AddCore(view);
            if (mainView == null && !(view is ColumnView cv && cv.IsDetailView)) { mainView = view; BindMainView(); }
        }

        void BindMainView()
        {
            if (mainView is ColumnView v && (v.DataSource != dataSource || v.DataMember != dataMember))
                v.SetDataSource(dataSource, dataMember);
            else OnViewLayoutChanged(mainView);
        }

        internal void SetDataSourceOnly(ColumnView view, object source) { dataSource = source; view.SetDataSource(source, dataMember); }

        public void BeginInit() => initCount++;
        public void EndInit() { if (initCount > 0 && --initCount == 0) { BindMainView(); OnViewLayoutChanged(mainView); } }
        /// <summary>Only BeginInit initializes: a grid locked by BeginUpdate binds its data source (and
        /// creates its columns) at once, as the suite does; it only repaints at EndUpdate.</summary>
        public bool IsInitializing => initCount - updateCount > 0;
        int updateCount;
        public void BeginUpdate() { initCount++; updateCount++; }
        public void EndUpdate() { if (updateCount > 0) updateCount--; EndInit(); }
        public void ForceInitialize() { if (initCount == 0) OnViewLayoutChanged(mainView); }

        /// <summary>Re-reads the data source (after the code changed the list it gave).</summary>
        public void RefreshDataSource()
        {
            if (mainView is ColumnView v) v.ReloadSource();
        }

        internal ColumnView ShownView => mainView as ColumnView;

        internal void OnViewLayoutChanged(BaseView view)
        {
            if (initCount > 0 || !(view is ColumnView v) || v.IsInitializing || DisplayOf(view) == null) return;
            DisplayOf(view).Rebuild(v);
            if (view != mainView) return;
            UpdateFooter(v);
            ShowDetail(true);
        }

        internal void InvalidateDisplay(BaseView view)
        {
            if (initCount > 0) return;
            DisplayOf(view)?.Invalidate();
            if (view == mainView && view is ColumnView v) UpdateFooter(v);
        }

        void UpdateFooter(ColumnView v)
        {
            bool show = v is GridView gv && gv.OptionsView.ShowFooter;
            var sums = show ? v.FooterSummaries().ToList() : new List<GridSummaryItem>();
            footer.Visible = show;
            footer.Text = string.Join("    ", sums.Select(s => (s.OwnerColumn != null ? s.OwnerColumn.GetCaption() + ": " : "") + s.GetDisplayText(s.SummaryValue, false)));
        }

        internal void OnViewFocusChanged(ColumnView view)
        {
            if (initCount > 0) return;
            DisplayOf(view)?.SyncCurrentCell(view);
            if (view == mainView) ShowDetail(false);
        }
        internal void OnViewErrorsChanged(ColumnView view) { if (initCount == 0) DisplayOf(view)?.ShowErrors(view); }
        internal void OnViewSelectionChanged(ColumnView view) { if (initCount == 0) DisplayOf(view)?.SyncSelection(view); }
        internal void SetRowError(ColumnView view, int rowHandle, string text) { if (view == mainView) display.SetRowError(view, rowHandle, text); }
        internal void ScrollTo(ColumnView view, int rowHandle) => DisplayOf(view)?.ScrollTo(view, rowHandle);
        internal void BestFit(ColumnView view, GridColumn column) { if (view == mainView) display.BestFit(view, column); }
        internal int GetLastDisplayedRow(ColumnView view) => view == mainView ? display.LastDisplayedRow(view) : view.DataRowCount - 1;

        internal void PostEditor(ColumnView view) { if (view == mainView) display.PostEdit(); }
        internal void CloseEditor(ColumnView view) { if (view == mainView) display.CloseEdit(); }
        internal void ShowEditor(ColumnView view) { if (view == mainView) display.OpenEdit(); }
        internal bool IsEditing(ColumnView view) => view == mainView && (display.IsCurrentCellInEditMode || display.ActiveEditor != null);
        internal DevExpress.XtraEditors.BaseEdit GetActiveEditor(ColumnView view) => view == mainView ? display.ActiveEditor : null;
        internal object GetEditingValue(ColumnView view) => display.EditingValue;
        internal void SetEditingValue(ColumnView view, object value) => display.EditingValue = value;

        internal DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo CalcHitInfo(ColumnView view, Point pt)
        {
            var hi = new DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo { HitPoint = pt, View = view };
            var shown = DisplayOf(view);
            if (shown == null) return hi;
            if (view == mainView && footer.Visible && footer.Bounds.Contains(pt)) { hi.HitTest = DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitTest.Footer; return hi; }
            shown.HitTest(view, new Point(pt.X - shown.Left, pt.Y - shown.Top), hi);
            return hi;
        }

        /// <summary>Forwards a mouse event of the inner table to the control's and the view's handlers,
        /// in the control's coordinates.</summary>
        internal MouseEventArgs ToControl(Control table, MouseEventArgs e) => new MouseEventArgs(e.Button, e.Clicks, e.X + table.Left, e.Y + table.Top, e.Delta);
        internal void ForwardMouseDown(MouseEventArgs e) { OnMouseDown(e); }
        internal void ForwardMouseUp(MouseEventArgs e) { OnMouseUp(e); }
        internal void ForwardMouseMove(MouseEventArgs e) { OnMouseMove(e); }
        internal void ForwardClick(EventArgs e) { OnClick(e); }
        internal void ForwardDoubleClick(EventArgs e) { OnDoubleClick(e); }
        internal void ForwardKeyDown(KeyEventArgs e) { OnKeyDown(e); }
        internal void ForwardKeyUp(KeyEventArgs e) { OnKeyUp(e); }
        internal void ForwardKeyPress(KeyPressEventArgs e) { OnKeyPress(e); }

        public override bool AllowDrop { get => base.AllowDrop; set { base.AllowDrop = value; display.AllowDrop = value; } }
        internal void ForwardDragEnter(DragEventArgs e) => OnDragEnter(e);
        internal void ForwardDragOver(DragEventArgs e) => OnDragOver(e);
        internal void ForwardDragDrop(DragEventArgs e) => OnDragDrop(e);
        internal void ForwardDragLeave(EventArgs e) => OnDragLeave(e);
        public override bool Focused => base.Focused || ContainsFocus;
        public bool IsFocused => Focused;
        protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); display.Focus(); }

        /// <summary>The suite binds its rows when the control is created: rows added to the bound list
        /// before the window first shows are there.</summary>
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            (mainView as ColumnView)?.OnDataChanged(false);
        }
    }

    /// <summary>The record navigator a grid can show under its rows (not shown here).</summary>
    public partial class GridControlNavigator
    {
        public Padding Margin { get; set; }
    }

    /// <summary>The views registered with a grid control.</summary>
    public partial class ViewRepositoryCollection : CollectionBase, IEnumerable<BaseView>
    {
        readonly GridControl grid;
        internal ViewRepositoryCollection(GridControl grid) { this.grid = grid; }
        public BaseView this[int index] => (BaseView)List[index];
        public void Add(BaseView view) { if (view.GridControl != grid) view.GridControl = grid; else AddCore(view); }
        internal void AddCore(BaseView view) { if (!List.Contains(view)) InnerList.Add(view); }
        public void AddRange(BaseView[] views) { foreach (var v in views) Add(v); }
        public bool Contains(BaseView view) => InnerList.Contains(view);
        public void Remove(BaseView view) => InnerList.Remove(view);
        public new IEnumerator<BaseView> GetEnumerator() { foreach (BaseView v in InnerList) yield return v; }
    }

    /// <summary>A level of a master-detail grid: a relation name and the view its rows are shown in.</summary>
    public partial class GridLevelNode
    {
        public GridLevelNode() { Nodes = new GridLevelNodeCollection(this); }
        public string RelationName { get; set; } = "";
        public BaseView LevelTemplate { get; set; }
        public GridLevelNodeCollection Nodes { get; }
        public GridLevelNode Parent { get; internal set; }
    }

    public partial class GridLevelTree : GridLevelNode
    {
        internal GridLevelTree(GridControl grid) { Grid = grid; }
        public GridControl Grid { get; }
    }

    public partial class GridLevelNodeCollection : CollectionBase, IEnumerable<GridLevelNode>
    {
        readonly GridLevelNode owner;
        internal GridLevelNodeCollection(GridLevelNode owner) { this.owner = owner; }
        public GridLevelNode this[int index] => (GridLevelNode)List[index];
        public GridLevelNode this[string relationName] => this.FirstOrDefault(n => n.RelationName == relationName);
        public GridLevelNode Add(string relationName, BaseView template) { var n = new GridLevelNode { RelationName = relationName, LevelTemplate = template }; Add(n); return n; }
        public void Add(GridLevelNode node) { node.Parent = owner; List.Add(node); }
        public void AddRange(GridLevelNode[] nodes) { foreach (var n in nodes) Add(n); }
        public new IEnumerator<GridLevelNode> GetEnumerator() { foreach (GridLevelNode n in List) yield return n; }
    }
}
