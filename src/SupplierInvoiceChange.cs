/*
 * Renames and redates existing supplier invoices in bulk. Show receives pairs of a charge and one
 * of its invoices, and pre-fills the editors from the first pair. The save handler writes the new
 * number and date onto the matching invoice inside each charge and sends each charge to the server
 * in turn. It then asks the opening control to redraw the rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BelteTix.Data;
using BelteTix.Framework;
using DevExpress.XtraEditors;

namespace BelteTix
{
    /// <summary>Changes the number and date of the supplier invoices of the chosen charges, opened from the supplier
    /// account control; the control shows the charges again.</summary>
    public class SupplierInvoiceChange : XtraForm
    {
        List<ChargeInvoice> rows = new List<ChargeInvoice>();
        internal readonly TextEdit invoiceNoTextEdit = new TextEdit { Name = "invoiceNoTextEdit" };
        internal readonly DateEdit invoiceDateEdit = new DateEdit { Name = "invoiceDateEdit" };
        internal readonly SimpleButton saveButton = new SimpleButton { Name = "saveButton", Text = "Kaydet" };

        /// <summary>The supplier account control that opened the change.</summary>
        public SupplierCalcControl AcanForm { get; set; }

        public SupplierInvoiceChange()
        {
            Name = "SupplierInvoiceChange";
            Text = "Esnaf Faturası Değiştir";
            ClientSize = new System.Drawing.Size(360, 110);
            Controls.Add(new LabelControl { Text = "Fatura No", Left = 12, Top = 15, Width = 90 });
            invoiceNoTextEdit.SetBounds(110, 12, 230, 22);
            Controls.Add(invoiceNoTextEdit);
            Controls.Add(new LabelControl { Text = "Fatura Tarihi", Left = 12, Top = 47, Width = 90 });
            invoiceDateEdit.SetBounds(110, 44, 230, 22);
            Controls.Add(invoiceDateEdit);
            saveButton.SetBounds(255, 76, 85, 26);
            Controls.Add(saveButton);
            saveButton.Click += saveButton_Click;
            Load += (s, e) => this.localize(false, Name);
        }

        /// <summary>Opens with the first invoice's number and date.</summary>
        public void Show(List<ChargeInvoice> chargeInvoices)
        {
            rows = chargeInvoices;
            // Only the first pair fills the editors; an empty list makes First throw.
            invoiceNoTextEdit.EditValue = rows.First().SupplierInvoice.InvoiceNo;
            invoiceDateEdit.EditValue = rows.First().SupplierInvoice.InvoiceDate;
            Show();
        }

        void saveButton_Click(object sender, EventArgs e)
        {
            // A null edit value becomes an empty string here, which the length check then refuses.
            string no = Convert.ToString(invoiceNoTextEdit.EditValue).Trim();
            if (no.Length == 0 || invoiceDateEdit.EditValue == null)
            {
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Fatura no ve tarih giriniz"), BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            foreach (var row in rows)
            {
                TicketCharge charge = row.TicketCharge;
                // The invoice is looked up inside the charge's own collection by RecId, so the
                // change lands in the object that is sent; First throws if the charge no longer
                // holds it.
                SupplierInvoice invoice = charge.SupplierInvoices.First(i => i.RecId == row.SupplierInvoice.RecId);
                invoice.InvoiceNo = no;
                // The time part of the picked date is dropped.
                invoice.InvoiceDate = invoiceDateEdit.DateTime.Date;
                // Both the invoice and its charge are marked Modified, so the charge update
                // carries the invoice change.
                invoice.State = State.Modified;
                charge.State = State.Modified;
                returnMessage rtn = BelteTixMain.rClient.UpdateTicketCharge(charge, "SupplierCalcControl");
                if (rtn.ErrorType != 0)
                {
                    XtraMessageBox.Show(rtn.Message);
                    // Charges sent before the failure keep the new number; the loop stops, but the
                    // refresh and close below still run.
                    break;
                }
            }
            // Without an AcanForm nothing is redrawn.
            AcanForm?.TicketRefreshGroup(rows);
            Close();
        }
    }
}
