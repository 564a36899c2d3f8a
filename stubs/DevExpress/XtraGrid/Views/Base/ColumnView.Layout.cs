// Stand-in for the layout persistence of DevExpress grid views (DevExpress WinForms suite): the
// columns' order, visibility, width, sorting and grouping written to and read back from XML (a file,
// a stream or the registry).
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Base
{
    public abstract partial class BaseView
    {
        public virtual void SaveLayoutToXml(string xmlFile) { using (var fs = File.Create(xmlFile)) SaveLayoutToStream(fs); }
        public virtual void RestoreLayoutFromXml(string xmlFile) { if (!File.Exists(xmlFile)) return; using (var fs = File.OpenRead(xmlFile)) RestoreLayoutFromStream(fs); }
        public void SaveLayoutToStream(Stream stream) => LayoutDocument().Save(stream);
        public void RestoreLayoutFromStream(Stream stream) => ApplyLayout(XDocument.Load(stream));




        protected virtual XDocument LayoutDocument() => new XDocument(new XElement("Layout", new XAttribute("View", Name)));
        protected virtual void ApplyLayout(XDocument doc) { }
    }

    public abstract partial class ColumnView
    {
        /// <summary>
        /// The layout XML written here holds only a Layout root with one Column element per column,
        /// carrying its name, field name, shown index, width, sort, group index and caption;
        /// DevExpress writes its layouts in its own serializer format with many more view settings,
        /// so layout files from this stub and from DevExpress are not interchangeable.
        /// </summary>
        protected override XDocument LayoutDocument()
        {
            var doc = base.LayoutDocument();
            foreach (var c in Columns)
                doc.Root.Add(new XElement("Column",
                    new XAttribute("Name", c.Name ?? ""), new XAttribute("FieldName", c.FieldName),
                    new XAttribute("VisibleIndex", c.VisibleIndex), new XAttribute("Width", c.Width),
                    new XAttribute("SortOrder", c.SortOrder), new XAttribute("SortIndex", c.SortIndex),
                    new XAttribute("GroupIndex", c.GroupIndex), new XAttribute("Caption", c.Caption)));
            return doc;
        }

        /// <summary>Puts the saved order, visibility, width, sorting and grouping back on the columns
        /// found by name (or field name); columns the layout does not name keep theirs.</summary>
        protected override void ApplyLayout(XDocument doc)
        {
            var items = doc.Root?.Elements("Column").Select(e => new
            {
                Column = Columns.ColumnByName((string)e.Attribute("Name")) is GridColumn byName && !string.IsNullOrEmpty(byName.Name) ? byName : Columns.ColumnByFieldName((string)e.Attribute("FieldName")),
                Visible = (int?)e.Attribute("VisibleIndex") ?? -1,
                Width = (int?)e.Attribute("Width") ?? 75,
                Sort = Enum.TryParse<DevExpress.Data.ColumnSortOrder>((string)e.Attribute("SortOrder"), out var so) ? so : DevExpress.Data.ColumnSortOrder.None,
                SortIndex = (int?)e.Attribute("SortIndex") ?? -1,
                Group = (int?)e.Attribute("GroupIndex") ?? -1,
            }).Where(i => i.Column != null).ToList();
            if (items == null) return;
            BeginUpdate();
            try
            {
                foreach (var i in items) { i.Column.Width = i.Width; i.Column.Visible = false; }
                foreach (var i in items.Where(i => i.Visible >= 0).OrderBy(i => i.Visible)) i.Column.VisibleIndex = i.Visible;
                ClearSorting();
                ClearGrouping();
                foreach (var i in items.Where(i => i.Group >= 0).OrderBy(i => i.Group)) i.Column.GroupIndex = i.Group;
                foreach (var i in items.Where(i => i.Sort != DevExpress.Data.ColumnSortOrder.None && i.Group < 0).OrderBy(i => i.SortIndex)) i.Column.SortOrder = i.Sort;
            }
            finally { EndUpdate(); }
        }
    }
}
