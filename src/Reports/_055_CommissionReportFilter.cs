/*
 * Collects filter choices for a commission report, fetches the matching rows from the report
 * service, and either shows them in a print preview or opens the report in the end-user designer.
 * The constructor binds the lookups to lists held on BelteTixMain. The load handler sets defaults
 * and builds the layout list for this category, adding a "Default" entry whose recId is 0. The
 * layout chooser barEditItem1 is read by the preview, by the designer and by the designer-loaded
 * handler: 0 means the compiled layout, and any other value is a recId looked up in oReportList.
 * The group buttons swap a single-item editor for a group editor, and their Delete buttons swap it
 * back.
 */
namespace BelteTix.Reports
{
    using System;
    using System.Deployment.Application;
    using System.Linq;
    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using Framework;
    using BelteTix.Data;

    public partial class _055_CommissionReportFilter : XtraForm
    {
        /// <summary>
        /// Layout records from getReportList plus the appended Default entry, deleted ones
        /// included. Every handler resolves barEditItem1's value against this list by recId, so it
        /// must be reloaded by the load or sync handler before ids from a newer list can be found.
        /// </summary>
        private System.Collections.Generic.List<ReportInfo> oReportList;
        /// <summary>
        /// Category number passed to both getReportList and SyncReport, so the sync and the layout
        /// list work on the same set of layouts.
        /// </summary>
        private int kategori = 55;
        /// <summary>
        /// Controller of the designer window most recently opened by simpleButton3_Click. It is
        /// disposed there once the dialog closes.
        /// </summary>
        private DevExpress.XtraReports.UserDesigner.XRDesignMdiController mdiController;

        private System.Windows.Forms.BindingSource tourBindingSource;
        private System.Windows.Forms.BindingSource regionBindingSource;
        private System.Windows.Forms.BindingSource guideBindingSource;
        private System.Windows.Forms.BindingSource subRegionBindingSource;
        private System.Windows.Forms.BindingSource reportInfoBindingSource;
        private DevExpress.XtraEditors.MarqueeProgressBarControl marqueeProgressBarControl1;
        private System.Windows.Forms.BindingSource vehicleBindingSource;
        private System.Windows.Forms.BindingSource hotelBindingSource;
        private System.Windows.Forms.BindingSource operatorBindingSource;
        /// <summary>
        /// Runs checkReport before the preview loads a stored layout, and runs SyncReport for the
        /// sync button.
        /// </summary>
        private ReportTool oTool = new ReportTool();
        private System.Windows.Forms.BindingSource codeDefaultsBindingSource;
        private System.Windows.Forms.BindingSource codeCaptionBindingSource;
        private System.Windows.Forms.BindingSource codeDefaultsBindingSource2;
        private System.Windows.Forms.BindingSource codeCaptionBindingSource2;
        private System.Windows.Forms.BindingSource codeDefaultsBindingSource1;
        private System.Windows.Forms.BindingSource codeCaptionBindingSource1;
        private DevExpress.XtraEditors.DateEdit SellDate2dateEdit5;
        private DevExpress.XtraEditors.DateEdit SelDate1dateEdit6;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private System.Windows.Forms.BindingSource bindingSource1;
        private System.Windows.Forms.BindingSource bindingSource2;
        private System.Windows.Forms.BindingSource bindingSource3;
        private System.Windows.Forms.BindingSource bindingSource4;
        private System.Windows.Forms.BindingSource bindingSource5;
        private System.Windows.Forms.BindingSource bindingSource6;
        private DevExpress.XtraEditors.GridLookUpEdit code3LookUpEdit;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraGrid.Columns.GridColumn colRemark2;
        private DevExpress.XtraGrid.Columns.GridColumn colCode2;
        private DevExpress.XtraEditors.GridLookUpEdit code2LookUpEdit;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn colRemark1;
        private DevExpress.XtraGrid.Columns.GridColumn colCode1;
        private DevExpress.XtraEditors.GridLookUpEdit code1LookUpEdit;
        private DevExpress.XtraGrid.Views.Grid.GridView gridLookUpEdit1View;
        private DevExpress.XtraGrid.Columns.GridColumn colRemark;
        private DevExpress.XtraGrid.Columns.GridColumn colCode;
        private DevExpress.XtraEditors.TextEdit code3TextEdit;
        private DevExpress.XtraEditors.LabelControl Code3labelControl6;
        private DevExpress.XtraEditors.LabelControl Code1labelControl7;
        private DevExpress.XtraEditors.TextEdit code2TextEdit;
        private DevExpress.XtraEditors.TextEdit code1TextEdit;
        private DevExpress.XtraEditors.LabelControl Code2labelControl8;
        private System.Windows.Forms.BindingSource tourTypeBindingSource;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private System.Windows.Forms.BindingSource bindingSource7;
        private System.Windows.Forms.BindingSource bindingSource8;
        private System.Windows.Forms.BindingSource bindingSource9;
        private System.Windows.Forms.BindingSource bindingSource10;
        private System.Windows.Forms.BindingSource bindingSource11;
        private System.Windows.Forms.BindingSource bindingSource12;
        private System.Windows.Forms.BindingSource bindingSource13;
        private System.Windows.Forms.BindingSource bindingSource14;
        private System.Windows.Forms.BindingSource bindingSource15;
        private System.Windows.Forms.BindingSource bindingSource16;
        private System.Windows.Forms.BindingSource bindingSource17;
        private System.Windows.Forms.BindingSource bindingSource18;
        private System.Windows.Forms.BindingSource formGroupBindingSource;
        private System.Windows.Forms.BindingSource formGroupBindingSource1;
        private System.Windows.Forms.BindingSource formGroupBindingSource2;
        private System.Windows.Forms.BindingSource formGroupBindingSource3;
        private System.Windows.Forms.BindingSource tourPacketBindingSource;
        private System.Windows.Forms.BindingSource formGroupBindingSource6;
        private System.Windows.Forms.BindingSource currencyBindingSource;
        private System.Windows.Forms.BindingSource bindingSource19;
        private System.Windows.Forms.BindingSource formGroupBindingSource4;
        private System.Windows.Forms.BindingSource formGroupBindingSource5;
        private System.Windows.Forms.BindingSource bindingSource20;
        private DevExpress.XtraEditors.SimpleButton simpleButton7;
        private DevExpress.XtraEditors.SimpleButton simpleButton5;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.LookUpEdit OperatorlookUpEdit2;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LookUpEdit TourLookupEdit;
        private DevExpress.XtraEditors.LookUpEdit TurGrouplookUpEdit1;
        private DevExpress.XtraEditors.LookUpEdit OperatorGrplookUpEdit1;
        private DevExpress.XtraEditors.SimpleButton simpleButton8;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.LookUpEdit SellRegionlookUpEdit2;
        private DevExpress.XtraEditors.SimpleButton simpleButton10;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LookUpEdit subRegionLookUpEdit;
        private DevExpress.XtraEditors.LookUpEdit BolgeGrplookUpEdit1;
        private DevExpress.XtraEditors.LookUpEdit SellRegionGrouplookUpEdit3;
        private DevExpress.XtraEditors.DateEdit tddateEdit2;
        private DevExpress.XtraEditors.DateEdit tddateEdit1;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem3;
        private DevExpress.XtraBars.BarButtonItem barButtonItem2;
        private DevExpress.XtraBars.BarButtonItem barButtonItem4;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraBars.BarEditItem reportFileLookUpEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraEditors.Repository.RepositoryItemMarqueeProgressBar repositoryItemMarqueeProgressBar1;
        private DevExpress.XtraBars.BarDockControl barDockControl3;
        private DevExpress.XtraBars.BarDockControl barDockControl4;
        private DevExpress.XtraBars.BarDockControl barDockControl2;
        private DevExpress.XtraBars.BarDockControl barDockControl1;
        private DevExpress.XtraBars.BarManager barManager2;
        private DevExpress.XtraBars.Bar bar3;
        private DevExpress.XtraBars.BarButtonItem barButtonItem5;
        private DevExpress.XtraBars.BarButtonItem barButtonItem6;
        private DevExpress.XtraBars.BarButtonItem barButtonItem7;
        private DevExpress.XtraBars.BarButtonItem barButtonItem8;
        private DevExpress.XtraBars.BarEditItem barEditItem1;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit2;
        private DevExpress.XtraBars.BarEditItem LangbarEditItem1;
        private DevExpress.XtraEditors.Repository.RepositoryItemRadioGroup repositoryItemRadioGroup1;
        private DevExpress.XtraEditors.Repository.RepositoryItemMarqueeProgressBar repositoryItemMarqueeProgressBar2;
        private System.Windows.Forms.BindingSource bindingSource21;
        private DevExpress.XtraEditors.SearchLookUpEdit searchLookUpEdit4;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView15;
        private DevExpress.XtraGrid.Columns.GridColumn colGroupCode3;
        private DevExpress.XtraGrid.Columns.GridColumn colGroupName3;
        private DevExpress.XtraEditors.SearchLookUpEdit searchLookUpEdit3;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView14;
        private DevExpress.XtraGrid.Columns.GridColumn colGroupCode2;
        private DevExpress.XtraGrid.Columns.GridColumn colGroupName2;
        private DevExpress.XtraEditors.SearchLookUpEdit searchLookUpEdit2;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView13;
        private DevExpress.XtraGrid.Columns.GridColumn colGroupCode1;
        private DevExpress.XtraGrid.Columns.GridColumn colGroupName1;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraEditors.SimpleButton simpleButton4;
        private DevExpress.XtraEditors.SimpleButton simpleButton3;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.SearchLookUpEdit CommGuidelookUpEdit;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView7;
        private DevExpress.XtraGrid.Columns.GridColumn colGuideCode;
        private DevExpress.XtraGrid.Columns.GridColumn colGuideName;
        private DevExpress.XtraEditors.SearchLookUpEdit guideLookUpEdit;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView8;
        private DevExpress.XtraGrid.Columns.GridColumn colGuideCode1;
        private DevExpress.XtraGrid.Columns.GridColumn colGuideName1;
        private DevExpress.XtraEditors.SearchLookUpEdit chiefGuideLookUpEdit;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView9;
        private DevExpress.XtraGrid.Columns.GridColumn colGuideCode2;
        private DevExpress.XtraGrid.Columns.GridColumn colGuideName2;

        /// <summary>
        /// Binds the lookups to lists held on BelteTixMain. The binding sources point at those list
        /// objects, so the editors show what the lists hold when the form is created.
        /// </summary>
        public _055_CommissionReportFilter()
        {
            // Must run first because it creates the binding sources that are assigned below.
            this.InitializeComponent();
            this.tourBindingSource.DataSource = BelteTixMain.tourList;
            this.subRegionBindingSource.DataSource = BelteTixMain.SubregionList;
            this.guideBindingSource.DataSource = BelteTixMain.guideList;
            this.vehicleBindingSource.DataSource = BelteTixMain.VehicleList;
            this.hotelBindingSource.DataSource = BelteTixMain.hotelList;
            this.guideBindingSource.DataSource = BelteTixMain.guideList;
            this.operatorBindingSource.DataSource = BelteTixMain.operatorList;
            this.tourTypeBindingSource.DataSource = BelteTixMain.tourTypeList;
            this.hotelBindingSource.DataSource = BelteTixMain.hotelList;
            this.bindingSource21.DataSource = BelteTixMain.currencyList;
        }

        /// <summary>
        /// Runs on load: sets what the user may see or change, sets the default dates and builds
        /// the layout chooser's list.
        /// </summary>
        private void _007_CustomerPerformList_Load(object sender, EventArgs e)
        {
            this.localize(false, this.Name);
            // barButtonItem6 is shown only when the user's ReportDesigner flag is set, and is
            // hidden explicitly otherwise.
            if (BelteTixMain.bizimUser.ReportDesigner)
            {
                this.barButtonItem6.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
            }
            else
            {
                this.barButtonItem6.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            }

            // A user tied to a guide (GuideId > 0) has the chief guide filter fixed to that guide.
            // The editor and simpleButton1 are disabled, so the preview always sends that id as
            // ChiefGuideId.
            if (BelteTixMain.bizimUser.GuideId > 0)
			{
                chiefGuideLookUpEdit.EditValue = BelteTixMain.bizimUser.GuideId;
                chiefGuideLookUpEdit.Enabled = false;
                simpleButton1.Enabled = false;
			}
            // Both sale dates start at today, so by default the empty-date check in the preview
            // passes and the sale range is one day. The tour date editors are not set here.
            this.SellDate2dateEdit5.DateTime = DateTime.Today;
            this.SelDate1dateEdit6.DateTime = DateTime.Today;
            // The returned list gets a Default entry with recId 0. This matches the value 0
            // written to barEditItem1 below, which every handler reads as "use the compiled
            // layout".
            this.oReportList = BelteTixMain.rClient.getReportList(this.kategori);

            var tmpreport = new ReportInfo();
            tmpreport.deleted = 0;
            tmpreport.fileName = "Default";
            tmpreport.hash = "";
            tmpreport.recId = Convert.ToInt32(0);
            tmpreport.updateDate = DateTime.Today;
            this.oReportList.Add(tmpreport);

            // Deleted records are left out and the rest are sorted by recId, so Default (0) comes
            // first whenever the stored ids are positive. The list is a copy, so oReportList still
            // holds every record for the lookups by id.
            this.reportInfoBindingSource.DataSource = this.oReportList.Where(cl => cl.deleted == 0).OrderBy(cl => cl.recId).ToList();
            // Selects the Default entry, so the compiled layout is used until the user picks
            // another.
            this.barEditItem1.EditValue = 0;
        }

        /// <summary>
        /// Escape closes the filter form.
        /// </summary>
        private void _002_TourGnReportFilter_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Escape)
            {
                this.Close();
            }

        }

        /// <summary>
        /// Builds the filter from the editors, fetches the rows, adds per-currency and per-type
        /// totals and opens the preview. It stops early, with a message, when no begin date is set
        /// or when no rows come back.
        /// </summary>
        private void simpleButton1_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Shows the progress marquee while working. Each early return below hides it again,
            // and so does the try/catch around the preview.
            this.marqueeProgressBarControl1.Visible = true;
            // Stores the language choice globally before the report is built.
            BelteTixMain.Reportlanguage = Convert.ToString(LangbarEditItem1.EditValue);
            // Each id comes from its editor, with a null EditValue mapped to 0. For example, a
            // cleared tour editor gives TourId 0. Convert.ToInt32 throws if an editor holds a
            // value that is not numeric.
            var bizimFiltre = new CommissionReportFilter();
            bizimFiltre.TourId = Convert.ToInt32(TourLookupEdit.EditValue ?? 0);
            bizimFiltre.TourGrpId = Convert.ToInt32(TurGrouplookUpEdit1.EditValue ?? 0);
            bizimFiltre.OperatorId = Convert.ToInt32(OperatorlookUpEdit2.EditValue ?? 0);
            bizimFiltre.OperatorGrpId = Convert.ToInt32(OperatorGrplookUpEdit1.EditValue ?? 0);

            // Region and sale region each have a single-item editor and a group editor. The group
            // buttons null the single-item editor when they open the group list, so usually only
            // one of each pair carries a value.
            bizimFiltre.RegionId = Convert.ToInt32(subRegionLookUpEdit.EditValue ?? 0);
            bizimFiltre.RegionGrpId = Convert.ToInt32(BolgeGrplookUpEdit1.EditValue ?? 0);
            bizimFiltre.SaleRegionId = Convert.ToInt32(SellRegionlookUpEdit2.EditValue ?? 0);
            bizimFiltre.SaleRegionGrpId = Convert.ToInt32(SellRegionGrouplookUpEdit3.EditValue ?? 0);

            bizimFiltre.HotelGuideId = Convert.ToInt32(guideLookUpEdit.EditValue ?? 0);
            bizimFiltre.HotelGuideGrpId = Convert.ToInt32(searchLookUpEdit3.EditValue ?? 0);

            // Holds the logged-in guide's id when the load handler locked this editor.
            bizimFiltre.ChiefGuideId = Convert.ToInt32(chiefGuideLookUpEdit.EditValue ?? 0);
            bizimFiltre.ChiefGuideGrpId = Convert.ToInt32(searchLookUpEdit4.EditValue ?? 0);

            bizimFiltre.CommGuideId = Convert.ToInt32(CommGuidelookUpEdit.EditValue ?? 0);
            bizimFiltre.CommGuideGrpId = Convert.ToInt32(searchLookUpEdit2.EditValue ?? 0);

            // Begin and end dates are read as they are; the end dates are never checked against
            // the begin dates.
            bizimFiltre.SaleDateBegin = this.SelDate1dateEdit6.DateTime;
            bizimFiltre.SaleDateEnd = this.SellDate2dateEdit5.DateTime;

            bizimFiltre.TourDateBegin = this.tddateEdit1.DateTime;
            bizimFiltre.TourDateEnd = this.tddateEdit2.DateTime;


            // Stops only when both begin dates equal 1 January of year 1, which is taken as "not
            // chosen". One range alone is enough: for example, sale begin set to today with tour
            // begin cleared still goes on.
            if (bizimFiltre.SaleDateBegin == new DateTime(1, 1, 1) && bizimFiltre.TourDateBegin == new DateTime(1, 1, 1))
            {
                XtraMessageBox.Show("Tur Tarihi ya da Satış Tarihi seçiniz");
                this.marqueeProgressBarControl1.Visible = false;
                return;
            }

            // Compiled report; a stored layout may be loaded over it below, once rows have been
            // found.
            var bizimReport = new _055_CommissionReport();

            // An empty result stops here, before any layout file is checked or loaded.
            var reportList = BelteTixMain.rClient.GetCommissionReport(bizimFiltre);

            if (reportList.Count == 0)
            {
                XtraMessageBox.Show("Aradığınız kriterlere göre kayıt bulunamadı");
                this.marqueeProgressBarControl1.Visible = false;
                return;
            }


            // A non-zero layout id loads that stored .repx over the compiled report. The record is
            // found by recId in oReportList, so the id must come from the current list; a stale id
            // gives null from FirstOrDefault and the compiled layout is then used.
            if (Convert.ToInt32(barEditItem1.EditValue) != 0)
            {
                int reportId = Convert.ToInt32(barEditItem1.EditValue);
                ReportInfo repInfo = oReportList.Where(cl => cl.recId == reportId).FirstOrDefault();
                if (repInfo != null)
                {
                    oTool.checkReport(repInfo);
                    bizimReport.LoadLayout(BelteTixMain.reportPath + "\\" + repInfo.fileName.Trim());
                }
            }

            // The rows are bound before CommTypeStr is filled. The loop below changes these same
            // objects, so the report still sees the text.
            bizimReport.DataSource = reportList;


            // Sets each row's type text by matching CommType to an Id in CommissionTypeList. If
            // there is no match, FirstOrDefault leaves it null, and such rows form their own group
            // in the totals.
            foreach (var item in reportList)
            {
                item.CommTypeStr = BelteTixMain.CommissionTypeList.Where(p => p.Id == item.CommType).Select(s => s.Remark).FirstOrDefault();
            }

            // Totals for each pair of currency and type text. For example, rows (EUR, A, 10.125)
            // and (EUR, A, 5.0) give one total row EUR/A 15.125, which is rounded below. The first
            // ToList runs the grouping before the totals objects are built.
            var totallist = reportList.GroupBy(cl => new { cl.CommCurrency, cl.CommTypeStr })
                                     .Select(grp => new
                                     {
                                         grp.Key.CommCurrency,
                                         grp.Key.CommTypeStr,
                                         Amount = grp.Sum(p => p.CommAmount),

                                     }).ToList()
                                           .Select(cl => new CommissionReportTotalsDto
                                           {
                                               Currency = cl.CommCurrency,
                                               Type = cl.CommTypeStr,
                                               Amount = cl.Amount,

                                           }).ToList();


            // Rounds the summed amount, not each row, so row fractions add up before rounding. A
            // midpoint goes away from zero: 15.125 becomes 15.13 and -15.125 becomes -15.13.
            foreach (var item in totallist)
            {
                item.Amount = Math.Round(item.Amount, 2, MidpointRounding.AwayFromZero);
            }

            // The cross tab gets the totals as its own data source, separate from the report's
            // detail rows.
            bizimReport.xrCrossTab1.DataSource = totallist;
            // Only building and showing the preview is guarded here. A failure hides the marquee
            // and shows the exception text.
            try
            {
                this.marqueeProgressBarControl1.Visible = false;

                var bizimForm = new ReportPreview();
                // The preview is owned by this form's owner rather than by this form, so it is not
                // tied to this filter form's lifetime.
                bizimForm.Owner = this.Owner;
                bizimForm.Show(bizimReport, BelteTixMain.kelimeKontrol(this.Name, "Rehber Takım Performans"));


            }
            catch (Exception exc)
            {
                this.marqueeProgressBarControl1.Visible = false;
                System.Windows.Forms.MessageBox.Show(exc.Message);
            }
        }

        /// <summary>
        /// Opens the report in the end-user designer as a modal dialog. It uses the stored layout
        /// chosen in barEditItem1 when that id is found, and the compiled layout otherwise.
        /// </summary>
        private void simpleButton3_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {

            // The wait cursor is set back to default in mdiController_DesignPanelLoaded, which
            // runs after the designer has loaded the report.
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            DevExpress.XtraReports.UserDesigner.XRDesignForm designForm = new DevExpress.XtraReports.UserDesigner.XRDesignForm();
            mdiController = designForm.DesignMdiController;
            // Attached before OpenReport so that the handler runs for the panel that OpenReport
            // creates and can set its file name.
            mdiController.DesignPanelLoaded += new DevExpress.XtraReports.UserDesigner.DesignerLoadedEventHandler(mdiController_DesignPanelLoaded);
            var bizimReport = new _055_CommissionReport();

            // If the chosen id is not in oReportList, the chooser is reset to 0. The
            // designer-loaded handler reads the same value, so it then takes the compiled-layout
            // branch instead of looking up a missing record.
            if (Convert.ToInt32(barEditItem1.EditValue) != 0)
            {
                int reportId = Convert.ToInt32(barEditItem1.EditValue);
                ReportInfo repInfo = oReportList.Where(cl => cl.recId == reportId).FirstOrDefault();

                if (repInfo != null)
                    bizimReport.LoadLayout(BelteTixMain.reportPath + "\\" + repInfo.fileName.Trim());
                else
                    barEditItem1.EditValue = 0;
            }


            mdiController.OpenReport(bizimReport);
            // ShowDialog blocks until the designer closes, so the cleanup below runs only after
            // the user is done.
            designForm.ShowDialog();

            // Closes the active panel's report first, then disposes the form, the controller and
            // the report.
            if (mdiController.ActiveDesignPanel != null)
                mdiController.ActiveDesignPanel.CloseReport();
            designForm.Dispose();
            mdiController.Dispose();
            bizimReport.Dispose();
        }

        /// <summary>
        /// Sets the file the designer panel saves to, using the same chooser value as
        /// simpleButton3_Click. It runs during OpenReport, after that method may have reset the
        /// chooser to 0.
        /// </summary>
        private void mdiController_DesignPanelLoaded(object sender, DevExpress.XtraReports.UserDesigner.DesignerLoadedEventArgs e)
        {
            var panel = e.DesignerHost.GetService(typeof(DevExpress.XtraReports.UserDesigner.XRDesignPanel)) as DevExpress.XtraReports.UserDesigner.XRDesignPanel;


            // For a stored layout, saves go back to that layout's own file under reportPath.
            if (Convert.ToInt32(barEditItem1.EditValue) != 0)
            {
                int reportId = Convert.ToInt32(barEditItem1.EditValue);
                ReportInfo repInfo = oReportList.Where(cl => cl.recId == reportId).FirstOrDefault();
                panel.FileName = BelteTixMain.reportPath + "\\" + repInfo.fileName.Trim();

            }
            else
            {
                // For the compiled layout, the file name is the report's Name without its first
                // character, plus .repx. For example, a Name of "xAbc" gives "Abc.repx" under
                // reportPath.
                panel.FileName = BelteTixMain.reportPath + "\\" + panel.Report.Name.Substring(1, panel.Report.Name.Length - 1) + ".repx";

                panel.Refresh();
            }
            // Resets the cursor that simpleButton3_Click set before opening the designer.
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }

        /// <summary>
        /// Syncs the layouts for this category, then rebuilds oReportList and the chooser's list
        /// the same way the load handler does, Default entry included. barEditItem1 keeps its
        /// value. If that id is gone, the preview falls back to the compiled layout and the
        /// designer resets the chooser to 0.
        /// </summary>
        private void simpleButton4_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.marqueeProgressBarControl1.Visible = true;
            oTool.SyncReport(kategori);
            this.oReportList = BelteTixMain.rClient.getReportList(this.kategori);
            var tmpreport = new ReportInfo();
            tmpreport.deleted = 0;
            tmpreport.fileName = "Default";
            tmpreport.hash = "";
            tmpreport.recId = Convert.ToInt32(0);
            tmpreport.updateDate = DateTime.Today;
            this.oReportList.Add(tmpreport);

            this.reportInfoBindingSource.DataSource = this.oReportList.Where(cl => cl.deleted == 0).OrderBy(cl => cl.recId).ToList();
            this.marqueeProgressBarControl1.Visible = false;
        }

        private void _007_CustomerPerformList_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
        }

        /// <summary>
        /// The Delete button sets the sender's EditValue to null. Any DateEdit wired to this
        /// handler is cleared the same way, because the editor is taken from sender.
        /// </summary>
        private void dateEdit1_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)
            {
                (sender as DevExpress.XtraEditors.DateEdit).EditValue = null;
            }
        }

        /// <summary>
        /// Clears whichever GridLookUpEdit raised the Delete button, taking the editor from sender.
        /// </summary>
        private void code1LookUpEdit_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)
            {
                (sender as DevExpress.XtraEditors.GridLookUpEdit).EditValue = null;
            }
        }

        /// <summary>
        /// Loads the tour group list on each click. Only if the list has an entry is the single
        /// tour editor cleared and the group editor shown on top with its popup open. With no
        /// groups, nothing on the form changes.
        /// </summary>
        private void simpleButton5_Click(object sender, System.EventArgs e)
        {
            this.formGroupBindingSource.DataSource = BelteTixMain.rClient.GetFormGroupList("Tur");
            if (formGroupBindingSource.Count > 0)
            {
                TourLookupEdit.EditValue = null;
                TurGrouplookUpEdit1.Visible = true;
                TurGrouplookUpEdit1.BringToFront();
                TurGrouplookUpEdit1.ShowPopup();
            }
        }

        /// <summary>
        /// Does the same swap as the tour button, for operators, using formGroupBindingSource3 and
        /// the operator editors.
        /// </summary>
        private void simpleButton7_Click(object sender, System.EventArgs e)
        {
            this.formGroupBindingSource3.DataSource = BelteTixMain.rClient.GetFormGroupList("Operatör");
            if (formGroupBindingSource3.Count > 0)
            {
                OperatorlookUpEdit2.EditValue = null;
                OperatorGrplookUpEdit1.Visible = true;
                OperatorGrplookUpEdit1.BringToFront();
                OperatorGrplookUpEdit1.ShowPopup();
            }
        }

        /// <summary>
        /// Does the same swap for regions. The group kind it asks for is the same one the sale
        /// region button uses, but each button has its own binding source and editors.
        /// </summary>
        private void simpleButton10_Click(object sender, System.EventArgs e)
        {
            this.formGroupBindingSource2.DataSource = BelteTixMain.rClient.GetFormGroupList("Bölge");
            if (formGroupBindingSource2.Count > 0)
            {
                subRegionLookUpEdit.EditValue = null;
                BolgeGrplookUpEdit1.Visible = true;
                BolgeGrplookUpEdit1.BringToFront();
                BolgeGrplookUpEdit1.ShowPopup();
            }
        }

        /// <summary>
        /// Swaps the sale region editor for its group editor. The value ends up in SaleRegionGrpId
        /// rather than RegionGrpId.
        /// </summary>
        private void simpleButton8_Click(object sender, System.EventArgs e)
        {
            this.formGroupBindingSource6.DataSource = BelteTixMain.rClient.GetFormGroupList("Bölge");
            if (formGroupBindingSource6.Count > 0)
            {
                SellRegionlookUpEdit2.EditValue = null;
                SellRegionGrouplookUpEdit3.Visible = true;
                SellRegionGrouplookUpEdit3.BringToFront();
                SellRegionGrouplookUpEdit3.ShowPopup();
            }
        }

        /// <summary>
        /// Clearing the tour group hides its editor and brings the single tour editor back to the
        /// front, reversing simpleButton5_Click. The tour editor keeps the null it was given, so
        /// both ids go out as 0 until a choice is made.
        /// </summary>
        private void TurGrouplookUpEdit1_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)
            {              
                (sender as DevExpress.XtraEditors.LookUpEdit).EditValue = null;
                TurGrouplookUpEdit1.Visible = false;
                TourLookupEdit.BringToFront();
            }
        }

        /// <summary>
        /// Clears the single tour editor; the preview then sends TourId 0.
        /// </summary>
        private void TourLookupEdit_ButtonClick_1(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)
            {
                (sender as DevExpress.XtraEditors.LookUpEdit).EditValue = null;
            }
        }

        /// <summary>
        /// Reverses simpleButton7_Click: clears the operator group, hides its editor and brings the
        /// single operator editor back to the front.
        /// </summary>
        private void OperatorGrplookUpEdit1_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)
            {
                (sender as DevExpress.XtraEditors.LookUpEdit).EditValue = null;
                OperatorGrplookUpEdit1.Visible = false;
                OperatorlookUpEdit2.BringToFront();
            }
        }

        private void BolgeGrplookUpEdit1_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPredefines e_unused_placeholder)
        {
        }
    }
}
