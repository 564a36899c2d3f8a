/*
 * Opens edit dialogs from the transfer operation list and changes vehicle meeting times for the
 * rows selected or focused in gridView2. Single-vehicle and bulk vehicle edits go to
 * TransferVehicleEdit, which gets the direction from radioGroup1's selected index. Reservation
 * rows open OnlyTransferEdit or ReservationEdit, but only after a form-right check.
 * MeetingTimeUpdate gathers the distinct vehicle ids behind the selected rows, sends one update
 * per vehicle to BelteTixMain.rClient and copies the returned time into the matching grid rows.
 * MeetingTimeUpdate and ChangeFlightForLastCustomer open the shared wait form only when it is not
 * already visible.
 */
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using BelteTix.Data;
using BelteTix.Framework;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace BelteTix
{
    public partial class TransferOperationList : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Edits the vehicle of the focused transfer row. A vehicle reported to UETDS is refused
        /// before the lock is checked, so it gets the UETDS warning even when it is also locked; a
        /// null Lock counts as unlocked.
        /// </summary>
        private void barButtonItem21_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            TransferInfo rw1 = (TransferInfo)gridView2.GetFocusedRow();
            if (rw1 != null)
            {
                 TourVehicle rw = new TourVehicle();
                 // A row with no vehicle asks the service for id 0 through GetValueOrDefault; if
                 // that returns null, no branch below matches and nothing happens.
                 rw = BelteTixMain.rClient.GetTransferVehicle(rw1.TourVehicleId.GetValueOrDefault());

                 if (rw != null && rw.UETDSActive == true)
                 {
                     XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Araç UETDS sistemine bildirildi.", false), "Dikkat", MessageBoxButtons.OK, MessageBoxIcon.Warning); return;
                 }

                if (rw != null && rw.Lock != true)
                {
                    TransferVehicleEdit ptrV = new TransferVehicleEdit();
                    ptrV.oTourVehicle = rw;
                    // The dialog gets only the entries of TransferInfoList whose TourVehicleId
                    // equals this vehicle's RecId.
                    ptrV.TransferInfoList = TransferInfoList.Where(p => p.TourVehicleId == rw.RecId).ToList();
                    ptrV.islem = islemTipi.Duzeltme;
                    ptrV.meetingTime = Convert.ToDateTime(rw.MeetingTime);
                        ptrV.yon = (byte)radioGroup1.SelectedIndex;
                    // The dialog is modal, and the list is not refreshed here after it closes.
                    ptrV.ShowDialog();
                }
                else if (rw != null && rw.Lock == true)
                {

                   XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Araç kilitli. İşlem yapamassınız", false), "Dikkat", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }


            }
        }

        private void barButtonItem23_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            
        }

        private void barButtonItem24_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        { 
        
        }

        private void barButtonItem26_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
           
        }

        private void barButtonItem57_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
         
        }

        #region Toplu Transfer Saatleri
        /// <summary>
        /// Sets one meeting time on each vehicle behind the selected rows. ptimeEdit1's value is
        /// sent as an HH:mm string, and Type goes to the service unchanged. When Type is not 0,
        /// vehicles that have no meeting time yet are left alone.
        /// </summary>
        public void MeetingTimeUpdate(DevExpress.XtraEditors.TimeEdit ptimeEdit1,int Type)
        {
            if (!BelteTixMain.Splash.IsSplashFormVisible)
            {
                BelteTixMain.Splash.ShowWaitForm();
            }
            int[] rowHandles = gridView2.GetSelectedRows();
            if (rowHandles.Count() > 0)
            {
                List<int> tourVehicles = new List<int>();
                foreach (int rowsatir in rowHandles)
                {
                    TransferInfo rw = (TransferInfo)gridView2.GetRow(rowsatir);
                    // Rows with no vehicle assigned (null or 0), and handles with no data row such
                    // as a group row, have nothing to update.
                    if (rw == null || rw.TourVehicleId.GetValueOrDefault() == 0)
                        continue;
                    // Several selected rows can share a vehicle, and this check keeps it to one
                    // service call per vehicle. Example: rows on vehicles 7, 7 and 9 give the list
                    // [7, 9], so two calls are made.
                    if (tourVehicles.Contains(rw.TourVehicleId.GetValueOrDefault()))
                        continue;
                    TourVehicle rw1 = BelteTixMain.rClient.GetTourVehicle(rw.TourVehicleId.GetValueOrDefault());
                    // A vehicle reported to UETDS is skipped with a message naming its RecId, and
                    // the loop goes on with the remaining rows.
                    if (rw1.UETDSActive == true) { XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Araç KayıtNo: "+rw1.RecId.ToString()+" .Araç UETDS sistemine bildirildi.")); continue; }
                    if (rw1.MeetingTime==null && Type!=0)
                        continue;

                    tourVehicles.Add(rw1.RecId);

                }

                if(tourVehicles.Count >0)
                {
                    foreach (int rowAracsatir in tourVehicles)
                    {
                        // Each vehicle is updated in its own call, so when one fails its message
                        // is shown and the other vehicles are still updated.
                        returnMessage rmMessage = BelteTixMain.rClient.UpdateTransferMeetingTime(rowAracsatir, Convert.ToDateTime(ptimeEdit1.EditValue).ToString("HH:mm"), Type);
                        if (rmMessage.ErrorType != 0)
                        {
                            XtraMessageBox.Show(rmMessage.Message);
                        }
                        else
                        {
                            foreach (int rowsatir in rowHandles)
                            {
                                TransferInfo rw = (TransferInfo)gridView2.GetRow(rowsatir);
                                if (rw != null && rw.TourVehicleId.GetValueOrDefault() == rowAracsatir)
                                {
                                    // On success the service's Message becomes the new time text.
                                    // Only selected rows are changed; rows of the same vehicle
                                    // that are not selected are not touched here.
                                    rw.MeetingTime = rmMessage.Message;
                                }
                            }
                        }

                    }
                }
            }
            // Redraws the grid so the written MeetingTime values appear. This also runs when
            // nothing was selected.
            gridControlVoucher1.RefreshDataSource();
            if (BelteTixMain.Splash.IsSplashFormVisible)
            {
                BelteTixMain.Splash.CloseWaitForm();
            }
        }
        #endregion
        /// <summary>
        /// Opens the bulk vehicle editor and stores the selected data rows in the form's
        /// secilenlerinfo field, which is reset on every click.
        /// </summary>
        private void barButtonItem27_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {

            int[] rowHandles = gridView2.GetSelectedRows();
            secilenlerinfo = new List<TransferInfo>();
            if (rowHandles.Count() > 0)
            {
                foreach (int rowsatir in rowHandles)
                {
                    TransferInfo rw = (TransferInfo)gridView2.GetRow(rowsatir);
                    // A handle with no data row, such as a group row, is skipped.
                    if (rw == null)
                        continue;
                    // A selected row with no vehicle ends the handler without opening the dialog.
                    // In that case secilenlerinfo holds only the rows collected before that row.
                    if (rw.TourVehicleId.GetValueOrDefault() == 0)
                        return;
                    secilenlerinfo.Add(rw);
                }
            }
            TransferVehicleEdit pform = new TransferVehicleEdit();
            // Bulk mode starts from a blank TourVehicle and takes its meeting date from
            // dtTransferBegin rather than from an existing vehicle.
            pform.oTourVehicle = new TourVehicle();
            pform.TopluDuzeltme = true;
            pform.meetingTime2 = Convert.ToDateTime(dtTransferBegin.DateTime);
                pform.yon = (byte)radioGroup1.SelectedIndex;
            pform.ShowDialog();

            // Runs barButtonItem15's click handler once the modal dialog has closed.
            barButtonItem15.PerformClick();

        }

        /// <summary>
        /// Opens the reservation behind the focused transfer row. Rows with OnlyTansfer equal to 1
        /// need the OnlyTransferList right and open OnlyTransferEdit; all other rows need the
        /// Reservations right and open ReservationEdit.
        /// </summary>
        private void barButtonItem28_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            TransferInfo rw = (TransferInfo)gridView2.GetFocusedRow();
            if (rw == null)
                return;

            //Only Transfer Form
            if ((rw.OnlyTansfer == null ? null : (int?)rw.OnlyTansfer.GetValueOrDefault()) == 1)
            {


                // Rights come from the user's group when UseGroupRight is 1 and from the user's
                // own list otherwise. A missing entry or an Allowed of 0 refuses access; a null
                // Allowed passes, because null never equals 0 in this lifted comparison.
                if ((BelteTixMain.bizimUser.UseGroupRight == null ? null : (int?)BelteTixMain.bizimUser.UseGroupRight.GetValueOrDefault()) == 1)
                {

                    var formright = BelteTixMain.bizimUser.UserGroup1.UserGroupFormRights.Where(p => p.FormName == "OnlyTransferList").FirstOrDefault();
                    if (formright == null)
                    {
                        XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Only Transfer Görüntüleme Yetkiniz Yoktur", false));
                        return;
                    }
                    if ((formright.Allowed == null ? null : (int?)formright.Allowed.GetValueOrDefault()) == 0)
                    {
                        XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Only Transfer Görüntüleme Yetkiniz Yoktur", false));
                        return;
                    }

                }
                else
                {
                    var formright = BelteTixMain.bizimUser.UserFormRights.Where(p => p.FormName == "OnlyTransferList").FirstOrDefault();
                    if (formright == null)
                    {
                        XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Only Transfer Görüntüleme Yetkiniz Yoktur", false));
                        return;
                    }
                    if ((formright.Allowed == null ? null : (int?)formright.Allowed.GetValueOrDefault()) == 0)
                    {
                        XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Only Transfer Görüntüleme Yetkiniz Yoktur", false));
                        return;
                    }
                }

                // The reservation id is read from gridView3's focused row, not from the gridView2
                // row checked above.
                int ReservationId = (int)gridView3.GetFocusedRowCellValue(colReservationId);

                OnlyTransferEdit onlyTransferForm = new OnlyTransferEdit();
                onlyTransferForm.AcanForm = this;
                onlyTransferForm.MdiParent = this.MdiParent;
                // The form is shown non-modally as an MDI child, so the handler returns while the
                // form stays open.
                onlyTransferForm.Show(islemTipi.Duzeltme, ReservationId);
                return;
            }
            // The same group-or-user right lookup as above, here for the Reservations form.
            if ((BelteTixMain.bizimUser.UseGroupRight == null ? null : (int?)BelteTixMain.bizimUser.UseGroupRight.GetValueOrDefault()) == 1)
            {

                var formright = BelteTixMain.bizimUser.UserGroup1.UserGroupFormRights.Where(p => p.FormName == "Reservations").FirstOrDefault();
                if (formright == null)
                {
                    XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Rezervasyonu Görüntüleme Yetkiniz Yoktur", false));
                    return;
                }
                if ((formright.Allowed == null ? null : (int?)formright.Allowed.GetValueOrDefault()) == 0)
                {
                    XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Rezervasyonu Görüntüleme Yetkiniz Yoktur", false));
                    return;
                }

            }
            else
            {
                var formright = BelteTixMain.bizimUser.UserFormRights.Where(p => p.FormName == "Reservations").FirstOrDefault();
                if (formright == null)
                {
                    XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Rezervasyonu Görüntüleme Yetkiniz Yoktur", false));
                    return;
                }
                if ((formright.Allowed == null ? null : (int?)formright.Allowed.GetValueOrDefault()) == 0)
                {
                    XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Rezervasyonu Görüntüleme Yetkiniz Yoktur", false));
                    return;
                }
            }
            // Both ids come from gridView3's focused row, as in the only-transfer branch.
            int ReservationDetailId = (int)gridView3.GetFocusedRowCellValue(colReservationDetailId);
            int ReservationId2 = (int)gridView3.GetFocusedRowCellValue(colReservationId);
            bool istenilenRezervasyon = true;
            // Asks the service to record this user against the reservation. ErrorType 1 means
            // another user is working in it, and the warning starts with the text the service
            // returned. Any other ErrorType falls through and opens the form.
            var uyariMesaj = BelteTixMain.rClient.UpdateReservationLockUser(ReservationId2, 0, BelteTixMain.bizimUser.UserCode, "", istenilenRezervasyon);
            if (uyariMesaj.ErrorType == 1)
            {               
                XtraMessageBox.Show(uyariMesaj.Message + " " + BelteTixMain.kelimeKontrol(this.Name, "kullanıcısı bu rezervasyonda çalışıyor!"));
                return;
            }
            ReservationEdit f3 = new ReservationEdit();
            f3.AcanForm = this;
            f3.Owner = this;
            f3.MdiParent = ((Form)this).MdiParent;
            f3.Show(islemTipi.Duzeltme, ReservationId2, ReservationDetailId);
        }
        #region müşteri uçak saati değişimi
        /// <summary>
        /// Resets the transfer fields after a customer's flight change. It hides the customer
        /// popup, calls readonlyyap(true), then calls ChangeTransferFields with updateflightId and
        /// fixed values for the rest.
        /// </summary>
        void ChangeFlightForLastCustomer()
        {
            if (!BelteTixMain.Splash.IsSplashFormVisible)
            {
                BelteTixMain.Splash.ShowWaitForm();
            }
            MusteripopupContainerControl1.Hide();
            readonlyyap(true);
            // Each date argument is new DateTime(1, 1, 1), which equals DateTime.MinValue; the
            // text and list arguments are empty, and the number and flag are 0 and false.
            ChangeTransferFields(new DateTime(1, 1, 1), "", false, new DateTime(1, 1, 1), new DateTime(1, 1, 1), new DateTime(1, 1, 1), new DateTime(1, 1, 1), new List<string>(), 0, false, updateflightId);
        }
        #endregion
    }
}
