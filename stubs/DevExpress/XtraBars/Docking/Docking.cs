// Stand-in for DevExpress.XtraBars.Docking (DevExpress WinForms suite): dock panels are plain panels
// docked to a side of their form, each with a ControlContainer holding its controls.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraBars.Docking
{
    public enum DockingStyle { Float, Top, Bottom, Left, Right, Fill }
    public enum DockVisibility { Visible, Hidden, AutoHide }

    /// <summary>Keeps the dock panels of a form.</summary>
    public partial class DockManager : Component, ISupportInitialize
    {
        public DockManager() { }
        public DockManager(IContainer container) { container?.Add(this); }
        public ContainerControl Form { get; set; }
        public object MenuManager { get; set; }
        public List<string> TopZIndexControls { get; } = new List<string>();
        public DockPanelCollection Panels { get; } = new DockPanelCollection();
        public void BeginInit() { }
        public void EndInit() { }

        /// <summary>Puts back the dock side, visibility and size of the named panels a saved layout lists.</summary>
        public void RestoreLayoutFromXml(string fileName)
        {
            var root = System.Xml.Linq.XElement.Load(fileName);
            foreach (var e in root.Descendants("Panel"))
            {
                var panel = Panels[(string)e.Attribute("Name")];
                if (panel == null) continue;
                if (Enum.TryParse((string)e.Attribute("Dock"), out DockingStyle dock)) panel.Dock = dock;
                if (Enum.TryParse((string)e.Attribute("Visibility"), out DockVisibility visibility)) panel.Visibility = visibility;
                if ((int?)e.Attribute("Width") is int w) panel.Width = w;
                if ((int?)e.Attribute("Height") is int h) panel.Height = h;
            }
        }
    }

    public partial class DockPanelCollection : List<DockPanel>
    {
        public DockPanel this[string name] => this.FirstOrDefault(p => p.Name == name);
    }

    /// <summary>A titled panel docked on one side of its form.</summary>
    public partial class DockPanel : Panel
    {
        DockingStyle dock = DockingStyle.Left;
        DockVisibility visibility;
        DockManager manager;

        public DockPanel() { }

        public DockManager Manager { get => manager; set { manager = value; if (value != null && !value.Panels.Contains(this)) value.Panels.Add(this); } }
        public ControlContainer ControlContainer => Controls.OfType<ControlContainer>().FirstOrDefault();

        /// <summary>The side the panel docks to (Fill fills its parent, Float keeps its place).</summary>
        public new DockingStyle Dock
        {
            get => dock;
            set
            {
                dock = value;
                // Float maps to DockStyle.None, so the panel keeps its place and size inside its
                // parent. In DevExpress, a floating panel moves into a floating window of its own.
                base.Dock = value == DockingStyle.Top ? DockStyle.Top : value == DockingStyle.Bottom ? DockStyle.Bottom
                    : value == DockingStyle.Left ? DockStyle.Left : value == DockingStyle.Right ? DockStyle.Right
                    : value == DockingStyle.Fill ? DockStyle.Fill : DockStyle.None;
            }
        }

        /// <summary>
        /// AutoHide leaves the panel fully shown here, just as Visible does. DevExpress instead
        /// collapses an auto-hide panel to a tab on the form's edge.
        /// </summary>
        public DockVisibility Visibility { get => visibility; set { visibility = value; base.Visible = value != DockVisibility.Hidden; } }
        public new bool Visible { get => base.Visible; set { base.Visible = value; visibility = value ? DockVisibility.Visible : DockVisibility.Hidden; } }
    }

    /// <summary>The area of a dock panel that holds its controls.</summary>
    public partial class ControlContainer : Panel
    {
        public ControlContainer() { Dock = DockStyle.Fill; }
    }

    public partial class DockPanelEventArgs : EventArgs
    {
        public DockPanelEventArgs(DockPanel panel) { Panel = panel; }
        public DockPanel Panel { get; }
    }
    public partial class DockPanelCancelEventArgs : DockPanelEventArgs
    {
        public DockPanelCancelEventArgs(DockPanel panel) : base(panel) { }
        public bool Cancel { get; set; }
    }
    public partial class EndDockingEventArgs : DockPanelEventArgs
    {
        public EndDockingEventArgs(DockPanel panel) : base(panel) { }
    }
    public partial class EndSizingEventArgs : DockPanelEventArgs
    {
        public EndSizingEventArgs(DockPanel panel) : base(panel) { }
    }
    public partial class ActivePanelChangedEventArgs : DockPanelEventArgs
    {
        public ActivePanelChangedEventArgs(DockPanel panel, DockPanel oldPanel) : base(panel) { OldPanel = oldPanel; }
        public DockPanel OldPanel { get; }
    }
}
