/*
 * Handles the save action of the invoice-match form. It validates the inputs for the selected tab,
 * asks for confirmation, then builds or adjusts a list of InvoiceMatch rows and sends them through
 * BelteTixMain.rClient.UpdateInvoiceMatchtList. After a successful send it refreshes whichever
 * open list form launched it and closes. Tab page 0 sends the rows already edited in
 * InvoiceMatchList, after stamping transfer and source ids. Any other tab builds rows from the
 * InvoiceCalc entries in fatutaIdleri: in return mode it appends negative offsetting rows worked
 * out from the matches already stored on the server, and otherwise it replaces InvoiceMatchList
 * with fresh rows per entry, split into types 0, 2, 3 and 4 as the form's check boxes select. On
 * both tabs, rows whose local and currency amounts are both zero are dropped before the send, and
 * a failed send leaves the form open with the server's message.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using BelteTix.Data;
using BelteTix.Framework;

namespace BelteTix
{
    public partial class InvoiceMatchEdit : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Click handler for the save bar item, and the whole save runs synchronously inside it.
        /// Each validation failure and the confirmation prompt return before any row is built or
        /// sent, so cancelling at those points changes neither InvoiceMatchList nor the stored
        /// data.
        /// </summary>
        private void KaydetButtonItem1_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Commits the value in the grid cell being edited into its bound row. Without this, a
            // number or amount the user is still typing would be missing from InvoiceMatchList
            // when the checks and the send below read it.
            gridView1.CloseEditor();
            // On tab 0 the checks look at the grid rows in InvoiceMatchList. On tab 1 they look at
            // the header editors instead, because on that tab the rows do not exist yet and are
            // generated from those editors.
            if (xtraTabControl1.SelectedTabPageIndex == 0)
            {
                // The ?? "" coalesce makes a null invoice number and an empty one both count as
                // missing. A number made only of spaces passes this check, unlike the trimmed
                // check used on tab 1.
                if (InvoiceMatchList.Where(p => (p.InvoiceNo ?? "") == "").Any())
                {
                    // The warning text goes through BelteTixMain.kelimeKontrol together with the
                    // form name before it is shown, as do most messages in this handler.
                    DevExpress.XtraEditors.XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Fatura Numarası Giriniz"), "Dikkat", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // The block-date check runs only when CheckBlockDate is set and a block date is
                // configured. A null AccountingBlockDate switches the check off entirely.
                if (CheckBlockDate && BelteTixMain.RenlatorParamater.AccountingBlockDate != null)
                {
                    // Only rows in State.New are compared, so rows loaded from storage with an
                    // earlier date can still be saved. The comparison is inclusive: with a block
                    // date of 31.03, a new row dated 31.03 is rejected. A row with no date never
                    // matches, because a lifted comparison against null is false.
                    if (InvoiceMatchList.Where(p => p.InvoiceDate <= BelteTixMain.RenlatorParamater.AccountingBlockDate && p.State == BelteTix.Data.State.New).Any())
                    {
                        // The message is the block date formatted as dd.MM.yyyy, followed by the
                        // text returned by kelimeKontrol.
                        XtraMessageBox.Show(Convert.ToDateTime(BelteTixMain.RenlatorParamater.AccountingBlockDate).ToString("dd.MM.yyyy") + BelteTixMain.kelimeKontrol(this.Name, " tarihinden önceye fatura giremezsiniz"));
                        return;
                    }
                }
            }
            if (xtraTabControl1.SelectedTabPageIndex == 1)
            {
                // Converts the text, then trims it, so a header number made only of spaces is
                // rejected here as missing.
                if (Convert.ToString(FatNotextEdit1.Text).Trim().Length == 0)
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Fatura Numarası Giriniz"), "Dikkat", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // An editor date equal to DateTime.MinValue is treated as no date having been
                // entered.
                if (Convert.ToDateTime(FatdateEdit1.DateTime) == DateTime.MinValue)
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Tarih Giriniz."), "Dikkat", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                if (CheckBlockDate && BelteTixMain.RenlatorParamater.AccountingBlockDate != null)
                {
                    // The header date is compared inclusively against the block date, in the same
                    // way as the grid rows on tab 0. A date on or before the block date stops the
                    // save here, before the confirmation prompt is shown.
                    if (Convert.ToDateTime(FatdateEdit1.EditValue) <= BelteTixMain.RenlatorParamater.AccountingBlockDate)
                    {
                        XtraMessageBox.Show(Convert.ToDateTime(BelteTixMain.RenlatorParamater.AccountingBlockDate).ToString("dd.MM.yyyy") + BelteTixMain.kelimeKontrol(this.Name, " tarihinden önceye fatura giremezsiniz"));
                        return;
                    }
                }

            }
            // The confirmation comes after every validation and before any row is built. Answering
            // No returns with nothing changed.
            if (DevExpress.XtraEditors.XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Kaydı Onaylıyor Musunuz?"), "Dikkat", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }
            #region Satış Faturası
            // Tab 0 path: the grid rows are sent as they stand, apart from the id stamping and the
            // return-type clearing done below.
            if (xtraTabControl1.SelectedTabPageIndex == 0)
            {

                try
                {

                    // With an empty list nothing is sent, no message is shown and the form stays
                    // open.
                    if (InvoiceMatchList.Count > 0)
                    {
                        // A positive form-level OnlyTransferId overwrites the value on every row,
                        // so all rows point at the same transfer whatever they held before.
                        if (OnlyTransferId > 0)
                        {
                            InvoiceMatchList.ForEach(p => p.OnlyTransferId = OnlyTransferId);
                        }
                        // Only when vRentList holds exactly one entry is each row tied to
                        // SourceType 2 and vRentId. With zero entries, or with two or more, the
                        // rows keep their existing source fields.
                        if (vRentList.Count == 1)
                        {
                            InvoiceMatchList.ForEach(p => p.SourceType = (byte)2);
                            InvoiceMatchList.ForEach(p => p.SourceId = vRentId);
                        }

                        // Clears ReturnType on every row whose Type is not 1, 7 or 8. Only those
                        // three types carry a return type to the server from this tab.
                        InvoiceMatchList.Where(p => p.Type != 1 && p.Type != 7 && p.Type != 8).ToList().ForEach(c => c.ReturnType = null);

                        // Rows with both amounts equal to zero are filtered out of the send but
                        // stay in InvoiceMatchList. The match type is passed as 0 here, whereas
                        // tab 1 passes matchType. The date comes from barEditItem1, and an empty
                        // value converts to DateTime.MinValue.
                        returnMessage result = BelteTixMain.rClient.UpdateInvoiceMatchtList(InvoiceMatchList.Where(p => p.LocalAmount != 0 || p.CurrAmount != 0).ToList(), 0, Convert.ToDateTime(barEditItem1.EditValue));
                        // On any result other than Success the server message is shown and the
                        // handler returns before the refresh and close. The user can then correct
                        // the data and save again.
                        if (result.ErrorType != ErrorType.Success)
                        {
                            System.Windows.Forms.MessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, result.Message));
                            return;
                        }
                        // Chooses which open list form is told to refresh. The choice depends on
                        // TransferOperation and VehicleRent, and when neither is set it depends on
                        // SorcheType.
                        if (!TransferOperation && !VehicleRent)
                        {
                            // When SorcheType is 1, ReclamationList refreshes its selected row.
                            // For any other value, ResInvoiceControl receives the saved rows
                            // through RefreshInvoiceList.
                            if (SorcheType == 1)
                            {
                                ((ReclamationList)Application.OpenForms["ReclamationList"]).RefReshSelectedRow();
                            }
                            else
                            {
                                ((ResInvoiceControl)Application.OpenForms["ResInvoiceControl"]).RefreshInvoiceList(InvoiceMatchList);
                            }
                        }
                        else
                        {
                            // VehicleRent is tested first, so when both VehicleRent and
                            // TransferOperation are set the vehicle-rent form is the one
                            // refreshed.
                            if (VehicleRent)
                            {
                                ((VehicleOperation.VehicleRentControl)Application.OpenForms["VehicleRentControl"]).RefReshSelectedRow();
                            }
                            else
                            {
                                ((OperationControlEdit)Application.OpenForms["OperationControlEdit"]).RefReshSelectedRow();
                            }
                        }

                        // The form closes only after a successful send and refresh.
                        this.Close();
                    }
                }
                catch (Exception ex)
                {
                    // Any exception from the steps above, including the service call or the
                    // refresh, is shown as a message and the form stays open.
                    System.Windows.Forms.MessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, ex.Message));
                }
            }
            #endregion
            #region Alış Faturası
            else
            {
                // This path runs for every tab index other than 0. The header checks above only
                // ran when the index is 1.
                try
                {
                    // When TransferOperation is set, no rows are generated here, and
                    // InvoiceMatchList is sent as it stands by the common send step further down.
                    if (!TransferOperation)
                    {
                        // Return mode: offsetting rows are appended to the existing
                        // InvoiceMatchList, whereas the non-return branch starts a new list.
                        if (Iadecheckedit.Checked)
                        {
                            // The invoice number and date are read once, so every return row
                            // generated in this loop carries the same values.
                            string invNo = Convert.ToString(FatNotextEdit1.EditValue);
                            DateTime invDate = FatdateEdit1.DateTime;
                            List<InvoiceMatch> iml = new List<InvoiceMatch>();
                            foreach (InvoiceCalc i in fatutaIdleri)
                            {
                                // Entries with an InvCount of zero or a RecId of zero are skipped.
                                // No stored matches are fetched for them and no return row is
                                // built.
                                if (i.InvCount == 0)
                                    continue;
                                if (i.RecId == 0)
                                    continue;
                                List<int> ld = new List<int>();
                                ld.Add(i.RecId);
                                // One service call is made per remaining entry, with a list that
                                // holds just this entry's RecId. iml is replaced on each pass.
                                iml = BelteTixMain.rClient.GetInvoiceMatchtListAll(ld);
                                // The stored lines are split into buckets, one per component.
                                // Types 0, 2, 3 and 4 hold the invoiced lines. Type 1 lines are
                                // earlier returns, told apart by ReturnType 0, 2, 3 and 4. Each
                                // invoiced bucket is later summed together with its matching
                                // return bucket.
                                List<InvoiceMatch> aimn = iml.Where(p => p.InvoiceControlId == i.RecId && p.Type == 0).ToList();
                                List<InvoiceMatch> aimnr = iml.Where(p => p.InvoiceControlId == i.RecId && p.Type == 1 && p.ReturnType == 0).ToList();
                                List<InvoiceMatch> aick = iml.Where(p => p.InvoiceControlId == i.RecId && p.Type == 2).ToList();
                                List<InvoiceMatch> aio = iml.Where(p => p.InvoiceControlId == i.RecId && p.Type == 3).ToList();
                                List<InvoiceMatch> aii = iml.Where(p => p.InvoiceControlId == i.RecId && p.Type == 4).ToList();
                                List<InvoiceMatch> abl = iml.Where(p => p.InvoiceControlId == i.RecId && p.Type == 1 && p.ReturnType == 2).ToList();
                                List<InvoiceMatch> aco = iml.Where(p => p.InvoiceControlId == i.RecId && p.Type == 1 && p.ReturnType == 3).ToList();
                                List<InvoiceMatch> ahl = iml.Where(p => p.InvoiceControlId == i.RecId && p.Type == 1 && p.ReturnType == 4).ToList();
                                // Only the first matching branch of this else-if chain runs for an
                                // entry. The remainder branches come first, and a full reversal is
                                // built only when remainder mode is off or the remainder branch's
                                // bucket is empty. With several boxes ticked, transfer wins over
                                // accommodation, then extras, then handling.
                                if (TransfercheckEdit.Checked && KalancheckEdit2.Checked && aick.Count > 0)
                                {
                                    // Net transfer already invoiced: the type 2 lines plus the
                                    // ReturnType 2 returns. For example, lines of 120 and a return
                                    // of -20 give 100, which is compared with departure 30 plus
                                    // arrival 50, giving 80. Currency and local amounts are worked
                                    // out separately.
                                    double abolKurdc = aick.Sum(c => c.CurrAmount).GetValueOrDefault() + abl.Sum(c => c.CurrAmount).GetValueOrDefault();
                                    double TabolKurdc = (i.DepartureTransferPrice ?? 0) + (i.ArrivalTransferPrice ?? 0);
                                    double abolKurdc2 = aick.Sum(c => c.LocalAmount).GetValueOrDefault() + abl.Sum(c => c.LocalAmount).GetValueOrDefault();
                                    double TabolKurdc2 = (i.DepartureTransferLocalPrice ?? 0) + (i.ArrivalTransferLocalPrice ?? 0);
                                    // When the calculated price covers the net amount invoiced, or
                                    // equals it, there is nothing to give back, so no row is
                                    // built.
                                    if (TabolKurdc >= abolKurdc)
                                    {
                                        continue;
                                    }
                                    InvoiceMatch abolus = new InvoiceMatch();
                                    // The rate and currency are taken from the first type 2 line.
                                    // The lines are assumed to share one currency.
                                    abolus.Rate = aick.Select(s => s.Rate).FirstOrDefault();
                                    abolus.InvoiceControlId = i.RecId;
                                    abolus.State = BelteTix.Data.State.New;
                                    abolus.CurrencyId = aick.Select(s => s.CurrencyId).FirstOrDefault();
                                    abolus.OnlyTransferId = i.OnlyTransferId;
                                    abolus.InvoiceDate = invDate;
                                    abolus.InvoiceNo = invNo;
                                    abolus.Type = (byte)1;
                                    abolus.BuySale = BuySale;
                                    abolus.Remark = RemarktextEdit1.Text ?? "";
                                    abolus.ReturnType = 2;
                                    // The excess is negated to make a return. In the example
                                    // above, (100 − 80) × −1 gives −20, and the local amount
                                    // follows the same formula with the local sums.
                                    abolus.CurrAmount = (abolKurdc - TabolKurdc) * -1;
                                    abolus.LocalAmount = (abolKurdc2 - TabolKurdc2) * -1;

                                    // Only the currency amount is tested, so a row whose currency
                                    // difference is zero is skipped even if its local difference
                                    // is not.
                                    if (abolus.CurrAmount == 0)
                                    {
                                        continue;
                                    }
                                    // The row is appended to whatever InvoiceMatchList already
                                    // held, not to a fresh list.
                                    InvoiceMatchList.Add(abolus);
                                }
                                else if (KonaklamacheckEdit.Checked && KalancheckEdit2.Checked && aimn.Count > 0)
                                {
                                    // Net accommodation already invoiced: the type 0 lines plus
                                    // the ReturnType 0 returns. For example, 500 invoiced, a
                                    // return of -50 and an AccomAmount of 400 give (450 − 400) ×
                                    // −1, which is −50.
                                    double kums = aimn.Sum(c => c.CurrAmount).GetValueOrDefault() + aimnr.Sum(c => c.CurrAmount).GetValueOrDefault();
                                    double iakums = i.AccomAmount;
                                    double kums2 = aimn.Sum(c => c.LocalAmount).GetValueOrDefault() + aimnr.Sum(c => c.LocalAmount).GetValueOrDefault();
                                    double iakums2 = i.AccomLocalAmount;

                                    if (iakums >= kums)
                                    {
                                        continue;
                                    }
                                    InvoiceMatch konakus = new InvoiceMatch();
                                    // Unlike the transfer and extras returns, this return takes
                                    // its rate and currency from the InvoiceCalc entry, not from
                                    // the stored lines.
                                    konakus.Rate = i.CurrencyAmount;
                                    konakus.InvoiceControlId = i.RecId;
                                    konakus.State = BelteTix.Data.State.New;
                                    konakus.CurrencyId = i.CurrencyId;
                                    konakus.OnlyTransferId = i.OnlyTransferId;
                                    konakus.InvoiceDate = invDate;
                                    konakus.InvoiceNo = invNo;
                                    konakus.Type = (byte)1;
                                    konakus.BuySale = BuySale;
                                    konakus.Remark = RemarktextEdit1.Text ?? "";
                                    konakus.ReturnType = (byte)0;
                                    konakus.CurrAmount = (double)(kums - iakums) * -1;
                                    konakus.LocalAmount = (double)(kums2 - iakums2) * -1;
                                    // The accommodation tax flag and ratio are copied from the
                                    // form, the same way as on every accommodation and extras row
                                    // built in this handler.
                                    konakus.AccomTaxIncluded = ce_AccomTaxIncluded.Checked;
                                    konakus.AccomTaxRatio = Convert.ToDouble(se_AccomTaxRatio.EditValue);
                                    if (konakus.CurrAmount == 0)
                                    {
                                        continue;
                                    }
                                    InvoiceMatchList.Add(konakus);
                                }
                                else if (EkstracheckEdit.Checked && KalancheckEdit2.Checked && aio.Count > 0)
                                {
                                    // Net extras already invoiced: the type 3 lines plus the
                                    // ReturnType 3 returns. This is compared with the combined
                                    // ExtraAmount and HotelExtraAmount of the entry.
                                    double voor = aio.Sum(c => c.CurrAmount).GetValueOrDefault() + aco.Sum(c => c.CurrAmount).GetValueOrDefault();
                                    double aiovr = i.ExtraAmount + i.HotelExtraAmount;
                                    double vrs = aio.Sum(c => c.LocalAmount).GetValueOrDefault() + aco.Sum(c => c.LocalAmount).GetValueOrDefault();
                                    double avrs = i.ExtraLocalAmount + i.HotelExtraLocalAmount;
                                    // A calculated extras total at least as large as the net
                                    // invoiced amount means no return. Only a surplus that has
                                    // already been invoiced produces a row.
                                    if (aiovr >= voor)
                                    {
                                        continue;
                                    }
                                    InvoiceMatch eksus = new InvoiceMatch();
                                    eksus.Rate = aio.Select(s => s.Rate).FirstOrDefault();
                                    eksus.InvoiceControlId = i.RecId;
                                    eksus.State = BelteTix.Data.State.New;
                                    eksus.CurrencyId = aio.Select(s => s.CurrencyId).FirstOrDefault();
                                    eksus.OnlyTransferId = i.OnlyTransferId;
                                    eksus.InvoiceDate = invDate;
                                    eksus.InvoiceNo = invNo;
                                    eksus.Type = (byte)1;
                                    eksus.BuySale = BuySale;
                                    eksus.Remark = RemarktextEdit1.Text ?? "";
                                    eksus.ReturnType = (byte)3;
                                    eksus.CurrAmount = (double)(voor - aiovr) * -1;
                                    eksus.LocalAmount = (double)(vrs - avrs) * -1;
                                    eksus.AccomTaxIncluded = ce_AccomTaxIncluded.Checked;
                                    eksus.AccomTaxRatio = Convert.ToDouble(se_AccomTaxRatio.EditValue);
                                    if (eksus.CurrAmount == 0)
                                    {
                                        continue;
                                    }
                                    InvoiceMatchList.Add(eksus);
                                }
                                else if (TransfercheckEdit.Checked && KalancheckEdit2.Checked && aii.Count > 0)
                                {
                                    // Net handling already invoiced: the type 4 lines plus the
                                    // ReturnType 4 returns, compared with HandlingAmount. The
                                    // local sums are compared with HandlingLocalAmount.
                                    double handlikur = aii.Sum(c => c.CurrAmount).GetValueOrDefault() + ahl.Sum(c => c.CurrAmount).GetValueOrDefault();
                                    double aihk = i.HandlingAmount;
                                    double handlikur2 = aii.Sum(c => c.LocalAmount).GetValueOrDefault() + ahl.Sum(c => c.LocalAmount).GetValueOrDefault();
                                    double aihk2 = i.HandlingLocalAmount;
                                    if (aihk >= handlikur)
                                    {
                                        continue;
                                    }
                                    InvoiceMatch handlisu = new InvoiceMatch();
                                    handlisu.Rate = aii.Select(s => s.Rate).FirstOrDefault();
                                    handlisu.InvoiceControlId = i.RecId;
                                    handlisu.State = BelteTix.Data.State.New;
                                    handlisu.CurrencyId = aii.Select(s => s.CurrencyId).FirstOrDefault();
                                    handlisu.OnlyTransferId = i.OnlyTransferId;
                                    handlisu.InvoiceDate = invDate;
                                    handlisu.InvoiceNo = invNo;
                                    handlisu.Type = (byte)1;
                                    handlisu.BuySale = BuySale;
                                    handlisu.Remark = RemarktextEdit1.Text ?? "";
                                    // The handling return is written with ReturnType 4, the same
                                    // ReturnType the handling lines it was summed from are
                                    // selected by.
                                    handlisu.ReturnType = (byte)4;
                                    handlisu.CurrAmount = (double)(handlikur - aihk) * -1;
                                    handlisu.LocalAmount = (double)(handlikur2 - aihk2) * -1;
                                    if (handlisu.CurrAmount == 0)
                                    {
                                        continue;
                                    }
                                    InvoiceMatchList.Add(handlisu);
                                }
                                else if (TransfercheckEdit.Checked && iml.Any(p => p.Type == 2))
                                {
                                    foreach (InvoiceMatch itr in iml.Where(p => p.Type == 2).ToList())
                                    {
                                        InvoiceMatch trnus = new InvoiceMatch();
                                        trnus.CurrAmount = itr.CurrAmount * -1;
                                        trnus.Rate = itr.Rate;
                                        trnus.LocalAmount = itr.LocalAmount * -1;
                                        trnus.InvoiceControlId = itr.InvoiceControlId;
                                        trnus.State = BelteTix.Data.State.New;
                                        trnus.CurrencyId = itr.CurrencyId;
                                        trnus.OnlyTransferId = itr.OnlyTransferId;
                                        trnus.InvoiceDate = invDate;
                                        trnus.InvoiceNo = invNo;
                                        trnus.Type = (byte)1;
                                        trnus.BuySale = BuySale;
                                        trnus.Remark = RemarktextEdit1.Text ?? "";
                                        // ReturnType 2 puts this reversal in the same bucket that
                                        // later transfer remainder calculations read as transfer
                                        // returns.
                                        trnus.ReturnType = (byte)2;
                                        InvoiceMatchList.Add(trnus);
                                    }
                                }
                                else if (EkstracheckEdit.Checked && iml.Any(p => p.Type == 3))
                                {
                                    // Full reversal of extras: each type 3 line is negated, marked
                                    // ReturnType 3 and given the form's tax settings.
                                    foreach (InvoiceMatch iex in iml.Where(p => p.Type == 3).ToList())
                                    {
                                        InvoiceMatch exus = new InvoiceMatch();
                                        exus.CurrAmount = iex.CurrAmount * -1;
                                        exus.Rate = iex.Rate;
                                        exus.LocalAmount = iex.LocalAmount * -1;
                                        exus.InvoiceControlId = iex.InvoiceControlId;
                                        exus.State = BelteTix.Data.State.New;
                                        exus.CurrencyId = iex.CurrencyId;
                                        exus.OnlyTransferId = iex.OnlyTransferId;
                                        exus.InvoiceDate = invDate;
                                        exus.InvoiceNo = invNo;
                                        exus.Type = (byte)1;
                                        exus.BuySale = BuySale;
                                        exus.ReturnType = (byte)3;
                                        exus.AccomTaxIncluded = ce_AccomTaxIncluded.Checked;
                                        exus.AccomTaxRatio = Convert.ToDouble(se_AccomTaxRatio.EditValue);
                                        exus.Remark = RemarktextEdit1.Text ?? "";
                                        InvoiceMatchList.Add(exus);
                                    }
                                }
                                else if (KonaklamacheckEdit.Checked && iml.Any(p => p.Type == 0))
                                {
                                    // Full reversal of accommodation: each type 0 line is negated
                                    // and marked ReturnType 0, so later remainder calculations
                                    // count it as an accommodation return.
                                    foreach (InvoiceMatch iac in iml.Where(p => p.Type == 0).ToList())
                                    {
                                        InvoiceMatch acus = new InvoiceMatch();
                                        acus.CurrAmount = iac.CurrAmount * -1;
                                        acus.Rate = iac.Rate;
                                        acus.LocalAmount = iac.LocalAmount * -1;
                                        acus.InvoiceControlId = iac.InvoiceControlId;
                                        acus.State = BelteTix.Data.State.New;
                                        acus.CurrencyId = iac.CurrencyId;
                                        acus.OnlyTransferId = iac.OnlyTransferId;
                                        acus.InvoiceDate = invDate;
                                        acus.InvoiceNo = invNo;
                                        acus.Type = (byte)1;
                                        acus.BuySale = BuySale;
                                        acus.ReturnType = (byte)0;
                                        acus.AccomTaxIncluded = ce_AccomTaxIncluded.Checked;
                                        acus.AccomTaxRatio = Convert.ToDouble(se_AccomTaxRatio.EditValue);
                                        acus.Remark = RemarktextEdit1.Text ?? "";
                                        InvoiceMatchList.Add(acus);
                                    }
                                }
                                else if (TransfercheckEdit.Checked && iml.Any(p => p.Type == 4))
                                {
                                    // Full reversal of handling: each type 4 line is negated and
                                    // marked ReturnType 4.
                                    foreach (InvoiceMatch ihd in iml.Where(p => p.Type == 4).ToList())
                                    {
                                        InvoiceMatch hdus = new InvoiceMatch();
                                        hdus.CurrAmount = ihd.CurrAmount * -1;
                                        hdus.Rate = ihd.Rate;
                                        hdus.LocalAmount = ihd.LocalAmount * -1;
                                        hdus.InvoiceControlId = ihd.InvoiceControlId;
                                        hdus.State = BelteTix.Data.State.New;
                                        hdus.CurrencyId = ihd.CurrencyId;
                                        hdus.OnlyTransferId = ihd.OnlyTransferId;
                                        hdus.InvoiceDate = invDate;
                                        hdus.InvoiceNo = invNo;
                                        hdus.Type = (byte)1;
                                        hdus.ReturnType = (byte)4;
                                        hdus.BuySale = BuySale;
                                        hdus.Remark = RemarktextEdit1.Text ?? "";
                                        InvoiceMatchList.Add(hdus);
                                    }
                                }
                                else
                                {
                                    // Fallback when no component branch applied. It continues only
                                    // if iml holds a line that is not a return and carries the
                                    // same invoice number as the one typed in the header.
                                    if (!iml.Any(p => p.InvoiceNo == invNo && p.Type != 1))
                                    {
                                        continue;
                                    }
                                    //Ayni faturada faturası kesilmiş ise
                                    decimal invkur = (decimal)iml.Where(p => p.InvoiceNo == invNo).Sum(s => s.CurrAmount);
                                    if (invkur <= 0)
                                    {
                                        continue;
                                        // kalanı fatura etmiş
                                    }
                                    // Only the most recent non-return line with this number, the
                                    // one with the highest RecId, is negated. When several such
                                    // lines share the number, only that one is reversed in this
                                    // pass.
                                    InvoiceMatch ilk = iml.Where(p => p.InvoiceNo == invNo && p.Type != 1).OrderByDescending(p => p.RecId).ToList().FirstOrDefault();
                                    InvoiceMatch aru = new InvoiceMatch();
                                    aru.CurrAmount = ilk.CurrAmount * -1;
                                    aru.Rate = ilk.Rate;
                                    aru.LocalAmount = ilk.LocalAmount * -1;
                                    aru.InvoiceControlId = ilk.InvoiceControlId;
                                    aru.State = BelteTix.Data.State.New;
                                    aru.CurrencyId = ilk.CurrencyId;
                                    aru.OnlyTransferId = ilk.OnlyTransferId;
                                    aru.InvoiceDate = invDate;
                                    aru.InvoiceNo = invNo;
                                    aru.Type = (byte)1;
                                    aru.BuySale = BuySale;
                                    aru.AccomTaxIncluded = ce_AccomTaxIncluded.Checked;
                                    aru.AccomTaxRatio = Convert.ToDouble(se_AccomTaxRatio.EditValue);
                                    aru.Remark = RemarktextEdit1.Text ?? "";
                                    InvoiceMatchList.Add(aru);
                                }
                            }
                        }
                        else
                        {
                            double yerelut = (double)Convert.ToDecimal(YerelspinEdit.EditValue);
                            double dovizut = (double)Convert.ToDecimal(DovizspinEdit1.EditValue);
                            dovizut = Convert.ToDouble(Math.Round(Convert.ToDecimal(dovizut), 2));
                            yerelut = Convert.ToDouble(Math.Round(Convert.ToDecimal(yerelut), 2));
                            // Non-return mode throws away whatever InvoiceMatchList held and
                            // rebuilds it entirely from fatutaIdleri.
                            InvoiceMatchList = new List<InvoiceMatch>();
                            int fatutasiSayisi = fatutaIdleri.Count() - 1;
                            int z = 0;
                            List<InvoiceMatch> iml2 = new List<InvoiceMatch>();
                            List<int> wg = new List<int>();
                            // In remainder mode the stored matches are fetched with at most two
                            // calls: one by RecId and one by OnlyTransferId. Zero ids are left out
                            // of each request, and both results are merged into iml2. With
                            // remainder off, iml2 stays empty and every bucket below sums to zero.
                            if (KalancheckEdit2.Checked)
                            {
                                if (fatutaIdleri.Count > 0)
                                {
                                    wg = fatutaIdleri.Where(c => c.RecId > 0).Select(v => v.RecId).ToList();
                                    if (wg.Count > 0)
                                    {
                                        iml2.AddRange(BelteTixMain.rClient.GetInvoiceMatchtListAll(wg));
                                    }
                                    List<int> oWg = fatutaIdleri.Where(c => c.OnlyTransferId > 0).Select(v => v.OnlyTransferId).ToList();
                                    if (oWg.Count > 0)
                                    {
                                        iml2.AddRange(BelteTixMain.rClient.GetInvoiceMatchtListAllOnly(oWg));
                                    }
                                }

                            }
                            foreach (InvoiceCalc i in fatutaIdleri)
                            {
                                // When ebcheckEdit2 is ticked, a service call per entry may
                                // replace AccomAmount. A nonzero result such as 100.456 with
                                // CurrencyAmount 30 sets 100.46 and 3013.68. The InvoiceCalc
                                // object itself is changed, so the new values remain in
                                // fatutaIdleri after the save.
                                if (ebcheckEdit2.Checked)
                                {
                                    double Ppayment = BelteTixMain.rClient.GetPacketByDetailId(i);
                                    if (Ppayment != 0)
                                    {
                                        i.AccomAmount = Math.Round(Ppayment, 2);
                                        i.AccomLocalAmount = Math.Round(Ppayment * i.CurrencyAmount, 2);
                                    }
                                }
                                #region IslemKategorisi 1  transfer operasyon faturalandırması için
                                List<InvoiceMatch> imtinr = iml2.Where(p => p.InvoiceControlId == i.RecId && p.Type == 0).ToList();
                                // Only type 1 lines with ReturnType 0 are taken here, so only
                                // accommodation returns reduce the accommodation remainder.
                                List<InvoiceMatch> imtir = iml2.Where(p => p.InvoiceControlId == i.RecId && p.Type == 1 && p.ReturnType == 0).ToList();
                                // These buckets mirror those in return mode but are filled from
                                // iml2, so they also include lines fetched by transfer id. The
                                // filter on InvoiceControlId keeps only those lines that carry
                                // this entry's RecId.
                                List<InvoiceMatch> iabl = iml2.Where(p => p.InvoiceControlId == i.RecId && p.Type == 2).ToList();
                                List<InvoiceMatch> iac = iml2.Where(p => p.InvoiceControlId == i.RecId && p.Type == 3).ToList();
                                List<InvoiceMatch> iat = iml2.Where(p => p.InvoiceControlId == i.RecId && p.Type == 4).ToList();
                                List<InvoiceMatch> iabm = iml2.Where(p => p.InvoiceControlId == i.RecId && p.Type == 1 && p.ReturnType == 2).ToList();
                                List<InvoiceMatch> iacm = iml2.Where(p => p.InvoiceControlId == i.RecId && p.Type == 1 && p.ReturnType == 3).ToList();
                                List<InvoiceMatch> iahm = iml2.Where(p => p.InvoiceControlId == i.RecId && p.Type == 1 && p.ReturnType == 4).ToList();
                                // Amounts are calculated from the entry when checkEdit1 or
                                // remainder mode is ticked. Otherwise the manual branch further
                                // down uses the amounts typed in the spin editors.
                                if (checkEdit1.Checked || KalancheckEdit2.Checked)
                                {
                                    // A matchType of 2 produces a separate row per ticked
                                    // component. Any other value produces one combined row per
                                    // entry.
                                    if (matchType == 2)
                                    {
                                        double cus = 0;
                                        double cxl = 0;
                                        double day = 0;
                                        double dbl = 0;
                                        double del = 0;
                                        double dep = 0;
                                        double des = 0;
                                        double det = 0;
                                        double dic = 0;
                                        double dim = 0;
                                        DateTime doc = FatdateEdit1.DateTime;
                                        // CurrencyId.Value requires the entry to have a currency.
                                        // A null throws here, and the outer catch shows the
                                        // message without sending anything.
                                        int dto = i.CurrencyId.Value;
                                        double end = i.CurrencyAmount;
                                        InvoiceMatch esc = new InvoiceMatch();
                                        double exl = 0;
                                        double exs = 0;
                                        double fax = 0;
                                        double flg = 0;
                                        // Each component starts at zero and is filled only when
                                        // its box is ticked, so an unticked component never passes
                                        // the positive test that creates its row.
                                        if (EkstracheckEdit.Checked)
                                        {
                                            cus = i.ExtraAmount + i.HotelExtraAmount;
                                            cxl = i.ExtraLocalAmount + i.HotelExtraLocalAmount;
                                            // The implied extras rate is local divided by
                                            // currency, rounded to six places. For example, 4575 /
                                            // 150 gives 30.5. A zero currency amount divides by 1
                                            // instead of failing.
                                            flg = Math.Round(cxl / (cus == 0 ? 1 : cus), 6, MidpointRounding.ToEven);
                                        }
                                        if (TransfercheckEdit.Checked)
                                        {
                                            day = i.TransferAmount;
                                            dbl = i.TransferLocalAmount;
                                            // The transfer rate is worked out the same way from
                                            // TransferLocalAmount and TransferAmount, with the
                                            // same divide-by-1 guard for a zero amount.
                                            exl = Math.Round(dbl / (day == 0 ? 1 : day), 6, MidpointRounding.ToEven);
                                        }
                                        if (HandlingFeecheckEdit.Checked)
                                        {
                                            del = i.HandlingAmount;
                                            dep = i.HandlingLocalAmount;
                                            // The handling rate is worked out from the handling
                                            // amounts, with the same guard.
                                            exs = Math.Round(dep / (del == 0 ? 1 : del), 6, MidpointRounding.ToEven);
                                        }
                                        if (KonaklamacheckEdit.Checked)
                                        {
                                            // The discount is added only for the positive test on
                                            // accommodation. The next block resets des to
                                            // AccomAmount, so for example an AccomAmount of 0 with
                                            // a discount of 10 still creates a row, with an amount
                                            // of 0.
                                            des = i.AccomAmount + i.AccommDiscAmount;
                                            dim = i.AccomLocalAmount;
                                        }
                                        // The accommodation row starts as type 0 and turns into a
                                        // type 1 return only when the remainder calculation goes
                                        // negative.
                                        if (des > 0)
                                        {
                                            esc = new InvoiceMatch();
                                            esc.Type = (byte)0;
                                            des = i.AccomAmount;
                                            if (KalancheckEdit2.Checked)
                                            {
                                                if (imtinr.Count > 0)
                                                {
                                                    // Without any booked type 0 lines, des keeps the
                                                    // plain accommodation amount, even in remainder
                                                    // mode.
                                                    des = i.AccomAmount - imtinr.Sum(c => c.CurrAmount).GetValueOrDefault() - imtir.Sum(r => r.CurrAmount).GetValueOrDefault();
                                                    dim = i.AccomLocalAmount - imtinr.Sum(c => c.LocalAmount).GetValueOrDefault() - imtir.Sum(r => r.LocalAmount).GetValueOrDefault();

                                                    // A negative remainder becomes a return. For
                                                    // example, AccomAmount 400 − invoiced 500 − returns
                                                    // (−50) gives −50, which is stored as type 1 with
                                                    // ReturnType 0, so it lands in the accommodation
                                                    // return bucket.
                                                    if (des < 0)
                                                    {
                                                        esc.Type = (byte)1;
                                                        esc.ReturnType = 0;
                                                    }
                                                }
                                            }
                                            esc.CurrAmount = (double)(des);
                                            // The accommodation rate is the entry's
                                            // CurrencyAmount. It is not derived from the amounts
                                            // the way the other component rates are.
                                            esc.Rate = Convert.ToDouble(end);
                                            esc.LocalAmount = (double)(dim);
                                            esc.InvoiceControlId = i.RecId;
                                            esc.State = BelteTix.Data.State.New;
                                            esc.CurrencyId = i.CurrencyId;
                                            esc.InvoiceDate = doc;
                                            esc.OnlyTransferId = i.OnlyTransferId;
                                            esc.InvoiceNo = Convert.ToString(FatNotextEdit1.EditValue);
                                            esc.BuySale = BuySale;
                                            esc.AccomTaxIncluded = ce_AccomTaxIncluded.Checked;
                                            esc.AccomTaxRatio = Convert.ToDouble(se_AccomTaxRatio.EditValue);
                                            esc.Remark = RemarktextEdit1.Text ?? "";
                                            // Each code is set only when its text box is
                                            // non-empty, so an empty box leaves the row's code at
                                            // its default.
                                            if (!string.IsNullOrEmpty(textEditKod1.Text)) esc.Code1 = textEditKod1.Text;
                                            if (!string.IsNullOrEmpty(textEditKod2.Text)) esc.Code2 = textEditKod2.Text;
                                            if (!string.IsNullOrEmpty(textEditKod3.Text)) esc.Code3 = textEditKod3.Text;
                                            InvoiceMatchList.Add(esc);
                                        }
                                        // Extras row: the remainder is the combined extras minus
                                        // the type 3 lines and their ReturnType 3 returns.
                                        if (cus > 0)
                                        {
                                            esc = new InvoiceMatch();
                                            esc.Type = (byte)3;
                                            if (KalancheckEdit2.Checked)
                                            {
                                                if (iac.Count > 0)
                                                {
                                                    // For example, 200 in extras against 250 already
                                                    // invoiced and no returns gives −50, which becomes a
                                                    // type 1 row with ReturnType 3.
                                                    cus = i.ExtraAmount + i.HotelExtraAmount - (iac.Sum(c => c.CurrAmount).GetValueOrDefault() + iacm.Sum(c => c.CurrAmount).GetValueOrDefault());
                                                    cxl = i.ExtraLocalAmount + i.HotelExtraLocalAmount - (iac.Sum(c => c.LocalAmount).GetValueOrDefault() + iacm.Sum(c => c.LocalAmount).GetValueOrDefault());
                                                    if (cus < 0)
                                                    {
                                                        esc.Type = (byte)1;
                                                        esc.ReturnType = 3;
                                                    }
                                                }
                                            }
                                            esc.CurrAmount = (double)(cus);
                                            // The rate flg was worked out from the full extras
                                            // amounts before the remainder was subtracted.
                                            esc.Rate = Convert.ToDouble(flg);
                                            esc.LocalAmount = (double)(cxl);
                                            esc.InvoiceControlId = i.RecId;
                                            esc.State = BelteTix.Data.State.New;
                                            esc.OnlyTransferId = i.OnlyTransferId;
                                            // The currency is ExtraCurr when it is positive, and
                                            // otherwise HotelExtraCurr.
                                            esc.CurrencyId = i.ExtraCurr > 0 ? i.ExtraCurr : i.HotelExtraCurr;
                                            esc.InvoiceDate = doc;
                                            esc.AccomTaxIncluded = ce_AccomTaxIncluded.Checked;
                                            esc.AccomTaxRatio = Convert.ToDouble(se_AccomTaxRatio.EditValue);
                                            esc.InvoiceNo = Convert.ToString(FatNotextEdit1.EditValue);
                                            if (!string.IsNullOrEmpty(textEditKod1.Text)) esc.Code1 = textEditKod1.Text;
                                            if (!string.IsNullOrEmpty(textEditKod2.Text)) esc.Code2 = textEditKod2.Text;
                                            if (!string.IsNullOrEmpty(textEditKod3.Text)) esc.Code3 = textEditKod3.Text;
                                            esc.BuySale = BuySale;
                                            esc.Remark = RemarktextEdit1.Text ?? "";
                                            InvoiceMatchList.Add(esc);
                                        }
                                        // The transfer is split into arrival and departure rows
                                        // when either leg has a price currency that is set and
                                        // differs from TransferCurr. Otherwise a single row in
                                        // TransferCurr is built.
                                        if (day > 0)
                                        {
                                            bool transferCon = false;
                                            if ((i.ArrivalTransferPriceCurrency ?? 0) > 0 && (i.ArrivalTransferPriceCurrency ?? 0) != (i.TransferCurr ?? 0))
                                            {
                                                transferCon = true;
                                            }
                                            if ((i.DepartureTransferPriceCurrency ?? 0) > 0 && (i.DepartureTransferPriceCurrency ?? 0) != (i.TransferCurr ?? 0))
                                            {
                                                transferCon = true;
                                            }
                                            if (transferCon)
                                            {
                                                if ((i.ArrivalTransferPriceCurrency ?? 0) > 0)
                                                {
                                                    esc = new InvoiceMatch();
                                                    esc.Type = (byte)2;
                                                    // The arrival remainder subtracts the whole type 2
                                                    // bucket of the entry. With remainder off, or with
                                                    // an empty bucket, the full arrival price and local
                                                    // price are used.
                                                    if (KalancheckEdit2.Checked && iabl.Count > 0)
                                                    {
                                                        if (iabl.Count > 0)
                                                        {
                                                            day = i.ArrivalTransferPrice.GetValueOrDefault() - iabl.Sum(c => c.CurrAmount).GetValueOrDefault();
                                                            dbl = i.ArrivalTransferLocalPrice.GetValueOrDefault() - iabl.Sum(c => c.LocalAmount).GetValueOrDefault();
                                                            if (day < 0)
                                                            {
                                                                esc.Type = (byte)1;
                                                                esc.ReturnType = 2;
                                                            }
                                                        }
                                                    }
                                                    else
                                                    {
                                                        day = i.ArrivalTransferPrice.GetValueOrDefault();
                                                        dbl = i.ArrivalTransferLocalPrice.GetValueOrDefault();
                                                    }

                                                    esc.CurrAmount = (double)(day);
                                                    // Each leg keeps its own rate and currency from the
                                                    // entry, instead of the implied rate exl.
                                                    esc.Rate = i.ArrivalTransferRate;
                                                    esc.LocalAmount = (double)(dbl);
                                                    esc.InvoiceControlId = i.RecId;
                                                    esc.State = BelteTix.Data.State.New;
                                                    esc.CurrencyId = i.ArrivalTransferPriceCurrency;
                                                    esc.InvoiceDate = doc;
                                                    esc.OnlyTransferId = i.OnlyTransferId;
                                                    esc.InvoiceNo = Convert.ToString(FatNotextEdit1.EditValue);
                                                    esc.BuySale = BuySale;
                                                    // The leg is marked by appending " Arrival" to the
                                                    // remark. A null remark leaves just " Arrival".
                                                    esc.Remark = RemarktextEdit1.Text + " Arrival";
                                                    if (!string.IsNullOrEmpty(textEditKod1.Text)) esc.Code1 = textEditKod1.Text;
                                                    if (!string.IsNullOrEmpty(textEditKod2.Text)) esc.Code2 = textEditKod2.Text;
                                                    if (!string.IsNullOrEmpty(textEditKod3.Text)) esc.Code3 = textEditKod3.Text;
                                                    InvoiceMatchList.Add(esc);
                                                }
                                                if ((i.DepartureTransferPriceCurrency ?? 0) > 0)
                                                {
                                                    esc = new InvoiceMatch();
                                                    esc.Type = (byte)2;
                                                    // The departure leg recomputes day and dbl from its
                                                    // own prices, so the values left over from the
                                                    // arrival leg are not carried over. It subtracts the
                                                    // same whole type 2 sum as arrival.
                                                    if (KalancheckEdit2.Checked && iabl.Count > 0)
                                                    {
                                                        if (iabl.Count > 0)
                                                        {
                                                            day = i.DepartureTransferPrice.GetValueOrDefault() - iabl.Sum(c => c.CurrAmount).GetValueOrDefault();
                                                            dbl = i.DepartureTransferLocalPrice.GetValueOrDefault() - iabl.Sum(c => c.LocalAmount).GetValueOrDefault();
                                                            if (day < 0)
                                                            {
                                                                esc.Type = (byte)1;
                                                                esc.ReturnType = 2;
                                                            }
                                                        }
                                                    }
                                                    else
                                                    {
                                                        day = i.DepartureTransferPrice.GetValueOrDefault();
                                                        dbl = i.DepartureTransferLocalPrice.GetValueOrDefault();
                                                    }
                                                    esc.CurrAmount = (double)(day);
                                                    esc.Rate = i.DepartureTransferRate;
                                                    esc.LocalAmount = (double)(dbl);
                                                    esc.InvoiceControlId = i.RecId;
                                                    esc.State = BelteTix.Data.State.New;
                                                    esc.CurrencyId = i.DepartureTransferPriceCurrency;
                                                    esc.InvoiceDate = doc;
                                                    esc.OnlyTransferId = i.OnlyTransferId;
                                                    esc.InvoiceNo = Convert.ToString(FatNotextEdit1.EditValue);
                                                    esc.BuySale = BuySale;
                                                    esc.Remark = RemarktextEdit1.Text + " Departure";
                                                    if (!string.IsNullOrEmpty(textEditKod1.Text)) esc.Code1 = textEditKod1.Text;
                                                    if (!string.IsNullOrEmpty(textEditKod2.Text)) esc.Code2 = textEditKod2.Text;
                                                    if (!string.IsNullOrEmpty(textEditKod3.Text)) esc.Code3 = textEditKod3.Text;
                                                    InvoiceMatchList.Add(esc);
                                                }
                                            }
                                            else
                                            {
                                                // A single transfer row. With remainder off or an
                                                // empty bucket, day and dbl keep the TransferAmount
                                                // and TransferLocalAmount read when the transfer box
                                                // was checked.
                                                esc = new InvoiceMatch();
                                                esc.Type = (byte)2;
                                                if (KalancheckEdit2.Checked)
                                                {
                                                    if (iabl.Count > 0)
                                                    {
                                                        // Here both the type 2 lines and the ReturnType 2
                                                        // returns are subtracted. For example, 300 − (350 +
                                                        // (−20)) gives −30, which becomes a type 1 row with
                                                        // ReturnType 2.
                                                        day = i.TransferAmount - (iabl.Sum(c => c.CurrAmount).GetValueOrDefault() + iabm.Sum(c => c.CurrAmount).GetValueOrDefault());
                                                        dbl = i.TransferLocalAmount - (iabl.Sum(c => c.LocalAmount).GetValueOrDefault() + iabm.Sum(c => c.LocalAmount).GetValueOrDefault());
                                                        if (day < 0)
                                                        {
                                                            esc.Type = (byte)1;
                                                            esc.ReturnType = 2;
                                                        }
                                                    }
                                                }
                                                esc.CurrAmount = (double)(day);
                                                esc.Rate = Convert.ToDouble(exl);
                                                esc.LocalAmount = (double)(dbl);
                                                esc.InvoiceControlId = i.RecId;
                                                esc.State = BelteTix.Data.State.New;
                                                esc.CurrencyId = i.TransferCurr;
                                                esc.InvoiceDate = doc;
                                                esc.OnlyTransferId = i.OnlyTransferId;
                                                esc.InvoiceNo = Convert.ToString(FatNotextEdit1.EditValue);
                                                esc.BuySale = BuySale;
                                                esc.Remark = RemarktextEdit1.Text ?? "";
                                                if (!string.IsNullOrEmpty(textEditKod1.Text)) esc.Code1 = textEditKod1.Text;
                                                if (!string.IsNullOrEmpty(textEditKod2.Text)) esc.Code2 = textEditKod2.Text;
                                                if (!string.IsNullOrEmpty(textEditKod3.Text)) esc.Code3 = textEditKod3.Text;
                                                InvoiceMatchList.Add(esc);
                                            }
                                        }
                                        // Handling row, built only when the handling box gave a
                                        // positive amount. In remainder mode it subtracts the type
                                        // 4 lines and their ReturnType 4 returns.
                                        if (del > 0)
                                        {
                                            esc = new InvoiceMatch();
                                            esc.Type = (byte)4;
                                            if (KalancheckEdit2.Checked)
                                            {
                                                if (iat.Count > 0)
                                                {
                                                    // For example, HandlingAmount 40 − (60 + 0) gives
                                                    // −20, which turns the row into a type 1 return with
                                                    // ReturnType 4.
                                                    del = i.HandlingAmount - (iat.Sum(c => c.CurrAmount).GetValueOrDefault() + iahm.Sum(c => c.CurrAmount).GetValueOrDefault());
                                                    dep = i.HandlingLocalAmount - (iat.Sum(c => c.LocalAmount).GetValueOrDefault() + iahm.Sum(c => c.LocalAmount).GetValueOrDefault());
                                                    if (del < 0)
                                                    {
                                                        esc.Type = (byte)1;
                                                        esc.ReturnType = 4;
                                                    }
                                                }
                                            }
                                            esc.CurrAmount = (double)(del);
                                            esc.Rate = Convert.ToDouble(exs);
                                            esc.LocalAmount = (double)(dep);
                                            esc.InvoiceControlId = i.RecId;
                                            esc.State = BelteTix.Data.State.New;
                                            esc.CurrencyId = i.HandlingCurr;
                                            esc.InvoiceDate = doc;
                                            esc.OnlyTransferId = i.OnlyTransferId;
                                            esc.InvoiceNo = Convert.ToString(FatNotextEdit1.EditValue);
                                            esc.BuySale = BuySale;
                                            esc.Remark = RemarktextEdit1.Text ?? "";
                                            if (!string.IsNullOrEmpty(textEditKod1.Text)) esc.Code1 = textEditKod1.Text;
                                            if (!string.IsNullOrEmpty(textEditKod2.Text)) esc.Code2 = textEditKod2.Text;
                                            if (!string.IsNullOrEmpty(textEditKod3.Text)) esc.Code3 = textEditKod3.Text;
                                            InvoiceMatchList.Add(esc);
                                        }
                                        if (det > 0)
                                        {
                                            esc = new InvoiceMatch();
                                            esc.CurrAmount = (double)(det);
                                            esc.Rate = Convert.ToDouble(fax);
                                            esc.LocalAmount = (double)(dic);
                                            esc.InvoiceControlId = i.RecId;
                                            esc.State = BelteTix.Data.State.New;
                                            esc.CurrencyId = i.ExtraCurrencyId;
                                            esc.OnlyTransferId = i.OnlyTransferId;
                                            esc.InvoiceDate = doc;
                                            esc.InvoiceNo = Convert.ToString(FatNotextEdit1.EditValue);
                                            esc.Type = (byte)6;// acenteye
                                            esc.BuySale = BuySale;
                                            esc.AccomTaxIncluded = ce_AccomTaxIncluded.Checked;
                                            esc.AccomTaxRatio = Convert.ToDouble(se_AccomTaxRatio.EditValue);
                                            esc.Remark = RemarktextEdit1.Text ?? "";
                                            if (!string.IsNullOrEmpty(textEditKod1.Text)) esc.Code1 = textEditKod1.Text;
                                            if (!string.IsNullOrEmpty(textEditKod2.Text)) esc.Code2 = textEditKod2.Text;
                                            if (!string.IsNullOrEmpty(textEditKod3.Text)) esc.Code3 = textEditKod3.Text;
                                            InvoiceMatchList.Add(esc);
                                        }
                                    }
                                    else
                                    {
                                        // A single combined row per entry, used when matchType is
                                        // not 2.
                                        DateTime indt = FatdateEdit1.DateTime;
                                        int intid = i.CurrencyId.Value;
                                        double incur = i.CurrencyAmount;
                                        InvoiceMatch aim = new InvoiceMatch();
                                        if (matchType == 1)
                                        {
                                            // For matchType 1 the currency amount comes from
                                            // GetAmount. For any other value it is left unset.
                                            aim.CurrAmount = Convert.ToDouble(GetAmount(i));
                                        }
                                        if (matchType == 2)
                                        {
                                            aim.CurrAmount = Convert.ToDouble(GetAmount(i)) - (i.ExtraAmount + i.HotelExtraAmount);
                                        }
                                        aim.Rate = incur;
                                        // The local amount comes from GetLocalAmount, unless
                                        // ce_Code3 is ticked and the entry has a Code3. In that
                                        // case it becomes CurrAmount × Rate, for example 100 ×
                                        // 30.5, which is 3050.
                                        aim.LocalAmount = Convert.ToDouble(GetLocalAmount(i));
                                        if (ce_Code3.Checked && !string.IsNullOrEmpty(i.Code3))
                                        {
                                            aim.LocalAmount = aim.CurrAmount * aim.Rate;
                                        }
                                        if (Iadecheckedit.Checked)
                                        {
                                            if (Iadecheckedit.Checked && Convert.ToDouble(i.ReturnInvoiceLocalAmount) < 0)
                                            {
                                                DevExpress.XtraEditors.XtraMessageBox.Show("İade Faturası Kesilmiş!");
                                                return;
                                            }
                                            aim.LocalAmount = Convert.ToDouble(GetDiffLocalAmount(i));
                                            aim.CurrAmount = Convert.ToDouble(GetDiffCurrAmount(i));
                                        }
                                        aim.InvoiceControlId = i.RecId;
                                        aim.State = BelteTix.Data.State.New;
                                        aim.CurrencyId = i.CurrencyId;
                                        aim.InvoiceDate = indt;
                                        aim.InvoiceNo = Convert.ToString(FatNotextEdit1.EditValue);
                                        aim.OnlyTransferId = i.OnlyTransferId;
                                        aim.BuySale = BuySale;
                                        aim.AccomTaxIncluded = ce_AccomTaxIncluded.Checked;
                                        aim.AccomTaxRatio = Convert.ToDouble(se_AccomTaxRatio.EditValue);
                                        // The type defaults to 0 and becomes 2 when the entry
                                        // carries a positive OnlyTransferId.
                                        aim.Type = 0;
                                        if (!string.IsNullOrEmpty(textEditKod1.Text)) aim.Code1 = textEditKod1.Text;
                                        if (!string.IsNullOrEmpty(textEditKod2.Text)) aim.Code2 = textEditKod2.Text;
                                        if (!string.IsNullOrEmpty(textEditKod3.Text)) aim.Code3 = textEditKod3.Text;
                                        if (i.OnlyTransferId > 0)
                                        {
                                            aim.Type = (byte)2;
                                        }
                                        if (Iadecheckedit.Checked)
                                        {
                                            aim.Type = (byte)1;
                                        }
                                        aim.Remark = RemarktextEdit1.Text ?? "";
                                        InvoiceMatchList.Add(aim);
                                    }

                                }
                                else
                                {
                                    // Manual branch: every entry receives the same amounts typed
                                    // in DovizspinEdit1 and YerelspinEdit. The amounts are not
                                    // split or scaled per entry.
                                    DateTime indt = FatdateEdit1.DateTime;
                                    int intid = i.CurrencyId.Value;
                                    double incur = i.CurrencyAmount;
                                    if (checkEdit1.Checked)
                                    {
                                        if (Convert.ToDecimal(kurspinEdit.EditValue) > 0)
                                        {
                                            incur = Convert.ToDouble(kurspinEdit.EditValue);
                                        }
                                    }
                                    List<byte?> kopya = new List<byte?>();
                                    // When the component boxes are visible, one copy of the typed
                                    // amounts is made per ticked component. The order is extras 3,
                                    // transfer 2, handling 4 and accommodation 0. Otherwise a
                                    // single row is built.
                                    if (EkstracheckEdit.Visible)
                                    {
                                        if (EkstracheckEdit.Checked)
                                            kopya.Add(3);
                                        if (TransfercheckEdit.Checked)
                                            kopya.Add(2);
                                        if (HandlingFeecheckEdit.Checked)
                                            kopya.Add(4);
                                        if (KonaklamacheckEdit.Checked)
                                            kopya.Add(0);
                                        for (int q = 0; q < kopya.Count(); q++)
                                        {
                                            bool cont = false;
                                            InvoiceMatch icopy = new InvoiceMatch();
                                            icopy.CurrAmount = Convert.ToDouble(DovizspinEdit1.EditValue);
                                            icopy.LocalAmount = Convert.ToDouble(YerelspinEdit.EditValue);
                                            // The rate is local divided by currency, rounded to
                                            // five places. For example, 3050 / 100 gives 30.5. A
                                            // zero currency amount gives an infinite or NaN rate
                                            // through double division rather than an exception.
                                            icopy.Rate = Math.Round(Convert.ToDouble(YerelspinEdit.EditValue) / Convert.ToDouble(DovizspinEdit1.EditValue), 5, MidpointRounding.ToEven);
                                            icopy.InvoiceControlId = i.RecId;
                                            icopy.State = BelteTix.Data.State.New;
                                            icopy.CurrencyId = i.CurrencyId;
                                            icopy.InvoiceDate = indt;
                                            icopy.InvoiceNo = Convert.ToString(FatNotextEdit1.EditValue);
                                            icopy.BuySale = BuySale;
                                            icopy.AccomTaxIncluded = ce_AccomTaxIncluded.Checked;
                                            icopy.AccomTaxRatio = Convert.ToDouble(se_AccomTaxRatio.EditValue);
                                            icopy.Type = kopya[q];
                                            if (kopya[q] == 0)
                                            {
                                                icopy.AccomTaxIncluded = ce_AccomTaxIncluded.Checked;
                                                icopy.AccomTaxRatio = Convert.ToDouble(se_AccomTaxRatio.EditValue);
                                            }

                                            icopy.Remark = RemarktextEdit1.Text ?? "";
                                            icopy.OnlyTransferId = i.OnlyTransferId;
                                            if (!string.IsNullOrEmpty(textEditKod1.Text)) icopy.Code1 = textEditKod1.Text;
                                            if (!string.IsNullOrEmpty(textEditKod2.Text)) icopy.Code2 = textEditKod2.Text;
                                            if (!string.IsNullOrEmpty(textEditKod3.Text)) icopy.Code3 = textEditKod3.Text;

                                            // With matchType 2, a transfer copy drops the typed
                                            // amounts and takes the entry's own transfer figures
                                            // instead. These are split by leg when a leg currency
                                            // differs from TransferCurr.
                                            if (matchType == 2)
                                            {
                                                if (icopy.Type == 2)
                                                {
                                                    if ((i.ArrivalTransferPriceCurrency ?? 0) > 0 && (i.ArrivalTransferPriceCurrency ?? 0) != (i.TransferCurr ?? 0))
                                                    {
                                                        cont = true;
                                                    }
                                                    if ((i.DepartureTransferPriceCurrency ?? 0) > 0 && (i.DepartureTransferPriceCurrency ?? 0) != (i.TransferCurr ?? 0))
                                                    {
                                                        cont = true;
                                                    }
                                                    // cont records that the split rows were already
                                                    // added inside this block, so the shared add at the
                                                    // end of the loop body is skipped for this copy.
                                                    if (cont)
                                                    {
                                                        if ((i.ArrivalTransferPriceCurrency ?? 0) > 0)
                                                        {
                                                            // The arrival copy reuses icopy, so it keeps the
                                                            // codes, tax settings and transfer id set above,
                                                            // while its amounts, currency, rate and remark are
                                                            // replaced.
                                                            icopy.CurrAmount = i.ArrivalTransferPrice;
                                                            icopy.CurrencyId = i.ArrivalTransferPriceCurrency;
                                                            icopy.LocalAmount = i.ArrivalTransferLocalPrice;
                                                            icopy.Rate = i.ArrivalTransferRate;
                                                            icopy.Remark = RemarktextEdit1.Text + " Arrival";
                                                            InvoiceMatchList.Add(icopy);
                                                        }
                                                        if ((i.DepartureTransferPriceCurrency ?? 0) > 0)
                                                        {
                                                            // The departure copy is a new row, so every field it
                                                            // needs, including codes and transfer id, is set
                                                            // again here.
                                                            icopy = new InvoiceMatch();
                                                            icopy.CurrAmount = i.DepartureTransferPrice;
                                                            icopy.LocalAmount = i.DepartureTransferLocalPrice;
                                                            icopy.Rate = i.DepartureTransferRate;
                                                            icopy.InvoiceControlId = i.RecId;
                                                            icopy.State = BelteTix.Data.State.New;
                                                            icopy.CurrencyId = i.DepartureTransferPriceCurrency;
                                                            icopy.InvoiceDate = indt;
                                                            icopy.InvoiceNo = Convert.ToString(FatNotextEdit1.EditValue);
                                                            icopy.BuySale = BuySale;
                                                            icopy.Type = kopya[q];
                                                            icopy.Remark = RemarktextEdit1.Text + " Departure";
                                                            icopy.OnlyTransferId = i.OnlyTransferId;
                                                            if (!string.IsNullOrEmpty(textEditKod1.Text)) icopy.Code1 = textEditKod1.Text;
                                                            if (!string.IsNullOrEmpty(textEditKod2.Text)) icopy.Code2 = textEditKod2.Text;
                                                            if (!string.IsNullOrEmpty(textEditKod3.Text)) icopy.Code3 = textEditKod3.Text;
                                                            InvoiceMatchList.Add(icopy);
                                                        }
                                                    }
                                                    else
                                                    {
                                                        icopy.CurrAmount = i.TransferAmount;
                                                        icopy.CurrencyId = i.TransferCurr;
                                                        icopy.LocalAmount = i.TransferLocalAmount;
                                                        // The combined transfer rate is rounded to six
                                                        // places, with no zero guard. A TransferAmount of 0
                                                        // gives an infinite or NaN rate.
                                                        icopy.Rate = Math.Round(i.TransferLocalAmount / i.TransferAmount, 6);
                                                    }
                                                }
                                            }

                                            // Adds the copy unless the split-leg rows were already
                                            // added for it.
                                            if (!cont)
                                            {
                                                InvoiceMatchList.Add(icopy);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Single manual row, built when the component boxes are
                                        // hidden. It uses the typed amounts with the same
                                        // five-place rate.
                                        InvoiceMatch idef = new InvoiceMatch();
                                        idef.CurrAmount = Convert.ToDouble(DovizspinEdit1.EditValue);
                                        idef.LocalAmount = Convert.ToDouble(YerelspinEdit.EditValue);
                                        idef.Rate = Math.Round(Convert.ToDouble(YerelspinEdit.EditValue) / Convert.ToDouble(DovizspinEdit1.EditValue), 5, MidpointRounding.ToEven);
                                        if (!string.IsNullOrEmpty(textEditKod1.Text)) idef.Code1 = textEditKod1.Text;
                                        if (!string.IsNullOrEmpty(textEditKod2.Text)) idef.Code2 = textEditKod2.Text;
                                        if (!string.IsNullOrEmpty(textEditKod3.Text)) idef.Code3 = textEditKod3.Text;
                                        idef.InvoiceControlId = i.RecId;
                                        idef.State = BelteTix.Data.State.New;
                                        idef.CurrencyId = i.CurrencyId;
                                        idef.InvoiceDate = indt;
                                        idef.InvoiceNo = Convert.ToString(FatNotextEdit1.EditValue);
                                        idef.BuySale = BuySale;
                                        idef.Type = 0;
                                        idef.AccomTaxIncluded = ce_AccomTaxIncluded.Checked;
                                        idef.AccomTaxRatio = Convert.ToDouble(se_AccomTaxRatio.EditValue);
                                        // The type defaults to 0 and becomes 2 for an entry with a
                                        // positive OnlyTransferId, as in the calculated single-row
                                        // path.
                                        if (i.OnlyTransferId > 0)
                                        {
                                            idef.Type = (byte)2;
                                        }
                                        if (Iadecheckedit.Checked)
                                        {
                                            idef.Type = (byte)1;
                                        }
                                        idef.OnlyTransferId = i.OnlyTransferId;
                                        idef.Remark = RemarktextEdit1.Text ?? "";
                                        InvoiceMatchList.Add(idef);
                                    }
                                }
                                #endregion
                                z = z + 1;
                            }
                        }
                        // Common send step for this tab. It runs for rows appended in return mode,
                        // for rebuilt rows, and for an untouched list when TransferOperation is
                        // set.
                        if (InvoiceMatchList.Count > 0)
                        {
                            if (OnlyTransferId > 0)
                            {
                                // Any positive form-level OnlyTransferId overrides the transfer id
                                // set on each generated row.
                                InvoiceMatchList.ForEach(p => p.OnlyTransferId = OnlyTransferId);
                            }

                            // Clears ReturnType on every row whose Type is not 1. This is broader
                            // than on tab 0, where types 7 and 8 also keep it.
                            InvoiceMatchList.Where(p => p.Type != 1).ToList().ForEach(c => c.ReturnType = null);
                            // Rows with both amounts zero are dropped. The form's matchType and
                            // the barEditItem1 date go with the list.
                            var result = BelteTixMain.rClient.UpdateInvoiceMatchtList(InvoiceMatchList.Where(p => p.LocalAmount != 0 || p.CurrAmount != 0).ToList(), matchType, Convert.ToDateTime(barEditItem1.EditValue));
                            // On failure the server's message is shown and the form stays open.
                            // The generated rows remain in InvoiceMatchList until the next save.
                            if (result.ErrorType != ErrorType.Success)
                            {
                                MessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, result.Message));
                                return;
                            }
                            ((ResInvoiceControl)Application.OpenForms["ResInvoiceControl"]).RefreshInvoiceList(InvoiceMatchList);
                            // Closes only after the send succeeded and ResInvoiceControl was
                            // refreshed with the saved rows.
                            this.Close();
                        }
                        else
                        {
                            // Reached when no rows were built or kept. An example is return mode
                            // with an empty starting list in which every entry was skipped.
                            MessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Hesaplanacak kayıt bulunamadı"));
                            return;
                        }
                    }
                }
                catch (Exception ex)
                {
                    // The exception text is shown as it is, without going through kelimeKontrol.
                    // The form stays open.
                    MessageBox.Show(ex.Message);
                }
            }
            #endregion
        }
    }
}
