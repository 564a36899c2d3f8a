/*
 * Applies bulk changes to the reservations selected in the reservation detail grid and saves or
 * restores named grid layouts. Each bulk change calls the service client once per reservation. A
 * failed call does not throw: it becomes a WebMessage keyed by RecId in a NotificationForWeb. Some
 * work runs on bgWorker, where the buttons copy the selection into CalculatedReservation and set
 * BehaviorType first. Note and visibility updates run as Tasks: the task reads rows and editor
 * values from the form through Invoke, and a continuation on the UI context shows the collected
 * errors. Layouts are saved as XML inside PivotReport records, filtered by the form's category and
 * the current user.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using BelteTix.Data;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using System.Collections.Generic;
using DevExpress.XtraEditors.Controls;
using System.Linq;
using System.Threading.Tasks;
using DevExpress.XtraGrid;
using DevExpress.XtraNavBar;
using BelteTix.Framework;
using System.ServiceModel;
using DevExpress.XtraPivotGrid;
using DevExpress.XtraReports.UI;
using System.Data;
using DevExpress.Data.Filtering;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraReports.Parameters;
using Renlator.Library;
using System.Collections.Concurrent;
using DevExpress.XtraEditors.DXErrorProvider;

namespace BelteTix
{
    public partial class ReservationList : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Calls UpdateReservationSummary once per entry of CalculatedReservation, in list order,
        /// and collects only responses whose ErrorType is Error; other non-Noerror types are passed
        /// over. Progress goes through bgWorker.ReportProgress, and the main progress bar's Maximum
        /// is set to the row count beforehand. For example, 3 rows set Maximum to 3 and report 1,
        /// 2, then 3. An empty list returns an empty NotificationForWeb and leaves the progress bar
        /// alone.
        /// </summary>
        public NotificationForWeb UpdateSummaryRow()
        {
            NotificationForWeb notifications = new NotificationForWeb();
            if (CalculatedReservation.Any())
            {
                int rowCount = CalculatedReservation.Count;
                BelteTixMain.oProgressBar.Maximum = rowCount;
                BelteTixMain.oProgressBar.Step = 1;

                for (int i = 0; i < rowCount; i++)
                {
                    returnMessage response = BelteTixMain.rClient.UpdateReservationSummary(CalculatedReservation[i].RecId);

                    if (response.ErrorType == returnErrorTypes.Error)
                    {
                        notifications.Errors.Add(new WebMessage { Id = CalculatedReservation[i].RecId, Description = response.Message });
                    }

                    // The i + 1 makes the last report equal rowCount, so the bar reaches the
                    // Maximum set above.
                    bgWorker.ReportProgress(i + 1);

                }

            }


            return notifications;
        }

        /// <summary>
        /// Returns the display text (as formatted in the grid) of the focused cell only, not of
        /// every selected row. When no row is selected it returns an empty string.
        /// </summary>
        private string GetSelectedValues(GridView view)
        {
            if (view.SelectedRowsCount == 0) return "";

            return view.GetFocusedRowCellDisplayText(view.FocusedColumn.FieldName);
        }

        /// <summary>
        /// Handles Ctrl+C by copying the focused cell's display text. While a cell editor is open
        /// the key is left alone, so the editor keeps its own copy behaviour. Setting Handled stops
        /// the keystroke from being processed further after the copy.
        /// </summary>
        private void gridView4_KeyDown(object sender, KeyEventArgs e)
        {
            GridView view = sender as GridView;

            if (e.Control && e.KeyCode == Keys.C)
            {
                if (!view.IsEditing)
                {
                    string cellText = GetSelectedValues(view);


                    System.Windows.Forms.Clipboard.SetDataObject(cellText);
                    e.Handled = true;
                }

            }
        }

        /// <summary>
        /// Locks the buy side of the selected reservations (buySale 0).
        /// </summary>
        private void barButtonItem47_ItemClick(object sender, ItemClickEventArgs e)
        {
            LockReservation(0);

        }


        /// <summary>
        /// A buySale of 0 works on BuyLock and any other value works on SaleLock. Only saved rows
        /// (RecId &gt; 0) that are not yet locked are sent, all in one request. For example,
        /// selected rows with RecId/BuyLock 5/1, 6/null and 0/0 send only 6. On success every
        /// selected row is flagged locally, copied into oReservationDetailList and both grids are
        /// refreshed. On failure only the message is shown and nothing local changes. When no row
        /// qualifies, there is no call and no refresh.
        /// </summary>
        private void LockReservation(byte buySale)
        {
            List<int> recIDs = new List<int>();

            // The current selection is kept in its own list, so the shared CalculatedReservation
            // list, which the background jobs also read, is left as it is.
            var lockReservations = GetSelectedRows();

            foreach (var rowVoucher in lockReservations)
            {
                int lockValue = 0;
                if (buySale == 0)
                {
                    // GetValueOrDefault makes a null lock count as 0, that is, unlocked.
                    lockValue = rowVoucher.BuyLock.GetValueOrDefault();
                }
                else
                {
                    lockValue = rowVoucher.SaleLock.GetValueOrDefault();
                }
                if (rowVoucher.RecId > 0 && lockValue == 0)
                {
                    recIDs.Add(rowVoucher.RecId);
                }

            }

            if (recIDs.Any())
            {
                var response = BelteTixMain.rClient.LockInvoiceControlFromReservation(recIDs, true, buySale);
                if (response.ErrorType != returnErrorTypes.Noerror)
                {
                    XtraMessageBox.Show(response.Message);
                }
                else
                {
                    // This loops over the whole selection, not just recIDs, so rows that were
                    // filtered out (already locked or RecId 0) are set to 1 too.
                    foreach (var it in lockReservations)
                    {
                        if (buySale == 0)
                        {
                            it.BuyLock = 1;
                        }
                        else
                        {
                            it.SaleLock = 1;
                        }

                        // The first entry in oReservationDetailList with the same RecId is
                        // replaced by the selected row object.
                        if (oReservationDetailList.Any(r => r.RecId == it.RecId))
                        {
                            int itemIndex = oReservationDetailList.FindIndex(r => r.RecId == it.RecId);
                            if (itemIndex != -1)
                            {
                                oReservationDetailList[itemIndex] = it;
                            }

                        }

                    }

                    gridView4.FocusedRowHandle = -1;

                    // Both grids reread their bound lists so the new lock flags are displayed.
                    gridControlReservationDetail.RefreshDataSource();
                    gridControl6.RefreshDataSource();
                }
            }
        }

        /// <summary>
        /// Locks the sale side of the selected reservations (buySale 1).
        /// </summary>
        private void barButtonItem48_ItemClick(object sender, ItemClickEventArgs e)
        {
            LockReservation(1);
        }

        /// <summary>
        /// Acts only on the first tab page and needs a focused row, but the job then covers every
        /// selected row. It refuses while bgWorker is busy, because RunWorkerAsync on a running
        /// BackgroundWorker throws InvalidOperationException. It differs from the barButtonItem51
        /// handler only in setting BehaviorType to 8 instead of 9.
        /// </summary>
        private void barButtonItem50_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (xtraTabControl1.SelectedTabPageIndex == 0)
            {
                if (bgWorker.IsBusy)
                {
                    XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Arka planda yapılan işler var", false));
                    return;
                }

                ReservationDetailInfo row = gridView4.GetFocusedRow() as ReservationDetailInfo;
                if (row != null)
                {
                    if (!BelteTixMain.Splash.IsSplashFormVisible)
                    {
                        BelteTixMain.Splash.ShowWaitForm();
                    }
                    // Turns off the DevExpress data controller's cross-thread access detection
                    // before the worker starts off the UI thread.
                    DevExpress.Data.CurrencyDataController.DisableThreadingProblemsDetection = true;
                    BehaviorType = 8;
                    // Clear empties the old list object in place before the field is pointed at
                    // the new selection list. Anything still holding the old reference therefore
                    // sees it empty.
                    CalculatedReservation.Clear();
                    CalculatedReservation = GetSelectedRows();
                    bgWorker.RunWorkerAsync();

                }
            }
        }


        /// <summary>
        /// Same flow as the barButtonItem50 handler, with BehaviorType set to 9.
        /// </summary>
        private void barButtonItem51_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (xtraTabControl1.SelectedTabPageIndex == 0)
            {
                if (bgWorker.IsBusy)
                {
                    XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Arka planda yapılan işler var", false));
                    return;
                }

                ReservationDetailInfo row = gridView4.GetFocusedRow() as ReservationDetailInfo;
                if (row != null)
                {
                    if (!BelteTixMain.Splash.IsSplashFormVisible)
                    {
                        BelteTixMain.Splash.ShowWaitForm();
                    }
                    DevExpress.Data.CurrencyDataController.DisableThreadingProblemsDetection = true;
                    BehaviorType = 9;
                    CalculatedReservation.Clear();
                    CalculatedReservation = GetSelectedRows();
                    bgWorker.RunWorkerAsync();

                }
            }

        }




        /// <summary>
        /// Saves the current grid layout from the popup's save button.
        /// </summary>
        private void simpleButton13_Click(object sender, EventArgs e)
        {
            UpdateGridLoyat();

        }

        /// <summary>
        /// Saves the grid layout as a PivotReport after a Yes/No confirmation. barEditItem1 holds
        /// the chosen report id. A non-zero id loads that report and marks it Modified; if the
        /// service returns null, a new report is built from the popup's code and remark. Id 0
        /// always builds a new report. On success the popup is hidden, the report list is reloaded
        /// and the editors are cleared. On failure the error is shown and the popup and editors
        /// keep their content.
        /// </summary>
        private void UpdateGridLoyat()
        {
            if (XtraMessageBox.Show("Kaydı onaylıyormusunuz?", "Dikkat", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != System.Windows.Forms.DialogResult.Yes) return;


            // The empty-code check applies only while the popup is visible.
            if (popupControlContainer3.Visible && string.IsNullOrEmpty(codeTextEdit.Text)) return;

            // This is a reference comparison with the interned empty string literal; it maps that
            // value to 0 so Convert.ToInt32 below receives a number.
            if (barEditItem1.EditValue == (object)"") { barEditItem1.EditValue = 0; };

            PivotReport sKayit = new PivotReport();

            if (Convert.ToInt32(barEditItem1.EditValue) != 0)
            {
                // The wait cursor is set only in this branch, but it is reset to the default after
                // the save call in both branches.
                Cursor = Cursors.WaitCursor;
                sKayit = BelteTixMain.rClient.GetPivotReport(Convert.ToInt32(barEditItem1.EditValue));
                if (sKayit != null)
                {
                    // A Modified report keeps its stored Code and Remark; the popup's editors are
                    // not copied in this branch.
                    sKayit.State = State.Modified;
                }
                else
                {
                    sKayit = new PivotReport();
                    sKayit.Code = codeTextEdit.Text;
                    sKayit.Remark = remarkTextEdit.Text;
                    sKayit.State = State.Added;
                }
            }
            else
            {
                sKayit.Code = codeTextEdit.Text;
                sKayit.Remark = remarkTextEdit.Text;
                sKayit.State = State.Added;
            }
            // The user code and category are stamped on every save, new or modified. These are the
            // same two fields the list reload below filters on.
            sKayit.UserCode = BelteTixMain.bizimUser.UserCode;
            sKayit.Category = category;
            // The layout goes through a file named Temp1.xml, relative to the working directory
            // and overwritten on each save, and is then read back as text into XmlData.
            gridControlReservationDetail.MainView.SaveLayoutToXml("Temp1.xml");
            var sr = new System.IO.StreamReader("Temp1.xml");
            sKayit.XmlData = sr.ReadToEnd();
            sr.Close();
            returnMessage result = BelteTixMain.rClient.UpdatePivotReport(sKayit);

            Cursor = Cursors.Default;
            if (result.ErrorType != returnErrorTypes.Noerror)
            {
                XtraMessageBox.Show(result.Message, "Dikkat", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            popupControlContainer3.Visible = false;

            // The full report list is fetched and then narrowed on the client to this form's
            // category and the current user.
            pivotReportBindingSource.DataSource = BelteTixMain.rClient.GetPivotReportList().Where(p => p.Category == category && p.UserCode == BelteTixMain.bizimUser.UserCode).ToList();

            codeTextEdit.Text = string.Empty;
            remarkTextEdit.Text = string.Empty;
        }


        /// <summary>
        /// Cancels the save popup without saving and clears its editors.
        /// </summary>
        private void simpleButton12_Click(object sender, EventArgs e)
        {
            codeTextEdit.Text = string.Empty;
            remarkTextEdit.Text = string.Empty;
            popupControlContainer3.Hide();
        }

        /// <summary>
        /// Opens the popup for a new layout. Resetting the id to 0 makes UpdateGridLoyat take the
        /// add branch. If the value actually changes, barEditItem1_EditValueChanged runs and
        /// reloads the grid through its zero-id path.
        /// </summary>
        private void barButtonItem52_ItemClick(object sender, ItemClickEventArgs e)
        {
            codeTextEdit.Text = string.Empty;
            remarkTextEdit.Text = string.Empty;
            barEditItem1.EditValue = 0;
            popupControlContainer3.Left = 420;
            popupControlContainer3.Show();

        }

        /// <summary>
        /// Saves without opening the popup, so when the popup is hidden the empty-code check is
        /// skipped.
        /// </summary>
        private void barButtonItem53_ItemClick(object sender, ItemClickEventArgs e)
        {
            UpdateGridLoyat();
        }



        /// <summary>
        /// Picking a non-zero report id restores that report's stored layout onto the grid. A null
        /// report or null XmlData leaves the grid as it is. Id 0 means no stored layout, and the
        /// grid is instead passed to localize and loadGrid with the form name.
        /// </summary>
        private void barEditItem1_EditValueChanged(object sender, EventArgs e)
        {
            if (barEditItem1.EditValue == (object)"") { barEditItem1.EditValue = 0; };
            if (Convert.ToInt32(barEditItem1.EditValue) != 0)
            {
                PivotReport kayit = BelteTixMain.rClient.GetPivotReport(Convert.ToInt32(barEditItem1.EditValue));
                if (kayit != null && kayit.XmlData != null)
                {
                    // The XML is encoded as UTF-8 into a new MemoryStream, whose position starts
                    // at 0, so the restore reads from the beginning.
                    byte[] Bytes = System.Text.Encoding.UTF8.GetBytes(kayit.XmlData);
                    System.IO.MemoryStream stream = new System.IO.MemoryStream(Bytes);
                    gridControlReservationDetail.MainView.RestoreLayoutFromStream(stream);

                }
            }
            else
            {
                this.localize(false, Name);
                BelteTixMain.loadGrid(Name, gridControlReservationDetail);
            }

        }

        /// <summary>
        /// The Delete button clears the chosen layout by setting the id to 0, which takes the
        /// zero-id path in barEditItem1_EditValueChanged.
        /// </summary>
        private void repositoryItemSearchLookUpEdit3_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == ButtonPredefines.Delete)
            {
                barEditItem1.EditValue = 0;
            }
        }

        /// <summary>
        /// The Delete button sets the editor's value to 0. The cast requires the sender to be a
        /// LookUpEdit.
        /// </summary>
        private void lookUpEdit5_Properties_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == ButtonPredefines.Delete)
            {
                ((LookUpEdit)sender).EditValue = 0;
            }
        }

        /// <summary>
        /// Applies the notes popup to the selected rows on a background task, with the detail grid
        /// disabled meanwhile. The continuation re-enables both grids (barButtonItem54 disabled
        /// gridControl6), hides the popup and shows any errors. A faulted task gives one entry
        /// holding the base exception's message; otherwise each returned WebMessage gives one
        /// entry. The error window opens only when the list is non-empty.
        /// </summary>
        private void simpleButton14_Click(object sender, EventArgs e)
        {
            this.gridControlReservationDetail.Enabled = false;
            List<ReservationPriceCalcError> ReservationErrors = new List<ReservationPriceCalcError>();

            var reservationPriceUpdateTask = UpdateReservationNoteTask();
            // FromCurrentSynchronizationContext is captured here on the UI thread, so the
            // continuation runs on the UI thread and can touch controls.
            reservationPriceUpdateTask.ContinueWith(x =>
            {
                // IsCompleted is true for every final state, faulted included, so this branch
                // always runs once the continuation is scheduled.
                if (x.IsCompleted)
                {
                    Cursor = Cursors.Default;
                    gridControlReservationDetail.Enabled = true;
                    gridControl6.Enabled = true;
                    this.popupContainerControl1.Hide();
                    if (x.IsFaulted)
                    {
                        ReservationErrors.Add(new ReservationPriceCalcError
                        {
                            Description = x.Exception.GetBaseException().Message
                        });
                    }
                    else foreach (var errorTitle in x.Result.Errors)
                    {
                        ReservationErrors.Add(new ReservationPriceCalcError
                        {
                            Description = errorTitle.Description

                        });
                    }

                    if (ReservationErrors.Any())
                    {
                        ResCalcErros frmReservationPriceCalcError = new ResCalcErros();
                        frmReservationPriceCalcError.Owner = this;
                        frmReservationPriceCalcError.Show(ReservationErrors, "Güncelleme Hatası");
                    }
                }
            }, TaskScheduler.FromCurrentSynchronizationContext());
        }

        /// <summary>
        /// Follows the same task and error-window pattern as simpleButton14_Click for the
        /// visibility update. It does not change any grid's Enabled state or hide a popup.
        /// </summary>
        private void Updateb2bStatus(bool isVisible)
        {
            List<ReservationPriceCalcError> ReservationErrors = new List<ReservationPriceCalcError>();

            var reservationPriceUpdateTask = UpdateReservationShowingStateTask(isVisible);
            reservationPriceUpdateTask.ContinueWith(x =>
            {
                if (x.IsCompleted)
                {
                    Cursor = Cursors.Default;

                    if (x.IsFaulted)
                    {
                        ReservationErrors.Add(new ReservationPriceCalcError
                        {
                            Description = x.Exception.GetBaseException().Message
                        });
                    }
                    else foreach (var errorTitle in x.Result.Errors)
                    {
                        ReservationErrors.Add(new ReservationPriceCalcError
                        {
                            Description = errorTitle.Description

                        });
                    }

                    if (ReservationErrors.Any())
                    {
                        ResCalcErros frmReservationPriceCalcError = new ResCalcErros();
                        frmReservationPriceCalcError.Owner = this;
                        frmReservationPriceCalcError.Show(ReservationErrors, "Güncelleme Hatası");
                    }
                }
            }, TaskScheduler.FromCurrentSynchronizationContext());
        }

        /// <summary>
        /// Starts the note update on the default task scheduler (the thread pool) and returns the
        /// already running task.
        /// </summary>
        public Task<NotificationForWeb> UpdateReservationNoteTask()
        {
            var task = new Task<NotificationForWeb>(() => UpdateReservationNote());
            task.Start();
            return task;
        }

        /// <summary>
        /// Starts the visibility update for the given flag on the thread pool and returns the
        /// running task.
        /// </summary>
        public Task<NotificationForWeb> UpdateReservationShowingStateTask(bool isVisible)
        {
            var task = new Task<NotificationForWeb>(() => UpdateReservationShowingState(isVisible));
            task.Start();
            return task;
        }

        /// <summary>
        /// Runs off the UI thread, so every read of a control goes through Invoke, which blocks
        /// until the UI thread has run the delegate. The selected row handles and all editor values
        /// are captured once. One ReservationNoteInfo is then reused for every row, with only RecId
        /// changing. The progress bar advances once per handle, skipped rows included, so it
        /// reaches the Maximum set from the handle count. Any non-Noerror response is recorded, and
        /// the wait form is closed at the end.
        /// </summary>
        public NotificationForWeb UpdateReservationNote()
        {
            NotificationForWeb notifications = new NotificationForWeb();

            int[] selectedRows = (int[])Invoke(new Func<int[]>(() => gridView4.GetSelectedRows()));
            Invoke(new Action(() => Cursor = Cursors.WaitCursor));

            if (!BelteTixMain.Splash.IsSplashFormVisible)
            {
                BelteTixMain.Splash.ShowWaitForm();
            }
            BelteTixMain.Splash.SendCommand(WaitForm1.WaitFormCommand.SetProgressBarVisible, true);
            BelteTixMain.Splash.SendCommand(WaitForm1.WaitFormCommand.SetProgressBarMaximum, selectedRows.Count());

            // Code1 to Code3 are first taken from the text editors; the next block replaces each
            // one with its lookup's text when that text editor is hidden.
            ReservationNoteInfo reservationNote = (ReservationNoteInfo)Invoke(new Func<ReservationNoteInfo>(() => new ReservationNoteInfo
            {
                HotelRemark = textEdit5.Text,
                ReservationRemark = textEdit4.Text,
                TransferRemark = textEdit6.Text,
                OperatorRemark = textEdit7.Text,
                OperatorConfirmeMessage = textEdit8.Text,
                OperatorConfirmeMessage2 = textEdit9.Text,
                IsCombineWithHotelRemark = checkEdit7.Checked,
                IsCombineWithReservationRemark = checkEdit8.Checked,
                IsCombineWithTransferRemark = checkEdit9.Checked,
                IsCombineWithOperatorRemark = checkEdit10.Checked,
                IsCombineWithOperatorConfirmeRemark = checkEdit11.Checked,
                IsCombineWithOperatorConfirmeRemark2 = checkEdit12.Checked,
                BeginIsCombineWithHotelRemark = checkEdit20.Checked,
                BeginIsCombineWithReservationRemark = checkEdit19.Checked,
                BeginIsCombineWithTransferRemark = checkEdit18.Checked,
                BeginIsCombineWithOperatorRemark = checkEdit17.Checked,
                BeginIsCombineWithOperatorConfirmeRemark = checkEdit5.Checked,
                BeginIsCombineWithOperatorConfirmeRemark2 = checkEdit4.Checked,
                Code1 = code1TextEdit.Text,
                Code2 = code2TextEdit.Text,
                Code3 = code3TextEdit.Text,

            }));
            Invoke(new Action(() =>
            {
                // The visibility tested here follows barButtonItem54's choice: the text editor is
                // hidden when the form has a code caption with default values.
                if (!code1TextEdit.Visible) { reservationNote.Code1 = code1LookUpEdit.Text; };
                if (!code2TextEdit.Visible) { reservationNote.Code2 = code2LookUpEdit.Text; };
                if (!code3TextEdit.Visible) { reservationNote.Code3 = code3LookUpEdit.Text; };
                // These flags come from checkEdit13 to checkEdit15, the same boxes that enable the
                // matching code editors.
                reservationNote.IsChangedCode1 = checkEdit13.Checked;
                reservationNote.IsChangedCode2 = checkEdit14.Checked;
                reservationNote.IsChangedCode3 = checkEdit15.Checked;
                reservationNote.GroupName = textEdit10.Text;
            }));

            for (int i = 0; i < selectedRows.Count(); i++)
            {
                // The lambda captures i, but Invoke runs it synchronously, so it reads the current
                // index. Rows that are not ReservationDetailInfo or have RecId 0 are skipped but
                // still advance the bar.
                ReservationDetailInfo row = Invoke(new Func<object>(() => gridView4.GetRow(selectedRows[i]))) as ReservationDetailInfo;
                if (row != null && row.RecId > 0)
                {
                    // The shared note object is changed in place, so each request carries this
                    // row's RecId with the same note fields.
                    reservationNote.RecId = row.RecId;

                    BelteTixMain.Splash.SetWaitFormDescription(string.Format("{0}", row.Voucher));
                    returnMessage response = BelteTixMain.rClient.UpdateReservationRemark(reservationNote);

                    if (response.ErrorType != returnErrorTypes.Noerror)
                    {
                        notifications.Errors.Add(new WebMessage { Id = row.RecId, Description = response.Message });
                    }
                }
                BelteTixMain.Splash.SendCommand(WaitForm1.WaitFormCommand.SetProgressBarPositionAuto, 1);
            }
            BelteTixMain.Splash.SendCommand(WaitForm1.WaitFormCommand.SetProgressBarVisible, false);
            BelteTixMain.Splash.CloseWaitForm();

            return notifications;
        }

        /// <summary>
        /// Unlike UpdateReservationNote, it sets up the progress bar only when it opened the wait
        /// form itself. If the form is already visible, its bar settings stay as they are. It
        /// closes the form at the end only if it is still visible.
        /// </summary>
        public NotificationForWeb UpdateReservationShowingState(bool isVisible)
        {
            NotificationForWeb notifications = new NotificationForWeb();

            int[] selectedRows = (int[])Invoke(new Func<int[]>(() => gridView4.GetSelectedRows()));
            Invoke(new Action(() => Cursor = Cursors.WaitCursor));

            if (!BelteTixMain.Splash.IsSplashFormVisible)
            {
                BelteTixMain.Splash.ShowWaitForm();
                BelteTixMain.Splash.SendCommand(WaitForm1.WaitFormCommand.SetProgressBarVisible, true);
                BelteTixMain.Splash.SendCommand(WaitForm1.WaitFormCommand.SetProgressBarMaximum, selectedRows.Count());
            }

            for (int i = 0; i < selectedRows.Count(); i++)
            {
                ReservationDetailInfo row = Invoke(new Func<object>(() => gridView4.GetRow(selectedRows[i]))) as ReservationDetailInfo;
                if (row != null && row.RecId > 0)
                {
                    BelteTixMain.Splash.SetWaitFormDescription(string.Format("{0}", row.Voucher));
                    returnMessage response = BelteTixMain.rClient.UpdateReservationVisibleState(row.RecId, isVisible);

                    if (response.ErrorType != returnErrorTypes.Noerror)
                    {
                        notifications.Errors.Add(new WebMessage { Id = row.RecId, Description = response.Message });
                    }
                }
                BelteTixMain.Splash.SendCommand(WaitForm1.WaitFormCommand.SetProgressBarPositionAuto, 1);
            }

            if (BelteTixMain.Splash.IsSplashFormVisible)
            {
                BelteTixMain.Splash.SendCommand(WaitForm1.WaitFormCommand.SetProgressBarVisible, false);
                BelteTixMain.Splash.CloseWaitForm();
            }

            return notifications;
        }
        /// <summary>
        /// Prepares the notes popup: it clears every editor and the three code check boxes,
        /// disables both grids and centres the popup on the form. For example, a form width of 1000
        /// and a popup width of 400 give Left = 500 - 200 = 300. For each of Code1 to Code3, a
        /// caption with default values shows the lookup bound to those values; otherwise the lookup
        /// is hidden and the text editor is used.
        /// </summary>
        private void barButtonItem54_ItemClick(object sender, ItemClickEventArgs e)
        {
            textEdit5.Text = string.Empty;
            textEdit4.Text = string.Empty;
            textEdit6.Text = string.Empty;
            textEdit7.Text = string.Empty;
            textEdit8.Text = string.Empty;
            textEdit9.Text = string.Empty;
            textEdit10.Text = string.Empty;
            code1TextEdit.Text = string.Empty;
            code2TextEdit.Text = string.Empty;
            code3TextEdit.Text = string.Empty;
            code1LookUpEdit.Text = string.Empty;
            code2LookUpEdit.Text = string.Empty;
            code3LookUpEdit.Text = string.Empty;
            // Unchecking these runs their CheckedChanged handlers when they were checked, which
            // disables the code editors again.
            checkEdit13.Checked = false;
            checkEdit14.Checked = false;
            checkEdit15.Checked = false;
            gridControlReservationDetail.Enabled = false;
            gridControl6.Enabled = false;
            popupContainerControl1.Left = this.Width / 2 - popupContainerControl1.Width / 2;
            popupContainerControl1.Top = this.Height / 2 - popupContainerControl1.Height / 2;
            popupContainerControl1.Show();

            // If several captions match the code name and form, LastOrDefault makes the last one
            // in the list win.
            CodeCaption codeLast1 = BelteTixMain.codeCaptionList.Where(cl => cl.CodeName == "Code1" && cl.TableName == formName).LastOrDefault();
            CodeCaption codeLast2 = BelteTixMain.codeCaptionList.Where(cl => cl.CodeName == "Code2" && cl.TableName == formName).LastOrDefault();
            CodeCaption codeLast3 = BelteTixMain.codeCaptionList.Where(cl => cl.CodeName == "Code3" && cl.TableName == formName).LastOrDefault();
            if (codeLast1 != null && codeLast1.CodeDefaults.Count > 0)
            {
                // The hidden editor's data bindings are cleared as it is hidden.
                code1TextEdit.DataBindings.Clear();
                code1TextEdit.Visible = false;
                codeDefaultsBindingSource.DataSource = codeLast1.CodeDefaults;
            }
            else
            {
                code1LookUpEdit.DataBindings.Clear();
                code1LookUpEdit.Visible = false;
            }
            if (codeLast2 != null && codeLast2.CodeDefaults.Count > 0)
            {
                code2TextEdit.DataBindings.Clear();
                code2TextEdit.Visible = false;
                codeDefaultsBindingSource1.DataSource = codeLast2.CodeDefaults;
            }
            else
            {
                code2LookUpEdit.DataBindings.Clear();
                code2LookUpEdit.Visible = false;
            }
            if (codeLast3 != null && codeLast3.CodeDefaults.Count > 0)
            {
                code3TextEdit.DataBindings.Clear();
                code3TextEdit.Visible = false;
                codeDefaultsBindingSource2.DataSource = codeLast3.CodeDefaults;
            }
            else
            {
                code3LookUpEdit.DataBindings.Clear();
                code3LookUpEdit.Visible = false;
            }


            List<DevExpress.XtraEditors.LabelControl> codeLabels = new List<DevExpress.XtraEditors.LabelControl>();
            codeLabels.Add(labelControl76);
            codeLabels.Add(labelControl77);
            codeLabels.Add(labelControl78);
            oTool.UpdateLabel(codeLabels, formName);
        }

        /// <summary>
        /// Closes the notes popup without sending anything and re-enables the two grids that
        /// barButtonItem54 disabled.
        /// </summary>
        private void simpleButton15_Click(object sender, EventArgs e)
        {
            gridControlReservationDetail.Enabled = true;
            gridControl6.Enabled = true;
            popupContainerControl1.Hide();
        }

        /// <summary>
        /// The check box gates editing of Code1. Both the text editor and the lookup are toggled
        /// because either one may be the visible editor.
        /// </summary>
        private void checkEdit13_CheckedChanged(object sender, EventArgs e)
        {
            if (checkEdit13.Checked)
            {
                code1TextEdit.Enabled = true;
                code1LookUpEdit.Enabled = true;
            }
            else
            {
                code1TextEdit.Enabled = false;
                code1LookUpEdit.Enabled = false;
            }
        }

        /// <summary>
        /// Same gating for the Code2 editors.
        /// </summary>
        private void checkEdit14_CheckedChanged(object sender, EventArgs e)
        {
            if (checkEdit14.Checked)
            {
                code2TextEdit.Enabled = true;
                code2LookUpEdit.Enabled = true;
            }
            else
            {
                code2TextEdit.Enabled = false;
                code2LookUpEdit.Enabled = false;
            }
        }

        /// <summary>
        /// Same gating for the Code3 editors.
        /// </summary>
        private void checkEdit15_CheckedChanged(object sender, EventArgs e)
        {
            if (checkEdit15.Checked)
            {
                code3TextEdit.Enabled = true;
                code3LookUpEdit.Enabled = true;
            }
            else
            {
                code3TextEdit.Enabled = false;
                code3LookUpEdit.Enabled = false;
            }
        }
    }
}
