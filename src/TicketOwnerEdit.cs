/*
 * Edits the tickets that belong to a ticket owner, on a form whose grids, lookup editors, bar
 * menus and layout panels are declared as fields here and created by InitializeComponent.
 * Construction runs in a fixed order. Field initializers first read shared parameters and create
 * the working lists and the CodeCaptioner. InitializeComponent then builds the controls, the
 * banded ticket grid is configured, and last every lookup binding source receives its data. Most
 * lookup data comes from static lists and settings on BelteTixMain, so that state is shared with
 * the rest of the program, while the remaining fields hold the form's own editing state such as
 * Ticket references, owner data and boolean flags.
 */
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraLayout;
using DevExpress.XtraPrinting;
using BelteTix.Data;
using BelteTix;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Net.Mail;
using System.Runtime.Serialization.Json;
using System.Windows.Forms;
using BelteTix.Properties;

namespace BelteTix
{
    public partial class TicketOwnerEdit : XtraForm
    {
        private IContainer components = null;
        /// <summary>
        /// Read from the shared BelteTixMain parameters when the field initializer runs, which is
        /// before the constructor body and before InitializeComponent. GetValueOrDefault turns a
        /// null IsCollectAllowEdit into false. Because this is a public field and not a property,
        /// any caller can still overwrite it after the form is constructed.
        /// </summary>
        public bool AllowEdit = BelteTixMain.RenlatorParamater.IsCollectAllowEdit.GetValueOrDefault();
        private int category = 500;

        private Ticket editedTicket;
        private GridHitInfo downHitInfo = null;
        private bool duzeltYetkili = false;
        private int i = int.MinValue;
        private islemTipi islem;
        private bool iptalYetkili = false;
        private islemTipi kayitislem;
        private bool kopyaYetkili = false;
        private int lnFocusedRowHandle;
        private int lnOwnerId = 0;

        private int LnSearchType = 0;
        private int LnTicketNo = 0;
        /// <summary>
        /// The false initializer only holds until the constructor finishes. Because bool is a value
        /// type, the constructor stores a copy of the TicketSlipNoForced setting as it stood at
        /// that moment, and later changes to the shared setting do not reach this field unless it
        /// is assigned again.
        /// </summary>
        private bool checkSlipNo = false;

        private Ticket newRow;
        private Ticket orjinalTicket;
        private Ticket oldorjinalTicket;
        private List<AgencyLog> olog = new List<AgencyLog>();
        /// <summary>
        /// Created by its initializer, so the instance already exists when the constructor calls
        /// UpdateGrid on it right after InitializeComponent.
        /// </summary>
        private CodeCaptioner oTool = new CodeCaptioner();
        private TicketOwner oTicketOwner;
        private bool OwnerChanged = false;
        private bool OwnerSaved = false;
        private List<TourPacket> otplist;

        private List<int?> TicketId = new List<int?>();
        /// <summary>
        /// The constructor binds ticketInfoBindingSource to this exact list instance, so the grid
        /// reads whatever this object holds. Assigning a new list to the field would leave the
        /// binding on the old one. List&lt;T&gt; raises no change notifications, so items added or
        /// removed directly show up only once the binding is reset or refreshed.
        /// </summary>
        private List<TicketInfo> TicketInfoList = new List<TicketInfo>();
        private List<totals> totalsList = new List<totals>();
        private bool yeniYetkli = false;
        private GridControl gridControl2;
        private GridView gridView2;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
        private GridControl gridControl3;
        private BindingSource tourDatesBindingSource;
        private BindingSource tourBindingSource;
        private BindingSource subRegionBindingSource;
        private BindingSource ticketBindingSource;
        /// <summary>
        /// The constructor gives this source an empty string instead of a hotel list, so it carries
        /// no hotel rows at construction. The complete shared hotel list goes to
        /// hotelBindingSource1 instead.
        /// </summary>
        private BindingSource hotelBindingSource;
        private BindingSource guideBindingSource;
        private BindingSource operatorBindingSource;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit13;
        private BindingSource currencyBindingSource;
        private BindingSource ticketCommissionsBindingSource;
        private GridColumn colAmount;
        private BandedGridView bandedGridView1;
        private BandedGridColumn colHotel;
        private BandedGridColumn colGuide;
        private BandedGridColumn colOperator;
        private BandedGridColumn colCurrency;
        private BandedGridColumn colSalesDate;
        private BandedGridColumn colTicketNo;
        private BandedGridColumn colCustomers;
        private BandedGridColumn colAdult1;
        private BandedGridColumn colChild1;
        private BandedGridColumn colBaby1;
        private BandedGridColumn colTourPrice;
        private BandedGridColumn colDiscount;
        private BandedGridColumn colNetPrice;
        private BandedGridColumn colCode1;
        private BandedGridColumn colCode2;
        private BandedGridColumn colCode3;
        private GridControl gridControl4;
        private BindingSource ticketCustomersBindingSource;
        private GridView gridView3;
        private GridColumn colCustomer;
        private GridColumn colCustomer1;
        private GridColumn colCustomer11;
        private GridColumn colCustomer12;
        private GridColumn colCustomer13;
        private GridColumn colCustomer14;
        private GridColumn colRecId;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit15;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit16;
        private BindingSource titleBindingSource;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit17;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit18;
        private BindingSource commissionBindingSource;
        private GridColumn colGuidId;
        private GridColumn colCommisionId;
        private BandedGridColumn colRecId1;
        private BandedGridColumn colRecordDate;
        private BandedGridColumn colRecordUser;
        private BandedGridColumn colUpdateDate;
        private BandedGridColumn colUpdateUser;
        private SimpleButton simpleButton4;
        private RepositoryItemCalcEdit repositoryItemCalcEdit2;
        private RepositoryItemCalcEdit repositoryItemCalcEdit1;
        private RepositoryItemGridLookUpEdit repOtel;
        private GridView repositoryItemGridLookUpEdit1View;
        private GridColumn colHotelCode;
        private GridColumn colHotelName;
        private RepositoryItemGridLookUpEdit repositoryItemGridLookUpEdit2;
        private GridView repositoryItemGridLookUpEdit2View;
        private GridColumn colGuideCode;
        private GridColumn colGuideName;
        private RepositoryItemGridLookUpEdit repositoryItemGridLookUpEdit3;
        private GridView repositoryItemGridLookUpEdit3View;
        private GridColumn colOperatorCode;
        private GridColumn colOperatorName;
        private RepositoryItemDateEdit repositoryItemDateEdit1;
        private RepositoryItemCalcEdit repositoryItemCalcEdit3;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit21;
        private GridColumn gridColumn1;
        private RepositoryItemLookUpEdit repositoryCode1;
        private BindingSource codeDefaultsBindingSource;
        private BindingSource codeCaptionBindingSource;
        private RepositoryItemLookUpEdit repositoryCode2;
        private BindingSource codeDefaultsBindingSource1;
        private RepositoryItemLookUpEdit repositoryCode3;
        private BindingSource codeDefaultsBindingSource2;
        private BandedGridColumn colSerial;
        private RepositoryItemTextEdit repositoryItemTextEdit1;
        private PanelControl panelControl2;
        private LabelControl labelControl2;
        private LabelControl labelControl1;
        private TextEdit textEdit2;
        private BandedGridColumn colTour;
        private BandedGridColumn colSubRegion;
        private BandedGridColumn colTourDate;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit2;


        private RepositoryItemLookUpEdit repositoryItemLookUpEdit3;
        private Bar bar3;
        private BandedGridColumn colTemp;
        private BandedGridColumn colTourDate1;
        private BindingSource ticketOwnerBindingSource;
        private SpinEdit spinEdit1;
        private RepositoryItemGridLookUpEdit repOtelAll;
        private BindingSource hotelBindingSource1;
        private GridView gridView1;
        private GridColumn colHotelCode1;
        private GridColumn colHotelName1;
        private BindingSource ticketChargesBindingSource;
        private BindingSource supplierBindingSource;
        private BindingSource serviceBindingSource;
        private GridControl gridControl5;
        private GridView gridView4;
        private GridColumn colApproval;
        private RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private GridColumn colAmount1;
        private RepositoryItemCalcEdit repositoryItemCalcEdit4;
        private GridColumn colCurrencyId;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit4;
        private GridColumn colRecId3;
        private GridColumn colServisId;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit7;
        private GridColumn colSupplierId;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit10;
        private GridColumn colZorunlu;
        private BandedGridColumn colSuppliers;
        private RepositoryItemButtonEdit repositoryItemButtonEdit1;
        private RepositoryItemButtonEdit repositoryItemButtonEdit2;
        private BandedGridColumn colRoom;
        private BandedGridColumn colPickUpTime;
        private BandedGridColumn colCancelAdult;
        private BandedGridColumn colCancelBaby;
        private BandedGridColumn colCancelChild;
        private BandedGridColumn colVoucher;
        private BandedGridColumn bandedGridColumn1;
        private BandedGridColumn bandedGridColumn2;
        private BandedGridColumn bandedGridColumn3;
        private RepositoryItemTimeEdit repositoryItemTimeEdit1;
        private BandedGridColumn colTransferRegionId;
        private RepositoryItemGridLookUpEdit repositoryItemGridLookUpEdit1;
        private GridView gridView5;
        private GridColumn colCode;
        private GridColumn colRemark;
        private BandedGridColumn colLock;
        private BandedGridColumn colFree;
        private RepositoryItemCheckEdit repositoryItemCheckEdit2;
        private SimpleButton simpleButton1;
        private RepositoryItemCheckEdit repositoryItemCheckEdit3;
        private BandedGridColumn colDiscountPlus;
        private SimpleButton simpleButton2;
        private BandedGridColumn colTourLock;
        private BandedGridColumn colTDRecId;
        private RepositoryItemCheckEdit repositoryItemCheckEdit4;
        private BandedGridColumn colShops;
        private GridColumn colChargeType;
        private BandedGridColumn colTourPacketId;
        private RepositoryItemGridLookUpEdit repTourPacket;
        /// <summary>
        /// Receives no data source in the constructor. Only tourPacketBindingSource1 is filled
        /// there.
        /// </summary>
        private BindingSource tourPacketBindingSource;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit6;
        private GridView repositoryItemGridLookUpEdit4View;
        private GridColumn colSupplierId1;
        private GridColumn colPacket;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit5;
        private RepositoryItemGridLookUpEdit repTourPacketAll;
        private GridView repositoryItemGridLookUpEdit5View;
        private RepositoryItemGridLookUpEdit repositoryItemGridLookUpEdit4;
        private GridView gridView6;
        /// <summary>
        /// Filled in the constructor from BelteTixMain.rClient.getTourPacketListAll() with passive
        /// packets removed, and not from one of the cached BelteTixMain lists.
        /// </summary>
        private BindingSource tourPacketBindingSource1;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit8;
        private GridColumn colPacket1;
        private GridColumn colSupplierId2;
        private BindingSource ticketShopsBindingSource;
        private GridControl gridControl6;
        private GridView gridView7;
        private GridColumn colApproval1;
        private RepositoryItemCheckEdit repositoryItemCheckEdit5;
        private GridColumn colNeccessary;
        private GridColumn colRecId5;
        private GridColumn colShopId;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit22;
        private GridColumn colShopTime;
        private RepositoryItemTimeEdit repositoryItemTimeEdit2;
        private GridColumn colTourShopId;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit9;
        private BindingSource shopBindingSource;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit11;
        private BindingSource opTypeBindingSource;
        private RepositoryItemButtonEdit repositoryItemButtonEdit3;
        private BandedGridColumn colRemark1;
        private RepositoryItemTextEdit repositoryItemTextEdit2;
        private BindingSource ticketInfoBindingSource;
        private GridColumn colShopDate;
        private GridColumn colSupplierTime;
        private RepositoryItemDateEdit repositoryItemDateEdit2;
        private BandedGridColumn ColTransTime;
        private GridColumn colOrderNumber;
        private BandedGridColumn colticket;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit12;
        private BindingSource meetingPlaceBindingSource;
        private GridColumn colCancel;
        private SimpleButton ButtonCopy;
        private RepositoryItemDateEdit repositoryItemDateEdit3;
        private GridColumn colCheckInDate;
        private GridColumn colCheckOutDate;
        private BandedGridColumn colTCTitler;
        private BandedGridColumn colTCName;
        private BandedGridColumn colTCSurName;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit14;
        private BandedGridColumn colPackets;
        private GridColumn colLock1;
        private RepositoryItemCheckEdit repositoryItemCheckEdit6;
        private BandedGridColumn colManuelPrice;
        private RepositoryItemCheckEdit repositoryItemCheckEdit7;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlTop;
        private BarManager barManager1;
        private Bar bar4;
        private BarButtonItem barButtonItem1;
        private BarButtonItem barButtonItem2;
        private BarButtonItem barButtonItem3;
        private PopupMenu popupMenu1;
        private BarStaticItem barStaticItem1;
        private FlowLayoutPanel flowLayoutPanel1;
        private BindingSource BoardbindingSource;
        private BandedGridColumn colticket1;
        private RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit1;
        private GridView repositoryItemSearchLookUpEdit1View;
        private GridColumn colCode4;
        private GridColumn colRemark2;
        private LayoutControl layoutControl1;
        private LayoutControlGroup layoutControlGroup1;
        private PanelControl panelControl6;
        private PanelControl panelControl5;
        private PanelControl panelControl4;
        private PanelControl panelControl3;
        private PanelControl panelControl1;
        private LayoutControlItem layoutControlItem1;
        private LayoutControlItem layoutControlItem2;
        private LayoutControlItem layoutControlItem3;
        private LayoutControlItem layoutControlItem4;
        private LayoutControlItem layoutControlItem5;
        private SplitterItem splitterItem1;
        private SplitterItem splitterItem2;
        private SplitterItem splitterItem3;
        private SplitterItem splitterItem4;
        private BarEditItem barEditItem1;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit19;
        private BindingSource pivotReportBindingSource;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit20;
        private RepositoryItemLookUpEdit userdefinedrepository;
        private BandedGridColumn colManuelTicket;
        private RepositoryItemCheckEdit manuelbilet;
        private BandedGridColumn colTicketRemark2;
        private BarEditItem barEditItem2;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit23;
        private BarButtonItem barButtonItem4;
        private BarButtonItem barButtonItem5;
        private PopupContainerControl popupControlContainer3;
        private SimpleButton simpleButton5;
        private SimpleButton simpleButton3;
        private LabelControl labelControl4;
        private LabelControl labelControl3;
        private TextEdit remarkTextEdit;
        private TextEdit codeTextEdit;
        private BarSubItem barSubItem1;
        private BarButtonItem barButtonItem6;
        private BarButtonItem barButtonItem7;
        private BarButtonItem barButtonItem8;
        private SimpleButton simpleButton6;
        private BandedGridColumn colticket2;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit24;
        private PopupContainerControl popupContainerControl1;
        private LabelControl labelControl5;
        private CalcEdit calcEdit4;
        private CheckEdit manuel;
        private CheckEdit fiyat;
        private CheckEdit komisyon;
        private CheckEdit esnafchk;
        private RadioGroup radioGroup1;
        private LabelControl labelControl12;
        private CalcEdit calcEdit8;
        private SimpleButton simpleButton7;
        private SimpleButton simpleButton8;
        private SimpleButton simpleButton9;
        private SimpleButton btnTicketPrint;
        private CheckEdit minusCommision;
        private BandedGridColumn colGuideName2;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit25;
        private BandedGridColumn colSaleType;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit26;
        /// <summary>
        /// Holds the two fixed entries built in the constructor, keyed RecId 0 and RecId 1.
        /// </summary>
        private BindingSource hotelBuyComp;
        private BandedGridColumn colSlipno;
        private BandedGridColumn colSlipAmount;
        private BandedGridColumn bandedGridColumn4;
        private RepositoryItemCheckEdit repositoryItemCheckEdit8;
        private GridBand gridBand5;
        private GridBand gridBand1;
        private GridBand gridBand3;
        private GridBand gridBand2;
        private GridBand gridBand4;
        private GridBand gridBand6;
        private GridBand gridBand7;
        private BarButtonItem barButtonItem9;
        private CheckEdit ce_CollectDelete;
        private BandedGridColumn colExtraPrice;
        /// <summary>
        /// Builds the ticket-owner edit form and binds every lookup to its data. Most sources are
        /// the shared lists held on BelteTixMain, so rows edited elsewhere in the program show up
        /// here. Tours, commissions and tour packets are instead filtered into new lists when the
        /// form opens. Those lists stay fixed for the life of the form, and items added to the
        /// shared lists later will not appear in them.
        /// </summary>
        public TicketOwnerEdit()
        {
            // This must run before everything below, because it creates the grid views, binding
            // sources and editors that the following statements use. If it ran later those fields
            // would still be null, and the first access to one of them would throw
            // NullReferenceException.
            this.InitializeComponent();
            // Configures the banded ticket view through the shared CodeCaptioner, passing the
            // view, the "Tickets" key and this form's Name. It runs once per form instance, right
            // after the view exists and before the constructor assigns any lookup data.
            this.oTool.UpdateGrid(this.bandedGridView1, "Tickets", this.Name);

            // Passive is nullable, so GetValueOrDefault treats a tour with no value as active. A
            // Passive of null or false keeps the tour, while true drops it.
            List<Tour> source = new List<Tour>(from p in BelteTixMain.tourList
                                               where !p.Passive.GetValueOrDefault()
                                               select p);
            this.tourBindingSource.DataSource = source;
            // SubregionList and the other shared lists assigned below without a query are bound as
            // they are, so every entry they hold is offered in the lookups.
            this.subRegionBindingSource.DataSource = BelteTixMain.SubregionList;
            this.ticketInfoBindingSource.DataSource = this.TicketInfoList;
            // Unlike hotelBindingSource1 below, this source is left without hotel data here.
            this.hotelBindingSource.DataSource = "";
            this.hotelBindingSource1.DataSource = BelteTixMain.hotelList;
            this.guideBindingSource.DataSource = BelteTixMain.guideList;
            this.operatorBindingSource.DataSource = BelteTixMain.operatorList;
            this.currencyBindingSource.DataSource = BelteTixMain.currencyList;
            this.titleBindingSource.DataSource = BelteTixMain.TitleList;
            // Only commissions whose State is Delete are left out. A commission with any other
            // State value stays selectable in the lookup.
            this.commissionBindingSource.DataSource = new List<Commission>(from p in BelteTixMain.commissionList
                                                                           where p.State != State.Delete
                                                                           select p);
            this.serviceBindingSource.DataSource = BelteTixMain.ServiceList;
            this.supplierBindingSource.DataSource = BelteTixMain.supplierList;

            // Unlike the other sources, this one is fetched through rClient each time the form is
            // constructed, and if that call throws, the exception leaves the constructor and the
            // form is not created. Passive is compared numerically with 0 after GetValueOrDefault.
            // A null or 0 keeps the packet, while any other value, such as 1, drops it. This
            // differs from the boolean test used for tours.
            tourPacketBindingSource1.DataSource = new List<TourPacket>(from p in BelteTixMain.rClient.getTourPacketListAll()
                                                                           where p.Passive.GetValueOrDefault() == 0
                                                                           select p);
            this.opTypeBindingSource.DataSource = BelteTixMain.OperasyonTipi;
            this.shopBindingSource.DataSource = BelteTixMain.ShopList;
            this.meetingPlaceBindingSource.DataSource = BelteTixMain.MeetingPlaceList;

            // The two entries for hotelBuyComp get the fixed keys RecId 0 and RecId 1. Their
            // visible Remark text is not written literally; it comes from kelimeKontrol, called
            // with this form's Name, the base word and false.
            List<ContractRemarkId> baglanti = new List<ContractRemarkId>();
            baglanti.Add(new ContractRemarkId { RecId = 0, Remark = BelteTixMain.kelimeKontrol(Name, "Nakit",false) });
            baglanti.Add(new ContractRemarkId { RecId = 1, Remark = BelteTixMain.kelimeKontrol(Name, "K.Kartı",false) });
            this.hotelBuyComp.DataSource = baglanti;

            this.BoardbindingSource.DataSource = BelteTixMain.BoardList;
            // This runs after all bindings are set, so nothing earlier in the constructor sees the
            // setting. Until this statement executes, checkSlipNo still holds its false
            // initializer.
            checkSlipNo = BelteTixMain.RenlatorParamater.TicketSlipNoForced;
        }

    }
}
