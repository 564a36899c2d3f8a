/*
 * Puts one invoice number and date on several charges at once. Show stores the charge rows and
 * defaults the date to today. For each charge that still has an open amount, the save handler adds
 * a new invoice for exactly that amount, recomputes the charge's totals with
 * SupplierInvoices.Total and sends it to the server. It then asks the opening control to redraw
 * all the rows.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BelteTix.Data;
using BelteTix.Framework;
using DevExpress.XtraEditors;

namespace BelteTix
{
    /// <summary>One supplier invoice for several charges of one supplier (toplu fatura), opened from the supplier
    /// account control: its number and date go on each charge as an invoice of the charge's open amount; the
    /// control shows the charges again.</summary>
    public class SupplierInvoiceGroup : XtraForm
    {
        List<ChargeInvoice> charges = new List<ChargeInvoice>();
        internal readonly TextEdit invoiceNoTextEdit = new TextEdit { Name = "invoiceNoTextEdit" };
        internal readonly DateEdit invoiceDateEdit = new DateEdit { Name = "invoiceDateEdit" };
        internal readonly SimpleButton saveButton = new SimpleButton { Name = "saveButton", Text = "Kaydet" };

        /// <summary>The supplier account control that opened the invoice.</summary>
        public SupplierCalcControl AcanForm { get; set; }

        public SupplierInvoiceGroup()
        {
            Name = "SupplierInvoiceGroup";
            Text = "Toplu Esnaf Faturası";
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

        public void Show(List<ChargeInvoice> chargeInvoices)
        {
            charges = chargeInvoices;
            // The number editor is left as it is; only the date gets a default.
            invoiceDateEdit.EditValue = DateTime.Today;
            Show();
        }

        void saveButton_Click(object sender, EventArgs e)
        {
            string no = Convert.ToString(invoiceNoTextEdit.EditValue).Trim();
            if (no.Length == 0 || invoiceDateEdit.EditValue == null)
            {
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Fatura no ve tarih giriniz"), BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            foreach (var row in charges)
            {
                TicketCharge charge = row.TicketCharge;
                // The open amount is the charge amount less what is already invoiced, with nulls
                // as 0. So 100 with 30 invoiced gives a new invoice of 70, while 100 with 100
                // invoiced is skipped.
                decimal open = (charge.Amount ?? 0) - (charge.InvoiceAmount ?? 0);
                if (open <= 0)
                    continue;
                charge.SupplierInvoices = charge.SupplierInvoices ?? new List<SupplierInvoice>();
                charge.SupplierInvoices.Add(new SupplierInvoice
                {
                    TicketChargeId = charge.RecId, InvoiceNo = no, InvoiceDate = invoiceDateEdit.DateTime.Date, Amount = open,
                    CurrencyId = charge.CurrencyId ?? 0, LocalAmount = open * (charge.Rate == 0 ? 1 : charge.Rate), State = State.Added
                });
                // Total now counts the new invoice in the charge's invoiced amounts before it is
                // sent.
                SupplierInvoices.Total(charge);
                returnMessage rtn = BelteTixMain.rClient.UpdateTicketCharge(charge, "SupplierCalcControl");
                if (rtn.ErrorType != 0)
                {
                    XtraMessageBox.Show(rtn.Message);
                    // Charges already sent keep their new invoices; the loop stops, but the
                    // refresh and close still run.
                    break;
                }
            }
            // Every row passed to Show is redrawn, skipped ones included; without an AcanForm
            // nothing is.
            AcanForm?.TicketRefreshGroup(charges);
            Close();
        }
    }
}
