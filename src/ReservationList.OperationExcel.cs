/*
 * Event handlers on the ReservationList form that act on the reservation rows of gridView4 and on
 * BelteTixMain.rClient. One handler opens a hotel search prefilled from the focused row, and
 * another writes every grid row into a new Excel sheet, one line per customer, before reporting
 * those bookings through UpdateExportState. Other handlers remove handling fees or renew option
 * dates for the selected rows, updating the row objects in place and refreshing the grid once at
 * the end. The rest pass a fixed flag to Updateb2bStatus or RenlatorExport. The long-running
 * handlers share the BelteTixMain.Splash wait form and check IsSplashFormVisible before showing or
 * closing it, so it is not opened twice.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using HtmlAgilityPack;
using BelteTix.Data;
using BelteTix.Framework;
using Renlator.Library.Extensions;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Excel = Microsoft.Office.Interop.Excel;
using Rectangle = System.Drawing.Rectangle;


namespace BelteTix
{
    public partial class ReservationList : XtraForm
    {
        /// <summary>
        /// Opens a Search form as a sibling MDI child, prefilled from the focused reservation.
        /// Nullable counts and ids fall back to 0 and missing dates to DateTime.MinValue, and the
        /// row's Amount is passed on as resPrice.
        /// </summary>
        private void barButtonItem55_ItemClick(object sender, ItemClickEventArgs e)
        {
            ReservationDetailInfo reDetail = (ReservationDetailInfo)gridView4.GetFocusedRow();
            // Does nothing when no row is focused or the focused row's RecId is not positive.
            if (reDetail != null && reDetail.RecId > 0)
            {
                List<int> child = new List<int>();
                // buySale is fixed at 1. pax and childs come from the row's Adult and Child
                // counts, not from the customer list read below, so childInfo can hold a different
                // number of ages than childs.
                var searchRequest = new SearchHotelsRequest()
                {
                    operatorId = reDetail.OperatorId ?? 0,
                    saleDate = reDetail.SaleDate.GetValueOrDefault(),
                    pax = (int)(reDetail.Adult ?? 0),
                    childs = (int)(reDetail.Child ?? 0),
                    regionId = reDetail.RegionId ?? 0,
                    beginDate = reDetail.CheckinDate.GetValueOrDefault(),
                    endDate = reDetail.CheckOutDate.GetValueOrDefault(),
                    buySale = 1,

                };

                List<CustomerInfo> customers = BelteTixMain.rClient.GetCustomerInfoDetail(reDetail.RecId);
                if (customers.Any())
                {
                    // Only customers whose Titler is exactly "Chd" count as children. The match is
                    // case-sensitive.
                    List<CustomerInfo> childs = customers.Where(r => r.Titler == "Chd").ToList();
                    foreach (var cht in childs)
                    {
                        // A stored Age wins. Otherwise the age is worked out from the birth date
                        // as of the check-in date. A child with no birth date, or one on or before
                        // 1900-01-01, adds no entry at all.
                        if (cht.Age.HasValue)
                        {
                            child.Add((int)cht.Age.Value);
                        }
                        else
                        {
                            if ((cht.BirthDate ?? DateTime.MinValue) > new DateTime(1900, 1, 1, 0, 0, 0))
                            {
                                short age = ((DateTime)reDetail.CheckinDate).AgeCalc((DateTime)cht.BirthDate);
                                child.Add(age);
                            }
                        }
                    }
                }

                // Assigned after the loop, so the request carries an empty list when the booking
                // has no children.
                searchRequest.childInfo = child;

                Search form = new Search();
                form.MdiParent = this.MdiParent;
                form.resPrice = reDetail.Amount ?? 0;
                form.Show(searchRequest);

            }
        }

        /// <summary>
        /// This handler and the next differ only in the flag they pass to Updateb2bStatus: false
        /// here, true below.
        /// </summary>
        private void barButtonItem57_ItemClick(object sender, ItemClickEventArgs e)
        {
            Updateb2bStatus(false);
        }

        private void barButtonItem58_ItemClick(object sender, ItemClickEventArgs e)
        {
            Updateb2bStatus(true);
        }

        /// <summary>
        /// Writes a 72-column sheet with the headers in row 1 and one line for each customer of
        /// each grid row below them. Every grid row is then reported through UpdateExportState, and
        /// the Excel window is shown unsaved for the user to keep.
        /// </summary>
        private void btnExcelOperasyon_ItemClick(object sender, ItemClickEventArgs e)
        {
            // An empty grid returns before Excel is started, so no process is left behind.
            if (gridView4.RowCount == 0) { return; }
            if (!ExportExcelTool.IsExcelInstall())
            {
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Bilgisayarınız da Excel Yüklü Değil"), BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            // From here on, every early return must close the splash, reset the cursor and quit
            // the hidden Excel itself, as the missing-flight branch below does.
            Cursor = System.Windows.Forms.Cursors.WaitCursor;

            BelteTixMain.Splash.ShowWaitForm();
            Excel.Application xlexcel;
            Excel.Workbook xlWorkBook;

            // The Excel instance stays hidden while cells are filled and is shown only at the end,
            // so the user never sees a half-written sheet.
            xlexcel = new Excel.Application();

            xlWorkBook = xlexcel.Workbooks.Add(true);
            Excel.Worksheet sheet = (Excel.Worksheet)xlexcel.ActiveSheet;
            // Header k goes to column k. Columns 13, 14, 26, 27, 29, 31, 32, 36 to 39, 41, 42, 58
            // to 61 and 64 to 71 get a header but no data below it.
            string[] baslik = new string[] {
                                        "Operatör", "Voucher", "Rez.#", "Müş.Sira", "Ünvan", "Adı", "Yaşı", "D.Tarihi", "Geliş Tipi", "Geliş Yeri",
                                        "Dönüş Tipi", "Dön Yeri", "Milliyet","Subvoucher", "Rez.Tipi", "Statüsü", "Satış Tarihi", "Otel", "Giriş Tarihi", "Çıkış Tarihi",
                                        "Gün", "Oda", "OdaTipi", "Pansiyon", "Oda Sayısı", "Geliş Trf.Türü", "Dönüş Trf.Türü", "Rez.Notu", "Trf.Notu", "LocSer",
                                        "GelSaat", "DonSaat", "GelTarih", "DonTarih", "FirstDate", "OzelKod1", "Ozelkod2", "OzelKod3", "OzelKod4", "Aciklama",
                                        "DipNot", "TvComment", "GelisFrom", "GelisTo", "GelisAp", "DonusFrom", "DonusTo", "DonusAp", "Pasif", "Gtrf",
                                        "Dtrf", "AlisComp", "SatisComp", "BaslikentID", "MusteriEntID", "RezOtelentID", "OdaTipiAdı", "RGelisYeri", "RVarisYeri", "Rgt",
                                        "RDt", "SupID", "Sended", "TrenDepBolge", "TrenArrBolge", "VoucherNotu", "Grup1", "Grup2", "Grup3", "Grup4",
                                        "Grup5", "OtelAdi"
                   };

            for (int i = 0; i < baslik.Length; i++)
            {
                sheet.Cells[1, i + 1] = baslik[i];
            }
            List<CustomerInfo> custList = new List<CustomerInfo>();
            // The cached lookup lists are read once here and reused for every customer row.
            var flights = BelteTixMain.FlightList;
            var roomTypes = BelteTixMain.RoomTypeList;
            var regions = BelteTixMain.flightRegions;

            List<int> exportReservations = new List<int>();

            // The sheet row advances once per customer, not once per booking. A booking with no
            // customers writes no line, but its RecId is still added to exportReservations.
            int row = 2;
            for (int i = 0; i < gridView4.RowCount; i++)
            {
                custList = BelteTixMain.rClient.GetCustomerInfoDetail(Convert.ToInt32(gridView4.GetRowCellValue(i, colRecId3)));
                
                // The print state is set to 1 in the grid before this booking's customers are
                // checked. If the export is abandoned for a missing flight, this row and the rows
                // before it keep that value.
                gridView4.SetRowCellValue(i, colPrintState, 1);
                exportReservations.Add(Convert.ToInt32(gridView4.GetRowCellValue(i, colRecId3)));
                var reDeailInfo = BelteTixMain.rClient.GetReservationDetail(Convert.ToInt32(gridView4.GetRowCellValue(i, colRecId3)));
                // Sequence number within the booking: three customers are numbered 1, 2 and 3 in
                // column 4, and the next booking starts again at 1.
                var detailCus = 1;

                foreach (var cust in custList)
                {
                    sheet.Cells[row, 1] = gridView4.GetRowCellDisplayText(i, colReservation2);
                    sheet.Cells[row, 2] = gridView4.GetRowCellDisplayText(i, colReservation);
                    sheet.Cells[row, 3] = gridView4.GetRowCellDisplayText(i, colOrderNumber);
                    sheet.Cells[row, 4] = detailCus;
                    sheet.Cells[row, 5] = cust.Titler;
                    // Written as "LastName,FirstName" with a comma and no space.
                    sheet.Cells[row, 6] = cust.LastName + "," + cust.FirstName;
                    // Age in whole years today. A missing birth date gives years since 1900.
                    sheet.Cells[row, 7] = BelteTixMain.AgeCalc(DateTime.Today, cust.BirthDate ?? new DateTime(1900, 1, 1));
                    // A missing birth date is written as 01.01.1900, matching the age fallback
                    // above.
                    sheet.Cells[row, 8] = (cust.BirthDate ?? new DateTime(1900, 1, 1)).ToString("dd.MM.yyyy");
                    sheet.Cells[row, 9] = "U";
                    sheet.Cells[row, 10] = cust.ArrivalFlight;
                    sheet.Cells[row, 11] = "U";
                    sheet.Cells[row, 12] = cust.DepartureFlight;

                    // Column 15 maps the reservation type. Type 2 gives "D", type 3 gives "I", and
                    // any other value, such as 1, keeps the default "Y".
                    sheet.Cells[row, 15] = "Y";
                    if (Convert.ToInt32(gridView4.GetRowCellValue(i, colReservationType)) == 2)
                    {
                        sheet.Cells[row, 15] = "D";
                    }
                    if (Convert.ToInt32(gridView4.GetRowCellValue(i, colReservationType)) == 3)
                    {
                        sheet.Cells[row, 15] = "I";
                    }
                    sheet.Cells[row, 16] = "*";
                    sheet.Cells[row, 17] = gridView4.GetRowCellDisplayText(i, colSaleDate);
                    // Hotel code looked up by the row's hotel id. If no hotel matches,
                    // FirstOrDefault gives null and the cell stays empty.
                    sheet.Cells[row, 18] = BelteTixMain.hotelList.Where(p => p.RecId == Convert.ToInt32(gridView4.GetRowCellValue(i, colHotelId))).Select(s => s.HotelCode).FirstOrDefault();
                    sheet.Cells[row, 19] = gridView4.GetRowCellDisplayText(i, colCheckinDate);
                    sheet.Cells[row, 20] = gridView4.GetRowCellDisplayText(i, colCheckOutDate);
                    sheet.Cells[row, 21] = gridView4.GetRowCellDisplayText(i, bandedGridColumn1);
                    sheet.Cells[row, 22] = gridView4.GetRowCellDisplayText(i, colAccommodationType);
                    sheet.Cells[row, 23] = gridView4.GetRowCellDisplayText(i, colRoomTypeId);
                    sheet.Cells[row, 24] = gridView4.GetRowCellDisplayText(i, colBoardId);
                    sheet.Cells[row, 25] = gridView4.GetRowCellDisplayText(i, colRoomNumber);
                    sheet.Cells[row, 28] = gridView4.GetRowCellDisplayText(i, colRemark);
                    sheet.Cells[row, 30] = "N";
                    // Missing transfer dates are written as 01.01.1900, like the birth date.
                    sheet.Cells[row, 33] = (cust.ArrivalTransferDate ?? new DateTime(1900, 1, 1)).ToString("dd.MM.yyyy");
                    sheet.Cells[row, 34] = (cust.DepartureTransferDate ?? new DateTime(1900, 1, 1)).ToString("dd.MM.yyyy");
                    // Convert.ToDateTime turns a null record date into DateTime.MinValue, which is
                    // written as 01.01.0001.
                    sheet.Cells[row, 35] = Convert.ToDateTime(gridView4.GetRowCellValue(i, colRecordDate)).ToString("dd.MM.yyyy");
                    sheet.Cells[row, 40] = gridView4.GetRowCellDisplayText(i, colTransferRemark);

                    // Both flights are required. The first customer lacking either one stops the
                    // whole export, with this row partly written, and quits the hidden Excel
                    // unsaved. Because UpdateExportState runs only after the loop, no booking is
                    // reported as exported.
                    if (cust.ArrivalFlight == null || cust.DepartureFlight == null)
                    {
                        xlexcel.DisplayAlerts = false;
                        xlexcel.Quit();
                        BelteTixMain.Splash.CloseWaitForm();
                        Cursor = System.Windows.Forms.Cursors.Default;
                        XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, $@"Uçuş yok düzeltiniz! Voucher:{gridView4.GetRowCellDisplayText(i, colReservation)} CustomerId={cust.RecId}"));
                        return;
                    }


                    if (cust.ArrivalFlight != null)
                    {
                        // A flight code absent from FlightList (a flight made passive since), like
                        // a region id with no match, only leaves the cell empty. A null
                        // MeetingPlaceId is looked up as region 0.
                        sheet.Cells[row, 43] = regions.Where(p => p.RecId == flights.Where(f => f.FlightCode == cust.ArrivalFlight).Select(s => s.FromId).FirstOrDefault()).Select(r => r.RegionCode).FirstOrDefault();
                        sheet.Cells[row, 44] = regions.Where(p => p.RecId == flights.Where(f => f.FlightCode == cust.ArrivalFlight).Select(s => s.ToId).FirstOrDefault()).Select(r => r.RegionCode).FirstOrDefault();
                        sheet.Cells[row, 45] = regions.Where(p => p.RecId == flights.Where(f => f.FlightCode == cust.ArrivalFlight).Select(s => s.MeetingPlaceId).FirstOrDefault().GetValueOrDefault()).Select(r => r.RegionCode).FirstOrDefault();
                    }
                    if (cust.DepartureFlight != null)
                    {
                        // The same three region lookups, this time for the departure flight, fill
                        // columns 46 to 48.
                        sheet.Cells[row, 46] = regions.Where(p => p.RecId == flights.Where(f => f.FlightCode == cust.DepartureFlight).Select(s => s.FromId).FirstOrDefault()).Select(r => r.RegionCode).FirstOrDefault();
                        sheet.Cells[row, 47] = regions.Where(p => p.RecId == flights.Where(f => f.FlightCode == cust.DepartureFlight).Select(s => s.ToId).FirstOrDefault()).Select(r => r.RegionCode).FirstOrDefault();
                        sheet.Cells[row, 48] = regions.Where(p => p.RecId == flights.Where(f => f.FlightCode == cust.DepartureFlight).Select(s => s.MeetingPlaceId).FirstOrDefault().GetValueOrDefault()).Select(r => r.RegionCode).FirstOrDefault();
                    }
                    // Columns 49 to 53 get fixed letters on every line.
                    sheet.Cells[row, 49] = "N";
                    sheet.Cells[row, 50] = "Y";
                    sheet.Cells[row, 51] = "Y";
                    sheet.Cells[row, 52] = "N";
                    sheet.Cells[row, 53] = "N";
                    sheet.Cells[row, 54] = gridView4.GetRowCellDisplayText(i, colReservationId1);
                    // The id of the link between this customer and the reservation detail. If the
                    // customer is not in ReservationDetailCustomers, FirstOrDefault writes the
                    // type's default value.
                    sheet.Cells[row, 55] = reDeailInfo.ReservationDetailCustomers.Where(p => p.CustomerId == cust.RecId).Select(s => s.RecId).FirstOrDefault();
                    sheet.Cells[row, 56] = gridView4.GetRowCellDisplayText(i, colRecId3);
                    // Looked up by the room type id value, while column 23 holds that column's
                    // display text. A missing match leaves the cell empty.
                    sheet.Cells[row, 57] = roomTypes.Where(p => p.RecId == Convert.ToInt32(gridView4.GetRowCellValue(i, colRoomTypeId))).Select(s => s.Remark).FirstOrDefault();
                    // Column 62 gets the same fixed literal on every line.
                    sheet.Cells[row, 62] = "TETEXPRESS2018";
                    sheet.Cells[row, 63] = "N";
                    sheet.Cells[row, 72] = gridView4.GetRowCellDisplayText(i, colHotelId);

                    row++;
                    detailCus++;
                }

            }

            // Called once, only after every line is written. An abandoned export therefore never
            // reaches it.
            if (exportReservations.Count > 0)
            {
                BelteTixMain.rClient.UpdateExportState(exportReservations);
            }

            // The wait form is closed and the cursor reset before the workbook is handed to the
            // user. The visibility check below closes the wait form again if it is still showing.
            BelteTixMain.Splash.CloseWaitForm();
            Cursor = System.Windows.Forms.Cursors.Default;

            xlexcel.Visible = true;
            if (BelteTixMain.Splash.IsSplashFormVisible) { BelteTixMain.Splash.CloseWaitForm(); }
        }

        /// <summary>
        /// Runs only after the user answers Yes. Rows locked on the buy or sale side (BuyLock or
        /// SaleLock equal to 1) only get a message. For other rows RemoveHandingFeeForDetail is
        /// called, and the row's flag is set only when ErrorType is 0. Any other result is passed
        /// over with no message.
        /// </summary>
        private void barButtonItem61_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (XtraMessageBox.Show(
                    BelteTixMain.kelimeKontrol(Name,
                        "Seçili Rezervasyonların Handing Fee kaldırılacaktır, devam edilsin mi?"),
                    BelteTixMain.kelimeKontrol(Name, "Dikkat"),
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // Shown only when not already visible, so the wait form is never opened a second
                // time.
                if (!BelteTixMain.Splash.IsSplashFormVisible) BelteTixMain.Splash.ShowWaitForm();

                foreach (int rH in gridView4.GetSelectedRows())
                {
                    var reDetail = (ReservationDetailInfo)gridView4.GetRow(rH);
                    if (reDetail.BuyLock.GetValueOrDefault(0) == 1 ||
                        reDetail.SaleLock.GetValueOrDefault(0) == 1)
                    {
                        XtraMessageBox.Show(
                            BelteTixMain.kelimeKontrol(Name,
                                reDetail.Voucher + ": Bu Rezervasyon için Fatura kapatma yapılmış!"),
                            BelteTixMain.kelimeKontrol(Name, "Dikkat"),
                            MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                    else
                    {
                        returnMessage result = BelteTixMain.rClient.RemoveHandingFeeForDetail(reDetail.RecId);
                        if (result.ErrorType == 0)
                        {
                            reDetail.RemoveHandlingFee = true;
                        }

                        if (BelteTixMain.Splash.IsSplashFormVisible) BelteTixMain.Splash.CloseWaitForm();
                    }
                }

                // The grid is refreshed once, after the loop, so the new flags show together; the
                // wait form, still open when no row reached the server, is closed.
                gridControlReservationDetail.RefreshDataSource();
                if (BelteTixMain.Splash.IsSplashFormVisible) BelteTixMain.Splash.CloseWaitForm();
            }
        }

        /// <summary>
        /// Asks the server to renew the option date of each selected row. The server returns a day
        /// count in result.RecId, and OptionDate is set to that many days before check-in. For
        /// example, check-in on the 10th with RecId 3 gives an option date of the 7th.
        /// </summary>
        private void barButtonItem62_ItemClick(object sender, ItemClickEventArgs e)
        {
            // With no rows selected the handler does nothing and no wait form appears.
            if (gridView4.GetSelectedRows().Count() > 0)
            {
                if (!BelteTixMain.Splash.IsSplashFormVisible) BelteTixMain.Splash.ShowWaitForm();
                try
                {
                    foreach (int rH in gridView4.GetSelectedRows())
                    {
                        var reDetail = (ReservationDetailInfo)gridView4.GetRow(rH);
                        if (reDetail != null)
                        {
                            returnMessage result = BelteTixMain.rClient.UpdateResOptionDate(reDetail.RecId);
                            if (result.ErrorType == 0)
                            {
                                reDetail.OptionDate = Convert.ToDateTime(reDetail.CheckinDate)
                                    .AddDays(result.RecId * -1);
                            }
                            else
                            {
                                // The wait form is closed while the error message is up so it does
                                // not cover the box, then reopened for the remaining rows.
                                if (BelteTixMain.Splash.IsSplashFormVisible)
                                    BelteTixMain.Splash.CloseWaitForm();
                                XtraMessageBox.Show(
                                    "Voucher=" + reDetail.Voucher + " K.No=" + reDetail.RecId + " \r\n" +
                                    result.Message);
                                if (!BelteTixMain.Splash.IsSplashFormVisible)
                                    BelteTixMain.Splash.ShowWaitForm();
                            }
                        }
                    }

                    gridControlReservationDetail.RefreshDataSource();
                }
                catch (Exception ex)
                {
                    XtraMessageBox.Show(ex.Message + "\r\n" + ex.StackTrace);
                }



                // Reached on both the normal and the exception path, so the wait form is closed
                // either way.
                if (BelteTixMain.Splash.IsSplashFormVisible) BelteTixMain.Splash.CloseWaitForm();
            }
        }

        /// <summary>
        /// Calls RenlatorExport with false.
        /// </summary>
        private void barButtonItem63_ItemClick(object sender, ItemClickEventArgs e)
        {
            RenlatorExport(false);
        }
    }
}
