// Stand-in for DevExpress.XtraBars.Helpers.SkinHelper (DevExpress WinForms suite): fills a ribbon
// gallery with the names of the skins; the gallery raises GalleryItemClick with the picked name.
using System;
using System.Linq;
using DevExpress.XtraBars.Ribbon;

namespace DevExpress.XtraBars.Helpers
{
    public static partial class SkinHelper
    {
        /// <summary>The skin names the gallery offers.</summary>
        static readonly string[] SkinNames = { "DevExpress Style", "Office 2019 Colorful", "Office 2016 Colorful", "Visual Studio 2013 Light", "The Bezier", "Basic" };

        public static void InitSkinGallery(RibbonGalleryBarItem galleryItem) => InitSkinGallery(galleryItem, false);

        public static void InitSkinGallery(RibbonGalleryBarItem galleryItem, bool useDefaultCustomSkins)
        {
            if (galleryItem == null) return;
            var group = new GalleryItemGroup { Caption = "Skins" };
            foreach (var name in SkinNames) group.Items.Add(new GalleryItem { Caption = name, Value = name });
            galleryItem.Gallery.Groups.Clear();
            galleryItem.Gallery.Groups.Add(group);
        }
    }
}
