/*
 * Edit-time handlers for a vehicle form and its detail grids of periods, kilometer rows and
 * deposits. Row handlers mark a row New on creation and Updated on edit, unless it is already New.
 * The close handler asks for confirmation only when Arac.State is Updated. New deposits start with
 * zero currency and amount, so row validation rejects them until both are set. Message texts pass
 * through BelteTixMain.kelimeKontrol with the form name.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using BelteTix.Data;
using Renlator.Library;
using Renlator.Library.Extensions;


namespace BelteTix
{
    public partial class VehicleEdit : DevExpress.XtraEditors.XtraForm
    {

        private void VehicleEdit_FormClosing(object sender, FormClosingEventArgs e)
        {
            // EndEdit commits any edit still pending in bound controls to the current item before
            // Arac.State is read.
            vehicleBindingSource.EndEdit();

            if (Arac.State == State.Updated)
            {
                if (XtraMessageBox.Show((BelteTixMain.kelimeKontrol(this.Name, "Değişiklik Yaptınız.Çıkışı Onaylıyor Musunuz?")), (BelteTixMain.kelimeKontrol(this.Name, "Dikkat")), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    // Cancelling keeps the form open with its edits intact; answering Yes lets the
                    // close proceed.
                    e.Cancel = true;
                }
                else
                {

                }
            }

        }

        /// <summary>
        /// Runs localize with the form's name once the form loads.
        /// </summary>
        private void VehicleEdit_Load(object sender, EventArgs e) => this.localize(false, this.Name);

        private void gridView14_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            VehiclePeriod per = (VehiclePeriod)gridView14.GetFocusedRow();

            if (per == null)
            {
                return;
            }
            // A New row keeps its state, so a row added and then edited is still handled as an
            // insert.
            if (per.State != State.New)
            {
                per.State = State.Updated;
            }


        }

        private void gridView14_InitNewRow(object sender, DevExpress.XtraGrid.Views.Grid.InitNewRowEventArgs e)
        {
            VehiclePeriod per = (VehiclePeriod)gridView14.GetFocusedRow();

            if (per != null)
            {
                // Ties the new period to the vehicle being edited through Arac.RecId.
                per.VehicleId = Arac.RecId;
                per.State = State.New;

            }
        }

        private void simpleButton12_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show((BelteTixMain.kelimeKontrol(this.Name, "İptali Onaylıyormusunuz?")), (BelteTixMain.kelimeKontrol(this.Name, "Dikkat")), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                VehiclePeriod per = (VehiclePeriod)gridView14.GetFocusedRow();

                if (per != null)
                {
                    // Only the focused period is removed, and only after the user confirms.
                    Arac.VehiclePeriods.Remove(per);
                    // Refreshes gridControl5 so the grid reflects the shortened VehiclePeriods
                    // list.
                    gridControl5.RefreshDataSource();
                }
            }
        }

        private void gridView1_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            VehicleKilometer kil = (VehicleKilometer)gridView1.GetFocusedRow();

            if (kil.State != State.New)
            {
                kil.State = State.Updated;
            }
        }

        private void gridView1_InitNewRow(object sender, DevExpress.XtraGrid.Views.Grid.InitNewRowEventArgs e)
        {
            VehicleKilometer kil = (VehicleKilometer)gridView1.GetFocusedRow();

            if (kil != null) kil.State = State.New;
        }

        private void gridView1_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            // Only end-date cells are recolored, and only when both dates in the row are non-null;
            // otherwise the appearance is left untouched.
            if (e.Column == colDateEnd)
            {
                if (!Convert.IsDBNull(e.CellValue) && !Convert.IsDBNull(gridView1.GetRowCellValue(e.RowHandle, colDateBegin)))
                {
                    // The check compares year and month, not the day. A January begin with a
                    // February end in the same year turns red, as does March of one year with
                    // March of the next. Two dates in the same March reset the colors.
                    if (Convert.ToDateTime(e.CellValue).Year != Convert.ToDateTime(gridView1.GetRowCellValue(e.RowHandle, colDateBegin)).Year || Convert.ToDateTime(e.CellValue).Month != Convert.ToDateTime(gridView1.GetRowCellValue(e.RowHandle, colDateBegin)).Month)
                    {
                        e.Appearance.BackColor = Color.Red;
                    }
                    else
                    {
                        e.Appearance.Reset();
                    }

                }
            }
        }

        private void gridView2_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            VehicleDeposit vd = (VehicleDeposit)gridView2.GetRow(e.RowHandle);

            if (vd != null)
            {
                if(vd.State!=State.New)vd.State = State.Updated;
            }
         }

        private void gridView2_InitNewRow(object sender, DevExpress.XtraGrid.Views.Grid.InitNewRowEventArgs e)
        {
            VehicleDeposit vd = (VehicleDeposit)gridView2.GetFocusedRow();

            if (vd != null)
            {
                vd.VehicleId = Arac.RecId;
                vd.State = State.New;
                // Zero currency and zero amount are the values gridView2_ValidateRow rejects, so
                // the user must fill both before the row is accepted.
                vd.CurrencyId = 0;
                vd.DepositDate = DateTime.Today;
                vd.Passive = false;
                vd.Amount = 0;

            }
        }

        private void gridView2_InvalidRowException(object sender, DevExpress.XtraGrid.Views.Base.InvalidRowExceptionEventArgs e)
        {
            // NoAction suppresses the grid's own error dialog and leaves the row invalid, so the
            // custom message box below is the only prompt.
            e.ExceptionMode = DevExpress.XtraEditors.Controls.ExceptionMode.NoAction;
            XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, e.ErrorText), BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void gridView2_ValidateRow(object sender, DevExpress.XtraGrid.Views.Base.ValidateRowEventArgs e)
        {
            e.ErrorText = "";
            gridView2.ClearColumnErrors();

            VehicleDeposit vd = (VehicleDeposit)gridView2.GetFocusedRow();
            if (vd.CurrencyId == 0)
            {
                // Messages accumulate in ErrorText. If both checks fail, the currency column shows
                // only the first line, while the amount column shows both lines.
                e.ErrorText += "Döviz Seçiniz...\r\n";
                gridView2.SetColumnError(colCurrencyId, e.ErrorText);
                e.Valid = false;
            }
            if (vd.Amount == 0)
            {
                e.ErrorText += "Tutar Giriniz...\r\n";
                gridView2.SetColumnError(colAmount, e.ErrorText);
                e.Valid = false;
            }
        }

        private void driverIdSpinEdit_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // Only the Delete button acts: it clears the lookup to null, and other buttons are
            // ignored. The sender is cast to LookUpEdit.
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)
            {
                ((DevExpress.XtraEditors.LookUpEdit)sender).EditValue = null;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Releases the designer's components container only on an explicit dispose, then lets
            // the base form clean up.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
