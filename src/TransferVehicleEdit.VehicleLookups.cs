/*
 * Event handlers for a transfer-vehicle edit form that keep the edited oTourVehicle in step with
 * lookups for vehicle code, vehicle record and vehicle type, and manage a grid of its costs. The
 * code lookup and the record lookup (searchLookUpEdit3) each set the other when UpdateVehicleType
 * is on, and both copy the vehicle's type into aractipilookup. The capacity spin edits are filled
 * from the type's min and max capacity. Cost rows carry a State flag: New on creation, Changed on
 * edit, and Deleted or removed on delete. The grid is rebound to only the rows that are not
 * Deleted.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using BelteTix.Data;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using Sedna.Library;
using DevExpress.XtraGrid.Views.Base;

namespace BelteTix
{
    public partial class TransferVehicleEdit : DevExpress.XtraEditors.XtraForm
    {
        private void IptalbarButtonItem2_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Parses the editor text as a color with ColorConverter, so a name such as "Red" tints the
        /// editor's background. Empty text is skipped, so the last color stays.
        /// </summary>
        private void gridLookUpEdit1_EditValueChanged(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(gridLookUpEdit1.Text))
            {
                System.Drawing.ColorConverter converter = new System.Drawing.ColorConverter();

                System.Drawing.Color c = (System.Drawing.Color)converter.ConvertFromString(gridLookUpEdit1.Text);

                gridLookUpEdit1.BackColor = c;
            }
        }

        private void CodegridLookUpEdit2_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // The Plus button clears the chosen code and brings textEdit2 to the front. Tab focus
            // moves with it, so a code can be typed freely instead of picked;
            // btnaraclookupgetir_Click brings the lookup back.
            if (e.Button.Kind == ButtonPredefines.Plus)
            {
                ((DevExpress.XtraEditors.LookUpEdit)sender).EditValue = null;
                textEdit2.BringToFront();
                textEdit2.TabStop = true;
                CodegridLookUpEdit2.TabStop = false;
            }
        }

        private void textEdit2_EditValueChanged(object sender, EventArgs e)
        {
        }

        private void CodegridLookUpEdit2_EditValueChanged(object sender, EventArgs e)
        {
            // Null and DBNull are ruled out first, because ToString is called on the value in
            // every query below.
            if (CodegridLookUpEdit2.EditValue != null && !Convert.IsDBNull(CodegridLookUpEdit2.EditValue))
            {
                if (BelteTixMain.SednaParamater.UpdateVehicleType)
                {
                    // Matches the vehicle by Code in VehicleList. If no vehicle matches,
                    // FirstOrDefault yields the default value, and the fields below get defaults
                    // too.
                    oTourVehicle.VehicleType = (from p in BelteTixMain.VehicleList where p.Code == CodegridLookUpEdit2.EditValue.ToString() select p.VehicleTypeId).FirstOrDefault();

                    aractipilookup.EditValue = (from p in BelteTixMain.VehicleTypeList where p.RecId == oTourVehicle.VehicleType select p.VehicleCode).FirstOrDefault();
                    oTourVehicle.OperationCode = (from p in BelteTixMain.VehicleList where p.Code == CodegridLookUpEdit2.EditValue.ToString() select p.Code).FirstOrDefault();
                    // Setting the record lookup raises searchLookUpEdit3_EditValueChanged, which
                    // writes VehicleId and refreshes the capacity fields.
                    searchLookUpEdit3.EditValue = (from p in BelteTixMain.VehicleList where p.Code == CodegridLookUpEdit2.EditValue.ToString() select p.RecId).FirstOrDefault();
                }
            }
        }

        private void searchLookUpEdit3_EditValueChanged(object sender, EventArgs e)
        {
            // Any conversion error is swallowed, so VehicleId keeps its previous value. The
            // capacity logic below still runs.
            try
            {
                oTourVehicle.VehicleId = Convert.ToInt32(searchLookUpEdit3.EditValue);
            }
            catch
            {
            }
            if (searchLookUpEdit3.EditValue != null && !Convert.IsDBNull(searchLookUpEdit3.EditValue))
            {
                if (BelteTixMain.SednaParamater.UpdateVehicleType)
                {
                    oTourVehicle.VehicleType = (from p in BelteTixMain.VehicleList where p.RecId == Convert.ToInt32(searchLookUpEdit3.EditValue) select p.VehicleTypeId).FirstOrDefault();

                    aractipilookup.EditValue = (from p in BelteTixMain.VehicleTypeList where p.RecId == oTourVehicle.VehicleType select p.VehicleCode).FirstOrDefault();
                    oTourVehicle.OperationCode = (from p in BelteTixMain.VehicleList where p.RecId == Convert.ToInt32(searchLookUpEdit3.EditValue) select p.Code).FirstOrDefault();
                    // Writes the vehicle's code back into the code lookup so both lookups show the
                    // same vehicle.
                    CodegridLookUpEdit2.EditValue = oTourVehicle.OperationCode; 
                }
                
            }

            // A missing or zero vehicle type shows "0" in both capacity fields. Otherwise the
            // fields show the type's limits, e.g. MinCapacity 14 and MaxCapacity 16 give "14" and
            // "16".
            if (oTourVehicle.VehicleType.GetValueOrDefault() == 0)
            {
                kapSprin.EditValue = "0";
                spinEdit2.EditValue = "0";
            }
            else
            {
                var secilen = ( BelteTixMain.VehicleTypeList.Where(p => p.RecId == oTourVehicle.VehicleType.GetValueOrDefault())).FirstOrDefault();
                kapSprin.EditValue = secilen.MinCapacity.ToString();
                spinEdit2.EditValue = secilen.MaxCapacity.ToString();
            }
        }

        private void timeEdit3_Leave(object sender, EventArgs e)
        {
            DateTime gecici;
            // Runs only when meetingTime2 converts to a date other than DateTime.MinValue.
            if (Convert.ToDateTime(meetingTime2) != DateTime.MinValue)
            {
                // A time edit holding nothing, or a value that is not a DateTime, is reset to
                // midnight, so the meeting time becomes 00:00.
                if (timeEdit3.EditValue == null || timeEdit3.EditValue.GetType() != typeof(DateTime))
                {
                    timeEdit3.EditValue = new DateTime(1900, 1, 1, 0, 0, 0);
                }

                // Takes the date from meetingTime2 and the hour and minute from the time edit,
                // with seconds forced to zero. For example, 14:35:50 in the editor gives 14:35:00
                // on the meeting day.
                gecici = new System.DateTime(Convert.ToDateTime(meetingTime2).Year, Convert.ToDateTime(meetingTime2).Month, Convert.ToDateTime(meetingTime2).Day, Convert.ToDateTime(timeEdit3.EditValue).Hour, Convert.ToDateTime(timeEdit3.EditValue).Minute, 0);

                oTourVehicle.MeetingTime = gecici;
                dateEdit1.EditValue = gecici;
            }
        }

        private void TransferVehicleEdit_Shown(object sender, EventArgs e)
        {
            // Starts input on the vehicle code lookup.
            CodegridLookUpEdit2.Focus();
        }

        private void TransferVehicleEdit_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }

        private void gridView8_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            // The handler is named for gridView8 but reads the focused row of gridView9.
            TourVehicleCost gelen = (TourVehicleCost)gridView9.GetFocusedRow();
            if (gelen != null)
            {
                // Rows already New keep that state, so a row added in this session is not
                // relabelled Changed.
                if (gelen.State != State.New)
                {
                    gelen.State = State.Changed;
                }
            }
        }

        private void gridView8_InitNewRow(object sender, InitNewRowEventArgs e)
        {
            // Fills defaults on the focused new row and ties it to the current tour vehicle
            // through oTourVehicle.RecId.
            TourVehicleCost gelen = (TourVehicleCost)gridView9.GetFocusedRow();
            if (gelen != null)
            {
                gelen.State = State.New;
                gelen.Cost = 0;
                gelen.RecId = 0;
                gelen.TourVehicleId = oTourVehicle.RecId;
                gelen.TourType = 1; // Transfer Sefer turu
            }
        }

        private void simpleButton2_Click(object sender, EventArgs e)
        {
            this.xtraTabControl1.SelectedTabPageIndex = 0;
        }

        private void simpleButton3_Click(object sender, EventArgs e)
        {
            // The user must confirm; choosing No leaves the row untouched.
            if (DevExpress.XtraEditors.XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Silinecek Onaylıyor Musunuz?", false), BelteTixMain.kelimeKontrol(Name, "Dikkat!", false), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                return;
            TourVehicleCost gelen = (TourVehicleCost)gridView9.GetFocusedRow();
            if (gelen != null)
            {
                // A New row is removed from TourVehicleCosts outright. Any other row stays in the
                // collection, flagged Deleted.
                if (gelen.State == State.New)
                {
                    oTourVehicle.TourVehicleCosts.Remove(gelen);
                }
                else
                {
                    gelen.State = State.Deleted;
                }
                // Rebinding to a fresh filtered list hides Deleted rows from the grid while they
                // remain in oTourVehicle.TourVehicleCosts.
                tourVehicleCostsBindingSource.DataSource = oTourVehicle.TourVehicleCosts.Where(p => p.State != State.Deleted).ToList();
            }
        }

        private void barButtonItem1_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.xtraTabControl1.SelectedTabPageIndex = 2;
        }

        private void simpleButton2_Click_1(object sender, EventArgs e)
        {
            this.xtraTabControl1.SelectedTabPageIndex = 0;
        }

        private void gridView9_ValidateRow(object sender, ValidateRowEventArgs e)
        {
            // Checks fields in a fixed order: currency, then definition, then cost. Only the first
            // failing field gets an error, and zero counts the same as null.
            var row = (TourVehicleCost)e.Row;
            if (row != null)
            {
                if (row.CurrId == null || row.CurrId == 0)
                {
                    e.ErrorText += "Döviz Seçiniz...\r\n";
                    gridView9.SetColumnError(gridColumn19, e.ErrorText);
                    e.Valid = false;
                }
                else if (row.TourVehicleCostDefId == null || row.TourVehicleCostDefId == 0)
                {
                    e.ErrorText += "Tanım Seçiniz...\r\n";
                    gridView9.SetColumnError(colTourVehicleCostDefId, e.ErrorText);
                    e.Valid = false;
                }
                else if (row.Cost == null || row.Cost == 0)
                {
                    e.ErrorText += "Tutar Giriniz...\r\n";
                    gridView9.SetColumnError(gridColumn18, e.ErrorText);
                    e.Valid = false;
                }
            }
        }

        private void gridView9_InvalidRowException(object sender, InvalidRowExceptionEventArgs e)
        {
            // NoAction turns off the grid's own handling of the invalid row. The accumulated
            // ErrorText is shown instead, after passing through BelteTixMain.kelimeKontrol.
            e.ExceptionMode = ExceptionMode.NoAction;
            DevExpress.XtraEditors.XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, e.ErrorText, false), BelteTixMain.kelimeKontrol(Name, "Kayıt Hata", false), MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public string DutyCode { get; set; }
        private void checkEdit1_CheckedChanged(object sender, EventArgs e)
        {
            // The check box toggles whether spinEdit1 and txtspinEdit2 can be edited.
            if (checkEdit1.Checked)
            {
                spinEdit1.ReadOnly = false;
                txtspinEdit2.ReadOnly = false;
            }
            else
            {
                spinEdit1.ReadOnly = true;
                txtspinEdit2.ReadOnly = true;
            }
        }

        private void aractipilookup_EditValueChanged(object sender, EventArgs e)
        {
            

            // Reads oTourVehicle.VehicleType rather than the lookup's new value. The capacities
            // therefore reflect the type already stored, e.g. by the vehicle handlers or
            // aractipilookup_Leave.
            if (oTourVehicle.VehicleType.GetValueOrDefault() == 0)
            {
                kapSprin.EditValue = "0";
                spinEdit2.EditValue = "0";
            }
            else
            {
                var secilen = (from p in BelteTixMain.VehicleTypeList where p.RecId == oTourVehicle.VehicleType.GetValueOrDefault() select p).FirstOrDefault();
                kapSprin.EditValue = secilen.MinCapacity.ToString();
                spinEdit2.EditValue = secilen.MaxCapacity.ToString(); ;
            }
        }

        private void aractipilookup_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // The Plus button only clears the type lookup; VehicleType on oTourVehicle is left as
            // it was.
            if (e.Button.Kind == ButtonPredefines.Plus)
            {
                ((DevExpress.XtraEditors.LookUpEdit)sender).EditValue = null;

            }
        }

        private void searchLookUpEdit6_Properties_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == ButtonPredefines.Plus)
            {
                searchLookUpEdit6.EditValue = null;

            }
        }

        private void searchLookUpEdit7_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == ButtonPredefines.Plus)
            {
                searchLookUpEdit7.EditValue = null;

            }
        }

        private void btnaraclookupgetir_Click(object sender, EventArgs e)
        {
            // Shows the code lookup and raises it above textEdit2, undoing what its Plus button
            // did.
            CodegridLookUpEdit2.Visible = true;
            CodegridLookUpEdit2.BringToFront();
        }

        private void aractipilookup_Leave(object sender, EventArgs e)
        {
            // Maps the typed or chosen type code, with whitespace trimmed, to its RecId in
            // VehicleTypeList.
            if (aractipilookup.EditValue != null && !Convert.IsDBNull(aractipilookup.EditValue))
            {
                oTourVehicle.VehicleType = (from p in BelteTixMain.VehicleTypeList where p.VehicleCode == aractipilookup.EditValue.ToString().Trim() select p.RecId).FirstOrDefault();
            }

            if (!string.IsNullOrEmpty(Convert.ToString(aractipilookup.EditValue)))
            {
                // Without vehicle management, the type is found by matching VehicleCode to the
                // current OperationCode rather than to the lookup text.
                if (!BelteTixMain.SednaParamater.UseVehicleManagement)
                {
                    var geciciVehicleType = BelteTixMain.VehicleTypeList.FirstOrDefault(r => r.VehicleCode == oTourVehicle.OperationCode);

                    // textEdit2 and OperationCode are filled from the type's code only when the
                    // text box is still empty, so a code the user typed is kept.
                    if (string.IsNullOrEmpty(textEdit2.Text))
                    {
                        if (!BelteTixMain.SednaParamater.UseVehicleManagement)
                        {
                            if (geciciVehicleType != null)
                            {
                                textEdit2.Text = geciciVehicleType.VehicleCode;
                                oTourVehicle.OperationCode = textEdit2.Text;
                            }
                        }
                    }
                    if (geciciVehicleType != null && BelteTixMain.SednaParamater.UpdateVehicleType)
                    {
                        oTourVehicle.VehicleType = geciciVehicleType.RecId;
                    }
                    // In this branch no specific vehicle is tracked, so VehicleId is cleared on
                    // every leave.
                    oTourVehicle.VehicleId = null;
                }
                else
                {

                    // With vehicle management, the type is matched by the lookup's own trimmed
                    // code.
                    var geciciVehicleType = BelteTixMain.VehicleTypeList.FirstOrDefault(r => r.VehicleCode == aractipilookup.EditValue.ToString().Trim());
                    if (geciciVehicleType != null && BelteTixMain.SednaParamater.UpdateVehicleType)
                    {
                        oTourVehicle.VehicleType = geciciVehicleType.RecId;
                    }
                }
            }
        }

        private void CodegridLookUpEdit2_Leave(object sender, EventArgs e)
        {
            // An empty code leaves the text box, OperationCode, VehicleId and DriverId as they
            // were.
            if (!string.IsNullOrEmpty(Convert.ToString(CodegridLookUpEdit2.EditValue)))
            {
                textEdit2.Text = Convert.ToString(CodegridLookUpEdit2.EditValue);
                oTourVehicle.OperationCode = textEdit2.Text;
             
                // Looks up the vehicle by code to take its RecId and driver.
                var VehicleAdress = BelteTixMain.VehicleList.FirstOrDefault(p => p.Code == CodegridLookUpEdit2.EditValue.ToString());

                oTourVehicle.VehicleId = VehicleAdress.RecId;

                // The existing DriverId is kept when the vehicle has no driver of its own.
                if (VehicleAdress.DriverId != null)
                {
                    oTourVehicle.DriverId = VehicleAdress.DriverId;
                }
            }
        }

        private void simpleButton1_Click(object sender, EventArgs e)
        {
            // Copies the selected vehicle's TabelaNo into txtTabela. An empty TabelaNo, or no
            // matching vehicle, leaves the text box unchanged.
            if (searchLookUpEdit3.EditValue != null && !Convert.IsDBNull(searchLookUpEdit3.EditValue))
            {            
                var secilen = (from p in BelteTixMain.VehicleList where p.RecId == Convert.ToInt32(searchLookUpEdit3.EditValue) select p).FirstOrDefault();
                if (secilen != null)
                {
                     if (!string.IsNullOrEmpty(secilen.TabelaNo))
                     {
                         txtTabela.Text = secilen.TabelaNo;
                     }
                }

            }
        }

        /// <summary>
        /// Disposes the form's component container when disposing is true, then lets the base form
        /// release its own resources.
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
