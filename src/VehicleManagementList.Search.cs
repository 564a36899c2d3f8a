/*
 * Searches tour vehicle assignments with the filter controls and binds the results to the grid,
 * then lets the user open a record in the edit dialog, save inline grid edits and lock or unlock
 * selected rows, each going through BelteTixMain.rClient. SearchButton_Click fills
 * tourVehicleBindingSource, and the other handlers read the focused or selected rows of gridView1
 * that come from it. Closing the edit dialog clicks SearchButton again so the grid is reloaded.
 * Editing by dialog, double-click or inline update first checks the same right: FormName
 * "VehicleManagementList", ActionId 1, Authorized 1, taken from the user's own rights or from the
 * user's group rights.
 */
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using BelteTix.Data;
using BelteTix.Framework;
using Renlator.Library.Extensions;
using System;
using System.Linq;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace BelteTix.VehicleOperation
{
    public partial class VehicleManagementList : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Builds a VehicleManagementRequest from the filter controls, asks the server for matching
        /// rows, fills in missing operation dates, optionally narrows the result by vehicle company
        /// on the client, and binds it.
        /// </summary>
        private void SearchButton_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            // The begin date is required. The cursor is reset before returning because the reset
            // at the end of the method would be skipped.
            if (BeginDateEditor.EditValue == null)
            {
                this.Cursor = Cursors.Default;
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Başlangıç tarihi seçiniz", false));
                return;
            }

            DateTime startDate = Convert.ToDateTime(BeginDateEditor.EditValue);
            // With no end date the search has no practical upper bound.
            DateTime endDate = Convert.ToDateTime("01.01.2099");
            if (EndDateEditor.EditValue != null)
            {
                endDate = Convert.ToDateTime(EndDateEditor.EditValue);
                // Moves the chosen end day to 23:59 so records on that day fall inside the range,
                // e.g. an editor value of 15 March 00:00 becomes 15 March 23:59.
                endDate = endDate.AddHours(23);
                endDate = endDate.AddMinutes(59);
            }

            // Tour dates are loaded with 30 days of padding on each side, e.g. a start of 1 June
            // queries from 2 May, and are bound to bindingSource1 separately from the vehicle
            // rows.
            List<TourDate> tarihler = BelteTixMain.rClient.getTourDateListManegment(startDate.AddDays(-30), endDate.AddDays(30), 0, 0, 0, 0);
            bindingSource1.DataSource = tarihler;

            VehicleManagementRequest vRequest = new VehicleManagementRequest();
            vRequest.TourBegin = startDate;
            vRequest.TourEnd = endDate;
            // Combined with the check below, CreateType always ends equal to
            // RecordTypeCBox.SelectedIndex: index 2 keeps this 2, and every other index, including
            // -1, overwrites it.
            vRequest.CreateType = 2;
            // Region starts as an empty list so main-region ids can be appended further down even
            // when regionlookup has nothing selected.
            vRequest.Region = new List<int>();
            // The passenger range defaults to 0..999 only when a spin edit's value is null.
            vRequest.paxbegin = Convert.ToInt32(PaxSpinEdit.EditValue??0);
            vRequest.paxend = Convert.ToInt32(PaxSpinEdit2.EditValue??999);
            vRequest.TrfGrupId = Convert.ToInt32(lookUpEditTrfGrup.EditValue??0);
             List<TourVehicle> TourVehiclleriTemp = new List<TourVehicle>();

            // Each filter is sent only when its control shows text, and its comma-separated
            // EditValue is converted with StringToList. Unset filters keep whatever the request
            // object holds by default.
            if (!string.IsNullOrEmpty(regionlookup.Text)){ vRequest.Region = regionlookup.EditValue.ToString().StringToList(','); }
            if (!string.IsNullOrEmpty(bolgelookup.Text)){ vRequest.SubRegion = bolgelookup.EditValue.ToString().StringToList(','); }
            if (!string.IsNullOrEmpty(vehicletypelookup.Text)){ vRequest.VehicleTypes = vehicletypelookup.EditValue.ToString().StringToList(','); }
            if (!string.IsNullOrEmpty(VehicleComboBoxEdit.Text)) { vRequest.Vehicles = VehicleComboBoxEdit.EditValue.ToString().StringToList(','); }
            if (!string.IsNullOrEmpty(checkedComboBoxEdit1.Text)) { vRequest.Guides = checkedComboBoxEdit1.EditValue.ToString().StringToList(','); }
            // A main region expands to every region whose MainRegionId matches, appended to any
            // regions picked directly. An id picked in both places therefore appears twice.
            if (!Convert.IsDBNull(mainregionlookup.EditValue) && mainregionlookup.EditValue != null) {
                List<int> regionIds = BelteTixMain.regionList.Where(p => p.MainRegionId == Convert.ToInt32(mainregionlookup.EditValue))
                    .Select(r => r.RecId)
                    .ToList();
                vRequest.Region.AddRange(regionIds);
            }

            if (RecordTypeCBox.SelectedIndex != 2)
            { vRequest.CreateType = RecordTypeCBox.SelectedIndex; }

            TourVehiclleriTemp = BelteTixMain.rClient.GetTourVehicleListByRegion(vRequest);
            // Rows without an OperationDate take their tour's TourDate1, so every row carries a
            // date.
            TourVehiclleriTemp.ForEach(p => p.OperationDate = !p.OperationDate.HasValue ? p.TourDate.TourDate1 : p.OperationDate);
            #region vehicleCompany
            // The company filter runs on the client after the server call. Company codes from the
            // combo text map to company RecIds, then to the RecIds of those companies' vehicles,
            // and only rows whose VehicleId is in that set are kept. A row with no vehicle counts
            // as 0.
            if (VehicleCompanyCBox.Text.Length > 0)
            {
                var vCompanyString = VehicleCompanyCBox.Text.Split(',').ToList();
                var vCompanys = BelteTixMain.VehicleCompanyList.Where(c => vCompanyString.Contains(c.FirmaCode)).Select(s => s.RecId).ToList();
                var vVehicles = BelteTixMain.VehicleList.Where(v => vCompanys.Contains(v.CompanyId.GetValueOrDefault())).Select(s => s.RecId).ToList();
                TourVehiclleriTemp = TourVehiclleriTemp.Where(t => vVehicles.Contains(t.VehicleId.GetValueOrDefault())).ToList();
            }
            #endregion
            tourVehicleBindingSource.DataSource = TourVehiclleriTemp;
            this.Cursor = Cursors.Default;

        }
        /// <summary>
        /// Opens the edit dialog on a new TourVehicle with ServiceTypeId 3. No FormClosed handler
        /// is attached here, so the grid is not searched again afterwards.
        /// </summary>
        private void NewButton_ItemClick(object sender, ItemClickEventArgs e)
        {
            VehicleManagementEdit VEdit = new VehicleManagementEdit();
            VEdit.myVehicle = new TourVehicle { ServiceTypeId = 3 };
            VEdit.ShowDialog();
        }

        /// <summary>
        /// When UseGroupRight is null or 0 the user's own UserRights decide. Otherwise the rights
        /// of UserGroup1 decide. Either way an entry with FormName "VehicleManagementList",
        /// ActionId 1 and Authorized 1 must exist.
        /// </summary>
        private void EditButton_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (BelteTixMain.bizimUser.UseGroupRight == null || BelteTixMain.bizimUser.UseGroupRight == 0)
            {
                if (BelteTixMain.bizimUser.UserRights.Where(cl => (cl.FormName.Trim() == "VehicleManagementList" && cl.ActionId == 1 && cl.Authorized == 1)).Count() == 0)
                {
                    XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Bu Yetki Kodu İçin Düzeltme Yetkiniz Yok...", false));
                    return;
                }
            }
            else
            {

                if (BelteTixMain.bizimUser.UserGroup1.UserGroupRights.Where(cl => (cl.FormName.Trim() == "VehicleManagementList" && cl.ActionId == 1 && cl.Authorized == 1)).Count() == 0)
                {
                    XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Bu Yetki Kodu İçin Düzeltme Yetkiniz Yok...", false));
                    return;
                }
            }


            // Nothing is opened when the focused row has no RecId or a RecId of 0.
            if (gridView1.GetFocusedRowCellValue("RecId") == null || Convert.ToInt32(gridView1.GetFocusedRowCellValue("RecId")) == 0)
            { return; }

            // The record is fetched from the server by RecId and handed to the dialog in place of
            // the grid's row object.
            TourVehicle TV = BelteTixMain.rClient.GetTourVehicle(Convert.ToInt32(gridView1.GetFocusedRowCellValue("RecId")));
            VehicleManagementEdit VEdit = new VehicleManagementEdit();
            // The handler is attached before ShowDialog so that closing the dialog reloads the
            // list.
            VEdit.FormClosed += new FormClosedEventHandler(VEdit_FormClosed);
            VEdit.myVehicle = TV;
            VEdit.ShowDialog();
        }

        private void VEdit_FormClosed(object sender, FormClosedEventArgs e)
        {
            // PerformClick runs the full search again, including the begin-date check, so if the
            // date was cleared the message appears and the grid is left as it was.
            SearchButton.PerformClick();
        }

        /// <summary>
        /// Does the same as EditButton_ItemClick; keep the two right checks and open sequences
        /// identical.
        /// </summary>
        private void gridView1_DoubleClick(object sender, EventArgs e)
        {
            if (BelteTixMain.bizimUser.UseGroupRight == null || BelteTixMain.bizimUser.UseGroupRight == 0)
            {
                if (BelteTixMain.bizimUser.UserRights.Where(cl => (cl.FormName.Trim() == "VehicleManagementList" && cl.ActionId == 1 && cl.Authorized == 1)).Count() == 0)
                {
                    XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Bu Yetki Kodu İçin Düzeltme Yetkiniz Yok...", false));
                    return;
                }
            }
            else
            {

                if (BelteTixMain.bizimUser.UserGroup1.UserGroupRights.Where(cl => (cl.FormName.Trim() == "VehicleManagementList" && cl.ActionId == 1 && cl.Authorized == 1)).Count() == 0)
                {
                    XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Bu Yetki Kodu İçin Düzeltme Yetkiniz Yok...", false));
                    return;
                }
            }

            if (gridView1.GetFocusedRowCellValue("RecId") == null || Convert.ToInt32(gridView1.GetFocusedRowCellValue("RecId")) == 0)
            { return; }

            TourVehicle TV = BelteTixMain.rClient.GetTourVehicle(Convert.ToInt32(gridView1.GetFocusedRowCellValue("RecId")));
            VehicleManagementEdit VEdit = new VehicleManagementEdit();
            VEdit.FormClosed += new FormClosedEventHandler(VEdit_FormClosed);
            VEdit.myVehicle = TV;
            VEdit.ShowDialog();
        }

        private void gridView1_RowUpdated(object sender, DevExpress.XtraGrid.Views.Base.RowObjectEventArgs e)
        {
            // A locked row is reported and not sent to the server; the edited values stay only in
            // the grid's row object.
            if (Convert.ToBoolean(gridView1.GetFocusedRowCellValue("Lock")))
            {
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Kayıt kilitli.Güncelleme yapılamaz", false));
                return;
            }

            if (BelteTixMain.bizimUser.UseGroupRight == null || BelteTixMain.bizimUser.UseGroupRight == 0)
            {
                if (BelteTixMain.bizimUser.UserRights.Where(cl => (cl.FormName.Trim() == "VehicleManagementList" && cl.ActionId == 1 && cl.Authorized == 1)).Count() == 0)
                {
                    XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Bu Yetki Kodu İçin Düzeltme Yetkiniz Yok...", false));
                    return;
                }
            }
            else
            {

                if (BelteTixMain.bizimUser.UserGroup1.UserGroupRights.Where(cl => (cl.FormName.Trim() == "VehicleManagementList" && cl.ActionId == 1 && cl.Authorized == 1)).Count() == 0)
                {
                    XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Bu Yetki Kodu İçin Düzeltme Yetkiniz Yok...", false));
                    return;
                }
            }

            this.Cursor = Cursors.WaitCursor;
            // The focused row is the TourVehicle bound by the search and is marked Edited before
            // it is sent.
            TourVehicle myVehicle = (TourVehicle)gridView1.GetFocusedRow();
            myVehicle.State = BelteTix.Data.State.Edited;

            // The text in the operation code column is matched against VehicleList by Code. On a
            // match the row gets that vehicle's RecId and, if the vehicle has one, its DriverId.
            if (Convert.ToString(gridView1.GetFocusedRowCellValue(colOperationCode)) != "")
            {
                var vhec = BelteTixMain.VehicleList.Where(v => v.Code == gridView1.GetFocusedRowCellValue(colOperationCode).ToString()).FirstOrDefault();
                if (vhec != null)
                {
                 
                    int totpax = 0;

                    // A vehicle without a type only produces a message; the assignment below still
                    // happens.
                    if (vhec.VehicleTypeId == null)
                    {
                        XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Araç üzerinde Araç Tipi tanımlı değil", false));
                    }
                    else
                    {
                        int mincap = BelteTixMain.VehicleTypeList.Where(p => p.RecId == vhec.VehicleTypeId.GetValueOrDefault()).FirstOrDefault().MinCapacity;
                        int maxcap = BelteTixMain.VehicleTypeList.Where(p => p.RecId == vhec.VehicleTypeId.GetValueOrDefault()).FirstOrDefault().MaxCapacity;


                        // The capacity checks only warn. With a minimum of 4, a maximum of 14 and
                        // 2 adults, 1 child and 0 babies, totpax is 3 and the minimum message is
                        // shown, but the row is still saved.
                        totpax = myVehicle.Adult.GetValueOrDefault() + myVehicle.Child.GetValueOrDefault() + myVehicle.Baby.GetValueOrDefault();
                        if (totpax < mincap) { XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Minimum kapasiteye ulaşılmadı.Minimum:", false) + mincap.ToString()); }
                        if (totpax > maxcap) { XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Kapasite Aşılıyor.Maximum:", false) + maxcap.ToString()); }
                    }
                    myVehicle.VehicleId = vhec.RecId;
                    // The driver is replaced only when the vehicle has one; otherwise the row
                    // keeps its current DriverId.
                    if (vhec.DriverId != null)
                    {
                        myVehicle.DriverId = vhec.DriverId;
                    }
                }
            }

            returnMessage message = BelteTixMain.rClient.UpdateVehicleManagement(myVehicle);
            // A non-zero ErrorType means the save failed; the grid row keeps the local edits
            // either way.
            if (message.ErrorType != 0)
            {
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Kayıt edilemedi.Lütfen kontrol ediniz.", false) + message.Message);
            }

            this.Cursor = Cursors.Default;
        }
        /// <summary>
        /// For each selected row: rows without a RecId are skipped, rows without an assigned
        /// vehicle are reported and skipped, and rows already locked are skipped. The rest are set
        /// to locked and sent one at a time.
        /// </summary>
        private void Lockbutton_ItemClick(object sender, ItemClickEventArgs e)
        {
            foreach (int rowHandle in gridView1.GetSelectedRows())
            {
                if (gridView1.GetRowCellValue(rowHandle, colRecId) == null || Convert.ToInt32(gridView1.GetRowCellValue(rowHandle, colRecId)) == 0)
                { continue; }

                if (gridView1.GetRowCellValue(rowHandle, colVehicleId) == null || Convert.ToInt32(gridView1.GetRowCellValue(rowHandle, colVehicleId)) == 0)
                { XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, gridView1.GetRowCellValue(rowHandle, colRecId).ToString() + " .Araç ataması yapılmamış", false)); continue; }

                if (Convert.ToBoolean(gridView1.GetRowCellValue(rowHandle, colLock)))
                { continue; }

                TourVehicle myVehicle = (TourVehicle)gridView1.GetRow(rowHandle);
                // The flag is set on the bound object before the call so the server receives Lock
                // = true. On failure it is set back so the grid keeps matching the server.
                myVehicle.Lock = true;
                returnMessage message = BelteTixMain.rClient.UpdateVehicleManagementLock(myVehicle);
                if (message.ErrorType != 0)
                {
                    myVehicle.Lock = false;
                    XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, myVehicle.RecId.ToString() + " .Kilitlenmedi,lütfen kontrol ediniz.", false) + message.Message);
                }
            }

            // The grid is refreshed once after the loop so the changed lock flags show for all
            // rows.
            gridView1.RefreshData();
        }

        /// <summary>
        /// Mirrors Lockbutton_ItemClick but skips rows that are not locked, clears the flag, and
        /// restores it when the server call fails.
        /// </summary>
        private void Unlockbutton_ItemClick(object sender, ItemClickEventArgs e)
        {
            foreach (int rowHandle in gridView1.GetSelectedRows())
            {
                if (gridView1.GetRowCellValue(rowHandle, colRecId) == null || Convert.ToInt32(gridView1.GetRowCellValue(rowHandle, colRecId)) == 0)
                { continue; }

                if (gridView1.GetRowCellValue(rowHandle, colVehicleId) == null || Convert.ToInt32(gridView1.GetRowCellValue(rowHandle, colVehicleId)) == 0)
                { XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, gridView1.GetRowCellValue(rowHandle, colRecId).ToString() + " .Araç ataması yapılmamış", false)); continue; }

                if (!Convert.ToBoolean(gridView1.GetRowCellValue(rowHandle, colLock)))
                { continue; }

                TourVehicle myVehicle = (TourVehicle)gridView1.GetRow(rowHandle);
                myVehicle.Lock = false;
                returnMessage message = BelteTixMain.rClient.UpdateVehicleManagementLock(myVehicle);
                if (message.ErrorType != 0)
                {
                    myVehicle.Lock = true;
                    XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, myVehicle.RecId.ToString() + " .Kilit açılamadı,lütfen kontrol ediniz.", false) + message.Message);
                }
            }

            gridView1.RefreshData();
        }

    }
}
