/*
 * Moves tour packets, prices, charges and shop entries between passive and active, copies hotel
 * times from one tour to another through a right-click menu, clears lookup cells on price rows,
 * and handles the editing of tour extras. Packet changes are saved at once through UpdateTour on
 * the whole form-level oTour. Price, charge and shop changes set islem to Duzeltme and go through
 * async update calls that have their own completion handlers. Copying hotel times takes two steps
 * in order: first mark a source tour, then pick a target. Both steps read the focused row of
 * gridView5, which the right-click handler sets first. Tour extra rows are checked for price, type
 * and overlapping date ranges, and each edited row is saved when focus leaves it.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using BelteTix.Data;

#endregion

namespace BelteTix
{
    public partial class TourPriceList : XtraForm
    {
        #region Sil/Aktife Al

        /// <summary>
        /// Marks the focused packet passive by setting Passive to 1 and saving the whole oTour with
        /// UpdateTour. A packet without a TourId is skipped silently. That case and a No answer
        /// both return before PassiveControl runs.
        /// </summary>
        private void simpleButton9_Click(object sender, EventArgs e)
        {
            var focusedRow = (TourPacket)gridView4.GetFocusedRow();
            if (focusedRow != null)
            {
                if (focusedRow.TourId.HasValue == false)
                    return;

                var dialogResult = XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Tur Paketi Pasife Alınacak Onaylıyor musunuz?"),
                    BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (dialogResult == DialogResult.No)
                    return;

                try
                {
                    if (BelteTixMain.Splash.IsSplashFormVisible == false)
                        BelteTixMain.Splash.ShowWaitForm();

                    // The packet is saved as part of oTour, so both the packet and its parent tour
                    // are flagged Update. TourDates is emptied first, so no dates go with this
                    // request.
                    focusedRow.State = State.Update;
                    focusedRow.Passive = 1;
                    oTour.State = State.Update;
                    oTour.TourDates.Clear();

                    var message = BelteTixMain.rClient.UpdateTour(oTour);

                    // A non-zero ErrorType means the save failed. The wait form is closed before
                    // the message box appears. A reference-constraint text from the server is
                    // swapped for a fixed message. The early return keeps the packet in the list
                    // and skips PassiveControl.
                    if (message.ErrorType != 0)
                    {
                        if (BelteTixMain.Splash.IsSplashFormVisible == true)
                            BelteTixMain.Splash.CloseWaitForm();

                        if (message.Message.Contains("The DELETE statement conflicted with the REFERENCE constraint"))

                            message.Message = BelteTixMain.kelimeKontrol(Name, "Kayıt Referansı Başka Yerlerde Kullanılmıştır Silinemez"); ;
                        XtraMessageBox.Show(message.Message);
                        return;
                    }

                    // On success the packet leaves the local list. The binding source is then
                    // reassigned and the grid refreshed so the row disappears, and oTour goes back
                    // to NoChanges.
                    oTour.TourPackets.Remove(focusedRow);
                    tourPacketBindingSource.DataSource = oTour.TourPackets;
                    gridControl4.RefreshDataSource();
                    oTour.State = State.NoChanges;
                    if (BelteTixMain.Splash.IsSplashFormVisible == true)
                        BelteTixMain.Splash.CloseWaitForm();
                }
                catch (Exception ex)
                {
                    // An exception is shown as plain text. Unlike the error branch, execution then
                    // goes on to PassiveControl.
                    if (BelteTixMain.Splash.IsSplashFormVisible == true)
                        BelteTixMain.Splash.CloseWaitForm();
                    XtraMessageBox.Show(ex.Message);
                }
            }
            PassiveControl();
            // Paths that bypass the try block, such as a null focused row, also reach this point.
            // The visibility check closes the wait form only if it is still open.
            if (BelteTixMain.Splash.IsSplashFormVisible == true)
                BelteTixMain.Splash.CloseWaitForm();
        }

        /// <summary>
        /// Reactivates the focused price row of bandedGridView1 after a Yes answer. Validate runs
        /// first so the active editor is validated before the row is read. The result of
        /// UpdateTourPriceAsync goes to oClient_UpdateTourPriceCompleted. The wait form is shown
        /// after the request starts and is not closed in this method.
        /// </summary>
        private void simpleButton10_Click(object sender, EventArgs e)
        {
            if (bandedGridView1.RowCount > 0)
            {
                var dialogResult = XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Tur Fiyat Aktife Alınacak Onaylıyor musunuz?"),
                    BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                if (dialogResult == DialogResult.Yes)
                {
                    Validate();
                    var fiyat = (TourPrice)bandedGridView1.GetFocusedRow();
                    fiyat.State = State.Update;
                    fiyat.Passive = false;
                    islem = islemTipi.Duzeltme;
                    BelteTixMain.rClient.UpdateTourPriceAsync(fiyat, oClient_UpdateTourPriceCompleted);

                    if (BelteTixMain.Splash.IsSplashFormVisible == false)
                        BelteTixMain.Splash.ShowWaitForm();
                }
            }
            PassiveControl();
        }

        /// <summary>
        /// Reactivates the focused charge row of gridView2 in the same way, with the result going
        /// to oClient_UpdateTourChargeCompleted.
        /// </summary>
        private void simpleButton11_Click(object sender, EventArgs e)
        {
            var focusedRow = (TourCharge) gridView2.GetFocusedRow();
            if (focusedRow != null)
            {
                var dialogResult = XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Tur Masrafı Aktife Alınacak Onaylıyor musunuz?"),
                    BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (dialogResult == DialogResult.Yes)
                {
                    Validate();
                    var masraf = (TourCharge) gridView2.GetFocusedRow();
                    masraf.State = State.Update;
                    masraf.Passive = false;
                    islem = islemTipi.Duzeltme;
                    // A missing Day is set to 0, so this request carries 0 rather than null for
                    // Day.
                    if (masraf.Day.HasValue == false)
                        masraf.Day = 0;
                    BelteTixMain.rClient.UpdateTourChargeAsync(masraf, oClient_UpdateTourChargeCompleted);

                    if (BelteTixMain.Splash.IsSplashFormVisible == false)
                        BelteTixMain.Splash.ShowWaitForm();
                }
            }
            PassiveControl();
        }

        /// <summary>
        /// Reactivates a packet by setting Passive to 0. It uses the same TourId guard, the same
        /// whole-tour UpdateTour save with TourDates cleared, and the same error handling as the
        /// passive button. On success the packet is also removed from oTour.TourPackets and from
        /// the grid.
        /// </summary>
        private void simpleButton12_Click(object sender, EventArgs e)
        {
            var focusedRow = (TourPacket)gridView4.GetFocusedRow();
            if (focusedRow != null)
            {
                if (focusedRow.TourId.HasValue == false)
                    return;

                var dialogResult = XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Tur Paketi Aktife Alınacak Onaylıyor musunuz?"),
                    BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (dialogResult == DialogResult.No)
                    return;

                try
                {
                    if (BelteTixMain.Splash.IsSplashFormVisible == false)
                        BelteTixMain.Splash.ShowWaitForm();

                    focusedRow.State = State.Update;
                    // 0 is the active value here; the passive handler uses 1.
                    focusedRow.Passive = 0;
                    oTour.State = State.Update;
                    oTour.TourDates.Clear();

                    var message = BelteTixMain.rClient.UpdateTour(oTour);

                    if (message.ErrorType != 0)
                    {
                        if (BelteTixMain.Splash.IsSplashFormVisible == true)
                            BelteTixMain.Splash.CloseWaitForm();

                        if (message.Message.Contains("The DELETE statement conflicted with the REFERENCE constraint"))
                            message.Message = BelteTixMain.kelimeKontrol(Name, "Kayıt Referansı Başka Yerlerde Kullanılmıştır Silinemez");
                        XtraMessageBox.Show(message.Message);
                        return;
                    }

                    oTour.TourPackets.Remove(focusedRow);
                    tourPacketBindingSource.DataSource = oTour.TourPackets;
                    gridControl4.RefreshDataSource();
                    oTour.State = State.NoChanges;
                    if (BelteTixMain.Splash.IsSplashFormVisible == true)
                        BelteTixMain.Splash.CloseWaitForm();
                }
                catch (Exception ex)
                {
                    if (BelteTixMain.Splash.IsSplashFormVisible == true)
                        BelteTixMain.Splash.CloseWaitForm();
                    XtraMessageBox.Show(ex.Message);
                }
            }
            PassiveControl();
            if (BelteTixMain.Splash.IsSplashFormVisible == true)
                BelteTixMain.Splash.CloseWaitForm();
        }

        /// <summary>
        /// Reactivates the focused TourShop row of gridView3 through UpdateTourShopAsync.
        /// oClient_UpdateTourShopCompleted receives the result, and the wait form stays open after
        /// this method returns.
        /// </summary>
        private void simpleButton13_Click(object sender, EventArgs e)
        {
            var focusedRow = (TourShop)gridView3.GetFocusedRow();
            if (focusedRow != null)
            {
                var dialogResult = XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Tur Mağaza Aktife Alınacak Onaylıyor musunuz"),
                    BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (dialogResult == DialogResult.Yes)
                {
                    Validate();
                    var not = (TourShop)gridView3.GetFocusedRow();
                    not.State = State.Update;
                    not.Passive = false;
                    islem = islemTipi.Duzeltme;
                    BelteTixMain.rClient.UpdateTourShopAsync(not, oClient_UpdateTourShopCompleted);

                    if (BelteTixMain.Splash.IsSplashFormVisible == false)
                        BelteTixMain.Splash.ShowWaitForm();
                }
            }
            PassiveControl();
        }
        #endregion
        #region Otel Zamanlarını Kopyala

        /// <summary>
        /// A right-click on a row first makes that row the focused row, then opens popupMenu1 at
        /// the cursor. The copy menu items read the focused row of gridView5, so they act on the
        /// clicked tour. A click outside a row, or with another button, does nothing.
        /// </summary>
        private void gridView5_MouseDown(object sender, MouseEventArgs e)
        {
            var viw = sender as GridView;
            if (viw == null) return;
            var hInfo = viw.CalcHitInfo(new System.Drawing.Point(e.X, e.Y));
            // The bitwise AND tests the right-button flag, and InRow excludes column headers and
            // empty space.
            if ((e.Button & MouseButtons.Right) != 0 && hInfo.InRow)
            {
                viw.FocusedRowHandle = hInfo.RowHandle;
                popupMenu1.ShowPopup(MousePosition);
            }
        }

        /// <summary>
        /// First step of the hotel-time copy: remembers the focused tour as HotelTimeFromTour.
        /// SecControl is checked with the tour's Authority and the OtelSaatleri operation. A
        /// non-empty trimmed result is shown as an error, and the source stays as it was.
        /// </summary>
        private void barButtonItem10_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            var focusedRow = (Tour)gridView5.GetFocusedRow();
            if (focusedRow != null)
            {
                var message = BelteTixMain.SecControl(this.formName, focusedRow.Authority, islemTipi.OtelSaatleri).ToString().Trim();
                if (message.Length > 0)
                {
                    XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, message), BelteTixMain.kelimeKontrol(Name, "Dikkat"),
          MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                    HotelTimeFromTour = focusedRow;
            }
        }

        /// <summary>
        /// Second step: requires a source set by barButtonItem10. It runs the same SecControl check
        /// on the target, asks for confirmation, then calls CopyHotelTimes with the source and
        /// target RecIds. HotelTimeFromTour is not cleared afterwards, so the same source can be
        /// copied to further tours.
        /// </summary>
        private void barButtonItem11_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (HotelTimeFromTour == null)
            {
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Önce Kopyalanacak Turu Seçiniz!"), BelteTixMain.kelimeKontrol(Name, "Dikkat"),
MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            var focusedRow = (Tour)gridView5.GetFocusedRow();
            if (focusedRow != null)
            {
                var message = BelteTixMain.SecControl(this.formName, focusedRow.Authority, islemTipi.OtelSaatleri).ToString().Trim();
                if (message.Length > 0)
                {
                    XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, message), BelteTixMain.kelimeKontrol(Name, "Dikkat"),
          MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    // HotelTimeToTour is assigned before the confirmation, so it holds the target
                    // even when the user answers No.
                    HotelTimeToTour = focusedRow;
                    var result = MessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Otel Saatleri " + HotelTimeFromTour.TourName + " turundan " + HotelTimeToTour.TourName + " turuna kopyalanacak,mevcut saatler silinecektir!Onaylıyor musunuz?"), BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.YesNo);

                    if (result == DialogResult.No) return;
                    // The wait form covers only the synchronous CopyHotelTimes call and is closed
                    // before either result box is shown.
                    if (BelteTixMain.Splash.IsSplashFormVisible == false)
                        BelteTixMain.Splash.ShowWaitForm();
                    var response = BelteTixMain.rClient.CopyHotelTimes(HotelTimeFromTour.RecId, HotelTimeToTour.RecId);
                    if (BelteTixMain.Splash.IsSplashFormVisible == true)
                        BelteTixMain.Splash.CloseWaitForm();

                    // ErrorType 0 counts as success; any other value shows the server's Message.
                    if (response.ErrorType == 0)
                        XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "İşlem Tamamlandı!"), BelteTixMain.kelimeKontrol(Name, "Dikkat"),
            MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    else
                        XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, response.Message), BelteTixMain.kelimeKontrol(Name, "Dikkat"),
           MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }
        #endregion
        #region Diğer Kontroller

        /// <summary>
        /// The Delete button of the lookup editor clears SubRegionId on the focused price row. The
        /// property is cleared on the object and the cell is cleared through the view, so both the
        /// model and the displayed cell end up empty. The handlers that follow do the same for
        /// their own column.
        /// </summary>
        private void repositoryItemRegion_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)
            {

                var focusedRow = (TourPrice)bandedGridView1.GetFocusedRow();
                if (focusedRow == null) return;
                focusedRow.SubRegionId = null;
                bandedGridView1.SetFocusedRowCellValue(colSubRegionId, null);
            }
        }

        /// <summary>
        /// Same clearing for OtelId through colOtelId.
        /// </summary>
        private void OtelItemLookUpEdit12_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)
            {
                var focusedRow = (TourPrice)bandedGridView1.GetFocusedRow();
                if (focusedRow == null) return;
                focusedRow.OtelId = null;
                bandedGridView1.SetFocusedRowCellValue(colOtelId, null);
            }
        }

        /// <summary>
        /// Same clearing for OperatorId.
        /// </summary>
        private void OperatorItemLookUpEdit12_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)
            {
                var focusedRow = (TourPrice)bandedGridView1.GetFocusedRow();
                if (focusedRow == null) return;
                focusedRow.OperatorId = null;
                bandedGridView1.SetFocusedRowCellValue(colOperatorId, null);
            }
        }

        /// <summary>
        /// Same clearing for OperatorGroupId.
        /// </summary>
        private void repositoryItemLookUpEdit16_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)
            {
                var focusedRow = (TourPrice)bandedGridView1.GetFocusedRow();
                if (focusedRow == null) return;
                focusedRow.OperatorGroupId = null;
                bandedGridView1.SetFocusedRowCellValue(colOperatorGroupId, null);
            }
        }

        /// <summary>
        /// Same clearing for PacketId.
        /// </summary>
        private void PaketItemLookUpEdit12_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)
            {
                var focusedRow = (TourPrice)bandedGridView1.GetFocusedRow();
                if (focusedRow == null) return;
                focusedRow.PacketId = null;
                bandedGridView1.SetFocusedRowCellValue(colPacketId, null);
            }
        }

        /// <summary>
        /// Same clearing for ServiceId.
        /// </summary>
        private void HizmetItemLookUpEdit12_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)
            {
                var focusedRow = (TourPrice)bandedGridView1.GetFocusedRow();
                if (focusedRow == null) return;
                focusedRow.ServiceId = null;
                bandedGridView1.SetFocusedRowCellValue(colServiceId, null);
            }
        }

        /// <summary>
        /// Same clearing for TransferRegion.
        /// </summary>
        private void repositoryItemSearchLookUpEdit8_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)
            {
                var focusedRow = (TourPrice)bandedGridView1.GetFocusedRow();
                if (focusedRow == null) return;
                focusedRow.TransferRegion = null;
                bandedGridView1.SetFocusedRowCellValue(colTransferRegion, null);
            }
        }

        /// <summary>
        /// Unlike the others, this clears SupplierId on the focused packet of gridView4, through
        /// the bandedGridColumn6 cell.
        /// </summary>
        private void repositoryItemLookUpEdit13_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)
            {
                var focusedRow = (TourPacket)gridView4.GetFocusedRow();
                if (focusedRow == null) return;
                focusedRow.SupplierId = null;
                gridView4.SetFocusedRowCellValue(bandedGridColumn6, null);
            }
        }
        #endregion
        #region Tur Extras

        /// <summary>
        /// Any cell edit marks an existing extra as Update, while a row still in New keeps that
        /// state. gv_Extra_FocusedRowChanged saves any row whose state is not NoChanges.
        /// </summary>
        private void gv_Extra_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            var focusedRow = (TourPriceExtra)gv_Extra.GetFocusedRow();
            if (focusedRow == null) return;
            if (focusedRow.State != State.New)
                focusedRow.State = State.Update;
        }

        /// <summary>
        /// Fills in a new extra row. PacketId takes the RecId of the tour focused in gridView5,
        /// which is what this local oTour holds, not the form-level field. Both dates start at
        /// today, so a fresh row passes the end-before-begin check. If no tour is focused, the row
        /// keeps its defaults and State is not set to New.
        /// </summary>
        private void gv_Extra_InitNewRow(object sender, InitNewRowEventArgs e)
        {
            var oTour = (Tour)gridView5.GetFocusedRow();
            if (oTour == null) return;
            var detail = (TourPriceExtra)gv_Extra.GetRow(e.RowHandle);
            detail.PacketId = oTour.RecId;
            detail.State = State.New;
            detail.BeginDate = DateTime.Today;
            detail.EndDate = DateTime.Today;
        }

        /// <summary>
        /// NoAction stops the grid from applying its own exception handling. The ErrorText gathered
        /// in gv_Extra_ValidateRow is shown in this handler's message box instead.
        /// </summary>
        private void gv_Extra_InvalidRowException(object sender, InvalidRowExceptionEventArgs e)
        {
            e.ExceptionMode = DevExpress.XtraEditors.Controls.ExceptionMode.NoAction;
            XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, e.ErrorText), BelteTixMain.kelimeKontrol(Name, "Kayıt Hata"), MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Rejects a row that has neither an AdultPrice nor a ServicePrice, has TourExtraId 0, or
        /// has EndDate before BeginDate. When the dates are in order, it also rejects overlaps.
        /// ErrorText accumulates, so each column error shows every message found up to that check.
        /// For example, with no price and no type, colTourExtraId shows both lines.
        /// </summary>
        private void gv_Extra_ValidateRow(object sender, ValidateRowEventArgs e)
        {
            e.ErrorText = "";
            gv_Extra.ClearColumnErrors();
            var trpExtra = (TourPriceExtra)gv_Extra.GetRow(e.RowHandle);
            if (trpExtra.AdultPrice == 0 && trpExtra.ServicePrice == 0)
            {
                e.ErrorText += "Fiyat giriniz...\r\n";
                gv_Extra.SetColumnError(colAdultPrice2, e.ErrorText);
                e.Valid = false;
            }
            if (trpExtra.TourExtraId == 0)
            {
                e.ErrorText += "Tip giriniz...\r\n";
                gv_Extra.SetColumnError(colTourExtraId, e.ErrorText);
                e.Valid = false;
            }
            if (trpExtra.EndDate < trpExtra.BeginDate)
            {
                e.ErrorText += "Bitiş Tarihi Başlangıç Tarihinden Küçük Olamaz...\r\n";
                gv_Extra.SetColumnError(colBeginDate5, e.ErrorText);
                e.Valid = false;
            }
            else
            {
                // Checks TourPriceExtras for other records with the same TourExtraId and PaxLimit;
                // excluding the row's own RecId lets a record be edited without matching itself.
                // The bounds are inclusive, and the three clauses catch the new begin inside an
                // existing range, the new end inside it, and the new range enclosing it. Example:
                // against an existing 10–20, a new 5–12 matches by its end, 5–25 by enclosing it,
                // and 20–25 by its begin, since a shared day counts.
                var t = from cl in TourPriceExtras
                        where cl.RecId != trpExtra.RecId && cl.TourExtraId == trpExtra.TourExtraId && cl.PaxLimit == trpExtra.PaxLimit &&
                        ((trpExtra.BeginDate >= cl.BeginDate && trpExtra.BeginDate <= cl.EndDate) ||
                        (trpExtra.EndDate >= cl.BeginDate && trpExtra.EndDate <= cl.EndDate) ||
                        (trpExtra.BeginDate <= cl.BeginDate && trpExtra.EndDate >= cl.EndDate))
                        select new { cl.RecId };

                if (t.Count() > 0)
                {
                    e.ErrorText += "Girilen Tarih Aralığında Tur Extra Kaydı Mevcuttur...\r\n";
                    gv_Extra.SetColumnError(colBeginDate5, e.ErrorText);
                    e.Valid = false;
                }

            }
        }

        /// <summary>
        /// Saves the extra row that just lost focus, found through PrevFocusedRowHandle, if its
        /// State is not NoChanges. On error the state is kept, so the row is sent again the next
        /// time focus leaves it. On success it becomes NoChanges. A row with RecId 0 then takes the
        /// RecId from the result and is added to TourPriceExtras, so later overlap checks in
        /// gv_Extra_ValidateRow include it.
        /// </summary>
        private void gv_Extra_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            var focusedRow = (TourPriceExtra)gv_Extra.GetRow(e.PrevFocusedRowHandle);

            if (focusedRow != null && focusedRow.State != State.NoChanges)
            {
                var result = BelteTixMain.rClient.UpdateTourPriceExtra(focusedRow);
                if (result.ErrorType != 0)
                {
                    XtraMessageBox.Show(result.Message);
                }
                else
                {
                    focusedRow.State = State.NoChanges;
                    if (focusedRow.RecId == 0)
                    {
                        focusedRow.RecId = result.RecId;
                        TourPriceExtras.Add(focusedRow);
                    }
                }
            }
        }
        #endregion
        #region Boş İçerikler

        private void TourPriceList_Load(object sender, EventArgs e)
        {

        }

        private void gridControlPrice_DataSourceChanged(object sender, EventArgs e)
        {

        }

        private void bandedGridView1_DataSourceChanged(object sender, EventArgs e)
        {

        }
        #endregion

        /// <summary>
        /// Standard designer disposal: components is released only when disposing is true, and then
        /// the base form disposes itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
