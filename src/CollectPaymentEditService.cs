/*
 * Builds CollectPayment records from the PayRecControl rows a caller puts in fatutaIdleri and
 * saves them all in one UpdateCollectPaymentList call. The caller sets ColPay before the form
 * loads, because Load uses it to pick labels and title, and sets fatutaIdleri and servicesIncluded
 * before the user saves. On save, each row yields up to six records, one per checked category box,
 * each tagged with a ProcessType from 0 to 4. With splitTotalCheck on, the amount in
 * DovizspinEdit1 is a budget used up row by row and category by category in a fixed order; with it
 * off, every record takes its full computed amount. calculatedTotalCheck and splitTotalCheck clear
 * each other, and kurspinEdit fills YerelspinEdit from the foreign amount.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using BelteTix.Framework;
using BelteTix.Data;

namespace BelteTix
{
    public partial class CollectPaymentEditService : XtraForm
    {
        public int CollectPaymentId;
        /// <summary>
        /// Zero switches Load to one label set and title, any other value to the other; the same
        /// value is copied into CollPayType on every record that save builds.
        /// </summary>
        public byte ColPay;
        public bool Lock = false;
        public int CurrencyId;
        /// <summary>
        /// When true, save takes transfer, extra, hotel extra and handling amounts off each row's
        /// Amount before the accCheck and ebCheck records are computed, since those services get
        /// their own records.
        /// </summary>
        public bool servicesIncluded = false;
        /// <summary>
        /// Rebuilt from empty at the start of every save, so a failed server call followed by a
        /// second save does not resend records from the first attempt.
        /// </summary>
        private List<CollectPayment> collectPaymentList = new List<CollectPayment>();
        /// <summary>
        /// Input rows filled by the caller; their order decides which rows get the DovizspinEdit1
        /// budget first when splitTotalCheck is on.
        /// </summary>
        public List<PayRecControl> fatutaIdleri = new List<PayRecControl>();
      
        public CollectPaymentEditService()
        {
            InitializeComponent();
            // These lists replace the type-only data sources set in InitializeComponent, so
            // lookUpEdit1 has real PayType rows to show.
            currencyBindingSource.DataSource = BelteTixMain.currencyList;
            payTypeBindingSource.DataSource = BelteTixMain.PayTypeList;
            payProcessTypeBindingSource.DataSource = BelteTixMain.PayProcessTypeList;
        }

        #region Forum Events

        private void InvoiceMatchEdit_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on for this form, so Escape reaches this handler even while an editor
            // has focus, and closes without saving.
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }

        private void InvoiceMatchEdit_Load(object sender, EventArgs e)
        {
            FormExtensions.localize(this, false, this.Name);
            try
            {
                // The wait form is shown only if not already visible, and is closed on both the
                // normal and the error path so a failure does not leave it open.
                if (!BelteTixMain.Splash.IsSplashFormVisible)
                {
                    BelteTixMain.Splash.ShowWaitForm();
                }

                FatdateEdit1.DateTime = DateTime.Today;

                // The label pairs labelControl2/labelControl10 and labelControl1/labelControl11
                // sit on top of each other, and ColPay decides which one of each pair shows.
                if (ColPay == 0)
                {
                    labelControl2.Visible = true;
                    labelControl10.Visible = false;
                    labelControl11.Visible = true;
                    labelControl1.Visible = false;
                    this.Text = "Ödeme";
                }
                else
                {
                    labelControl2.Visible = false;
                    labelControl10.Visible = true;
                    labelControl11.Visible = false;
                    labelControl1.Visible = true;
                    this.Text = "Tahsilat";
                }

                // Setting this raises calculatedTotalCheck_CheckedChanged, which clears
                // splitTotalCheck, so each dialog starts with the budget split off.
                calculatedTotalCheck.Checked = true;

                if (BelteTixMain.Splash.IsSplashFormVisible)
                {
                    BelteTixMain.Splash.CloseWaitForm();
                }
            }
            catch (System.Exception ex)
            {
                if (BelteTixMain.Splash.IsSplashFormVisible)
                {
                    BelteTixMain.Splash.CloseWaitForm();
                }

                System.Windows.Forms.MessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, ex.Message));
                // The early return skips the lookUpEdit1 reset below;
                // CollectPaymentEditGroup_Shown sets it to 0 again anyway.
                return;
            }

            // Selects the PayType whose Id is 0; NullText is empty, so if no row matches the box
            // shows blank.
            lookUpEdit1.EditValue = 0;
        }

        #endregion

        #region Buttons

        private void iptalButtonItem2_ItemClick(object sender, ItemClickEventArgs e)
        {
            Close();
        }

        private void KaydetButtonItem1_ItemClick(object sender, ItemClickEventArgs e)
        {

            // Checks run in order and each failing one stops the save: a whitespace-only document
            // number, then no category box checked, then a No to the confirmation.
            if (Convert.ToString(FatNotextEdit1.Text).Trim().Length == 0)
            {
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Fatura Numarası Giriniz"), "Dikkat", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else if ((!accCheck.Checked) && (!ebCheck.Checked) && (!trfCheck.Checked) && (!extCheck.Checked) && (!hfCheck.Checked))
            {
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Tip seçiniz"), "Dikkat", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else if (XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Kaydı Onaylıyor Musunuz?"), "Dikkat", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }
            else
            {
                try
                {
                    if (!BelteTixMain.Splash.IsSplashFormVisible)
                    {
                        BelteTixMain.Splash.ShowWaitForm();
                    }

                    double yerelLeftAmount = (double)Convert.ToDecimal(YerelspinEdit.EditValue);
                    double dovizLeftAmount = (double)Convert.ToDecimal(DovizspinEdit1.EditValue);

                    // The foreign amount is rounded to 5 decimal places through decimal before it
                    // serves as the split budget; it only goes down, and only while
                    // splitTotalCheck is on.
                    dovizLeftAmount = Convert.ToDouble(Math.Round(Convert.ToDecimal(dovizLeftAmount), 5));
                    yerelLeftAmount = Convert.ToDouble(Math.Round(Convert.ToDecimal(yerelLeftAmount), 5));

                    collectPaymentList = new List<CollectPayment>();
                    // Read once, so every record in this save carries the same DocumentDate.
                    DateTime dtFatDate = FatdateEdit1.DateTime;
                    foreach (PayRecControl fatura in fatutaIdleri)
                    {
                        // The budget is checked only at the start of a row; inside a row,
                        // categories reached after it hits 0 get amount 0 and are dropped by the
                        // != 0 checks. If DovizspinEdit1 is 0 with the split on, the loop ends at
                        // once and nothing is saved.
                        if(dovizLeftAmount <= 0 && splitTotalCheck.Checked)
                        {
                            break;
                        }

                        // A null Amount counts as 0.
                        double faturaAmount = fatura.Amount.GetValueOrDefault();
                        if (servicesIncluded)
                        {
                            // With servicesIncluded, the services are taken off a copy of Amount,
                            // so the caller's PayRecControl objects keep their amounts and a
                            // repeated save starts from them again. Example: Amount 1000 with
                            // Transfer 100, Extra 50, HotelExtra 0 and Handling 20 gives 830
                            // before the accommodation split below.
                            faturaAmount = faturaAmount - (fatura.TransferAmount.GetValueOrDefault() + fatura.ExtraAmount.GetValueOrDefault() + fatura.HotelExtraAmount.GetValueOrDefault() + fatura.HandlingAmount.GetValueOrDefault());
                        }

                        #region - Tahsilat Kaydı - 

                        // Accommodation record, ProcessType 0, in the row's own currency: the row
                        // amount less its EB share, and less MAmount when that is positive.
                        if (accCheck.Checked)
                        {
                            CollectPayment collectPayment = new CollectPayment();
                            collectPayment.CollectPaymentId = fatura.RecId;
                            collectPayment.State = State.Idle;
                            collectPayment.CurrencyId = fatura.CurrencyId;
                            collectPayment.DocumentDate = dtFatDate;
                            collectPayment.DocumentNo = Convert.ToString(FatNotextEdit1.EditValue);
                            collectPayment.CollPayType = ColPay;
                            collectPayment.ProcessType = 0;
                            collectPayment.PayType = Convert.ToByte(lookUpEdit1.EditValue);
                            collectPayment.Remark = RemarktextEdit1.Text ?? "";

                            double amount;

                            // With faturaAmount 830 and EBRate 10, the EB share is 83 and amount
                            // is 747; a MAmount of 200 then leaves 547.
                            amount = faturaAmount - ((faturaAmount / 100) * fatura.EBRate);
                            if (fatura.MAmount > 0)
                            {
                                amount -= fatura.MAmount;
                            }

                            // If the budget exceeds the amount, the record keeps its full amount
                            // and the budget shrinks; otherwise the record takes what is left and
                            // the budget drops to 0. With a budget of 500, the 547 above becomes
                            // 500 and later categories get 0. A zero or negative amount skips this
                            // block, keeps its value and leaves the budget alone.
                            if (splitTotalCheck.Checked && amount > 0)
                            {
                                if (dovizLeftAmount > amount)
                                {
                                    dovizLeftAmount = dovizLeftAmount - amount;
                                }
                                else
                                {
                                    amount = dovizLeftAmount;
                                    dovizLeftAmount = 0;
                                }
                            }

                            collectPayment.Amount = amount;
                            collectPayment.Rate = fatura.CurrencyAmount;
                            // LocalAmount uses the row's CurrencyAmount as the rate, rounded to 5
                            // places with halves away from zero; 500 at 1.2 gives 600.
                            collectPayment.LocalAmount = Math.Round((amount) * fatura.CurrencyAmount, 5, MidpointRounding.AwayFromZero);

                            // Only an exact zero is filtered out here, so a negative amount left
                            // by a large MAmount is still added.
                            if (collectPayment.Amount != 0)
                            {
                                collectPaymentList.Add(collectPayment);
                            }
                        }

                        #endregion

                        #region - EB Tahsilat Kaydı - 

                        // EB record, ProcessType 1: the EB share of the same faturaAmount, 83 in
                        // the example above, less MAmountEB when that is positive.
                        if (ebCheck.Checked)
                        {
                            CollectPayment collectPayment = new CollectPayment();
                            collectPayment.CollectPaymentId = fatura.RecId;
                            collectPayment.State = State.Idle;
                            collectPayment.CurrencyId = fatura.CurrencyId;
                            collectPayment.DocumentDate = dtFatDate;
                            collectPayment.DocumentNo = Convert.ToString(FatNotextEdit1.EditValue);
                            collectPayment.CollPayType = ColPay;
                            collectPayment.ProcessType = 1;  //eb satış
                            collectPayment.PayType = Convert.ToByte(lookUpEdit1.EditValue);
                            collectPayment.Remark = RemarktextEdit1.Text ?? "";

                            double amount = (faturaAmount / 100) * fatura.EBRate;

                            if (fatura.MAmountEB > 0)
                            {
                                amount -= fatura.MAmountEB;
                            }

                            if (splitTotalCheck.Checked && amount > 0)
                            {
                                if (dovizLeftAmount > amount)
                                {
                                    dovizLeftAmount = dovizLeftAmount - amount;
                                }
                                else
                                {
                                    amount = dovizLeftAmount;
                                    dovizLeftAmount = 0;
                                }
                            }

                            collectPayment.Amount = amount;
                            collectPayment.Rate = fatura.CurrencyAmount;
                            collectPayment.LocalAmount = Math.Round((amount) * fatura.CurrencyAmount, 5, MidpointRounding.AwayFromZero);

                            if (collectPayment.Amount != 0)
                            {
                                collectPaymentList.Add(collectPayment);
                            }
                        }

                        #endregion

                        #region - Transfer Tahsilat Kaydı - 

                        // Both amounts must be positive, which also keeps the Rate division below
                        // from dividing by zero. The record uses TransferCurr rather than the
                        // row's CurrencyId.
                        if (trfCheck.Checked && (fatura.TransferAmount.GetValueOrDefault() > 0 && fatura.TransferLocalAmount.GetValueOrDefault() > 0))
                        {
                            CollectPayment collectPayment = new CollectPayment();
                            collectPayment.CollectPaymentId = fatura.RecId;
                            collectPayment.State = State.Idle;
                            collectPayment.CurrencyId = fatura.TransferCurr;
                            collectPayment.DocumentDate = dtFatDate;
                            collectPayment.DocumentNo = Convert.ToString(FatNotextEdit1.EditValue);
                            collectPayment.CollPayType = ColPay;
                            collectPayment.ProcessType = 2;  //transfer
                            collectPayment.PayType = Convert.ToByte(lookUpEdit1.EditValue);
                            collectPayment.Remark = RemarktextEdit1.Text ?? "";

                            double amount = fatura.TransferAmount.GetValueOrDefault();

                            if (splitTotalCheck.Checked && amount > 0)
                            {
                                if (dovizLeftAmount > amount)
                                {
                                    dovizLeftAmount = dovizLeftAmount - amount;
                                }
                                else
                                {
                                    amount = dovizLeftAmount;
                                    dovizLeftAmount = 0;
                                }
                            }

                            collectPayment.Amount = amount;
                            // The rate is derived from the row's stored local and foreign transfer
                            // amounts, e.g. 3250 / 100 = 32.5, and LocalAmount applies it to the
                            // possibly capped amount, so a capped 40 gives 1300.
                            collectPayment.Rate = Math.Round(fatura.TransferLocalAmount.GetValueOrDefault() / fatura.TransferAmount.GetValueOrDefault(), 5, MidpointRounding.AwayFromZero);
                            collectPayment.LocalAmount = Math.Round((amount) * collectPayment.Rate.Value, 5, MidpointRounding.AwayFromZero);

                            if (collectPayment.Amount != 0)
                            {
                                collectPaymentList.Add(collectPayment);
                            }
                        }

                        #endregion

                        #region - Extra Tahsilat Kaydı - 

                        // Extra and hotel extra both hang on extCheck and both use ProcessType 3,
                        // but they become two separate records, each in its own currency, and each
                        // draws on the budget in turn.
                        if (extCheck.Checked && (fatura.ExtraAmount.GetValueOrDefault() > 0 && fatura.ExtraLocalAmount.GetValueOrDefault() > 0))
                        {
                            CollectPayment collectPayment = new CollectPayment();
                            collectPayment.CollectPaymentId = fatura.RecId;
                            collectPayment.State = State.Idle;
                            collectPayment.CurrencyId = fatura.ExtraCurr;
                            collectPayment.DocumentDate = dtFatDate;
                            collectPayment.DocumentNo = Convert.ToString(FatNotextEdit1.EditValue);
                            collectPayment.CollPayType = ColPay;
                            collectPayment.ProcessType = 3;  //extra
                            collectPayment.PayType = Convert.ToByte(lookUpEdit1.EditValue);
                            collectPayment.Remark = RemarktextEdit1.Text ?? "";

                            double amount = fatura.ExtraAmount.GetValueOrDefault();

                            if (splitTotalCheck.Checked && amount > 0)
                            {
                                if (dovizLeftAmount > amount)
                                {
                                    dovizLeftAmount = dovizLeftAmount - amount;
                                }
                                else
                                {
                                    amount = dovizLeftAmount;
                                    dovizLeftAmount = 0;
                                }
                            }

                            collectPayment.Amount = amount;
                            collectPayment.Rate = Math.Round(fatura.ExtraLocalAmount.GetValueOrDefault() / fatura.ExtraAmount.GetValueOrDefault(), 5, MidpointRounding.AwayFromZero);
                            collectPayment.LocalAmount = Math.Round((amount) * collectPayment.Rate.Value, 5, MidpointRounding.AwayFromZero);

                            if (collectPayment.Amount != 0)
                            {
                                collectPaymentList.Add(collectPayment);
                            }
                        }

                        // Same steps as the extra block above, using the HotelExtra fields and
                        // HotelExtraCurr.
                        if (extCheck.Checked && (fatura.HotelExtraAmount.GetValueOrDefault() > 0 && fatura.HotelExtraLocalAmount.GetValueOrDefault() > 0))
                        {
                            CollectPayment collectPayment = new CollectPayment();
                            collectPayment.CollectPaymentId = fatura.RecId;
                            collectPayment.State = State.Idle;
                            collectPayment.CurrencyId = fatura.HotelExtraCurr;
                            collectPayment.DocumentDate = dtFatDate;
                            collectPayment.DocumentNo = Convert.ToString(FatNotextEdit1.EditValue);
                            collectPayment.CollPayType = ColPay;
                            collectPayment.ProcessType = 3;  //extra
                            collectPayment.PayType = Convert.ToByte(lookUpEdit1.EditValue);
                            collectPayment.Remark = RemarktextEdit1.Text ?? "";

                            double amount = fatura.HotelExtraAmount.GetValueOrDefault();

                            if (splitTotalCheck.Checked && amount > 0)
                            {
                                if (dovizLeftAmount > amount)
                                {
                                    dovizLeftAmount = dovizLeftAmount - amount;
                                }
                                else
                                {
                                    amount = dovizLeftAmount;
                                    dovizLeftAmount = 0;
                                }
                            }

                            collectPayment.Amount = amount;
                            collectPayment.Rate = Math.Round(fatura.HotelExtraLocalAmount.GetValueOrDefault() / fatura.HotelExtraAmount.GetValueOrDefault(), 5, MidpointRounding.AwayFromZero);
                            collectPayment.LocalAmount = Math.Round((amount) * collectPayment.Rate.Value, 5, MidpointRounding.AwayFromZero);

                            if (collectPayment.Amount != 0)
                            {
                                collectPaymentList.Add(collectPayment);
                            }
                        }

                        #endregion

                        #region - Handling Tahsilat Kaydı - 

                        // Handling record, ProcessType 4, last in the order, so with the split on
                        // it is the first category to be left with nothing.
                        if (hfCheck.Checked && (fatura.HandlingAmount.GetValueOrDefault() > 0 && fatura.HandlingLocalAmount.GetValueOrDefault() > 0))
                        {
                            CollectPayment collectPayment = new CollectPayment();
                            collectPayment.CollectPaymentId = fatura.RecId;
                            collectPayment.State = State.Idle;
                            collectPayment.CurrencyId = fatura.HandlingCurr;
                            collectPayment.DocumentDate = dtFatDate;
                            collectPayment.DocumentNo = Convert.ToString(FatNotextEdit1.EditValue);
                            collectPayment.CollPayType = ColPay;
                            collectPayment.ProcessType = 4;  //hf
                            collectPayment.PayType = Convert.ToByte(lookUpEdit1.EditValue);
                            collectPayment.Remark = RemarktextEdit1.Text ?? "";

                            double amount = fatura.HandlingAmount.GetValueOrDefault();

                            if (splitTotalCheck.Checked && amount > 0)
                            {
                                if (dovizLeftAmount > amount)
                                {
                                    dovizLeftAmount = dovizLeftAmount - amount;
                                }
                                else
                                {
                                    amount = dovizLeftAmount;
                                    dovizLeftAmount = 0;
                                }
                            }

                            collectPayment.Amount = amount;
                            collectPayment.Rate = Math.Round(fatura.HandlingLocalAmount.GetValueOrDefault() / fatura.HandlingAmount.GetValueOrDefault(), 5, MidpointRounding.AwayFromZero);
                            collectPayment.LocalAmount = Math.Round((amount) * collectPayment.Rate.Value, 5, MidpointRounding.AwayFromZero);

                            if (collectPayment.Amount != 0)
                            {
                                collectPaymentList.Add(collectPayment);
                            }
                        }

                        #endregion                        
                    }

                    // An empty list, for example when every amount came out 0, sends nothing and
                    // leaves the form open without a message.
                    if (collectPaymentList.Count > 0)
                    {
                        returnMessage retVal = BelteTixMain.rClient.UpdateCollectPaymentList(collectPaymentList, 0);

                        // A nonzero ErrorType shows the server message and returns with the form
                        // still open; the next save rebuilds the list from the current fields.
                        if (retVal.ErrorType != 0)
                        {
                            if (BelteTixMain.Splash.IsSplashFormVisible)
                            {
                                BelteTixMain.Splash.CloseWaitForm();
                            }

                            System.Windows.Forms.MessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, retVal.Message));
                            return;
                        }
                        else
                        {
                            ((PayRecControlList)System.Windows.Forms.Application.OpenForms["PayRecControlList"]).RefReshSelectedRow();

                            // On success the selected row of the open PayRecControlList form has
                            // just been refreshed; the wait form is closed before this dialog
                            // closes.
                            if (BelteTixMain.Splash.IsSplashFormVisible)
                            {
                                BelteTixMain.Splash.CloseWaitForm();
                            }

                            Close();
                        }
                    }

                    // Reached after a successful Close or when the list was empty, so the wait
                    // form does not stay open on either path.
                    if (BelteTixMain.Splash.IsSplashFormVisible)
                    {
                        BelteTixMain.Splash.CloseWaitForm();
                    }
                }
                catch (System.Exception ex)
                {
                    if (BelteTixMain.Splash.IsSplashFormVisible)
                    {
                        BelteTixMain.Splash.CloseWaitForm();
                    }

                    // Unlike the other messages on this form, the exception text is shown without
                    // passing through kelimeKontrol.
                    System.Windows.Forms.MessageBox.Show(ex.Message);
                }
            }
        }

        #endregion

        private void kurspinEdit_EditValueChanged(object sender, EventArgs e)
        {

            // Only a positive rate updates YerelspinEdit; the product is rounded to 5 places with
            // banker's rounding, e.g. rate 1.5 and a foreign amount of 200 give 300. Changing
            // DovizspinEdit1 afterwards does not recompute it, as only this editor has a change
            // handler.
            if (Convert.ToDecimal(kurspinEdit.EditValue) > 0)
            {
                double kur = (double)Convert.ToDecimal(kurspinEdit.EditValue);
                double toplam = (double)Convert.ToDecimal(DovizspinEdit1.EditValue);
                YerelspinEdit.EditValue = Math.Round(kur * toplam, 5, MidpointRounding.ToEven);
            }
        }

        private void CollectPaymentEditGroup_Shown(object sender, EventArgs e)
        {
            // Shown fires after Load, so this reset holds even when Load returned early from its
            // catch block.
            lookUpEdit1.EditValue = 0;
        }

        private void calculatedTotalCheck_CheckedChanged(object sender, EventArgs e)
        {
            // Checking either box clears the other, so at most one is on; unchecking leaves both
            // off. calculatedTotalCheck itself is never read by save, so both off behaves like it
            // being on: every record takes its full amount.
            if (calculatedTotalCheck.Checked)
            {
                splitTotalCheck.Checked = false;
            }
        }

        private void splitTotalCheck_CheckedChanged(object sender, EventArgs e)
        {
            // Mirror of the handler above; each clears the other only when it is checked, so the
            // two handlers do not trigger each other endlessly.
            if (splitTotalCheck.Checked)
            {
                calculatedTotalCheck.Checked = false;
            }
        }
    }
}
