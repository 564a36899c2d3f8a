// Stand-in for DevExpress.XtraLayout (DevExpress WinForms suite): the layout control and its items.
// The control places its items' controls where the items' Location and Size say (one under another
// when they have none), each after its caption (the item's Text, when TextVisible); the room the
// control has beyond that goes to the items that can grow; groups with borders show their caption, a
// tabbed group shows a button per page and the selected page's items; items whose Visibility is
// Never, and hidden items, are not shown.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraLayout.Utils;

namespace DevExpress.XtraLayout.Utils
{
    public enum LayoutVisibility { Always, Never, OnlyInCustomization, OnlyInRuntime }
}

namespace DevExpress.XtraLayout
{
    public enum SizeConstraintsType { Default, Custom, SupportHorzAlignment }
    public enum TextAlignModeItem { UseParentOptions, AutoSize, CustomSize }

    /// <summary>Holds the controls of its items and lays them out one under another.</summary>
    public partial class LayoutControl : ContainerControl, ISupportInitialize, DevExpress.XtraEditors.IStyleController
    {
        LayoutControlGroup root;
        int updateCount;
        readonly Dictionary<BaseLayoutItem, Control> chrome = new Dictionary<BaseLayoutItem, Control>();

        public LayoutControl()
        {
            AutoScroll = true;
            HiddenItems = new LayoutItemCollection(null);
            Root = new LayoutControlGroup { Name = "Root", GroupBordersVisible = false, TextVisible = false };
        }

        public LayoutControlGroup Root
        {
            get => root;
            set { if (root != null) root.owner = null; root = value; if (root != null) root.owner = this; Relayout(); }
        }
        public LayoutItemCollection HiddenItems { get; }
        public OptionsCustomizationForm OptionsCustomizationForm { get; } = new OptionsCustomizationForm();
        public object MenuManager { get; set; }

        /// <summary>Every item of the layout (groups included), the hidden ones too.</summary>
        public IList<BaseLayoutItem> Items => (root == null ? Enumerable.Empty<BaseLayoutItem>() : root.AllItems()).Concat(HiddenItems).ToList();

        public void BeginInit() => updateCount++;
        public void EndInit() { if (updateCount > 0) updateCount--; Relayout(); }
        public void BeginUpdate() => updateCount++;
        public void EndUpdate() { if (updateCount > 0) updateCount--; Relayout(); }
        /// <summary>
        /// This only lays the items out again, while DevExpress BestFit also resizes the items to
        /// fit their content.
        /// </summary>
        public void BestFit() => Relayout();

        internal void Relayout() { if (updateCount == 0) PerformLayout(); }

        /// <summary>Writes each named item's text, caption visibility, visibility, size and selected tab page as XML.</summary>
        public void SaveLayoutToXml(string fileName)
        {
            // The XML shape is this stub's own and holds no Location or group tree; DevExpress
            // writes its serializer format with the whole layout, so a file from one does not load
            // in the other.
            new System.Xml.Linq.XElement("Layout", Items.Where(i => !string.IsNullOrEmpty(i.Name)).Select(i =>
                new System.Xml.Linq.XElement("Item",
                    new System.Xml.Linq.XAttribute("Name", i.Name),
                    new System.Xml.Linq.XAttribute("Text", i.Text),
                    new System.Xml.Linq.XAttribute("TextVisible", i.TextVisible),
                    new System.Xml.Linq.XAttribute("Visibility", i.Visibility),
                    new System.Xml.Linq.XAttribute("Hidden", HiddenItems.Contains(i)),
                    new System.Xml.Linq.XAttribute("Width", i.Width),
                    new System.Xml.Linq.XAttribute("Height", i.Height),
                    i is TabbedControlGroup t ? new System.Xml.Linq.XAttribute("SelectedTabPageIndex", t.SelectedTabPageIndex) : null))).Save(fileName);
        }

        /// <summary>Puts back what SaveLayoutToXml wrote, for the items of this layout with those names.</summary>
        public void RestoreLayoutFromXml(string fileName)
        {
            var root = System.Xml.Linq.XElement.Load(fileName);
            BeginUpdate();
            try
            {
                var items = Items;
                foreach (var e in root.Elements("Item"))
                {
                    var item = items.FirstOrDefault(i => i.Name == (string)e.Attribute("Name"));
                    if (item == null) continue;
                    item.Text = (string)e.Attribute("Text") ?? item.Text;
                    item.TextVisible = (bool?)e.Attribute("TextVisible") ?? item.TextVisible;
                    if (Enum.TryParse((string)e.Attribute("Visibility"), out LayoutVisibility v)) item.Visibility = v;
                    if ((int?)e.Attribute("Width") is int w && (int?)e.Attribute("Height") is int h) item.Size = new Size(w, h);
                    bool hidden = (bool?)e.Attribute("Hidden") ?? false;
                    // An item that is hidden now but is saved as not hidden stays in HiddenItems
                    // here, while DevExpress restores the whole item tree, hidden items included.
                    if (hidden && !HiddenItems.Contains(item)) { item.Parent?.Items.Remove(item); HiddenItems.Add(item); }
                    if (item is TabbedControlGroup t && (int?)e.Attribute("SelectedTabPageIndex") is int index) t.SelectedTabPageIndex = index;
                }
            }
            finally { EndUpdate(); }
        }

        bool arranging;

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            if (updateCount > 0 || root == null || arranging) return;
            arranging = true;
            try { Arrange(); } finally { arranging = false; }
        }

        void Arrange()
        {
            var shown = new HashSet<Control>();
            var area = new Rectangle(4 + AutoScrollPosition.X, 4 + AutoScrollPosition.Y, Math.Max(40, ClientSize.Width - 8), Math.Max(40, ClientSize.Height - 8));
            ArrangeGroup(root, area, shown, true);
            foreach (var item in Items.OfType<LayoutControlItem>())
                if (item.Control != null && !shown.Contains(item.Control)) item.Control.Visible = false;
            foreach (var pair in chrome) if (!shown.Contains(pair.Value)) pair.Value.Visible = false;
        }

        int captionWidth;
        readonly Dictionary<Control, int> naturalHeights = new Dictionary<Control, int>();

        /// <summary>Lays a group's items out in its area. Items that all have a size keep their places
        /// (Location and Size, relative to the group); otherwise they stand one under another, each as
        /// tall as its size or its content. Spare room goes to the items that can grow (grids, memos,
        /// tab controls, empty space...), in proportion to their size; single-line editors, buttons,
        /// labels and items with a custom maximum size keep theirs.</summary>
        void ArrangeGroup(LayoutControlGroup group, Rectangle area, HashSet<Control> shown, bool isRoot)
        {
            area = GroupContent(group, area, shown, isRoot);
            int outerCaptionWidth = captionWidth;
            captionWidth = group.Items.OfType<LayoutControlItem>().Where(i => i.IsShown && i.TextVisible && i.TextLocation != Locations.Top && !string.IsNullOrEmpty(i.Text))
                .Select(i => i.TextSize.Width > 0 ? i.TextSize.Width : TextRenderer.MeasureText(i.Text, Font).Width + 6).DefaultIfEmpty(0).Max();
            var items = ItemBounds(group, area.Width);
            var xs = Share(items.Select(p => (p.Value.Left, p.Value.Right, CanGrow(p.Key, false))), area.Width);
            var ys = Share(items.Select(p => (p.Value.Top, p.Value.Bottom, CanGrow(p.Key, true))), area.Height);
            foreach (var pair in items)
            {
                var r = pair.Value;
                var bounds = Rectangle.FromLTRB(area.X + xs[r.Left], area.Y + ys[r.Top], area.X + xs[r.Right], area.Y + ys[r.Bottom]);
                // Only groups, tabbed groups and control items are placed; a SimpleLabelItem or
                // SimpleSeparator takes room but shows nothing, while DevExpress paints the
                // label's text and the separator's line.
                if (pair.Key is TabbedControlGroup tabs) ArrangeTabs(tabs, bounds, shown);
                else if (pair.Key is LayoutControlGroup sub) ArrangeGroup(sub, bounds, shown, false);
                else if (pair.Key is LayoutControlItem lci) ArrangeItem(lci, bounds, shown);
            }
            captionWidth = outerCaptionWidth;
        }

        /// <summary>Shows a bordered group's caption (when given a place) and returns the area of its items.</summary>
        Rectangle GroupContent(LayoutControlGroup group, Rectangle area, HashSet<Control> shown, bool isRoot)
        {
            // No frame is drawn around a bordered group here, only a bold caption label and an 8
            // px indent, while DevExpress paints the group's border.
            if (isRoot || !group.GroupBordersVisible) return area;
            if (group.TextVisible && !string.IsNullOrEmpty(group.Text))
            {
                var caption = Chrome<Label>(group);
                caption.Text = group.Text;
                caption.Font = new Font(Font, FontStyle.Bold);
                int h = caption.PreferredHeight + 2;
                if (shown != null) { caption.SetBounds(area.X, area.Y, area.Width, h - 2); shown.Add(caption); caption.Visible = true; }
                area = Rectangle.FromLTRB(area.Left, area.Top + h, area.Right, Math.Max(area.Top + h, area.Bottom));
            }
            return Rectangle.FromLTRB(area.Left + 8, area.Top, Math.Max(area.Left + 8, area.Right), area.Bottom);
        }

        /// <summary>The shown items of a group with their places before spare room is shared out.</summary>
        List<KeyValuePair<BaseLayoutItem, Rectangle>> ItemBounds(LayoutControlGroup group, int width)
        {
            var items = group.Items.Where(i => i.IsShown).OrderBy(i => i.Location.Y).ThenBy(i => i.Location.X).ToList();
            if (items.Count > 0 && items.All(i => !i.Size.IsEmpty))
                return items.Select(i => new KeyValuePair<BaseLayoutItem, Rectangle>(i, new Rectangle(i.Location, i.Size))).ToList();
            var result = new List<KeyValuePair<BaseLayoutItem, Rectangle>>();
            int y = 0;
            foreach (var item in items.Where(i => i is LayoutControlGroup || i is TabbedControlGroup || i is LayoutControlItem))
            {
                int h = item.Height > 0 ? item.Height : NaturalHeight(item, width);
                result.Add(new KeyValuePair<BaseLayoutItem, Rectangle>(item, new Rectangle(0, y, width, h)));
                y += h;
            }
            return result;
        }

        /// <summary>The height an item needs for its caption and content.</summary>
        int NaturalHeight(BaseLayoutItem item, int width)
        {
            if (item is TabbedControlGroup tabs)
                return Chrome<ToolStrip>(tabs).PreferredSize.Height + 2 + (tabs.SelectedTabPage == null ? 0 : ContentHeight(tabs.SelectedTabPage, width));
            if (item is LayoutControlGroup group)
            {
                var content = GroupContent(group, new Rectangle(0, 0, width, 0), null, false);
                return content.Top + ContentHeight(group, content.Width);
            }
            if (!(item is LayoutControlItem lci)) return 0;
            int caption = lci.TextVisible && !string.IsNullOrEmpty(lci.Text) ? Chrome<Label>(lci).PreferredHeight : 0;
            if (lci.Control == null) return caption + 4;
            return (lci.TextLocation == Locations.Top ? caption + 2 : 0) + NaturalHeight(lci.Control) + 4;
        }

        int ContentHeight(LayoutControlGroup group, int width) => ItemBounds(group, width).Select(p => p.Value.Bottom).DefaultIfEmpty(0).Max();

        int NaturalHeight(Control control)
        {
            if (!naturalHeights.TryGetValue(control, out var h)) naturalHeights[control] = h = control.Height > 0 ? control.Height : 20;
            return h;
        }

        /// <summary>Whether an item takes a share of spare height (vertical) or width.</summary>
        static bool CanGrow(BaseLayoutItem item, bool vertical)
        {
            int max = vertical ? item.MaxSize.Height : item.MaxSize.Width;
            if (item.SizeConstraintsType == SizeConstraintsType.Custom && max > 0) return false;
            switch (item)
            {
                case TabbedControlGroup tabs: return tabs.TabPages.Any(p => p.IsShown && p.Items.Any(i => i.IsShown && CanGrow(i, vertical)));
                case LayoutControlGroup group: return group.Items.Any(i => i.IsShown && CanGrow(i, vertical));
                case SplitterItem _: return vertical ? item.Height > item.Width : item.Width > item.Height;
                case EmptySpaceItem _: return true;
                case LayoutControlItem lci: return !vertical || lci.Control != null && !KeepsHeight(lci.Control);
                default: return !vertical;
            }
        }

        /// <summary>Controls as tall as their text: single-line editors, check boxes, buttons and labels.</summary>
        static bool KeepsHeight(Control c) => c is DevExpress.XtraEditors.TextEdit && !(c is DevExpress.XtraEditors.MemoEdit)
            || c is DevExpress.XtraEditors.CheckEdit || c is ButtonBase || c is Label || c is DevExpress.XtraEditors.BaseProgressBarControl;

        /// <summary>Where each edge of the spans lands when the room they take becomes <paramref name="length"/>:
        /// the stretches between edges that no fixed span covers share the spare room in proportion to
        /// their length, or give up the missing room down to 20 px each (the layout scrolls beyond).</summary>
        static Dictionary<int, int> Share(IEnumerable<(int from, int to, bool grows)> spans, int length)
        {
            var list = spans.ToList();
            var edges = list.SelectMany(s => new[] { s.from, s.to }).Distinct().OrderBy(e => e).ToList();
            var result = new Dictionary<int, int>();
            if (edges.Count == 0) return result;
            int spare = length - (edges.Last() - edges[0]);
            var weights = edges.Skip(1).Select((e, i) => list.Any(s => !s.grows && s.from <= edges[i] && s.to >= e) ? 0 : spare >= 0 ? e - edges[i] : Math.Max(0, e - edges[i] - 20)).ToList();
            double sum = weights.Sum(), give = spare >= 0 ? spare : Math.Max(spare, -sum), at = 0;
            result[edges[0]] = 0;
            for (int i = 1; i < edges.Count; i++)
            {
                at += edges[i] - edges[i - 1] + (sum > 0 ? give * weights[i - 1] / sum : 0);
                result[edges[i]] = (int)Math.Round(at);
            }
            return result;
        }

        /// <summary>
        /// Tab headers are ToolStrip buttons, and ShowTabHeader is ignored, while DevExpress paints
        /// its own tab headers and hides them when ShowTabHeader is False.
        /// </summary>
        void ArrangeTabs(TabbedControlGroup tabs, Rectangle area, HashSet<Control> shown)
        {
            var strip = Chrome<ToolStrip>(tabs);
            strip.Dock = DockStyle.None;
            strip.GripStyle = ToolStripGripStyle.Hidden;
            var pages = tabs.TabPages.Where(p => p.IsShown).ToList();
            if (strip.Items.Count != pages.Count || pages.Where((p, i) => strip.Items[i].Tag != p || strip.Items[i].Text != p.Text).Any())
            {
                strip.Items.Clear();
                foreach (var p in pages)
                {
                    var page = p;
                    var button = new ToolStripButton(p.Text) { Tag = p };
                    button.Click += (s, e) => tabs.SelectedTabPage = page;
                    strip.Items.Add(button);
                }
            }
            foreach (ToolStripButton b in strip.Items) b.Checked = b.Tag == tabs.SelectedTabPage;
            strip.SetBounds(area.X, area.Y, area.Width, strip.PreferredSize.Height);
            shown.Add(strip); strip.Visible = true;
            int top = area.Y + strip.Height + 2;
            if (tabs.SelectedTabPage != null && tabs.SelectedTabPage.IsShown)
                ArrangeGroup(tabs.SelectedTabPage, Rectangle.FromLTRB(area.Left, top, area.Right, Math.Max(top, area.Bottom)), shown, true);
        }

        void ArrangeItem(LayoutControlItem item, Rectangle area, HashSet<Control> shown)
        {
            var control = item.Control;
            int x = area.X + 2, y = area.Y + 2, width = area.Width - 4;
            int textWidth = 0;
            bool textOnTop = item.TextLocation == Locations.Top;
            if (item.TextVisible && !string.IsNullOrEmpty(item.Text))
            {
                var label = Chrome<Label>(item);
                label.Text = item.Text;
                label.AutoSize = false;
                int w = Math.Max(captionWidth, item.TextSize.Width > 0 ? item.TextSize.Width : TextRenderer.MeasureText(item.Text, Font).Width + 6);
                if (textOnTop || control == null)
                {
                    label.SetBounds(x, y, width, label.PreferredHeight);
                    y += label.Height + 2;
                }
                else
                {
                    textWidth = Math.Min(w, width / 2) + 4;
                    label.SetBounds(x, y + 3, textWidth - 4, label.PreferredHeight);
                }
                shown.Add(label); label.Visible = true;
            }
            if (control == null) return;
            if (control.Parent != this) Controls.Add(control);
            control.Dock = DockStyle.None;
            int height = CanGrow(item, true) ? Math.Max(20, area.Bottom - 2 - y) : NaturalHeight(control);
            control.SetBounds(x + textWidth, y, Math.Max(20, width - textWidth), height);
            shown.Add(control); control.Visible = true;
        }

        /// <summary>
        /// Captions and tab strips are real child controls added to Controls, so they show up in
        /// the Controls collection, while DevExpress paints these itself.
        /// </summary>
        T Chrome<T>(BaseLayoutItem item) where T : Control, new()
        {
            if (!chrome.TryGetValue(item, out var c) || !(c is T))
            {
                c = new T();
                chrome[item] = c;
                Controls.Add(c);
            }
            return (T)c;
        }
    }

    public partial class OptionsCustomizationForm
    {
        public Rectangle DesignTimeCustomizationFormPositionAndSize { get; set; }
    }

    /// <summary>Anything the layout shows: a control item, an empty space, a splitter or a group.</summary>
    public abstract partial class BaseLayoutItem : Component, ISupportInitialize
    {
        string text = "";
        bool textVisible = true;
        LayoutVisibility visibility;

        public string Name { get; set; }
        public object Tag { get; set; }
        public string CustomizationFormText { get; set; }
        public Point Location { get; set; }
        public Size Size { get; set; }
        public int Width { get => Size.Width; set => Size = new Size(value, Size.Height); }
        public int Height { get => Size.Height; set => Size = new Size(Size.Width, value); }
        public Size TextSize { get; set; }
        public Locations TextLocation { get; set; }
        /// <summary>
        /// TextToControlDistance is never read, because ArrangeItem always leaves 4 px between a
        /// side caption and its control.
        /// </summary>
        public int TextToControlDistance { get; set; }
        public bool AllowHotTrack { get; set; }
        /// <summary>
        /// MinSize is never read, and MaxSize only stops growth under Custom constraints, while
        /// DevExpress enforces both sizes when the constraints are Custom.
        /// </summary>
        public Size MinSize { get; set; }
        public Size MaxSize { get; set; }
        public SizeConstraintsType SizeConstraintsType { get; set; }
        public LayoutControlGroup Parent { get; internal set; }

        public string Text { get => text; set { text = value ?? ""; Owner?.Relayout(); } }
        public bool TextVisible { get => textVisible; set { textVisible = value; Owner?.Relayout(); } }
        public LayoutVisibility Visibility { get => visibility; set { visibility = value; Owner?.Relayout(); } }
        public bool Visible => IsShown;

        /// <summary>The layout control whose tree holds this item.</summary>
        public virtual LayoutControl Owner => Parent?.Owner;

        internal bool IsShown => visibility == LayoutVisibility.Always || visibility == LayoutVisibility.OnlyInRuntime;

        public void BeginInit() { }
        public void EndInit() => Owner?.Relayout();
    }


    /// <summary>An item that shows a control after its caption.</summary>
    public partial class LayoutControlItem : BaseLayoutItem
    {
        Control control;
        public LayoutControlItem() { }
        public LayoutControlItem(LayoutControl layoutControl, Control control) { Control = control; layoutControl?.Root.Items.Add(this); }
        public Control Control { get => control; set { control = value; Owner?.Relayout(); } }
        /// <summary>
        /// TextAlignMode is ignored here, because the captions of a group's items all take the
        /// widest caption width, while DevExpress aligns the captions by this mode.
        /// </summary>
        public TextAlignModeItem TextAlignMode { get; set; }
    }


    /// <summary>Empty room in the layout; shows nothing.</summary>
    public partial class EmptySpaceItem : BaseLayoutItem
    {
        public EmptySpaceItem() { TextVisible = false; }
    }

    /// <summary>A splitter between items; shows nothing.</summary>
    public partial class SplitterItem : BaseLayoutItem
    {
        /// <summary>
        /// The splitter cannot be dragged in this stub, while in DevExpress the user drags a
        /// splitter to resize the items beside it.
        /// </summary>
        public SplitterItem() { TextVisible = false; }
    }

    /// <summary>A label item: shows only its text.</summary>
    public partial class SimpleLabelItem : BaseLayoutItem { }
    public partial class SimpleSeparator : BaseLayoutItem { }

    /// <summary>A group of items, with or without a bordered caption.</summary>
    public partial class LayoutControlGroup : BaseLayoutItem
    {
        internal LayoutControl owner;
        bool groupBordersVisible = true;

        public LayoutControlGroup() { Items = new LayoutItemCollection(this); }

        public LayoutItemCollection Items { get; }
        public DefaultBoolean EnableIndentsWithoutBorders { get; set; }
        public bool GroupBordersVisible { get => groupBordersVisible; set { groupBordersVisible = value; Owner?.Relayout(); } }
        internal TabbedControlGroup ParentTabbedGroup { get; set; }

        public override LayoutControl Owner => owner ?? Parent?.Owner ?? ParentTabbedGroup?.Owner;

        /// <summary>This group's items and, recursively, those of its groups and tab pages.</summary>
        internal IEnumerable<BaseLayoutItem> AllItems()
        {
            foreach (var item in Items)
            {
                yield return item;
                if (item is TabbedControlGroup tabs)
                    foreach (var page in tabs.TabPages) { yield return page; foreach (var i in page.AllItems()) yield return i; }
                else if (item is LayoutControlGroup g)
                    foreach (var i in g.AllItems()) yield return i;
            }
        }
    }

    /// <summary>Pages (groups) of which one is shown at a time.</summary>
    public partial class TabbedControlGroup : BaseLayoutItem
    {
        int selectedIndex;

        public TabbedControlGroup() { TabPages = new TabbedGroupPages(this); }

        public TabbedGroupPages TabPages { get; }
        public TabbedGroupPages Pages => TabPages;
        public DefaultBoolean ShowTabHeader { get; set; }

        public int SelectedTabPageIndex
        {
            get => TabPages.Count == 0 ? -1 : Math.Min(selectedIndex, TabPages.Count - 1);
            set
            {
                if (value < 0 || value >= TabPages.Count || value == selectedIndex) { selectedIndex = Math.Max(0, value); return; }
                var oldPage = SelectedTabPage;
                var newPage = TabPages[value];
                var changing = new LayoutTabPageChangingEventArgs(oldPage, newPage);
                SelectedPageChanging?.Invoke(this, changing);
                if (changing.Cancel) return;
                selectedIndex = value;
                Owner?.Relayout();
                SelectedPageChanged?.Invoke(this, new LayoutTabPageChangedEventArgs(oldPage, newPage));
            }
        }

        public LayoutControlGroup SelectedTabPage
        {
            get { var i = SelectedTabPageIndex; return i < 0 ? null : TabPages[i]; }
            set { var i = TabPages.IndexOf(value); if (i >= 0) SelectedTabPageIndex = i; }
        }

        public event LayoutTabPageChangingEventHandler SelectedPageChanging;
        public event LayoutTabPageChangedEventHandler SelectedPageChanged;
    }

    public partial class TabbedGroupPages : System.Collections.ObjectModel.Collection<LayoutControlGroup>
    {
        readonly TabbedControlGroup owner;
        internal TabbedGroupPages(TabbedControlGroup owner) { this.owner = owner; }
        public void AddRange(BaseLayoutItem[] pages) { foreach (var p in pages.OfType<LayoutControlGroup>()) Add(p); }
        protected override void InsertItem(int index, LayoutControlGroup page)
        {
            page.ParentTabbedGroup = owner;
            base.InsertItem(index, page);
            owner.Owner?.Relayout();
        }
    }

    /// <summary>The items of a group (or the layout's hidden items).</summary>
    public partial class LayoutItemCollection : System.Collections.ObjectModel.Collection<BaseLayoutItem>
    {
        readonly LayoutControlGroup group;
        internal LayoutItemCollection(LayoutControlGroup group) { this.group = group; }
        public void AddRange(BaseLayoutItem[] items) { foreach (var i in items) Add(i); }
        protected override void InsertItem(int index, BaseLayoutItem item)
        {
            if (item == null) return;
            if (group != null) item.Parent = group;
            base.InsertItem(index, item);
            group?.Owner?.Relayout();
        }
        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            group?.Owner?.Relayout();
        }
    }

    public delegate void LayoutTabPageChangingEventHandler(object sender, LayoutTabPageChangingEventArgs e);
    public delegate void LayoutTabPageChangedEventHandler(object sender, LayoutTabPageChangedEventArgs e);

    public partial class LayoutTabPageChangedEventArgs : EventArgs
    {
        /// <summary>
        /// prevPage is dropped, so these args have no PrevPage, unlike the DevExpress event args.
        /// </summary>
        public LayoutTabPageChangedEventArgs(LayoutControlGroup prevPage, LayoutControlGroup page) { Page = page; }
        public LayoutControlGroup Page { get; }
    }
    public partial class LayoutTabPageChangingEventArgs : LayoutTabPageChangedEventArgs
    {
        public LayoutTabPageChangingEventArgs(LayoutControlGroup prevPage, LayoutControlGroup page) : base(prevPage, page) { }
        public bool Cancel { get; set; }
    }
}

namespace DevExpress.XtraLayout.Converter
{
    /// <summary>The designer's converter of plain forms to layouts; does nothing at run time.</summary>
    public partial class LayoutConverter : Component
    {
        public LayoutConverter() { }
        public LayoutConverter(IContainer container) { container?.Add(this); }
    }
}
