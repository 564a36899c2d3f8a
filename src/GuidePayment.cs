/*
 * Stamps a payment voucher date and number on a set of ticket commissions. The caller opens the
 * form through Show(ids, date, number), which keeps the ids and pre-fills the editors, using
 * today's date when none is given. Saving checks both values, then fetches each commission by id,
 * writes the voucher onto it and sends it back one at a time before closing.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BelteTix.Data;
using DevExpress.XtraEditors;

namespace BelteTix
{
    /// <summary>The payment voucher that the guide commission control opens for the chosen commissions of one guide:
    /// its date and number are written on each commission.</summary>
    public class GuidePayment : XtraForm
    {
        /// <summary>
        /// Starts empty, so saving before Show writes nothing.
        /// </summary>
        List<int> commissionIds = new List<int>();
        readonly DateEdit voucherDateEdit = new DateEdit { Name = "voucherDateEdit" };
        readonly TextEdit voucherNoTextEdit = new TextEdit { Name = "voucherNoTextEdit" };
        readonly SimpleButton saveButton = new SimpleButton { Name = "saveButton", Text = "Kaydet" };

        /// <summary>The screen that opened the payment.</summary>
        public Form AcanForm { get; set; }

        public GuidePayment()
        {
            Name = "GuidePayment";
            Text = "Rehber Ödemesi";
            ClientSize = new System.Drawing.Size(360, 130);
            Controls.Add(new LabelControl { Text = "Makbuz Tarihi", Left = 12, Top = 15, Width = 90 });
            voucherDateEdit.SetBounds(110, 12, 230, 22);
            Controls.Add(voucherDateEdit);
            Controls.Add(new LabelControl { Text = "Makbuz No", Left = 12, Top = 47, Width = 90 });
            voucherNoTextEdit.SetBounds(110, 44, 230, 22);
            Controls.Add(voucherNoTextEdit);
            saveButton.SetBounds(255, 84, 85, 26);
            Controls.Add(saveButton);
            saveButton.Click += saveButton_Click;
        }

        /// <summary>Opens the voucher for the commissions, with the date and number they already carry.</summary>
        public void Show(List<int> ids, DateTime? voucherDate, string voucherNo)
        {
            // The caller's list object is kept, not copied.
            commissionIds = ids;
            voucherDateEdit.EditValue = voucherDate ?? DateTime.Today;
            voucherNoTextEdit.EditValue = voucherNo;
            Show();
        }

        void saveButton_Click(object sender, EventArgs e)
        {
            // Surrounding spaces are trimmed, so a number made only of spaces counts as empty; for
            // example " A12 " is stored as "A12".
            var no = Convert.ToString(voucherNoTextEdit.EditValue)?.Trim() ?? "";
            if (no.Length == 0 || voucherDateEdit.EditValue == null)
            {
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Makbuz tarihi ve numarası boş olamaz"), BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Each commission is read fresh from the server so only the two voucher fields change
            // on it.
            foreach (var id in commissionIds)
            {
                TicketCommission commission = BelteTixMain.rClient.GetTicketCommission(id);
                // Only the date part is kept, dropping any time of day in the editor.
                commission.PayVoucherDate = voucherDateEdit.DateTime.Date;
                commission.PayVoucherNo = no;
                commission.State = State.Update;
                BelteTixMain.rClient.UpdateTicketCommission(commission);
            }
            Close();
        }
    }
}
