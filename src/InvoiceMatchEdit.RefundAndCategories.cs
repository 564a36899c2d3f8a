/*
 * Event handlers for the invoice-match form keep the entry panel and the invoice grid consistent
 * while invoices are refunded, dated, priced and deleted. Checking Iadecheckedit locks the amount
 * editors and fills them from InvDiffLocal and InvDiffDoviz. While it stays checked, the four
 * category check boxes allow at most one choice. Invoice dates are checked against the accounting
 * block date in two places: in the entry panel as a warning, and in grid row validation, where a
 * failed row is reported through InvalidRowException. Local amounts come from the currency amount
 * times a rate, taken either from the form's kur field or from the web API client.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BelteTix.WebApiClient;
using BelteTix.Framework;
using BelteTix.Data;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraTab;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using System.Drawing;
using DevExpress.XtraPrinting;

namespace BelteTix
{
    public partial class InvoiceMatchEdit : DevExpress.XtraEditors.XtraForm
    {
        private void InvoiceMatchEdit_Shown(object sender, EventArgs e)
        {
            oTool.UpdateGrid(gridView1, "InvoiceMatches","");
        }

        private void Iadecheckedit_CheckedChanged(object sender, EventArgs e)
        {
            // Only the checked state is handled; unchecking the box leaves the editors disabled
            // and the copied amounts in place.
            if (Iadecheckedit.Checked)
            {
                kurspinEdit.Enabled = false;
                YerelspinEdit.Enabled = false;
                DovizspinEdit1.Enabled = false;
                RemarktextEdit1.Enabled = false;
                ebcheckEdit2.Enabled = false;
                // The refund amounts default to the remaining local and foreign differences, and
                // the invoice number and date are cleared.
                Double YSatir = InvDiffLocal;
                Double DSatir = InvDiffDoviz;
                this.YerelspinEdit.EditValue = YSatir;
                this.DovizspinEdit1.EditValue = DSatir;
                this.FatNotextEdit1.Text = "";
                this.FatdateEdit1.EditValue = null;
                // A refund starts in the Konaklama category with the other three categories
                // cleared.
                KonaklamacheckEdit.Checked = true;
                TransfercheckEdit.Checked = false;
                HandlingFeecheckEdit.Checked = false;
                EkstracheckEdit.Checked = false;
                // A zero rate is replaced by the rate of the grid's first row; for example, with
                // kur at 0 and row 0 at 32.5, kurspinEdit becomes 32.5.
                if (Convert.ToDecimal(kurspinEdit.EditValue) == 0)
                {
                    kurspinEdit.EditValue = Convert.ToDecimal(gridView1.GetRowCellValue(0, colRate));
                }
            }
        }

        private void gridView1_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {

            if (e.Column == colInvoiceNo && e.CellValue != null)
            {
                // The check only runs when InvoiceNoLength is greater than zero. With a length of
                // 16, a 15-character number turns the cell red, and Reset restores the default
                // look for a correct one.
                if (InvoiceNoLength > 0 && e.CellValue.ToString().Length != InvoiceNoLength)
                    e.Appearance.BackColor = Color.Red;
                if (InvoiceNoLength > 0 && e.CellValue.ToString().Length == InvoiceNoLength)
                    e.Appearance.Reset();
            }
        }

        private void FatNotextEdit1_Leave(object sender, EventArgs e)
        {
           
            // The same length rule is applied when focus leaves the text box, and null text counts
            // as length 0. When InvoiceNoLength is 0, the color is left as it is.
            if ((FatNotextEdit1.Text??"").Length != InvoiceNoLength && InvoiceNoLength>0 )
                FatNotextEdit1.BackColor = Color.Red;
            if ((FatNotextEdit1.Text ?? "").Length == InvoiceNoLength && InvoiceNoLength > 0)
                FatNotextEdit1.BackColor = Color.White;

        }

        private void repositoryItemDateEdit2_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)
            {
                    // The Delete button of this date editor clears barEditItem1, not a grid cell.
                    barEditItem1.EditValue = null;
            }
        }

        private void gridView1_ValidateRow(object sender, ValidateRowEventArgs e)
        {
            // Validation only runs when CheckBlockDate is set and a block date exists; otherwise
            // every row passes.
            if (CheckBlockDate && BelteTixMain.RenlatorParamater.AccountingBlockDate != null)
            {
                // Earlier errors are cleared first, so a row that failed before can pass once its
                // date is corrected.
                e.ErrorText = "";
                gridView1.ClearColumnErrors();
                InvoiceMatch oSInvoice = gridView1.GetRow(e.RowHandle) as InvoiceMatch;
                if (oSInvoice != null)
                {
                    if (oSInvoice.InvoiceDate != null && BelteTixMain.RenlatorParamater.AccountingBlockDate != null)
                    {
                        // A date equal to the block date is also refused. With a block date of
                        // 31.12, an invoice dated 31.12 fails and one dated 01.01 passes.
                        if (oSInvoice.InvoiceDate <= BelteTixMain.RenlatorParamater.AccountingBlockDate)
                        {
                            e.ErrorText = e.ErrorText + Convert.ToDateTime(BelteTixMain.RenlatorParamater.AccountingBlockDate).ToString("dd.MM.yyyy") + BelteTixMain.kelimeKontrol(this.Name, " tarihinden önceye fatura giremezsiniz");
                            gridView1.SetColumnError(colInvoiceDate, e.ErrorText);
                            // Marking the row invalid keeps focus on it and leads to
                            // gridView1_InvalidRowException below.
                            e.Valid = false;
                        }
                    }
                }
            }
        }

        private void gridView1_InvalidRowException(object sender, DevExpress.XtraGrid.Views.Base.InvalidRowExceptionEventArgs e)
        {
            // NoAction suppresses the grid's own error dialog, so only the message box reports the
            // text.
            e.ExceptionMode = DevExpress.XtraEditors.Controls.ExceptionMode.NoAction;
            DevExpress.XtraEditors.XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, e.ErrorText), BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void FatdateEdit1_EditValueChanged(object sender, EventArgs e)
        {
            if (CheckBlockDate && BelteTixMain.RenlatorParamater.AccountingBlockDate != null)
            {
                // Convert.ToDateTime on a null value yields DateTime.MinValue, which would always
                // fall before the block date. That is why the condition also tests EditValue for
                // null.
                DateTime BirKaydedilecek = Convert.ToDateTime(FatdateEdit1.EditValue);
                // Any date on or before the lock date brings up a warning; the value in
                // FatdateEdit1 itself is not changed here. A null edit value gives no warning.
                if (FatdateEdit1.EditValue != null && BirKaydedilecek <= BelteTixMain.RenlatorParamater.AccountingBlockDate)
                {
                    // The variable is reused only to format the block date for the message.
                    BirKaydedilecek = Convert.ToDateTime(BelteTixMain.RenlatorParamater.AccountingBlockDate);
                    DevExpress.XtraEditors.XtraMessageBox.Show(BirKaydedilecek.ToString("dd.MM.yyyy") + BelteTixMain.kelimeKontrol(this.Name, " tarihinden önceye fatura giremezsiniz"));
                }
            }
        }

        private void KalancheckEdit2_CheckedChanged(object sender, EventArgs e)
        {
            // Only this direction is enforced: checking KalancheckEdit2 clears checkEdit1.
            if (KalancheckEdit2.Checked)
                checkEdit1.Checked = false;
        }

        private void KonaklamacheckEdit_CheckedChanged(object sender, EventArgs e)
        {
            // The categories are exclusive only while Iadecheckedit is checked; otherwise several
            // can be combined.
            if (KonaklamacheckEdit.Checked && this.Iadecheckedit.Checked)
            {
                HandlingFeecheckEdit.Checked = false;
                EkstracheckEdit.Checked = false;
                TransfercheckEdit.Checked = false;
            }
        }

        private void EkstracheckEdit_CheckedChanged(object sender, EventArgs e)
        {
            if (EkstracheckEdit.Checked && this.Iadecheckedit.Checked)
            {
                HandlingFeecheckEdit.Checked = false;
                KonaklamacheckEdit.Checked = false;
                TransfercheckEdit.Checked = false;
            }
        }

        private void TransfercheckEdit_CheckedChanged(object sender, EventArgs e)
        {
            if (TransfercheckEdit.Checked && this.Iadecheckedit.Checked)
            {
                HandlingFeecheckEdit.Checked = false;
                EkstracheckEdit.Checked = false;
                KonaklamacheckEdit.Checked = false;
            }
        }

        private void HandlingFeecheckEdit_CheckedChanged(object sender, EventArgs e)
        {
            if (HandlingFeecheckEdit.Checked && this.Iadecheckedit.Checked)
            {
                KonaklamacheckEdit.Checked = false;
                EkstracheckEdit.Checked = false;
                TransfercheckEdit.Checked = false;
            }
        }

        private void barButtonItem1_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Only the first tab page exports, to xlsx; on any other tab the button does nothing.
            if (xtraTabControl1.SelectedTabPage == xtraTabPage1)
            {
                this.Export2AnyDocument("xlsx", gridControl1);
            }
        }

        private void repositoryItemDateEdit1_DateTimeChanged(object sender, EventArgs e)
        {
            InvoiceMatch YeniGelen = gridView1.GetFocusedRow() as InvoiceMatch;
            if (YeniGelen != null)
            {
                // Saved rows (RecId above 0) keep their rate and amount; only unsaved rows are
                // recalculated.
                if (YeniGelen.RecId > 0)
                {
                    return;
                }
                if (YeniGelen.CurrencyId != null)
                {
                    int? KurId = YeniGelen.CurrencyId;
                    DateTime? TarihKur = YeniGelen.InvoiceDate;
                    if (KurId != null && TarihKur != null)
                    {
                        ExchangeRate Kurum = new ExchangeRate();
                        // When SorcheType is 1, the form's kur field is used instead of fetching a
                        // rate.
                        if (SorcheType == (byte)1)
                        {
                            YeniGelen.Rate = this.kur;
                            // A zero amount or rate leaves LocalAmount unchanged. For example,
                            // 10.5 × 3.333 = 34.9965 is stored as 35.00.
                            if (YeniGelen.CurrAmount != 0 && YeniGelen.Rate != 0)
                            {
                                YeniGelen.LocalAmount = YeniGelen.CurrAmount * YeniGelen.Rate;
                                YeniGelen.LocalAmount = Convert.ToDouble(Math.Round(Convert.ToDecimal(YeniGelen.LocalAmount), 2));
                            }
                        }
                        else
                        {
                            // The buying rate is fetched for the row's currency on its invoice
                            // date.
                            Kurum = BelteTixMain.rClient.GetExchangeRate(TarihKur.Value, KurId.Value);
                            if (Kurum == null)
                            {
                                // Without a rate, the row keeps its previous rate and amount after
                                // the message.
                                MessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Döviz Kuru Bulunamadı"));
                                return;
                            }
                            YeniGelen.Rate = Kurum.Buying;
                            if (YeniGelen.CurrAmount != 0 && YeniGelen.Rate != 0)
                            {
                                YeniGelen.LocalAmount = YeniGelen.CurrAmount * YeniGelen.Rate;
                                YeniGelen.LocalAmount = Convert.ToDouble(Math.Round(Convert.ToDecimal(YeniGelen.LocalAmount), 2));
                            }
                        }
                    }
                }
            }
        }

        private void repositoryItemLookUpEdit1_EditValueChanged(object sender, EventArgs e)
        {
            // CloseEditor writes the picked value into the row before eksiyeÇevir is called.
            gridView1.CloseEditor();
            eksiyeÇevir();
        }

        private void SilButtonItem3_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (DevExpress.XtraEditors.XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Silinecek Onaylıyor Musunuz?"), "Dikkat", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                return;
            // Deletion only applies on the first tab page.
            if (xtraTabControl1.SelectedTabPageIndex == 0)
            {
                if (gridView1.RowCount > 0)
                {
                    InvoiceMatch toBeDeleted = gridView1.GetFocusedRow() as InvoiceMatch;
                    if (toBeDeleted == null) return;
                    // Rows with AccInt equal to 1 are silently kept.
                    if (toBeDeleted.AccInt == 1) { return; }
                    if (toBeDeleted != null)
                    {
                        // Rows never saved are dropped from InvoiceMatchList. Existing rows stay
                        // in the list, marked Deleted.
                        if (toBeDeleted.State == State.New)
                        {
                            this.InvoiceMatchList.Remove(toBeDeleted);
                        }
                        else
                        { toBeDeleted.State = State.Deleted; }

                        // The grid is rebound to a new filtered list, which hides Deleted rows
                        // while InvoiceMatchList still holds them.
                        invoiceMatchBindingSource.DataSource = InvoiceMatchList.Where(p => p.State != State.Deleted).ToList();
                    }
                }
            }
        }

        private void spinEdit1_EditValueChanged(object sender, EventArgs e)
        {
            // Recalculation is skipped while checkEdit1 is checked or the rate is not above zero.
            // With rate 32.5 and amount 100.255, the product 3258.2875 becomes 3258.29.
            if (!checkEdit1.Checked)
            {
                if (Convert.ToDecimal(kurspinEdit.EditValue) > 0)
                {
                    Double Kur = (Double)Convert.ToDecimal(kurspinEdit.EditValue);
                    Double Doviz = (Double)Convert.ToDecimal(DovizspinEdit1.EditValue);
                    YerelspinEdit.EditValue = Math.Round((Kur * Doviz), 2, MidpointRounding.ToEven);
                }
            }
        }

        private void YerelspinEdit_EditValueChanged(object sender, EventArgs e)
        {

        }

        private void YerelspinEdit_Spin(object sender, DevExpress.XtraEditors.Controls.SpinEventArgs e)
        {
            // Marking the spin event handled stops the spin buttons and mouse wheel from changing
            // the local amount.
            e.Handled = true;
        }

        protected override void Dispose(bool disposing)
        {
            // components holds the designer-created components; the base call then disposes the
            // form itself.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
