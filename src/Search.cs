/*
 * Hotel price search form. The constructor binds each lookup editor to a shared list on
 * BelteTixMain and makes two remote calls through rClient for transfer types and form groups.
 * Show(filter) copies a SearchHotelsRequest into the filter editors, shows or hides the
 * reservation cost columns from resPrice, fills up to five child age boxes, loads
 * priceListBindingSource from ReturnPrice(false) and only then displays the form.
 * simpleButton1_Click runs the search again: the first tab reloads that list, and any other tab
 * fills gridControl3 from GetSeasonPriceOnMongo or ReturnPrice2(false), then writes the elapsed
 * time into the title. resPrice must be set before Show, because only Show reads it.
 */
using DevExpress.XtraEditors;
using BelteTix.Data;
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.BandedGrid;

namespace BelteTix
{
    public partial class Search : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Reservation cost to compare against. It is public and is read only inside Show, so a
        /// caller must assign it before calling Show. Any value of 0 or below leaves
        /// colResDetailPrice and colResDetailDiff hidden.
        /// </summary>
        public double resPrice = 0;
        /// <summary>
        /// Market selection rows read by simpleButton1_Click on the season-price path. The entry
        /// whose Check flag is set gives the HotelId sent to the server. The list starts empty, so
        /// with no checked entry the HotelId sent is 0.
        /// </summary>
        List<ContractEdit.MarketSelection> HotelView = new List<ContractEdit.MarketSelection>();

        List<BelteTix.Data.PriceList> searchPrice = new List<BelteTix.Data.PriceList>();
        /// <summary>
        /// Loads every lookup editor from the shared lists on BelteTixMain. It also makes two calls
        /// through rClient, so opening the form waits on those replies.
        /// </summary>
        public Search()
        {
            // The binding sources below are only declared in this class without initializers, so
            // InitializeComponent has to create them before any DataSource is assigned. Otherwise
            // the next lines would dereference null fields.
            InitializeComponent();
            // Each lookup binding source gets the shared list object from BelteTixMain itself, so
            // the form reads the same list instances the main form holds.
            this.regionBindingSource.DataSource = BelteTixMain.regionList;
            this.hotelBindingSource.DataSource = BelteTixMain.hotelList;
            this.operatorBindingSource.DataSource = BelteTixMain.operatorList;
            this.boardBindingSource.DataSource = BelteTixMain.BoardList;
            this.currencyBindingSource.DataSource = BelteTixMain.currencyList;
            this.roomTypeBindingSource.DataSource = BelteTixMain.RoomTypeList;
            this.SubSource.DataSource = BelteTixMain.SubregionList;
            this.mainSource.DataSource = BelteTixMain.MainregionList;
            this.KatagoriSource.DataSource = BelteTixMain.HotelCategoryList;
            this.SeasonSource.DataSource = BelteTixMain.SeasonList;
            // Only regions whose AirPort flag equals 1 are kept. ToList builds a new list, so
            // AirPortSource holds a snapshot taken when the form is built and does not follow
            // later changes to regionList.
            this.AirPortSource.DataSource = BelteTixMain.regionList.Where(r => r.AirPort == 1).ToList();
            // The sale date defaults to today. When the form is opened through Show(filter), that
            // default is overwritten by filter.saleDate.
            this.saleDateEdit.DateTime = DateTime.Today;
            // The constructor waits on this remote call and the next one, so a slow server delays
            // creating the form.
            TransferTypeSource.DataSource = BelteTixMain.rClient.GetServiceTypeList();
            // Form groups are requested with the category argument "Otel", and the reply feeds the
            // otelGroup lookup's source.
            formGroupBindingSource1.DataSource = BelteTixMain.rClient.GetFormGroupList("Otel");
        }

        /// <summary>
        /// Overload that fills the form from a request before displaying it. The order matters:
        /// editors are filled first, the result list is loaded next, and base.Show runs last, so
        /// the grid already holds results when the window appears.
        /// </summary>
        public void Show(SearchHotelsRequest filter)
        {
            // Lookup editors take key values through EditValue. The operator and region ids from
            // the filter select the matching rows in their bound lists.
            operatorSearchLookUpEdit.EditValue = filter.operatorId;
            regionSearchLookUpEdit.EditValue = filter.regionId;
            beginDateDateEdit.EditValue = filter.beginDate;

            // Replaces the today default set in the constructor with the request's sale date.
            saleDateEdit.EditValue = filter.saleDate;

            endDateDateEdit.EditValue = filter.endDate;
            paxCalcEdit.EditValue = filter.pax;
            childsCalcEdit.EditValue = filter.childs;
            radioGroup1.EditValue = filter.buySale;
            //Rezervasyon Maliyet
            colResDetailPrice.Visible = false;
            // Both reservation columns are hidden first and turned back on only when resPrice is
            // positive. For example, resPrice 0 leaves them hidden, and resPrice 1250.5 shows
            // them.
            colResDetailDiff.Visible = false;
            if (resPrice > 0)
            {
                colResDetailPrice.Visible = true;
                colResDetailDiff.Visible = true;
            }
            // Ages are copied by position into five fixed editors. Entries past index 4 are
            // ignored. If childInfo has two entries, only childAge1 and childAge2 are set, and the
            // other three keep whatever value they already hold.
            for (int i = 0; i < filter.childInfo.Count; i++)
            {
                if (i == 0)
                {
                    childAge1CalcEdit.EditValue = filter.childInfo[i];
                }
                if (i == 1)
                {
                    childAge2CalcEdit.EditValue = filter.childInfo[i];
                }
                if (i == 2)
                {
                    childAge3CalcEdit.EditValue = filter.childInfo[i];
                }
                if (i == 3)
                {
                    childAge4CalcEdit.EditValue = filter.childInfo[i];
                }
                if (i == 4)
                {
                    childAge5CalcEdit.EditValue = filter.childInfo[i];
                }
            }

            // The result of ReturnPrice(false) becomes the data behind the main price grid, so it
            // is visible before the window opens.
            priceListBindingSource.DataSource = ReturnPrice(false);
            // base.Show is called explicitly so the call goes to the inherited parameterless Show
            // and does not resolve back to this overload.
            base.Show();
        }
        private void simpleButton1_Click(object sender, EventArgs e)
        {
            // The stopwatch covers the whole search, including any remote call and the data
            // binding, so the title shows the time the user actually waited.
            System.Diagnostics.Stopwatch st = new System.Diagnostics.Stopwatch();
            st.Start();

            // The selected tab decides which search runs. Index 0 refreshes
            // priceListBindingSource, and any other index fills gridControl3.
            if (tabbedControlGroup1.SelectedTabPageIndex == 0)
            {
                priceListBindingSource.DataSource = ReturnPrice(false);
            }
            else
            {
                // checkEdit1 switches the second tab between the server-side season price query
                // and the ReturnPrice2 search.
                if (checkEdit1.Checked)
                {
                    int HotelId = 0;
                    // Any() guards the lookup. When several entries are checked, FirstOrDefault
                    // takes only the first one's RecId. When none is checked, HotelId stays 0.
                    if (HotelView.Any(r => r.Check))
                    {
                        HotelId = HotelView.Where(r => r.Check).Select(r => r.RecId).FirstOrDefault();
                    }
                    // The contract id comes from calcEdit3 and the user id from the operator
                    // lookup, both through Convert.ToInt32. For a null EditValue, Convert.ToInt32
                    // returns 0, and a non-numeric value makes it throw.
                    var Priceler = BelteTixMain.rClient.GetSeasonPriceOnMongo(new HotelPriceParameter()
                    {
                        ContractId = Convert.ToInt32(calcEdit3.EditValue),
                        HotelId = HotelId,
                        UserId = Convert.ToInt32(operatorSearchLookUpEdit.EditValue),
                        FilePath = "",
                        FlieUrl = ""
                    });
                    // The reply is bound straight to the grid control and is not routed through a
                    // BindingSource.
                    gridControl3.DataSource = Priceler;
                }
                else
                {
                    // The non-season path binds the ReturnPrice2(false) result to the same grid,
                    // so the two paths replace each other's rows.
                    gridControl3.DataSource = ReturnPrice2(false);
                }
            }

            st.Stop();
            // The elapsed TimeSpan uses its default format in the title. For example, one and a
            // quarter seconds shows as "Arama : 00:00:01.2500000".
            this.Text = "Arama : " + st.Elapsed.ToString();
            // Runs after every search on either tab. It keeps gridView1 from expanding rows into
            // detail views, whatever data was just bound.
            gridView1.OptionsDetail.EnableMasterViewMode = false;
        }
        #region "ComponentName"

        /// <summary>
        /// Components declared for the form's layout, grids and editors. InitializeComponent
        /// creates them and must run before the constructor body uses them.
        /// </summary>
        private DevExpress.XtraLayout.Converter.LayoutConverter layoutConverter1;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DateEdit endDateDateEdit;
        private DateEdit beginDateDateEdit;
        private SearchLookUpEdit starSearchLookUpEdit;
        private DevExpress.XtraGrid.Views.Grid.GridView searchLookUpEdit2View;
        private SearchLookUpEdit regionSearchLookUpEdit;
        private DevExpress.XtraGrid.Views.Grid.GridView searchLookUpEdit1View;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private CalcEdit childAge2CalcEdit;
        /// <summary>
        /// First of the five child age editors. Show fills them by index from filter.childInfo.
        /// </summary>
        private CalcEdit childAge1CalcEdit;
        private CalcEdit childsCalcEdit;
        private CalcEdit paxCalcEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private SimpleButton simpleButton1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private BindingSource regionBindingSource;
        private DevExpress.XtraGrid.Columns.GridColumn colRegionCode;
        private DevExpress.XtraGrid.Columns.GridColumn colRegionName;
        private BindingSource hotelBindingSource;
        private DevExpress.XtraLayout.LayoutControlItem TarihBas;
        private DevExpress.XtraLayout.LayoutControlItem Tarih;
        private DevExpress.XtraLayout.LayoutControlItem Yildiz;
        private DevExpress.XtraLayout.LayoutControlItem Bolge;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private SearchLookUpEdit operatorSearchLookUpEdit;
        private BindingSource operatorBindingSource;
        private DevExpress.XtraGrid.Views.Grid.GridView searchLookUpEdit4View;
        private DevExpress.XtraGrid.Columns.GridColumn colOperatorCode;
        private DevExpress.XtraGrid.Columns.GridColumn colOperatorName;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        /// <summary>
        /// The fifth child age editor is the last one Show fills, which caps the number of ages
        /// taken from a request at five.
        /// </summary>
        private CalcEdit childAge5CalcEdit;
        private CalcEdit childAge4CalcEdit;
        private CalcEdit childAge3CalcEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
        private BindingSource boardBindingSource;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit2;
        private BindingSource currencyBindingSource;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit3;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit4;
        private BindingSource roomTypeBindingSource;
        private SearchLookUpEdit hotelRoomTypeSearchLookUpEdit;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem17;
        private BindingSource hotelRoomTypesBindingSource;
        private DevExpress.XtraGrid.Columns.GridColumn colRoomType;
        private DevExpress.XtraGrid.Columns.GridColumn colRoomType1;
        private DevExpress.XtraGrid.Columns.GridColumn colRoomType2;
        private DevExpress.XtraGrid.Columns.GridColumn colRoomType3;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView3;
        /// <summary>
        /// Holds filter.buySale after Show.
        /// </summary>
        private RadioGroup radioGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem18;
        private DevExpress.XtraGrid.Columns.GridColumn colPacketRemark;
        private DevExpress.XtraGrid.Columns.GridColumn colAmount;
        private DevExpress.XtraGrid.Columns.GridColumn colCurrencyId1;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit5;
        private DevExpress.XtraGrid.Columns.GridColumn colRate;
        private DevExpress.XtraGrid.Columns.GridColumn colLocalAmount;
        private DevExpress.XtraGrid.Columns.GridColumn colStayDate;
        private DevExpress.XtraGrid.Columns.GridColumn colStayDay;
        private SearchLookUpEdit searchLookUpEdit2;
        private BindingSource mainSource;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView5;
        private DevExpress.XtraGrid.Columns.GridColumn colCode;
        private DevExpress.XtraGrid.Columns.GridColumn colRemark1;
        private SearchLookUpEdit searchLookUpEdit1;
        private BindingSource SubSource;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView4;
        private DevExpress.XtraGrid.Columns.GridColumn colCode1;
        private DevExpress.XtraGrid.Columns.GridColumn colRemark2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem20;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem19;
        /// <summary>
        /// Starts at today's date in the constructor and is overwritten by Show.
        /// </summary>
        private DateEdit saleDateEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem21;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit6;
        private BindingSource SeasonSource;
        private BindingSource KatagoriSource;
        private DevExpress.XtraGrid.Columns.GridColumn colCode2;
        private SearchLookUpEdit boardSearch;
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
        private SimpleButton simpleButton2;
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
        private CalcEdit calcEdit1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem24;

        private CheckEdit chkRelease;
        private CheckEdit chkStop;
        private CheckEdit chkKontenjan;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem25;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem26;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem27;
        /// <summary>
        /// Banded view of the main price grid. simpleButton1_Click turns off its master view mode
        /// after each search.
        /// </summary>
        private BandedGridView gridView1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colPrice;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colExtraPrice;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gridColumn1;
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
        private CheckEdit chcAviable;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem28;
        /// <summary>
        /// Data source of the main price grid, assigned the ReturnPrice(false) result by both Show
        /// and the first-tab search.
        /// </summary>
        private BindingSource priceListBindingSource;
        private CheckEdit chDepTransfer;
        private CheckEdit chArrTransfer;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem31;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem32;
        /// <summary>
        /// Filled in the constructor with a filtered copy of regionList, not the list itself.
        /// </summary>
        private BindingSource AirPortSource;
        private SearchLookUpEdit searchLookUpEdit5;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView9;
        private SearchLookUpEdit searchLookUpEdit4;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView8;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem33;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem34;
        /// <summary>
        /// Filled in the constructor from the remote service type list.
        /// </summary>
        private BindingSource TransferTypeSource;
        private DevExpress.XtraGrid.Columns.GridColumn colCode5;
        private DevExpress.XtraGrid.Columns.GridColumn colCode4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem35;
        private CalcEdit calcEdit2;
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
        private SimpleButton simpleButton3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
        /// <summary>
        /// Reservation cost column, made visible by Show only when resPrice is positive.
        /// colResDetailDiff follows the same rule.
        /// </summary>
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colResDetailPrice;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colResDetailDiff;
        private PopupContainerEdit popupContainerEdit1;
        private PopupContainerControl popupContainerControl1;
        private PanelControl panelControl2;
        private SimpleButton simpleButton8;
        private SimpleButton simpleButton4;
        private DevExpress.XtraGrid.GridControl gridControl2;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView7;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        /// <summary>
        /// On the second tab, selects GetSeasonPriceOnMongo over ReturnPrice2.
        /// </summary>
        private CheckEdit checkEdit1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem29;
        /// <summary>
        /// Grid for second-tab results. Its DataSource is replaced on every second-tab search.
        /// </summary>
        private DevExpress.XtraGrid.GridControl gridControl3;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView10;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        /// <summary>
        /// Its SelectedTabPageIndex picks the search path in simpleButton1_Click.
        /// </summary>
        private DevExpress.XtraLayout.TabbedControlGroup tabbedControlGroup1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem30;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private BindingSource hotelPriceLightBindingSource;
        private DevExpress.XtraGrid.Columns.GridColumn colHotelName;
        private DevExpress.XtraGrid.Columns.GridColumn colCurrencyRemark;
        private DevExpress.XtraGrid.Columns.GridColumn colBoardCode;
        private DevExpress.XtraGrid.Columns.GridColumn colRemark4;
        private DevExpress.XtraGrid.Columns.GridColumn colPrice1;
        private DevExpress.XtraGrid.Columns.GridColumn colRoomTypeId1;
        private DevExpress.XtraGrid.Columns.GridColumn colMainRagionId;
        private DevExpress.XtraGrid.Columns.GridColumn colSubregionId;
        private DevExpress.XtraGrid.Columns.GridColumn colBoardId1;
        private DevExpress.XtraGrid.Columns.GridColumn colHotelId;
        private DevExpress.XtraGrid.Columns.GridColumn colRemainderQuota;
        private DevExpress.XtraGrid.Columns.GridColumn colSaleType;
        private DevExpress.XtraGrid.Columns.GridColumn colMinStayDay;
        private DevExpress.XtraGrid.Columns.GridColumn colOptionDate;
        private DevExpress.XtraGrid.Columns.GridColumn colRoomName;
        private DevExpress.XtraGrid.Columns.GridColumn colStayDay1;
        private DevExpress.XtraGrid.Columns.GridColumn colStayDate1;
        private DevExpress.XtraGrid.Columns.GridColumn colAdult;
        private DevExpress.XtraGrid.Columns.GridColumn colChild;
        /// <summary>
        /// Supplies ContractId for the season price request through Convert.ToInt32.
        /// </summary>
        private CalcEdit calcEdit3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem38;
        private DevExpress.XtraBars.BarButtonItem barButtonItem2;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup6;
        private SearchLookUpEdit otelGroup;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView11;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem39;
        /// <summary>
        /// Receives the form groups requested with "Otel" in the constructor.
        /// </summary>
        private BindingSource formGroupBindingSource1;
        private DevExpress.XtraBars.PopupMenu popupMenu1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem3;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand1;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand2;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand3;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colMinStayDay1;
        private CheckEdit OnlyMen;
        private CheckEdit AdultOnly;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem40;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem41;
        private CheckEdit cheapRoom;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem42;
        private CheckEdit ce_NonMen;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem43;
        private CheckEdit nonChild;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem44;
        /// <summary>
        /// Container for components that need disposal alongside the form. It stays null unless
        /// InitializeComponent creates it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #endregion
    }
}
