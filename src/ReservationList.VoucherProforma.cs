/*
 * Adds to the ReservationList form the code that computes a per-detail profit difference across
 * buy and sale contract currencies, tints rows of two grids by reservation type, and fills
 * gridView4's unbound columns. It also opens voucher and proforma filter dialogs for the focused
 * row of whichever tab is selected. CurrencyCost reads the form's oExchangeRate list and is called
 * by gridView4's unbound-column handler for colFark. The four hotel confirm buttons each call the
 * reservation lock service first, then ConfirmControl, and only then HtConfirmeRefresh with their
 * own code from 1 to 4.
 */
using DevExpress.XtraGrid.Views.Grid;
using BelteTix.Framework;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;
using System.Net.Mail;
using DevExpress.XtraPivotGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.Data;
using BelteTix.Samo.Data;
using BelteTix.Data;
using BelteTix.Integrations;

namespace BelteTix
{
    public partial class ReservationList : DevExpress.XtraEditors.XtraForm
    {

        /// <summary>
        /// Returns sale total (Amount + SaleDiscount) minus buy total (BuyAmount + BuyDiscount),
        /// rounded to 2 places. With equal currency ids the totals are subtracted directly: Amount
        /// 100, SaleDiscount 10, BuyAmount 70, BuyDiscount 5 gives 110 - 75 = 35. Two null ids also
        /// count as equal. With different ids, both must be above 0, and the buy total is converted
        /// through exchange rates. Any other case, such as one id null or 0, returns 0.
        /// </summary>
        private double CurrencyCost(ReservationDetailInfo detail)
        {
            double oAdet = 0;
            if (detail.BuyContractCurrency == detail.SaleContractCurrency)
                oAdet = Math.Round((detail.Amount.GetValueOrDefault(0) + detail.SaleDiscount.GetValueOrDefault(0)) - (detail.BuyAmount.GetValueOrDefault(0) + detail.BuyDiscount.GetValueOrDefault(0)), 2);
            else if (detail.SaleContractCurrency > 0 && detail.BuyContractCurrency > 0)
            {
                // Rate lookups take the latest oExchangeRate row dated on or before pDate, which
                // stays today unless the check-in branch below replaces it.
                DateTime pDate = DateTime.Today;
                BelteTix.Data.ExchangeRate olistCur = new BelteTix.Data.ExchangeRate();
                BelteTix.Data.ExchangeRate blistCur = new BelteTix.Data.ExchangeRate();
                Double oSatis = 0;
                Double oAlis = 0;
                
                // exType picks the rate column: 1 EFectiveBuying, 2 EfectiveSelling, 3 Selling, 4
                // Buying. Any other value leaves both rates 0, so the guard below keeps the result
                // at 0.
                int exType = detail.ExchangeRateType;
                // Rates are taken at the check-in date only when CurrencyRateType is 1 and
                // check-in has been reached. A null CheckinDate makes the lifted comparison false,
                // so today's rates are used.
                if (detail.CurrencyRateType == 1 && DateTime.Today >= detail.CheckinDate) { pDate = detail.CheckinDate.Value;
                    // olistCur is the rate row for the buy contract currency and feeds oSatis;
                    // blistCur is for the sale contract currency and feeds oAlis. A missing row
                    // leaves the variable null and its rate 0.
                    olistCur = oExchangeRate.Where(rs => rs.ExchangeDate <= pDate && rs.CurrId == detail.BuyContractCurrency.GetValueOrDefault(0)).OrderByDescending(rs => rs.ExchangeDate).FirstOrDefault();
                    blistCur = oExchangeRate.Where(rs => rs.ExchangeDate <= pDate && rs.CurrId == detail.SaleContractCurrency.GetValueOrDefault(0)).OrderByDescending(rs => rs.ExchangeDate).FirstOrDefault();
                    switch (exType)
                    {
                        case 1: oSatis = olistCur?.EFectiveBuying ?? 0; break;
                        case 2: oSatis = olistCur?.EfectiveSelling ?? 0; break;
                        case 3: oSatis = olistCur?.Selling ?? 0; break;
                        case 4: oSatis = olistCur?.Buying ?? 0; break;
                        default: break;
                    }
                    switch (exType)
                    {
                        case 1: oAlis = blistCur?.EFectiveBuying ?? 0; break;
                        case 2: oAlis = blistCur?.EfectiveSelling ?? 0; break;
                        case 3: oAlis = blistCur?.Selling ?? 0; break;
                        case 4: oAlis = blistCur?.Buying ?? 0; break;
                        default: break;
                    }
                }
                else
                {
                    
                    // Same lookups and column choice as the check-in branch, but pDate is still
                    // today.
                    olistCur = oExchangeRate.Where(rs => rs.ExchangeDate <= pDate  && rs.CurrId == detail.BuyContractCurrency.GetValueOrDefault(0)).OrderByDescending(rs => rs.ExchangeDate).FirstOrDefault();
                    blistCur = oExchangeRate.Where(rs => rs.ExchangeDate <= pDate && rs.CurrId == detail.SaleContractCurrency.GetValueOrDefault(0)).OrderByDescending(rs => rs.ExchangeDate).FirstOrDefault();
                    switch (exType)
                    {
                        case 1: oSatis = olistCur?.EFectiveBuying ?? 0; break;
                        case 2: oSatis = olistCur?.EfectiveSelling ?? 0; break;
                        case 3: oSatis = olistCur?.Selling ?? 0; break;
                        case 4: oSatis = olistCur?.Buying ?? 0; break;
                        default: break;
                    }
                    switch (exType)
                    {
                        case 1: oAlis = blistCur?.EFectiveBuying ?? 0; break;
                        case 2: oAlis = blistCur?.EfectiveSelling ?? 0; break;
                        case 3: oAlis = blistCur?.Selling ?? 0; break;
                        case 4: oAlis = blistCur?.Buying ?? 0; break;
                        default: break;
                    }
                }
                // Both rate rows must exist and the sale rate must be non-zero; otherwise the result
                // stays 0 and no partial figure is shown.
                if (blistCur != null && olistCur != null && oAlis != 0)
                {
                    // The buy total times its currency rate, divided by the sale currency rate,
                    // restates it in sale currency. Buy total 75, oSatis 30 and oAlis 32 give 2250
                    // / 32 = 70.3125, so a sale total of 110 yields 39.69.
                    double bui = Convert.ToDouble(oSatis) * Convert.ToDouble(detail.BuyAmount.GetValueOrDefault(0) + detail.BuyDiscount.GetValueOrDefault(0));
                    oAdet = Math.Round((detail.Amount.GetValueOrDefault(0) + detail.SaleDiscount.GetValueOrDefault(0)) - (bui / Convert.ToDouble(oAlis)), 2); 
                }
            }
            return oAdet;
        }

        /// <summary>
        /// Tints gridView3 cells by the row's ReservationType: 3 and 4 OrangeRed, 2 YellowGreen,
        /// each with SeaShell as the second gradient color. Other types keep the default
        /// appearance.
        /// </summary>
        private void gridView3_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            BelteTix.Data.ReservationDetailInfo rez = (BelteTix.Data.ReservationDetailInfo)gridView3.GetRow(e.RowHandle);
            if (rez != null)
            {
                if (rez.ReservationType == 3)
                {
                    e.Appearance.BackColor = Color.OrangeRed;
                    e.Appearance.BackColor2 = Color.SeaShell;
                }
                if (rez.ReservationType == 4)
                {
                    e.Appearance.BackColor = Color.OrangeRed;
                    e.Appearance.BackColor2 = Color.SeaShell;
                }
                if (rez.ReservationType == 2)
                {
                    e.Appearance.BackColor = Color.YellowGreen;
                    e.Appearance.BackColor2 = Color.SeaShell;
                }
            }
        }

        /// <summary>
        /// Same tinting as gridView3, but reads CustomerInfo rows from gridView1.
        /// </summary>
        private void gridView1_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            BelteTix.Data.CustomerInfo rez = (BelteTix.Data.CustomerInfo)gridView1.GetRow(e.RowHandle);
            if (rez != null)
            {
                if (rez.ReservationType == 3)
                {
                    e.Appearance.BackColor = Color.OrangeRed;
                    e.Appearance.BackColor2 = Color.SeaShell;
                }
                if (rez.ReservationType == 4)
                {
                    e.Appearance.BackColor = Color.OrangeRed;
                    e.Appearance.BackColor2 = Color.SeaShell;
                }
                if (rez.ReservationType == 2)
                {
                    e.Appearance.BackColor = Color.YellowGreen;
                    e.Appearance.BackColor2 = Color.SeaShell;
                }
            }
        }

        /// <summary>
        /// Opens the hotel voucher filter dialog in read-only mode for the focused row of the
        /// selected tab. The tab index picks the grid and row type: 0 uses gridView4 details, 1
        /// uses gridView1 customers and 2 uses gridView2 reservations. No dialog opens when that
        /// grid has no focused row.
        /// </summary>
        private void barButtonItem15_ItemClick_1(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            BelteTix.Data.ReservationInfo resr = new BelteTix.Data.ReservationInfo();
            BelteTix.Data.ReservationDetailInfo dr = new BelteTix.Data.ReservationDetailInfo();
            BelteTix.Data.CustomerInfo OpCustomers = new BelteTix.Data.CustomerInfo();
            if (xtraTabControl1.SelectedTabPageIndex == 0)
            {
                dr = (BelteTix.Data.ReservationDetailInfo)(gridView4.GetFocusedRow());
                if (dr != null)
                {
                    // ReservationId and HotelId are read with .Value, so both must be set on the
                    // detail; a null throws InvalidOperationException.
                    resr.RecId = dr.ReservationId.Value;

                    Reports._017_HotelVoucherFilter f = new Reports._017_HotelVoucherFilter();
                    f.Owner = this;
                    f.ResDetayId = dr.RecId;
                    f.ResId = dr.ReservationId.Value;
                    f.HotelIs1 = dr.HotelId.Value;
                    f.readOnlyYap();
                    f.ShowDialog();
                }
            }
            if (xtraTabControl1.SelectedTabPageIndex == 1)
            {
                OpCustomers = (BelteTix.Data.CustomerInfo)(gridView1.GetFocusedRow());
                if (OpCustomers != null)
                {
                    Reports._017_HotelVoucherFilter f = new Reports._017_HotelVoucherFilter();
                    f.Owner = this;
                    // The customer row supplies the detail, reservation and hotel ids; each must
                    // have a value because .Value is used.
                    f.ResDetayId = OpCustomers.ReservationDetailId.Value;
                    f.ResId = OpCustomers.ReservationId.Value;
                    f.HotelIs1 = OpCustomers.HotelID.Value;
                    f.readOnlyYap();
                    f.ShowDialog();
                }
            }
            if (xtraTabControl1.SelectedTabPageIndex == 2)
            {
                resr = (BelteTix.Data.ReservationInfo)(gridView2.GetFocusedRow());
                if (resr != null)
                {
                    Reports._017_HotelVoucherFilter f = new Reports._017_HotelVoucherFilter();
                    f.Owner = this;
                    // From the reservations tab only the reservation id is known, so detail and
                    // hotel are passed as 0.
                    f.ResId = resr.RecId;
                    f.ResDetayId = 0;
                    f.HotelIs1 = 0;
                    f.readOnlyYap();
                    f.ShowDialog();
                }
            }         
            
        }

        /// <summary>
        /// Opens the proforma filter dialog with Buysale 0. The ids are gathered into one
        /// ReservationDetailInfo from the selected tab, so a single block below fills the dialog.
        /// </summary>
        private void barButtonItem17_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            BelteTix.Data.ReservationInfo resr = new BelteTix.Data.ReservationInfo();
            BelteTix.Data.ReservationDetailInfo dr = new BelteTix.Data.ReservationDetailInfo();
            BelteTix.Data.CustomerInfo OpCustomers = new BelteTix.Data.CustomerInfo();
            if (xtraTabControl1.SelectedTabPageIndex == 0)
            {
                // Here dr is replaced by the focused row itself and becomes null when nothing is
                // focused, which skips the dialog.
                dr = (BelteTix.Data.ReservationDetailInfo)(gridView4.GetFocusedRow());
            }
            if (xtraTabControl1.SelectedTabPageIndex == 1)
            {
                OpCustomers = (BelteTix.Data.CustomerInfo)(gridView1.GetFocusedRow());
                if (OpCustomers != null)
                {
                    // Customer ids are copied into the fresh detail object. Missing values are
                    // read with GetValueOrDefault, so no exception is thrown here.
                    dr.RecId = OpCustomers.ReservationDetailId.GetValueOrDefault(0);
                    dr.ReservationId = OpCustomers.ReservationId;
                    dr.HotelId = OpCustomers.HotelID;
                }
            }
            if (xtraTabControl1.SelectedTabPageIndex == 2)
            {
                resr = (BelteTix.Data.ReservationInfo)(gridView2.GetFocusedRow());
                if (resr != null)
                {
                    // Only the reservation id and a detail id of 0 are set. HotelId keeps whatever
                    // the new object holds, which the dialog receives through
                    // GetValueOrDefault(0).
                    dr.ReservationId = resr.RecId;
                    dr.RecId =0;
                }
            }


            if (dr != null)
            {
                Reports._018_ProformaFilter f = new Reports._018_ProformaFilter();
                f.Owner = this;
                f.Buysale = 0;
                f.ResDetayId = dr.RecId;
                f.HotelIds = dr.HotelId.GetValueOrDefault(0);
                f.ReservationId = dr.ReservationId.GetValueOrDefault(0);
                f.ShowDialog();
            }
        }

        /// <summary>
        /// Same as the Buysale 0 proforma handler but passes Buysale 1. On the reservations tab it
        /// also sets HotelId to 0 explicitly.
        /// </summary>
        private void barButtonItem18_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            BelteTix.Data.ReservationInfo resr = new BelteTix.Data.ReservationInfo();
            BelteTix.Data.ReservationDetailInfo dr = new BelteTix.Data.ReservationDetailInfo();
            BelteTix.Data.CustomerInfo OpCustomers = new BelteTix.Data.CustomerInfo();
            if (xtraTabControl1.SelectedTabPageIndex == 0)
            {
                dr = (BelteTix.Data.ReservationDetailInfo)(gridView4.GetFocusedRow());
                // On this tab the reservation id is read with .Value, so a focused detail without
                // ReservationId throws.
                if (dr != null) resr.RecId = dr.ReservationId.Value;
            }
            if (xtraTabControl1.SelectedTabPageIndex == 1)
            {
                OpCustomers = (BelteTix.Data.CustomerInfo)(gridView1.GetFocusedRow());
                if (OpCustomers != null)
                {
                    dr.RecId = OpCustomers.ReservationDetailId.GetValueOrDefault(0);
                    dr.ReservationId = OpCustomers.ReservationId;
                    dr.HotelId = OpCustomers.HotelID;
                }
            }
            if (xtraTabControl1.SelectedTabPageIndex == 2)
            {
                resr = (BelteTix.Data.ReservationInfo)(gridView2.GetFocusedRow());
                if (resr != null)
                {
                    dr.ReservationId = resr.RecId;
                    dr.RecId = 0;
                    dr.HotelId = 0;
                }
            }

            if (dr != null)
            {
                Reports._018_ProformaFilter f = new Reports._018_ProformaFilter();
                f.Owner = this;
                f.Buysale = 1;
                f.ResDetayId = dr.RecId;
                f.HotelIds = dr.HotelId.GetValueOrDefault(0);
                f.ReservationId = dr.ReservationId.GetValueOrDefault(0);
                f.ShowDialog();
            }
        }

        /// <summary>
        /// Supplies values for three unbound gridView4 columns from each ReservationDetailInfo row.
        /// The grid calls this handler whenever it needs a cell value, so CurrencyCost runs again
        /// for colFark on each request.
        /// </summary>
        private void gridView4_CustomUnboundColumnData(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDataEventArgs e)
        {
            if (e.Column == bandedGridColumn5)
            {
                if (e.Row != null)
                {
                    BelteTix.Data.ReservationDetailInfo detail = (BelteTix.Data.ReservationDetailInfo)e.Row;
                    if (detail != null)
                    {
                        // Shows the currency code from BelteTixMain.currencyList. An id with no
                        // match leaves the cell empty.
                        if (detail.SaleContractCurrency > 0) e.Value = BelteTixMain.currencyList.Where(r => r.RecId == detail.SaleContractCurrency.GetValueOrDefault(0)).Select(r => r.CurencyCode).FirstOrDefault();
                    }
                }
            }
            // The difference column is computed live from the current oExchangeRate list rather
            // than stored on the row.
            if (e.Column == colFark)
            {
                if (e.Row != null)
                {
                    BelteTix.Data.ReservationDetailInfo detail = (BelteTix.Data.ReservationDetailInfo)e.Row;
                    e.Value = CurrencyCost(detail);
                }
            }
            // Maps RecordSource 0 to 3 to display labels. Any other value sets no label.
            if (e.Column == colRecordSource)
            {
                if (e.Row != null)
                {
                    BelteTix.Data.ReservationDetailInfo detail = (BelteTix.Data.ReservationDetailInfo)e.Row;
                    if (detail.RecordSource == 1) e.Value = "Text Aktarım";
                    if (detail.RecordSource == 2) e.Value = "B2B";
                    if (detail.RecordSource == 3) e.Value = "Web Online";
                    if (detail.RecordSource == 0) e.Value = "Normal";
                }
            }
        }

        #region Otel Konfirm Etme Filter

        /// <summary>
        /// Asks BelteTixMain.SecControl whether this form may perform the confirm operation. A
        /// non-empty trimmed message means refusal: it is shown through kelimeKontrol in an error
        /// box and false is returned. An empty message returns true.
        /// </summary>
        bool ConfirmControl()
        {
            string mesaj = BelteTixMain.SecControl(formName, -1, islemTipi.Konfirme).ToString().Trim();
            if (mesaj.Length > 0)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, mesaj, false), BelteTixMain.kelimeKontrol(Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Confirm action with code 1 for the focused gridView4 detail. The lock service is called
        /// first with the current user's code. ErrorType 1 shows the returned message followed by a
        /// text saying that user is working on this reservation, then stops. Otherwise the
        /// permission check runs, and only on success is HtConfirmeRefresh called. A detail without
        /// ReservationId sends 0.
        /// </summary>
        private void barButtonItem19_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            BelteTix.Data.ReservationDetailInfo detail = (BelteTix.Data.ReservationDetailInfo)gridView4.GetFocusedRow();
            if (detail == null) return;
            returnMessage sRet = BelteTixMain.rClient.UpdateReservationLockUser(detail.ReservationId.GetValueOrDefault(), 0, BelteTixMain.bizimUser.UserCode, "", true, true);
            if (sRet.ErrorType == 1)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(sRet.Message + " " + BelteTixMain.kelimeKontrol(Name, "kullanıcısı bu rezervasyonda çalışıyor!", false));
                return;
            }
            else
            {
                if (!ConfirmControl())
                {
                    return;
                }
                HtConfirmeRefresh(1);
            }
        }

        /// <summary>
        /// Same lock and permission sequence as the code 1 action, then HtConfirmeRefresh(2).
        /// </summary>
        private void barButtonItem20_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            BelteTix.Data.ReservationDetailInfo detail = (BelteTix.Data.ReservationDetailInfo)gridView4.GetFocusedRow();
            if (detail == null) return;
            returnMessage sRet = BelteTixMain.rClient.UpdateReservationLockUser(detail.ReservationId.GetValueOrDefault(), 0, BelteTixMain.bizimUser.UserCode, "", true, true);
            if (sRet.ErrorType == 1)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(sRet.Message + " " + BelteTixMain.kelimeKontrol(Name, "kullanıcısı bu rezervasyonda çalışıyor!", false));
                return;
            }
            else
            {
                if (!ConfirmControl())
                {
                    return;
                }
                HtConfirmeRefresh(2);
            }
        }

        /// <summary>
        /// Same lock and permission sequence as the code 1 action, then HtConfirmeRefresh(3).
        /// </summary>
        private void barButtonItem21_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            BelteTix.Data.ReservationDetailInfo detail = (BelteTix.Data.ReservationDetailInfo)gridView4.GetFocusedRow();
            if (detail == null) return;
            returnMessage sRet = BelteTixMain.rClient.UpdateReservationLockUser(detail.ReservationId.GetValueOrDefault(), 0, BelteTixMain.bizimUser.UserCode, "", true, true);
            if (sRet.ErrorType == 1)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(sRet.Message + " " + BelteTixMain.kelimeKontrol(Name, "kullanıcısı bu rezervasyonda çalışıyor!", false));
                return;
            }
            else
            {
                if (!ConfirmControl())
                {
                    return;
                }
                HtConfirmeRefresh(3);
            }

        }

        /// <summary>
        /// Same lock and permission sequence as the code 1 action, then HtConfirmeRefresh(4).
        /// </summary>
        private void barButtonItem22_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            BelteTix.Data.ReservationDetailInfo detail = (BelteTix.Data.ReservationDetailInfo)gridView4.GetFocusedRow();
            if (detail == null) return;
            returnMessage sRet = BelteTixMain.rClient.UpdateReservationLockUser(detail.ReservationId.GetValueOrDefault(), 0, BelteTixMain.bizimUser.UserCode, "", true, true);
            if (sRet.ErrorType == 1)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(sRet.Message + " " + BelteTixMain.kelimeKontrol(Name, "kullanıcısı bu rezervasyonda çalışıyor!", false));
                return;
            }
            else
            {
                if (!ConfirmControl())
                {
                    return;
                }
                HtConfirmeRefresh(4);
            }
        }

        #endregion
    }
}
