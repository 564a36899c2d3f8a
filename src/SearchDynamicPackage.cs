/*
 * Builds a DevExpress search form whose editors and banded price grid are fed by binding sources,
 * and runs a timed search when the button is clicked. The constructor first lets
 * InitializeComponent create the controls, then points each lookup binding source at a list shared
 * from BelteTixMain or at a list fetched through BelteTixMain.rClient. After that, a click on
 * simpleButton1 calls ReturnPrice(false) and hands the result to priceListBindingSource. It also
 * writes the measured time of that step into the window title. The binding sources are the state
 * that the constructor and the click handler share.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using BelteTix.Data;

#endregion

namespace BelteTix {
    public partial class SearchDynamicPackage : DevExpress.XtraEditors.XtraForm {
        /// <summary>
        /// The controls, views, columns, layout items and binding sources below are fields of the
        /// partial form class. The constructor touches only the binding sources, and only after
        /// InitializeComponent has run.
        /// </summary>
        private DevExpress.XtraLayout.Converter.LayoutConverter layoutConverter1;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraEditors.SearchLookUpEdit hotelSearchLookUpEdit;
        private DevExpress.XtraGrid.Views.Grid.GridView searchLookUpEdit3View;
        private DevExpress.XtraEditors.DateEdit endDateDateEdit;
        private DevExpress.XtraEditors.DateEdit beginDateDateEdit;
        private DevExpress.XtraEditors.SearchLookUpEdit starSearchLookUpEdit;
        private DevExpress.XtraGrid.Views.Grid.GridView searchLookUpEdit2View;
        private DevExpress.XtraEditors.SearchLookUpEdit regionSearchLookUpEdit;
        private DevExpress.XtraGrid.Views.Grid.GridView searchLookUpEdit1View;
        /// <summary>
        /// Grid control that shows the search results, with grdFlightPrices declared further down
        /// as one of its banded views.
        /// </summary>
        private DevExpress.XtraGrid.GridControl grdControlFlightSearchPackage;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraEditors.CalcEdit childAge2CalcEdit;
        private DevExpress.XtraEditors.CalcEdit childAge1CalcEdit;
        private DevExpress.XtraEditors.CalcEdit childsCalcEdit;
        private DevExpress.XtraEditors.CalcEdit paxCalcEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        /// <summary>
        /// Lookup source for the region editor, pointed in the constructor at the shared region
        /// list.
        /// </summary>
        private System.Windows.Forms.BindingSource regionBindingSource;
        private DevExpress.XtraGrid.Columns.GridColumn colRegionCode;
        private DevExpress.XtraGrid.Columns.GridColumn colRegionName;
        /// <summary>
        /// Lookup source for the hotel editor, pointed in the constructor at the shared hotel list.
        /// </summary>
        private System.Windows.Forms.BindingSource hotelBindingSource;
        private DevExpress.XtraGrid.Columns.GridColumn colHotelCode;
        private DevExpress.XtraGrid.Columns.GridColumn colHotelName;
        private DevExpress.XtraLayout.LayoutControlItem TarihBas;
        private DevExpress.XtraLayout.LayoutControlItem Tarih;
        private DevExpress.XtraLayout.LayoutControlItem Yildiz;
        private DevExpress.XtraLayout.LayoutControlItem Bolge;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraEditors.SearchLookUpEdit operatorSearchLookUpEdit;
        /// <summary>
        /// Lookup source for the operator editor, set in the constructor from
        /// BelteTixMain.operatorList.
        /// </summary>
        private System.Windows.Forms.BindingSource operatorBindingSource;
        private DevExpress.XtraGrid.Views.Grid.GridView searchLookUpEdit4View;
        private DevExpress.XtraGrid.Columns.GridColumn colOperatorCode;
        private DevExpress.XtraGrid.Columns.GridColumn colOperatorName;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraEditors.CalcEdit childAge5CalcEdit;
        private DevExpress.XtraEditors.CalcEdit childAge4CalcEdit;
        private DevExpress.XtraEditors.CalcEdit childAge3CalcEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
        private System.Windows.Forms.BindingSource boardBindingSource;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit2;
        private System.Windows.Forms.BindingSource currencyBindingSource;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit3;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit4;
        private System.Windows.Forms.BindingSource roomTypeBindingSource;
        private DevExpress.XtraEditors.SearchLookUpEdit hotelRoomTypeSearchLookUpEdit;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem17;
        private System.Windows.Forms.BindingSource hotelRoomTypesBindingSource;
        private DevExpress.XtraGrid.Columns.GridColumn colRoomType;
        private DevExpress.XtraGrid.Columns.GridColumn colRoomType1;
        private DevExpress.XtraGrid.Columns.GridColumn colRoomType2;
        private DevExpress.XtraGrid.Columns.GridColumn colRoomType3;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView3;
        private DevExpress.XtraEditors.RadioGroup radioGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem18;
        private DevExpress.XtraGrid.Columns.GridColumn colPacketRemark;
        private DevExpress.XtraGrid.Columns.GridColumn colAmount;
        private DevExpress.XtraGrid.Columns.GridColumn colCurrencyId1;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit5;
        private DevExpress.XtraGrid.Columns.GridColumn colRate;
        private DevExpress.XtraGrid.Columns.GridColumn colLocalAmount;
        private DevExpress.XtraGrid.Columns.GridColumn colStayDate;
        private DevExpress.XtraGrid.Columns.GridColumn colStayDay;
        private DevExpress.XtraEditors.SearchLookUpEdit searchLookUpEdit2;
        /// <summary>
        /// Takes BelteTixMain.MainregionList in the constructor, despite the generic field name.
        /// </summary>
        private System.Windows.Forms.BindingSource mainSource;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView5;
        private DevExpress.XtraGrid.Columns.GridColumn colCode;
        private DevExpress.XtraGrid.Columns.GridColumn colRemark1;
        private DevExpress.XtraEditors.SearchLookUpEdit searchLookUpEdit1;
        /// <summary>
        /// Takes BelteTixMain.SubregionList in the constructor, despite the generic field name.
        /// </summary>
        private System.Windows.Forms.BindingSource SubSource;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView4;
        private DevExpress.XtraGrid.Columns.GridColumn colCode1;
        private DevExpress.XtraGrid.Columns.GridColumn colRemark2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem20;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem19;
        private DevExpress.XtraEditors.DateEdit saleDateEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem21;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit6;
        /// <summary>
        /// Receives BelteTixMain.SeasonList in the constructor.
        /// </summary>
        private System.Windows.Forms.BindingSource SeasonSource;
        /// <summary>
        /// Receives BelteTixMain.HotelCategoryList in the constructor.
        /// </summary>
        private System.Windows.Forms.BindingSource KatagoriSource;
        private DevExpress.XtraGrid.Columns.GridColumn colCode2;
        private DevExpress.XtraEditors.SearchLookUpEdit boardSearch;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem22;
        private DevExpress.XtraGrid.Columns.GridColumn colCode3;
        private DevExpress.XtraGrid.Columns.GridColumn colRemark3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private DevExpress.XtraEditors.SimpleButton simpleButton2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem23;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar3;
        private DevExpress.XtraBars.BarSubItem barSubItem1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup7;
        private DevExpress.XtraEditors.CalcEdit calcEdit1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem24;
        private DevExpress.XtraEditors.CheckEdit chkRelease;
        private DevExpress.XtraEditors.CheckEdit chkStop;
        private DevExpress.XtraEditors.CheckEdit chkKontenjan;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem25;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem26;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem27;
        /// <summary>
        /// Banded view whose columns carry hotel, room, region, stop-sale, release, quota,
        /// transfer, insurance, markup and package price fields for each result row.
        /// </summary>
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridView grdFlightPrices;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colPrice;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colExtraPrice;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colContractPrice;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colHotelCode1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colHotelName1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colRoomTypeId;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colHotelRoomRemark;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colStarCode;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colSubRegionRemark;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colSubRegionRemark1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colMainRagionRemark;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colStopSaleRemark;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colReleaseRemark;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colQuotaRemark;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colOperatorId;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colRemark;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colSeasonId;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colBoardId;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCurrencyId;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colPacketRemark1;
        private DevExpress.XtraEditors.CheckEdit chcAviable;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem28;
        /// <summary>
        /// Holds the result of the latest search. Each click on simpleButton1 replaces its
        /// DataSource with a fresh ReturnPrice(false) result, so earlier results are not kept here.
        /// </summary>
        private System.Windows.Forms.BindingSource priceListBindingSource;
        private DevExpress.XtraEditors.CheckEdit chDepTransfer;
        private DevExpress.XtraEditors.CheckEdit chArrTransfer;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem31;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem32;
        /// <summary>
        /// Receives a filtered copy of the region list that holds only entries whose AirPort value
        /// equals 1.
        /// </summary>
        private System.Windows.Forms.BindingSource AirPortSource;
        private DevExpress.XtraEditors.SearchLookUpEdit searchLookUpEdit5;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView9;
        private DevExpress.XtraEditors.SearchLookUpEdit searchLookUpEdit4;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView8;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem33;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem34;
        /// <summary>
        /// Receives whatever rClient.GetServiceTypeList returns when the form is built.
        /// </summary>
        private System.Windows.Forms.BindingSource TransferTypeSource;
        private DevExpress.XtraGrid.Columns.GridColumn colCode5;
        private DevExpress.XtraGrid.Columns.GridColumn colCode4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem35;
        private DevExpress.XtraEditors.CalcEdit calcEdit2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem37;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem36;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTransferCurrencyPrice;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTransferCurrency;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTransferPrice;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup10;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup12;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup11;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup13;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup14;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colMinStayDay;
        private DevExpress.XtraEditors.SearchLookUpEdit searchLookUpEdit3;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
        private DevExpress.XtraEditors.SearchLookUpEdit searchLookUpEdit6;
        private DevExpress.XtraGrid.Views.Grid.GridView searchLookUpEdit6View;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem29;
        private DevExpress.XtraGrid.Columns.GridColumn colRegionCode2;
        private DevExpress.XtraGrid.Columns.GridColumn colRegionName2;
        private DevExpress.XtraGrid.Columns.GridColumn colRegionCode1;
        private DevExpress.XtraGrid.Columns.GridColumn colRegionName1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView10;
        private DevExpress.XtraGrid.Columns.GridColumn colArrivalId;
        private DevExpress.XtraGrid.Columns.GridColumn colArrivalPrice;
        private DevExpress.XtraGrid.Columns.GridColumn colArrivalSeat;
        private DevExpress.XtraGrid.Columns.GridColumn colBeginDate;
        private DevExpress.XtraGrid.Columns.GridColumn colCompanyId;
        private DevExpress.XtraGrid.Columns.GridColumn colCurrencyId2;
        private DevExpress.XtraGrid.Columns.GridColumn colDepartureCompanyId;
        private DevExpress.XtraGrid.Columns.GridColumn colDepartureContractPrice;
        private DevExpress.XtraGrid.Columns.GridColumn colDepartureId;
        private DevExpress.XtraGrid.Columns.GridColumn colDeparturePrice;
        private DevExpress.XtraGrid.Columns.GridColumn colDepartureSeat;
        private DevExpress.XtraGrid.Columns.GridColumn colEndDate;
        private DevExpress.XtraGrid.Columns.GridColumn colTotalPrice;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colEndDate1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colBeginDate1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridView bandedGridView1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colArrivalPrice1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colDeparturePrice1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTotalPrice1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCurrencyId3;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colArrivalCompanyId;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colArrivalFLightCode;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colArrivalFlightClass;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colBeginDate2;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colArrivalSeat1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colDepartureCompanyId1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colDepartureFlightCode;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colDepartureFlightClass;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colEndDate2;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colDepartureSeat1;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit8;
        /// <summary>
        /// Receives the flight company list fetched once in the constructor. It is not refreshed
        /// while the form stays open.
        /// </summary>
        private System.Windows.Forms.BindingSource companySource;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit7;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colArrivalFlightPrice;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colDepartureFlightPrice;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colArrivalFlightCode1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colArrivalFlightClass1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colDepartureFlightCode1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colDepartureFlightClass1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colArrivalId1;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit10;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colDepartureId1;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit9;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colArrivalSeat2;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colDepartureSeat2;
        private DevExpress.XtraEditors.LookUpEdit lookUpEdit1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem30;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colInsurancePrice;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colInsuranceMarkupPrice;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colFlightMarkupPrice;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colHotelMarkupPrice;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTransferMarkupPrice;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTotalPackagePrice;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCommisionPrice;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colPackagePrice;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn2;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colInsurancePrice1;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand2;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand3;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand7;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand8;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand9;
        /// <summary>
        /// Receives only the entries with ClassType 2 from the GetMainClasses result, and only when
        /// that result has at least one entry.
        /// </summary>
        private System.Windows.Forms.BindingSource SubClassSource;
        /// <summary>
        /// Receives only the entries with ClassType 1 from the same GetMainClasses result. It is
        /// left as set by InitializeComponent when that result is empty.
        /// </summary>
        private System.Windows.Forms.BindingSource mainClassBindingSource;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit12;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit11;
        private DevExpress.XtraEditors.DateEdit dateEdit2;
        private DevExpress.XtraEditors.DateEdit dateEdit1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem38;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem39;
        private DevExpress.XtraEditors.SearchLookUpEdit searchLookUpEdit7;
        private DevExpress.XtraGrid.Views.Grid.GridView searchLookUpEdit7View;
        private DevExpress.XtraGrid.Columns.GridColumn colCode6;
        private DevExpress.XtraGrid.Columns.GridColumn colName;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem40;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand4;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand5;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colArrivalSubClassId;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit14;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand6;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colDepartureSubClassId;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit13;
        /// <summary>
        /// Starts null, and only InitializeComponent or the form's disposal would set or use it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Fills every lookup list before the form is shown, so the editors and grid columns bound
        /// to these sources have their values when the staff first open a drop-down. Lists that
        /// come from BelteTixMain are shared with the rest of the program, while the airport,
        /// company, transfer type and class lists are built here by the service calls.
        /// </summary>
        public SearchDynamicPackage() {
            // The binding source fields are null until InitializeComponent has created them. The
            // assignments below must therefore follow this call, or the first one would throw a
            // NullReferenceException.
            InitializeComponent();
            // Region, hotel, operator, board, currency, room type, region, category and season
            // lists are the shared instances from BelteTixMain, so this form sees the same objects
            // as every other screen that binds to them.
            regionBindingSource.DataSource = BelteTixMain.regionList;
            hotelBindingSource.DataSource = BelteTixMain.hotelList;
            operatorBindingSource.DataSource = BelteTixMain.operatorList;
            boardBindingSource.DataSource = BelteTixMain.BoardList;
            currencyBindingSource.DataSource = BelteTixMain.currencyList;
            roomTypeBindingSource.DataSource = BelteTixMain.RoomTypeList;
            SubSource.DataSource = BelteTixMain.SubregionList;
            mainSource.DataSource = BelteTixMain.MainregionList;
            KatagoriSource.DataSource = BelteTixMain.HotelCategoryList;
            SeasonSource.DataSource = BelteTixMain.SeasonList;
            // ToList takes a snapshot, so regions added to BelteTixMain.regionList later, or whose
            // AirPort flag changes, do not show in the airport editors until the form is built
            // again. For example, with three regions whose AirPort values are 1, 0 and 1, the
            // source holds two entries.
            AirPortSource.DataSource =  BelteTixMain.regionList.Where(r => r.AirPort == 1).ToList();
            // This service call runs during construction, so opening the form waits for it, and
            // any exception it throws escapes the constructor and the form is not created.
            companySource.DataSource = BelteTixMain.rClient.GetFlightCompanyList("", "");
            // GetServiceTypeList is fetched on each construction as well, so every new instance of
            // this form asks the service again rather than reusing an earlier list.
            TransferTypeSource.DataSource = BelteTixMain.rClient.GetServiceTypeList();
            // Only the ClassType value 3 is set on the filter. The rest of the filter is left at
            // its defaults when passed to GetMainClasses.
            var filter = new MainClassFilter { ClassType = 3 };
            // The result is enumerated up to three times (Any and two Where filters). It must not
            // be null, because Any would throw ArgumentNullException.
            var mainClassList = BelteTixMain.rClient.GetMainClasses(filter);
            // With an empty result both class sources keep what InitializeComponent gave them,
            // rather than being set to empty lists.
            if (mainClassList.Any()) {
                // Entries whose ClassType is neither 2 nor 1 fall into neither source and are
                // dropped. For example, a result with ClassType values 1, 2, 2 and 5 gives
                // SubClassSource two entries and mainClassBindingSource one.
                SubClassSource.DataSource = mainClassList.Where(r => r.ClassType == 2).ToList();
                mainClassBindingSource.DataSource = mainClassList.Where(r => r.ClassType == 1).ToList();
            }
        }



        /// <summary>
        /// A PriceList list created empty with each form instance. Neither the constructor nor the
        /// click handler reads or assigns it.
        /// </summary>
        List<PriceList> searchPrice = new List<PriceList>();

        /// <summary>
        /// Runs one search per click on the UI thread, so the form does not respond until
        /// ReturnPrice returns and the grid has been rebound.
        /// </summary>
        private void simpleButton1_Click(object sender, EventArgs e) {
            // A new Stopwatch is made on each click, so the title always shows the time of the
            // latest search alone and never a running total.
            var stop = new System.Diagnostics.Stopwatch();
            stop.Start();
            // The timing covers both the ReturnPrice(false) call and the DataSource assignment.
            // Setting DataSource resets the binding source and its bound grid, so any rebinding
            // work done during that assignment counts toward the time.
            priceListBindingSource.DataSource =ReturnPrice(false);
            stop.Stop();
            // TimeSpan.ToString uses the constant format, so a search of one and a quarter seconds
            // sets the title to "Arama : 00:00:01.2500000". Any earlier form title is overwritten
            // on the first click.
            Text ="Arama : " +  stop.Elapsed.ToString();
        }
    }
}
