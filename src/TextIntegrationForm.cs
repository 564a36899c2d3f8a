/*
 * Declares the fields and construction of a DevExpress form that holds reservation lists, lookup
 * lists and its grid, dock and bar controls, plus one date-parsing helper. Field initializers run
 * first: they call BelteTixMain.rClient for the service types and capture BelteTixMain's region
 * list. The constructor then calls InitializeComponent and binds the hotel, room type, board and
 * operator binding sources to lists held by BelteTixMain. It also reads the sale-contract setting,
 * loads flights and picks a transfer service id. Most other fields are working lists that start
 * empty and serve as instance state for the form's methods. tarihecevir turns a text date or a
 * number into a DateTime, falling back to 1 January 1900.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using BelteTix.Data;
using Newtonsoft.Json;
using DevExpress.XtraGrid.Columns;
using BelteTix.Framework;
using System.Security.Cryptography;

namespace BelteTix
{
    public partial class TextIntegrationForm : DevExpress.XtraEditors.XtraForm
    {
        BelteTix.Integrations.Contracts.ReservationService service;
        public BelteTix.Data.IntegrationServiceConfig JuniperConfig;
        List<BelteTix.Data.ReservationDetailDto> zenbetorReservations;
        public BelteTix.Data.Operator opr { get; set; }
        public BelteTix.Data.ResCrossMain recr { get; set; }
        List<ReservationDto>  Reservations;
        public BelteTix.Data.IIntegrationConfig integrationConfig; 
        int BolgeYetki;
        BelteTix.Data.ProductPlanTemplate AnadoluTuru;
        /// <summary>
        /// Six independent flags, all false when the form is created; the constructor does not set
        /// any of them.
        /// </summary>
        bool SLR = false, XLS = false,JAKARANDA=false,Tui=false,CVS=false,BIBLO=false;
        /// <summary>
        /// Nullable, so a caller that never sets it leaves it null rather than holding a default
        /// date.
        /// </summary>
        public DateTime? SatisTarih { get; set; } 
        /// <summary>
        /// Public flags that code holding the form can set or read; each starts false.
        /// </summary>
        public bool cancel = false;
        public bool SummerNew=false;
        public bool IsTempData = false;
        /// <summary>
        /// Most working lists from here on start as new empty lists, so methods can add to or query
        /// them without a null check; a null list would throw on the first Add or LINQ call.
        /// </summary>
        List<QuabelixObject> iObjectList=new List<QuabelixObject>();
        List<DateTime?> SalesDates =new List<DateTime?>();
        List<ExportExceller> DateChanged=new List<ExportExceller>();
        List<BelteTix.Data.CrossBoard> CrossBoardList = new List<BelteTix.Data.CrossBoard>();
        List<BelteTix.Data.CrossTransferType> CrossTransferTypes = new List<BelteTix.Data.CrossTransferType>();
        List<BelteTix.Data.CrossHotelOperator> CrossHotelOperatorList = new List<BelteTix.Data.CrossHotelOperator>();
        List<BelteTix.Data.CrossRoomType> CrossRoomTypeList = new List<BelteTix.Data.CrossRoomType>();
        List<BelteTix.Data.CrossRegion> CrossRegions = new List<BelteTix.Data.CrossRegion>();
        List<BelteTix.Data.CrossOperator> CrossOperators = new List<BelteTix.Data.CrossOperator>();
        List<BelteTix.Data.CrossCountry> CrossCountries = new List<BelteTix.Data.CrossCountry>();
        /// <summary>
        /// Holds the shared region list from BelteTixMain at construction time, not a list owned
        /// by this form.
        /// </summary>
        List<BelteTix.Data.Region> UcusBolge = BelteTixMain.regionList;
        List<BelteTix.Data.TextFlightTime> flightTimes = new List<BelteTix.Data.TextFlightTime>();
       /// <summary>
       /// riList and transferList are public, so code holding the form can read or replace them;
       /// both start empty.
       /// </summary>
       public List<BelteTix.Data.ReservationImport> riList = new List<BelteTix.Data.ReservationImport>();
        public List<BelteTix.Data.ReservationImport> transferList = new List<BelteTix.Data.ReservationImport>();
        List<BelteTix.Data.HotelRoomType> HotelRoomTypeList = new List<BelteTix.Data.HotelRoomType>();
        List<TextRezervasyon> RezervasyonList = new List<TextRezervasyon>();
        List<TextRezervasyon> OTransferImportList = new List<TextRezervasyon>();
        List<TextRezervasyon> Adalar = new List<TextRezervasyon>();
        List<TextRezervasyon> RezervasyonListControl = new List<TextRezervasyon>();
        List<string> excludeHotelList = new List<string>();
        SatisTarihleri AlSat = new SatisTarihleri();
        List<BelteTix.Data.PriceList> AlisFiyat = new List<BelteTix.Data.PriceList>();
        List<BelteTix.Data.PriceList> SatisFiyat = new List<BelteTix.Data.PriceList>();
        /// <summary>
        /// Each form instance gets its own result lists, because these are instance fields created
        /// empty at construction.
        /// </summary>
        List<BelteTix.Data.Reservation> AktarilanKayitlar = new List<BelteTix.Data.Reservation>();
        List<BelteTix.Data.Reservation> HataliKayitlar = new List<BelteTix.Data.Reservation>();
        List<TextRezervasyon> AktarilmayanKayitlar = new List<TextRezervasyon>();
        List<BelteTix.Data.Reservation> cashReservation = new List<BelteTix.Data.Reservation>();
        /// <summary>
        /// Starts as a fresh MainRegion rather than null, so its members can be read before a
        /// specific region is assigned.
        /// </summary>
        BelteTix.Data.MainRegion oRegion = new MainRegion();
        List<short?> CHD = new List<short?>();
        /// <summary>
        /// Defaults to false and is overwritten in the constructor from the AllowSaleContract
        /// parameter.
        /// </summary>
        bool SaleControl = false;
        /// <summary>
        /// The constructor replaces this empty list with the result of GetFlightList.
        /// </summary>
        List<BelteTix.Data.Flight> Ucuslar = new List<BelteTix.Data.Flight>();
        List<Errors> ErrorList= new List<Errors>();
        List<int> KilitLiRez = new List<int>();
        List<BelteTix.Data.Customer> ReservationCustomers=new List<BelteTix.Data.Customer>();
        List<returnMessage> RecordedVouchers = new List<returnMessage>();
        /// <summary>
        /// Field initializers run before the constructor body, so every new form calls
        /// BelteTixMain.rClient for the service types before InitializeComponent. An exception from
        /// that call surfaces from the TextIntegrationForm constructor.
        /// </summary>
        List<BelteTix.Data.ServiceType> ServiceTypeList = BelteTixMain.rClient.GetServiceTypeList();
        /// <summary>
        /// Zero until the constructor picks the first service type whose SType is neither 3 nor 4.
        /// </summary>
        int TransferTipi = 0;
        private List<data> dtlist = new List<data>();
        bool alltours = false;
        List<BelteTix.Data.MyRemark> Remarks = new List<BelteTix.Data.MyRemark>();
        List<TrList> olist = new List<TrList>();
        bool transfer = false;
        bool IsTransfer = false;
        List<TrList> olist1 = new List<TrList>();
        /// <summary>
        /// Starts at 1, not 0; as a byte it can hold only 0 to 255.
        /// </summary>
        byte quata = 1;
        List<string> AktarilanVoucher = new List<string>();
        List<int> Secilenler=new List<int>();
        List<string> AktarimKontrol=new List<string>();
        List<TextRezervasyon> Aktarilmayanlar=new List<TextRezervasyon>();
        string TextAdi = "";
        /// <summary>
        /// The control fields below have no initializer, so each one is null until
        /// InitializeComponent runs. Code that touches them, such as the binding source assignments
        /// in the constructor, must come after that call.
        /// </summary>
        private DevExpress.XtraGrid.GridControl gridControl1;
        private System.Windows.Forms.BindingSource rezervasyonBindingSource;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar3;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.Docking.DockManager dockManager2;
        private DevExpress.XtraBars.Docking.DockPanel dockPanel2;
        private DevExpress.XtraBars.Docking.ControlContainer dockPanel2_Container;
        private DevExpress.XtraGrid.GridControl gridControl2;
        private System.Windows.Forms.BindingSource rezervasyonMusteriBindingSource;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraBars.Docking.DockPanel dockPanel1;
        private DevExpress.XtraBars.Docking.ControlContainer dockPanel1_Container;
        private DevExpress.XtraGrid.Columns.GridColumn colFirstName;
        private DevExpress.XtraGrid.Columns.GridColumn colLastName;
        private DevExpress.XtraGrid.Columns.GridColumn colTitler;
        private DevExpress.XtraGrid.Columns.GridColumn colBirthDate;
        private DevExpress.XtraGrid.Columns.GridColumn colSex;
        private DevExpress.XtraGrid.Columns.GridColumn colAge;
        private DevExpress.XtraGrid.Columns.GridColumn colGidisUcakKodu;
        private DevExpress.XtraGrid.Columns.GridColumn colGidisUcusTarihi;
        private DevExpress.XtraGrid.Columns.GridColumn colGidisUcusSaati;
        private DevExpress.XtraGrid.Columns.GridColumn colVarisUcusSaati;
        private DevExpress.XtraGrid.Columns.GridColumn colGidisHavaalaniKodu;
        private DevExpress.XtraGrid.Columns.GridColumn colvarisHavaalaniKodu;
        private DevExpress.XtraGrid.Columns.GridColumn colDonusHavaalaniKodu;
        private DevExpress.XtraGrid.Columns.GridColumn colDonusUcagiKodu;
        private DevExpress.XtraGrid.Columns.GridColumn colDonusUcusTarihi;
        private DevExpress.XtraGrid.Columns.GridColumn colKalkisHavaalani;
        private DevExpress.XtraGrid.Columns.GridColumn colOdadakiKacinciKisi1;
        private DevExpress.XtraGrid.Columns.GridColumn colVoucher;
        private DevExpress.XtraGrid.Columns.GridColumn colHotelName;
        private DevExpress.XtraGrid.Columns.GridColumn colRoomType;
        private DevExpress.XtraGrid.Columns.GridColumn colBoard;
        private DevExpress.XtraGrid.Columns.GridColumn colOrderNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colCiDate;
        private DevExpress.XtraGrid.Columns.GridColumn colCoDate;
        private DevExpress.XtraGrid.Columns.GridColumn colAktarilmayacakOtel1;
        private DevExpress.XtraGrid.Columns.GridColumn colCrossBoardId1;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
        private System.Windows.Forms.BindingSource boardBindingSource;
        private DevExpress.XtraGrid.Columns.GridColumn colCrossHotelId1;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit2;
        private System.Windows.Forms.BindingSource hotelBindingSource;
        private DevExpress.XtraGrid.Columns.GridColumn colCrossRoomTypeId1;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit AllRoomTyperepositoryItemLookUpEdit3;
        private System.Windows.Forms.BindingSource roomTypeBindingSource;
        private System.Windows.Forms.BindingSource AllhotelRoomTypesBindingSource;
        private DevExpress.XtraGrid.Columns.GridColumn colSiraNo;
        private DevExpress.XtraGrid.Columns.GridColumn colReservationRecId;
        private DevExpress.XtraGrid.Columns.GridColumn colOperator;
        private DevExpress.XtraGrid.Columns.GridColumn colVoucherNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colCheckInDate;
        private DevExpress.XtraGrid.Columns.GridColumn colCheckOutDate;
        private DevExpress.XtraGrid.Columns.GridColumn colGecelemeSayisi;
        private DevExpress.XtraGrid.Columns.GridColumn colOpsiyonlu;
        private DevExpress.XtraGrid.Columns.GridColumn colSatisTarihi;
        private DevExpress.XtraGrid.Columns.GridColumn colCancelReservation;
        private DevExpress.XtraGrid.Columns.GridColumn colResInfo;
        private DevExpress.XtraGrid.Columns.GridColumn colErrorMessage;
        private DevExpress.XtraGrid.Columns.GridColumn colAdult;
        private DevExpress.XtraGrid.Columns.GridColumn colChild;
        private DevExpress.XtraGrid.Columns.GridColumn colBaby;
        private DevExpress.XtraGrid.Columns.GridColumn colRoomNumber;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraGrid.Columns.GridColumn colCancelReservation1;
        private DevExpress.XtraGrid.Columns.GridColumn colErrorMessage1;
        private DevExpress.XtraEditors.Repository.RepositoryItemMarqueeProgressBar repositoryItemMarqueeProgressBar1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem2;
        private DevExpress.XtraBars.BarButtonItem barButtonItem3;
        private DevExpress.XtraBars.PopupMenu popupMenu1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem4;
        private System.Windows.Forms.BindingSource bindingSource1;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit RoomTyperepositoryItemLookUpEdit3;
        private DevExpress.XtraEditors.ProgressBarControl progressBarControl1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem5;
        private DevExpress.XtraGrid.Columns.GridColumn colOperatorId;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit3;
        private System.Windows.Forms.BindingSource operatorBindingSource;
        private DevExpress.XtraGrid.Columns.GridColumn colTextOperatorCode;
        private DevExpress.XtraGrid.Columns.GridColumn colGroupNo;
        private DevExpress.XtraGrid.Columns.GridColumn colGroupId;
        private DevExpress.XtraBars.BarButtonItem barButtonItem6;
        private DevExpress.XtraGrid.GridControl gridControl3;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView3;
        private DevExpress.XtraGrid.Columns.GridColumn colVoucherRemark;
        private DevExpress.XtraGrid.Columns.GridColumn colTuru;
        private DevExpress.XtraGrid.Columns.GridColumn colTrType1;
        private DevExpress.XtraBars.Docking.DockPanel dockPanel3;
        private DevExpress.XtraBars.Docking.ControlContainer dockPanel3_Container;
        private DevExpress.XtraBars.Docking.DockPanel dockPanel4;
        private DevExpress.XtraBars.Docking.ControlContainer dockPanel4_Container;
        private DevExpress.XtraGrid.GridControl gridControl5;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView5;
        private DevExpress.XtraBars.Docking.DockPanel panelContainer2;
        private DevExpress.XtraGrid.GridControl gridControl4;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView4;
        private DevExpress.XtraBars.BarEditItem qbarEditItem1;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private DevExpress.XtraBars.BarCheckItem barCheckItem1;
        private DevExpress.XtraBars.BarEditItem stopbarEditItem2;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit2;
        private DevExpress.XtraBars.BarEditItem RelebarEditItem3;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit3;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        private System.Windows.Forms.Timer timer1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem7;
        private DevExpress.XtraGrid.GridControl gridControl6;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView6;
        private DevExpress.XtraEditors.ProgressBarControl progressBarControl2;
        private DevExpress.XtraGrid.GridControl gridControl7;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView7;
        private DevExpress.XtraBars.BarEditItem FiyatbarEditItem1;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit4;
        private DevExpress.XtraGrid.GridControl gridControl8;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView8;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView9;
        private DevExpress.XtraGrid.Columns.GridColumn colTrType;
        private DevExpress.XtraGrid.Columns.GridColumn colGroupId1;
        private DevExpress.XtraGrid.Columns.GridColumn colFirstName1;
        private DevExpress.XtraGrid.Columns.GridColumn colLastName1;
        private DevExpress.XtraGrid.Columns.GridColumn colTitler1;
        private DevExpress.XtraGrid.Columns.GridColumn colBirthDate1;
        private DevExpress.XtraGrid.Columns.GridColumn colSex1;
        private DevExpress.XtraGrid.Columns.GridColumn colAge1;
        private DevExpress.XtraGrid.Columns.GridColumn colGidisUcakKodu1;
        private DevExpress.XtraGrid.Columns.GridColumn colGidisUcusTarihi1;
        private DevExpress.XtraGrid.Columns.GridColumn colGidisUcusSaati1;
        private DevExpress.XtraGrid.Columns.GridColumn colVarisUcusSaati1;
        private DevExpress.XtraGrid.Columns.GridColumn colGidisHavaalaniKodu1;
        private DevExpress.XtraGrid.Columns.GridColumn colvarisHavaalaniKodu1;
        private DevExpress.XtraGrid.Columns.GridColumn colDonusHavaalaniKodu1;
        private DevExpress.XtraGrid.Columns.GridColumn colDonusUcagiKodu1;
        private DevExpress.XtraGrid.Columns.GridColumn colDonusUcusTarihi1;
        private DevExpress.XtraGrid.Columns.GridColumn colKalkisHavaalani1;
        private DevExpress.XtraGrid.Columns.GridColumn colOdadakiKacinciKisi;
        private DevExpress.XtraGrid.Columns.GridColumn colCrossHotelId;
        private DevExpress.XtraGrid.Columns.GridColumn colCrossRoomTypeId;
        private DevExpress.XtraGrid.Columns.GridColumn colCrossBoardId;
        private DevExpress.XtraGrid.Columns.GridColumn colVoucher1;
        private DevExpress.XtraGrid.Columns.GridColumn colHotelName1;
        private DevExpress.XtraGrid.Columns.GridColumn colRoomType1;
        private DevExpress.XtraGrid.Columns.GridColumn colBoard1;
        private DevExpress.XtraGrid.Columns.GridColumn colOrderNumber1;
        private DevExpress.XtraGrid.Columns.GridColumn colCiDate1;
        private DevExpress.XtraGrid.Columns.GridColumn colCoDate1;
        private DevExpress.XtraGrid.Columns.GridColumn colAktarilmayacakOtel;
        private DevExpress.XtraGrid.Columns.GridColumn colCancelReservation2;
        private DevExpress.XtraGrid.Columns.GridColumn colErrorMessage2;
        private DevExpress.XtraBars.BarButtonItem barButtonItem8;
        private DevExpress.XtraGrid.GridControl gridControl9;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView10;
        private DevExpress.XtraGrid.GridControl gridControl10;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView11;
        private DevExpress.XtraBars.BarButtonItem barButtonItem9;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit4;
        private DevExpress.XtraEditors.ProgressBarControl progressBarControl3;
        private DevExpress.XtraBars.BarEditItem barEditItem1;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit5;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.DateEdit dateEdit1;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit1;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.DateEdit dateEdit2;
        private DevExpress.XtraGrid.Columns.GridColumn colAccomType;
        private DevExpress.XtraGrid.Columns.GridColumn colAccomAdultPax;
        private DevExpress.XtraGrid.Columns.GridColumn colAccomChildCount;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit1;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit2;
        private DevExpress.XtraBars.BarButtonItem barButtonItem10;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.TextEdit textEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn colconfirmed;
        private DevExpress.XtraGrid.Columns.GridColumn colCancelDate;
        private DevExpress.XtraGrid.Columns.GridColumn colRecId;
        private DevExpress.XtraBars.BarButtonItem barButtonItem11;
        private DevExpress.XtraBars.PopupControlContainer popupControlContainer1;
        private DevExpress.XtraEditors.TextEdit textEdit2;
        private DevExpress.XtraGrid.Columns.GridColumn colBuyAmount;
        private DevExpress.XtraGrid.Columns.GridColumn colBuyRemark;
        private DevExpress.XtraGrid.Columns.GridColumn colCode1;
        private DevExpress.XtraGrid.Columns.GridColumn colCode2;
        private DevExpress.XtraGrid.Columns.GridColumn colCode3;
        private DevExpress.XtraGrid.Columns.GridColumn colSaleAmount;
        private DevExpress.XtraGrid.Columns.GridColumn colSaleRemark;
        private DevExpress.XtraGrid.Columns.GridColumn colTransfer;
        private DevExpress.XtraGrid.Columns.GridColumn colImportType;
        private DevExpress.XtraGrid.Columns.GridColumn colorginaltype;
        private DevExpress.XtraBars.BarButtonItem barButtonItem12;
        private DevExpress.XtraBars.BarButtonItem barButtonItem13;
        private DevExpress.XtraBars.BarButtonItem barButtonItem14;
        private DevExpress.XtraBars.BarButtonItem barButtonItem15;
        private DevExpress.XtraBars.BarButtonItem barButtonItem16;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.SimpleButton simpleButton3;
        private DevExpress.XtraEditors.SimpleButton simpleButton2;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.DateEdit ControlDate2;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.DateEdit ControlDate1;
        private DevExpress.XtraEditors.SpinEdit PaxSpinEdit;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LookUpEdit HotelControlLookUp;
        private DevExpress.XtraEditors.CheckedComboBoxEdit RoomTypeControlCombo;
        private System.Windows.Forms.BindingSource HotelRoomTypeBinding;
        private DevExpress.XtraEditors.DateEdit SalesDate2;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.DateEdit SalesDate1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem17;
        private DevExpress.XtraBars.BarButtonItem barButtonItem18;
        private DevExpress.XtraGrid.Columns.GridColumn colFullRowText;

        /// <summary>
        /// Nullable but initialized to 0, so it is null only if code explicitly assigns null.
        /// </summary>
        private int? CalcAgeSat = 0;
        private int c = 0;
        private List<TextRezervasyon> slrControlList = new List<TextRezervasyon>();
        private List<TextRezervasyon> slrSafeList = new List<TextRezervasyon>();

        private bool Samo = false;
        private List<BelteTix.Data.HotelRoomType> otelodatipleri = new List<BelteTix.Data.HotelRoomType>();
        private List<ReservationPriceCalcError> ReservationErrors = new List<ReservationPriceCalcError>();

        private List<BelteTix.Data.Reservation> CedokControl = new List<BelteTix.Data.Reservation>();

       /// <summary>
       /// Builds the form and loads its lookup state in a fixed order: InitializeComponent, then
       /// the binding sources, the sale setting, the flights, and finally the transfer service id.
       /// It expects BelteTixMain's lists, SednaParamater, ServiceType and rClient to be set before
       /// the form is constructed, because each one is dereferenced here without a check.
       /// </summary>
       public TextIntegrationForm()
        {
            // Must run first, because the binding source fields assigned next are null until it
            // runs.
            InitializeComponent();

            // Points each binding source at the list object BelteTixMain holds right now. If
            // BelteTixMain later assigns a new list to one of those members, this binding source
            // still holds the old one.
            hotelBindingSource.DataSource = BelteTixMain.hotelList;
            roomTypeBindingSource.DataSource = BelteTixMain.RoomTypeList;
            boardBindingSource.DataSource = BelteTixMain.BoardList;
            operatorBindingSource.DataSource = BelteTixMain.operatorList;
            // GetValueOrDefault turns a missing AllowSaleContract value into false, so SaleControl
            // is true only when the parameter is set and true.
            SaleControl = BelteTixMain.SednaParamater.AllowSaleContract.GetValueOrDefault();
            // Loads flights once per form, replacing the empty list from the field initializer
            // with the result of this call.
            Ucuslar = BelteTixMain.rClient.GetFlightList("", 0);
            // Takes the RecId of the first service type, in list order, whose SType is neither 3
            // nor 4; with STypes 3, 1, 2 in that order, the entry with SType 1 is chosen. The code
            // expects at least one such entry, since it reads RecId from whatever FirstOrDefault
            // returns without checking it.
            TransferTipi = BelteTixMain.ServiceType.Where(p => p.SType != 3 && p.SType != 4).ToList().FirstOrDefault().RecId;
        }

        private bool sedna = false;

        private bool SlrReturn = false;


        /// <summary>
        /// Converts a text date field into a DateTime. A dotted value with a two-digit year, such
        /// as "7.11.09", is rebuilt as "7.11.2009" and parsed. A value without a dot is parsed as a
        /// number and passed with CheckinDate to BelteTixMain.BirtDateCalc. Blank input, and dotted
        /// values whose year part is not two characters, return 1 January 1900.
        /// </summary>
        private DateTime tarihecevir(string td, DateTime CheckinDate)
        {
            // The fallback result, returned unchanged for blank input and for a dotted value such
            // as "07.11.2009" whose year part is not exactly two characters.
            DateTime temp1 = new DateTime(1900, 1, 1);

            // Null, empty and whitespace-only strings skip both branches and return the fallback
            // date.
            if (!string.IsNullOrWhiteSpace(td))
            {
                // Any dot selects the day.month.year path; only text with no dot at all is read as
                // a number.
                if (td.Contains("."))
                {
                    // Only a year part of exactly two characters after trimming is converted: "09"
                    // passes, while "2009" or "9" leaves the fallback date. Index 2 is read
                    // without a length check, so the value needs at least three dot-separated
                    // parts; with fewer, IndexOutOfRangeException is thrown.
                    if (td.Split('.')[2].Trim().Length == 2)
                    {
                        // Prefixing "20" puts every two-digit year in 2000 to 2099, so "98"
                        // becomes 2098, not 1998.
                        string yil = "20" + td.Split('.')[2].Trim();
                        string ay = td.Split('.')[1].Trim();
                        string gün = td.Split('.')[0].Trim();
                        // Trimming each part and joining them with dots turns " 7 . 11 . 09" into
                        // "7.11.2009" before parsing.
                        string t = gün + "." + ay + "." + yil;
                        // Convert.ToDateTime parses with the current culture, so the
                        // day.month.year order is read as intended only under a culture that puts
                        // the day first. An impossible date such as "31.2.10", rebuilt as
                        // "31.2.2010", throws FormatException.
                        temp1 = Convert.ToDateTime(t);
                    }
                }
                else
                {
                    temp1 = BelteTixMain.BirtDateCalc(CheckinDate, Convert.ToDouble(td));

                }
            }

            // Returns the fallback date, the parsed date, or the value from BirtDateCalc.
            // Exceptions from the parse calls are not caught here and reach the caller.
            return temp1;
        }
        /// <summary>
        /// Starts empty; as an instance field, each form has its own list.
        /// </summary>
        private List<int> tempIds = new List<int>();

        /// <summary>
        /// Starts null, so code that disposes through it must check for null first.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
    }

}
