/*
 * Deletes the focused row on the active tab of the hotel edit form, tracks row state on the
 * room-type, child-age and daily-plan grids, and loads each tab's data from BelteTixMain.rClient
 * when that tab is selected. Rows carry a State: a row that is still New is removed from the
 * in-memory otel collection, while a saved row is only flagged Deleted and then hidden by
 * rebinding the grid to a filtered copy. The daily-plan popup uses radioGroup4 to switch its list
 * between Hotels and Tours, and writes the user's pick back into the focused plan. Shown fills the
 * confirmation lookups, translates the column captions and clears transBolgeDegisti.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using BelteTix.Data;
using BelteTix.Framework;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraBars;
using System.Data.SqlClient;
using DevExpress.XtraGrid.Columns;
using System.Windows.Forms;
using DevExpress.XtraRichEdit;
using System.Xml.Schema;

namespace BelteTix
{
    public partial class HotelEdit : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Handles the delete button by checking the active tab index: 1 for room types, 2 for
        /// child ages, 6 for daily plans and 7 for gridView14. At most one tab index can match, so
        /// at most one branch runs. If the grid is empty or nothing is focused, nothing happens.
        /// </summary>
        private void barButtonItem3_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (tabContainerHotel.SelectedTabPageIndex == 1)
            {
                if (gridView4.RowCount > 0)
                {


                    HotelRoomType pGrid = (HotelRoomType)gridView4.GetFocusedRow();
                    if (pGrid != null)
                    {
                        if (pGrid.State == State.New)
                        {
                            // A New row has no server record, so dropping it from the collection
                            // is enough.
                            this.otel.HotelRoomTypes.Remove(pGrid);
                            // The grid is bound to a ToList copy, so it is rebound after every
                            // change to the collection. The Where filter keeps rows flagged
                            // Deleted out of view.
                            hotelRoomTypesBindingSource.DataSource = otel.HotelRoomTypes.Where(p => p.State != State.Deleted).ToList();
                        }
                        else
                        {
                            // A saved room type is only flagged for deletion if the server reports
                            // ErrorTypes.Normal for IsHaveContractRoomType. Any other result shows
                            // the server's message, translated, and leaves the row unchanged.
                            returnMessage oChecking = BelteTixMain.rClient.IsHaveContractRoomType(pGrid.RecId);
                            if (oChecking.ErrorType == ErrorTypes.Normal)
                            {
                                // The row stays in otel.HotelRoomTypes with State.Deleted; it is
                                // only hidden from the grid.
                                pGrid.State = State.Deleted;
                                hotelRoomTypesBindingSource.DataSource = otel.HotelRoomTypes.Where(p => p.State != State.Deleted).ToList();
                            }
                            else
                            {
                                DevExpress.XtraEditors.XtraMessageBox.Show(BelteTixMain.kelimeKontrol("HotelEdit", oChecking.Message, false), BelteTixMain.kelimeKontrol("HotelEdit", "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                return;
                            }
                        }
                    }
                }
            }
            if (tabContainerHotel.SelectedTabPageIndex == 2)
            {
                if (gridView5.RowCount > 0)
                {
                    // Works like the room-type branch, but without a server check, so a saved
                    // child-age row can always be flagged Deleted.
                    HotelChildAge pGrid = (HotelChildAge)gridView5.GetFocusedRow();
                    if (pGrid != null)
                    {
                        if (pGrid.State == State.New)
                        {
                            this.otel.HotelChildAges.Remove(pGrid);
                        }
                        else
                        {
                            pGrid.State = State.Deleted;
                        }
                        hotelChildAgesBindingSource.DataSource = otel.HotelChildAges.Where(p => p.State != State.Deleted).ToList();
                    }
                }
            }
            if (this.tabContainerHotel.SelectedTabPageIndex == 6)
            {
                if (this.gridView11.RowCount > 0)
                {
                    // Works the same way for daily plans. Rows flagged Deleted stay in
                    // otel.ProductDailyPlans but leave DailyPlanSource.
                    ProductDailyPlan oPlan = (ProductDailyPlan)this.gridView11.GetFocusedRow();
                    if (oPlan != null)
                    {
                        if (oPlan.State == State.New)
                        {
                            this.otel.ProductDailyPlans.Remove(oPlan);
                        }
                        else
                        {
                            oPlan.State = State.Deleted;
                        }
                        DailyPlanSource.DataSource = otel.ProductDailyPlans.Where(p => p.State != State.Deleted).ToList();
                    }
                }
            }
            if (this.tabContainerHotel.SelectedTabPageIndex == 7)
            {
                if (this.gridView14.RowCount > 0)
                {
                    // On this tab the delete is handed to btnDelete's own click handler, and only
                    // when gridView14 has rows.
                    btnDelete.PerformClick();
                }
            }
        }

        /// <summary>
        /// Any cell edit marks a saved child-age row Updated. A New row keeps State.New, so a row
        /// that was never saved is not turned into an update.
        /// </summary>
        private void gridView5_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            if (gridView5.RowCount > 0)
            {
                HotelChildAge pGrid = (HotelChildAge)gridView5.GetFocusedRow();
                if (pGrid != null)
                {
                    if (pGrid.State != State.New)
                    {
                        pGrid.State = State.Updated;
                    }
                }
            }
        }

        private void gridView5_FocusedColumnChanged(object sender, FocusedColumnChangedEventArgs e)
        {
            // Commits the focused row's pending edits each time focus moves to another column,
            // instead of waiting for the row to lose focus.
            gridView5.UpdateCurrentRow();
        }

        /// <summary>
        /// Gives a new child-age row its defaults: it is linked to the current hotel, its RecId is
        /// 0 and both ages are 0. Marking it New means a later delete removes it from the
        /// collection instead of flagging it.
        /// </summary>
        private void gridView5_InitNewRow(object sender, DevExpress.XtraGrid.Views.Grid.InitNewRowEventArgs e)
        {
            HotelChildAge row = (HotelChildAge)gridView5.GetFocusedRow();
            if (row != null)
            {
                row.State = State.New;
                row.HotelId = otel.RecId;
                row.RecId = 0;
                row.MaxAge = 0;
                row.MinAge = 0;
            }
        }

        private void gridView5_InvalidRowException(object sender, InvalidRowExceptionEventArgs e)
        {
            // NoAction stops the grid's own error handling; the row's ErrorText is shown in a
            // translated message box instead.
            e.ExceptionMode = ExceptionMode.NoAction;
            DevExpress.XtraEditors.XtraMessageBox.Show(BelteTixMain.kelimeKontrol("HotelEdit", e.ErrorText, false), BelteTixMain.kelimeKontrol("HotelEdit", "Hata", false), MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }

        private void gridView4_FocusedRowChanged_1(object sender, FocusedRowChangedEventArgs e)
        {
        }

        private void gridView5_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
        }

        private void crossHotelSpinEdit_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // The Minus button clears the lookup by setting EditValue to an empty string. Other
            // buttons are ignored.
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Minus)
            {
                ((GridLookUpEdit)sender).EditValue = "";
            }
        }

        private void lookUpEdit3_EditValueChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Set to true when lookUpEdit3 gets a non-null value, and reset to false at the end of
        /// HotelEdit_Shown. As a result, only changes made after the form is shown are remembered.
        /// </summary>
        bool transBolgeDegisti = false;
       
        private void lookUpEdit3_EditValueChanged_1(object sender, EventArgs e)
        {
            if (lookUpEdit3.EditValue != null)
            {
                transBolgeDegisti = true;
            }
        }

        /// <summary>
        /// Loads each tab's data when its page is selected. Some loads run only once per form
        /// (features, hotel rooms); the others (contracts, tour prices, authorized operators) are
        /// reloaded on every visit.
        /// </summary>
        private void tabContainerHotel_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            if (e.Page == tabHotelFeature)
            {
                // The feature list is fetched only while oFeature is empty. Later visits keep
                // oFeatureInfo, along with any checks the user has changed.
                if (!oFeature.Any())
                {
                    oFeature = BelteTixMain.rClient.GetFeatureList();
                    oFeature.ForEach(r => oFeatureInfo.Add(new HotelFeatureInfo
                                                            {
                                                                Check = false,
                                                                Code = r.Code,
                                                                RecId = r.RecId,
                                                                Remark = r.Remark
                                                            }));

                    // Pre-checks each feature whose RecId appears among the FeatureId values of
                    // otel.HotelFeatures.
                    oFeatureInfo.Where(r => otel.HotelFeatures.Select(rs => rs.FeatureId.Value).Contains(r.RecId)).ToList().ForEach(r => r.Check = true);
                    bindingSource1.DataSource = oFeatureInfo;
                }

            }

            if (e.Page == tabRoom)
            {
                // When the parameter AllowHotelRoomTypeName is false, the room-type name column
                // colRemark4 becomes read-only.
                if (BelteTixMain.RenlatorParamater.AllowHotelRoomTypeName == false)
                {
                    gridView4.Columns.ColumnByName("colRemark4").OptionsColumn.AllowEdit = false;
                }

                // barCheckItem2 is visible only while the room tab is selected; every other page
                // hides it.
                barCheckItem2.Visibility = BarItemVisibility.Always;
                // The filter is rebuilt on each visit, so it shows only rows with Passive = False,
                // whatever filter was set before.
                gridView4.ActiveFilter.Clear();
                gridView4.ActiveFilter.Add(gridView4.Columns["Passive"], new DevExpress.XtraGrid.Columns.ColumnFilterInfo("[Passive] = 'False'"));
            }
            else
            {
                barCheckItem2.Visibility = BarItemVisibility.Never;
            }

            if (e.Page == tabDailyPlain)
            {
                // The room types of all hotels are fetched once. The daily-plan popup later
                // narrows them to one hotel.
                if (!HotelRooms.Any()) HotelRooms = BelteTixMain.rClient.GetHotelRoomTypesWithoudRoom();
            }

            if (e.Page == tabContract)
            {
                RefreshContracts();
            }

            if (e.Page == tabTourPrice)
            {
                // Each of these three form-group lookups is filled by group name and reloaded on
                // every visit.
                formGroupBindingSource.DataSource = BelteTixMain.rClient.GetFormGroupList("Rehber");
                formGroupBindingSource1.DataSource = BelteTixMain.rClient.GetFormGroupList("Otel");
                formGroupBindingSource2.DataSource = BelteTixMain.rClient.GetFormGroupList("Transfer Bölge");
                
                // Charges and prices load only when the hotel's tour is in BelteTixMain.tourList.
                // Otherwise the grids keep whatever they showed before. A null TourId is sent as
                // 0.
                Tour tour = BelteTixMain.tourList.FirstOrDefault(r => r.RecId == otel.TourId);
                if (tour != null)
                {
                    groupControl9.Text = tour.TourCode;
                    TourChargelist = BelteTixMain.rClient.GetTourChargelistByProduct(otel.RecId, otel.TourId.GetValueOrDefault());
                    tourChargeBindingSource.DataSource = TourChargelist;
                    tourChargeGridControl.RefreshDataSource();

                    tourPricelist = BelteTixMain.rClient.GetTourPricelistByProduct(otel.RecId, otel.TourId.GetValueOrDefault());
                    tourPriceBindingSource.DataSource = tourPricelist;
                    gridControlPrice.RefreshDataSource();
                }

                List<FormGroup> oOperatorForm= BelteTixMain.rClient.GetFormGroupList("Operatör");
                // Keeps only the operator form groups whose RecId is used by some operator in
                // operatorList with a FormGroupId greater than 0.
                OperatorFormbindingSource.DataSource = oOperatorForm.Where(c => BelteTixMain.operatorList.Where(f => f.FormGroupId > 0).Select(o => o.FormGroupId).Contains(c.RecId)).ToList();

                // Shows only the daily plans with OperationType 2, which are tour plans. This is a
                // copy, so later edits to the collection are not reflected here.
                gridControl7.DataSource = otel.ProductDailyPlans.Where(r => r.OperationType == 2).ToList();
            }

            if (e.Page == xtp_AuthOperator)
            {
                RefreshAuthOperators();
            }
        }

        /// <summary>
        /// Runs only for a hotel whose State is Updated. It checks each operator in oView that
        /// appears in HotelAuthorizedOperatorLists. It never unchecks an operator, so checks
        /// already set in oView remain.
        /// </summary>
        private void RefreshAuthOperators()
        {
            if (otel.State == State.Updated)
            {
                if (otel.HotelAuthorizedOperatorLists.Any())
                {
                    foreach (OperatorView view in oView)
                    {
                        if (otel.HotelAuthorizedOperatorLists.Any(p => p.OperatorId == view.RecId))
                            view.Check = true;
                    }
                }

                operatorViewBindingSource.DataSource = oView;
                // usedOperator is rebuilt as the checked subset of oView and bound to its own
                // grid.
                usedOperator = oView.Where(p => p.Check).ToList();
                usedOperatorBindingSource.DataSource = usedOperator;
            }
        }

        /// <summary>
        /// Asks the server for the hotel's contracts of one direction and binds them to
        /// BuyContractBindingSource. For a Hotel product, the direction is rdContract's selected
        /// index (for example, index 0 sends BuySale 0). For any other product type it stays 1.
        /// </summary>
        private void RefreshContracts()
        {
            short buySale = 1;
            if (ProductType == ProductType.Hotel)
            {
                buySale = (short)rdContract.SelectedIndex;
            }
            ContractRequest oRequest = new ContractRequest();
            oRequest.HotelId = otel.RecId;
            oRequest.BuySale = buySale;
            oClist = BelteTixMain.rClient.GetContractlist(oRequest);
            // The result is filtered by BuySale again on the client, so only contracts of the
            // requested direction are bound.
            BuyContractBindingSource.DataSource = oClist.Where(r => r.BuySale == buySale).ToList();
            grdContract.RefreshDataSource();
        }
        private void repositoryItemCheckEdit7_CheckStateChanged(object sender, EventArgs e)
        {
            // Closes the check editor so the new check state is written to the row right away,
            // without the user leaving the cell.
            gridView19.CloseEditor();

        }

        private void gridView4_ValidateRow(object sender, ValidateRowEventArgs e)
        {
            // ErrorText and the column errors are cleared first, so messages from an earlier
            // validation do not pile up.
            e.ErrorText = "";
            gridView4.ClearColumnErrors();

            object roomTypeId = gridView4.GetRowCellValue(e.RowHandle, colRoomTypeId);

            // A missing room type (null, which becomes 0) or the value 0 makes the row invalid.
            // gridView4_InvalidRowException_1 then shows the error.
            if ((int)(roomTypeId ?? 0) == 0)
            {
                e.ErrorText += "oda tipi boş geçilemez...\r\n";
                gridView4.SetColumnError(colRoomTypeId, e.ErrorText);
                e.Valid = false;
            }
        }

        private void repositoryItemCheckEdit1_CheckStateChanged(object sender, EventArgs e)
        {
            gridView6.CloseEditor();
        }

        private void gridView4_InvalidRowException_1(object sender, InvalidRowExceptionEventArgs e)
        {
            // Like gridView5's handler, but the message box uses a different title.
            e.ExceptionMode = ExceptionMode.NoAction;
            DevExpress.XtraEditors.XtraMessageBox.Show(BelteTixMain.kelimeKontrol("HotelEdit",e.ErrorText,false), BelteTixMain.kelimeKontrol("HotelEdit","Kayıt Hata",false), MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }

        /// <summary>
        /// Builds two confirmation lookups with RecIds 1 to 5. Suplist adds a sixth entry. All
        /// texts are translated through kelimeKontrol under this form's name.
        /// </summary>
        private void HotelEdit_Shown(object sender, EventArgs e)
        {
            List<ContractRemarkId> lookUp = new List<ContractRemarkId>();
            lookUp.Add(new ContractRemarkId { RecId = 1, Remark = BelteTixMain.kelimeKontrol(this.Name, "Evet", false) });
            lookUp.Add(new ContractRemarkId { RecId = 2, Remark = BelteTixMain.kelimeKontrol(this.Name, "Hayır", false) });
            lookUp.Add(new ContractRemarkId { RecId = 3, Remark = BelteTixMain.kelimeKontrol(this.Name, "Beklemede", false) });
            lookUp.Add(new ContractRemarkId { RecId = 4, Remark = BelteTixMain.kelimeKontrol(this.Name, "Gönderildi", false) });
            lookUp.Add(new ContractRemarkId { RecId = 5, Remark = BelteTixMain.kelimeKontrol(this.Name, "Gönderilmedi", false) });

            HotelConfirmeSource.DataSource = lookUp;

            List<ContractRemarkId> Suplist = new List<ContractRemarkId>();
            Suplist.Add(new ContractRemarkId { RecId = 1, Remark = BelteTixMain.kelimeKontrol(this.Name, "Evet", false) });
            Suplist.Add(new ContractRemarkId { RecId = 2, Remark = BelteTixMain.kelimeKontrol(this.Name, "Hayır", false) });
            Suplist.Add(new ContractRemarkId { RecId = 3, Remark = BelteTixMain.kelimeKontrol(this.Name, "Beklemede", false) });
            Suplist.Add(new ContractRemarkId { RecId = 4, Remark = BelteTixMain.kelimeKontrol(this.Name, "Gönderildi", false) });
            Suplist.Add(new ContractRemarkId { RecId = 5, Remark = BelteTixMain.kelimeKontrol(this.Name, "Gönderilmedi", false) });
            Suplist.Add(new ContractRemarkId { RecId = 6, Remark = BelteTixMain.kelimeKontrol(this.Name, "Hesaplatılacak", false) });

            OpConfirmeSource.DataSource = Suplist;

            // Translates the captions already set on these columns, using each caption as its own
            // lookup key.
            gridColumn4.Caption = BelteTixMain.kelimeKontrol(this.Name, gridColumn4.Caption, false);
            gridColumn5.Caption = BelteTixMain.kelimeKontrol(this.Name, gridColumn5.Caption, false);
            gridColumn6.Caption = BelteTixMain.kelimeKontrol(this.Name, gridColumn6.Caption, false);
            gridColumn7.Caption = BelteTixMain.kelimeKontrol(this.Name, gridColumn7.Caption, false);
            gridColumn8.Caption = BelteTixMain.kelimeKontrol(this.Name, gridColumn8.Caption, false);
            gridColumn9.Caption = BelteTixMain.kelimeKontrol(this.Name, gridColumn9.Caption, false);

            colname.Caption = BelteTixMain.kelimeKontrol(this.Name, colname.Caption, false);

            // Clears any change to lookUpEdit3 that happened while the form was loading.
            transBolgeDegisti = false;
        }

        private void repositoryItemCheckEdit2_CheckStateChanged(object sender, EventArgs e)
        {
            // Commits the check so gridView10's row holds the new value at once.
            gridView10.CloseEditor();
        }


        /// <summary>
        /// When a connection-info row is checked, the check is reverted if any entry in
        /// oConnectionInfo for the same OperatorId is already checked. A warning is shown first.
        /// Unchecking is never blocked.
        /// </summary>
        private void repositoryItemCheckEdit2_CheckedChanged(object sender, EventArgs e)
        {
            CheckEdit chck = sender as CheckEdit;
            if (chck.Checked)
            {
                var pCust = (HotelOperatorConnectionInfo)gridView10.GetFocusedRow();
                if (pCust != null)
                {
                    Boolean same = oConnectionInfo.Any(r => r.OperatorId == pCust.OperatorId && r.Check == true);
                    if (same)
                    {
                        DevExpress.XtraEditors.XtraMessageBox.Show(BelteTixMain.kelimeKontrol("HotelEdit", "Bu operator için bağlantı bilgisi secilmiş", false), BelteTixMain.kelimeKontrol("HotelEdit", "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        chck.Checked = false;
                    }
                }

            }
        }



        /// <summary>
        /// When the popup opens, it tries to focus the focused plan's current hotel or tour in
        /// gridView12. It first clears gridView12's editor and column filters.
        /// </summary>
        private void repositoryItemPopupContainerEdit1_Popup(object sender, EventArgs e)
        {
            var oPlan=(ProductDailyPlan)gridView11.GetFocusedRow();
            if (oPlan != null)
            {
                gridView12.CloseEditor();
                gridView12.ClearColumnsFilter();
                bool rowFocused = false;
                // A plan with a HotelId, or with OperationType 1, is treated as a hotel plan. Its
                // position in Hotels is used as the data-source index for gridView12.GetRowHandle.
                if (oPlan.HotelId > 0 || oPlan.OperationType==1)
                {
                    // The index is set before the lookup so the popup's mode matches the list
                    // being searched.
                    radioGroup4.SelectedIndex = 0;
                    int index = Hotels.FindIndex(new Predicate<TransferChouseInfo>(r => r.RecId == (oPlan.HotelId ?? 0)));
                    if (index != -1)
                    {
                        int handle = gridView12.GetRowHandle(index);
                        if (handle >= 0)
                        {
                            gridView12.FocusedRowHandle = handle;
                            rowFocused = true;
                        }
                    }
                }

                // This check runs after the hotel check, so if a plan matches both, the tour is
                // selected last and keeps the focus.
                if (oPlan.TourId > 0 || oPlan.OperationType == 2)
                {
                    radioGroup4.SelectedIndex = 1;
                    int index = Tours.FindIndex(new Predicate<TransferChouseInfo>(r => r.RecId == (oPlan.TourId ?? 0)));
                    if (index != -1)
                    {
                        int handle = gridView12.GetRowHandle(index);
                        if (handle >= 0)
                        {
                            gridView12.FocusedRowHandle = handle;
                            rowFocused = true;
                        }
                    }
                }

                // If no row was found, focus moves to the auto-filter row in the first visible
                // column and its editor opens, so the user can type a filter right away.
                if (!rowFocused)
                {
                    gridControl6.ForceInitialize();
                    gridView12.FocusedColumn = gridView12.VisibleColumns[0];
                    gridView12.FocusedRowHandle = GridControl.AutoFilterRowHandle;
                    gridView12.ShowEditor();
                }
            }
        }

        /// <summary>
        /// Writes the row chosen in the popup into the focused daily plan. A saved plan is marked
        /// Updated; a New plan stays New.
        /// </summary>
        private void repositoryItemPopupContainerEdit1_QueryResultValue(object sender, DevExpress.XtraEditors.Controls.QueryResultValueEventArgs e)
        {
            var chouseTr = (TransferChouseInfo)gridView12.GetFocusedRow();
            if (chouseTr != null)
            {
                ProductDailyPlan oPlan = (ProductDailyPlan)gridView11.GetFocusedRow();
                if (oPlan != null)
                {
                    if (oPlan.State != State.New)
                    {
                        oPlan.State = State.Updated;
                    }
                    if (radioGroup4.SelectedIndex == 0)
                    {
                        // Picking a hotel (for example, RecId 15) gives HotelId 15, TourId 0,
                        // OperationType 1 and HotelRoomTypeId 0. The room-type lookup is then
                        // narrowed to hotel 15's rooms.
                        oPlan.HotelId = chouseTr.RecId;
                        oPlan.TourId = 0;
                        oPlan.OperationType = 1;
                        oPlan.HotelRoomTypeId = 0;
                        RoomType.DataSource = HotelRooms.Where(r => r.HotelId == chouseTr.RecId).ToList();
                    }
                    if (radioGroup4.SelectedIndex == 1)
                    {
                        // Picking a tour clears HotelId and the room type and sets OperationType
                        // 2. The room-type lookup is left unchanged.
                        oPlan.TourId = chouseTr.RecId;
                        oPlan.OperationType = 2;
                        oPlan.HotelId = 0;
                        oPlan.HotelRoomTypeId = 0;
                    }
                }
            }
        }

        /// <summary>
        /// Switches the popup list to Hotels (index 0) or Tours (index 1). Any other index keeps
        /// the current source.
        /// </summary>
        private void radioGroup4_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (radioGroup4.SelectedIndex == 0)
            {
                ArrivalToSource.DataSource = Hotels;
                gridControl6.RefreshDataSource();
            }
            if(radioGroup4.SelectedIndex == 1)
            {
                ArrivalToSource.DataSource = Tours;
                gridControl6.RefreshDataSource();
            }

            // Whatever source is active, focus goes to the auto-filter row of the first visible
            // column with its editor open. This needs gridView12 to have at least one visible
            // column.
            gridControl6.ForceInitialize();
            gridView12.FocusedColumn = gridView12.VisibleColumns[0];
            gridView12.FocusedRowHandle = GridControl.AutoFilterRowHandle;
            gridView12.ShowEditor();
        }

        /// <summary>
        /// Closes the open popup of the grid's active editor, which must be a PopupContainerEdit.
        /// QueryResultValue then writes the value back.
        /// </summary>
        private void simpleButton5_Click(object sender, EventArgs e)
        {
            (this.gridView11.ActiveEditor as DevExpress.XtraEditors.PopupContainerEdit).ClosePopup();
        }
    }
}
