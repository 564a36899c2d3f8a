// Stand-in for the bar items of DevExpress.XtraBars (DevExpress WinForms suite): buttons, sub-menus,
// check, static and editor items, their links and the click event. Each link an item has in a bar,
// ribbon group or popup menu is shown as a Windows Forms tool strip or menu entry; clicking that
// entry raises the item's ItemClick and then its manager's.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraBars
{
    /// <summary>
    /// Items keep each tool strip entry made for their links and copy caption, image, enabled and
    /// visible state onto them again whenever one of these changes, including a link's visibility.
    /// Bars and sub-menus that listen to their link collection rebuild their entries through
    /// BarStrips.Fill, which disposes the old ones.
    /// </summary>
    public enum BarItemVisibility { Always, Never, OnlyInCustomizing, OnlyInRuntime }
    public enum BarItemPaintStyle { Standard, Caption, CaptionInMenu, CaptionGlyph }
    public enum BarItemLinkAlignment { Default, Left, Right }
    public enum BarLinkUserDefines { None = 0, Caption = 1, PaintStyle = 2, Width = 4, KeyTip = 8 }

    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public partial class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item, BarItemLink link) { Item = item; Link = link; }
        public BarItem Item { get; }
        public BarItemLink Link { get; }
    }

    /// <summary>A key combination that runs an item.</summary>
    public partial class BarShortcut
    {
        public BarShortcut() { }
        public BarShortcut(Keys key) { Key = key; }
        public Keys Key { get; }
        public static readonly BarShortcut Empty = new BarShortcut();
    }

    /// <summary>The images an item shows: a picture of its own, or an index into its manager's image lists.</summary>
    public partial class BarItemImageOptions : ImageCollectionImageOptions
    {
        internal BarItem Owner;
        Image largeImage;
        int largeImageIndex = -1;
        public Image LargeImage { get => largeImage; set { largeImage = value; Owner?.UpdateViews(); } }
        public int LargeImageIndex { get => largeImageIndex; set { largeImageIndex = value; Owner?.UpdateViews(); } }
    }

    /// <summary>A command that bars, ribbon groups and menus show through links.</summary>
    public partial class BarItem : Component
    {
        string caption = "";
        bool enabled = true;
        BarItemVisibility visibility = BarItemVisibility.Always;
        // The strip entries that currently show this item, with the link each shows.
        readonly List<KeyValuePair<ToolStripItem, BarItemLink>> views = new List<KeyValuePair<ToolStripItem, BarItemLink>>();

        public BarItem() { ImageOptions = new BarItemImageOptions { Owner = this }; }

        public string Name { get; set; }
        public int Id { get; set; }
        public object Tag { get; set; }
        public string Description { get; set; }
        public string Hint { get; set; } = "";
        public Guid CategoryGuid { get; set; }
        public BarShortcut ItemShortcut { get; set; } = BarShortcut.Empty;
        public BarItemPaintStyle PaintStyle { get; set; }
        public BarItemLinkAlignment Alignment { get; set; }
        public Ribbon.RibbonItemStyles RibbonStyle { get; set; }
        public int Width { get; set; }
        public BarItemImageOptions ImageOptions { get; }
        public BarItemAppearances ItemAppearance { get; } = new BarItemAppearances();
        public bool AllowRightClickInMenu { get; set; } = true;
        public bool VisibleInSearchMenu { get; set; } = true;

        /// <summary>The bar manager whose Items hold this item (a ribbon's items report the ribbon's manager).</summary>
        public BarManager Manager { get; set; }
        internal Ribbon.RibbonControl Ribbon { get; set; }

        public string Caption { get => caption; set { caption = value ?? ""; UpdateViews(); } }
        public bool Enabled { get => enabled; set { enabled = value; UpdateViews(); } }
        public BarItemVisibility Visibility { get => visibility; set { visibility = value; UpdateViews(); } }
        public Image Glyph { get => ImageOptions.Image; set { ImageOptions.Image = value; UpdateViews(); } }
        public int ImageIndex { get => ImageOptions.ImageIndex; set { ImageOptions.ImageIndex = value; UpdateViews(); } }
        public int LargeImageIndex { get => ImageOptions.LargeImageIndex; set => ImageOptions.LargeImageIndex = value; }

        /// <summary>Every link of this item that a bar, group or menu holds.</summary>
        public List<BarItemLink> Links { get; } = new List<BarItemLink>();

        public event ItemClickEventHandler ItemClick;
        public event ItemClickEventHandler ItemDoubleClick;

        /// <summary>Runs the item as a click on it does.</summary>
        public void PerformClick() => OnClick(Links.FirstOrDefault());

        /// <summary>What a click on a link does: the item's own event, then the manager's (or ribbon's).</summary>
        protected internal virtual void OnClick(BarItemLink link)
        {
            if (!Enabled) return;
            var e = new ItemClickEventArgs(this, link);
            object sender = (object)Ribbon ?? (object)Manager ?? this;
            ItemClick?.Invoke(sender, e);
            Manager?.RaiseItemClick(sender, e);
            Ribbon?.RaiseItemClick(sender, e);
        }

        /// <summary>
        /// OnlyInCustomizing counts as hidden at all times, because this stub has no customization
        /// mode; in DevExpress such items appear while the user customizes the bars.
        /// </summary>
        internal bool IsShown => Visibility == BarItemVisibility.Always || Visibility == BarItemVisibility.OnlyInRuntime;

        /// <summary>Makes the tool strip (or menu, when inMenu) entry that shows this item through link.</summary>
        internal ToolStripItem CreateView(BarItemLink link, bool inMenu)
        {
            var strip = CreateStripItem(link, inMenu);
            views.RemoveAll(v => v.Key.IsDisposed);
            views.Add(new KeyValuePair<ToolStripItem, BarItemLink>(strip, link));
            strip.Tag = link;
            strip.DoubleClickEnabled = true;
            strip.DoubleClick += (s, e) => { if (Enabled) ItemDoubleClick?.Invoke((object)Ribbon ?? (object)Manager ?? this, new ItemClickEventArgs(this, link)); };
            if (Ribbon != null)
                strip.MouseUp += (s, e) => { if (e.Button == MouseButtons.Right) Ribbon.ShowCustomization(this, link); };
            ApplyTo(strip, link);
            return strip;
        }

        protected virtual ToolStripItem CreateStripItem(BarItemLink link, bool inMenu)
        {
            ToolStripItem strip = inMenu ? (ToolStripItem)new ToolStripMenuItem() : new ToolStripButton();
            strip.Click += (s, e) => OnClick(link);
            return strip;
        }

        /// <summary>Copies caption, image, hint, enabled and visible state onto a strip entry.</summary>
        protected virtual void ApplyTo(ToolStripItem strip, BarItemLink link)
        {
            strip.Text = string.IsNullOrEmpty(link?.Caption) ? Caption : link.Caption;
            strip.Name = Name;
            strip.ToolTipText = Hint;
            // The glyph and the caption are both set whatever PaintStyle the item or link has; in
            // DevExpress the Caption paint style shows the text without the glyph in bars.
            strip.Image = ResolveImage();
            strip.Enabled = Enabled;
            if (ItemAppearance.Normal.Font != null) strip.Font = ItemAppearance.Normal.Font;
            if (!ItemAppearance.Normal.ForeColor.IsEmpty) strip.ForeColor = ItemAppearance.Normal.ForeColor;
            bool shown = IsShown && (link == null || link.Visible);
            // Mono lays a strip out again only when it is told to: an entry shown after the strip was laid out gets its place
            if (strip.Available != shown) { strip.Available = shown; strip.Owner?.PerformLayout(); }
            if (link != null && link.Alignment == BarItemLinkAlignment.Right || Alignment == BarItemLinkAlignment.Right)
                strip.Alignment = ToolStripItemAlignment.Right;
            if (strip is ToolStripMenuItem mi && ItemShortcut != null && ItemShortcut.Key != Keys.None)
            {
                try { mi.ShortcutKeys = ItemShortcut.Key; } catch (InvalidEnumArgumentException) { }
            }
        }

        internal void UpdateViews()
        {
            views.RemoveAll(v => v.Key.IsDisposed);
            foreach (var v in views.ToArray()) ApplyTo(v.Key, v.Value);
        }

        internal IEnumerable<ToolStripItem> Views { get { views.RemoveAll(v => v.Key.IsDisposed); return views.Select(v => v.Key); } }

        /// <summary>The item's own image, else its ImageIndex in its manager's or ribbon's image list.</summary>
        internal Image ResolveImage()
        {
            if (ImageOptions.Image != null) return ImageOptions.Image;
            if (ImageOptions.LargeImage != null) return ImageOptions.LargeImage;
            object images = (object)Ribbon?.Images ?? Manager?.Images;
            // LargeImageIndex and the manager's LargeImages are never looked up here, unlike
            // DevExpress, which uses them for large buttons and ribbon items.
            return ImageFrom(images, ImageOptions.ImageIndex);
        }

        internal static Image ImageFrom(object images, int index)
        {
            if (index < 0) return null;
            if (images is ImageCollection ic && index < ic.Images.Count) return ic.Images[index];
            if (images is ImageList il && index < il.Images.Count) return il.Images[index];
            return null;
        }
    }

    public partial class BarButtonItem : BarItem
    {
        public BarButtonItem() { }
        public BarButtonItem(BarManager manager, string caption) { Caption = caption; manager?.Items.Add(this); }
        public BarButtonItem(BarManager manager, string caption, int imageIndex) : this(manager, caption) { ImageIndex = imageIndex; }
    }

    public partial class BarLargeButtonItem : BarButtonItem { }

    /// <summary>A button whose links and item share one pressed state.</summary>
    public partial class BarCheckItem : BarItem
    {
        bool isChecked;
        public BarCheckItem() { }
        public BarCheckItem(BarManager manager, bool check) { isChecked = check; manager?.Items.Add(this); }
        public bool Checked
        {
            get => isChecked;
            set
            {
                if (isChecked == value) return;
                isChecked = value;
                UpdateViews();
                CheckedChanged?.Invoke(this, new ItemClickEventArgs(this, null));
            }
        }
        public event ItemClickEventHandler CheckedChanged;

        protected internal override void OnClick(BarItemLink link)
        {
            if (!Enabled) return;
            Checked = !Checked;
            base.OnClick(link);
        }

        protected override void ApplyTo(ToolStripItem strip, BarItemLink link)
        {
            base.ApplyTo(strip, link);
            if (strip is ToolStripButton b) b.Checked = Checked;
            if (strip is ToolStripMenuItem m) m.Checked = Checked;
        }
    }

    /// <summary>A caption that shows text (status bars, labels in bars).</summary>
    public partial class BarStaticItem : BarItem
    {
        public bool AutoSize { get; set; } = true;
        public StringAlignment TextAlignment { get; set; }

        protected override ToolStripItem CreateStripItem(BarItemLink link, bool inMenu)
        {
            if (inMenu) return base.CreateStripItem(link, inMenu);
            var strip = new ToolStripLabel();
            strip.Click += (s, e) => OnClick(link);
            return strip;
        }
    }

    /// <summary>An item that opens a menu of its own links.</summary>
    public partial class BarSubItem : BarItem
    {
        public BarSubItem()
        {
            ItemLinks = new BarItemLinkCollection(this);
            ItemLinks.Changed += RefillViews;
            LinksPersistInfo = new LinksInfo(ItemLinks);
        }
        public BarSubItem(BarManager manager, string caption) : this() { Caption = caption; manager?.Items.Add(this); }

        public BarItemLinkCollection ItemLinks { get; }
        public LinksInfo LinksPersistInfo { get; }
        public event EventHandler Popup;

        public void AddItems(BarItem[] items) { foreach (var i in items) ItemLinks.Add(i); }

        protected override ToolStripItem CreateStripItem(BarItemLink link, bool inMenu)
        {
            ToolStripDropDownItem strip = inMenu ? (ToolStripDropDownItem)new ToolStripMenuItem() : new ToolStripDropDownButton();
            strip.Click += (s, e) => OnClick(link);
            strip.DropDownOpening += (s, e) => Popup?.Invoke(this, EventArgs.Empty);
            BarStrips.Fill(strip.DropDownItems, ItemLinks, true);
            return strip;
        }

        void RefillViews()
        {
            foreach (var v in Views.OfType<ToolStripDropDownItem>().ToArray())
                BarStrips.Fill(v.DropDownItems, ItemLinks, true);
        }
    }

    public partial class BarItemAppearances
    {
        public AppearanceObject Normal { get; } = new AppearanceObject();
    }

    /// <summary>An item that stands for its links, shown as a menu of them.</summary>
    public partial class BarLinkContainerItem : BarItem
    {
        public BarLinkContainerItem()
        {
            ItemLinks = new BarItemLinkCollection(this);
            LinksPersistInfo = new LinksInfo(ItemLinks);
        }
        public BarItemLinkCollection ItemLinks { get; }
        public LinksInfo LinksPersistInfo { get; }

        protected override ToolStripItem CreateStripItem(BarItemLink link, bool inMenu)
        {
            // DevExpress places a container's links inline in the bar or menu that holds it; here
            // they sit in a drop-down of their own, and since ItemLinks.Changed is not handled,
            // links added later do not reach entries already made.
            var strip = inMenu ? (ToolStripDropDownItem)new ToolStripMenuItem() : new ToolStripDropDownButton();
            BarStrips.Fill(strip.DropDownItems, ItemLinks, true);
            return strip;
        }
    }

    /// <summary>A row of buttons shown together (drawn as its links side by side).</summary>
    public partial class BarButtonGroup : BarItem
    {
        public BarButtonGroup()
        {
            ItemLinks = new BarItemLinkCollection(this);
            LinksPersistInfo = new LinksInfo(ItemLinks);
        }
        public BarItemLinkCollection ItemLinks { get; }
        public LinksInfo LinksPersistInfo { get; }

        protected override ToolStripItem CreateStripItem(BarItemLink link, bool inMenu)
        {
            // DevExpress draws a button group's links side by side in one row; here they are shown
            // as a drop-down list instead.
            var strip = inMenu ? (ToolStripDropDownItem)new ToolStripMenuItem() : new ToolStripDropDownButton();
            BarStrips.Fill(strip.DropDownItems, ItemLinks, true);
            return strip;
        }
    }

    /// <summary>One appearance of an item in a bar, group or menu.</summary>
    public partial class BarItemLink
    {
        bool visible = true;
        internal BarItemLink(BarItem item, BarItemLinkCollection owner) { Item = item; Owner = owner; }
        public BarItem Item { get; }
        internal BarItemLinkCollection Owner { get; set; }
        public bool BeginGroup { get; set; }
        public string Caption { get; set; }
        public BarItemLinkAlignment Alignment { get; set; }
        public BarItemPaintStyle PaintStyle { get; set; }
        public object Data { get; set; }
        public bool Visible { get => visible; set { visible = value; Item?.UpdateViews(); } }
        public bool Enabled => Item != null && Item.Enabled;
        /// <summary>
        /// An empty body in this stub, whereas DevExpress moves keyboard focus to the link.
        /// </summary>
        public void Focus() { }
    }

    /// <summary>The ordered links of a bar, group, sub-menu or popup menu.</summary>
    public partial class BarItemLinkCollection : System.Collections.ObjectModel.Collection<BarItemLink>
    {
        public BarItemLinkCollection() { }
        internal BarItemLinkCollection(object owner) { Owner = owner; }
        internal object Owner { get; }
        internal event Action Changed;

        public BarItemLink Add(BarItem item) => Add(item, false);
        public BarItemLink Add(BarItem item, bool beginGroup)
        {
            var link = new BarItemLink(item, this) { BeginGroup = beginGroup };
            Add(link);
            return link;
        }
        public BarItemLink Insert(int index, BarItem item)
        {
            var link = new BarItemLink(item, this);
            Insert(index, link);
            return link;
        }
        public void AddRange(BarItem[] items) { foreach (var i in items) Add(i); }
        public void Remove(BarItem item) { foreach (var l in this.Where(l => l.Item == item).ToList()) Remove(l); }

        protected override void InsertItem(int index, BarItemLink link)
        {
            link.Owner = this;
            base.InsertItem(index, link);
            link.Item?.Links.Add(link);
            Changed?.Invoke();
        }
        protected override void RemoveItem(int index)
        {
            var link = this[index];
            base.RemoveItem(index);
            link.Item?.Links.Remove(link);
            Changed?.Invoke();
        }
        protected override void ClearItems()
        {
            foreach (var l in this) l.Item?.Links.Remove(l);
            base.ClearItems();
            Changed?.Invoke();
        }
    }

    /// <summary>How the designer records a link: the item and whether a group starts before it.</summary>
    public partial class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem item) : this(item, false) { }
        public LinkPersistInfo(BarItem item, bool beginGroup) { Item = item; BeginGroup = beginGroup; }
        public LinkPersistInfo(BarLinkUserDefines userDefine, BarItem item, string caption, bool beginGroup, bool visible, bool mostRecentlyUsed,
            int width, DevExpress.XtraEditors.Repository.RepositoryItem edit, BarItemPaintStyle paintStyle, string keyTip, string dropDownKeyTip)
        {
            Item = item; BeginGroup = beginGroup; Visible = visible;
            if ((userDefine & BarLinkUserDefines.Caption) != 0) Caption = caption;
            // PaintStyle is kept whether or not userDefine holds the PaintStyle flag, and width,
            // edit, key tips and mostRecentlyUsed are dropped; DevExpress applies these only when
            // their flag is set.
            PaintStyle = paintStyle;
        }
        public BarItem Item { get; }
        public bool BeginGroup { get; }
        public bool Visible { get; } = true;
        public string Caption { get; }
        public BarItemPaintStyle PaintStyle { get; }
    }

    /// <summary>The designer's list of links: each one added becomes a link of the owner at once.</summary>
    public partial class LinksInfo : List<LinkPersistInfo>
    {
        readonly BarItemLinkCollection links;
        internal LinksInfo(BarItemLinkCollection links) { this.links = links; }
        public new void Add(LinkPersistInfo info)
        {
            base.Add(info);
            if (info?.Item == null) return;
            var link = new BarItemLink(info.Item, links) { BeginGroup = info.BeginGroup, Caption = info.Caption, PaintStyle = info.PaintStyle };
            if (!info.Visible) link.Visible = false;
            links.Add(link);
        }
        public void AddRange(LinkPersistInfo[] infos) { foreach (var i in infos) Add(i); }
    }

    /// <summary>Turns links into tool strip or menu entries.</summary>
    internal static class BarStrips
    {
        internal static void Fill(ToolStripItemCollection target, IEnumerable<BarItemLink> links, bool inMenu)
        {
            foreach (ToolStripItem old in target.Cast<ToolStripItem>().ToList()) old.Dispose();
            target.Clear();
            foreach (var link in links.ToList())
            {
                if (link.Item == null) continue;
                if (link.BeginGroup && target.Count > 0) target.Add(new ToolStripSeparator());
                target.Add(link.Item.CreateView(link, inMenu));
            }
        }
    }
}
