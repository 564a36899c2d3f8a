/*
 * Reservation operator list form handlers that open the hotel voucher and proforma filter dialogs
 * for the focused row, export the visible grid to xls, xlsx or pdf, clear the voucher filter
 * fields and move date pickers to whole-day bounds. The selected tab decides which data is used:
 * tab index 1 reads a CustomerInfo from gridView1, index 2 reads a ReservationInfo from gridView2,
 * and the export handlers map xtraTabPage1 to gridControl2 and xtraTabPage3 to gridControl1.
 * gridView2 fills its unbound columns with passenger counts and with per-service profit, which
 * CurrencyCost computes from the special exchange rates in oSpExchangeRate. RightControl shows or
 * hides grid bands and columns from the logged-on user's rights, matched by the numbers stored in
 * their tooltips. The lookups work in pairs: GetGroup raises a group lookup over its search
 * lookup, and that lookup's Delete button resets it to 0 and sends it back.
 */
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraNavBar;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Web;
using System.Windows.Forms;

using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraReports.UI;
using DevExpress.XtraGrid.Views.BandedGrid;
using BelteTix.Data;
using BelteTix.Framework;
using BelteTix.Reports;

namespace BelteTix
{
    public partial class ReservationOperatorList : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Opens the hotel voucher filter for the focused row. On tab index 1 it passes the
        /// customer's detail, reservation and hotel ids. On tab index 2 it passes only the
        /// reservation id and sets detail and hotel to 0. Nothing opens if the tab's grid has no
        /// focused row, and other tabs do nothing.
        /// </summary>
        private void barButtonItem15_ItemClick_1(object sender, ItemClickEventArgs e)
        {
            ReservationInfo oRez = new ReservationInfo();
            ReservationDetailInfo oDetay = new ReservationDetailInfo();
            CustomerInfo oMusteri = new CustomerInfo();
            //
            if (xtraTabControl1.SelectedTabPageIndex == 1)
            {
                oMusteri = (CustomerInfo)gridView1.GetFocusedRow();
                if (oMusteri != null)
                {
                    _017_HotelVoucherFilter dlg1 = new _017_HotelVoucherFilter();
                    dlg1.Owner = this;
                    // GetValueOrDefault turns a missing id into 0, which is the same value tab
                    // index 2 passes for detail and hotel.
                    dlg1.ResDetayId = (int)oMusteri.ReservationDetailId.GetValueOrDefault();
                    dlg1.ResId = (int)oMusteri.ReservationId.GetValueOrDefault();
                    dlg1.HotelIs1 = (int)oMusteri.HotelID.GetValueOrDefault();
                    dlg1.readOnlyYap();
                    dlg1.ShowDialog();
                }
            }
            if (xtraTabControl1.SelectedTabPageIndex == 2)
            {
                oRez = (ReservationInfo)gridView2.GetFocusedRow();
                if (oRez != null)
                {
                    _017_HotelVoucherFilter dlg1 = new _017_HotelVoucherFilter();
                    dlg1.Owner = this;
                    dlg1.ResId = (int)oRez.RecId;
                    dlg1.ResDetayId = 0;
                    dlg1.HotelIs1 = 0;
                    dlg1.readOnlyYap();
                    dlg1.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Opens the proforma filter with Buysale 0, after copying ids from the focused row into a
        /// new ReservationDetailInfo. On tab index 1 the detail, reservation and hotel ids come
        /// from the customer row. On tab index 2 the reservation id comes from the reservation row
        /// and the detail id is set to 0.
        /// </summary>
        private void barButtonItem17_ItemClick(object sender, ItemClickEventArgs e)
        {
            ReservationInfo oRez = new ReservationInfo();
            ReservationDetailInfo oDetay = new ReservationDetailInfo();
            CustomerInfo oMusteri = new CustomerInfo();
            //
            if (xtraTabControl1.SelectedTabPageIndex == 1)
            {
                oMusteri = (CustomerInfo)gridView1.GetFocusedRow();
                if (oMusteri != null)
                {
                    oDetay.RecId = oMusteri.ReservationDetailId.GetValueOrDefault();
                    oDetay.ReservationId = oMusteri.ReservationId;
                    oDetay.HotelId = oMusteri.HotelID;
                }
            }
            if (xtraTabControl1.SelectedTabPageIndex == 2)
            {
                oRez = (ReservationInfo)gridView2.GetFocusedRow();
                if (oRez != null)
                {
                    // HotelId is not set on this path, so the dialog gets whatever the new object
                    // holds, read through GetValueOrDefault.
                    oDetay.ReservationId = oRez.RecId;
                    oDetay.RecId = 0;
                }
            }
            //Hotel proforma
            if (oDetay != null)
            {
                _018_ProformaFilter dlg1 = new _018_ProformaFilter();
                dlg1.Owner = this;
                dlg1.Buysale = 0;
                dlg1.ResDetayId = (int)oDetay.RecId;
                dlg1.HotelIds = oDetay.HotelId.GetValueOrDefault();
                dlg1.ReservationId = oDetay.ReservationId.GetValueOrDefault();
                dlg1.ShowDialog();
            }
        }
       
        /// <summary>
        /// Same flow as barButtonItem17_ItemClick, but with Buysale 1, and on tab index 2 it also
        /// sets HotelId to 0 before the dialog reads it.
        /// </summary>
        private void barButtonItem18_ItemClick(object sender, ItemClickEventArgs e)
        {
            ReservationInfo oRez = new ReservationInfo();
            ReservationDetailInfo oDetay = new ReservationDetailInfo();
            CustomerInfo oMusteri = new CustomerInfo();
            //
            if (xtraTabControl1.SelectedTabPageIndex == 1)
            {
                oMusteri = (CustomerInfo)gridView1.GetFocusedRow();
                if (oMusteri != null)
                {
                    oDetay.RecId = oMusteri.ReservationDetailId.GetValueOrDefault();
                    oDetay.ReservationId = oMusteri.ReservationId;
                    oDetay.HotelId = oMusteri.HotelID;
                }
            }
            if (xtraTabControl1.SelectedTabPageIndex == 2)
            {
                oRez = (ReservationInfo)gridView2.GetFocusedRow();
                if (oRez != null)
                {
                    oDetay.ReservationId = oRez.RecId;
                    oDetay.RecId = 0;
                    oDetay.HotelId = 0;
                }
            }
            //Hotel Fiyat Farkı proforma
            if (oDetay != null)
            {
                _018_ProformaFilter dlg1 = new _018_ProformaFilter();
                dlg1.Owner = this;
                dlg1.Buysale = 1;
                dlg1.ResDetayId = (int)oDetay.RecId;
                dlg1.HotelIds = oDetay.HotelId.GetValueOrDefault();
                dlg1.ReservationId = oDetay.ReservationId.GetValueOrDefault();

                dlg1.ShowDialog();
            }

        }
        public byte HotelConfirmeValue { get; set; }
        public int BehaviorType { get; set; }
        public short PriceCalcType { get; set; }

        /// <summary>
        /// Exports the grid on the current tab as xls: xtraTabPage1 shows gridControl2 and
        /// xtraTabPage3 shows gridControl1, and any other tab exports nothing.
        /// </summary>
        private void barButtonItem31_ItemClick(object sender, ItemClickEventArgs e)
        {
            //Excell Aktar
            if (xtraTabControl1.SelectedTabPage == xtraTabPage1)
            {
                this.Export2AnyDocument("xls",gridControl2);
            }
            if (xtraTabControl1.SelectedTabPage == xtraTabPage3)
            {
                this.Export2AnyDocument("xls", gridControl1);
            }
        }

        /// <summary>
        /// PDF version of the xls export, using the same mapping from tab to grid.
        /// </summary>
        private void barButtonItem32_ItemClick(object sender, ItemClickEventArgs e)
        {
            //PDF Aktar
            if (xtraTabControl1.SelectedTabPage == xtraTabPage1)
            {
                this.Export2AnyDocument("pdf", gridControl2);
            }
            if (xtraTabControl1.SelectedTabPage == xtraTabPage3)
            {
                this.Export2AnyDocument("pdf", gridControl1);
            }

        }

        /// <summary>
        /// Resets the voucher search filters: the six date editors become null, the operator and
        /// the other search lookup become 0, the voucher text and checkEdit1 are cleared, and
        /// checkedComboBoxEdit2 goes back to its "1,2" selection.
        /// </summary>
        private void simpleButton6_Click(object sender, EventArgs e)
        {
            //temizle
            dtVoucherChckinBgn.EditValue = null;
            dtVoucherChckinEnd.EditValue = null;
            dtVoucherChckOutBgn.EditValue = null;
            dtVoucherChckOutEnd.EditValue = null;
            dtVoucherRcrdEnd.EditValue = null;
            dtVoucherRcrdBgn.EditValue = null;
            operatorSearchLookUpEdit.EditValue = 0;
            searchLookUpEdit12.EditValue = 0;
            txtVoucher.Text = string.Empty;
            checkEdit1.Checked = false;
            checkedComboBoxEdit2.EditValue = "1,2";
        }

        /// <summary>
        /// Sets the chosen record start date to 00:00:00 of the same day, so a pick at 14:20
        /// becomes that day's midnight. Writing EditValue inside its own change handler runs the
        /// handler again, but the second pass computes the same value, so it settles.
        /// </summary>
        private void dtVoucherRcrdBgn_EditValueChanged(object sender, EventArgs e)
        {
            if (dtVoucherRcrdBgn.EditValue != null)
            {
                DateTime dateBgn = (DateTime)dtVoucherRcrdBgn.EditValue;
                dtVoucherRcrdBgn.EditValue = new DateTime(dateBgn.Year, dateBgn.Month, dateBgn.Day, 0, 0, 0);
            }
        }

        /// <summary>
        /// Moves the record end date to 23:59:59 of its day, so the end bound covers that day up to
        /// its last whole second; the repeated call settles the same way as for the start date.
        /// </summary>
        private void dtVoucherRcrdEnd_EditValueChanged(object sender, EventArgs e)
        {
            if (dtVoucherRcrdEnd.EditValue != null)
            {
                DateTime dateBgn = (DateTime)dtVoucherRcrdEnd.EditValue;
                dtVoucherRcrdEnd.EditValue = new DateTime(dateBgn.Year, dateBgn.Month, dateBgn.Day, 23, 59, 59);
            }
        }

        /// <summary>
        /// Customer record start dates get the same start-of-day adjustment as the voucher record
        /// dates.
        /// </summary>
        private void dtCstRcrdBgn_EditValueChanged(object sender, EventArgs e)
        {
            if (dtCstRcrdBgn.EditValue != null)
            {
                DateTime dateBgn = (DateTime)dtCstRcrdBgn.EditValue;
                dtCstRcrdBgn.EditValue = new DateTime(dateBgn.Year, dateBgn.Month, dateBgn.Day, 0, 0, 0);
            }
        }

        /// <summary>
        /// Customer record end dates move to 23:59:59 of their day, as the voucher end date does.
        /// </summary>
        private void dtCstRcrdEnd_EditValueChanged(object sender, EventArgs e)
        {
            if (dtCstRcrdEnd.EditValue != null)
            {
                DateTime dateBgn = (DateTime)dtCstRcrdEnd.EditValue;
                dtCstRcrdEnd.EditValue = new DateTime(dateBgn.Year, dateBgn.Month, dateBgn.Day, 23, 59, 59);
            }
        }

        /// <summary>
        /// Moves the main form's shared progress bar forward one step for each progress report,
        /// whatever percentage e carries.
        /// </summary>
        private void bgWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Burada raporu yazdırdığımız formumuzda olan progressbar pos. ilerliyoruz.
            BelteTixMain.oProgressBar.PerformStep();
        }

        /// <summary>
        /// Applies the logged-on user's rights to the bands and banded columns of oBand and to the
        /// columns of oView. Each item's ToolTip holds an action id as text; for example, "57"
        /// matches the first UserRight with ActionId 57. Authorized 1 shows the item, lets it move
        /// and lists it in the customization form. Authorized 0 hides the item and turns off both
        /// options. Any other value, or no matching right, leaves the item unchanged, and items
        /// with an empty tooltip are skipped.
        /// </summary>
        private void RightControl(BandedGridView oBand,GridView oView)
        {
            // Logon user
            foreach (GridBand oGridBand in oBand.Bands)
            {
                if (!String.IsNullOrEmpty(oGridBand.ToolTip))
                {
                    if (oGridBand.ToolTip.GetType() == typeof(System.String))
                    {
                        // Convert.ToInt32 throws FormatException on a tooltip that is not a whole
                        // number, so every non-empty tooltip in these grids has to hold an action
                        // id.
                        UserRight oRight = BelteTixMain.bizimUser.UserRights.Where(p => p.ActionId == Convert.ToInt32(oGridBand.ToolTip)).FirstOrDefault();
                        if (oRight != null)
                        {
                            if (oRight.Authorized == 1)
                            {
                                oGridBand.Visible = true;
                                oGridBand.OptionsBand.AllowMove = true;
                                oGridBand.OptionsBand.ShowInCustomizationForm = true;
                            }
                            if (oRight.Authorized == 0)
                            {
                                oGridBand.Visible = false;
                                oGridBand.OptionsBand.AllowMove = false;
                                oGridBand.OptionsBand.ShowInCustomizationForm = false;
                            }
                        }
                    }
                }
            }
            // Banded columns follow the same rule as bands, set through OptionsColumn instead of
            // OptionsBand.
            foreach (BandedGridColumn oBandedColumn in oBand.Columns)
            {
                if (!String.IsNullOrEmpty(oBandedColumn.ToolTip))
                {
                    if (oBandedColumn.ToolTip.GetType() == typeof(System.String))
                    {
                        UserRight oRight = BelteTixMain.bizimUser.UserRights.Where(p => p.ActionId == Convert.ToInt32(oBandedColumn.ToolTip)).FirstOrDefault();
                        if (oRight != null)
                        {
                            if (oRight.Authorized == 1)
                            {
                                oBandedColumn.Visible = true;
                                oBandedColumn.OptionsColumn.AllowMove = true;
                                oBandedColumn.OptionsColumn.ShowInCustomizationForm = true;
                            }
                            if (oRight.Authorized == 0)
                            {
                                oBandedColumn.Visible = false;
                                oBandedColumn.OptionsColumn.AllowMove = false;
                                oBandedColumn.OptionsColumn.ShowInCustomizationForm = false;
                            }
                        }
                    }
                }
            }
            // Plain GridView columns get the same treatment, so one call covers a banded view and
            // a grid view together.
            foreach (GridColumn oColumn in oView.Columns)
            {
                if (!String.IsNullOrEmpty(oColumn.ToolTip))
                {
                    if (oColumn.ToolTip.GetType() == typeof(System.String))
                    {
                        UserRight oRight = BelteTixMain.bizimUser.UserRights.Where(p => p.ActionId == Convert.ToInt32(oColumn.ToolTip)).FirstOrDefault();
                        if (oRight != null)
                        {
                            if (oRight.Authorized == 1)
                            {
                                oColumn.Visible = true;
                                oColumn.OptionsColumn.AllowMove = true;
                                oColumn.OptionsColumn.ShowInCustomizationForm = true;
                            }
                            if (oRight.Authorized == 0)
                            {
                                oColumn.Visible = false;
                                oColumn.OptionsColumn.AllowMove = false;
                                oColumn.OptionsColumn.ShowInCustomizationForm = false;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The Delete button resets the group lookup to 0 and sends it behind, which shows again
        /// the search lookup that GetGroup placed it over.
        /// </summary>
        private void OtelGrplookUpEdit1_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)
            {
                (sender as LookUpEdit).EditValue = 0;
                (sender as LookUpEdit).SendToBack();
            }
        }

        /// <summary>
        /// Loads the groups for formName from rClient into the group lookup, sets the search lookup
        /// to 0, then makes the group lookup visible on top and opens its popup. An empty or null
        /// formName does nothing.
        /// </summary>
        private void GetGroup(string formName, SearchLookUpEdit searchlook,LookUpEdit grouplookup)
        {
            if (!string.IsNullOrEmpty(formName))
            {
                grouplookup.Properties.DataSource = BelteTixMain.rClient.GetFormGroupList(formName);
                searchlook.EditValue = 0;
                grouplookup.Visible = true;
                grouplookup.BringToFront();
                grouplookup.ShowPopup();
            }
        }

        /// <summary>
        /// Same Delete behaviour as OtelGrplookUpEdit1_ButtonClick: reset to 0 and send behind the
        /// search lookup.
        /// </summary>
        private void lookUpEdit1_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)
            {
                (sender as LookUpEdit).EditValue = 0;
                (sender as LookUpEdit).SendToBack();
            }
        }

        //Okey
        private void barButtonItem41_ItemClick(object sender, ItemClickEventArgs e)
        {
            ReservationOpen(false);
        }

        /// <summary>
        /// Supplies values for gridView2's unbound columns. gridColumn24, 25 and 26 count the
        /// reservation's customers whose title contains "Mr", "Chd" or "Inf", and gridColumn27
        /// counts all of them. A zero count leaves e.Value unset, so the cell stays empty. The
        /// three profit columns pass the hotel, flight or transfer buy and sale amounts and
        /// currencies to CurrencyCost, reading missing values as 0.
        /// </summary>
        private void gridView2_CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
        {
            GridView view = sender as GridView;
            if (e.Column.Name == "gridColumn24")
            {
                Reservation rz = (Reservation)e.Row;
                if (rz.ReservationCustomers != null)
                {
                    int count = rz.ReservationCustomers.Where(r => r.Customer.Titler.Contains("Mr")).Count();
                    if (count != 0)
                    {
                        e.Value = count;
                    }
                }
            }
            if (e.Column.Name == "gridColumn25")
            {
                Reservation rz = (Reservation)e.Row;
                if (rz.ReservationCustomers != null)
                {
                    int count = rz.ReservationCustomers.Where(r => r.Customer.Titler.Contains("Chd")).Count();
                    if (count != 0)
                    {
                        e.Value = count;
                    }
                }
            }
            if (e.Column.Name == "gridColumn26")
            {
                Reservation rz = (Reservation)e.Row;
                if (rz.ReservationCustomers != null)
                {
                    int count = rz.ReservationCustomers.Where(r => r.Customer.Titler.Contains("Inf")).Count();
                    if (count != 0)
                    {
                        e.Value = count;
                    }
                }
            }
            if (e.Column.Name == "gridColumn27")
            {
                Reservation rz = (Reservation)e.Row;
                if (rz.ReservationCustomers != null)
                {
                    int count = rz.ReservationCustomers.Count();
                    if (count != 0)
                    {
                        e.Value = count;
                    }
                }
            }
            // Hotel profit: a null row leaves the cell unset, as in the flight and transfer
            // branches below.
            if (e.Column == colHotelFark)
            {
                if (e.Row != null)
                {
                    ReservationInfo r = (ReservationInfo)e.Row;
                    e.Value = CurrencyCost(r.HotelBuyCurrencyId.GetValueOrDefault(), r.HotelSaleCurrencyId.GetValueOrDefault(), r.HotelBuy.GetValueOrDefault(), r.HotelSale.GetValueOrDefault(), r.SaleDate.GetValueOrDefault());
                }
            }
            if (e.Column == colFlightFark)
            {
                if (e.Row != null)
                {
                    ReservationInfo r = (ReservationInfo)e.Row;
                    e.Value = CurrencyCost(r.FlightBuyCurrencyId.GetValueOrDefault(), r.FlightSaleCurrencyId.GetValueOrDefault(), r.FlightBuy.GetValueOrDefault(), r.FlightSale.GetValueOrDefault(), r.SaleDate.GetValueOrDefault());
                }
            }
            if (e.Column == colTransferFark)
            {
                if (e.Row != null)
                {
                    ReservationInfo r = (ReservationInfo)e.Row;
                    e.Value = CurrencyCost(r.TransferBuyCurrencyId.GetValueOrDefault(), r.TransferSaleCurrencyId.GetValueOrDefault(), r.TransferBuy.GetValueOrDefault(), r.TransferSale.GetValueOrDefault(), r.SaleDate.GetValueOrDefault());
                }
            }
        }

        /// <summary>
        /// Returns sale minus buy, rounded to 2 decimals. When the currency ids are equal, the
        /// amounts are subtracted directly: buy 100 and sale 130.456 give 30.46. Two ids of 0 also
        /// count as equal, so missing currencies still subtract. Otherwise the result stays 0
        /// unless both ids are positive and both currencies have a special rate.
        /// </summary>
        private double CurrencyCost(int buyCurrencyId, int saleCurrencyId, double buyAmount, double saleAmount, DateTime saleDate)
        {
            double currencyCost = 0;
            if (buyCurrencyId == saleCurrencyId)
            {
                currencyCost = Math.Round((saleAmount - buyAmount),2);
            }
            else
            {
                if (saleCurrencyId > 0 && buyCurrencyId > 0)
                {
                    DateTime dtNow = saleDate;
                    ExchangeRate buyCurrency = new ExchangeRate();
                    ExchangeRate saleCurrency = new ExchangeRate();
                    double gunlukKur = 0, satisKur = 0;
                    // Takes the last special rate in oSpExchangeRate whose period covers the sale
                    // date. BeginDate is included and EndDate is excluded, so a rate that ends
                    // exactly at the sale time does not apply.
                    SpecialExchangeRate ozelBuyCurrency = oSpExchangeRate.Where(r => r.CurrencyId == buyCurrencyId && r.BeginDate <= dtNow && r.EndDate > dtNow).LastOrDefault();
                    SpecialExchangeRate ozelSaleCurrency = oSpExchangeRate.Where(r => r.CurrencyId == saleCurrencyId && r.BeginDate <= dtNow && r.EndDate > dtNow).LastOrDefault();
                    // Both rates must exist and the sale rate must be non-zero, because it is the
                    // divisor; otherwise the cost stays 0.
                    if (ozelBuyCurrency!=null && ozelSaleCurrency!=null && ozelSaleCurrency.BankBuy.GetValueOrDefault() != 0)
                    {
                        // Converts the buy amount through the two BankBuy rates: buy 100 at rate
                        // 30 with a sale rate of 33 gives 3000 / 33 = 90.909..., so a sale of 120
                        // yields 29.09.
                        double alinanTutar = (double)ozelBuyCurrency.BankBuy.GetValueOrDefault() * buyAmount;
                        currencyCost = Math.Round((saleAmount - alinanTutar / (double)ozelSaleCurrency.BankBuy.GetValueOrDefault()),2);
                    }
                    
                }
            }
            return currencyCost;
        }

        /// <summary>
        /// Same Delete behaviour as the other group lookups.
        /// </summary>
        private void lookUpEdit2_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)
            {
                (sender as LookUpEdit).EditValue = 0;
                (sender as LookUpEdit).SendToBack();
            }
        }

        /// <summary>
        /// xlsx export, using the same mapping from tab to grid as the xls and pdf exports.
        /// </summary>
        private void barButtonItem46_ItemClick(object sender, ItemClickEventArgs e)
        {
            //Excell Aktar
            if (xtraTabControl1.SelectedTabPage == xtraTabPage1)
            {
                this.Export2AnyDocument("xlsx", gridControl2);
            }
            if (xtraTabControl1.SelectedTabPage == xtraTabPage3)
            {
                this.Export2AnyDocument("xlsx", gridControl1);
            }
        }

        /// <summary>
        /// Opens the operator group lookup, lookUpEdit4, over operatorSearchLookUpEdit, loading the
        /// groups stored under "Operatör".
        /// </summary>
        private void simpleButton11_Click(object sender, EventArgs e)
        {
            GetGroup("Operatör", operatorSearchLookUpEdit, lookUpEdit4);
        }

        /// <summary>
        /// Returns the display text of the focused cell only, not the text of every selected row;
        /// when no row is selected it returns an empty string.
        /// </summary>
        private string GetSelectedValues(GridView view)
        {
            if (view.SelectedRowsCount == 0) return "";
            string value="";
            value= view.GetFocusedRowCellDisplayText(view.FocusedColumn.FieldName);
            return value;
        }

        /// <summary>
        /// Ctrl+C outside cell editing copies the focused cell's text through GetSelectedValues.
        /// Setting e.Handled stops the grid's own copy from also running.
        /// </summary>
        private void gridView4_KeyDown(object sender, KeyEventArgs e)
        {
            GridView gridView = sender as GridView;
            if (e.Control && e.KeyCode == Keys.C && !gridView.IsEditing)
            {
                string selection = GetSelectedValues(gridView);
                System.Windows.Forms.Clipboard.SetDataObject(selection);
                e.Handled = true;
            }
        }

        /// <summary>
        /// The Delete button on this editor resets barEditItem1 to 0.
        /// </summary>
        private void repositoryItemSearchLookUpEdit3_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)
            {
                barEditItem1.EditValue = 0;
            }
        }

        private void barButtonItem7_ItemClick(object sender, ItemClickEventArgs e)
        {

        }
    }
}
