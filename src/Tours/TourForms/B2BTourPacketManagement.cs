using System;
using System.Collections;
using System.Linq;
using BelteTix.Data;
using DevExpress.XtraBars;

namespace BelteTix.Tours.TourForms
{
    /// <summary>Tour packet management (Tur Paket Yönetim): the B2B tour packets valid on the first
    /// day with the number of tickets sold of their tours in their dates; a packet is put on sale or
    /// taken off, and the tickets of the focused packet are shown.</summary>
    public class B2BTourPacketManagement : FilterGridForm
    {
        internal readonly BarButtonItem onSaleItem = new BarButtonItem { Caption = "Satışa Aç" };
        internal readonly BarButtonItem offSaleItem = new BarButtonItem { Caption = "Satışa Kapat" };
        internal readonly BarButtonItem ticketsItem = new BarButtonItem { Caption = "Biletler" };

        public B2BTourPacketManagement() : base("B2BTourPacketManagement", "Tur Paket Yönetim", "Tarih")
        {
            AddItem(onSaleItem, () => SetSale(true));
            AddItem(offSaleItem, () => SetSale(false));
            AddItem(ticketsItem, ShowTickets);
        }

        protected override IList Query() => BelteTixMain.rClient.GetB2BTourPacketsOn(BeginDate)
            .Select(p => new PacketRow { RecId = p.RecId, Code = p.Code, Name = p.Name, BeginDate = p.BeginDate, EndDate = p.EndDate, Price = p.Price, OnSale = p.OnSale, Tickets = BelteTixMain.rClient.GetB2BTourPacketTickets(p.RecId).Count })
            .ToList();

        /// <summary>A packet with the count of its tickets.</summary>
        public class PacketRow
        {
            public int RecId { get; set; }
            public string Code { get; set; }
            public string Name { get; set; }
            public DateTime BeginDate { get; set; }
            public DateTime EndDate { get; set; }
            public decimal Price { get; set; }
            public bool OnSale { get; set; }
            public int Tickets { get; set; }
        }

        void SetSale(bool onSale)
        {
            var row = Focused<PacketRow>();
            if (row == null) return;
            BelteTixMain.rClient.SetB2BTourPacketOnSale(row.RecId, onSale);
            RefreshRows();
        }

        void ShowTickets()
        {
            var row = Focused<PacketRow>();
            if (row == null) return;
            new CalcDetailEdit { Text = row.Name, MdiParent = MdiParent }.Show(BelteTixMain.rClient.GetB2BTourPacketTickets(row.RecId), false);
        }
    }
}
