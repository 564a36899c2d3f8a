/*
 * Defines a DevExpress XtraForm, one part of a partial class, whose grids, lookup editors and
 * layout groups take their choice lists from lists held on BelteTixMain. Construction runs
 * InitializeComponent first and then points each lookup BindingSource at the matching BelteTixMain
 * list, so the editors show those lists as soon as the form is shown. Callers configure the form
 * through public properties such as MainObject, IsTicket and CrossType. The properties
 * MainOperatorId and IsOnlyTransfer can only be set from inside the assembly. One handler, shared
 * by search lookups, clears an editor's value when its Delete button is pressed. Most remaining
 * members are fields that hold the form's controls.
 */
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;      
using DevExpress.XtraReports.UI;
using BelteTix.Data;
using BelteTix.Framework;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;
using BelteTix.Integrations.Services;

namespace BelteTix
{
    public partial class CrossDefination : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// The constructor does not assign this service, so it is null unless another member of the
        /// class sets it before it is used.
        /// </summary>
        private BelteTix.Integrations.Services.ZenbeTorContractService service;

        /// <summary>
        /// This binding source gets no DataSource in the constructor, unlike operatorBindingSource
        /// on the next line, which the constructor points at BelteTixMain.operatorList.
        /// </summary>
        private System.Windows.Forms.BindingSource formGroupBindingSource3;
        private System.Windows.Forms.BindingSource operatorBindingSource;
        /// <summary>
        /// A public get and set, so any caller can replace the ResCrossMain instance the form works
        /// on at any time; nothing in this part checks it for null.
        /// </summary>
        public BelteTix.Data.ResCrossMain MainObject { get; set; }
        /// <summary>
        /// The internal setter means only code in the same assembly can set the operator id.
        /// Outside callers can read it, and it stays 0 until it is set.
        /// </summary>
        public int MainOperatorId { get; internal set; }

        /// <summary>
        /// This list and the HotelRoomTypeList below start as empty list instances rather than
        /// null. Code that enumerates or adds to them before they are filled therefore sees zero
        /// items and does not throw.
        /// </summary>
        List<CrossDef> CrossDeffList = new List<CrossDef>();
        List<HotelRoomType> HotelRoomTypeList = new List<HotelRoomType>();
        /// <summary>
        /// The three ValueObjectBase lists start empty, one each for hotels, rooms and boards.
        /// Their contents depend entirely on what later code adds.
        /// </summary>
        List<ValueObjectBase> SourceHotels = new List<ValueObjectBase>();
        List<ValueObjectBase> SourceRooms = new List<ValueObjectBase>();
        List<ValueObjectBase> SourceBoards = new List<ValueObjectBase>();
        /// <summary>
        /// These fields have no access modifier, so C# makes them private, just like the explicitly
        /// private fields further down.
        /// </summary>
        DevExpress.XtraGrid.Views.Grid.GridView gridView10;
        DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        DevExpress.XtraGrid.Columns.GridColumn colOperatorRoomName;
        DevExpress.XtraGrid.Columns.GridColumn colSpecialCode;
        DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit14;
        private BindingSource adultTypeBindingSource;
        private BarButtonItem barButtonItem7;
        /// <summary>
        /// Like MainOperatorId, this flag can only be set within the assembly. It reads false until
        /// then.
        /// </summary>
        public bool IsOnlyTransfer { get; internal set; }

        /// <summary>
        /// Construction order matters: controls are set up first, then the lookup sources are given
        /// their lists. Creating the form therefore does not depend on any property that a caller
        /// sets afterwards.
        /// </summary>
        public CrossDefination()
        {
            // InitializeComponent must come before the DataSource assignments. Those assignments
            // dereference BindingSource fields that have no initializer, so if the fields were
            // still null, each line would throw NullReferenceException.
            InitializeComponent();
            // Each DataSource keeps the object that the BelteTixMain member returns at this moment.
            // If BelteTixMain later replaces one of these lists with a new instance, this form's
            // lookups go on showing the old one until the assignment is made again. Changes made
            // inside the same list object are still seen through the binding.
            operatorBindingSource.DataSource = BelteTixMain.operatorList;
            seasonBindingSource.DataSource = BelteTixMain.SeasonList;
            regionBindingSource.DataSource = BelteTixMain.regionList;
            hotelBindingSource.DataSource = BelteTixMain.hotelList;

            operatorBindingSource.DataSource = BelteTixMain.operatorList;
            seasonBindingSource.DataSource = BelteTixMain.SeasonList;
            // boardBindingSource and roomTypeBindingSource back lookup editors whose rows come
            // from BelteTixMain. An editor's choices are exactly the items of the list assigned
            // here.
            boardBindingSource.DataSource = BelteTixMain.BoardList;
            roomTypeBindingSource.DataSource = BelteTixMain.RoomTypeList;
            mainRegionBindingSource.DataSource = BelteTixMain.MainregionList;
            tourBindingSource1.DataSource = BelteTixMain.tourList;
            // The service type source and the flight source follow the same pattern as the hotel
            // and region sources. Each one reads the BelteTixMain member once, at construction.
            ServiceTypeSource.DataSource = BelteTixMain.ServiceType;
            FlightSource.DataSource = BelteTixMain.FlightList;
            // adultTypeBindingSource is declared near the top of this part. guideBindingSource,
            // currencyBindingSource and countryBindingSource are declared near the end, yet all
            // are filled in this same block.
            adultTypeBindingSource.DataSource = BelteTixMain.AdultTypeList;
            guideBindingSource.DataSource = BelteTixMain.guideList;
            currencyBindingSource.DataSource = BelteTixMain.currencyList;
            countryBindingSource.DataSource = BelteTixMain.CountryList;
        }

        /// <summary>
        /// A plain public flag with no backing logic here. It reads false until a caller sets it,
        /// and this part of the class never reads it.
        /// </summary>
        public bool IsTicket { get; set; }
        /// <summary>
        /// An integer with no range check, so any int can be stored. It reads 0 until a caller
        /// assigns a value.
        /// </summary>
        public int CrossType { get; set; }

        /// <summary>
        /// The handler casts sender instead of naming a specific control, so one handler can serve
        /// any SearchLookUpEdit. If it is attached to an editor of a different type, the cast
        /// throws InvalidCastException when the Delete button is pressed.
        /// </summary>
        private void OperatorlookUpEdit2_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // Only the predefined Delete button is acted on; clicks on any other editor button
            // fall through with no effect. Setting EditValue to null clears the selection, so the
            // bound field receives null rather than a previous value.
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)
            {
                ((SearchLookUpEdit)sender).EditValue = null;
            }
        }

        #region 綁定欄位


        /// <summary>
        /// Holds the grid's main binding source, date editors and the id, region and operator
        /// columns grouped under the region heading above.
        /// </summary>
        private System.Windows.Forms.BindingSource CrossDeffbindingSource1;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn colRegionRecId;
        private System.Windows.Forms.BindingSource hotelBindingSource;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit2;
        private DevExpress.XtraGrid.Columns.GridColumn colOperatorGroupId2;
        private DevExpress.XtraGrid.Columns.GridColumn colOperatorRecId3;
        private DevExpress.XtraGrid.Columns.GridColumn colOperatorRegionCode;
        private DevExpress.XtraGrid.Columns.GridColumn colRecId3;
        #endregion
        /// <summary>
        /// The bar manager owns the toolbar bar3, its button items and the four dock controls. The
        /// dock controls are the edges of the form where bars can sit.
        /// </summary>
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar3;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem2;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;

        /// <summary>
        /// 必要的設計工具變數。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// A lookup for seasons, paired with simpleButton1. seasonBindingSource, declared further
        /// down, is the source the constructor fills from BelteTixMain.SeasonList.
        /// </summary>
        private DevExpress.XtraEditors.LookUpEdit SeasonlookUpEdit1;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit2;
        private System.Windows.Forms.BindingSource boardBindingSource;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit3;

        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit3;

        private DevExpress.XtraGrid.Columns.GridColumn colRoomTypeId;
        private System.Windows.Forms.BindingSource hotelRoomTypeBindingSource;
      

        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit5;
      

        private System.Windows.Forms.BindingSource subRegionBindingSource;
     
        private BarButtonItem barButtonItem3;
        private GridColumn colHotelRoomType1;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit6;
        private GridColumn colHotelRoomType;
        private GridColumn colHotelRoomTypeRecId;
        private BindingSource hotelRoomTypeBindingSource1;
        private BindingSource regionBindingSource;
        private BarButtonItem barButtonItem4;
        private BarButtonItem barButtonItem5;
        private GridColumn colHotelRoomType2;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit4;
        private BindingSource roomTypeBindingSource;
        /// <summary>
        /// OperatorlookUpEdit2 is a SearchLookUpEdit, the type the ButtonClick handler above casts
        /// its sender to. Its drop-down grid, searchLookUpEdit1View, shows the operator code and
        /// name columns.
        /// </summary>
        private SearchLookUpEdit OperatorlookUpEdit2;
        private DevExpress.XtraGrid.Views.Grid.GridView searchLookUpEdit1View;
        private GridColumn colOperatorCode;
        private GridColumn colOperatorName;
        /// <summary>
        /// A second search lookup with its own view, gridView5. mainRegionBindingSource, declared
        /// on the next line, is the source the constructor fills from BelteTixMain.MainregionList.
        /// </summary>
        private SearchLookUpEdit searchLookUpEdit1;
        private BindingSource mainRegionBindingSource;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView5;
        private GridColumn gridColumn1;
        private GridColumn gridColumn2;
        /// <summary>
        /// Four binding sources, one each for hotel operator, board, room type and region lists.
        /// None of them is assigned in the constructor, so their data has to come from elsewhere.
        /// </summary>
        private BindingSource crossHotelOperatorListBindingSource;
        private BindingSource crossBoardListBindingSource;
        private BindingSource crossRoomTypeListBindingSource;
        private BindingSource crossRegionListBindingSource;
        /// <summary>
        /// Repository items are editor templates that grid cells borrow while being edited or
        /// drawn. One repository item can back several columns, and changing its DataSource affects
        /// every column that uses it.
        /// </summary>
        private RepositoryItemGridLookUpEdit repositoryItemGridLookUpEdit1;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit7;
        private DevExpress.XtraGrid.Views.Grid.GridView repositoryItemGridLookUpEdit1View;
        private GridColumn colRemark;
        private GridColumn colRoomTypeId1;
        private RepositoryItemGridLookUpEdit AllrepositoryItemGridLookUpEdit2;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit8;
        private DevExpress.XtraGrid.Views.Grid.GridView repositoryItemGridLookUpEdit2View;
        private GridColumn colRemark1;
        private BarButtonItem barButtonItem6;
        private GridColumn colSalesBegin;
        private GridColumn colSalesEnd;
        private GridColumn colSalesBegin1;
        private GridColumn colSalesEnd1;
        private GridColumn colSalesBegin2;
        private GridColumn colSalesEnd2;
        private GridColumn colSourceId;
        /// <summary>
        /// HotelCrossSource, BoardCrossSource and RoomCrossSource each sit beside a
        /// RepositoryItemSearchLookUpEdit and its view. colSourceId, colSourceId1 and colSourceId2
        /// are the matching SourceId columns.
        /// </summary>
        private BindingSource HotelCrossSource;
        private RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit1;
        private DevExpress.XtraGrid.Views.Grid.GridView repositoryItemSearchLookUpEdit1View;
        private GridColumn colName;
        private GridColumn colSourceId1;
        private RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit2;
        private BindingSource BoardCrossSource;
        private DevExpress.XtraGrid.Views.Grid.GridView repositoryItemSearchLookUpEdit2View;
        private GridColumn colId;
        private GridColumn colName1;
        private GridColumn colSourceId2;
        private RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit3;
        private BindingSource RoomCrossSource;
        private DevExpress.XtraGrid.Views.Grid.GridView repositoryItemSearchLookUpEdit3View;
        private GridColumn colId1;
        private GridColumn colName2;
        private GridColumn colId2;

        /// <summary>
        /// The layout control arranges the form's controls. Each LayoutControlItem wraps one
        /// control, and the groups and tabbed group nest them into pages.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.TabbedControlGroup tabbedControlGroup1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private LayoutControlItem layoutControlItem4;
        private LayoutControlGroup layoutControlGroup4;
        private LayoutControlItem layoutControlItem5;
        private LayoutControlGroup layoutControlGroup5;
        private LayoutControlItem layoutControlItem6;
        private LayoutControlGroup layoutControlGroup6;
        private LayoutControlItem layoutControlItem7;
        private LayoutControlItem layoutControlItem8;
        private EmptySpaceItem emptySpaceItem1;
        /// <summary>
        /// gridControl6 and gridControl5 are paired with crossFlightBindingSource and
        /// crossTransferTypeBindingSource respectively, with the flight and transfer type columns
        /// declared alongside.
        /// </summary>
        private DevExpress.XtraGrid.GridControl gridControl6;
        private BindingSource crossFlightBindingSource;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView7;
        private GridColumn colFlightId;
        private GridColumn colOperatorFlight;
        private DevExpress.XtraGrid.GridControl gridControl5;
        private BindingSource crossTransferTypeBindingSource;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView6;
        private GridColumn colRecId5;
        private GridColumn colOperatorId1;
        private GridColumn colTransferTypeId;
        private GridColumn colOperatorTransferType;
        private LayoutControlGroup layoutControlGroup7;
        private LayoutControlItem layoutControlItem9;
        private LayoutControlGroup layoutControlGroup8;
        private LayoutControlItem layoutControlItem10;
        /// <summary>
        /// ServiceTypeSource and FlightSource are the two sources in this block that the
        /// constructor fills, from ServiceType and FlightList.
        /// </summary>
        private BindingSource ServiceTypeSource;
        private RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit4;
        private BindingSource FlightSource;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit10;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit11;
        private DevExpress.XtraGrid.Views.Grid.GridView repositoryItemSearchLookUpEdit4View;
        private GridColumn colFlightCode;
        private GridColumn colFromId;
        private GridColumn colToId;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit9;
        /// <summary>
        /// barButton_Log is the only bar item in this part named for what it opens. The others are
        /// numbered barButtonItem1 to barButtonItem7.
        /// </summary>
        private BarButtonItem barButton_Log;
        private LayoutControlGroup layoutControlGroup9;
        /// <summary>
        /// gridControl7 and gridView8 hold operator entries through crossOperatorsBindingSource.
        /// Each row carries an operator id, text, validity dates and sales dates.
        /// </summary>
        private DevExpress.XtraGrid.GridControl gridControl7;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView8;
        private LayoutControlItem layoutControlItem11;
        private BindingSource crossOperatorsBindingSource;
        private GridColumn colOperatorId;
        private RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit5;
        private DevExpress.XtraGrid.Views.Grid.GridView repositoryItemSearchLookUpEdit5View;
        private GridColumn colOperatorCode1;
        private GridColumn colOperatorName1;
        private GridColumn colOperatorText;
        private GridColumn colBeginDate3;
        private GridColumn colEndDate3;
        private GridColumn colSalesBegin3;
        private GridColumn colSalesEnd3;
        private RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit6;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit12;
        private DevExpress.XtraGrid.Views.Grid.GridView repositoryItemSearchLookUpEdit6View;
        private GridColumn colHotelName;
        private GridColumn colRegion;
        /// <summary>
        /// Eight record user and record date column pairs follow, named with no suffix and with
        /// suffixes 1 through 7. Nothing in these declarations says which view each pair belongs
        /// to.
        /// </summary>
        private GridColumn colRecordUser;
        private GridColumn colRecordDate;
        private GridColumn colRecordUser6;
        private GridColumn colRecordDate6;
        private GridColumn colRecordUser4;
        private GridColumn colRecordDate4;
        private GridColumn colRecordUser5;
        private GridColumn colRecordDate5;
        private GridColumn colRecordUser1;
        private GridColumn colRecordDate1;
        private GridColumn colRecordUser3;
        private GridColumn colRecordDate3;
        private GridColumn colRecordUser2;
        private GridColumn colRecordDate2;
        private LayoutControlGroup layoutControlGroup10;
        /// <summary>
        /// gridControl8 with crossSeasonBindingSource and gridView9 carries season id and operator
        /// season columns, plus a lookup and a search lookup for choosing values.
        /// </summary>
        private DevExpress.XtraGrid.GridControl gridControl8;
        private BindingSource crossSeasonBindingSource;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView9;
        private GridColumn colSeasonId;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit13;
        private GridColumn colOperatorSeason;
        private GridColumn colRecordUser7;
        private GridColumn colRecordDate7;
        private RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit7;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView17;
        private GridColumn gridColumn27;

        /// <summary>
        /// colSeason, its lookup repositoryItemLookUpEdit1 and seasonBindingSource sit together.
        /// The constructor assigns BelteTixMain.SeasonList to seasonBindingSource.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colSeason;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
        private System.Windows.Forms.BindingSource seasonBindingSource;

        /// <summary>
        /// The first four grid controls each have a matching GridView. The column groups below
        /// reuse the same suffix scheme, so colRecId, colRecId1 and colRecId2 are three separate
        /// column objects.
        /// </summary>
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.GridControl gridControl2;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraGrid.GridControl gridControl3;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView3;
        private DevExpress.XtraGrid.GridControl gridControl4;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView4;
        private DevExpress.XtraGrid.Columns.GridColumn colAuthority;
        private DevExpress.XtraGrid.Columns.GridColumn colHotelRecId;
        private DevExpress.XtraGrid.Columns.GridColumn colOperatorHotelCode;
        private DevExpress.XtraGrid.Columns.GridColumn colOperatorRecId2;
        private DevExpress.XtraGrid.Columns.GridColumn colRecId;
        private DevExpress.XtraGrid.Columns.GridColumn colBeginDate;
        private DevExpress.XtraGrid.Columns.GridColumn colEndDate;

        private DevExpress.XtraGrid.Columns.GridColumn colAuthority1;
        private DevExpress.XtraGrid.Columns.GridColumn colBeginDate1;
        private DevExpress.XtraGrid.Columns.GridColumn colBoardRecId;
        private DevExpress.XtraGrid.Columns.GridColumn colEndDate1;
        private DevExpress.XtraGrid.Columns.GridColumn colHotelRecId1;
        private DevExpress.XtraGrid.Columns.GridColumn colOperatorBoardCode;
        private DevExpress.XtraGrid.Columns.GridColumn colOperatorGroupId1;
        private DevExpress.XtraGrid.Columns.GridColumn colOperatorRecId1;
        private DevExpress.XtraGrid.Columns.GridColumn colRecId1;
        private DevExpress.XtraGrid.Columns.GridColumn colSeason1;
        private DevExpress.XtraGrid.Columns.GridColumn colAuthority2;
        private DevExpress.XtraGrid.Columns.GridColumn colBeginDate2;
        private DevExpress.XtraGrid.Columns.GridColumn colEndDate2;
        private DevExpress.XtraGrid.Columns.GridColumn colOperatorAdult;
        private DevExpress.XtraGrid.Columns.GridColumn colOperatorChild;
        private DevExpress.XtraGrid.Columns.GridColumn colOperatorGroupId;
        private DevExpress.XtraGrid.Columns.GridColumn colOperatorInfant;
        private DevExpress.XtraGrid.Columns.GridColumn colOperatorRecId;
        private DevExpress.XtraGrid.Columns.GridColumn colOperatorRoomCode;
        private DevExpress.XtraGrid.Columns.GridColumn colRecId2;
        private DevExpress.XtraGrid.Columns.GridColumn colSeason2;
        private LayoutControlGroup layoutControlGroup11;
        private LayoutControlItem layoutControlItem13;
        private LayoutControlGroup layoutControlGroup12;
        private LayoutControlItem layoutControlItem14;
        private LayoutControlGroup layoutControlGroup13;
        private LayoutControlItem layoutControlItem15;
        /// <summary>
        /// tourBindingSource1 is filled in the constructor from BelteTixMain.tourList.
        /// tourTypeBindingSource, declared a few lines below, is not filled there.
        /// </summary>
        private BindingSource tourBindingSource1;
        private DevExpress.XtraGrid.GridControl gridControl9;
        private BindingSource crossTourBindingSource;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView11;
        private GridColumn gridColumn3;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit15;
        private GridColumn gridColumn4;
        private GridColumn gridColumn8;
        private GridColumn gridColumn9;
        private RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit8;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView12;
        private GridColumn gridColumn10;
        private GridColumn gridColumn11;
        private GridColumn gridColumn12;
        private BindingSource tourTypeBindingSource;
        private BindingSource guideBindingSource;
        private BindingSource currencyBindingSource;
        /// <summary>
        /// gridControl11 works over crossCurrencvyBindingSource, and gridControl10 over
        /// crossGuideBindingSource. Each grid has its own lookup and search lookup, with gridColumn
        /// fields numbered 13 to 26.
        /// </summary>
        private DevExpress.XtraGrid.GridControl gridControl11;
        private BindingSource crossCurrencvyBindingSource;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView15;
        private GridColumn gridColumn20;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit17;
        private GridColumn gridColumn21;
        private GridColumn gridColumn22;
        private GridColumn gridColumn23;
        private RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit10;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView16;
        private GridColumn gridColumn24;
        private GridColumn gridColumn25;
        private GridColumn gridColumn26;
        private DevExpress.XtraGrid.GridControl gridControl10;
        private BindingSource crossGuideBindingSource;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView13;
        private GridColumn gridColumn13;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit16;
        private GridColumn gridColumn14;
        private GridColumn gridColumn15;
        private GridColumn gridColumn16;
        private RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit9;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView14;
        private GridColumn gridColumn17;
        private GridColumn gridColumn18;
        private GridColumn gridColumn19;
        /// <summary>
        /// gridControl12 pairs with CrossCountryBindingSource and the columns gridColumn28 to
        /// gridColumn33. countryBindingSource, declared last and filled from
        /// BelteTixMain.CountryList in the constructor, is the list of countries.
        /// </summary>
        private DevExpress.XtraGrid.GridControl gridControl12;
        private BindingSource CrossCountryBindingSource;
        private GridColumn gridColumn28;
        private GridColumn gridColumn29;
        private GridColumn gridColumn30;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit18;
        private GridColumn gridColumn31;
        private GridColumn gridColumn32;
        private RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit11;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView18;
        private GridColumn gridColumn33;
        /// <summary>
        /// Two spin edits, declared around colChildEnd, give numeric editing for grid cells instead
        /// of free text.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repositoryItemSpinEdit2;
        private GridColumn colChildEnd;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repositoryItemSpinEdit1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup14;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
        private BindingSource countryBindingSource;
    }
}
