// Stand-in for DevExpress.XtraBars.Helpers.SkinHelper (DevExpress WinForms suite): fills a ribbon
// gallery with skin names; picking one makes it UserLookAndFeel.Default.SkinName. The current skin
// name is always among them, shown checked.
using System;
using System.Linq;
using DevExpress.LookAndFeel;
using DevExpress.XtraBars.Ribbon;

namespace DevExpress.XtraBars.Helpers
{
    public static partial class SkinHelper
    {
        /// <summary>The skin names the gallery offers besides the current one.</summary>
        static readonly string[] SkinNames = { "DevExpress Style", "Office 2019 Colorful", "Office 2016 Colorful", "Visual Studio 2013 Light", "The Bezier", "Basic" };

        public static void InitSkinGallery(RibbonGalleryBarItem galleryItem, bool useDefaultCustomSkins)
        {
            if (galleryItem == null) return;
            var current = UserLookAndFeel.Default.SkinName;
            var group = new GalleryItemGroup { Caption = "Skins" };
            foreach (var name in SkinNames.Concat(new[] { current }).Where(n => !string.IsNullOrEmpty(n)).Distinct())
                group.Items.Add(new GalleryItem { Caption = name, Value = name, Checked = name == current });
            galleryItem.Gallery.Groups.Clear();
            galleryItem.Gallery.Groups.Add(group);
            galleryItem.GalleryItemClick += item => { if (item.Value is string name) UserLookAndFeel.Default.SkinName = name; };
        }
    }
}
