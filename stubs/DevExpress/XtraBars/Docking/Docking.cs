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
        public DockPanelCollection RootPanels => Panels;
        public object Images { get; set; }
        public event EndDockingEventHandler EndDocking;
        public event EndSizingEventHandler EndSizing;
        public event DockPanelEventHandler ClosingPanel;
        public event ActivePanelChangedEventHandler ActivePanelChanged;
        public void BeginInit() { }
        public void EndInit() { }

        /// <summary>Adds a new panel docked on a side of the form.</summary>
        public DockPanel AddPanel(DockingStyle dock)
        {
            var panel = new DockPanel { Manager = this };
            panel.Dock = dock;
            Panels.Add(panel);
            Form?.Controls.Add(panel);
            return panel;
        }

        internal void RaiseEndSizing(DockPanel panel) => EndSizing?.Invoke(this, new EndSizingEventArgs(panel));
        internal void RaiseClosing(DockPanel panel) => ClosingPanel?.Invoke(this, new DockPanelEventArgs(panel));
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
        public Guid ID { get; set; }
        public Size OriginalSize { get; set; }
        public Size FloatSize { get; set; }
        public Point FloatLocation { get; set; }
        public DockingStyle SavedDock { get; set; }
        public int SavedIndex { get; set; }
        public DockPanelOptions Options { get; } = new DockPanelOptions();
        public ControlContainer ControlContainer => Controls.OfType<ControlContainer>().FirstOrDefault();
        public DockPanel ParentPanel => Parent as DockPanel;
        public int Index { get; set; }
        public string Hint { get; set; }
        public new string Text { get => base.Text; set => base.Text = value; }

        /// <summary>The side the panel docks to (Fill fills its parent, Float keeps its place).</summary>
        public new DockingStyle Dock
        {
            get => dock;
            set
            {
                dock = value;
                base.Dock = value == DockingStyle.Top ? DockStyle.Top : value == DockingStyle.Bottom ? DockStyle.Bottom
                    : value == DockingStyle.Left ? DockStyle.Left : value == DockingStyle.Right ? DockStyle.Right
                    : value == DockingStyle.Fill ? DockStyle.Fill : DockStyle.None;
            }
        }

        public DockVisibility Visibility { get => visibility; set { visibility = value; base.Visible = value != DockVisibility.Hidden; } }
        public new bool Visible { get => base.Visible; set { base.Visible = value; visibility = value ? DockVisibility.Visible : DockVisibility.Hidden; } }

        public void Close() { manager?.RaiseClosing(this); Visibility = DockVisibility.Hidden; }
        public void Show() { Visibility = DockVisibility.Visible; }
        public void HideImmediately() => Visibility = DockVisibility.Hidden;
        public void ShowImmediately() => Visibility = DockVisibility.Visible;

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            manager?.RaiseEndSizing(this);
        }
    }

    public partial class DockPanelOptions
    {
        public bool ShowCloseButton { get; set; } = true;
        public bool ShowAutoHideButton { get; set; } = true;
        public bool ShowMaximizeButton { get; set; }
        public bool AllowFloating { get; set; } = true;
        public bool AllowDockFill { get; set; } = true;
        public bool FloatOnDblClick { get; set; } = true;
    }

    /// <summary>The area of a dock panel that holds its controls.</summary>
    public partial class ControlContainer : Panel
    {
        public ControlContainer() { Dock = DockStyle.Fill; }
    }

    public delegate void EndDockingEventHandler(object sender, EndDockingEventArgs e);
    public delegate void EndSizingEventHandler(object sender, EndSizingEventArgs e);
    public delegate void DockPanelEventHandler(object sender, DockPanelEventArgs e);
    public delegate void ActivePanelChangedEventHandler(object sender, ActivePanelChangedEventArgs e);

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
        public bool Canceled { get; set; }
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
