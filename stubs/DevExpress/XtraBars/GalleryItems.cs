// Stand-in for DevExpress.XtraBars.RibbonGalleryBarItem and the gallery types of
// DevExpress.XtraBars.Ribbon (DevExpress WinForms suite): a gallery item shows as a menu of its
// gallery's items; picking one raises GalleryItemClick.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars.Ribbon;

namespace DevExpress.XtraBars
{
    public partial class RibbonGalleryBarItem : BarItem
    {
        public RibbonGalleryBarItem() { Gallery = new InRibbonGallery(); }
        public InRibbonGallery Gallery { get; }
        /// <summary>
        /// DevExpress reports gallery clicks through the gallery's own ItemClick event, with event
        /// arguments. This stub instead raises this internal event on the bar item and passes only
        /// the clicked GalleryItem.
        /// </summary>
        internal event Action<GalleryItem> GalleryItemClick;

        protected override ToolStripItem CreateStripItem(BarItemLink link, bool inMenu)
        {
            ToolStripDropDownItem strip = inMenu ? (ToolStripDropDownItem)new ToolStripMenuItem() : new ToolStripDropDownButton();
            strip.DropDownOpening += (s, e) => FillGallery(strip);
            FillGallery(strip);
            return strip;
        }

        void FillGallery(ToolStripDropDownItem strip)
        {
            foreach (ToolStripItem old in strip.DropDownItems.Cast<ToolStripItem>().ToList()) old.Dispose();
            foreach (var group in Gallery.Groups)
                foreach (var item in group.Items)
                {
                    var entry = new ToolStripMenuItem(item.Caption) { Checked = item.Checked, Image = item.ImageOptions.Image };
                    var gi = item;
                    entry.Click += (s, e) => OnGalleryItemClick(gi);
                    strip.DropDownItems.Add(entry);
                }
        }

        void OnGalleryItemClick(GalleryItem item)
        {
            foreach (var g in Gallery.Groups) foreach (var i in g.Items) i.Checked = i == item;
            GalleryItemClick?.Invoke(item);
        }
    }
}

namespace DevExpress.XtraBars.Ribbon
{
    public partial class BaseGallery
    {
        public List<GalleryItemGroup> Groups { get; } = new List<GalleryItemGroup>();
        public bool AllowHoverImages { get; set; }
        public bool FixedHoverImageSize { get; set; }
        /// <summary>
        /// Column and row counts, image size and location, hover-image flags and caption appearance
        /// are only stored. FillGallery reads none of them.
        /// </summary>
        public int ColumnCount { get; set; }
        public int RowCount { get; set; }
        public Size ImageSize { get; set; }
        public Locations ItemImageLocation { get; set; }
        public GalleryAppearances Appearance { get; } = new GalleryAppearances();
    }

    public partial class InRibbonGallery : BaseGallery { }

    public partial class GalleryAppearances
    {
        public StateAppearances ItemCaptionAppearance { get; } = new StateAppearances();
    }

    public partial class StateAppearances
    {
        public AppearanceObject Normal { get; } = new AppearanceObject();
    }

    public partial class GalleryItemGroup
    {
        public string Caption { get; set; }
        public List<GalleryItem> Items { get; } = new List<GalleryItem>();
    }

    public partial class GalleryItem
    {
        public string Caption { get; set; }
        public string Description { get; set; }
        public object Value { get; set; }
        public object Tag { get; set; }
        public bool Checked { get; set; }
        public BarItemImageOptions ImageOptions { get; } = new BarItemImageOptions();
    }
}
