/*
 * Builds a DevExpress form around a Packet. On load, it fills the lookups and the operator, market
 * and price-group selection lists from data held in BelteTixMain and from one remote operator
 * fetch. The constructor binds the lookups to BelteTixMain lists and reshapes operators, child
 * markets and price groups into OperatorView rows for the selection grids. It also adds a fixed
 * three-entry list to KontenjanSource. oClient_UpdatePacketCompleted handles a packet update
 * reply. On success it takes one of two paths, chosen by CiftKay: finish the packet, refresh the
 * opener and close, or just clear the CiftKay state and stay open.
 */
using DevExpress.XtraPivotGrid;
using DevExpress.XtraReports.UI;
using HtmlAgilityPack;
using BelteTix.Data;
using BelteTix.Framework;
using BelteTix.Integrations;
using BelteTix.Samo.Data;
using BelteTix.WebApiClient;
using Renlator.Library;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.ServiceModel;
using System.Windows.Forms;

namespace BelteTix
{
  public partial class OtherPromotion : DevExpress.XtraEditors.XtraForm
	{
		private Packet OrjEb;

		private List<HotelRoomType> contractRoomTypeList;

		/// <summary>
		/// Only the CiftKay path of oClient_UpdatePacketCompleted touches this packet, setting its
		/// State to Unchanged; the normal save path never reads it.
		/// </summary>
		private Packet stDO;

		private int _contractID;

		/// <summary>
		/// The form that opened this one. Its exact runtime type picks which refresh call a
		/// successful save makes: ContractList, ContractEdit or PacketList. It must be non-null by
		/// then, because GetType is called on it unconditionally.
		/// </summary>
		public object acanForm;

		/// <summary>
		/// Compared with islemTipi.Duzeltme to decide whether the combination list opens after a
		/// save.
		/// </summary>
		private islemTipi islem;

		/// <summary>
		/// The packet being saved. A successful non-CiftKay reply writes the returned RecId into
		/// it, hands it to the opener and, in some cases, to PacketCombineList, then marks it
		/// Unchanged.
		/// </summary>
		private Packet oOp;

		private DataTable tblFiyatlar;

		private bool isTabChanged;

		/// <summary>
		/// Copied onto PacketCombineList when the combination list opens after a save; nothing else
		/// in the shown code reads it.
		/// </summary>
		public bool ActivePackets
		{
			get; set;
		}

		/// <summary>
		/// Copied onto PacketCombineList along with ActivePackets and PacketBindingStyle when the
		/// combination list opens.
		/// </summary>
		public int SeasonId
		{
			get;
			set;
		}

		/// <summary>
		/// Copied onto PacketCombineList when the combination list opens after a save.
		/// </summary>
		public byte PacketBindingStyle
		{
			get; set;
		}

		public bool IsMainPacket { get; set; }

		/// <summary>
		/// Key passed to BelteTixMain.yetki in the constructor; the authority list it returns is
		/// stored in yetki and bound to authorityBindingSource.
		/// </summary>
		private string formName = "OP";

		private CodeCaptioner oTool = new CodeCaptioner();

		private List<Combination> oCombineList = new List<Combination>();

		/// <summary>
		/// The empty list created here is replaced in the constructor by the result of
		/// BelteTixMain.yetki(formName).
		/// </summary>
		private List<BelteTix.Data.Authority> yetki = new List<BelteTix.Data.Authority>();

		/// <summary>
		/// Set in the constructor to BelteTixMain.OperatorPriceGroupList, the same list the
		/// constructor turns into operatorGroupView rows, and bound to OperatorPriceGroupSource.
		/// </summary>
		private List<OperatorPriceGroup> oGrup = new List<OperatorPriceGroup>();

		/// <summary>
		/// Switches how a successful save reply is handled. When true, the reply only marks stDO
		/// unchanged and the flag is reset to false, so the next successful reply takes the normal
		/// path. The form stays open and oOp is not updated.
		/// </summary>
		public bool CiftKay = false;

		public short FrmType = 0;

		private List<PacketOperatorList> oOperatorList = new List<PacketOperatorList>();

		/// <summary>
		/// One unchecked row per entry of BelteTixMain.operatorList, bound to
		/// operatorViewBindingSource.
		/// </summary>
		private List<OperatorView> opView = new List<OperatorView>();

		private List<OperatorView> roomView = new List<OperatorView>();

		/// <summary>
		/// One unchecked row per operator returned by the remote GetOperatorlist call, bound to
		/// haricSource.
		/// </summary>
		private List<OperatorView> haricView = new List<OperatorView>();

		/// <summary>
		/// Raw result of BelteTixMain.rClient.GetOperatorlist(), kept alongside the haricView rows
		/// built from it.
		/// </summary>
		private List<Operator> haricOps = new List<Operator>();

		private List<OperatorView> usedOperator = new List<OperatorView>();

		/// <summary>
		/// Holds only markets whose ParentId is greater than zero, bound to MarketViewSource.
		/// </summary>
		private List<OperatorView> marketView = new List<OperatorView>();

		/// <summary>
		/// One row per operator price group, with GroupId equal to the group's own RecId, bound to
		/// GroupViewSource.
		/// </summary>
		private List<OperatorView> operatorGroupView = new List<OperatorView>();

		private List<PacketAccAdultPrice> pAdultPrice = new List<PacketAccAdultPrice>();

		private List<TransferRegionInfo> hotelInfo = new List<TransferRegionInfo>();

		private List<FormGroup> FormGroupList = new List<FormGroup>();

		private DataTable dt_chouseDay = new DataTable();

		private DataTable dt_ChildPrice = new DataTable();

		private List<int> usedContractBoard = new List<int>();

		private List<int> oBoardCost = new List<int>();

		private bool xcheck = true;

		private List<FormGroup> oFormGrp = new List<FormGroup>();

		private bool isloadHotel = false;

		private string grdName = string.Empty;

		private System.ComponentModel.IContainer components = null;

		private DevExpress.XtraEditors.TextEdit textEdit2;

		private DevExpress.XtraEditors.LabelControl labelControl29;

		private DevExpress.XtraEditors.TextEdit code3TextEdit;

		private DevExpress.XtraEditors.LabelControl labelControl3;

		private DevExpress.XtraEditors.TextEdit code2TextEdit;

		private DevExpress.XtraEditors.LabelControl labelControl2;

		private DevExpress.XtraEditors.TextEdit code1TextEdit;

		private DevExpress.XtraEditors.LabelControl labelControl1;

		private System.Windows.Forms.BindingSource codeCaptionBindingSource2;

		private System.Windows.Forms.BindingSource codeDefaultsBindingSource1;

		private System.Windows.Forms.BindingSource codeCaptionBindingSource1;

		private System.Windows.Forms.BindingSource codeDefaultsBindingSource;

		private System.Windows.Forms.BindingSource codeCaptionBindingSource;

		private DevExpress.XtraEditors.GridLookUpEdit code1LookUpEdit;

		private DevExpress.XtraGrid.Views.Grid.GridView gridLookUpEdit1View;

		private DevExpress.XtraEditors.GridLookUpEdit code3LookUpEdit;

		private DevExpress.XtraGrid.Views.Grid.GridView gridView2;

		private DevExpress.XtraEditors.GridLookUpEdit code2LookUpEdit;

		private DevExpress.XtraGrid.Views.Grid.GridView gridView1;

		private DevExpress.XtraGrid.Columns.GridColumn colRemark;

		private DevExpress.XtraGrid.Columns.GridColumn colCode;

		private DevExpress.XtraGrid.Columns.GridColumn colRemark2;

		private DevExpress.XtraGrid.Columns.GridColumn colCode2;

		private DevExpress.XtraGrid.Columns.GridColumn colRemark1;

		private DevExpress.XtraGrid.Columns.GridColumn colCode1;

		private DevExpress.XtraEditors.LookUpEdit yetkiKoduLookUpEdit;

		private DevExpress.XtraEditors.LabelControl labelControl8;

		private System.Windows.Forms.BindingSource authorityBindingSource;

		private System.Windows.Forms.BindingSource marketBindingSource;

		private DevExpress.XtraTab.XtraTabControl xtraTabControl1;

		private DevExpress.XtraTab.XtraTabPage xtraTabPage1;

		private DevExpress.XtraTab.XtraTabPage xtraTabPage2;

		private System.Windows.Forms.BindingSource roomTypeBindingSource;

		private DevExpress.XtraEditors.LabelControl labelControl15;

		private DevExpress.XtraEditors.DateEdit dtStyEnd;

		private DevExpress.XtraEditors.LabelControl labelControl16;

		private DevExpress.XtraEditors.DateEdit dtStyBeg;

		private DevExpress.XtraEditors.GroupControl grpDate;

		private DevExpress.XtraEditors.LabelControl labelControl9;

		private DevExpress.XtraEditors.LabelControl labelControl7;

		private DevExpress.XtraEditors.LabelControl labelControl6;

		private DevExpress.XtraEditors.LabelControl labelControl28;

		private DevExpress.XtraEditors.DateEdit dtSaleEnd;

		private DevExpress.XtraEditors.DateEdit dtSaleBeg;

		private DevExpress.XtraEditors.DateEdit dtCheckEnd;

		private DevExpress.XtraEditors.DateEdit dtCheckBeg;

		private DevExpress.XtraEditors.GroupControl groupControl6;

		private DevExpress.XtraEditors.DateEdit dateEdit8;

		private DevExpress.XtraEditors.LabelControl labelControl14;

		private System.Windows.Forms.BindingSource codeDefaultsBindingSource2;

		private System.Windows.Forms.BindingSource OpBindingSource;

		private DevExpress.XtraEditors.MemoEdit memoEdit1;

		private DevExpress.XtraEditors.CalcEdit calcEdit2;

		private DevExpress.XtraEditors.CalcEdit calcEdit1;

		private DevExpress.XtraEditors.GroupControl grpKodDefination;

		private DevExpress.XtraEditors.GroupControl groupControl9;

		private DevExpress.XtraEditors.RadioGroup radioGroup1;

		private DevExpress.XtraEditors.GroupControl groupControl4;

		private DevExpress.XtraGrid.Views.Grid.GridView gridView3;

		private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;

		private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;

		private DevExpress.XtraBars.Bar bar3;

		private DevExpress.XtraBars.BarManager barManager1;

		private DevExpress.XtraBars.Bar bar1;

		private DevExpress.XtraBars.BarButtonItem barButtonItem1;

		private DevExpress.XtraBars.BarButtonItem barButtonItem2;

		private DevExpress.XtraBars.BarDockControl barDockControlTop;

		private DevExpress.XtraBars.BarDockControl barDockControlBottom;

		private DevExpress.XtraBars.BarDockControl barDockControlLeft;

		private DevExpress.XtraBars.BarDockControl barDockControlRight;

		private DevExpress.XtraEditors.CheckEdit checkEdit1;

		private DevExpress.XtraEditors.GroupControl grpHafta;

		private DevExpress.XtraEditors.CheckedListBoxControl chkWeek;

		private DevExpress.XtraEditors.GroupControl groupControl1;

		private DevExpress.XtraEditors.RadioGroup radioGroup2;

		private DevExpress.XtraEditors.GroupControl grpGun;

		private DevExpress.XtraGrid.GridControl gridControl1;

		private DevExpress.XtraGrid.Views.Grid.GridView gridView4;

		private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;

		private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;

		private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;

		private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;

		private DevExpress.XtraEditors.GroupControl groupControl11;

		private DevExpress.XtraEditors.GroupControl groupControl10;

		private DevExpress.XtraEditors.RadioGroup radioGroup3;

		private DevExpress.XtraEditors.GroupControl grpCocuk;

		private DevExpress.XtraEditors.PanelControl panelControl2;

		private DevExpress.XtraEditors.SimpleButton simpleButton2;

		private DevExpress.XtraEditors.SpinEdit spinEdit2;

		private DevExpress.XtraEditors.LabelControl labelControl5;

		private DevExpress.XtraEditors.LabelControl labelControl4;

		private DevExpress.XtraGrid.GridControl gridControl2;

		private DevExpress.XtraGrid.Views.Grid.GridView gridView5;

		private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;

		private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;

		private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;

		private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;

		private DevExpress.XtraEditors.PanelControl panelControl1;

		private DevExpress.XtraEditors.SimpleButton simpleButton1;

		private System.Windows.Forms.BindingSource operatorBindingSource;

		private System.Windows.Forms.BindingSource OperatorPriceGroupSource;

		private DevExpress.XtraEditors.CalcEdit calAge;

		private DevExpress.XtraEditors.LabelControl labelControl10;

		private DevExpress.XtraEditors.GroupControl groupControl12;

		private DevExpress.XtraEditors.RadioGroup radioGroup5;

		private DevExpress.XtraEditors.RadioGroup radioGroup6;

		private DevExpress.XtraEditors.RadioGroup radioGroup7;

		private DevExpress.XtraBars.BarButtonItem barButtonItem3;

		private DevExpress.XtraEditors.LabelControl labelControl11;

		private DevExpress.XtraEditors.GridLookUpEdit gridLookUpEdit1;

		private DevExpress.XtraGrid.Views.Grid.GridView gridView6;

		private System.Windows.Forms.BindingSource bindingSource1;

		private DevExpress.XtraGrid.Columns.GridColumn colRemark3;

		private DevExpress.XtraTab.XtraTabPage tabOperator;

		private System.Windows.Forms.BindingSource MarketViewSource;

		private System.Windows.Forms.BindingSource GroupViewSource;

		private System.Windows.Forms.BindingSource operatorViewBindingSource;

		private System.Windows.Forms.BindingSource SpoOperatorSource;

		private System.Windows.Forms.BindingSource haricSource;

		private System.Windows.Forms.BindingSource bindingSource2;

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

		private DevExpress.XtraEditors.GroupControl groupControl7;

		private DevExpress.XtraEditors.GroupControl groupControl13;

		private DevExpress.XtraGrid.GridControl gridControl17;

		private DevExpress.XtraGrid.Views.Grid.GridView gridView27;

		private DevExpress.XtraGrid.Columns.GridColumn gridColumn45;

		private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit19;

		private DevExpress.XtraGrid.Columns.GridColumn gridColumn49;

		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit25;

		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit24;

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

		private DevExpress.XtraEditors.CheckEdit checkEdit2;

		private DevExpress.XtraEditors.CheckEdit checkEdit3;

		private DevExpress.XtraEditors.CalcEdit clEbAmount;

		private DevExpress.XtraGrid.Columns.GridColumn gridColumn11;

		private DevExpress.XtraGrid.Columns.GridColumn gridColumn12;

		private DevExpress.XtraGrid.Columns.GridColumn gridColumn13;

		private DevExpress.XtraGrid.Columns.GridColumn gridColumn14;

		private DevExpress.XtraGrid.Columns.GridColumn gridColumn15;

		private DevExpress.XtraEditors.GroupControl grpBoard;

		private DevExpress.XtraEditors.CheckedListBoxControl checkedListBoxControl1;

		private DevExpress.XtraEditors.Repository.RepositoryItemCalcEdit repositoryItemCalcEdit1;

		private DevExpress.XtraEditors.Repository.RepositoryItemCalcEdit repositoryItemCalcEdit2;

		private DevExpress.XtraEditors.Repository.RepositoryItemCalcEdit repositoryItemCalcEdit3;

		private DevExpress.XtraEditors.Repository.RepositoryItemCalcEdit repositoryItemCalcEdit4;

		private DevExpress.XtraEditors.Repository.RepositoryItemCalcEdit repositoryItemCalcEdit5;

		private System.Windows.Forms.BindingSource FormGroupSource;

		private DevExpress.XtraEditors.PanelControl panelControl3;

		private DevExpress.XtraEditors.LookUpEdit lookUpEdit1;

		private DevExpress.XtraEditors.LabelControl labelControl12;

		private DevExpress.XtraGrid.Columns.GridColumn gridColumn16;

		private DevExpress.XtraEditors.Repository.RepositoryItemCalcEdit repositoryItemCalcEdit6;

		private DevExpress.XtraEditors.PanelControl panelControl4;

		private DevExpress.XtraEditors.SimpleButton simpleButton3;

		private DevExpress.XtraGrid.GridControl gridControl3;

		private DevExpress.XtraGrid.Views.Grid.GridView gridView7;

		private DevExpress.XtraEditors.Repository.RepositoryItemCalcEdit repositoryItemCalcEdit12;

		private DevExpress.XtraEditors.Repository.RepositoryItemCalcEdit repositoryItemCalcEdit7;

		private DevExpress.XtraEditors.Repository.RepositoryItemCalcEdit repositoryItemCalcEdit8;

		private DevExpress.XtraEditors.Repository.RepositoryItemCalcEdit repositoryItemCalcEdit9;

		private DevExpress.XtraEditors.Repository.RepositoryItemCalcEdit repositoryItemCalcEdit10;

		private DevExpress.XtraEditors.Repository.RepositoryItemCalcEdit repositoryItemCalcEdit11;

		private System.Windows.Forms.BindingSource bindingSource4;

		private DevExpress.XtraGrid.Columns.GridColumn colAdult;

		private DevExpress.XtraGrid.Columns.GridColumn colPrice;

		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit1;

		private System.Windows.Forms.BindingSource adultTypeBindingSource;

		private DevExpress.XtraEditors.LabelControl labelControl13;

		private DevExpress.XtraEditors.DateEdit dateEdit3;

		private DevExpress.XtraEditors.TextEdit textEdit1;

		private DevExpress.XtraEditors.LabelControl labelControl17;

		private DevExpress.XtraEditors.LabelControl labelControl19;

		private DevExpress.XtraEditors.LabelControl labelControl18;

		private DevExpress.XtraEditors.SpinEdit spDay;

		private DevExpress.XtraEditors.CalcEdit calcEdit3;

		private DevExpress.XtraEditors.LabelControl labelControl20;

		private DevExpress.XtraTab.XtraTabPage xMainPage;

		private System.Windows.Forms.BindingSource currencyBindingSource;

		private System.Windows.Forms.BindingSource SeasonbindingSource;

		private DevExpress.XtraEditors.GroupControl groupControl15;

		private DevExpress.XtraEditors.SearchLookUpEdit currencySearchLookUpEdit;

		private DevExpress.XtraGrid.Views.Grid.GridView gridView10;

		private DevExpress.XtraGrid.Columns.GridColumn colCurencyCode;

		private DevExpress.XtraGrid.Columns.GridColumn colCurrencyName;

		private DevExpress.XtraEditors.LabelControl labelControl24;

		private DevExpress.XtraEditors.LabelControl labelControl27;

		private DevExpress.XtraEditors.SearchLookUpEdit searchLookUpEdit1;

		private DevExpress.XtraGrid.Views.Grid.GridView gridView11;

		private DevExpress.XtraGrid.Columns.GridColumn colCode3;

		private DevExpress.XtraGrid.Columns.GridColumn gridColumn17;

		private DevExpress.XtraGrid.Columns.GridColumn colRecId1;

		private System.Windows.Forms.BindingSource bindingSource5;

		private DevExpress.XtraEditors.PopupContainerControl popupContainerControl2;

		private DevExpress.XtraGrid.GridControl gridControl4;

		private DevExpress.XtraGrid.Views.Grid.GridView gridView8;

		private DevExpress.XtraGrid.Columns.GridColumn gridColumn18;

		private DevExpress.XtraGrid.Columns.GridColumn gridColumn19;

		private DevExpress.XtraGrid.Columns.GridColumn gridColumn26;

		private DevExpress.XtraGrid.Columns.GridColumn gridColumn31;

		private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit2;

		private DevExpress.XtraEditors.PanelControl panelControl5;

		private DevExpress.XtraEditors.SimpleButton simpleButton4;

		private DevExpress.XtraEditors.RadioGroup radioGroup4;

		private DevExpress.XtraEditors.PopupContainerEdit popupContainerEdit1;

		private DevExpress.XtraEditors.LabelControl labelControl21;

		private DevExpress.XtraEditors.GroupControl groupControl2;

		private DevExpress.XtraEditors.LabelControl labelControl23;

		private DevExpress.XtraEditors.DateEdit dtPayDate;

		private DevExpress.XtraEditors.LabelControl labelControl25;

		private DevExpress.XtraEditors.SpinEdit clPayAmount;

		private DevExpress.XtraGrid.Columns.GridColumn colPercent;

		private DevExpress.XtraEditors.CheckEdit checkEdit4;

		/// <summary>
		/// Bound in the constructor to a three-entry list built in code, with RecId 1, 2 and 3; no
		/// server data feeds it.
		/// </summary>
		private System.Windows.Forms.BindingSource KontenjanSource;

		private DevExpress.XtraEditors.LabelControl labelControl38;

		private DevExpress.XtraEditors.LookUpEdit lookUpEdit6;

		private DevExpress.XtraBars.PopupMenu popupMenu2;

		private DevExpress.XtraBars.BarButtonItem barButtonItem4;

		private DevExpress.XtraBars.BarButtonItem barButtonItem5;

		private DevExpress.XtraEditors.CheckEdit checkEdit26;

		private DevExpress.XtraEditors.GroupControl groupControl14;

		private DevExpress.XtraEditors.MemoEdit memoEdit2;

		private DevExpress.XtraEditors.GroupControl groupControl8;

		private System.Windows.Forms.BindingSource roomViewBS;

		private DevExpress.XtraGrid.GridControl gridControl5;

		private DevExpress.XtraGrid.Views.Grid.GridView gridView12;

		private DevExpress.XtraGrid.Columns.GridColumn gridColumn32;

		private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;

		private DevExpress.XtraGrid.Columns.GridColumn gridColumn33;

		private DevExpress.XtraGrid.Columns.GridColumn gridColumn34;

		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit2;

		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit3;

		private DevExpress.XtraTab.XtraTabPage xtraTabPage3;

		private DevExpress.XtraGrid.GridControl gridControl6;

		private DevExpress.XtraGrid.Views.Grid.GridView gridView13;

		private System.Windows.Forms.BindingSource mainElementBindingSource;

		private DevExpress.XtraGrid.Columns.GridColumn colHotelId;

		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit4;

		private DevExpress.XtraGrid.Columns.GridColumn colContractId;

		private DevExpress.XtraGrid.Columns.GridColumn colPacketId;

		private DevExpress.XtraGrid.Columns.GridColumn colPacketCode;

		private System.Windows.Forms.BindingSource hotelBindingSource;

		private DevExpress.XtraGrid.GridControl gridControl16;

		private DevExpress.XtraGrid.Views.Grid.GridView gridView9;

		private DevExpress.XtraGrid.Columns.GridColumn gridColumn44;

		private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit18;

		private DevExpress.XtraGrid.Columns.GridColumn gridColumn46;

		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit22;

		private DevExpress.XtraGrid.Columns.GridColumn gridColumn139;

		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit26;

		private DevExpress.XtraGrid.Columns.GridColumn colNationality;

		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit5;

		private BindingSource countryBindingSource;

		private DevExpress.XtraGrid.Columns.GridColumn gridColumn35;

		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit6;

		/// <summary>
		/// Does all loading at construction time, including one blocking remote call. A caller gets
		/// a fully bound form or an exception, never a half-filled one.
		/// </summary>
		public OtherPromotion()
		{
			// Must run first: the binding sources assigned below are created inside
			// InitializeComponent and would still be null before it.
			InitializeComponent();


			// These binding sources are pointed at lists owned by BelteTixMain rather than lists
			// built here, so they show whatever those shared lists hold when the form is built.
			this.countryBindingSource.DataSource = BelteTixMain.CountryList;
			this.marketBindingSource.DataSource = BelteTixMain.MarketList;
			// The assignment expression does two things at once: it stores the returned authority
			// list in yetki, replacing the empty initial list, and it makes that same list the
			// DataSource.
			this.authorityBindingSource.DataSource = (this.yetki = BelteTixMain.yetki(formName));
			this.roomTypeBindingSource.DataSource = BelteTixMain.RoomTypeList;
			this.operatorBindingSource.DataSource = BelteTixMain.operatorList;
			this.hotelBindingSource.DataSource = BelteTixMain.hotelList;
			// oGrup ends up referring to the same list object that is iterated at 744, so the
			// price-group grid and the group view rows come from one source.
			this.oGrup = BelteTixMain.OperatorPriceGroupList;
			// This list comes from a remote call made while the form is being built, so
			// construction waits on it, and any exception from the call propagates out of the
			// constructor. It is a different source from BelteTixMain.operatorList, so haricView
			// and opView can hold different operators.
			this.haricOps = BelteTixMain.rClient.GetOperatorlist();
			// Nullable ids collapse to 0. For example, an operator with MarketId null,
			// OperatorGroupId 4 and CountryId null becomes a row with MarketId 0, GroupId 4 and
			// Nationality 0. A 0 in these fields therefore means either "none" or a real id of 0.
			foreach (Operator haricOperator in this.haricOps)
			{
				this.haricView.Add(new OperatorView
				{
					Check = false,
					Code = haricOperator.OperatorCode,
					RecId = haricOperator.RecId,
					MarketId = haricOperator.MarketId.GetValueOrDefault(),
					GroupId = haricOperator.OperatorGroupId.GetValueOrDefault(),
					Nationality = (haricOperator.CountryId ?? 0)
				});
			}
			foreach (Operator listOperator in BelteTixMain.operatorList)
			{
				// Same mapping as haricView, but taken from the cached BelteTixMain.operatorList.
				this.opView.Add(new OperatorView
				{
					Check = false,
					Code = listOperator.OperatorCode,
					RecId = listOperator.RecId,
					MarketId = listOperator.MarketId.GetValueOrDefault(),
					GroupId = listOperator.OperatorGroupId.GetValueOrDefault(),
					Nationality = (listOperator.CountryId ?? 0)
				});
			}
			(from g in BelteTixMain.MarketList
			 where (g.ParentId ?? 0) > 0
			 select g).ToList<Market>().ForEach(delegate (Market r)
			 {
				 // The query feeding this keeps only markets with ParentId greater than zero,
				 // treating a null ParentId as 0, so top-level markets never appear here. Both
				 // MarketId and RecId take the market's own RecId. For example, a market with
				 // RecId 7 and ParentId 2 gives MarketId 7, RecId 7, ParentId 2, while a market
				 // with a null ParentId is skipped.
				 this.marketView.Add(new OperatorView
				 {
					 Check = false,
					 Code = r.Code,
					 MarketId = r.RecId,
					 RecId = r.RecId,
					 ParentId = r.ParentId
				 });
			 });
			// Each price group's RecId is written into both RecId and GroupId. This puts it in the
			// same field that operator rows use for their group, so the two kinds of row can be
			// matched on GroupId.
			BelteTixMain.OperatorPriceGroupList.ForEach(delegate (OperatorPriceGroup r)
			{
				this.operatorGroupView.Add(new OperatorView
				{
					RecId = r.RecId,
					Code = r.Code,
					GroupId = r.RecId
				});
			});
			// The view lists are bound only after they are filled. A plain List<T> raises no
			// change events, so rows added after binding would not show in the grids until the
			// binding is reset.
			this.MarketViewSource.DataSource = this.marketView;
			this.GroupViewSource.DataSource = this.operatorGroupView;
			this.operatorViewBindingSource.DataSource = this.opView;
			this.haricSource.DataSource = this.haricView;
			this.OperatorPriceGroupSource.DataSource = this.oGrup;
			// The entries are fixed in code with RecId 1 to 3 and the given remark text. Any code
			// that stores or compares these RecIds depends on exactly these three values.
			List<ContractRemarkId> kontenjanList = new List<ContractRemarkId>();
			kontenjanList.Add(new ContractRemarkId
			{
				RecId = 1,
				Remark = "Normal"
			});
			kontenjanList.Add(new ContractRemarkId
			{
				RecId = 2,
				Remark = "Garanti"
			});
			kontenjanList.Add(new ContractRemarkId
			{
				RecId = 3,
				Remark = "Sor-Sat"
			});
			// The local list is reachable afterwards only through KontenjanSource.DataSource.
			this.KontenjanSource.DataSource = kontenjanList;
		}

		/// <summary>
		/// Handles the reply to a packet update. A failed reply shows its message and changes
		/// nothing else. A successful reply takes one of two paths depending on CiftKay.
		/// </summary>
		private void oClient_UpdatePacketCompleted(returnMessage e)
		{
			// Any ErrorType other than Success counts as a failure. The form stays open, and oOp
			// keeps its old RecId and State, so the user can correct and save again.
			if (e.ErrorType != ErrorType.Success)
			{
				base.Cursor = Cursors.Default;
				// The reply message is first passed through BelteTixMain.kelimeKontrol together
				// with this form's Name, and the text that returns is what the box shows.
				DevExpress.XtraEditors.XtraMessageBox.Show(BelteTixMain.kelimeKontrol(base.Name, e.Message, false));
				return;
			}
			// Normal path: finish the saved packet, notify the opener and close the form.
			if (!this.CiftKay)
			{
				// The RecId from the reply is written before anything else reads oOp. That way the
				// combination list and the opener both receive the server-side id, for instance
				// the new id of a packet that had none before the save.
				this.oOp.RecId = e.RecId;
				base.Cursor = Cursors.Default;
				// The combination list opens only when islem is islemTipi.Duzeltme and oOp.Extra
				// is 0. Every other successful save goes straight to refreshing the opener and
				// closing.
				if (this.islem == islemTipi.Duzeltme && this.oOp.Extra == 0)
				{
					PacketCombineList combineForm = new PacketCombineList();
					List<int> opid = new List<int>();
					// Collects the operator ids of every PacketOperatorList row not marked
					// State.sil. For example, rows (operator 5, Unchanged), (operator 8, sil) and
					// (operator 9, Added) give [5, 9]. Each kept row must have an OperatorId,
					// because .Value is read on it.
					opid = (from r in this.oOp.PacketOperatorLists
							where r.State != State.sil
							select r.OperatorId.Value).ToList<int>();
					// The new form takes SeasonId, ActivePackets and PacketBindingStyle from this
					// form so it works in the same context.
					combineForm.Owner = this;
					combineForm.SeasonId = this.SeasonId;
					combineForm.ActivePackets = this.ActivePackets;
					combineForm.PacketBindingStyle = this.PacketBindingStyle;
					// Show returns without waiting, so execution goes on to refresh the opener and
					// close this form while the combination list is still being shown.
					combineForm.Show(this.oOp, opid);
				}
				// The three checks compare exact runtime types, so a subclass of ContractList,
				// ContractEdit or PacketList matches none of them. The types are distinct, so at
				// most one refresh runs, and an opener of any other type gets no refresh at all.
				if (this.acanForm.GetType() == typeof(ContractList))
				{
					((ContractList)this.acanForm).PacketHelp(this.oOp);
				}
				if (this.acanForm.GetType() == typeof(ContractEdit))
				{
					((ContractEdit)this.acanForm).PacketLoad(this.oOp);
				}
				if (this.acanForm.GetType() == typeof(PacketList))
				{
					((PacketList)this.acanForm).PacketLoad(this.oOp);
				}
				// The packet is marked Unchanged only after the opener has received it. Whatever
				// the opener does with it therefore still sees its state as it was at save time.
				this.oOp.State = State.Unchanged;
				// Closes the form in the same call, so nothing after a successful normal save runs
				// on this form.
				base.Close();
				return;
			}
			// CiftKay path: only stDO is marked Unchanged. oOp keeps its previous RecId and State,
			// the opener is not refreshed and the form is not closed.
			this.stDO.State = State.Unchanged;
			// Resetting the flag here means only one reply is handled this way; the next
			// successful reply goes through the normal path unless CiftKay is set again first.
			this.CiftKay = false;
			base.Cursor = Cursors.Default;
		}
	}
}
