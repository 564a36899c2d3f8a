// Stand-in for DevExpress.XtraLayout (DevExpress WinForms suite): the user's layout of a layout
// control (each named item's caption, visibility and size) saved to and restored from an XML file.
using System;
using System.Drawing;
using System.Linq;
using System.Xml.Linq;
using DevExpress.XtraLayout.Utils;

namespace DevExpress.XtraLayout
{
    public partial class LayoutControl
    {
        public void SaveLayoutToXml(string fileName)
        {
            new XElement("Layout", Items.Where(i => !string.IsNullOrEmpty(i.Name)).Select(i => new XElement("Item",
                new XAttribute("Name", i.Name), new XAttribute("Text", i.Text ?? ""), new XAttribute("Visibility", i.Visibility),
                new XAttribute("Width", i.Width), new XAttribute("Height", i.Height)))).Save(fileName);
        }

        public void RestoreLayoutFromXml(string fileName)
        {
            var items = Items;
            foreach (var e in XElement.Load(fileName).Elements("Item"))
            {
                var item = items.FirstOrDefault(i => i.Name == (string)e.Attribute("Name"));
                if (item == null) continue;
                item.Text = (string)e.Attribute("Text");
                item.Visibility = (LayoutVisibility)Enum.Parse(typeof(LayoutVisibility), (string)e.Attribute("Visibility"));
                item.Size = new Size((int)e.Attribute("Width"), (int)e.Attribute("Height"));
            }
        }
    }
}
