/*
 * Event handlers for two grids on the reservation form: gridView4 holds the reservation's
 * customers, and gridView6 holds its service details. Customer cells are blanked, highlighted or
 * given region codes as they draw, using the focused detail in gridView6, the flight list oInfo
 * and BelteTixMain.flightRegions. Moving focus to a customer works out its transfer dates, passes
 * them to FlightSourceRefresh and calls EnablColumn for the Src and Trg column groups. A new
 * flight created from a lookup is added to oInfo and set on the focused customer. The detail grid
 * computes unbound service-type, description and extra buy/sale total columns, and two toolbar
 * buttons open windows for the focused detail.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraNavBar;
using DevExpress.XtraGrid.Views.BandedGrid;
using BelteTix.Data;
using BelteTix.Framework;
using DataRow = System.Data.DataRow;
using DevExpress.XtraBars;

namespace BelteTix
{
    public partial class ReservationOperatorEdit : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Runs for every gridView4 cell as it draws. It reads two things: the focused
        /// ReservationDetail in gridView6 and the ReservationCustomer behind the row being drawn.
        /// </summary>
        private void gridView4_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            var oReservationDetail = (ReservationDetail)((DevExpress.XtraGrid.Views.Grid.GridView)gridView6).GetFocusedRow();
            var oCust = (ReservationCustomer)
                      ((DevExpress.XtraGrid.Views.Base.BaseView)gridView4).GetRow(e.RowHandle);
            if (e.Column == colCustomer3)
            {

                // The birth-date column is left blank for the unset DateTime value, which is also
                // what Convert.ToDateTime gives for a null cell, and for any customer whose
                // CalcAge is 1.
                if (Convert.ToDateTime(e.CellValue) == new DateTime(1, 1, 1) || oCust?.Customer?.CalcAge == 1)
                {
                    e.DisplayText = "";
                }
            }
            if (oReservationDetail != null && oCust != null)
            {
                // A customer row turns orange when the detail focused in gridView6 lists the same
                // CustomerId in ReservationDetailCustomers with a State other than Deleted. The
                // colour therefore depends on which detail has focus, not only on the customer.
                if (oReservationDetail.ReservationDetailCustomers.Where(r => r.CustomerId == oCust.CustomerId &&
                    r.State != State.Deleted).Any())
                {
                    e.Appearance.BackColor = Color.Orange;
                }
            }
            // The four route columns show region codes, not ids. Src columns read from the
            // customer's SrcFlightId and Trg columns from TrgFlightId. Each looks the flight up in
            // oInfo and then its FromId or ToId in BelteTixMain.flightRegions. If any lookup fails,
            // the grid's own display text is left unchanged.
            if (e.Column.FieldName == "colSrcFrom")
            {

                if (oCust != null)
                {
                    if (oCust.SrcFlightId > 0)
                    {
                        // FirstOrDefault on the projected ints gives 0 both when no flight in
                        // oInfo has this RecId and when FromId is null. So the single iFrom > 0
                        // test covers both misses.
                        var iFrom = oInfo.Where(r => r.RecId == oCust.SrcFlightId).Select(r => r.FromId.GetValueOrDefault()).FirstOrDefault();
                        if (iFrom > 0)
                        {
                            var oReg = BelteTixMain.flightRegions.FirstOrDefault(r => r.RecId == iFrom);
                            if (oReg != null) e.DisplayText = oReg.RegionCode;
                        }
                    }
                }

            }

            if (e.Column.FieldName == "colSrcTo")
            {

                if (oCust != null)
                {
                    if (oCust.SrcFlightId > 0)
                    {
                        var iFrom = oInfo.Where(r => r.RecId == oCust.SrcFlightId).Select(r => r.ToId.GetValueOrDefault()).FirstOrDefault();
                        if (iFrom > 0)
                        {
                            var oReg = BelteTixMain.flightRegions.Where(r => r.RecId == iFrom).FirstOrDefault();
                            if (oReg != null) e.DisplayText = oReg.RegionCode;
                        }
                    }
                }

            }
            if (e.Column.FieldName == "colTrgFrom")
            {

                if (oCust != null)
                {
                    if (oCust.TrgFlightId > 0)
                    {
                        var iFrom = oInfo.Where(r => r.RecId == oCust.TrgFlightId).Select(r => r.FromId.GetValueOrDefault()).FirstOrDefault();
                        if (iFrom > 0)
                        {
                            var oReg = BelteTixMain.flightRegions.Where(r => r.RecId == iFrom).FirstOrDefault();
                            if (oReg != null) e.DisplayText = oReg.RegionCode;
                        }
                    }
                }

            }
            if (e.Column.FieldName == "colTrgTo")
            {

                if (oCust != null)
                {
                    if (oCust.TrgFlightId > 0)
                    {
                        var iFrom = oInfo.Where(r => r.RecId == oCust.TrgFlightId).Select(r => r.ToId.GetValueOrDefault()).FirstOrDefault();
                        if (iFrom > 0)
                        {
                            var oReg = BelteTixMain.flightRegions.Where(r => r.RecId == iFrom).FirstOrDefault();
                            if (oReg != null) e.DisplayText = oReg.RegionCode;
                        }
                    }
                }

            }

        }




        /// <summary>
        /// Re-reading gridView4 makes its cells draw again, so the colours and region codes from
        /// gridView4_CustomDrawCell are worked out afresh.
        /// </summary>
        private void layoutView1_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            ((DevExpress.XtraGrid.Views.Grid.GridView)gridView4).RefreshData();

        }

        private void repositoryItemButtonEdit1_ButtonClick(object sender, ButtonPressedEventArgs e)
        {



        }
        
        private void repositoryItemLookUpEdit8_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // Only the button of kind Close reacts. It opens FlightList as a modeless window owned
            // by this form, and the lookup's value is not changed here.
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Close)
            {
                FlightList frm = new FlightList();
                frm.Show(this);
            }
        }


        private void repositoryItemLookUpEdit8_Leave(object sender, EventArgs e)
        {


        }

        private void yetkiKoduLookUpEdit_Leave(object sender, EventArgs e)
        {

        }

        private void repositoryItemLookUpEdit8_EditValueChanged(object sender, EventArgs e)
        {
            var editText = ((DevExpress.XtraEditors.LookUpEdit)sender).Text;
        }




        /// <summary>
        /// Creates a flight from this lookup's add-new action and makes it the focused customer's
        /// Trg flight. The Trg region comes from the new flight's ToId.
        /// </summary>
        private void repositoryItemSearchLookUpEdit1_AddNewValue(object sender, DevExpress.XtraEditors.Controls.AddNewValueEventArgs e)
        {
            var oReservationCustomer = (ReservationCustomer)((DevExpress.XtraGrid.Views.Grid.GridView)gridView4).GetFocusedRow();

            FlightEdit flightEdit = new FlightEdit();
            flightEdit.Show(islemTipi.Yeni, 0, this);
            // The new flight is acted on only when flightEdit.oFlight.RecId is above 0 after Show
            // returns. Otherwise oInfo and the customer stay unchanged.
            if (flightEdit.oFlight.RecId > 0)
            {
                // The flight is added to oInfo before FlightSourceRefresh runs, so the refresh
                // already has the new flight. The customer's ids are set only after that.
                oInfo.Add(BelteTixMain.rClient.GetFlight(flightEdit.oFlight.RecId));
                // Flights are refreshed only for a focused customer. An empty SrcTransferDate or
                // TrgTransferDate falls back to the reservation's BeginDate, or to today.
                if (oReservationCustomer != null)
                {
                    FlightSourceRefresh(oReservationCustomer.SrcTransferDate ?? oReservation.BeginDate ?? DateTime.Today,
                        oReservationCustomer.TrgTransferDate ?? oReservation.BeginDate ?? DateTime.Today);
                    oReservationCustomer.TrgFlightId = flightEdit.oFlight.RecId;
                    oReservationCustomer.TrgRegionId = flightEdit.oFlight.ToId;
                    ((DevExpress.XtraGrid.Views.Grid.GridView)gridView4).FocusedColumn = colCustomer;
                    ((DevExpress.XtraGrid.Views.Grid.GridView)gridView4).FocusedColumn = colTrg1ID;
                }
            }


        }

        /// <summary>
        /// Mirrors repositoryItemSearchLookUpEdit1_AddNewValue for the Src side. It sets
        /// SrcFlightId and takes SrcRegionId from the new flight's FromId rather than its ToId.
        /// </summary>
        private void repositoryItemSearchLookUpEdit2_AddNewValue(object sender, DevExpress.XtraEditors.Controls.AddNewValueEventArgs e)
        {

            var oReservationCustomer = (ReservationCustomer)((DevExpress.XtraGrid.Views.Grid.GridView)gridView4).GetFocusedRow();

            FlightEdit flightEdit = new FlightEdit();
            flightEdit.Show(islemTipi.Yeni, 0, this);
            if (flightEdit.oFlight.RecId > 0)
            {
                oInfo.Add(BelteTixMain.rClient.GetFlight(flightEdit.oFlight.RecId));
                if (oReservationCustomer != null)
                {
                    FlightSourceRefresh(oReservationCustomer.SrcTransferDate ?? oReservation.BeginDate ?? DateTime.Today,
                        oReservationCustomer.TrgTransferDate ?? oReservation.BeginDate ?? DateTime.Today);
                    oReservationCustomer.SrcFlightId = flightEdit.oFlight.RecId;
                    oReservationCustomer.SrcRegionId = flightEdit.oFlight.FromId;
                    ((DevExpress.XtraGrid.Views.Grid.GridView)gridView4).FocusedColumn = colCustomer;
                    ((DevExpress.XtraGrid.Views.Grid.GridView)gridView4).FocusedColumn = colTrg1ID;
                }
            }

        }

        /// <summary>
        /// Opens ResDailyDetailList for the focused detail and passes only the daily details not
        /// marked Deleted. OperatorId and HotelId must have values, because .Value throws on a
        /// null.
        /// </summary>
        private void barButtonItem3_ItemClick(object sender, ItemClickEventArgs e)
        {
            var oReservationDetail = (ReservationDetail)((DevExpress.XtraGrid.Views.Grid.GridView)gridView6).GetFocusedRow();
            if (oReservationDetail != null)
            {
                ResDailyDetailList frm = new ResDailyDetailList();

                // InvoiceCalcControls is copied into a new list only when it is present. Otherwise
                // frm.oInvoice keeps whatever ResDailyDetailList starts with.
                if (oReservationDetail.InvoiceCalcControls != null)
                {
                    frm.oInvoice =
                      oReservationDetail.InvoiceCalcControls.ToList();
                }
                frm.Voucher = oReservation.Voucher;
                frm.Show(oReservationDetail.ResDailyDetails.Where(r => r.State != State.Deleted).ToList(),
                oReservation.OperatorId.Value, oReservationDetail.HotelId.Value, 0);

            }

        }

        private void operatorSearchLookUpEdit_EditValueChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The new-item row has no customer yet, so it only calls EnablColumn(0, true, ...) for
        /// both Trg and Src. A real row recalculates the two flight dates and then calls
        /// EnablColumn for each side.
        /// </summary>
        private void gridView4_FocusedRowChanged_1(object sender, FocusedRowChangedEventArgs e)
        {
            if (!((DevExpress.XtraGrid.Views.Base.ColumnView)gridView4).IsNewItemRow(e.FocusedRowHandle))
            {

                var oReservationCustomer = (ReservationCustomer)((DevExpress.XtraGrid.Views.Grid.GridView)gridView4).GetFocusedRow();
                if (oReservationCustomer != null)
                {


                    DateTime xDate = DateTime.Today;
                    DateTime xDate2 = DateTime.Today;

                    // A null SrcTransferDate compares false against the 1900-01-01 floor, as does
                    // that date itself or any earlier one. Both fall through to BeginDate, and
                    // then to today if BeginDate is also null or not after 1900-01-01.
                    if (oReservationCustomer.SrcTransferDate > new DateTime(1900, 1, 1))
                    {
                        xDate = oReservationCustomer.SrcTransferDate.Value;
                    }
                    else
                    {
                        xDate =
                          oReservation.BeginDate > new DateTime(1900, 1, 1) ?
                          oReservation.BeginDate.Value : DateTime.Today;

                    }

                    // The Trg date follows the same chain independently. For example, a null
                    // TrgTransferDate with a valid BeginDate gives xDate2 = BeginDate, even when
                    // the Src date came from SrcTransferDate.
                    if (oReservationCustomer.TrgTransferDate > new DateTime(1900, 1, 1))
                    {
                        xDate2 = oReservationCustomer.TrgTransferDate.Value;
                    }
                    else
                    {
                        xDate2 =
                          oReservation.BeginDate > new DateTime(1900, 1, 1) ?
                          oReservation.BeginDate.Value : DateTime.Today;

                    }

                    // FlightSourceRefresh always gets two concrete dates from the chains above,
                    // never a null.
                    FlightSourceRefresh(xDate, xDate2);


                    // When SrcTransfer is 0, EnablColumn(0, true, "Src") is skipped. Only the
                    // calls with false for indexes 1 to 3 run, one for each of SrcFlightId,
                    // SrcHotelId and SrcRegionId that is above 0.
                    if (oReservationCustomer.SrcTransfer == 0)
                    {
                        if (oReservationCustomer.SrcFlightId > 0) EnablColumn(1, false, "Src");
                        if (oReservationCustomer.SrcHotelId > 0) EnablColumn(2, false, "Src");
                        if (oReservationCustomer.SrcRegionId > 0) EnablColumn(3, false, "Src");
                    }
                    else
                    {
                        // For a nonzero SrcTransfer, index 0 is called with true first. The calls
                        // with false for set ids follow, so they come after it.
                        EnablColumn(0, true, "Src");
                        if (oReservationCustomer.SrcFlightId > 0) EnablColumn(1, false, "Src");
                        if (oReservationCustomer.SrcHotelId > 0) EnablColumn(2, false, "Src");
                        if (oReservationCustomer.SrcRegionId > 0) EnablColumn(3, false, "Src");

                    }

                    // The Trg side applies the same rules to TrgTransfer, TrgFlightId, TrgHotelId
                    // and TrgRegionId, separately from the Src side.
                    if (oReservationCustomer.TrgTransfer == 0)
                    {
                        if (oReservationCustomer.TrgFlightId > 0) EnablColumn(1, false, "Trg");
                        if (oReservationCustomer.TrgHotelId > 0) EnablColumn(2, false, "Trg");
                        if (oReservationCustomer.TrgRegionId > 0) EnablColumn(3, false, "Trg");

                    }
                    else
                    {
                        EnablColumn(0, true, "Trg");
                        if (oReservationCustomer.TrgFlightId > 0) EnablColumn(1, false, "Trg");
                        if (oReservationCustomer.TrgHotelId > 0) EnablColumn(2, false, "Trg");
                        if (oReservationCustomer.TrgRegionId > 0) EnablColumn(3, false, "Trg");
                    }

                }

            }
            else
            {
                EnablColumn(0, true, "Trg");
                EnablColumn(0, true, "Src");
            }

        }

        /// <summary>
        /// Closing the editor as soon as the check state changes writes the new value to the row
        /// right away, rather than when the cell loses focus.
        /// </summary>
        private void repositoryItemCheckEdit1_CheckStateChanged(object sender, EventArgs e)
        {
            ((DevExpress.XtraGrid.Views.Grid.GridView)gridView4).CloseEditor();
          
        }

        private void gridView4_CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
        {
            if (e.Column == bndOrder)
            {
                // ListSourceRowIndex counts from 0 in the data source, so the first customer shows
                // 1. The number follows the position in the source list, not the sorted or
                // filtered position on screen.
                e.Value = e.ListSourceRowIndex + 1;
            }
        }


        /// <summary>
        /// Opens the room-order report filter as a modal dialog owned by this form, for the focused
        /// detail. ReservationId and HotelId must have values because .Value is read.
        /// </summary>
        private void barButtonItem4_ItemClick(object sender, ItemClickEventArgs e)
        {
            var oReservationDetail = (ReservationDetail)((DevExpress.XtraGrid.Views.Grid.GridView)gridView6).GetFocusedRow();
        if (oReservationDetail !=null)
            {
                Reports._016_RoomOrderFilter frm = new Reports._016_RoomOrderFilter();
                frm.Owner = this;
                frm.ReservationId = oReservationDetail.ReservationId.Value;
                frm.DetailId = oReservationDetail.RecId;
                frm.HotelId = oReservationDetail.HotelId.Value;
                // The hotel is looked up once. A HotelId missing from BelteTixMain.hotelList, or a
                // null Fax or Emal, is passed on as an empty string.
                var oHotel = BelteTixMain.hotelList.FirstOrDefault(p => p.RecId == oReservationDetail.HotelId);
                frm.Fax = oHotel?.Fax ?? "";
                frm.email = oHotel?.Emal ?? "";
                frm.ShowDialog();
                

            }

        }

        /// <summary>
        /// Supplies all unbound columns of the detail grid. These are the extra buy and sale totals
        /// and the text columns for service type and service description.
        /// </summary>
        private void gridView6_CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
        {
            BandedGridView view = sender as BandedGridView;

            if (e.Column.Name == "ExtraUnboundBuyCol1")
            {
                var oReservationDetail = (ReservationDetail)e.Row;

                if (oReservationDetail.ResDailyDetails != null)
                {
                    // Adds up Amount over the daily details not marked Deleted that have BuySale 0
                    // and Extra 1. Every matching Amount must have a value, because .Value is
                    // read.
                    double col =
                      oReservationDetail.ResDailyDetails.Where(r => r.State != State.Deleted && r.BuySale == 0 &&
                      r.Extra == 1).Sum(r => (double)r.Amount.Value);
                    // A total of 0 leaves e.Value unset, so the cell is blank. For example, extras
                    // of 50 and -50 add up to 0 and show nothing.
                    if (col != 0)
                    {

                        e.Value = col;
                    }
                }
            }

            if (e.Row != null)
            {
                if (e.Column.Name == nameof(colServiceType))
                {
                    var oType = (ReservationDetail)e.Row;

                    // GetValueOrDefault turns a null ServiceType into 0, so null, 0 and 1 all read
                    // as Hotel. Values above 4 match no branch and leave e.Value unset.
                    if (oType.ServiceType.GetValueOrDefault() <= 1)
                    {
                        e.Value = $"Hotel";
                    }

                    if (oType.ServiceType.GetValueOrDefault() == 2)
                    {
                        e.Value = $"Flight";

                    }
                    if (oType.ServiceType.GetValueOrDefault() == 3)
                    {
                        e.Value = $"Insurance";

                    }
                    if (oType.ServiceType.GetValueOrDefault() == 4)
                    {
                        e.Value = $"Transfer";

                    }
                }
                if (e.Column.Name == nameof(colService))
                {
                    var oType = (ReservationDetail)e.Row;

                    // sInfo starts empty. When the hotel, flight or insurance lookup misses, the
                    // description cell shows an empty string.
                    string sInfo = String.Empty;
                    if (oType.ServiceType.GetValueOrDefault() <= 1)
                    {
                        var oHotel = BelteTixMain.hotelList.FirstOrDefault(r => r.RecId == oType.HotelId);
                        if (oHotel != null)
                        {
                            // With the invariant culture the slashes stay literal, giving "name
                            // dd/MM/yy-dd/MM/yy" whatever the machine's culture. CheckinDate and
                            // CheckOutDate must both have values.
                            sInfo = $"{oHotel.HotelName} {oType.CheckinDate.Value.ToString("dd/MM/yy",CultureInfo.InvariantCulture)}-{oType.CheckOutDate.Value.ToString("dd/MM/yy", CultureInfo.InvariantCulture)}";
                        }
                    }

                    if (oType.ServiceType.GetValueOrDefault() == 2)
                    {
                        // Flights are matched by FlightId against the form's flights list, not
                        // oInfo. An unknown id leaves sInfo empty.
                        var oFlight = flights.FirstOrDefault(r => r.RecId == oType.FlightId);
                        if (oFlight != null)
                        {
                            var oArrival = BelteTixMain.regionList.FirstOrDefault(r => r.RecId == oType.ArrivalId);
                            var oDepart  = BelteTixMain.regionList.FirstOrDefault(r => r.RecId == oType.DepartureId);
                            string sRoute = String.Empty;
                            if (oArrival != null && oDepart != null)
                            {
                                // The service card's Nerden (from) editor fills ArrivalId and its Nereye
                                // (to) editor DepartureId, so the route prints the ArrivalId region first.
                                // If either region is unknown, the route stays empty and the
                                // flight shows as "CODE () date".
                                sRoute = $"{oArrival.RegionCode}->{oDepart.RegionCode}";
                            }
                
                            // With both regions found, the result looks like "CODE (AAA->BBB)
                            // dd/MM/yy" and needs FlightDate to have a value.
                            sInfo = $"{oFlight.FlightCode} ({sRoute}) {oType.FlightDate.Value.ToString("dd/MM/yy", CultureInfo.InvariantCulture)}";
                        }
                    }
                    if (oType.ServiceType.GetValueOrDefault() == 3)
                    {
                        // Insurance rows use the same date-range format as hotels, with the
                        // insurance Name in front.
                        var oInsurance =flightInsurances.FirstOrDefault(r => r.RecId == oType.InsuranceId);
                        if (oInsurance != null)
                        {
                            sInfo = $"{oInsurance.Name} {oType.CheckinDate.Value.ToString("dd/MM/yy", CultureInfo.InvariantCulture)}-{oType.CheckOutDate.Value.ToString("dd/MM/yy", CultureInfo.InvariantCulture)}";
                        }
                    }

                    // The transfer text is always set, even when a region is unknown. In that case
                    // the route is empty and the cell shows " (dd/MM/yy)" from CheckinDate alone.
                    if (oType.ServiceType.GetValueOrDefault() == 4)
                    {
                        var oArrival = BelteTixMain.regionList.FirstOrDefault(r => r.RecId == oType.ArrivalId);
                        var oDepart = BelteTixMain.regionList.FirstOrDefault(r => r.RecId == oType.DepartureId);
                        string sRoute = String.Empty;
                        if (oArrival != null && oDepart != null)
                        {
                            sRoute = $"{oArrival.RegionCode}->{oDepart.RegionCode}";
                        }

                        sInfo = $"{sRoute} ({oType.CheckinDate.Value.ToString("dd/MM/yy", CultureInfo.InvariantCulture)})";
                    }
                    e.Value = $"{sInfo}";
                }
            }


            // The sale total is read from the ReservationDetail behind the row in the same way as
            // the buy total.
            if (e.Column.Name == "ExtraUnboundSaleCol1")
            {
                var oReservationDetail = (ReservationDetail)e.Row;

                if (oReservationDetail.ResDailyDetails != null)
                {

                    // This is the sale counterpart of the buy total, with BuySale 1. Deleted daily
                    // details are left out of both sums.
                    double col =
                      oReservationDetail.ResDailyDetails.Where(r => r.State != State.Deleted && r.BuySale == 1 &&
                      r.Extra == 1).Sum(r => (double)r.Amount.Value);

                    // A zero sale total is left unset too, so an extra whose buy and sale both
                    // come to 0 shows two blank cells.
                    if (col != 0)
                    {
                        e.Value = col;
                    }
                }
            }
        }
    }
}
