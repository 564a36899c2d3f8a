/*
 * Edits a single supplier invoice of one ticket charge. Show takes the charge's first invoice that
 * is not deleted, or prepares to add one. It fills the editors from that invoice, or from the
 * charge's open amount and currency. The save handler checks the values, writes them onto the
 * invoice, recomputes the charge's invoiced totals through SupplierInvoices.Total and sends the
 * charge. On success it asks an open SupplierCalcControl to reload the charge.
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
    /// <summary>The supplier's invoice of a ticket charge, opened from the supplier account control: invoice number,
    /// date, amount and currency. A charge without an invoice gets a new one for its open amount; a locked charge
    /// is only shown (Izleme). Saved with the charge, whose invoiced amount follows, and the open control shows
    /// the charge again.</summary>
    public class SupplierInvoiceForm : XtraForm
    {
        TicketCharge charge;
        SupplierInvoice invoice;
        islemTipi islem;
        internal readonly TextEdit invoiceNoTextEdit = new TextEdit { Name = "invoiceNoTextEdit" };
        internal readonly DateEdit invoiceDateEdit = new DateEdit { Name = "invoiceDateEdit" };
        internal readonly CalcEdit amountCalcEdit = new CalcEdit { Name = "amountCalcEdit" };
        internal readonly LookUpEdit currencyLookUpEdit = new LookUpEdit { Name = "currencyLookUpEdit" };
        internal readonly SimpleButton saveButton = new SimpleButton { Name = "saveButton", Text = "Kaydet" };

        public SupplierInvoiceForm()
        {
            Name = "SupplierInvoiceForm";
            Text = "Esnaf Faturası";
            ClientSize = new System.Drawing.Size(360, 170);
            Add("Fatura No", invoiceNoTextEdit, 12);
            Add("Fatura Tarihi", invoiceDateEdit, 44);
            Add("Tutar", amountCalcEdit, 76);
            Add("Döviz", currencyLookUpEdit, 108);
            currencyLookUpEdit.Properties.DataSource = BelteTixMain.currencyList;
            currencyLookUpEdit.Properties.ValueMember = "RecId";
            currencyLookUpEdit.Properties.DisplayMember = "CurencyCode";
            saveButton.SetBounds(255, 138, 85, 26);
            Controls.Add(saveButton);
            saveButton.Click += saveButton_Click;
            Load += (s, e) => this.localize(false, Name);
        }

        /// <summary>
        /// Places one row: the caption at x 12, 3 pixels below the editor's top, and the editor at
        /// x 110, 230 wide.
        /// </summary>
        void Add(string caption, Control editor, int top)
        {
            Controls.Add(new LabelControl { Text = caption, Left = 12, Top = top + 3, Width = 90 });
            editor.SetBounds(110, top, 230, 22);
            Controls.Add(editor);
        }

        /// <summary>Opens the charge's invoice (its first one not deleted, or a new one).</summary>
        public void Show(TicketCharge ticketCharge, islemTipi islemTipi)
        {
            charge = ticketCharge;
            islem = islemTipi;
            // A null invoice list counts as empty; when no live invoice exists, invoice stays null
            // and save creates one.
            invoice = (charge.SupplierInvoices ?? new List<SupplierInvoice>()).FirstOrDefault(i => i.Deleted == 0);
            invoiceNoTextEdit.EditValue = invoice?.InvoiceNo ?? "";
            invoiceDateEdit.EditValue = invoice?.InvoiceDate ?? DateTime.Today;
            // With no invoice, or no amount on it, the open amount is proposed: a charge of 100
            // with 40 already invoiced gives 60.
            amountCalcEdit.EditValue = invoice?.Amount ?? (charge.Amount ?? 0) - (charge.InvoiceAmount ?? 0);
            // Without an invoice, the charge's own currency is preselected.
            currencyLookUpEdit.EditValue = invoice?.CurrencyId ?? charge.CurrencyId;
            saveButton.Enabled = islem != islemTipi.Izleme;
            Show();
        }

        void saveButton_Click(object sender, EventArgs e)
        {
            string no = Convert.ToString(invoiceNoTextEdit.EditValue).Trim();
            decimal amount = Convert.ToDecimal(amountCalcEdit.EditValue ?? 0m);
            // The amount must be above zero; a null editor value counts as 0 and is refused.
            if (no.Length == 0 || invoiceDateEdit.EditValue == null || amount <= 0)
            {
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Fatura no, tarih ve tutar giriniz"), BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (invoice == null)
            {
                invoice = new SupplierInvoice { TicketChargeId = charge.RecId, State = State.Added };
                // The new invoice is added to the charge's own list, created if null, so Total and
                // the server update both see it.
                charge.SupplierInvoices = charge.SupplierInvoices ?? new List<SupplierInvoice>();
                charge.SupplierInvoices.Add(invoice);
            }
            else
                invoice.State = State.Modified;
            invoice.InvoiceNo = no;
            invoice.InvoiceDate = invoiceDateEdit.DateTime.Date;
            invoice.Amount = amount;
            invoice.CurrencyId = Convert.ToInt32(currencyLookUpEdit.EditValue ?? 0);
            // The local amount uses the charge's rate, with a rate of 0 taken as 1: 60 at rate 30
            // gives 1800, and at rate 0 it gives 60.
            invoice.LocalAmount = amount * (charge.Rate == 0 ? 1 : charge.Rate);
            SupplierInvoices.Total(charge);
            returnMessage rtn = BelteTixMain.rClient.UpdateTicketCharge(charge, "SupplierCalcControl");
            if (rtn.ErrorType != 0)
            {
                XtraMessageBox.Show(rtn.Message);
                return;
            }
            (Application.OpenForms["SupplierCalcControl"] as SupplierCalcControl)?.ChargeRefresh(charge.RecId, 1);
            Close();
        }
    }

    /// <summary>What a charge's supplier invoices add up to.</summary>
    static class SupplierInvoices
    {
        /// <summary>Sets the charge's invoiced amounts from its invoices that are not deleted, and marks it changed.</summary>
        public static void Total(TicketCharge charge)
        {
            // An invoice drops out if its Deleted flag is set or its State is Deleted, and null
            // amounts add 0. So invoices of 60 and 40, with the 40 one deleted, total 60.
            var live = (charge.SupplierInvoices ?? new List<SupplierInvoice>()).Where(i => i.Deleted == 0 && i.State != State.Deleted).ToList();
            charge.InvoiceAmount = live.Sum(i => i.Amount ?? 0);
            charge.LocalInvoiceAmount = live.Sum(i => i.LocalAmount ?? 0);
            // The charge is marked Modified even when the totals do not change.
            charge.State = State.Modified;
        }
    }
}
