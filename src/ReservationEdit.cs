/*
 * Sets up a DevExpress editing form for a reservation: it binds its lookups to lists held by
 * BelteTixMain, loads this screen's permissions and fills the arrival and departure flight lookups
 * for a date. The constructor must call InitializeComponent before it touches any control, because
 * every grid view and binding source it uses is created there. It also registers a Gridler that
 * pairs the two banded grid views, hides one bar button when a sale-contract parameter is set, and
 * filters flights for today. FlightSourceRefresh narrows the shared flight list by date, and
 * CustomerYenile rebinds the customer grid from the current reservation's customers that are not
 * marked Deleted.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraLayout;
using BelteTix.Data;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace BelteTix
{
    public partial class ReservationEdit : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Typed with the islemTipi enum. Starts at that type's default value, because no shown
        /// code assigns it.
        /// </summary>
        private islemTipi islem;
        /// <summary>
        /// Public so the code that creates the form can set or read the voucher number. The form
        /// keeps no link between this value and txtVoucher itself.
        /// </summary>
        public string VoucherNo { get; set; }
        /// <summary>
        /// The reservation being edited. CustomerYenile reads its ReservationCustomers, so it must
        /// be assigned before that method runs, or the call throws a NullReferenceException.
        /// </summary>
        Reservation oReservation;
        /// <summary>
        /// Public flag that the caller can set on the form. It is a plain auto-property, so setting
        /// it does nothing by itself.
        /// </summary>
        public bool ReservationLock { get; set; }
        Reservation orjRes;
        /// <summary>
        /// Key passed to BelteTixMain.yetki in the constructor. Changing it changes which permission
        /// set this screen loads.
        /// </summary>
        string formName = "Reservations";
        /// <summary>
        /// Starts at 0 and stays there unless other code assigns it.
        /// </summary>
        private int countryId;
        CodeCaptioner oTool = new CodeCaptioner();
        /// <summary>
        /// List of Gridler entries. The constructor adds one entry that pairs gridView6 with
        /// gridView4, so at least one entry is present once construction ends.
        /// </summary>
        private List<Gridler> Gridlist = new List<Gridler>();
        List<ReservationCustomer> OldCustomer = new List<ReservationCustomer>();
        List<ReservationDetail> OldDetail = new List<ReservationDetail>();
        /// <summary>
        /// This empty list is replaced in the constructor by the reference to
        /// BelteTixMain.FlightList. Every later FlightSourceRefresh call filters that shared list,
        /// not a private copy.
        /// </summary>
        List<Flight> oInfo = new List<Flight>();
        /// <summary>
        /// Replaced in the constructor by the list that BelteTixMain.yetki returns. The same
        /// reference is the authority lookup's data source.
        /// </summary>
        List<Authority> yetki = new List<Authority>();
        /// <summary>
        /// Replaced in the constructor by a filtered snapshot of BelteTixMain.ServiceType. The
        /// service lookup binds to this snapshot, so it does not follow later changes to the source
        /// list.
        /// </summary>
        List<ServiceType> oService = new List<ServiceType>();
        List<byte> oReservationStatus = new List<byte>();
        /// <summary>
        /// Public and starts at 0. The caller can set it before showing the form.
        /// </summary>
        public int FormDetailId = 0;
        /// <summary>
        /// Public list that callers can read or fill. It starts empty, and the form never reassigns
        /// it, so callers that keep a reference go on seeing later changes.
        /// </summary>
        public List<int> LockedCustomers = new List<int>();
        /// <summary>
        /// Starts at int.MinValue, the smallest int. Any value assigned later compares greater than
        /// this start value.
        /// </summary>
        private int customerStartId = int.MinValue;
        /// <summary>
        /// Backing field for AcanForm. It is typed as object, so any kind of caller can be stored
        /// in it without a cast.
        /// </summary>
        private object acanForm;
        /// <summary>
        /// These boolean flags all start false. None of them is set by the constructor or by the
        /// two helper methods.
        /// </summary>
        private bool changed;
        private bool clickSave;
        bool ageChange = false;

        private bool tarih = false;

        private bool acilisTarih = false;

        /// <summary>
        /// Builds the form in a fixed order: controls first, then the grid pairing, then the lookup
        /// bindings, and finally the flight lists, which need oInfo to be set first. Running
        /// FlightSourceRefresh before the assignment to oInfo would filter the empty initial list
        /// and leave both flight lookups empty.
        /// </summary>
        public ReservationEdit()
        {
            // Has to come first, because gridView4, gridView6 and every binding source assigned
            // below are null until this call creates them.
            InitializeComponent();
            // Gridler is a type nested inside ReservationEdit. Both views stored in it are
            // declared as BandedGridView.
            ReservationEdit.Gridler g = new Gridler();
            g.bangGrid = gridView6;
            g.Grid = gridView4;
            // After this call Gridlist holds one entry, unless a field initializer has already
            // added some.
            Gridlist.Add(g);
            // The market, hotel, operator, title, board, adult type, country and region lookups
            // are bound directly to the shared lists in BelteTixMain, so they reflect those lists'
            // current contents.
            MarketSource.DataSource = BelteTixMain.MarketList;
            hotelBindingSource.DataSource = BelteTixMain.hotelList;
            operatorBindingSource.DataSource = BelteTixMain.operatorList;
            // The chained assignment makes yetki and the authority lookup share one list. That
            // list holds the permissions BelteTixMain returns for formName.
            authorityBindingSource.DataSource= yetki=BelteTixMain.yetki(formName);
            // These lookups share the BelteTixMain list instances in the same way as the market,
            // hotel and operator sources above, so a change to one of those lists shows here once
            // the binding refreshes.
            titleBindingSource.DataSource = BelteTixMain.TitleList;
            BoardbindingSource.DataSource = BelteTixMain.BoardList;
            adultTypeBindingSource.DataSource = BelteTixMain.AdultTypeList;
            countryBindingSource.DataSource = BelteTixMain.CountryList;
            RegionSource.DataSource = BelteTixMain.regionList;
            // This is an assignment of the shared list reference, not a copy. Later filtering sees
            // whatever BelteTixMain.FlightList holds at that moment, including changes made
            // elsewhere.
            oInfo = BelteTixMain.FlightList;
            // Service types 3 and 4 are kept out of the service lookup on this screen. ToList
            // takes a snapshot, so items added to BelteTixMain.ServiceType afterwards do not appear
            // here until the form is recreated. The ServiceType objects themselves are still
            // shared references.
            oService = BelteTixMain.ServiceType.Where(p => p.SType != 3 && p.SType != 4).ToList();
            // Binds to the filtered snapshot and not to BelteTixMain.ServiceType. The lookup
            // therefore never offers the service types that were filtered out.
            ServiceSource.DataSource =  oService; 
            // Passing today for both dates fills the arrival and departure lookups with flights
            // whose validity range includes today. The sentinel date is not used here, so both
            // sources are assigned.
            FlightSourceRefresh(DateTime.Today, DateTime.Today);
            // GetValueOrDefault treats a null parameter as false. In that case the button stays
            // visible, and only an explicit true hides it.
            if (BelteTixMain.RenlatorParamater.AllowSaleContract.GetValueOrDefault())
                barButtonItem11.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
        }

        /// <summary>
        /// A plain pass-through to acanForm with no checks. Setting it to null just stores null.
        /// </summary>
        public object AcanForm { get => acanForm; set => acanForm = value; }



        /// <summary>
        /// Replaces the flight lookups with flights that are valid on the given dates. Flights with
        /// RoundTrip 0 go to the arrival source and flights with RoundTrip 1 go to the departure
        /// source. Both range tests are inclusive, so a flight that runs from the 1st to the 10th
        /// of a month matches the 1st, the 10th and every day in between.
        /// </summary>
        private void FlightSourceRefresh(DateTime arrivaltransferDate, DateTime departureTransferDate)
        {


            // The date 1900-01-01 works as a skip marker. When the caller passes it,
            // FlightArrSource keeps its current data source and its current list of flights.
            if (arrivaltransferDate != new DateTime(1900, 01, 01))
                FlightArrSource.DataSource = oInfo.Where(r => r.RoundTrip == 0 && arrivaltransferDate >= r.BeginDate && arrivaltransferDate <= r.EndDate).ToList();


            // Same skip marker as above. Passing 1900-01-01 here leaves the departure lookup
            // unchanged, so one side can be refreshed without touching the other.
            if (departureTransferDate != new DateTime(1900, 01, 01))
                FlightDepSource.DataSource = oInfo.Where(r => r.RoundTrip == 1 && departureTransferDate >= r.BeginDate && departureTransferDate <= r.EndDate).ToList();

        }
        /// <summary>
        /// Rebinds the customer grid to the reservation's customers whose State is not Deleted.
        /// Customers marked as deleted drop out of the view but stay in
        /// oReservation.ReservationCustomers. The list built here is a new list, so rows added to
        /// it do not reach the reservation. Edits to an existing row still change the same customer
        /// object.
        /// </summary>
        void CustomerYenile()
        {
            CustomerBindingSource.DataSource = oReservation.ReservationCustomers.Where(r=>r.State!=State.Deleted).ToList();
            // Rebinding the source is followed by this call so that gridControl2 re-reads the new
            // list and repaints right away.
            gridControl2.RefreshDataSource();
        }

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraBars.Ribbon.BackstageViewTabItem backstageViewTabItem1;
        private DevExpress.XtraBars.Ribbon.BackstageViewTabItem backstageViewTabItem2;
        private DevExpress.XtraBars.Ribbon.BackstageViewItemSeparator backstageViewItemSeparator1;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraBars.Ribbon.BackstageViewTabItem backstageViewTabItem4;
        private DevExpress.XtraBars.Ribbon.BackstageViewItemSeparator backstageViewItemSeparator2;
        private DevExpress.XtraBars.Ribbon.BackstageViewTabItem backstageViewTabItem5;
        private DevExpress.XtraBars.Ribbon.BackstageViewButtonItem backstageViewButtonItem1;
        private DevExpress.XtraBars.Ribbon.BackstageViewButtonItem backstageViewButtonItem2;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private DevExpress.XtraEditors.GroupControl groupControl3;
        private DevExpress.XtraEditors.GroupControl groupControl4;
        /// <summary>
        /// Grid control whose data source is set up by InitializeComponent. None of the constructor
        /// or helper code shown here touches it.
        /// </summary>
        private DevExpress.XtraGrid.GridControl gridControl1;
        private System.Windows.Forms.BindingSource DetailBindingSource;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar3;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraEditors.TextEdit txtVoucher;
        private DevExpress.XtraEditors.TextEdit code1TextEdit;
        private DevExpress.XtraEditors.TextEdit code2TextEdit;
        private DevExpress.XtraEditors.TextEdit code3TextEdit;
        private DevExpress.XtraEditors.GridLookUpEdit code1LookUpEdit;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn colRemark;
        private DevExpress.XtraGrid.Columns.GridColumn colCode;
        private DevExpress.XtraEditors.GridLookUpEdit code2LookUpEdit;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraGrid.Columns.GridColumn colRemark1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraEditors.LookUpEdit yetkiKoduLookUpEdit;
        private DevExpress.XtraEditors.GridLookUpEdit code3LookUpEdit;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView3;
        private DevExpress.XtraGrid.Columns.GridColumn colRemark2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraEditors.DateEdit dtStyEnd;
        private DevExpress.XtraEditors.DateEdit dtStyBeg;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem2;
        /// <summary>
        /// The grid that CustomerYenile refreshes after it rebinds CustomerBindingSource.
        /// </summary>
        private DevExpress.XtraGrid.GridControl gridControl2;
        private System.Windows.Forms.BindingSource codeDefaultsBindingSource;
        private System.Windows.Forms.BindingSource codeDefaultsBindingSource1;
        private System.Windows.Forms.BindingSource codeDefaultsBindingSource2;
        private System.Windows.Forms.BindingSource ReservationBindingSource;
        private DevExpress.XtraEditors.SearchLookUpEdit operatorSearchLookUpEdit;
        private DevExpress.XtraGrid.Views.Grid.GridView searchLookUpEdit1View;
        private DevExpress.XtraGrid.Columns.GridColumn colOperatorCode;
        private DevExpress.XtraGrid.Columns.GridColumn colOperatorName;
        /// <summary>
        /// Bound in the constructor to BelteTixMain.operatorList.
        /// </summary>
        private System.Windows.Forms.BindingSource operatorBindingSource;
        /// <summary>
        /// Bound in the constructor to the same list that is stored in yetki, so reading yetki
        /// shows what the lookup offers.
        /// </summary>
        private System.Windows.Forms.BindingSource authorityBindingSource;
        /// <summary>
        /// Its DataSource is replaced on every CustomerYenile call with a new filtered list of
        /// customers.
        /// </summary>
        private System.Windows.Forms.BindingSource CustomerBindingSource;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem5;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit2;
        private System.Windows.Forms.BindingSource titleBindingSource;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit3;
        /// <summary>
        /// Bound in the constructor to BelteTixMain.hotelList.
        /// </summary>
        private System.Windows.Forms.BindingSource hotelBindingSource;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit4;
        private System.Windows.Forms.BindingSource BoardbindingSource;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit5;
        private System.Windows.Forms.BindingSource adultTypeBindingSource;
        private DevExpress.XtraBars.BarButtonItem barButtonItem6;
        private DevExpress.XtraBars.BarButtonItem barButtonItem7;
        private DevExpress.XtraBars.PopupMenu popupMenu1;
        /// <summary>
        /// No data source is assigned to it in the constructor.
        /// </summary>
        private System.Windows.Forms.BindingSource RoomType;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit6;
        private DevExpress.XtraBars.BarButtonItem barButtonItem8;
        private DevExpress.XtraBars.PopupMenu popupMenu2;
        private DevExpress.XtraEditors.MemoEdit txtVoucherNot;
        private DevExpress.XtraEditors.SpinEdit spDay;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit7;
        /// <summary>
        /// Bound in the constructor to BelteTixMain.CountryList.
        /// </summary>
        private System.Windows.Forms.BindingSource countryBindingSource;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit8;
        /// <summary>
        /// Holds the RoundTrip 0 flights that FlightSourceRefresh picks for the arrival date.
        /// </summary>
        private System.Windows.Forms.BindingSource FlightArrSource;
        private DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit repositoryItemPopupContainerEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit1;
        private DevExpress.XtraGrid.Views.Grid.GridView repositoryItemSearchLookUpEdit1View;
        private DevExpress.XtraEditors.Repository.RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit2;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView5;
        private DevExpress.XtraGrid.Columns.GridColumn colFlightCode;
        private DevExpress.XtraGrid.Columns.GridColumn colRemark4;
        private DevExpress.XtraGrid.Columns.GridColumn colFlightCode1;
        private DevExpress.XtraGrid.Columns.GridColumn colRemark5;
        /// <summary>
        /// Holds the RoundTrip 1 flights that FlightSourceRefresh picks for the departure date.
        /// </summary>
        private System.Windows.Forms.BindingSource FlightDepSource;
        /// <summary>
        /// Stored as bangGrid in the Gridler that the constructor adds to Gridlist.
        /// </summary>
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridView gridView6;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colHotelId;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCheckinDate;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCheckOutDate;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colOrderNumber;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colRoomNumber;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colRemark3;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colHotelRemark;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTransferRemark;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colOperatorRemark;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colChild;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colAdult;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colBaby;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colBoardId;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colRoomTypeId;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colAccommodationType;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colAmount;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colBuyAmount;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colHtConfirme;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colHtConfirmeDate;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colOpConfirme;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colOpConfirmeDate;
        private DevExpress.XtraBars.BarButtonItem barButtonItem3;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit2;
        /// <summary>
        /// Stored as Grid in the same Gridler entry as gridView6.
        /// </summary>
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridView gridView4;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTitle;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colFirstname;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colLastname;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colBirthDate;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCustomer4;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCustomerId;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colRecId1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCustomer5;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colSrc1ID;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTrg1ID;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colArrTransfer;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colDepTransfer;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colSrc2ID;
        private DevExpress.XtraEditors.Repository.RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit3;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView7;
        private DevExpress.XtraGrid.Columns.GridColumn colHotelCode;
        private DevExpress.XtraGrid.Columns.GridColumn colHotelName;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colSrc3ID;
        private DevExpress.XtraEditors.Repository.RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit5;
        private DevExpress.XtraGrid.Views.Grid.GridView repositoryItemSearchLookUpEdit5View;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTrg2ID;
        private DevExpress.XtraEditors.Repository.RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit4;
        private DevExpress.XtraGrid.Views.Grid.GridView repositoryItemSearchLookUpEdit4View;
        private DevExpress.XtraGrid.Columns.GridColumn colHotelCode1;
        private DevExpress.XtraGrid.Columns.GridColumn colHotelName1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTrg3ID;
        /// <summary>
        /// Bound in the constructor to BelteTixMain.regionList.
        /// </summary>
        private System.Windows.Forms.BindingSource RegionSource;
        private DevExpress.XtraGrid.Columns.GridColumn colRegionCode;
        private DevExpress.XtraGrid.Columns.GridColumn colRegionName;
        private DevExpress.XtraEditors.Repository.RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit6;
        private DevExpress.XtraGrid.Views.Grid.GridView repositoryItemSearchLookUpEdit6View;
        private DevExpress.XtraGrid.Columns.GridColumn colRegionCode1;
        private DevExpress.XtraGrid.Columns.GridColumn colRegionName1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colSrc4ID;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit2;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTrg4ID;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit3;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colSrcFrom;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colSrcTo;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTrgFrom;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTrgTo;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit9;
        private DevExpress.XtraGrid.Columns.GridColumn colFromId;
        private DevExpress.XtraGrid.Columns.GridColumn colToId;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit10;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit11;
        private DevExpress.XtraGrid.Columns.GridColumn colFromId1;
        private DevExpress.XtraGrid.Columns.GridColumn colToId1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem4;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colReservationId;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn ExtraUnboundBuyCol1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn BuyTotalCol;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn ExtraUnboundSaleCol1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn SaleTotalCol;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colSrcTransferType;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTrgTransferType;
        /// <summary>
        /// Bound in the constructor to the filtered oService snapshot.
        /// </summary>
        private System.Windows.Forms.BindingSource ServiceSource;
        private DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit repositoryItemGridLookUpEdit1;
        private DevExpress.XtraGrid.Views.Grid.GridView repositoryItemGridLookUpEdit1View;
        private DevExpress.XtraGrid.Columns.GridColumn colCode1;
        private DevExpress.XtraGrid.Columns.GridColumn colRemark6;
        private DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit repositoryItemGridLookUpEdit2;
        private DevExpress.XtraGrid.Views.Grid.GridView repositoryItemGridLookUpEdit2View;
        private DevExpress.XtraGrid.Columns.GridColumn colCode2;
        private DevExpress.XtraGrid.Columns.GridColumn colRemark7;
        private DevExpress.XtraBars.BarButtonItem barButtonItem9;
        private DevExpress.XtraBars.BarCheckItem barCheckItem1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem10;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn1;
        private DevExpress.XtraEditors.Repository.RepositoryItemCalcEdit repositoryItemCalcEdit1;
        /// <summary>
        /// Hidden in the constructor when AllowSaleContract is true. Otherwise its visibility stays
        /// as InitializeComponent sets it.
        /// </summary>
        private DevExpress.XtraBars.BarButtonItem barButtonItem11;
        private DevExpress.XtraBars.BarButtonItem barButtonItem12;
        private DevExpress.XtraBars.BarButtonItem barButtonItem13;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn2;
        private DevExpress.XtraBars.BarSubItem barSubItem1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem14;
        private DevExpress.XtraBars.BarButtonItem barButtonItem15;
        private DevExpress.XtraBars.BarButtonItem barButtonItem16;
        private DevExpress.XtraBars.BarButtonItem barButtonItem17;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand1;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand4;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand10;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand3;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand5;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand2;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit2;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit12;
        private DevExpress.XtraGrid.Columns.GridColumn colMarketId;
        /// <summary>
        /// Bound in the constructor to BelteTixMain.MarketList.
        /// </summary>
        private System.Windows.Forms.BindingSource MarketSource;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand6;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bndOrder;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand7;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand8;
        private DevExpress.XtraBars.BarSubItem barSubItem2;
        private DevExpress.XtraBars.BarButtonItem barButtonItem18;
        private DevExpress.XtraBars.BarButtonItem barButtonItem19;
        private DevExpress.XtraEditors.TextEdit textEdit5;
        private DevExpress.XtraEditors.TextEdit textEdit4;
        private DevExpress.XtraEditors.TextEdit textEdit1;
        private DevExpress.XtraEditors.TextEdit textEdit2;
        private DevExpress.XtraEditors.TextEdit textEdit3;
        private DevExpress.XtraEditors.CheckEdit chProductCard;
        private DevExpress.XtraBars.BarButtonItem barButtonItem20;
        private DevExpress.XtraBars.BarButtonItem barButtonItem21;
        /// <summary>
        /// The layout control and the groups, items and editors below it are left entirely to
        /// InitializeComponent. The constructor and the two helper methods read or change none of
        /// them.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.SplitterItem splitterItem2;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        private DevExpress.XtraEditors.GroupControl groupControl5;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup5;
        private DevExpress.XtraBars.BarButtonItem barButtonItem22;
        private DevExpress.XtraBars.BarButtonItem barButtonItem23;
        private DevExpress.XtraBars.BarButtonItem barButtonItem24;
        /// <summary>
        /// Tabbed group in the form's layout. Its pages and their order are defined where
        /// InitializeComponent builds the layout.
        /// </summary>
        private DevExpress.XtraLayout.TabbedControlGroup tabbedControlGroup1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup6;
        private DevExpress.XtraEditors.TextEdit textEdit12;
        private DevExpress.XtraEditors.TextEdit textEdit11;
        private DevExpress.XtraEditors.TextEdit textEdit10;
        private DevExpress.XtraEditors.TextEdit textEdit9;
        private DevExpress.XtraEditors.TextEdit textEdit8;
        private DevExpress.XtraEditors.TextEdit textEdit7;
        private DevExpress.XtraEditors.TextEdit textEdit6;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem17;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem18;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem19;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem20;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem21;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem22;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem23;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup8;
        private DevExpress.XtraEditors.TextEdit textEdit15;
        private DevExpress.XtraEditors.TextEdit textEdit14;
        private DevExpress.XtraEditors.TextEdit textEdit13;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem24;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem25;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem26;
        private DevExpress.XtraEditors.TextEdit textEdit18;
        private DevExpress.XtraEditors.TextEdit textEdit17;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem28;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem29;
        /// <summary>
        /// Empty space items only fill gaps in the layout control and hold no data.
        /// </summary>
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
    }
}
