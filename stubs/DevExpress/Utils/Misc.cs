// Stand-in for the smaller DevExpress.Utils types (DevExpress WinForms suite): shortcuts, tool-tip
// anchors, float points, image options, mouse arguments and the old wait dialog.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum ToolTipAnchor { Default, Object, Cursor }
    public enum Locations { Default, Left, Top, Right, Bottom }

    /// <summary>A keyboard shortcut of an editor button or a bar item.</summary>
    public partial class KeyShortcut
    {
        public KeyShortcut() : this(Keys.None) { }
        public KeyShortcut(Keys key) { Key = key; }
        public Keys Key { get; }
    }

    /// <summary>A point with float coordinates (report control locations).</summary>
    public partial struct PointFloat
    {
        public PointFloat(float x, float y) { X = x; Y = y; }
        public float X { get; set; }
        public float Y { get; set; }
    }

    /// <summary>The image settings of a button, bar item or editor button.</summary>
    public partial class ImageOptions
    {
        public Image Image { get; set; }
    }

    /// <summary>Image settings that can also pick an image of an image list by index.</summary>
    public partial class ImageCollectionImageOptions : ImageOptions
    {
        public int ImageIndex { get; set; } = -1;
        public object Images { get; set; }
    }

    /// <summary>Mouse arguments that a handler can mark handled.</summary>
    public partial class DXMouseEventArgs : MouseEventArgs
    {
        public DXMouseEventArgs(MouseButtons buttons, int clicks, int x, int y, int delta)
            : base(buttons, clicks, x, y, delta) { }
        public bool Handled { get; set; }

        /// <summary>The given arguments when they already are DXMouseEventArgs, else a copy of them
        /// (or of the current mouse state when they are plain EventArgs).</summary>
        public static DXMouseEventArgs GetMouseArgs(EventArgs e)
        {
            if (e is DXMouseEventArgs dx) return dx;
            if (e is MouseEventArgs m) return new DXMouseEventArgs(m.Button, m.Clicks, m.X, m.Y, m.Delta);
            var p = Control.MousePosition;
            return new DXMouseEventArgs(Control.MouseButtons, 1, p.X, p.Y, 0);
        }
    }

    /// <summary>The old-style wait dialog: a small top-most window with a caption, shown while it lives.</summary>
    public partial class WaitDialogForm : Form
    {
        readonly Label label = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter };

        public WaitDialogForm(string caption, string title)
        {
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            TopMost = true;
            Size = new Size(260, 90);
            Text = title ?? "";
            label.Text = caption ?? "";
            Controls.Add(label);
            Show();
            Application.DoEvents();
        }

        public string Caption { get => label.Text; set { label.Text = value; Application.DoEvents(); } }
    }
}

namespace DevExpress.Utils.Menu
{
    /// <summary>A popup menu of menu items, shown as a context menu strip.</summary>
    public partial class DXPopupMenu : Component { }
}

namespace DevExpress.Utils.Svg
{
    /// <summary>The suite's built-in vector images; none are used by name, so it only names the set.</summary>
    public static partial class CommonSvgImages { }
}
