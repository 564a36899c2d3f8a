/*
 * Handles edit events for the invoice-match grid on this form. When a cell changes, the focused
 * InvoiceMatch row is marked as changed and stamped with the user for its control and lock flags.
 * Its Rate, LocalAmount and CurrAmount are then kept consistent by rules that depend on the
 * calcinvoice flag, the edited column and whether SorcheType is Hbs. InitNewRow sets each new
 * row's defaults and its Insert state, which the change handler later reads. Changing row focus
 * and entering the Type column both call eksiyeÇevir, and Escape closes the form, asking first
 * when any row in InvoiceMatchList is not Pending.
 */
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraPrinting;
using BelteTix.Data;
using BelteTix.WebApiClient;
using Renlator.Library;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace BelteTix
{
    public partial class InvoiceMatchEdit : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// The blocks below are checked in order, and several of them return early. An amount edit
        /// reaches the Hbs and rate-derivation block at the end only when no earlier branch has
        /// returned.
        /// </summary>
        private void gridView1_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            // This stays a fresh instance that is not in the grid when the grid has no rows, and
            // the colType and Hbs blocks below then work on it.
            InvoiceMatch invoiceMatch = new InvoiceMatch();
            if (gridView1.RowCount > 0)
            {

                invoiceMatch = (InvoiceMatch)gridView1.GetFocusedRow();
                if (invoiceMatch != null)
                {
                    // A row created in InitNewRow keeps Insert, so it is not turned into Update;
                    // any other row becomes Update on its first edit.
                    if (invoiceMatch.State != BelteTix.Data.State.Insert)
                    {
                        invoiceMatch.State = BelteTix.Data.State.Update;

                    }
                    // The date and user are stamped again on every edit of the row while the flag
                    // is true, not only when the flag itself is ticked.
                    if (invoiceMatch.Control == true)
                    {
                        invoiceMatch.ControlDate = DateTime.Now;
                        invoiceMatch.ControlUser = BelteTixMain.bizimUser.UserCode;
                    }
                    if (invoiceMatch.Lock == true)
                    {
                        invoiceMatch.LockDate = DateTime.Now;
                        invoiceMatch.LockUser = BelteTixMain.bizimUser.UserCode;
                    }
                }
            }
            if (calcinvoice)
            {
                // Changing the charge type picks the matching rate field, with Meal and Accom
                // sharing AccomRate and Extra2 using HandlingRate. LocalAmount is not recomputed
                // for the new rate in this pass.
                if (e.Column == colType)
                {
                    if (invoiceMatch.Type == (int)eCalcType.Meal | invoiceMatch.Type == (int)eCalcType.Accom)
                    {
                        invoiceMatch.Rate = AccomRate;
                    }
                    else if (invoiceMatch.Type == (int)eCalcType.Transfer)
                    {
                        invoiceMatch.Rate = TransferRate;
                        if (invoiceMatch.State == BelteTix.Data.State.Insert)
                        {
                            // Only the first entry of fatutaIdleri is read, and a zero or negative
                            // amount for the type leaves the row's currency unchanged.
                            if (fatutaIdleri.Count > 0)
                                if (fatutaIdleri[0].TransferAmount > 0)
                                    invoiceMatch.CurrencyId = fatutaIdleri[0].TransferCurr;

                        }
                    }
                    else if (invoiceMatch.Type == (int)eCalcType.Extra)
                    {
                        invoiceMatch.Rate = ExtraRate;
                        if (invoiceMatch.State == BelteTix.Data.State.Insert)
                        {
                            if (fatutaIdleri.Count > 0)
                                if (fatutaIdleri[0].ExtraAmount > 0)
                                    invoiceMatch.CurrencyId = fatutaIdleri[0].ExtraCurrencyId;

                        }
                    }
                    else if (invoiceMatch.Type == (int)eCalcType.Extra2)
                    {
                        invoiceMatch.Rate = HandlingRate;
                        if (invoiceMatch.State == BelteTix.Data.State.Insert)
                        {
                            if (fatutaIdleri.Count > 0)
                                if (fatutaIdleri[0].HandlingAmount > 0)
                                    invoiceMatch.CurrencyId = fatutaIdleri[0].HandlingCurr;

                        }
                    }
                }

            }
            if (calcinvoice)
            {
                // Editing the rate rescales LocalAmount from CurrAmount: CurrAmount 10 at Rate
                // 35.5 gives 355.00. A zero rate clears LocalAmount and returns before the amount
                // blocks.
                if (e.Column == colRate)
                {
                    invoiceMatch = (InvoiceMatch)gridView1.GetFocusedRow();
                    if (invoiceMatch == null)
                    {
                        return;
                    }
                    if (invoiceMatch.Rate == 0)
                    {

                        invoiceMatch.LocalAmount = 0;
                        return;
                    }
                    else
                        invoiceMatch.LocalAmount = invoiceMatch.CurrAmount * invoiceMatch.Rate;
                    // Rounding is done on decimal, where Math.Round(decimal, int) rounds halves to
                    // even, so 2.345 becomes 2.34. This matches the explicit ToEven used for
                    // colCurrAmount below.
                    invoiceMatch.LocalAmount = Convert.ToDouble(Math.Round(Convert.ToDecimal(invoiceMatch.LocalAmount), 2));

                }
            }
            // This is the same rate-driven recalculation for when calcinvoice is off; exactly one
            // of the two colRate blocks runs.
            if (!calcinvoice)
            {
                if (e.Column == colRate)
                {
                    invoiceMatch = (InvoiceMatch)gridView1.GetFocusedRow();
                    if (invoiceMatch == null)
                    {
                        return;
                    }
                    if (invoiceMatch.Rate == 0)
                    {

                        invoiceMatch.LocalAmount = 0;
                        return;
                    }
                    else
                        invoiceMatch.LocalAmount = invoiceMatch.CurrAmount * invoiceMatch.Rate;
                    invoiceMatch.LocalAmount = Convert.ToDouble(Math.Round(Convert.ToDecimal(invoiceMatch.LocalAmount), 2));

                }
            }
            if (calcinvoice)
            {
                // Editing the local amount back-computes the foreign amount: LocalAmount 355 at
                // Rate 35.5 gives CurrAmount 10.00. If either value is zero, nothing changes here
                // and control falls through to the later blocks.
                if (e.Column == colLocalAmount)
                {

                    invoiceMatch = (InvoiceMatch)gridView1.GetFocusedRow();
                    if (invoiceMatch == null)
                    {
                        return;
                    }
                    if (invoiceMatch.LocalAmount != 0 & invoiceMatch.Rate != 0)
                    {
                        invoiceMatch.CurrAmount = invoiceMatch.LocalAmount / invoiceMatch.Rate;
                        invoiceMatch.CurrAmount = Convert.ToDouble(Math.Round(Convert.ToDecimal(invoiceMatch.CurrAmount), 2));
                        return;
                    }
                }
            }
            if (calcinvoice)
            {
                if (e.Column == colCurrAmount)
                {
                    invoiceMatch = (InvoiceMatch)gridView1.GetFocusedRow();
                    if (invoiceMatch == null)
                    {
                        return;
                    }
                    // With a null or zero rate, a nonzero foreign amount cannot be converted, so
                    // LocalAmount is set to 0 and the handler returns.
                    if ((invoiceMatch.Rate ?? 0) == 0 && (invoiceMatch.CurrAmount ?? 0) != 0)
                    {
                        invoiceMatch.LocalAmount = 0;
                        return;
                    }
                    // Here CurrAmount 10.125 at Rate 1 gives LocalAmount 10.12 under ToEven.
                    if (invoiceMatch.CurrAmount != 0 & invoiceMatch.Rate != 0)
                    {
                        invoiceMatch.LocalAmount = invoiceMatch.CurrAmount * invoiceMatch.Rate;

                        invoiceMatch.LocalAmount = Convert.ToDouble(Math.Round(Convert.ToDecimal(invoiceMatch.LocalAmount), 2, MidpointRounding.ToEven));
                        return;
                    }
                }
            }
            if (calcinvoice)
            {
                if (e.Column == colLocalAmount)
                {
                    if (invoiceMatch.LocalAmount != 0 & invoiceMatch.Rate != 0)
                    {
                        invoiceMatch.CurrAmount = invoiceMatch.LocalAmount / invoiceMatch.Rate;
                        invoiceMatch.CurrAmount = Convert.ToDouble(Math.Round(Convert.ToDecimal(invoiceMatch.CurrAmount), 2));
                        return;
                    }
                }

            }
            // For Hbs sources, whichever value is missing is filled in from the other two. In
            // calcinvoice mode this block runs only if none of the amount branches above returned.
            if (SorcheType == (int)eMatchSourceType.Hbs)
            {
                if (e.Column == colCurrAmount || e.Column == colLocalAmount)
                {
                    if ((invoiceMatch.CurrAmount ?? 0) != 0 || (invoiceMatch.LocalAmount ?? 0) != 0)
                    {
                        // With no rate, Rate is derived as LocalAmount / CurrAmount rounded to 6
                        // places, so 350 / 10 gives 35.000000. Nothing is derived when CurrAmount
                        // is zero.
                        if ((invoiceMatch.Rate ?? 0) == 0)
                        {
                            if ((invoiceMatch.CurrAmount ?? 0) != 0)
                            {
                                invoiceMatch.Rate = invoiceMatch.LocalAmount / invoiceMatch.CurrAmount;
                                invoiceMatch.Rate = Convert.ToDouble(Math.Round(Convert.ToDecimal(invoiceMatch.Rate), 6));
                            }
                        }
                        else
                        {
                            // With a rate already set, an edited positive amount fills its
                            // counterpart only while that counterpart is still zero, and that
                            // result is not rounded.
                            if (e.Column == colCurrAmount)
                            {
                                if ((invoiceMatch.LocalAmount ?? 0) == 0 && invoiceMatch.CurrAmount > 0)
                                    invoiceMatch.LocalAmount = invoiceMatch.Rate * invoiceMatch.CurrAmount;
                            }
                            if (e.Column == colLocalAmount)
                            {
                                if ((invoiceMatch.CurrAmount ?? 0) == 0 && invoiceMatch.LocalAmount > 0)
                                    invoiceMatch.CurrAmount = invoiceMatch.LocalAmount / invoiceMatch.Rate;
                            }
                        }
                    }
                    else
                    {
                        // When both amounts are zero or null the rate is reset, so the no-rate
                        // branch above derives it again on the next amount edit.
                        invoiceMatch.Rate = 0;
                    }
                }
            }
            else
            {
                // Outside Hbs, and with calcinvoice off, Rate is always recomputed from the two
                // amounts: Local 100 and Curr 40 give 2.500000. A zero CurrAmount sets Rate to 0
                // instead of dividing.
                if (calcinvoice == false)
                {
                    if (e.Column == colCurrAmount || e.Column == colLocalAmount)
                    {
                        if (invoiceMatch.CurrAmount != 0)
                        {
                            invoiceMatch.Rate = invoiceMatch.LocalAmount / invoiceMatch.CurrAmount;
                            invoiceMatch.Rate= Convert.ToDouble(Math.Round(Convert.ToDecimal(invoiceMatch.Rate), 6));
                            return;
                       }
                        invoiceMatch.Rate = 0;
                    }
                }
            }
        }
        private void gridView1_FocusedColumnChanged(object sender, FocusedColumnChangedEventArgs e)
        {
            if (e.FocusedColumn == colType)
            {
                eksiyeÇevir();
            }
        }
        /// <summary>
        /// Each row change moves focus to the column shown first. Hidden columns have VisibleIndex
        /// -1, so at most one column matches 0.
        /// </summary>
        private void gridView1_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            foreach (GridColumn item in gridView1.Columns)
            {
                int GridViewVisibleIndex = item.VisibleIndex;
                string GridViewFieldName = item.FieldName.ToString();
                if (GridViewVisibleIndex == 0)
                {
                    gridView1.FocusedColumn = gridView1.Columns[GridViewFieldName];
                }
            }
            eksiyeÇevir();
        }
        /// <summary>
        /// Sets the defaults for a row added through the grid. CellValueChanged keeps the Insert
        /// state set here, and its Type branch checks that state before copying a currency.
        /// </summary>
        private void gridView1_InitNewRow(object sender, InitNewRowEventArgs e)
        {
            InvoiceMatch invoiceMatch = (InvoiceMatch)gridView1.GetFocusedRow();
            if (invoiceMatch != null)
            {
                invoiceMatch.State = BelteTix.Data.State.Insert;
                invoiceMatch.InvoiceControlId = CalcControlId;
                invoiceMatch.LocalAmount = 0;
                invoiceMatch.TourVehicleId = TourVehicleId;
                // A missing AccomTaxRatio parameter becomes 0.
                invoiceMatch.AccomTaxRatio = BelteTixMain.RenlatorParamater.AccomTaxRatio.GetValueOrDefault();
                invoiceMatch.AccomTaxIncluded = true;

                // Sources above Manuel in the enum start with the form's kur rate, and manual
                // entries start at rate 1.
                if (SorcheType > (int)eMatchSourceType.Manuel)
                {
                    invoiceMatch.Rate = kur;
                }
                else
                {
                    invoiceMatch.Rate = 1;
                }
                invoiceMatch.CurrAmount = 0;
                invoiceMatch.BuySale = BuySale;
                invoiceMatch.Type = 0;
                invoiceMatch.Lock = false;
                invoiceMatch.Control = false;
                invoiceMatch.CurrencyId = CurrencyId;
                invoiceMatch.ResDetailId = ResDetailId;
                invoiceMatch.OnlyTransferId = OnlyTransferId;
                invoiceMatch.SourceType = (Byte?)SorcheType;
                // InvoiceDate is set to today only when ResDetailId is positive; otherwise it is
                // left untouched.
                if (ResDetailId > 0)
                {
                    invoiceMatch.InvoiceDate = DateTime.Today;
                }
            }
        }
        /// <summary>
        /// This also runs when the Escape path below calls Close, since closing a form raises
        /// FormClosing. The form's Name is passed along with the grid.
        /// </summary>
        private void InvoiceMatchEdit_FormClosing(object sender, FormClosingEventArgs e)
        {
            BelteTixMain.saveGrid(this.Name, gridControl1);
        }
        private void InvoiceMatchEdit_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                // Escape does nothing while the grid reports column errors.
                if (!gridView1.HasColumnErrors)
                {
                    if (InvoiceMatchList.Count > 0)
                    {
                        // Any row whose State is not Pending counts as changed. An empty list, or
                        // one where every row is Pending, closes without asking.
                        List<InvoiceMatch> eskiVeriler = InvoiceMatchList.Where(p => p.State != BelteTix.Data.State.Pending).ToList();
                        if (eskiVeriler.Count > 0)
                        {
                            // Answering No keeps the form open with its rows as they are; Yes
                            // falls through to Close.
                            if (DevExpress.XtraEditors.XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Değişiklik Yaptınız Çıkışı Onaylıyor Musunuz?", false), "Dikkat", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                            {
                                return;
                            }
                        }
                    }
                    this.Close();
                }
            }
        }
    }
}
