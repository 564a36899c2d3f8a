/*
 * Defines the bulk reservation change form, a DevExpress XtraForm. Its constructor binds the
 * shared lists from BelteTixMain to the form's binding sources and builds small fixed option lists
 * for the invoice, transfer, buy/sale and status selectors. It also loads operator form groups
 * through a remote call and fills a checkable hotel list shown in a popup grid. That hotel list,
 * HotelView, is the state that the constructor and the popup's clear button share: the constructor
 * fills it and simpleButton88_Click resets its check flags. The Escape handler closes the form.
 */
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using BelteTix.Data;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace BelteTix
{
    public partial class ResChangeService : XtraForm
    {
        private BarManager barManager1;
        private Bar bar3;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private SplitContainerControl splitContainerControl1;
        private GroupControl grpYeni;
        private GroupControl grpFiltre;
        private BindingSource hotelBindingSource;
        private LabelControl labelControl5;
        private BindingSource operatorBindingSource;
        private LabelControl labelControl29;
        private SearchLookUpEdit searchLookUpEdit4;
        private GridView gridView10;
        private GridColumn gridColumn8;
        private GridColumn gridColumn9;
        private LabelControl labelControl1;
        private DateEdit dtHotelChckinBgn;
        private DateEdit dateEdit3;
        private LabelControl labelControl3;
        private DateEdit dateEdit4;
        private DateEdit dateEdit1;
        private LabelControl labelControl2;
        private DateEdit dateEdit2;
        private DateEdit dtHotelChckinEnd;
        private BindingSource BoardbindingSource;
        private LabelControl labelControl20;
        private SearchLookUpEdit searchLookUpEdit2;
        private GridView gridView7;
        private GridColumn gridColumn2;
        private GridColumn gridColumn3;
        private BindingSource hotelRoomTypesBindingSource;
        private LabelControl labelControl4;
        private SearchLookUpEdit searchLookUpEdit3;
        private GridView gridView8;
        private GridColumn gridColumn4;
        private GridColumn gridColumn5;
        private LabelControl labelControl8;
        private TextEdit textEdit4;
        private TextEdit textEdit3;
        private TextEdit textEdit2;
        private LabelControl labelControl6;
        private ComboBoxEdit comboBoxEdit1;
        private LabelControl labelControl30;
        private BindingSource adultTypeBindingSource;
        private BarButtonItem barButtonItem1;
        private BarButtonItem barButtonItem2;
        private LabelControl labelControl17;
        private TextEdit textEdit7;
        private LabelControl labelControl16;
        private TextEdit textEdit6;
        private LabelControl labelControl15;
        private TextEdit textEdit5;
        private LabelControl labelControl13;
        private DateEdit dateEdit5;
        private LabelControl labelControl10;
        private SearchLookUpEdit searchLookUpEdit5;
        private GridView gridView2;
        private GridColumn gridColumn1;
        private GridColumn gridColumn6;
        private LabelControl labelControl11;
        private SearchLookUpEdit searchLookUpEdit6;
        private GridView gridView3;
        private GridColumn gridColumn7;
        private GridColumn gridColumn10;
        private LabelControl labelControl12;
        private SearchLookUpEdit searchLookUpEdit7;
        private GridView gridView4;
        private GridColumn gridColumn11;
        private GridColumn gridColumn12;
        private BindingSource RoomTypeBindingSource;
        private CheckEdit chBallon;
        private SimpleButton simpleButton1;
        private SimpleButton simpleButton2;
        private BindingSource BuyRoomTypeSource;
        private BindingSource BuyBoardSource;
        private BindingSource ReserDetailbindingSource;
        private GridControl gridControl4;
        private BandedGridView bandedGridView1;
        private BandedGridColumn colReservation;
        private BandedGridColumn colHotelId;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit30;
        private BandedGridColumn colCheckinDate;
        private BandedGridColumn colCheckOutDate;
        private BandedGridColumn colUpdateDescription;
        private BandedGridColumn colAmount1;
        private BandedGridColumn colBuyAmount;
        private BandedGridColumn colNewBuyAmount;
        private BandedGridColumn colNewSaleAmount;
        private BandedGridColumn colOrderNumber;
        private BandedGridColumn colRoomTypeId;
        private BandedGridColumn colAdult;
        private BandedGridColumn colChild;
        private BandedGridColumn colBaby;
        private BandedGridColumn colBoardId;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit26;
        private BandedGridColumn colRoomNumber;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit31;
        private BandedGridColumn colAuthority2;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit24;
        private BandedGridColumn colCode12;
        private BandedGridColumn colCode22;
        private BandedGridColumn colCode32;
        private BandedGridColumn colOperatorId;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
        private BarSubItem barSubItem1;
        private BarButtonItem barButtonItem3;
        private BarButtonItem barButtonItem4;
        private PopupMenu popupMenu1;
        private BandedGridColumn colBuyLock;
        private RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private BandedGridColumn colSaleLock;
        private RepositoryItemPictureEdit repositoryItemPictureEdit1;
        private RepositoryItemCheckEdit repositoryItemCheckEdit2;
        private BarButtonItem barButtonItem5;
        private BarButtonItem barButtonItem6;
        private BindingSource FilterRoomTypeSource;
        private LabelControl labelControl7;
        private TextEdit textEdit8;
        private TextEdit textEdit9;
        private TextEdit textEdit10;
        private LabelControl labelControl14;
        private DateEdit dateEdit8;
        private LabelControl labelControl18;
        private DateEdit dateEdit9;
        private DateEdit dateEdit6;
        private LabelControl labelControl9;
        private DateEdit dateEdit7;
        private DateEdit dateEdit10;
        private LabelControl labelControl19;
        private DateEdit dateEdit11;
        private ComboBoxEdit comboBoxEdit2;
        private SpinEdit spinEdit1;
        private CheckEdit checkEdit2;
        private CheckEdit checkEdit1;
        private LabelControl labelControl21;
        private BindingSource GroupSource;
        private SimpleButton simpleButton8;
        private SearchLookUpEdit searchLookUpEdit8;
        private GridView gridView14;
        private GridColumn gridColumn14;
        private GridColumn gridColumn15;
        private LabelControl labelControl22;
        private CheckedComboBoxEdit checkedComboBoxEdit3;
        private BandedGridColumn colHotelConfirme;
        private LabelControl labelControl23;
        private CheckedComboBoxEdit checkedComboBoxEdit1;
        private LabelControl labelControl24;
        private DateEdit dateEdit12;
        private LabelControl labelControl26;
        private TextEdit pktText;
        private LabelControl labelControl25;
        private TextEdit spoText;
        private LabelControl labelControl27;
        private TextEdit textEdit11;
        private LabelControl labelControl28;
        private TextEdit textEdit12;
        private BandedGridColumn colSpoCode;
        private BandedGridColumn colPacketCode;
        private LookUpEdit lkpDepartureTransfer;
        private BindingSource DepTransferSource;
        private LookUpEdit lkpArrivalTransfer;
        private BindingSource ArrTransferSource;
        private LookUpEdit lkpSaleInvoice;
        private BindingSource SaleInvoiceSource;
        private LookUpEdit lkpBuyInvoice;
        private BindingSource BuyInvoiceSource;
        private LabelControl labelControl34;
        private LabelControl labelControl33;
        private LabelControl labelControl32;
        private LabelControl labelControl31;
        private CheckedComboBoxEdit checkedComboBoxEdit2;
        private LabelControl labelControl35;
        private LabelControl labelControl37;
        private LabelControl labelControl36;
        private SearchLookUpEdit searchLookUpEdit10;
        private BindingSource FlightDepSource;
        private GridView gridView5;
        private GridColumn gridColumn17;
        private GridColumn gridColumn18;
        private SearchLookUpEdit searchLookUpEdit9;
        private BindingSource FlightArrSource;
        private GridView gridView1;
        private GridColumn gridColumn13;
        private GridColumn gridColumn16;
        private LabelControl labelControl51;
        private DateEdit dtStayDateEnd;
        private LabelControl labelControl38;
        private DateEdit dtStayDateBegin;
        private BindingSource SubregionSource;
        private CheckedComboBoxEdit subregioncheckedComboBoxEdit;
        private SimpleButton simpleButton7;
        private BindingSource HotelFormSource;
        private LookUpEdit OtelGrplookUpEdit1;
        private GroupControl groupControl1;
        private GroupControl groupControl2;
        private BindingSource ServiceSource;
        private LookUpEdit lookUpEdit14;
        private LookUpEdit lookUpEdit13;
        private LabelControl labelControl39;
        private DateEdit dateEdit13;
        private LabelControl labelControl40;
        private DateEdit dateEdit14;
        private CheckEdit chSale;
        private CheckEdit chBuy;
        private TextEdit textEdit17;
        private TextEdit textEdit16;
        private TextEdit textEdit13;
        private TextEdit textEdit14;
        private TextEdit textEdit15;
        private LabelControl labelControl41;
        private CheckEdit checkEdit3;
        private CheckedComboBoxEdit checkedComboBoxEdit5;
        private LabelControl labelControl43;
        private CheckedComboBoxEdit checkedComboBoxEdit4;
        private LabelControl labelControl42;
        private BindingSource regionBindingSource;
        private BindingSource mainRegionBindingSource;
        private CheckEdit checkEdit4;
        private CheckEdit chkSpecialPriceSale1;
        private CheckEdit chkSpecialPriceBuy1;
        private LookUpEdit lookUpEdit1;
        private BindingSource bindingSource1;
        private LabelControl labelControl44;
        private BindingSource ResStSource;
        private LookUpEdit lookUpEdit2;
        private LabelControl labelControl45;
        private LookUpEdit lookUpEdit18;
        private LabelControl labelControl50;
        private LabelControl labelControl46;
        private SpinEdit PaxSpinEdit;
        private MemoEdit VouchertextEdit1;
        private LabelControl labelControl47;
        private SpinEdit spinEdit2;
        private GridBand gridBand1;
        private BandedGridColumn bandedGridColumn1;
        private GridBand gridBand4;
        private GridBand gridBand5;
        private GridBand gridBand2;
        private GridBand gridBand3;
        private PanelControl panelControlMessage;
        private SimpleButton simpleButton3;
        private LabelControl labelControl49;
        private LabelControl labelControl48;
        private MemoEdit memoEdit1;
        private CheckEdit checkEditOnlyInvoice;
        private CheckEdit checkEdit5;
        private BindingSource OperatorFormSource;
        private PopupContainerEdit popupContainerEdit1;
        private PopupContainerControl popupContainerControl1;
        private PanelControl panelControl2;
        private SimpleButton simpleButton4;
        private SimpleButton simpleButton5;
        private GridControl gridControl2;
        private GridView gridView6;
        private GridColumn gridColumn19;
        private RepositoryItemCheckEdit repositoryItemCheckEdit4;
        private GridColumn gridColumn20;
        private GridColumn gridColumn21;
        private CheckEdit ce_Passive;
        private LabelControl labelControl52;
        private ComboBoxEdit comboBoxEdit3;

        /// <summary>
        /// Reservation rows of type InvoiceCalcRow, starting as an empty list; nothing in the
        /// constructor or the handlers here adds to it.
        /// </summary>
        List<InvoiceCalcRow> oReservations = new List<InvoiceCalcRow>();

        /// <summary>
        /// The empty lists created by the initializers on these four fields are replaced in the
        /// constructor. Each field then holds the option list bound to its lookup.
        /// </summary>
        List<ContractRemarkId> BuyInvoice = new List<ContractRemarkId>();

        List<ContractRemarkId> SaleInvoice = new List<ContractRemarkId>();

        List<ContractRemarkId> DepTransfer = new List<ContractRemarkId>();

        List<ContractRemarkId> ArrTransfer = new List<ContractRemarkId>();

        /// <summary>
        /// One MarketSelection per hotel, with a Check flag, the hotel's RecId and its name. The
        /// list is filled in the constructor and bound to gridControl2 inside the hotel-picker
        /// popup. simpleButton88_Click clears the flags.
        /// </summary>
        private List<ContractEdit.MarketSelection> HotelView = new List<ContractEdit.MarketSelection>();

        /// <summary>
        /// Holds the list returned by the remote GetFormGroupList call. The same list object is
        /// also the data source of OperatorFormSource.
        /// </summary>
        List<FormGroup> opFormGroups = new List<FormGroup>();

        /// <summary>
        /// Price calculation errors of type ReservationPriceCalcError, starting as an empty list.
        /// </summary>
        List<ReservationPriceCalcError> ReservationErrors = new List<ReservationPriceCalcError>();

        /// <summary>
        /// Designer-managed container for the form's components; it stays null until
        /// InitializeComponent assigns it.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Builds the bulk-change form and fills every lookup before it is shown. The shared lists
        /// from BelteTixMain are bound as they are, and only the flight, service and hotel-picker
        /// lists are copied. Any exception thrown here, including one from the remote call below,
        /// stops the form from being created.
        /// </summary>
        public ResChangeService()
        {
            // Must run first, because it creates every binding source and editor used below.
            // Assigning a DataSource before this line would throw a NullReferenceException.
            InitializeComponent();
            hotelBindingSource.DataSource = BelteTixMain.hotelList;
            BoardbindingSource.DataSource = BelteTixMain.BoardList;
            // RoomTypeList backs three binding sources here and on the next lines, and BoardList
            // backs two. Each BindingSource keeps its own current position, so moving through one
            // list does not move the others.
            RoomTypeBindingSource.DataSource = BelteTixMain.RoomTypeList;
            operatorBindingSource.DataSource = BelteTixMain.operatorList;

            BuyRoomTypeSource.DataSource = BelteTixMain.RoomTypeList;
            FilterRoomTypeSource.DataSource = BelteTixMain.RoomTypeList;
            BuyBoardSource.DataSource = BelteTixMain.BoardList;
            GroupSource.DataSource = BelteTixMain.OperatorPriceGroupList;
            SubregionSource.DataSource = BelteTixMain.SubregionList;

            // Flights are split by RoundTrip: 0 goes to the arrival source and 1 to the departure
            // source. A flight with any other value appears in neither. ToList takes a snapshot,
            // so flights added to FlightList later are not shown.
            FlightArrSource.DataSource = BelteTixMain.FlightList.Where(r => r.RoundTrip == 0).ToList();
            FlightDepSource.DataSource = BelteTixMain.FlightList.Where(r => r.RoundTrip == 1).ToList();
            mainRegionBindingSource.DataSource = BelteTixMain.MainregionList;

            regionBindingSource.DataSource = BelteTixMain.regionList;
            // Sets the combo's displayed text directly, without selecting an item from a list.
            comboBoxEdit1.Text = "Hepsi";

            // Buy and sale invoice options carry the same values: -1 for "-", 1 for invoicing and
            // 0 for not invoicing. They are built as two separate lists, so each lookup gets its
            // own instance.
            BuyInvoice = new List<ContractRemarkId>()
            {
                new ContractRemarkId(){ RecId = -1,Remark = "-"},
                new ContractRemarkId(){ RecId = 1,Remark = "Faturala"},
                new ContractRemarkId(){ RecId = 0,Remark = "Faturalama"},
            };
            SaleInvoice = new List<ContractRemarkId>()
            {
                new ContractRemarkId(){ RecId = -1,Remark = "-"},
                new ContractRemarkId(){ RecId = 1,Remark = "Faturala"},
                new ContractRemarkId(){ RecId = 0,Remark = "Faturalama"},
            };
            // Arrival transfer options use -1, 1 and 0 in the same way as the invoice lists, with
            // fixed label text.
            ArrTransfer = new List<ContractRemarkId>(){
               new ContractRemarkId(){ RecId = -1,Remark = "-"},
                new ContractRemarkId(){ RecId = 1,Remark = "Transferli"},
                new ContractRemarkId(){ RecId = 0,Remark = "Transfersiz"},
            };
            // Departure transfer options use the same -1, 1 and 0 values. Here the labels are
            // passed through BelteTixMain.kelimeKontrol together with this form's Name.
            DepTransfer = new List<ContractRemarkId>(){
                new ContractRemarkId(){ RecId = -1,Remark = "-"},
                new ContractRemarkId(){ RecId = 1,Remark = BelteTixMain.kelimeKontrol(this.Name, "Transferli",false)},
                new ContractRemarkId(){ RecId = 0,Remark = BelteTixMain.kelimeKontrol(this.Name, "Transfersiz",false)},
            };
            // The lookups can only show and select these entries once each option list is attached
            // to its binding source.
            BuyInvoiceSource.DataSource = BuyInvoice;
            SaleInvoiceSource.DataSource = SaleInvoice;
            ArrTransferSource.DataSource = ArrTransfer;
            DepTransferSource.DataSource = DepTransfer;
            // Each of the four lookups starts at -1, the RecId given to its "-" entry. For
            // example, lkpBuyInvoice then shows "-" rather than "Faturala" (1) or "Faturalama"
            // (0).
            lkpBuyInvoice.EditValue = -1;
            lkpSaleInvoice.EditValue = -1;
            lkpArrivalTransfer.EditValue = -1;
            lkpDepartureTransfer.EditValue = -1;

            // Buy/sale choice for lookUpEdit1. In this list the "-" entry has RecId 0, unlike the
            // -1 used in the invoice and transfer lists. Every label is passed through
            // kelimeKontrol.
            List<ContractRemarkId> rm = new List<ContractRemarkId>() {
                new ContractRemarkId(){ RecId = 0,Remark = BelteTixMain.kelimeKontrol(this.Name, "-",false) },
                new ContractRemarkId(){ RecId = 1,Remark = BelteTixMain.kelimeKontrol(this.Name, "Alış",false) },
                new ContractRemarkId(){ RecId = 2,Remark = BelteTixMain.kelimeKontrol(this.Name, "Satış",false) },
            };
            // This lookup is bound through Properties.DataSource directly, not through a
            // BindingSource field. Setting EditValue to 0 on the next line selects the "-" entry.
            lookUpEdit1.Properties.DataSource = rm;
            lookUpEdit1.EditValue = 0;
            // Service types whose SType is 3 or 4 are left out. ToList fixes the list at
            // construction time. For example, types with SType 1, 3 and 5 leave only 1 and 5 in
            // the source.
            ServiceSource.DataSource = BelteTixMain.ServiceType.Where(p => p.SType != 3 && p.SType != 4).ToList();

            // Reservation status options with RecIds 1 to 5. No editor is given a starting value
            // from this list here.
            List<ContractRemarkId> remarkids = new List<ContractRemarkId>()
            {
                new ContractRemarkId(){RecId = 1, Remark = "O.K"},
                new ContractRemarkId(){RecId = 2, Remark = "No Show"},
                new ContractRemarkId(){RecId = 3, Remark = "Go Show"},
                new ContractRemarkId(){RecId = 4, Remark = "Opsiyon"},
                new ContractRemarkId(){RecId = 5, Remark = "Cancel Request"}
            };
            ResStSource.DataSource = remarkids;
            // A synchronous remote call made with the group name "Operatör". The form's
            // construction waits for it to return before the operator form groups are bound.
            opFormGroups = BelteTixMain.rClient.GetFormGroupList("Operatör");
            OperatorFormSource.DataSource = opFormGroups;

            // ToList copies hotelList, and ForEach then adds one unchecked entry per hotel. For
            // example, a hotel list with 3 hotels gives 3 rows, all with Check false. The
            // constructor runs once per form, so each hotel appears only once.
            BelteTixMain.hotelList.ToList().ForEach(r => HotelView.Add(new ContractEdit.MarketSelection() { Check = false, RecId = r.RecId, Remark = r.HotelName }));
            // HotelView is bound after it is filled, so the grid shows every hotel entry as soon
            // as it first displays.
            gridControl2.DataSource = HotelView;
        }

        /// <summary>
        /// Esc tuşuna basıldığında formu kapatan metot.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ResChangeService_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Escape is acted on. Other keys pass through, and e.Handled is left unchanged.
            if (e.KeyCode == Keys.Escape)
            {
                //Esc ile kapatıyoruz
                Close();
            }
        }

        /// <summary>
        /// Clears the hotel picker: every hotel is unchecked, the popup edit's text is emptied and
        /// the popup is closed.
        /// </summary>
        private void simpleButton88_Click(object sender, EventArgs e)
        {
            // Resets the flags on the existing entries in place. HotelView keeps the same entries
            // and the same count, so gridControl2 stays bound to the same list.
            HotelView.ForEach(p => p.Check = false);
            // Empties the text that the popup edit displays, in addition to resetting the Check
            // flags.
            popupContainerEdit1.Text = string.Empty;
            // Closes the popup after the flags and text are reset, so it is not left open after
            // clearing.
            popupContainerEdit1.ClosePopup();
        }
    }
}
