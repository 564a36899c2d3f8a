/*
 * Records one payment or collection against a single invoice line. The caller sets the public
 * fields before showing the dialog, because Load copies them into the editors. Load fetches the
 * line and the records already on it, then pre-fills the amount with the open balance. Editing the
 * amount or the rate recomputes the local amount. Saving checks the entry, asks for confirmation,
 * sends one Added record and refreshes the list screen's row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using BelteTix.Data;
using BelteTix.Framework;

namespace BelteTix
{
    /// <summary>A payment (ColPay 0) or collection (ColPay 1) on one invoice line: lists what is already
    /// paid on it and saves a new record through the Web API. The amount must be in the invoice's
    /// currency and may not exceed the open balance of the line.</summary>
    public partial class CollectPaymentEdit : XtraForm
    {
        /// <summary>
        /// Id of the invoice line: it fetches the line and its records, and is stored on the new
        /// record.
        /// </summary>
        public int CollectPaymentId;
        public int CurrencyId;
        /// <summary>
        /// Picks the title (0 gives "Ödeme", any other value "Tahsilat"), filters the listed
        /// records and is saved as CollPayType.
        /// </summary>
        public byte ColPay;
        /// <summary>
        /// Disables the save button on load and is checked again on save, so a locked line is never
        /// written.
        /// </summary>
        public bool Lock = false;
        public double DvzRate;
        public bool Catalog = false;
        /// <summary>
        /// Stays null until LoadPayments runs. While it is null OpenBalance is 0, so any positive
        /// amount fails the balance check.
        /// </summary>
        private PayRecControl invoice;

        public CollectPaymentEdit()
        {
            InitializeComponent();
            currencyBindingSource.DataSource = BelteTixMain.currencyList;
            payTypeBindingSource.DataSource = BelteTixMain.PayTypeList;
            payProcessTypeBindingSource.DataSource = BelteTixMain.PayProcessTypeList;
        }

        /// <summary>The open balance of the line: its amount less what is paid (EB included).</summary>
        private double OpenBalance => invoice == null ? 0 : invoice.Amount.GetValueOrDefault() - invoice.MAmount - invoice.MAmountEB;

        private void CollectPaymentEdit_Load(object sender, EventArgs e)
        {
            this.localize(false, Name);
            Text = ColPay == 0 ? "Ödeme" : "Tahsilat";
            FatdateEdit1.DateTime = DateTime.Today;
            CurrlookUpEdit1.EditValue = CurrencyId;
            kurspinEdit.EditValue = DvzRate;
            lookUpEdit1.EditValue = 0;
            LoadPayments();
            KaydetButtonItem1.Enabled = !Lock;
        }

        private void LoadPayments()
        {
            invoice = BelteTixMain.rClient.GetPayRecControl(CollectPaymentId);
            collectPaymentBindingSource.DataSource = BelteTixMain.rClient.GetCollectPaymentList(CollectPaymentId, ColPay, "");
            gridControl1.RefreshDataSource();
            // Example: line amount 100, MAmount 60, MAmountEB 15 gives 25. An overpaid line would
            // go negative and is clamped to 0. Setting this editor fires
            // kurspinEdit_EditValueChanged, which refreshes the local amount.
            DovizspinEdit1.EditValue = Math.Max(0, Math.Round(OpenBalance, 2));
            BakiyeLabel.Text = BelteTixMain.kelimeKontrol(Name, "Açık Bakiye") + ": " + Math.Round(OpenBalance, 2).ToString("n2");
        }

        private void CollectPaymentEdit_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape) Close();
        }

        private void iptalButtonItem2_ItemClick(object sender, ItemClickEventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Wired to both the rate and the amount editors. It uses the same formula as LocalAmount
        /// on save, so the shown value matches the stored one. Example: 25 × 32.5 = 812.5, rounded
        /// to 5 places away from zero.
        /// </summary>
        private void kurspinEdit_EditValueChanged(object sender, EventArgs e)
        {
            YerelspinEdit.EditValue = Math.Round(Convert.ToDouble(kurspinEdit.EditValue) * Convert.ToDouble(DovizspinEdit1.EditValue), 5, MidpointRounding.AwayFromZero);
        }

        private void KaydetButtonItem1_ItemClick(object sender, ItemClickEventArgs e)
        {
            // A null editor value converts to 0, so an empty amount or rate fails its check. The
            // checks run in order and only the first failure is shown. The balance comparison is
            // made at 2 decimals, so 25.004 against 25.00 passes.
            double amount = Convert.ToDouble(DovizspinEdit1.EditValue);
            double rate = Convert.ToDouble(kurspinEdit.EditValue);
            string warning = "";
            if (Lock) warning = "Fatura Kilitli";
            else if (Convert.ToString(FatNotextEdit1.Text).Trim().Length == 0) warning = "Fatura Numarası Giriniz";
            else if (amount <= 0) warning = "Tutar Giriniz";
            else if (Convert.ToInt32(CurrlookUpEdit1.EditValue ?? 0) != CurrencyId) warning = "Döviz Cinsi Fatura Dövizinden Farklı Olamaz";
            else if (rate <= 0) warning = "Döviz Kuru Giriniz";
            else if (Math.Round(amount, 2) > Math.Round(OpenBalance, 2)) warning = "Tutar Açık Bakiyeden Büyük Olamaz";
            if (warning.Length > 0)
            {
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, warning), "Dikkat", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Kaydı Onaylıyor Musunuz?"), "Dikkat", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                return;

            var payment = new CollectPayment
            {
                CollectPaymentId = CollectPaymentId,
                State = State.Added,
                CurrencyId = CurrencyId,
                DocumentDate = FatdateEdit1.DateTime,
                DocumentNo = FatNotextEdit1.Text.Trim(),
                CollPayType = ColPay,
                // Catalog payments carry the "Katalog" process type (5 in PayProcessTypeList).
                ProcessType = Catalog ? 5 : 0,
                PayType = Convert.ToInt32(lookUpEdit1.EditValue ?? 0),
                Remark = RemarktextEdit1.Text ?? "",
                Amount = amount,
                Rate = rate,
                LocalAmount = Math.Round(amount * rate, 5, MidpointRounding.AwayFromZero),
            };
            // Sends a single-item list. A nonzero ErrorType shows the server message and leaves
            // the dialog open for correction.
            returnMessage retVal = BelteTixMain.rClient.UpdateCollectPaymentList(new List<CollectPayment> { payment }, 0);
            // Only on success does the open PayRecControlList refresh its selected row and the
            // dialog close with OK.
            if (retVal.ErrorType != 0)
            {
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, retVal.Message));
                return;
            }
            (Application.OpenForms["PayRecControlList"] as PayRecControlList)?.RefReshSelectedRow();
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
