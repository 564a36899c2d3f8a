using System.Collections.Generic;
using System.Linq;
using BelteTix.Data;
using BelteTix.Framework;

namespace BelteTix
{
    /// <summary>The shops tours stop at (Mağaza): code, name and passive mark. The shared lists keep
    /// every shop and the shops not passive, as the main window loads them.</summary>
    public class ShopList : CodeListForm<Shop>
    {
        public ShopList() : base("Shops", "Mağaza", "ShopCode",
            new CodeField("ShopCode", "Kod", true),
            new CodeField("ShopName", "Adı", true),
            new CodeField("Passive", "Pasif"))
        {
        }

        protected override List<Shop> LoadRows() => BelteTixMain.rClient.GetShoplist();
        protected override returnMessage SaveRow(Shop row) => BelteTixMain.rClient.UpdateShop(row);
        protected override returnMessage DeleteRow(Shop row) => BelteTixMain.rClient.DeleteShop(row.RecId);
        protected override void Publish(List<Shop> fresh)
        {
            BelteTixMain.ShopListAll = fresh;
            BelteTixMain.ShopList = fresh.Where(s => s.Passive != true).ToList();
        }
    }
}
