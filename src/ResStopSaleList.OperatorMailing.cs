/*
 * Runs the stop sale list form's row actions and its per-operator Excel mailing. The row actions
 * cancel a stop sale after a permission check and a confirmation, open its change log, open the
 * focused row on double-click, and show the send popup. ExcelDosyaHazirla picks the operators to
 * notify and builds a request from the three region filters. For each operator that has mail
 * enabled and has addresses, it flattens that operator's stop sales through FiilObject into an
 * Excel workbook, saves it and mails it through MAPI. ExcelDosyaHazirlaTask runs this as an
 * awaitable task that still executes on the UI thread.
 */
using DevExpress.Utils.Menu;
using DevExpress.XtraGrid.Views.Base;
using BelteTix.Data;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using DevExpress.XtraEditors;
using System.IO;
using Microsoft.Office.Interop.Excel;

namespace BelteTix
{
    public partial class ResStopSaleList : DevExpress.XtraEditors.XtraForm
    {

        /// <summary>
        /// Cancels the focused stop sale. Nothing happens when no row is focused, because
        /// GetFocusedRow then yields null. A non-empty result from SecControl is shown as an error
        /// and blocks the delete. Otherwise the user must confirm before the server delete runs.
        /// </summary>
        private void barButtonItem4_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            StopSaleInfo st = (StopSaleInfo)gridView1.GetFocusedRow();

            if (st != null)
            {
                string Sonuc = BelteTixMain.SecControl(formName, st.Authority, islemTipi.Iptal).ToString().Trim();
                if (Sonuc.Length > 0)
                {
                    System.Windows.Forms.MessageBox.Show(BelteTixMain.kelimeKontrol(Name, Sonuc), BelteTixMain.kelimeKontrol(Name, "Dikkat"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                }
                else
                {
                    if (
                        System.Windows.Forms.MessageBox.Show(
                        BelteTixMain.kelimeKontrol(Name, "İptali Onaylıyor Musunuz?"),
                        BelteTixMain.kelimeKontrol(Name, "Dikkat"),
                        System.Windows.Forms.MessageBoxButtons.YesNo,
                        System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                    {

                        // The shared progress worker is started only if idle, because
                        // RunWorkerAsync on a busy BackgroundWorker throws. After the delete it is
                        // reset and cancelled, and Yenile reloads the grid so the deleted row
                        // disappears.
                        if (!BelteTixMain.progresWorker.IsBusy)
                        {
                            BelteTixMain.progresWorker.RunWorkerAsync();
                        }
                        BelteTixMain.rClient.DeleteStopSale(st.RecId);

                        if (BelteTixMain.progresWorker.IsBusy)
                        {
                            BelteTixMain.progresWorker.ReportProgress(0);
                            BelteTixMain.progresWorker.CancelAsync();
                        }
                        Yenile();
                    }
                }
            }
        }

        /// <summary>
        /// Opens the change log for the focused stop sale. With an empty grid, the record id and
        /// authority stay 0 and the table name stays empty. These values still go through the
        /// permission check and into LogList.
        /// </summary>
        private void barButtonItem5_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            int i_Id = 0;
            int Auth = 0;
            string tableName = String.Empty;
            if (gridView1.RowCount > 0)
            {
                StopSaleInfo StopSale = (StopSaleInfo)gridView1.GetFocusedRow();
                i_Id = StopSale.RecId;
                // This expects the row's Authority to have a value, since Value on a null Nullable
                // throws.
                Auth = StopSale.Authority.Value;
                tableName = nameof(ResStopSale);
            }
            string Sonuc = BelteTixMain.SecControl(formName, Auth, islemTipi.Log).ToString().Trim();
            if (Sonuc.Length > 0)
            {
                System.Windows.Forms.MessageBox.Show(BelteTixMain.kelimeKontrol(Name, Sonuc), BelteTixMain.kelimeKontrol(Name, "Dikkat"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
            else
            {
                LogList frm = new LogList();
                frm.TableName = tableName;
                frm.RecId = i_Id;
                frm.ShowDialog();
            }
        }

        private void gridView1_DoubleClick(object sender, EventArgs e)
        {
            // A double-click reuses the handler of barButtonItem2, so both paths share one code
            // path.
            barButtonItem2.PerformClick();
        }

        /// <summary>
        /// Turns stop sale records into export rows, one or more per record. Room types for every
        /// hotel in the list are fetched in one server call. A record is treated as covering the
        /// whole hotel when its room count equals the hotel's room type count; this compares counts
        /// only, not which types are listed. For example, a hotel with 3 room types and a record
        /// with 3 rooms gives one "&lt;All&gt;" row. The same hotel with a 2-room record gives two
        /// rows, one per room. A record with no rooms gives no rows unless its hotel also has no
        /// room types. The durum argument is not read.
        /// </summary>
        private List<ExportStopSale> FiilObject(List<ResStopSale> saleList,bool durum)
        {
            List<ExportStopSale> exportStopSales = new List<ExportStopSale>();
            List<HotelRoomType> hotelRoomTypes = new List<HotelRoomType>();
            if (saleList.Any())
            {
                List<int?> HotelIds = saleList.Select(r => r.HotelId).ToList();
                hotelRoomTypes = BelteTixMain.rClient.GetHotelRoomTypelistAll(HotelIds);
            }
            foreach (var it in saleList)
            {
                // The region chain runs from hotel to region, then SubRegionId, then the
                // sub-region Remark. A missing link makes FirstOrDefault return 0 and the final
                // Region null; no exception is raised.
                int region = BelteTixMain.hotelList.Where(r => r.RecId == it.HotelId).Select(r => r.Region).FirstOrDefault();
                int subRegion = BelteTixMain.regionList.Where(r => r.RecId == region).Select(r => r.SubRegionId).FirstOrDefault();
                if (hotelRoomTypes.Where(r => r.HotelId == it.HotelId).Count() == it.StopSaleRooms.Count)
                {
                    ExportStopSale detay = new ExportStopSale();
                    detay.BeginDate = it.BeginDate;
                    detay.Region = BelteTixMain.SubregionList.Where(r => r.RecId == subRegion).Select(r => r.Remark).FirstOrDefault();
                    // SaveDate must be set, because its Value is read unconditionally.
                    detay.DeclareDate = it.SaveDate.Value.Date;
                    detay.RecId = it.RecId;
                    detay.UpdateDate = it.UpdateDate;
                    detay.BoardRemark = it.BoardRemark;
                    // A null or 0 StopType becomes "Stop"; any other value becomes "Free".
                    if (it.StopType.GetValueOrDefault(0) == 0)
                    {
                        detay.StopType = "Stop";
                    }
                    else
                    {
                        detay.StopType = "Free";
                    }
                    // State becomes "New" when the record was saved today. "Update" overrides it
                    // when the record was also updated today. Otherwise State is left unset.
                    if (it.SaveDate >= DateTime.Today && it.SaveDate < DateTime.Today.AddDays(1))
                    {
                        detay.State = "New";
                    }
                    if (it.UpdateDate >= DateTime.Today && it.UpdateDate < DateTime.Today.AddDays(1))
                    {
                        detay.State = "Update";
                    }
                    detay.EndDate = it.EndDate;
                    detay.HotelId = it.HotelId;
                    detay.HotelName = BelteTixMain.hotelList.Where(r => r.RecId == it.HotelId).Select(r => r.HotelName).FirstOrDefault();
                    detay.RoomType = "<All>";
                    // In the whole-hotel row, Room becomes "Sng" if any room has an Accommodation
                    // above 0; otherwise it becomes "<All>".
                    if (it.StopSaleRooms.Any(r => r.Accommodation.GetValueOrDefault(0) > 0))
                    {
                        detay.Room = "Sng";
                    }
                    else
                    {
                        detay.Room = "<All>";
                    }
                    detay.Description = it.Remark;
                    detay.MinStayDay = it.MinStayDay.GetValueOrDefault(0);
                    detay.IsCheckinStop = it.IsCheckinStop.GetValueOrDefault(false);
                    exportStopSales.Add(detay);
                }
                else
                {
                    foreach (var room in it.StopSaleRooms)
                    {
                        ExportStopSale detay = new ExportStopSale();
                        detay.BeginDate = it.BeginDate;
                        detay.Region = BelteTixMain.SubregionList.Where(r => r.RecId == subRegion).Select(r => r.Remark).FirstOrDefault();
                        detay.DeclareDate = it.SaveDate.Value.Date;
                        detay.RecId = it.RecId;
                        detay.EndDate = it.EndDate;
                        detay.HotelId = it.HotelId;
                        detay.UpdateDate = it.UpdateDate;
                        detay.BoardRemark = it.BoardRemark;
                        if (it.StopType.GetValueOrDefault(0) == 0)
                        {
                            detay.StopType = "Stop";
                        }
                        else
                        {
                            detay.StopType = "Free";
                        }
                        if (it.SaveDate >= DateTime.Today && it.SaveDate < DateTime.Today.AddDays(1))
                        {
                            detay.State = "New";
                        }
                        if (it.UpdateDate >= DateTime.Today && it.UpdateDate < DateTime.Today.AddDays(1))
                        {
                            detay.State = "Update";
                        }
                        detay.HotelName = BelteTixMain.hotelList.Where(r => r.RecId == it.HotelId).Select(r => r.HotelName).FirstOrDefault();
                        // A room type id not found among the fetched types leaves RoomType null.
                        detay.RoomType = hotelRoomTypes.Where(r => r.RecId == room.RoomTypeId).Select(r => r.Remark).FirstOrDefault();
                        detay.Description = it.Remark;
                        if (!String.IsNullOrEmpty(room.AccommodationRemark))
                        {
                            detay.Room = room.AccommodationRemark;
                        }
                        else
                        {
                            detay.Room = "<All>";
                        }
                        detay.MinStayDay = it.MinStayDay.GetValueOrDefault(0);
                        detay.IsCheckinStop = it.IsCheckinStop.GetValueOrDefault(false);
                        exportStopSales.Add(detay);
                    }
                }
            }
            return exportStopSales;
        }   

        /// <summary>
        /// Disables the grid while the send popup is open, so rows cannot change under the pending
        /// mailing.
        /// </summary>
        private void barButtonItem6_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            gridControl1.Enabled = false;
            popupContainerControl1.Show();
        }

        public System.Threading.Tasks.Task<bool> ExcelDosyaHazirlaTask()
        {
            // The task is created and started explicitly, and ExcelDosyaHazirla is invoked on the
            // UI thread, since it reads and sets form controls.
            System.Threading.Tasks.Task<bool> gorev = new System.Threading.Tasks.Task<bool>(() => (bool)Invoke(new Func<bool>(ExcelDosyaHazirla)));
            gorev.Start();
            return gorev;
        }

        /// <summary>
        /// Returns false when Excel is missing, when there is nothing to send, or when the user
        /// declines. It returns true once the mailing loop has finished, even if no mail was
        /// actually sent.
        /// </summary>
        public bool ExcelDosyaHazirla()
        {
            if (!ExportExcelTool.IsExcelInstall())
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Bilgisayarınız da Excel Yüklü Değil"), BelteTixMain.kelimeKontrol(Name, "Dikkat"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return false;
            }

            List<int> operators = new List<int>();
            // StopSaleList holds the records currently on screen. If it has any, the recipients
            // come from GetStopSalesEmail. Otherwise they come from the operators that have stop
            // sales dated today on the server.
            operators = StopSaleList.GroupBy(p => p.RecId).Select(c => c.Key).ToList();
            List<int> OperatorId = new List<int>();
            if (operators.Any())
            {
                OperatorId = GetStopSalesEmail(true);
            }
            else
            {
                OperatorId = BelteTixMain.rClient.GetStopSaleOperatorByToday(DateTime.Today);
            }
            if (OperatorId.Any())
            {
                if (System.Windows.Forms.MessageBox.Show(
                        BelteTixMain.kelimeKontrol(Name, "Ekrandaki Kayıtlar Gönderilecek Onaylıyor Musunuz?"),
                        BelteTixMain.kelimeKontrol(Name, "Dikkat"),
                        System.Windows.Forms.MessageBoxButtons.YesNo,
                        System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No)
                {
                    return false;
                }
            }
            else
            {
                // The progress worker is stopped before the information box so its display does
                // not stay up behind the message.
                if (BelteTixMain.progresWorker.IsBusy)
                {
                    BelteTixMain.progresWorker.ReportProgress(0);
                    BelteTixMain.progresWorker.CancelAsync();
                }
                System.Windows.Forms.MessageBox.Show(
                        BelteTixMain.kelimeKontrol(Name, "Gönderilecek Kayıt Bulunamadı"),
                        BelteTixMain.kelimeKontrol(Name, "Dikkat"),
                        System.Windows.Forms.MessageBoxButtons.OK,
                        System.Windows.Forms.MessageBoxIcon.Information);
                return false;
            }
            if (OperatorId.Any())
            {
                List<int> OprId = new List<int>();
                OprId.AddRange(OperatorId);
                StopSaleRequest request = new StopSaleRequest();
                // Each checked combo's EditValue is a comma-separated id list. A null value
                // becomes an empty string whose split yields one empty entry; that entry is
                // filtered out, leaving the filter unused. A non-numeric entry makes
                // Convert.ToInt32 throw.
                string[] subregions = Convert.ToString(subregioncheckedComboBoxEdit.EditValue).Split(',');
                if (subregions.Where(r => r != "").Any())
                {
                    subregions.Where(r => r != "").ToList().ForEach(r => request.SubRegions.Add(Convert.ToInt32(r)));
                }
                string[] regions = Convert.ToString(AnacheckedComboBoxEdit2.EditValue).Split(',');
                if (regions.Where(r => r != "").Any())
                {
                    regions.Where(r => r != "").ToList().ForEach(r => request.MainRegions.Add(Convert.ToInt32(r)));
                }

                string[] regions2 = Convert.ToString(checkedComboBoxEdit1.EditValue).Split(',');
                if (regions2.Where(r => r != "").Any())
                {
                    regions2.Where(r => r != "").ToList().ForEach(r => request.Regions.Add(Convert.ToInt32(r)));
                }
                barEditItem1.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                // The bar counts one step per operator id, including operators that are skipped.
                repositoryItemProgressBar1.Maximum = OprId.Count;
                repositoryItemProgressBar1.Step = 1;
                MAPI mapi = new MAPI();
                int sayac = 1;
                foreach (var operatorID in OprId)
                {
                    // Operators without SendStopSaleMail only advance the counter. Passing this
                    // check also guarantees the operator exists in operatorList, which the
                    // OperatorCode lookup below relies on.
                    if (!BelteTixMain.operatorList.Any(r => r.RecId == operatorID && r.SendStopSaleMail == true))
                    {
                        barEditItem1.EditValue = sayac;
                        sayac++;
                    }
                    else
                    {
                        // A fresh MAPI object per operator keeps recipients and attachments from
                        // piling up across operators.
                        mapi = new MAPI();
                        List<String> email = BelteTixMain.rClient.GetOperatorMailAddress(operatorID);
                        if (email.Any())
                        {
                            // The same request object is reused; only OperatorId and
                            // RecordDateBegin change per operator, and the region filters stay as
                            // built above.
                            request.OperatorId = operatorID;
                            request.RecordDateBegin = DateTime.Today;
                            List<ResStopSale> yeniStopSaleList = BelteTixMain.rClient.GetStopSaleTodayByOperator(request);
                            List<ResStopSale> eskiStopSaleList = BelteTixMain.rClient.GetAllStopSaleByOperatorContractService(request);
                            List<ExportStopSale> exportStopSalesYeni = FiilObject(yeniStopSaleList,true);
                            List<ExportStopSale> exportStopSalesEski = FiilObject(eskiStopSaleList,false);

                            // Each operator gets its own hidden Excel instance and workbook. The
                            // full list always gets a sheet; the new stop sales get one only when
                            // any were recorded today. Both sheets are sorted by hotel name.
                            Microsoft.Office.Interop.Excel.Application excapp = new Microsoft.Office.Interop.Excel.Application();
                            excapp.Visible = false;
                            Workbook excwbook = excapp.Workbooks.Add(true);

                            string stopNumber = BelteTixMain.rClient.GetLastStopNumberByOperator(operatorID);
                            string operatorCode = BelteTixMain.operatorList.Where(r => r.RecId == operatorID).FirstOrDefault().OperatorCode;
                            // This expects companyList to hold at least one entry, since index 0
                            // supplies the sheet, file and mail titles.
                            excapp.Worksheets.Add(AddBook(excapp, BelteTixMain.companyList[0].Title2 + " STOP SALE LIST ", exportStopSalesEski.OrderBy(r => r.HotelName).ToList(), stopNumber));

                            if (exportStopSalesYeni.Any())
                                excapp.Worksheets.Add(AddBook(excapp, BelteTixMain.companyList[0].Title2 + " NEW STOP SALE", exportStopSalesYeni.OrderBy(r => r.HotelName).ToList(), stopNumber));
                            Microsoft.Office.Interop.Excel.Worksheet sheets = (Worksheet)excapp.ActiveSheet;
                            sheets.Delete();
                            // For example, Title2 "ABC", stop number "12" and operator code "OP1"
                            // give "ABC Stop Sale List12_OP1.xls" under xmlPath.
                            string path = string.Format("{0}{1} Stop Sale List{2}_{3}.xls", BelteTixMain.xmlPath, BelteTixMain.companyList[0].Title2, stopNumber, operatorCode);
                            excwbook.SaveAs(path, XlFileFormat.xlOpenXMLWorkbook, Type.Missing, Type.Missing, Type.Missing, Type.Missing, XlSaveAsAccessMode.xlShared, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                            // When chkStopMail is checked, no recipients are added and no mail is
                            // sent. The saved file is then left in xmlPath, because the delete
                            // below runs only on the send path.
                            if (!chkStopMail.Checked)
                            {
                                foreach (String emailad in email)
                                {
                                    mapi.AddRecipientTo(emailad);
                                }
                            }

                            // The workbook is closed without saving again before the file is
                            // attached and deleted, so that Excel no longer holds it open.
                            excwbook.Close(false, false);

                            if (System.IO.File.Exists(path) && !chkStopMail.Checked)
                            {
                                mapi.AddAttachment(path);
                                mapi.SendMailDirect(BelteTixMain.companyList[0].Title2 + " STOP SALE LIST", memoEdit1.Text);
                                System.IO.File.Delete(path);
                            }
                        }
                        // Both branches advance the counter, so skipped operators still move the
                        // bar.
                        sayac++;
                        barEditItem1.EditValue = sayac;
                    }
                }
                // Two collections with a finalizer wait in between let the runtime wrappers of the
                // Excel COM objects created in the loop be finalized. GetTotalMemory(true) forces
                // one more collection; its returned values are discarded.
                GC.GetTotalMemory(false);
                GC.Collect();
                GC.WaitForPendingFinalizers();
                GC.Collect();
                GC.GetTotalMemory(true);
                barEditItem1.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            }
            return true;
        }
    }
}
