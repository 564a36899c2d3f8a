// Stand-in for DevExpress.XtraBars.Ribbon (DevExpress WinForms suite): the ribbon form, ribbon
// control, pages, groups, application menu and status bar. The ribbon shows as a MenuStrip: the
// application menu first, then one menu per visible page whose entries are its groups' links
// (a group's caption heads them); clicking an entry raises the item's ItemClick and the ribbon's.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraBars.Ribbon
{
    [Flags] public enum RibbonItemStyles { Default = 0, Large = 1, SmallWithText = 2, SmallWithoutText = 4, All = 7 }
    public enum RibbonControlStyle { Default, Office2007, Office2010, Office2013, Office2019, TabletOffice, OfficeUniversal, MacOffice }
    public enum RibbonQuickAccessToolbarLocation { Default, Above, Below, Hidden }

    /// <summary>The main window with a ribbon: a skinned form (XtraForm) that knows its ribbon and status bar.</summary>
    public partial class RibbonForm : DevExpress.XtraEditors.XtraForm
    {
        public RibbonControl Ribbon { get; set; }
        public RibbonStatusBar StatusBar { get; set; }
    }

    /// <summary>The ribbon: pages of groups of item links, drawn as a menu bar.</summary>
    public partial class RibbonControl : Control, ISupportInitialize, DevExpress.Utils.Menu.IDXMenuManager
    {
        readonly MenuStrip menu = new MenuStrip { Dock = DockStyle.Fill, GripStyle = ToolStripGripStyle.Hidden };
        int initCount;
        bool built, rebuildQueued;

        public RibbonControl()
        {
            Dock = DockStyle.Top;
            Controls.Add(menu);
            Height = menu.PreferredSize.Height;
            Items = new RibbonBarItems(this);
            Pages = new RibbonPageCollection(this);
            PageHeaderItemLinks = new BarItemLinkCollection(this);
            QuickToolbarItemLinks = new BarItemLinkCollection(this);
            Toolbar = new RibbonQuickAccessToolbar(QuickToolbarItemLinks);
            PageHeaderItemLinks.Changed += Changed;
            QuickToolbarItemLinks.Changed += Changed;
            ExpandCollapseItem = new RibbonExpandCollapseItem { Caption = "" , Visibility = BarItemVisibility.Never };
            SearchEditItem = new RibbonSearchEditItem { Visibility = BarItemVisibility.Never };
            Manager = new BarManager();
        }

        public RibbonBarItems Items { get; }
        public RibbonPageCollection Pages { get; }
        public BarItemLinkCollection PageHeaderItemLinks { get; }
        public BarItemLinkCollection QuickToolbarItemLinks { get; }
        public RibbonQuickAccessToolbar Toolbar { get; }
        public RibbonExpandCollapseItem ExpandCollapseItem { get; }
        public RibbonSearchEditItem SearchEditItem { get; }
        /// <summary>The manager the ribbon's items report; its ItemClick is raised as the ribbon's.</summary>
        public BarManager Manager { get; }
        public DevExpress.XtraEditors.Repository.RepositoryItemCollection RepositoryItems { get; } = new DevExpress.XtraEditors.Repository.RepositoryItemCollection();
        public object ApplicationButtonDropDownControl { get; set; }
        /// <summary>
        /// The application button's image is stored, but Build never reads it. DevExpress draws
        /// this image on the button. Here the button is a menu entry showing ApplicationButtonText,
        /// or ☰ when that is empty.
        /// </summary>
        public BarItemImageOptions ApplicationButtonImageOptions { get; } = new BarItemImageOptions();
        public string ApplicationButtonText { get; set; }
        public object Images { get; set; }
        public object LargeImages { get; set; }
        public int MaxItemId { get; set; }
        /// <summary>
        /// RibbonStyle, ShowExpandCollapseButton, ToolbarLocation and Minimized are only stored,
        /// and Build reads none of them. So the quick access links always sit on the menu bar ahead
        /// of the pages, even when ToolbarLocation is Hidden, and Minimized collapses nothing.
        /// </summary>
        public RibbonControlStyle RibbonStyle { get; set; }
        public DefaultBoolean ShowExpandCollapseButton { get; set; }
        public RibbonStatusBar StatusBar { get; set; }
        public RibbonQuickAccessToolbarLocation ToolbarLocation { get; set; }
        public bool Minimized { get; set; }
        /// <summary>The menu bar that shows the ribbon.</summary>
        public MenuStrip MenuStrip => menu;

        public event ItemClickEventHandler ItemClick;
        public event RibbonCustomizationMenuEventHandler ShowCustomizationMenu;
        internal void RaiseItemClick(object sender, ItemClickEventArgs e) => ItemClick?.Invoke(sender, e);

        public void BeginInit() => initCount++;
        public void EndInit() { if (initCount > 0) initCount--; if (initCount == 0) Build(); }

        /// <summary>Something the menu shows changed: rebuild now, or soon once the window exists.</summary>
        internal void Changed()
        {
            if (initCount > 0 || !built) return;
            if (!IsHandleCreated) { Build(); return; }
            if (rebuildQueued) return;
            rebuildQueued = true;
            BeginInvoke((Action)(() => { rebuildQueued = false; Build(); }));
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            if (!built) Build();
        }

        /// <summary>Fills the menu bar: application menu, pages with their groups, page header links.</summary>
        public void Build()
        {
            built = true;
            foreach (ToolStripItem old in menu.Items.Cast<ToolStripItem>().ToList()) old.Dispose();
            menu.Items.Clear();
            var appLinks = (ApplicationButtonDropDownControl as ApplicationMenu)?.ItemLinks
                ?? (ApplicationButtonDropDownControl as PopupMenu)?.ItemLinks;
            if (appLinks != null && appLinks.Count > 0)
            {
                var app = new ToolStripMenuItem(string.IsNullOrEmpty(ApplicationButtonText) ? "☰" : ApplicationButtonText) { Name = "applicationButton" };
                BarStrips.Fill(app.DropDownItems, appLinks, true);
                menu.Items.Add(app);
            }
            foreach (var link in QuickToolbarItemLinks.Where(l => l.Item != null)) menu.Items.Add(link.Item.CreateView(link, false));
            foreach (var page in Pages) menu.Items.Add(page.CreateView());
            foreach (var link in PageHeaderItemLinks.Where(l => l.Item != null))
            {
                var v = link.Item.CreateView(link, false);
                v.Alignment = ToolStripItemAlignment.Right;
                menu.Items.Add(v);
            }
            Height = menu.PreferredSize.Height;
        }

        PopupMenu customizationMenu;
        BarItem customizedItem;

        /// <summary>The right-click menu of a ribbon entry: add it to or remove it from the quick access toolbar.</summary>
        internal void ShowCustomization(BarItem item, BarItemLink link)
        {
            // The menu holds just the add and remove entries; it is built once and reused for
            // every item. The DevExpress customization menu also offers entries such as showing
            // the toolbar below the ribbon and minimizing the ribbon.
            if (customizationMenu == null)
            {
                var add = new BarButtonItem { Caption = "Add to Quick Access Toolbar" };
                add.ItemClick += (s, e) => { if (!QuickToolbarItemLinks.Any(l => l.Item == customizedItem)) QuickToolbarItemLinks.Add(customizedItem); };
                var remove = new BarButtonItem { Caption = "Remove from Quick Access Toolbar" };
                remove.ItemClick += (s, e) => QuickToolbarItemLinks.Remove(customizedItem);
                customizationMenu = new PopupMenu();
                customizationMenu.ItemLinks.Add(add);
                customizationMenu.ItemLinks.Add(remove);
            }
            customizedItem = item;
            var owner = link?.Owner;
            var hit = new ViewInfo.RibbonHitInfo
            {
                Item = item, Link = link,
                HitTest = owner == QuickToolbarItemLinks ? ViewInfo.RibbonHitTest.Toolbar
                    : owner == PageHeaderItemLinks ? ViewInfo.RibbonHitTest.PageHeaderItem
                    : owner?.Owner is RibbonPageGroup ? ViewInfo.RibbonHitTest.PageItem : ViewInfo.RibbonHitTest.Item,
            };
            bool inToolbar = QuickToolbarItemLinks.Any(l => l.Item == item);
            customizationMenu.ItemLinks[0].Visible = !inToolbar;
            customizationMenu.ItemLinks[1].Visible = inToolbar;
            var e = new RibbonCustomizationMenuEventArgs(hit, customizationMenu);
            ShowCustomizationMenu?.Invoke(this, e);
            if (e.ShowCustomizationMenu) customizationMenu.ShowPopup(Control.MousePosition);
        }
    }

    /// <summary>The ribbon's items; each added item learns its ribbon.</summary>
    public partial class RibbonBarItems : System.Collections.ObjectModel.Collection<BarItem>
    {
        readonly RibbonControl ribbon;
        internal RibbonBarItems(RibbonControl ribbon) { this.ribbon = ribbon; }
        public void AddRange(BarItem[] items) { foreach (var i in items) Add(i); }
        public BarItem this[string name] => this.FirstOrDefault(i => i.Name == name);
        protected override void InsertItem(int index, BarItem item)
        {
            if (item == null) return;
            item.Ribbon = ribbon;
            if (item.Manager == null) item.Manager = ribbon.Manager;
            base.InsertItem(index, item);
        }
    }

    public partial class RibbonExpandCollapseItem : BarButtonItem { }
    public partial class RibbonSearchEditItem : BarItem { }

    /// <summary>The quick access toolbar: its links and a saved layout of them.</summary>
    public partial class RibbonQuickAccessToolbar
    {
        internal RibbonQuickAccessToolbar(BarItemLinkCollection links) { ItemLinks = links; }
        public BarItemLinkCollection ItemLinks { get; }

        /// <summary>Writes the names of the toolbar's items to an XML file.</summary>
        public void SaveLayoutToXml(string fileName)
        {
            var doc = new System.Xml.Linq.XElement("QuickAccessToolbar",
                ItemLinks.Where(l => l.Item != null).Select(l => new System.Xml.Linq.XElement("Item",
                    new System.Xml.Linq.XAttribute("Name", l.Item.Name ?? ""), new System.Xml.Linq.XAttribute("BeginGroup", l.BeginGroup))));
            doc.Save(fileName);
        }

        /// <summary>Puts back on the toolbar the items a saved layout names, among those the ribbon holds.</summary>
        public void RestoreLayoutFromXml(string fileName)
        {
            var ribbon = ItemLinks.Owner as RibbonControl;
            if (ribbon == null || !System.IO.File.Exists(fileName)) return;
            var doc = System.Xml.Linq.XElement.Load(fileName);
            var links = new List<BarItemLink>();
            ItemLinks.Clear();
            foreach (var e in doc.Elements("Item"))
            {
                var item = ribbon.Items.FirstOrDefault(i => i.Name == (string)e.Attribute("Name"));
                if (item != null) ItemLinks.Add(item, (bool?)e.Attribute("BeginGroup") ?? false);
            }
        }
    }

    public partial class RibbonPageCollection : System.Collections.ObjectModel.Collection<RibbonPage>
    {
        readonly RibbonControl ribbon;
        internal RibbonPageCollection(RibbonControl ribbon) { this.ribbon = ribbon; }
        public void AddRange(RibbonPage[] pages) { foreach (var p in pages) Add(p); }
        public RibbonPage this[string text] => this.FirstOrDefault(p => p.Text == text || p.Name == text);
        protected override void InsertItem(int index, RibbonPage page) { page.Ribbon = ribbon; base.InsertItem(index, page); ribbon.Changed(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); ribbon.Changed(); }
        protected override void ClearItems() { base.ClearItems(); ribbon.Changed(); }
    }

    /// <summary>A ribbon tab: a menu of its groups.</summary>
    public partial class RibbonPage : Component
    {
        string text = "";
        bool visible = true;

        public RibbonPage() { Groups = new RibbonPageGroupCollection(this); }
        public RibbonPage(string text) : this() { this.text = text; }

        public RibbonControl Ribbon { get; internal set; }
        public RibbonPageGroupCollection Groups { get; }
        public string Name { get; set; }
        public object Tag { get; set; }
        public string Text { get => text; set { text = value; Ribbon?.Changed(); } }
        public bool Visible { get => visible; set { visible = value; Ribbon?.Changed(); } }
        public BarItemImageOptions ImageOptions { get; } = new BarItemImageOptions();
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public string KeyTip { get; set; }

        internal ToolStripMenuItem CreateView()
        {
            var view = new ToolStripMenuItem(Text) { Name = Name, Available = Visible };
            view.Image = ImageOptions.Image ?? BarItem.ImageFrom(Ribbon?.Images, ImageOptions.ImageIndex);
            foreach (var group in Groups.Where(g => g.Visible))
            {
                if (view.DropDownItems.Count > 0) view.DropDownItems.Add(new ToolStripSeparator());
                if (!string.IsNullOrEmpty(group.Text))
                    view.DropDownItems.Add(new ToolStripLabel(group.Text) { Name = group.Name, Font = new Font(view.Font, FontStyle.Bold) });
                foreach (var link in group.ItemLinks.Where(l => l.Item != null).ToList())
                {
                    if (link.BeginGroup) view.DropDownItems.Add(new ToolStripSeparator());
                    view.DropDownItems.Add(link.Item.CreateView(link, true));
                }
            }
            return view;
        }
    }

    public partial class RibbonPageGroupCollection : System.Collections.ObjectModel.Collection<RibbonPageGroup>
    {
        readonly RibbonPage page;
        internal RibbonPageGroupCollection(RibbonPage page) { this.page = page; }
        public void AddRange(RibbonPageGroup[] groups) { foreach (var g in groups) Add(g); }
        public RibbonPageGroup this[string text] => this.FirstOrDefault(g => g.Text == text || g.Name == text);
        protected override void InsertItem(int index, RibbonPageGroup group) { group.Page = page; base.InsertItem(index, group); page.Ribbon?.Changed(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); page.Ribbon?.Changed(); }
        protected override void ClearItems() { base.ClearItems(); page.Ribbon?.Changed(); }
    }

    /// <summary>A named set of links within a page.</summary>
    public partial class RibbonPageGroup : Component
    {
        string text = "";
        bool visible = true;

        public RibbonPageGroup()
        {
            ItemLinks = new RibbonPageGroupItemLinkCollection(this);
            ItemLinks.Changed += () => Page?.Ribbon?.Changed();
        }
        public RibbonPageGroup(string text) : this() { this.text = text; }

        public RibbonPage Page { get; internal set; }
        public RibbonPageGroupItemLinkCollection ItemLinks { get; }
        public string Name { get; set; }
        public object Tag { get; set; }
        public string Text { get => text; set { text = value; Page?.Ribbon?.Changed(); } }
        public bool Visible { get => visible; set { visible = value; Page?.Ribbon?.Changed(); } }
        public bool AllowTextClipping { get; set; } = true;
        /// <summary>
        /// CaptionButtonVisible is only stored, so no caption button appears and no click is
        /// raised. In DevExpress it shows a button in the group's caption.
        /// </summary>
        public DefaultBoolean CaptionButtonVisible { get; set; }
        public BarItemImageOptions ImageOptions { get; } = new BarItemImageOptions();
    }

    public partial class RibbonPageGroupItemLinkCollection : BarItemLinkCollection
    {
        internal RibbonPageGroupItemLinkCollection(RibbonPageGroup group) : base(group) { }
    }

    /// <summary>The menu under the application button.</summary>
    public partial class ApplicationMenu : PopupMenu
    {
        public ApplicationMenu() { }
        public ApplicationMenu(IContainer container) : base(container) { }
        /// <summary>
        /// Only stored. The menu shows as a plain drop-down, so no right pane appears, whereas
        /// DevExpress shows one when this is true.
        /// </summary>
        public bool ShowRightPane { get; set; }
    }

    /// <summary>The status bar under a ribbon form: its links on a StatusStrip.</summary>
    public partial class RibbonStatusBar : Control
    {
        readonly StatusStrip strip = new StatusStrip { Dock = DockStyle.Fill, SizingGrip = false };
        public RibbonStatusBar()
        {
            Dock = DockStyle.Bottom;
            Controls.Add(strip);
            Height = strip.PreferredSize.Height;
            ItemLinks = new BarItemLinkCollection(this);
            ItemLinks.Changed += () => BarStrips.Fill(strip.Items, ItemLinks, false);
        }
        public RibbonControl Ribbon { get; set; }
        public BarItemLinkCollection ItemLinks { get; }
        public StatusStrip StatusStrip => strip;
    }

    public delegate void RibbonCustomizationMenuEventHandler(object sender, RibbonCustomizationMenuEventArgs e);

    /// <summary>Raised before the ribbon's right-click menu shows; handlers may hide its links.</summary>
    public partial class RibbonCustomizationMenuEventArgs : EventArgs
    {
        public RibbonCustomizationMenuEventArgs(ViewInfo.RibbonHitInfo hitInfo, PopupMenu menu) { HitInfo = hitInfo; CustomizationMenu = menu; }
        public ViewInfo.RibbonHitInfo HitInfo { get; }
        public PopupMenu CustomizationMenu { get; }
        public bool ShowCustomizationMenu { get; set; } = true;
    }

    // Backstage view items: the designers create and name them; they are shown nowhere.
    public partial class BackstageViewItemBase : Component
    {
        public string Name { get; set; }
        public string Caption { get; set; }
        public object Tag { get; set; }
        public bool Visible { get; set; } = true;
        public bool Enabled { get; set; } = true;
    }
    public partial class BackstageViewTabItem : BackstageViewItemBase
    {
        public bool Selected { get; set; }
    }
    public partial class BackstageViewButtonItem : BackstageViewItemBase { }
    public partial class BackstageViewItemSeparator : BackstageViewItemBase { }
}

namespace DevExpress.XtraBars.Ribbon.ViewInfo
{
    public enum RibbonHitTest { None, PageHeader, PageItem, PageGroup, PageGroupCaption, Item, ApplicationButton, Toolbar, StatusBar, PageHeaderItem }

    /// <summary>What a point of the ribbon is over.</summary>
    public partial class RibbonHitInfo
    {
        public RibbonHitTest HitTest { get; set; }
        public BarItem Item { get; set; }
        public BarItemLink Link { get; set; }
    }
}
