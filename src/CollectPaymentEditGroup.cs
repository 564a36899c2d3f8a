/*
 * Builds one payment or collection document over the invoice lines the caller puts in
 * fatutaIdleri, after setting ColPay and Lock and before showing the form. Load binds those lines
 * and pre-fills the total with their rounded open sum. The two check boxes pick how amounts are
 * computed. Save checks the inputs, asks for confirmation, builds a CollectPayment for each open
 * line it reaches and sends the whole list in one call. On success it refreshes the list form's
 * selected row and closes with OK.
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
    /// <summary>One payment (ColPay 0) or collection (ColPay 1) document on several invoice lines. By
    /// default each line gets a record of its open balance in its own currency; with "split total"
    /// one entered amount is spread over the lines in list order, each taking at most its open balance,
    /// and then all lines must share one currency and the amount may not exceed their open total.</summary>
    public partial class CollectPaymentEditGroup : XtraForm
    {
        public int CollectPaymentId;
        public byte ColPay;
        public bool Lock = false;
        public int matchType;
        public List<PayRecControl> fatutaIdleri = new List<PayRecControl>();

        public CollectPaymentEditGroup()
        {
            InitializeComponent();
            payTypeBindingSource.DataSource = BelteTixMain.PayTypeList;
        }

        /// <summary>
        /// Open balance is the invoice amount (null counts as 0) minus both matched amounts. For
        /// example, 100 - 30 - 20 gives 50.
        /// </summary>
        private static double Open(PayRecControl p) => p.Amount.GetValueOrDefault() - p.MAmount - p.MAmountEB;

        private void CollectPaymentEditGroup_Load(object sender, EventArgs e)
        {
            this.localize(false, Name);
            Text = ColPay == 0 ? "Toplu Ödeme" : "Toplu Tahsilat";
            FatdateEdit1.DateTime = DateTime.Today;
            lookUpEdit1.EditValue = 0;
            faturaBindingSource.DataSource = fatutaIdleri;
            // Only positive balances are summed, so lines at zero or overpaid do not lower the
            // total. For example, balances 50, -10 and 25.004 give 75.00.
            DovizspinEdit1.EditValue = Math.Round(fatutaIdleri.Where(p => Open(p) > 0).Sum(Open), 2);
            // Setting this fires its handler, which clears splitTotalCheck, so the form opens in
            // full-balance mode.
            calculatedTotalCheck.Checked = true;
            KaydetButtonItem1.Enabled = !Lock;
        }

        private void CollectPaymentEditGroup_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape) Close();
        }

        private void iptalButtonItem2_ItemClick(object sender, ItemClickEventArgs e)
        {
            Close();
        }

        private void calculatedTotalCheck_CheckedChanged(object sender, EventArgs e)
        {
            // Unchecking one box does not check the other. With both off, saving still uses full
            // balances, because only splitTotalCheck is read there.
            if (calculatedTotalCheck.Checked) splitTotalCheck.Checked = false;
        }

        private void splitTotalCheck_CheckedChanged(object sender, EventArgs e)
        {
            if (splitTotalCheck.Checked) calculatedTotalCheck.Checked = false;
        }

        private void KaydetButtonItem1_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The list keeps fatutaIdleri's order, and the split fills lines in that order.
            var open = fatutaIdleri.Where(p => Open(p) > 0).ToList();
            double total = Convert.ToDouble(DovizspinEdit1.EditValue);
            string warning = "";
            // Only the first failing check is reported. Totals are rounded to two decimals before
            // they are compared.
            if (Lock) warning = "Faturalar Kilitli";
            else if (Convert.ToString(FatNotextEdit1.Text).Trim().Length == 0) warning = "Fatura Numarası Giriniz";
            else if (open.Count == 0) warning = "Açık Bakiyeli Fatura Yok";
            else if (splitTotalCheck.Checked && total <= 0) warning = "Tutar Giriniz";
            else if (splitTotalCheck.Checked && open.Select(p => p.CurrencyId).Distinct().Count() > 1) warning = "Farklı Dövizler Seçtiniz";
            else if (splitTotalCheck.Checked && Math.Round(total, 2) > Math.Round(open.Sum(Open), 2)) warning = "Tutar Açık Bakiyeden Büyük Olamaz";
            if (warning.Length > 0)
            {
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, warning), "Dikkat", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Kaydı Onaylıyor Musunuz?"), "Dikkat", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                return;

            var payments = new List<CollectPayment>();
            double left = total;
            foreach (var fatura in open)
            {
                double amount = Open(fatura);
                if (splitTotalCheck.Checked)
                {
                    // Once the entered amount is used up, later lines get no record. For example,
                    // 70 over balances 50 and 40 gives 50 and 20. With 40 as the first balance, 70
                    // gives 40 and 30.
                    if (left <= 0) break;
                    amount = Math.Min(amount, left);
                    left -= amount;
                }
                // LocalAmount is the amount times the line's rate, rounded half away from zero.
                // For example, 20 at 1.5 gives 30.
                payments.Add(new CollectPayment
                {
                    CollectPaymentId = fatura.RecId,
                    State = State.Added,
                    CurrencyId = fatura.CurrencyId,
                    DocumentDate = FatdateEdit1.DateTime,
                    DocumentNo = FatNotextEdit1.Text.Trim(),
                    CollPayType = ColPay,
                    ProcessType = 0,
                    PayType = Convert.ToInt32(lookUpEdit1.EditValue ?? 0),
                    Remark = RemarktextEdit1.Text ?? "",
                    Amount = Math.Round(amount, 5),
                    Rate = fatura.CurrencyAmount,
                    LocalAmount = Math.Round(amount * fatura.CurrencyAmount, 5, MidpointRounding.AwayFromZero),
                });
            }
            returnMessage retVal = BelteTixMain.rClient.UpdateCollectPaymentList(payments, 0);
            // On a non-zero ErrorType the server message is shown and the form stays open, with
            // nothing refreshed.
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
