// Stand-in for the plain controls of DevExpress.XtraEditors (DevExpress WinForms suite), each the
// Windows Forms control it resembles: SimpleButton (Button), LabelControl (Label), GroupControl
// (GroupBox), PanelControl (Panel), SplitContainerControl (SplitContainer), list boxes, and
// XtraMessageBox (MessageBox).
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors
{
    public enum ImageLocation { Default, TopLeft, TopCenter, TopRight, MiddleLeft, MiddleCenter, MiddleRight, BottomLeft, BottomCenter, BottomRight }
    public enum LabelAutoSizeMode { Default, None, Horizontal, Vertical }
    public enum Alignment { Default, Near, Center, Far }

    /// <summary>The image settings of a SimpleButton: the image and where it sits.</summary>
    public partial class SimpleButtonImageOptions : ImageCollectionImageOptions
    {
        internal event EventHandler Changed;
        Image image;
        ImageLocation location;
        public new Image Image { get => image; set { image = value; base.Image = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public ImageLocation Location { get => location; set { location = value; Changed?.Invoke(this, EventArgs.Empty); } }
    }

    /// <summary>A push button.</summary>
    public partial class SimpleButton : Button
    {
        readonly ToolTip toolTip = new ToolTip();
        string toolTipText;

        public SimpleButton()
        {
            ImageOptions.Changed += (s, e) => ApplyImage();
            UseVisualStyleBackColor = true;
        }

        public SimpleButtonImageOptions ImageOptions { get; } = new SimpleButtonImageOptions();
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public IStyleController StyleController { get; set; }
        public bool AllowFocus { get; set; } = true;

        public new Image Image { get => ImageOptions.Image; set => ImageOptions.Image = value; }
        public ImageLocation ImageLocation { get => ImageOptions.Location; set => ImageOptions.Location = value; }

        public string ToolTip
        {
            get => toolTipText;
            set { toolTipText = value; toolTip.SetToolTip(this, value); }
        }

        void ApplyImage()
        {
            base.Image = ImageOptions.Image;
            switch (ImageOptions.Location)
            {
                case ImageLocation.MiddleCenter: ImageAlign = ContentAlignment.MiddleCenter; TextImageRelation = TextImageRelation.Overlay; break;
                case ImageLocation.TopCenter: ImageAlign = ContentAlignment.TopCenter; TextImageRelation = TextImageRelation.ImageAboveText; break;
                case ImageLocation.MiddleRight: ImageAlign = ContentAlignment.MiddleRight; TextImageRelation = TextImageRelation.TextBeforeImage; break;
                default: ImageAlign = ContentAlignment.MiddleLeft; TextImageRelation = TextImageRelation.ImageBeforeText; break;
            }
        }
    }

    /// <summary>A button with a drop-down part.</summary>
    public partial class DropDownButton : SimpleButton
    {
        public DevExpress.Utils.Menu.IDXMenuManager MenuManager { get; set; }
    }

    /// <summary>A text label; it sizes itself to its text unless AutoSizeMode is None.</summary>
    public partial class LabelControl : Label
    {
        LabelAutoSizeMode autoSizeMode;

        public LabelControl() { AutoSize = true; }

        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public IStyleController StyleController { get; set; }

        public LabelAutoSizeMode AutoSizeMode
        {
            get => autoSizeMode;
            set { autoSizeMode = value; AutoSize = value != LabelAutoSizeMode.None; }
        }

        /// <summary>The size of the text on its lines (the text alone, as the suite measures a label's
        /// text, without the padding TextRenderer adds around it), no smaller than MinimumSize (the text
        /// is not wrapped to a minimum width).</summary>
        public override Size GetPreferredSize(Size proposedSize)
        {
            var text = TextRenderer.MeasureText(string.IsNullOrEmpty(Text) ? " " : Text, Font, Size.Empty, TextFormatFlags.NoPadding);
            return new Size(Math.Max(MinimumSize.Width, text.Width + Padding.Horizontal),
                            Math.Max(MinimumSize.Height, text.Height + Padding.Vertical));
        }
    }

    /// <summary>A captioned group box.</summary>
    public partial class GroupControl : GroupBox, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public AppearanceObject AppearanceCaption { get; } = new AppearanceObject();
        public new BorderStyles BorderStyle { get; set; }
    }

    /// <summary>A panel.</summary>
    public partial class PanelControl : Panel, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
        BorderStyles borderStyle;
        public AppearanceObject Appearance { get; } = new AppearanceObject();

        public new BorderStyles BorderStyle
        {
            get => borderStyle;
            set { borderStyle = value; base.BorderStyle = value == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle; }
        }
    }

    /// <summary>The panel a PopupContainerEdit drops down: hidden where it is placed on the form, it is
    /// shown inside its editor's drop-down (or where the code shows it).</summary>
    public partial class PopupContainerControl : PanelControl
    {
        public PopupContainerControl() { Visible = false; }
    }

    /// <summary>Two panels with a splitter; Horizontal (the default) puts them side by side.</summary>
    public partial class SplitContainerControl : SplitContainer, ISupportInitialize
    {
        bool horizontal = true;
        int splitterPosition = -1;

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() => ApplySplitterPosition();

        public bool Horizontal
        {
            get => horizontal;
            set { horizontal = value; Orientation = value ? Orientation.Vertical : Orientation.Horizontal; }
        }

        /// <summary>The splitter's distance from the left (or top); a position the control is still too
        /// small for is applied once it has grown (designers set it before the size).</summary>
        public int SplitterPosition
        {
            get => SplitterDistance;
            set { splitterPosition = value; ApplySplitterPosition(); }
        }

        void ApplySplitterPosition()
        {
            if (splitterPosition < 0) return;
            int length = Orientation == Orientation.Vertical ? Width : Height;
            if (splitterPosition < Panel1MinSize || splitterPosition > length - Panel2MinSize - SplitterWidth) return;
            SplitterDistance = splitterPosition;
            splitterPosition = -1;
        }

        protected override void OnSizeChanged(EventArgs e) { base.OnSizeChanged(e); ApplySplitterPosition(); }

        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }

    public partial class SplitterControl : Splitter { }

    /// <summary>A list box.</summary>
    public partial class ListBoxControl : ListBox
    {
        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }

    /// <summary>A list of check boxes whose entries are CheckedListBoxItems (CheckedItems lists
    /// the checked ones).</summary>
    public partial class CheckedListBoxControl : CheckedListBox
    {
        public CheckedListBoxControl() { CheckOnClick = true; Items = new CheckedListBoxControlItems(this); }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public new CheckedListBoxControlItems Items { get; }

        public void CheckAll() { for (int i = 0; i < base.Items.Count; i++) SetItemChecked(i, true); }
        public void UnCheckAll() { for (int i = 0; i < base.Items.Count; i++) SetItemChecked(i, false); }

        /// <summary>Keeps each item's CheckState as the list shows it.</summary>
        protected override void OnItemCheck(System.Windows.Forms.ItemCheckEventArgs ice)
        {
            if (base.Items[ice.Index] is CheckedListBoxItem item) item.SetCheckStateSilently(ice.NewValue);
            base.OnItemCheck(ice);
        }

        internal void OnItemChanged(CheckedListBoxItem item)
        {
            int index = base.Items.IndexOf(item);
            if (index < 0) return;
            if (GetItemCheckState(index) != item.CheckState) SetItemCheckState(index, item.CheckState);
            RefreshItem(index);
        }

        /// <summary>The entries of a CheckedListBoxControl.</summary>
        public partial class CheckedListBoxControlItems : System.Collections.Generic.IEnumerable<CheckedListBoxItem>
        {
            readonly CheckedListBoxControl owner;
            internal CheckedListBoxControlItems(CheckedListBoxControl owner) { this.owner = owner; }

            public int Count => owner.base_Items.Count;
            public CheckedListBoxItem this[int index] => (CheckedListBoxItem)owner.base_Items[index];

            public CheckedListBoxItem Add(object value, string description, CheckState checkState, bool enabled)
            {
                var item = new CheckedListBoxItem(value, description, checkState, enabled) { Owner = owner };
                owner.base_Items.Add(item, checkState);
                return item;
            }

            public System.Collections.Generic.IEnumerator<CheckedListBoxItem> GetEnumerator() => owner.base_Items.Cast<CheckedListBoxItem>().GetEnumerator();
            System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();
        }

        ObjectCollection base_Items => base.Items;
    }

    /// <summary>A search box: a text editor whose text filters its client.</summary>
    public partial class SearchControl : ButtonEdit
    {
        public object Client { get; set; }
    }

    /// <summary>The suite's message box: shows as MessageBox.Show does.</summary>
    public static partial class XtraMessageBox
    {
        public static DialogResult Show(string text) => MessageBox.Show(text);
        public static DialogResult Show(string text, string caption) => MessageBox.Show(text, caption);
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons) => MessageBox.Show(text, caption, buttons);
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) => MessageBox.Show(text, caption, buttons, icon);
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton) => MessageBox.Show(text, caption, buttons, icon, defaultButton);
        public static DialogResult Show(IWin32Window owner, string text) => MessageBox.Show(owner, text);
        public static DialogResult Show(IWin32Window owner, string text, string caption) => MessageBox.Show(owner, text, caption);
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons) => MessageBox.Show(owner, text, caption, buttons);
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) => MessageBox.Show(owner, text, caption, buttons, icon);
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton) => MessageBox.Show(owner, text, caption, buttons, icon, defaultButton);
    }
}
