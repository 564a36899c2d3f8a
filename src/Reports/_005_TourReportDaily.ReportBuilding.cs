/*
 * Gathers the filter values from the form's editors and sends them to the remote client to get
 * daily tour program rows, then exports the rows to Excel or shows them in a preview with an
 * optional saved layout and a hidden Logo parameter. The Exc and param fields choose what Getir
 * does once the rows arrive. Duzelt opens the layout designer, and its DesignPanelLoaded handler
 * sets the file a saved layout goes to. Yenile reloads the layout list, and a "Default" entry with
 * id 0 stands for the built-in layout. getreport builds a separate excursion program report with
 * cancellation filters and an operator id list.
 */
#region using
using System;
using System.Collections.Generic;
using System.Linq;
using BelteTix.Data;
using System.Windows.Forms;

#endregion

namespace BelteTix.Reports
{
    public partial class _005_TourReportDaily : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Runs the daily tour query with the current filters and stores the rows in
        /// daylyTourProgram. The rows are then exported to Excel when Exc is true, previewed when
        /// param is 0, or not shown at all when param is not 0, in which case param is reset.
        /// </summary>
        private void Getir()
        {
            marqueeProgressBarControl1.Visible = true;
            _005_TourReportDailyReport _005_TourReportDailyReport = new _005_TourReportDailyReport();
            try
            {
                // A lookup with no selected item has ItemIndex -1, so 0 is passed instead of
                // converting whatever EditValue still holds.
                Int32 tourid = tourLookUpEdit.ItemIndex < 0 ? 0 : Convert.ToInt32(tourLookUpEdit.EditValue);
                Int32 guideid = guideLookUpEdit.ItemIndex < 0 ? 0 : Convert.ToInt32(guideLookUpEdit.EditValue);
                Int32 subRegionid = subRegionLookUpEdit.ItemIndex < 0 ? 0 : Convert.ToInt32(subRegionLookUpEdit.EditValue);
                // The operator and operator-group editors skip the ItemIndex check, and
                // Convert.ToInt32 turns a null EditValue into 0.
                Int32 TempOpid = Convert.ToInt32(OperatorgridLookUpEdit1.EditValue);
                Int32 GroupTempOpid = Convert.ToInt32(OpGrplookUpEdit1.EditValue);
                Int32 tourGroupid = TurGrouplookUpEdit1.ItemIndex < 0 ? 0 : Convert.ToInt32(TurGrouplookUpEdit1.EditValue);
                Int32 BolgeGrpTourid = BolgeGrplookUpEdit1.ItemIndex < 0 ? 0 : Convert.ToInt32(BolgeGrplookUpEdit1.EditValue);
                // The ?? 0 fallback also makes an empty vehicle or vehicle-group editor pass 0.
                Int32 Vehicleid = Convert.ToInt32(VehiclelookUpEdit1.EditValue ?? 0);
                Int32 VehicleGrpid = Convert.ToInt32(AracgrplookUpEdit1.EditValue ?? 0);
                int optionselected = radioGroup2.SelectedIndex;
                DateTime beginDate = BegindateDateEdit.DateTime;
                DateTime endDate = EnddateEdit1.DateTime;
                // The lookup's value wins when it converts to a non-empty string, and otherwise
                // the free-text box is used. For example, a null lookup and "A1" typed in the box
                // give "A1".
                String code1 = String.IsNullOrEmpty(Convert.ToString(code1LookUpEdit.EditValue)) ? code1TextEdit.Text ?? "" : Convert.ToString(code1LookUpEdit.EditValue ?? "");
                String code2 = String.IsNullOrEmpty(Convert.ToString(code2LookUpEdit.EditValue)) ? code2TextEdit.Text ?? "" : Convert.ToString(code2LookUpEdit.EditValue ?? "");
                String code3 = String.IsNullOrEmpty(Convert.ToString(code3LookUpEdit.EditValue)) ? code3TextEdit.Text ?? "" : Convert.ToString(code3LookUpEdit.EditValue ?? "");
                // All fifteen filters go to the call in this fixed order. The result is kept in a
                // field because the Excel branch below reads it.
                daylyTourProgram = BelteTixMain.rClient.GetReportDailyTour(Vehicleid, VehicleGrpid,  tourid, subRegionid, beginDate, endDate, guideid, code1, code2, code3, tourGroupid, BolgeGrpTourid, TempOpid, GroupTempOpid, optionselected);
                // The Excel path returns before the layout, lookups and preview are touched, and
                // it clears Exc so that the next call previews again. If an exception is thrown
                // before Exc is cleared, Exc stays true and the next call exports again.
                if (Exc == true)
                { 
                     // The rows are copied into one table inside a new DataSet, which is the form
                     // ExportToExcel takes.
                     System.Data.DataSet oDS = new System.Data.DataSet();
                    oDS.Tables.Add(daylyTourProgram.CopyToDataTable());
                    ExportExcelTool.ExportToExcel(oDS);
                    marqueeProgressBarControl1.Visible = false;
                    Exc = false;
                    return;
                }
                _005_TourReportDailyReport.DataSource = daylyTourProgram;
                // A non-zero id in barEditItem1 means a saved layout is selected. Its file under
                // reportPath replaces the report's built-in layout, while id 0 keeps the built-in
                // one.
                if (Convert.ToInt32(barEditItem1.EditValue) != 0)
                {
                    int reportId = Convert.ToInt32(barEditItem1.EditValue);
                    ReportInfo tempReport1 = oReportList.Where(cl => cl.recId == reportId).FirstOrDefault();
                    oTool.checkReport(tempReport1);
                    _005_TourReportDailyReport.LoadLayout(BelteTixMain.reportPath + "\\" + tempReport1.fileName.Trim());
                }
                // Fills each vehicle's driver, second driver, guide, meeting place and vehicle
                // objects by id from the cached lists, and does the same for each ticket's guide,
                // hotel and operator. An id with no match leaves that property null.
                if (oVehicle != null)
                {
                    foreach (TourVehicle tVehicle in oVehicle)
                    {
                        tVehicle.Driver = BelteTixMain.DriverList.Where(cl => cl.RecId == tVehicle.DriverId).FirstOrDefault();
                        tVehicle.Driver1 = BelteTixMain.DriverList.Where(cl => cl.RecId == tVehicle.Driver2Id).FirstOrDefault();
                        tVehicle.Guide = BelteTixMain.guideList.Where(cl => cl.RecId == tVehicle.GuideId).FirstOrDefault();
                        tVehicle.MeetingPlace = BelteTixMain.MeetingPlaceList.Where(cl => cl.RecId == tVehicle.MeetingPlaceId).FirstOrDefault();
                        tVehicle.Vehicle = BelteTixMain.VehicleList.Where(cl => cl.RecId == tVehicle.VehicleId).FirstOrDefault();
                        foreach (TourVehicleTicket oTvt in tVehicle.TourVehicleTickets)
                        {
                            oTvt.Ticket.Guide1 = BelteTixMain.guideList.Where(cl => cl.RecId == oTvt.Ticket.Guide).FirstOrDefault();
                            oTvt.Ticket.Hotel1 = BelteTixMain.hotelList.Where(cl => cl.RecId == oTvt.Ticket.Hotel).FirstOrDefault();
                            oTvt.Ticket.Operator1 = BelteTixMain.operatorList.Where(cl => cl.RecId == oTvt.Ticket.Operator).FirstOrDefault();
                        }
                    }

                }
                marqueeProgressBarControl1.Visible = false;
                // param is 0 for a normal run, so the preview opens. Any other value skips the
                // preview and resets param to 0.
                if (param == 0)
                {
                    ReportPreview _ReportPreview = new ReportPreview();
                    _ReportPreview.Owner = this.Owner;
                    // A checked logo box adds a hidden parameter named Logo with value 1.
                    // Otherwise every parameter is cleared from the report.
                    if (LogocheckEdit1.Checked)
                    {
                        DevExpress.XtraReports.Parameters.Parameter Logo = new
                        DevExpress.XtraReports.Parameters.Parameter();
                        Logo.Name = "Logo";
                        Logo.Value = 1;
                        Logo.Visible = false;
                        _005_TourReportDailyReport.Parameters.Add(Logo);
                    }
                    else
                    {
                        _005_TourReportDailyReport.Parameters.Clear();
                    }
                    _ReportPreview.Show(_005_TourReportDailyReport, BelteTixMain.kelimeKontrol(this.Name, "Günlük Tur Programı", false));
                }
                else { param = 0; }
            }
            catch (Exception ex)
            {
                // Any failure during the query, export, layout load or preview hides the progress
                // bar and shows only the exception message.
                marqueeProgressBarControl1.Visible = false;
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Opens the report designer as a modal dialog, with the saved layout loaded when one is
        /// selected in barEditItem1.
        /// </summary>
        private void Duzelt()
        {
            this.Cursor = Cursors.WaitCursor;
            DevExpress.XtraReports.UserDesigner.XRDesignForm _XRDesignForm = new DevExpress.XtraReports.UserDesigner.XRDesignForm();
            mdiController = _XRDesignForm.DesignMdiController;
            // The handler is attached before OpenReport, so it runs when the design panel loads
            // and sets the panel's file name. Each call creates a new designer form and
            // controller, so the handler is attached to that new controller only.
            mdiController.DesignPanelLoaded += mdiController_DesignPanelLoaded;
            _005_TourReportDailyReport _005_TourReportDailyReport = new _005_TourReportDailyReport();
            if (Convert.ToInt32(barEditItem1.EditValue) != 0)
            {
                int reportId = Convert.ToInt32(barEditItem1.EditValue);
                BelteTix.Data.ReportInfo tempReport = oReportList.Where(cl => cl.recId == reportId).FirstOrDefault();
                // When LoadDesignLayout returns false, the method returns before the designer is
                // shown.
                if (!ReportTool.LoadDesignLayout(this, _005_TourReportDailyReport, tempReport, _XRDesignForm))
                    return;
            }
            mdiController.OpenReport(_005_TourReportDailyReport);
            _XRDesignForm.ShowDialog();
            // After the dialog closes, the active report is closed and then the designer form is
            // disposed.
            if (mdiController.ActiveDesignPanel != null)
            {
                mdiController.ActiveDesignPanel.CloseReport();
            }
            _XRDesignForm.Dispose();
        }

        /// <summary>
        /// Sets the design panel's FileName, so saving from the designer writes to the selected
        /// layout's file. With id 0, the file is named from the report's Name without its first
        /// character plus ".repx", so a report named "xDaily" would give "Daily.repx" under
        /// reportPath.
        /// </summary>
        void mdiController_DesignPanelLoaded(object sender, DevExpress.XtraReports.UserDesigner.DesignerLoadedEventArgs e)
        {
            DevExpress.XtraReports.UserDesigner.XRDesignPanel panel = e.DesignerHost.GetService(typeof(DevExpress.XtraReports.UserDesigner.XRDesignPanel)) as DevExpress.XtraReports.UserDesigner.XRDesignPanel;
            if (Convert.ToInt32(barEditItem1.EditValue) != 0)
            {
                int reportId = Convert.ToInt32(barEditItem1.EditValue);
                BelteTix.Data.ReportInfo tempReport = oReportList.Where(cl => cl.recId == reportId).FirstOrDefault();
                panel.FileName = BelteTixMain.reportPath + "\\" + tempReport.fileName.Trim();
            }
            else
            {
                panel.FileName = BelteTixMain.reportPath + "\\" + panel.Report.Name.Substring(1, panel.Report.Name.Length - 1) + ".repx";
                panel.Refresh();
            }
            // This puts back the wait cursor that Duzelt set before opening the designer.
            this.Cursor = Cursors.Default;
        }




        private void simpleButton2_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        // yenile işlemi
        private void Yenile()
        {
            marqueeProgressBarControl1.Visible = true;
            // SyncReport runs for the category before the list is fetched from the client.
            oTool.SyncReport(kategori);
            oReportList = BelteTixMain.rClient.getReportList(kategori);
            // Adds an in-memory "Default" entry with recId 0, which is the id Getir and Duzelt
            // read as "use the built-in layout".
            BelteTix.Data.ReportInfo tempReport = new BelteTix.Data.ReportInfo();
            tempReport.deleted = Convert.ToByte(0);
            tempReport.fileName = "Default";
            tempReport.hash = "";
            tempReport.recId = Convert.ToInt32("0");
            tempReport.updateDate = DateTime.Today;
            oReportList.Add(tempReport);
            // Only entries with deleted == 0 are bound, ordered by recId, so the Default entry
            // comes before any entry with a positive id.
            reportInfoBindingSource.DataSource = oReportList.Where(cl => cl.deleted == 0).OrderBy(cl => cl.recId).ToList();
            marqueeProgressBarControl1.Visible = false;
        }
        /// <summary>
        /// The Combo button of a LookUpEdit clears its value. The cast assumes the sender is a
        /// LookUpEdit.
        /// </summary>
        private void code1LookUpEdit_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
            {
                ((DevExpress.XtraEditors.LookUpEdit)(sender)).EditValue = null;
            }
        }


        /// <summary>
        /// The same clearing applies to DateEdit controls. A cleared date reads as DateTime's
        /// default, which getreport replaces with a wide range.
        /// </summary>
        private void dateDateEdit_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
            {
                ((DevExpress.XtraEditors.DateEdit)(sender)).EditValue = null;
            }
        }

        /// <summary>
        /// This is the clear handler for GridLookUpEdit senders. It differs from the LookUpEdit
        /// version only in the cast.
        /// </summary>
        private void code1LookUpEdit_ButtonClick_1(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
            {
                ((DevExpress.XtraEditors.GridLookUpEdit)(sender)).EditValue = null;
            }
        }

        /// <summary>
        /// Loads the "Tur" form groups. Only when at least one group exists does it clear the
        /// single-tour lookup and bring the group lookup to the front with its popup open.
        /// </summary>
        private void simpleButton5_Click(object sender, EventArgs e)
        {
            formGroupBindingSource.DataSource = BelteTixMain.rClient.GetFormGroupList("Tur");
            if (formGroupBindingSource.Count > 0)
            {
                tourLookUpEdit.EditValue = null;
                TurGrouplookUpEdit1.Visible = true;
                TurGrouplookUpEdit1.BringToFront();
                TurGrouplookUpEdit1.ShowPopup();
            }
        }

        /// <summary>
        /// Does the same for "Bölge" region groups, clearing the sub-region lookup and opening the
        /// region group lookup over it.
        /// </summary>
        private void simpleButton6_Click(object sender, EventArgs e)
        {
            formGroupBindingSource2.DataSource = BelteTixMain.rClient.GetFormGroupList("Bölge");
            if (formGroupBindingSource2.Count > 0)
            {
                subRegionLookUpEdit.EditValue = null;
                BolgeGrplookUpEdit1.Visible = true;
                BolgeGrplookUpEdit1.BringToFront();
                BolgeGrplookUpEdit1.ShowPopup();
            }
        }

        /// <summary>
        /// The Combo button hides the tour group lookup, clears it and brings the single-tour
        /// lookup back to the front, so Getir again reads the tour lookup.
        /// </summary>
        private void TurGrouplookUpEdit1_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
            {
                TurGrouplookUpEdit1.Visible = false;
                ((DevExpress.XtraEditors.LookUpEdit)(sender)).EditValue = null;
                tourLookUpEdit.BringToFront();
                
            }
        }

        /// <summary>
        /// Clears and hides the region group lookup and puts the sub-region lookup back on top.
        /// </summary>
        private void BolgeGrplookUpEdit1_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
            {
                ((DevExpress.XtraEditors.LookUpEdit)(sender)).EditValue = null;
                BolgeGrplookUpEdit1.Visible = false;
                subRegionLookUpEdit.BringToFront();
            }
        }

        /// <summary>
        /// Getir runs with param 1, so it fetches and may export but does not preview. Resetting
        /// param afterwards also covers the case where Getir catches an exception before resetting
        /// it.
        /// </summary>
        private void simpleButton7_Click(object sender, EventArgs e)
        {
            param = 1;
            Getir();
            param = 0;
        }

        /// <summary>
        /// Builds the excursion program report and always previews it. There is no try/catch, so
        /// exceptions reach the caller.
        /// </summary>
        private void getreport()
        {
            marqueeProgressBarControl1.Visible = true;
            _009_TourExcursionProgramExcel _009_TourExcursionProgramExcel = new _009_TourExcursionProgramExcel();
            Int32 tourid = tourLookUpEdit.ItemIndex < 0 ? 0 : Convert.ToInt32(tourLookUpEdit.EditValue);
            Int32 guideid = guideLookUpEdit.ItemIndex < 0 ? 0 : Convert.ToInt32(guideLookUpEdit.EditValue);
            Int32 subRegionid = subRegionLookUpEdit.ItemIndex < 0 ? 0 : Convert.ToInt32(subRegionLookUpEdit.EditValue);
            Int32 BolgeGrpTourid = BolgeGrplookUpEdit1.ItemIndex < 0 ? 0 : Convert.ToInt32(BolgeGrplookUpEdit1.EditValue);
            Int32 tourGroupid = TurGrouplookUpEdit1.ItemIndex < 0 ? 0 : Convert.ToInt32(TurGrouplookUpEdit1.EditValue);
            Int32 RehberGrpid = RehberGruplookUpEdit1.ItemIndex < 0 ? 0 : Convert.ToInt32(RehberGruplookUpEdit1.EditValue);
            Int32 AracGroupid = AracgrplookUpEdit1.ItemIndex < 0 ? 0 : Convert.ToInt32(AracgrplookUpEdit1.EditValue);
            // An empty date editor yields DateTime's default (year 1). That becomes 1900-01-01 for
            // the start and 2099-01-01 for the end, so the range is open on that side.
            DateTime startDate = BegindateDateEdit.DateTime == new DateTime(1, 1, 1) ? new DateTime(1900, 01, 01) : BegindateDateEdit.DateTime;
            DateTime endDate = EnddateEdit1.DateTime == new DateTime(1, 1, 1) ? new DateTime(2099, 01, 01) : EnddateEdit1.DateTime;
            Int32 vehicleId = Convert.ToInt32(VehiclelookUpEdit1.EditValue ?? 0);
            int optionselected = radioGroup2.SelectedIndex;
            // lisetde iptal grupaları gösterilsin mi
            if (radioGroup1.SelectedIndex == 0) { ListCancel = true; ListCancelOnly = false; }
            if (radioGroup1.SelectedIndex == 1) { ListCancel = false; ListCancelOnly = false; }
            // Index 2 only sets ListCancelOnly and leaves ListCancel as it was, and any other
            // index leaves both fields unchanged.
            if (radioGroup1.SelectedIndex == 2) { ListCancelOnly = true; }
            String code1 = String.IsNullOrEmpty(Convert.ToString(code1LookUpEdit.EditValue)) ? code1TextEdit.Text ?? "" : Convert.ToString(code1LookUpEdit.EditValue ?? "");
            String code2 = String.IsNullOrEmpty(Convert.ToString(code2LookUpEdit.EditValue)) ? code2TextEdit.Text ?? "" : Convert.ToString(code2LookUpEdit.EditValue ?? "");
            String code3 = String.IsNullOrEmpty(Convert.ToString(code3LookUpEdit.EditValue)) ? code3TextEdit.Text ?? "" : Convert.ToString(code3LookUpEdit.EditValue ?? "");
            // Collects operator ids as a comma-separated string: the single operator first, then
            // each form id in the operator group. For example, operator 5 and a group with forms 7
            // and 9 give "5,7,9", and neither selected gives "".
            string groupIdsDetails = "";
            //operator
            Int32 operatorid = Convert.ToInt32(OperatorgridLookUpEdit1.EditValue);
            Int32 groupOperatorid = Convert.ToInt32(OpGrplookUpEdit1.EditValue);

            if (operatorid > 0)
                groupIdsDetails = groupIdsDetails + operatorid.ToString() + ",";
            if (groupOperatorid > 0)
            {
                FormGroup oGrp = BelteTixMain.rClient.GetFormGroupId(groupOperatorid);
                foreach (FormGroupDetail oGrpDet in oGrp.FormGroupDetails)
                {
                    groupIdsDetails = groupIdsDetails + oGrpDet.FormId.ToString() + ",";
                }
            }
            // TrimEnd removes the comma left after the last id.
            groupIdsDetails = groupIdsDetails.TrimEnd(',');
            List<ReportExcursionProgram> tempReportExcursion = BelteTixMain.rClient.GetTourExcursionProgram(tourid, startDate, endDate, subRegionid, guideid, vehicleId,
                                        ListCancel, ListCancelOnly, code1, code2, code3, tourGroupid, BolgeGrpTourid, RehberGrpid, AracGroupid, groupIdsDetails, optionselected);
            // Numbers the rows 1 to n in the order the client returned them and stores the number
            // in SIRA.
            if (tempReportExcursion.Count > 0)
            {
                int iSira = 0;
                foreach (BelteTix.Data.ReportExcursionProgram item in tempReportExcursion)
                {
                    item.SIRA = iSira + 1;
                    iSira++;
                }
            }
            _009_TourExcursionProgramExcel.DataSource = tempReportExcursion;
            marqueeProgressBarControl1.Visible = false;
            ReportPreview _ReportPreview = new ReportPreview();
            _ReportPreview.Owner = this.Owner;
            if (LogocheckEdit1.Checked)
            {
                DevExpress.XtraReports.Parameters.Parameter Logo = new
                DevExpress.XtraReports.Parameters.Parameter();
                Logo.Name = "Logo";
                Logo.Value = 1;
                Logo.Visible = false;
                _009_TourExcursionProgramExcel.Parameters.Add(Logo);
            }
            else { _009_TourExcursionProgramExcel.Parameters.Clear(); }
            _ReportPreview.Show(_009_TourExcursionProgramExcel, BelteTixMain.kelimeKontrol(this.Name, "Günlük Tur Programı", false));
        }

    }
}
