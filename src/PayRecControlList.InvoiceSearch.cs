/*
 * Runs a filtered search for payment and receipt control rows, reshapes the rows that come back
 * and shows them in two grids. Getir reads every filter editor, checks the check-in and check-out
 * ranges, writes the cleaned voucher list back to its editor, and refuses to search when the
 * filters look empty. The filters go to GetPayRecCalcList on BelteTixMain.rClient. The rows it
 * returns are stored in the form field oInvoiceList. Before binding, the method moves amounts
 * between rows of the same transfer group, filters rows on MAmount and computes totals.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraRichEdit;
using BelteTix.Data;
using BelteTix.Framework;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;



namespace BelteTix
{
    public partial class PayRecControlList : XtraForm
    {
        void Getir()
        {
            // The flag is cleared at the very start, so even a search that validation rejects
            // still clears it.
            first = false;
            // An empty date editor falls back to 1900-01-01 for a begin date or 2099-12-31 for an
            // end date, so an unset side leaves that range open.
            DateTime hotelCheckInDateBegin = dtHotelChckinBgn.EditValue == null ? new DateTime(1900, 1, 1) : (DateTime)dtHotelChckinBgn.EditValue;
            DateTime hotelCheckInDateEnd = dtHotelChckinEnd.EditValue == null ? new DateTime(2099, 12, 31) : (DateTime)dtHotelChckinEnd.EditValue;
            DateTime hotelCheckOutDateBegin = dtHotelChckOutBgn.EditValue == null ? new DateTime(1900, 1, 1) : (DateTime)dtHotelChckOutBgn.EditValue;
            DateTime hotelCheckOutDateEnd = dtHotelChckOutEnd.EditValue == null ? new DateTime(2099, 12, 31) : (DateTime)dtHotelChckOutEnd.EditValue;
            DateTime invoiceDateBegin = InvoiceDateBegindateEdit.EditValue == null ? new DateTime(1900, 1, 1) : (DateTime)InvoiceDateBegindateEdit.EditValue;
            DateTime invoiceDateEnd = InvoiceDateEnddateEdit.EditValue == null ? new DateTime(2099, 12, 31) : (DateTime)InvoiceDateEnddateEdit.EditValue;
            DateTime payDateBegin = PaydateBegin.EditValue == null ? new DateTime(1900, 1, 1) : (DateTime)PaydateBegin.EditValue;
            DateTime payDateEnd = PayDateEnd.EditValue == null ? new DateTime(2099, 12, 31) : (DateTime)PayDateEnd.EditValue;
            string invoiceNumber = FaturatextEdit13.Text;
            // A lookup with no selection becomes 0 through the null fallback before it is
            // converted.
            int guideId = Convert.ToInt32(searchLookUpEdit1.EditValue ?? 0);
            int supOperatorId = Convert.ToInt32(OperatorsearchLookUpEdit2.EditValue ?? 0);
            int supOperatorGroupId = Convert.ToInt32(OperatorGrplookUpEdit1.EditValue ?? 0);
            int supplierGroupId = Convert.ToInt32(OtelGrplookUpEdit1.EditValue ?? 0);
            int currId = Convert.ToInt32(CurrlookUpEdit1.EditValue);
            // Only the check-in and check-out ranges are checked. A reversed invoice or pay-date
            // range is passed on as it is.
            if (hotelCheckInDateEnd < hotelCheckInDateBegin) MessageBox.Show("Giriş Bitiş Tarihi Giriş başlangıç Tarihinden küçük olamaz.");
            else
                if (hotelCheckOutDateEnd < hotelCheckOutDateBegin) MessageBox.Show("Çıkış Bitiş Tarihi Çıkış başlangıç Tarihinden küçük olamaz.");
            else
            {

                short sortType = 0;
                sortType = Convert.ToInt16(radioGroup1.SelectedIndex);
                String voucherNoList = "";
                // The voucher text is split on commas and empty pieces are dropped. Each other
                // piece loses its tabs, its CRLF pairs and its outer spaces. For example, "A1,
                // B2,,\tC3" becomes "A1,B2,C3", and "A1, ,B2" becomes "A1,,B2" because a
                // space-only piece is not empty.
                String[] voucherNoArray = VouchertextEdit1.Text.Split(',');
                List<String> voucherNoDistinctList = new List<string>();

                foreach (String vNo in voucherNoArray)
                {
                    if (!String.IsNullOrEmpty(vNo))
                    {
                        voucherNoList = voucherNoList + vNo.Replace("\t", "").Replace("\r\n", "").Trim() + ",";
                        voucherNoDistinctList.Add(vNo.Replace("\t", "").Replace("\r\n", "").Trim());

                    }
                }
                voucherNoList = voucherNoList.TrimEnd(',');
                // The normalised list is written back, so the user sees the exact string that is
                // sent to the search.
                VouchertextEdit1.Text = voucherNoList;


                List<int> hotelTypeList = new List<int>();
                List<int> clientTypeList = new List<int>();

                string rezTypeList = Convert.ToString(checkedComboBoxRezType.EditValue ?? "");
                // Unlike the other date filters, an empty reservation editor falls back to
                // 1/1/0001.
                DateTime reservationDateBegin = dtHotelRcrBegin.EditValue == null ? new DateTime(1, 1, 1) : (DateTime)dtHotelRcrBegin.EditValue;

                DateTime reservationDateEnd = dtHotelRcrdEnd.EditValue == null ? new DateTime(1, 1, 1) : (DateTime)dtHotelRcrdEnd.EditValue;
                // The end date is pushed to 23:59:59 and 999 ms of the same day so records from
                // anywhere on that day are included; an empty editor gives 1/1/0001 at that time.
                reservationDateEnd = new DateTime(reservationDateEnd.Year, reservationDateEnd.Month, reservationDateEnd.Day, 23, 59, 59, 999);


                string operatorConfList = Convert.ToString(AnacheckedComboBoxEdit2.EditValue ?? "");


                // The search goes ahead only when at least one of these comparisons fails.
                // Otherwise a message is shown and nothing is fetched.
                if (supOperatorId == 0 && guideId == 0 && hotelCheckInDateBegin == new DateTime(1, 1, 1)
                    && hotelCheckInDateEnd == new DateTime(1, 1, 1) && hotelCheckOutDateBegin == new DateTime(1, 1, 1) && hotelCheckOutDateEnd == new DateTime(1, 1, 1)
                    && reservationDateBegin == new DateTime(1, 1, 1) && reservationDateEnd == new DateTime(1, 1, 1) && ((dynamic)VouchertextEdit1.Text ?? "") == ""
                    && ((dynamic)FaturatextEdit13.Text ?? "") == "")
                    MessageBox.Show("Lütfen Filtre Seçiniz");
                else
                {
                    // The pay range is stored in form fields before the call, and those fields are
                    // what the call receives.
                    EbPayDateBegin = payDateBegin;
                    EbPayDateEnd = payDateEnd;
                    Cursor = Cursors.WaitCursor;
                    // The first choice sends 1, the second sends 0, and the third or no selection
                    // (-1) sends 2.
                    byte KurDurumu = 2;
                    if (comboBoxEdit1.SelectedIndex == 0)
                        KurDurumu = 1;
                    if (comboBoxEdit1.SelectedIndex == 1)
                        KurDurumu = 0;
                    if (comboBoxEdit1.SelectedIndex == 2)
                        KurDurumu = 2;

                    string Balon = Convert.ToString(BalonComboCheckEdit.EditValue ?? "");

                    oInvoiceList = BelteTixMain.rClient.GetPayRecCalcList(hotelCheckInDateBegin, hotelCheckInDateEnd,
                        hotelCheckOutDateBegin, hotelCheckOutDateEnd, guideId, supplierGroupId, supOperatorGroupId,
                        supOperatorId, 0, voucherNoList, currId, sortType, invoiceDateBegin, invoiceDateEnd
                        , invoiceNumber, dopacketfilter, EbPayDateBegin, EbPayDateEnd, EbHoteCodeBegin,
                        EbHotelCodeEnd, operatorConfList, EbDurumcomboBoxEdit.SelectedIndex, reservationDateBegin,
                        reservationDateEnd, KurDurumu, MatchInvNotextEdit1.Text ?? "", Balon,
                        Convert.ToString(OtelConfcheckedComboBoxEdit2.EditValue ?? ""),
                        Convert.ToString(OpConfcheckedComboBoxEdit3.EditValue ?? ""),
                        rezTypeList, checkEditOnlyThisInvoice.Checked, txtMatch.Text ?? "", proformaCheckEdit.Checked, RezOrOnlyTrOrAll.SelectedIndex, UnSelecteds.Checked, ce_directHotel.Checked);

                    // On a null result the method returns early, so both grids keep their previous
                    // data source.
                    if (oInvoiceList == null) return;
                    foreach (var item in oInvoiceList)
                    {
                        // Amount is nullable here. A null Amount does not equal 0, so only rows
                        // with an explicit zero have their KB amounts cleared.
                        if (item.Amount == 0)
                        {
                            item.KbAmount = 0;
                            item.KbLocalAmount = 0;
                        }
                    }

                    // For each row with a transfer id, its position is looked up by RecId, and the
                    // first row with that RecId is used.
                    var ttt = oInvoiceList.Where(p => p.OnlyTransferId > 0).AsEnumerable();
                    foreach (var item in ttt)
                    {
                        int index = oInvoiceList.FindIndex(c => c.RecId == item.RecId);
                        // When this row has a positive transfer amount and a null or zero Amount,
                        // every row in its transfer group takes its transfer amounts as its
                        // service amounts.
                        if (oInvoiceList[index].TransferAmount > 0 && oInvoiceList[index].Amount.GetValueOrDefault() == 0)
                        {
                            // ilgili servisi ServisBedeli TransferBedeli olarak set et
                            oInvoiceList.Where(c => c.OnlyTransferId == item.OnlyTransferId).ToList().ForEach(c => c.Amount = c.TransferAmount);
                            oInvoiceList.Where(c => c.OnlyTransferId == item.OnlyTransferId).ToList().ForEach(c => c.LocalAmount = c.TransferLocalAmount);
                        }
                        // aynı pandelde 1 den fazla servis varsa
                        if (oInvoiceList.Count(c => c.OnlyTransferId == item.OnlyTransferId && (c.Adult > 0 || c.Child > 0 || c.Baby > 0)) > 1)
                        {
                            // The passenger counts of the current row are cleared while more than
                            // one row in the group still carries passengers. Because the count
                            // drops as rows are cleared, with two passenger rows A then B only A
                            // is cleared and B keeps its counts.
                            int index2 = oInvoiceList.FindIndex(c => c.RecId == item.RecId);
                            oInvoiceList[index2].Adult = null;
                            oInvoiceList[index2].Child = null;
                            oInvoiceList[index2].Baby = null;

                            bool firstOfGroup = oInvoiceList.FindIndex(c => c.OnlyTransferId == item.OnlyTransferId) == index2;
                            if (firstOfGroup && oInvoiceList[index2].HandlingAmount > 0)
                            {
                                // Every row sharing this OnlyTransferId has its handling halved,
                                // once, on the group's first row, however many passenger-carrying
                                // services the group holds, so a group handling of 40 becomes 20.
                                oInvoiceList.Where(c => c.OnlyTransferId == item.OnlyTransferId).ToList().ForEach(c => c.HandlingAmount = c.HandlingAmount / 2);
                            }

                            // The local handling amount is halved under the same first-row rule
                            // but is tested on its own. A first row with a zero handling amount
                            // and a positive local amount halves only the local side.
                            if (firstOfGroup && oInvoiceList[index2].HandlingLocalAmount > 0)
                            {
                                oInvoiceList.Where(c => c.OnlyTransferId == item.OnlyTransferId).ToList().ForEach(c => c.HandlingLocalAmount = c.HandlingLocalAmount / 2);
                            }

                        }
                    }

                    // The first choice keeps rows with a nonzero MAmount and the second keeps rows
                    // with a zero MAmount. Any other choice keeps every row.
                    if (comboBoxEdit2.SelectedIndex == 0)
                    {
                        oInvoiceList = oInvoiceList.Where(c => c.MAmount != 0).ToList();
                    }

                    if (comboBoxEdit2.SelectedIndex == 1)
                    {
                        oInvoiceList = oInvoiceList.Where(c => c.MAmount == 0).ToList();
                    }

                    ServiceInclude(new PayRecControl { RecId = 0 });

                    // Each row's payment total is the sum of its EB part and its main part.
                    oInvoiceList.ForEach(p => p.PayRecTotal = p.MAmountEB + p.MAmount);
                    // When checked, handling is folded into Amount and LocalAmount, and the
                    // service total equals the new Amount. For example, Amount 100 with handling
                    // 20 gives 120 for both. Otherwise the total adds five parts without changing
                    // Amount: 100, 20 and transfer 30 give 150. A null Amount makes either total
                    // null.
                    if (TransfercheckEdit1.Checked)
                    {

                        oInvoiceList.ForEach(p => p.Amount = p.Amount + p.HandlingAmount);
                        oInvoiceList.ForEach(p => p.LocalAmount = p.LocalAmount + p.HandlingLocalAmount);
                        oInvoiceList.ForEach(p => p.ServisTotal = p.Amount);

                    }
                    else
                    {
                        oInvoiceList.ForEach(p => p.ServisTotal = p.Amount + p.HandlingAmount + p.TransferAmount + p.ExtraAmount + p.HotelExtraAmount);
                    }

                    // Transfer rows still without an amount show their transfer amounts. This runs
                    // after the service totals, so those totals do not include the values set
                    // here.
                    for (int i = 0; i < oInvoiceList.Count; i++)
                    {
                        if (oInvoiceList[i].Amount.GetValueOrDefault() == 0 && oInvoiceList[i].OnlyTransferId > 0)
                        {
                            oInvoiceList[i].Amount = oInvoiceList[i].TransferAmount;
                            oInvoiceList[i].LocalAmount = oInvoiceList[i].TransferLocalAmount;
                        }
                    }



                    // Both grids are bound to the same list instance, and the totals and the view
                    // summary are refreshed after binding.
                    Invoicelist.DataSource = oInvoiceList;
                    gridlnvoice10.DataSource = oInvoiceList;
                    toplamlar();
                    gridView4.UpdateSummary();
                    Cursor = Cursors.Default;

                }
            }

        }
    }
}
