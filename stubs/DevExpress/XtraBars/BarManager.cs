// Stand-in for DevExpress.XtraBars.BarManager, Bar, BarDockControl and PopupMenu (DevExpress WinForms
// suite). Each bar becomes a Windows Forms ToolStrip (a MenuStrip for the main menu) inside the
// BarDockControl on its side of the form; a popup menu is shown as a ContextMenuStrip.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraBars
{
    public enum BarDockStyle { None, Left, Top, Right, Bottom, Standalone }
    [Flags] public enum BarCanDockStyle { Floating = 1, Left = 2, Top = 4, Right = 8, Bottom = 16, Standalone = 32, All = 63 }

    /// <summary>Holds the bars, items and popup menus of one form and shows its bars.</summary>
    public partial class BarManager : Component, ISupportInitialize, DevExpress.Utils.Menu.IDXMenuManager
    {
        int initCount;
        Control form;

        public BarManager() { Bars = new Bars(this); Items = new BarManagerItems(this); DockControls = new BarDockControls(this); }
        public BarManager(IContainer container) : this() { container?.Add(this); }

        public Bars Bars { get; }
        public BarManagerItems Items { get; }
        public BarDockControls DockControls { get; }
        public DevExpress.XtraEditors.Repository.RepositoryItemCollection RepositoryItems { get; } = new DevExpress.XtraEditors.Repository.RepositoryItemCollection();
        public BarManagerCategoryCollection Categories { get; } = new BarManagerCategoryCollection();
        public object Images { get; set; }
        public object LargeImages { get; set; }
        public int MaxItemId { get; set; }
        public bool AllowQuickCustomization { get; set; } = true;
        public object Controller { get; set; }
        public Bar StatusBar { get; set; }
        public Docking.DockManager DockManager { get; set; }

        /// <summary>The form (or control) whose dock controls show the bars.</summary>
        public Control Form { get => form; set { form = value; if (initCount == 0) Realize(); } }

        public event ItemClickEventHandler ItemClick;
        internal void RaiseItemClick(object sender, ItemClickEventArgs e) => ItemClick?.Invoke(sender, e);

        public void BeginInit() => initCount++;
        public void EndInit() { if (initCount > 0) initCount--; if (initCount == 0) Realize(); }
        internal bool Initializing => initCount > 0;

        /// <summary>Builds the tool strip of every bar on its dock control.</summary>
        internal void Realize()
        {
            if (form == null) return;
            foreach (var dc in DockControls) dc.Manager = dc.Manager ?? this;
            foreach (var bar in Bars) bar.Realize();
            if (form is Form f && !shortcutsHooked)
            {
                shortcutsHooked = true;
                f.KeyPreview = true;
                f.KeyDown += OnFormKeyDown;
            }
        }

        bool shortcutsHooked;

        /// <summary>A key that is an item's ItemShortcut runs that item.</summary>
        void OnFormKeyDown(object sender, KeyEventArgs e)
        {
            var item = Items.FirstOrDefault(i => i.ItemShortcut != null && i.ItemShortcut.Key != Keys.None && i.ItemShortcut.Key == e.KeyData && i.Enabled && i.IsShown);
            if (item == null) return;
            e.Handled = true;
            item.PerformClick();
        }

        internal BarDockControl DockControlFor(Bar bar)
        {
            if (bar.StandaloneBarDockControl != null) return bar.StandaloneBarDockControl;
            var dock = bar.DockStyle == BarDockStyle.Bottom ? DockStyle.Bottom
                : bar.DockStyle == BarDockStyle.Left ? DockStyle.Left
                : bar.DockStyle == BarDockStyle.Right ? DockStyle.Right : DockStyle.Top;
            var dc = DockControls.FirstOrDefault(d => d.Dock == dock && !(d is StandaloneBarDockControl))
                ?? form?.Controls.OfType<BarDockControl>().FirstOrDefault(d => d.Dock == dock && !(d is StandaloneBarDockControl));
            if (dc == null && form != null)
            {
                dc = new BarDockControl { Dock = dock, Manager = this };
                DockControls.Add(dc);
                form.Controls.Add(dc);
            }
            return dc;
        }
    }

    public partial class BarManagerCategoryCollection : List<BarManagerCategory>
    {
        public void AddRange(BarManagerCategory[] items) => base.AddRange(items);
    }
    public partial class BarManagerCategory
    {
        public BarManagerCategory() { }
        public BarManagerCategory(string name, Guid guid) { Name = name; Guid = guid; }
        public string Name { get; set; }
        public Guid Guid { get; set; }
    }

    /// <summary>The dock controls of a manager; each added one learns its manager.</summary>
    public partial class BarDockControls : System.Collections.ObjectModel.Collection<BarDockControl>
    {
        readonly BarManager manager;
        internal BarDockControls(BarManager manager) { this.manager = manager; }
        public void AddRange(BarDockControl[] controls) { foreach (var c in controls) Add(c); }
        protected override void InsertItem(int index, BarDockControl control) { control.Manager = manager; base.InsertItem(index, control); }
    }

    /// <summary>The items of a manager; each added item learns its manager.</summary>
    public partial class BarManagerItems : System.Collections.ObjectModel.Collection<BarItem>
    {
        readonly BarManager manager;
        internal BarManagerItems(BarManager manager) { this.manager = manager; }
        public void AddRange(BarItem[] items) { foreach (var i in items) Add(i); }
        public BarItem this[string name] => this.FirstOrDefault(i => i.Name == name);
        protected override void InsertItem(int index, BarItem item)
        {
            if (item == null) return;
            if (item.Manager == null) item.Manager = manager;
            base.InsertItem(index, item);
        }
    }

    public partial class Bars : System.Collections.ObjectModel.Collection<Bar>
    {
        readonly BarManager manager;
        internal Bars(BarManager manager) { this.manager = manager; }
        public void AddRange(Bar[] bars) { foreach (var b in bars) Add(b); }
        public Bar this[string name] => this.FirstOrDefault(b => b.BarName == name);
        protected override void InsertItem(int index, Bar bar)
        {
            bar.Manager = manager;
            base.InsertItem(index, bar);
            if (!manager.Initializing) bar.Realize();
        }
    }

    public partial class BarOptions
    {
        public bool UseWholeRow { get; set; }
        public bool DrawDragBorder { get; set; } = true;
        public bool AllowQuickCustomization { get; set; } = true;
        public bool Hidden { get; set; }
    }

    /// <summary>A toolbar, main menu or status bar: a ToolStrip on its dock control.</summary>
    public partial class Bar
    {
        ToolStrip strip;
        bool visible = true;

        public Bar()
        {
            ItemLinks = new BarItemLinkCollection(this);
            ItemLinks.Changed += () => { if (strip != null) Fill(); };
            LinksPersistInfo = new LinksInfo(ItemLinks);
        }
        public Bar(BarManager manager) : this() { manager?.Bars.Add(this); }
        public Bar(BarManager manager, string name) : this() { BarName = name; Text = name; manager?.Bars.Add(this); }

        public BarManager Manager { get; internal set; }
        public string BarName { get; set; }
        public string Text { get; set; }
        public int DockCol { get; set; }
        public int DockRow { get; set; }
        public BarDockStyle DockStyle { get; set; } = BarDockStyle.Top;
        public BarCanDockStyle CanDockStyle { get; set; } = BarCanDockStyle.All;
        public BarOptions OptionsBar { get; } = new BarOptions();
        public StandaloneBarDockControl StandaloneBarDockControl { get; set; }
        public BarItemLinkCollection ItemLinks { get; }
        public LinksInfo LinksPersistInfo { get; }
        public bool Visible { get => visible; set { visible = value; if (strip != null) { strip.Visible = value; (strip.Parent as BarDockControl)?.Arrange(); } } }
        internal bool IsStatusBar => Manager?.StatusBar == this;

        public void AddItems(BarItem[] items) { foreach (var i in items) ItemLinks.Add(i); }

        /// <summary>The tool strip that shows this bar, once its manager has a form.</summary>
        public ToolStrip ToolStrip => strip;

        internal void Realize()
        {
            var dc = Manager?.DockControlFor(this);
            if (dc == null) return;
            if (strip == null)
            {
                strip = IsStatusBar ? new StatusStrip() : new ToolStrip();
                strip.Name = BarName ?? "";
                strip.Text = Text;
                strip.GripStyle = ToolStripGripStyle.Hidden;
                strip.Visible = visible;
            }
            bool vertical = DockStyle == BarDockStyle.Left || DockStyle == BarDockStyle.Right;
            strip.Dock = vertical ? System.Windows.Forms.DockStyle.Left : System.Windows.Forms.DockStyle.Top;
            if (vertical) strip.LayoutStyle = ToolStripLayoutStyle.VerticalStackWithOverflow;
            if (strip.Parent != dc)
            {
                strip.Parent?.Controls.Remove(strip);
                dc.Controls.Add(strip);
            }
            Fill();
            dc.Arrange();
        }

        void Fill() => BarStrips.Fill(strip.Items, ItemLinks, false);
    }

    /// <summary>The strip of the form's edge that holds the bars docked there.</summary>
    public partial class BarDockControl : Panel
    {
        public BarManager Manager { get; set; }

        /// <summary>An edge with no bar docked takes no room (its size is set by the bars it holds).</summary>
        protected override System.Drawing.Size DefaultSize => System.Drawing.Size.Empty;

        /// <summary>Fits the dock control to the strips it holds.</summary>
        internal void Arrange()
        {
            var strips = Controls.OfType<ToolStrip>().Where(s => s.Visible || !IsHandleCreated).ToList();
            if (Dock == DockStyle.Left || Dock == DockStyle.Right) Width = strips.Sum(s => s.PreferredSize.Width);
            else if (Dock != DockStyle.Fill) Height = strips.Sum(s => s.PreferredSize.Height);
        }
    }

    /// <summary>A dock control placed anywhere on the form, for bars docked Standalone.</summary>
    public partial class StandaloneBarDockControl : BarDockControl
    {
    }

    /// <summary>A context menu of links, shown as a ContextMenuStrip.</summary>
    public partial class PopupMenu : Component
    {
        ContextMenuStrip menu;

        public PopupMenu()
        {
            ItemLinks = new BarItemLinkCollection(this);
            LinksPersistInfo = new LinksInfo(ItemLinks);
        }
        public PopupMenu(IContainer container) : this() { container?.Add(this); }
        public PopupMenu(BarManager manager) : this() { Manager = manager; }

        public string Name { get; set; }
        public BarManager Manager { get; set; }
        public Ribbon.RibbonControl Ribbon { get; set; }
        public BarItemLinkCollection ItemLinks { get; }
        public LinksInfo LinksPersistInfo { get; }
        public bool Visible => menu != null && menu.Visible;
        public ContextMenuStrip ContextMenuStrip => menu;

        public event EventHandler Popup;

        public void AddItems(BarItem[] items) { foreach (var i in items) ItemLinks.Add(i); }

        /// <summary>Shows the menu at a screen point.</summary>
        public void ShowPopup(Point screenPoint)
        {
            if (menu == null) menu = new ContextMenuStrip();
            BarStrips.Fill(menu.Items, ItemLinks, true);
            menu.Show(screenPoint);
            Popup?.Invoke(this, EventArgs.Empty);
        }
        public void ShowPopup(BarManager manager, Point screenPoint) => ShowPopup(screenPoint);
    }

    /// <summary>A panel that a bar item shows as its dropdown.</summary>
    public partial class PopupControlContainer : Panel
    {
        public BarManager Manager { get; set; }
        public Ribbon.RibbonControl Ribbon { get; set; }
    }

    /// <summary>Shared look settings of bars and dock panels.</summary>
    public partial class BarAndDockingController : Component
    {
        public BarAndDockingController() { }
        public BarAndDockingController(IContainer container) { container?.Add(this); }
    }
}
