// Stand-in for DevExpress.XtraNavBar (DevExpress WinForms suite): the navigation bar shows each
// group's caption with its item links under it as link labels; clicking one raises the item's
// LinkClicked (sender: the item).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraNavBar
{
    public delegate void NavBarLinkEventHandler(object sender, NavBarLinkEventArgs e);

    public partial class NavBarLinkEventArgs : EventArgs
    {
        public NavBarLinkEventArgs(NavBarItemLink link) { Link = link; }
        public NavBarItemLink Link { get; }
    }

    public partial class NavBarControl : FlowLayoutPanel, ISupportInitialize
    {
        public NavBarControl()
        {
            FlowDirection = FlowDirection.TopDown;
            WrapContents = false;
            AutoScroll = true;
            Groups = new NavBarGroupCollection(this);
            Items = new NavBarItemCollection(this);
        }
        public NavBarGroupCollection Groups { get; }
        public NavBarItemCollection Items { get; }

        public void BeginInit() { }
        public void EndInit() => Rebuild();

        /// <summary>Shows the groups and their links.</summary>
        internal void Rebuild()
        {
            foreach (Control c in Controls.Cast<Control>().ToList()) c.Dispose();
            foreach (var group in Groups.Where(g => g.Visible))
            {
                // The group's Appearance is never read when the header label is built, so a
                // group's colours and font have no effect here, whereas DevExpress applies them to
                // the group's header.
                Controls.Add(new Label { Text = group.Caption, AutoSize = true, Font = new Font(Font, FontStyle.Bold) });
                foreach (var link in group.ItemLinks.Where(l => l.Item != null && l.Item.Visible))
                {
                    var label = new LinkLabel { Text = link.Item.Caption, AutoSize = true, Enabled = link.Item.Enabled, Margin = new Padding(12, 2, 2, 2) };
                    if (!link.Item.Appearance.ForeColor.IsEmpty) label.LinkColor = link.Item.Appearance.ForeColor;
                    var l = link;
                    label.LinkClicked += (s, e) => l.Item.PerformClick(l);
                    link.Item.View = label;
                    link.Item.NavBar = this;
                    Controls.Add(label);
                }
            }
        }
    }

    public partial class NavBarGroupCollection : System.Collections.ObjectModel.Collection<NavBarGroup>
    {
        readonly NavBarControl owner;
        internal NavBarGroupCollection(NavBarControl owner) { this.owner = owner; }
        public void AddRange(NavBarGroup[] groups) { foreach (var g in groups) Add(g); }
        public NavBarGroup Add() { var g = new NavBarGroup(); Add(g); return g; }
        protected override void InsertItem(int index, NavBarGroup group) { group.NavBar = owner; base.InsertItem(index, group); owner.Rebuild(); }
    }

    public partial class NavBarItemCollection : System.Collections.ObjectModel.Collection<NavBarItem>
    {
        readonly NavBarControl owner;
        internal NavBarItemCollection(NavBarControl owner) { this.owner = owner; }
        public void AddRange(NavBarItem[] items) { foreach (var i in items) Add(i); }
        public NavBarItem Add() { var i = new NavBarItem(); Add(i); return i; }
        protected override void InsertItem(int index, NavBarItem item) { item.NavBar = owner; base.InsertItem(index, item); }
    }

    public partial class NavBarGroup : Component
    {
        bool visible = true;
        public NavBarGroup() { ItemLinks = new NavLinkCollection(this); }
        public NavBarGroup(string caption) : this() { Caption = caption; }
        internal NavBarControl NavBar { get; set; }
        public string Name { get; set; }
        public string Caption { get; set; }
        public object Tag { get; set; }
        public NavLinkCollection ItemLinks { get; }
        public bool Visible { get => visible; set { visible = value; NavBar?.Rebuild(); } }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }

    public partial class NavLinkCollection : System.Collections.ObjectModel.Collection<NavBarItemLink>
    {
        readonly NavBarGroup group;
        internal NavLinkCollection(NavBarGroup group) { this.group = group; }
        public NavBarItemLink Add(NavBarItem item) { var l = new NavBarItemLink(item) { Group = group }; Add(l); return l; }
        public void AddRange(NavBarItemLink[] links) { foreach (var l in links) Add(l); }
        protected override void InsertItem(int index, NavBarItemLink link) { link.Group = group; base.InsertItem(index, link); group.NavBar?.Rebuild(); }
    }

    public partial class NavBarItemLink
    {
        public NavBarItemLink(NavBarItem item) { Item = item; }
        public NavBarItem Item { get; }
        public NavBarGroup Group { get; internal set; }
        public string Caption => Item?.Caption;
    }

    public partial class NavBarItem : Component
    {
        string caption;
        internal NavBarControl NavBar { get; set; }
        internal LinkLabel View { get; set; }
        public NavBarItem() { Appearance = new NavItemAppearance(this); }
        public NavBarItem(string caption) : this() { this.caption = caption; }
        public string Name { get; set; }
        public object Tag { get; set; }
        /// <summary>
        /// Only Caption and Appearance.ForeColor reach a link that is already built. Setting
        /// Enabled or Visible changes nothing on screen until the next Rebuild, whereas in
        /// DevExpress hiding or disabling an item updates its links at once.
        /// </summary>
        public string Caption { get => caption; set { caption = value; if (View != null) View.Text = value; } }
        public bool Enabled { get; set; } = true;
        public bool Visible { get; set; } = true;
        public NavItemAppearance Appearance { get; }
        public event NavBarLinkEventHandler LinkClicked;

        internal void PerformClick(NavBarItemLink link)
        {
            var e = new NavBarLinkEventArgs(link);
            LinkClicked?.Invoke(this, e);
        }

        internal void ApplyAppearance()
        {
            if (View != null && !Appearance.ForeColor.IsEmpty) View.LinkColor = Appearance.ForeColor;
        }
    }

    /// <summary>An item's colours; a new fore colour repaints its link at once.</summary>
    public partial class NavItemAppearance : AppearanceObject
    {
        readonly NavBarItem item;
        internal NavItemAppearance(NavBarItem item) { this.item = item; }
        public new Color ForeColor { get => base.ForeColor; set { base.ForeColor = value; item.ApplyAppearance(); } }
    }
}
