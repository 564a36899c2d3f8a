/*
 * Lets the user pick two customers from one list and asks the server to merge the second into the
 * first. On load the customer list is read into both search lookups. The button runs Merge, which
 * checks the choice, asks for a yes, calls MergeCustomers and shows any error. Merge then reloads
 * the shared customer list and the lookups.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BelteTix.Data;
using DevExpress.XtraEditors;

namespace BelteTix.Settings
{
    /// <summary>Customer merging (Müşteri Birleştirme): the customer card that was entered twice is
    /// merged into the one that stays: everything that named it (tickets, reservations, golf
    /// reservations, events, contacts, messages) now names the one that stays, and it is removed.</summary>
    public class MergeCustomersForm : XtraForm
    {
        internal readonly SearchLookUpEdit keepEdit = new SearchLookUpEdit { Name = "keepEdit", Location = new Point(130, 12), Width = 260 };
        internal readonly SearchLookUpEdit dropEdit = new SearchLookUpEdit { Name = "dropEdit", Location = new Point(130, 42), Width = 260 };
        internal readonly SimpleButton mergeButton = new SimpleButton { Name = "mergeButton", Text = "Birleştir", Location = new Point(130, 75), Width = 100 };

        public MergeCustomersForm()
        {
            Name = "MergeCustomersForm";
            Text = "Müşteri Birleştirme";
            ClientSize = new Size(410, 115);
            foreach (var edit in new[] { keepEdit, dropEdit })
            {
                // RecId as the value member makes EditValue the customer id that Merge converts.
                edit.Properties.ValueMember = "RecId";
                edit.Properties.DisplayMember = "Text";
            }
            Controls.Add(new LabelControl { Text = "Kalacak Müşteri", Location = new Point(12, 15) });
            Controls.Add(new LabelControl { Text = "Silinecek Müşteri", Location = new Point(12, 45) });
            Controls.AddRange(new Control[] { keepEdit, dropEdit, mergeButton });
            mergeButton.Click += (s, e) => Merge();
            // The server is only asked for customers when the form loads, not when it is
            // constructed.
            Load += (s, e) => { LoadCustomers(); this.localize(false, Name); };
        }

        void LoadCustomers()
        {
            // Each entry is the trimmed name and surname, plus " dd.MM.yyyy" when a birth date
            // exists. An empty surname leaves just the name, with no trailing space.
            var customers = BelteTixMain.rClient.GetCustomerlist().Select(c => new { c.RecId, Text = (c.Name + " " + c.Surname).Trim() + (c.BirthDate == null ? "" : " " + c.BirthDate.Value.ToString("dd.MM.yyyy")) }).ToList();
            // Both lookups get the same list object.
            keepEdit.Properties.DataSource = customers;
            dropEdit.Properties.DataSource = customers;
        }

        /// <summary>Merges after the user's yes; the lists are read again.</summary>
        public void Merge()
        {
            // An empty lookup gives a null EditValue, which becomes 0 and counts as no choice.
            int keep = Convert.ToInt32(keepEdit.EditValue ?? 0), drop = Convert.ToInt32(dropEdit.EditValue ?? 0);
            // Picking the same customer twice is refused, as is leaving either side empty.
            if (keep == 0 || drop == 0 || keep == drop)
            {
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Birleştirilecek iki farklı müşteri seçiniz", false), BelteTixMain.kelimeKontrol(Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Müşteriler birleştirilsin mi?", false), BelteTixMain.kelimeKontrol(Name, "Dikkat", false), MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
            // The customer from the first lookup stays, and the one from the second is the one
            // merged away.
            var answer = BelteTixMain.rClient.MergeCustomers(keep, drop);
            // A non-zero ErrorType only shows the server's message. The refresh below still runs
            // after a failure.
            if (answer.ErrorType != 0)
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, answer.Message, false), BelteTixMain.kelimeKontrol(Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            // The shared customer list is read again so that other screens stop offering the
            // merged customer.
            BelteTixMain.Customerlist = BelteTixMain.rClient.GetCustomerlist();
            // Only the second lookup is cleared. The kept customer stays selected.
            dropEdit.EditValue = null;
            LoadCustomers();
        }
    }
}
