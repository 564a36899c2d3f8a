// Stand-in for DevExpress.XtraGrid.Views.Layout (DevExpress WinForms suite): the card layout view. Its
// rows, columns and events are the column view's; the grid shows its cards as table rows.
using System;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Layout.Events;

namespace DevExpress.XtraGrid.Views.Layout
{
    public partial class LayoutView : ColumnView
    {
        public LayoutView() { }
        public LayoutView(GridControl ownerGrid) : this() { GridControl = ownerGrid; }
        public override GridColumn CreateColumn() => new LayoutViewColumn();
        public event LayoutViewCustomDrawCardCaptionEventHandler CustomDrawCardCaption;
        internal void RaiseCustomDrawCardCaption(LayoutViewCustomDrawCardCaptionEventArgs e) => CustomDrawCardCaption?.Invoke(this, e);
    }

    /// <summary>A layout view's column (a field on each card).</summary>
    public partial class LayoutViewColumn : GridColumn { }
}

namespace DevExpress.XtraGrid.Views.Layout.Events
{
    public delegate void LayoutViewCustomDrawCardCaptionEventHandler(object sender, LayoutViewCustomDrawCardCaptionEventArgs e);
    /// <summary>Lets a handler paint a card's caption or change its text.</summary>
    public partial class LayoutViewCustomDrawCardCaptionEventArgs : CustomDrawEventArgs
    {
        public LayoutViewCustomDrawCardCaptionEventArgs(Graphics graphics, Rectangle bounds, AppearanceObject appearance, int rowHandle, string caption)
            : base(graphics, bounds, appearance) { RowHandle = rowHandle; CardCaption = caption; }
        public int RowHandle { get; }
        public string CardCaption { get; set; }
    }
}
