/*
 * Builds a free-room search request from the form's filter editors, sends it to the remote client
 * and handles the actions on the resulting rows. GetFreeRooms fills a FreeRoomRequest, checks its
 * date ranges and calls rClient.GetFreeRooms behind an optional wait form. Edit and cancel run a
 * SecControl check on the focused row first; cancel then deletes the row and refreshes through
 * Yenile. Calculate starts CalculateFreeRoom on a thread-pool task, which reaches the grid and the
 * wait form through Invoke and collects per-row errors. A continuation on the UI thread then shows
 * those errors and refreshes. The reservation-detail tab is loaded when it is selected, and the
 * gridView4 handlers fill its unbound columns and colour its cells.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.BandedGrid;
using BelteTix.Data;
using BelteTix.Framework;
using DevExpress.XtraGrid.Views.Base;
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraGrid.Views.Grid;

using System.Threading.Tasks;
using DevExpress.XtraEditors;

namespace BelteTix {
    public partial class FreeRoomList : DevExpress.XtraEditors.XtraForm {
        public List<FreeRoomInfo> GetFreeRooms(bool isWaitFormShow) {
            FreeRoomRequest request = new FreeRoomRequest();

            // An empty date editor falls back to the wide bounds 1900-01-01 or 2099-12-31, so a
            // blank editor leaves that side of the range open. The same pattern applies to the
            // check-out and record dates below.
            request.CheckinDateBegin = BBdateEdit2.EditValue == null
                ? new DateTime(1900, 1, 1)
                : (DateTime) BBdateEdit2.EditValue;
            request.CheckinDateEnd = BBEdateEdit1.EditValue == null
                ? new DateTime(2099, 12, 31)
                : (DateTime) BBEdateEdit1.EditValue;
            request.CheckOutDateBegin = EBSbegdateEdit4.EditValue == null
                ? new DateTime(1900, 1, 1)
                : (DateTime)EBSbegdateEdit4.EditValue;
            request.CheckOutDateEnd = EESbegEnddateEdit3.EditValue == null
                ? new DateTime(2099, 12, 31)
                : (DateTime)EESbegEnddateEdit3.EditValue;
            request.RecordDateBegin=dtVoucherRcrdBgn.EditValue == null
                    ? new DateTime(1900, 1, 1)
                    : (DateTime) dtVoucherRcrdBgn.EditValue;
            request.RecorDateEnd = dtVoucherRcrdEnd.EditValue == null
                    ? new DateTime(2099, 12, 31)
                    : (DateTime) dtVoucherRcrdEnd.EditValue;

            // The checked combo value is read as a comma-separated string, so "3,7" adds 3 and 7.
            // A null value becomes "", which splits to one empty entry; the filter drops it and no
            // region is added. A non-numeric entry makes Convert.ToInt32 throw.
            string[] sreg = Convert.ToString(subregioncheckedComboBoxEdit.EditValue).Split(',');
            if (sreg.Where(r => r != "").Any()) {
                sreg.Where(r => r != "").ToList().ForEach(r =>request.SubRegions.Add(Convert.ToInt32(r)));
            }
            string[] areg = Convert.ToString(AnacheckedComboBoxEdit2.EditValue).Split(',');
            if (areg.Where(r => r != "").Any()) {
                areg.Where(r => r != "").ToList().ForEach(r => request.MainRegions.Add(Convert.ToInt32(r)));
            }
            string[] reg = Convert.ToString(checkedComboBoxEdit1.EditValue).Split(',');
            if (reg.Where(r => r != "").Any()) {
                reg.Where(r => r != "").ToList().ForEach(r => request.Regions.Add(Convert.ToInt32(r)));
            }
            // Convert.ToInt32 turns a null lookup value into 0, so an unselected market, group or
            // hotel is sent as 0.
            request.MarketId = Convert.ToInt32(searchLookUpEdit7.EditValue);
            request.GroupId = Convert.ToInt32(searchLookUpEdit8.EditValue);
            request.HotelId = Convert.ToInt32(searchLookUpEdit1.EditValue);
            int operatorId = 0;
            // OperatorId is set only when the lookup holds a non-empty value; otherwise it keeps
            // the request's default.
            if ((searchLookUpEdit4.EditValue ?? "").ToString() != String.Empty) {
                request.OperatorId = Convert.ToInt32(searchLookUpEdit4.EditValue);
            }
            // Moves the record end to the last second of the chosen day, so records made during
            // that day still match. This happens before the range check below, so equal begin and
            // end days pass.
            request.RecorDateEnd = request.RecorDateEnd.AddHours(23)
                        .AddMinutes(59)
                        .AddSeconds(59);
            List<int> operatorList = new List<int>();
            if (operatorId > 0) operatorList.Add(operatorId);
            if (request.MarketId > 0) {
                List<int> tmpOper = BelteTixMain.operatorList.Where(r => r.MarketId == request.MarketId
                                                                            && !operatorList.Contains(r.RecId))
                    .Select(r => r.RecId)
                    .ToList();
                if (tmpOper.Any()) {
                    operatorList.AddRange(tmpOper);
                } else {
                    operatorList.Add(-1);
                }
            }
            if (request.GroupId > 0) {
                List<int> tmpOper = BelteTixMain.operatorList.Where(r => r.OperatorGroupId == request.GroupId
                                                                            && !operatorList.Contains(r.RecId))
                    .Select(r => r.RecId)
                    .ToList();
                if (tmpOper.Any()) {
                    operatorList.AddRange(tmpOper);
                } else {
                    operatorList.Add(-1);
                }
            }
            // The ranges are checked in order: check-in, then record, then check-out. The first
            // failure shows its message and returns an empty list without calling the service.
            if (request.CheckinDateEnd < request.CheckinDateBegin) {
                XtraMessageBox.Show("Bildirim Bitiş Tarihi Giriş başlangıç Tarihinden küçük olamaz.");
                return new List<FreeRoomInfo>();
            } else if (request.RecorDateEnd < request.RecordDateBegin) {
                XtraMessageBox.Show("Kayıt Bitiş Tarihi Kayıt başlangıç Tarihinden küçük olamaz.");
                return new List<FreeRoomInfo>();
            } else if (request.CheckOutDateEnd < request.CheckOutDateBegin) {
                XtraMessageBox.Show("Stop Sale  Bitiş Tarihi Çıkış başlangıç Tarihinden küçük olamaz.");
                return new List<FreeRoomInfo>();
            }
            // The wait form opens only when the caller asks for it. The finally block closes it if
            // it is visible, even when the service call throws; the exception still reaches the
            // caller.
            if (isWaitFormShow) BelteTixMain.Splash.ShowWaitForm();
            List<FreeRoomInfo> oresult;
            try {
                oresult = BelteTixMain.rClient.GetFreeRooms(request);
            } finally {
                if (BelteTixMain.Splash.IsSplashFormVisible) BelteTixMain.Splash.CloseWaitForm();
            }
            return oresult;
        }


        private void simpleButton1_Click(object sender, EventArgs e) {
            Yenile(true);
        }

        /// <summary>
        /// A non-empty trimmed result from SecControl counts as a refusal: it is shown through
        /// kelimeKontrol and the edit form is not opened. Otherwise the row is opened in
        /// FreeRoomEdit in Duzeltme mode, with this form passed in.
        /// </summary>
        private void barButtonItem2_ItemClick(object sender, ItemClickEventArgs e) {
            FreeRoomInfo oRow = (FreeRoomInfo) gridView1.GetFocusedRow();
            if (oRow != null) {
                string ss = BelteTixMain.SecControl(formName, oRow.Authority, islemTipi.Duzeltme).ToString().Trim();
                if (ss.Length > 0) {
                    XtraMessageBox.Show(
                        BelteTixMain.kelimeKontrol(Name, ss, false),
                        BelteTixMain.kelimeKontrol(Name, "Dikkat", false),
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Hand);
                    return;
                }
                FreeRoomEdit oFreeRoomEdit = new FreeRoomEdit();
                oFreeRoomEdit.Show(islemTipi.Duzeltme, oRow.RecId, this);
            }
        }

        /// <summary>
        /// Uses the same SecControl gate as editing, but for Iptal, followed by a Yes/No
        /// confirmation before the row is deleted.
        /// </summary>
        private void barButtonItem3_ItemClick(object sender, ItemClickEventArgs e) {
            FreeRoomInfo oRow = (FreeRoomInfo) gridView1.GetFocusedRow();
            if (oRow != null) {
                string ss = BelteTixMain.SecControl(formName, oRow.Authority, islemTipi.Iptal).ToString().Trim();
                if (ss.Length > 0) {
                    XtraMessageBox.Show(
                        BelteTixMain.kelimeKontrol(Name, ss, false),
                        BelteTixMain.kelimeKontrol(Name, "Dikkat", false),
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Hand);
                    return;
                }
                if (XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "İptali Onaylıyor Musunuz?", false),
                        BelteTixMain.kelimeKontrol(Name, "Dikkat", false), MessageBoxButtons.YesNo, MessageBoxIcon.Question) ==
                    DialogResult.Yes) {
                    // After the delete the list is reloaded with Yenile(false).
                    BelteTixMain.Splash.ShowWaitForm();
                    BelteTixMain.rClient.DeleteFreeRoom(oRow.RecId);
                    BelteTixMain.Splash.CloseWaitForm();
                    Yenile(false);
                }
            }
        }

        private void gridView1_DoubleClick(object sender, EventArgs e) {
            // Reuses the edit button's handler, so a double-click goes through the same permission
            // check.
            barButtonItem2.PerformClick();
        }

        /// <summary>
        /// The popup actions read the focused row. Focusing the clicked row first makes a
        /// right-click act on the row under the mouse. Clicks outside a row show no menu.
        /// </summary>
        private void gridView1_MouseDown(object sender, MouseEventArgs e) {
            GridView oGridView = sender as GridView;
            if (oGridView == null) {
                return;
            }
            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo myHii = oGridView.CalcHitInfo(new Point(e.X, e.Y));
            if ((e.Button & MouseButtons.Right) != MouseButtons.None && myHii.InRow) {
                oGridView.FocusedRowHandle = myHii.RowHandle;
                popupMenu1.ShowPopup(Control.MousePosition);
            }
        }

        private void barButtonItem4_ItemClick(object sender, ItemClickEventArgs e) {
            Calculate(false);
        }
        /// <summary>
        /// The task is created cold and started explicitly, so CalculateFreeRoom runs on the
        /// default scheduler, away from the UI thread.
        /// </summary>
        public Task<NotificationForWeb> CalculateFreeRoomTask(bool isSale) {
            var task = new Task<NotificationForWeb>(() => CalculateFreeRoom(isSale));
            task.Start();
            return task;
        }
        private void barButtonItem5_ItemClick(object sender, ItemClickEventArgs e) {
            Calculate(true);
        }
        private async void Calculate(bool isSale) {
            // CalculateFreeRoom runs on a thread-pool thread and passes its grid, cursor and
            // wait form calls to the UI thread.
            CheckForIllegalCrossThreadCalls = false;
            List<ReservationPriceCalcError> ReservationErrors = new List<ReservationPriceCalcError>();
            Task<NotificationForWeb> task = CalculateFreeRoomTask(isSale);
            // Runs on the UI thread after the background calculation ends. The result is read
            // only when the task ran to completion.
            await task.ContinueWith(x => {
                // The cursor is reset and the wait form closed here as well, in case the worker
                // stopped before reaching its own close call.
                Cursor = Cursors.Default;
                if (BelteTixMain.Splash.IsSplashFormVisible) BelteTixMain.Splash.CloseWaitForm();
                // Each WebMessage from the worker becomes one error row. The error list is shown
                // only when at least one row failed.
                if (x.Status == TaskStatus.RanToCompletion) {
                    foreach (WebMessage oMessage in x.Result.Errors) {
                        ReservationErrors.Add(new ReservationPriceCalcError() {
                            Description = oMessage.Description
                        });
                    }
                    if (ReservationErrors.Any()) {
                        ResCalcErros oResCalcErros = new ResCalcErros();
                        oResCalcErros.Owner = this;
                        oResCalcErros.Show(ReservationErrors, "Free Room hata");
                    }
                } else if (x.IsFaulted) {
                    // A fault in the worker, such as a service exception, is shown by the
                    // innermost exception's message.
                    XtraMessageBox.Show(x.Exception.GetBaseException().Message);
                }
            }, TaskScheduler.FromCurrentSynchronizationContext());
            // Runs after the continuation has finished, whether the calculation succeeded or
            // faulted, and reloads the list.
            Yenile(false);
        }
        public NotificationForWeb CalculateFreeRoom(bool isSale) {
            NotificationForWeb oNotificationForWeb = new NotificationForWeb();
            // This method runs on a worker thread, so reading the selection, setting the cursor
            // and opening the wait form all go through Invoke.
            int[] oIndexs = (int[])Invoke(new Func<int[]>(() => gridView1.GetSelectedRows()));
            Invoke(new Action(() => this.Cursor = Cursors.WaitCursor));
            int Count = oIndexs.Count();
            Invoke(new Action(() => BelteTixMain.Splash.ShowWaitForm()));
            BelteTixMain.Splash.SendCommand(WaitForm1.WaitFormCommand.SetProgressBarVisible, true);
            // The progress maximum equals the number of selected rows. Each loop pass advances it
            // by one, so 5 selected rows give 5 steps.
            BelteTixMain.Splash.SendCommand(WaitForm1.WaitFormCommand.SetProgressBarMaximum, oIndexs.Count());

            for (int i = 0; i < oIndexs.Count(); i++) {
                // Invoke is synchronous, so the lambda reads the current value of i.
                FreeRoomInfo freeRoom = (FreeRoomInfo)Invoke(new Func<object>(() => gridView1.GetRow(oIndexs[i])));

                // A null row or a row with RecId of 0 or less is skipped, but the progress bar
                // still advances for it.
                if (freeRoom != null && freeRoom.RecId > 0) {
                    // The hotel is looked up in the cached list only to label the wait form. A
                    // missing hotel gives an empty description.
                    Hotel oHotel = BelteTixMain.hotelList.FirstOrDefault(r => r.RecId == (freeRoom.HotelId ?? 0));
                    BelteTixMain.Splash.SetWaitFormDescription($"{oHotel?.HotelName}");
                    FreeRoomCalculateRequest param = new FreeRoomCalculateRequest();
                    param.RecId = freeRoom.RecId;

                    param.IsSale = isSale;
                    returnMessage rm = BelteTixMain.rClient.CalculateFreeRoomForReservation(param);
                    // A non-success result is recorded with the row's RecId and the loop goes on.
                    // An exception from the call instead ends the loop and faults the task, which
                    // the continuation in Calculate reports.
                    if (rm.ErrorType != ErrorCode.Success) {
                        oNotificationForWeb.Errors.Add(new WebMessage() {
                            Id = freeRoom.RecId,
                            Description = rm.Message
                        });
                    }
                }
                BelteTixMain.Splash.SendCommand(WaitForm1.WaitFormCommand.SetProgressBarPositionAuto, 1);

            }
            BelteTixMain.Splash.SendCommand(WaitForm1.WaitFormCommand.SetProgressBarVisible, false);
            Invoke(new Action(() => BelteTixMain.Splash.CloseWaitForm()));
            return oNotificationForWeb;
        }


        private void tabbedControlGroup1_SelectedPageChanging(object sender, DevExpress.XtraLayout.LayoutTabPageChangingEventArgs e) {
            // The detail grid is reloaded each time this tab is about to be selected, using the
            // focused row and the radio group's index as BuySale. With no focused row, the
            // previous details stay shown.
            if (e.Page.Name == "layoutControlGroup3") {
                FreeRoomInfo oRow = (FreeRoomInfo)gridView1.GetFocusedRow();
                if (oRow != null) {
                    FreeRoomReservationRequest oParameter = new FreeRoomReservationRequest();
                    oParameter.FreeRoomId = oRow.RecId;
                    oParameter.BuySale = radioGroup1.SelectedIndex;
                    ReserDetailbindingSource.DataSource = BelteTixMain.rClient.GetReservationDetailbyFreeRoom(oParameter);
                    gridControl4.RefreshDataSource();
                }
            }
        }
        private void gridView4_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e) {
            ReservationDetailInfo oRow = (ReservationDetailInfo)gridView4.GetRow(e.RowHandle);
            if (oRow != null) {
                if (e.Column.Name == "colBalloon") {
                    if (oRow.Balloon == 1) {
                        e.DisplayText = "B";
                    }
                }
                // The margin is sale amount plus sale discount minus buy amount plus buy discount,
                // with nulls read as 0. For example, 100 + 0 − (110 + 0) = −10 marks the cell
                // orange. The later assignments override earlier ones: Balloon's light blue wins
                // over the type colours, and those win over the margin colour.
                if (Math.Round((oRow.Amount ?? 0) + (oRow.SaleDiscount ?? 0) - ((oRow.BuyAmount ?? 0) + (oRow.BuyDiscount ?? 0)), 2) < 0) e.Appearance.BackColor = System.Drawing.Color.Orange;
                if (oRow.ReservationType == 3) e.Appearance.BackColor = System.Drawing.Color.OrangeRed;
                if (oRow.ReservationType == 2) e.Appearance.BackColor = System.Drawing.Color.YellowGreen;
                if (oRow.Balloon == 1) e.Appearance.BackColor = System.Drawing.Color.LightBlue;

                // For the difference column, a negative value is coloured orange last, so it
                // overrides the row colour in that cell.
                if (e.Column == colFark) {
                    if (e.CellValue != null) {
                        if ((double?)(e.CellValue ?? 0) < 0) {
                            e.Appearance.BackColor = System.Drawing.Color.Orange;
                        }
                    }

                }
            }
        }

        private void gridView4_CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e) {
            // The sale contract currency id is mapped to its code from the cached currency list.
            // An id of 0 or less leaves the cell empty.
            if (e.Column == bandedGridColumn6) {
                if (e.Row != null) {
                    ReservationDetailInfo detail = (ReservationDetailInfo)e.Row;
                    if (detail != null) {
                        if (detail.SaleContractCurrency > 0) {
                            e.Value = BelteTixMain.currencyList.Where(r => r.RecId == detail.SaleContractCurrency)
                                .Select(r => r.CurencyCode)
                                .FirstOrDefault();
                        }
                    }
                }

            }
            if (e.Column == colFark) {
                if (e.Row != null) {
                    ReservationDetailInfo detail = (ReservationDetailInfo)e.Row;
                    // When both contracts use the same currency, the difference is the plain
                    // margin rounded to two decimals.
                    if (detail.BuyContractCurrency == detail.SaleContractCurrency) {
                        e.Value = Math.Round(((detail.Amount ?? 0) + (detail.SaleDiscount ?? 0) - ((detail.BuyAmount ?? 0) + (detail.BuyDiscount ?? 0))), 2);
                    } else {
                        if (detail.SaleContractCurrency > 0 && detail.BuyContractCurrency > 0) {
                            ExchangeRate BuyContractCur = oExchangeRate.Where(rs => rs.CurrId == detail.BuyContractCurrency).FirstOrDefault();
                            ExchangeRate SaleContractCur = oExchangeRate.Where(rs => rs.CurrId == detail.SaleContractCurrency).FirstOrDefault();
                            if (SaleContractCur != null && BuyContractCur != null) {
                                // With different currencies, the buy total is multiplied by the
                                // buy currency's Buying rate and divided by the sale currency's
                                // Selling rate. For example, a buy total of 100 at 30, with a
                                // Selling rate of 32, gives 3000 / 32 = 93.75; a sale total of 110
                                // then gives 16.25. When either rate is missing, the cell stays
                                // empty.
                                var Amount = (double)BuyContractCur.Buying * ((double)(detail.BuyAmount ?? 0) + (double)(detail.BuyDiscount ?? 0));
                                e.Value = Math.Round((((detail.Amount ?? 0) + (detail.SaleDiscount ?? 0) - Amount / (double)(SaleContractCur.Selling ?? 0))), 2);
                            }
                        }
                    }
                }

            }
            if (e.Column == colRecordSource) {
                if (e.Row != null) {
                    ReservationDetailInfo detail = (ReservationDetailInfo)e.Row;
                    // RecordSource codes 0 to 3 map to fixed labels; any other code leaves the
                    // cell empty.
                    if (detail.RecordSource == 1) {
                        e.Value = "Text Aktarım";
                    }
                    if (detail.RecordSource == 2) {
                        e.Value = "B2B";
                    }
                    if (detail.RecordSource == 0) {
                        e.Value = "Normal";
                    }
                    if (detail.RecordSource == 3) {
                        e.Value = "Web Online";
                    }                    
                }

            }
        }

        private void barButtonItem6_ItemClick(object sender, ItemClickEventArgs e) {

            // Exports the detail grid when its tab is active and the main grid otherwise, both as
            // xls.
            if (tabbedControlGroup1.SelectedTabPage == layoutControlGroup3) {
                this.Export2AnyDocument("xls", gridControl4);
            } else {
                this.Export2AnyDocument("xls", gridControl1);
            }
        }

        private void FreeRoomList_Load(object sender, EventArgs e) {
            // Each radio item's description is passed through kelimeKontrol before localize runs
            // for the whole form.
            for (int i=0;i< radioGroup1.Properties.Items.Count;i++) {
                radioGroup1.Properties.Items[i].Description = BelteTixMain.kelimeKontrol(Name, radioGroup1.Properties.Items[i].Description, false);
            }
            this.localize(false, Name);

        }

        protected override void Dispose(bool disposing) {
            // Disposes the designer's component container before the base form's own disposal.
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
