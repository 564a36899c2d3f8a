/*
 * Sets up a WinForms editor form for a board cost Packet, using DevExpress controls. The
 * constructor builds the designer controls and points each binding source at a list. Those lists
 * are either read directly from the shared lists in BelteTixMain or projected from them into
 * OperatorView rows. Operator rows are built twice: once for operatorViewBindingSource and once,
 * with nationality added, for haricSource. Market rows are built from sub-markets only, and group
 * rows from the price group list. A fixed three-entry list feeds KontenjanSource. The permission
 * list is fetched for formName and bound before the constructor returns.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using BelteTix.Data;
using BelteTix.Framework;

namespace BelteTix
{
    public partial class BoardCostEdit : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Fields with no initializer, such as OrjBoardCost, BoardCost and contractRoomTypeList,
        /// stay null until some other code assigns them, because the constructor never touches
        /// them.
        /// </summary>
        Packet OrjBoardCost;
        islemTipi islem;
        private Packet BoardCost;
        List<HotelRoomType> contractRoomTypeList;
        /// <summary>
        /// Public settings a caller can assign after construction; the constructor does not read
        /// SeasonId, ActivePackets or PacketBindingStyle, so any value given to them takes effect
        /// only where other code reads them.
        /// </summary>
        public int SeasonId { get; set; }
        public bool ActivePackets { get; set; }
        /// <summary>
        /// Being a byte, PacketBindingStyle can only hold 0 to 255.
        /// </summary>
        public byte PacketBindingStyle { get; set; }
        /// <summary>
        /// The key passed to BelteTixMain.yetki, so it picks which permission set the form
        /// loads. Changing the text loads a different set of rights.
        /// </summary>
        string formName = "BoardCost";
        CodeCaptioner oTool = new CodeCaptioner();
        /// <summary>
        /// The empty list created here is discarded in the constructor, where yetki is replaced by
        /// the result of BelteTixMain.yetki(formName).
        /// </summary>
        List<Authority> yetki = new List<Authority>();
        /// <summary>
        /// Operator rows bound to operatorViewBindingSource; the constructor adds one row per
        /// operator with Check false.
        /// </summary>
        List<OperatorView> opView = new List<OperatorView>();
        /// <summary>
        /// A second, separate set of rows for the same operators, bound to haricSource; these rows
        /// also carry Nationality, which opView rows do not. Ticking Check in one list does not
        /// change the other, because the rows are distinct objects.
        /// </summary>
        List<OperatorView> haricView = new List<OperatorView>();
        List<OperatorView> roomView = new List<OperatorView>();
        List<OperatorView> usedOperator = new List<OperatorView>();
        /// <summary>
        /// Rows built only from markets whose ParentId is above zero.
        /// </summary>
        List<OperatorView> marketView = new List<OperatorView>();
        /// <summary>
        /// One row per operator price group, with GroupId set to the group's RecId.
        /// </summary>
        List<OperatorView> operatorGroupView = new List<OperatorView>();
        /// <summary>
        /// Replaced in the constructor by the list object that BelteTixMain.OperatorPriceGroupList
        /// returns, so the empty list made here is never bound.
        /// </summary>
        List<OperatorPriceGroup> oGrup = new List<OperatorPriceGroup>();
        List<PacketAccAdultPrice> pAdultPrice = new List<PacketAccAdultPrice>();
        List<PacketChild> pChildList = new List<PacketChild>();
        public object acanForm; //formun hangi nesneden çağrıldığının tutulduğu nesne
        /// <summary>
        /// Defaults to 0 when the caller does not set it.
        /// </summary>
        public short FrmType = 0;
        bool xcheck = false;
        string grdName = string.Empty;

        /// <summary>
        /// Designer container; it and every control field below it are null until
        /// InitializeComponent creates and wires them.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar3;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem2;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private System.Windows.Forms.BindingSource boardCostSource;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage3;
        private DevExpress.XtraEditors.GroupControl groupControl6;
        private DevExpress.XtraEditors.CheckEdit checkEdit2;
        private DevExpress.XtraEditors.DateEdit dtSave;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        private DevExpress.XtraEditors.LookUpEdit yetkiKoduLookUpEdit;
        private DevExpress.XtraEditors.TextEdit textEdit2;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.LabelControl labelControl29;
        private DevExpress.XtraEditors.GroupControl groupControl10;
        private DevExpress.XtraEditors.RadioGroup radioGroup4;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private DevExpress.XtraEditors.DateEdit dtSaleEnd;
        private DevExpress.XtraEditors.CalcEdit calcEdit2;
        private DevExpress.XtraEditors.DateEdit dtSaleBeg;
        private DevExpress.XtraEditors.LabelControl labelControl21;
        private DevExpress.XtraEditors.DateEdit dtStyEnd;
        private DevExpress.XtraEditors.DateEdit dtStyBeg;
        private DevExpress.XtraEditors.LabelControl labelControl20;
        private DevExpress.XtraEditors.CalcEdit calcEdit1;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.DateEdit dtCheckEnd;
        private DevExpress.XtraEditors.DateEdit dtCheckBeg;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LabelControl labelControl28;
        private DevExpress.XtraEditors.MemoEdit memoEdit1;
        private DevExpress.XtraEditors.GroupControl groupControl9;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.RadioGroup radioGroup3;
        private DevExpress.XtraEditors.GroupControl grpCocuk;
        private DevExpress.XtraGrid.GridControl gridControl2;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn11;
        private DevExpress.XtraEditors.Repository.RepositoryItemCalcEdit repositoryItemCalcEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn12;
        private DevExpress.XtraEditors.Repository.RepositoryItemCalcEdit repositoryItemCalcEdit2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn13;
        private DevExpress.XtraEditors.Repository.RepositoryItemCalcEdit repositoryItemCalcEdit3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn14;
        private DevExpress.XtraEditors.Repository.RepositoryItemCalcEdit repositoryItemCalcEdit4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn15;
        private DevExpress.XtraEditors.Repository.RepositoryItemCalcEdit repositoryItemCalcEdit5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn16;
        private DevExpress.XtraEditors.Repository.RepositoryItemCalcEdit repositoryItemCalcEdit6;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraEditors.GroupControl groupControl11;
        private DevExpress.XtraEditors.PanelControl panelControl4;
        private DevExpress.XtraEditors.SimpleButton simpleButton3;
        private DevExpress.XtraGrid.GridControl gridControl3;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView7;
        private DevExpress.XtraGrid.Columns.GridColumn colAdult;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn colPrice;
        private DevExpress.XtraEditors.Repository.RepositoryItemCalcEdit repositoryItemCalcEdit7;
        private DevExpress.XtraEditors.Repository.RepositoryItemCalcEdit repositoryItemCalcEdit8;
        private DevExpress.XtraEditors.Repository.RepositoryItemCalcEdit repositoryItemCalcEdit9;
        private DevExpress.XtraEditors.Repository.RepositoryItemCalcEdit repositoryItemCalcEdit10;
        private DevExpress.XtraEditors.Repository.RepositoryItemCalcEdit repositoryItemCalcEdit11;
        private DevExpress.XtraEditors.Repository.RepositoryItemCalcEdit repositoryItemCalcEdit12;
        private DevExpress.XtraEditors.CalcEdit clEbAmount;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.GroupControl groupControl8;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.TextEdit code1TextEdit;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.TextEdit code2TextEdit;
        private DevExpress.XtraEditors.GridLookUpEdit code2LookUpEdit;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn colRemark1;
        private DevExpress.XtraGrid.Columns.GridColumn colCode1;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.GridLookUpEdit code1LookUpEdit;
        private DevExpress.XtraGrid.Views.Grid.GridView gridLookUpEdit1View;
        private DevExpress.XtraGrid.Columns.GridColumn colRemark;
        private DevExpress.XtraGrid.Columns.GridColumn colCode;
        private DevExpress.XtraEditors.TextEdit code3TextEdit;
        private DevExpress.XtraEditors.GridLookUpEdit code3LookUpEdit;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraGrid.Columns.GridColumn colRemark2;
        private DevExpress.XtraGrid.Columns.GridColumn colCode2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private System.Windows.Forms.BindingSource bindingSource4;
        private System.Windows.Forms.BindingSource codeCaptionBindingSource;
        private System.Windows.Forms.BindingSource codeDefaultsBindingSource;
        private System.Windows.Forms.BindingSource codeCaptionBindingSource1;
        private System.Windows.Forms.BindingSource codeDefaultsBindingSource1;
        private System.Windows.Forms.BindingSource codeCaptionBindingSource2;
        private System.Windows.Forms.BindingSource codeDefaultsBindingSource2;
        private System.Windows.Forms.BindingSource authorityBindingSource;
        private System.Windows.Forms.BindingSource operatorViewBindingSource;
        private System.Windows.Forms.BindingSource GroupViewSource;
        private System.Windows.Forms.BindingSource MarketViewSource;
        private System.Windows.Forms.BindingSource bindingSource3;
        private System.Windows.Forms.BindingSource haricSource;
        private System.Windows.Forms.BindingSource SpoOperatorSource;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl2;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage4;
        private DevExpress.XtraEditors.GroupControl groupControl3;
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
        private DevExpress.XtraEditors.GroupControl groupControl5;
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
        private DevExpress.XtraEditors.PanelControl panelControl3;
        private DevExpress.XtraEditors.LookUpEdit lookUpEdit1;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.GroupControl groupControl13;
        private DevExpress.XtraGrid.GridControl gridControl17;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView27;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn45;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit19;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit25;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit24;
        private DevExpress.XtraEditors.GroupControl groupControl7;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage5;
        private DevExpress.XtraGrid.GridControl gridControl11;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView21;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn27;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn28;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit20;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn29;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit21;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn30;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit9;
        private System.Windows.Forms.BindingSource marketBindingSource;
        private System.Windows.Forms.BindingSource operatorBindingSource;
        private DevExpress.XtraGrid.Columns.GridColumn colCode4;
        private System.Windows.Forms.BindingSource BoardbindingSource;
        private DevExpress.XtraEditors.SearchLookUpEdit searchLookUpEdit2;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private System.Windows.Forms.BindingSource adultTypeBindingSource;
        private System.Windows.Forms.BindingSource bindingSource1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem3;
        private System.Windows.Forms.BindingSource KontenjanSource;
        private DevExpress.XtraEditors.LabelControl labelControl38;
        private DevExpress.XtraEditors.LookUpEdit lookUpEdit6;
        private DevExpress.XtraBars.BarButtonItem barButtonItem4;
        private DevExpress.XtraBars.BarButtonItem barButtonItem5;
        private DevExpress.XtraBars.PopupMenu popupMenu2;
        private DevExpress.XtraEditors.CheckEdit checkEdit26;
        private System.Windows.Forms.BindingSource roomViewBS;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit2;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit3;
        private DevExpress.XtraGrid.GridControl gridControl16;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView9;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn44;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit18;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn46;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit22;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn139;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit26;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn17;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit4;
        private System.Windows.Forms.BindingSource countryBindingSource;

        /// <summary>
        /// Fills every lookup and view list from the shared lists in BelteTixMain. The lists are
        /// read once, here, so anything added to those shared lists after the form opens does not
        /// show in this form's views.
        /// </summary>
        public BoardCostEdit()
        {
            // Must run before any binding source is assigned: the binding source fields are null
            // until this call creates them, and setting DataSource on a null field would throw a
            // NullReferenceException.
            InitializeComponent();

            // Bound directly to the shared lists rather than to copies, so the form shows the list
            // objects BelteTixMain exposes.
            operatorBindingSource.DataSource = BelteTixMain.operatorList;
            marketBindingSource.DataSource = BelteTixMain.MarketList;

            // The chained assignment stores the permission list in yetki and binds the same object
            // in one step, because an assignment expression yields the assigned value.
            authorityBindingSource.DataSource= yetki = BelteTixMain.yetki(formName);
            countryBindingSource.DataSource = BelteTixMain.CountryList;
            // Plain reference assignment: oGrup and bindingSource3 end up pointing at the list
            // object the property returned, not at a copy of it.
            oGrup = BelteTixMain.OperatorPriceGroupList;
            // Builds one opView row and one haricView row per operator, in the order the shared
            // operator list yields them.
            foreach (Operator oS in BelteTixMain.operatorList)
            {
                // GetValueOrDefault turns a missing MarketId or OperatorGroupId into 0. For
                // example, an operator with MarketId null and OperatorGroupId 4 becomes a row with
                // MarketId 0 and GroupId 4.
                opView.Add(new OperatorView() { Check = false, Code = oS.OperatorCode, RecId = oS.RecId, MarketId=oS.MarketId.GetValueOrDefault(), GroupId=oS.OperatorGroupId.GetValueOrDefault() });
                // Same projection as the line above plus Nationality from CountryId; again a null
                // becomes 0.
                haricView.Add(new OperatorView() { Check = false, Code = oS.OperatorCode, RecId = oS.RecId, MarketId = oS.MarketId.GetValueOrDefault(), GroupId = oS.OperatorGroupId.GetValueOrDefault(), Nationality=oS.CountryId.GetValueOrDefault() });
            }
            // Only markets with ParentId greater than zero pass the filter, so a market with
            // ParentId 0 gets no row. For example, a market with RecId 7 and ParentId 2 becomes a
            // row with RecId 7, MarketId 7 and ParentId 2. ToList is needed only to reach
            // List.ForEach.
            BelteTixMain.MarketList.Where(g => g.ParentId > 0).ToList().ForEach(r=> marketView.Add(new OperatorView() {Check=false,Code=r.Code,MarketId=r.RecId,RecId=r.RecId,ParentId=r.ParentId }));
            // Both RecId and GroupId take the group's RecId; Check is not set and keeps its
            // default.
            BelteTixMain.OperatorPriceGroupList.ForEach(r => operatorGroupView.Add(new OperatorView() { RecId=r.RecId, Code=r.Code, GroupId=r.RecId}));
            // The view lists are fully filled before they are bound. They are plain List<T>
            // objects, which raise no change notifications, so rows added to them later would not
            // show until the binding is reset.
            MarketViewSource.DataSource = marketView;
            GroupViewSource.DataSource = operatorGroupView;
            operatorViewBindingSource.DataSource = opView;
            haricSource.DataSource= haricView;
            bindingSource3.DataSource = oGrup;

            // The three choices are built in code rather than read from data, with RecId 1, 2 and
            // 3 in that order. A new choice needs a new line here with its own RecId.
            List<ContractRemarkId> bdread = new List<ContractRemarkId>();
            bdread.Add(new ContractRemarkId() { RecId = 1, Remark = "Normal" });
            bdread.Add(new ContractRemarkId() { RecId = 2, Remark = "Garanti" });
            bdread.Add(new ContractRemarkId() { RecId = 3, Remark = "Sor-Sat" });
            KontenjanSource.DataSource = bdread;

            // Calls BelteTixMain.yetki(formName) again and re-points both yetki and
            // authorityBindingSource at whatever that call returns.
            authorityBindingSource.DataSource = yetki = BelteTixMain.yetki(formName);
             
        }
        /// <summary>
        /// The handler body is empty, so closing the form runs no extra step here and e.Cancel is
        /// left unchanged.
        /// </summary>
        private void BoardCostEdit_FormClosing(object sender, FormClosingEventArgs e)
        {
        }
    }
}
