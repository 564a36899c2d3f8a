/*
 * Event handlers for a form that searches transfer bookings and then applies one bulk change to
 * every booking found. The filter button builds changeRequest from the search editors, fetches
 * customerList through BelteTixMain.rClient and binds it to the main grid. The update button fills
 * updateRequest from the update editors and sends it once per listed customer, writing any failure
 * into that customer's ErrorRemark. The popup delete buttons and radio groups edit the shared
 * changeRequest and updateRequest fields and the lookup grid contents between those two steps. A
 * search that returns rows is what enables the update button, so it must run before an update.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using BelteTix.Data;
using BelteTix.Framework;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace BelteTix.Transport.TransportForms
{
    public partial class OnlyTransferChangeForm : XtraForm
    {
        /// <summary>
        /// Switches the update arrival-target lookup grid between flights, hotels and regions for
        /// indexes 0, 1 and 2. Flights show gridColumn30 and 31, hotels show 29 and 32, and regions
        /// show only 29. It assigns DepartureInfoBindingSource, the same source the depart-to
        /// handler below sets, so whichever of the two ran last decides that source's list.
        /// </summary>
        private void radioGroupUpdateArrTo_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (radioGroupUpdateArrTo.SelectedIndex == 0)
            {
                DepartureInfoBindingSource.DataSource = FlightToList;
                gridViewUpdateArrTo.Columns.ColumnByName("gridColumn29").Visible = false;
                gridViewUpdateArrTo.Columns.ColumnByName("gridColumn30").Visible = true;
                gridViewUpdateArrTo.Columns.ColumnByName("gridColumn31").Visible = true;
                gridViewUpdateArrTo.Columns.ColumnByName("gridColumn32").Visible = false;
                // RefreshDataSource makes the grid reload rows after both the list and the column
                // set have changed.
                gridControlUpdateArrTo.RefreshDataSource();
            }
            if (radioGroupUpdateArrTo.SelectedIndex == 1)
            {
                DepartureInfoBindingSource.DataSource = HotelList;
                gridViewUpdateArrTo.Columns.ColumnByName("gridColumn29").Visible = true;
                gridViewUpdateArrTo.Columns.ColumnByName("gridColumn30").Visible = false;
                gridViewUpdateArrTo.Columns.ColumnByName("gridColumn31").Visible = false;
                gridViewUpdateArrTo.Columns.ColumnByName("gridColumn32").Visible = true;
                gridControlUpdateArrTo.RefreshDataSource();
            }
            if (radioGroupUpdateArrTo.SelectedIndex == 2)
            {
                DepartureInfoBindingSource.DataSource = RegionList;
                gridViewUpdateArrTo.Columns.ColumnByName("gridColumn29").Visible = true;
                gridViewUpdateArrTo.Columns.ColumnByName("gridColumn30").Visible = false;
                gridViewUpdateArrTo.Columns.ColumnByName("gridColumn31").Visible = false;
                gridViewUpdateArrTo.Columns.ColumnByName("gridColumn32").Visible = false;
                gridControlUpdateArrTo.RefreshDataSource();
            }
        }
        /// <summary>
        /// Uses the same three-way switch for the update departure-source grid, with columns 24 to
        /// 27. It writes ArrivalInfoBindingSource and uses FlightList for index 0, not
        /// FlightToList.
        /// </summary>
        private void radioGroupUpdateDepFrom_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (radioGroupUpdateDepFrom.SelectedIndex == 0)
            {
                ArrivalInfoBindingSource.DataSource = FlightList;
                gridViewUpdateDepFrom.Columns.ColumnByName("gridColumn24").Visible = false;
                gridViewUpdateDepFrom.Columns.ColumnByName("gridColumn25").Visible = true;
                gridViewUpdateDepFrom.Columns.ColumnByName("gridColumn26").Visible = true;
                gridViewUpdateDepFrom.Columns.ColumnByName("gridColumn27").Visible = false;
                gridControlUpdateDepFrom.RefreshDataSource();
            }
            if (radioGroupUpdateDepFrom.SelectedIndex == 1)
            {
                ArrivalInfoBindingSource.DataSource = HotelList;
                gridViewUpdateDepFrom.Columns.ColumnByName("gridColumn24").Visible = true;
                gridViewUpdateDepFrom.Columns.ColumnByName("gridColumn25").Visible = false;
                gridViewUpdateDepFrom.Columns.ColumnByName("gridColumn26").Visible = false;
                gridViewUpdateDepFrom.Columns.ColumnByName("gridColumn27").Visible = true;
                gridControlUpdateDepFrom.RefreshDataSource();
            }
            if (radioGroupUpdateDepFrom.SelectedIndex == 2)
            {
                ArrivalInfoBindingSource.DataSource = RegionList;
                gridViewUpdateDepFrom.Columns.ColumnByName("gridColumn24").Visible = true;
                gridViewUpdateDepFrom.Columns.ColumnByName("gridColumn25").Visible = false;
                gridViewUpdateDepFrom.Columns.ColumnByName("gridColumn26").Visible = false;
                gridViewUpdateDepFrom.Columns.ColumnByName("gridColumn27").Visible = false;
                gridControlUpdateDepFrom.RefreshDataSource();
            }
        }
        /// <summary>
        /// Uses the same three-way switch for the update departure-target grid, with columns 19 to
        /// 22, and it also writes DepartureInfoBindingSource.
        /// </summary>
        private void radioGroupUpdateDepTo_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (radioGroupUpdateDepTo.SelectedIndex == 0)
            {
                DepartureInfoBindingSource.DataSource = FlightToList;
                gridViewUpdateDepTo.Columns.ColumnByName("gridColumn19").Visible = false;
                gridViewUpdateDepTo.Columns.ColumnByName("gridColumn20").Visible = true;
                gridViewUpdateDepTo.Columns.ColumnByName("gridColumn21").Visible = true;
                gridViewUpdateDepTo.Columns.ColumnByName("gridColumn22").Visible = false;
                gridControlUpdateDepTo.RefreshDataSource();
            }
            if (radioGroupUpdateDepTo.SelectedIndex == 1)
            {
                DepartureInfoBindingSource.DataSource = HotelList;
                gridViewUpdateDepTo.Columns.ColumnByName("gridColumn19").Visible = true;
                gridViewUpdateDepTo.Columns.ColumnByName("gridColumn20").Visible = false;
                gridViewUpdateDepTo.Columns.ColumnByName("gridColumn21").Visible = false;
                gridViewUpdateDepTo.Columns.ColumnByName("gridColumn22").Visible = true;
                gridControlUpdateDepTo.RefreshDataSource();
            }
            if (radioGroupUpdateDepTo.SelectedIndex == 2)
            {
                DepartureInfoBindingSource.DataSource = RegionList;
                gridViewUpdateDepTo.Columns.ColumnByName("gridColumn19").Visible = true;
                gridViewUpdateDepTo.Columns.ColumnByName("gridColumn20").Visible = false;
                gridViewUpdateDepTo.Columns.ColumnByName("gridColumn21").Visible = false;
                gridViewUpdateDepTo.Columns.ColumnByName("gridColumn22").Visible = false;
                gridControlUpdateDepTo.RefreshDataSource();
            }
        }

        /// <summary>
        /// Runs the search and prepares the form for a fresh update.
        /// </summary>
        private void simpleButtonFilter_Click(object sender, EventArgs e)
        {
            // A new updateRequest drops every target id chosen for the previous result set. The
            // four update popups and the lock box are blanked to match it.
            updateRequest = new OnlyTransferUpdateRequest();
            popupContainerEditUpdateArrFrom.EditValue = null;
            popupContainerEditUpdateArrTo.EditValue = null;
            popupContainerEditUpdateDepFrom.EditValue = null;
            popupContainerEditUpdateDepTo.EditValue = null;
            checkEditLock.Checked = false;

            // The scalar filters are zeroed before the editors are read, so a cleared editor
            // cannot carry over the previous search's value. The from/to leg ids on changeRequest
            // are left as the popup handlers set them.
            changeRequest.OperatorId = 0;
            changeRequest.ArrServiceTypeId = 0;
            changeRequest.DepServiceTypeId = 0;
            changeRequest.Voucher = "";
            changeRequest.FirstName = "";
            changeRequest.LastName = "";

            // A null or empty lookup value leaves the id at 0. Any other value goes through
            // Convert.ToInt32, so an EditValue of 12 gives OperatorId 12, and non-numeric text
            // throws.
            if ((searchLookUpEditOperator.EditValue ?? "").ToString() != string.Empty)
            {
                changeRequest.OperatorId = Convert.ToInt32(searchLookUpEditOperator.EditValue);
            }
            if ((searchLookUpEditArrServiceType.EditValue ?? "").ToString() != string.Empty)
            {
                changeRequest.ArrServiceTypeId = Convert.ToInt32(searchLookUpEditArrServiceType.EditValue);
            }
            if ((searchLookUpEditDepServiceType.EditValue ?? "").ToString() != string.Empty)
            {
                changeRequest.DepServiceTypeId = Convert.ToInt32(searchLookUpEditDepServiceType.EditValue);
            }
            if (!string.IsNullOrEmpty(VouchertextEdit1.Text))
            {
                changeRequest.Voucher = VouchertextEdit1.Text;
            }
            if (!string.IsNullOrEmpty(txtFirstname.Text))
            {
                changeRequest.FirstName = txtFirstname.Text;
            }
            if (!string.IsNullOrEmpty(txtLastname.Text))
            {
                changeRequest.LastName = txtLastname.Text;
            }
            changeRequest.SubTransfer = checkEditSubTransfer.Checked;
            // An empty date picker becomes 1 Jan 1900, and the guard below compares against that
            // exact value.
            changeRequest.ArrivalBegin = dtChckinBgn.EditValue == null ? new DateTime(1900, 1, 1) : (DateTime)dtChckinBgn.EditValue;
            changeRequest.ArrivalEnd = dtChckinEnd.EditValue == null ? new DateTime(1900, 1, 1) : (DateTime)dtChckinEnd.EditValue;
            changeRequest.DepartureBegin = dtChckOutBgn.EditValue == null ? new DateTime(1900, 1, 1) : (DateTime)dtChckOutBgn.EditValue;
            changeRequest.DepartureEnd = dtChckOutEnd.EditValue == null ? new DateTime(1900, 1, 1) : (DateTime)dtChckOutEnd.EditValue;

            // The search is refused when all four dates equal 1 Jan 1900 and the voucher, first
            // name and last name are all empty. Operator, service types and sub-transfer do not
            // count as a filter on their own: with only OperatorId 5 set, the message still shows
            // and the method returns.
            if (changeRequest.ArrivalBegin == new DateTime(1900, 1, 1) &&
                changeRequest.ArrivalEnd == new DateTime(1900, 1, 1) &&
                changeRequest.DepartureBegin == new DateTime(1900, 1, 1) &&
                changeRequest.DepartureEnd == new DateTime(1900, 1, 1) &&
                string.IsNullOrEmpty(changeRequest.Voucher) &&
                string.IsNullOrEmpty(changeRequest.FirstName) &&
                string.IsNullOrEmpty(changeRequest.LastName))
            {
                XtraMessageBox.Show("Filtre seçmediniz!");
                return;
            }

            // The wait form is opened only if it is not already visible. The remote call then runs
            // on the UI thread between opening and closing it.
            if (!BelteTixMain.Splash.IsSplashFormVisible)
            {
                BelteTixMain.Splash.ShowWaitForm();
            }
            // If GetOnlyTransferChangeList throws, the method exits before the wait form is closed
            // and before the grid is rebound.
            customerList = BelteTixMain.rClient.GetOnlyTransferChangeList(changeRequest);
            if (BelteTixMain.Splash.IsSplashFormVisible)
            {
                BelteTixMain.Splash.CloseWaitForm();
            }

            customersbindingSource.DataSource = customerList;
            // Update is enabled only when rows came back. An empty result leaves the button in
            // whatever state it already had.
            if (customerList.Count > 0) simpleButtonUpdate.Enabled = true;

            // For sub-transfer searches, the arrival-from and arrival-to update pickers are
            // disabled. The other update editors stay enabled.
            if (changeRequest.SubTransfer)
            {
                popupContainerEditUpdateArrFrom.Enabled = false;
                popupContainerEditUpdateArrTo.Enabled = false;
            }
            else
            {
                popupContainerEditUpdateArrFrom.Enabled = true;
                popupContainerEditUpdateArrTo.Enabled = true;
            }

        }

        private void barButtonItem63_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Exports the main grid in xls format through the Export2AnyDocument extension.
            this.Export2AnyDocument("xls", gridControl1);
        }

        /// <summary>
        /// Paints a vehicle cell red when its value converts to true. For a numeric value, 1 paints
        /// red and 0 does not, which matches the ==1 checks the update loop uses to skip those
        /// legs.
        /// </summary>
        private void gridView1_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            if (e.Column == colArrVehicle && Convert.ToBoolean(e.CellValue))
            {
                e.Appearance.BackColor = Color.Red;
            }
            if (e.Column == colDepVehicle && Convert.ToBoolean(e.CellValue))
            {
                e.Appearance.BackColor = Color.Red;
            }
        }

        /// <summary>
        /// The delete button of a search popup zeroes that leg's flight, hotel and region ids on
        /// changeRequest and empties the editor. After that, the next search no longer filters by
        /// that point.
        /// </summary>
        private void popupContainerEditArrFrom_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)
            {
                changeRequest.ArrFromFlightId = 0;
                changeRequest.ArrFromHotelId = 0;
                changeRequest.ArrFromRegionId = 0;

                PopupContainerEdit editor = (PopupContainerEdit)sender;
                if (editor != null)
                {
                    editor.EditValue = null;
                }
            }
        }
        /// <summary>
        /// Does the same for the arrival-to leg of the search request.
        /// </summary>
        private void popupContainerEditArrTo_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)
            {
                changeRequest.ArrToFlightId = 0;
                changeRequest.ArrToHotelId = 0;
                changeRequest.ArrToRegionId = 0;

                PopupContainerEdit editor = (PopupContainerEdit)sender;
                if (editor != null)
                {
                    editor.EditValue = null;
                }
            }
        }
        /// <summary>
        /// Does the same for the departure-from leg of the search request.
        /// </summary>
        private void popupContainerEditDepFrom_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)
            {
                changeRequest.DepFromFlightId = 0;
                changeRequest.DepFromHotelId = 0;
                changeRequest.DepFromRegionId = 0;

                PopupContainerEdit editor = (PopupContainerEdit)sender;
                if (editor != null)
                {
                    editor.EditValue = null;
                }
            }
        }
        /// <summary>
        /// Does the same for the departure-to leg of the search request.
        /// </summary>
        private void popupContainerEditDepTo_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)
            {
                changeRequest.DepToFlightId = 0;
                changeRequest.DepToHotelId = 0;
                changeRequest.DepToRegionId = 0;

                PopupContainerEdit editor = (PopupContainerEdit)sender;
                if (editor != null)
                {
                    editor.EditValue = null;
                }
            }
        }
        /// <summary>
        /// The update popups clear their leg on updateRequest in the same way. A zeroed leg counts
        /// as unchanged in the empty-request guard and in the vehicle checks of the update loop.
        /// </summary>
        private void popupContainerEditUpdateArrFrom_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)
            {
                updateRequest.ArrFromFlightId = 0;
                updateRequest.ArrFromHotelId = 0;
                updateRequest.ArrFromRegionId = 0;

                PopupContainerEdit editor = (PopupContainerEdit)sender;
                if (editor != null)
                {
                    editor.EditValue = null;
                }
            }
        }
        /// <summary>
        /// Does the same for the arrival-to leg of the update request.
        /// </summary>
        private void popupContainerEditUpdateArrTo_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)
            {
                updateRequest.ArrToFlightId = 0;
                updateRequest.ArrToHotelId = 0;
                updateRequest.ArrToRegionId = 0;

                PopupContainerEdit editor = (PopupContainerEdit)sender;
                if (editor != null)
                {
                    editor.EditValue = null;
                }
            }
        }
        /// <summary>
        /// Does the same for the departure-from leg of the update request.
        /// </summary>
        private void popupContainerEditUpdateDepFrom_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)
            {
                updateRequest.DepFromFlightId = 0;
                updateRequest.DepFromHotelId = 0;
                updateRequest.DepFromRegionId = 0;

                PopupContainerEdit editor = (PopupContainerEdit)sender;
                if (editor != null)
                {
                    editor.EditValue = null;
                }
            }
        }
        /// <summary>
        /// Does the same for the departure-to leg of the update request.
        /// </summary>
        private void popupContainerEditUpdateDepTo_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)
            {
                updateRequest.DepToFlightId = 0;
                updateRequest.DepToHotelId = 0;
                updateRequest.DepToRegionId = 0;

                PopupContainerEdit editor = (PopupContainerEdit)sender;
                if (editor != null)
                {
                    editor.EditValue = null;
                }
            }
        }

        /// <summary>
        /// Applies one updateRequest to every row of customerList, reporting failures per row
        /// instead of stopping at the first one.
        /// </summary>
        private void simpleButtonUpdate_Click(object sender, EventArgs e)
        {
            // Each of these four lookups is read the same way. A null or empty value gives 0, and
            // anything else goes through Convert.ToInt32, which throws on non-numeric text.
            if (searchLookUpEditUpdateFromTrType.EditValue == null || searchLookUpEditUpdateFromTrType.EditValue.ToString() == "")
            {
                updateRequest.ArrTrType = 0;
            }
            else
            {
                updateRequest.ArrTrType = Convert.ToInt32(searchLookUpEditUpdateFromTrType.EditValue);
            }
            if (searchLookUpEditUpdateToTrType.EditValue == null || searchLookUpEditUpdateToTrType.EditValue.ToString() == "")
            {
                updateRequest.DepTrType = 0;
            }
            else
            {
                updateRequest.DepTrType = Convert.ToInt32(searchLookUpEditUpdateToTrType.EditValue);
            }

            if (searchLookUpEditArrExtra.EditValue == null || searchLookUpEditArrExtra.EditValue.ToString() == "")
            {
                updateRequest.ArrExtra = 0;
            }
            else
            {
                updateRequest.ArrExtra = Convert.ToInt32(searchLookUpEditArrExtra.EditValue);
            }
            if (searchLookUpEditDepExtra.EditValue == null || searchLookUpEditDepExtra.EditValue.ToString() == "")
            {
                updateRequest.DepExtra = 0;
            }
            else
            {
                updateRequest.DepExtra = Convert.ToInt32(searchLookUpEditDepExtra.EditValue);
            }

            // DateEdit.DateTime is already a DateTime, so Convert.ToDateTime returns it unchanged.
            // The guards below compare it against 1 Jan 0001, which is DateTime.MinValue.
            updateRequest.ArrDate = Convert.ToDateTime(dateEditUpdateArrDate.DateTime);
            updateRequest.DepDate = Convert.ToDateTime(dateEditUpdateDepDate.DateTime);

            // The update is refused when all twelve leg ids, both transfer types and both extras
            // are 0 and both dates equal 1 Jan 0001. The lock checkbox is not part of this test,
            // so ticking Lock alone still shows the message.
            if (updateRequest.ArrFromFlightId == 0 && updateRequest.ArrFromHotelId == 0 && updateRequest.ArrFromRegionId == 0 &&
                updateRequest.ArrToFlightId == 0 && updateRequest.ArrToHotelId == 0 && updateRequest.ArrToRegionId == 0 &&
                updateRequest.DepFromFlightId == 0 && updateRequest.DepFromHotelId == 0 && updateRequest.DepFromRegionId == 0 &&
                updateRequest.DepToFlightId == 0 && updateRequest.DepToHotelId == 0 && updateRequest.DepToRegionId == 0 &&
                updateRequest.ArrTrType == 0 && updateRequest.DepTrType == 0 &&
                updateRequest.DepDate == new DateTime(1,1,1) &&
                updateRequest.ArrDate == new DateTime(1, 1, 1) && 
                updateRequest.ArrExtra == 0 && updateRequest.DepExtra == 0
                )
            {
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "güncellenecek alan seçimi yapmadınız!"));
                return;
            }
            // An empty result list stops the method here, before the confirmation prompt.
            if (customerList.Count == 0)
            {
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Listede Kayıt Yok!"));
                return;
            }
            // The dates are compared only when both are set. For example, ArrDate 10 June with
            // DepDate 8 June is rejected, while a DepDate with no ArrDate passes.
            if (updateRequest.ArrDate > new DateTime(1, 1, 1) && updateRequest.DepDate > new DateTime(1, 1, 1) && updateRequest.DepDate < updateRequest.ArrDate)
            {
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Dönüş tarihi geliş tarihinden küçük olamaz!"));
                return;
            }

            DialogResult result = XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Kayıtlar güncellensin mi?"), 
                BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.YesNo);
            // Answering No returns before the wait form, the progress bar or any server call.
            if (result == DialogResult.No) return;

            if (!BelteTixMain.Splash.IsSplashFormVisible)
            {
                BelteTixMain.Splash.ShowWaitForm();
            }

            // Lock is copied once before the loop, so the same flag goes out with every customer.
            updateRequest.Lock = checkEditLock.Checked;
            progressBarControl1.EditValue = 0;
            progressBarControl1.Properties.Minimum = 0;
            // Maximum is the row count. PerformStep runs at the top of each pass, so the bar
            // advances for skipped and failed rows too.
            progressBarControl1.Properties.Maximum = customerList.Count;
            progressBarControl1.Visible = true;

            // The single updateRequest object is reused for every customer. Only RecId and
            // OnlyTransferId change per row, and all chosen targets, types, extras and dates stay
            // the same.
            foreach (OnlyTransferChangeCustomer customer in customerList)
            {
                progressBarControl1.Update();
                progressBarControl1.PerformStep();
                try
                {
                    // Rows with vehicles on both legs are skipped whatever the request changes,
                    // even if it changes only a date or an extra.
                    if (customer.DepVehicle == 1 && customer.ArrVehicle == 1)
                    {
                        customer.ErrorRemark = "Araç Ataması yapılmış";
                        continue;
                    }
                    // A departure vehicle blocks the row only when the request touches a departure
                    // point or type. For example, with DepVehicle 1, ArrVehicle 0 and only
                    // DepExtra set, none of the checks matches and the row is still sent.
                    if (customer.DepVehicle == 1 && (updateRequest.DepToFlightId > 0 || updateRequest.DepToHotelId > 0 || updateRequest.DepToRegionId > 0 || updateRequest.DepFromFlightId > 0 || updateRequest.DepFromHotelId > 0 || updateRequest.DepFromRegionId > 0 || (updateRequest.DepTrType > 0)))
                    {
                        customer.ErrorRemark = "Araç Ataması yapılmış";
                        continue;
                    }
                    // Mirrors the departure check for arrival. An arrival vehicle blocks only
                    // arrival point or type changes.
                    if (customer.ArrVehicle == 1 && (updateRequest.ArrToFlightId > 0 || updateRequest.ArrToHotelId > 0 || updateRequest.ArrToRegionId > 0 || updateRequest.ArrFromFlightId > 0 || updateRequest.ArrFromHotelId > 0 || updateRequest.ArrFromRegionId > 0 || (updateRequest.ArrTrType > 0)))
                    {
                        customer.ErrorRemark = "Araç Ataması yapılmış";
                        continue;
                    }
                    updateRequest.RecId = customer.RecId;
                    updateRequest.OnlyTransferId = customer.OnlyTransferId;

                    // A non-zero ErrorType records the server's message on the row. A zero leaves
                    // ErrorRemark as it was.
                    returnMessage result2 = BelteTixMain.rClient.UpdateOnlyTransferCustomer(updateRequest);
                    if (result2.ErrorType != 0) customer.ErrorRemark = result2.Message;
                }
                catch (Exception ex)
                {
                    // Exceptions are caught per row, so the loop continues with the next customer.
                    // The inner exception's message is preferred when there is one.
                    customer.ErrorRemark = ex.InnerException == null ? ex.Message : ex.InnerException.Message;
                }
            }
            if (BelteTixMain.Splash.IsSplashFormVisible)
            {
                BelteTixMain.Splash.CloseWaitForm();
            }

            // Rebinding and refreshing makes each row's ErrorRemark visible in the grid.
            customersbindingSource.DataSource = customerList;
            gridControl1.RefreshDataSource();
            // If any row carries a remark, only those rows are exported as xls through
            // ExportExcelTool. Otherwise a completion message is shown.
            if (customerList.Any(p => !string.IsNullOrEmpty(p.ErrorRemark)))
            {
                List<OnlyTransferChangeCustomer> customerList1 = customerList.Where(p => !string.IsNullOrEmpty(p.ErrorRemark)).ToList();
                ExportExcelTool.ExportDocument(this, customerList1, "xls");
            }
            else
            {
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "İşlem Tamamlandı"));
            }

            // The button is disabled after every run that reaches this point. Only a search that
            // returns rows enables it again.
            simpleButtonUpdate.Enabled = false;
        }

        /// <summary>
        /// Removes the selected grid rows from customerList, which keeps them out of the next
        /// update. Nothing is sent to the server.
        /// </summary>
        private void barButtonItem64_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            int[] selectedRows = gridView1.GetSelectedRows();
            // With no selection, the method returns before asking for confirmation.
            if (selectedRows.Count() == 0) return;
            DialogResult result = XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Seçili satırlar silinsin mi?"), 
                BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.YesNo);
            if (result == DialogResult.No) return;
            // The selected handles are resolved to their records before any removal, so the
            // shrinking list cannot shift them. Every row with a matching RecId is
            // removed, duplicates included.
            List<OnlyTransferChangeCustomer> selectedCustomers = selectedRows.Select(r => (OnlyTransferChangeCustomer)gridView1.GetRow(r)).ToList();
            foreach (OnlyTransferChangeCustomer customer in selectedCustomers)
            {
                // A handle that has no data row yields null, and it is skipped.
                if (customer != null)
                {
                    customerList.RemoveAll(p => p.RecId == customer.RecId);
                }
            }
            customersbindingSource.DataSource = customerList;
            gridControl1.RefreshDataSource();
            // After the refresh, focus moves one row down.
            gridView1.MoveNext();
        }

        private void OnlyTransferChangeForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Hands the main grid to BelteTixMain.saveGrid under the form's Name before the form
            // closes.
            BelteTixMain.saveGrid(Name, gridControl1);
        }

        /// <summary>
        /// Runs on Shown, after the designer has filled the radio items. Each item description of
        /// the four search radio groups is passed through BelteTixMain.kelimeKontrol with the
        /// form's Name, and then localize is applied to the whole form.
        /// </summary>
        private void OnlyTransferChangeForm_Shown(object sender, EventArgs e)
        {
            for (int i = 0; i < radioGroupDepTo.Properties.Items.Count; i++)
            {
                radioGroupDepTo.Properties.Items[i].Description = BelteTixMain.kelimeKontrol(Name, radioGroupDepTo.Properties.Items[i].Description);
            }
            for (int i = 0; i < radioGroupArrFrom.Properties.Items.Count; i++)
            {
                radioGroupArrFrom.Properties.Items[i].Description = BelteTixMain.kelimeKontrol(Name, radioGroupArrFrom.Properties.Items[i].Description);
            }
            for (int i = 0; i < radioGroupArrTo.Properties.Items.Count; i++)
            {
                radioGroupArrTo.Properties.Items[i].Description = BelteTixMain.kelimeKontrol(Name, radioGroupArrTo.Properties.Items[i].Description);
            }
            for (int i = 0; i < radioGroupDepFrom.Properties.Items.Count; i++)
            {
                radioGroupDepFrom.Properties.Items[i].Description = BelteTixMain.kelimeKontrol(Name, radioGroupDepFrom.Properties.Items[i].Description);
            }
            this.localize(false, Name);
        }

        /// <summary>
        /// When called with disposing true, this releases the designer's components first and then
        /// lets the base form release its own resources.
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
