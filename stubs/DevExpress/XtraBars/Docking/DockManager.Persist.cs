// Stand-in for DevExpress.XtraBars.Docking (DevExpress WinForms suite): restoring the user's dock
// layout (each named panel's side, visibility and size) from an XML file.
using System;
using System.Linq;
using System.Xml.Linq;

namespace DevExpress.XtraBars.Docking
{
    public partial class DockManager
    {
        public void RestoreLayoutFromXml(string fileName)
        {
            foreach (var e in XElement.Load(fileName).Elements("Panel"))
            {
                var panel = Panels[(string)e.Attribute("Name")];
                if (panel == null) continue;
                panel.Dock = (DockingStyle)Enum.Parse(typeof(DockingStyle), (string)e.Attribute("Dock"));
                panel.Visibility = (DockVisibility)Enum.Parse(typeof(DockVisibility), (string)e.Attribute("Visibility"));
                panel.Width = (int)e.Attribute("Width");
                panel.Height = (int)e.Attribute("Height");
            }
        }
    }
}
