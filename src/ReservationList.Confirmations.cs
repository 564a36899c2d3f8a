/*
 * Runs the hotel and operator confirmation actions of the reservation list form, plus its
 * daily-detail and export toolbar buttons. Each confirmation button calls HtConfirmeRefresh or
 * OpConfirmeRefresh. These act only on the first tab with a focused row, and only while bgWorker
 * is idle. They copy the grid selection into CalculatedReservation and check each row through
 * BelteTixMain.rClient, asking the user whether to keep rows that fail a check. Declined rows are
 * then dropped, the stop-sale rows are shown in ResHotelStopSalePeriod, and bgWorker starts. The
 * set rows, the confirmation value, BehaviorType and ActionType are all set before RunWorkerAsync
 * is called.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Collections.Generic;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using BelteTix.Data;
using DevExpress.XtraGrid.Views.Base;
using BelteTix.Framework;
using Renlator.Library.Extensions;
using BelteTix.WebApiClient;
using DevExpress.XtraBars;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;


namespace BelteTix
{
    public partial class ReservationList : XtraForm
    {
        #region Propertyler
        /// <summary>
        /// Set only by HtConfirmeRefresh from its argument, except that argument 6 stores 4 and
        /// argument 7 stores 6.
        /// </summary>
        public byte HotelConfirmeValue { get; set; }
        /// <summary>
        /// Set by OpConfirmeRefresh to its argument, which buttons 24 to 28 supply as 1 to 5.
        /// </summary>
        public byte OperatorConfirmeValue { get; set; }
        /// <summary>
        /// Starts at 0; HtConfirmeRefresh sets 15 for argument 6 and 5 for any other argument, and
        /// OpConfirmeRefresh sets 4.
        /// </summary>
        public int BehaviorType { get; set; } = 0;
        #endregion
        #region HtConfirme
        /// <summary>
        /// Prepares a hotel confirmation run for the selected rows: it validates each row, records
        /// stop-sale state, asks the user where needed, then starts bgWorker. Any early return
        /// leaves bgWorker unstarted.
        /// </summary>
        private void HtConfirmeRefresh(byte deger)
        {
            if (xtraTabControl1.SelectedTabPageIndex == 0)
            {
                // A second run is refused while the worker is busy, so CalculatedReservation is
                // not replaced under a running job.
                if (bgWorker.IsBusy)
                {
                    XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Arka planda yapılan işler var"));
                    return;
                }
                // The focused row only gates the run; the rows actually processed come from the
                // multi-selection read by GetSelectedRows.
                ReservationDetailInfo row = (ReservationDetailInfo)gridView4.GetFocusedRow();
                if (row != null)
                {
                    // ActionType is reset to 0 here and only changes if the stop-sale form later
                    // returns OK.
                    ActionType = 0;
                    // This is a global DevExpress switch that turns off its cross-thread access
                    // detection; it is set before the work moves to bgWorker.
                    DevExpress.Data.CurrencyDataController.DisableThreadingProblemsDetection = true;
                    CalculatedReservation.Clear();
                    CalculatedReservation = GetSelectedRows();
                    // Only argument 4 checks for loss: the scan stops at the first row with a
                    // negative CurrencyCost. A single prompt covers the whole set, and No abandons
                    // the run before the confirmation value is set or any server call is made.
                    if (deger == 4)
                    {
                        bool bHasMinus = false;
                        foreach (ReservationDetailInfo row2 in CalculatedReservation)
                        {
                            double amountInv = CurrencyCost(row2);
                            if (amountInv < 0)
                            {
                                bHasMinus = true;
                                break;
                            }
                        }
                        if (bHasMinus == true)
                        {
                            DialogResult dialogResult = XtraMessageBox.Show("Zarar eden kayıtlar var.Devam edilsin mi?", "Warning", MessageBoxButtons.YesNo);
                            if (dialogResult == DialogResult.No)
                            {
                                return;
                            }
                        }
                    }
                    // Arguments 6 and 7 are remapped, so the stored value can differ from the
                    // button's argument; for example, 6 stores 4 with behaviour 15.
                    if (deger == 6)
                    {
                        HotelConfirmeValue = 4;
                        BehaviorType = 15;
                    }
                    else if (deger == 7)
                    {
                        HotelConfirmeValue = 6;
                        BehaviorType = 5;
                    }
                    else
                    {
                        HotelConfirmeValue = deger;
                        BehaviorType = 5;
                    }
                    var reservationDetails = new List<ReservationDetailInfo>();
                    var removeListItem = new List<ReservationDetailInfo>();
                    bool bContinue = true;

                    // The checks per row run in order: contract accommodation type, then stop
                    // sale. A row the user declines goes to removeListItem and skips the stop-sale
                    // check and update.
                    foreach (var item in CalculatedReservation)
                    {
                        var returnMessage = BelteTixMain.rClient.CheckContractAccType(item.BuyInvContractId.GetValueOrDefault(), item.SaleInvContractId.GetValueOrDefault());
                        // The check applies only when the call reports no error and a positive
                        // RecId. RecId 1 warns when no customer has the title "Mrs"; any other
                        // positive RecId warns when a customer has the title "Chd".
                        if (returnMessage.ErrorType == 0 && returnMessage.RecId > 0)
                        {
                            string err = "";
                            var resCustList = BelteTixMain.rClient.GetReservationDetailCustomerById(item.RecId);
                            if (returnMessage.RecId == 1) //bay
                            {
                                if (!resCustList.Where(r => r.Customer.Titler == "Mrs").Any())
                                {
                                    err = BelteTixMain.kelimeKontrol(this.Name, "Sadece Bay konaklayamaz");
                                    DialogResult dialogResult = XtraMessageBox.Show(item.Voucher + " nolu Voucher " + returnMessage.Message + " Kontratı." + err + " Konfirme durumu değiştirilsin mi ?", "Warning", MessageBoxButtons.YesNo);
                                    if (dialogResult == DialogResult.No)
                                    {

                                        removeListItem.Add(item);
                                        continue;
                                    }
                                }
                            }
                            else
                            {
                                if (resCustList.Where(r => r.Customer.Titler == "Chd").Any())
                                {
                                    err = BelteTixMain.kelimeKontrol(this.Name, "Çocuk konaklama kabul edilmiyor");
                                    DialogResult dialogResult = XtraMessageBox.Show(item.Voucher + " nolu Voucher " + returnMessage.Message + " Kontratı." + err + " Konfirme durumu değiştirilsin mi ?", "Warning", MessageBoxButtons.YesNo);
                                    if (dialogResult == DialogResult.No)
                                    {

                                        removeListItem.Add(item);
                                        continue;
                                    }
                                }
                            }
                        }
                        // OldSales keeps the row's previous stop-sale id list so that it can be
                        // compared once StopSales is recomputed below.
                        bool isStopSale = false;
                        var OldSales = item.StopSales;
                        var f = new CheckStopSaleRequest();
                        f.OperatorId = item.OperatorId.GetValueOrDefault();
                        f.Hotels.Add(item.HotelId.GetValueOrDefault());
                        f.Pax = item.AccommodationType.Value;
                        f.RoomTypes.Add(item.RoomTypeId.GetValueOrDefault());
                        f.BeginDate = item.CheckinDate.Value;
                        // The end date is the last stayed night: checkout minus one day.
                        f.EndDate = item.CheckOutDate.Value.AddDays(-1);
                        f.Boards.Add(item.BoardId.GetValueOrDefault());
                        f.Active = 0;
                        f.StopType = 0;
                        f.Boards = new List<int>();
                        f.Boards.Add(item.BoardId.GetValueOrDefault());

                        // The first query uses StopType 0. If it finds nothing, StopSales is
                        // cleared and the row is not a stop sale.
                        var result = BelteTixMain.rClient.CheckStopSalePeriod(f);
                        if (result != null && result.Any())
                        {
                            // The same request is repeated with StopType 1. When that also
                            // matches, a night only counts as stop-sale if it falls in the first
                            // result's range and outside the second's; with no second match, the
                            // first match alone makes the row a stop sale.
                            f.StopType = 1;
                            var secondresult = BelteTixMain.rClient.CheckStopSalePeriod(f);
                            if (secondresult != null && secondresult.Any())
                            {
                                // Only the first element of each result is compared against the
                                // nights.
                                var firstItem = result.FirstOrDefault();
                                var secondItem = secondresult.FirstOrDefault();
                                int daysDiff = (int)(item.CheckOutDate.Value - item.CheckinDate.Value).TotalDays;
                                // The loop runs from 0 to daysDiff exclusive, so only stayed
                                // nights are tested. For example, a check-in on the 10th and a
                                // checkout on the 14th gives daysDiff 4 and tests four days, the
                                // 10th to the 13th.
                                for (int i = 0; i < daysDiff; i++)
                                {
                                    DateTime dayToCheck = item.CheckinDate.Value.AddDays(i);
                                    // Eğer dayToCheck zaman aralığının içinde ise ve allotment da back to back olarak verilmemiş ise
                                    if (dayToCheck >= firstItem.BeginDate && dayToCheck <= firstItem.EndDate && !(secondresult != null && dayToCheck >= secondItem.BeginDate && dayToCheck <= secondItem.EndDate))
                                    {
                                        isStopSale = true;
                                        // StopSales becomes the comma-joined RecIds of every
                                        // first-query result, not only the one whose range
                                        // matched.
                                        item.StopSales = result.Select(r => r.RecId).ToList().ListToString(',');
                                    }
                                }
                            }
                            else
                            {
                                isStopSale = true;
                                item.StopSales = result.Select(r => r.RecId).ToList().ListToString(',');
                            }
                        }
                        else
                        {
                            item.StopSales = "";
                        }
                        // Only rows that turned out to be stop-sale are queued for the
                        // ResHotelStopSalePeriod form.
                        if (isStopSale)
                            reservationDetails.Add(item);
                        item.OldStopSale = OldSales;
                        // The server is updated only when something changed, either the id list or
                        // the flag. The call is asynchronous and its empty callback ignores the
                        // result.
                        if (item.OldStopSale != item.StopSales)
                        {
                            item.IsStopSalePeriod = isStopSale;
                            var requestUpdate = new ReservationStopSaleRequest();
                            requestUpdate.RecId = item.RecId;
                            requestUpdate.IsStopSale = isStopSale;
                            requestUpdate.StopSale = item.StopSales;
                            BelteTixMain.rClient.UpdateReservationStopSaleAsync(requestUpdate, r => { });
                        }
                        else
                        {
                            if (item.IsStopSalePeriod != isStopSale)
                            {
                                item.IsStopSalePeriod = isStopSale;
                                var requestUpdate = new ReservationStopSaleRequest();
                                requestUpdate.RecId = item.RecId;
                                requestUpdate.IsStopSale = isStopSale;
                                requestUpdate.StopSale = item.StopSales;
                                BelteTixMain.rClient.UpdateReservationStopSaleAsync(requestUpdate, r => { });
                            }
                        }
                    }
                    // Declined rows are removed by RecId, so any row sharing a declined row's
                    // RecId is dropped too.
                    if (removeListItem.Count > 0)
                    {
                        CalculatedReservation.RemoveAll(p =>
                        removeListItem.Select(s => s.RecId).ToList().Contains(p.RecId)
                        );
                    }

                    // The stop-sale form's DialogResult is read right after Show returns: OK
                    // copies its ActionType, and any other result cancels the run without starting
                    // the worker.
                    if (reservationDetails.Any())
                    {
                        ResHotelStopSalePeriod frm = new ResHotelStopSalePeriod();
                        frm.Show(reservationDetails);
                        if (frm.DialogResult == DialogResult.OK)
                            ActionType = frm.ActionType;
                        else
                            bContinue = false;
                    }
                    // The wait form is shown only if it is not already visible, and then the
                    // worker starts on the filtered CalculatedReservation.
                    if (bContinue)
                    {
                        if (!BelteTixMain.Splash.IsSplashFormVisible)
                            BelteTixMain.Splash.ShowWaitForm();
                        bgWorker.RunWorkerAsync();
                    }

                }
            }
        }
        /// <summary>
        /// The selected rows are returned in grid selection order, each passed through
        /// BelteTixMain.DataContractSerialization.
        /// </summary>
        private List<ReservationDetailInfo> GetSelectedRows()
        {
            var selectedRows = new List<ReservationDetailInfo>();
            var selectedIndices = gridView4.GetSelectedRows().ToList();
            foreach (int rowHandle in selectedIndices)
            {
                ReservationDetailInfo row = (ReservationDetailInfo)gridView4.GetRow(rowHandle);
                var selectedrowMin = BelteTixMain.DataContractSerialization(row);
                selectedRows.Add(selectedrowMin);
            }
            return selectedRows;
        }
        /// <summary>
        /// Prepares an operator confirmation run for the selected rows. It runs contract,
        /// minimum-stay and stop-sale checks per row, reports operators that are not authorized for
        /// their hotel, then starts bgWorker. Unlike the hotel run it has no loss check and does
        /// not reset ActionType.
        /// </summary>
        private void OpConfirmeRefresh(byte deger)
        {
            if (xtraTabControl1.SelectedTabPageIndex == 0)
            {
                if (bgWorker.IsBusy)
                {
                    XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Arka planda yapılan işler var"));
                    return;
                }
                ReservationDetailInfo row = (ReservationDetailInfo)gridView4.GetFocusedRow();
                if (row != null)
                {
                    DevExpress.Data.CurrencyDataController.DisableThreadingProblemsDetection = true;
                    OperatorConfirmeValue = deger;
                    CalculatedReservation.Clear();
                    CalculatedReservation = GetSelectedRows();
                    BehaviorType = 4;
                    var reservationDetails = new List<ReservationDetailInfo>();
                    var removeListItem = new List<ReservationDetailInfo>();
                    DialogResult dialogResult = DialogResult.None;
                    bool bContinue = true;
                    // A row the user declines is skipped with continue before its stop-sale check,
                    // and is removed from the set after the loop.
                    foreach (var item in CalculatedReservation)
                    {
                        // An exception in the contract or minimum-stay checks is shown, and the
                        // user decides whether the row stays in the set for the stop-sale check.
                        try
                        {
                            // When both contract ids are null, the contract and minimum-stay
                            // checks are skipped for the row.
                            if (item.BuyInvContractId != null || item.SaleInvContractId != null)
                            {
                                var returnMessage = BelteTixMain.rClient.CheckContractAccType(item.BuyInvContractId.GetValueOrDefault(), item.SaleInvContractId.GetValueOrDefault());
                                if (returnMessage.ErrorType == 0 && returnMessage.RecId > 0)
                                {
                                    string err = "";

                                    var resCustList = BelteTixMain.rClient.GetReservationDetailCustomerById(item.RecId);
                                    if (returnMessage.RecId == 1) //bay
                                    {
                                        if (!resCustList.Where(r => r.Customer.Titler == "Mrs").Any())
                                        {
                                            err = BelteTixMain.kelimeKontrol(this.Name, "Sadece Bay konaklayamaz");
                                            dialogResult = XtraMessageBox.Show(item.Voucher + " nolu Voucher " + returnMessage.Message + " Kontratı." + err + " Konfirme durumu değiştirilsin mi ?", "Warning", MessageBoxButtons.YesNo);
                                            if (dialogResult == DialogResult.No)
                                            {

                                                removeListItem.Add(item);
                                                continue;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        if (resCustList.Where(r => r.Customer.Titler == "Chd").Any())
                                        {
                                            err = BelteTixMain.kelimeKontrol(this.Name, "Çocuk konaklama kabul edilmiyor");
                                            dialogResult = XtraMessageBox.Show(item.Voucher + " nolu Voucher " + returnMessage.Message + " Kontratı." + err + " Konfirme durumu değiştirilsin mi ?", "Warning", MessageBoxButtons.YesNo);
                                            if (dialogResult == DialogResult.No)
                                            {

                                                removeListItem.Add(item);
                                                continue;
                                            }
                                        }
                                    }
                                }
                                // Minimum stay is checked against the sale contract, with the
                                // night count taken from the check-in and checkout dates.
                                var mintsPrm = new ContractMinStayControl();
                                mintsPrm.SaleContractId = item.SaleInvContractId.GetValueOrDefault();
                                // A missing check-in date becomes DateTime(1,1,1) for the request,
                                // but the subtraction below then has no value. The
                                // InvalidOperationException that Value throws is caught, and the
                                // user is asked about the row.
                                mintsPrm.CheckinDate = item.CheckinDate ?? new DateTime(1, 1, 1);
                                mintsPrm.HotelRoomType = item.HotelRoomTypeId;
                                TimeSpan? timeSpan = item.CheckOutDate - item.CheckinDate;
                                // Days keeps only whole days; for example, 14:00 on the 10th to
                                // 12:00 on the 14th is 3 days 22 hours, which gives 3.
                                mintsPrm.Night = timeSpan.Value.Days;
                                var mintsReturn = BelteTixMain.rClient.CheckContractMinStay(mintsPrm);
                                // An ErrorType of 1 means the stay is shorter than the contract
                                // minimum; the prompt reuses the contract check's message text.
                                if (mintsReturn.ErrorType == 1)
                                {
                                    string err = BelteTixMain.kelimeKontrol(this.Name, "Rezervasyon gecelemesi minimumstayden az.");
                                    dialogResult = XtraMessageBox.Show(item.Voucher + " nolu Voucher " + returnMessage.Message + " Kontratı." + err + " Konfirme durumu değiştirilsin mi ?", "Warning", MessageBoxButtons.YesNo);
                                    if (dialogResult == DialogResult.No)
                                    {

                                        removeListItem.Add(item);
                                        continue;
                                    }
                                }
                            }

                        }
                        catch (Exception ex)
                        {
                            dialogResult = XtraMessageBox.Show(item.Voucher + " nolu Voucher " + ex.Message + " Konfirme durumu değiştirilsin mi ?", "Warning", MessageBoxButtons.YesNo);
                            if (dialogResult == DialogResult.No)
                            {
                                removeListItem.Add(item);
                                continue;
                            }
                        }
                        // A non-null result marks the row as stop-sale. Unlike the hotel run, this
                        // path only ever sets the flag to true and sends no stop-sale update to
                        // the server.
                        var stopSale = BelteTixMain.rClient.StopSaleAny(item.OperatorId.Value, item.HotelId.Value, item.CheckinDate.Value, item.CheckOutDate.Value.AddDays(-1), item.RoomTypeId.Value, item.AccommodationType.Value, 0, item.BoardId.Value);
                        if (stopSale != null)
                        {
                            item.IsStopSalePeriod = true;
                            reservationDetails.Add(item);
                        }
                    }
                    if (removeListItem.Count > 0)
                    {
                        CalculatedReservation.RemoveAll(p =>
                        removeListItem.Select(s => s.RecId).ToList().Contains(p.RecId)
                        );
                    }
                    // This check runs after declined rows are removed, so they are never reported.
                    // It takes each distinct hotel in the set and lists the set's operators
                    // missing from that hotel's authorized list.
                    string th = "";
                    List<int?> bb = CalculatedReservation.GroupBy(p => p.HotelId).Select(s => s.Key).ToList();
                    foreach (int hotelid in bb)
                    {
                        var liste = BelteTixMain.rClient.GetHotelAuthorizedOperators(hotelid);
                        // A hotel with an empty authorized list is not checked at all.
                        if (liste.Any())
                        {
                            List<int> authops = liste.Select(s => s.OperatorId).ToList();
                            List<int> confirmeops = CalculatedReservation.Where(p => p.HotelId == hotelid).ToList()
                                    .GroupBy(g => g.OperatorId)
                                    .Select(s => s.Key.GetValueOrDefault()).ToList();
                            // For example, with authorized operators {3, 5} and rows for operators
                            // 3 and 7, only 7 is listed, giving "HotelName:\r\nOperator7Name\r\n"
                            // once the trailing comma is trimmed.
                            List<int> unAuthConfops = confirmeops.Where(p => !authops.Contains(p)).ToList();
                            if (unAuthConfops.Any())
                            {
                                th += BelteTixMain.hotelList.Where(p => p.RecId == hotelid).Select(s => s.HotelName).FirstOrDefault() + ":\r\n";
                                foreach (var item in unAuthConfops)
                                {
                                    th += BelteTixMain.operatorList.Where(p => p.RecId == item).Select(s => s.OperatorName).FirstOrDefault() + ",";
                                }
                                th = th.TrimEnd(',') + "\r\n";
                            }
                        }
                    }
                    // The report only informs the user: it neither stops the run nor removes the
                    // unauthorized rows.
                    if (!string.IsNullOrEmpty(th))
                    {
                        XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Yetkisiz Operatörler") + "\r\n" + th);
                    }
                    if (reservationDetails.Any())
                    {
                        ResHotelStopSalePeriod frm = new ResHotelStopSalePeriod();
                        frm.Show(reservationDetails);
                        if (frm.DialogResult == DialogResult.OK)
                            ActionType = frm.ActionType;
                        else
                            bContinue = false;
                    }
                    if (bContinue)
                    {
                        if (!BelteTixMain.Splash.IsSplashFormVisible)
                            BelteTixMain.Splash.ShowWaitForm();
                        bgWorker.RunWorkerAsync();
                    }
                }
            }
        }
        #endregion
        /// <summary>
        /// The hotel confirmation with value 5 runs only when ConfirmControl returns true.
        /// </summary>
        private void barButtonItem23_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (ConfirmControl())
            {
                HtConfirmeRefresh(5);
            }
        }
        /// <summary>
        /// Buttons 24 to 28 start an operator confirmation with values 1 to 5, with no
        /// ConfirmControl gate.
        /// </summary>
        private void barButtonItem24_ItemClick(object sender, ItemClickEventArgs e)
        {
            OpConfirmeRefresh(1);
        }

        private void barButtonItem25_ItemClick(object sender, ItemClickEventArgs e)
        {
            OpConfirmeRefresh(2);
        }

        private void barButtonItem26_ItemClick(object sender, ItemClickEventArgs e)
        {
            OpConfirmeRefresh(3);
        }

        private void barButtonItem27_ItemClick(object sender, ItemClickEventArgs e)
        {
            OpConfirmeRefresh(4);
        }

        private void barButtonItem28_ItemClick(object sender, ItemClickEventArgs e)
        {
            OpConfirmeRefresh(5);
        }

        /// <summary>
        /// Opens the daily detail form for the focused row on the first tab. It passes an empty
        /// detail list with the row's operator, hotel and RecId, and throws if the row's operator
        /// or hotel id is null.
        /// </summary>
        private void barButtonItem29_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (xtraTabControl1.SelectedTabPageIndex == 0)
            {
                ReservationDetailInfo row = (ReservationDetailInfo)gridView4.GetFocusedRow();
                if (row != null)
                {
                    ResDailyDetailList frm = new ResDailyDetailList();
                    frm.Voucher = row.Voucher;
                    frm.oDetail = row;
                    frm.Show(new List<ResDailyDetail>(), row.OperatorId.Value, row.HotelId.Value, row.RecId);
                }
            }
        }

        /// <summary>
        /// Exports the grid of the selected tab as xls: tab 1 uses gridControl2, tab 2
        /// gridControlReservationDetail and tab 3 gridControl1; any other tab exports nothing.
        /// </summary>
        private void barButtonItem31_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (xtraTabControl1.SelectedTabPage == xtraTabPage1)
            {
                this.Export2AnyDocument("xls", gridControl2);               
            }
            if (xtraTabControl1.SelectedTabPage == xtraTabPage2)
            {
                this.Export2AnyDocument("xls", gridControlReservationDetail);
            }
            if (xtraTabControl1.SelectedTabPage == xtraTabPage3)
            {
                this.Export2AnyDocument("xls", gridControl1);
            }
        }

        /// <summary>
        /// Uses the same tab-to-grid mapping as the xls export, but writes pdf.
        /// </summary>
        private void barButtonItem32_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (xtraTabControl1.SelectedTabPage == xtraTabPage1)
            {
                this.Export2AnyDocument("pdf", gridControl2);
            }
            if (xtraTabControl1.SelectedTabPage == xtraTabPage2)
            {
                this.Export2AnyDocument("pdf", gridControlReservationDetail);

            }
            if (xtraTabControl1.SelectedTabPage == xtraTabPage3)
            {
                this.Export2AnyDocument("pdf", gridControl1);
            }
        }
    }
}
