/*
 * Sets up and drives a report filter form whose layout and content depend on the kategori field.
 * On load it localizes captions, shows or hides filter editors for categories 20, 36 and 38, picks
 * a free-text or default-list editor for each of three reservation codes, and restores the chosen
 * layout, language and one filter from the current user's registry. The layout list is
 * oReportList, fetched from rClient with a "Default" entry of recId 0 appended. That list, and the
 * layout id held in barEditItem1, drive which layout file the report designer opens and saves.
 * Delete-button handlers clear editors, and the group variants also send the editor to the back.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraReports.UI;
using System.Collections.Generic;
using BelteTix.Data;
using DevExpress.XtraReports.UserDesigner;
using System.Data;
using Microsoft.Win32;
using System.ServiceModel;

namespace BelteTix.Reports
{
    public partial class _020_HotelIncomeFilter : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Runs once when the form loads. oReportList must be fetched here before the designer,
        /// designer-load or sync handlers read it, and the registry reads come last so stored
        /// values override the defaults set just above them.
        /// </summary>
        private void _014_HotelIncomeFilter_Load(object sender, EventArgs e)
        {
            // Each column caption is passed through kelimeKontrol with the form's Name, and the
            // result replaces the caption.
            colHotelCode.Caption = BelteTixMain.kelimeKontrol(this.Name, colHotelCode.Caption, false);
            colHotelName.Caption = BelteTixMain.kelimeKontrol(this.Name, colHotelName.Caption, false);
            colOperatorCode.Caption = BelteTixMain.kelimeKontrol(this.Name, colOperatorCode.Caption, false);
            colOperatorName.Caption = BelteTixMain.kelimeKontrol(this.Name, colOperatorName.Caption, false);

            colRemark.Caption = BelteTixMain.kelimeKontrol(this.Name, colRemark.Caption, false);
            colCode.Caption = BelteTixMain.kelimeKontrol(this.Name, colCode.Caption, false);

            // Each radioGroup1 item description is passed through kelimeKontrol in the same way.
            for (int i = 0; i < radioGroup1.Properties.Items.Count; i++)
            {
                radioGroup1.Properties.Items[i].Description = BelteTixMain.kelimeKontrol(this.Name, radioGroup1.Properties.Items[i].Description, false);
            }
            for (int i = 0; i < radioGroup1.Properties.Items.Count; i++)
            {
                radioGroup1.Properties.Items[i].Description = BelteTixMain.kelimeKontrol(this.Name, radioGroup1.Properties.Items[i].Description, false);
            }
            this.localize(false, this.Name);
            LoadRegedit(checkedComboBoxEdit2);
            // The report designer button is shown only when bizimUser.ReportDesigner is true, so
            // other users cannot open barButtonItem2_ItemClick.
            if (BelteTixMain.bizimUser.ReportDesigner)
            {
                barButtonItem2.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;

            }
            else
            {
                barButtonItem2.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            }
            // These three labels are handed to codeCaptioner together with the "Reservations"
            // table name.
            List<DevExpress.XtraEditors.LabelControl> lblList = new List<DevExpress.XtraEditors.LabelControl>();
            lblList.Add(labelControl26);
            lblList.Add(labelControl28);
            lblList.Add(labelControl25);
            codeCaptioner.UpdateLabel(lblList, "Reservations");
            // FirstOrDefault takes the first CodeCaption matching both the code name and the
            // "Reservations" table, or null when none matches.
            CodeCaption code1 = BelteTixMain.codeCaptionList.Where(cl => cl.CodeName == "Code1" && cl.TableName == "Reservations").FirstOrDefault();
            CodeCaption code2 = BelteTixMain.codeCaptionList.Where(cl => cl.CodeName == "Code2" && cl.TableName == "Reservations").FirstOrDefault();
            CodeCaption code3 = BelteTixMain.codeCaptionList.Where(cl => cl.CodeName == "Code3" && cl.TableName == "Reservations").FirstOrDefault();
            // When Code1 has a list of defaults, the free-text editor is unbound and hidden and
            // the lookup's binding source gets that list. Otherwise the lookup is unbound and
            // hidden. Either way only one of the two editors still carries a binding.
            if (code1.CodeDefaults.Count > 0)
            {
                code1TextEdit.DataBindings.Clear();
                code1TextEdit.Visible = false;
                codeDefaultsBindingSource.DataSource = code1.CodeDefaults;
            }
            else
            {
                code1LookUpEdit.DataBindings.Clear();
                code1LookUpEdit.Visible = false;
            }
            // Code2 follows the same choice as Code1, feeding codeDefaultsBindingSource1.
            if (code2.CodeDefaults.Count > 0)
            {
                code2TextEdit.DataBindings.Clear();
                code2TextEdit.Visible = false;
                codeDefaultsBindingSource1.DataSource = code2.CodeDefaults;
            }
            else
            {
                code2LookUpEdit.DataBindings.Clear();
                code2LookUpEdit.Visible = false;
            }
            // Code3 follows the same choice, feeding codeDefaultsBindingSource2.
            if (code3.CodeDefaults.Count > 0)
            {
                code3TextEdit.DataBindings.Clear();
                code3TextEdit.Visible = false;
                codeDefaultsBindingSource2.DataSource = code3.CodeDefaults;
            }
            else
            {
                code3LookUpEdit.DataBindings.Clear();
                code3LookUpEdit.Visible = false;
            }
            // Only kategori 20 reveals labelControl37 and comboEB.
            if (this.kategori == 20)
            {
                labelControl37.Visible = comboEB.Visible = true;
            }
            // For kategori 36, checkEdit1 takes over ShowCustomercheckEdit1's position, the
            // customer and other filters are hidden, radioGroup1 is shown, and the title becomes
            // the kelimeKontrol result for its text.
            if (this.kategori == 36)
            {
                checkEdit1.Location = ShowCustomercheckEdit1.Location;
                ShowCustomercheckEdit1.Visible = false;
                labelControl15.Visible = false;
                checkedComboBoxEdit3.Visible = false;

                radioGroup1.Visible = true;
                checkedComboBoxEdit4.Visible = false;
                labelControl23.Visible = false;
                labelControl24.Visible = false;
                checkedComboBoxEdit5.Visible = false;
                this.Text = BelteTixMain.kelimeKontrol(this.Name, "Otel Proforma Listesi", false);
            }
            // Kategori 38 hides the same set of controls as 36, and also hides checkEdit1 and
            // panelControl1.
            if (this.kategori == 38)
            {
                checkEdit1.Location = ShowCustomercheckEdit1.Location;
                ShowCustomercheckEdit1.Visible = false;
                labelControl15.Visible = false;
                checkedComboBoxEdit3.Visible = false;

                radioGroup1.Visible = true;
                checkedComboBoxEdit4.Visible = false;
                labelControl23.Visible = false;
                labelControl24.Visible = false;
                checkedComboBoxEdit5.Visible = false;
                ShowCustomercheckEdit1.Visible = false;
                checkEdit1.Visible = false;
                panelControl1.Visible = false;
                this.Text = BelteTixMain.kelimeKontrol(this.Name, "Detaylı Fatura Listesi", false);
            }
            // Both record dates start at today's date, with no time part.
            RecBegdate.DateTime = DateTime.Today;
            RecEndDate.DateTime = DateTime.Today;
            // A "Default" entry with recId 0 is appended after the server list. Elsewhere a layout
            // id of 0 means no saved file, so the designer uses the report's built-in layout.
            oReportList = BelteTixMain.rClient.getReportList(kategori);
            ReportInfo ri = new ReportInfo();
            ri.deleted = 0;
            ri.fileName = "Default";
            ri.hash = "";
            ri.recId = Convert.ToInt32(0);
            ri.updateDate = DateTime.Today;
            oReportList.Add(ri);
            // Market and operator-group lookups display Remark and store RecId as their edit
            // value.
            MarketsearchLookUpEdit1.Properties.DataSource = BelteTixMain.MarketList;
            MarketsearchLookUpEdit1.Properties.DisplayMember = "Remark";
            MarketsearchLookUpEdit1.Properties.ValueMember = "RecId";
            OperatorGrouplookUpEdit1.Properties.DataSource = OpGroupBindingSource;
            OperatorGrouplookUpEdit1.Properties.DisplayMember = "Remark";
            OperatorGrouplookUpEdit1.Properties.ValueMember = "RecId";
            // The form group list is requested for the "Operatör" form name.
            FormcheckedComboBoxEdit4.Properties.DataSource = BelteTixMain.rClient.GetFormGroupList("Operatör");
            FormcheckedComboBoxEdit4.Properties.DisplayMember = "GroupName";
            FormcheckedComboBoxEdit4.Properties.ValueMember = "RecId";

            // Only entries with deleted == 0 are offered, sorted by recId. For example, server ids
            // 5 and 2 plus Default give 0, 2, 5, so Default comes before any positive id.
            reportInfoBindingSource.DataSource = oReportList.Where(cl => cl.deleted == 0).OrderBy(cl => cl.recId).ToList();
            barEditItem1.EditValue = 0;
            // The key is opened writable because missing values are created below. GetValueNames
            // is read once, so every Contains check below uses this snapshot.
            RegistryKey belteKey = Registry.CurrentUser.OpenSubKey(@"Software\BelteTix", true);
            string[] subkeyStrings = belteKey.GetValueNames();
            // The layout choice is stored per kategori under the barEditItem1 Name followed by the
            // number. For example, a Name N and kategori 36 give "N36". If it is missing, "0" is
            // written; otherwise the trimmed string is parsed, so " 12 " becomes 12.
            if (subkeyStrings.Contains(barEditItem1.Name + kategori.ToString()) == false)
            {
                barEditItem1.EditValue = 0;
                belteKey.SetValue(barEditItem1.Name + kategori.ToString(), "0");

            }
            else
            {
                barEditItem1.EditValue = Convert.ToInt32(belteKey.GetValue(barEditItem1.Name + kategori.ToString()).ToString().Trim());

            }
            // If no language is stored, "Tur" is written but LangbarEditItem1 keeps its current
            // value for this session. If one is stored, the trimmed value is loaded.
            if (subkeyStrings.Contains("DefaultLang_" + kategori.ToString()) == false)
            {

                belteKey.SetValue("DefaultLang_" + kategori.ToString(), "Tur");

            }
            else
            {
                LangbarEditItem1.EditValue = belteKey.GetValue("DefaultLang_" + kategori.ToString()).ToString().Trim();

            }

            // This value name uses an underscore, as in "N_36". If it is missing, the current
            // EditValue is saved, and Convert.ToString turns a null value into an empty string.
            // Otherwise the saved string is restored.
            if (subkeyStrings.Contains(checkedComboBoxEdit3.Name + "_" + kategori.ToString()) == false)
            {

                belteKey.SetValue(checkedComboBoxEdit3.Name + "_" + kategori.ToString(), Convert.ToString(checkedComboBoxEdit3.EditValue));

            }
            else
            {
                checkedComboBoxEdit3.EditValue = Convert.ToString(belteKey.GetValue(checkedComboBoxEdit3.Name + "_" + kategori.ToString()).ToString().Trim());

            }
            // Closing the key releases the handle opened above.
            belteKey.Close();
          

        }

       

        
        /// <summary>
        /// Opens the hotel group picker over the hotel search editor.
        /// </summary>
        private void simpleButton5_Click(object sender, EventArgs e)
        {
            GetGroup("Otel", OtelsearchLookUpEdit1, OtelGrouplookUpEdit1);
        }

        /// <summary>
        /// Loads the group list for formName, clears the single-item editor, and raises grouplookup
        /// to the front with its popup open. ButtonClickGroup later sends the group editor back to
        /// uncover the one beneath.
        /// </summary>
        private void GetGroup(string formName, SearchLookUpEdit searchlook, LookUpEdit grouplookup)
        {
            grouplookup.Properties.DataSource = BelteTixMain.rClient.GetFormGroupList(formName);
            searchlook.EditValue = null;
            grouplookup.Visible = true;
            grouplookup.BringToFront();
            grouplookup.ShowPopup();
        }
        /// <summary>
        /// Same as GetGroup, but the cleared editor is a CheckedComboBoxEdit.
        /// </summary>
        private void GetGroupCombo(string formName, CheckedComboBoxEdit CheckLook, LookUpEdit grouplookup)
        {
            grouplookup.Properties.DataSource = BelteTixMain.rClient.GetFormGroupList(formName);
            CheckLook.EditValue = null;
            grouplookup.Visible = true;
            grouplookup.BringToFront();
            grouplookup.ShowPopup();
        }
        /// <summary>
        /// For operators, the group list comes from OpGroupBindingSource, which was bound at load,
        /// so no server call is made here.
        /// </summary>
        private void simpleButton1_Click(object sender, EventArgs e)
        {
            OperatorsearchLookUpEdit1.EditValue = null;
            OperatorGrouplookUpEdit1.Visible = true;
            OperatorGrouplookUpEdit1.BringToFront();
            OperatorGrouplookUpEdit1.ShowPopup();
        }

        /// <summary>
        /// Handles only the Delete button on group editors. It clears the value and sends the
        /// control to the back, undoing the BringToFront from GetGroup. Types are compared with
        /// GetType() == typeof, so a subclass of these editors matches no branch.
        /// </summary>
        private void ButtonClickGroup(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)
            {
                if (sender.GetType() == typeof(SearchLookUpEdit))
                {
                    ((SearchLookUpEdit)(sender)).EditValue = null;
                    ((SearchLookUpEdit)(sender)).SendToBack();
                }
                if (sender.GetType() == typeof(DateEdit))
                {
                    ((DateEdit)(sender)).EditValue = null;
                    ((DateEdit)(sender)).SendToBack();
                }
                if (sender.GetType() == typeof(CheckedComboBoxEdit))
                {
                    ((CheckedComboBoxEdit)(sender)).EditValue = null;
                    ((CheckedComboBoxEdit)(sender)).SelectedText = null;
                    ((CheckedComboBoxEdit)(sender)).SendToBack();
                }
                if (sender.GetType() == typeof(LookUpEdit))
                {
                    ((LookUpEdit)(sender)).EditValue = null;
                    ((LookUpEdit)(sender)).SendToBack();
                }
                if (sender.GetType() == typeof(GridLookUpEdit))
                {
                    ((GridLookUpEdit)(sender)).EditValue = null;
                    ((GridLookUpEdit)(sender)).SendToBack();
                }
                if (sender.GetType() == typeof(CalcEdit))
                {
                    ((CalcEdit)(sender)).EditValue = null;
                    ((CalcEdit)(sender)).SendToBack();
                }

            }

        }

        /// <summary>
        /// Same exact-type Delete handling as ButtonClickGroup, but only the value is cleared and
        /// the control stays in place.
        /// </summary>
        private void ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)
            {
                if (sender.GetType() == typeof(SearchLookUpEdit))
                {
                    ((SearchLookUpEdit)(sender)).EditValue = null;


                }
                if (sender.GetType() == typeof(DateEdit))
                {
                    ((DateEdit)(sender)).EditValue = null;

                }
                if (sender.GetType() == typeof(CheckedComboBoxEdit))
                {
                    ((CheckedComboBoxEdit)(sender)).EditValue = null;

                }
                if (sender.GetType() == typeof(LookUpEdit))
                {
                    ((LookUpEdit)(sender)).EditValue = null;

                }
                if (sender.GetType() == typeof(GridLookUpEdit))
                {
                    ((GridLookUpEdit)(sender)).EditValue = null;

                }
                if (sender.GetType() == typeof(CalcEdit))
                {
                    ((CalcEdit)(sender)).EditValue = null;

                }

            }
        }

        /// <summary>
        /// Runs when the designer finishes loading a report. It sets FileName so that saving writes
        /// into BelteTixMain.reportPath.
        /// </summary>
        private void mdiController_DesignPanelLoaded(object sender, DevExpress.XtraReports.UserDesigner.DesignerLoadedEventArgs e)
        {
            XRDesignPanel designPanel = e.DesignerHost.GetService(typeof(XRDesignPanel)) as XRDesignPanel;
            // A layout id of 0 means the "Default" entry added at load time, which has no saved
            // file, so the path is built from the report name instead of a ReportInfo; an id no
            // longer in oReportList is treated the same way.
            if (Convert.ToInt32(barEditItem1.EditValue) != 0 && oReportList.Any(cl => cl.recId == Convert.ToInt32(barEditItem1.EditValue)))
            {
                int reportId = Convert.ToInt32(barEditItem1.EditValue);

                ReportInfo ri = oReportList.Where(cl => cl.recId == reportId).FirstOrDefault();
                designPanel.FileName = BelteTixMain.reportPath + "\\" + ri.fileName.Trim();
            }
            else
            {
                // The file name is the report's Name without its first character, plus ".repx".
                // For example, a Name "xAbc" gives "Abc.repx".
                designPanel.FileName = BelteTixMain.reportPath + "\\" + designPanel.Report.Name.Substring(1, designPanel.Report.Name.Length - 1) + ".repx";

                //Öncelikle panelin previewdan çıkması gerekiyor. Bu sebeple refreah ediyoruz.
                designPanel.Refresh();
            }
            // Restores the cursor that barButtonItem2_ItemClick set to WaitCursor before opening
            // the designer.
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Picks the report class by kategori: 36 opens _036_ProformaListReport, 38 opens
        /// _038_DetailInvoiceList, and any other value opens _020_HotelIncomeList. The
        /// DesignPanelLoaded handler is attached before OpenReport so it sees the panel load.
        /// </summary>
        private void barButtonItem2_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            XRDesignForm form = new XRDesignForm();
            mdiController = form.DesignMdiController;
            mdiController.DesignPanelLoaded +=
                     new DesignerLoadedEventHandler(mdiController_DesignPanelLoaded);
            if (kategori != 36 && kategori != 38)
            {



                _020_HotelIncomeList htl = new _020_HotelIncomeList();
                // A saved layout is loaded only for a nonzero id found in oReportList. Otherwise
                // the report keeps its built-in layout and the loaded handler names the file from
                // the report name.
                if (Convert.ToInt32(barEditItem1.EditValue) != 0)
                {
                    int reportId = Convert.ToInt32(barEditItem1.EditValue);

                    ReportInfo ri = oReportList.Where(cl => cl.recId == reportId).FirstOrDefault();

                    if (ri != null)
                        htl.LoadLayout(BelteTixMain.reportPath + "\\" + ri.fileName.Trim());
                }
                mdiController.OpenReport(htl);
                // ShowDialog blocks until the designer closes, and then the active panel's report
                // is closed.
                form.ShowDialog();
                //---rapor tasarım ekranı kapatıyor ve gereksiz rapor yaratmıyor.
                if (mdiController.ActiveDesignPanel != null)
                {
                    mdiController.ActiveDesignPanel.CloseReport();
                }
            }
            if (kategori == 36)
            {

                _036_ProformaListReport htl = new _036_ProformaListReport();
                if (Convert.ToInt32(barEditItem1.EditValue) != 0)
                {
                    int reportId = Convert.ToInt32(barEditItem1.EditValue);

                    ReportInfo ri = oReportList.Where(cl => cl.recId == reportId).FirstOrDefault();

                    if (ri != null)
                        htl.LoadLayout(BelteTixMain.reportPath + "\\" + ri.fileName.Trim());
                }
                mdiController.OpenReport(htl);
                form.ShowDialog();
                //---rapor tasarım ekranı kapatıyor ve gereksiz rapor yaratmıyor.
                if (mdiController.ActiveDesignPanel != null)
                {
                    mdiController.ActiveDesignPanel.CloseReport();
                }
            }
            if (kategori == 38)
            {
                _038_DetailInvoiceList htl = new _038_DetailInvoiceList();
                if (Convert.ToInt32(barEditItem1.EditValue) != 0)
                {
                    int reportId = Convert.ToInt32(barEditItem1.EditValue);

                    ReportInfo ri = oReportList.Where(cl => cl.recId == reportId).FirstOrDefault();

                    if (ri != null)
                        htl.LoadLayout(BelteTixMain.reportPath + "\\" + ri.fileName.Trim());
                }
                mdiController.OpenReport(htl);
                form.ShowDialog();
                //---rapor tasarım ekranı kapatıyor ve gereksiz rapor yaratmıyor.
                if (mdiController.ActiveDesignPanel != null)
                {
                    mdiController.ActiveDesignPanel.CloseReport();
                }
            }
            // The designer form is disposed once the branch for kategori has run.
            form.Dispose();
        }
        /// <summary>
        /// After oTool.SyncReport, the list is fetched again and the recId 0 "Default" entry is
        /// re-added exactly as at load, so the binding source keeps offering it. The marquee is
        /// visible only while this runs.
        /// </summary>
        private void barButtonItem1_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            marqueeProgressBarControl1.Visible = true;
            oTool.SyncReport(kategori);
            oReportList = BelteTixMain.rClient.getReportList(kategori);

            ReportInfo ri = new ReportInfo();
            ri.deleted = 0;
            ri.fileName = "Default";
            ri.hash = "";
            ri.recId = Convert.ToInt32(0);
            ri.updateDate = DateTime.Today;
            oReportList.Add(ri);
            reportInfoBindingSource.DataSource = oReportList.Where(cl => cl.deleted == 0).OrderBy(cl => cl.recId).ToList();

            marqueeProgressBarControl1.Visible = false;
        }

        private void barButtonItem4_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Escape closes the form, the same as barButtonItem4.
        /// </summary>
        private void _014_HotelIncomeFilter_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }

        
    }
}
