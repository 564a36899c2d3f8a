using System.Collections;
using System.Linq;
using BelteTix.Data;
using DevExpress.XtraBars;

namespace BelteTix
{
    /// <summary>Shop web integration (Mağaza Web Entegrasyonu): the tickets' shop visits of the shop
    /// dates, with what the shops entered on their web page; the selected visits are approved (or the
    /// approval withdrawn).</summary>
    public class ShopWebIntegration : FilterGridForm
    {
        internal readonly BarButtonItem approveItem = new BarButtonItem { Caption = "Onayla" };
        internal readonly BarButtonItem withdrawItem = new BarButtonItem { Caption = "Onayı Kaldır" };

        public ShopWebIntegration() : base("ShopWebIntegration", "Mağaza Web Entegrasyonu", "Mağaza Tarihi")
        {
            gridView1.OptionsSelection.MultiSelect = true;
            AddItem(approveItem, () => Approve(true));
            AddItem(withdrawItem, () => Approve(false));
        }

        protected override IList Query() => BelteTixMain.rClient.GetTicketShopsBetween(BeginDate, EndDate);

        void Approve(bool approve)
        {
            var ids = gridView1.GetSelectedRows().Select(h => gridView1.GetRow(h)).OfType<TicketShop>().Select(s => s.RecId).ToList();
            if (ids.Count == 0 && Focused<TicketShop>() != null) ids.Add(Focused<TicketShop>().RecId);
            if (ids.Count == 0) return;
            BelteTixMain.rClient.ApproveTicketShops(ids, approve);
            RefreshRows();
        }
    }
}
