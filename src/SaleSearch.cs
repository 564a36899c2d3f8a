/*
 * Works out the sale price of a tour ticket for a chosen packet, tour date and head counts, and
 * shows it in a label. Picking a tour reloads the packet list for that tour from the client.
 * Hesapla runs Search, which passes the form values to GetTourSalePrice and shows either the price
 * with a currency code or the returned message.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BelteTix.Data;
using DevExpress.XtraEditors;

namespace BelteTix
{
    /// <summary>Tour price check (Fiyat Kontrol): the price a ticket of the tour (and packet) would
    /// have on the tour date for the adults, children and babies, from the tour's stored prices.</summary>
    public class SaleSearch : XtraForm
    {
        internal readonly LookUpEdit tourEdit = new LookUpEdit { Name = "tourEdit", Location = new Point(110, 12), Width = 220 };
        internal readonly LookUpEdit packetEdit = new LookUpEdit { Name = "packetEdit", Location = new Point(110, 42), Width = 220 };
        internal readonly DateEdit dateEdit = new DateEdit { Name = "dateEdit", Location = new Point(110, 72), Width = 120 };
        internal readonly SpinEdit adultEdit = new SpinEdit { Name = "adultEdit", Location = new Point(110, 102), Width = 60 };
        internal readonly SpinEdit childEdit = new SpinEdit { Name = "childEdit", Location = new Point(180, 102), Width = 60 };
        internal readonly SpinEdit babyEdit = new SpinEdit { Name = "babyEdit", Location = new Point(250, 102), Width = 60 };
        internal readonly SimpleButton searchButton = new SimpleButton { Name = "searchButton", Text = "Hesapla", Location = new Point(110, 135), Width = 100 };
        internal readonly LabelControl priceLabel = new LabelControl { Name = "priceLabel", Text = "", Location = new Point(220, 139), AutoSize = true };

        public SaleSearch()
        {
            Name = "SaleSearch";
            Text = "Fiyat Kontrol";
            ClientSize = new Size(420, 175);
            tourEdit.Properties.DataSource = BelteTixMain.tourList;
            tourEdit.Properties.ValueMember = "RecId";
            tourEdit.Properties.DisplayMember = "TourName";
            packetEdit.Properties.ValueMember = "RecId";
            packetEdit.Properties.DisplayMember = "Remark";
            // Runs on every tour change. A cleared tour sends 0. A packet with no Packet text is
            // shown by its RecId.
            tourEdit.EditValueChanged += (s, e) => packetEdit.Properties.DataSource = BelteTixMain.rClient.getTourPacketList(Convert.ToInt32(tourEdit.EditValue ?? 0)).Select(p => new { p.RecId, Remark = p.Packet ?? p.RecId.ToString() }).ToList();
            dateEdit.DateTime = DateTime.Today;
            // The counts start at one adult and no children or babies.
            adultEdit.EditValue = 1;
            childEdit.EditValue = 0;
            babyEdit.EditValue = 0;
            // The captions start at y 15 and step 30 pixels, so they line up with the editor rows
            // at 12, 42, 72 and 102.
            int y = 15;
            foreach (var caption in new[] { "Tur", "Paket", "Tur Tarihi", "Yet./Çoc./Bebek" })
            {
                Controls.Add(new LabelControl { Text = caption, Location = new Point(12, y) });
                y += 30;
            }
            Controls.AddRange(new Control[] { tourEdit, packetEdit, dateEdit, adultEdit, childEdit, babyEdit, searchButton, priceLabel });
            searchButton.Click += (s, e) => Search();
            Load += (s, e) => this.localize(false, Name);
        }

        /// <summary>Shows the price of the ticket, or why there is none.</summary>
        public void Search()
        {
            // An unset tour reads as 0, so the label asks for a tour and no price call is made.
            int tourId = Convert.ToInt32(tourEdit.EditValue ?? 0);
            if (tourId == 0)
            {
                priceLabel.Text = BelteTixMain.kelimeKontrol(Name, "Tur Seçiniz", false);
                return;
            }
            // An unset packet or count is sent as 0. Only the date part of the tour date is sent.
            var price = BelteTixMain.rClient.GetTourSalePrice(tourId, Convert.ToInt32(packetEdit.EditValue ?? 0), dateEdit.DateTime.Date,
                Convert.ToInt32(adultEdit.EditValue ?? 0), Convert.ToInt32(childEdit.EditValue ?? 0), Convert.ToInt32(babyEdit.EditValue ?? 0));
            // The code is looked up by the price's RecId. With no match it is null, and the label
            // then shows the message followed by a space.
            var currency = BelteTixMain.currencyList.FirstOrDefault(c => c.RecId == price.RecId)?.CurencyCode;
            // A nonzero ErrorType means Message is an error text, which is localized. Otherwise
            // Message holds the price.
            priceLabel.Text = price.ErrorType != 0 ? BelteTixMain.kelimeKontrol(Name, price.Message, false) : price.Message + " " + currency;
        }
    }
}
