using System.Collections.Generic;
using System.Linq;
using BelteTix.Data;
using BelteTix.Framework;

namespace BelteTix
{
    /// <summary>The hotels (Otel), or, as MainForm also opens it, the products (Ürün) or the golf courses
    /// (Golf Sahaları): Product tells which (HotelProduct, Hotel, Golf, as MainForm sets it). Each lists the
    /// cards of its kind (IsProduct 0 or none a hotel, 1 a product, 2 a golf course); New, Edit and View open
    /// the hotel card (HotelEdit) in that kind's mode (Hotel, Product, Activity); it refreshes this list after a save.</summary>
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

        /// <summary>The kind of the list's cards, the mode the card opens in.</summary>
        ProductType Kind => Product == ProductType.Hotel ? ProductType.Product : Product == ProductType.Golf ? ProductType.Activity : ProductType.Hotel;

        /// <summary>Whether the card belongs to the list's product type.</summary>
        bool OfProduct(Hotel h) => (h.IsProduct ?? 0) == (int)Kind;

        protected override void Edit(Hotel row, islemTipi action) =>
            RecordEditors.Open(this, "HotelEdit", editor => { RecordEditors.Set(editor, "ProductType", Kind); editor.MdiParent = MdiParent; }, action, row.RecId);

        protected override List<Hotel> LoadRows() => BelteTixMain.rClient.GetHotellist().Where(OfProduct).ToList();
        protected override returnMessage SaveRow(Hotel row) => BelteTixMain.rClient.UpdateHotel(row);
        protected override returnMessage DeleteRow(Hotel row) => BelteTixMain.rClient.DeleteHotel(row.RecId);
        protected override void Publish(List<Hotel> fresh) => BelteTixMain.hotelList = BelteTixMain.rClient.GetHotellist();
    }
}
