/*
 * A Windows Forms dialog over operation rows that fills its lookup binding sources from shared
 * lists on BelteTixMain and shows per-currency totals of those rows in three pivot grids. The
 * constructor runs InitializeComponent first and only then points each designer-created binding
 * source at its list. CaclTopTotals reads OperationControlList and resolves currency codes through
 * BelteTixMain.currencyList, so both must hold data before it runs for any totals to appear. Each
 * call clears and rebuilds the pivot fields, so calling it again after the rows change replaces
 * the old totals.
 */
using System.Collections.Generic;
using DevExpress.XtraEditors;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using BelteTix.Data;
using DevExpress.XtraEditors.Controls;
using DevExpress.Data;
using DevExpress.Utils;
using BelteTix.WebApiClient;
using DevExpress.XtraGrid.Views.BandedGrid;
using BelteTix.Framework;
using DevExpress.XtraGrid.Columns;

namespace BelteTix
{
    public partial class OperationControlEdit : System.Windows.Forms.Form
    {
        /// <summary>
        /// Rows that CaclTopTotals groups and sums. The list starts empty, so a call made before it
        /// is filled gives all three pivot grids empty data sources and they show no totals.
        /// </summary>
        private List<OperationControl> OperationControlList = new List<OperationControl>();
        List<secim> serviceSecim = new List<secim>();
        System.Threading.Tasks.Task t1;
        BindingSource bs2 = new BindingSource();
        CodeCaptioner oTool = new CodeCaptioner();
        /// <summary>
        /// One cancellation source is created per form instance; a CancellationTokenSource that has
        /// been cancelled cannot return to the uncancelled state.
        /// </summary>
        System.Threading.CancellationTokenSource ts = new System.Threading.CancellationTokenSource();
        bool fuelInvoice = false;
        List<int> selectedServices = new List<int>();
        string seciliServiceString = "";

        /// <summary>
        /// The controls, binding sources and grid columns below are created and laid out by
        /// InitializeComponent, which the constructor calls before anything else touches them.
        /// </summary>
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar3;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraGrid.GridControl gridControl1212;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridView bandedGridView1;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraEditors.LookUpEdit lookUpEdit1;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit2;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit1;
        private DevExpress.XtraEditors.GridLookUpEdit gridLookUpEdit1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridLookUpEdit1View;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.TextEdit textEdit1;
        private DevExpress.XtraEditors.DateEdit dateEdit1;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.GridLookUpEdit gridLookUpEdit2;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraEditors.DateEdit dateEdit2;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        /// <summary>
        /// Designer-created binding source; its DataSource is not set in the constructor shown
        /// here.
        /// </summary>
        private System.Windows.Forms.BindingSource operationBindingSource;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colRecId;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colAdult;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colBaby;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colChild;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCost;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colLocalAmount;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCostCurrencyId;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCostType;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colDriver2Id;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colDriverId;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colDutyCode;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colGroupCode;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colGuideId;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colMeetingPlaceId;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colMeetingTime;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colOperationCode;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colRouteId;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTourGuideId;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colVehicleId;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colVehicleType;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTourDate;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colSubRegionId;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTourId;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCapacity;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCompanyId;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colMark;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colModel;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colPlate;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colVehicleTypeId;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTvRemark;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTvRate;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTvLock;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colInvoiceAmount;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colInvoiceReturnAmount;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colInvoiceLocalAmount;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colInvoiceLocalReturnAmount;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colInvoiceCurr;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colInvoiceDate;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colInvoiceNo;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colInvoiceRate;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colInvoiceRemark;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colInvoiceReturnCurr;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colInvoiceReturnNo;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colInvoiceReturnRate;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colInvoiceReturnRemark;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn2;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colInvoiceReturnDate;
        /// <summary>
        /// CaclTopTotals fills pivotGridControl1 with summed Cost, pivotGridControl3 with summed
        /// InvoiceAmount and pivotGridControl2 with summed ExtraCost, each grouped by currency
        /// code.
        /// </summary>
        private DevExpress.XtraPivotGrid.PivotGridControl pivotGridControl1;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraPivotGrid.PivotGridControl pivotGridControl2;
        /// <summary>
        /// CaclTopTotals declares locals with these names, which hide these fields inside that
        /// method, so the pivot fields it adds to the grids are new objects and not these
        /// instances.
        /// </summary>
        private DevExpress.XtraPivotGrid.PivotGridField pivotGridField1;
        private DevExpress.XtraPivotGrid.PivotGridField pivotGridField2;
        private DevExpress.XtraPivotGrid.PivotGridField pivotGridField3;
        private DevExpress.XtraEditors.GroupControl groupControl4;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit3;
        private System.Windows.Forms.BindingSource currbindingSource;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
        private System.Windows.Forms.BindingSource vehicleCompanybindingSource;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem2;
        private DevExpress.XtraBars.PopupMenu popupMenu1;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private DevExpress.XtraPivotGrid.PivotGridControl pivotGridControl3;
        private DevExpress.XtraPivotGrid.PivotGridField pivotGridField4;
        private DevExpress.XtraPivotGrid.PivotGridField pivotGridField5;
        private DevExpress.XtraPivotGrid.PivotGridField pivotGridField6;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn3;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit2;
        private System.Windows.Forms.BindingSource driverbindingSource;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit3;
        private System.Windows.Forms.BindingSource vehiclebindingSource1;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit4;
        private System.Windows.Forms.BindingSource vehicleTypebindingSource;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit5;
        private System.Windows.Forms.BindingSource subRegionbindingSource;
        private System.Windows.Forms.BindingSource TourbindingSource;
        private System.Windows.Forms.BindingSource routebindingSource;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit7;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit6;
        private System.Windows.Forms.BindingSource tourvehicleTypebindingSource;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit8;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private DevExpress.XtraBars.PopupControlContainer popupControlContainer1;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.DateEdit dateEdit3;
        private DevExpress.XtraEditors.TextEdit textEdit2;
        private DevExpress.XtraEditors.SimpleButton simpleButton3;
        private DevExpress.XtraEditors.SimpleButton simpleButton2;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.TextEdit textEdit3;
        private DevExpress.XtraGrid.Columns.GridColumn colFirmaCode;
        private DevExpress.XtraGrid.Columns.GridColumn colTitle1;
        private DevExpress.XtraGrid.Columns.GridColumn colTitle2;
        private DevExpress.XtraGrid.Columns.GridColumn colTourCode;
        private DevExpress.XtraGrid.Columns.GridColumn colTourName;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit9;
        private System.Windows.Forms.BindingSource GuidebindingSource;
        private System.Windows.Forms.BindingSource MeetingPlacebindingSource;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit10;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit11;
        private DevExpress.XtraBars.BarSubItem barSubItem1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem3;
        private DevExpress.XtraBars.BarButtonItem barButtonItem4;
        private DevExpress.XtraBars.BarButtonItem barButtonItem5;
        private DevExpress.XtraEditors.CheckEdit checkEdit1;
        private DevExpress.XtraEditors.TextEdit textEdit4;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit12;
        private DevExpress.XtraBars.BarButtonItem barButtonItem6;
        private DevExpress.XtraBars.BarButtonItem barButtonItem7;
        private DevExpress.XtraBars.BarButtonItem barButtonItem8;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colExtraCost;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn4;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colExtraCostLocal;
        private DevExpress.XtraEditors.CheckEdit checkEditExtra;
        private DevExpress.XtraEditors.CheckEdit checkEditVehicle;
        private DevExpress.XtraEditors.SearchLookUpEdit TrBolgelookUpEdit1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView6;
        private DevExpress.XtraGrid.Columns.GridColumn colRegionCode;
        private DevExpress.XtraGrid.Columns.GridColumn colRegionName;
        private DevExpress.XtraEditors.SearchLookUpEdit BolgelookUpEdit1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView5;
        private DevExpress.XtraGrid.Columns.GridColumn colCode4;
        private DevExpress.XtraGrid.Columns.GridColumn colRemark3;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.LookUpEdit IsyerilookUpEdit3;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        /// <summary>
        /// Regionsource, mainRegionBindingSource and SubRegionSource are bound in the constructor.
        /// SubRegionSource and subRegionbindingSource both point at BelteTixMain.SubregionList, so
        /// the two read the same list.
        /// </summary>
        private System.Windows.Forms.BindingSource Regionsource;
        private System.Windows.Forms.BindingSource mainRegionBindingSource;
        private System.Windows.Forms.BindingSource SubRegionSource;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTransferType;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colPayChild;
        private DevExpress.XtraBars.BarButtonItem barButtonOperatorExcel;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colFuelInvoiceNo;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colFuelInvoiceDate;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colFuelInvoiceAmount;
        private DevExpress.XtraBars.BarButtonItem barButtonFuelInv;
        private DevExpress.XtraEditors.CalcEdit calcAmount;
        private DevExpress.XtraBars.BarButtonItem barButtonItemFuel;
        private DevExpress.XtraBars.BarCheckItem barCheckItem1;
        private DevExpress.XtraBars.BarButtonItem barButtonItemDeleteFuel;
        private System.Windows.Forms.BindingSource TaskTypebindingSource;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTvTaskType;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit13;
        private DevExpress.XtraBars.BarButtonItem barButtonDeleteInvoice;
        private DevExpress.XtraBars.PopupControlContainer popupControlContainer2;
        private DevExpress.XtraEditors.SimpleButton simpleButton4;
        private DevExpress.XtraEditors.SimpleButton simpleButton5;
        private DevExpress.XtraEditors.LabelControl labelControl16;
        private DevExpress.XtraEditors.TextEdit textEdit6;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit1;
        private DevExpress.XtraEditors.LabelControl labelControl15;
        private DevExpress.XtraEditors.PopupContainerEdit popupContainerEdit2;
        private DevExpress.XtraEditors.PopupContainerControl popupContainerControl2;
        private DevExpress.XtraGrid.GridControl gridControl3;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView9;
        private DevExpress.XtraEditors.SearchControl searchControl2;
        private DevExpress.XtraEditors.PanelControl panelControl3;
        private DevExpress.XtraEditors.SimpleButton simpleButton6;
        private System.Windows.Forms.BindingSource serviceTypeBindingSource;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand2;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand3;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand5;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCode1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCode2;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCode3;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand7;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand8;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand1;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand4;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand6;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The lookup sources are bound after InitializeComponent, so the designer-created binding
        /// sources exist by then. Each one points at a shared list on BelteTixMain, so this form
        /// shows whatever those lists hold when it is opened.
        /// </summary>
        public OperationControlEdit()
        {
            InitializeComponent();

            // The same currency list is searched by RecId in CaclTopTotals to turn currency ids
            // into codes, so a currency missing from it cannot be labelled in the totals.
            currbindingSource.DataSource = BelteTixMain.currencyList;
            vehicleCompanybindingSource.DataSource = BelteTixMain.VehicleCompanyList;
            vehiclebindingSource1.DataSource = BelteTixMain.VehicleList;
            driverbindingSource.DataSource = BelteTixMain.DriverList;
            vehicleTypebindingSource.DataSource = BelteTixMain.VehicleTypeList;
            // subRegionbindingSource and SubRegionSource share this list. Replacing the list
            // object on BelteTixMain later would not rebind either source, because each keeps the
            // list it was given here.
            subRegionbindingSource.DataSource = BelteTixMain.SubregionList;
            TourbindingSource.DataSource = BelteTixMain.tourList;
            tourvehicleTypebindingSource.DataSource = BelteTixMain.TourVehicleTypeList;
            MeetingPlacebindingSource.DataSource = BelteTixMain.MeetingPlaceList;
            GuidebindingSource.DataSource = BelteTixMain.guideList;
            routebindingSource.DataSource = BelteTixMain.RoutePlanningList;
            Regionsource.DataSource = BelteTixMain.regionList;
            SubRegionSource.DataSource = BelteTixMain.SubregionList;
            mainRegionBindingSource.DataSource = BelteTixMain.MainregionList;
            TaskTypebindingSource.DataSource = BelteTixMain.VehicleTaskType;
        }
        /// <summary>
        /// Rebuilds the three totals pivot grids from OperationControlList. Each grid gets one row
        /// field, CurencyCode, and one data field, Tutar, formatted with two decimals. Cost and
        /// extra-cost totals are keyed by CostCurrencyId, and invoice totals are keyed by
        /// InvoiceCurr.
        /// </summary>
        void CaclTopTotals()
        {
            // The fields are cleared first because new PivotGridField objects are added on every
            // call. Without this step, a second call would stack duplicate Döviz and Tutar fields
            // onto each grid.
            pivotGridControl1.Fields.Clear();
            pivotGridControl2.Fields.Clear();
            pivotGridControl3.Fields.Clear();

            // Rows whose CostCurrencyId is zero or less are dropped, and the rest are summed per
            // currency. For rows (1, 100), (1, 50), (2, 30) and (0, 999) given as (CostCurrencyId,
            // Cost), the result is two entries: the code of currency 1 with 150, and the code of
            // currency 2 with 30. The 999 is left out of every total.
            var u = (from c in OperationControlList.Where(cl => cl.CostCurrencyId > 0)
                     group c by new
                     {
                         // The key is an anonymous type with a single member, so the grouping is
                         // effectively by CostCurrencyId alone, and g.Key.CostCurrencyId is read
                         // back to find the currency code.
                         c.CostCurrencyId,
                     } into g
                     select new { CurencyCode = BelteTixMain.currencyList.FirstOrDefault(c => c.RecId == g.Key.CostCurrencyId).CurencyCode, Tutar = g.Sum(f => f.Cost) }).ToList();

            // Invoice totals group on InvoiceCurr rather than CostCurrencyId. A row can therefore
            // add its Cost to one currency in grid 1 and its InvoiceAmount to a different currency
            // in grid 3. Rows with InvoiceCurr of zero or less are skipped here even when they
            // have a cost currency.
            var ui = (from c in OperationControlList.Where(cl => cl.InvoiceCurr > 0)
                      group c by new
                      {
                          c.InvoiceCurr,
                      } into g
                      select new { CurencyCode = BelteTixMain.currencyList.FirstOrDefault(c => c.RecId == g.Key.InvoiceCurr).CurencyCode, Tutar = g.Sum(f => f.InvoiceAmount) }).ToList();

            // This row field lists one line per currency code. It binds to the CurencyCode
            // property of the anonymous results, so that property name and the field name must
            // stay spelled the same.
            DevExpress.XtraPivotGrid.PivotGridField pivotGridField1 = new DevExpress.XtraPivotGrid.PivotGridField("CurencyCode",
             DevExpress.XtraPivotGrid.PivotArea.RowArea);
            pivotGridField1.Caption = "Döviz";
            pivotGridField1.AreaIndex = 1;
            pivotGridField1.Width = 5;
            // The data field binds to Tutar. Because each currency appears only once in the
            // grouped list, the pivot's summary for a row equals that single pre-summed value.
            DevExpress.XtraPivotGrid.PivotGridField pivotGridField3 = new DevExpress.XtraPivotGrid.PivotGridField("Tutar",
                DevExpress.XtraPivotGrid.PivotArea.DataArea);
            pivotGridField3.Caption = "Tutar";
            pivotGridField3.CellFormat.FormatString = "n2";
            pivotGridField3.Width = 5;
            pivotGridField3.CellFormat.FormatType = FormatType.Numeric;
            // Both fields are added before DataSource is set, so the grid lays out the new fields
            // against the new data in one pass.
            pivotGridControl1.Fields.Add(pivotGridField3);
            pivotGridControl1.Fields.Add(pivotGridField1);
            // The source is a materialised List of anonymous objects. The grid does not follow
            // later changes to OperationControlList, so this method must run again for the totals
            // to refresh.
            pivotGridControl1.DataSource = u;



            // Grid 3 gets its own new field objects rather than the ones just added to grid 1,
            // because each field is placed in only one grid's Fields collection here.
            DevExpress.XtraPivotGrid.PivotGridField pivotGridField5 = new DevExpress.XtraPivotGrid.PivotGridField("CurencyCode",
             DevExpress.XtraPivotGrid.PivotArea.RowArea);
            pivotGridField5.Caption = "Döviz";
            pivotGridField5.AreaIndex = 1;
            pivotGridField5.Width = 5;
            DevExpress.XtraPivotGrid.PivotGridField pivotGridField6 = new DevExpress.XtraPivotGrid.PivotGridField("Tutar",
                DevExpress.XtraPivotGrid.PivotArea.DataArea);
            pivotGridField6.Caption = "Tutar";
            pivotGridField6.CellFormat.FormatString = "n2";
            pivotGridField6.Width = 5;
            pivotGridField6.CellFormat.FormatType = FormatType.Numeric;
            pivotGridControl3.Fields.Add(pivotGridField6);
            pivotGridControl3.Fields.Add(pivotGridField5);
            // pivotGridControl3 shows invoice totals per invoice currency, built the same way as
            // the cost totals in grid 1.
            pivotGridControl3.DataSource = ui;


            // Only the extra-cost block sits inside this try. Its empty catch swallows any
            // exception, which can leave pivotGridControl2 with the fields cleared above and its
            // previous data source still attached.
            try
            {
                // Uses the same filter and the same CostCurrencyId grouping as the cost totals but
                // sums ExtraCost. Grid 2 therefore lists the same currencies as grid 1, and a
                // currency whose extra costs sum to zero still appears with 0.00.
                var eu = (from c in OperationControlList.Where(cl => cl.CostCurrencyId > 0)
                          group c by new
                          {
                              c.CostCurrencyId,
                          } into g
                          select new { CurencyCode = BelteTixMain.currencyList.FirstOrDefault(c => c.RecId == g.Key.CostCurrencyId).CurencyCode, Tutar = g.Sum(f => f.ExtraCost) }).ToList();

                // The locals from grid 3 are given new PivotGridField instances, so the objects
                // already placed in pivotGridControl3 are left as they are while grid 2 receives
                // its own.
                pivotGridField5 = new DevExpress.XtraPivotGrid.PivotGridField("CurencyCode",
                 DevExpress.XtraPivotGrid.PivotArea.RowArea);
                pivotGridField5.Caption = "Döviz";
                pivotGridField5.AreaIndex = 1;
                pivotGridField5.Width = 5;
                pivotGridField6 = new DevExpress.XtraPivotGrid.PivotGridField("Tutar",
                    DevExpress.XtraPivotGrid.PivotArea.DataArea);
                pivotGridField6.Caption = "Tutar";
                pivotGridField6.CellFormat.FormatString = "n2";
                pivotGridField6.Width = 5;
                pivotGridField6.CellFormat.FormatType = FormatType.Numeric;
                // As with the other grids, the data field is added before the row field and both
                // are added before the data source is assigned.
                pivotGridControl2.Fields.Add(pivotGridField6);
                pivotGridControl2.Fields.Add(pivotGridField5);
                pivotGridControl2.DataSource = eu;
            }
            catch { }


            // BestFit resizes each grid's columns to fit the totals just bound. Exceptions are
            // swallowed here too, so a failure in one grid's BestFit skips the calls for the grids
            // after it and leaves their widths as they were.
            try
            {
                pivotGridControl1.BestFit();
                pivotGridControl2.BestFit();
                pivotGridControl3.BestFit();
            }
            catch
            {
            }

        }
    }
}
