/*
 * Handles the pivot-grid report form's events: formatting cell and header text, keeping the grid
 * layout and two settings between sessions, and managing layouts saved on the server. On load, the
 * form restores a per-user layout file and reads its settings from the current user's registry
 * key, and on close it writes both back to the same places. The server layouts are PivotReport
 * records filtered by this form's category and the current user code. barEditItem1 holds the
 * selected record id, with 0 meaning none. Save handlers turn the grid layout into a string
 * through a Temp.xml file before calling UpdatePivotReport, and they reload the list when the call
 * succeeds.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Linq;
using System.IO;
using Microsoft.Win32;
using DevExpress.XtraEditors;
using BelteTix.Data;
using DevExpress.XtraRichEdit;
using DevExpress.XtraPivotGrid;
using System.Drawing
    .Printing;
using DevExpress.Data;

namespace BelteTix
{
    public partial class Inhouse : DevExpress.XtraEditors.XtraForm
    {
        private void barButtonItem5_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Export2AnyDocument is handed the "pdf" key.
            Export2AnyDocument("pdf");
        }

        private void InHouseControl_FieldValueDisplayText(object sender, DevExpress.XtraPivotGrid.PivotFieldDisplayTextEventArgs e)
        {
            // Only value headers of the StayDate field are reformatted, to a zero-padded day/month
            // string: day 5 of month 3 shows as "05/03". The year is dropped.
            if (e.ValueType == DevExpress.XtraPivotGrid.PivotGridValueType.Value)
                if (e.Value != null && e.Field.FieldName == "StayDate")
                {
                    DateTime tarih = (DateTime)e.Value;
                    int ay = tarih.Month;
                    int gun = tarih.Day;
                    if (gun > 0 && ay > 0)
                        e.DisplayText = String.Format("{0}/{1}", gun.ToString().PadLeft(2, '0'), ay.ToString().PadLeft(2, '0'));
                }
        }

        private void Inhouse_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Closing here runs Inhouse_FormClosing, so the layout and settings are saved as with
            // any other close.
            if (e.KeyCode == System.Windows.Forms.Keys.Escape)
            {
                this.Close();
            }
        }

        private void InHouseControl_CustomDrawCell(object sender, DevExpress.XtraPivotGrid.PivotCustomDrawCellEventArgs e)
        {
        }

        private void Inhouse_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // The path joins the layout folder, the user name and the control name, so each user
            // keeps a separate layout. Inhouse_Load builds the same string to read it back.
            string xmlLocation = BelteTixMain.xmlPath + BelteTixMain.bizimUser.UserName + this.InHouseControl.Name + ".xml";

            this.InHouseControl.SaveLayoutToXml(xmlLocation);

            // The check box is stored as the string "1" or "0", and roundCount as its EditValue
            // text, so Inhouse_Load can convert both back through Convert.ToInt32.
            Microsoft.Win32.RegistryKey RenlatorWeb = Registry.CurrentUser.OpenSubKey(@"Software\BelteTix", true);
            RenlatorWeb.SetValue("Inhouse_checkEdit1", checkEdit1.Checked ? "1" : "0");
            RenlatorWeb.SetValue("Inhouse_roundCount", this.roundCount.EditValue.ToString());
            RenlatorWeb.Close();
        }

        private void Inhouse_Load(object sender, EventArgs e)
        {
            // Each radio item's Description is passed through kelimeKontrol with the form name,
            // and the result replaces it.
            for (int i = 0; i < this.radioGroup1.Properties.Items.Count; i++)
            {
                this.radioGroup1.Properties.Items[i].Description = BelteTixMain.kelimeKontrol(this.Name, this.radioGroup1.Properties.Items[i].Description, false);
            }
            for (int i = 0; i < this.radioGroup2.Properties.Items.Count; i++)
            {
                this.radioGroup2.Properties.Items[i].Description = BelteTixMain.kelimeKontrol(this.Name, this.radioGroup2.Properties.Items[i].Description, false);
            }

            this.colHotelCode.Caption = BelteTixMain.kelimeKontrol(this.Name, this.colHotelCode.Caption, false);
            this.colHotelName.Caption = BelteTixMain.kelimeKontrol(this.Name, this.colHotelName.Caption, false);
            this.gridColumn18.Caption = BelteTixMain.kelimeKontrol(this.Name, this.gridColumn18.Caption, false);
            this.gridColumn19.Caption = BelteTixMain.kelimeKontrol(this.Name, this.gridColumn19.Caption, false);
            this.gridColumn21.Caption = BelteTixMain.kelimeKontrol(this.Name, this.gridColumn21.Caption, false);
            this.gridColumn22.Caption = BelteTixMain.kelimeKontrol(this.Name, this.gridColumn22.Caption, false);

            string xmlLocation = BelteTixMain.xmlPath + BelteTixMain.bizimUser.UserName + this.InHouseControl.Name + ".xml";

            // The file exists only after an earlier close has saved it; on a first run the
            // designer layout stays.
            if (File.Exists(xmlLocation) == true)
            {
                this.InHouseControl.RestoreLayoutFromXml(xmlLocation);
                // These settings are applied after the restore, so they override whatever the
                // saved XML held for the expression, the two hidden fields and printing of filter
                // headers.
                pivotGridField3.UnboundExpression = "([Child] + [Baby]) - [FreeChild]";
                pivotGridField4.Visible = false;
                fieldFreeBaby.Visible = false;
                InHouseControl.OptionsPrint.PrintFilterHeaders = DevExpress.Utils.DefaultBoolean.True;
            }

            Microsoft.Win32.RegistryKey myKey = Registry.CurrentUser.OpenSubKey(@"Software\BelteTix", true);
            String[] testNames = myKey.GetValueNames();
            // Both defaults are written only when "Inhouse_checkEdit1" is missing, so a key
            // holding just that value gets no roundCount default.
            if (testNames.Contains("Inhouse_checkEdit1") == false)
            {
                myKey.SetValue("Inhouse_checkEdit1", "0");
                myKey.SetValue("Inhouse_roundCount", "2");
            }
            // The stored string is made an integer and then a boolean: "1" gives true, "0" gives
            // false.
            this.checkEdit1.Checked =Convert.ToBoolean(Convert.ToInt32(myKey.GetValue("Inhouse_checkEdit1")));
            this.roundCount.EditValue = Convert.ToInt32(myKey.GetValue("Inhouse_roundCount"));
            myKey.Close();

            // Only reports whose Category matches this form's category and whose UserCode matches
            // the current user are listed.
            pivotReportBindingSource.DataSource = BelteTixMain.rClient.GetPivotReportList().Where(p => p.Category == this.category && p.UserCode == BelteTixMain.bizimUser.UserCode).ToList();
        }

        private void lookUpEdit1_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // Only the Plus button acts: it resets this editor to 0, sends it behind other
            // controls and opens OperatorlookUpEdit2's popup.
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Plus)
            {
                ((DevExpress.XtraEditors.LookUpEdit)sender).EditValue = 0;
                ((DevExpress.XtraEditors.LookUpEdit)sender).SendToBack();
                this.OperatorlookUpEdit2.ShowPopup();
            }
        }
        private void simpleButton3_Click(object sender, EventArgs e)
        {
            // Validate and EndEdit commit any pending edits in the popup's editors before their
            // text is read.
            this.Validate();
            this.pivotReportBindingSource.EndEdit();

            // An empty code aborts silently; with a code set, the user must answer Yes before
            // anything is sent.
            if (string.IsNullOrEmpty(this.codeTextEdit.Text) == false)
                if (MessageBox.Show("Kaydı onaylıyormusunuz?", "Dikkat", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                {
                    // An empty, null or database-null selection is set to 0 before Convert.ToInt32
                    // runs. Zero means "no saved layout selected" throughout this form.
                    if (Convert.ToString(this.barEditItem1.EditValue) == "")
                    {
                        this.barEditItem1.EditValue = 0;
                    }

                    BelteTix.Data.PivotReport PRS = new BelteTix.Data.PivotReport();

                    // A non-zero id updates that server record, keeping its other fields; zero
                    // builds a new record marked Added.
                    if (Convert.ToInt32(this.barEditItem1.EditValue) != 0)
                    {
                        this.Cursor = Cursors.WaitCursor;

                        PRS = BelteTixMain.rClient.GetPivotReport(Convert.ToInt32(this.barEditItem1.EditValue));
                        PRS.Category = this.category;
                        PRS.Code = this.codeTextEdit.Text;
                        PRS.Remark = this.remarkTextEdit.Text;
                        PRS.State = State.Modified;
                        PRS.Category = this.category;
                        // The grid can only write its layout to a file here, so it goes to
                        // Temp.xml in the working directory and is read back as a string into
                        // XmlData.
                        this.InHouseControl.SaveLayoutToXml("Temp.xml");
                        StreamReader sr = new StreamReader("Temp.xml");
                        PRS.XmlData = sr.ReadToEnd();
                        sr.Close();
                    }
                    else
                    {
                        PRS.Code = this.codeTextEdit.Text;
                        PRS.Remark = this.remarkTextEdit.Text;
                        PRS.State = State.Added;
                        PRS.Category = this.category;
                        this.InHouseControl.SaveLayoutToXml("Temp.xml");
                        StreamReader sr = new StreamReader("Temp.xml");
                        PRS.XmlData = sr.ReadToEnd();
                        sr.Close();
                    }

                    // UpdatePivotReport picks insert or update from State. The cursor goes back to
                    // Default after the call on both paths.
                    BelteTix.Framework.returnMessage rm = BelteTixMain.rClient.UpdatePivotReport(PRS);
                    this.Cursor = Cursors.Default;

                    if (rm.ErrorType != BelteTix.Framework.ReturnErrorTypes.Success)
                    {
                        MessageBox.Show(rm.Message, "Dikkat", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    }
                    else
                    {
                        // After a successful save the popup closes, the list is reloaded so a new
                        // record gets its id, and the code and remark boxes are cleared for the
                        // next entry.
                        this.popupControlContainer1.Visible = false;

                        pivotReportBindingSource.DataSource = BelteTixMain.rClient.GetPivotReportList().Where(p => p.Category == this.category && p.UserCode == BelteTixMain.bizimUser.UserCode).ToList();

                        this.codeTextEdit.Text = string.Empty;
                        this.remarkTextEdit.Text = string.Empty;
                    }
                }
        }

        private void barButtonItem7_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Empty values become 0 here, as in the other handlers, so Convert.ToInt32 gets a
            // number.
            if (Convert.ToString(this.barEditItem1.EditValue) == "")
            {
                this.barEditItem1.EditValue = 0;
            }

            // The popup opens prefilled with the chosen record's code and remark only when one is
            // selected; simpleButton3 then saves those edits under the same id.
            if (Convert.ToInt32(this.barEditItem1.EditValue) > 0)
            {
                this.popupControlContainer1.Visible = true;

                BelteTix.Data.PivotReport PRS = BelteTixMain.rClient.GetPivotReport(Convert.ToInt32(this.barEditItem1.EditValue));
                PRS.Category = this.category;
                this.codeTextEdit.Text = PRS.Code;
                this.remarkTextEdit.Text = PRS.Remark;

                PRS.State = State.Modified;
            }
        }

        private void barButtonItem6_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (Convert.ToString(this.barEditItem1.EditValue) == "")
            {
                this.barEditItem1.EditValue = 0;
            }

            // With no selection, a quick save can't overwrite anything, so the popup opens for
            // naming a new layout instead.
            if (Convert.ToInt32(this.barEditItem1.EditValue) == 0)
            {
                this.popupControlContainer1.Visible = true;
            }
            else
            {
                this.Cursor = Cursors.WaitCursor;

                // The existing record is fetched so its code and remark are kept, and only XmlData
                // is replaced with the current layout.
                BelteTix.Data.PivotReport PRS = BelteTixMain.rClient.GetPivotReport(Convert.ToInt32(this.barEditItem1.EditValue));
                PRS.Category = this.category;
                PRS.State = State.Modified;

                this.InHouseControl.SaveLayoutToXml("Temp.xml");
                StreamReader sr = new StreamReader("Temp.xml");

                PRS.XmlData = sr.ReadToEnd();
                sr.Close();

                BelteTix.Framework.returnMessage rm = BelteTixMain.rClient.UpdatePivotReport(PRS);

                this.Cursor = Cursors.Default;

                if (rm.ErrorType != BelteTix.Framework.ReturnErrorTypes.Success)
                {
                    MessageBox.Show(rm.Message, "Dikkat", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
                else
                {
                    this.popupControlContainer1.Visible = false;

                    pivotReportBindingSource.DataSource = BelteTixMain.rClient.GetPivotReportList().Where(p => p.Category == this.category && p.UserCode == BelteTixMain.bizimUser.UserCode).ToList();

                    // The confirmation text goes through kelimeKontrol like the form's other
                    // captions.
                    DevExpress.XtraEditors.XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Dizayn Kayıt Edildi", false));
                }
            }
        }

        private void barEditItem1_EditValueChanged(object sender, EventArgs e)
        {
            if (Convert.ToString(this.barEditItem1.EditValue) == "")
            {
                this.barEditItem1.EditValue = 0;
            }

            // Choosing a saved layout applies it to the grid at once; with id 0 or null XmlData
            // the grid keeps its current layout.
            if (Convert.ToInt32(this.barEditItem1.EditValue) != 0)
            {
                BelteTix.Data.PivotReport PRS = BelteTixMain.rClient.GetPivotReport(Convert.ToInt32(this.barEditItem1.EditValue));

                if (PRS.XmlData != null)
                {
                    // The stored XML is turned back into bytes as UTF-8 before the grid reads
                    // the layout.
                    byte[] byteArray = Encoding.UTF8.GetBytes(PRS.XmlData);
                    MemoryStream stream = new MemoryStream(byteArray);

                    this.InHouseControl.RestoreLayoutFromStream(stream);
                }
            }
        }

        private void simpleButton2_Click(object sender, EventArgs e)
        {
            // Cancelling clears the boxes and hides the popup without any server call.
            this.codeTextEdit.Text = string.Empty;
            this.remarkTextEdit.Text = string.Empty;

            this.popupControlContainer1.Hide();
        }

        private void barButtonItem8_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.codeTextEdit.Text = string.Empty;
            this.remarkTextEdit.Text = string.Empty;
           
            // Resetting the selection to 0 makes simpleButton3 take its Added path, so this always
            // creates a new record.
            this.barEditItem1.EditValue = 0;
            this.popupControlContainer1.Visible = true;
        }

        private void barButtonItem1_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                // The preview opens only when at least one printer is installed; otherwise a
                // message is shown. Any exception from either step is caught and nothing more
                // happens.
                if (PrinterSettings.InstalledPrinters.Count > 0)
                {
                    InHouseControl.ShowPrintPreview();
                }
                else
                {
                    MessageBox.Show("Yüklü Printer bulunamadı");
                }
            }
            catch (Exception)
            {
            }
        }

        private void InHouseControl_CustomCellDisplayText(object sender, DevExpress.XtraPivotGrid.PivotCellDisplayTextEventArgs e)
        {
            // Cells with no data field are left as they are.
            if (e == null ||e.DataField == null)
            {
                return;
            }
            // A zero in RoomNumber, Amount or BuyAmount shows as an empty cell; the test compares
            // the value's ToString with "0".
            if (e.DataField.FieldName == "RoomNumber" && e.Value != null && e.Value.ToString() == "0")
                e.DisplayText = "";

            if (e.DataField.FieldName == "Amount" && e.Value != null && e.Value.ToString() == "0")
                e.DisplayText = "";

            if (e.DataField.FieldName == "BuyAmount" && e.Value != null && e.Value.ToString() == "0")
                e.DisplayText = "";
        }

        protected override void Dispose(bool disposing)
        {
            // The designer's components container is disposed only on an explicit Dispose, and not
            // from a finalizer; the base form then releases its own handles.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
