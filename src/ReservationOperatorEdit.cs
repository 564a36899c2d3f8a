/*
 * A DevExpress form for viewing and editing one reservation. The constructor binds each lookup
 * binding source to lists held by BelteTixMain. It keeps only the service types whose SType is not
 * 3 or 4, and it fetches operator flights and flight insurances through BelteTixMain.rClient.
 * FlightSourceRefresh narrows the shared flight list oInfo into the arrival and departure sources
 * by transfer date. CustomerYenile rebinds the customer source to the reservation's customers that
 * are not deleted, so oReservation must be set before it runs. The rest of the file declares the
 * grids, editors, bar items, layout items and binding sources that these methods fill.
 */
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraLayout.Utils;
using BelteTix.Data;
using BelteTix.Framework;
using BelteTix.WebApiClient;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Dynamic;
using System.Linq;
using System.Windows.Forms;
using BelteTix.Properties;

namespace BelteTix
{
    /// <summary>
    /// Rezervasyon detaylarını gösteren ve düzenleme yapmamızı sağlaya form
    /// </summary>
    public partial class ReservationOperatorEdit : XtraForm
    {
        #region Tanımlar...       
        /// <summary>
        /// Holds an islemTipi value for the form; nothing here reads or assigns it.
        /// </summary>
        private islemTipi islem;
        /// <summary>
        /// oReservation is dereferenced without a null check in CustomerYenile, so it must be
        /// assigned before that method is called or a NullReferenceException follows.
        /// </summary>
        private Reservation oReservation, orjRes;
        public string VoucherNo { get; set; }

        // Rezervasyonun ayarlarının kilitli olup olmadığının bilgisini tutar
        // Contract kilitli ise contract ile gelen fiyatlar dışında rezervasyonda fiyat değiştirilemez
        private int countryId;
        /// <summary>
        /// Auto-property with no backing logic; setting it changes nothing on the form by itself.
        /// </summary>
        public bool ReservationLock { get; set; }
        /// <summary>
        /// Passed to BelteTixMain.yetki in the constructor to load this form's authority records,
        /// so renaming the string changes which records are loaded.
        /// </summary>
        private string formName = "Reservations";
        /// <summary>
        /// Each form instance creates its own CodeCaptioner when the field initialisers run, before
        /// the constructor body.
        /// </summary>
        private CodeCaptioner oTool = new CodeCaptioner();
        /// <summary>
        /// Backing field for AcanForm; typed as object, so any caller can store itself here without
        /// a cast.
        /// </summary>
        private object acanForm;
        /// <summary>
        /// The constructor adds exactly one Gridler, pairing gridView6 as bangGrid with gridView4
        /// as Grid; both are banded grid views.
        /// </summary>
        private List<Gridler> Gridlist = new List<Gridler>();

        /// <summary>
        /// Change kullanıcı rezervasyon üzerinde bir değişiklik yaptığını belirtir
        /// </summary>
        private bool changed, clickSave;
        /// <summary>
        /// Starts as an empty list that belongs to this form instance alone, never null.
        /// </summary>
        private List<ReservationCustomer> OldCustomer = new List<ReservationCustomer>();
        /// <summary>
        /// Starts as an empty list that belongs to this form instance alone, never null.
        /// </summary>
        private List<ReservationDetail> OldDetail = new List<ReservationDetail>();
        /// <summary>
        /// Full flight list shared from BelteTixMain. FlightSourceRefresh filters it into the
        /// arrival and departure lookups, which never replace it.
        /// </summary>
        private List<Flight> oInfo = new List<Flight>();
        /// <summary>
        /// Filled in the constructor from GetOperatorFlights with FlightType 1; it is kept apart
        /// from oInfo and is never fed into the arrival or departure sources.
        /// </summary>
        private List<Flight> flights = new List<Flight>();
        /// <summary>
        /// The constructor assigns this field and authorityBindingSource.DataSource in a single
        /// chained assignment, so both hold the list returned by BelteTixMain.yetki.
        /// </summary>
        private List<Authority> yetki = new List<Authority>();
        /// <summary>
        /// After the constructor runs, this holds the ServiceType entries whose SType is neither 3
        /// nor 4, and ServiceSource is bound to it.
        /// </summary>
        private List<ServiceType> oService = new List<ServiceType>();
        /// <summary>
        /// Loaded once in the constructor by GetFlightInsurances; the constructor does not reload
        /// it.
        /// </summary>
        private List<FlightInsurance> flightInsurances = new List<FlightInsurance>();
        /// <summary>
        /// Starts empty; the constructor does not fill it.
        /// </summary>
        private List<byte> oReservationStatus = new List<byte>();

        // Customerları Eklerken ,Detaylı Gridinden bileşen seçilirken,Dil Csv importunda kullanılan FormdetailID değeridir
        public int FormDetailId = 0;
        /// <summary>
        /// Starts at Int32.MinValue, the lowest value an int can hold.
        /// </summary>
        private int customerStartId = Int32.MinValue;
        /// <summary>
        /// False until set elsewhere in the class.
        /// </summary>
        private bool ageChange = false;



        /// <summary>
        /// Both flags start false.
        /// </summary>
        bool tarih = false, acilisTarih = false;


        #endregion

        #region Form
        /// <summary>
        /// Fills every lookup binding source from the lists already held by BelteTixMain before
        /// any reservation is shown. Editors bound to these sources therefore resolve their ids as
        /// soon as data is bound.
        /// </summary>
        public ReservationOperatorEdit()
        {
            // Must run first because it creates the controls and binding sources that the
            // following lines assign; until then those fields are still null.
            InitializeComponent();
            // Pairs the two banded views of the detail area so that code iterating Gridlist can
            // reach both through one object.
            Gridler g = new Gridler();
            g.bangGrid = this.gridView6;
            g.Grid = this.gridView4;
            Gridlist.Add(g);
            // Each lookup source takes its list from a BelteTixMain member, so editors bound to
            // these sources can resolve ids as soon as data arrives.
            MarketSource.DataSource = BelteTixMain.MarketList;
            hotelBindingSource.DataSource = BelteTixMain.hotelList;
            operatorBindingSource.DataSource = BelteTixMain.operatorList;
            // Chained assignment: the authority list for "Reservations" goes both into the yetki
            // field and into authorityBindingSource.
            authorityBindingSource.DataSource = yetki = BelteTixMain.yetki(formName);
            titleBindingSource.DataSource = BelteTixMain.TitleList;
            BoardbindingSource.DataSource = BelteTixMain.BoardList;
            adultTypeBindingSource.DataSource = BelteTixMain.AdultTypeList;
            countryBindingSource.DataSource = BelteTixMain.CountryList;
            RegionSource.DataSource = BelteTixMain.regionList;
            // Must come before FlightSourceRefresh, which filters oInfo; if the two lines were
            // swapped, the initial arrival and departure sources would be built from the empty
            // list created by the field initialiser.
            oInfo = BelteTixMain.FlightList;
            // Excludes SType 3 and 4 only. For example, entries with SType 1, 3 and 4 leave a list
            // holding just the SType 1 entry.
            oService = BelteTixMain.ServiceType.Where(p => !(p.SType == 3 || p.SType == 4)).ToList();
            ServiceSource.DataSource = oService;
            // Passing today for both dates fills the arrival and departure sources with flights
            // whose range covers today, before any reservation date is known.
            FlightSourceRefresh(DateTime.Today, DateTime.Today);
            // Only FlightType is set on the filter; every other filter property keeps the value
            // the FlightFilter constructor gives it.
            FlightFilter f = new FlightFilter();
            f.FlightType = 1;
            // Server calls made inside the constructor. Any exception they throw escapes the
            // constructor, and the form is not created.
            flights = BelteTixMain.rClient.GetOperatorFlights(f);
            flightInsurances = BelteTixMain.rClient.GetFlightInsurances();
            // Comparing with true hides barButtonItem11 only when the parameter is exactly true.
            // In every other case the button keeps the visibility that InitializeComponent gave
            // it.
            if (BelteTixMain.SednaParamater.AllowSaleContract == true)
                barButtonItem11.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;

        }

        /// <summary>
        /// Plain pass-through to acanForm with no checks; null is accepted and returned as is.
        /// </summary>
        public object AcanForm
        {
            // Returns whatever was last stored, or null if nothing was.
            get
            {
                return acanForm;
            }

            // Stores the value without validation or events.
            set
            {
                acanForm = value;
            }
        }

        /// <summary>
        /// The date 1900-01-01 means "leave this side alone": that side's binding source keeps its
        /// previous list instead of being cleared. Ranges are inclusive at both ends and compare
        /// full DateTime values, so time parts count. A flight with BeginDate at midnight on the
        /// first of a month and EndDate at midnight on the tenth matches a midnight transfer date
        /// on the tenth, but not one at noon on the tenth.
        /// </summary>
        private void FlightSourceRefresh(DateTime arrivaltransferDate, DateTime departureTransferDate)
        {
            // Arrival uses flights with RoundTrip 0. Each call builds a new list with ToList, so
            // oInfo itself is never changed or replaced.
            if (arrivaltransferDate != new DateTime(1900, 1, 1))
                FlightArrSource.DataSource = oInfo.Where(r => r.RoundTrip == 0 && arrivaltransferDate >= r.BeginDate && arrivaltransferDate <= r.EndDate).ToList();
            // Departure uses flights with RoundTrip 1 and is checked independently of the arrival
            // date, so either side can be refreshed alone.
            if (departureTransferDate != new DateTime(1900, 1, 1))
                FlightDepSource.DataSource = oInfo.Where(r => r.RoundTrip == 1 && departureTransferDate >= r.BeginDate && departureTransferDate <= r.EndDate).ToList();
        }
        /// <summary>
        /// Rebuilds the customer binding from oReservation, so call it after any add, delete or
        /// state change on ReservationCustomers.
        /// </summary>
        private void CustomerYenile()
        {
            // Customers with State.Deleted stay in ReservationCustomers but are left out of the
            // grid. ToList takes a snapshot, so later changes to the collection are not seen until
            // this method runs again.
            this.CustomerBindingSource.DataSource = oReservation.ReservationCustomers.Where(r => r.State != State.Deleted).ToList();
            // Forces gridControl2 to re-read its data and redraw after the binding source has been
            // given a new list.
            gridControl2.RefreshDataSource();
        }
        #endregion

        #region Kontroller
        /// <summary>
        /// Initialised to null here.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Backstage view tab, button and separator items for the ribbon backstage area.
        /// </summary>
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
        /// gridControl1 and DetailBindingSource are declared together here; nothing in this file
        /// sets DetailBindingSource's data source.
        /// </summary>
        private DevExpress.XtraGrid.GridControl gridControl1;
        private System.Windows.Forms.BindingSource DetailBindingSource;
        /// <summary>
        /// Bar manager, bar and the four dock controls that host the toolbar.
        /// </summary>
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar3;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        /// <summary>
        /// Voucher number text box; it is separate from the VoucherNo property, and nothing here
        /// copies one into the other.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit txtVoucher;
        private DevExpress.XtraEditors.TextEdit code1TextEdit;
        private DevExpress.XtraEditors.TextEdit code2TextEdit;
        private DevExpress.XtraEditors.TextEdit code3TextEdit;
        /// <summary>
        /// Three grid lookup editors, code1 to code3, each with its own popup grid view and
        /// columns.
        /// </summary>
        private DevExpress.XtraEditors.GridLookUpEdit code1LookUpEdit;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn colRemark;
        private DevExpress.XtraGrid.Columns.GridColumn colCode;
        private DevExpress.XtraEditors.GridLookUpEdit code2LookUpEdit;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraGrid.Columns.GridColumn colRemark1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        /// <summary>
        /// Lookup editor for the authority code.
        /// </summary>
        private DevExpress.XtraEditors.LookUpEdit yetkiKoduLookUpEdit;
        private DevExpress.XtraEditors.GridLookUpEdit code3LookUpEdit;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView3;
        private DevExpress.XtraGrid.Columns.GridColumn colRemark2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        /// <summary>
        /// Date editors for the stay's begin and end; nothing here links them to
        /// FlightSourceRefresh.
        /// </summary>
        private DevExpress.XtraEditors.DateEdit dtStyEnd;
        private DevExpress.XtraEditors.DateEdit dtStyBeg;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem2;
        /// <summary>
        /// The customer grid that CustomerYenile refreshes.
        /// </summary>
        private DevExpress.XtraGrid.GridControl gridControl2;
        /// <summary>
        /// Three binding sources for the code defaults lookups; the constructor does not assign any
        /// of them.
        /// </summary>
        private System.Windows.Forms.BindingSource codeDefaultsBindingSource;
        private System.Windows.Forms.BindingSource codeDefaultsBindingSource1;
        private System.Windows.Forms.BindingSource codeDefaultsBindingSource2;
        /// <summary>
        /// The constructor does not assign this reservation binding source.
        /// </summary>
        private System.Windows.Forms.BindingSource ReservationBindingSource;
        /// <summary>
        /// Operator search lookup with its own view and code and name columns.
        /// </summary>
        private DevExpress.XtraEditors.SearchLookUpEdit operatorSearchLookUpEdit;
        private DevExpress.XtraGrid.Views.Grid.GridView searchLookUpEdit1View;
        private DevExpress.XtraGrid.Columns.GridColumn colOperatorCode;
        private DevExpress.XtraGrid.Columns.GridColumn colOperatorName;
        /// <summary>
        /// Bound in the constructor to BelteTixMain.operatorList.
        /// </summary>
        private System.Windows.Forms.BindingSource operatorBindingSource;
        /// <summary>
        /// Bound in the constructor to the authority list for "Reservations".
        /// </summary>
        private System.Windows.Forms.BindingSource authorityBindingSource;
        /// <summary>
        /// Its DataSource is replaced with a new filtered list on every CustomerYenile call.
        /// </summary>
        private System.Windows.Forms.BindingSource CustomerBindingSource;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem5;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit2;
        /// <summary>
        /// Title, hotel, board and adult type sources, each bound in the constructor to the
        /// matching BelteTixMain list.
        /// </summary>
        private System.Windows.Forms.BindingSource titleBindingSource;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit3;
        private System.Windows.Forms.BindingSource hotelBindingSource;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit4;
        private System.Windows.Forms.BindingSource BoardbindingSource;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit5;
        private System.Windows.Forms.BindingSource adultTypeBindingSource;
        private DevExpress.XtraBars.BarButtonItem barButtonItem6;
        private DevExpress.XtraBars.BarButtonItem barButtonItem7;
        private DevExpress.XtraBars.PopupMenu popupMenu1;
        /// <summary>
        /// Room type source; the constructor does not bind it.
        /// </summary>
        private System.Windows.Forms.BindingSource RoomType;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit6;
        private DevExpress.XtraBars.BarButtonItem barButtonItem8;
        private DevExpress.XtraBars.PopupMenu popupMenu2;
        /// <summary>
        /// Memo editor for the voucher note and spin editor for the day count.
        /// </summary>
        private DevExpress.XtraEditors.MemoEdit txtVoucherNot;
        private DevExpress.XtraEditors.SpinEdit spDay;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit7;
        /// <summary>
        /// Bound in the constructor to BelteTixMain.CountryList.
        /// </summary>
        private System.Windows.Forms.BindingSource countryBindingSource;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit8;
        /// <summary>
        /// Holds only RoundTrip 0 flights, rebuilt by FlightSourceRefresh from oInfo.
        /// </summary>
        private System.Windows.Forms.BindingSource FlightArrSource;
        /// <summary>
        /// Popup container editor and two search lookup editors, each with its own popup grid view.
        /// </summary>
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
        /// Holds only RoundTrip 1 flights, rebuilt by FlightSourceRefresh from oInfo.
        /// </summary>
        private System.Windows.Forms.BindingSource FlightDepSource;
        /// <summary>
        /// Stored in Gridlist as bangGrid by the constructor.
        /// </summary>
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridView gridView6;
        /// <summary>
        /// Hotel, dates, room, board, pax, amount and confirmation columns of gridView6.
        /// </summary>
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
        /// <summary>
        /// Bar button and the check editors used as repository items.
        /// </summary>
        private DevExpress.XtraBars.BarButtonItem barButtonItem3;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit2;
        /// <summary>
        /// Stored in Gridlist as Grid by the constructor.
        /// </summary>
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridView gridView4;
        /// <summary>
        /// Customer, source, target and transfer columns of gridView4.
        /// </summary>
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCustomer;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCustomer1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCustomer2;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCustomer3;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCustomer4;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCustomerId;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colRecId1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCustomer5;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colSrc1ID;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTrg1ID;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colArrTransfer;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colDepTransfer;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colSrc2ID;
        /// <summary>
        /// Hotel search lookup editors, each with its own popup view and code and name columns.
        /// </summary>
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
        /// <summary>
        /// Region code and name columns, plus a region search lookup editor with its own view.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colRegionCode;
        private DevExpress.XtraGrid.Columns.GridColumn colRegionName;
        private DevExpress.XtraEditors.Repository.RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit6;
        private DevExpress.XtraGrid.Views.Grid.GridView repositoryItemSearchLookUpEdit6View;
        private DevExpress.XtraGrid.Columns.GridColumn colRegionCode1;
        private DevExpress.XtraGrid.Columns.GridColumn colRegionName1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colSrc4ID;
        /// <summary>
        /// Date repository editors and the source and target from and to columns.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit2;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTrg4ID;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit3;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colSrcFrom;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colSrcTo;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTrgFrom;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTrgTo;
        /// <summary>
        /// Lookup repository editors with their from and to id columns.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit9;
        private DevExpress.XtraGrid.Columns.GridColumn colFromId;
        private DevExpress.XtraGrid.Columns.GridColumn colToId;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit10;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit11;
        private DevExpress.XtraGrid.Columns.GridColumn colFromId1;
        private DevExpress.XtraGrid.Columns.GridColumn colToId1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem4;
        /// <summary>
        /// Reservation id column and the extra buy and sale columns with their totals.
        /// </summary>
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colReservationId;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn ExtraUnboundBuyCol1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn BuyTotalCol;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn ExtraUnboundSaleCol1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn SaleTotalCol;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colSrcTransferType;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTrgTransferType;
        /// <summary>
        /// Bound in the constructor to oService, the ServiceType list without SType 3 and 4.
        /// </summary>
        private System.Windows.Forms.BindingSource ServiceSource;
        /// <summary>
        /// Grid lookup repository editors with their own views and code and remark columns.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit repositoryItemGridLookUpEdit1;
        private DevExpress.XtraGrid.Views.Grid.GridView repositoryItemGridLookUpEdit1View;
        private DevExpress.XtraGrid.Columns.GridColumn colCode1;
        private DevExpress.XtraGrid.Columns.GridColumn colRemark6;
        private DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit repositoryItemGridLookUpEdit2;
        private DevExpress.XtraGrid.Views.Grid.GridView repositoryItemGridLookUpEdit2View;
        private DevExpress.XtraGrid.Columns.GridColumn colCode2;
        private DevExpress.XtraGrid.Columns.GridColumn colRemark7;
        /// <summary>
        /// Bar items, a banded column, a calc editor and further bar buttons.
        /// </summary>
        private DevExpress.XtraBars.BarButtonItem barButtonItem9;
        private DevExpress.XtraBars.BarCheckItem barCheckItem1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem10;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn1;
        private DevExpress.XtraEditors.Repository.RepositoryItemCalcEdit repositoryItemCalcEdit1;
        /// <summary>
        /// The constructor hides this button when AllowSaleContract is true.
        /// </summary>
        private DevExpress.XtraBars.BarButtonItem barButtonItem11;
        /// <summary>
        /// More bar buttons, a banded column and a bar sub item with its buttons.
        /// </summary>
        private DevExpress.XtraBars.BarButtonItem barButtonItem12;
        private DevExpress.XtraBars.BarButtonItem barButtonItem13;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn2;
        private DevExpress.XtraBars.BarSubItem barSubItem1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem14;
        private DevExpress.XtraBars.BarButtonItem barButtonItem15;
        private DevExpress.XtraBars.BarButtonItem barButtonItem16;
        private DevExpress.XtraBars.BarButtonItem barButtonItem17;
        /// <summary>
        /// Button and text and lookup repository editors.
        /// </summary>
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit2;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit12;
        /// <summary>
        /// Market id column for the lookup bound to MarketSource.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colMarketId;
        /// <summary>
        /// Bound in the constructor to BelteTixMain.MarketList.
        /// </summary>
        private System.Windows.Forms.BindingSource MarketSource;
        /// <summary>
        /// Bands and the order column that group the banded views.
        /// </summary>
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand6;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bndOrder;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand7;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand8;
        /// <summary>
        /// Sub menu and its buttons.
        /// </summary>
        private DevExpress.XtraBars.BarSubItem barSubItem2;
        private DevExpress.XtraBars.BarButtonItem barButtonItem18;
        private DevExpress.XtraBars.BarButtonItem barButtonItem19;
        private DevExpress.XtraBars.BarButtonItem barButtonItem20;
        private DevExpress.XtraBars.BarButtonItem barButtonItem21;
        /// <summary>
        /// Root layout control with its group, an item and a splitter.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.SplitterItem splitterItem2;
        /// <summary>
        /// Group control with four labels, and a layout group.
        /// </summary>
        private DevExpress.XtraEditors.GroupControl groupControl5;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup5;
        /// <summary>
        /// More bar buttons and a sub menu.
        /// </summary>
        private DevExpress.XtraBars.BarButtonItem barButtonItem22;
        private DevExpress.XtraBars.BarButtonItem barButtonItem23;
        private DevExpress.XtraBars.BarButtonItem barButtonItem24;
        private DevExpress.XtraBars.BarSubItem barSubItem3;
        private DevExpress.XtraBars.BarButtonItem barButtonItem25;
        private DevExpress.XtraBars.BarButtonItem barButtonItem26;
        private DevExpress.XtraBars.BarButtonItem barButtonItem27;
        /// <summary>
        /// Service and service type columns and the bands that hold them.
        /// </summary>
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colService;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colServiceType;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand4;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand10;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand3;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand5;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand2;
        /// <summary>
        /// Bar button and a panel that holds the twelve text editors below.
        /// </summary>
        private DevExpress.XtraBars.BarButtonItem barButtonItem28;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.TextEdit textEdit12;
        private DevExpress.XtraEditors.TextEdit textEdit11;
        private DevExpress.XtraEditors.TextEdit textEdit10;
        private DevExpress.XtraEditors.TextEdit textEdit9;
        private DevExpress.XtraEditors.TextEdit textEdit8;
        private DevExpress.XtraEditors.TextEdit textEdit7;
        private DevExpress.XtraEditors.TextEdit textEdit6;
        private DevExpress.XtraEditors.TextEdit textEdit5;
        private DevExpress.XtraEditors.TextEdit textEdit4;
        private DevExpress.XtraEditors.TextEdit textEdit3;
        private DevExpress.XtraEditors.TextEdit textEdit2;
        private DevExpress.XtraEditors.TextEdit textEdit1;
        /// <summary>
        /// Tabbed layout group, its pages, and the layout items that place editors on them.
        /// </summary>
        private DevExpress.XtraLayout.TabbedControlGroup tabbedControlGroup1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        /// <summary>
        /// Empty space items that pad the layout.
        /// </summary>
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        /// <summary>
        /// Layout group with one item and a group control holding four labels.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraEditors.GroupControl groupControl6;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        /// <summary>
        /// General-purpose binding source that the constructor does not assign.
        /// </summary>
        private System.Windows.Forms.BindingSource bindingSource1;
        #endregion
    }
}
