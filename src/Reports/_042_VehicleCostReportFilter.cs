/*
 * A filter dialog that collects dates, company, vehicle type, vehicles, region, operator and
 * department, then fetches vehicle cost rows from BelteTixMain.rClient and shows them in a
 * ReportPreview. Load fills the editors from lists held on BelteTixMain and builds oReportList,
 * the saved layouts for category kategori, plus a local "Default" entry with recId 0. The fetch,
 * design and refresh buttons share that list: the design and fetch handlers read the layout
 * lookup, where 0 keeps the report class's built-in layout and any other id loads that entry's
 * file from reportPath. Refresh syncs layouts through oTool, then rebuilds the list the same way
 * Load does.
 */
using BelteTix.Properties;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraReports.UserDesigner;
using Renlator.Library.Extensions;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace BelteTix.Reports
{
    public class _042_VehicleCostReportFilter : DevExpress.XtraEditors.XtraForm
    {
        private XRDesignMdiController mdiController;
        private BindingSource reportInfoBindingSource;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar3;
        private DevExpress.XtraBars.BarButtonItem barButtonItem3;
        private DevExpress.XtraBars.BarButtonItem barButtonItem2;
        private DevExpress.XtraBars.BarButtonItem barButtonItem4;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraBars.BarEditItem reportFileLookUpEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
        private DevExpress.XtraBars.BarEditItem LangbarEditItem1;
        private DevExpress.XtraEditors.Repository.RepositoryItemRadioGroup repositoryItemRadioGroup1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraEditors.Repository.RepositoryItemMarqueeProgressBar repositoryItemMarqueeProgressBar1;
        private DevExpress.XtraEditors.MarqueeProgressBarControl marqueeProgressBarControl1;
        private DevExpress.XtraEditors.DateEdit EnddateEdit;
        private DevExpress.XtraEditors.DateEdit BegindateEdit;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.LookUpEdit departmentlookup;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LookUpEdit operatorlookup;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LookUpEdit regionlookup;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LookUpEdit vtypelookup;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LookUpEdit companylookup;
        private BindingSource vehicleCompanyBindingSource;
        private BindingSource vehicleTypeBindingSource;
        private BindingSource operatorBindingSource;
        private BindingSource SubRegionSource;
        private BindingSource bindingSource2;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.CheckedComboBoxEdit VehicleComboBoxEdit;
        private BindingSource serviceTypeBindingSource;

        /// <summary>
        /// Used by refresh to sync the category's layouts and by fetch to call checkReport on a
        /// chosen entry before its file is loaded.
        /// </summary>
        private ReportTool oTool = new ReportTool();

        /// <summary>
        /// Replaced as a whole in Load and in refresh, each time with the recId 0 "Default" entry
        /// appended; the design and fetch handlers search it by recId.
        /// </summary>
        private List<BelteTix.Data.ReportInfo> oReportList = new List<BelteTix.Data.ReportInfo>();
        /// <summary>
        /// Category id passed both to getReportList and to SyncReport, so both calls deal with the
        /// same set of layouts.
        /// </summary>
        private int kategori = 42;

        private IContainer components = null;

        public _042_VehicleCostReportFilter()
        {
            InitializeComponent();
            // Overrides the designer's "Tur" default with the app-wide language; the choice is
            // copied to BelteTixMain.Reportlanguage only when a report is fetched.
            LangbarEditItem1.EditValue = BelteTixMain.language;
        }

        /// <summary>
        /// Wired as the form's Load handler in InitializeComponent.
        /// </summary>
        private void _014_HotelIncomeFilter_Load(object sender, EventArgs e)
        {
            FormExtensions.localize(this, false, Name);
            // The layout-design button is shown only to users whose ReportDesigner flag is set.
            if (BelteTixMain.bizimUser.ReportDesigner)
            {
                barButtonItem2.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
            }
            else
            {
                barButtonItem2.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            }
            oReportList = BelteTixMain.rClient.getReportList(kategori);
            // Local entry that stands for the built-in layout: deleted 0 lets it pass the filter
            // below, and recId 0 is the value every handler treats as "no saved file".
            BelteTix.Data.ReportInfo oReportNew = new BelteTix.Data.ReportInfo();
            oReportNew.deleted = (byte)0;
            oReportNew.fileName = "Default";
            oReportNew.hash = "";
            oReportNew.recId = Convert.ToInt32(0);
            oReportNew.updateDate = DateTime.Today;
            oReportList.Add(oReportNew);
            // Each vehicle becomes a text/id pair, text built as "Code (Plate)"; a vehicle with
            // Code "V1" and Plate "AB 12" shows as "V1 (AB 12)".
            bindingSource2.DataSource = BelteTixMain.VehicleList.Select(r => new dx<string, int>(string.Format("{0} ({1})", r.Code, r.Plate), r.RecId)).ToList();
            reportInfoBindingSource.DataSource = (from cl in oReportList where cl.deleted == 0 orderby cl.recId ascending select cl).ToList();
            // 0 selects the "Default" entry, so by default the report opens with its built-in
            // layout.
            reportFileLookUpEdit.EditValue = 0;
            vehicleCompanyBindingSource.DataSource = BelteTixMain.VehicleCompanyList;
            operatorBindingSource.DataSource = BelteTixMain.operatorList;
            vehicleTypeBindingSource.DataSource = BelteTixMain.VehicleTypeList;
            SubRegionSource.DataSource = BelteTixMain.SubregionList;
            BegindateEdit.EditValue = DateTime.Today;
            EnddateEdit.EditValue = DateTime.Today;

            // The department choices are built here, not fetched: fixed ids 1 to 3 with labels
            // localized for this form, and the chosen id is sent as DepartmentId.
            List<BelteTix.Data.ContractRemarkId> Etkinlik = new List<BelteTix.Data.ContractRemarkId>();
            Etkinlik.Add(new BelteTix.Data.ContractRemarkId { RecId = 1, Remark = BelteTixMain.kelimeKontrol(Name, "Transfer", false) });
            Etkinlik.Add(new BelteTix.Data.ContractRemarkId { RecId = 2, Remark = BelteTixMain.kelimeKontrol(Name, "Tur", false) });
            Etkinlik.Add(new BelteTix.Data.ContractRemarkId { RecId = 3, Remark = BelteTixMain.kelimeKontrol(Name, "Diğer", false) });
            serviceTypeBindingSource.DataSource = Etkinlik;
        }

        /// <summary>
        /// Gives the design panel a FileName so a save from the designer writes into reportPath:
        /// the chosen entry's file, or for recId 0 a name made from the report's Name without its
        /// first character plus ".repx" (a report named "xSample" gives "Sample.repx").
        /// </summary>
        private void mdiController_DesignPanelLoaded(object sender, DesignerLoadedEventArgs e)
        {
            var designPanel = e.DesignerHost.GetService(typeof(XRDesignPanel)) as XRDesignPanel;
            if (Convert.ToInt32(reportFileLookUpEdit.EditValue) != 0)
            {
                int reportId = Convert.ToInt32(reportFileLookUpEdit.EditValue);
                BelteTix.Data.ReportInfo oRi = (from cl in oReportList where cl.recId == reportId select cl).FirstOrDefault();
                designPanel.FileName = BelteTixMain.reportPath + "\\" + oRi.fileName.Trim();
            }
            else
            {
                designPanel.FileName = BelteTixMain.reportPath + "\\" + designPanel.Report.Name.Substring(1, designPanel.Report.Name.Length - 1) + ".repx";
                designPanel.Refresh();
            }
            // Clears the wait cursor set by the design button once the panel has loaded.
            Cursor = Cursors.Default;
        }

        private void barButtonItem2_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            XRDesignForm designForm = new XRDesignForm();
            mdiController = designForm.DesignMdiController;
            // Subscribed before OpenReport so the handler is in place when the panel for this
            // report loads.
            mdiController.DesignPanelLoaded += mdiController_DesignPanelLoaded;
            _042_VehicleCostReport reportObj = new _042_VehicleCostReport();
            if (Convert.ToInt32(reportFileLookUpEdit.EditValue) != 0)
            {
                int reportId = Convert.ToInt32(reportFileLookUpEdit.EditValue);
                BelteTix.Data.ReportInfo oRi = (from cl in oReportList where cl.recId == reportId select cl).FirstOrDefault();
                reportObj.LoadLayout(BelteTixMain.reportPath + "\\" + oRi.fileName.Trim());
            }
            mdiController.OpenReport(reportObj);
            // ShowDialog blocks until the designer closes; only then is the open report closed and
            // the form disposed.
            designForm.ShowDialog();

            if (mdiController.ActiveDesignPanel != null)
            {
                mdiController.ActiveDesignPanel.CloseReport();
            }
            designForm.Dispose();
        }

        /// <summary>
        /// Refresh: syncs the category's layouts through oTool, then reloads and rebuilds the
        /// lookup list with the "Default" entry, as Load does.
        /// </summary>
        private void barButtonItem1_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            marqueeProgressBarControl1.Visible = true;
            oTool.SyncReport(kategori);
            oReportList = BelteTixMain.rClient.getReportList(kategori);
            BelteTix.Data.ReportInfo oReportNew = new BelteTix.Data.ReportInfo();
            oReportNew.deleted = (byte)0;
            oReportNew.fileName = "Default";
            oReportNew.hash = "";
            oReportNew.recId = Convert.ToInt32(0);
            oReportNew.updateDate = DateTime.Today;
            oReportList.Add(oReportNew);
            reportInfoBindingSource.DataSource = (from cl in oReportList where cl.deleted == 0 orderby cl.recId ascending select cl).ToList();
            marqueeProgressBarControl1.Visible = false;
        }

        private void barButtonItem4_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Close();
        }

        private void _014_HotelIncomeFilter_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape) Close();
        }

        /// <summary>
        /// Fetch: builds a VehicleCostFilter from the editors, gets the rows from the server, binds
        /// them to a new report, applies the chosen layout and opens the preview.
        /// </summary>
        private void barButtonItem3_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            BelteTix.Data.VehicleCostFilter oFilter = new BelteTix.Data.VehicleCostFilter();
            BelteTixMain.Reportlanguage = Convert.ToString(LangbarEditItem1.EditValue);
            oFilter.BeginDate = Convert.ToDateTime(BegindateEdit.DateTime);
            oFilter.EndDate = Convert.ToDateTime(EnddateEdit.DateTime);
            // An editor left empty, or cleared with its Delete button, has a null value that
            // Convert.ToString turns into "", so that filter property is not set at all.
            if (!string.IsNullOrEmpty(Convert.ToString(operatorlookup.EditValue))) { oFilter.OperatorId = Convert.ToInt32(operatorlookup.EditValue ?? 0); }
            if (!string.IsNullOrEmpty(Convert.ToString(regionlookup.EditValue))) { oFilter.RegionId = Convert.ToInt32(regionlookup.EditValue ?? 0); }
            if (!string.IsNullOrEmpty(Convert.ToString(departmentlookup.EditValue))) { oFilter.DepartmentId = Convert.ToInt32(departmentlookup.EditValue ?? 0); }
            if (!string.IsNullOrEmpty(Convert.ToString(vtypelookup.EditValue))) { oFilter.VehicleType = Convert.ToInt32(vtypelookup.EditValue ?? 0); }
            if (!string.IsNullOrEmpty(Convert.ToString(companylookup.EditValue))) { oFilter.Company = Convert.ToInt32(companylookup.EditValue ?? 0); }
            // The checked combo's value is handed to the StringToList extension, which splits it
            // on commas into the Vehicles list; an empty Text leaves Vehicles unset.
            if (!string.IsNullOrEmpty(VehicleComboBoxEdit.Text)) { oFilter.Vehicles = ((object)VehicleComboBoxEdit.EditValue).ToString().StringToList(','); }

            try
            {
                marqueeProgressBarControl1.Visible = true;
                var oReport = new List<BelteTix.Data.VehicleCostReport>();
                oReport = BelteTixMain.rClient.GetVehicleCostReport(oFilter);
                _042_VehicleCostReport reportObj = new _042_VehicleCostReport();
                reportObj.DataSource = oReport;
                // A value other than 0 means a saved layout; its entry is looked up in oReportList
                // and its file loaded over the report's built-in layout.
                if (Convert.ToInt32(reportFileLookUpEdit.EditValue) != 0)
                {
                    int reportId = Convert.ToInt32(reportFileLookUpEdit.EditValue);
                    BelteTix.Data.ReportInfo oReportFileInfo = (from cl in oReportList where cl.recId == reportId select cl).FirstOrDefault();
                    oTool.checkReport(oReportFileInfo);
                    reportObj.LoadLayout(BelteTixMain.reportPath + "\\" + oReportFileInfo.fileName.Trim());
                }

                // The progress bar is hidden here on success; if the fetch throws, the catch
                // block hides it before the error message.
                marqueeProgressBarControl1.Visible = false;
                ReportPreview oPrev = new ReportPreview();
                // The preview gets this dialog's own Owner as owner and is shown modeless, so it
                // is not tied to this filter form.
                oPrev.Owner = Owner;
                oPrev.Show(reportObj, BelteTixMain.kelimeKontrol(Name, "Araç Maliyet Raporu", false));
            }
            catch (Exception errorMsg)
            {
                // Any exception from the fetch, the layout check or load, or opening the preview
                // ends here: the bar is hidden and only the message text is shown.
                marqueeProgressBarControl1.Visible = false;
                DevExpress.XtraEditors.XtraMessageBox.Show(errorMsg.Message);
            }
        }

        /// <summary>
        /// Shared ButtonClick handler of the five lookups that have a Delete button; it sets the
        /// lookup's value to null, which the fetch handler treats as no filter.
        /// </summary>
        private void guideLookUpEdit_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == ButtonPredefines.Delete)
            {
                ((DevExpress.XtraEditors.LookUpEdit)sender).EditValue = null;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: creates the bars and editors, sets their columns and value members and
        /// wires every handler; the binding sources get only a type here and receive their data in
        /// Load.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            reportInfoBindingSource = new BindingSource(components);
            barManager1 = new DevExpress.XtraBars.BarManager(components);
            bar3 = new DevExpress.XtraBars.Bar();
            barButtonItem3 = new DevExpress.XtraBars.BarButtonItem();
            barButtonItem2 = new DevExpress.XtraBars.BarButtonItem();
            barButtonItem4 = new DevExpress.XtraBars.BarButtonItem();
            barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            reportFileLookUpEdit = new DevExpress.XtraBars.BarEditItem();
            repositoryItemLookUpEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            LangbarEditItem1 = new DevExpress.XtraBars.BarEditItem();
            repositoryItemRadioGroup1 = new DevExpress.XtraEditors.Repository.RepositoryItemRadioGroup();
            barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            repositoryItemMarqueeProgressBar1 = new DevExpress.XtraEditors.Repository.RepositoryItemMarqueeProgressBar();
            marqueeProgressBarControl1 = new DevExpress.XtraEditors.MarqueeProgressBarControl();
            labelControl3 = new DevExpress.XtraEditors.LabelControl();
            BegindateEdit = new DevExpress.XtraEditors.DateEdit();
            EnddateEdit = new DevExpress.XtraEditors.DateEdit();
            labelControl1 = new DevExpress.XtraEditors.LabelControl();
            companylookup = new DevExpress.XtraEditors.LookUpEdit();
            vehicleCompanyBindingSource = new BindingSource(components);
            labelControl2 = new DevExpress.XtraEditors.LabelControl();
            vtypelookup = new DevExpress.XtraEditors.LookUpEdit();
            vehicleTypeBindingSource = new BindingSource(components);
            labelControl4 = new DevExpress.XtraEditors.LabelControl();
            regionlookup = new DevExpress.XtraEditors.LookUpEdit();
            SubRegionSource = new BindingSource(components);
            labelControl6 = new DevExpress.XtraEditors.LabelControl();
            operatorlookup = new DevExpress.XtraEditors.LookUpEdit();
            operatorBindingSource = new BindingSource(components);
            labelControl7 = new DevExpress.XtraEditors.LabelControl();
            departmentlookup = new DevExpress.XtraEditors.LookUpEdit();
            bindingSource2 = new BindingSource(components);
            labelControl9 = new DevExpress.XtraEditors.LabelControl();
            VehicleComboBoxEdit = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            serviceTypeBindingSource = new BindingSource(components);
            ((ISupportInitialize)reportInfoBindingSource).BeginInit();
            ((ISupportInitialize)barManager1).BeginInit();
            ((ISupportInitialize)repositoryItemLookUpEdit1).BeginInit();
            ((ISupportInitialize)repositoryItemRadioGroup1).BeginInit();
            ((ISupportInitialize)repositoryItemMarqueeProgressBar1).BeginInit();
            ((ISupportInitialize)marqueeProgressBarControl1.Properties).BeginInit();
            ((ISupportInitialize)BegindateEdit.Properties.CalendarTimeProperties).BeginInit();
            ((ISupportInitialize)BegindateEdit.Properties).BeginInit();
            ((ISupportInitialize)EnddateEdit.Properties.CalendarTimeProperties).BeginInit();
            ((ISupportInitialize)EnddateEdit.Properties).BeginInit();
            ((ISupportInitialize)companylookup.Properties).BeginInit();
            ((ISupportInitialize)vehicleCompanyBindingSource).BeginInit();
            ((ISupportInitialize)vtypelookup.Properties).BeginInit();
            ((ISupportInitialize)vehicleTypeBindingSource).BeginInit();
            ((ISupportInitialize)regionlookup.Properties).BeginInit();
            ((ISupportInitialize)SubRegionSource).BeginInit();
            ((ISupportInitialize)operatorlookup.Properties).BeginInit();
            ((ISupportInitialize)operatorBindingSource).BeginInit();
            ((ISupportInitialize)departmentlookup.Properties).BeginInit();
            ((ISupportInitialize)bindingSource2).BeginInit();
            ((ISupportInitialize)VehicleComboBoxEdit.Properties).BeginInit();
            ((ISupportInitialize)serviceTypeBindingSource).BeginInit();
            SuspendLayout();
            // reportInfoBindingSource
            reportInfoBindingSource.DataSource = typeof(BelteTix.Data.ReportInfo);
            // barManager1
            barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] { bar3 });
            barManager1.DockControls.Add(barDockControlTop);
            barManager1.DockControls.Add(barDockControlBottom);
            barManager1.DockControls.Add(barDockControlLeft);
            barManager1.DockControls.Add(barDockControlRight);
            barManager1.Form = this;
            barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] { barButtonItem1, barButtonItem2, barButtonItem3, barButtonItem4, reportFileLookUpEdit, LangbarEditItem1 });
            barManager1.MaxItemId = 7;
            barManager1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { repositoryItemMarqueeProgressBar1, repositoryItemLookUpEdit1, repositoryItemRadioGroup1 });
            barManager1.StatusBar = bar3;
            // bar3
            bar3.BarName = "Status bar";
            bar3.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Bottom;
            bar3.DockCol = 0;
            bar3.DockRow = 0;
            bar3.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
            bar3.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
                new DevExpress.XtraBars.LinkPersistInfo(barButtonItem3, true),
                new DevExpress.XtraBars.LinkPersistInfo(barButtonItem2, true),
                new DevExpress.XtraBars.LinkPersistInfo(barButtonItem4, true),
                new DevExpress.XtraBars.LinkPersistInfo(barButtonItem1, true),
                new DevExpress.XtraBars.LinkPersistInfo(reportFileLookUpEdit, true),
                new DevExpress.XtraBars.LinkPersistInfo(LangbarEditItem1) });
            bar3.OptionsBar.AllowQuickCustomization = false;
            bar3.OptionsBar.DrawDragBorder = false;
            bar3.OptionsBar.UseWholeRow = true;
            bar3.Text = "Status bar";
            // barButtonItem3
            barButtonItem3.Caption = "Getir";
            barButtonItem3.Glyph = Resources.accept;
            barButtonItem3.Id = 3;
            barButtonItem3.Name = "barButtonItem3";
            barButtonItem3.ItemClick += barButtonItem3_ItemClick;
            // barButtonItem2
            barButtonItem2.Caption = "Düzeltme";
            barButtonItem2.Glyph = Resources.report_edit;
            barButtonItem2.Id = 2;
            barButtonItem2.Name = "barButtonItem2";
            barButtonItem2.ItemClick += barButtonItem2_ItemClick;
            // barButtonItem4
            barButtonItem4.Caption = "Vazgeç";
            barButtonItem4.Glyph = Resources.cancel;
            barButtonItem4.Id = 4;
            barButtonItem4.Name = "barButtonItem4";
            barButtonItem4.ItemClick += barButtonItem4_ItemClick;
            // barButtonItem1
            barButtonItem1.Caption = "Yenile";
            barButtonItem1.Glyph = Resources.action_refresh_blue;
            barButtonItem1.Id = 0;
            barButtonItem1.Name = "barButtonItem1";
            barButtonItem1.ItemClick += barButtonItem1_ItemClick;
            // reportFileLookUpEdit
            reportFileLookUpEdit.Edit = repositoryItemLookUpEdit1;
            reportFileLookUpEdit.Id = 5;
            reportFileLookUpEdit.Name = "reportFileLookUpEdit";
            reportFileLookUpEdit.Width = 100;
            // repositoryItemLookUpEdit1
            repositoryItemLookUpEdit1.AutoHeight = false;
            repositoryItemLookUpEdit1.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            repositoryItemLookUpEdit1.Columns.AddRange(new LookUpColumnInfo[] { new LookUpColumnInfo("fileName", "Adı") });
            repositoryItemLookUpEdit1.DataSource = reportInfoBindingSource;
            repositoryItemLookUpEdit1.DisplayMember = "fileName";
            repositoryItemLookUpEdit1.Name = "repositoryItemLookUpEdit1";
            repositoryItemLookUpEdit1.NullText = "";
            repositoryItemLookUpEdit1.ValueMember = "recId";
            // LangbarEditItem1
            LangbarEditItem1.Edit = repositoryItemRadioGroup1;
            LangbarEditItem1.EditValue = "Tur";
            LangbarEditItem1.Id = 6;
            LangbarEditItem1.Name = "LangbarEditItem1";
            LangbarEditItem1.Width = 150;
            // repositoryItemRadioGroup1
            repositoryItemRadioGroup1.Items.AddRange(new RadioGroupItem[] {
                new RadioGroupItem("Tur", "Tur"),
                new RadioGroupItem("Eng", "Eng"),
                new RadioGroupItem("Rus", "Rus") });
            repositoryItemRadioGroup1.Name = "repositoryItemRadioGroup1";
            // barDockControlTop
            barDockControlTop.CausesValidation = false;
            barDockControlTop.Dock = DockStyle.Top;
            barDockControlTop.Location = new Point(0, 0);
            barDockControlTop.Size = new Size(430, 0);
            // barDockControlBottom
            barDockControlBottom.CausesValidation = false;
            barDockControlBottom.Dock = DockStyle.Bottom;
            barDockControlBottom.Location = new Point(0, 312);
            barDockControlBottom.Size = new Size(430, 27);
            // barDockControlLeft
            barDockControlLeft.CausesValidation = false;
            barDockControlLeft.Dock = DockStyle.Left;
            barDockControlLeft.Location = new Point(0, 0);
            barDockControlLeft.Size = new Size(0, 312);
            // barDockControlRight
            barDockControlRight.CausesValidation = false;
            barDockControlRight.Dock = DockStyle.Right;
            barDockControlRight.Location = new Point(430, 0);
            barDockControlRight.Size = new Size(0, 312);
            // repositoryItemMarqueeProgressBar1
            repositoryItemMarqueeProgressBar1.Name = "repositoryItemMarqueeProgressBar1";
            // marqueeProgressBarControl1
            marqueeProgressBarControl1.Dock = DockStyle.Bottom;
            marqueeProgressBarControl1.EditValue = 0;
            marqueeProgressBarControl1.Location = new Point(0, 293);
            marqueeProgressBarControl1.Name = "marqueeProgressBarControl1";
            marqueeProgressBarControl1.Size = new Size(430, 19);
            marqueeProgressBarControl1.TabIndex = 195;
            marqueeProgressBarControl1.Visible = false;
            // labelControl3
            labelControl3.Location = new Point(43, 23);
            labelControl3.Name = "labelControl3";
            labelControl3.Size = new Size(74, 13);
            labelControl3.TabIndex = 248;
            labelControl3.Text = "Faaliyet Tarihi :";
            // BegindateEdit
            BegindateEdit.EditValue = null;
            BegindateEdit.Location = new Point(123, 20);
            BegindateEdit.MenuManager = barManager1;
            BegindateEdit.Name = "BegindateEdit";
            BegindateEdit.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            BegindateEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
            BegindateEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTimeAdvancingCaret;
            BegindateEdit.Size = new Size(100, 20);
            BegindateEdit.TabIndex = 249;
            // EnddateEdit
            EnddateEdit.EditValue = null;
            EnddateEdit.Location = new Point(230, 20);
            EnddateEdit.MenuManager = barManager1;
            EnddateEdit.Name = "EnddateEdit";
            EnddateEdit.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            EnddateEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
            EnddateEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTimeAdvancingCaret;
            EnddateEdit.Size = new Size(100, 20);
            EnddateEdit.TabIndex = 250;
            // labelControl1
            labelControl1.Location = new Point(84, 49);
            labelControl1.Name = "labelControl1";
            labelControl1.Size = new Size(33, 13);
            labelControl1.TabIndex = 256;
            labelControl1.Text = "Firma :";
            // companylookup
            companylookup.Location = new Point(123, 46);
            companylookup.Name = "companylookup";
            companylookup.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton(ButtonPredefines.Combo),
                new EditorButton(ButtonPredefines.Delete) });
            companylookup.Properties.Columns.AddRange(new LookUpColumnInfo[] {
                new LookUpColumnInfo("FirmaCode", "Firma Kodu", 65, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near),
                new LookUpColumnInfo("Title1", "Firma Adı", 67, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near) });
            companylookup.Properties.DataSource = vehicleCompanyBindingSource;
            companylookup.Properties.DisplayMember = "FirmaCode";
            companylookup.Properties.NullText = "";
            companylookup.Properties.ValueMember = "RecId";
            companylookup.Size = new Size(206, 20);
            companylookup.TabIndex = 255;
            companylookup.ButtonClick += guideLookUpEdit_ButtonClick;
            // vehicleCompanyBindingSource
            vehicleCompanyBindingSource.DataSource = typeof(BelteTix.Data.VehicleCompany);
            // labelControl2
            labelControl2.Location = new Point(69, 75);
            labelControl2.Name = "labelControl2";
            labelControl2.Size = new Size(48, 13);
            labelControl2.TabIndex = 258;
            labelControl2.Text = "Araç Tipi :";
            // vtypelookup
            vtypelookup.Location = new Point(123, 72);
            vtypelookup.Name = "vtypelookup";
            vtypelookup.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton(ButtonPredefines.Combo),
                new EditorButton(ButtonPredefines.Delete) });
            vtypelookup.Properties.Columns.AddRange(new LookUpColumnInfo[] {
                new LookUpColumnInfo("VehicleCode", "Araç Tipi", 65, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near),
                new LookUpColumnInfo("Remark", "Tip Açıklama", 67, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near) });
            vtypelookup.Properties.DataSource = vehicleTypeBindingSource;
            vtypelookup.Properties.DisplayMember = "VehicleCode";
            vtypelookup.Properties.NullText = "";
            vtypelookup.Properties.ValueMember = "RecId";
            vtypelookup.Size = new Size(206, 20);
            vtypelookup.TabIndex = 257;
            vtypelookup.ButtonClick += guideLookUpEdit_ButtonClick;
            // vehicleTypeBindingSource
            vehicleTypeBindingSource.DataSource = typeof(BelteTix.Data.VehicleType);
            // labelControl4
            labelControl4.Location = new Point(84, 121);
            labelControl4.Name = "labelControl4";
            labelControl4.Size = new Size(33, 13);
            labelControl4.TabIndex = 260;
            labelControl4.Text = "Bölge :";
            // regionlookup
            regionlookup.Location = new Point(123, 118);
            regionlookup.Name = "regionlookup";
            regionlookup.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton(ButtonPredefines.Combo),
                new EditorButton(ButtonPredefines.Delete) });
            regionlookup.Properties.Columns.AddRange(new LookUpColumnInfo[] {
                new LookUpColumnInfo("Code", "Bölge Kodu", 65, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near),
                new LookUpColumnInfo("Remark", "Bölge Adı", 67, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near) });
            regionlookup.Properties.DataSource = SubRegionSource;
            regionlookup.Properties.DisplayMember = "Code";
            regionlookup.Properties.NullText = "";
            regionlookup.Properties.ValueMember = "RecId";
            regionlookup.Size = new Size(206, 20);
            regionlookup.TabIndex = 259;
            regionlookup.ButtonClick += guideLookUpEdit_ButtonClick;
            // SubRegionSource
            SubRegionSource.DataSource = typeof(BelteTix.Data.SubRegion);
            // labelControl6
            labelControl6.Location = new Point(69, 147);
            labelControl6.Name = "labelControl6";
            labelControl6.Size = new Size(48, 13);
            labelControl6.TabIndex = 262;
            labelControl6.Text = "Operator:";
            // operatorlookup
            operatorlookup.Location = new Point(123, 144);
            operatorlookup.Name = "operatorlookup";
            operatorlookup.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton(ButtonPredefines.Combo),
                new EditorButton(ButtonPredefines.Delete) });
            operatorlookup.Properties.Columns.AddRange(new LookUpColumnInfo[] {
                new LookUpColumnInfo("OperatorCode", "Operator Kodu", 65, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near),
                new LookUpColumnInfo("OperatorName", "Operator Adı", 67, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near) });
            operatorlookup.Properties.DataSource = operatorBindingSource;
            operatorlookup.Properties.DisplayMember = "OperatorCode";
            operatorlookup.Properties.NullText = "";
            operatorlookup.Properties.ValueMember = "RecId";
            operatorlookup.Size = new Size(206, 20);
            operatorlookup.TabIndex = 261;
            operatorlookup.ButtonClick += guideLookUpEdit_ButtonClick;
            // operatorBindingSource
            operatorBindingSource.DataSource = typeof(BelteTix.Data.Operator);
            // labelControl7
            labelControl7.Location = new Point(57, 173);
            labelControl7.Name = "labelControl7";
            labelControl7.Size = new Size(60, 13);
            labelControl7.TabIndex = 264;
            labelControl7.Text = "Departman :";
            // departmentlookup
            departmentlookup.Location = new Point(123, 170);
            departmentlookup.Name = "departmentlookup";
            departmentlookup.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton(ButtonPredefines.Combo),
                new EditorButton(ButtonPredefines.Delete) });
            departmentlookup.Properties.Columns.AddRange(new LookUpColumnInfo[] {
                new LookUpColumnInfo("Remark", "Remark", 67, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near) });
            departmentlookup.Properties.DataSource = serviceTypeBindingSource;
            departmentlookup.Properties.DisplayMember = "Remark";
            departmentlookup.Properties.NullText = "";
            departmentlookup.Properties.ValueMember = "RecId";
            departmentlookup.Size = new Size(206, 20);
            departmentlookup.TabIndex = 263;
            departmentlookup.ButtonClick += guideLookUpEdit_ButtonClick;
            // bindingSource2
            bindingSource2.DataSource = typeof(BelteTix.Data.VehicleType);
            // labelControl9
            labelControl9.Location = new Point(95, 98);
            labelControl9.Name = "labelControl9";
            labelControl9.Size = new Size(22, 13);
            labelControl9.TabIndex = 318;
            labelControl9.Text = "Araç";
            // VehicleComboBoxEdit
            VehicleComboBoxEdit.Location = new Point(123, 95);
            VehicleComboBoxEdit.MenuManager = barManager1;
            VehicleComboBoxEdit.Name = "VehicleComboBoxEdit";
            VehicleComboBoxEdit.Properties.AllowMultiSelect = true;
            VehicleComboBoxEdit.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            VehicleComboBoxEdit.Properties.DataSource = bindingSource2;
            VehicleComboBoxEdit.Properties.DisplayMember = "Plate";
            VehicleComboBoxEdit.Properties.ValueMember = "RecId";
            VehicleComboBoxEdit.Size = new Size(206, 20);
            VehicleComboBoxEdit.TabIndex = 317;
            // serviceTypeBindingSource
            serviceTypeBindingSource.DataSource = typeof(BelteTix.Data.ContractRemarkId);
            // _042_VehicleCostReportFilter
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(430, 339);
            Controls.Add(labelControl9);
            Controls.Add(VehicleComboBoxEdit);
            Controls.Add(labelControl7);
            Controls.Add(departmentlookup);
            Controls.Add(labelControl6);
            Controls.Add(operatorlookup);
            Controls.Add(labelControl4);
            Controls.Add(regionlookup);
            Controls.Add(labelControl2);
            Controls.Add(vtypelookup);
            Controls.Add(labelControl1);
            Controls.Add(companylookup);
            Controls.Add(EnddateEdit);
            Controls.Add(BegindateEdit);
            Controls.Add(labelControl3);
            Controls.Add(marqueeProgressBarControl1);
            Controls.Add(barDockControlLeft);
            Controls.Add(barDockControlRight);
            Controls.Add(barDockControlBottom);
            Controls.Add(barDockControlTop);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            KeyPreview = true;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "_042_VehicleCostReportFilter";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Araç Maliyet Raporu";
            Load += _014_HotelIncomeFilter_Load;
            KeyDown += _014_HotelIncomeFilter_KeyDown;
            ((ISupportInitialize)reportInfoBindingSource).EndInit();
            ((ISupportInitialize)barManager1).EndInit();
            ((ISupportInitialize)repositoryItemLookUpEdit1).EndInit();
            ((ISupportInitialize)repositoryItemRadioGroup1).EndInit();
            ((ISupportInitialize)repositoryItemMarqueeProgressBar1).EndInit();
            ((ISupportInitialize)marqueeProgressBarControl1.Properties).EndInit();
            ((ISupportInitialize)BegindateEdit.Properties.CalendarTimeProperties).EndInit();
            ((ISupportInitialize)BegindateEdit.Properties).EndInit();
            ((ISupportInitialize)EnddateEdit.Properties.CalendarTimeProperties).EndInit();
            ((ISupportInitialize)EnddateEdit.Properties).EndInit();
            ((ISupportInitialize)companylookup.Properties).EndInit();
            ((ISupportInitialize)vehicleCompanyBindingSource).EndInit();
            ((ISupportInitialize)vtypelookup.Properties).EndInit();
            ((ISupportInitialize)vehicleTypeBindingSource).EndInit();
            ((ISupportInitialize)regionlookup.Properties).EndInit();
            ((ISupportInitialize)SubRegionSource).EndInit();
            ((ISupportInitialize)operatorlookup.Properties).EndInit();
            ((ISupportInitialize)operatorBindingSource).EndInit();
            ((ISupportInitialize)departmentlookup.Properties).EndInit();
            ((ISupportInitialize)bindingSource2).EndInit();
            ((ISupportInitialize)VehicleComboBoxEdit.Properties).EndInit();
            ((ISupportInitialize)serviceTypeBindingSource).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
