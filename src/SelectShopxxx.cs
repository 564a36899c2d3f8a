using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BelteTix.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

namespace BelteTix
{
    /// <summary>The tour's shops a ticket may visit, opened from the ticket screens' shop column for the ticket
    /// (OTicket) and the tour's shops on its date (OTourShopList): the shops the ticket visits are ticked, necessary
    /// ones always; OK puts the ticked ones on the ticket (approved), takes the others off and refreshes the
    /// opener's (AcanForm) shop grid.</summary>
    public class SelectShopxxx : XtraForm
    {
        /// <summary>One tour shop offered, ticked when the ticket visits it.</summary>
        public class ShopChoice
        {
            public TourShop Shop { get; set; }
            public bool Selected { get; set; }
            public string ShopName { get; set; }
            public bool Necessary => Shop.Neccesary == 1;
        }

        protected internal readonly GridControl gridControl1;
        protected internal readonly GridView gridView1;
        protected internal readonly SimpleButton okButton = new SimpleButton { Name = "okButton", Text = "Tamam", Location = new Point(10, 8), Width = 80 };
        List<ShopChoice> choices = new List<ShopChoice>();

        /// <summary>The ticket screen that opened the list (it has a refreshShopGrid method).</summary>
        public Form AcanForm { get; set; }
        public Ticket OTicket { get; set; }
        public List<TourShop> OTourShopList { get; set; }

        public SelectShopxxx()
        {
            Name = "SelectShopxxx";
            Text = "Mağaza Seç";
            Size = new Size(500, 400);
            gridControl1 = ScreenParts.Grid("gridControl1", out gridView1, new[] { ("Selected", "Seç"), ("ShopName", "Mağaza"), ("Necessary", "Zorunlu") }, "Selected");
            var bottom = new PanelControl { Dock = DockStyle.Bottom, Height = 40 };
            bottom.Controls.Add(okButton);
            Controls.Add(gridControl1);
            Controls.Add(bottom);
            okButton.Click += (s, e) => Choose();
            Load += (s, e) => { List(); this.localize(false, Name); };
        }

        bool Visits(TicketShop s) => s.Deleted != 1 && s.State != State.Deleted;

        /// <summary>Lists the tour's shops, ticked as the ticket visits them.</summary>
        public void List()
        {
            choices = (OTourShopList ?? new List<TourShop>()).Select(s => new ShopChoice
            {
                Shop = s,
                Selected = s.Neccesary == 1 || OTicket.TicketShops.Any(t => t.TourShopId == s.RecId && Visits(t) && t.Approval == 1),
                ShopName = BelteTixMain.ShopList.FirstOrDefault(p => p.RecId == s.ShopId)?.ShopName,
            }).ToList();
            gridControl1.DataSource = choices;
        }

        /// <summary>Approves the ticked shops on the ticket (adding the ones it lacks) and unapproves the others.</summary>
        public void Choose()
        {
            gridView1.PostEditor();
            bool changed = false;
            foreach (var choice in choices)
            {
                bool take = choice.Selected || choice.Necessary;
                var shop = OTicket.TicketShops.FirstOrDefault(t => t.TourShopId == choice.Shop.RecId && Visits(t));
                if (shop == null)
                {
                    if (!take)
                        continue;
                    OTicket.TicketShops.Add(new TicketShop
                    {
                        Deleted = 0, State = State.Added, Neccessary = choice.Shop.Neccesary, ShopId = choice.Shop.ShopId, ShopTime = new DateTime(1900, 1, 1),
                        ShopType = choice.Shop.ShopType, TicketId = OTicket.RecId, TourShopId = choice.Shop.RecId, ShopDate = OTicket.TourDate1?.TourDate1,
                        OrderNumber = 0, Approval = 1,
                    });
                    changed = true;
                }
                else if (shop.Approval != (take ? 1 : 0))
                {
                    shop.Approval = take ? 1 : 0;
                    if (shop.State != State.Added)
                        shop.State = State.Modified;
                    changed = true;
                }
            }
            if (changed && OTicket.State != State.Added)
                OTicket.State = State.Modified;
            ((dynamic)AcanForm).refreshShopGrid();
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
