/*
 * Show picks the charge: a new TicketCharge copied from the given one (ticket, supplier, service,
 * currency, rate, date and pax counts), or the given charge itself, and fills the editors from it.
 * The save handler validates the editors, writes them back into that charge, derives LocalAmount
 * and sends it with UpdateTicketCharge. It then asks the owning, or else the open,
 * SupplierCalcControl to refresh using the returned RecId. Show must run before saving, because
 * charge is only set there.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BelteTix.Data;
using BelteTix.Framework;
using DevExpress.XtraEditors;

namespace BelteTix
{
    /// <summary>A ticket charge, opened from the supplier account control: a new charge on the ticket of the given one
    /// (Yeni) or the given charge itself (Duzeltme): its supplier, service, service date, amount and currency. Saved,
    /// and the open control shows it (a new one at the end, an edited one in its place).</summary>
    public class AddTicketCharge : XtraForm
    {
        /// <summary>
        /// In edit mode this is the caller's own object, so the values written on save are visible
        /// to the caller from that point on.
        /// </summary>
        TicketCharge charge;
        islemTipi islem;
        internal readonly LookUpEdit supplierLookUpEdit = new LookUpEdit { Name = "supplierLookUpEdit" };
        internal readonly LookUpEdit serviceLookUpEdit = new LookUpEdit { Name = "serviceLookUpEdit" };
        internal readonly DateEdit serviceDateEdit = new DateEdit { Name = "serviceDateEdit" };
        internal readonly CalcEdit amountCalcEdit = new CalcEdit { Name = "amountCalcEdit" };
        internal readonly LookUpEdit currencyLookUpEdit = new LookUpEdit { Name = "currencyLookUpEdit" };
        internal readonly SimpleButton saveButton = new SimpleButton { Name = "saveButton", Text = "Kaydet" };

        public AddTicketCharge()
        {
            Name = "AddTicketCharge";
            Text = "Bilet Masrafı";
            ClientSize = new System.Drawing.Size(360, 200);
            Add("Esnaf", supplierLookUpEdit, 12, BelteTixMain.supplierList, "Title1");
            Add("Hizmet", serviceLookUpEdit, 44, BelteTixMain.ServiceList, "ServiceName");
            Add("Hizmet Tarihi", serviceDateEdit, 76, null, null);
            Add("Tutar", amountCalcEdit, 108, null, null);
            Add("Döviz", currencyLookUpEdit, 140, BelteTixMain.currencyList, "CurencyCode");
            saveButton.SetBounds(255, 170, 85, 26);
            Controls.Add(saveButton);
            saveButton.Click += saveButton_Click;
            Load += (s, e) => this.localize(false, Name);
        }

        /// <summary>
        /// Places a label and editor at the given top. Only a LookUpEdit uses list and display; for
        /// other editors those arguments are ignored.
        /// </summary>
        void Add(string caption, Control editor, int top, object list, string display)
        {
            Controls.Add(new LabelControl { Text = caption, Left = 12, Top = top + 3, Width = 90 });
            editor.SetBounds(110, top, 230, 22);
            Controls.Add(editor);
            if (editor is LookUpEdit lookUp)
            {
                lookUp.Properties.DataSource = list;
                lookUp.Properties.ValueMember = "RecId";
                lookUp.Properties.DisplayMember = display;
            }
        }

        /// <summary>Opens a new charge on the ticket of <paramref name="ticketCharge"/> (its supplier, service and
        /// currency offered) or that charge for editing; a new charge takes the tour charge id given (0 for none).</summary>
        public void Show(islemTipi islemTipi, int tourChargeId, TicketCharge ticketCharge)
        {
            islem = islemTipi;
            // The amount is not copied, so a new charge always starts empty whatever the source
            // charge cost.
            charge = islem == islemTipi.Yeni
                ? new TicketCharge
                {
                    TicketId = ticketCharge.TicketId, TourChargeId = tourChargeId, SupplierId = ticketCharge.SupplierId, ServisId = ticketCharge.ServisId,
                    CurrencyId = ticketCharge.CurrencyId, Rate = ticketCharge.Rate, ServiceDate = ticketCharge.ServiceDate, Adult = ticketCharge.Adult,
                    Child = ticketCharge.Child, Baby = ticketCharge.Baby, SupplierInvoices = new List<SupplierInvoice>(), State = State.Added
                }
                : ticketCharge;
            supplierLookUpEdit.EditValue = charge.SupplierId;
            serviceLookUpEdit.EditValue = charge.ServisId;
            serviceDateEdit.EditValue = charge.ServiceDate;
            // A new charge shows 0; an edited charge shows its Amount, or 0 when Amount is null.
            amountCalcEdit.EditValue = islem == islemTipi.Yeni ? 0m : charge.Amount ?? 0;
            currencyLookUpEdit.EditValue = charge.CurrencyId;
            Show();
        }

        void saveButton_Click(object sender, EventArgs e)
        {
            // An empty editor becomes 0, which fails the amount check below.
            decimal amount = Convert.ToDecimal(amountCalcEdit.EditValue ?? 0m);
            // The service is not required; only supplier, currency and a positive amount are
            // checked.
            if (supplierLookUpEdit.EditValue == null || currencyLookUpEdit.EditValue == null || amount <= 0)
            {
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Esnaf, döviz ve tutar giriniz"), BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            charge.SupplierId = Convert.ToInt32(supplierLookUpEdit.EditValue);
            // A cleared service is saved as 0.
            charge.ServisId = Convert.ToInt32(serviceLookUpEdit.EditValue ?? 0);
            // Keeps only the date part of the chosen value.
            charge.ServiceDate = serviceDateEdit.DateTime.Date;
            charge.Amount = amount;
            // A Rate of 0 counts as 1: an amount of 100 gives a LocalAmount of 100 at rate 0, and
            // 3500 at rate 35.
            charge.LocalAmount = amount * (charge.Rate == 0 ? 1 : charge.Rate);
            charge.CurrencyId = Convert.ToInt32(currencyLookUpEdit.EditValue);
            // A new charge keeps the Added state it got in Show.
            if (islem != islemTipi.Yeni)
                charge.State = State.Modified;
            returnMessage rtn = BelteTixMain.rClient.UpdateTicketCharge(charge, "SupplierCalcControl");
            if (rtn.ErrorType != 0)
            {
                XtraMessageBox.Show(rtn.Message);
                return;
            }
            // Prefers the Owner form and falls back to an open form named SupplierCalcControl;
            // with neither, no refresh happens.
            var control = Owner as SupplierCalcControl ?? Application.OpenForms["SupplierCalcControl"] as SupplierCalcControl;
            // The flag is 0 for a new charge, which the control adds at the end, and 1 for an
            // edited one, which it replaces in place.
            control?.ChargeRefresh((int)rtn.RecId, islem == islemTipi.Yeni ? 0 : 1);
            Close();
        }
    }
}
