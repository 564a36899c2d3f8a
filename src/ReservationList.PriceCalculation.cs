/*
 * Partial ReservationList form code behind the price and summary toolbar commands, the group
 * lookups, Excel export and the hotel-customer grid. Background commands share one pattern: refuse
 * if bgWorker is busy, ask for confirmation, show the splash, clear ReservationErrors, refill
 * CalculatedReservation from GetSelectedRows, then either start bgWorker with BehaviorType (and
 * PriceCalcType) set first, or run per-row Tasks. Those Tasks do their service calls through
 * BelteTixMain.rClient and return NotificationForWeb results. Continuations on the UI scheduler
 * turn failures and returned errors into ReservationErrors entries, advance a progress bar, and
 * finally show one ResCalcErros list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using BelteTix.Data;
using System.IO;
using BelteTix.Framework;
using DevExpress.Data.Filtering;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraNavBar;
using DevExpress.XtraBars;
using System.Threading;
using System.Threading.Tasks;
using DevExpress.XtraGrid.Views.Grid;
using System.Dynamic;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Base;

namespace BelteTix
{
    public partial class ReservationList : DevExpress.XtraEditors.XtraForm
    {
        #region Price
        /// <summary>
        /// Opens ResSpecialPrice for the focused hotel-customer row after a form-right check on
        /// "ResSpecialPrice". The check runs before the null-row test, so a user without the right
        /// gets the message even when no row is focused.
        /// </summary>
        private void barButtonItem37_ItemClick(object sender, ItemClickEventArgs e)
        {
            var reservation = (ReservationDetailInfo)gridView4.GetFocusedRow();

            // A null or 0 UseGroupRight means rights are read from the user's own UserFormRights;
            // any other value switches to the rights of UserGroup1. Either list needs an entry
            // whose trimmed FormName matches and whose Allowed is 1.
            if ((BelteTixMain.bizimUser.UseGroupRight ?? 0) == 0)//Kullanıcı grubu
            {
                if (BelteTixMain.bizimUser.UserFormRights.Where(cl => (cl.FormName.Trim() == "ResSpecialPrice") && (cl.Allowed ?? 0) == 1).Count() == 0)
                {
                    XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Bu ekran için yetkiniz yok"));
                    return;
                }
            }
            else//Grup 
            {
                if (BelteTixMain.bizimUser.UserGroup1.UserGroupFormRights.Where(cl => (cl.FormName.Trim() == "ResSpecialPrice") && (cl.Allowed ?? 0) == 1).Count() == 0)
                {
                    XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Bu ekran için yetkiniz yok"));
                    return;
                }
            }

            if (reservation == null) return;

            // Stay length in whole days, e.g. check-in on the 3rd and check-out on the 7th gives
            // 4. The cast to byte wraps above 255 in the default unchecked context, and the .Value
            // reads throw if either date is null.
            byte days = (byte)(reservation.CheckOutDate.Value - reservation.CheckinDate.Value).Days;

            // Stored in the invoiceList field and passed on to the dialog together with the
            // per-customer transfer flags and the daily price rows.
            invoiceList = BelteTixMain.rClient.GetInvoiceCalcControl(reservation.RecId);

            List<ReservationDetailCustomer> customers = BelteTixMain.rClient.GetReservationDetailCustomers(reservation.RecId);
            List<ReservationDetailEdit.PCustomer> customList = new List<ReservationDetailEdit.PCustomer>();
            // Only the source and target transfer flags are copied, with null mapped to 0, so
            // customList has one PCustomer per detail customer in the same order.
            customers.ForEach(r => customList.Add(new ReservationDetailEdit.PCustomer()
            {
                SrcTransfer = r.SrcTransfer ?? 0,
                TrgTransfer = r.TrgTransfer ?? 0
            }));

            List<ResDailyDetail> DailyDetail = BelteTixMain.rClient.GetPriceDaily(reservation.RecId);

            ResSpecialPrice oForm = new ResSpecialPrice { Owner = this };
            oForm.OperatorId = reservation.OperatorId ?? 0;
            oForm.BuyOperatorId = reservation.BuyOperatorId ?? 0;
            oForm.SaleOperatorId = reservation.SaleOperatorId ?? 0;
            oForm.CheckinDate = reservation.CheckinDate.Value;
            oForm.CheckOutDate = reservation.CheckOutDate.Value;
            oForm.DailyDetail = DailyDetail;
            oForm.ReservationId = reservation.ReservationId;
            oForm.DetailId = reservation.RecId;
            // The same day count is given for both day arguments. Null buy and sale amounts are
            // passed as 0.
            oForm.Show(islemTipi.Yeni, reservation.BuyAmount ?? 0, reservation.Amount ?? 0, invoiceList, customList, days, days);
        }
        #endregion
        #region PriceCalc
        private void barButtonItem38_ItemClick(object sender, ItemClickEventArgs e)
        {
            // RunWorkerAsync throws InvalidOperationException while the worker is busy, so each
            // background command checks IsBusy first and shows a message instead.
            if (bgWorker.IsBusy)
            {
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Arka planda yapılan işler var"));
                return;
            }

            PriceCalc(PriceCalculationType.SaleBuyPrice);
        }

        private void barButtonItem39_ItemClick(object sender, ItemClickEventArgs e)
        {

            if (bgWorker.IsBusy)
            {
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Arka planda yapılan işler var"));
                return;
            }

            PriceCalc(PriceCalculationType.BuyPrice);
        }

        private void barButtonItem40_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (bgWorker.IsBusy)
            {
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Arka planda yapılan işler var"));
                return;
            }

            PriceCalc(PriceCalculationType.SalePrice);
        }

        /// <summary>
        /// Shared by the price menu items: it only records what to do and starts bgWorker; the
        /// calculation itself runs in the worker's handler.
        /// </summary>
        private void PriceCalc(PriceCalculationType pType)
        {
            if (XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Seçili Rezervasyonların Fiyatı hesaplanacaktır devam edilsin mi?"), BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                if (!BelteTixMain.Splash.IsSplashFormVisible)
                {
                    BelteTixMain.Splash.ShowWaitForm();
                }
                ReservationErrors.Clear();

                // A static, process-wide DevExpress setting that turns off its detection of data
                // controller access from threads other than the UI thread.
                DevExpress.Data.CurrencyDataController.DisableThreadingProblemsDetection = true;
                CalculatedReservation.Clear();

                // The list is replaced after being cleared, so the previous list instance is
                // emptied too for anything that still holds it.
                CalculatedReservation = GetSelectedRows();

                // BehaviorType 2 together with PriceCalcType are set before RunWorkerAsync, so
                // they are in place when the worker starts.
                BehaviorType = 2;
                PriceCalcType = pType;
                bgWorker.RunWorkerAsync();
            }
        }
        #endregion

        #region groups Control
        /// <summary>
        /// The Delete button resets the group lookup to 0 and sends it behind the other controls,
        /// undoing what GetGroup did when it brought it to the front.
        /// </summary>
        private void OtelGrplookUpEdit1_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            LookUpEdit lookUp = (LookUpEdit)sender;
            if (((EditorButton)e.Button).Kind == ButtonPredefines.Delete)
            {
                lookUp.EditValue = 0;
                lookUp.SendToBack();
            }
        }

        /// <summary>
        /// Loads the groups for formName into the group lookup and overlays it on the paired search
        /// lookup, whose value is reset to 0 so that only one of the two filters is set. An empty
        /// or null formName does nothing.
        /// </summary>
        private void GetGroup(string formName, SearchLookUpEdit searchlook, LookUpEdit grouplookup)
        {
            if (!String.IsNullOrEmpty(formName))
            {
                grouplookup.Properties.DataSource = BelteTixMain.rClient.GetFormGroupList(formName);
                searchlook.EditValue = 0;
                grouplookup.Visible = true;
                grouplookup.BringToFront();
                grouplookup.ShowPopup();
            }
        }

        private void simpleButton7_Click(object sender, EventArgs e)
        {
            GetGroup("Otel", searchLookUpEdit1, OtelGrplookUpEdit1);
        }
        private void lookUpEdit1_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            LookUpEdit lookUp = (LookUpEdit)sender;
            if (((EditorButton)e.Button).Kind == ButtonPredefines.Delete)
            {
                lookUp.EditValue = 0;
                lookUp.SendToBack();
            }
        }
        private void simpleButton8_Click(object sender, EventArgs e)
        {
            GetGroup("Operatör", searchLookUpEdit4, lookUpEdit1);
        }
        #endregion

        private void barButtonItem7_ItemClick(object sender, ItemClickEventArgs e)
        {
        }

        private void barButtonItem41_ItemClick(object sender, ItemClickEventArgs e)
        {
            ReservationOpen(false);
        }

        private void barButtonItem42_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (bgWorker.IsBusy)
            {
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Arka planda yapılan işler var"));
                return;
            }
            PriceCalc(PriceCalculationType.CustomPricePlanCross);
        }


        private void barButtonItem43_ItemClick(object sender, ItemClickEventArgs e)
        {
            String folderPath = "C:\\Users\\Developer\\Desktop\\Samples\\F37895.txt";
            string yourJsonString = System.IO.File.ReadAllText(folderPath);
            var reservation = Newtonsoft.Json.JsonConvert.DeserializeObject<Reservation>(yourJsonString);
            var updateResult = BelteTixMain.rClient.UpdateReservation(reservation);
        }

        private void barButtonItem44_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Works only on the hotel-customer tab and only when gridView4 has rows and a focused
            // row.
            if (xtraTabControl1.SelectedTabPage == xtraTabPage2) //HotelCustomer
            {
                if (gridView4.RowCount > 0)
                {
                    var CustomerInfoDetail = (ReservationDetailInfo)gridView4.GetFocusedRow();

                    if (CustomerInfoDetail != null)
                    {
                        OnlyTransferEdit oForm = new OnlyTransferEdit() { Owner = this, AcanForm = this };
                        oForm.ReservationDetail = CustomerInfoDetail;

                        // A positive OnlyTransferId means the row already has a transfer record,
                        // so the editor opens in edit mode on that id; otherwise it opens as new.
                        islemTipi islem = CustomerInfoDetail.OnlyTransferId.GetValueOrDefault(0) > 0
                            ? islemTipi.Duzeltme : islemTipi.Yeni;

                        oForm.Show(islem, CustomerInfoDetail.OnlyTransferId.GetValueOrDefault(0),
                           CustomerInfoDetail.RecId);

                        // oForm.RecId is read as soon as Show returns. A positive id is written
                        // back to the row, then the CustomerInfoDetail field (not the local of the
                        // same name) is cleared and HotelCustomerRefresh reloads the tab.
                        if (oForm.RecId > 0)
                        {
                            CustomerInfoDetail.OnlyTransferId = oForm.RecId;
                            this.CustomerInfoDetail.Clear();
                            HotelCustomerRefresh();
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Fills four unbound count columns from the row's ReservationCustomers. A column keeps its
        /// value unset when the list is null or the count is 0.
        /// </summary>
        private void gridView2_CustomUnboundColumnData(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDataEventArgs e)
        {
            GridView view = sender as GridView;

            if (e.Column.Name == "gridColumn24")
            {
                Reservation row = (Reservation)e.Row;
                if (row.ReservationCustomers != null)
                {
                    // Matching is a substring test on Titler, so a title such as "Mrs" also counts
                    // here, and a null Customer or Titler throws.
                    var Adult = row.ReservationCustomers.Where(r => r.Customer.Titler.Contains("Mr")).Count();
                    if (Adult != 0)
                    {
                        e.Value = Adult;
                    }
                }
            }


            if (e.Column.Name == "gridColumn25")
            {
                Reservation row = (Reservation)e.Row;
                if (row.ReservationCustomers != null)
                {
                    var Child = row.ReservationCustomers.Where(r => r.Customer.Titler.Contains("Chd")).Count();
                    if (Child != 0)
                    {
                        e.Value = Child;
                    }
                }
            }

            if (e.Column.Name == "gridColumn26")
            {
                Reservation row = (Reservation)e.Row;
                if (row.ReservationCustomers != null)
                {
                    var Infant = row.ReservationCustomers.Where(r => r.Customer.Titler.Contains("Inf")).Count();
                    if (Infant != 0)
                    {
                        e.Value = Infant;
                    }
                }
            }

            if (e.Column.Name == "gridColumn27")
            {
                Reservation row = (Reservation)e.Row;
                if (row.ReservationCustomers != null)
                {
                    // Counts every customer regardless of title, so for titles "Mr", "Mr", "Chd"
                    // the columns show 2, 1, nothing and 3.
                    var reservationcount = row.ReservationCustomers.Count();
                    if (reservationcount != 0)
                    {
                        e.Value = reservationcount;
                    }
                }
            }
        }

        private void simpleButton9_Click(object sender, EventArgs e)
        {
            GetGroup("Transfer Bölge", searchLookUpEdit10, lookUpEdit2);
        }

        private void lookUpEdit2_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            LookUpEdit lookUp = (LookUpEdit)sender;
            if (((EditorButton)e.Button).Kind == ButtonPredefines.Delete)
            {
                lookUp.EditValue = 0;
                lookUp.SendToBack();
            }
        }

        private void simpleButton10_Click(object sender, EventArgs e)
        {
            GetGroup("Bölge", searchLookUpEdit9, lookUpEdit3);
        }

        /// <summary>
        /// Exports the grid of whichever of the three tab pages is selected to an xlsx file; any
        /// other tab exports nothing.
        /// </summary>
        private void barButtonItem46_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (xtraTabControl1.SelectedTabPage == xtraTabPage1) //Reservation
            {
                this.Export2AnyDocument("xlsx", gridControl2);
            }

            if (xtraTabControl1.SelectedTabPage == xtraTabPage2) //HotelCustomer
            {
                this.Export2AnyDocument("xlsx", gridControlReservationDetail);
            }
            if (xtraTabControl1.SelectedTabPage == xtraTabPage3) //Onlytransfer
            {
                this.Export2AnyDocument("xlsx", gridControl1);
            }
        }

        private void simpleButton11_Click(object sender, EventArgs e)
        {
            GetGroup("Operatör", operatorSearchLookUpEdit, lookUpEdit4);
        }

        private void btnReservationCalculate_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (bgWorker.IsBusy)
            {
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Arka planda yapılan işler var"));
                return;
            }
            // Same flow as PriceCalc but with BehaviorType 6. PriceCalcType is left unchanged, so
            // it keeps whatever the last PriceCalc stored.
            if (XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Seçili Rezervasyonların hatalı tutarları değişecektir, devam edilsin mi?"), BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                if (!BelteTixMain.Splash.IsSplashFormVisible)
                {
                    BelteTixMain.Splash.ShowWaitForm();
                }
                DevExpress.Data.CurrencyDataController.DisableThreadingProblemsDetection = true;

                this.BehaviorType = 6;
                ReservationErrors.Clear();

                CalculatedReservation.Clear();

                CalculatedReservation = GetSelectedRows();

                bgWorker.RunWorkerAsync();
            }
        }

        private void barButtonItem17_ItemClick_1(object sender, ItemClickEventArgs e)
        {
            if (bgWorker.IsBusy)
            {
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Arka planda yapılan işler var"));
                return;
            }
            if (XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Seçili Rezervasyonların Handing Fee hesaplanacaktır, devam edilsin mi?"), BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                if (!BelteTixMain.Splash.IsSplashFormVisible)
                {
                    BelteTixMain.Splash.ShowWaitForm();
                }
                DevExpress.Data.CurrencyDataController.DisableThreadingProblemsDetection = true;

                // BehaviorType 7 selects the handling fee run; as above, PriceCalcType is not
                // touched.
                this.BehaviorType = 7;
                ReservationErrors.Clear();

                CalculatedReservation.Clear();

                CalculatedReservation = GetSelectedRows();

                bgWorker.RunWorkerAsync();
            }
        }

        private void gridView4_CustomRowCellEditForEditing(object sender, DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventArgs e)
        {
            GridView view = sender as GridView;
            // Only the filter row is affected: the HotelRoomTypeId column there gets
            // repositoryItemTextEdit3 as its editor, while data rows keep their normal editor.
            if (view.IsFilterRow(e.RowHandle))
            {
                if (e.Column.FieldName == "HotelRoomTypeId")
                {
                    e.RepositoryItem = repositoryItemTextEdit3;
                }
            }
             
        }
        #region Update Summary 
        /// <summary>
        /// Runs UpdateSummaryRow as a single Task rather than through bgWorker, so no IsBusy check
        /// applies. The handler returns right after scheduling the continuation.
        /// </summary>
        private async void barButtonItem35_ItemClick_1(object sender, ItemClickEventArgs e)
        {
            if (XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Seçili Rezervasyonların hatalı tutarları değişecektir, devam edilsin mi?"), BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                if (!BelteTixMain.Splash.IsSplashFormVisible)
                {
                    BelteTixMain.Splash.ShowWaitForm();
                }
                DevExpress.Data.CurrencyDataController.DisableThreadingProblemsDetection = true;
                ReservationErrors.Clear();
                CalculatedReservation.Clear();

                CalculatedReservation = GetSelectedRows();

                int rowCount = CalculatedReservation.Count;


                // Must be taken on the UI thread: the continuation below uses it to touch
                // oProgressBar, ReservationErrors and a new form from the UI thread.
                var ui = TaskScheduler.FromCurrentSynchronizationContext();
                var task = UpdateSummaryRowTask();
                task.ContinueWith(x =>
                {
                    // IsCompleted is also true for faulted and canceled tasks, so this branch runs
                    // for every outcome. A fault is recorded with the message of its innermost
                    // exception.
                    if (x.IsCompleted)
                    {
                        BelteTixMain.oProgressBar.Close();
                        if (x.IsFaulted)
                        {
                            ReservationErrors.Add(new ReservationPriceCalcError()
                            {
                                Description = x.Exception.GetBaseException().Message
                            });
                        }
                        else foreach (var err in x.Result.Errors)
                        {
                            ReservationErrors.Add(new ReservationPriceCalcError()
                            {
                                Description = err.Description
                            });
                        }
                        if (ReservationErrors.Any())
                        {
                            ResCalcErros oForm = new ResCalcErros();
                            oForm.Owner = this;
                            oForm.Show(ReservationErrors, "Fiyat Hesaplama Hata Listesi");
                        }
                    }
                }, ui);
            }
        }

        /// <summary>
        /// Task.Start without arguments uses TaskScheduler.Current, so the summary call runs on the
        /// thread pool unless the caller is itself running under another scheduler. When
        /// UpdateAllRow is started through UpdateAllRowTask, that scheduler is the UI one.
        /// </summary>
        public Task<NotificationForWeb> UpdateSummaryRowByIdTask(int recId)
        {
            var task = new Task<NotificationForWeb>(() => UpdateSummaryRowById(recId));
            task.Start();
            return task;
        }
        /// <summary>
        /// Starts UpdateAllRow on the UI scheduler. FromCurrentSynchronizationContext throws
        /// InvalidOperationException when called from a thread without a synchronization context,
        /// so this must be called from the UI thread.
        /// </summary>
        public Task UpdateAllRowTask()
        {
            var task = new Task(() => UpdateAllRow());
            task.Start(TaskScheduler.FromCurrentSynchronizationContext());
            return task;
        }
        #endregion


        #region Price Calc

        /// <summary>
        /// Calculates the selected rows in parallel, one Task per row. The progress bar is set up
        /// only when this call opens the splash; if the splash is already visible, its current bar
        /// is used as it is.
        /// </summary>
        public async void CalculateSelectedRows()
        {
            DevExpress.Data.CurrencyDataController.DisableThreadingProblemsDetection = true;
            ReservationErrors.Clear();
            CalculatedReservation.Clear();

            CalculatedReservation = GetSelectedRows();
            if (!BelteTixMain.Splash.IsSplashFormVisible)
            {
                BelteTixMain.Splash.ShowWaitForm();
                BelteTixMain.Splash.SendCommand(WaitForm1.WaitFormCommand.SetProgressBarVisible, true);
                BelteTixMain.Splash.SendCommand(WaitForm1.WaitFormCommand.SetProgressBarMaximum, CalculatedReservation.Count);
            }

            List<Task<NotificationForWeb>> tasks = new List<Task<NotificationForWeb>>();

            var ui = TaskScheduler.FromCurrentSynchronizationContext();

            foreach (var reservation in CalculatedReservation)
            {
                var task = CalculateRowPriceTask(reservation);
                tasks.Add(task);

                // Each row's continuation runs on the UI scheduler, so all additions to
                // ReservationErrors and all progress steps happen on one thread. Every finished
                // row moves the bar by 1, e.g. 10 rows reach the maximum of 10.
                task.ContinueWith(x =>
                {
                    if (x.IsCompleted)
                    {
                        if (x.IsFaulted)
                        {
                            ReservationErrors.Add(new ReservationPriceCalcError()
                            {
                                Description = x.Exception.GetBaseException().Message
                            });
                        }
                        else
                        {
                            foreach (var err in x.Result.Errors)
                            {
                                ReservationErrors.Add(new ReservationPriceCalcError()
                                {
                                    Description = err.Description
                                });
                            }
                        }

                        BelteTixMain.Splash.SendCommand(WaitForm1.WaitFormCommand.SetProgressBarPositionAuto, 1);
                    }
                }, ui);
            }

            // Awaited, so the splash is closed only after the error list has been shown.
            // ContinueWhenAll throws ArgumentException for an empty task array, which happens when
            // no rows are selected.
            await Task.Factory.ContinueWhenAll(tasks.ToArray(), result =>
            {
                if (ReservationErrors.Any())
                {
                    ResCalcErros oForm = new ResCalcErros();
                    oForm.Owner = this;
                    oForm.Show(ReservationErrors, "Fiyat Hesaplama Hata Listesi");
                }
            }, CancellationToken.None, TaskContinuationOptions.None, ui);



            if (BelteTixMain.Splash.IsSplashFormVisible)
            {
                BelteTixMain.Splash.SendCommand(WaitForm1.WaitFormCommand.SetProgressBarVisible, false);
                BelteTixMain.Splash.CloseWaitForm();
            }
        }

        public Task<NotificationForWeb> CalculateRowPriceTask(ReservationDetailInfo row)
        {
            // Starts on TaskScheduler.Current, which is the thread pool when called from the UI
            // thread outside any task.
            var task = new Task<NotificationForWeb>(() => CalculateRowPrice(row));
            task.Start();
            return task;
        }
        /// <summary>
        /// Returns an empty NotificationForWeb on the calculating path. Only the locked branch adds
        /// an error, keyed by the row's RecId.
        /// </summary>
        public NotificationForWeb CalculateRowPrice(ReservationDetailInfo oReservation)
        {
            NotificationForWeb result = new NotificationForWeb();

            bool allowSaleContract = BelteTixMain.RenlatorParamater.AllowSaleContract ?? false;

            // A row is calculated if at least one side is unlocked: BuyLock 1 with SaleLock 0 or
            // null still proceeds, and only both set to a nonzero value counts as locked.
            if (oReservation != null && ((oReservation.BuyLock ?? 0) == 0 || (oReservation.SaleLock ?? 0) == 0))
            {
                InvoiceCalcRow calcRow = new InvoiceCalcRow();
                calcRow.RecId = oReservation.RecId;
                // RecordDate.Value and OperatorId.Value throw InvalidOperationException when null.
                // Inside the Task, that surfaces as a faulted task and becomes an error entry.
                calcRow.RecordDate = oReservation.RecordDate.Value;
                calcRow.BuyAmount = oReservation.BuyAmount;
                calcRow.SaleAmount = oReservation.Amount;
                calcRow.OperatorId = oReservation.OperatorId.Value;
                calcRow.Voucher = oReservation.Voucher;

                // The calculation type is fixed to SaleBuyPrice here, whatever PriceCalcType
                // holds.
                InvoiceCalcRow Calcresult = BelteTixMain.rClient.ReservationPrices(calcRow, PriceCalculationType.SaleBuyPrice, false);
            }
            else
            {
                result.Errors.Add(new WebMessage()
                {
                    Id = oReservation.RecId,
                    Description = "Bu Rezervasyon kilitli!"
                });
            }
            return result;
        }

        /// <summary>
        /// Runs UpdateSummaryRowById for every row in CalculatedReservation, stepping oProgressBar
        /// once per finished row. The bar's maximum equals the row count, e.g. 5 rows need 5
        /// PerformStep calls.
        /// </summary>
        public async void UpdateAllRow()
        {
            int rowCount = CalculatedReservation.Count;
            BelteTixMain.oProgressBar.Maximum = rowCount;
            BelteTixMain.oProgressBar.Step = 1;

            var ui = TaskScheduler.FromCurrentSynchronizationContext();
            List<Task> tasks = new List<Task>();
            for (int i = 0; i < rowCount; i++)
            {
                var task = UpdateSummaryRowByIdTask(CalculatedReservation[i].RecId);
                tasks.Add(task);

                task.ContinueWith(x =>
                {
                    if (x.IsCompleted)
                    {
                        if (x.IsFaulted)
                        {
                            ReservationErrors.Add(new ReservationPriceCalcError()
                            {
                                Description = x.Exception.GetBaseException().Message
                            });
                        }
                        else foreach (var err in x.Result.Errors)
                        {
                            ReservationErrors.Add(new ReservationPriceCalcError()
                            {
                                Description = err.Description
                            });
                        }
                        // Stepping after the error handling means faulted rows also advance the
                        // bar, so it reaches the maximum even when calls fail.
                        BelteTixMain.oProgressBar.PerformStep();
                    }
                }, ui);
            }

            // Shows the collected errors once all row tasks have finished, on the UI scheduler. As
            // with the awaited version, an empty CalculatedReservation makes ContinueWhenAll throw
            // ArgumentException.
            Task.Factory.ContinueWhenAll(tasks.ToArray(), result =>
            {
                if (ReservationErrors.Any())
                {
                    ResCalcErros oForm = new ResCalcErros();
                    oForm.Owner = this;
                    oForm.Show(ReservationErrors, "Fiyat Hesaplama Hata Listesi");
                }
            }, CancellationToken.None, TaskContinuationOptions.None, ui);


        }


        #endregion Price Cal

        public Task<NotificationForWeb> UpdateSummaryRowTask()
        {
            // Task.Start uses TaskScheduler.Current, so when called from the button handler on the
            // UI thread, UpdateSummaryRow runs on the thread pool.
            var task = new Task<NotificationForWeb>(() => UpdateSummaryRow());
            task.Start();
            return task;
        }
        /// <summary>
        /// Refreshes the stored summary of one reservation detail. Only an ErrorType of 3 in the
        /// service reply becomes an error entry carrying the service message; any other value
        /// returns an empty result.
        /// </summary>
        public NotificationForWeb UpdateSummaryRowById(int recId)
        {
            NotificationForWeb result = new NotificationForWeb();

            var result2 = BelteTixMain.rClient.UpdateReservationSummary(recId);


            if (result2.ErrorType == 3)
            {
                result.Errors.Add(new WebMessage()
                {
                    Id = recId,
                    Description = result2.Message
                });
            }
            return result;
        }
    }
}
