/*
 * Event handlers on the TourPriceList form for the tour quotation grid (gridView6), exports,
 * making price, charge and shop rows passive, and form startup. Quotation rows carry a State flag.
 * Cell edits mark a row Modified, and when focus leaves a row that is not None and passes
 * HataKontrolTQ, the row is sent with UpdateTourQuotationAsync. The handlers share form fields.
 * NewTQrow holds the new-item row, EditedTourQuotation holds the row just left,
 * orjinalTourQuotation holds a serialized copy of the focused row that Escape restores, and islem
 * holds the kind of operation. Startup restores checkbox values from the registry, then grid
 * layouts, then the form layout.
 */
using DevExpress.Data;
using DevExpress.Export;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraReports.UI;
using Newtonsoft.Json;
using RestSharp;
using BelteTix.Data;
using BelteTix.Framework;
using Renlator.Library;
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace BelteTix
{
    public partial class TourPriceList : XtraForm
    {
        #region Export
        /// <summary>
        /// Both export buttons pass a format key and gridControl5 to Export2AnyDocument. This one
        /// uses "doc" and the next uses "pdf".
        /// </summary>
        private void barButtonItem5_ItemClick_1(object sender, ItemClickEventArgs e)
        {
            this.Export2AnyDocument("doc", gridControl5);
        }

        private void barButtonItem6_ItemClick_1(object sender, ItemClickEventArgs e)
        {
            this.Export2AnyDocument("pdf", gridControl5);
        }
        #endregion

        #region TourQuotation

        /// <summary>
        /// Any cell edit marks the focused quotation Modified, but a row still in New state keeps
        /// New. FocusedRowChanged later treats any State other than None as needing to be sent.
        /// </summary>
        private void gridView6_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            var olcell = (TourQuotation)gridView6.GetFocusedRow();
            if (olcell.State != State.New)
                olcell.State = State.Modified;
        }

        /// <summary>
        /// Runs before an editor is shown for a cell. It rebinds serviceBindingSource2 to the
        /// services that appear in the supplier price list of the focused row's supplier. If the
        /// supplier cell is empty, or any step throws (a failed service call or a failed cast of
        /// the cell value), it falls back to the full ServiceList.
        /// </summary>
        private void gridView6_CustomRowCellEditForEditing(object sender, CustomRowCellEditEventArgs e)
        {
            try
            {
                if (gridView6.GetFocusedRowCellValue(colSupplierId2) != null)
                {
                    TourQuotation focusedit = (TourQuotation)gridView6.GetFocusedRow();
                    // This is a synchronous service call, and it runs each time an editor is
                    // requested.
                    var tempServices = BelteTixMain.rClient.GetSupplierPricelistBySupplier(Convert.ToInt32(focusedit.SupplierId), 0);
                    // The returned price list is filtered again by the supplier cell value, and
                    // only its ServiceId values are kept.
                    var getServices = tempServices.Where(cl => cl.SupplierId == (int)gridView6.GetFocusedRowCellValue(colSupplierId2)).Select(cl => cl.ServiceId).ToList();
                    // The filtered source holds an anonymous projection with ServiceCode,
                    // ServiceName and RecId. The fallback binds the full ServiceList objects
                    // instead.
                    serviceBindingSource2.DataSource = (BelteTixMain.ServiceList.Where(cl => getServices.Contains(cl.RecId)).Select(cl => new { cl.ServiceCode, cl.ServiceName, cl.RecId })).ToList();
                }
                else
                {
                    serviceBindingSource2.DataSource = BelteTixMain.ServiceList;
                }
            }
            catch
            {
                serviceBindingSource2.DataSource = BelteTixMain.ServiceList;
            }
            // Only the focused row's service cell gets the HizmetSeclookup editor; every other
            // row's service cell gets hizmetallpepo.
            if (e.Column == colServiceId1)
            {
                if (e.RowHandle == gridView6.FocusedRowHandle)
                {
                    e.RepositoryItem = HizmetSeclookup;
                }
                else
                {
                    e.RepositoryItem = hizmetallpepo;
                }
            }

        }

        /// <summary>
        /// When focus moves, this first decides which row was just left. The new-item row is taken
        /// from NewTQrow, because InitNewRow stored it there. Any other row is read by its previous
        /// handle and classed Yeni when RecId is 0, else Duzeltme. It then snapshots the newly
        /// focused row, saves the row that was left if needed, and rebuilds the service lookup
        /// source.
        /// </summary>
        private void gridView6_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            if (gridView6.RowCount >= 0)
            {
                if (gridView6.IsNewItemRow(e.PrevFocusedRowHandle))
                {
                    EditedTourQuotation = NewTQrow;
                    islem = islemTipi.Yeni;
                }
                else
                {
                    EditedTourQuotation = (TourQuotation)gridView6.GetRow(e.PrevFocusedRowHandle);
                    if (EditedTourQuotation != null)
                    {
                        if (EditedTourQuotation.RecId == 0)
                        {
                            islem = islemTipi.Yeni;
                        }
                        else
                        {
                            islem = islemTipi.Duzeltme;
                        }
                    }
                }


                if ((TourQuotation)gridView6.GetRow(e.FocusedRowHandle) != null)
                {
                    // DataContractSerialization produces a separate copy. Later edits to the grid
                    // row therefore leave this snapshot unchanged, and the Escape handler restores
                    // from it.
                    orjinalTourQuotation = BelteTixMain.DataContractSerialization((TourQuotation)gridView6.GetRow(e.FocusedRowHandle));
                    // A focused unsaved row (RecId 0) with no row just left is also treated as a
                    // new record.
                    if (orjinalTourQuotation.RecId == 0 && EditedTourQuotation == null)
                    {
                        islem = islemTipi.Yeni;
                    }
                }

                if (EditedTourQuotation != null)
                {

                    // Rows in None state have no pending change and are not sent. Rows that fail
                    // HataKontrolTQ (a non-blank result) keep their state and are not sent either.
                    if (EditedTourQuotation.State != State.None)
                    {
                        if (HataKontrolTQ(EditedTourQuotation).Trim().Length == 0)
                        {
                            BelteTixMain.rClient.UpdateTourQuotationAsync(EditedTourQuotation, oClient_UpdateTourQuotationCompleted);
                            // State is reset as soon as the request is queued, before
                            // oClient_UpdateTourQuotationCompleted runs, so another focus change
                            // does not send the same row again.
                            EditedTourQuotation.State = State.None;
                        }
                    }
                }
                try
                {
                    // Same filtering as the editor handler, except the guard checks colServisId
                    // while the filter still reads colSupplierId2.
                    if (gridView6.GetFocusedRowCellValue(colServisId) != null)
                    {
                        TourQuotation focusedit2 = (TourQuotation)gridView6.GetFocusedRow();
                        var tempServices = BelteTixMain.rClient.GetSupplierPricelistBySupplier(Convert.ToInt32(focusedit2.SupplierId), 0);
                        var getServices = tempServices.Where(cl => cl.SupplierId == (int)gridView6.GetFocusedRowCellValue(colSupplierId2)).Select(cl => cl.ServiceId).ToList();
                        serviceBindingSource2.DataSource = (BelteTixMain.ServiceList.Where(cl => getServices.Contains(cl.RecId)).Select(cl => new { cl.ServiceCode, cl.ServiceName, cl.RecId })).ToList();
                    }
                    else
                    {
                        serviceBindingSource2.DataSource = BelteTixMain.ServiceList;
                    }
                }
                catch
                {
                    serviceBindingSource2.DataSource = BelteTixMain.ServiceList;
                }
            }
        }

        /// <summary>
        /// Fills a freshly added quotation row. It takes its TourId from the tour focused in
        /// gridView5, sets zero adult, child and baby counts, and uses the working period from
        /// RenlatorParamater as its dates. The row is flagged New and kept in NewTQrow for
        /// FocusedRowChanged.
        /// </summary>
        private void gridView6_InitNewRow(object sender, InitNewRowEventArgs e)
        {
            Tour focusedTour = (Tour)gridView5.GetFocusedRow();
            TourQuotation newRow = (TourQuotation)gridView6.GetFocusedRow();
            newRow.TourId = focusedTour.RecId;
            newRow.Adult = 0;
            newRow.Child = 0;
            newRow.Baby = 0;
            newRow.BeginDate = BelteTixMain.RenlatorParamater.WorkingPeriodBegin;
            newRow.EndDate = BelteTixMain.RenlatorParamater.WorkingPeriodEnd;
            newRow.State = State.New;
            NewTQrow = newRow;
        }

        private void gridView6_InvalidRowException(object sender, InvalidRowExceptionEventArgs e)
        {
            // NoAction stops the grid from showing its own error handling. The translated
            // ErrorText is shown in this message box instead.
            e.ExceptionMode = ExceptionMode.NoAction;
            XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, (string)e.ErrorText), BelteTixMain.kelimeKontrol(Name, "Kayıt Hata"), MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Escape on an existing row that has column errors clears the errors. It then puts the
        /// snapshot taken when the row gained focus back into TourQuotationList, replacing the
        /// first entry with the same RecId, and refreshes the row. The new-item row is left to the
        /// grid's own Escape handling.
        /// </summary>
        private void gridView6_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                if (!gridView6.IsNewItemRow(gridView6.FocusedRowHandle))
                {
                    GridView View = (sender as GridView);

                    if (View.HasColumnErrors)
                    {
                        View.ClearColumnErrors();
                        TourQuotation hataliPrice = View.GetFocusedRow() as TourQuotation;
                        int index = TourQuotationList.FindIndex(p => p.RecId == hataliPrice.RecId);
                        if (index >= 0)
                        {
                            TourQuotationList[index] = orjinalTourQuotation;
                        }
                        View.UpdateCurrentRow();
                    }
                }
            }
        }

        /// <summary>
        /// Checks only the dates. Convert.ToDateTime on a null cell gives DateTime.MinValue, so an
        /// empty date compares equal to new DateTime(1, 1, 1).
        /// </summary>
        private void gridView6_ValidateRow(object sender, ValidateRowEventArgs e)
        {
            e.ErrorText = "";
            gridView6.ClearColumnErrors();

            // Convert.ToInt32 turns a null cell into 0 for each of these ids.
            int ServiceId = Convert.ToInt32(gridView6.GetRowCellValue(e.RowHandle, colServiceId1));
            int RecId = Convert.ToInt32(gridView6.GetRowCellValue(e.RowHandle, colRecId4));
            int CustomerId = Convert.ToInt32(gridView6.GetRowCellValue(e.RowHandle, colSupplierId2));
            int SubRegionId = Convert.ToInt32(gridView6.GetRowCellValue(e.RowHandle, colSubRegionId1));
            int chargeType = Convert.ToInt32(gridView6.GetRowCellValue(e.RowHandle, colChargeType));
            int GroupCardId = Convert.ToInt32(gridView6.GetRowCellValue(e.RowHandle, colTourId1));

            DateTime beginDate = Convert.ToDateTime(gridView6.GetRowCellValue(e.RowHandle, colBeginDate2));
            DateTime endDate = Convert.ToDateTime(gridView6.GetRowCellValue(e.RowHandle, colEndDate2));

            if (beginDate == new DateTime(1, 1, 1))
            {
                // Messages accumulate with CRLF, and each SetColumnError gets the text gathered so
                // far. Example: with both dates empty, both equal MinValue, so the begin > end
                // check does not fire. The end-date column then shows both lines.
                e.ErrorText += "Başlangıç Tarihi Giriniz...\r\n";
                gridView6.SetColumnError(colBeginDate4, e.ErrorText);
                e.Valid = false;
            }

            if (endDate == new DateTime(1, 1, 1))
            {
                e.ErrorText += "Bitiş Tarihi Giriniz...\r\n";
                gridView6.SetColumnError(colEndDate4, e.ErrorText);
                e.Valid = false;
            }

            if (beginDate > endDate)
            {
                // A begin date later than the end date adds this message to the end-date column.
                e.ErrorText += "Tarihler Hatalı...\r\n";
                gridView6.SetColumnError(colEndDate4, e.ErrorText);
                e.Valid = false;
            }

        }
        #endregion
        #region TourQuotation
        /// <summary>
        /// Cancels the focused quotation after the user confirms. Validate() commits any pending
        /// edit first. The row is marked Deleted, islem is set to Iptal and the row is sent
        /// asynchronously. The wait form is opened after the request is queued and is not closed in
        /// this method.
        /// </summary>
        private void simpleButton1_Click_1(object sender, EventArgs e)
        {
            if (gridView6.RowCount > 0)
            {
                if (XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Kotasyon İptalini Onaylıyor Musunuz?"), BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    Validate();
                    TourQuotation olTourQuotation = (TourQuotation)gridView6.GetFocusedRow();
                    if (olTourQuotation == null)
                    {
                        return;
                    }
                    olTourQuotation.State = State.Deleted;
                    islem = islemTipi.Iptal;
                    BelteTixMain.rClient.UpdateTourQuotationAsync(olTourQuotation, oClient_UpdateTourQuotationCompleted);

                    if (!BelteTixMain.Splash.IsSplashFormVisible)
                    {
                        BelteTixMain.Splash.ShowWaitForm();
                    }
                }
            }
        }
        #endregion

        #region TourPrice
        /// <summary>
        /// Blocks editing of the packet name for a saved packet (RecId &gt; 0) when the synchronous
        /// isTourPacketUsed call returns true. Unsaved packets and other columns can always be
        /// edited. It also clears column errors on gridView6, not on gridView4.
        /// </summary>
        private void gridView4_ShowingEditor(object sender, CancelEventArgs e)
        {
            if (gridView4.FocusedColumn == colPacket)
            {
                TourPacket ot = (TourPacket)gridView4.GetRow(gridView4.FocusedRowHandle);
                if (ot != null)
                {
                    gridView6.ClearColumnErrors();
                    int recid = Convert.ToInt32(ot.RecId);
                    if (recid > 0)
                    {
                        var oldmi = BelteTixMain.rClient.isTourPacketUsed(recid);
                        if (oldmi == true)
                        {
                            e.Cancel = true;
                        }
                    }
                }
            }
        }
        #region suppliel note
        /// <summary>
        /// Removes the "necessary" flag from the focused charge. This happens only when the user's
        /// ChargeChange is 1, the charge's Necessary is 1 and the user confirms. The
        /// ChangeChargeNecessary call is synchronous.
        /// </summary>
        private void simpleButton2_Click_1(object sender, EventArgs e)
        {
            TourCharge OtourCharge = (TourCharge)gridView2.GetFocusedRow();
            if (OtourCharge != null)
            {
                if (BelteTixMain.bizimUser.ChargeChange == 1 && OtourCharge.Necessary == 1)
                {
                    if (XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Masraf zorunluluğu kaldırılacak onaylıyor musunuz?"), BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        returnMessage rMessage = BelteTixMain.rClient.ChangeChargeNecessary(OtourCharge);
                        if (rMessage.ErrorType != 0)
                        {
                            if (BelteTixMain.Splash.IsSplashFormVisible)
                            {
                                BelteTixMain.Splash.CloseWaitForm();
                            }
                            // The SQL Server reference-constraint text is swapped for a translated
                            // "record is referenced elsewhere" message before it is shown.
                            if (rMessage.Message.Contains("The DELETE statement conflicted with the REFERENCE constraint"))
                            {
                                rMessage.Message = BelteTixMain.kelimeKontrol(Name, "Kayıt Referansı Başka Yerlerde Kullanılmıştır Silinemez");
                            }
                            XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, rMessage.Message), BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                        else
                        {
                            // On success the charge is fetched again and replaces the list entry
                            // with the same RecId, so the grid shows the state the server holds.
                            var OtourProduct = BelteTixMain.rClient.GetTourCharge(OtourCharge.RecId);
                            int index = TourChargelist.FindIndex(p => p.RecId == OtourCharge.RecId);
                            if (index >= 0)
                            {
                                TourChargelist[index] = OtourProduct;
                            }
                            tourChargeGridControl.RefreshDataSource();
                        }
                    }
                }
            }
            // Every path that does not return early closes the wait form here if it is visible.
            if (BelteTixMain.Splash.IsSplashFormVisible)
            {
                BelteTixMain.Splash.CloseWaitForm();
            }
        }
        #endregion

        #region TourPriceGezi
        private void barButtonItem9_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Restores the layout saved under Name + "Default" when the form was first shown, then
            // applies the "Tours" layout rights again.
            if (XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Layout Dizaynı Varsayılan Görünüme Güncellensin mi?"), BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                BelteTixMain.loadlayout(Name + "Default", layoutControl1);
                oTool.checklayoutRight("Tours", layoutControl1);
            }
        }
        private void PassivecheckEdit1_CheckedChanged(object sender, EventArgs e)
        {
            PassiveControl();
        }
        /// <summary>
        /// Startup order matters. Checkbox values are restored first. Each grid is
        /// force-initialized before its saved layout loads. The form layout is saved as Name +
        /// "Default" before the user's layout is loaded, so the default reflects the designed
        /// layout. Data sources are bound, datayenile loads data, and rights, passive filtering and
        /// localization are applied last.
        /// </summary>
        private void TourPriceList_Shown(object sender, EventArgs e)
        {
            if (!BelteTixMain.Splash.IsSplashFormVisible)
            {
                BelteTixMain.Splash.ShowWaitForm();
            }
            // The current value, such as "True" or "False" from Convert.ToBoolean(...).ToString(),
            // is the fallback when the registry has no entry for Name plus the control name.
            PassivebarEditItem1.EditValue = Convert.ToBoolean(ExportExcelTool.LoadRegedit(Name + PassivebarEditItem1.Name, Convert.ToBoolean(PassivebarEditItem1.EditValue).ToString()));
            PassivecheckEdit1.EditValue = Convert.ToBoolean(ExportExcelTool.LoadRegedit(Name + PassivecheckEdit1.Name, Convert.ToBoolean(PassivecheckEdit1.EditValue).ToString()));
            PassivecheckEdit2.EditValue = Convert.ToBoolean(ExportExcelTool.LoadRegedit(Name + PassivecheckEdit2.Name, Convert.ToBoolean(PassivecheckEdit2.EditValue).ToString()));
            PassivecheckEdit3.EditValue = Convert.ToBoolean(ExportExcelTool.LoadRegedit(Name + PassivecheckEdit3.Name, Convert.ToBoolean(PassivecheckEdit3.EditValue).ToString()));
            PassivecheckEdit4.EditValue = Convert.ToBoolean(ExportExcelTool.LoadRegedit(Name + PassivecheckEdit4.Name, Convert.ToBoolean(PassivecheckEdit4.EditValue).ToString()));

            gridControlPrice.ForceInitialize();
            BelteTixMain.loadGrid(Name, gridControlPrice);
            BelteTixMain.loadGrid(Name, gridControl3);
            gridControl2.ForceInitialize();
            BelteTixMain.loadGrid(Name, gridControl2);
            gridControl5.ForceInitialize();
            BelteTixMain.loadGrid(Name, gridControl5);
            tourChargeGridControl.ForceInitialize();
            BelteTixMain.loadGrid(Name, tourChargeGridControl);

            BelteTixMain.savelayout(Name + "Default", layoutControl1);
            BelteTixMain.loadlayout(Name, layoutControl1);
            // Only authority entries of this formName with ActionId 0 are bound.
            authorityBindingSource.DataSource = BelteTixMain.bizimUser.UserRights.Where(cl => cl.Authority1.FormName == formName && cl.ActionId == 0).Select(cl => cl.Authority1).ToList();
            currencyBindingSource.DataSource = BelteTixMain.currencyList;
            tourBindingSource.DataSource = BelteTixMain.tourList;
            groupCardBindingSource.DataSource = BelteTixMain.groupCardList;
            oTool.UpdateGrid(gridView5, "Tours", "");
            datayenile();
            // If there are no tours, bandedGridView1 is made read-only.
            if (tourBindingSource.Count == 0)
            {
                bandedGridView1.OptionsBehavior.Editable = false;
            }
            oTool.checklayoutRight("Tours", layoutControl1);
            PassiveControl();
            if (BelteTixMain.Splash.IsSplashFormVisible)
            {
                BelteTixMain.Splash.CloseWaitForm();
            }
            this.localize(false, Name);
        }
        #endregion
        #endregion
        #region TourPrice
        /// <summary>
        /// Makes the focused tour price passive after the user confirms. It sets Modified and
        /// Passive = true and sends the row asynchronously. PassiveControl runs whether or not the
        /// user confirmed, and before the server answers.
        /// </summary>
        private void simpleButton6_Click(object sender, EventArgs e)
        {
            if (bandedGridView1.RowCount > 0)
            {
                if (XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Tur Fiyat Pasife Alınacak Onaylıyor musunuz?"), BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    Validate();
                    TourPrice otourPrice = (TourPrice)bandedGridView1.GetFocusedRow();
                    if (otourPrice == null)
                    {
                        return;
                    }
                    otourPrice.State = State.Modified;
                    otourPrice.Passive = true;
                    islem = islemTipi.Duzeltme;
                    BelteTixMain.rClient.UpdateTourPriceAsync(otourPrice, oClient_UpdateTourPriceCompleted);

                    if (!BelteTixMain.Splash.IsSplashFormVisible)
                    {
                        BelteTixMain.Splash.ShowWaitForm();
                    }
                }
            }
            PassiveControl();
        }
        #endregion


        #region TourSupplelentNote
        /// <summary>
        /// Makes the focused tour charge passive the same way. A null Day is set to 0 before the
        /// row is sent. The focused row is read again after Validate() commits pending edits.
        /// </summary>
        private void simpleButton7_Click(object sender, EventArgs e)
        {
            TourCharge focused = (TourCharge)gridView2.GetFocusedRow();
            if (focused != null)
            {
                if (XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Tur Masrafı Pasife Alınacak Onaylıyor musunuz?"), BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    Validate();
                    TourCharge otourCharge = (TourCharge)gridView2.GetFocusedRow();
                    otourCharge.State = State.Modified;
                    otourCharge.Passive = true;
                    islem = islemTipi.Duzeltme;
                    if (otourCharge.Day == null)
                    {
                        otourCharge.Day = 0;
                    }
                    BelteTixMain.rClient.UpdateTourChargeAsync(otourCharge, oClient_UpdateTourChargeCompleted);

                    if (!BelteTixMain.Splash.IsSplashFormVisible)
                    {
                        BelteTixMain.Splash.ShowWaitForm();
                    }
                }
            }
            PassiveControl();
        }
        #endregion

        #region TourShop
        /// <summary>
        /// Makes the focused tour shop passive with the same confirm, mark and async-send steps.
        /// PassiveControl runs at the end in every case.
        /// </summary>
        private void simpleButton8_Click(object sender, EventArgs e)
        {
            TourShop focused = (TourShop)gridView3.GetFocusedRow();
            if (focused != null)
            {
                if (XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Tur Mağaza Pasife Alınacak Onaylıyor musunuz"), BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    Validate();
                    TourShop otourShop = (TourShop)gridView3.GetFocusedRow();
                    otourShop.State = State.Modified;
                    otourShop.Passive = true;
                    islem = islemTipi.Duzeltme;
                    BelteTixMain.rClient.UpdateTourShopAsync(otourShop, oClient_UpdateTourShopCompleted);

                    if (!BelteTixMain.Splash.IsSplashFormVisible)
                    {
                        BelteTixMain.Splash.ShowWaitForm();
                    }
                }
            }
            PassiveControl();
        }
        #endregion
    }
}
