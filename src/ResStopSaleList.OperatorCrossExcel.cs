/*
 * Handles the stop-sale list form's toolbar actions: saving the grid on close, sending the
 * selected stop sales to an integration, exporting an operator-specific Excel sheet, and printing
 * the grid. SendStopSale creates a fresh shared factoryMessage and starts one task per valid
 * selected row, each running ExecuteItem. It then waits for every task and shows the collected
 * errors and descriptions in one dialog. ExecuteItem sends through its own logged-in client, marks
 * a successful record as sent through BelteTixMain.rClient, and writes into factoryMessage under a
 * lock. The Excel export needs Excel installed, a non-empty StopSaleList and a selected operator,
 * and writes one row per room or per room accommodation.
 */
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Newtonsoft.Json;
using BelteTix.Data;
using BelteTix.Framework;
using BelteTix.Integrations;
using BelteTix.WebApiClient;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;

namespace BelteTix
{
    // ResStopSaleList Dialog Sınıfı
    public partial class ResStopSaleList : DevExpress.XtraEditors.XtraForm
    {

        private void ResStopSaleList_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Passes this form's Name and gridControl1 to BelteTixMain.saveGrid while the form is
            // closing, before Dispose runs.
            BelteTixMain.saveGrid(Name, gridControl1);
        }

        // Rezervasyon Sayfası Stop Sale Gönder Metodu
        private void barButtonItem13_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The button only delegates. SendStopSale blocks the UI thread until every send task
            // has finished.
            SendStopSale();
        }

        /// <summary>
        /// Runs on a worker thread. It builds and logs in its own RestClient from the shared
        /// client's URL and credentials rather than using BelteTixMain.rClient to send. Results are
        /// collected into the shared factoryMessage, and the notification is also returned to the
        /// caller.
        /// </summary>
        public NotificationForWeb ExecuteItem(StopSaleInfo oContract)
        {
            RestClient taskClient = new RestClient(BelteTixMain.rClient.ServiceUrl);
            taskClient.UserName = BelteTixMain.rClient.UserName;
            taskClient.Password = BelteTixMain.rClient.Password;
            // The login sends the trimmed machine name and BelteTixMain.dataBase along with the
            // credentials copied from the shared client.
            taskClient.login(taskClient.UserName, taskClient.Password, System.Environment.MachineName.ToString().Trim(), BelteTixMain.dataBase);

            IntegrationFactory factory = new IntegrationFactory();
            factory.Client = taskClient;
            // The integration result decides the branch. On failure only its errors are collected
            // and the stored record is left unchanged.
            var notification = factory.CreateStopSale(oContract);

            //Hata kontrol
            if (notification.IsSuccess == false)
            {
                // Several tasks can append to the same lists at once, and List<T> is not
                // thread-safe, so every write to factoryMessage is serialized on the
                // factoryMessage instance.
                lock (factoryMessage)
                {
                    factoryMessage.Errors.AddRange(notification.Errors);
                }
            }
            else
            {
                // GÖNDERİLDİ BAŞARI 
                ResStopSale stopSale = BelteTixMain.rClient.GetStopSale(oContract.RecId);
                // The record is reloaded by RecId through the shared BelteTixMain.rClient, not
                // through taskClient. It is then flagged modified so UpdateStopSale saves the
                // changed OnlineStatus.
                stopSale.State = State.modified;
                stopSale.OnlineStatus = 1; // Gönderildi olarak işaretlendi
                var returnMessage = BelteTixMain.rClient.UpdateStopSale(stopSale);
                lock (factoryMessage)
                {
                    // A failed status update does not undo the send. A fixed error message is
                    // added, and the integration's descriptions are still appended below.
                    if (returnMessage.ErrorType != returnErrorType.noError)
                    {
                        WebMessage msg = new WebMessage();
                        msg.Description = "Stop Sale başarılı bir şekilde gönderildi fakat gönderildi olarak işaretlenirken hata oldu ";
                        factoryMessage.Errors.Add(msg);
                    }

                    factoryMessage.Descriptions.AddRange(notification.Descriptions);
                }
            }

            // SendStopSale waits on these tasks but builds its dialog from factoryMessage, not
            // from the returned notifications.
            return notification;
        }

        public void SendStopSale()
        {
            // Replaced on every send so messages from an earlier run are not shown again. This
            // must happen before any task starts, because ExecuteItem locks on this instance.
            factoryMessage = new NotificationForWeb();
            int[] selectedRows = null;
            // GetSelectedRows returns grid row handles. GetRow turns each handle into its bound
            // object.
            selectedRows = this.gridView1.GetSelectedRows();
            this.Cursor = Cursors.WaitCursor;

            int selectedRowCount = selectedRows.Count();
            BelteTixMain.Splash.ShowWaitForm();
            List<System.Threading.Tasks.Task<NotificationForWeb>> tasks = new List<System.Threading.Tasks.Task<NotificationForWeb>>();
            for (int i = 0; i < selectedRows.Count(); i++)
            {
                // The direct cast throws if a selected row is bound to something other than
                // StopSaleInfo.
                StopSaleInfo oContract = (StopSaleInfo)this.gridView1.GetRow(selectedRows[i]);

                // Rows with no bound object, or with a RecId of zero or less, get no task. For
                // example, three selected rows where one has RecId 0 start two tasks.
                if (oContract != null && oContract.RecId > 0)
                {
                    // oContract is declared inside the loop, so each lambda captures its own row
                    // rather than the last one. StartNew queues ExecuteItem on the thread pool.
                    var result = System.Threading.Tasks.Task.Factory.StartNew<NotificationForWeb>(() => ExecuteItem(oContract));

                    tasks.Add(result);
                }
            }

            var allTasks = tasks.ToArray();
            // Blocks the UI thread until every task has finished, so factoryMessage is complete
            // when it is read below. If a task throws, WaitAll raises an AggregateException here.
            // The cursor and wait form are then restored before the exception is rethrown.
            try
            {
                System.Threading.Tasks.Task.WaitAll(allTasks);
            }
            catch
            {
                this.Cursor = Cursors.Default;
                BelteTixMain.Splash.CloseWaitForm();
                throw;
            }
            // Only the cursor is restored here. The wait form stays up while the messages are
            // gathered and is closed just before the dialog opens.
            this.Cursor = Cursors.Default;

            // ReservationPriceCalcError is used only as a row carrying a Description for the
            // ResCalcErros dialog. All errors are listed first, then all success descriptions.
            List<ReservationPriceCalcError> listNotification = new List<ReservationPriceCalcError>();

            foreach (var item in factoryMessage.Errors)
            {
                listNotification.Add(new ReservationPriceCalcError() { Description = item.Description });
            }

            foreach (var item in factoryMessage.Descriptions)
            {
                listNotification.Add(new ReservationPriceCalcError() { Description = item.Description });
            }

            BelteTixMain.Splash.CloseWaitForm();
            // The dialog opens only when there is at least one message. With no valid rows, the
            // task array is empty, WaitAll returns at once and nothing is shown.
            if (listNotification.Any())
            {
                ResCalcErros dialog = new ResCalcErros();
                dialog.Owner = this;
                dialog.Show(listNotification, "Stop Sale ");
            }
        }

        // StopSale Sayfası Excell Gönder Metodu
        private void barButtonItem14_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Every message text passes through BelteTixMain.kelimeKontrol with the form Name
            // before it is displayed.
            if (!ExportExcelTool.IsExcelInstall())
            {
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Bilgisayarınız da Excel Yüklü Değil"), BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                // With an empty StopSaleList the button does nothing and shows no message.
                if (StopSaleList.Count > 0)
                {
                    // An operator counts as selected only when EditValue is not null, not DBNull,
                    // and not an empty string. Any other value gets the "Operator seçiniz!"
                    // message.
                    if ((searchLookUpEdit4.EditValue != null && !Convert.IsDBNull(searchLookUpEdit4.EditValue) && searchLookUpEdit4.EditValue.ToString() != ""))
                    {
                        // The operator is looked up in BelteTixMain.operatorList by the selected
                        // value converted to Int32.
                        var oOperator = BelteTixMain.operatorList.Where(p => p.RecId == Convert.ToInt32(searchLookUpEdit4.EditValue)).FirstOrDefault();

                        // Both cross lists are ordered by descending RecId, so the later
                        // FirstOrDefault lookups pick the match with the highest RecId when
                        // several exist.
                        var CrossRoomTypes = BelteTixMain.rClient.GetCrossRoomTypeList(oOperator.RecId).OrderByDescending(o => o.RecId).ToList();
                        var CrossHotelOperators = BelteTixMain.rClient.GetCrossHotelOperatorList(oOperator.RecId).OrderByDescending(o => o.RecId).ToList();
                        // Only the room-type cross list is required. An empty hotel-operator list
                        // just leaves column B blank.
                        if (CrossRoomTypes.Count == 0)
                        {
                            XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Operator için oda tipi çaprazlaması bulunamadı!"));
                        }
                        else
                        {

                            // The wait form is shown only if it is not already visible, so an
                            // already open wait form is reused.
                            if (!BelteTixMain.Splash.IsSplashFormVisible)
                            {
                                BelteTixMain.Splash.ShowWaitForm();
                            }


                            // Excel is started before the try block so the catch can quit it if
                            // anything later fails. On success it is left running for the user.
                            Excel.Application oExcel = new Excel.Application();
                            try
                            {
                            Excel.Workbook workBook = oExcel.Workbooks.Add(true);
                            Excel.Worksheet oSheet = (Excel.Worksheet)oExcel.ActiveSheet;
                            // Layout: the operator name goes in A2, the title spans B2:J2, ten
                            // column titles fill row 5 from A to J, and data rows begin at row 6.
                            Excel.Range range = oSheet.Range["A2", "A2"];
                            ExportExcelTool.SetColums(oOperator.OperatorName, range, false, 18, true, System.Drawing.Color.White, "C", "C", System.Drawing.Color.Black, 30);

                            range = oSheet.Range["B2", "J2"];
                            ExportExcelTool.SetColums("STOP SALE LIST", range, true, 18, true, System.Drawing.Color.White, "C", "C", System.Drawing.Color.Black, 30);

                            range = oSheet.Range["A5", "A5"];
                            ExportExcelTool.SetColums("Otel Adı", range, false, 8, true, System.Drawing.Color.White, "C", "C", System.Drawing.Color.Black, 10);

                            range = oSheet.Range["B5", "B5"];
                            ExportExcelTool.SetColums("AYT Kodu", range, false, 8, true, System.Drawing.Color.White, "C", "C", System.Drawing.Color.Black, 10);

                            range = oSheet.Range["C5", "C5"];
                            ExportExcelTool.SetColums("Oda Tipi", range, false, 8, true, System.Drawing.Color.White, "C", "C", System.Drawing.Color.Black, 10);

                            range = oSheet.Range["D5", "D5"];
                            ExportExcelTool.SetColums("Çaprazlama Kodu", range, false, 8, true, System.Drawing.Color.White, "C", "C", System.Drawing.Color.Black, 10);

                            range = oSheet.Range["E5", "E5"];
                            ExportExcelTool.SetColums("Konaklama Tipi", range, false, 8, true, System.Drawing.Color.White, "C", "C", System.Drawing.Color.Black, 10);


                            range = oSheet.Range["F5", "F5"];
                            ExportExcelTool.SetColums("Başlangıç Tarihi", range, false, 8, true, System.Drawing.Color.White, "C", "C", System.Drawing.Color.Black, 10);

                            range = oSheet.Range["G5", "G5"];
                            ExportExcelTool.SetColums("Bitiş Tarihi", range, false, 8, true, System.Drawing.Color.White, "C", "C", System.Drawing.Color.Black, 10);

                            range = oSheet.Range["H5", "H5"];
                            ExportExcelTool.SetColums("Bildirim Tarihi", range, false, 8, true, System.Drawing.Color.White, "C", "C", System.Drawing.Color.Black, 10);

                            range = oSheet.Range["I5", "I5"];
                            ExportExcelTool.SetColums("Türü", range, false, 8, true, System.Drawing.Color.White, "C", "C", System.Drawing.Color.Black, 10);

                            range = oSheet.Range["J5", "J5"];
                            ExportExcelTool.SetColums("Durumu", range, false, 8, true, System.Drawing.Color.White, "C", "C", System.Drawing.Color.Black, 10);

                            // Holds the next free data row. It grows by one for every written row
                            // across all stop sales.
                            int row = 6;

                            //DEV Veri genclestirme
                            var crDevexpress = new List<ContractRemarkId>();
                            // Maps an accommodation number to its code for column E. RecId 1 is
                            // listed twice, but FirstOrDefault always returns the first entry.
                            // Numbers outside 1 to 16 leave E empty.
                            crDevexpress.Add(new ContractRemarkId() { RecId = 1, Remark = "SNG" });
                            crDevexpress.Add(new ContractRemarkId() { RecId = 1, Remark = "SNG" });
                            crDevexpress.Add(new ContractRemarkId() { RecId = 2, Remark = "DBL" });
                            crDevexpress.Add(new ContractRemarkId() { RecId = 3, Remark = "TRP" });
                            crDevexpress.Add(new ContractRemarkId() { RecId = 4, Remark = "QUAD" });
                            crDevexpress.Add(new ContractRemarkId() { RecId = 5, Remark = "5ADL" });
                            crDevexpress.Add(new ContractRemarkId() { RecId = 6, Remark = "6ADL" });
                            crDevexpress.Add(new ContractRemarkId() { RecId = 7, Remark = "7ADL" });
                            crDevexpress.Add(new ContractRemarkId() { RecId = 8, Remark = "8ADL" });
                            crDevexpress.Add(new ContractRemarkId() { RecId = 9, Remark = "9ADL" });
                            crDevexpress.Add(new ContractRemarkId() { RecId = 10, Remark = "10ADL" });
                            crDevexpress.Add(new ContractRemarkId() { RecId = 11, Remark = "11ADL" });
                            crDevexpress.Add(new ContractRemarkId() { RecId = 12, Remark = "12ADL" });
                            crDevexpress.Add(new ContractRemarkId() { RecId = 13, Remark = "13ADL" });
                            crDevexpress.Add(new ContractRemarkId() { RecId = 14, Remark = "14ADL" });
                            crDevexpress.Add(new ContractRemarkId() { RecId = 15, Remark = "15ADL" });
                            crDevexpress.Add(new ContractRemarkId() { RecId = 16, Remark = "16ADL" });
                            //DEV Veri genclestirme


                            foreach (StopSaleInfo item in StopSaleList)
                            {
                                // Each stop sale makes three service calls. It loads the hotel
                                // (HotelId 0 when null), finds the operator hotel code, and
                                // reloads the full stop sale to get its rooms.
                                var otel = BelteTixMain.rClient.GetHotel(item.HotelId.GetValueOrDefault());
                                // The code is null when the operator has no cross record for this
                                // hotel. Column B then receives an empty string.
                                var OperatorHotelCode = CrossHotelOperators.Where(p => p.HotelRecId == otel.RecId).Select(s => s.OperatorHotelCode).FirstOrDefault();
                                var resStopSale = BelteTixMain.rClient.GetStopSale(item.RecId);
                                // A room without accommodation rows yields one sheet row with an
                                // empty column E. Otherwise it yields one row per accommodation,
                                // repeating the hotel and room columns. For example, a room with
                                // two accommodations advances row by 2.
                                foreach (StopSaleRoom room in resStopSale.StopSaleRooms)
                                {
                                    if (room.StopSaleRoomAccAccomodations.Count == 0)
                                    {
                                        range = oSheet.Range["A" + row.ToString(), "A" + row.ToString()];
                                        ExportExcelTool.SetColums(otel.HotelName, range, false, 8, false, System.Drawing.Color.White, "C", "L", Color.Black, 35);

                                        range = oSheet.Range["B" + row.ToString(), "B" + row.ToString()];
                                        ExportExcelTool.SetColums(OperatorHotelCode == null ? "" : OperatorHotelCode, range, false, 8, false, System.Drawing.Color.White, "C", "L", Color.Black, 10);

                                        range = oSheet.Range["C" + row.ToString(), "C" + row.ToString()];
                                        // Column C takes the room type name from the hotel's own
                                        // room types. Column D takes the operator's room code from
                                        // CrossRoomTypes, both matched on RoomTypeId.
                                        ExportExcelTool.SetColums(otel.HotelRoomTypes.Where(p => p.RecId == room.RoomTypeId).Select(s => s.Remark).FirstOrDefault(), range, false, 8, false, System.Drawing.Color.White, "C", "L", Color.Black, 35);

                                        range = oSheet.Range["D" + row.ToString(), "D" + row.ToString()];
                                        ExportExcelTool.SetColums(CrossRoomTypes.Where(p => p.HotelRoomTypeRecId == room.RoomTypeId).Select(s => s.OperatorRoomCode).FirstOrDefault(), range, false, 8, false, System.Drawing.Color.White, "C", "C", Color.Black, 10);

                                        range = oSheet.Range["E" + row.ToString(), "E" + row.ToString()];
                                        ExportExcelTool.SetColums("", range, false, 8, false, System.Drawing.Color.White, "C", "C", Color.Black, 10);

                                        range = oSheet.Range["F" + row.ToString(), "F" + row.ToString()];
                                        // The dates are passed to SetColums unformatted. Their
                                        // display comes from the number format applied after the
                                        // room loop.
                                        ExportExcelTool.SetColums(resStopSale.BeginDate, range, false, 8, false, System.Drawing.Color.White, "C", "C", Color.Black, 10);

                                        range = oSheet.Range["G" + row.ToString(), "G" + row.ToString()];
                                        ExportExcelTool.SetColums(resStopSale.EndDate, range, false, 8, false, System.Drawing.Color.White, "C", "C", Color.Black, 10);

                                        range = oSheet.Range["H" + row.ToString(), "H" + row.ToString()];
                                        ExportExcelTool.SetColums(resStopSale.DeclareDate, range, false, 8, false, System.Drawing.Color.White, "C", "C", Color.Black, 10);

                                        range = oSheet.Range["I" + row.ToString(), "I" + row.ToString()];
                                        // StopType 0 prints "Stop" and any other value prints
                                        // "FreeSale". In the next column, Active 0 prints "Güncel"
                                        // and any other value prints "Pasif".
                                        ExportExcelTool.SetColums(resStopSale.StopType == 0 ? "Stop" : "FreeSale", range, false, 8, false, System.Drawing.Color.White, "C", "C", Color.Black, 10);

                                        range = oSheet.Range["J" + row.ToString(), "J" + row.ToString()];
                                        ExportExcelTool.SetColums(resStopSale.Active == 0 ? "Güncel" : "Pasif", range, false, 8, false, System.Drawing.Color.White, "C", "C", Color.Black, 10);
                                        row++;
                                    }
                                    else
                                    {
                                        // This branch writes the same columns as the branch above,
                                        // except that column E is filled from the accommodation
                                        // table for each accommodation.
                                        foreach (StopSaleRoomAccAccomodation acc in room.StopSaleRoomAccAccomodations)
                                        {
                                            range = oSheet.Range["A" + row.ToString(), "A" + row.ToString()];
                                            ExportExcelTool.SetColums(otel.HotelName, range, false, 8, false, System.Drawing.Color.White, "C", "L", Color.Black, 35);

                                            range = oSheet.Range["B" + row.ToString(), "B" + row.ToString()];
                                            ExportExcelTool.SetColums(OperatorHotelCode == null ? "" : OperatorHotelCode, range, false, 8, false, System.Drawing.Color.White, "C", "L", Color.Black, 10);

                                            range = oSheet.Range["C" + row.ToString(), "C" + row.ToString()];
                                            ExportExcelTool.SetColums(otel.HotelRoomTypes.Where(p => p.RecId == room.RoomTypeId).Select(s => s.Remark).FirstOrDefault(), range, false, 8, false, System.Drawing.Color.White, "C", "L", Color.Black, 35);

                                            range = oSheet.Range["D" + row.ToString(), "D" + row.ToString()];
                                            ExportExcelTool.SetColums(CrossRoomTypes.Where(p => p.HotelRoomTypeRecId == room.RoomTypeId).Select(s => s.OperatorRoomCode).FirstOrDefault(), range, false, 8, false, System.Drawing.Color.White, "C", "C", Color.Black, 10);

                                            range = oSheet.Range["E" + row.ToString(), "E" + row.ToString()];
                                            // acc.Accomodation is matched against the RecId values
                                            // of crDevexpress. A value with no match gives a null
                                            // remark.
                                            ExportExcelTool.SetColums(crDevexpress.Where(p => p.RecId == acc.Accomodation).Select(s => s.Remark).FirstOrDefault(), range, false, 8, false, System.Drawing.Color.White, "C", "C", Color.Black, 10);

                                            range = oSheet.Range["F" + row.ToString(), "F" + row.ToString()];
                                            ExportExcelTool.SetColums(resStopSale.BeginDate, range, false, 8, false, System.Drawing.Color.White, "C", "C", Color.Black, 10);

                                            range = oSheet.Range["G" + row.ToString(), "G" + row.ToString()];
                                            ExportExcelTool.SetColums(resStopSale.EndDate, range, false, 8, false, System.Drawing.Color.White, "C", "C", Color.Black, 10);

                                            range = oSheet.Range["H" + row.ToString(), "H" + row.ToString()];
                                            ExportExcelTool.SetColums(resStopSale.DeclareDate, range, false, 8, false, System.Drawing.Color.White, "C", "C", Color.Black, 10);

                                            range = oSheet.Range["I" + row.ToString(), "I" + row.ToString()];
                                            ExportExcelTool.SetColums(resStopSale.StopType == 0 ? "Stop" : "FreeSale", range, false, 8, false, System.Drawing.Color.White, "C", "C", Color.Black, 10);

                                            range = oSheet.Range["J" + row.ToString(), "J" + row.ToString()];
                                            ExportExcelTool.SetColums(resStopSale.Active == 0 ? "Güncel" : "Pasif", range, false, 8, false, System.Drawing.Color.White, "C", "C", Color.Black, 10);
                                            row++;
                                        }
                                    }
                                }


                                // EntireColumn widens F6:H{row} to the whole of columns F, G and
                                // H. Repeating it for every stop sale therefore applies the same
                                // format each time.
                                range = oSheet.Range["F6", "H" + row.ToString()];
                                range.EntireColumn.NumberFormat = "DD.MM.YYYY";//tarihler için birakilan hücrelere tarihin girilebitmesine olanak sağlandi.
                            }

                            // Excel is made visible only after every row is written. The workbook
                            // is not saved here and is left open for the user.
                            oExcel.Visible = true;
                            }
                            catch
                            {
                                // Alerts are turned off so Quit closes the unsaved workbook
                                // without a save prompt. The wait form is closed and the exception
                                // is rethrown.
                                oExcel.DisplayAlerts = false;
                                oExcel.Quit();
                                if (BelteTixMain.Splash.IsSplashFormVisible)
                                {
                                    BelteTixMain.Splash.CloseWaitForm();
                                }
                                throw;
                            }

                            // On the normal path the wait form is closed after Excel has been
                            // shown.
                            if (BelteTixMain.Splash.IsSplashFormVisible)
                            {
                                BelteTixMain.Splash.CloseWaitForm();
                            }
                        }
                    }
                    else
                    {
                        // Reached when the operator lookup is empty, null or DBNull. Nothing is
                        // exported.
                        XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Operator seçiniz!"));
                    }
                }
            }
        }

        // StopSale Sayfası Yazdır Metodu
        private void barButtonItem15_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Opens the grid's print preview of the rows as they currently appear in gridControl1.
            gridControl1.ShowPrintPreview();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The designer's components container is disposed only when disposing is true. The
            // base form's Dispose runs in every case.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
