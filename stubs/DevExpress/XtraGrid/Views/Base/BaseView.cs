// Stand-in for DevExpress.XtraGrid.Views.Base.BaseView (DevExpress WinForms suite): the part of
// every grid view that is not about columns: its grid control, initialization, update locks,
// the mouse and keyboard events forwarded from the control, printing and exporting.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraGrid.Views.Base
{
    public abstract partial class BaseView : Component, ISupportInitialize
    {
        GridControl gridControl;
        int initCount, updateCount;

        public string Name { get; set; } = "";
        public object Tag { get; set; }
        public string ViewCaption { get; set; } = "";
        public string LevelName { get; internal set; } = "";
        /// <summary>The rows the view shows (the column views count their data rows).</summary>
        public virtual int RowCount => 0;

        /// <summary>The control that shows this view (set by the designer or by GridControl.MainView).</summary>
        public GridControl GridControl
        {
            get => gridControl;
            set { if (gridControl == value) return; gridControl = value; gridControl?.RegisterView(this); }
        }

        public bool IsInitializing => initCount > 0;
        public bool IsLockUpdate => updateCount > 0;
        public virtual bool IsDetailView => ParentView != null;
        public BaseView ParentView { get; internal set; }
        public object SourceRow { get; internal set; }
        public int SourceRowHandle { get; internal set; } = GridControl.InvalidRowHandle;
        public virtual bool Editable => true;

        public virtual void BeginInit() => initCount++;
        public virtual void EndInit() { if (initCount > 0 && --initCount == 0) OnEndInit(); }
        protected virtual void OnEndInit() => LayoutChanged();

        public virtual void BeginUpdate() => updateCount++;
        public virtual void EndUpdate() { if (updateCount > 0 && --updateCount == 0) LayoutChanged(); }

        public virtual object GetRow(int rowHandle) => null;
        public object GetFocusedRow() => GetRow(FocusedRowHandleCore);
        internal virtual int FocusedRowHandleCore => GridControl.InvalidRowHandle;

        /// <summary>Re-reads the rows from the data source and redraws.</summary>
        public abstract void RefreshData();

        /// <summary>Rebuilds the shown columns and rows.</summary>
        public virtual void LayoutChanged() { if (!IsInitializing && !IsLockUpdate) gridControl?.OnViewLayoutChanged(this); }

        /// <summary>Redraws the rows without rebuilding them.</summary>
        public virtual void Invalidate() { if (!IsInitializing) gridControl?.InvalidateDisplay(this); }
        public void Refresh() => Invalidate();

        public void Focus() => gridControl?.Focus();
        public virtual void Assign(BaseView v, bool copyEvents) { }

        public event EventHandler Click;
        public event EventHandler DoubleClick;
        public event MouseEventHandler MouseDown;
        public event MouseEventHandler MouseUp;
        public event MouseEventHandler MouseMove;
        public event KeyEventHandler KeyDown;
        public event KeyEventHandler KeyUp;
        public event KeyPressEventHandler KeyPress;
        public event EventHandler Layout;
        public event EventHandler DataSourceChanged;

        internal void RaiseClick(EventArgs e) => Click?.Invoke(this, e);
        internal void RaiseDoubleClick(EventArgs e) => DoubleClick?.Invoke(this, e);
        internal void RaiseMouseDown(MouseEventArgs e) => MouseDown?.Invoke(this, e);
        internal void RaiseMouseUp(MouseEventArgs e) => MouseUp?.Invoke(this, e);
        internal void RaiseMouseMove(MouseEventArgs e) => MouseMove?.Invoke(this, e);
        internal void RaiseKeyDown(KeyEventArgs e) => KeyDown?.Invoke(this, e);
        internal void RaiseKeyUp(KeyEventArgs e) => KeyUp?.Invoke(this, e);
        internal void RaiseKeyPress(KeyPressEventArgs e) => KeyPress?.Invoke(this, e);
        internal void RaiseLayout() => Layout?.Invoke(this, EventArgs.Empty);
        protected void RaiseDataSourceChanged() => DataSourceChanged?.Invoke(this, EventArgs.Empty);

        public override string ToString() => string.IsNullOrEmpty(Name) ? GetType().Name : Name;
    }
}
