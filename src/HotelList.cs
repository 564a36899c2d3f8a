using System.Collections.Generic;
using System.Linq;
using BelteTix.Data;
using BelteTix.Framework;

namespace BelteTix
{
    /// <summary>The hotels (Otel), or, as MainForm also opens it, the products (Ürün) or the golf courses
    /// (Golf Sahaları): Product tells which. A card of a kind carries that product type (IsProduct); a
    /// card without one counts as a hotel. New, Edit and View open the hotel card (HotelEdit) for the
    /// list's product type; it refreshes this list after a save.</summary>
    public class HotelList : CodeListForm<Hotel>
    {
        public ProductType Product { get; set; } = ProductType.HotelProduct;

        public HotelList() : base("Hotels", "Otel", "HotelCode",
            new CodeField("HotelCode", "Kod"),
            new CodeField("HotelName", "Adı"),
            new CodeField("RegionId", "Bölge") { LookupSource = () => BelteTixMain.regionList, DisplayMember = "RegionName" },
            new CodeField("HotelCategoryId", "Kategori") { LookupSource = () => BelteTixMain.HotelCategoryList, DisplayMember = "Code" },
            new CodeField("Phone1", "Telefon"),
            new CodeField("Emal", "Email"))
        {
            Load += (s, e) => Text = Product == ProductType.Hotel ? "Ürün" : Product == ProductType.Golf ? "Golf Sahaları" : "Otel";
        }

        /// <summary>Whether the card belongs to the list's product type.</summary>
        bool OfProduct(Hotel h)
        {
            int kind = h.IsProduct ?? 0;
            return kind == (int)Product || (kind == 0 && Product == ProductType.HotelProduct);
        }

        protected override void Edit(Hotel row, islemTipi action) =>
            RecordEditors.Open(this, "HotelEdit", editor => { RecordEditors.Set(editor, "ProductType", Product); editor.MdiParent = MdiParent; }, action, row.RecId);

        protected override List<Hotel> LoadRows() => BelteTixMain.rClient.GetHotellist().Where(OfProduct).ToList();
        protected override returnMessage SaveRow(Hotel row) => BelteTixMain.rClient.UpdateHotel(row);
        protected override returnMessage DeleteRow(Hotel row) => BelteTixMain.rClient.DeleteHotel(row.RecId);
        protected override void Publish(List<Hotel> fresh) => BelteTixMain.hotelList = BelteTixMain.rClient.GetHotellist();
    }
}
