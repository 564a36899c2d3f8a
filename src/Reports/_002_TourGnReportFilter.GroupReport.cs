/*
 * Runs the filter form for the general tour report: it opens report layouts in the report
 * designer, refreshes the list of saved layouts, lets the user narrow filters by group lists, and
 * sends the chosen filters to the remote client to preview a report or export it to Excel. The
 * methods share form fields: oReportList is filled by guncelle and searched by editrep and the
 * designer-loaded handler, and ListCancel and ListCancelOnly are set from radioGroup1 before each
 * query. GetRep is set by checkEdit1 and chooses between Getir and GetirGroup in
 * barButtonItem3_ItemClick. The excel flag is raised by barButtonItem5 around that call and
 * decides whether GetirGroup exports or previews.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraPivotGrid;
using DevExpress.XtraReports.Parameters;
using Parameter = DevExpress.XtraReports.Parameters.Parameter;
using BelteTix.Data;

namespace BelteTix.Reports
{
    public partial class _002_TourGnReportFilter : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Opens the tour report in a modal designer window, loading the saved layout file of the
        /// entry chosen in reportFileLookUpEdit. The wait cursor set here is only reset in
        /// mdiController_DesignPanelLoaded.
        /// </summary>
        private void editrep()
        {
            Cursor = Cursors.WaitCursor;
            var designForm = new DevExpress.XtraReports.UserDesigner.XRDesignForm();
            mdiController = designForm.DesignMdiController;
            // Subscribed before OpenReport, so the handler is in place to set the panel's save
            // path when the design panel loads.
            mdiController.DesignPanelLoaded += new DevExpress.XtraReports.UserDesigner.DesignerLoadedEventHandler(mdiController_DesignPanelLoaded);
            var oReport = new _002_TourGeneralReport();
            // An EditValue of 0 is the "Default" entry that guncelle appends, so the report opens
            // with its built-in layout and no file is loaded.
            if (Convert.ToInt32(reportFileLookUpEdit.EditValue) != 0)
            {
                var reportId = Convert.ToInt32(reportFileLookUpEdit.EditValue);
                // Finds the layout record by recId in oReportList, which is filled by guncelle.
                var reportinfo = oReportList.Where(cl => cl.recId == reportId).FirstOrDefault();
                oReport.LoadLayout(BelteTixMain.reportPath + "\\" + reportinfo.fileName.Trim());
            }
            mdiController.OpenReport(oReport);
            // ShowDialog blocks until the designer closes, so the panel close and Dispose below
            // run only after the user is done.
            designForm.ShowDialog();

            if (mdiController.ActiveDesignPanel != null)
            {
                mdiController.ActiveDesignPanel.CloseReport();
            }
            designForm.Dispose();
        }

        /// <summary>
        /// Sets the design panel's FileName, which decides where the designer saves the layout: the
        /// chosen entry's file, or a name built from the report for the Default entry.
        /// </summary>
        void mdiController_DesignPanelLoaded(object sender, DevExpress.XtraReports.UserDesigner.DesignerLoadedEventArgs e)
        {
            var designPanel = (DevExpress.XtraReports.UserDesigner.XRDesignPanel)e.DesignerHost.GetService(typeof(DevExpress.XtraReports.UserDesigner.XRDesignPanel));
            if (Convert.ToInt32(reportFileLookUpEdit.EditValue) != 0)
            {
                var reportId = Convert.ToInt32(reportFileLookUpEdit.EditValue);
                var reportinfo = oReportList.Where(cl => cl.recId == reportId).FirstOrDefault();
                designPanel.FileName = BelteTixMain.reportPath + "\\" + reportinfo.fileName.Trim();
            }
            else
            {
                // Drops the first character of the report name and adds ".repx"; for example a
                // name "xTour" gives reportPath + "\Tour.repx".
                designPanel.FileName = BelteTixMain.reportPath + "\\" + (designPanel.Report.Name.Substring(1, designPanel.Report.Name.Length - 1) + ".repx");
                designPanel.Refresh();
            }
            // Restores the cursor that editrep set to wait before opening the designer.
            Cursor = Cursors.Default;
        }

        private void simpleButton2_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Syncs the reports of the current kategori through oTool, reloads oReportList from the
        /// remote client and binds the non-deleted entries, sorted by recId, to the layout picker.
        /// </summary>
        private void guncelle()
        {
            marqueeProgressBarControl1.Visible = true;
            oTool.SyncReport(kategori);
            oReportList = BelteTixMain.rClient.getReportList(kategori);
            // The placeholder with recId 0 and fileName "Default" is the entry that editrep and
            // the designer handler treat as the built-in layout.
            var nullreport = new ReportInfo();
            nullreport.deleted = Convert.ToByte(0);
            nullreport.fileName = "Default";
            nullreport.hash = "";
            nullreport.recId = Convert.ToInt32(0);
            nullreport.updateDate = DateTime.Today;
            oReportList.Add(nullreport);
            // Only the bound copy is filtered and sorted; oReportList itself keeps every record,
            // deleted ones included, for the recId lookups.
            reportInfoBindingSource.DataSource = oReportList.Where(cl => cl.deleted == 0).OrderBy(cl => cl.recId).ToList();
            marqueeProgressBarControl1.Visible = false;
        }
        private void _002_TourGnReportFilter_FormClosing(object sender, FormClosingEventArgs e)
        {
         
        }

        /// <summary>
        /// Clicking the Delete button of a lookup clears its value, which the filter builders then
        /// read as no selection.
        /// </summary>
        private void tourLookUpEdit_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == ButtonPredefines.Delete)
            {
                ((DevExpress.XtraEditors.LookUpEdit)sender).EditValue = null;
            }
        }

        private void dateEdit1_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == ButtonPredefines.Delete)
            {
                ((DevExpress.XtraEditors.DateEdit)sender).EditValue = null;
            }
        }

        private void code1LookUpEdit_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == ButtonPredefines.Delete)
            {
                ((DevExpress.XtraEditors.GridLookUpEdit)sender).EditValue = null;
            }
        }

        /// <summary>
        /// Escape closes the form; the form only sees keys pressed in child controls if its
        /// KeyPreview setting is enabled.
        /// </summary>
        private void _002_TourGnReportFilter_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }

        /// <summary>
        /// Loads the "Tur" form groups and, only if there are any, raises the group lookup above
        /// the tour lookup and opens its popup; the three handlers below follow the same pattern
        /// for the other group kinds.
        /// </summary>
        private void simpleButton5_Click(object sender, EventArgs e)
        {
            this.formGroupBindingSource.DataSource = BelteTixMain.rClient.GetFormGroupList("Tur");
            if (this.formGroupBindingSource.Count > 0)
            {
                this.TurGrouplookUpEdit1.BringToFront();
                this.TurGrouplookUpEdit1.ShowPopup();
            }
        }

        /// <summary>
        /// Clearing the group lookup also raises the single-item tour lookup back to the front,
        /// undoing simpleButton5_Click.
        /// </summary>
        private void TurGrouplookUpEdit1_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == ButtonPredefines.Delete)
            {
                ((DevExpress.XtraEditors.LookUpEdit)sender).EditValue = null;
                this.tourLookUpEdit.BringToFront();
            }
        }

        private void simpleButton8_Click(object sender, EventArgs e)
        {
            this.formGroupBindingSource1.DataSource = BelteTixMain.rClient.GetFormGroupList("Bölge");
            if (this.formGroupBindingSource1.Count > 0)
            {
                this.bolgeguruplookUpEdit1.BringToFront();
                this.bolgeguruplookUpEdit1.ShowPopup();
            }
        }

        /// <summary>
        /// Same as the tour group handler, but puts the sub-region lookup back on top.
        /// </summary>
        private void bolgeguruplookUpEdit1_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == ButtonPredefines.Delete)
            {
                ((DevExpress.XtraEditors.LookUpEdit)sender).EditValue = null;
                this.subRegionLookUpEdit.BringToFront();
            }
        }

        private void simpleButton6_Click(object sender, EventArgs e)
        {
            this.formGroupBindingSource2.DataSource = BelteTixMain.rClient.GetFormGroupList("Rehber");
            if (this.formGroupBindingSource2.Count > 0)
            {
                this.RehberGruplookUpEdit1.BringToFront();
                this.RehberGruplookUpEdit1.ShowPopup();
            }
        }

        /// <summary>
        /// Same pattern, putting the guide lookup back on top.
        /// </summary>
        private void RehberGruplookUpEdit1_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == ButtonPredefines.Delete)
            {
                ((DevExpress.XtraEditors.LookUpEdit)sender).EditValue = null;
                this.guideLookUpEdit.BringToFront();
            }
        }

        private void simpleButton7_Click(object sender, EventArgs e)
        {
            this.formGroupBindingSource3.DataSource = BelteTixMain.rClient.GetFormGroupList("Araçlar");
            if (this.formGroupBindingSource3.Count > 0)
            {
                this.AracgrplookUpEdit1.BringToFront();
                this.AracgrplookUpEdit1.ShowPopup();
            }
        }

        /// <summary>
        /// Same pattern, putting the vehicle lookup back on top.
        /// </summary>
        private void AracgrplookUpEdit1_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == ButtonPredefines.Delete)
            {
                ((DevExpress.XtraEditors.LookUpEdit)sender).EditValue = null;
                this.VehiclelookUpEdit1.BringToFront();
            }
        }

        /// <summary>
        /// Builds the filters from the form, fetches the excursion program list, numbers its rows
        /// and shows it in a preview window. The progress bar is shown while the data is fetched.
        /// </summary>
        private void simpleButton9_Click(object sender, EventArgs e)
        {
            marqueeProgressBarControl1.Visible = true;
            var tourExcursionProgram = new _009_TourExcursionProgramExcel();

            // An ItemIndex below 0 means nothing is selected, and 0 is sent as "no filter";
            // otherwise the lookup's EditValue is converted to an int id.
            var tourCodeLookUpEditItemIndex = tourLookUpEdit.ItemIndex < 0 ? 0 : Convert.ToInt32(tourLookUpEdit.EditValue);
            var guideLookUpEditItemIndex = guideLookUpEdit.ItemIndex < 0 ? 0 : Convert.ToInt32(guideLookUpEdit.EditValue);
            var subRegionLookUpEditItemIndex = subRegionLookUpEdit.ItemIndex < 0 ? 0 : Convert.ToInt32(subRegionLookUpEdit.EditValue);
            var Bagrup = bolgeguruplookUpEdit1.ItemIndex < 0 ? 0 : Convert.ToInt32(bolgeguruplookUpEdit1.EditValue);
            var Turgrup = TurGrouplookUpEdit1.ItemIndex < 0 ? 0 : Convert.ToInt32(TurGrouplookUpEdit1.EditValue);
            var Regrup = RehberGruplookUpEdit1.ItemIndex < 0 ? 0 : Convert.ToInt32(RehberGruplookUpEdit1.EditValue);
            var Aracgrup = AracgrplookUpEdit1.ItemIndex < 0 ? 0 : Convert.ToInt32(AracgrplookUpEdit1.EditValue);
            // An empty date editor returns DateTime's default 0001-01-01, which is widened to an
            // open range from 1900-01-01 to 2099-01-01.
            var start = dateEdit1.DateTime == new DateTime(1, 1, 1) ? new DateTime(1900, 1, 1) : dateEdit1.DateTime;
            var finish = dateEdit2.DateTime == new DateTime(1, 1, 1) ? new DateTime(2099, 1, 1) : dateEdit2.DateTime;
            // The vehicle filter checks EditValue for null instead of ItemIndex, so a cleared
            // lookup also gives 0.
            var VehicleCode = Convert.ToInt32(VehiclelookUpEdit1.EditValue ?? 0);

            // Indexes 0 and 1 set ListCancel and clear ListCancelOnly, index 2 sets ListCancelOnly;
            // index 2 leaves ListCancel at the value it had from the form state or from
            // an earlier run.
            if (radioGroup1.SelectedIndex == 0)
            {
                ListCancel = true;
                ListCancelOnly = false;
            }

            if (radioGroup1.SelectedIndex == 1)
            {
                ListCancel = false;
                ListCancelOnly = false;
            }

            if (radioGroup1.SelectedIndex == 2)
            {
                ListCancelOnly = true;
            }

            string code1;
            // Each code prefers the lookup's value and falls back to the free-text box only when
            // the lookup is null or empty.
            if (string.IsNullOrEmpty(Convert.ToString(code1LookUpEdit.EditValue)))
                code1 = code1TextEdit.Text ?? "";
            else
                code1 = Convert.ToString(code1LookUpEdit.EditValue ?? "");

            string code2;
            if (string.IsNullOrEmpty(Convert.ToString(code2LookUpEdit.EditValue)))
                code2 = code2TextEdit.Text ?? "";
            else
                code2 = Convert.ToString(code2LookUpEdit.EditValue  ?? "");

            string code3;
            if (string.IsNullOrEmpty(Convert.ToString(code3LookUpEdit.EditValue)))
                code3 = code3TextEdit.Text ?? "";
            else
                code3 = Convert.ToString(code3LookUpEdit.EditValue ?? "");

            // The restGrf and servisTypeid filters are always empty and 0 from this form.
            var restGrf = string.Empty; 
            var servisTypeid = 0;
            // Arguments are positional and must keep the service method's order; note that Turgrup
            // comes before Bagrup here although the locals are declared the other way round.
            var list = BelteTixMain.rClient.GetTourExcursionProgram(tourCodeLookUpEditItemIndex, start, finish, subRegionLookUpEditItemIndex,
                                                                           guideLookUpEditItemIndex, VehicleCode, ListCancel, ListCancelOnly, code1, code2, code3,
                                                                           Turgrup, Bagrup, Regrup, Aracgrup,restGrf,servisTypeid);
            // SIRA is a 1-based row number in list order; a list of three rows gets 1, 2 and 3.
            if (list.Count > 0)
            {

                int i = 0;
                foreach (var VARIABLE in list)
                {
                    VARIABLE.SIRA = i + 1;
                    i++;
                }
            }
            tourExcursionProgram.DataSource = list;
            marqueeProgressBarControl1.Visible = false;
            // The preview window takes this form's owner, so it is not owned by this filter form.
            var frmZoom = new ReportPreview { Owner = Owner };
            frmZoom.Show(tourExcursionProgram, BelteTixMain.kelimeKontrol(Name, "Genel Tur Raporu", false));
        }

        /// <summary>
        /// Picking a tour group clears the single tour, so the group and the single item are not
        /// both sent; the three handlers below do the same for sub-region, guide and vehicle.
        /// </summary>
        private void TurGrouplookUpEdit1_EditValueChanged(object sender, EventArgs e)
        {
            tourLookUpEdit.EditValue = null;
        }

        private void bolgeguruplookUpEdit1_EditValueChanged(object sender, EventArgs e)
        {
            subRegionLookUpEdit.EditValue = null;
        }

        private void RehberGruplookUpEdit1_EditValueChanged(object sender, EventArgs e)
        {
            guideLookUpEdit.EditValue = null;
        }

        private void AracgrplookUpEdit1_EditValueChanged(object sender, EventArgs e)
        {
            VehiclelookUpEdit1.EditValue = null;
        }
        /// <summary>
        /// Each sort box appends its token to the label text, so the label records the order the
        /// boxes were checked; checking Tarih then Tur gives "Tarih+Tur+", and unchecking Tarih
        /// leaves "Tur+". The two handlers below work the same way.
        /// </summary>
        private void TurcheckEdit1_CheckedChanged(object sender, EventArgs e)
        {
            if (TurcheckEdit1.Checked)
            {
                SiralamalabelControl7.Text = SiralamalabelControl7.Text + "Tur+";
            }
            else
            {
                // Replace removes every copy of the token, so a repeated token is removed in one
                // step.
                SiralamalabelControl7.Text = SiralamalabelControl7.Text.Replace("Tur+", "");
            }
        }

        private void TarihcheckEdit2_CheckedChanged(object sender, EventArgs e)
        {
            if (TarihcheckEdit2.Checked)
            {
                SiralamalabelControl7.Text = SiralamalabelControl7.Text + "Tarih+";
            }
            else
            {
                SiralamalabelControl7.Text = SiralamalabelControl7.Text.Replace("Tarih+", "");
            }
        }

        private void BolgecheckEdit3_CheckedChanged(object sender, EventArgs e)
        {
            if (BolgecheckEdit3.Checked)
            {
                SiralamalabelControl7.Text = SiralamalabelControl7.Text + "Bölge+";
            }
            else
            {
                SiralamalabelControl7.Text = SiralamalabelControl7.Text.Replace("Bölge+", "");
            }
        }
        /// <summary>
        /// Grouped version of the report: it reads the same filters as simpleButton9_Click, with
        /// the same radioGroup1 mapping, plus the four extra group lookups and the checked combo.
        /// It then previews _002_TourGeneralReport3 or exports the raw list to Excel, depending on
        /// the excel flag.
        /// </summary>
        private void GetirGroup()
        {
            var tourCodeLookUpEditItemIndex = tourLookUpEdit.ItemIndex < 0 ? 0 : Convert.ToInt32(tourLookUpEdit.EditValue);
            var guideLookUpEditItemIndex = guideLookUpEdit.ItemIndex < 0 ? 0 : Convert.ToInt32(guideLookUpEdit.EditValue);
            var subRegionLookUpEditItemIndex = subRegionLookUpEdit.ItemIndex < 0 ? 0 : Convert.ToInt32(subRegionLookUpEdit.EditValue);
            var Bagrup = bolgeguruplookUpEdit1.ItemIndex < 0 ? 0 : Convert.ToInt32(bolgeguruplookUpEdit1.EditValue);
            var Turgrup = TurGrouplookUpEdit1.ItemIndex < 0 ? 0 : Convert.ToInt32(TurGrouplookUpEdit1.EditValue);
            var Regrup = RehberGruplookUpEdit1.ItemIndex < 0 ? 0 : Convert.ToInt32(RehberGruplookUpEdit1.EditValue);
            var Aracgrup = AracgrplookUpEdit1.ItemIndex < 0 ? 0 : Convert.ToInt32(AracgrplookUpEdit1.EditValue);
            var start = dateEdit1.DateTime == new DateTime(1, 1, 1) ? new DateTime(1900, 1, 1) : dateEdit1.DateTime;
            var finish = dateEdit2.DateTime == new DateTime(1, 1, 1) ? new DateTime(2099, 1, 1) : dateEdit2.DateTime;
            var VehicleCode = Convert.ToInt32(VehiclelookUpEdit1.EditValue ?? 0);
          

            if (radioGroup1.SelectedIndex == 0)
            {
                ListCancel = true;
                ListCancelOnly = false;
            }

            if (radioGroup1.SelectedIndex == 1)
            {
                ListCancel = false;
                ListCancelOnly = false;
            }

            if (radioGroup1.SelectedIndex == 2)
            {
                ListCancelOnly = true;
            }

            string code1;
            if (string.IsNullOrEmpty(Convert.ToString(code1LookUpEdit.EditValue)))
                code1 = code1TextEdit.Text ?? "";
            else
                code1 = Convert.ToString(code1LookUpEdit.EditValue ?? "");

            string code2;
            if (string.IsNullOrEmpty(Convert.ToString(code2LookUpEdit.EditValue)))
                code2 = code2TextEdit.Text ?? "";
            else
                code2 = Convert.ToString(code2LookUpEdit.EditValue ?? "");

            string code3;
            if (string.IsNullOrEmpty(Convert.ToString(code3LookUpEdit.EditValue)))
                code3 = code3TextEdit.Text ?? "";
            else
                code3 = Convert.ToString(code3LookUpEdit.EditValue ?? "");

            // Convert.ToInt32 on a null EditValue gives 0, so an empty group lookup means no
            // filter here without an ItemIndex check.
            var opGrup = Convert.ToInt32(lookUpEdit1.EditValue);
            var OtelGrup = Convert.ToInt32(OpGrplookUpEdit1.EditValue);
            var firmaCaridgrup = Convert.ToInt32(gridLookUpEdit1.EditValue);
            var operatorCARIDgrup = Convert.ToInt32(OperatorgridLookUpEdit1.EditValue);

            // Positional call: OtelGrup is passed before opGrup, and the checked combo's value is
            // passed as its string, or an empty string when nothing is checked.
            var Turlist = BelteTixMain.rClient.GetTourDateReport2(tourCodeLookUpEditItemIndex, start, finish, subRegionLookUpEditItemIndex,
                                                                           guideLookUpEditItemIndex, VehicleCode, ListCancel, ListCancelOnly, code1, code2, code3,
                                                                           Turgrup, Bagrup, Regrup, Aracgrup, OtelGrup,opGrup,firmaCaridgrup, operatorCARIDgrup, (checkedComboBoxEdit2.EditValue ?? "").ToString());
            var tourTable = new _002_TourGeneralReport3();
            var frmZoom = new ReportPreview { Owner = Owner };
            tourTable.DataSource = Turlist;
            // checkEdit2 hides a fixed set of 4 tables and 22 cells in the report; the branch
            // below sets the same 26 controls back to visible, so a control added to one list must
            // be added to the other.
            if (checkEdit2.Checked)
            {
              
                    tourTable.xrTable7.Visible = false;
                    tourTable.xrTable18.Visible = false;
                    tourTable.xrTable8.Visible = false;
                    tourTable.xrTable17.Visible = false;
                    tourTable.xrTableCell185.Visible = false;
                    tourTable.xrTableCell11.Visible = false;
                    tourTable.xrTableCell12.Visible = false;
                    tourTable.xrTableCell25.Visible = false;
                    tourTable.xrTableCell26.Visible = false;
                    tourTable.xrTableCell168.Visible = false;
                    tourTable.xrTableCell169.Visible = false;
                    tourTable.xrTableCell178.Visible = false;
                    tourTable.xrTableCell179.Visible = false;
                    tourTable.xrTableCell184.Visible = false;
                    tourTable.xrTableCell174.Visible = false;
                    tourTable.xrTableCell175.Visible = false;
                    tourTable.xrTableCell176.Visible = false;
                    tourTable.xrTableCell177.Visible = false;
                    tourTable.xrTableCell22.Visible = false;
                    tourTable.xrTableCell23.Visible = false;
                    tourTable.xrTableCell24.Visible = false;
                    tourTable.xrTableCell165.Visible = false;
                    tourTable.xrTableCell15.Visible = false;
                    tourTable.xrTableCell9.Visible = false;
                    tourTable.xrTableCell18.Visible = false;
                    tourTable.xrTableCell50.Visible = false;
                
              
            }

            if (!checkEdit2.Checked)
            {
            

                    tourTable.xrTable7.Visible = true;
                    tourTable.xrTable18.Visible = true;
                    tourTable.xrTable8.Visible = true;
                    tourTable.xrTable17.Visible = true;
                    tourTable.xrTableCell185.Visible = true;
                    tourTable.xrTableCell11.Visible = true;
                    tourTable.xrTableCell12.Visible = true;
                    tourTable.xrTableCell25.Visible = true;
                    tourTable.xrTableCell26.Visible = true;
                    tourTable.xrTableCell168.Visible = true;
                    tourTable.xrTableCell169.Visible = true;
                    tourTable.xrTableCell178.Visible = true;
                    tourTable.xrTableCell179.Visible = true;
                    tourTable.xrTableCell184.Visible = true;
                    tourTable.xrTableCell174.Visible = true;
                    tourTable.xrTableCell175.Visible = true;
                    tourTable.xrTableCell176.Visible = true;
                    tourTable.xrTableCell177.Visible = true;
                    tourTable.xrTableCell22.Visible = true;
                    tourTable.xrTableCell23.Visible = true;
                    tourTable.xrTableCell24.Visible = true;
                    tourTable.xrTableCell165.Visible = true;
                    tourTable.xrTableCell15.Visible = true;
                    tourTable.xrTableCell9.Visible = true;
                    tourTable.xrTableCell18.Visible = true;
                    tourTable.xrTableCell50.Visible = true;


            }

            // When the logo box is checked, the report gets a hidden parameter "Logo" set to 1.
            if (LogocheckEdit3.Checked)
            {
                var prm = new Parameter();
                prm.Name = "Logo";
                prm.Value = 1;
                prm.Visible = false;
                tourTable.Parameters.Add(prm);
            }
            else
            {
                // Clear removes every parameter of the report, not only "Logo".
                tourTable.Parameters.Clear();
            }
            // The export uses the raw Turlist, so the column hiding and Logo parameter above only
            // apply to the preview.
            if (excel)
            {
                ExportExcelTool.ExportDocument( this, Turlist, "xls");
                
            }
            else { frmZoom.Show(tourTable, BelteTixMain.kelimeKontrol(Name, "Genel Tur Raporu", false)); }
           
            // Lowered here too, so a later plain preview never exports even if the caller does not
            // reset it.
            excel = false;
        }

        /// <summary>
        /// Switches the report mode: checked selects the grouped report (GetRep 1, GetirGroup) and
        /// shows checkEdit2; unchecked selects GetRep 0 (Getir) and hides checkEdit2. Each branch
        /// rebuilds the column list of checkedComboBoxEdit1 from a one-item list holding a new,
        /// empty instance of that mode's row type.
        /// </summary>
        private void checkEdit1_CheckedChanged(object sender, EventArgs e)
        {
            if (checkEdit1.Checked)
            {
                  var reports = new List<TourDateReportGroup>();
                var tourDateReport = new TourDateReportGroup();
                reports.Add(tourDateReport);
                checkedComboBoxEdit1.Properties.DataSource = ExportExcelTool.GetExcelColums(reports,null, this);
                checkedComboBoxEdit1.Properties.DisplayMember = "DisplayMember";
                checkedComboBoxEdit1.Properties.ValueMember = "ValueMember";
                GetRep = 1;
                checkEdit2.Visible = true;
            }

            if (!checkEdit1.Checked)
            {
                GetRep = 0;
                var reports = new List<TourDateReport>();
                var tourDateReport = new TourDateReport();
                reports.Add(tourDateReport);
                checkedComboBoxEdit1.Properties.DataSource = ExportExcelTool.GetExcelColums(reports, null, this);
                checkedComboBoxEdit1.Properties.DisplayMember = "DisplayMember";
                checkedComboBoxEdit1.Properties.ValueMember = "ValueMember";
                checkEdit2.Visible = false;

            }
        }

        /// <summary>
        /// Runs the report for the current mode: it stores the chosen language and visible columns
        /// in shared static fields, then calls Getir or GetirGroup depending on GetRep and passes
        /// checkedComboBoxEdit1 to SetRegedit. GetRep values other than 0 and 1 run nothing.
        /// </summary>
        private void barButtonItem3_ItemClick(object sender, ItemClickEventArgs e)
        {
            BelteTixMain.Reportlanguage = Convert.ToString(LangbarEditItem1.EditValue);
            // The checked values are split on commas with empty parts dropped; Trim only works on
            // the whole string, so "A, B" gives "A" and " B".
            ExportExcelTool.ShownColumEdit = Convert.ToString(checkedComboBoxEdit1.EditValue).Trim().Split(',')
                                                                 .Where(p => p != "")
                                                                 .ToArray();
            if (GetRep == 0)
            {
                Getir();
                SetRegedit(checkedComboBoxEdit1);
            }
            if (GetRep == 1)
            {
                GetirGroup();
                SetRegedit(checkedComboBoxEdit1);
            }
            excel = false;
        }

        private void Gizlechk_CheckedChanged(object sender, EventArgs e)
        {
          
        }

        private void digerRaporsimpleButton10_Click(object sender, EventArgs e)
        {
           
        }

        private void barButtonItem2_ItemClick(object sender, ItemClickEventArgs e)
        {
            editrep();
        }

        private void barButtonItem4_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.Close();
        }

        private void barButtonItem1_ItemClick(object sender, ItemClickEventArgs e)
        {
            guncelle();
        }

        /// <summary>
        /// Raises excel only for the duration of barButtonItem3's run; PerformClick raises its
        /// ItemClick handler, so GetirGroup sees the flag set and exports instead of previewing.
        /// </summary>
        private void barButtonItem5_ItemClick(object sender, ItemClickEventArgs e)
        {
            excel = true;
            barButtonItem3.PerformClick();
            excel = false;
        }

        /// <summary>
        /// Loads the "Operatör" groups into bindingSource1 and, only if any exist, shows
        /// OpGrplookUpEdit1 on top with its popup open; unlike the four group buttons above, this
        /// one also sets Visible.
        /// </summary>
        private void simpleButton2_Click_1(object sender, EventArgs e)
        {
            this.bindingSource1.DataSource = BelteTixMain.rClient.GetFormGroupList("Operatör");
            if (this.bindingSource1.Count > 0)
            {
                this.OpGrplookUpEdit1.Visible = true;
                this.OpGrplookUpEdit1.BringToFront();
                this.OpGrplookUpEdit1.ShowPopup();
            }
        }

        /// <summary>
        /// Same as the operator button, but loads the "Otel" groups into bindingSource2 and shows
        /// lookUpEdit1.
        /// </summary>
        private void simpleButton1_Click(object sender, EventArgs e)
        {
            this.bindingSource2.DataSource = BelteTixMain.rClient.GetFormGroupList("Otel");
            if (this.bindingSource2.Count > 0)
            {
                this.lookUpEdit1.Visible = true;
                this.lookUpEdit1.BringToFront();
                this.lookUpEdit1.ShowPopup();
            }
        }

      


    }
}
