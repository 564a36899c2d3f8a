/*
 * Runs the reservation list form: its load and close, and its actions to create, open, cancel and
 * refresh reservations. On load it fills the packet type list, the print-state combo and the pivot
 * report source. It then restores grid layouts and a grid style kept under the current user's
 * registry, and on close it writes both back. Opening from any of the three tab pages first asks
 * the service to lock the reservation for the current user, then checks the user's right through
 * SecControl, and then opens or activates a ReservationEdit MDI child. Cancelling deletes a whole
 * reservation on the first tab, or hands the selected detail rows to the background worker on the
 * second. RefreshList merges a saved reservation back into the cached list of the active tab.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BelteTix.Data;
using BelteTix.Framework;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using System.Data;
using Microsoft.Win32;
using System.ComponentModel;

namespace BelteTix
{
    public partial class ReservationList : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Five grid layouts are always saved. The detail grid layout is saved only when the grid
        /// style is 0, matching Load, which restores it only in that case. The chosen style goes to
        /// HKCU Software\BelteTix\Reservation as the string value UserGridStyle.
        /// </summary>
        private void UserList_FormClosing(object sender, FormClosingEventArgs e)
        {
            // saveGrid is called with the same form name and control as the matching loadGrid call
            // in UserList_Load, so each of these five grids has a restore there; the order of the
            // calls differs between the two methods.
            BelteTixMain.saveGrid(this.Name, this.gridControl6);
            BelteTixMain.saveGrid(this.Name, this.gridControl5);
            BelteTixMain.saveGrid(this.Name, this.gridControl1);
            BelteTixMain.saveGrid(this.Name, this.gridControl2);
            BelteTixMain.saveGrid(this.Name, this.gridControl3);

            // When the edit value is the empty string it is replaced by 0, so the conversion below
            // gets a number; Convert.ToInt32 already gives 0 for a null value.
            if (barEditItem1.EditValue == "")
            {
                barEditItem1.EditValue = 0;
            }
            int gridStyle = Convert.ToInt32(barEditItem1.EditValue);

            if (gridStyle==0)
            {
                RegistryKey regKey2 = Registry.CurrentUser.OpenSubKey("Software\\BelteTix\\Reservation", true);
                regKey2.SetValue("UserGridStyle", "0");
                regKey2.Close();

                BelteTixMain.saveGrid(this.Name, this.gridControlReservationDetail);
            }
            else
            {
                RegistryKey regKey2 = Registry.CurrentUser.OpenSubKey("Software\\BelteTix\\Reservation", true);
                // Any non-zero style is stored as its decimal text, for example 2 becomes "2",
                // which UserList_Load trims and parses back to 2.
                regKey2.SetValue("UserGridStyle", gridStyle.ToString());
                regKey2.Close();
            }
        }

        /// <summary>
        /// Escape closes the form, which raises FormClosing and so saves the layouts and style; F5
        /// reloads through datayenile, the same call the refresh button makes.
        /// </summary>
        private void UserList_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                this.Close();
            if (e.KeyCode == Keys.F5)
                datayenile();
        }

        private void UserList_Load(object sender, EventArgs e)
        {
            this.localize(false, this.Name);
            
            // Entries are told apart by the pair of RecId and PacketStyle: RecId 2 and 4 each
            // carry several styles, and RecId 1 and 3 both use PacketStyle 0. Entries are
            // appended, so the list grows on each run of this handler.
            oPacketTypeList.Add(new PacketTypeInfo() { RecId = 1, Remark = "EB", PacketStyle = 0 });

            oPacketTypeList.Add(new PacketTypeInfo() { RecId = 2, Remark = "KB", PacketStyle = 16 });
            oPacketTypeList.Add(new PacketTypeInfo() { RecId = 2, Remark = "KKP", PacketStyle = 12 });
            oPacketTypeList.Add(new PacketTypeInfo() { RecId = 2, Remark = "RKP", PacketStyle = 13 });
            oPacketTypeList.Add(new PacketTypeInfo() { RecId = 2, Remark = "OKP", PacketStyle = 14 });
            oPacketTypeList.Add(new PacketTypeInfo() { RecId = 2, Remark = "OZKP", PacketStyle = 15 });
            oPacketTypeList.Add(new PacketTypeInfo() { RecId = 2, Remark = "MKP", PacketStyle = 17 });
            oPacketTypeList.Add(new PacketTypeInfo() { RecId = 2, Remark = "RKP", PacketStyle = 18 });

            oPacketTypeList.Add(new PacketTypeInfo() { RecId = 3, Remark = "DAY", PacketStyle = 0 });

            oPacketTypeList.Add(new PacketTypeInfo() { RecId = 4, Remark = "NA", PacketStyle = 1 });
            oPacketTypeList.Add(new PacketTypeInfo() { RecId = 4, Remark = "LS", PacketStyle = 2 });
            oPacketTypeList.Add(new PacketTypeInfo() { RecId = 4, Remark = "HM", PacketStyle = 3 });
            oPacketTypeList.Add(new PacketTypeInfo() { RecId = 4, Remark = "SN", PacketStyle = 4 });
            oPacketTypeList.Add(new PacketTypeInfo() { RecId = 4, Remark = "CAKS", PacketStyle = 5 });
            oPacketTypeList.Add(new PacketTypeInfo() { RecId = 4, Remark = "OP", PacketStyle = 6 });
            oPacketTypeList.Add(new PacketTypeInfo() { RecId = 4, Remark = "TEB", PacketStyle = 7 });
            oPacketTypeList.Add(new PacketTypeInfo() { RecId = 4, Remark = "EX", PacketStyle = 8 });
            oPacketTypeList.Add(new PacketTypeInfo() { RecId = 4, Remark = "DP", PacketStyle = 9 });
            oPacketTypeList.Add(new PacketTypeInfo() { RecId = 4, Remark = "BON", PacketStyle = 10 });

            // The three print-state entries are translated through kelimeKontrol for this form.
            // Index 0 is selected, so the first entry is what the combo shows at start.
            cmbPrintState.Properties.Items.Add(BelteTixMain.kelimeKontrol(this.Name, "Tümü", false));
            cmbPrintState.Properties.Items.Add(BelteTixMain.kelimeKontrol(this.Name, "Evet", false));
            cmbPrintState.Properties.Items.Add(BelteTixMain.kelimeKontrol(this.Name, "Hayır", false));
            cmbPrintState.SelectedIndex = 0;

            // The full pivot report list is fetched from the service and filtered on the client.
            // Only rows whose Category equals this form's category field and whose UserCode is the
            // logged-in user's code are kept.
            pivotReportBindingSource.DataSource = BelteTixMain.rClient.GetPivotReportList().Where(p => p.Category == category && p.UserCode == BelteTixMain.bizimUser.UserCode).ToList<PivotReportName>();

            // Makes sure the key exists. OpenSubKey returns null for a missing key, so it is then
            // created and its handle closed at once. An existing handle is only closed, because
            // the read below opens its own read-only handle.
            RegistryKey regKey1 = Registry.CurrentUser.OpenSubKey("Software\\BelteTix\\Reservation", true);
            if (regKey1 == null)
            {
                Microsoft.Win32.Registry.CurrentUser.CreateSubKey("Software\\BelteTix\\Reservation").Close();
            }
            else regKey1.Close();
            // The style stays 0 when the value is absent or blank. That also makes the detail grid
            // layout load further down.
            int gridStyle = 0;
            RegistryKey regKeyRead = Registry.CurrentUser.OpenSubKey("Software\\BelteTix\\Reservation");
            string[] keyNames = regKeyRead.GetValueNames();
            // On first run the value is missing. The read handle is closed, "0" is written through
            // a new writable handle, and barEditItem1 keeps the value it already has.
            if (!keyNames.Contains("UserGridStyle"))
            {
                regKeyRead.Close();
                RegistryKey regKey2 = Registry.CurrentUser.OpenSubKey("Software\\BelteTix\\Reservation", true);
                regKey2.SetValue("UserGridStyle", "0");
                regKey2.Close();
            }
            else
            {
                // The stored value is trimmed before parsing, so " 2 " becomes 2 and is shown in
                // barEditItem1, and the closing handler writes it back unchanged. Text that is not
                // a whole number makes Convert.ToInt32 throw a FormatException.
                object storedStyle = regKeyRead.GetValue("UserGridStyle");
                regKeyRead.Close();
                string query1 = storedStyle.ToString().Trim();
                if (!string.IsNullOrEmpty(query1))
                {
                    gridStyle = Convert.ToInt32(query1);
                    barEditItem1.EditValue = gridStyle;
                }
            }
            // These are the same five grids that FormClosing saves in every case.
            BelteTixMain.loadGrid(this.Name, this.gridControl2);
            BelteTixMain.loadGrid(this.Name, this.gridControl5);
            BelteTixMain.loadGrid(this.Name, this.gridControl3);
            BelteTixMain.loadGrid(this.Name, this.gridControl6);
            BelteTixMain.loadGrid(this.Name, this.gridControl1);

            // These settings come after the loadGrid calls, so they take effect on top of whatever
            // the restored layouts set. Summary display formats are cleared on four columns, and
            // the room number column shows its value with no format.
            bandedGridColumn2.SummaryItem.DisplayFormat = String.Empty;
            colAdult.SummaryItem.DisplayFormat = String.Empty;
            colChild.SummaryItem.DisplayFormat = String.Empty;
            colBaby.SummaryItem.DisplayFormat = String.Empty;

            colRoomNumber.DisplayFormat.FormatString = String.Empty;
            colRoomNumber.DisplayFormat.FormatType = DevExpress.Utils.FormatType.None;

            // DisplayText filter mode makes these columns filter on, and list, the text the cells
            // show rather than the stored values.
            colRoomTypeId.FilterMode = ColumnFilterMode.DisplayText;
            colHotelRoomTypeId2.FilterMode = ColumnFilterMode.DisplayText;

            // Only style 0 restores the detail grid layout and runs RightControl for each Gridlist
            // entry, passing its banded grid and its grid.
            if (gridStyle == 0)
            {
                BelteTixMain.loadGrid(this.Name, this.gridControlReservationDetail);

                foreach (Gridler grd in Gridlist)
                {
                    this.RightControl(grd.bangGrid, grd.Grid);
                }
            }

            // Only the first right with ActionId 8 for this formName is used. Authorized 1 shows
            // barSubItem8 and 0 hides it; any other value, or no matching right, leaves its
            // visibility as it was.
            UserRight userRightNew = BelteTixMain.bizimUser.UserRights.Where(p => p.ActionId == 8 && p.FormName == formName).FirstOrDefault();
            if (userRightNew != null)
            {
                if (userRightNew.Authorized == 1)
                {
                    barSubItem8.Visibility = BarItemVisibility.Always;
                }

                if (userRightNew.Authorized == 0)
                {
                    barSubItem8.Visibility = BarItemVisibility.Never;
                }
            }

            gridView4.OptionsView.GroupFooterShowMode = GroupFooterShowMode.VisibleAlways;
        }

        private void barButtonItem1_ItemClick(object sender, ItemClickEventArgs e)
        {
            // SecControl is asked with authority -1 and islemTipi.Yeni. A non-blank result is a
            // refusal message, shown translated. A blank result opens an empty ReservationEdit
            // with ids 0 and 0 as a child of this form's MDI parent.
            string dt = BelteTixMain.SecControl(this.formName, -1, islemTipi.Yeni).ToString().Trim();
            if (dt.Length > 0)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, dt, false), BelteTixMain.kelimeKontrol(this.Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                ReservationEdit frmReservationEdit = new ReservationEdit();
                frmReservationEdit.AcanForm = this;
                frmReservationEdit.MdiParent = this.MdiParent;
                frmReservationEdit.Show(islemTipi.Yeni, 0, 0);
            }
        }

        /// <summary>
        /// Setting Handled on Spin stops the editor from changing its value by mouse wheel or
        /// arrow-key spinning; the four handlers below do the same for their editors.
        /// </summary>
        private void repositoryItemLookUpEdit1_Spin(object sender, DevExpress.XtraEditors.Controls.SpinEventArgs e)
        {
            e.Handled = true;
        }

        private void repositoryItemLookUpEdit2_Spin(object sender, DevExpress.XtraEditors.Controls.SpinEventArgs e)
        {
            e.Handled = true;
        }

        private void repositoryItemDateEdit1_Spin(object sender, DevExpress.XtraEditors.Controls.SpinEventArgs e)
        {
            e.Handled = true;
        }

        private void repositoryItemCalcEdit1_Spin(object sender, DevExpress.XtraEditors.Controls.SpinEventArgs e)
        {
            e.Handled = true;
        }


        private void repositoryItemCalcEdit4_Spin(object sender, DevExpress.XtraEditors.Controls.SpinEventArgs e)
        {
            e.Handled = true;
        }

        private void gridView2_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            // Each change of the focused row in gridView2 reruns both refreshes, customers first
            // and details second.
            ReservationCustomerRefresh();
            ReservationDetailRefresh();
        }

        private void simpleButton2_Click(object sender, EventArgs e)
        {
            datayenile();
        }

        /// <summary>
        /// Opens the reservation of the focused detail row. The lock request is sent before the
        /// right check, and ErrorType 1 from it means another user holds the reservation: the
        /// server message is shown, followed by the translated text saying that user is working on
        /// this reservation. A null focused row does nothing.
        /// </summary>
        private void DetailOpen()
        {
            ReservationDetailInfo detail = (ReservationDetailInfo)gridView4.GetFocusedRow();
            islemTipi tip = islemTipi.Duzeltme;
            if (detail != null)
            {
                // ReservationId and Authority are nullable; .Value throws
                // InvalidOperationException when either is null.
                int Id = detail.ReservationId.Value;

                returnMessage returnMessage = BelteTixMain.rClient.UpdateReservationLockUser(Id, 0, BelteTixMain.bizimUser.UserCode, "", true, false);

                if (returnMessage.ErrorType == 1)
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show(returnMessage.Message + " " + BelteTixMain.kelimeKontrol(this.Name, "kullanıcısı bu rezervasyonda çalışıyor!", false));
                    return;
                }

                int hakTipId = detail.Authority.Value;

                string dt = BelteTixMain.SecControl(this.formName, hakTipId, islemTipi.Duzeltme).ToString().Trim();
                if (dt.Length > 0)
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, dt, false), BelteTixMain.kelimeKontrol(this.Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    // Every open ReservationEdit whose VoucherNo equals the row's Voucher is
                    // activated, and any such match stops a second edit form from being created.
                    bool Res_open = false;
                    foreach (Form item in Application.OpenForms)
                    {
                        if (item.GetType() == typeof(ReservationEdit))
                        {
                            //Form açık ise onu aktif et
                            if (((ReservationEdit)item).VoucherNo == detail.Voucher)
                            {
                                Res_open = true;
                                ((ReservationEdit)item).Activate();
                            }
                        }
                    }

                    if (!Res_open)
                    {
                        // A flag counts as set only when it equals 1; null counts as 0. For
                        // example, BuyLock 1 and SaleLock null give BuyLock true, SaleLock false
                        // and ReservationLock true. The form opens with Duzeltme, the reservation
                        // id and the detail's RecId.
                        bool locked = false;
                        if (detail.BuyLock.GetValueOrDefault(0) == 1)
                            locked = true;

                        if (detail.SaleLock.GetValueOrDefault(0) == 1)
                            locked = true;

                        ReservationEdit frmReservationEdit = new ReservationEdit();
                        frmReservationEdit.AcanForm = this;
                        frmReservationEdit.BuyLock = detail.BuyLock.GetValueOrDefault(0) == 1 ? true : false;
                        frmReservationEdit.SaleLock = detail.SaleLock.GetValueOrDefault(0) == 1 ? true : false;
                        frmReservationEdit.MdiParent = this.MdiParent;
                        frmReservationEdit.ReservationLock = locked;
                        frmReservationEdit.Show(tip, Id, detail.RecId);
                    }
                }
            }
        }

        private void barButtonItem3_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Passing true means that on the detail tab the work goes to DetailOpen;
            // gridView2_DoubleClick reaches this handler through PerformClick.
            ReservationOpen(true);
        }

        /// <summary>
        /// Reads the focused row of the selected tab. The first two tabs only collect Id, hakTipId
        /// and tip, then fall through to the shared ending. The customer tab runs its own full path
        /// and returns. With an empty grid, Id and hakTipId stay 0 and the ending returns without
        /// opening anything.
        /// </summary>
        private void ReservationOpen(bool detailOpen = false)
        {
            int Id = 0;
            int hakTipId = 0;
            islemTipi tip = islemTipi.Duzeltme;
            if (xtraTabControl1.SelectedTabPage == xtraTabPage1)
            {
                // A null focused row returns at once. A lock held by another user shows the server
                // message and stops.
                if (gridView2.RowCount > 0)
                {
                    ReservationInfo res = (ReservationInfo)gridView2.GetFocusedRow();

                    if (res != null)
                    {
                        Id = res.RecId;
                        returnMessage returnMessage = BelteTixMain.rClient.UpdateReservationLockUser(Id, 0, BelteTixMain.bizimUser.UserCode, "", true, false);
                        if (returnMessage.ErrorType == 1)
                        {
                            DevExpress.XtraEditors.XtraMessageBox.Show(returnMessage.Message + " " + BelteTixMain.kelimeKontrol(this.Name, "kullanıcısı bu rezervasyonda çalışıyor!", false));
                            return;
                        }

                        hakTipId = res.Authority.Value;
                    }
                    else
                    {
                        return;
                    }
                }
            }
            if (xtraTabControl1.SelectedTabPage == xtraTabPage2)
            {
                if (gridView4.RowCount > 0)
                {
                    // With detailOpen true, DetailOpen does the locking, the right check and the
                    // open-form check itself, then this method returns. With false, the shared
                    // ending opens the form and does no open-form check.
                    if (detailOpen)
                    {
                        DetailOpen();
                        return;
                    }

                    ReservationDetailInfo res = (ReservationDetailInfo)gridView4.GetFocusedRow();
                    Id = res.ReservationId.Value;

                    returnMessage returnMessage = BelteTixMain.rClient.UpdateReservationLockUser(Id, 0, BelteTixMain.bizimUser.UserCode, "", true, false);
                    if (returnMessage.ErrorType == 1)
                    {
                        DevExpress.XtraEditors.XtraMessageBox.Show(returnMessage.Message + " " + BelteTixMain.kelimeKontrol(this.Name, "kullanıcısı bu rezervasyonda çalışıyor!", false));
                        return;
                    }

                    hakTipId = res.Authority.Value;


                    // Either flag at 1 switches the mode to Izleme, and the shared ending then
                    // also sets ReservationLock. For example, SaleLock 1 with BuyLock 0 opens in
                    // Izleme; with both 0 the mode stays Duzeltme.
                    bool locked = false;
                    if (res.BuyLock.GetValueOrDefault(0) == 1)
                        locked = true;

                    if (res.SaleLock.GetValueOrDefault(0) == 1)
                        locked = true;

                    if (locked)
                    {
                        tip = islemTipi.Izleme;
                    }
                }
            }

            if (xtraTabControl1.SelectedTabPage == xtraTabPage3)
            {
                if (gridView1.RowCount > 0)
                {
                    // The customer row's lock flags are plain bools, so locked ends up true when
                    // either one is true. Authority 0 returns after the lock request. The form
                    // opens with the row's ReservationDetailId, or 0 when that is null.
                    CustomerInfo res = (CustomerInfo)gridView1.GetFocusedRow();
                    if (res != null)
                    {
                        Id = res.ReservationId.Value;
                        hakTipId = res.Authority.Value;

                        returnMessage returnMessage = BelteTixMain.rClient.UpdateReservationLockUser(Id, 0, BelteTixMain.bizimUser.UserCode, "", true, false);
                        if (returnMessage.ErrorType == 1)
                        {
                            DevExpress.XtraEditors.XtraMessageBox.Show(returnMessage.Message + " " + BelteTixMain.kelimeKontrol(this.Name, "kullanıcısı bu rezervasyonda çalışıyor!", false));
                            return;
                        }

                        if (hakTipId == 0) return;

                        string secMsg = BelteTixMain.SecControl(this.formName, hakTipId, islemTipi.Duzeltme).ToString().Trim();
                        if (secMsg.Length > 0)
                        {
                            DevExpress.XtraEditors.XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, secMsg, false), BelteTixMain.kelimeKontrol(this.Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }

                        bool Res_open = false;
                        foreach (Form item in Application.OpenForms)
                        {
                            if (item.GetType() == typeof(ReservationEdit))
                            {
                                //Form açık ise onu aktif et
                                if (((ReservationEdit)item).VoucherNo == res.Voucher)
                                {
                                    Res_open = true;
                                    ((ReservationEdit)item).Activate();
                                }
                            }
                        }

                        if (!Res_open)
                        {
                            bool locked = false;
                            if (res.BuyLock)
                                locked = res.BuyLock;

                            if (res.SaleLock)
                                locked = res.SaleLock;

                            ReservationEdit frmReservationEdit = new ReservationEdit();
                            frmReservationEdit.AcanForm = this;
                            frmReservationEdit.BuyLock = res.BuyLock;
                            frmReservationEdit.SaleLock = res.SaleLock;
                            frmReservationEdit.MdiParent = this.MdiParent;
                            frmReservationEdit.ReservationLock = locked;
                            frmReservationEdit.Show(tip, Id, res.ReservationDetailId.GetValueOrDefault(0));
                        }
                    }
                    // Whenever this grid has rows, the customer tab path ends here, so the shared
                    // ending below serves only the first two tabs.
                    return;
                }
            }

            // Authority 0, including the case where no row was read, ends without a message. The
            // right is checked with Duzeltme, and a blank result opens the form with detail id 0.
            if (hakTipId == 0) return;

            string dt = BelteTixMain.SecControl(this.formName, hakTipId, islemTipi.Duzeltme).ToString().Trim();
            if (dt.Length > 0)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, dt, false), BelteTixMain.kelimeKontrol(this.Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                ReservationEdit frmReservationEdit = new ReservationEdit();
                frmReservationEdit.AcanForm = this;
                frmReservationEdit.MdiParent = this.MdiParent;

                // Izleme is only chosen on the detail tab when a buy or sale lock flag is set.
                if (tip == islemTipi.Izleme) frmReservationEdit.ReservationLock = true;
                frmReservationEdit.Show(tip, Id, 0);
            }
        }

        private void gridView2_DoubleClick(object sender, EventArgs e)
        {
            barButtonItem3.PerformClick();
        }

        private void barButtonItem5_ItemClick(object sender, ItemClickEventArgs e)
        {
            // On the first tab the whole reservation is cancelled. The right is checked with
            // islemTipi.Iptal, then the user must confirm with Yes.
            if (xtraTabControl1.SelectedTabPage == xtraTabPage1)
            {
                if (gridView2.RowCount > 0)
                {
                    ReservationInfo rs = (ReservationInfo)gridView2.GetFocusedRow();
                    if (rs == null) return;

                    string dt = BelteTixMain.SecControl(this.formName, rs.Authority, islemTipi.Iptal).ToString().Trim();
                    if (dt.Length > 0)
                    {
                        DevExpress.XtraEditors.XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, dt, false), BelteTixMain.kelimeKontrol(this.Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        if (DevExpress.XtraEditors.XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "İptali Onaylıyor Musunuz?", false), BelteTixMain.kelimeKontrol(this.Name, "Dikkat", false), System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            // The full Reservation is fetched, marked State.Deleted and sent
                            // through UpdateReservation. ErrorType 3 shows the translated server
                            // message as information; any other result reloads the list with
                            // datayenile. A null fetch does nothing.
                            Reservation r = BelteTixMain.rClient.GetReservationService1(rs.RecId);

                            if (r != null)
                            {
                                r.State = State.Deleted;
                                returnMessage returnMessage = BelteTixMain.rClient.UpdateReservation(r);
                                if (returnMessage.ErrorType == 3)
                                {
                                    DevExpress.XtraEditors.XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, returnMessage.Message, false), BelteTixMain.kelimeKontrol(this.Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }
                                else
                                {
                                    datayenile();
                                }

                            }
                        }
                    }
                }
            }

            if (xtraTabControl1.SelectedTabPage == xtraTabPage2)
            {
                if (gridView4.RowCount > 0)
                {
                    ReservationDetailInfo rs = (ReservationDetailInfo)gridView4.GetFocusedRow();
                    if (rs == null) return;

                    string dt = BelteTixMain.SecControl(this.formName, rs.Authority, islemTipi.Iptal).ToString().Trim();
                    if (dt.Length > 0)
                    {
                        DevExpress.XtraEditors.XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, dt, false), BelteTixMain.kelimeKontrol(this.Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else if (bgWorker.IsBusy)
                    {
                        DevExpress.XtraEditors.XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Arka planda yapılan işler var", false));
                    }
                    else
                    {
                        if (DevExpress.XtraEditors.XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "İptali Onaylıyor Musunuz?", false), BelteTixMain.kelimeKontrol(this.Name, "Dikkat", false), System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            // The wait form is shown only when it is not already visible.
                            if (!BelteTixMain.Splash.IsSplashFormVisible)
                            {
                                BelteTixMain.Splash.ShowWaitForm();
                            }
                            // BehaviorType and CalculatedReservation are both set before
                            // RunWorkerAsync starts the worker. Clear empties the previous list
                            // object before the field is pointed at the list returned by
                            // GetSelectedRows.
                            BehaviorType = 1;

                            CalculatedReservation.Clear();
                            CalculatedReservation = GetSelectedRows();

                            bgWorker.RunWorkerAsync();


                        }
                    }
                }
            }

            if (xtraTabControl1.SelectedTabPage == xtraTabPage3)
            {

            }
        }

        /// <summary>
        /// Only the selected tab's cache is updated. On the first tab the reservation row is
        /// fetched by RecId and either replaces the entry with the same RecId or is appended. The
        /// list is then bound again and the grid refreshed.
        /// </summary>
        public void RefreshList(Reservation oRes)
        {
            if (xtraTabControl1.SelectedTabPage == xtraTabPage1)
            {
                ReservationInfo oRes1 = BelteTixMain.rClient.GetReservationContract(oRes.RecId);

                if (oReservationList.Any(r => r.RecId == oRes.RecId))
                {
                    int elementIndex = oReservationList.FindIndex(r => r.RecId == oRes.RecId);
                    if (elementIndex != (-1))
                    {
                        oReservationList[elementIndex] = oRes1;
                        gridView4.RefreshData();
                    }
                }
                else
                {
                    oReservationList.Add(oRes1);
                }
                ReservationbindingSource.DataSource = oReservationList;
                gridControl2.RefreshDataSource();
            }

            if (xtraTabControl1.SelectedTabPage == xtraTabPage2)
            {
                // Each detail row of the reservation is matched on RecId. For example, rows 10 and
                // 11 returned while the cache holds 10: 10 is replaced and 11 appended. Cached
                // rows the service no longer returns stay in the list.
                List<ReservationDetailInfo> oResDetails = BelteTixMain.rClient.GetReservationDetailById(oRes.RecId);
                foreach (ReservationDetailInfo oResDet in oResDetails)
                {
                    if (oReservationDetailList.Any(r => r.RecId == oResDet.RecId))
                    {
                        int elementIndex = oReservationDetailList.FindIndex(r => r.RecId == oResDet.RecId);
                        if (elementIndex != (-1))
                        {
                            oReservationDetailList[elementIndex] = oResDet;
                        }
                    }
                    else
                    {
                        oReservationDetailList.Add(oResDet);
                    }
                }

                // Assigning the same list again and calling RefreshDataSource makes the detail
                // grid read the merged contents. HotelCustomerRefresh runs after it.
                ReserDetailbindingSource.DataSource = oReservationDetailList;
                gridControlReservationDetail.RefreshDataSource();

                HotelCustomerRefresh();
            }

            if (xtraTabControl1.SelectedTabPage == xtraTabPage3)
            {

            }
        }

        public ReservationDetailInfo ReservationDetailFieldMap(ReservationDetail oDetail)
        {
            ReservationDetailInfo detail = new ReservationDetailInfo();

            return detail;
        }
    }
}
