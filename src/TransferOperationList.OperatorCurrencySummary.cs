/*
 * Builds an operator-by-currency summary of transfer prices and passenger counts from two server
 * queries and writes it into a new Excel workbook. It also has toolbar handlers that start other
 * Excel exports and open change-log dialogs for the grid's focused row. The summary handler reads
 * nearly every filter control on the form and sends the same filter set to GetTransferInfoList
 * twice. Only the direction code differs between the two calls. The results are stored in the
 * form's Dep and Arr fields, merged, normalised and grouped, and each group becomes one sheet row.
 * The other handlers only check that Excel is installed, or read the focused row, and then
 * delegate.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.ServiceModel;
using DevExpress.XtraMap;
using DevExpress.XtraBars;
using DevExpress.XtraGrid;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraGrid.Views.BandedGrid;

using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;

using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraPivotGrid;
using DevExpress.Utils;
using Renlator.Library.Extensions;
using BelteTix.Data;
using BelteTix.Samo.Data;
using DevExpress.XtraSplashScreen;
using BelteTix.WebApiClient;
using DevExpress.XtraReports.UI;
using Excel = Microsoft.Office.Interop.Excel;
using BelteTix.Integrations;
namespace BelteTix
{
    public partial class TransferOperationList : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Exports the operator/currency summary. If Excel is missing, it shows a warning and
        /// stops. Otherwise it fetches both direction lists, filters them, groups them and fills
        /// columns A to H starting at row 2.
        /// </summary>
        private void barButtonItem34_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            List<int> HotelIds = new List<int>();
            
            // A positive lookUpEdit1 value selects a form group. The FormId values of its details
            // become the hotel filter that is applied to both lists later. Zero or below leaves
            // HotelIds empty, which means no hotel filter.
            if (Convert.ToInt32(lookUpEdit1.EditValue) > 0)
            {
                HotelIds = BelteTixMain.rClient.GetFormGroupId(Convert.ToInt32(lookUpEdit1.EditValue)).FormGroupDetails.Select(c => c.FormId.Value).ToList();
            }

            if (!ExportExcelTool.IsExcelInstall())
            {
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Bilgisayarınız da Excel Yüklü Değil"), BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            else
            {
                var time = Convert.ToDateTime(EndTime.EditValue);
                // A set time is moved onto 1900-01-01, keeping only hour and minute (14:30 becomes
                // 1900-01-01 14:30). Exactly 00:00 keeps its original date.
                if (time.Hour > 0 || time.Minute > 0)
                {
                    time = new DateTime(1900, 1, 1, time.Hour, time.Minute, 0);
                }

                this.Cursor = Cursors.WaitCursor;

                // 65 is 'A', so i walks the column letters. j and k always hold the same row,
                // which makes each Range a single cell.
                byte i = 65;
                int j = 1;
                int k = 1;

                Excel.Application excel = new Excel.Application();

                Excel.Workbook workbook = excel.Workbooks.Add(true);

                Excel.Worksheet worksheet = (Excel.Worksheet)excel.ActiveSheet;

                worksheet.Cells.Borders.Color = System.Drawing.Color.White;

                // Eight header labels, one per column A to H. The order matches the eight values
                // written for each data row below.
                string[] basliklar = { "Operatör", "Geliş Ücret", "Döviz", "Dönüş Ücret", "Döviz", "Geliş Pax", "Dönüş Pax", "Toplam Ücret" };

                foreach (string baslik in basliklar)
                {
                    Excel.Range range1 = (Excel.Range)worksheet.Range[((char)i).ToString() + j.ToString(), ((char)i).ToString() + k.ToString()];
                    SetColums(baslik, range1, false, 10, true, Color.Turquoise, "C", Color.Black, 10);
                    i++;
                }

                j = 2;
                k = 2;

                // A missing begin or end date becomes the wide bound 1900-01-01 or 2099-12-31, so
                // an empty picker does not restrict the range.
                DateTime TransferBegin = dtTransferBegin.EditValue == null ? new DateTime(1900, 1, 1) : Convert.ToDateTime(dtTransferBegin.EditValue);
                DateTime TransferEnd = dtTransferEnd.EditValue == null ? new DateTime(2099, 12, 31) : Convert.ToDateTime(dtTransferEnd.EditValue);
                int BorderAgencyId = Convert.ToInt32(OtelsearchLookUpEdit1.EditValue);
                string flightCodes = "";
                // Flights picked in SelectedFlights take priority and are joined with commas.
                // Otherwise the single lookup value is used, and null or DBNull becomes an empty
                // string.
                if (SelectedFlights.Count > 0)
                {
                    flightCodes = SelectedFlights.ListToString(',');
                }
                else
                {
                    flightCodes = FlightsSearchLookUp.EditValue == null || Convert.IsDBNull(FlightsSearchLookUp.EditValue) == true ? "" : FlightsSearchLookUp.EditValue.ToString();
                }

                int BorderAreaId = Convert.ToInt32(TrBolgelookUpEdit1.EditValue);
                int AgencyAreaId = Convert.ToInt32(BolgelookUpEdit1.EditValue);
                int AgencyId = Convert.ToInt32(IsyerilookUpEdit3.EditValue);
                int OperatorId = Convert.ToInt32(OperatorsearchLookUpEdit2.EditValue);

                List<int> stypes = ServicelookUpEdit1.EditValue.ToString().StringToList(',');

                int ModuleType = Convert.ToInt32(OperatorLookup.EditValue);
                int MasterId = 0;
                int DetailId = 0;
                int MarketId = Convert.ToInt32(MarketsearchLookUpEdit3.EditValue);
                int ContractStatus = Convert.ToInt32(searchLookUpEdit1.EditValue);
                // When searchLookUpEdit1 gives 0, the value falls back to lookUpEdit2 and is sent
                // negated (3 becomes -3). A zero or negative fallback is passed through unchanged.
                if (ContractStatus == 0)
                {
                    ContractStatus = Convert.ToInt32(lookUpEdit2.EditValue);
                    if (ContractStatus > 0) ContractStatus *= -1;
                }
                DateTime BeginHour = Convert.ToDateTime(BeginTime.EditValue);
                if (BeginHour.Hour > 0 || BeginHour.Minute > 0)
                {
                    BeginHour = new DateTime(1900, 1, 1, BeginHour.Hour, BeginHour.Minute, 0);
                }

                // Setting this index resets radioGroup1 on the form as a side effect of the
                // export.
                radioGroup1.SelectedIndex = 0;
                // The service radio picks the first call's code: index 1 gives 1, 2 gives 3, 0
                // gives 5, and any other index keeps 1. The second call below uses the next code
                // up (2, 4 or 6).
                byte IoType = 1;

                if (ServisradioGroup2.SelectedIndex == 1)
                    IoType = 1;
                if (ServisradioGroup2.SelectedIndex == 2)
                    IoType = 3;
                if (ServisradioGroup2.SelectedIndex == 0)
                    IoType = 5;
                string Operatorler = "";

                // A market selection turns into a comma list of that market's operator RecIds, for
                // example "4,7,12". With no market, an empty string is sent.
                if(MarketId!=0)
                {
                   var gl = BelteTixMain.operatorList.Where(p => p.MarketId == MarketId).Select(c => c.RecId).ToList();
                   gl.ForEach(p => Operatorler += p.ToString() + ",");
                    Operatorler= Operatorler.TrimEnd(',');
                }

                byte OnlyPickupSituation = 0;

                // Combo indexes 0, 1 and 2 map to 1, 2 and 3. With no selection the value stays 0.
                if (OnlyTrcomboBoxEdit2.SelectedIndex == 0)
                    OnlyPickupSituation = 1;
                if (OnlyTrcomboBoxEdit2.SelectedIndex == 1)
                    OnlyPickupSituation = 2;
                if (OnlyTrcomboBoxEdit2.SelectedIndex == 2)
                    OnlyPickupSituation = 3;


                // The first query uses the odd direction code, and its rows are stored in the Dep
                // field.
                var data = BelteTixMain.rClient.GetTransferInfoList(TransferBegin, TransferEnd, BorderAgencyId, flightCodes, IoType,
                    BorderAreaId,
                    AgencyAreaId, AgencyId, BeginHour, 0, OperatorId, 0,
                    Convert.ToString(checkedComboBoxEdit1.EditValue), ModuleType, MasterId, DetailId, Operatorler, time, OnlyPickupSituation,
                    true, DutyBegin.Text.ToString(), DutyEnd.Text.ToString(), ContractStatus, 0, 0, -1, 0, false);

                // An empty service-type list means no filter. A null ServiceType is compared as 0.
                if (stypes.Count > 0) Dep = data.Where(p => stypes.Contains(p.ServiceType.GetValueOrDefault())).ToList();
                else Dep = data;

                // Rows with no flight code but a positive FromHotelId get the name of that hotel
                // as their FlightCode. If no hotel matches, the value stays null.
                Dep.Where(p => (p.FlightCode ?? "") == "" && p.FromHotelId > 0).ToList().ForEach(c => c.FlightCode = BelteTixMain.hotelList.Where(d => d.RecId == c.FromHotelId).Select(d => d.HotelName).FirstOrDefault());

                if (HotelIds.Count > 0)
                {
                    // While a form group is selected, rows without a HotelId are dropped along
                    // with rows whose hotel is outside the group.
                    Dep = Dep.Where(c => c.HotelId.HasValue && HotelIds.Contains(c.HotelId.Value)).ToList();
                }              

                // The second query reuses every other argument unchanged, so both lists cover
                // exactly the same filters.
                IoType = 1;

                if (ServisradioGroup2.SelectedIndex == 1)
                    IoType = 2;
                if (ServisradioGroup2.SelectedIndex == 2)
                    IoType = 4;
                if (ServisradioGroup2.SelectedIndex == 0)
                    IoType = 6;

                data = BelteTixMain.rClient.GetTransferInfoList(TransferBegin, TransferEnd, BorderAgencyId, flightCodes, IoType,
                    BorderAreaId,
                    AgencyAreaId, AgencyId, BeginHour, 0, OperatorId, 0,
                    Convert.ToString(checkedComboBoxEdit1.EditValue), ModuleType, MasterId, DetailId, Operatorler, time, OnlyPickupSituation,
                      true, DutyBegin.Text.ToString(), DutyEnd.Text.ToString(), ContractStatus, 0, 0, -1, 0,false);

                // The same service-type, flight-code and hotel steps run on this result, which is
                // stored in the Arr field.
                if (stypes.Count > 0) Arr = data.Where(p => stypes.Contains(p.ServiceType.GetValueOrDefault())).ToList();
                else Arr = data;

                Arr.Where(p => (p.FlightCode ?? "") == "" && p.FromHotelId > 0).ToList().ForEach(c => c.FlightCode = BelteTixMain.hotelList.Where(d => d.RecId == c.FromHotelId).Select(d => d.HotelName).FirstOrDefault());

                if (HotelIds.Count > 0)
                {
                    Arr = Arr.Where(c => c.HotelId.HasValue && HotelIds.Contains(c.HotelId.Value)).ToList();
                }             

                // All holds the Arr rows first, then the Dep rows. Both fields keep their lists
                // after the export ends.
                List<TransferInfo> All = new List<TransferInfo>();
                if (Arr.Count > 0)
                {
                    All.AddRange(Arr);
                }
                if (Dep.Count > 0)
                {
                    All.AddRange(Dep);
                }
                // With checkEdit1 ticked, only rows with a positive price on at least one side are
                // kept.
                if (checkEdit1.Checked)
                {
                    All =  All.Where(p => p.ArrTransfer > 0 || p.DeppTransfer > 0).ToList();
                }
                // A missing currency on one side is copied from the other side, so a row priced on
                // one side only still gets a usable grouping key. The arrival-side copy just below
                // runs first, so a row with both sides empty stays empty.
                All.Where(p => (p.ArrTransferCurr ?? "") == "").ToList().ForEach(p => p.ArrTransferCurr = p.DeppTransferCurr);
                All.Where(p => (p.DeppTransferCurr ?? "") == "").ToList().ForEach(p => p.DeppTransferCurr = p.ArrTransferCurr);
                // Null prices are turned into 0 because TotalTransfer below adds the two nullable
                // prices directly. A null on either side would otherwise make that row's sum null,
                // and Sum would skip it.
                All.Where(p => p.ArrTransfer.GetValueOrDefault() == 0 ).ToList().ForEach(p => p.ArrTransfer = 0);
                All.Where(p => p.DeppTransfer.GetValueOrDefault() == 0).ToList().ForEach(p => p.DeppTransfer = 0);

                // One output row per operator, arrival currency and departure currency triple. An
                // operator priced in EUR/EUR and EUR/USD gives two rows. Prices are summed within
                // the group only. ArrPax and DepPax are counted over all of All by operator, G/D
                // flag and matching currency, so rows from other groups that share those values
                // are counted too.
                var list = All.GroupBy(cl => new { cl.OperatorId, cl.ArrTransferCurr, cl.DeppTransferCurr }).Select(g => new
                {
                    Operator = BelteTixMain.operatorList.Where(p => p.RecId == g.Key.OperatorId).FirstOrDefault().OperatorName,
                    ArrPrice = g.Sum(p => p.ArrTransfer.GetValueOrDefault()),
                    ArrTransferCurr = g.Key.ArrTransferCurr,
                    DeppTransferCurr = g.Key.DeppTransferCurr,
                    DepPrice = g.Sum(p => p.DeppTransfer.GetValueOrDefault()),
                    ArrPax = All.Where(p => p.OperatorId == g.Key.OperatorId && p.GD == "G" && p.ArrTransferCurr == g.Key.ArrTransferCurr).ToList().Sum(c => c.Adult + c.Child),
                    DepPax = All.Where(p => p.OperatorId == g.Key.OperatorId && p.GD == "D" && p.DeppTransferCurr == g.Key.DeppTransferCurr).ToList().Sum(c => c.Adult + c.Child),
                    TotalPax = g.Sum(p => p.Adult + p.Child),
                    TotalTransfer = g.Sum(p => (p.ArrTransfer) + (p.DeppTransfer))
                }).ToList();



                // Each data row restarts at column A. Rows advance from 2, leaving row 1 for the
                // headers.
                foreach (var item in list)
                {
                    i = 65;

                    Excel.Range cells = (Excel.Range)worksheet.Range[((char)i).ToString() + j.ToString(), ((char)i).ToString() + k.ToString()];
                    ExportExcelTool.SetColums(item.Operator, cells, false, 10, false, Color.White, "C", "C", Color.Black, 10, false);
                    i++;
                    cells = (Excel.Range)worksheet.Range[((char)i).ToString() + j.ToString(), ((char)i).ToString() + k.ToString()];
                    ExportExcelTool.SetColums(item.ArrPrice, cells, false, 10, false, Color.White, "C", "C", Color.Black, 10, false);
                    i++;
                    cells = (Excel.Range)worksheet.Range[((char)i).ToString() + j.ToString(), ((char)i).ToString() + k.ToString()];
                    ExportExcelTool.SetColums(item.ArrTransferCurr, cells, false, 10, false, Color.White, "C", "C", Color.Black, 10, false);
                    i++;
                    cells = (Excel.Range)worksheet.Range[((char)i).ToString() + j.ToString(), ((char)i).ToString() + k.ToString()];
                    ExportExcelTool.SetColums(item.DepPrice, cells, false, 10, false, Color.White, "C", "C", Color.Black, 10, false);
                    i++;
                    cells = (Excel.Range)worksheet.Range[((char)i).ToString() + j.ToString(), ((char)i).ToString() + k.ToString()];
                    ExportExcelTool.SetColums(item.DeppTransferCurr, cells, false, 10, false, Color.White, "C", "C", Color.Black, 10, false);
                    i++;

                    cells = (Excel.Range)worksheet.Range[((char)i).ToString() + j.ToString(), ((char)i).ToString() + k.ToString()];
                    ExportExcelTool.SetColums(item.ArrPax, cells, false, 10, false, Color.White, "C", "C", Color.Black, 10, false);
                    i++;
                    cells = (Excel.Range)worksheet.Range[((char)i).ToString() + j.ToString(), ((char)i).ToString() + k.ToString()];
                    ExportExcelTool.SetColums(item.DepPax, cells, false, 10, false, Color.White, "C", "C", Color.Black, 10, false);
                    i++;

                    cells = (Excel.Range)worksheet.Range[((char)i).ToString() + j.ToString(), ((char)i).ToString() + k.ToString()];
                    ExportExcelTool.SetColums(item.TotalTransfer, cells, false, 10, false, Color.White, "C", "C", Color.Black, 10, false);
                    i++;

                    j++;
                    k++;
                }

                // The workbook is only shown to the user, not saved. AutoFit runs after the last
                // row, so column widths fit all the written values.
                this.Cursor = Cursors.Default;
                excel.Visible = true;
                excel.Columns.AutoFit();
            }
        }

        /// <summary>
        /// Runs ArrExcel with mode 1 when Excel is installed, and shows the same warning otherwise.
        /// </summary>
        private void barButtonItem35_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (!ExportExcelTool.IsExcelInstall())
            {
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Bilgisayarınız da Excel Yüklü Değil"), BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            else
                ArrExcel(1);
        }

        /// <summary>
        /// Same check as the handler above, then runs ArrExcel with mode 2.
        /// </summary>
        private void barButtonItem36_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (!ExportExcelTool.IsExcelInstall())
            {
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Bilgisayarınız da Excel Yüklü Değil"), BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            else
                ArrExcel(2);
        }

        /// <summary>
        /// Same check, then runs CostReport with mode 1.
        /// </summary>
        private void barButtonItem37_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (!ExportExcelTool.IsExcelInstall())
            {
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Bilgisayarınız da Excel Yüklü Değil"), BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            else
                CostReport(1);
        }

        /// <summary>
        /// Opens the change log for the focused row's TourVehicle record, passing 0 when
        /// TourVehicleId is null. Nothing happens when no row is focused.
        /// </summary>
        private void barButtonItem38_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            TransferInfo Item = (TransferInfo)gridView2.GetFocusedRow();
            if (Item != null)
            {
                LogList frm = new LogList();
                frm.TableName = "TourVehicle";
                frm.RecId = Item.TourVehicleId.GetValueOrDefault();
                frm.ShowDialog();
            }
        }
        /// <summary>
        /// Opens the change log for the focused row's own TransferOperation record through its
        /// RecId.
        /// </summary>
        private void barButtonItem39_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            TransferInfo Item = (TransferInfo)gridView2.GetFocusedRow();
            if (Item != null)
            {
                LogList frm = new LogList();
                frm.TableName = "TransferOperation";
                frm.RecId = Item.RecId;
                frm.ShowDialog();
            }
        }
    }
}
