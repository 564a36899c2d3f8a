/*
 * Fills the binding sources of a packet edit form with lookup data in its constructor, and handles
 * the returnMessage reply that comes back for the Packet held in oSpo. The data comes from several
 * places: countries, markets, authorities for the "Spoes" form name, room types, operators and
 * hotels from BelteTixMain, plus a fixed three-item list built in place. Operators, child markets
 * and price groups are all reshaped into OperatorView rows, so the operator, market and group
 * grids share one row shape; the exclusion rows come from a server call and the inclusion rows
 * from the cached operator list. When a reply arrives, oClient_UpdatePacketCompleted closes the
 * wait form and shows any error. On success it either refreshes the form stored in acanForm and
 * closes this one, or, when CiftKay is set, stays open and clears stspo's State. acanForm must be
 * assigned before a successful reply reaches the closing path.
 */
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPrinting;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using System.Web.Services;
using BelteTix.Data;
using BelteTix.WebApiClient;
using DevExpress.XtraReports.UI;
using System.Data;
using Renlator.Library;
using System.Security.Cryptography;
using DevExpress.XtraGrid;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using BelteTix;
using BelteTix.Framework;
namespace BelteTix
{
    public partial class SpoEdit : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// When true, the next successful reply leaves the form open, resets stspo's State instead
        /// of oSpo's, and clears this flag, so it covers one reply only; when false, a successful
        /// reply refreshes the opening form and closes this one.
        /// </summary>
        public bool CiftKay = false;

        public short BuySale = 0;  

        /// <summary>
        /// Key passed to BelteTixMain.yetki in the constructor to get the Authority entries bound
        /// to authorityBindingSource.
        /// </summary>
        private string formName = "Spoes";        

        CodeCaptioner oTool = new CodeCaptioner();

        private Packet OrjSpo;

        /// <summary>
        /// Its State is set to State.None on a successful reply while CiftKay is true; it is
        /// dereferenced there without a null check, so it must be assigned before that path runs.
        /// </summary>
        Packet stspo;

        private Dictionary<int, BandedGridView> viewList = new Dictionary<int, BandedGridView>();

        private Dictionary<int, BandedGridView> viewList2 = new Dictionary<int, BandedGridView>();

        public int SeasonId { get; set; }

        public bool ActivePackets { get; set; }

        /// <summary>
        /// The empty list created here is discarded; the constructor replaces it with the list
        /// returned for formName.
        /// </summary>
        List<Authority> yetki = new List<Authority>();
        /// <summary>
        /// formdan aktarma yapılabilmesi için değişkene atıyorum 06.04.2020
        /// </summary>
        public object acanForm;

        /// <summary>
        /// Rows for the operator grid bound through operatorViewBindingSource, built from
        /// BelteTixMain.operatorList with Check false and with missing market, group and country
        /// ids turned into 0.
        /// </summary>
        List<OperatorView> opView = new List<OperatorView>();

        /// <summary>
        /// Rows projected from haricOps and bound through haricSource; same shape and zero defaults
        /// as opView, but from the server list rather than the cached one.
        /// </summary>
        List<OperatorView> haricView = new List<OperatorView>();

        List<OperatorView> usedOperator = new List<OperatorView>();

        List<OperatorPriceGroup> oGrup = new List<OperatorPriceGroup>();

        /// <summary>
        /// Holds only markets whose ParentId is greater than 0; each row's RecId and MarketId both
        /// carry the market's own RecId.
        /// </summary>
        List<OperatorView> marketView = new List<OperatorView>();

        /// <summary>
        /// Raw Operator records returned by rClient.GetOperatorlist(); the empty initial list is
        /// replaced in the constructor.
        /// </summary>
        List<Operator> haricOps = new List<Operator>();

        /// <summary>
        /// One row per OperatorPriceGroup, with RecId and GroupId both set to the group's RecId.
        /// </summary>
        List<OperatorView> operatorGroupView = new List<OperatorView>();

        List<PacketRelease> CRelease = new List<PacketRelease>();

        public List<ContractEdit.MarketSelection> oRoom = new List<ContractEdit.MarketSelection>();

        public List<ContractEdit.MarketSelection> oRoomRelase = new List<ContractEdit.MarketSelection>();

        List<ContractEdit.MarketSelection> RlsCopyRoom = new List<ContractEdit.MarketSelection>();

        List<ContractRoomInfo> CntRoom = new List<ContractRoomInfo>();

        List<ContractRemarkId> Room = new List<ContractRemarkId>();

        public byte PacketBindingStyle { get; set; }

        List<PacketOperatorList> oOperatorList = new List<PacketOperatorList>();

        private bool AffectedRes = false;

        List<PacketSpoRoomType> oBuySpoRoom = new List<PacketSpoRoomType>();

        private byte buyContractRoundType;

        private DataTable tblFiyatlar;

        private bool IsChangeCombination = false;

        List<int> usedContractBoard = new List<int>();

        List<int> oBoardCost = new List<int>();

        List<FormGroup> oFormGrp = new List<FormGroup>();

        private bool xcheck = true;

        private string grdName = string.Empty;

        private islemTipi islem = islemTipi.Ekle;

        /// <summary>
        /// Passed to an opening ContractEdit or PacketList through PacketLoad on a successful
        /// reply, then marked State.None before the form closes; the constructor does not replace
        /// it.
        /// </summary>
        private Packet oSpo = new Packet();

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Designer-created controls follow; the constructor assigns data only to the BindingSource
        /// members among them, never to a grid or editor directly.
        /// </summary>
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar3;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem2;
        private DevExpress.XtraEditors.TextEdit textEdit2;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.TextEdit code3TextEdit;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.TextEdit code2TextEdit;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.TextEdit code1TextEdit;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private System.Windows.Forms.BindingSource codeDefaultsBindingSource2;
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
        private DevExpress.XtraTab.XtraTabPage tabRoomType;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private System.Windows.Forms.BindingSource roomTypeBindingSource;
        private DevExpress.XtraEditors.SimpleButton simpleButton2;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView5;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridView bandedGridView1;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand1;
        private DevExpress.XtraGrid.Columns.GridColumn colHotelRoomType1;
        private DevExpress.XtraEditors.SimpleButton simpleButton3;
        private System.Windows.Forms.BindingSource spoBindingSource;
        private System.Windows.Forms.BindingSource spoRoomTypesBindingSource;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit1;
        private DevExpress.XtraEditors.SimpleButton simpleButton5;
        private DevExpress.XtraEditors.SimpleButton simpleButton4;
        private DevExpress.XtraEditors.CheckEdit checkEdit1;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private DevExpress.XtraEditors.GroupControl groupControl3;
        private DevExpress.XtraEditors.DateEdit dateEdit1;
        private DevExpress.XtraEditors.DateEdit dateEdit2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LabelControl labelControl28;
        private DevExpress.XtraEditors.GroupControl groupControl4;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage3;
        private DevExpress.XtraEditors.MemoEdit memoEdit1;
        private System.Windows.Forms.BindingSource bindingSource3;
        private System.Windows.Forms.BindingSource operatorBindingSource;
        private DevExpress.XtraEditors.GroupControl groupControl5;
        private System.Windows.Forms.BindingSource hotelBindingSource;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.SearchLookUpEdit hotelSearchLookUpEdit;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView3;
        private DevExpress.XtraGrid.Columns.GridColumn colHotelCode;
        private DevExpress.XtraGrid.Columns.GridColumn colHotelName;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl2;
        private DevExpress.XtraGrid.GridControl gridControl2;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridView bandedGridView2;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand2;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit2;
        private System.Windows.Forms.BindingSource SpoBinding2;
        private System.Windows.Forms.BindingSource RoundSource;
        private DevExpress.XtraEditors.LookUpEdit lookRoundType;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private System.Windows.Forms.BindingSource CombineSource;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.DateEdit dateEdit3;
        private DevExpress.XtraBars.BarButtonItem barButtonItem3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit4;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl2;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage4;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage5;
        private System.Windows.Forms.BindingSource operatorViewBindingSource;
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
        private System.Windows.Forms.BindingSource haricSource;
        private DevExpress.XtraEditors.GroupControl groupControl6;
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
        private System.Windows.Forms.BindingSource SpoOperatorSource;
        private DevExpress.XtraGrid.GridControl gridControl11;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView21;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn27;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn28;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit20;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn29;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit21;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn30;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit9;
        private DevExpress.XtraTab.XtraTabPage tabOperator;
        private DevExpress.XtraGrid.GridControl gridControl17;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView27;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn45;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit19;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn49;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit25;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit24;
        private System.Windows.Forms.BindingSource MarketViewSource;
        private System.Windows.Forms.BindingSource GroupViewSource;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.DateEdit dateEdit4;
        private DevExpress.XtraEditors.DateEdit dateEdit5;
        private System.Windows.Forms.BindingSource FormGroupSource;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.LookUpEdit lookUpEdit1;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        private DevExpress.XtraEditors.MemoEdit memoEdit3;
        private DevExpress.XtraEditors.GroupControl groupControl12;
        private DevExpress.XtraEditors.CheckedListBoxControl checkedListBoxControl1;
        private DevExpress.XtraEditors.CalcEdit calcEdit2;
        private DevExpress.XtraEditors.LabelControl labelControl21;
        private DevExpress.XtraEditors.CalcEdit calcEdit1;
        private DevExpress.XtraEditors.CheckEdit checkEdit2;
        private DevExpress.XtraEditors.TextEdit textEdit1;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        private DevExpress.XtraTab.XtraTabPage tabRelease;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl4;
        private DevExpress.XtraEditors.SimpleButton simpleButton22;
        private DevExpress.XtraEditors.PopupContainerEdit popupContainerEdit1;
        private DevExpress.XtraEditors.PopupContainerControl popupContainerControl3;
        private DevExpress.XtraGrid.GridControl gridControl8;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView18;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn15;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn16;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn17;
        private DevExpress.XtraEditors.PanelControl panelControl4;
        private DevExpress.XtraEditors.SimpleButton simpleButton14;
        private DevExpress.XtraEditors.LabelControl labelControl26;
        private DevExpress.XtraEditors.LabelControl labelControl16;
        private DevExpress.XtraEditors.SimpleButton simpleButton13;
        private DevExpress.XtraEditors.GridLookUpEdit lookUpEdit4;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView17;
        private DevExpress.XtraGrid.Columns.GridColumn colCode4;
        private DevExpress.XtraGrid.Columns.GridColumn colRemark6;
        private DevExpress.XtraEditors.PopupContainerControl popupContainerControl2;
        private DevExpress.XtraGrid.GridControl gridControl6;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView15;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn13;
        private DevExpress.XtraGrid.GridControl gridControl5;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView14;
        private DevExpress.XtraGrid.Columns.GridColumn colBeginDate1;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit3;
        private DevExpress.XtraGrid.Columns.GridColumn colEndDate1;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit4;
        private DevExpress.XtraGrid.Columns.GridColumn colDayNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colRoomRemark;
        private DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit repositoryItemPopupContainerEdit3;
        private System.Windows.Forms.BindingSource ReleaseSource;
        private System.Windows.Forms.BindingSource ReleseRoomSource;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.SimpleButton simpleButton12;
        private DevExpress.XtraEditors.PanelControl panelControl3;
        private DevExpress.XtraEditors.SimpleButton simpleButton6;
        private System.Windows.Forms.BindingSource KontenjanSource;
        private DevExpress.XtraEditors.LabelControl labelControl38;
        private DevExpress.XtraEditors.LookUpEdit lookUpEdit6;
        private DevExpress.XtraBars.BarButtonItem barButtonItem4;
        private DevExpress.XtraBars.BarButtonItem barButtonItem5;
        private DevExpress.XtraBars.PopupMenu popupMenu2;
        private DevExpress.XtraTab.XtraTabPage tabGolf;
        private DevExpress.XtraGrid.GridControl gridControl3;
        private System.Windows.Forms.BindingSource golPacketfPeriodsBindingSource;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridView bandedGridView3;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colRecId;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colPacketId;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colGameDateBegin;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colGameDateEnd;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTeeTimeBegin;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTeeTimeEnd;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colGameTypeId;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colPrice;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand3;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand4;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand5;
        private DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit repositoryItemTimeEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit repositoryItemTimeEdit2;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit5;
        private System.Windows.Forms.BindingSource GolfGameSource;
        private DevExpress.XtraBars.BarButtonItem barButtonItem6;
        private DevExpress.XtraEditors.LabelControl labelControl15;
        private DevExpress.XtraEditors.SearchLookUpEdit searchLookUpEdit1;
        private System.Windows.Forms.BindingSource golfPacketBindingSource;
        private DevExpress.XtraGrid.Views.Grid.GridView searchLookUpEdit1View;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit2;
        private DevExpress.XtraEditors.CheckEdit checkEdit3;
        private DevExpress.XtraEditors.CheckEdit checkEdit26;
        private DevExpress.XtraEditors.GroupControl groupControl8;
        private DevExpress.XtraEditors.MemoEdit memoEdit2;
        private DevExpress.XtraEditors.GroupControl groupControl7;
        private DevExpress.XtraEditors.GroupControl groupControl9;
        private DevExpress.XtraEditors.LabelControl labelControl18;
        private DevExpress.XtraEditors.DateEdit dtPayDate;
        private DevExpress.XtraEditors.LabelControl labelControl19;
        private DevExpress.XtraEditors.SpinEdit clPayAmount;
        private DevExpress.XtraGrid.GridControl gridControl16;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView9;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn44;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit18;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn46;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit22;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn139;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit26;
        private DevExpress.XtraGrid.Columns.GridColumn colNationality;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit6;
        private System.Windows.Forms.BindingSource countryBindingSource;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit7;

        /// <summary>
        /// Binds every lookup source before the form is shown; none of it depends on the packet
        /// being edited. Because the server call below can throw, construction can fail after the
        /// first sources are already bound.
        /// </summary>
        public SpoEdit()
        {
            
            // Must come first: the binding sources used below are fields with no initializer, so
            // they stay null until the designer code creates them, and setting DataSource on null
            // would throw.
            InitializeComponent();            
            // These sources take their data straight from BelteTixMain members, with no filtering
            // or projection in this method.
            countryBindingSource.DataSource = BelteTixMain.CountryList;
            marketBindingSource.DataSource = BelteTixMain.MarketList;
            // Chained assignment: the list returned for formName is stored in yetki and bound in
            // one step, so the field and the binding source refer to the same list object.
            authorityBindingSource.DataSource = yetki = BelteTixMain.yetki(formName);            
            roomTypeBindingSource.DataSource = BelteTixMain.RoomTypeList;

            operatorBindingSource.DataSource = BelteTixMain.operatorList;

            hotelBindingSource.DataSource = BelteTixMain.hotelList;

            // Built locally and not kept in a field, so KontenjanSource holds the form's only
            // reference to these three items (RecId 1, 2 and 3).
            List<ContractRemarkId> rs = new List<ContractRemarkId>();

            rs.Add(new ContractRemarkId() { RecId = 1, Remark = "Normal" });
            rs.Add(new ContractRemarkId() { RecId = 2, Remark = "Garanti" });
            rs.Add(new ContractRemarkId() { RecId = 3, Remark = "Sor-Sat" });

            KontenjanSource.DataSource = rs;            
            // The exclusion list comes from a server call each time the form is built. The
            // inclusion list below uses the cached BelteTixMain.operatorList, so the two grids can
            // show different operator sets. If this call throws, the form is not constructed.
            haricOps = BelteTixMain.rClient.GetOperatorlist();

            // Every exclusion row starts unchecked. GetValueOrDefault turns a missing MarketId,
            // OperatorGroupId or CountryId into 0, so an operator with no market gets MarketId 0
            // rather than null.
            foreach (Operator h in haricOps)
            {
                haricView.Add(new OperatorView() { Check = false, Code = h.OperatorCode, RecId = h.RecId, MarketId = h.MarketId.GetValueOrDefault(), GroupId = h.OperatorGroupId.GetValueOrDefault(), Nationality = h.CountryId.GetValueOrDefault() });
            }

            // Same projection as above but from the cached list. opView and haricView hold
            // separate OperatorView objects, so setting Check on a row in one list leaves the row
            // for the same operator RecId in the other list unchanged.
            foreach (Operator h in BelteTixMain.operatorList)
            {
                opView.Add(new OperatorView() { Check = false, Code = h.OperatorCode, RecId = h.RecId, MarketId = h.MarketId.GetValueOrDefault(), GroupId = h.OperatorGroupId.GetValueOrDefault(), Nationality = h.CountryId.GetValueOrDefault() });
            }            

            // Where keeps child markets only, and ToList is needed because ForEach belongs to
            // List<T>, not LINQ. Example: a market with RecId 5 and ParentId 2 becomes a row with
            // RecId 5, MarketId 5, ParentId 2 and its Code, while a market with ParentId 0 is
            // skipped.
            BelteTixMain.MarketList.Where(g => g.ParentId > 0).ToList().ForEach(r => marketView.Add(new OperatorView()
            {
                Check = false,
                Code = r.Code,
                MarketId = r.RecId,
                RecId = r.RecId,
                ParentId = r.ParentId,
            }));

            // No filter is applied, so every price group gets a row; a group with RecId 3 becomes
            // a row with RecId 3 and GroupId 3, and its other OperatorView members are not set
            // here.
            BelteTixMain.OperatorPriceGroupList.ForEach(r => operatorGroupView.Add(new OperatorView()
            {
                RecId = r.RecId,
                Code = r.Code,
                GroupId = r.RecId
            }));


            // Binding comes after all four lists are filled. They are plain List<T> instances,
            // which raise no list-changed notifications, so rows added to them later would not
            // show up in the grids without a rebind or refresh.
            operatorViewBindingSource.DataSource = opView;

            // haricSource gets the rows built from the server call, which is a separate list from
            // the one behind operatorViewBindingSource.
            haricSource.DataSource = haricView;

            MarketViewSource.DataSource = marketView;

            GroupViewSource.DataSource = operatorGroupView;

            // Bound to the raw OperatorPriceGroupList, unlike GroupViewSource, which gets the
            // OperatorView projection of the same groups.
            bindingSource3.DataSource = BelteTixMain.OperatorPriceGroupList; 
           
        }      
        /// <summary>
        /// ErrorType 0 means success; any other value shows the message and returns with the form
        /// open and no State changed. On success, CiftKay decides between refreshing the opener and
        /// closing, or resetting stspo and staying open.
        /// </summary>
        private void oClient_UpdatePacketCompleted(returnMessage e)
        {
            // Closed only while visible, since the wait form may already be gone; this runs before
            // the error check so it is closed on both the error and the success paths.
            if (BelteTixMain.Splash.IsSplashFormVisible == true)
                BelteTixMain.Splash.CloseWaitForm();            

            if (e.ErrorType != 0)
            {
                // The reply text goes through BelteTixMain.kelimeKontrol with this form's Name and
                // false before it is displayed.
                MessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, e.Message, false));
            }
            else
            {
                // Default path: the form that opened this one is refreshed and this form closes.
                if (!CiftKay)
                {
                    // Exact type comparisons, so a subclass of these forms matches none of them,
                    // and at most one of the three checks can be true. acanForm must not be null
                    // here, because GetType on null throws NullReferenceException. ContractList
                    // only reloads its data, while ContractEdit and PacketList receive oSpo.
                    if (acanForm.GetType() == typeof(ContractList))
                    {
                        ((ContractList)acanForm).datayenile();
                    }
                    if (acanForm.GetType() == typeof(ContractEdit))
                    {
                        ((ContractEdit)acanForm).PacketLoad(oSpo);
                    }
                    if (acanForm.GetType() == typeof(PacketList))
                    {
                        ((PacketList)acanForm).PacketLoad(oSpo);
                    }                                     
                    // Runs after PacketLoad, so during that call oSpo still has its earlier State.
                    oSpo.State = State.None;
                    // Reached only after a successful reply with CiftKay false; an error reply
                    // never reaches this line.
                    this.Close();
                }
                else
                {
                    // stspo is reset instead of oSpo, and CiftKay returns to false, so the next
                    // successful reply takes the refresh-and-close path unless the flag is set
                    // again first.
                    stspo.State = State.None;
                    CiftKay = false;
                }
            }
        }
    }
}
