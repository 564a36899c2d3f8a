/*
 * Lets a user search package prices and book one of the results. The constructor points each
 * lookup's BindingSource at data, mostly lists cached on BelteTixMain and a few lists fetched once
 * through BelteTixMain.rClient. The search button hands the result of ReturnPrice(false) to
 * hotelPriceItemBindingSource and reports the search time in the window title. SaveReservation
 * combines one chosen PackageReservationItem2 with the form's current operator, passenger counts,
 * dates, currency and transfer choices. It sends the assembled reservation through rClient and
 * shows the returned text. The form editors are therefore shared state that must hold sensible
 * values before SaveReservation is called.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraGrid.Views.Base;
using BelteTix.Data;
using BelteTix.Framework;

namespace BelteTix
{
    public partial class HotelPackagePriceForm : DevExpress.XtraEditors.XtraForm
    {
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
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraEditors.CalcEdit childAge2CalcEdit;
        private DevExpress.XtraEditors.CalcEdit childAge1CalcEdit;
        /// <summary>
        /// SaveReservation reads this as the child count. The conversion follows the same rules as
        /// paxCalcEdit: an empty value gives 0, and a fractional one is rounded to the nearest
        /// integer, with a tie going to the even value.
        /// </summary>
        private DevExpress.XtraEditors.CalcEdit childsCalcEdit;
        /// <summary>
        /// SaveReservation reads this as the adult count through Convert.ToInt32. An empty value
        /// becomes 0, and a fractional one is rounded to the nearest integer with ties going to the
        /// even value, so 2.5 gives 2 and 3.5 gives 4.
        /// </summary>
        private DevExpress.XtraEditors.CalcEdit paxCalcEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        /// <summary>
        /// simpleButton1_Click, named after this button, is the handler that runs the price search
        /// and fills the result binding source.
        /// </summary>
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private System.Windows.Forms.BindingSource regionBindingSource;
        private DevExpress.XtraGrid.Columns.GridColumn colRegionCode;
        private DevExpress.XtraGrid.Columns.GridColumn colRegionName;
        private System.Windows.Forms.BindingSource hotelBindingSource;
        private DevExpress.XtraGrid.Columns.GridColumn colHotelCode;
        private DevExpress.XtraGrid.Columns.GridColumn colHotelName;
        private DevExpress.XtraLayout.LayoutControlItem TarihBas;
        private DevExpress.XtraLayout.LayoutControlItem Tarih;
        private DevExpress.XtraLayout.LayoutControlItem Yildiz;
        private DevExpress.XtraLayout.LayoutControlItem Bolge;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        /// <summary>
        /// Its EditValue becomes the reservation's OperatorId. With nothing selected,
        /// Convert.ToInt32 yields 0, and a value that cannot be read as a number makes the
        /// conversion throw before anything is sent.
        /// </summary>
        private DevExpress.XtraEditors.SearchLookUpEdit operatorSearchLookUpEdit;
        private System.Windows.Forms.BindingSource operatorBindingSource;
        private DevExpress.XtraGrid.Views.Grid.GridView searchLookUpEdit4View;
        private DevExpress.XtraGrid.Columns.GridColumn colOperatorCode;
        private DevExpress.XtraGrid.Columns.GridColumn colOperatorName;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraEditors.CalcEdit childAge5CalcEdit;
        private DevExpress.XtraEditors.CalcEdit childAge4CalcEdit;
        private DevExpress.XtraEditors.CalcEdit childAge3CalcEdit;
        private System.Windows.Forms.BindingSource boardBindingSource;
        private System.Windows.Forms.BindingSource currencyBindingSource;
        private System.Windows.Forms.BindingSource roomTypeBindingSource;
        private DevExpress.XtraEditors.SearchLookUpEdit hotelRoomTypeSearchLookUpEdit;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem17;
        private System.Windows.Forms.BindingSource hotelRoomTypesBindingSource;
        private DevExpress.XtraGrid.Columns.GridColumn colRoomType;
        private DevExpress.XtraGrid.Columns.GridColumn colRoomType1;
        private DevExpress.XtraGrid.Columns.GridColumn colRoomType2;
        private DevExpress.XtraGrid.Columns.GridColumn colRoomType3;
        private DevExpress.XtraEditors.RadioGroup radioGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem18;
        private DevExpress.XtraEditors.SearchLookUpEdit searchLookUpEdit2;
        private System.Windows.Forms.BindingSource mainSource;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView5;
        private DevExpress.XtraGrid.Columns.GridColumn colCode;
        private DevExpress.XtraGrid.Columns.GridColumn colRemark1;
        private DevExpress.XtraEditors.SearchLookUpEdit searchLookUpEdit1;
        private System.Windows.Forms.BindingSource SubSource;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView4;
        private DevExpress.XtraGrid.Columns.GridColumn colCode1;
        private DevExpress.XtraGrid.Columns.GridColumn colRemark2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem20;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem19;
        private DevExpress.XtraEditors.DateEdit saleDateEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem21;
        private System.Windows.Forms.BindingSource SeasonSource;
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
        private DevExpress.XtraEditors.CheckEdit chcAviable;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem28;
        private System.Windows.Forms.BindingSource priceListBindingSource;
        /// <summary>
        /// When checked, SaveReservation adds the return transfer leg (t.Return). That leg is dated
        /// at the reservation end date and typed by searchLookUpEdit5.
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit chDepTransfer;
        /// <summary>
        /// When checked, SaveReservation adds the departure transfer leg (t.Departure). That leg is
        /// dated at the reservation begin date and typed by searchLookUpEdit4.
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit chArrTransfer;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem31;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem32;
        /// <summary>
        /// Holds only regions whose AirPort flag matches AirPortType.Yes, filtered once in the
        /// constructor.
        /// </summary>
        private System.Windows.Forms.BindingSource AirPortSource;
        /// <summary>
        /// Its EditValue is the transfer type id for the return leg. It is read only when
        /// chDepTransfer is checked, so its value is otherwise ignored.
        /// </summary>
        private DevExpress.XtraEditors.SearchLookUpEdit searchLookUpEdit5;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView9;
        /// <summary>
        /// Its EditValue is the transfer type id for the departure leg. It is read only when
        /// chArrTransfer is checked, so its value is otherwise ignored.
        /// </summary>
        private DevExpress.XtraEditors.SearchLookUpEdit searchLookUpEdit4;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView8;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem33;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem34;
        /// <summary>
        /// Filled from rClient.GetServiceTypeList while the form is constructed and not refreshed
        /// afterwards in this class.
        /// </summary>
        private System.Windows.Forms.BindingSource TransferTypeSource;
        private DevExpress.XtraGrid.Columns.GridColumn colCode5;
        private DevExpress.XtraGrid.Columns.GridColumn colCode4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem35;
        private DevExpress.XtraEditors.CalcEdit calcEdit2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem37;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem36;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup10;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup12;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup11;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup13;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup14;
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
        /// <summary>
        /// Filled once from rClient.GetFlightCompanyList when the form is built.
        /// </summary>
        private System.Windows.Forms.BindingSource companySource;
        /// <summary>
        /// Its EditValue becomes the reservation CurrencyId, converted by the same Convert.ToInt32
        /// rules as the operator id, so an empty selection gives 0.
        /// </summary>
        private DevExpress.XtraEditors.LookUpEdit lookUpEdit1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem30;
        /// <summary>
        /// Receives the returned classes whose ClassType equals SubClassType.SubMainClassGrup. The
        /// constructor leaves it unassigned when the class lookup returns nothing.
        /// </summary>
        private System.Windows.Forms.BindingSource SubClassSource;
        /// <summary>
        /// Receives the returned classes whose ClassType equals SubClassType.MainClassGrup. Like
        /// SubClassSource, it is left unassigned when the lookup returns nothing.
        /// </summary>
        private System.Windows.Forms.BindingSource mainClassBindingSource;
        /// <summary>
        /// End of the booking. Its DateTime is used as the reservation EndDate, the hotel
        /// CheckOutDate and the return transfer date.
        /// </summary>
        private DevExpress.XtraEditors.DateEdit dateEdit2;
        /// <summary>
        /// Start of the booking. Its DateTime is used as the reservation BeginDate, the hotel
        /// CheckinDate and the departure transfer date.
        /// </summary>
        private DevExpress.XtraEditors.DateEdit dateEdit1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem38;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem39;
        private DevExpress.XtraEditors.SearchLookUpEdit searchLookUpEdit7;
        private DevExpress.XtraGrid.Views.Grid.GridView searchLookUpEdit7View;
        private DevExpress.XtraGrid.Columns.GridColumn colCode6;
        private DevExpress.XtraGrid.Columns.GridColumn colName;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem40;
        private DevExpress.XtraEditors.CheckEdit checkEdit1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem41;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem42;
        /// <summary>
        /// Receives each search result list. A new DataSource replaces the previous rows rather
        /// than adding to them.
        /// </summary>
        private System.Windows.Forms.BindingSource hotelPriceItemBindingSource;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridView bandedGridView1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colBoardName;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colHotelName1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colRoomTypeName;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCurrencyId;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colRegionName3;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCurrencyPrice;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colDepartureFlightNumber;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colReturnFlightNumber;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridView bandedGridView2;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colPackagePrice;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colDepartureFlight;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colFlightDepartureFrom;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colFlightDepartureTo;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colFlightDepartureArrivalTime;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colFlightReturnFrom;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colFlightReturrnTo;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colFlightReturnDepartureTime;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colFlightReturnArrivalTime;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colDepartureFrom;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colDepartureTo;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colDeparture1DepartureDate;
        private DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit repositoryItemTimeEdit8;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colDepartureArrDate;
        private DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit repositoryItemTimeEdit7;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colReturnFlightNum;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colReturnFrom;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colReturnTo;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colReturn1;
        private DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit repositoryItemTimeEdit5;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colReturn;
        private DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit repositoryItemTimeEdit6;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn colCurrencyId1;
        private DevExpress.XtraGrid.Columns.GridColumn colPrice;
        private DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit repositoryItemTimeEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit repositoryItemTimeEdit2;
        private DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit repositoryItemTimeEdit4;
        private DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit repositoryItemTimeEdit3;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colDepartureAir;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colDepartureClass;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colReturn2;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colReturn3;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colFlightReturnAirline;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colFlightDepartureClass;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colFlightDepartureAirline;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colFlightReturnClass;
        private DevExpress.XtraBars.BarButtonItem barButtonItem2;
        private DevExpress.XtraBars.PopupMenu popupMenu1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colFlightDeparturePrice;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colFlightDepartureDate;
        private DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit repositoryItemTimeEdit9;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colFlightDepartureMarkup;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn2;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colFlightReturnPrice;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colFlightReturnMarkup;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn3;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colFlightInsurancePrice;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colFlightInMarkupPrice;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colHotelPrice;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn4;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn7;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn5;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn6;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colDeparture;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colDeparture1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colReturn4;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colReturn5;
        private DevExpress.XtraEditors.SimpleButton simpleButton3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTransferPrice;
        private DevExpress.XtraBars.BarButtonItem barButtonItem3;
        private DevExpress.XtraEditors.CalcEdit calcEdit3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem43;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand4;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand5;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand6;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand1;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand2;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand3;

        /// <summary>
        /// Created together with the form, so it starts as an empty list rather than null.
        /// </summary>
        List<PriceList> searchPrice = new List<PriceList>();

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Loading order matters: InitializeComponent must run first so the binding sources exist
        /// before their DataSource is set. The cached lists from BelteTixMain are bound directly, so
        /// these lookups share those list instances.
        /// </summary>
        public HotelPackagePriceForm()
        {
            InitializeComponent();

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

            // Unlike the sources above, this one gets a new list built by ToList, holding the
            // regions whose AirPort equals AirPortType.Yes at construction time. A region added to
            // regionList later does not appear here, and a region with any other AirPort value is
            // left out.
            AirPortSource.DataSource = BelteTixMain.regionList.Where(r => r.AirPort ==(int) AirPortType.Yes).ToList();

            // These two lists come from rClient calls made inside the constructor, so building the
            // form waits for them. An exception thrown by either call stops the form from being
            // created at all.
            companySource.DataSource = BelteTixMain.rClient.GetFlightCompanyList("", "");
            TransferTypeSource.DataSource = BelteTixMain.rClient.GetServiceTypeList();
            // The filter asks only for classes of MainClassType.OtherService. ClassType takes a
            // byte, hence the cast from the enum.
            MainClassFilter filter = new MainClassFilter();
            filter.ClassType = (byte)MainClassType.OtherService;
            var regions = BelteTixMain.rClient.GetMainClasses(filter);
            // When the call returns no classes, both class sources keep whatever DataSource they
            // had after InitializeComponent.
            if (regions.Any())
            {
                // The returned classes are split by their own ClassType against SubClassType
                // values. An item equal to SubMainClassGrup goes to SubClassSource, one equal to
                // MainClassGrup goes to mainClassBindingSource, and an item matching neither lands
                // in no source. Each Where is evaluated separately by its own ToList.
                SubClassSource.DataSource = regions.Where(r => r.ClassType == (byte)SubClassType.SubMainClassGrup).ToList();
                mainClassBindingSource.DataSource = regions.Where(r => r.ClassType == (byte)SubClassType.MainClassGrup).ToList();

            }

        }

        /// <summary>
        /// Builds and submits one package booking. Only the board, contract, hotel and room type
        /// ids, the flight legs, the insurance id, the customers and the price come from package.
        /// Passenger counts, dates, operator, currency and transfer choices all come from the
        /// form's current editor values.
        /// </summary>
        internal void SaveReservation(PackageReservationItem2 package)
        {
            // A null package ends the method before anything is read from the form or sent, and no
            // message is shown in that case.
            if (package == null) return;

            int operatorId = Convert.ToInt32(operatorSearchLookUpEdit.EditValue);
            var reservation = new PackageReservationItem();
            reservation.Adult = Convert.ToInt32(paxCalcEdit.EditValue);
            reservation.Child = Convert.ToInt32(childsCalcEdit.EditValue);
            // The same two dates serve as reservation dates, hotel check-in and check-out, and
            // transfer dates. All services of one booking therefore share a single date range
            // taken from the form.
            reservation.BeginDate = dateEdit1.DateTime;
            reservation.EndDate = dateEdit2.DateTime;
            reservation.OperatorId = operatorId;
            // Customers and Price are taken from package as they are. Nothing here recomputes the
            // price from the adult and child counts entered on the form.
            reservation.Customers = package.Customers;
            reservation.Price = package.Price;
            reservation.CurrencyId = Convert.ToInt32(lookUpEdit1.EditValue);

            // The hotel service pairs the package's hotel, room type, board and contract with the
            // form dates, not with any dates carried on package.
            var h = new HotelObject();
            h.BoardId = package.BoardId;
            h.CheckinDate = dateEdit1.DateTime;
            h.CheckOutDate = dateEdit2.DateTime;
            h.ContractId = package.ContractId;
            h.HotelId = package.HotelId;
            h.HotelRoomTypeId = package.HotelRoomTypeId;

            // The flight service carries both flight legs and the insurance id from package, with
            // no form input involved.
            var f = new FlightObject();
            f.Return = package.Return;
            f.Departure = package.Departure;
            f.InsuranceId = package.InsuranceId;

            // Created unconditionally but attached only when at least one transfer box is checked.
            // With just one box checked, the other leg is never assigned here.
            var t = new TransferObject();

            // The departure transfer leg is dated at the booking's begin date. For example, a stay
            // from day 1 to day 8 gets a departure transfer on day 1 and, if chDepTransfer is also
            // checked, a return transfer on day 8.
            if (chArrTransfer.Checked)
            {
                t.Departure = new TransferItem();
                t.Departure.TransferTypeId = Convert.ToInt32(searchLookUpEdit4.EditValue);
                t.Departure.TransferDate = reservation.BeginDate;
            }
            // Mirrors the block above for the return leg, using searchLookUpEdit5 for the type and
            // the end date for the transfer date.
            if (chDepTransfer.Checked)
            {
                t.Return = new TransferItem();
                t.Return.TransferTypeId = Convert.ToInt32(searchLookUpEdit5.EditValue);
                t.Return.TransferDate = reservation.EndDate;
            }

            // Services are registered under the keys Hotel, Flight and Transfer. Hotel and Flight
            // are added on every call, and Transfer only when either transfer box is checked.
            reservation.Services.Add("Hotel", h);
            reservation.Services.Add("Flight", f);
            if (chArrTransfer.Checked || chDepTransfer.Checked)
            {
                reservation.Services.Add("Transfer", t);
            }
            // The returned message text is shown as is. This method neither checks it for success
            // nor clears or updates the form afterwards, so the same inputs remain on screen.
            returnMessage message = BelteTixMain.rClient.InsertPacgkageReservation(reservation);
            DevExpress.XtraEditors.XtraMessageBox.Show(message.Message);

        }

        /// <summary>
        /// Runs a price search and shows how long it took. The stopwatch covers the
        /// ReturnPrice(false) call and the binding assignment, and nothing else.
        /// </summary>
        private void simpleButton1_Click(object sender, EventArgs e)

        {
            // The local shares the Stopwatch type's name. It is created fresh on each click, so
            // the title shows only the latest search time.
            System.Diagnostics.Stopwatch Stopwatch = new System.Diagnostics.Stopwatch();

            // Start Stopwatch //
            Stopwatch.Start();


            // The search result becomes the DataSource of hotelPriceItemBindingSource, swapping
            // out the previous results entirely rather than appending to them.
            hotelPriceItemBindingSource.DataSource = ReturnPrice(false);

            Stopwatch.Stop();
            // Elapsed is a TimeSpan in its default string form. A 1.25 second search, for example,
            // sets the title to "Arama : 00:00:01.2500000".
            this.Text = "Arama : " + Stopwatch.Elapsed;
        }
    }
}
