/*
 * Sets up an edit form for transfer prices. The constructor builds the designer controls, points
 * each binding source at a list held on BelteTixMain, and fetches service types from the remote
 * client. It then wraps operators, markets and operator price groups in OperatorView rows that
 * carry a Check flag, so grids can show them as lists of items to tick. Each operator is wrapped
 * twice, into oView and haricView, as separate objects, so a tick in one list does not show in the
 * other. The view lists are filled first and bound last, and InitializeComponent must run before
 * any binding source is touched.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using BelteTix.Framework;
using BelteTix.Data;
using System.ServiceModel;
using BelteTix;

namespace BelteTix
{
    public partial class TransferPriceEdit : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Neither TransferPrice field is set in the constructor, so both start null until other
        /// code assigns them.
        /// </summary>
        private TransferPrice oTransfer;
        private TransferPrice oOrjTransfer;

        private string formName = "TransferPrices";
        /// <summary>
        /// These lists start empty rather than null. The constructor never adds to them, so code
        /// that reads them before they are loaded sees zero items.
        /// </summary>
        private List<Flight> oFlight = new List<Flight>();
        private List<OperatorPriceGroup> oGrup = new List<OperatorPriceGroup>();
        private List<OperatorView> oView = new List<OperatorView>();
        /// <summary>
        /// Holds its own OperatorView objects, one per operator, built alongside oView in the
        /// constructor. The two lists hold equal values but not the same instances, so setting
        /// Check on an item here leaves the matching oView item unchanged.
        /// </summary>
        private List<OperatorView> haricView = new List<OperatorView>();
        private List<OperatorView> usedOperator = new List<OperatorView>();
        /// <summary>
        /// One row per market. The constructor copies the market's RecId into both RecId and
        /// MarketId, so code that matches on MarketId treats these rows the same way as operator
        /// rows.
        /// </summary>
        private List<OperatorView> marketView = new List<OperatorView>();
        /// <summary>
        /// One row per operator price group, with the group's RecId in both RecId and GroupId.
        /// MarketId is not set and keeps its default.
        /// </summary>
        private List<OperatorView> operatorGroupView = new List<OperatorView>();
        private List<TransferPriceDetail> oPriceDetail = new List<TransferPriceDetail>();
        private List<TransferRegionInfo> arrivalTrasnferInfo = new List<TransferRegionInfo>();
        private List<TransferRegionInfo> departureTrasnferInfo = new List<TransferRegionInfo>();

        /// <summary>
        /// Not set in the constructor, so it holds its type's default until assigned.
        /// </summary>
        private islemTipi islem;

        /// <summary>
        /// The designer controls and binding sources have no initializer, so each is null until
        /// assigned. The constructor relies on InitializeComponent having created the binding
        /// sources before it sets their DataSource.
        /// </summary>
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar3;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem2;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private System.Windows.Forms.BindingSource operatorBindingSource;
        private System.Windows.Forms.BindingSource TransferSource;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LookUpEdit lookUpEdit1;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LookUpEdit lookUpEdit2;
        private System.Windows.Forms.BindingSource FromSource;
        private System.Windows.Forms.BindingSource VhicleSource;
        private System.Windows.Forms.BindingSource ServiceSource;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.DateEdit dateEdit2;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.LookUpEdit lookUpEdit5;
        private DevExpress.XtraEditors.CalcEdit clEbAmount;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.LabelControl lblChild1;
        private DevExpress.XtraEditors.CalcEdit calcEdit6;
        private DevExpress.XtraEditors.CalcEdit calcEdit5;
        private DevExpress.XtraEditors.CalcEdit calcEdit3;
        private DevExpress.XtraEditors.CalcEdit calcEdit4;
        private DevExpress.XtraEditors.CalcEdit calcChild1End;
        private DevExpress.XtraEditors.CalcEdit calcChild1Begin;
        private System.Windows.Forms.BindingSource CurrencySource;
        private System.Windows.Forms.BindingSource ToSource;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
        private System.Windows.Forms.BindingSource haricSource;
        private System.Windows.Forms.BindingSource operatorViewBindingSource;
        private System.Windows.Forms.BindingSource MarketViewSource;
        private System.Windows.Forms.BindingSource bindingSource3;
        private System.Windows.Forms.BindingSource ContractOperatorSource;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl3;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage9;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private DevExpress.XtraGrid.GridControl gridControl10;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView20;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn21;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit8;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn22;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn23;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit18;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn24;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit19;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn25;
        private DevExpress.XtraEditors.GroupControl groupControl11;
        private DevExpress.XtraGrid.GridControl gridControl9;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView19;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn20;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit7;
        private DevExpress.XtraGrid.Columns.GridColumn colRecId4;
        private DevExpress.XtraGrid.Columns.GridColumn colMarketId1;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit16;
        private DevExpress.XtraGrid.Columns.GridColumn colGroupId;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit17;
        private DevExpress.XtraGrid.Columns.GridColumn colCode5;
        private DevExpress.XtraEditors.GroupControl groupControl5;
        private DevExpress.XtraGrid.GridControl gridControl17;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView27;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn45;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit19;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn49;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit25;
        private DevExpress.XtraEditors.GroupControl groupControl6;
        private DevExpress.XtraGrid.GridControl gridControl16;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView9;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn44;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit18;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn46;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit22;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage10;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl7;
        private DevExpress.XtraEditors.SimpleButton simpleButton25;
        private DevExpress.XtraGrid.GridControl gridControl11;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView21;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn27;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn28;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit20;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn29;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit21;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn30;
        private System.Windows.Forms.BindingSource marketBindingSource;
        private DevExpress.XtraEditors.CheckEdit checkEdit1;
        private DevExpress.XtraEditors.RadioGroup radioGroup1;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.GroupControl grpArac;
        private DevExpress.XtraGrid.GridControl gridControl2;
        private System.Windows.Forms.BindingSource DetailSource;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
        private DevExpress.XtraEditors.Repository.RepositoryItemCalcEdit repositoryItemCalcEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemCalcEdit repositoryItemCalcEdit2;
        private DevExpress.XtraEditors.Repository.RepositoryItemCalcEdit repositoryItemCalcEdit3;
        private DevExpress.XtraEditors.Repository.RepositoryItemCalcEdit repositoryItemCalcEdit4;
        private DevExpress.XtraEditors.Repository.RepositoryItemCalcEdit repositoryItemCalcEdit5;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit1;
        private DevExpress.XtraEditors.PopupContainerEdit popupContainerEdit1;
        private System.Windows.Forms.BindingSource bindingSource1;
        private DevExpress.XtraEditors.PopupContainerControl popupContainerControl2;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit2;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.SimpleButton simpleButton2;
        private DevExpress.XtraEditors.RadioGroup radioGroup2;
        private DevExpress.XtraEditors.PopupContainerEdit popupContainerEdit2;
        private DevExpress.XtraEditors.DateEdit dateEdit1;
        private System.Windows.Forms.BindingSource bindingSource2;
        private DevExpress.XtraEditors.PopupContainerControl popupContainerControl1;
        private DevExpress.XtraEditors.PanelControl panelControl5;
        private DevExpress.XtraEditors.SimpleButton simpleButton18;
        private DevExpress.XtraEditors.RadioGroup radioFrom;
        private DevExpress.XtraGrid.GridControl gridControl3;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn11;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn12;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private DevExpress.XtraEditors.CalcEdit calcEdit7;
        private DevExpress.XtraEditors.CalcEdit calcEdit8;
        private DevExpress.XtraEditors.CalcEdit calcEdit9;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.RadioGroup radioGroup3;
        private DevExpress.XtraEditors.DateEdit dateEdit3;
        private DevExpress.XtraEditors.DateEdit dateEdit4;
        private DevExpress.XtraEditors.LabelControl labelControl15;
        private DevExpress.XtraEditors.LabelControl labelControl16;
        private System.Windows.Forms.BindingSource supplierBindingSource;
        private DevExpress.XtraEditors.LabelControl labelControl17;
        private DevExpress.XtraEditors.SearchLookUpEdit searchLookUpEdit9;
        private DevExpress.XtraGrid.Views.Grid.GridView searchLookUpEdit9View;
        private DevExpress.XtraGrid.Columns.GridColumn colSuplierCode;
        private DevExpress.XtraGrid.Columns.GridColumn colTitle1;
        private DevExpress.XtraGrid.Columns.GridColumn colTitle2;
        private DevExpress.XtraGrid.Columns.GridColumn colAuthorizedPerson;
        private DevExpress.XtraEditors.LabelControl labelControl18;
        private DevExpress.XtraEditors.LabelControl labelControl19;
        private DevExpress.XtraEditors.CalcEdit calcEdit1;
        private DevExpress.XtraEditors.CalcEdit calcEdit2;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.PanelControl panelControl3;
        private DevExpress.XtraEditors.CheckEdit CheckinBasedCheckEdit;

        private System.ComponentModel.IContainer components = null;

        public TransferPriceEdit()
        {
            // This call must stay first. Every DataSource assignment below dereferences a binding
            // source field that has no initializer, so moving one of those lines above this call
            // would throw a NullReferenceException.
            InitializeComponent();

            // Each source is given the list object itself, not a copy, so every form built this
            // way reads the same shared data held on BelteTixMain.
            operatorBindingSource.DataSource = BelteTixMain.operatorList;
            VhicleSource.DataSource = BelteTixMain.VehicleTypeList;
            // The other sources reuse lists held on BelteTixMain, but service types are
            // requested from rClient each time this form is built. Nothing here catches a failure,
            // so if the call throws, the constructor fails and no form is created.
            ServiceSource.DataSource = BelteTixMain.rClient.GetServiceTypeList();
            CurrencySource.DataSource = BelteTixMain.currencyList;
            // ToSource and FromSource point at the same regionList instance. Each BindingSource
            // keeps its own current position, so picking a region in one lookup does not move the
            // other.
            ToSource.DataSource = BelteTixMain.regionList;
            FromSource.DataSource = BelteTixMain.regionList;
            marketBindingSource.DataSource = BelteTixMain.MarketList;
            supplierBindingSource.DataSource = BelteTixMain.supplierList;

            // Each operator yields two OperatorView objects with identical values. Nullable
            // MarketId and OperatorGroupId fall back to their type's default through
            // GetValueOrDefault, so an operator with no market gets, for example, 0 when the id is
            // an int.
            foreach (Operator oper in BelteTixMain.operatorList)
            {
                // Check starts false, so no operator is ticked when the form opens. An empty
                // operatorList leaves both oView and haricView empty.
                oView.Add(new OperatorView
                {
                    Check = false,
                    Code = oper.OperatorCode,
                    RecId = oper.RecId,
                    MarketId = oper.MarketId.GetValueOrDefault(),
                    GroupId = oper.OperatorGroupId.GetValueOrDefault()
                });
                // This is a second, separate object rather than the same reference added twice, so
                // oView and haricView track ticks independently.
                haricView.Add(new OperatorView
                {
                    Check = false,
                    Code = oper.OperatorCode,
                    RecId = oper.RecId,
                    MarketId = oper.MarketId.GetValueOrDefault(),
                    GroupId = oper.OperatorGroupId.GetValueOrDefault()
                });
            }

            // List<T>.ForEach runs the lambda once per market, in order, so marketView ends with
            // as many rows as MarketList and in the same order. For a market with RecId 5, the row
            // gets RecId 5 and MarketId 5.
            BelteTixMain.MarketList.ForEach(r => marketView.Add(new OperatorView
            {
                Check = false,
                Code = r.Code,
                MarketId = r.RecId,
                RecId = r.RecId
            }));
            // For a price group with RecId 3, the row gets RecId 3 and GroupId 3, while MarketId
            // stays at its default. Check is not assigned, so it keeps its default too.
            BelteTixMain.OperatorPriceGroupList.ForEach(r => operatorGroupView.Add(new OperatorView
            {
                RecId = r.RecId,
                Code = r.Code,
                GroupId = r.RecId
            }));

            // These four sources are bound only after their view lists are filled. A plain List<T>
            // sends no change notifications, so rows added after this point would not appear in
            // grids that are already bound until the bindings are reset.
            MarketViewSource.DataSource = marketView;
            operatorViewBindingSource.DataSource = oView;
            haricSource.DataSource = haricView;
            bindingSource3.DataSource = operatorGroupView;
        }
    }
}
