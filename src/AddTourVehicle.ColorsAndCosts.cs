/*
 * Runs the tour-vehicle entry form: on load it fills its lookups, picks a display color and
 * applies settings from BelteTixMain, and later events keep oTourVehicle in sync with the editors.
 * The color list is built once in Load from allColors and is then used for the default color
 * choice, the color lookup's data source and the color-painting cell handler. Cost rows in
 * gridView6 carry a State that the handlers keep current. New rows start as Inserted, edits turn
 * other rows into Updated, and deletes either drop the row or mark it Deleted. Vehicle choices in
 * searchLookUpEdit3 and aractipilookup copy the driver, type, operation code and tabela number
 * onto oTourVehicle and its text boxes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraPrinting;
using BelteTix.Data;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
namespace BelteTix
{
    public partial class AddTourVehicle : DevExpress.XtraEditors.XtraForm
    {
        private void AddTourVehicle_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        private void AddTourVehicle_Load(object sender, EventArgs e)
        {
            // Makes sure the cost list exists before the grid binds to it or the delete handler
            // calls Remove on it.
            if (oTourVehicle.TourVehicleCosts == null)
            {
                oTourVehicle.TourVehicleCosts = new List<TourVehicleCost>();
            }

            oTourVehicle.ShowOnSupplier = true;
            this.localize(false, Name);
            // index picks which tour vehicle types can be chosen: 1 allows type ids 1 and 2, 2
            // allows ids 3 and 4, and 0 allows all of them. Any other value leaves the binding
            // source as the designer set it.
            if (index == 1)
            {
                tourVehicleTypeBindingSource.DataSource = BelteTixMain.TourVehicleTypeList.Where(p => p.Id == 1 || p.Id == 2).ToList();
            }
            if (index == 2)
            {
                tourVehicleTypeBindingSource.DataSource = BelteTixMain.TourVehicleTypeList.Where(p => p.Id == 3 || p.Id == 4).ToList();
            }
            if (index == 0) {
                tourVehicleTypeBindingSource.DataSource = BelteTixMain.TourVehicleTypeList;
            }
            // With no UETDSUser configured, the vehicle is flagged UETDSDontSend.
            if (string.IsNullOrEmpty(BelteTixMain.RenlatorParamater.UETDSUser)) {
                oTourVehicle.UETDSDontSend = true;
            }

            // Names left out of the selectable color list. The filter below uses Contains, so a
            // name listed twice acts the same as once.
            List<string> nonWorkingColors = new List<string>();
            nonWorkingColors.Add("ActiveCaption");
            nonWorkingColors.Add("AppWorkspace");
            nonWorkingColors.Add("ControlDark");
            nonWorkingColors.Add("ControlDarkDark");
            nonWorkingColors.Add("ControlText");
            nonWorkingColors.Add("Desktop");
            nonWorkingColors.Add("GrayText");
            nonWorkingColors.Add("ControlDark");
            nonWorkingColors.Add("Highlight");
            nonWorkingColors.Add("HotTrack");
            nonWorkingColors.Add("InactiveCaption");
            nonWorkingColors.Add("InfoText");
            nonWorkingColors.Add("MenuText");
            nonWorkingColors.Add("WindowFrame");
            nonWorkingColors.Add("WindowText");
            nonWorkingColors.Add("Black");
            nonWorkingColors.Add("DarkBlue");
            nonWorkingColors.Add("DarkGreen");
            nonWorkingColors.Add("DarkRed");
            nonWorkingColors.Add("DarkSlateBlue");
            nonWorkingColors.Add("DarkSlateGray");
            nonWorkingColors.Add("DimGray");
            nonWorkingColors.Add("Indigo");
            nonWorkingColors.Add("Maroon");
            nonWorkingColors.Add("MediumBlue");
            nonWorkingColors.Add("MidnightBlue");
            nonWorkingColors.Add("Navy");
            nonWorkingColors.Add("Purple");
            nonWorkingColors.Add("MenuHighlight");
            nonWorkingColors.Add("ButtonShadow");
            nonWorkingColors.Add("SaddleBrown");
            nonWorkingColors.Add("Control");
            nonWorkingColors.Add("ControlLight");
            nonWorkingColors.Add("HighlightText");
            nonWorkingColors.Add("InactiveBorder");
            nonWorkingColors.Add("Info");
            nonWorkingColors.Add("Menu");
            nonWorkingColors.Add("ScrollBar");
            nonWorkingColors.Add("Window");
            nonWorkingColors.Add("DarkGray");
            nonWorkingColors.Add("DarkMagenta");
            nonWorkingColors.Add("Gray");
            nonWorkingColors.Add("Snow");
            nonWorkingColors.Add("MenuBar");
            nonWorkingColors.Add("Bisque");
            nonWorkingColors.Add("GhostWhite");
            nonWorkingColors.Add("Ivory");
            nonWorkingColors.Add("Linen");
            nonWorkingColors.Add("MintCream");
            nonWorkingColors.Add("OldLace");
            nonWorkingColors.Add("Blue");
            nonWorkingColors.Add("SlateGray");
            nonWorkingColors.Add("Teal");
            nonWorkingColors.Add("Transparent");
            nonWorkingColors.Add("HoneyDew");
            nonWorkingColors.Add("FloralWhite");
            nonWorkingColors.Add("White");
            nonWorkingColors.Add("ButtonHighlight");
            // A color from allColors is kept only if its trimmed name is at most 15 characters
            // long and it is not in nonWorkingColors. For example, a 20-character name is dropped
            // even if it is not in the list.
            foreach (var item in allColors)
            {
                SednaColors newItem = new SednaColors();
                newItem.ColorName = item;
                if (!(newItem.ColorName.ToString().Trim().Length > 15))
                {
                    if (!nonWorkingColors.Contains(item))
                    {
                        ColorList.Add(newItem);
                    }
                }
            }
            // A new vehicle gets the color that follows the last used color (from GetLastColor) in
            // ColorList. With ColorList [A, B, C] and last color B, the loop sets nextColor on B
            // and takes C on the next pass. If the last color is C or is not in the list, no later
            // item is taken, and myColor stays "ActiveBorder".
            if (oTourVehicle.State == State.Inserted)
            {
                string lastColor = BelteTixMain.rClient.GetLastColor();
                bool nextColor = false;
                string myColor = "ActiveBorder";
                foreach (var item in ColorList)
                {
                    if (nextColor)
                    {
                        myColor = item.ColorName;
                        nextColor = false;
                    }
                    if (item.ColorName.Trim() == lastColor.Trim())
                    {
                        nextColor = true;
                    }

                }
                oTourVehicle.Color = myColor;
            }
            // In edit mode the operation code box is brought forward and the stored vehicle type
            // is shown in the type lookup. The focus steps at the end of Load run after this, so
            // aractipilookup still ends up in front with focus.
            if (islem == islemTipi.Duzeltme)
            {
                textEdit2.TabIndex = 0;
                textEdit2.BringToFront();
                textEdit2.Focus();
                aractipilookup.EditValue = oTourVehicle.VehicleType;
            }

            // Same next-after-last-color pick as above, applied to any vehicle that still has no
            // color here. An inserted vehicle was already given a name above, so this mostly
            // reaches existing records saved without one.
            if (string.IsNullOrEmpty(oTourVehicle.Color)) {
                string lastColor = BelteTixMain.rClient.GetLastColor();
                bool nextColor = false;
                string myColor = "ActiveBorder";
                foreach (var item in ColorList)
                {
                    if (nextColor)
                    {
                        myColor = item.ColorName;
                        nextColor = false;
                    }
                    if (item.ColorName.Trim() == lastColor.Trim())
                    {
                        nextColor = true;
                    }

                }
                oTourVehicle.Color = myColor;
            }
            // Binding must come after ColorList is filled, because the lookup and CustomDrawCell
            // both read from it.
            renlatorColorsBindingSource.DataSource = ColorList;
            Esnaflar.Clear();
            hizmetler.Clear();

            // Tints the color lookup with its current color. The displayed text must be a name
            // that ColorConverter understands.
            if (!string.IsNullOrEmpty(gridLookUpEdit1.Text))
            {
                System.Drawing.ColorConverter rr = new System.Drawing.ColorConverter();
                Color c = (Color)rr.ConvertFromString(gridLookUpEdit1.Text);

                gridLookUpEdit1.BackColor = c;
            }
            if (oTourVehicle.CostCurrencyId != null && oTourVehicle.CostCurrencyId > 0)
            {
            }
            aractipilookup.BringToFront();
            aractipilookup.Focus();
            // When the tabela is taken from the group code, both manual entry and the
            // fill-from-vehicle button are disabled.
            if (BelteTixMain.RenlatorParamater.UseGroupCodeForTabelaOnVehicle==true) {
                txtTabela.Enabled = false;
                simpleButton4.Enabled = false;
            }
        }

        private void barButtonItem2_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Escape closes the form, the same as barButtonItem2.
        /// </summary>
        private void AddTourVehicle_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }
        /// <summary>
        /// Paints each cell of the color dropdown in the color it names. A cell is painted only
        /// when its value equals a name in ColorList, so values outside the filtered list keep the
        /// default background.
        /// </summary>
        private void gridLookUpEdit1View_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            var color = Convert.ToString(gridLookUpEdit1View.GetRowCellValue(e.RowHandle, ColorName));
            foreach (var item in ColorList)
            {
                if (color == item.ColorName.ToString())
                {
                    ColorConverter rr = new ColorConverter();
                    var nColor = (Color)rr.ConvertFromString(color);
                    e.Appearance.BackColor = nColor;

                }
            }


        }

        /// <summary>
        /// The Delete buttons on this lookup and the ones below clear the editor's value, leaving
        /// that field empty.
        /// </summary>
        private void gridLookUpEdit1_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)
            {
                gridLookUpEdit1.EditValue = null;

            }
        }

        private void lookUpEdit1_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)
            {
                lookUpEdit1.EditValue = null;

            }
        }

        private void lookUpEdit3_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)
            {
                lookUpEdit3.EditValue = null;

            }
        }

        private void lookUpEdit6_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)
            {
                lookUpEdit6.EditValue = null;

            }
        }

        private void lookUpEdit7_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)
            {
                lookUpEdit7.EditValue = null;

            }
        }

        private void lookUpEdit2_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)
            {
                lookUpEdit2.EditValue = null;

            }
        }

        private void lookUpEdit4_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)
            {
                lookUpEdit4.EditValue = null;

            }
        }

        /// <summary>
        /// Repaints the lookup whenever a new color is chosen, using the same conversion as Load.
        /// Clearing the value leaves the previous tint in place, because empty text skips this
        /// step.
        /// </summary>
        private void gridLookUpEdit1_EditValueChanged(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(gridLookUpEdit1.Text))
            {
                System.Drawing.ColorConverter rr = new System.Drawing.ColorConverter();
                Color c = (Color)rr.ConvertFromString(gridLookUpEdit1.Text);

                gridLookUpEdit1.BackColor = c;
            }
        }

        private void searchLookUpEdit1_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)
            {
                searchLookUpEdit1.EditValue = null;
            }
        }

        private void searchLookUpEdit2_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)
            {
                searchLookUpEdit2.EditValue = null;
            }
        }

        private void searchLookUpEdit3_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)
            {
                searchLookUpEdit3.EditValue = null;
            }
        }

        private void searchLookUpEdit4_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)
            {
                searchLookUpEdit4.EditValue = null;
            }
        }

        /// <summary>
        /// Marks the edited row Updated unless it is Inserted. This way a row added in this session
        /// keeps its Inserted mark instead of being turned into an update.
        /// </summary>
        private void gridView6_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            TourVehicleCost oItem = gridView6.GetFocusedRow() as TourVehicleCost;
            if (oItem != null)
            {
                if (oItem.State != State.Inserted)
                {
                    oItem.State = State.Updated;
                }
            }
        }

        /// <summary>
        /// Gives a newly added cost row its starting values and links it to this vehicle's RecId.
        /// Cost starts at 0, which ValidateRow rejects, so the user must enter an amount before the
        /// row is accepted.
        /// </summary>
        private void gridView6_InitNewRow(object sender, InitNewRowEventArgs e)
        {
            TourVehicleCost oItem = gridView6.GetFocusedRow() as TourVehicleCost;
            if (oItem != null)
            {
                oItem.State = State.Inserted;
                oItem.Cost = 0;
                oItem.RecId = 0;
                oItem.TourVehicleId = oTourVehicle.RecId;
                oItem.TourType = 0;
            }
        }

        /// <summary>
        /// Deletes the focused cost row after a Yes/No confirmation, and No does nothing.
        /// </summary>
        private void simpleButton1_Click_1(object sender, EventArgs e)
        {
            DialogResult result = DevExpress.XtraEditors.XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Silinecek Onaylıyor Musunuz?"),
                      BelteTixMain.kelimeKontrol(this.Name, "Dikkat!"),
                      MessageBoxButtons.YesNo,
                      MessageBoxIcon.Question);
            if (result == DialogResult.No)
            {

            }
            else
            {

                TourVehicleCost oItem = gridView6.GetFocusedRow() as TourVehicleCost;
                if (oItem != null)
                {
                    // A row never saved is simply taken out of the list. A stored row stays in
                    // TourVehicleCosts marked Deleted, so that state is kept with the vehicle.
                    if (oItem.State == State.Inserted)
                    {
                        oTourVehicle.TourVehicleCosts.Remove(oItem);
                    }
                    else
                    {
                        oItem.State = State.Deleted;
                    }
                    // Rebinds the grid to a filtered copy so Deleted rows disappear from view. The
                    // copy holds the same TourVehicleCost objects, so later grid edits still
                    // change the items in TourVehicleCosts.
                    tourVehicleCostsBindingSource.DataSource = oTourVehicle.TourVehicleCosts.Where(p => p.State != State.Deleted).ToList();
                }
            }
        }

        /// <summary>
        /// Shows popupContainerControl1 over the whole form, and simpleButton2 hides it again.
        /// </summary>
        private void barButtonItem3_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            popupContainerControl1.Top = 0;
            popupContainerControl1.Left = 0;
            popupContainerControl1.Dock = DockStyle.Fill;
            popupContainerControl1.BringToFront();
            popupContainerControl1.Show();
        }

        private void simpleButton2_Click(object sender, EventArgs e)
        {
            popupContainerControl1.Hide();
            popupContainerControl1.Dock = DockStyle.Fill;

        }

        private void gridView6_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {

        }

        /// <summary>
        /// Checks currency, then cost definition, then amount, in that order. Because of else-if
        /// only the first problem is reported, on its column. A null value counts as 0, so an
        /// amount of null or 0 fails.
        /// </summary>
        private void gridView6_ValidateRow(object sender, ValidateRowEventArgs e)
        {
            TourVehicleCost oItem = e.Row as TourVehicleCost;
            if (oItem == null) return;
            if ((oItem.CurrId ?? 0) == 0)
            {
                e.ErrorText = e.ErrorText + "Döviz Seçiniz...\r\n";
                gridView6.SetColumnError(colCurrId, e.ErrorText);
                e.Valid = false;
            }
            else if ((oItem.TourVehicleCostDefId ?? 0) == 0)
            {
                e.ErrorText = e.ErrorText + "Tanım Seçiniz...\r\n";
                gridView6.SetColumnError(colTourVehicleCostDefId, e.ErrorText);
                e.Valid = false;
            }
            else if ((oItem.Cost ?? 0) == 0)
            {
                e.ErrorText = e.ErrorText + "Tutar Giriniz...\r\n";
                gridView6.SetColumnError(colCost, e.ErrorText);
                e.Valid = false;
            }


        }

        /// <summary>
        /// NoAction turns off the grid's own invalid-row handling, and the error text gathered in
        /// ValidateRow is shown in a message box instead.
        /// </summary>
        private void gridView6_InvalidRowException(object sender, InvalidRowExceptionEventArgs e)
        {
            e.ExceptionMode = DevExpress.XtraEditors.Controls.ExceptionMode.NoAction;
            DevExpress.XtraEditors.XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, e.ErrorText),
                                 BelteTixMain.kelimeKontrol(this.Name, "Kayıt Hata"),
                                 MessageBoxButtons.OK,
                                  MessageBoxIcon.Error);
        }

        private void textEdit2_EnabledChanged(object sender, EventArgs e)
        {

        }

        private void textEdit2_EditValueChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// spinEdit1 and lookUpEdit10 can be edited only while checkEdit1 is checked.
        /// </summary>
        private void checkEdit1_CheckedChanged(object sender, EventArgs e)
        {
            if (checkEdit1.Checked)
            {
                spinEdit1.ReadOnly = false;
                lookUpEdit10.ReadOnly = false;
            }
            else
            {
                spinEdit1.ReadOnly = true;
                lookUpEdit10.ReadOnly = true;
            }
        }

        private void btnaractipi_Click(object sender, EventArgs e)
        {
            textEdit2.BringToFront();
            textEdit2.Focus();
        }

        private void aractipilookup_EditValueChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Clearing the vehicle type brings the free-text operation code box forward and includes
        /// it in tab order.
        /// </summary>
        private void aractipilookup_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)
            {
                (sender as DevExpress.XtraEditors.LookUpEdit).EditValue = null;
                textEdit2.BringToFront();
                textEdit2.TabStop = true;

            }
        }

        private void simpleButton3_Click(object sender, EventArgs e)
        {
            aractipilookup.BringToFront();
            aractipilookup.Focus();
        }

        private void lookUpEdit5_EditValueChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Convert.ToInt32 returns 0 for a null value and throws for DBNull. The throw is swallowed
        /// here, so DBNull leaves VehicleId unchanged while clearing to null sets it to 0.
        /// </summary>
        private void searchLookUpEdit3_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                oTourVehicle.VehicleId = Convert.ToInt32(searchLookUpEdit3.EditValue);
            }
            catch
            {
            }
            if (searchLookUpEdit3.EditValue != null && !Convert.IsDBNull(searchLookUpEdit3.EditValue))
            {
                // With UpdateVehicleType on, the chosen vehicle's type and code are copied over. A
                // vehicle or type not found gives default values through FirstOrDefault, and the
                // type lookup is then cleared to null.
                if (BelteTixMain.RenlatorParamater.UpdateVehicleType == true)
                {
                    try
                    {
                        oTourVehicle.VehicleId = Convert.ToInt32(searchLookUpEdit3.EditValue);

                        oTourVehicle.VehicleType = BelteTixMain.VehicleList.Where(p => p.RecId == oTourVehicle.VehicleId)
                                                    .Select(s => s.VehicleTypeId).FirstOrDefault();
                        this.aractipilookup.EditValue = BelteTixMain.VehicleTypeList.Where(p => p.RecId == oTourVehicle.VehicleType).Select(s => (object)s.RecId).FirstOrDefault();

                        oTourVehicle.OperationCode = BelteTixMain.VehicleList.Where(p => p.RecId == oTourVehicle.VehicleId)
                                                   .Select(s => s.Code).FirstOrDefault();
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            // Fills the tabela number from the chosen vehicle only when the box is still empty, so
            // anything typed by hand is kept. simpleButton4 does the same fill but overwrites.
            if (searchLookUpEdit3.EditValue != null && !Convert.IsDBNull(searchLookUpEdit3.EditValue) && string.IsNullOrEmpty(txtTabela.Text))
            {
                Vehicle oVehicle = BelteTixMain.VehicleList.Where(p => p.RecId == Convert.ToInt32(searchLookUpEdit3.EditValue)).FirstOrDefault();
                if (oVehicle != null)
                {
                    if (!string.IsNullOrEmpty(oVehicle.TabelaNo))
                    {
                        txtTabela.Text = oVehicle.TabelaNo;
                    }
                }
            }
        }

        /// <summary>
        /// On leaving the type lookup, the type is stored on the vehicle. OperationCode is always
        /// taken from textEdit2.
        /// </summary>
        private void aractipilookup_Leave(object sender, EventArgs e)
        {
            if (aractipilookup.EditValue != null && !Convert.IsDBNull(aractipilookup.EditValue))
            {
                oTourVehicle.VehicleType = Convert.ToInt32(aractipilookup.EditValue);
                // Without vehicle management, an empty code box is first filled with the selected
                // type's VehicleCode. With vehicle management, the code box text is used as it is.
                if (BelteTixMain.RenlatorParamater.UseVehicleManagement == false)
                {
                    if (string.IsNullOrEmpty(textEdit2.Text))
                    {
                        VehicleType oItem = BelteTixMain.VehicleTypeList.Where(p => p.RecId == Convert.ToInt32(aractipilookup.EditValue)).FirstOrDefault();
                        if (oItem != null)
                        {
                            textEdit2.Text = oItem.VehicleCode;
                        }
                    }
                    oTourVehicle.OperationCode = textEdit2.Text;
                }
                else
                {
                    oTourVehicle.OperationCode = textEdit2.Text;
                }
            }
        }

        /// <summary>
        /// Only for a vehicle being added: the chosen vehicle's driver goes into searchLookUpEdit2
        /// and into DriverId. The binding source is then reset so bound editors show the changed
        /// fields.
        /// </summary>
        private void searchLookUpEdit3_Leave(object sender, EventArgs e)
        {
            if (searchLookUpEdit3.EditValue != null)
            {
                if (!Convert.IsDBNull(searchLookUpEdit3.EditValue))
                {
                    if (oTourVehicle.State == State.Inserted)
                    {
                        int vehicleId = Convert.ToInt32(searchLookUpEdit3.EditValue);
                        this.searchLookUpEdit2.EditValue = BelteTixMain.VehicleList
                                        .Where(p => p.RecId == vehicleId).Select(s => s.DriverId).FirstOrDefault();
                        oTourVehicle.DriverId = BelteTixMain.VehicleList
                                      .Where(p => p.RecId == vehicleId).Select(s => s.DriverId).FirstOrDefault();
                        oTourVehicle.VehicleId = vehicleId;
                        tourVehicleBindingSource.DataSource = oTourVehicle;
                    }
                }
            }
        }

        /// <summary>
        /// Copies the selected vehicle's tabela number into txtTabela, replacing what is there. A
        /// vehicle with no tabela number leaves the box as it is.
        /// </summary>
        private void simpleButton4_Click(object sender, EventArgs e)
        {
            if (searchLookUpEdit3.EditValue != null && !Convert.IsDBNull(searchLookUpEdit3.EditValue))
            {
                Vehicle oVehicle = BelteTixMain.VehicleList.Where(p => p.RecId == Convert.ToInt32(searchLookUpEdit3.EditValue)).FirstOrDefault();
                if (oVehicle != null)
                {
                    if (!string.IsNullOrEmpty(oVehicle.TabelaNo))
                    {
                        txtTabela.Text = oVehicle.TabelaNo;
                    }
                }
            }
        }

        private void AddTourVehicle_Shown(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Releases the designer's component container before the base form disposes itself.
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
