/*
 * Holds the state and the DevExpress designer controls for an XtraForm that edits one reservation
 * detail against an operator and a service, keeping the buy side and the sale side in separate
 * lists and flags. The constructor fills the form's lookups. It binds permissions under the fixed
 * key in formName. It binds the region, operator, supplier and country sources to lists already
 * held on BelteTixMain, and it asks BelteTixMain.rClient for main classes. InitializeComponent
 * must run before any of this, because every control and binding source field is declared without
 * an initializer and only exists once that call has created it. The working lists all start empty
 * and the reference fields start null, so a new form begins with no detail, contract, room, board
 * or customer data loaded.
 */
namespace BelteTix {
    using DevExpress.Data;
    using DevExpress.Data.Filtering;
    using DevExpress.Utils;
    using DevExpress.Utils.Menu;
    using DevExpress.XtraBars;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Views.BandedGrid;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid;
    using BelteTix;
    using BelteTix.Data;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows.Forms;

    public partial class ReservationOperatorServiceEdit : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Public and settable from outside, so it holds whatever the caller stores. Being a byte,
        /// it covers 0 to 255 and stays 0 until it is assigned.
        /// </summary>
        public byte ServiceType { get; set; }
        /// <summary>
        /// Typed as islemTipi and given no initializer, so it keeps that type's default value until
        /// other code assigns it.
        /// </summary>
        private islemTipi islem;
        /// <summary>
        /// The reservation detail this form works on. It has no initializer and the constructor
        /// never creates one, so it is null until something assigns it.
        /// </summary>
        private ReservationDetail oReservationDetail;
        /// <summary>
        /// Backing field for AcanForm. It is typed as object, so any form or other instance can be
        /// stored here, and code that reads it must cast it back before using it.
        /// </summary>
        private object acanForm;
        /// <summary>
        /// Plain wrapper over acanForm with no checks. Null is accepted, and a later set simply
        /// replaces the earlier value.
        /// </summary>
        public object AcanForm
        {
            get
            {
                return this.acanForm;
            }
            set
            {
                this.acanForm = value;
            }
        }
        /// <summary>
        /// Passed to BelteTixMain.yetki in the constructor. Changing this string changes which
        /// permission set ends up on authorityBindingSource for this form.
        /// </summary>
        private string formName = "Reservations";
        /// <summary>
        /// Kept alongside oReservationDetail. Like that field it has no initializer, so it is null
        /// until assigned.
        /// </summary>
        private Reservation oRes;
        /// <summary>
        /// Created together with the form, so each open instance gets its own CodeCaptioner instead
        /// of sharing one.
        /// </summary>
        private CodeCaptioner oTool = new CodeCaptioner();
        /// <summary>
        /// DateTime is a value type, so these two fields hold DateTime.MinValue rather than null
        /// until they are set. Any test for an unset date has to compare against that value.
        /// </summary>
        private DateTime dtRez1;
        private DateTime dtRez2;
        /// <summary>
        /// Plain int with no initializer, so it reads 0 until assigned.
        /// </summary>
        int OperatorID;
        /// <summary>
        /// These public lists start empty rather than null, so code that reads them or adds to them
        /// right after construction needs no null check. Because they are plain fields, though, a
        /// caller can still swap in a different list or set them to null.
        /// </summary>
        public List<Flight> oInfo = new List<Flight>();
        public List<ServiceType> oService = new List<ServiceType>();
        bool xy = false;
        public List<FlightInsurance> FlightInsurances = new List<FlightInsurance>();
        /// <summary>
        /// Starts false on every new form instance.
        /// </summary>
        bool BuySale = false;
        /// <summary>
        /// Starts null and is a separate reference from oReservationDetail, so the two can point at
        /// different detail objects.
        /// </summary>
        private ReservationDetail orjDetail = null;
        /// <summary>
        /// Per-form lists for room types, customers and reservation detail customers. Each starts
        /// empty and the constructor fills none of them.
        /// </summary>
        List<HotelRoomType> Htype = new List<HotelRoomType>();
        private List<PCustomer> Custom = new List<PCustomer>();
        private List<ReservationDetailCustomer> usedCustomerList = new List<ReservationDetailCustomer>();
        /// <summary>
        /// Both flags start false each time a form is created.
        /// </summary>
        private bool ilkAcilis = false;
        private bool saved = false;
        /// <summary>
        /// Both currency ids start at 0, and the constructor sets neither, so 0 is the value they
        /// carry until other code assigns one.
        /// </summary>
        private int specialBuyCurrencyId = 0;
        private int specialSaleCurrencyId = 0;
        /// <summary>
        /// Six ContractRemarkId lists in three pairs. In each pair the second list has the same
        /// name ending in 2. All six start empty.
        /// </summary>
        List<ContractRemarkId> KontratAlis = new List<ContractRemarkId>();
        List<ContractRemarkId> KontratAlis2 = new List<ContractRemarkId>();
        List<ContractRemarkId> KontratSatis = new List<ContractRemarkId>();
        List<ContractRemarkId> KontratSatis2 = new List<ContractRemarkId>();
        List<ContractRemarkId> OtherContract = new List<ContractRemarkId>();
        List<ContractRemarkId> OtherContract2 = new List<ContractRemarkId>();
        /// <summary>
        /// Both flags start false.
        /// </summary>
        bool tarih = false;
        bool acilisTarih = false;
        /// <summary>
        /// Contract room info is kept three ways, as one general list plus separate buy and sale
        /// lists, with matching ContractRemarkId room lists below in the same three-way split.
        /// Every one of them starts empty.
        /// </summary>
        List<ContractRoomInfo> CntRoom = new List<ContractRoomInfo>();
        List<ContractRoomInfo> BuyCntRoom = new List<ContractRoomInfo>();
        List<ContractRoomInfo> SaleCntRoom = new List<ContractRoomInfo>();
        List<ContractRemarkId> BuyRoom = new List<ContractRemarkId>();
        List<ContractRemarkId> SaleRoom = new List<ContractRemarkId>();
        List<ContractRemarkId> Room = new List<ContractRemarkId>();
        /// <summary>
        /// These flags start false on each new form. The two ozelfiyat flags are separate fields,
        /// so one side can be switched on without touching the other.
        /// </summary>
        bool ozelfiyatAlis = false;
        bool ozelfiyatSatis = false;
        bool PriceCalc = false;
        /// <summary>
        /// Starts empty, and the ResDailyDetail rows kept here belong to this form instance only.
        /// </summary>
        List<ResDailyDetail> specialDailyDetail = new List<ResDailyDetail>();
        /// <summary>
        /// The board lists follow the same general, buy and sale split as the room lists above, and
        /// each starts empty.
        /// </summary>
        private List<Board> oBoard = new List<Board>();
        List<Board> oBuyBoard = new List<Board>();
        List<Board> oSaleBoard = new List<Board>();
        /// <summary>
        /// Public packet lists, one for used entries and one for unused entries. Both start empty,
        /// so a caller can read them as soon as the constructor returns.
        /// </summary>
        public List<UsedPacketInfo> PacketUsed = new List<UsedPacketInfo>();
        public List<UsedPacketInfo> PacketUnUsed = new List<UsedPacketInfo>();
        /// <summary>
        /// Auto-property that is false unless assigned.
        /// </summary>
        public bool IsProductCard { get; set; }
        /// <summary>
        /// Designer container. It is null until designer code assigns it, and in the usual WinForms
        /// pattern it holds the components that need disposing along with the form.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// The fields from here to the constructor are designer controls, layout items and binding
        /// sources. None has an initializer, so each is null until InitializeComponent creates it,
        /// and any code that touches one has to run after that call.
        /// </summary>
        DevExpress.XtraBars.Ribbon.BackstageViewTabItem backstageViewTabItem1;
        DevExpress.XtraBars.Ribbon.BackstageViewTabItem backstageViewTabItem2;
        DevExpress.XtraBars.Ribbon.BackstageViewItemSeparator backstageViewItemSeparator1;
        DevExpress.XtraEditors.GroupControl groupControl1;
        DevExpress.XtraBars.Ribbon.BackstageViewTabItem backstageViewTabItem4;
        DevExpress.XtraBars.Ribbon.BackstageViewItemSeparator backstageViewItemSeparator2;
        DevExpress.XtraBars.Ribbon.BackstageViewTabItem backstageViewTabItem5;
        DevExpress.XtraBars.Ribbon.BackstageViewButtonItem backstageViewButtonItem1;
        DevExpress.XtraBars.Ribbon.BackstageViewButtonItem backstageViewButtonItem2;
        DevExpress.XtraEditors.GroupControl groupControl2;
        DevExpress.XtraEditors.GroupControl groupControl3;
        DevExpress.XtraEditors.GroupControl groupControl4;
        DevExpress.XtraBars.Docking.DockManager dockManager1;
        DevExpress.XtraBars.BarDockControl barDockControlLeft;
        DevExpress.XtraBars.BarDockControl barDockControlRight;
        DevExpress.XtraBars.BarDockControl barDockControlBottom;
        DevExpress.XtraBars.BarDockControl barDockControlTop;
        /// <summary>
        /// Binding sources sit between a data list and the editors bound to them. The constructor
        /// sets DataSource on several of them, and any control bound to such a source shows the
        /// list it receives there.
        /// </summary>
        private System.Windows.Forms.BindingSource HotelRoomTypeSource;
        private System.Windows.Forms.BindingSource bindingSource2;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar3;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        /// <summary>
        /// A search lookup editor. It has its own popup grid view, and the next fields declare a
        /// grid view and two columns.
        /// </summary>
        private DevExpress.XtraEditors.SearchLookUpEdit hotelSearchLookUpEdit;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView3;
        private DevExpress.XtraGrid.Columns.GridColumn colHotelCode;
        private DevExpress.XtraGrid.Columns.GridColumn colHotelName;
        private System.Windows.Forms.BindingSource hotelBindingSource;
        private DevExpress.XtraEditors.DateEdit dtStyEnd;
        private DevExpress.XtraEditors.DateEdit dtStyBeg;
        private System.Windows.Forms.BindingSource adultTypeBindingSource;
        private System.Windows.Forms.BindingSource codeDefaultsBindingSource2;
        private System.Windows.Forms.BindingSource codeCaptionBindingSource2;
        private System.Windows.Forms.BindingSource codeCaptionBindingSource1;
        private System.Windows.Forms.BindingSource codeDefaultsBindingSource1;
        private System.Windows.Forms.BindingSource codeDefaultsBindingSource;
        private System.Windows.Forms.BindingSource codeCaptionBindingSource;
        private DevExpress.XtraEditors.SpinEdit spbaby;
        private DevExpress.XtraEditors.SpinEdit spChild;
        private DevExpress.XtraEditors.SpinEdit spAdult;
        private System.Windows.Forms.BindingSource authorityBindingSource;
        private System.Windows.Forms.BindingSource BoardbindingSource;
        private DevExpress.XtraEditors.SearchLookUpEdit srcBoard;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView7;
        private DevExpress.XtraEditors.SpinEdit spRoom;
        private System.Windows.Forms.BindingSource ReservationBindingSource;
        private DevExpress.XtraGrid.GridControl grdCustomer;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit13;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit13;
        private BarButtonItem barButtonItem2;
        private GridLookUpEdit lkpRoom;
        private GridView gridView4;
        private BindingSource PacketSource;
        private BindingSource KontenjanSource;
        /// <summary>
        /// A banded grid view. Its BandedGridColumn columns are placed under GridBand headers,
        /// which a plain GridView cannot do.
        /// </summary>
        private BandedGridView gridView17;
        private BandedGridColumn gridColumn1;
        private BandedGridColumn gridColumn149;
        private BandedGridColumn gridColumn150;
        private BandedGridColumn gridColumn151;
        private BandedGridColumn gridColumn152;
        private BandedGridColumn colcheck;
        private TextEdit textEdit4;
        private TextEdit textEdit3;
        private TextEdit textEdit2;
        private TextEdit textEdit1;
        private LookUpEdit lookUpEdit3;
        private BindingSource BaskiSource;
        private BindingSource FaturaAlisSource;
        private BindingSource FaturaSatisSource;
        private BindingSource OpConfirmeSource;
        private BindingSource HotelConfirmeSource;
        private BarButtonItem barButtonItem3;
        private LookUpEdit lookUpEdit11;
        private BindingSource ContractBuySource;
        private BindingSource ContractSaleSource;
        private BindingSource ResTypeSource;
        private DevExpress.XtraGrid.Columns.GridColumn colRemark3;
        private BandedGridColumn colSrc1ID;
        private BandedGridColumn colArrTransfer;
        private BandedGridColumn colTrg1ID;
        private BandedGridColumn colTrg2ID;
        private BandedGridColumn colTrg3ID;
        private BandedGridColumn colDepTransfer;
        private BindingSource FlightDepSource;
        private BindingSource RegionSource;
        private BindingSource FlightArrSource;

        private DevExpress.XtraEditors.Repository.RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit3;
        /// <summary>
        /// Several separate fields share this one line: a repository search lookup editor, its
        /// popup view and the two columns shown in that view.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit1; private DevExpress.XtraGrid.Views.Grid.GridView repositoryItemSearchLookUpEdit1View; private DevExpress.XtraGrid.Columns.GridColumn colHotelCode1; private DevExpress.XtraGrid.Columns.GridColumn colHotelName1;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit2;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit3;
        private DevExpress.XtraEditors.Repository.RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit4; private DevExpress.XtraGrid.Views.Grid.GridView repositoryItemSearchLookUpEdit4View; private DevExpress.XtraGrid.Columns.GridColumn colFlightCode1; private DevExpress.XtraGrid.Columns.GridColumn colRemark5;
        private DevExpress.XtraEditors.Repository.RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit2;  private DevExpress.XtraGrid.Views.Grid.GridView repositoryItemSearchLookUpEdit2View; private DevExpress.XtraGrid.Columns.GridColumn colHotelCode2; private DevExpress.XtraGrid.Columns.GridColumn colHotelName2;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit2;

        private BandedGridColumn colSrc4ID;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit1;
        private BandedGridColumn colTrg4ID;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit2;
        private BarButtonItem barButtonItem4;
        private LookUpEdit mRoom;
        private BarButtonItem barButtonItem5;
        private BandedGridColumn colTrgTo;
        private BandedGridColumn colSrcFrom;
        private BandedGridColumn colSrcTo;
        private BandedGridColumn colTrgFrom;
        private BarButtonItem barButtonItem6;
        private DateEdit dtBuySaleDate;
        private BindingSource ContractSaleSource2;
        private BindingSource ContractBuySource2;
        private BindingSource TransferTypeSource;
        private BandedGridColumn colSrc5ID;
        private BandedGridColumn colTrg5ID;
        private BindingSource ServiceSource;
        /// <summary>
        /// Uses the same one-line grouping as above, here for two repository grid lookup editors,
        /// each followed by its popup view and two columns.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit repositoryItemGridLookUpEdit1; private DevExpress.XtraGrid.Views.Grid.GridView repositoryItemGridLookUpEdit1View; private DevExpress.XtraGrid.Columns.GridColumn colCode3; private DevExpress.XtraGrid.Columns.GridColumn colRemark7; private DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit repositoryItemGridLookUpEdit2; private DevExpress.XtraGrid.Views.Grid.GridView repositoryItemGridLookUpEdit2View; private DevExpress.XtraGrid.Columns.GridColumn colCode4; private DevExpress.XtraGrid.Columns.GridColumn colRemark8;
        private BindingSource BuyBoardSource;
        private BindingSource BuyAdoultSource;
        private BindingSource BuyRoomSource;
        private BindingSource SaleContractSource2;
        private BindingSource SaleContractSource;
        private BindingSource BuyContractSource2;
        private BindingSource BuyContractSource;
        private BindingSource SaleBoardSource;
        private BindingSource SaleRoomSource;
        private BindingSource SaleAdoultSource;
        private LookUpEdit lookUpEdit18;
        private BindingSource ResStSource;
        private CheckEdit checkEdit3;
        private CheckEdit checkEdit4;
        private SimpleButton simpleButton5;
        private SpinEdit spDay;
        private BindingSource ContractBoardSource;
        private DevExpress.XtraGrid.Columns.GridColumn colBoardCode;
        private SpinEdit spinEdit1;
        private BarSubItem barSubItem1;
        private BarButtonItem barButtonItem7;
        private BarButtonItem barButtonItem8;
        private BindingSource pCustomerBindingSource;
        private GridView gridView19;
        private DevExpress.XtraGrid.Columns.GridColumn colFlightCode;
        private DevExpress.XtraGrid.Columns.GridColumn colRemark4;
        private DateEdit dateEdit11;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit3;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit4;
        private DevExpress.XtraGrid.Columns.GridColumn colFromId;
        private DevExpress.XtraGrid.Columns.GridColumn colToId;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit5;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit6;
        private DevExpress.XtraGrid.Columns.GridColumn colFromId1;
        private DevExpress.XtraGrid.Columns.GridColumn colToId1;
        private BindingSource operatorBindingSource;
        private BandedGridColumn colSrc2ID;

        /// <summary>
        /// Bands for a banded grid view. Each band is a header row that groups the banded columns
        /// placed under it.
        /// </summary>
        DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand2;
        DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn1;
        DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand1;
        DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand3;
        DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand4;

        DevExpress.XtraEditors.LabelControl labelControl57;
        private DevExpress.XtraGrid.Columns.GridColumn colRemark10;
        private DevExpress.XtraEditors.TextEdit textEdit5;
        private BindingSource additionalServiceBindingSource;
        /// <summary>
        /// A layout control that positions the editors. Each LayoutControlItem wraps one control,
        /// and the groups, tabs and EmptySpaceItem entries set placement and spacing.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem26;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem25;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem22;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem24;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem23;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem21;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem20;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem27;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraEditors.GridLookUpEdit lookUpEdit9;
        private GridView gridView5;
        private DevExpress.XtraGrid.Columns.GridColumn colRecId;
        private DevExpress.XtraGrid.Columns.GridColumn colRemark6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem28;
        private DevExpress.XtraEditors.SearchLookUpEdit searchLookUpEdit4;
        private GridView searchLookUpEdit4View;
        private DevExpress.XtraEditors.SearchLookUpEdit searchLookUpEdit3;
        private BindingSource FlightSource;
        private GridView searchLookUpEdit3View;
        private DevExpress.XtraGrid.Columns.GridColumn colFlightCode2;
        private DevExpress.XtraGrid.Columns.GridColumn colBeginDate;
        private DevExpress.XtraGrid.Columns.GridColumn colEndDate;
        private DevExpress.XtraEditors.DateEdit dateEdit1;
        private DevExpress.XtraEditors.SearchLookUpEdit searchLookUpEdit2;
        private GridView searchLookUpEdit2View;
        private DevExpress.XtraGrid.Columns.GridColumn colRegionCode1;
        private DevExpress.XtraGrid.Columns.GridColumn colRegionName1;
        private DevExpress.XtraEditors.SearchLookUpEdit searchLookUpEdit1;
        private GridView searchLookUpEdit1View;
        private DevExpress.XtraGrid.Columns.GridColumn colRegionCode;
        private DevExpress.XtraGrid.Columns.GridColumn colRegionName;
        /// <summary>
        /// Each LayoutControlGroup placed inside this tabbed group is shown as its own tab page.
        /// </summary>
        private DevExpress.XtraLayout.TabbedControlGroup tabbedControlGroup1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem29;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem30;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem31;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem32;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem10;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem33;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem5;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem6;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem17;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem18;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem19;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem7;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup8;
        private BindingSource mainClassBindingSource;
        private DevExpress.XtraGrid.Columns.GridColumn colCode;
        private DevExpress.XtraGrid.Columns.GridColumn colName;
        private DevExpress.XtraEditors.SearchLookUpEdit searchLookUpEdit6;
        private GridView searchLookUpEdit6View;
        private DevExpress.XtraEditors.SearchLookUpEdit searchLookUpEdit5;
        private GridView searchLookUpEdit5View;
        private DateEdit dateEdit3;
        private DateEdit dateEdit2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem37;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem38;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem39;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem40;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem34;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem8;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem35;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem36;
        private BindingSource countryBindingSource;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem9;
        private BindingSource flightInsuranceBindingSource;
        private DevExpress.XtraGrid.Columns.GridColumn colCountryCode;
        private DevExpress.XtraGrid.Columns.GridColumn colCountryName;
        private DevExpress.XtraGrid.Columns.GridColumn colCode1;
        private DevExpress.XtraGrid.Columns.GridColumn colName1;
        private DateEdit dateEdit4;
        private SearchLookUpEdit searchLookUpEdit9;
        private GridView searchLookUpEdit9View;
        private SearchLookUpEdit searchLookUpEdit8;
        private GridView searchLookUpEdit8View;
        private DevExpress.XtraGrid.Columns.GridColumn colRegionCode3;
        private DevExpress.XtraGrid.Columns.GridColumn colRegionName3;
        private SearchLookUpEdit searchLookUpEdit7;
        private GridView searchLookUpEdit7View;
        private DevExpress.XtraGrid.Columns.GridColumn colRegionCode2;
        private DevExpress.XtraGrid.Columns.GridColumn colRegionName2;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup9;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem43;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem44;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem45;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem46;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem41;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem42;
        private DevExpress.XtraEditors.SearchLookUpEdit searchLookUpEdit10;
        /// <summary>
        /// The constructor assigns BelteTixMain.supplierList to this source.
        /// </summary>
        private BindingSource supplierBindingSource;
        private GridView searchLookUpEdit10View;
        private DevExpress.XtraGrid.Columns.GridColumn colSuplierCode;
        private DevExpress.XtraGrid.Columns.GridColumn colTitle1;
        private DevExpress.XtraGrid.Columns.GridColumn colCode2;
        private DevExpress.XtraGrid.Columns.GridColumn colRemark;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem47;
        /// <summary>
        /// Builds the form and fills its lookups: permissions, regions, operators, suppliers, main
        /// classes and countries. Regions, operators, suppliers and countries come from the shared
        /// lists on BelteTixMain. Main classes and flight insurances are requested through rClient,
        /// so every opening of the form makes two calls to it.
        /// </summary>
        public ReservationOperatorServiceEdit()
        {
            // Must come first. Every binding source and bar item used below is created here, and
            // touching any of them before this call would throw NullReferenceException.
            InitializeComponent();
            // The result of BelteTixMain.yetki for the fixed key is bound as it comes back; the
            // form does no filtering of its own on it.
            authorityBindingSource.DataSource = BelteTixMain.yetki(formName);
            // The region and operator lookups are bound to the lists already held by BelteTixMain,
            // so opening the form does not fetch them again.
            RegionSource.DataSource = BelteTixMain.regionList;
            // The shared operator list instance is bound here, not a copy of it.
            operatorBindingSource.DataSource = BelteTixMain.operatorList;
           
            // Only a value of true changes barButtonItem7, making it always visible. For any other
            // value the button keeps its designer visibility, because this line never hides it.
            if (BelteTixMain.RenlatorParamater.AllowSaleContract == true)
                this.barButtonItem7.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;

            if (IsProductCard)
            {
                this.barButtonItem7.Visibility = BarItemVisibility.Always;
                oReservationDetail.IsProduct = true;
            }
            // Filter for the main-class request. ClassType is the only member set here, so any
            // other members of the filter keep their default values.
            MainClassFilter oFilter = new MainClassFilter();
            oFilter.ClassType = (byte)1;
            // Suppliers come from the shared list on BelteTixMain, like regions and operators
            // above.
            this.supplierBindingSource.DataSource = BelteTixMain.supplierList;
            // A server call is made on every construction, and its returned list is bound
            // directly. If the call throws, the exception leaves the constructor and no form is
            // created.
            List<MainClass> hotelMainClasses = BelteTixMain.rClient.GetMainClasses(oFilter);
            this.mainClassBindingSource.DataSource = hotelMainClasses;
            // Countries come from the shared BelteTixMain list.
            this.countryBindingSource.DataSource = BelteTixMain.CountryList;
            List<FlightInsurance> insurances = BelteTixMain.rClient.GetFlightInsurances();
        }
       
    }
}
