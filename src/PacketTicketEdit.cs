/*
 * Builds a fixed-layout entry form for one packet ticket and sends it to the remote client in a
 * single call. Picking a tour reloads the packet lookup from that tour's packets. Save reads every
 * editor through Int or trimmed text and builds a Ticket. It passes that ticket, the tour id and
 * the date part of the tour date to AddPacketTicket. The answer's ErrorType decides whether
 * resultLabel shows the returned message or a success line with the price and currency read back
 * from the same ticket object.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BelteTix.Data;
using DevExpress.XtraEditors;

namespace BelteTix
{
    /// <summary>Packet ticket entry (Paket Bilet Girişi): a ticket of a tour packet is written for the
    /// tour date, hotel, room and pax; its price is the tour's price of the packet on that day, and a
    /// closed tour date takes no ticket.</summary>
    public class PacketTicketEdit : XtraForm
    {
        internal readonly LookUpEdit tourEdit = new LookUpEdit { Name = "tourEdit" };
        internal readonly LookUpEdit packetEdit = new LookUpEdit { Name = "packetEdit" };
        internal readonly DateEdit dateEdit = new DateEdit { Name = "dateEdit" };
        internal readonly LookUpEdit hotelEdit = new LookUpEdit { Name = "hotelEdit" };
        internal readonly TextEdit roomEdit = new TextEdit { Name = "roomEdit" };
        internal readonly SpinEdit adultEdit = new SpinEdit { Name = "adultEdit" };
        internal readonly SpinEdit childEdit = new SpinEdit { Name = "childEdit" };
        internal readonly SpinEdit babyEdit = new SpinEdit { Name = "babyEdit" };
        internal readonly TextEdit serialEdit = new TextEdit { Name = "serialEdit" };
        internal readonly SpinEdit ticketNoEdit = new SpinEdit { Name = "ticketNoEdit" };
        internal readonly SimpleButton saveButton = new SimpleButton { Name = "saveButton", Text = "Kaydet", Width = 100 };
        internal readonly LabelControl resultLabel = new LabelControl { Name = "resultLabel", Text = "", AutoSize = true };

        public PacketTicketEdit()
        {
            Name = "PacketTicketEdit";
            Text = "Paket Bilet Girişi";
            tourEdit.Properties.DataSource = BelteTixMain.tourList;
            tourEdit.Properties.ValueMember = "RecId";
            tourEdit.Properties.DisplayMember = "TourName";
            packetEdit.Properties.ValueMember = "RecId";
            packetEdit.Properties.DisplayMember = "Remark";
            // Each tour change requeries the packets for the chosen tour, or tour 0 when the
            // lookup is cleared. Packet is shown as the text, falling back to the RecId as a
            // string when Packet is null, so no row has an empty caption.
            tourEdit.EditValueChanged += (s, e) => packetEdit.Properties.DataSource = BelteTixMain.rClient.getTourPacketList(Convert.ToInt32(tourEdit.EditValue ?? 0)).Select(p => new { p.RecId, Remark = p.Packet ?? p.RecId.ToString() }).ToList();
            hotelEdit.Properties.DataSource = BelteTixMain.hotelList;
            hotelEdit.Properties.ValueMember = "RecId";
            hotelEdit.Properties.DisplayMember = "HotelName";
            dateEdit.DateTime = DateTime.Today;
            adultEdit.EditValue = 1;
            childEdit.EditValue = 0;
            babyEdit.EditValue = 0;
            // Rows are 30 pixels apart starting at 12: after the ten editors y is 312, so the
            // button sits at 317, the label at 352 and the client height is 382.
            int y = 12;
            foreach (var (caption, editor) in new (string, Control)[] { ("Tur", tourEdit), ("Paket", packetEdit), ("Tur Tarihi", dateEdit), ("Otel", hotelEdit), ("Oda", roomEdit),
                ("Yetişkin", adultEdit), ("Çocuk", childEdit), ("Bebek", babyEdit), ("Seri", serialEdit), ("Bilet No", ticketNoEdit) })
            {
                Controls.Add(new LabelControl { Text = caption, Location = new Point(12, y + 3) });
                editor.Location = new Point(110, y);
                editor.Width = 220;
                Controls.Add(editor);
                y += 30;
            }
            saveButton.Location = new Point(110, y + 5);
            resultLabel.Location = new Point(12, y + 40);
            Controls.Add(saveButton);
            Controls.Add(resultLabel);
            ClientSize = new Size(350, y + 70);
            saveButton.Click += (s, e) => Save();
            Load += (s, e) => this.localize(false, Name);
        }

        /// <summary>
        /// A null EditValue counts as 0; spin editors hold decimals, which Convert.ToInt32 rounds
        /// to the nearest integer, with halves going to the even one.
        /// </summary>
        static int Int(BaseEdit edit) => Convert.ToInt32(edit.EditValue ?? 0);

        /// <summary>Writes the ticket; the result (its price, or why not) is shown under the button.</summary>
        public void Save()
        {
            // Packet, hotel and ticket number use 0 to mean none and are stored as null, while the
            // pax counts keep 0 as a real value.
            var ticket = new Ticket
            {
                TourPacketId = Int(packetEdit) == 0 ? (int?)null : Int(packetEdit), Hotel = Int(hotelEdit) == 0 ? (int?)null : Int(hotelEdit), Room = roomEdit.Text.Trim(),
                Adult = Int(adultEdit), Child = Int(childEdit), Baby = Int(babyEdit), Serial = serialEdit.Text.Trim(), TicketNo = Int(ticketNoEdit) == 0 ? (int?)null : Int(ticketNoEdit),
                SaleType = 1, State = State.New,
            };
            var answer = BelteTixMain.rClient.AddPacketTicket(ticket, Int(tourEdit), dateEdit.DateTime.Date);
            // If no currency has the ticket's Currency id, the code part is null and the success
            // line ends with the price and a space.
            resultLabel.Text = answer.ErrorType != 0 ? BelteTixMain.kelimeKontrol(Name, answer.Message, false)
                : BelteTixMain.kelimeKontrol(Name, "Bilet kaydedildi", false) + ": " + ticket.TourPrice + " " + BelteTixMain.currencyList.FirstOrDefault(c => c.RecId == ticket.Currency)?.CurencyCode;
        }
    }
}
