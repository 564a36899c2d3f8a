/*
 * Exports the transfers selected in gridView2 to a new Excel workbook, with one spreadsheet row
 * per voucher. The click handler first checks the direction chosen in radioGroup1 and whether
 * Excel is installed. For each selected grid row it then fetches that direction's passengers from
 * BelteTixMain.rClient, picking the only-transfer or the regular customer call by the row's
 * OnlyTansfer flag. Passengers are grouped by voucher into FenriroExcelRow objects that combine
 * counts and names with text read from the same grid row, and the list is written through Excel
 * interop and shown. A BelteTixMain.Splash wait form stays open throughout and is closed on both
 * the success and the error path.
 */
namespace BelteTix
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using DevExpress.XtraBars;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.BandedGrid;
    using DevExpress.XtraGrid.Views.Base;
    using global::BelteTix.Data;
    using global::BelteTix.WebApiClient;
    using global::Renlator.Library.Extensions;
    using Microsoft.Office.Interop.Excel;
    using DataTable = System.Data.DataTable;
    using Excel = Microsoft.Office.Interop.Excel;

    public partial class TransferOperationList : XtraForm
    {
        /// <summary>
        /// Builds the export rows from the selected transfers, then fills a worksheet with them;
        /// any exception outside the per-row vehicle lookup aborts the whole export and is reported
        /// in a message box.
        /// </summary>
        private void barButtonItem75_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The selected index is passed unchanged as the direction to both customer calls and
            // also picks the airport column, so the item order of radioGroup1 matters.
            int gelisDonus = Convert.ToInt32(this.radioGroup1.SelectedIndex);
            // Index 2 is refused with a message asking for one of the two transfer directions, so
            // only 0 and 1 reach the data calls.
            if (gelisDonus == 2)
            {
                XtraMessageBox.Show("Geliş Transfer ya da Dönüş Transfer seçiniz");
                return;
            }
            // Both early exits run before the wait form is shown, so neither leaves a splash open.
            if (!ExportExcelTool.IsExcelInstall())
            {
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Bilgisayarınız da Excel Yüklü Değil"), BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            try
            {
                // An already visible wait form is reused; the close calls below test visibility
                // the same way.
                if (!BelteTixMain.Splash.IsSplashFormVisible)
                {
                    BelteTixMain.Splash.ShowWaitForm();
                }
                List<FenriroExcelRow> list = new List<FenriroExcelRow>();
                // Each value is a row handle, used both for GetRow and for every cell read below,
                // so all fields of a row come from the same transfer.
                foreach (var selectedRow in this.gridView2.GetSelectedRows())
                {
                    TransferInfo item = (TransferInfo)this.gridView2.GetRow(selectedRow);
                    if (item != null)
                    {
                        // A flag of 1 takes the only-transfer customer call; any other value takes
                        // the regular call. Both branches build rows the same way except for where
                        // OperationRemark comes from.
                        if (item.OnlyTansfer == 1)
                        {
                            List<OTCustomer> ottrancusts = BelteTixMain.rClient.GetOnlyTransferCustomers(item.RecId, gelisDonus);
                            // A null result adds no rows for this transfer, and the loop moves on
                            // silently.
                            if (ottrancusts != null)
                            {
                                // GroupBy keeps keys in order of first appearance, so rows follow
                                // the order in which the service returned the vouchers.
                                var voucherList = ottrancusts.GroupBy(g => g.Voucher).Select(s => s.Key).ToList();
                                foreach (var voucher in voucherList)
                                {
                                    var row = new FenriroExcelRow();
                                    // Every title other than Chd and Inf counts as adult; e.g. Mr,
                                    // Mrs, Chd, Inf on one voucher gives AD 2, ch 1, inf 1.
                                    row.Adult = ottrancusts.Where(p => p.Voucher == voucher && p.Titler != "Chd" && p.Titler != "Inf").Count();
                                    row.Child = ottrancusts.Where(p => p.Voucher == voucher && p.Titler == "Chd").Count();
                                    row.Inf = ottrancusts.Where(p => p.Voucher == voucher && p.Titler == "Inf").Count();
                                    // A missing transfer date is written to the sheet as 1 January
                                    // 1900.
                                    row.TransferDate = item.TransferDate ?? new DateTime(1900, 1, 1);
                                    // Display text is what the grid shows for the cell, not the
                                    // underlying value, so the sheet matches the on-screen
                                    // formatting.
                                    row.TransferType = this.gridView2.GetRowCellDisplayText(selectedRow, this.colServiceType).ToString();
                                    row.FlightCode = this.gridView2.GetRowCellDisplayText(selectedRow, this.colFlightCode).ToString();
                                    row.FlightTime = this.gridView2.GetRowCellDisplayText(selectedRow, this.colFlightTime).ToString();
                                    // Direction 0 reads colToAirport and direction 1 reads
                                    // colFromAirport, both into the one Airport column.
                                    row.ToAirport = this.gridView2.GetRowCellDisplayText(selectedRow, gelisDonus == 0 ? this.colToAirport : this.colFromAirport).ToString();
                                    row.MainRegion = this.gridView2.GetRowCellDisplayText(selectedRow, this.colSubRegionId).ToString();
                                    row.Hotel = this.gridView2.GetRowCellDisplayText(selectedRow, this.colHotelId1).ToString();
                                    row.Guide = this.gridView2.GetRowCellDisplayText(selectedRow, this.colGuideName).ToString();
                                    // Every failure in this block is swallowed and VehicleType
                                    // keeps its default. An empty vehicle cell converts to 0 and
                                    // skips the lookup, while a vehicle or type missing from the
                                    // cached lists throws on the null result and is caught. Either
                                    // way the row is still added.
                                    try
                                    {
                                        int TourVehicleId = Convert.ToInt32(this.gridView2.GetRowCellValue(selectedRow, this.colTourVehicleId));
                                        if (TourVehicleId > 0)
                                        {
                                            // The call runs once per voucher row, with the same
                                            // TourVehicleId for every voucher of a given transfer.
                                            TourVehicle Tv = BelteTixMain.rClient.GetTourVehicle(TourVehicleId);
                                            if ((Tv.VehicleId ?? 0) > 0)
                                            {
                                                // The vehicle id is resolved through the cached
                                                // VehicleList to a VehicleTypeId, then through
                                                // VehicleTypeList to its VehicleCode.
                                                Vehicle vh = BelteTixMain.VehicleList.Where(p => p.RecId == (Tv.VehicleId ?? 0)).FirstOrDefault();
                                                row.VehicleType = BelteTixMain.VehicleTypeList.Where(p => p.RecId == vh.VehicleTypeId).FirstOrDefault().VehicleCode;
                                            }
                                        }
                                    }
                                    catch
                                    {
                                        // ignored
                                    }

                                    row.Voucher = voucher;
                                    // Comma-separated services from all passengers of the voucher
                                    // are merged without duplicates in first-seen order; e.g.
                                    // "A,B" and "B,C" give A, B, C. Items are compared exactly, so
                                    // " B" and "B" stay distinct.
                                    var extraList = new List<string>();
                                    foreach (OTCustomer cp in ottrancusts.Where(p => p.Voucher == voucher && !string.IsNullOrEmpty(p.ExtraService)).ToList())
                                    {
                                        string[] fsplit = cp.ExtraService.Split(',');
                                        foreach (var srv in fsplit)
                                        {
                                            if (!extraList.Any(p => p == srv))
                                            {
                                                extraList.Add(srv);
                                            }
                                        }
                                    }
                                    // Single quotes are stripped from the joined text before it
                                    // goes into the row.
                                    row.ExtraService = extraList.ListToString(',', true).Replace("'", "");
                                    row.GroupCode = this.gridView2.GetRowCellDisplayText(selectedRow, this.colGroupCode1).ToString();
                                    row.Type = "";
                                    // In this branch the remark is the first non-empty
                                    // TransferRemark among the voucher's passengers, or null when
                                    // none has one.
                                    row.OperationRemark = ottrancusts.Where(p => p.Voucher == voucher && !string.IsNullOrEmpty(p.TransferRemark)).Select(s => s.TransferRemark).FirstOrDefault();
                                    row.Name = "";
                                    // The lead name is the oldest passenger titled Mr, Mrs or Grp;
                                    // e.g. Mr aged 40 and Mrs aged 38 give the Mr.
                                    // OrderByDescending is stable, so on equal ages the one listed
                                    // first wins.
                                    var tits = new[] { "Mr", "Mrs", "Grp" };
                                    var primepsn = ottrancusts.Where(p => p.Voucher == voucher && tits.Contains(p.Titler)).OrderByDescending(o => o.Age).ToList().FirstOrDefault();
                                    if (primepsn == null)
                                    {
                                        // This fallback takes the first passenger of this
                                        // voucher.
                                        row.Name = ottrancusts.Where(p => p.Voucher == voucher).Select(s => s.FirstName + " " + s.LastName).FirstOrDefault();
                                    }
                                    else
                                    {
                                        row.Name = primepsn.FirstName + " " + primepsn.LastName;
                                    }
                                    list.Add(row);
                                }
                            }
                        }
                        else
                        {
                            // The regular branch calls GetTransferCustomers with the same record
                            // id and direction and builds rows with the same steps.
                            List<TransferCustomers> trancusts = BelteTixMain.rClient.GetTransferCustomers(item.RecId, gelisDonus);
                            if (trancusts != null)
                            {
                                var voucherList = trancusts.GroupBy(g => g.Voucher).Select(s => s.Key).ToList();
                                foreach (var voucher in voucherList)
                                {
                                    var row = new FenriroExcelRow();
                                    row.Adult = trancusts.Where(p => p.Voucher == voucher && p.Titler != "Chd" && p.Titler != "Inf").Count();
                                    row.Child = trancusts.Where(p => p.Voucher == voucher && p.Titler == "Chd").Count();
                                    row.Inf = trancusts.Where(p => p.Voucher == voucher && p.Titler == "Inf").Count();
                                    row.TransferDate = item.TransferDate ?? new DateTime(1900, 1, 1);
                                    row.TransferType = this.gridView2.GetRowCellDisplayText(selectedRow, this.colServiceType).ToString();
                                    row.FlightCode = this.gridView2.GetRowCellDisplayText(selectedRow, this.colFlightCode).ToString();
                                    row.FlightTime = this.gridView2.GetRowCellDisplayText(selectedRow, this.colFlightTime).ToString();
                                    // As in the transfer-only branch, the airport column
                                    // follows the direction.
                                    row.ToAirport = this.gridView2.GetRowCellDisplayText(selectedRow, gelisDonus == 0 ? this.colToAirport : this.colFromAirport).ToString();
                                    row.MainRegion = this.gridView2.GetRowCellDisplayText(selectedRow, this.colSubRegionId).ToString();
                                    row.Hotel = this.gridView2.GetRowCellDisplayText(selectedRow, this.colHotelId1).ToString();
                                    row.Guide = this.gridView2.GetRowCellDisplayText(selectedRow, this.colGuideName).ToString();
                                    try
                                    {
                                        int TourVehicleId = Convert.ToInt32(this.gridView2.GetRowCellValue(selectedRow, this.colTourVehicleId));
                                        if (TourVehicleId > 0)
                                        {
                                            TourVehicle Tv = BelteTixMain.rClient.GetTourVehicle(TourVehicleId);
                                            if ((Tv.VehicleId ?? 0) > 0)
                                            {
                                                Vehicle vh = BelteTixMain.VehicleList.Where(p => p.RecId == (Tv.VehicleId ?? 0)).FirstOrDefault();
                                                row.VehicleType = BelteTixMain.VehicleTypeList.Where(p => p.RecId == vh.VehicleTypeId).FirstOrDefault().VehicleCode;
                                            }
                                        }
                                    }
                                    catch
                                    {
                                        // ignored
                                    }

                                    row.Voucher = voucher;
                                    var extraList = new List<string>();
                                    foreach (TransferCustomers cp in trancusts.Where(p => p.Voucher == voucher && !string.IsNullOrEmpty(p.ExtraService)).ToList())
                                    {
                                        string[] fsplit = cp.ExtraService.Split(',');
                                        foreach (var srv in fsplit)
                                        {
                                            if (!extraList.Any(p => p == srv))
                                            {
                                                extraList.Add(srv);
                                            }
                                        }
                                    }
                                    row.ExtraService = extraList.ListToString(',', true).Replace("'", "");
                                    row.GroupCode = this.gridView2.GetRowCellDisplayText(selectedRow, this.colGroupCode1).ToString();
                                    row.Type = "";
                                    // Here the remark comes from the grid cell, so every voucher
                                    // of one transfer gets the same text.
                                    row.OperationRemark = this.gridView2.GetRowCellDisplayText(selectedRow, this.colTransferRemark).ToString();
                                    row.Name = "";
                                    var tits = new[] { "Mr", "Mrs", "Grp" };
                                    var primepsn = trancusts.Where(p => p.Voucher == voucher && tits.Contains(p.Titler)).OrderByDescending(o => o.Age).ToList().FirstOrDefault();
                                    if (primepsn == null)
                                    {
                                        // As in the other branch, this fallback uses the first
                                        // passenger of this voucher.
                                        row.Name = trancusts.Where(p => p.Voucher == voucher).Select(s => s.FirstName + " " + s.LastName).FirstOrDefault();
                                    }
                                    else
                                    {
                                        row.Name = primepsn.FirstName + " " + primepsn.LastName;
                                    }
                                    list.Add(row);
                                }
                            }
                        }
                    }
                }
                // With no rows, for example when every call returned null, Excel is never started
                // and only the wait form is closed.
                if (list.Count > 0)
                {

                    // Each export starts a new Excel instance with a fresh workbook and writes
                    // into its active sheet.
                    Excel.Application excelApp = new Excel.Application();
                    Excel.Workbook excelWorkbook = excelApp.Workbooks.Add(true);
                    Excel.Worksheet excelWorksheet = (Excel.Worksheet)excelApp.ActiveSheet;
                    // The 18 headers map one-to-one onto columns 1 to 18 in the loop below, so any
                    // change to one list must be mirrored in the other.
                    string[] headers = new string[]
                    {
                        "Date","Trf Type","Flight","FlightTime","Airport","Main Region","Hotel","Name","AD","ch","inf","Voucher","Extra Service","Group Code","Type","Operation Remark","Guide","Vehicle Type"
                    };
                    for (int i = 0; i < headers.Length; i++)
                    {
                        excelWorksheet.Cells[1, i + 1] = headers[i];
                    }
                    // Data starts on row 2, directly under the header row.
                    int row1 = 2;
                    foreach (FenriroExcelRow r in list)
                    {
                        // The date is assigned as a DateTime value rather than text, so Excel
                        // stores it as a date.
                        excelWorksheet.Cells[row1, 1] = r.TransferDate;
                        excelWorksheet.Cells[row1, 2] = r.TransferType;
                        excelWorksheet.Cells[row1, 3] = r.FlightCode;
                        excelWorksheet.Cells[row1, 4] = r.FlightTime;
                        excelWorksheet.Cells[row1, 5] = r.ToAirport;
                        excelWorksheet.Cells[row1, 6] = r.MainRegion;
                        excelWorksheet.Cells[row1, 7] = r.Hotel;
                        excelWorksheet.Cells[row1, 8] = r.Name;
                        excelWorksheet.Cells[row1, 9] = r.Adult;
                        excelWorksheet.Cells[row1, 10] = r.Child;
                        excelWorksheet.Cells[row1, 11] = r.Inf;
                        excelWorksheet.Cells[row1, 12] = r.Voucher;
                        excelWorksheet.Cells[row1, 13] = r.ExtraService;
                        excelWorksheet.Cells[row1, 14] = r.GroupCode;
                        excelWorksheet.Cells[row1, 15] = r.Type;
                        excelWorksheet.Cells[row1, 16] = r.OperationRemark;
                        excelWorksheet.Cells[row1, 17] = r.Guide;
                        excelWorksheet.Cells[row1, 18] = r.VehicleType;
                        row1++;
                    }
                    // A1:Z9999 spans 26 columns, covering the 18 used plus blanks, and autofits
                    // all their widths.
                    var rng = excelWorksheet.get_Range("A1", "Z9999");
                    rng.Columns.AutoFit();
                    // The workbook is left open and unsaved in the visible Excel window for the
                    // user to handle.
                    excelApp.Visible = true;
                }
                // This close also runs when nothing was exported.
                if (BelteTixMain.Splash.IsSplashFormVisible)
                {
                    BelteTixMain.Splash.CloseWaitForm();
                }
            }
            catch (Exception exx)
            {
                // The wait form is closed before the message box so it does not hide the error.
                if (BelteTixMain.Splash.IsSplashFormVisible)
                {
                    BelteTixMain.Splash.CloseWaitForm();
                }
                // The message and stack trace are shown together; the export is abandoned and any
                // Excel instance already started is left as it is.
                XtraMessageBox.Show(exx.Message + "\r\n" + exx.StackTrace);
            }
        }
        private void barButtonItem76_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
        }
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // With disposing true, the designer components container is released; when called from
            // a finalizer, only the base class cleanup below runs.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
