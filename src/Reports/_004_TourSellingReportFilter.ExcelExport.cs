/*
 * Builds this report filter form's output from its filter controls. Excel reads every filter
 * control, queries the remote client for selling rows, and optionally merges them per region,
 * currency and tour before exporting them as an xls file. Duzelt opens the report designer for
 * category 4 or 40, loading a saved layout when one is chosen. Its DesignPanelLoaded handler then
 * sets the file the designer saves to. Yenile refreshes the template list behind barEditItem1,
 * where a selected id of 0 means the built-in layout. The lookup handlers keep each group picker
 * and its single-item lookup from both holding a value.
 */
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.UserDesigner;
using BelteTix.Data;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace BelteTix.Reports
{   
    public partial class _004_TourSellingReportFilter : DevExpress.XtraEditors.XtraForm
    {
        private void Excel()
        {
            // A null, empty or "System.Object" template value is set to 0, so the later
            // Convert.ToInt32 calls in Duzelt and the designer handler read 0 and take the
            // built-in layout path.
            if (barEditItem1.EditValue == null || System.Convert.ToString(barEditItem1.EditValue) == "System.Object" || System.Convert.ToString(barEditItem1.EditValue) == "")
            {
                barEditItem1.EditValue = 0;
            }

            // The progress bar is shown here and hidden again on both the success path and the
            // catch path.
            marqueeProgressBarControl1.Visible = true;
            try
            {

                // A lookup whose ItemIndex is -1 has no matching row, so 0 is sent in place of
                // converting EditValue, which may be null after a clear button.
                int Tid = TourLookupEdit.ItemIndex < 0 ? 0 : System.Convert.ToInt32(TourLookupEdit.EditValue);
                int Rid = subRegionLookUpEdit.ItemIndex < 0 ? 0 : System.Convert.ToInt32(subRegionLookUpEdit.EditValue);

                // The group lookups follow the same rule, and their ids go into the query
                // alongside the single-item ids.
                int Tgrpid = TurGrouplookUpEdit1.ItemIndex < 0 ? 0 : System.Convert.ToInt32(TurGrouplookUpEdit1.EditValue);
                int Rgrpid = BolgeGrplookUpEdit1.ItemIndex < 0 ? 0 : System.Convert.ToInt32(BolgeGrplookUpEdit1.EditValue);
                int Hgrpid = OtelGrplookUpEdit1.ItemIndex < 0 ? 0 : System.Convert.ToInt32(OtelGrplookUpEdit1.EditValue);
                int Ogrpid = OperatorGrplookUpEdit1.ItemIndex < 0 ? 0 : System.Convert.ToInt32(OperatorGrplookUpEdit1.EditValue);
               

                // Radio indexes 0, 1 and 2 map straight to Cancels. Any other index, such as -1
                // with nothing selected, leaves Cancels at its previous value.
                if (radioGroup1.SelectedIndex == 0)
                {
                    Cancels = 0;
                }
                if (radioGroup1.SelectedIndex == 1)
                {
                    Cancels = 1;
                }
                if (radioGroup1.SelectedIndex == 2)
                {
                    Cancels = 2;
                }

                // These two have no null guard. Convert.ToInt32 turns a null object into 0, but a
                // non-numeric value throws, and the catch below reports it.
                int Satan = System.Convert.ToInt32(this.SatansearchLookUpEdit1.EditValue);
                int Sef = System.Convert.ToInt32(this.SefsearchLookUpEdit2.EditValue);

                DateTime TourDateS = this.TourDateBegin.DateTime, TourDateF = this.TourDateEnd.DateTime, BiletDateS = this.BiletdateBegin.DateTime, BiletDateF = this.BiletdateEnd.DateTime;
                // A null EditValue becomes 0 before conversion, so an empty operator, hotel or
                // currency filter is sent as 0.
                int Operatorid = System.Convert.ToInt32(this.OperatorlookUpEdit2.EditValue == null ? 0 : this.OperatorlookUpEdit2.EditValue);
                int Hotelid = System.Convert.ToInt32(this.HotellookUpEdit1.EditValue == null ? 0 : this.HotellookUpEdit1.EditValue);
                int Curid = System.Convert.ToInt32(this.CurrlookUpEdit1.EditValue == null ? 0 : this.CurrlookUpEdit1.EditValue);
                // The grid lookup value wins when it is non-empty. Otherwise the free-text box is
                // used, so a code typed by hand is sent when nothing is picked from the list.
                string airportFrom = string.IsNullOrEmpty(System.Convert.ToString(this.code1LookUpEdit.EditValue)) ? this.code1TextEdit.Text ?? "" : System.Convert.ToString(this.code1LookUpEdit.EditValue ?? "");
                string airportTo = string.IsNullOrEmpty(System.Convert.ToString(this.code2LookUpEdit.EditValue)) ? this.code2TextEdit.Text ?? "" : System.Convert.ToString(this.code2LookUpEdit.EditValue ?? "");
                string airlines = string.IsNullOrEmpty(System.Convert.ToString(this.code3LookUpEdit.EditValue)) ? this.code3TextEdit.Text ?? "" : System.Convert.ToString(this.code3LookUpEdit.EditValue ?? "");

                // The result replaces TourSellingReport. Note the argument order: the group ids go
                // in as tour, region, operator, hotel, and the last argument is the checked
                // combo's text, or "" when it is null.
                TourSellingReport = BelteTixMain.rClient.GetSellingTourReport(Operatorid, Hotelid, Tid, TourDateS, TourDateF, BiletDateS, BiletDateF, Rid, Curid, airportFrom, airportTo, airlines, Tgrpid, Rgrpid, Ogrpid, Hgrpid, Cancels, Satan, Sef, (this.checkedComboBoxEdit2.EditValue ?? "").ToString());
                // With checkEdit1 unchecked, rows are merged per (Bolge, CurrencyCode, TourName).
                // For example, two rows with the same key and Adult 3 and 2 become one row with
                // Adult 5. GuideName and OperatorName are blanked and Deleted is 0. Fields not set
                // in the initializer keep their defaults.
                if (checkEdit1.Checked == false)
                {
                    TourSellingReport = TourSellingReport.GroupBy(cl => new { cl.Bolge, cl.CurrencyCode, cl.TourName })
                                       .Select(g => new TourGuideSell
                                       {
                                           Adult = g.Sum(p => p.Adult),
                                           TourName = g.Key.TourName,
                                           GuideName = "",
                                           Deleted = 0,
                                           CurrencyCode = g.Key.CurrencyCode,                                         
                                           Bolge = g.Key.Bolge,
                                           OperatorName = "",
                                           Baby = g.Sum(p => p.Baby),
                                           CancelAdult = g.Sum(p => p.CancelAdult),
                                           CancelBaby = g.Sum(p => p.CancelBaby),
                                           CancelChild = g.Sum(p => p.CancelChild),
                                           Child = g.Sum(p => p.Child),
                                           iade = g.Sum(p => p.iade),
                                           Komisyon = g.Sum(p => p.Komisyon),
                                           Netprice = g.Sum(p => p.Netprice),
                                           Tahsilat = g.Sum(p => p.Tahsilat),
                                           TourPrice = g.Sum(p => p.TourPrice)


                                       }).ToList();
                }
                // The shown columns come from the checked combo's comma-separated text. With
                // nothing checked, Convert.ToString gives "", and Split yields one empty entry.
                ExportExcelTool.ShownColumEdit = System.Convert.ToString(checkedComboBoxEdit1.EditValue).Split(',');
                // The export is given this form as owner and the possibly merged list. Any
                // exception it throws lands in the catch below.
                ExportExcelTool.ExportDocument(this, TourSellingReport, "xls");
                marqueeProgressBarControl1.Visible = false;
            }
            catch (Exception es)
            {

                // On failure the message text is shown. TourSellingReport may already hold the new
                // query result if the error came after the call.
                marqueeProgressBarControl1.Visible = false;
                MessageBox.Show(es.Message);
            }
        }

        private void Duzelt()
        {
            // The wait cursor is reset in mdiController_DesignPanelLoaded once the designer panel
            // is ready.
            this.Cursor = Cursors.WaitCursor;
            DevExpress.XtraReports.UserDesigner.XRDesignForm designForm = new DevExpress.XtraReports.UserDesigner.XRDesignForm();

            // A new designer form is created on each call, so the controller and its handler
            // subscription belong to that form alone.
            mdiController = designForm.DesignMdiController;
            mdiController.DesignPanelLoaded += new DevExpress.XtraReports.UserDesigner.DesignerLoadedEventHandler(mdiController_DesignPanelLoaded);

            // Only categories 4 and 40 open a report. For any other value, the designer form is
            // created and then disposed without being shown.
            if (kategori == 4)
            {
                _004_TourSellingReport orep = new _004_TourSellingReport();
                // A nonzero template id means a saved layout is loaded into the report before it
                // opens. If LoadDesignLayout returns false, the method returns at once.
                if (System.Convert.ToInt32(barEditItem1.EditValue) != 0)
                {
                    int tempid = System.Convert.ToInt32(barEditItem1.EditValue);

                    // FirstOrDefault yields null when no list entry has this recId, and that null
                    // is passed on to LoadDesignLayout.
                    ReportInfo ToraddTemplate = oReportList.Where(cl => cl.recId == tempid).FirstOrDefault();
                    if (!ReportTool.LoadDesignLayout(this, orep, ToraddTemplate, designForm))
                        return;
                }

                // ShowDialog blocks until the user closes the designer. After that, any panel
                // still active is closed.
                mdiController.OpenReport(orep);
                designForm.ShowDialog();
                if (mdiController.ActiveDesignPanel != null)
                    mdiController.ActiveDesignPanel.CloseReport();
            }
            if (kategori == 40)
            {
                // This is the same sequence as category 4, using the quotation report class.
                _040_TourCotasyonReport orep = new _040_TourCotasyonReport();
                if (System.Convert.ToInt32(barEditItem1.EditValue) != 0)
                {
                    int tempid = System.Convert.ToInt32(barEditItem1.EditValue);

                    ReportInfo ToraddTemplate = oReportList.Where(cl => cl.recId == tempid).FirstOrDefault();
                    if (!ReportTool.LoadDesignLayout(this, orep, ToraddTemplate, designForm))
                        return;
                }

                mdiController.OpenReport(orep);
                designForm.ShowDialog();
                if (mdiController.ActiveDesignPanel != null)
                    mdiController.ActiveDesignPanel.CloseReport();
            }
            // The designer form is disposed here after either branch has finished.
            designForm.Dispose();
        }

        void mdiController_DesignPanelLoaded(object sender, DevExpress.XtraReports.UserDesigner.DesignerLoadedEventArgs e)
        {
            // The design panel is fetched from the designer host so its save target can be set.
            XRDesignPanel panel = e.DesignerHost.GetService(typeof(XRDesignPanel)) as XRDesignPanel;
            // A saved template saves back to its own file under reportPath, using the trimmed
            // fileName from the matching list entry.
            if (System.Convert.ToInt32(barEditItem1.EditValue) != 0)
            {
                int tempid = System.Convert.ToInt32(barEditItem1.EditValue);

                ReportInfo ToraddTemplate = oReportList.Where(cl => cl.recId == tempid).FirstOrDefault();
                panel.FileName = BelteTixMain.reportPath + "\\" + ToraddTemplate.fileName.Trim();
            }
            else
            {
                // The built-in layout saves to reportPath plus the report Name without its first
                // character, plus ".repx". For example, a Name of "xAbc" gives "Abc.repx". An
                // empty Name would make Substring throw.
                panel.FileName = BelteTixMain.reportPath + "\\" + panel.Report.Name.Substring(1, panel.Report.Name.Length - 1) + ".repx";
                panel.Refresh();


            }
            // The cursor is reset here, which ends the wait cursor set in Duzelt.
            this.Cursor = Cursors.Default;
        }
    
        private void simpleButton2_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void Yenile()
        {
            marqueeProgressBarControl1.Visible = true;

            // The sync runs before the list is fetched, so the fetched list reflects it.
            oTool.SyncReport(kategori);
            oReportList = BelteTixMain.rClient.getReportList(kategori);
            // A "Default" entry with recId 0 is added by hand. Choosing it sets barEditItem1 to 0,
            // which Duzelt and the panel handler treat as the built-in layout.
            ReportInfo oReportSize = new ReportInfo();
            oReportSize.deleted = Convert.ToByte(0);
            oReportSize.fileName = "Default";
            oReportSize.hash = "";
            oReportSize.recId = Convert.ToInt32(0);
            oReportSize.updateDate = DateTime.Today;
            oReportList.Add(oReportSize);

            // Only entries with deleted == 0 are bound. They are sorted by recId, so the Default
            // entry is placed ahead of any entry with a positive id.
            reportInfoBindingSource.DataSource = oReportList.Where(cl => cl.deleted == 0).OrderBy(cl => cl.recId).ToList();

            marqueeProgressBarControl1.Visible = false;
        }
        private void _004_TourSellingReportFilter_FormClosing(object sender, FormClosingEventArgs e)
        {

        }

        private void tourLookUpEdit_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // The editor's Delete button clears its value, which later reads as 0 or "" in Excel.
            // The cast needs a LookUpEdit sender.
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)
            {
                ((DevExpress.XtraEditors.LookUpEdit)sender).EditValue = null;
            }
        }

        private void dateEdit1_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // This is the same clear action for date editors.
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)
            {
                ((DevExpress.XtraEditors.DateEdit)sender).EditValue = null;
            }
        }

        /// <summary>
        /// This is the same clear action for the grid lookups that hold codes. Clearing one makes
        /// Excel fall back to the matching text box.
        /// </summary>
        private void code1LookUpEdit_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)
            {
                ((DevExpress.XtraEditors.GridLookUpEdit)sender).EditValue = null;
            }
        }

        private void OtelsimpleButton6_Click(object sender, EventArgs e)
        {
            // The groups are loaded by type name. Only when at least one group exists is the group
            // lookup raised over the hotel lookup and opened. The hotel selection is also cleared,
            // so Excel sends 0 for it.
            formGroupBindingSource1.DataSource = BelteTixMain.rClient.GetFormGroupList("Otel");
            if (this.formGroupBindingSource1.Count > 0)
            {

                OtelGrplookUpEdit1.BringToFront();
                OtelGrplookUpEdit1.ShowPopup();
                this.HotellookUpEdit1.EditValue = null;
            }
        }

        private void BolgesimpleButton10_Click(object sender, EventArgs e)
        {

            // This is the region version of the same group-picker pattern, and it clears the
            // sub-region lookup.
            formGroupBindingSource2.DataSource = BelteTixMain.rClient.GetFormGroupList("Bölge");
            if (this.formGroupBindingSource2.Count > 0)
            {

                BolgeGrplookUpEdit1.BringToFront();
                BolgeGrplookUpEdit1.ShowPopup();
                this.subRegionLookUpEdit.EditValue = null;

            }

        }

        private void OperatorsimpleButton7_Click(object sender, EventArgs e)
        {
            // This is the operator version, and it clears the single-operator lookup.
            formGroupBindingSource3.DataSource = BelteTixMain.rClient.GetFormGroupList("Operatör");
            if (this.formGroupBindingSource3.Count > 0)
            {

                OperatorGrplookUpEdit1.BringToFront();
                OperatorGrplookUpEdit1.ShowPopup();
                this.OperatorlookUpEdit2.EditValue = null;
            }
        }

        private void TursimpleButton5_Click(object sender, EventArgs e)
        {

            // This is the tour version, and it clears the single-tour lookup.
            formGroupBindingSource.DataSource = BelteTixMain.rClient.GetFormGroupList("Tur");
            if (this.formGroupBindingSource.Count > 0)
            {

                TurGrouplookUpEdit1.BringToFront();
                TurGrouplookUpEdit1.ShowPopup();
                this.TourLookupEdit.EditValue = null;
            }
        }

        private void BolgeGrplookUpEdit1_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // Clearing a group brings its single-item lookup back to the front, so that lookup can
            // be used again.
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)
            {
                ((DevExpress.XtraEditors.LookUpEdit)sender).EditValue = null;
                subRegionLookUpEdit.BringToFront();
            }
        }

        private void TurGrouplookUpEdit1_ButtonClick_1(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)
            {
                ((DevExpress.XtraEditors.LookUpEdit)sender).EditValue = null;
                TourLookupEdit.BringToFront();
            }
        }

        private void OtelGrplookUpEdit1_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)
            {
                ((DevExpress.XtraEditors.LookUpEdit)sender).EditValue = null;
                HotellookUpEdit1.BringToFront();
            }
        }

        private void OperatorGrplookUpEdit1_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)
            {
                ((DevExpress.XtraEditors.LookUpEdit)sender).EditValue = null;
                OperatorlookUpEdit2.BringToFront();
            }
        }

        private void TurGrouplookUpEdit1_EditValueChanged(object sender, EventArgs e)
        {
            // Any change of group clears the single tour, so Excel does not send both a group and
            // an individual id.
            this.TourLookupEdit.EditValue = null;
        }

        private void BolgeGrplookUpEdit1_EditValueChanged(object sender, EventArgs e)
        {
            this.subRegionLookUpEdit.EditValue = null;
        }

        private void OtelGrplookUpEdit1_EditValueChanged(object sender, EventArgs e)
        {
            this.HotellookUpEdit1.EditValue = null;
        }

        private void OperatorGrplookUpEdit1_EditValueChanged(object sender, EventArgs e)
        {
            this.OperatorlookUpEdit2.EditValue = null;
        }

        private void barButtonItem3_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The report language is set before Getir runs. The template choice and both check
            // boxes are stored afterwards.
            BelteTixMain.Reportlanguage = System.Convert.ToString(LangbarEditItem1.EditValue);
            Getir();
            SetRegedit(barEditItem1);
            SetRegedit(checkEdit1);
            SetRegedit(checkEdit2);
        }

        private void barButtonItem2_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Duzelt();
        }

        private void barButtonItem4_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.Close();
        }

        private void barButtonItem1_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Yenile();
        }

        private void barButtonItem7_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.Close();
        }

        private void barButtonItem9_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The shown-column choice is stored after Excel returns, including when the export
            // failed, because Excel catches its own exceptions.
            Excel();
            SetRegedit(checkedComboBoxEdit1);
        }

        protected override void Dispose(bool disposing)
        {
            // The designer-created components are disposed only on an explicit dispose, before the
            // base form cleans up.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
