/*
 * Manages the supplier-price grid's passive flag, the filters that hide passive rows, the
 * hotel-group text in one column, and the clearing of lookup fields on the focused row. The two
 * confirm buttons mark the focused SupplierPrice as Modified, set or clear Passive, store it in
 * EditedPrice with islem set to Duzeltme, and then send it through
 * BelteTixMain.rClient.UpdateSupplierPriceAsync while a wait form shows. PassiveControl runs from
 * both the check edit and the bar item, and it adds or removes a custom filter on gridView5 and,
 * once SupplierPricelist is set, on bandedGridView1. Each delete-button handler nulls one field
 * and flags the row Modified unless it is New.
 */
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPivotGrid;
using BelteTix.Data;
using BelteTix.Framework;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace BelteTix
{
    public partial class SupplierPriceList : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Marks the focused price passive once the user confirms; nothing happens on an empty grid
        /// or when no row is focused.
        /// </summary>
        private void simpleButton2_Click(object sender, EventArgs e)
        {
            if (bandedGridView1.RowCount > 0)
            {
                // Validate commits any pending cell edit before the focused row is read, so the
                // update carries the latest values.
                this.Validate();
                SupplierPrice supplierPrice = bandedGridView1.GetFocusedRow() as SupplierPrice;
                if (supplierPrice == null) return;

                if (MessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Esnaf Fiyat Pasife Alınacak Onaylıyor Musunuz?", false), BelteTixMain.kelimeKontrol(this.Name, "Dikkat", false), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // The CellValueChanged handler is detached while State and Passive are
                    // assigned and reattached before the server call.
                    bandedGridView1.CellValueChanged -= bandedGridView1_CellValueChanged;
                    supplierPrice.State = State.Modified;
                    supplierPrice.Passive = true;
                    // These form fields are set before the async call starts, so they already hold
                    // this row when its completion callback can run.
                    islem = islemTipi.Duzeltme;
                    EditedPrice = supplierPrice;
                    bandedGridView1.CellValueChanged += bandedGridView1_CellValueChanged;

                    BelteTixMain.rClient.UpdateSupplierPriceAsync(supplierPrice, oClient_UpdateSupplierPriceCompleted);
                    // The wait form is shown only when it is not already visible, so a second
                    // click while one is showing does not open another.
                    if (!BelteTixMain.Splash.IsSplashFormVisible) BelteTixMain.Splash.ShowWaitForm();
                }
            }
        }

        /// <summary>
        /// Same flow as simpleButton2_Click, but it clears Passive so the price becomes active
        /// again.
        /// </summary>
        private void simpleButton3_Click(object sender, EventArgs e)
        {
            if (bandedGridView1.RowCount > 0)
            {
                this.Validate();
                SupplierPrice supplierPrice = bandedGridView1.GetFocusedRow() as SupplierPrice;
                if (supplierPrice == null) return;

                if (MessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Esnaf Fiyat Aktife Alınacak Onaylıyor Musunuz?", false), BelteTixMain.kelimeKontrol(this.Name, "Dikkat", false), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    bandedGridView1.CellValueChanged -= bandedGridView1_CellValueChanged;
                    supplierPrice.State = State.Modified;
                    supplierPrice.Passive = false;
                    islem = islemTipi.Duzeltme;
                    EditedPrice = supplierPrice;
                    bandedGridView1.CellValueChanged += bandedGridView1_CellValueChanged;

                    BelteTixMain.rClient.UpdateSupplierPriceAsync(supplierPrice, oClient_UpdateSupplierPriceCompleted);
                    if (!BelteTixMain.Splash.IsSplashFormVisible) BelteTixMain.Splash.ShowWaitForm();
                }
            }
        }

        private void checkEdit1_CheckedChanged(object sender, EventArgs e)
        {
            PassiveControl();
        }

        public void PassiveControl()
        {
            // A null EditValue counts as unchecked, so passive rows are hidden by default. For
            // example, a null value gives false, and the filter keeps only rows where Passive is
            // null or false.
            if (Convert.ToBoolean(PassivebarEditItem1.EditValue ?? false))
                gridView5.ActiveFilter.Remove(colPassive1);
            else
            {
                DevExpress.XtraGrid.Columns.ColumnFilterInfo f1 = new DevExpress.XtraGrid.Columns.ColumnFilterInfo(DevExpress.XtraGrid.Columns.ColumnFilterType.Custom, "[Passive] is null Or [Passive] =false ");
                gridView5.ActiveFilter.Add(gridView5.Columns["Passive"], f1);
            }

            // The banded grid's filter is driven by PassivecheckEdit1 in the same way, but only
            // after SupplierPricelist has been assigned.
            if (SupplierPricelist != null)
            {
                if (Convert.ToBoolean(PassivecheckEdit1.EditValue ?? false))
                    bandedGridView1.ActiveFilter.Remove(colPassive);
                else
                {
                    DevExpress.XtraGrid.Columns.ColumnFilterInfo f1 = new DevExpress.XtraGrid.Columns.ColumnFilterInfo(DevExpress.XtraGrid.Columns.ColumnFilterType.Custom, "[Passive] is null Or [Passive] =false ");
                    bandedGridView1.ActiveFilter.Add(bandedGridView1.Columns["Passive"], f1);
                }
            }
        }

        private void bandedGridView1_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            // For a positive hotel id, the cell shows the GroupCode of the first otelgrups entry
            // whose FormGroupDetails contain that FormId. If nothing matches, FirstOrDefault gives
            // null text. If a value cannot be converted, the empty catch leaves the default text.
            if (e.Column == colOtelId1)
            {
                try
                {
                    if (Convert.ToInt32(e.CellValue) > 0)
                        e.DisplayText = otelgrups.Where(p => p.FormGroupDetails.Any(s => s.FormId == Convert.ToInt32(e.CellValue))).Select(f => f.GroupCode).FirstOrDefault();
                }
                catch
                {

                }
            }
        }

        private void repositoryItemLookUpEdit13_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // Only the lookup's Delete button clears the value; other buttons fall through
            // unchanged.
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)
            {
                SupplierPrice supplierprice = bandedGridView1.GetFocusedRow() as SupplierPrice;
                if (supplierprice == null) return;

                // Both the bound object and the grid cell are cleared, so the editor and the data
                // agree.
                supplierprice.TransferRegion = null;
                bandedGridView1.SetFocusedRowCellValue(colTransferRegion, null);

                // A New row keeps its New state, so it is still saved as an insert rather than an
                // update.
                if (supplierprice.State != State.New)
                    supplierprice.State = State.Modified;
            }
        }

        /// <summary>
        /// Same clearing pattern, applied to OperatorId.
        /// </summary>
        private void OperatorItemLookUpEdit11_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)
            {
                SupplierPrice supplierprice = bandedGridView1.GetFocusedRow() as SupplierPrice;
                if (supplierprice == null) return;

                supplierprice.OperatorId = null;
                bandedGridView1.SetFocusedRowCellValue(colOperatorId, null);

                if (supplierprice.State != State.New)
                    supplierprice.State = State.Modified;
            }
        }

        /// <summary>
        /// Same clearing pattern, applied to OtelId.
        /// </summary>
        private void OtelItemLookUpEdit11_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)
            {
                SupplierPrice supplierprice = bandedGridView1.GetFocusedRow() as SupplierPrice;
                if (supplierprice == null) return;

                supplierprice.OtelId = null;
                bandedGridView1.SetFocusedRowCellValue(colOtelId, null);

                if (supplierprice.State != State.New)
                    supplierprice.State = State.Modified;
            }
        }

        /// <summary>
        /// Same clearing pattern, applied to SubregionId.
        /// </summary>
        private void BolgeItemLookUpEdit11_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)
            {
                SupplierPrice supplierprice = bandedGridView1.GetFocusedRow() as SupplierPrice;
                if (supplierprice == null) return;

                supplierprice.SubregionId = null;
                bandedGridView1.SetFocusedRowCellValue(colSubregionId, null);

                if (supplierprice.State != State.New)
                    supplierprice.State = State.Modified;
            }
        }

        /// <summary>
        /// Clicking the bar item reapplies both passive filters through PassiveControl.
        /// </summary>
        private void barEditItem1_ItemClick(object sender, ItemClickEventArgs e)
        {
            PassiveControl();
        }
    }

    partial class SupplierPriceList
    {
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components holds the designer-created components, and it is disposed only on an
            // explicit Dispose, not during finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
