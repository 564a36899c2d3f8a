/*
 * Handles the stop-sale actions of the quota grid: it exports the grid to Excel with cell markers
 * stripped, opens a request editor for the selected dates, shows a context menu on right-click,
 * highlights selected cells, and saves a stop-sale record for the selected cells. The request and
 * stop handlers work the same way. They keep only selected cells whose column field name is all
 * digits and sort those cells by visible index. They parse the leftmost and rightmost field names
 * as ddMMyy to get the date range, and collect each selected row's RoomTypeId once. The createStop
 * field lets the stop handler run without prompts, messages or a grid refresh.
 */
using DevExpress.XtraEditors.Controls;
using BelteTix.Data;
using BelteTix.Helpers.StopSale;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace BelteTix.Reports
{
    public partial class QuotaControlForm : DevExpress.XtraEditors.XtraForm
    {

        private void barButtonItem2_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                // Each part of DateTime.Now is read separately and zero-padded into
                // MMddyyyyHHmmss. For example, 5 March 2024 09:07:03 gives "03052024090703.xlsx"
                // in the user's temp folder.
                var fileName = DateTime.Now.Month.ToString().PadLeft(2, '0') + DateTime.Now.Day.ToString().PadLeft(2, '0') + DateTime.Now.Year.ToString() + DateTime.Now.Hour.ToString().PadLeft(2, '0') + DateTime.Now.Minute.ToString().PadLeft(2, '0') + DateTime.Now.Second.ToString().PadLeft(2, '0') + ".xlsx";
                string tempPath = Path.GetTempPath();
                var filePath = tempPath + fileName;
                gridControl1.ExportToXlsx(filePath);
                // The wait form is shown only after the export, and only if it is not already
                // visible. Every exit path closes it again.
                if (!BelteTixMain.Splash.IsSplashFormVisible)
                    BelteTixMain.Splash.ShowWaitForm();
                Microsoft.Office.Interop.Excel.Application myExcel = new Microsoft.Office.Interop.Excel.Application();
                // Opens the exported workbook through Excel interop and edits its first worksheet
                // in place.
                Microsoft.Office.Interop.Excel.Workbook myWorkbook = myExcel.Workbooks.Open(filePath, 0, false, 5, "", "", false, Microsoft.Office.Interop.Excel.XlPlatform.xlWindows, "", true, false, 0, true, false, false);
                Microsoft.Office.Interop.Excel.Worksheet Sheet = myWorkbook.Worksheets[1];
                foreach (Microsoft.Office.Interop.Excel.Range cell in Sheet.UsedRange)
                {
                    string cellText = cell.Value2;
                    // Only non-empty text cells that contain a slash are rewritten. All other
                    // cells keep the exported values.
                    if (cellText != null && cellText.Contains("/"))
                    {
                        // The "@" text format keeps Excel from reading the rewritten value, such
                        // as "5/3", as a date or fraction.
                        cell.NumberFormat = "@";
                        // Removes each of the six two-character suffixes from the displayed value.
                        // cellText still holds the original text, so the check below still sees
                        // the markers.
                        cell.Value2 = (cellText).Replace("/y", "")
                                           .Replace("/o", "")
                                           .Replace("/x", "")
                                           .Replace("/z", "")
                                           .Replace("/b", "")
                                           .Replace("/q", "");
                        
                        if (cellText.ToString().Contains("/"))
                        {
                            // Splits the original text on '/'. For example, "5/3/y" gives
                            // ["5","3","y"]. If checkEditStop is ticked and a "y" part is present
                            // with no z, q, o or b part, the second part becomes "0" and the cell
                            // shows "5/0" instead of "5/3".
                            var parts = cellText.ToString().Split('/');
                            if (parts.Any(p => p == "y") && checkEditStop.Checked && !(parts.Any(p => p == "z") || parts.Any(p => p == "q") || parts.Any(p => p == "o") || parts.Any(p => p == "b")))
                            { parts[1] = "0"; cell.Value2 = parts[0] + "/" + parts[1]; }
                        }

                        // Writes Value2 back through set_Value so the rewritten value is stored in
                        // the cell.
                        cell.set_Value(Type.Missing, cell.Value2);
                    }
                }
                // Replacing ".xls" turns "…0703.xlsx" into "…0703x.xlsx", so the edited sheet is
                // saved as a second file next to the raw export.
                Sheet.SaveAs(filePath.Replace(".xls", "x.xls"));

                // Ends every running process named EXCEL, including the interop instance started
                // above, before the raw export is deleted.
                System.Diagnostics.Process[] processes = System.Diagnostics.Process.GetProcessesByName("EXCEL");
                processes.ToList().ForEach(c => c.Kill());
                // Only the unedited export is deleted. The "x.xlsx" copy stays in the temp folder
                // and is opened next.
                File.Delete(filePath);
                if (BelteTixMain.Splash.IsSplashFormVisible)
                    BelteTixMain.Splash.CloseWaitForm();
                // Starts the saved copy with the shell "Open" verb, so the program registered for
                // .xlsx files opens it.
                System.Diagnostics.Process p = new System.Diagnostics.Process();
                p.StartInfo.FileName = filePath.Replace(".xls", "x.xls"); ;
                p.StartInfo.Verb = "Open";
                p.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Normal;
                p.Start();
                p.Dispose();
            }
            catch (Exception)
            {
                // Any exception in the export, the interop work or the file steps ends here. The
                // wait form is closed and an error box is shown, with no partial result opened.
                if (BelteTixMain.Splash.IsSplashFormVisible)
                    BelteTixMain.Splash.CloseWaitForm();
                DevExpress.XtraEditors.XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, " Açılamadı."), BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Opens QuotaControlEdit for the selected date cells. It passes the hotel, operator,
        /// distinct room types and a salable flag. It stops early on an empty selection, on any
        /// cell marked "/x", or when the hotel has no HotelInformationId.
        /// </summary>
        private void barButtonItem3_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {

            // Digit-only field names mark the date columns. Cells in other columns, such as the
            // room type column, are ignored.
            var selectedCells = bandedGridView1.GetSelectedCells().Where(p => p.Column.FieldName.All(char.IsDigit)).ToList();
            if (selectedCells.Count() == 0)
                return;
            // After sorting by visible index, the first cell is the leftmost selected date column
            // and the last is the rightmost. These two give the range's start and end dates.
            selectedCells = selectedCells.OrderBy(p => p.Column.VisibleIndex).ToList();
            int? rowHandle = -1;
            List<int> RoomTypeIds = new List<int>();
            bool salableRoom = false;
            foreach (var c in selectedCells)
            {
                // Because the list is sorted by column, not row, a row can be visited again after
                // another row; its room type id is added only once.
                if (rowHandle == -1 || rowHandle != c.RowHandle)
                {
                    rowHandle = c.RowHandle;
                    if (!RoomTypeIds.Contains(Convert.ToInt32(bandedGridView1.GetRowCellValue(rowHandle.Value, "RoomTypeId"))))
                        RoomTypeIds.Add(Convert.ToInt32(bandedGridView1.GetRowCellValue(rowHandle.Value, "RoomTypeId")));
                }
                // Each chosen cell is checked for markers.
                var text = bandedGridView1.GetRowCellValue(rowHandle.Value, c.Column.FieldName).ToString();
                // One "/x" cell anywhere in the selection cancels the whole request before any
                // form is opened.
                if (text.Contains("/x"))
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Daha önce talep geçilmiş tarihler var"));
                    return;
                }
                // salableRoom becomes true if at least one selected cell carries "/z", "/r", "/b"
                // or "/y". It is never reset to false.
                if (text.Contains("/z") || text.Contains("/r") || text.Contains("/b") || text.Contains("/y"))
                    salableRoom = true;

            }


            // Looks up the selected hotel in hotelList. If the hotel is not found, FirstOrDefault
            // yields 0, which fails the "> 0" test the same way a zero HotelInformationId does.
            if (!(BelteTixMain.hotelList
                .Where(p => p.RecId == Convert.ToInt32(HotelSearchLookUpEdit.EditValue))
                .Select(s => s.HotelInformationId)
                .FirstOrDefault() > 0)
                )
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, " HotelInformationId yok"));
                return;
            }
            var newForm = new QuotaControlEdit();
            var fName = selectedCells.Select(p => p.Column.FieldName).First();
            // Field names are read as ddMMyy with the century fixed to 20. For example, "150324"
            // gives 15 March 2024.
            newForm.BeginDateEditor.EditValue = new DateTime(Convert.ToInt32("20" + fName.Substring(4, 2)), Convert.ToInt32(fName.Substring(2, 2)), Convert.ToInt32(fName.Substring(0, 2)));
            fName = selectedCells.Select(p => p.Column.FieldName).Last();
            newForm.EndDateEditor.EditValue = new DateTime(Convert.ToInt32("20" + fName.Substring(4, 2)), Convert.ToInt32(fName.Substring(2, 2)), Convert.ToInt32(fName.Substring(0, 2)));
            newForm.HotelId = Convert.ToInt32(HotelSearchLookUpEdit.EditValue);
            newForm.OperatorId = Convert.ToInt32(OperatorSearchLookUpEdit.EditValue);
            newForm.RoomTypeIds = RoomTypeIds;
            newForm.salableRoom = salableRoom;
            // The editor is modal and the grid is not searched again afterwards.
            newForm.ShowDialog();
        }

        private void bandedGridView1_MouseUp(object sender, MouseEventArgs e)
        {
            // The handler is only useful when the sender is a GridView. Otherwise it returns
            // without showing a menu.
            DevExpress.XtraGrid.Views.Grid.GridView view = sender as DevExpress.XtraGrid.Views.Grid.GridView;
            if (view == null) return;
            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo hi = view.CalcHitInfo(new Point(e.X, e.Y));
            // The menu appears only for a right button release over a data row. It opens at the
            // screen cursor position, not at the view-relative e.X and e.Y.
            if ((e.Button & MouseButtons.Right) != 0 && hi.InRow)
            {
                popupMenu1.ShowPopup(Control.MousePosition);
            }
        }

        private void bandedGridView1_RowCellStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowCellStyleEventArgs e)
        {
            // Gives every selected cell CornflowerBlue as BackColor2 while the grid paints it.
            // Unselected cells keep their normal appearance.
            if (bandedGridView1.IsCellSelected(e.RowHandle, e.Column))
            {
                e.Appearance.BackColor2 = System.Drawing.Color.CornflowerBlue;
            }
        }

        /// <summary>
        /// Builds a ResStopSale for the selected date range, the selected hotel and operator, and
        /// the distinct room types. It saves the record through StopSaleService and then updates
        /// salable rooms for the same range.
        /// </summary>
        private void barButtonItem4_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            var selectedCells = bandedGridView1.GetSelectedCells().Where(p => p.Column.FieldName.All(char.IsDigit)).ToList();
            if (selectedCells.Count() == 0)
                return;
            selectedCells = selectedCells.OrderBy(p => p.Column.VisibleIndex).ToList();
            int? rowHandle = -1;
            List<int> RoomTypeIds = new List<int>();
            foreach (var c in selectedCells)
            {
                if (rowHandle == -1 || rowHandle != c.RowHandle)
                {
                    rowHandle = c.RowHandle;
                    // Room type ids are kept unique, as in the booking request handler.
                    if (!RoomTypeIds.Contains(Convert.ToInt32(bandedGridView1.GetRowCellValue(rowHandle.Value, "RoomTypeId"))))
                    {
                        RoomTypeIds.Add(Convert.ToInt32(bandedGridView1.GetRowCellValue(rowHandle.Value, "RoomTypeId")));
                    }
                    bandedGridView1.GetRowCellValue(rowHandle.Value, c.Column.FieldName).ToString();
                }

            }

            var fName = selectedCells.Select(p => p.Column.FieldName).First();
            var beginDate = new DateTime(Convert.ToInt32("20" + fName.Substring(4, 2)), Convert.ToInt32(fName.Substring(2, 2)), Convert.ToInt32(fName.Substring(0, 2)));
            // Only the start date is checked against today. When createStop is true, past dates
            // are allowed and the confirmation below is skipped.
            if (beginDate < DateTime.Today && !createStop)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Geçmiş tarihli stop girilemez"));
                return;
            }

            if (!createStop)
            {
                if (DevExpress.XtraEditors.XtraMessageBox.Show("Seçili tarihlere stop kaydedilsin mi?", BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    return;
                }
            }
            fName = selectedCells.Select(p => p.Column.FieldName).Last();
            var editDate = new DateTime(Convert.ToInt32("20" + fName.Substring(4, 2)), Convert.ToInt32(fName.Substring(2, 2)), Convert.ToInt32(fName.Substring(0, 2)));
            // FirstOrDefault may yield null when no operator is selected; the method then
            // returns without saving.
            BelteTix.Data.Operator ope = BelteTixMain.operatorList.Where(p => p.RecId == Convert.ToInt32(OperatorSearchLookUpEdit.EditValue)).FirstOrDefault();
            if (ope == null) return;
            // The child records created below copy newStop.RecId as their StopSaleId. That is why
            // RecId is assigned before any of them.
            ResStopSale newStop = new ResStopSale();
            newStop.Active = 0;
            newStop.Authority = BelteTixMain.yetki("StopSale").FirstOrDefault().RecId;
            newStop.BeginDate = beginDate;
            newStop.DeclareDate = DateTime.Now;
            newStop.EndDate = editDate;
            newStop.HotelId = Convert.ToInt32(HotelSearchLookUpEdit.EditValue);
            newStop.IsCheckinStop = false;
            newStop.MinStayDay = 0;
            newStop.RecId = Int32.MinValue;
            newStop.OnlineStatus = 0;
            newStop.RecordSource = 0;
            newStop.RoomNumber = 0;
            newStop.SaleRoomNumber = 0;
            newStop.RecordUser = BelteTixMain.bizimUser.UserCode;
            // Using DeclareDate gives SaveDate and DeclareDate the same timestamp.
            newStop.SaveDate = newStop.DeclareDate;
            newStop.State = State.Add;
            newStop.StopSaleMarkets = new List<StopSaleMarket>();
            newStop.StopSaleOperatorDifs = new List<StopSaleOperatorDif>();
            newStop.StopSaleOperatorLists = new List<StopSaleOperatorList>();
            newStop.StopSaleOperators = new List<StopSaleOperator>();
            // The chosen operator is added twice: once as a StopSaleOperator and once in
            // StopSaleOperatorLists. Both are marked State.Add.
            StopSaleOperator eklenecek = new StopSaleOperator();
            eklenecek.State = State.Add;
            newStop.NucleusStatus = 1;
            eklenecek.OperatorId = ope.RecId;
            eklenecek.StopSaleId = newStop.RecId;
            newStop.StopSaleOperators.Add(eklenecek);

            StopSaleOperatorList opList = new StopSaleOperatorList();
            opList.State = State.Add;
            opList.OperatorId = ope.RecId;

            opList.StopSaleId = newStop.RecId;
            newStop.StopSaleOperatorLists.Add(opList);
            newStop.StopSaleOpGroups = new List<StopSaleOpGroup>();
            newStop.StopSaleRooms = new List<StopSaleRoom>();
            newStop.StopType = 0;
            StopSaleService newSto = new StopSaleService();
            newSto.MarketView = new List<OperatorView>();
            newSto.OperatorGroupView = new List<OperatorView>();
            newSto.OperatorView = new List<OperatorView>();
            newSto.BoardView = new List<OperatorView>();
            // Every board the hotel offers on the start date is added to BoardView already
            // checked, so the stop covers all boards.
            List<BelteTix.Data.Board> boardlist = BelteTixMain.rClient.GetHotelBoardList(newStop.HotelId.GetValueOrDefault(), beginDate);
            foreach (var board in boardlist)
            {
                newSto.BoardView.Add(new OperatorView() { Check = true, Code = board.Code, RecId = board.RecId });
            }
            // A missing market or group id on the operator becomes 0 through GetValueOrDefault.
            newSto.OperatorView.Add(new OperatorView() { Check = true, Code = ope.OperatorCode, RecId = ope.RecId, MarketId = ope.MarketId.GetValueOrDefault(), GroupId = ope.OperatorGroupId.GetValueOrDefault() });
            newSto.HaricOperatorView = new List<OperatorView>();
            newSto.RoomTypes = new List<RoomTypeHotelForStop>();
            newSto.ActionType = islemTipi.Yeni;
            var RoomTypeList = BelteTixMain.rClient.GetHotelRoomTypelist(newStop.HotelId.GetValueOrDefault());
            // Each distinct room type becomes one StopSaleRoom with Accommodation 0, so checked
            // room types get AccType 0 below.
            foreach (var roomTypeId in RoomTypeIds)
            {
                var addStopSaleRoom = new StopSaleRoom();
                addStopSaleRoom.RoomTypeId = roomTypeId;
                addStopSaleRoom.StopSaleId = newStop.RecId;
                addStopSaleRoom.State = State.Add;
                addStopSaleRoom.Accommodation = 0;
                newStop.StopSaleRooms.Add(addStopSaleRoom);
                // The handler is attached once per room type. When StopSaleInformation is raised,
                // it runs once for each room type, and any "No" answer sets StopProsses.
                newSto.StopSaleInformation += delegate (string message, StopSaleBase stopSale)
                {
                    if (!createStop)
                    {
                        if (DevExpress.XtraEditors.XtraMessageBox.Show("Tarihler Arasında Otele StopSale Girilmiş (" + message + ") Devam etmek istiyormusunuz?", BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                        {
                            // Setting StopProsses on the passed stopSale is how declining is
                            // signalled back to the service. Under createStop there is no prompt
                            // and the flag is never set here.
                            stopSale.StopProsses = true;
                        }
                    }

                };
            }
            // Every room type of the hotel is listed for the service. Room types with a matching
            // stop room are checked, and the rest are added unchecked with no accommodations.
            foreach (var hotelRoomType in RoomTypeList)
            {
                var newRt = new RoomTypeHotelForStop();
                var rCode = BelteTixMain.RoomTypeList.Where(cl => cl.RecId == hotelRoomType.RoomTypeId)
                       .Select(cl => cl.Code)
                       .FirstOrDefault();
                // This matches the stop room's RoomTypeId against the hotel room type's RecId,
                // while the code lookup above matches against hotelRoomType.RoomTypeId.
                var roomType = newStop.StopSaleRooms.Where(cl => cl.RoomTypeId == hotelRoomType.RecId).FirstOrDefault();
                if (roomType == null)
                {
                    newRt.Check = false;
                    newRt.AccType = 0;
                    newRt.RoomRemark = hotelRoomType.Remark;
                    newRt.RecId = hotelRoomType.RecId;
                    newRt.Code = rCode;
                    newRt.Accommodation = new List<AccommodationForStop>();
                    newRt.AccommodationType = string.Empty;
                }
                else
                {
                    newRt.Check = true;
                    newRt.AccType = roomType.Accommodation.GetValueOrDefault();
                    newRt.RecId = hotelRoomType.RecId;
                    newRt.Code = rCode;
                    newRt.RoomRemark = hotelRoomType.Remark;
                    newRt.AccommodationType = string.Empty;
                    roomType.StopSaleRoomAccAccomodations.ForEach(r => newRt.Accommodation.Add(new AccommodationForStop() { RecId = r.RecId, Adult = r.Accomodation.Value, RoomId = r.RoomId }));
                    newRt.AccommodationType = string.Empty;
                    // Collects the Remark of each adult type whose Adults count appears in the
                    // room's accommodations, then trims the trailing comma. For example, adult
                    // types 2→"A" and 3→"B" with accommodations for 2 and 3 adults give "A,B".
                    foreach (var tipi in BelteTixMain.AdultTypeList)
                    {
                        if (newRt.Accommodation.Any(r => r.Adult == tipi.Adults))
                        {
                            newRt.AccommodationType += tipi.Remark + ",";
                        }
                    }
                    newRt.AccommodationType = newRt.AccommodationType.TrimEnd(',');
                }
                newSto.RoomTypes.Add(newRt);
            }
            // Errors come before Descriptions in the message, and each entry ends with a newline.
            var Cevap = newSto.SaveChanges(newStop);
            string wMesaj = string.Empty;
            foreach (WebMessage err in Cevap.Errors)
            {
                wMesaj += err.Description + "\n";
            }
            foreach (WebMessage err in Cevap.Descriptions)
            {
                wMesaj += err.Description + "\n";
            }
            // Messages are shown only in interactive use. When createStop is true they are
            // dropped.
            if (!string.IsNullOrEmpty(wMesaj) && !createStop)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(wMesaj, BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            // Runs after every save attempt, whatever Errors contains. It uses the same dates,
            // hotel, operator and room type list as the stop.
            BelteTixMain.rClient.UpdateStopSaleSalableRoomAfterStop(beginDate, editDate, Convert.ToInt32(HotelSearchLookUpEdit.EditValue), ope.RecId, RoomTypeIds);
            // Clicking SearchButton reloads the grid so the new stop appears. This step is skipped
            // when createStop is true.
            if (!createStop)
                SearchButton.PerformClick();

        }
    }
}
