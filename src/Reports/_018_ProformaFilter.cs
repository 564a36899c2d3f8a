/*
 * Lets the user refresh, pick and edit the saved layouts of the proforma report in either its buy
 * or sale form. The public Buysale field picks the side. Through kategori it decides which
 * category of layouts Yenile syncs and lists, and which report class Duzelt opens in the designer.
 * Yenile fills oReportList, adding a "Default" entry with recId 0, and the lookup's chosen recId
 * is then resolved against that list. It is resolved twice: once to load the layout into the
 * report, and again in mdiController_DesignPanelLoaded to set the file the designer saves to.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.UserDesigner;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraBars;
using BelteTix.Data;
using DevExpress.XtraPrinting;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

namespace BelteTix.Reports
{
    public partial class _018_ProformaFilter : DevExpress.XtraEditors.XtraForm
    {
        private BindingSource reportInfoBindingSource;
        private BarManager barManager1;
        private Bar bar3;
        private BarButtonItem @get;
        private BarButtonItem edit;
        private BarButtonItem close;
        private BarButtonItem refresh;
        private BarEditItem reportFileLookUpEdit;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
        private BarEditItem LangbarEditItem1;
        private RepositoryItemRadioGroup repositoryItemRadioGroup1;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private RepositoryItemMarqueeProgressBar repositoryItemMarqueeProgressBar1;
        private BindingSource operatorBindingSource;
        private BindingSource formGroupBindingSource;
        private BindingSource hotelBindingSource;
        private BindingSource ResStSource;
        private BindingSource HotelConfirmeSource;
        private BindingSource marketBindingSource;
        private BindingSource currencyBindingSource;
        private BindingSource seasonBindingSource;
        private BindingSource boardBindingSource;
        private MarqueeProgressBarControl marqueeProgressBarControl1;
        private CheckedComboBoxEdit checkedComboBoxEdit1;
        private LabelControl labelControl1;
        private RadioGroup ParamradioGroup1;
        private CheckEdit checkEdit1;
        private CheckEdit OpLogocheckEdit2;
        private RadioGroup radioGroup1;
        private LabelControl labelControl4;
        private TextEdit textEdit2;
        private LabelControl labelControl11;
        private TextEdit textEdit1;
        private LabelControl labelControl8;
        private SearchLookUpEdit CurrsearchLookUpEdit2;
        private GridView gridView3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private LabelControl labelControl6;
        private DateEdit CiEnd;
        private DateEdit ciBeg;
        private LabelControl labelControl5;
        private DateEdit coEnd;
        private DateEdit coBeg;
        private SimpleButton simpleButton1;
        private LabelControl labelControl3;
        private LookUpEdit OperatorGrouplookUpEdit1;
        private SimpleButton simpleButton5;
        private LabelControl labelControl2;
        private LookUpEdit OtelGrouplookUpEdit1;
        private SearchLookUpEdit OtelsearchLookUpEdit1;
        private GridView searchLookUpEdit1View;
        private DevExpress.XtraGrid.Columns.GridColumn colHotelCode;
        private DevExpress.XtraGrid.Columns.GridColumn colHotelName;
        private SearchLookUpEdit OperatorsearchLookUpEdit1;
        private GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn colOperatorCode;
        private DevExpress.XtraGrid.Columns.GridColumn colOperatorName;
        private PanelControl panelControl1;
        private RadioGroup radioGroup2;
        private LabelControl labelControl7;
        private TextEdit te_Remark;

        /// <summary>
        /// Derived on every read from Buysale: 0 gives category 18 (buy) and any other value, such
        /// as 1 or -1, gives 22 (sale). Assigning it throws NotSupportedException.
        /// </summary>
        public int kategori
        {
            get
            {
                if (Buysale == 0)
                {
                    _kategori = 18;
                }
                else
                {
                    _kategori = 22;
                }
                return _kategori;
            }
            set { throw new System.NotSupportedException(); }
        }

        public int ReservationId = 0;
        public int ResDetayId = 0;
        /// <summary>
        /// Chooses buy (0) or sale (anything else) through kategori. It is read on each use, so the
        /// caller must set it before Yenile or Duzelt runs.
        /// </summary>
        public int Buysale = 0; 
        public int HotelIds = 0;
        
        /// <summary>
        /// Only a cache written by the kategori getter; it is never read apart from that getter's
        /// return.
        /// </summary>
        private int _kategori;
        /// <summary>
        /// Replaced with the controller of a new designer form on each Duzelt call. Each new
        /// controller gets its own DesignPanelLoaded handler.
        /// </summary>
        XRDesignMdiController mdiController;
        LookUpEdit olook = new LookUpEdit();
        SearchLookUpEdit Solook = new SearchLookUpEdit();
        ReportTool oTool = new ReportTool();
        /// <summary>
        /// Holds the last list from Yenile plus the added "Default" entry, deleted rows included.
        /// Only the lookup's data source filters deleted rows out. It stays empty until Yenile
        /// first runs, so every lookup against it falls back to the default path.
        /// </summary>
        List<ReportInfo> oReportList = new List<ReportInfo>();
        private IContainer components = null;

        public _018_ProformaFilter()
        {
            InitializeComponent();
            // The lookup data comes from lists already loaded in BelteTixMain, so the form makes no
            // server call until Yenile runs.
            currencyBindingSource.DataSource = BelteTixMain.currencyList;
            marketBindingSource.DataSource = BelteTixMain.MarketList;
            LangbarEditItem1.EditValue = BelteTixMain.language;
            hotelBindingSource.DataSource = BelteTixMain.hotelList;
            operatorBindingSource.DataSource = BelteTixMain.operatorList;
            boardBindingSource.DataSource = BelteTixMain.BoardList;
            seasonBindingSource.DataSource = BelteTixMain.SeasonList;
        }

        private void ButtonClick(object sender, ButtonPressedEventArgs e)
        {
        
        }

        /// <summary>
        /// Runs when the designer panel is ready. It translates the filter controls' captions
        /// through kelimeKontrol for this form name, then points the panel's FileName at the layout
        /// file that saves will go to.
        /// </summary>
        private void mdiController_DesignPanelLoaded(object sender, DesignerLoadedEventArgs e)
        {
            for (int i = 0; i < ParamradioGroup1.Properties.Items.Count; i++)
            {
                ParamradioGroup1.Properties.Items[i].Description =BelteTixMain.kelimeKontrol(this.Name, ParamradioGroup1.Properties.Items[i].Description, false);
            }


            for (int i = 0; i < ParamradioGroup1.Properties.Items.Count; i++)
            {
                ParamradioGroup1.Properties.Items[i].Description = BelteTixMain.kelimeKontrol(this.Name, ParamradioGroup1.Properties.Items[i].Description, false);
            }
            for (int i = 0; i < checkedComboBoxEdit1.Properties.Items.Count; i++)
            {
                checkedComboBoxEdit1.Properties.Items[i].Description = BelteTixMain.kelimeKontrol(this.Name, checkedComboBoxEdit1.Properties.Items[i].Description, false);
            }
      
            // The panel is fetched from the designer host's services. Its Report is the report
            // Duzelt passed to OpenReport.
            XRDesignPanel ot = e.DesignerHost.GetService(typeof(XRDesignPanel)) as XRDesignPanel;

            // A value of 0 is the "Default" entry added by Yenile. A non-zero value that matches
            // no recId in oReportList is treated the same way.
            if (Convert.ToInt32(reportFileLookUpEdit.EditValue) != 0 && oReportList.Any(cl => cl.recId == Convert.ToInt32(reportFileLookUpEdit.EditValue)))
            {
                int reportId = Convert.ToInt32(reportFileLookUpEdit.EditValue);
                ReportInfo oSelectedRow = oReportList.Where(cl => cl.recId == reportId).FirstOrDefault();
                // Trim strips padding from the stored file name before it is joined to reportPath.
                ot.FileName = BelteTixMain.reportPath + "\\" + oSelectedRow.fileName.Trim();
            }
            else
            {
                // The default file name drops the first character of the report's Name and adds
                // ".repx". For example, a report named "xAbc" maps to reportPath\Abc.repx.
                ot.FileName = BelteTixMain.reportPath + "\\" + ot.Report.Name.Substring(1, ot.Report.Name.Length - 1) + ".repx";
                ot.Refresh();
            }
            // Undoes the WaitCursor set at the start of Duzelt, so the cursor resets only once a
            // design panel loads.
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Loads the saved groups for formName from the server into grouplookup. It clears the item
        /// picker and the checked combo so no earlier selection mixes with a group, then shows the
        /// group list's popup over the other controls.
        /// </summary>
        private void GetGroup(string formName, SearchLookUpEdit searchlook, LookUpEdit grouplookup, CheckedComboBoxEdit combo)
        {
            grouplookup.Properties.DataSource = BelteTixMain.rClient.GetFormGroupList(formName);
            searchlook.EditValue = null; combo.EditValue = null;
            grouplookup.Visible = true;
            grouplookup.BringToFront();
            grouplookup.ShowPopup();
        }

        /// <summary>
        /// Opens the buy or sale report in a modal designer window. If the lookup holds a non-zero
        /// recId found in oReportList, the report first takes that file's layout; otherwise it
        /// keeps its built-in layout.
        /// </summary>
        private void Duzelt(object sender, ItemClickEventArgs e)
        {
            // The wait cursor stays on until mdiController_DesignPanelLoaded resets it.
            Cursor = Cursors.WaitCursor;
            XRDesignForm reportDesigner = new XRDesignForm();
            mdiController = reportDesigner.DesignMdiController;
            // This must be attached before OpenReport so the handler sees the panel being loaded.
            mdiController.DesignPanelLoaded += new DesignerLoadedEventHandler(mdiController_DesignPanelLoaded);
            if (Buysale == 0)
            {
                _018_ProformaReportBuy report = new _018_ProformaReportBuy();
                // Convert.ToInt32 turns a null EditValue, as before any Yenile, into 0. That takes
                // the built-in-layout path.
                if (Convert.ToInt32(reportFileLookUpEdit.EditValue) != 0)
                {
                    int reportId = Convert.ToInt32(reportFileLookUpEdit.EditValue);
                    ReportInfo oSelectedRow = oReportList.Where(cl => cl.recId == reportId).FirstOrDefault();
                    if (oSelectedRow != null)
                        report.LoadLayout(BelteTixMain.reportPath + "\\" + oSelectedRow.fileName.Trim());
                }
                mdiController.OpenReport(report);
                // ShowDialog blocks until the designer closes. Only after that are the panel
                // closed and the designer and report disposed.
                reportDesigner.ShowDialog();
                if (mdiController.ActiveDesignPanel != null)
                    mdiController.ActiveDesignPanel.CloseReport();
                reportDesigner.Dispose();
                report.Dispose();
            }
            else
            {
                // Same flow as the buy branch but with the sale report class, matching category
                // 22.
                _022_ProformaReportSale report = new _022_ProformaReportSale();
                if (Convert.ToInt32(reportFileLookUpEdit.EditValue) != 0)
                {
                    int reportId = Convert.ToInt32(reportFileLookUpEdit.EditValue);
                    ReportInfo oSelectedRow = oReportList.Where(cl => cl.recId == reportId).FirstOrDefault();
                    if (oSelectedRow != null)
                        report.LoadLayout(BelteTixMain.reportPath + "\\" + oSelectedRow.fileName.Trim());
                }
                mdiController.OpenReport(report);
                reportDesigner.ShowDialog();
                if (mdiController.ActiveDesignPanel != null)
                    mdiController.ActiveDesignPanel.CloseReport();
                reportDesigner.Dispose();
                report.Dispose();
            }
        }

        /// <summary>
        /// Syncs the report files for the current category, then reloads the server's report list.
        /// It appends a "Default" entry with recId 0, which the lookup lists first and which Duzelt
        /// and mdiController_DesignPanelLoaded treat as the built-in layout.
        /// </summary>
        private void Yenile(object sender, ItemClickEventArgs e)
        {
            // The marquee shows only while the sync and list calls run. Both block this thread, so
            // it may not animate.
            marqueeProgressBarControl1.Visible = true;
            oTool.SyncReport(kategori);
            oReportList = BelteTixMain.rClient.getReportList(kategori);
            ReportInfo pr = new ReportInfo();
            pr.deleted = 0;
            pr.fileName = "Default";
            pr.hash = "";
            pr.recId = Convert.ToInt32(0);
            pr.updateDate = DateTime.Today;
            oReportList.Add(pr);
            // Deleted entries are hidden from the lookup but stay in oReportList. The sort by
            // recId puts the Default entry (0) ahead of server rows with positive ids.
            reportInfoBindingSource.DataSource = oReportList.Where(cl=> cl.deleted == 0).OrderBy(i => i.recId).ToList();
            marqueeProgressBarControl1.Visible = false;
        }

        private void Kapat(object sender, ItemClickEventArgs e)
        {
            this.Close();
        }



    }
}
