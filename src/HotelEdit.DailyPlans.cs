/*
 * Drives the hotel edit form's grids for daily plan rows, tour charges and contracts. Edited rows
 * are marked for saving: rows still New keep that state and other rows become Dirty. Plan rows are
 * validated, and their hotel, tour and room type ids are shown as readable text taken from the
 * form's lookup lists. A template button can rebuild the whole plan, and contract rows are opened
 * in ContractEdit, which reports saved contracts back through ContractLoad. The contract and tour
 * price tabs stay locked until the hotel record has a RecId.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using DevExpress.XtraEditors;
using BelteTix.Data;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using BelteTix.Framework;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Controls;
using DevExpress.Utils;
using DevExpress.XtraPrinting;
using DevExpress.Data.Filtering;

namespace BelteTix
{
    public partial class HotelEdit : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// A row that is still New keeps that state, so it is saved as an insert and not an update.
        /// Every other row is marked Dirty.
        /// </summary>
        private void gridView11_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            ProductDailyPlan rec = (ProductDailyPlan)gridView11.GetFocusedRow();
            if (rec != null)
            {
                if (rec.State != State.New)
                {
                    rec.State = State.Dirty;

                }
            }
        }


        /// <summary>
        /// Ties the new plan row to the current product id, which is 0 while the hotel is still
        /// unsaved.
        /// </summary>
        private void gridView11_InitNewRow(object sender, DevExpress.XtraGrid.Views.Grid.InitNewRowEventArgs e)
        {
            ProductDailyPlan rec = (ProductDailyPlan)gridView11.GetFocusedRow();
            if (rec != null)
            {
                rec.State = State.New;
                rec.ProductId = otel.RecId;
            }
        }

        /// <summary>
        /// Only the shown text changes here; the ids stored in the row stay as they are.
        /// </summary>
        private void gridView11_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            ProductDailyPlan oCust = (ProductDailyPlan)gridView11.GetRow(e.RowHandle);
            if (e.Column == colHotelId)
            {
                if (oCust != null)
                {
                    // If a row has both ids, the tour code wins because it is assigned second. If
                    // no match is found, FirstOrDefault gives null and the cell shows empty.
                    if (oCust.HotelId > 0)
                        e.DisplayText = Hotels.Where(r => r.RecId == oCust.HotelId).Select(r => r.Code).FirstOrDefault();
                    if (oCust.TourId > 0)
                        e.DisplayText = Tours.Where(r => r.RecId == oCust.TourId).Select(r => r.Code).FirstOrDefault();
                }
            }
            if (e.Column == colStayDay)
            {
                if (oCust != null)
                {
                    // For example, StayDay 3 is shown as "3.Gün".
                    e.DisplayText = string.Format("{0}.Gün", oCust.StayDay);
                }
            }
            if (e.Column == colHotelRoomTypeId)
            {
                if (oCust != null)
                {
                    // The room type's Remark is shown, not its code.
                    HotelRoomType hotelRoomType = HotelRooms.FirstOrDefault(r => r.RecId == oCust.HotelRoomTypeId);
                    if (hotelRoomType != null) e.DisplayText = hotelRoomType.Remark;
                }
            }

        }

        private void repositoryItemPopupContainerEdit1_QueryPopUp(object sender, CancelEventArgs e)
        {

        }

        /// <summary>
        /// Messages build up in e.ErrorText, and each SetColumnError gets the text collected so
        /// far. So if both the operation type and the product are missing, the product column's
        /// error holds both lines.
        /// </summary>
        private void gridView11_ValidateRow(object sender, DevExpress.XtraGrid.Views.Base.ValidateRowEventArgs e)
        {
            e.ErrorText = "";
            gridView11.ClearColumnErrors();
            ProductDailyPlan Rec = (ProductDailyPlan)gridView11.GetFocusedRow();
            if (Rec != null)
            {

                // GetValueOrDefault makes a null value and 0 count the same, so both fail.
                if (Rec.OperationType.GetValueOrDefault() == 0)
                {
                    e.ErrorText += "işlem tipi seçiniz \r\n";
                    gridView11.SetColumnError(colOperationType, e.ErrorText);
                    e.Valid = false;
                }
                // A row needs at least one of hotel or tour; having only one of them is enough.
                if (Rec.HotelId.GetValueOrDefault() == 0 && Rec.TourId.GetValueOrDefault() == 0)
                {
                    e.ErrorText += "Ürün  seçiniz \r\n";
                    gridView11.SetColumnError(colHotelId, e.ErrorText);
                    e.Valid = false;
                }
                if (Rec.StayDay.GetValueOrDefault() == 0)
                {
                    e.ErrorText += "gün girmediniz\r\n";
                    gridView11.SetColumnError(colStayDay, e.ErrorText);
                    e.Valid = false;
                }
            }

        }

        private void gridView11_InvalidRowException(object sender, DevExpress.XtraGrid.Views.Base.InvalidRowExceptionEventArgs e)
        {
            // NoAction suppresses the grid's own error prompt and keeps the row in edit mode until
            // it is fixed. The form shows its own translated message instead.
            e.ExceptionMode = ExceptionMode.NoAction;
            DevExpress.XtraEditors.XtraMessageBox.Show(BelteTixMain.kelimeKontrol(nameof(HotelEdit), e.ErrorText, false), BelteTixMain.kelimeKontrol(nameof(HotelEdit), "Kayıt Hata", false), MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }

        /// <summary>
        /// Limits the room type lookup to the rooms of the focused row's hotel. For tour rows, rows
        /// with no hotel and the new item row, the previous list stays bound.
        /// </summary>
        private void gridView11_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            if (!gridView11.IsNewItemRow(e.FocusedRowHandle))
            {
                ProductDailyPlan plan = (ProductDailyPlan)gridView11.GetFocusedRow();
                if (plan != null && plan.HotelId > 0)
                {
                    RoomType.DataSource = HotelRooms.Where(r => r.HotelId == plan.HotelId).ToList();
                }

            }
        }


        private void gridView14_MouseDown(object sender, MouseEventArgs e)
        {
            GridView view = sender as GridView;
            if (view == null) return;
            GridHitInfo info = view.CalcHitInfo(new System.Drawing.Point(e.X, e.Y));
            // The row under the cursor is focused first, so menu actions that read the focused row
            // (such as the delete button) act on it.
            if ((e.Button & MouseButtons.Right) != 0 && info.InRow)
            {
                view.FocusedRowHandle = info.RowHandle;
                btnCopy.Visibility = BarItemVisibility.Always;
                int type = rdContract.SelectedIndex;
                // Copy is hidden when the second contract option (index 1) is selected.
                if (type == 1)
                {
                    btnCopy.Visibility = BarItemVisibility.Never;
                }
                popupMenu1.ShowPopup(Control.MousePosition);
            }

        }
        private void simpleButton1_Click(object sender, EventArgs e)
        {
            // Opens a new contract for the current product. Transfer products pass contract type
            // None and all others pass Alis.
            using (ContractEdit cedit = new ContractEdit())
            {
                cedit.ProductType = ProductType;
                cedit.ProductId = otel.RecId;
                cedit.CallerForm = this;
                Int16 contractType = (Int16)EnumContractType.Alis;
                if (ProductType == ProductType.Transfer)
                {
                    contractType = (Int16)EnumContractType.None;
                }
                cedit.Show(islemTipi.Yeni, 0, contractType);

            }
        }
        /// <summary>
        /// Inserts or updates a contract in oClist by RecId, then rebinds the contract grid to only
        /// those contracts whose BuySale matches.
        /// </summary>
        internal void ContractLoad(Contract contract)
        {
            int idx = oClist.FindIndex(r => r.RecId == contract.RecId);
            if (idx > -1)
            {
                contract.MapTo<BuyContractInfo, Contract>(oClist[idx]);
            }
            else
            {
                BuyContractInfo oc = new BuyContractInfo();
                contract.MapTo<BuyContractInfo, Contract>(oc);
                oClist.Add(oc);
            }
            Int16 buySale = (Int16)EnumContractType.Alis;
            // For Transfer products the filter follows the radio selection: index 1 shows only
            // contracts with BuySale 1. Other products always show Alis contracts.
            if (ProductType == ProductType.Transfer)
            {
                buySale = (Int16)rdContract.SelectedIndex;
            }
            BuyContractBindingSource.DataSource = oClist.Where(r => r.BuySale == buySale).ToList();
            grdContract.RefreshDataSource();
        }

        /// <summary>
        /// Opens the focused contract for editing by its RecId. Nothing opens when no row is
        /// focused.
        /// </summary>
        private void gridView14_DoubleClick(object sender, EventArgs e)
        {
            using (ContractEdit cedit = new ContractEdit())
            {
                BuyContractInfo rec = (BuyContractInfo)gridView14.GetFocusedRow();
                if (rec == null) return;
                cedit.CallerForm = this;
                cedit.ProductType = ProductType;
                Int16 contractType = (Int16)EnumContractType.Alis;
                if (ProductType == ProductType.Transfer)
                {
                    contractType = (Int16)EnumContractType.None;
                }
                cedit.Show(islemTipi.Duzeltme, rec.RecId, contractType);
            }
        }

        private void barButtonItem4_ItemClick(object sender, ItemClickEventArgs e)
        {
            BuyContractInfo rec = (BuyContractInfo)gridView14.GetFocusedRow();
            if (rec != null)
            {
                // A contract with packets attached is not deleted; the user is told to remove
                // those packets first.
                bool exists = BelteTixMain.rClient.ExistsContractPacket(rec.RecId, rec.BuySale.Value);
                if (exists)
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show(BelteTixMain.kelimeKontrol(nameof(HotelEdit), "Kontrata bağlı alt paketler var önce onlar silinmeli !", false), BelteTixMain.kelimeKontrol(nameof(HotelEdit), "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    var dRes = BelteTixMain.rClient.DelteContract(rec.RecId);
                    // A nonzero ErrorType means the server refused the delete, and its message is
                    // shown. On success the contract list is reloaded.
                    if (dRes.ErrorType != 0)
                    {
                        DevExpress.XtraEditors.XtraMessageBox.Show(BelteTixMain.kelimeKontrol(nameof(HotelEdit), dRes.Message, false), BelteTixMain.kelimeKontrol(nameof(HotelEdit), "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else
                    {
                        RefreshContracts();
                    }
                }
            }
        }

        private void tabContainerHotel_SelectedPageChanging(object sender, DevExpress.XtraTab.TabPageChangingEventArgs e)
        {
            // Contracts and tour prices are keyed on the hotel's RecId, so these tabs are blocked
            // and the first tab is selected while RecId is 0.
            if (e.Page == tabContract || e.Page == tabTourPrice)
            {
                if (otel.RecId == 0)
                {
                    tabContainerHotel.SelectedTabPageIndex = 0;
                    e.Cancel = true;

                    XtraMessageBox.Show(BelteTixMain.kelimeKontrol(nameof(HotelEdit), "önce otelin kaydedilmesi gerek ", false), BelteTixMain.kelimeKontrol(nameof(HotelEdit), "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }

        private void searchLookUpEdit5_EditValueChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Rebuilds the daily plan from the template chosen in searchLookUpEdit5. If plans already
        /// exist, the user must confirm; answering No leaves everything as it is.
        /// </summary>
        private void simpleButton2_Click(object sender, EventArgs e)
        {
            bool iptal = false;
            if (otel.ProductDailyPlans.Any())
            {
                if (System.Windows.Forms.MessageBox.Show(BelteTixMain.kelimeKontrol(nameof(HotelEdit), "Daha önceden ürün şablonu girilmiş,yeniden oluşturulsun mu?", false), "Dikkat", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // Unsaved rows (RecId 0) are dropped outright, since the server has nothing to
                    // delete for them. Saved rows are only marked Deleted, so saving can remove
                    // them.
                    otel.ProductDailyPlans.RemoveAll(r => r.RecId == 0);
                    otel.ProductDailyPlans.Where(r => r.State != State.Deleted).ToList().ForEach(r => r.State = State.Deleted);
                }
                else iptal = true;
            }
            if (!iptal)
            {
                // Although the variable is named hotelId, the selected value is matched against
                // the template's RecId.
                int hotelId = Convert.ToInt32(searchLookUpEdit5.EditValue);
                ProductPlanTemplate rec = BelteTixMain.rClient.GetProductTemplateList().FirstOrDefault(r => r.RecId == hotelId);
                if (rec != null)
                {
                    // Each template detail is copied into a New plan row for this product. If no
                    // template matches, no rows are added and the grid is just refreshed.
                    foreach (ProductPlanTemplateDetail detay in rec.ProductPlanTemplateDetails)
                    {
                        ProductDailyPlan plan = new ProductDailyPlan();
                        plan.State = State.New;
                        plan.ProductId = otel.RecId;
                        plan.OperationType = detay.OperationType;
                        plan.HotelId = detay.HotelId;
                        plan.TourId = detay.TourId;
                        plan.BoardId = detay.BoardId;
                        plan.HotelRoomTypeId = detay.HotelRoomTypeId;
                        plan.StayDay = detay.StayDay;
                        otel.ProductDailyPlans.Add(plan);
                    }
                }
                // The grid is bound to a filtered copy that leaves out Deleted rows, while
                // otel.ProductDailyPlans still holds them for saving.
                DailyPlanSource.DataSource = otel.ProductDailyPlans.Where(r => r.State != State.Deleted).ToList();
                gridControl5.RefreshDataSource();
            }
        }
        /// <summary>
        /// Tour charge rows use the same state rule as the plan rows: New stays New, anything else
        /// becomes Dirty.
        /// </summary>
        private void gridView16_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            TourCharge rec = (TourCharge)gridView16.GetFocusedRow();
            if (rec.State != State.New)
            {
                rec.State = State.Dirty;

            }
        }


        private void gridView16_CustomRowCellEditForEditing(object sender, DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventArgs e)
        {
            try
            {
                // Builds the service list for the focused row's supplier. It fetches that
                // supplier's tour price list, keeps the service ids it contains, and projects the
                // matching ServiceList entries to their code, name and id.
                if (gridView16.GetFocusedRowCellValue(colSupplierId) != null)
                {

                    TourCharge rec = (TourCharge)gridView16.GetFocusedRow();
                    List<SupplierPrice> Hizmetler = BelteTixMain.rClient.GetSupplierPricelistBySupplier(Convert.ToInt32(rec.SupplierId), (int)EnumProductType.Tur);
                    var oServices = Hizmetler.AsEnumerable().Where(cl => cl.SupplierId == (int)gridView16.GetFocusedRowCellValue(colSupplierId)).Select(cl => cl.ServiceId).ToList();
                    serviceBindingSource.DataSource = BelteTixMain.ServiceList.Where(cl => oServices.Contains(cl.RecId)).Select(cl => new { item1 = cl.ServiceCode, item2 = cl.ServiceName, item3 = cl.RecId }).ToList();
                }
                else
                {
                    // With no supplier selected, the data source is cleared to an empty string.
                    // Any failure while loading also clears it.
                    serviceBindingSource.DataSource = "";
                }

            }
            catch
            {
                serviceBindingSource.DataSource = "";
            }
            // Only the focused row gets the supplier-filtered lookup. Other rows use the full
            // service list, so their stored service ids still show a name.
            if (e.Column == colServisId)
            {
                if (e.RowHandle == gridView16.FocusedRowHandle)
                {
                    e.RepositoryItem = lookupHizmet;
                }
                else
                {
                    e.RepositoryItem = LookupServiceAll;
                }
            }
        }


    }
}
