/*
 * Searches transfer-only bookings with the filters on the second tab page, shows the results in
 * gridControl4, and loads the details of the focused row into gridControl6. The search method
 * datayenile fills the shared OnlyTransfers list, and the focus handler then fills
 * CustomerInfoDetail from it. RefreshList refreshes one record of that list in place by RecId,
 * without running the search again. The remaining handlers act on the focused or selected grid
 * rows: they show the log and edit forms behind a permission check, print proforma and voucher
 * reports, export the grid, and recalculate invoices on a background task before running the
 * search again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using BelteTix.Data;
using BelteTix.Framework;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

using DevExpress.XtraReports.UI;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;


namespace BelteTix.Transport.TransportForms
{
    public partial class OnlyTransfersList : DevExpress.XtraEditors.XtraForm
    {



        /// <summary>
        /// Fetches a fresh copy of one record by RecId and replaces the matching entry, keeping its
        /// position in the grid, or appends it if no entry matches. When the service returns null
        /// the list is left unchanged, but it is still rebound and redrawn.
        /// </summary>
        public void RefreshList(OnlyTransfer oRes)
        {

            var updatedRes = BelteTixMain.rClient.GetOnlyTransferContractService(oRes.RecId);

            if (updatedRes != null)
            {
                if (OnlyTransfers.Any(r => r.RecId == updatedRes.RecId))
                {
                    int index = OnlyTransfers.FindIndex(r => r.RecId == updatedRes.RecId);
                    if (index != -1)
                    {
                        OnlyTransfers[index] = updatedRes;
                    }
                }
                else
                {
                    OnlyTransfers.Add(updatedRes);
                }
            }

            ReserDetailbindingSource.DataSource = OnlyTransfers;
            gridControl4.RefreshDataSource();
        }

        /// <summary>
        /// Builds a new ReservationDetailInfo and returns it; oDetail is not read.
        /// </summary>
        public ReservationDetailInfo ReservationDetailFieldMap(ReservationDetail oDetail)
        {
            ReservationDetailInfo Detail = new ReservationDetailInfo();

            return Detail;
        }
        /// <summary>
        /// Only runs when xtraTabPage2 is the selected tab page; on any other tab it does nothing.
        /// </summary>
        public void datayenile()
        {

               
                if (xtraTabControl1.SelectedTabPage == xtraTabPage2)
                {
                    //otel transferleri
                    gridView4.FocusedRowHandle = -1;
                    // Any date left empty becomes an open bound: 1900-01-01 for a begin date and
                    // 2099-12-31 for an end date. The check further down compares against these
                    // exact values to detect a search with no filters at all.
                    gridControl6.RefreshDataSource();
                    FilterDateInfo fCheckIn = new FilterDateInfo();
                    FilterDateInfo fCheckOut = new FilterDateInfo();
                    FilterDateInfo fCreate = new FilterDateInfo();
                    FilterDateInfo fModified = new FilterDateInfo();

                    fCheckIn.BeginDate = dtHotelChckinBgn.EditValue == null ? new DateTime(1900, 1, 1) : (DateTime)dtHotelChckinBgn.EditValue;
                    fCheckIn.EndDate = dtHotelChckinEnd.EditValue == null ? new DateTime(2099, 12, 31) : (DateTime)dtHotelChckinEnd.EditValue;
                  
                    fCheckOut.BeginDate = dtHotelChckOutBgn.EditValue == null ? new DateTime(1900, 1, 1) : (DateTime)dtHotelChckOutBgn.EditValue;
                    fCheckOut.EndDate = dtHotelChckOutEnd.EditValue == null ? new DateTime(2099, 12, 31) : (DateTime)dtHotelChckOutEnd.EditValue;
              

                    fCreate.BeginDate = dtHotelRcrBegin.EditValue == null ? new DateTime(1900, 1, 1) : (DateTime)dtHotelRcrBegin.EditValue;
                    fCreate.EndDate = dtHotelRcrdEnd.EditValue == null ? new DateTime(2099, 12, 31) : (DateTime)dtHotelRcrdEnd.EditValue;
                    
                    fModified.BeginDate = dateEditUpdateBegin.EditValue == null ? new DateTime(1900, 1, 1) : (DateTime)dateEditUpdateBegin.EditValue;
                    fModified.EndDate = dateEditUpdateEnd.EditValue == null ? new DateTime(2099, 12, 31) : (DateTime)dateEditUpdateEnd.EditValue;
                    List<int> destinationList = new List<int>();
                    List<int> agentList = new List<int>();
                    string agentType = string.Empty;
                    string agentCountryIdList = string.Empty;

                    // Convert.ToInt32 turns a null EditValue into 0, which counts as "no operator
                    // group".
                    int operatorGroupId = Convert.ToInt32(lookUpEdit1.EditValue);
               
                    // Only the first reversed range is reported, checked in the order check-in,
                    // record, check-out, update, and the search does not run.
                    if (fCheckIn.EndDate < fCheckIn.BeginDate)
                    {
                        XtraMessageBox.Show("Giriş Bitiş Tarihi Giriş başlangıç Tarihinden küçük olamaz.");
                    }
                    else if (fCreate.EndDate < fCreate.BeginDate)
                    {
                        XtraMessageBox.Show("Kayıt Bitiş Tarihi Kayıt başlangıç Tarihinden küçük olamaz.");
                    }
                    else if (fCheckOut.EndDate < fCheckOut.BeginDate)
                    {
                        XtraMessageBox.Show("Çıkış Bitiş Tarihi Çıkış başlangıç Tarihinden küçük olamaz.");
                    }
                    else if (fModified.EndDate < fModified.BeginDate)
                    {
                        XtraMessageBox.Show("Güncelleme Bitiş Tarihi Güncelleme başlangıç Tarihinden küçük olamaz.");
                    }
                    else
                    {

                    
                        List<int> operatorIdList = new List<int>();
                        int operatorId = 0;
                    
                        // A null or empty searchLookUpEdit4 value leaves operatorId at 0, so no
                        // single operator is added.
                        if ((searchLookUpEdit4.EditValue??"").ToString()!=string.Empty)
                        {
                            operatorId = Convert.ToInt32(searchLookUpEdit4.EditValue);
                        }
                      
                        // A selected group is expanded into the FormIds of its FormGroupDetails.
                        // If the group id is missing from the list returned by the service, no
                        // operator ids are added for it.
                        if (operatorGroupId > 0)
                        {
                            var operatorFormgroup = BelteTixMain.rClient.GetFormGroupList("Operatör");

                            if (operatorFormgroup.Any())
                            {
                                var index = operatorFormgroup.FindIndex(r => r.RecId == operatorGroupId);
                                if (index>-1)
                                {
                                    var ChosenFormIds = operatorFormgroup[index].FormGroupDetails.Select(r => r.FormId.Value).ToList();
                                    operatorIdList.AddRange(ChosenFormIds);
                                }
                            }
                        }

                        // The single operator is added after the group members, so the request
                        // matches either one. The list can hold the same id twice if that operator
                        // is also in the group.
                        if (operatorId > 0)
                            operatorIdList.Add(operatorId);
                        
                        // Refuses a search where all eight dates are still at their open defaults
                        // and no operator or voucher is given. First name, last name and record
                        // status do not count as filters here.
                        if (fCheckIn.BeginDate == new DateTime(1900, 1, 1) &&
                            fCheckIn.EndDate == new DateTime(2099, 12, 31) &&
                            fCheckOut.BeginDate == new DateTime(1900, 1, 1) &&
                            fCheckOut.EndDate == new DateTime(2099, 12, 31) &&
                            fModified.BeginDate == new DateTime(1900, 1, 1) &&
                            fModified.EndDate == new DateTime(2099, 12, 31) &&
                            fCreate.BeginDate == new DateTime(1900, 1, 1) &&
                            fCreate.EndDate == new DateTime(2099, 12, 31) &&
                            operatorGroupId == 0 && operatorId == 0 &&
                            string.IsNullOrEmpty(VouchertextEdit1.Text.Trim())
                            )
                        {

                            DevExpress.XtraEditors.XtraMessageBox.Show("Tarih alanları yada operator,voucher alanlarından biri girilmelidir");
                        }
                        else
                        {
                            // Record and update end dates are moved to 23:59:59 of their day, so a
                            // record made at 15:00 on the end date still matches. Check-in and
                            // check-out end dates are sent as entered, and the open 2099-12-31
                            // default is left unchanged.
                            if (fCreate.EndDate != new DateTime(2099, 12, 31)) { fCreate.EndDate = new DateTime(fCreate.EndDate.Value.Year, fCreate.EndDate.Value.Month, fCreate.EndDate.Value.Day, 23, 59, 59); }
                            if (fModified.EndDate != new DateTime(2099, 12, 31)) { fModified.EndDate = new DateTime(fModified.EndDate.Value.Year, fModified.EndDate.Value.Month, fModified.EndDate.Value.Day, 23, 59, 59); }

                            // The wait form is shown only if it is not already visible, so a
                            // caller such as the recalculation handler can keep its own wait form
                            // open.
                            this.Cursor = Cursors.WaitCursor;
                            if (!BelteTixMain.Splash.IsSplashFormVisible)
                            {
                                BelteTixMain.Splash.ShowWaitForm();
                            }

                            // Normalizes the voucher box to a clean comma list before it is sent.
                            // For example, "A1, B2\t,," loses its trailing commas, splits into
                            // "A1" and " B2\t", has the tab removed and both parts trimmed, and
                            // ends up as "A1,B2". Blank entries are dropped.
                            VouchertextEdit1.Text = VouchertextEdit1.Text.TrimEnd(new char[] { ',' });
                            string voucherNo = "";
                            var vouchers = VouchertextEdit1.Text.Split(',');
                            List<string> voucherList = new List<string>();
                            foreach (string voucher in vouchers)
                            {
                                if (!string.IsNullOrWhiteSpace(voucher))
                                {
                                    voucherNo = voucherNo + voucher.Replace("\t", "").Replace("\r\n", "").Trim() + ",";
                                    voucherList.Add(voucher.Replace("\t", "").Replace("\r\n", "").Trim());
                                }
                            }
                            voucherNo = voucherNo.TrimEnd(new char[] { ',' });
                            VouchertextEdit1.Text = voucherNo;

                            var request = new GetOnlyTransfersRequest()
                            {
                                checkin = fCheckIn,
                                checkOut = fCheckOut,
                                record = fCreate,
                                update = fModified,
                                operatorIdList = operatorIdList,
                                voucherNo = VouchertextEdit1.Text,
                                firsName = txtFirstname.Text,
                                lastName = txtLastname.Text,
                              
                            };
                            // The status editor's value is read as a comma-separated list of ids,
                            // and empty pieces are skipped. Convert.ToInt32 accepts spaces around
                            // a number, so "1, 2" gives 1 and 2.
                            var ids = checkedComboBoxEdit2.EditValue.ToString().Split(',');

                            foreach (var id in ids)
                            {
                                if (!string.IsNullOrEmpty(id))
                                    request.RecordStatus.Add(Convert.ToInt32(id));
                            }
                              
                            // The finally block restores the cursor and closes the wait form even
                            // when the service call throws, and the exception still reaches the
                            // caller.
                            try
                            {
                                OnlyTransfers = BelteTixMain.rClient.GetOnlyTransfers(request);
                            }
                            finally
                            {
                                this.Cursor = Cursors.Default;
                                if (BelteTixMain.Splash.IsSplashFormVisible)
                                {
                                    BelteTixMain.Splash.CloseWaitForm();
                                }
                            }
                            ReserDetailbindingSource.DataSource = OnlyTransfers;

                        

                            // The details grid is cleared in both branches. When results exist,
                            // HotelCustomerRefresh reloads the details for whichever row the grid
                            // now focuses.
                            if (OnlyTransfers.Any())
                            {
                                CustomerInfoDetail.Clear();
                                HotelCustomerRefresh();
                            }
                            else
                            {
                                CustomerInfoDetail.Clear();
                                gridControl6.RefreshDataSource();
                            }

                        }

                    }



                }
           
        }
        private void simpleButton1_Click_1(object sender, EventArgs e)
        {
            datayenile();
        }

        private void simpleButton3_Click(object sender, EventArgs e)
        {
            datayenile();
        }

        /// <summary>
        /// Double-clicking a row does the same as the context menu item barButtonItem9, because
        /// both raise barButtonItem3's click.
        /// </summary>
        private void gridView4_DoubleClick(object sender, EventArgs e)
        {
            barButtonItem3.PerformClick();
        }

        private void simpleButton5_Click(object sender, EventArgs e)
        {
            datayenile();
        }

        /// <summary>
        /// Shows the change log of the focused record. If no row exists, or the row's Authority is
        /// 0, yetki stays 0 and the handler returns without a message.
        /// </summary>
        private void barButtonItem6_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            int recID = 0;
            int yetki = 0;
            string tableName = string.Empty;
            if (xtraTabControl1.SelectedTabPage == xtraTabPage2)
            {
                if (gridView4.RowCount > 0)
                {
                    var selected = (OnlyTransferInfo)gridView4.GetFocusedRow();
                    recID = selected.RecId;
                    yetki = selected.Authority.Value;
                    tableName = "OnlyTransfer";
                }
            }

            if (yetki == 0)
                return;

            // SecControl returns text that is empty when the action is allowed. Any text is shown
            // as an error through kelimeKontrol, and the log form is not opened.
            string hata = BelteTixMain.SecControl(formName, yetki, islemTipi.Log).ToString().Trim();
            if (hata.Length > 0)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, hata), BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return;
            }
            LogList f = new LogList();
            f.TableName = tableName;
            f.RecId = recID;
            f.ShowDialog();
        }

        /// <summary>
        /// Follows the same permission pattern as the log handler, but checks with
        /// islemTipi.Duzeltme. It then opens the record in OnlyTransferEdit with islemTipi.Izleme.
        /// </summary>
        private void barButtonItem4_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            int ID = 0, yetki = 0;
            if (gridView4.RowCount > 0)
            {
                var selected = (OnlyTransferInfo)gridView4.GetFocusedRow();
                ID = selected.RecId;
                yetki = selected.Authority.Value;
            }
            if (yetki == 0)
            {
                return;
            }
            string hata = BelteTixMain.SecControl(formName, yetki, islemTipi.Duzeltme).ToString().Trim();
            if (hata.Length > 0)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, hata), BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return;
            }

            // The edit form gets this list as AcanForm and Owner and shares its MDI parent. It is
            // shown without a dialog, so this list stays usable while the edit form is open.
            var f = new OnlyTransferEdit();
            f.AcanForm = this;
            f.Owner = this;
            f.MdiParent = this.MdiParent;

            f.Show(islemTipi.Izleme, ID, 0);
        }

        private void gridView4_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            HotelCustomerRefresh();
        }

        /// <summary>
        /// Loads the detail rows of the focused transfer into gridControl6. When no row is focused,
        /// the previous data stays. Any exception from the load is caught and ignored, so focus
        /// changes never show an error.
        /// </summary>
        private void HotelCustomerRefresh()
        {
            try
            {
                var selectedCustomer = (OnlyTransferInfo)gridView4.GetFocusedRow();

                if (selectedCustomer != null)
                {
                    CustomerInfoDetail = BelteTixMain.rClient.GetOnlyInfoDetail(selectedCustomer.RecId);
                    gridControl6.DataSource = CustomerInfoDetail;
                }



            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// The handlers below forward context-menu items to the matching toolbar items, so both run
        /// the same code.
        /// </summary>
        private void barButtonItem8_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            barButtonItem1.PerformClick();
        }

        private void barButtonItem9_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            barButtonItem3.PerformClick();
        }

        private void barButtonItem10_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            barButtonItem4.PerformClick();
        }

        private void barButtonItem12_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
           barButtonItem5.PerformClick();
        }

        private void barButtonItem11_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            barButtonItem6.PerformClick();
        }

        /// <summary>
        /// Right-clicking inside a row focuses that row before the popup opens, so the menu actions
        /// work on the clicked record. Clicks on headers or empty space do nothing here.
        /// </summary>
        private void gridView2_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            
            DevExpress.XtraGrid.Views.Grid.GridView view = sender as DevExpress.XtraGrid.Views.Grid.GridView;
            if (view != null) { }
            else
                return;
            GridHitInfo info = view.CalcHitInfo(new Point(e.X, e.Y));

            if ((e.Button & System.Windows.Forms.MouseButtons.Right) != 0 && info.InRow)
            {
                view.FocusedRowHandle = info.RowHandle;
                // Tab indexes 1 and 2 hide the same group of items and index 0 shows them again.
                // Other tab indexes keep whatever visibility was last set.
                if (xtraTabControl1.SelectedTabPageIndex == 1)
                {
                    barButtonItem12.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                    barButtonItem34.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                    barButtonItem33.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                    barButtonItem29.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                    barSubItem5.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                    barSubItem1.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                    barButtonItem9.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;

                }
                if (xtraTabControl1.SelectedTabPageIndex == 0)
                {
                    barSubItem1.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                    barButtonItem29.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                    barSubItem5.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                    barSubItem1.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                    barButtonItem33.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                    barButtonItem12.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                    barButtonItem34.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                    barButtonItem9.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                }
                if (xtraTabControl1.SelectedTabPageIndex == 2)
                {
                    barSubItem1.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                    barButtonItem12.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                    barButtonItem34.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                    barButtonItem33.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                    barButtonItem29.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                    barSubItem5.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                    barSubItem1.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                    barButtonItem9.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                }

                popupMenu1.ShowPopup(System.Windows.Forms.Control.MousePosition);
            }
        }

        /// <summary>
        /// Clears the date filters, the voucher and the single operator. The operator group, the
        /// name fields and the status selection are left as they are.
        /// </summary>
        private void simpleButton3_Click_1(object sender, EventArgs e)
        {
            dtHotelChckinBgn.EditValue = null;
            dtHotelChckinEnd.EditValue = null;
            dtHotelChckOutBgn.EditValue = null;
            dtHotelChckOutEnd.EditValue = null;
           
            dateEditUpdateBegin.EditValue = null;
            dateEditUpdateEnd.EditValue = null;
            searchLookUpEdit4.EditValue = 0;
          
            VouchertextEdit1.Text = string.Empty;
          
            dtHotelRcrdEnd.EditValue = null;
            dtHotelRcrBegin.EditValue = null;
        }

     

     

        /// <summary>
        /// Moves a chosen record begin date to the start of its day; for example, 14:30 becomes
        /// 00:00:00.
        /// </summary>
        private void dtHotelRcrBegin_EditValueChanged(object sender, EventArgs e)
        {
            if (dtHotelRcrBegin.EditValue != null)
            {
                DateTime d = (DateTime)dtHotelRcrBegin.EditValue;
                dtHotelRcrBegin.EditValue = new DateTime(d.Year, d.Month, d.Day, 0, 0, 0);

            }
        }

        /// <summary>
        /// Moves the record end date to 23:59:59, so the whole end day is included; datayenile
        /// applies the same rounding again before searching.
        /// </summary>
        private void dtHotelRcrdEnd_EditValueChanged(object sender, EventArgs e)
        {
            if (dtHotelRcrdEnd.EditValue != null)
            {
                DateTime d = (DateTime)dtHotelRcrdEnd.EditValue;
                dtHotelRcrdEnd.EditValue = new DateTime(d.Year, d.Month, d.Day, 23, 59, 59);

            }
        }

        /// <summary>
        /// Loads the groups for the given form name into the group lookup, resets the single-item
        /// search to 0, and brings the lookup to the front with its list open.
        /// </summary>
        private void GetGroup(string formName, SearchLookUpEdit searchlook, LookUpEdit grouplookup)
        {
            grouplookup.Properties.DataSource = BelteTixMain.rClient.GetFormGroupList(formName);
            searchlook.EditValue = 0;
            grouplookup.Visible = true;
            grouplookup.BringToFront();
            grouplookup.ShowPopup();
        }
        /// <summary>
        /// The Delete button sets the group back to 0, which datayenile reads as no group, and
        /// hides the lookup behind the other controls again.
        /// </summary>
        private void lookUpEdit1_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == ButtonPredefines.Delete)
            {
                ((LookUpEdit)sender).EditValue = 0;
                ((LookUpEdit)sender).SendToBack();
            }
        }

        private void simpleButton8_Click(object sender, EventArgs e)
        {
            GetGroup("Operatör", searchLookUpEdit4, lookUpEdit1);
        }

        private void barButtonItem41_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            ReservationOpen(false);
        }

        /// <summary>
        /// Opens the proforma filter dialog for the focused row with kategori 35. The handler for
        /// barButtonItem49 does exactly the same.
        /// </summary>
        private void barButtonItem43_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            var selectedRes = (OnlyTransferInfo)gridView4.GetFocusedRow();
            var frm = new Reports._035_OnlyTransferProformaFilter();
            frm.Owner = this;
            frm.RecId = selectedRes.RecId;
            frm.kategori = 35;
            frm.ShowDialog();
        }

        private void barButtonItem49_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            var selectedRes = (OnlyTransferInfo)gridView4.GetFocusedRow();
            var frm = new Reports._035_OnlyTransferProformaFilter();
            frm.Owner = this;
            frm.RecId = selectedRes.RecId;
            frm.kategori = 35;
            frm.ShowDialog();
        }

        /// <summary>
        /// Opens the voucher filter dialog for the focused row with kategori 41.
        /// </summary>
        private void barButtonItem44_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            var selectedRes = (OnlyTransferInfo)gridView4.GetFocusedRow();
            var frm = new Reports._041_OnlyTransferVoucherFilter();
            frm.Owner = this;
            frm.RecId = selectedRes.RecId;
            frm.kategori = 41;
            frm.ShowDialog();
        }

        /// <summary>
        /// Sets the shared report language and then prints the proforma through barButtonItem43.
        /// The language stays set on BelteTixMain afterwards, so it also applies to reports opened
        /// later.
        /// </summary>
        private void barButtonItem45_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            BelteTixMain.Reportlanguage = "Tur";
            barButtonItem43.PerformClick();
        }

        private void barButtonItem46_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            BelteTixMain.Reportlanguage = "Eng";
            barButtonItem43.PerformClick();
        }

        private void barButtonItem47_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
           
            BelteTixMain.Reportlanguage = "Rus";
            barButtonItem43.PerformClick();

        }

        /// <summary>
        /// The xls export first checks that Excel is installed, and shows a message and stops if it
        /// is not. The pdf export below has no such check.
        /// </summary>
        private void barButtonItem31_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (!Renlator.Library.ExportExcelTool.IsExcelInstall())
            {

                DevExpress.XtraEditors.XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Bilgisayarınız da Excel Yüklü Değil"), BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return;
            }
            this.Export2AnyDocument("xls", gridControl4);
        }

        private void barButtonItem32_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.Export2AnyDocument("pdf", gridControl4);
        }


        /// <summary>
        /// Recalculates the invoices of every selected row on a background task and lists any
        /// failures. It then reloads the grid through datayenile, which runs only when xtraTabPage2
        /// is selected.
        /// </summary>
        private async void barButtonItem48_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // ReCalculateData runs on a thread-pool thread, and this flag stops
            // the grid's data controller from reporting cross-thread access. It is set before
            // the task starts and is never reset here.
            DevExpress.Data.CurrencyDataController.DisableThreadingProblemsDetection = true;
            ReservationErrors.Clear();
            if (!BelteTixMain.Splash.IsSplashFormVisible)
            {
                BelteTixMain.Splash.ShowWaitForm();
            }
            Task<NotificationForWeb> task = ReCalculateDataTask();
            // The continuation runs on the UI synchronization context, so the error list form is
            // created on the UI thread. The form is shown only when at least one row failed.
            await task.ContinueWith(x =>
            {
              
                if (x.IsCompleted)
                {
                    NotificationForWeb result = x.Result;

                    if (!result.IsSuccess)
                    {
                        foreach (var item in result.Errors)
                        {
                            ReservationErrors.Add(new ReservationPriceCalcError()
                            {
                                Description = item.Description,
                                ErrorType = 1
                            });

                        }
                        var f = new ResCalcErros();
                        f.Owner = this;
                        f.Show(ReservationErrors, "Fiyat Hesaplama Hata Listesi");
                    }
                }
            }, TaskScheduler.FromCurrentSynchronizationContext());

            // This runs after the continuation has finished, so the wait form stays open until any
            // error form has been opened.
            if (BelteTixMain.Splash.IsSplashFormVisible)
            {
                BelteTixMain.Splash.CloseWaitForm();
            }

            datayenile();
        }

        /// <summary>
        /// Creates the task and starts it on the default scheduler, which runs ReCalculateData on a
        /// thread-pool thread rather than the UI thread.
        /// </summary>
        public Task<NotificationForWeb> ReCalculateDataTask()
        {
            Task<NotificationForWeb> task = new Task<NotificationForWeb>(() => ReCalculateData());
            task.Start();
            return task;
        }

        /// <summary>
        /// Runs off the UI thread. It updates the wait form for each selected row and calls
        /// UpdateInvoiceForOnly once per row, without stopping at a failure.
        /// </summary>
        public NotificationForWeb ReCalculateData()
        {
            List<OnlyTransferInfo> ids = null;
            // Grid selection must be read on the UI thread, so Invoke blocks until the selected
            // rows have been copied into ids.
            Invoke(new Action(() => ids = gridView4.GetSelectedRows().Select(h => (OnlyTransferInfo)gridView4.GetRow(h)).ToList()));
            BelteTixMain.Splash.SendCommand(WaitForm1.WaitFormCommand.SetProgressBarVisible, true);
            BelteTixMain.Splash.SendCommand(WaitForm1.WaitFormCommand.SetProgressBarMaximum, ids.Count);
            NotificationForWeb result = new NotificationForWeb();
            result.IsSuccess = true;
            // The counter starts at 1 so the progress matches the maximum. With 3 rows, the text
            // shows (1/3), (2/3), (3/3) and the bar position goes 1, 2, 3.
            int counter = 1;
            foreach (var reservation in ids)
            {
                BelteTixMain.Splash.SetWaitFormDescription($"Voucher :{reservation.Voucher} ({counter}/{ids.Count})");

                var returnMessage = BelteTixMain.rClient.UpdateInvoiceForOnly(reservation.RecId);

                // A non-zero ErrorType counts as a failure. Its message and type are collected,
                // and one failure sets IsSuccess to false for the whole run. With no rows
                // selected, the result stays successful with no errors.
                if (returnMessage.ErrorType != 0)
                {
                    WebMessage error = new WebMessage();
                    error.Description = returnMessage.Message;
                    error.Id = returnMessage.ErrorType;


                    result.Errors.Add(error);
                    result.IsSuccess = false;

                }


                BelteTixMain.Splash.SendCommand(WaitForm1.WaitFormCommand.SetProgressBarPosition, counter);
                counter++;
            }
            return result;
        }
    }
}
