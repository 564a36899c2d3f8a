/*
 * Handles the event-driven parts of the reservation edit form's two grids: gridView4 holds
 * reservation customers and gridView6 holds reservation details. Lookup add-new handlers open a
 * flight editor. A newly saved flight is fetched back into oInfo and written onto the focused
 * customer row. Row-focus changes pick a date window for FlightSourceRefresh and call EnablColumn
 * depending on which transfer ids are already filled. Toolbar buttons read the focused detail row
 * and pass its ids to report, log, proforma and voucher dialogs. The status buttons rewrite the
 * shared oReservationStatus list before each DetailRefresh.
 */
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors.Controls;
using DevExpress.Data;
using DevExpress.Data.Filtering;
using System.Windows.Forms;
using BelteTix.Framework;
using BelteTix.Data;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using BelteTix.WebApiClient;
using DevExpress.XtraBars;
using System.ServiceModel;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using System.Drawing;
using DevExpress.XtraGrid.Views.BandedGrid;
using BelteTix.Reports;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using BelteTix;
using DevExpress.LookAndFeel;


namespace BelteTix
{
    public partial class ReservationEdit : DevExpress.XtraEditors.XtraForm
    {
        #region Add
        /// <summary>
        /// Opens a FlightEdit in islemTipi.Yeni mode and reads f.oFlight.RecId right after Show
        /// returns. A RecId above zero counts as a saved flight; it is fetched from the server and
        /// added to oInfo, and on a focused customer row it becomes the target flight, with its
        /// ToId as TrgRegionId. The focused row is read before the editor opens.
        /// </summary>
        private void repositoryItemSearchLookUpEdit1_AddNewValue(object sender, AddNewValueEventArgs e) // Add New Case
        {
            ReservationCustomer rs = (ReservationCustomer)gridView4.GetFocusedRow();

            FlightEdit f = new FlightEdit();

            f.Show(islemTipi.Yeni, 0, this);

            if (f.oFlight.RecId > 0)
            {

                oInfo.Add(BelteTixMain.rClient.GetFlight(f.oFlight.RecId));

                if (rs != null)
                {
                    // Both transfer dates are unwrapped with .Value, so this path expects the row
                    // to already carry source and target dates.
                    FlightSourceRefresh(rs.SrcTransferDate.Value, rs.TrgTransferDate.Value);
                    rs.TrgFlightId = f.oFlight.RecId;
                    rs.TrgRegionId = f.oFlight.ToId;
                    gridView4.FocusedColumn = colTitle;
                    gridView4.FocusedColumn = colTrg1ID;
                }
            }
        }
        /// <summary>
        /// Mirror of the target-side handler for the source side: the new flight fills SrcFlightId,
        /// and its FromId, not ToId, becomes SrcRegionId.
        /// </summary>
        private void repositoryItemSearchLookUpEdit2_AddNewValue(object sender, AddNewValueEventArgs e)
        {
            ReservationCustomer rs = (ReservationCustomer)gridView4.GetFocusedRow();

            FlightEdit f = new FlightEdit();

            f.Show(islemTipi.Yeni, 0, this);

            if (f.oFlight.RecId > 0)
            {

                oInfo.Add(BelteTixMain.rClient.GetFlight(f.oFlight.RecId));

                if (rs != null)
                {
                    FlightSourceRefresh(rs.SrcTransferDate.Value, rs.TrgTransferDate.Value);
                    rs.SrcFlightId = f.oFlight.RecId;
                    rs.SrcRegionId = f.oFlight.FromId;
                    gridView4.FocusedColumn = colTitle;
                    gridView4.FocusedColumn = colTrg1ID;
                }
            }
        }

        #endregion
        #region Reservation Detay Raporu
        /// <summary>
        /// Opens the daily-detail list for the focused detail row. Only daily rows not in
        /// State.Deleted are passed, with the reservation's operator id, the row's hotel id and a
        /// fixed 0.
        /// </summary>
        private void barButtonItem3_ItemClick(object sender, ItemClickEventArgs e)
        {
            ReservationDetail oResDetay = (ReservationDetail)gridView6.GetFocusedRow();

            if (oResDetay != null)
            {
                ResDailyDetailList frm = new ResDailyDetailList();
                // InvoiceCalcControls is optional; when it is null, frm.oInvoice is left
                // untouched.
                if (oResDetay.InvoiceCalcControls != null) frm.oInvoice = oResDetay.InvoiceCalcControls.ToList();

                frm.Voucher = oReservation.Voucher;

                frm.Show(oResDetay.ResDailyDetails.Where(r => r.State != State.Deleted).ToList(),
                    oReservation.OperatorId.Value, oResDetay.HotelId.Value, 0);
            }
        }
        #endregion
        #region VoucherNo Verme
        /// <summary>
        /// Runs only when an operator is set, because a null or zero OperatorId gives 0 here. The
        /// voucher is fetched for that operator, and EndEdit pushes the new value through the
        /// binding source. The value is then copied into the form title and VoucherNo.
        /// </summary>
        private void simpleButton1_Click(object sender, EventArgs e)
        {
            if (oReservation.OperatorId.GetValueOrDefault() > 0)
            {
                oReservation.Voucher = BelteTixMain.rClient.getLastVoucher(oReservation.OperatorId.Value);
                ReservationBindingSource.EndEdit();
                this.Text = "Voucher No :" + oReservation.Voucher;
                VoucherNo = oReservation.Voucher;
            } 
        } 
        #endregion

        #region Konaklama Detay AltGrid
        private void operatorSearchLookUpEdit_EditValueChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Works out the date window for the flight lookup. Each transfer date is used only if it
        /// is after 1900-01-01, and a null date fails that test. Otherwise the reservation
        /// BeginDate is used under the same test, else today. Example: a null SrcTransferDate with
        /// BeginDate 2 March gives dt1 = 2 March. EnablColumn is then called per side (Src/Trg)
        /// with index 1, 2 or 3 and false whenever the flight, hotel or region id is positive.
        /// </summary>
        private void gridView4_FocusedRowChanged_1(object sender, FocusedRowChangedEventArgs e)
        {
            if (gridView4.IsNewItemRow(e.FocusedRowHandle) == false)
            {

                ReservationCustomer vActive = (ReservationCustomer)gridView4.GetFocusedRow();

                if (vActive != null)
                {
                    DateTime dt1 = DateTime.Today;
                    DateTime dt2 = DateTime.Today;
                    if (vActive.SrcTransferDate > new DateTime(1900, 1, 1))
                        dt1 = (DateTime)vActive.SrcTransferDate;
                    else
                        dt1 = (DateTime)(oReservation.BeginDate > new DateTime(1900, 1, 1) ? oReservation.BeginDate : DateTime.Today);

                    if (vActive.TrgTransferDate > new DateTime(1900, 1, 1))
                        dt2 = (DateTime)vActive.TrgTransferDate;
                    else
                        dt2 = (DateTime)(oReservation.BeginDate > new DateTime(1900, 1, 1) ? oReservation.BeginDate : DateTime.Today);

                    FlightSourceRefresh(dt1, dt2);
                    if (vActive.SrcTransfer == 0)
                    {

                        if (vActive.SrcFlightId > 0) EnablColumn(1, false, "Src");
                        if (vActive.SrcHotelId > 0) EnablColumn(2, false, "Src");

                        if (vActive.SrcRegionId > 0) EnablColumn(3, false, "Src");
                    }
                    else
                    {

                        // EnablColumn(0, true, …) is called only when the side's transfer flag is
                        // non-zero; with a zero flag, index 0 is left as it was.
                        EnablColumn(0, true, "Src");
                        if (vActive.SrcFlightId > 0) EnablColumn(1, false, "Src");
                        if (vActive.SrcHotelId > 0) EnablColumn(2, false, "Src");
                        if (vActive.SrcRegionId > 0) EnablColumn(3, false, "Src");
                    }

                    if (vActive.TrgTransfer == 0)
                    {

                        if (vActive.TrgFlightId > 0) EnablColumn(1, false, "Trg");
                        if (vActive.TrgHotelId > 0) EnablColumn(2, false, "Trg");
                        if (vActive.TrgRegionId > 0) EnablColumn(3, false, "Trg");
                    }
                    else
                    {

                        EnablColumn(0, true, "Trg");
                        if (vActive.TrgFlightId > 0) EnablColumn(1, false, "Trg");
                        if (vActive.TrgHotelId > 0) EnablColumn(2, false, "Trg");
                        if (vActive.TrgRegionId > 0) EnablColumn(3, false, "Trg");
                    }
                }
            }
            else // Yeni Kayıt satırı ise
            {
                // The new-item row has no data object, so both sides are simply reset through
                // index 0.
                EnablColumn(0, true, "Trg");
                EnablColumn(0, true, "Src");

            }
        }

        private void repositoryItemCheckEdit1_CheckStateChanged(object sender, EventArgs e)
        {
            // Closing the editor commits the checkbox value to the row as soon as it is toggled,
            // instead of when focus leaves the cell.
            gridView4.CloseEditor();
        }

        private void gridView4_CustomUnboundColumnData(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDataEventArgs e)
        {
            if (e.Column == bndOrder)
            {
                // The number comes from the row's position in the data source, plus one, so the
                // first list item shows 1. It does not follow the grid's sort order.
                e.Value = e.ListSourceRowIndex + 1;

            }
        }

        #endregion

        #region Rezervasyon Print Rapor
        private void barButtonItem4_ItemClick(object sender, ItemClickEventArgs e)
        {


            ReservationDetail oReservationDetail = (ReservationDetail)gridView6.GetFocusedRow();
            if (oReservationDetail != null)
            {

                _016_RoomOrderFilter frm = new _016_RoomOrderFilter();
                frm.Owner = this;
                frm.ReservationId = oReservationDetail.ReservationId.Value;
                frm.DetailId = oReservationDetail.RecId;
                frm.HotelId = oReservationDetail.HotelId.Value;
                // A hotel missing from hotelList, or a null Fax or Emal, is passed on as an empty string.
                frm.Fax = BelteTixMain.hotelList.Where(p => p.RecId == oReservationDetail.HotelId).FirstOrDefault()?.Fax ?? "";
                frm.email = BelteTixMain.hotelList.Where(p => p.RecId == oReservationDetail.HotelId).FirstOrDefault()?.Emal ?? "";


                frm.ShowDialog();
            }
        }
        #endregion

        #region gridView1_CustomUnboundColumnData
        /// <summary>
        /// Fills the two extra-total columns of gridView6, matching them by their Name string.
        /// Renaming either column in the designer silently stops its totals.
        /// </summary>
        private void gridView6_CustomUnboundColumnData(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDataEventArgs e)
        {

            var view = sender as BandedGridView;

            if (e.Column.Name == "ExtraUnboundBuyCol1") // Bu kolun dizaynda ismini aynı tutmayı unutma Name= ******
            {
                ReservationDetail row = (ReservationDetail)e.Row;
                if (row.ResDailyDetails != null)
                {
                    // Buy side: adds Amount over daily rows with BuySale 0 and Extra 1. A total of
                    // exactly zero leaves e.Value unset, so the cell shows blank instead of 0.
                    double sum = row.ResDailyDetails.Where(r => r.BuySale == 0 && r.Extra == 1).Sum(r => (double)r.Amount.Value);
                    if (!(sum == 0))
                    {
                        e.Value = sum;

                    }
                }
            }

            if (e.Column.Name == "ExtraUnboundSaleCol1") // Bu kolun dizaynda ismini aynı tutmayı unutma Name= ******
            {
                ReservationDetail row = (ReservationDetail)e.Row;
                if (row.ResDailyDetails != null)
                {
                    // Sale side: the same sum with BuySale 1. Example: extras of 40 and 60 show
                    // 100, and no matching rows show blank.
                    double sum = row.ResDailyDetails.Where(r => r.BuySale == 1 && r.Extra == 1).Sum(r => (double)r.Amount.Value);
                    if (!(sum == 0))
                    {
                        e.Value = sum;

                    }
                }
            }
        }
        #endregion

        #region Log
        /// <summary>
        /// With an empty grid, recId and authority stay 0 and tableName stays empty. A non-empty
        /// SecControl result is treated as a refusal message and shown instead of opening the log
        /// list.
        /// </summary>
        private void barButtonItem9_ItemClick(object sender, ItemClickEventArgs e)
        {
            int recId = 0;
            int authority = 0;
            string tableName = string.Empty;
            if (gridView6.RowCount > 0)
            {
                ReservationDetail row = (ReservationDetail)gridView6.GetFocusedRow();
                recId = row.RecId;
                authority = row.Authority.Value;
                tableName = "ReservationDetail";
            }

            string result = BelteTixMain.SecControl(formName, authority, islemTipi.Log).ToString().Trim();
            if (result.Length > 0)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, result, false), BelteTixMain.kelimeKontrol(this.Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else
            {
                LogList frm = new LogList();
                frm.TableName = tableName;
                frm.RecId = recId;
                frm.ShowDialog();
            }
        }
        #endregion

        #region Refresh
        /// <summary>
        /// Does nothing in islemTipi.Izleme mode. Otherwise the focused detail is copied through
        /// DataContractSerialization, so the editor works on a copy rather than the grid's row. It
        /// opens in Yeni mode with the reservation's non-deleted customers.
        /// </summary>
        private void barButtonItem10_ItemClick(object sender, ItemClickEventArgs e)
        {
            var oResDetay = (ReservationDetail)gridView6.GetFocusedRow();
            if (oResDetay != null && islem != islemTipi.Izleme)
            {
                ReservationDetailEdit frm = new ReservationDetailEdit();

                frm.oInfo = oInfo;
                frm.oService = oService;
                frm.AcanForm = this;
                ReservationDetail xm = new ReservationDetail();
                xm = BelteTixMain.DataContractSerialization(oResDetay); ;
                xm.Reservation = null;
                frm.Show(islemTipi.Yeni, xm, oReservation.ReservationCustomers.Where(r => r.State != State.Deleted).ToList(), oReservation);
                // Runs after Show returns. A copy that still has no RecId is marked State.New.
                if (!(xm.RecId > 0)) xm.State = State.New;
            }
        }
        /// <summary>
        /// Opens the proforma filter with Buysale 0, using the same 0/1 BuySale split as the
        /// extra-total columns, for the focused detail and its reservation.
        /// </summary>
        private void barButtonItem11_ItemClick(object sender, ItemClickEventArgs e)
        {
            ReservationDetail oResdetay = (ReservationDetail)gridView6.GetFocusedRow();
            if (oResdetay != null)
            {
                _018_ProformaFilter oListe = new _018_ProformaFilter();

                oListe.Owner = this;
                oListe.Buysale = 0;
                oListe.ResDetayId = oResdetay.RecId;
                oListe.ReservationId = oReservation.RecId;
                oListe.ShowDialog();
            }
        }

        /// <summary>
        /// Same as the Buysale 0 proforma button, but with Buysale 1.
        /// </summary>
        private void barButtonItem12_ItemClick(object sender, ItemClickEventArgs e)
        {
            ReservationDetail oResdetay = (ReservationDetail)gridView6.GetFocusedRow();
            if (oResdetay != null)
            {
                _018_ProformaFilter oListe = new _018_ProformaFilter();

                oListe.Owner = this;
                oListe.Buysale = 1;
                oListe.ResDetayId = oResdetay.RecId;
                oListe.ReservationId = oReservation.RecId;
                oListe.ShowDialog();
            }
        }
        /// <summary>
        /// Opens the hotel voucher filter for the focused detail. readOnlyYap is called before
        /// ShowDialog, so the dialog opens already in that state.
        /// </summary>
        private void barButtonItem13_ItemClick(object sender, ItemClickEventArgs e)
        {
            ReservationDetail oResdetay = (ReservationDetail)gridView6.GetFocusedRow();
            if (oResdetay == null) return;



            _017_HotelVoucherFilter oListe = new _017_HotelVoucherFilter();
            oListe.Owner = this;
            oListe.ResDetayId = oResdetay.RecId;
            oListe.HotelIs1 = oResdetay.HotelId.Value;
            oListe.ResId = oResdetay.ReservationId.Value;
            oListe.readOnlyYap();
            oListe.ShowDialog();
        }
        private void dockPanel2_Click(object sender, EventArgs e)
        {

        } 
        #endregion
        /// <summary>
        /// Sets the back colour of each gridView6 row. The checks run in order and a later match
        /// overwrites an earlier one. A product row with no positive DailyPlanId therefore shows
        /// BlueViolet even when ReservationType is 2 or 3.
        /// </summary>
        private void gridView6_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {


            ReservationDetail oResDetay = (ReservationDetail)gridView6.GetRow(e.RowHandle);
            if (oResDetay != null)
            {

                if (oResDetay.ReservationType == 3) // iade 
                {
                    e.Appearance.BackColor = System.Drawing.Color.OrangeRed;
                }
                if (oResDetay.ReservationType == 2) // Dönüş 
                {

                    e.Appearance.BackColor = System.Drawing.Color.YellowGreen;
                }

                if (oResDetay.ProductId > 0 && oResDetay.DailyPlanId.GetValueOrDefault() <= 0)
                {

                    e.Appearance.BackColor = System.Drawing.Color.BlueViolet;
                }



            }
            // Codes 1 to 5 get a display label. Any other value keeps the grid's default text, and
            // so does a null cell.
            if (e.Column == colOpConfirme)
            {


                if (e.CellValue != null)
                {
                    if (e.CellValue.ToString() == "4")
                        e.DisplayText = "Gönderildi";

                    if (e.CellValue.ToString() == "1")
                        e.DisplayText = "Evet";

                    if (e.CellValue.ToString() == "2")
                        e.DisplayText = "Hayır";

                    if (e.CellValue.ToString() == "3")
                        e.DisplayText = "Beklemede";

                    if (e.CellValue.ToString() == "5")
                        e.DisplayText = "Gönderilmedi";



                }

            }
            // Uses the same code-to-label mapping as colOpConfirme, applied to colHtConfirme.
            if (e.Column == colHtConfirme)
            {


                if (e.CellValue != null)
                {
                    if (e.CellValue.ToString() == "4")
                        e.DisplayText = "Gönderildi";

                    if (e.CellValue.ToString() == "1")
                        e.DisplayText = "Evet";

                    if (e.CellValue.ToString() == "2")
                        e.DisplayText = "Hayır";

                    if (e.CellValue.ToString() == "3")
                        e.DisplayText = "Beklemede";

                    if (e.CellValue.ToString() == "5")
                        e.DisplayText = "Gönderilmedi";



                }
            }



        }

        #region İzleme

        /// <summary>
        /// Each status button replaces the whole oReservationStatus list before calling
        /// DetailRefresh. This one keeps only status 3.
        /// </summary>
        private void barButtonItem14_ItemClick(object sender, ItemClickEventArgs e)
        {
            oReservationStatus.Clear();
            oReservationStatus.Add(3);
            DetailRefresh();
        }

        private void barButtonItem16_ItemClick(object sender, ItemClickEventArgs e)
        {
            oReservationStatus.Clear();
            oReservationStatus.Add(2);
            DetailRefresh();

        }

        private void barButtonItem15_ItemClick(object sender, ItemClickEventArgs e)
        {
            oReservationStatus.Clear();
            oReservationStatus.Add(1);
            DetailRefresh();
        }

        /// <summary>
        /// Keeps statuses 1 and 2 together, the union of the two single-status buttons.
        /// </summary>
        private void barButtonItem17_ItemClick(object sender, ItemClickEventArgs e)
        {
            oReservationStatus.Clear();
            oReservationStatus.Add(1);
            oReservationStatus.Add(2);
            DetailRefresh();
        }
        #endregion

        #region KeyDown

        /// <summary>
        /// Ctrl+Enter fills the focused cell, if its column is editable, with the value from the
        /// same column of another row. A new row is added first when nothing is focused. Row handle
        /// 0 is skipped.
        /// </summary>
        private void gridView4_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.Return)
            {
                if (gridView4.FocusedColumn.OptionsColumn.AllowEdit)
                {
                    if (gridView4.FocusedRowHandle != 0)
                    {
                        if (gridView4.GetFocusedRow() == null)
                            gridView4.AddNewRow();

                        GridViewInfo v = (GridViewInfo)gridView4.GetViewInfo();
                        int lastVisibleRow = v.RowsInfo.GetLastVisibleRowIndex();

                        // The source row handle is one less than the index of the last visible row
                        // in the view info. Example: with the last visible row at index 5, the
                        // value comes from handle 4.
                        gridView4.SetRowCellValue(gridView4.FocusedRowHandle, gridView4.FocusedColumn,
                           gridView4.GetRowCellValue(lastVisibleRow - 1, gridView4.FocusedColumn));
                    }
                }
            }
        }
        #endregion

    }


}
