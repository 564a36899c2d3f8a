/*
 * Exports the selected transfer rows to a new Excel workbook and handles the vehicle duty grid,
 * the break point popup and the second vehicle dialog. For export, each selected gridView2 row is
 * expanded into one FenriroExcelRow per voucher. Customers come from rClient, through one of two
 * calls depending on the row's OnlyTansfer flag, and rows are written through Office interop. In
 * gridView10, CellValueChanged marks the focused FenriroTourVehicle as changed, and
 * FocusedRowChanged saves the row being left if it carries that mark. barButtonItem73 checks that
 * the selected transfers share one vehicle before opening TransferAddSecondVehicle.
 * manageSecondVehicle saves a list of transfers and refreshes the grids.
 */
using System.ServiceModel;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;
using DevExpress.XtraPivotGrid;
using DevExpress.XtraEditors;
using DevExpress.XtraReports.UI;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.BandedGrid;
using BelteTix.Data;
using BelteTix.Framework;
using BelteTix.Integrations;
using Renlator.Library.Extensions;
using System;
using System.Collections;
using System.Collections.Generic;
using Hashtable=System.Collections.Hashtable;
using System.Linq;
using DevExpress.XtraGrid.Views.Base;
using Microsoft.Office.Interop.Excel;
using DevExpress.XtraEditors.Repository;
using BelteTix.WebApiClient;
using Application = Microsoft.Office.Interop.Excel.Application;
using DevExpress.XtraBars;
using BelteTix.Samo.Data;

namespace BelteTix
{
    public partial class TransferOperationList : XtraForm
    {

        private void barButtonItem71_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The radio group index is both the direction passed to the customer queries and the
            // airport column choice: 0 reads colToAirport, 1 reads colFromAirport. Index 2 is
            // rejected with a message before any work starts.
            int kType = Convert.ToInt32(radioGroup1.SelectedIndex);
            if (kType == 2)
            {
                XtraMessageBox.Show("Geliş Transfer ya da Dönüş Transfer seçiniz");
                return;
            }

            // Checked up front because the export drives Excel through interop and cannot run
            // without it.
            if (!ExportExcelTool.IsExcelInstall())
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Bilgisayarınız da Excel Yüklü Değil"), BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            try
            {
                // The wait form is shown only if not already visible. Both the success path and
                // the catch block close it.
                if (!BelteTixMain.Splash.IsSplashFormVisible)
                {
                    BelteTixMain.Splash.ShowWaitForm();
                }
                List<FenriroExcelRow> excelDatas = new List<FenriroExcelRow>();
                // Each selected row handle serves twice: GetRow supplies the TransferInfo for the
                // customer query, and GetRowCellDisplayText supplies the grid's formatted text for
                // most Excel columns.
                foreach (int rw in gridView2.GetSelectedRows())
                {
                    TransferInfo li = (TransferInfo)gridView2.GetRow(rw);
                    if (li != null)
                    {
                        // OnlyTansfer == 1 reads customers with GetOnlyTransferCustomers, and any
                        // other value uses GetTransferCustomers. Both branches build rows the same
                        // way, except for where OperationRemark comes from.
                        if (li.OnlyTansfer == 1)
                        {
                            // sadece transfer kayıtlar
                            List<OTCustomer> cgroup = BelteTixMain.rClient.GetOnlyTransferCustomers(li.RecId, kType);
                            if (cgroup != null)
                            {
                                // Each distinct voucher becomes one Excel row. Example: customers
                                // Ann (V1, title "Mr"), Bob (V1, "Chd") and Cem (V2, "Inf") give
                                // two rows: V1 with Adult 1, Child 1, Inf 0, and V2 with 0, 0, 1.
                                // Adult counts every title other than exactly "Chd" or "Inf",
                                // including null.
                                var vlist = cgroup.GroupBy(g => g.Voucher).Select(s => s.Key).ToList();
                                foreach (var voucher in vlist)
                                {
                                    // A missing TransferDate becomes 1 January 1900. Every field
                                    // read from the grid is the same for all vouchers of this
                                    // transfer row.
                                    FenriroExcelRow pg = new FenriroExcelRow
                                    {
                                        Adult = cgroup.Where(p => p.Voucher == voucher && p.Titler != "Chd" && p.Titler != "Inf").Count(),
                                        Child = cgroup.Where(p => p.Voucher == voucher && p.Titler == "Chd").Count(),
                                        Inf = cgroup.Where(p => p.Voucher == voucher && p.Titler == "Inf").Count(),

                                        TransferDate = li.TransferDate ?? new DateTime(1900, 1, 1),
                                        TransferType = gridView2.GetRowCellDisplayText(rw, colServiceType).ToString(),
                                        FlightCode = gridView2.GetRowCellDisplayText(rw, colFlightCode).ToString(),
                                        FlightTime = gridView2.GetRowCellDisplayText(rw, colFlightTime).ToString(),
                                        ToAirport = gridView2.GetRowCellDisplayText(rw, (kType == 0 ? colToAirport : colFromAirport)).ToString(),
                                        MainRegion = gridView2.GetRowCellDisplayText(rw, colSubRegionId).ToString(),
                                        Hotel = gridView2.GetRowCellDisplayText(rw, colHotelId1).ToString(),
                                        Guide = gridView2.GetRowCellDisplayText(rw, colGuideName).ToString()
                                    };
                                    // The lookup chain runs from the tour vehicle id to
                                    // GetTourVehicle, then the cached VehicleList, then
                                    // VehicleTypeList and its VehicleCode. Any exception along the
                                    // chain, such as no matching vehicle or type, is swallowed,
                                    // and VehicleType stays unset while the export continues.
                                    try
                                    {
                                        int vehicleid = Convert.ToInt32(gridView2.GetRowCellValue(rw, colTourVehicleId));
                                        if (vehicleid > 0)
                                        {
                                            TourVehicle tvh = BelteTixMain.rClient.GetTourVehicle(vehicleid);
                                            if (tvh.VehicleId > 0)
                                            {
                                                Vehicle vh = BelteTixMain.VehicleList.Where(p => p.RecId == tvh.VehicleId).FirstOrDefault();
                                                pg.VehicleType = BelteTixMain.VehicleTypeList.Where(p => p.RecId == vh.VehicleTypeId).FirstOrDefault().VehicleCode;
                                            }
                                        }
                                    }
                                    catch { }
                                    pg.Voucher = voucher;
                                    // Extra services of this voucher's customers are split on
                                    // commas and deduplicated in first-seen order. For example,
                                    // "Seat,Chair" and "Seat" give Seat, Chair. Matching is exact,
                                    // so " Chair" with a leading space would be kept as a separate
                                    // entry.
                                    var srvlist = new List<string>();
                                    foreach (var extrsrv in cgroup.Where(p => p.Voucher == voucher && !string.IsNullOrEmpty(p.ExtraService)).ToList())
                                    {
                                        var ss = extrsrv.ExtraService.Split(',');
                                        foreach (var srv in ss)
                                        {
                                            if (!srvlist.Any(p => p == srv))
                                            {
                                                srvlist.Add(srv);
                                            }
                                        }
                                    }

                                    // The joined service text has every apostrophe removed before
                                    // it is stored.
                                    pg.ExtraService = srvlist.ListToString(',', true).Replace("'", "");
                                    pg.GroupCode = gridView2.GetRowCellDisplayText(rw, (colGroupCode1)).ToString();
                                    pg.Type = "";
                                    // Uses the first non-empty TransferRemark among this voucher's
                                    // customers, or null when none has one.
                                    pg.OperationRemark = cgroup.Where(p => p.Voucher == voucher && !string.IsNullOrEmpty(p.TransferRemark)).Select(s => s.TransferRemark).FirstOrDefault();
                                    pg.Name = "";
                                    // Builds "First Last," for each customer of the voucher. Two
                                    // customers give "Ann Lee,Bob Kay," before the trailing comma
                                    // is trimmed.
                                    foreach (var cg in cgroup.Where(p => p.Voucher == voucher).ToList())
                                    {
                                        pg.Name += cg.FirstName + " " + cg.LastName + ",";
                                    }

                                    pg.Name = pg.Name.TrimEnd(',');

                                    excelDatas.Add(pg);
                                }
                            }

                        }
                        else
                        {
                            // transfer kayıtlar
                            List<TransferCustomers> cgroup = BelteTixMain.rClient.GetTransferCustomers(li.RecId, kType);
                            // Same voucher expansion as the only-transfer branch, applied to
                            // TransferCustomers records.
                            if (cgroup != null)
                            {
                                // Each distinct voucher yields one row, and the adult, child and
                                // infant counts use the same title rules as above.
                                var vlist = cgroup.GroupBy(g => g.Voucher).Select(s => s.Key).ToList();
                                foreach (var voucher in vlist)
                                {
                                    FenriroExcelRow pg = new FenriroExcelRow
                                    {
                                        Adult = cgroup.Where(p => p.Voucher == voucher && p.Titler != "Chd" && p.Titler != "Inf").Count(),
                                        Child = cgroup.Where(p => p.Voucher == voucher && p.Titler == "Chd").Count(),
                                        Inf = cgroup.Where(p => p.Voucher == voucher && p.Titler == "Inf").Count(),

                                        TransferDate = li.TransferDate ?? new DateTime(1900, 1, 1),
                                        TransferType = gridView2.GetRowCellDisplayText(rw, colServiceType).ToString(),
                                        FlightCode = gridView2.GetRowCellDisplayText(rw, colFlightCode).ToString(),
                                        FlightTime = gridView2.GetRowCellDisplayText(rw, colFlightTime).ToString(),
                                        ToAirport = gridView2.GetRowCellDisplayText(rw, (kType == 0 ? colToAirport : colFromAirport)).ToString(),
                                        MainRegion = gridView2.GetRowCellDisplayText(rw, colSubRegionId).ToString(),
                                        Hotel = gridView2.GetRowCellDisplayText(rw, colHotelId1).ToString(),
                                        Guide = gridView2.GetRowCellDisplayText(rw, colGuideName).ToString()
                                    };
                                    // The same swallowed vehicle type lookup as above: a failure
                                    // leaves VehicleType empty for this voucher only.
                                    try
                                    {
                                        int vehicleid = Convert.ToInt32(gridView2.GetRowCellValue(rw, colTourVehicleId));
                                        if (vehicleid > 0)
                                        {
                                            TourVehicle tvh = BelteTixMain.rClient.GetTourVehicle(vehicleid);
                                            if (tvh.VehicleId > 0)
                                            {
                                                Vehicle vh = BelteTixMain.VehicleList.Where(p => p.RecId == tvh.VehicleId).FirstOrDefault();
                                                pg.VehicleType = BelteTixMain.VehicleTypeList.Where(p => p.RecId == vh.VehicleTypeId).FirstOrDefault().VehicleCode;
                                            }
                                        }
                                    }
                                    catch { }
                                    pg.Voucher = voucher;
                                    var srvlist = new List<string>();
                                    // Duplicate services across this voucher's customers are
                                    // merged in first-seen order by exact text match.
                                    foreach (var extrsrv in cgroup.Where(p => p.Voucher == voucher && !string.IsNullOrEmpty(p.ExtraService)).ToList())
                                    {
                                        var ss = extrsrv.ExtraService.Split(',');
                                        foreach (var srv in ss)
                                        {
                                            if (!srvlist.Any(p => p == srv))
                                            {
                                                srvlist.Add(srv);
                                            }
                                        }
                                    }

                                    pg.ExtraService = srvlist.ListToString(',', true).Replace("'", "");
                                    pg.GroupCode = gridView2.GetRowCellDisplayText(rw, (colGroupCode1)).ToString();
                                    pg.Type = "";
                                    // Unlike the only-transfer branch, the remark comes from the
                                    // grid's transfer remark column, so every voucher of this row
                                    // gets the same text.
                                    pg.OperationRemark = gridView2.GetRowCellDisplayText(rw, colTransferRemark).ToString();
                                    pg.Name = "";
                                    foreach (var cg in cgroup.Where(p => p.Voucher == voucher).ToList())
                                    {
                                        pg.Name += cg.FirstName + " " + cg.LastName + ",";
                                    }

                                    // TrimEnd drops the final separator, leaving names joined by
                                    // single commas.
                                    pg.Name = pg.Name.TrimEnd(',');

                                    excelDatas.Add(pg);
                                }
                            }
                        }
                    }
                }

                // Excel is started only if at least one row was collected. Otherwise only the wait
                // form opens and closes.
                if (excelDatas.Count > 0)
                {
                    // Starts a new Excel instance with one workbook and writes to its active
                    // sheet.
                    Application excelApp = new Application();
                    Workbook excelAppWorkBook = excelApp.Workbooks.Add(true);
                    Worksheet excelAppWorksheet = (Worksheet)excelApp.ActiveSheet;

                    // Eighteen headers go in row 1, and their order must match column indexes 1 to
                    // 18 in the loop below.
                    string[] itemx = { "Date", "Trf Type", "Flight", "FlightTime", "Airport", "Main Region", "Hotel", "Name", "AD", "ch", "inf","Voucher",
                            "Extra Service", "Group Code", "Type", "Operation Remark","Guide","Vehicle Type"};
                    for (int i = 0; i < itemx.Length; i++)
                    {
                        excelAppWorksheet.Cells[1, i + 1] = itemx[i];
                    }

                    // Data starts on row 2, under the headers, with one worksheet row per
                    // collected voucher in collection order.
                    int ex = 2;
                    foreach (FenriroExcelRow gro in excelDatas)
                    {
                        excelAppWorksheet.Cells[ex, 1] = gro.TransferDate;
                        excelAppWorksheet.Cells[ex, 2] = gro.TransferType;
                        excelAppWorksheet.Cells[ex, 3] = gro.FlightCode;
                        excelAppWorksheet.Cells[ex, 4] = gro.FlightTime;
                        excelAppWorksheet.Cells[ex, 5] = gro.ToAirport;
                        excelAppWorksheet.Cells[ex, 6] = gro.MainRegion;
                        excelAppWorksheet.Cells[ex, 7] = gro.Hotel;
                        excelAppWorksheet.Cells[ex, 8] = gro.Name;
                        excelAppWorksheet.Cells[ex, 9] = gro.Adult;
                        excelAppWorksheet.Cells[ex, 10] = gro.Child;
                        excelAppWorksheet.Cells[ex, 11] = gro.Inf;

                        excelAppWorksheet.Cells[ex, 12] = gro.Voucher;
                        excelAppWorksheet.Cells[ex, 13] = gro.ExtraService;
                        excelAppWorksheet.Cells[ex, 14] = gro.GroupCode;
                        excelAppWorksheet.Cells[ex, 15] = gro.Type;
                        excelAppWorksheet.Cells[ex, 16] = gro.OperationRemark;
                        excelAppWorksheet.Cells[ex, 17] = gro.Guide;
                        excelAppWorksheet.Cells[ex, 18] = gro.VehicleType;
                        ex++;
                    }

                    // Column widths are fitted over the fixed range A1:Z9999, which spans the 18
                    // filled columns. Excel is made visible only after all cells are written, so
                    // the user sees the finished sheet.
                    Range allData = excelAppWorksheet.Range["A1", "Z9999"];
                    allData.Columns.AutoFit();
                    excelApp.Visible = true;
                }
                if (BelteTixMain.Splash.IsSplashFormVisible)
                {
                    BelteTixMain.Splash.CloseWaitForm();
                }
            }
            catch (Exception re)
            {
                // Any exception during collection or Excel writing closes the wait form and shows
                // the message with its stack trace. No partial export is opened in that case.
                if (BelteTixMain.Splash.IsSplashFormVisible)
                {
                    BelteTixMain.Splash.CloseWaitForm();
                }
                DevExpress.XtraEditors.XtraMessageBox.Show(re.Message + "\r\n" + re.StackTrace);
            }


        }

        /// <summary>
        /// Column focus changes in gridView10 take no action.
        /// </summary>
        private void gridView10_FocusedColumnChanged(object sender, FocusedColumnChangedEventArgs e)
        {

        }

        private void gridView10_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            // Any edited cell marks the focused vehicle record as changed. FocusedRowChanged reads
            // this mark to decide whether to save.
            FenriroTourVehicle pr = (FenriroTourVehicle)gridView10.GetFocusedRow();
            if (pr != null)
            {
                pr.isChanged = true;
            }
        }

        private void gridView10_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            // Uses the previous row handle, so the save applies to the record the user just left,
            // not the newly focused one.
            FenriroTourVehicle pg = (FenriroTourVehicle)gridView10.GetRow(e.PrevFocusedRowHandle);
            if (pg != null)
            {
                if (pg.isChanged)
                {
                    // A non-zero ErrorType shows the returned message, and the focus change still
                    // goes through.
                    returnMessage rt = BelteTixMain.rClient.UpdateVehicleDutyCode(pg);
                    if (rt.ErrorType != 0)
                    {
                        DevExpress.XtraEditors.XtraMessageBox.Show(rt.Message);
                    }
                }
            }
        }

        private void simpleButton26_Click(object sender, EventArgs e)
        {
            // Closes the break point popup without applying anything.
            popupControlContainer4.Visible = false;
            popupControlContainer4.Hide();
        }

        private void barButtonItem72_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Opens the popup where a break point is chosen for the selected gridView10 rows.
            popupControlContainer4.Visible = true;
            popupControlContainer4.Show();
        }

        private void simpleButton27_Click(object sender, EventArgs e)

        {
            // With nothing chosen in the lookup, the click does nothing and the popup stays open.
            if (searchLookUpEdit7.EditValue != null)
            {
                try
                {
                    // Only a positive break point id is applied. An exception while applying it
                    // is reported to the user and the popup stays open.
                    int breakids = Convert.ToInt32(searchLookUpEdit7.EditValue);
                    // A zero or negative id skips the loop, but the popup is still closed below.
                    if (breakids > 0)
                    {
                        // Each selected row is saved on its own. A failed save shows its message
                        // and the loop continues with the remaining rows.
                        foreach (int rw in gridView10.GetSelectedRows())
                        {
                            FenriroTourVehicle pg = (FenriroTourVehicle)gridView10.GetRow(rw);
                            if (pg != null)
                            {
                                pg.BreakPoint = breakids;
                                // A failed save here shows the returned message to the user.
                                returnMessage rt = BelteTixMain.rClient.UpdateVehicleDutyCode(pg);
                                if (rt.ErrorType != 0)
                                {
                                    DevExpress.XtraEditors.XtraMessageBox.Show(rt.Message);
                                }
                            }
                        }

                    }
                }
                catch (Exception ex)
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message);
                    return;
                }
                popupControlContainer4.Visible = false;
                popupControlContainer4.Hide();
            }

        }

        private void dtTransferBegin_EditValueChanged(object sender, EventArgs e)
        {
            // Every change of the begin date overwrites the end date with it, so the range
            // collapses to that single day until the end date is edited again.
            dtTransferEnd.DateTime = dtTransferBegin.DateTime;
        }

        private void barButtonItem73_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Every selected transfer is marked State.Update and collected. The first one without
            // a vehicle aborts the whole action before the dialog opens, and rows already marked
            // keep that state.
            List<TransferInfo> lifts = new List<TransferInfo>();
            foreach (int rw in gridView2.GetSelectedRows())
            {
                TransferInfo li = (TransferInfo)gridView2.GetRow(rw);
                if (li != null)
                {
                    // A null TourVehicleId counts as 0, meaning no vehicle has been assigned.
                    if (li.TourVehicleId.GetValueOrDefault() == 0)
                    {
                        DevExpress.XtraEditors.XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Araç ataması yapılmamış kayıtlar var"));
                        return;
                    }
                    li.State = State.Update;
                    lifts.Add(li);
                }
            }

            if (lifts.Count>0)
            {
                // More than one distinct TourVehicleId among the selection rejects it. For
                // example, transfers on vehicles 5 and 5 pass, while 5 and 7 are refused.
                if (lifts.GroupBy(p=>p.TourVehicleId).ToList().Select(s=>s.Key).ToList().Count > 1)
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Seçilen kayıtlardaki araçlar farklı"));
                    return;
                }
            }
            // With no rows selected, the dialog still opens, with an empty list.
            TransferAddSecondVehicle tadd = new TransferAddSecondVehicle();
            tadd.transfers = lifts;
            tadd.ShowDialog();
        }

        /// <summary>
        /// Saves each transfer, then passes their RecIds to Refresh and refreshes the voucher and
        /// customer grids.
        /// </summary>
        public void manageSecondVehicle(List<TransferInfo> transfers)
        {
            foreach (TransferInfo t in transfers)
            {
                // Transfers are saved one at a time. The returned message is not examined, and
                // processing always continues to the refresh.
                returnMessage r = BelteTixMain.rClient.UpdateTransferInfo(t);
            }
            // Refresh receives only the ids of the transfers just saved.
            Refresh(transfers.Select(p => p.RecId).ToList());            
            // The voucher grid's data source is refreshed before and after its repaint, and the
            // customer grid's once.
            gridControlVoucher1.RefreshDataSource();
            gridControlMusteri9.RefreshDataSource();
            gridControlVoucher1.Refresh();            
            gridControlVoucher1.RefreshDataSource();
        }
    }
}
