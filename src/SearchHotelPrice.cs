/*
 * Runs a hotel price search form. The constructor binds the form's lookup editors to shared lists
 * on BelteTixMain and to a service type list fetched through BelteTixMain.rClient. The search
 * button calls GetPrice behind the shared splash wait form, binds the returned prices to the
 * results grid and shows the elapsed time in the caption. GetPrice makes one remote call built
 * from GetPriceParameter2. GetPriceAsync instead sends one remote search per entry from
 * CreateSearchParameters concurrently and merges all the returned lists into one.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Converter;
using DevExpress.XtraReports.UI;
using BelteTix.Data;

// ReSharper disable PossibleNullReferenceException

#endregion

namespace BelteTix {
    /// <summary>
    ///     Otelleri arama Formu
    /// </summary>
    public partial class SearchHotelPrice : XtraForm {
        /// <summary>
        /// These fields hold the form's editors, grid views and columns, layout items and binding
        /// sources, all created in InitializeComponent; the constructor sets the lookup binding
        /// sources and the search button sets priceListBindingSource.
        /// </summary>
        private LayoutConverter layoutConverter1;
        private LayoutControl layoutControl1;
        private SearchLookUpEdit hotelSearchLookUpEdit;
        private GridView searchLookUpEdit3View;
        private DateEdit endDateDateEdit;
        private DateEdit beginDateDateEdit;
        private SearchLookUpEdit starSearchLookUpEdit;
        private GridView searchLookUpEdit2View;
        private SearchLookUpEdit regionSearchLookUpEdit;
        private GridView searchLookUpEdit1View;
        private GridControl gridControl1;
        private LayoutControlGroup layoutControlGroup1;
        private LayoutControlItem layoutControlItem1;
        private LayoutControlItem layoutControlItem5;
        private LayoutControlItem layoutControlItem6;
        private LayoutControlItem layoutControlItem4;
        private CalcEdit childAge2CalcEdit;
        private CalcEdit childAge1CalcEdit;
        private CalcEdit childsCalcEdit;
        private CalcEdit paxCalcEdit;
        private LayoutControlItem layoutControlItem7;
        private LayoutControlItem layoutControlItem8;
        private SimpleButton simpleButton1;
        private LayoutControlItem layoutControlItem11;
        private BindingSource regionBindingSource;
        private GridColumn colRegionCode;
        private GridColumn colRegionName;
        private BindingSource hotelBindingSource;
        private GridColumn colHotelCode;
        private GridColumn colHotelName;
        private LayoutControlItem TarihBas;
        private LayoutControlItem Tarih;
        private LayoutControlItem Yildiz;
        private LayoutControlItem Bolge;
        private LayoutControlItem layoutControlItem2;
        private LayoutControlItem layoutControlItem3;
        private SearchLookUpEdit operatorSearchLookUpEdit;
        private BindingSource operatorBindingSource;
        private GridView searchLookUpEdit4View;
        private GridColumn colOperatorCode;
        private GridColumn colOperatorName;
        private LayoutControlItem layoutControlItem12;
        private CalcEdit childAge5CalcEdit;
        private CalcEdit childAge4CalcEdit;
        private CalcEdit childAge3CalcEdit;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
        private BindingSource boardBindingSource;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit2;
        private BindingSource currencyBindingSource;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit3;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit4;
        private BindingSource roomTypeBindingSource;
        private SearchLookUpEdit hotelRoomTypeSearchLookUpEdit;
        private GridView gridView2;
        private LayoutControlItem layoutControlItem17;
        private BindingSource hotelRoomTypesBindingSource;
        private GridColumn colRoomType;
        private GridColumn colRoomType1;
        private GridColumn colRoomType2;
        private GridColumn colRoomType3;
        private GridView gridView3;
        private RadioGroup radioGroup1;
        private LayoutControlItem layoutControlItem18;
        private GridColumn colPacketRemark;
        private GridColumn colAmount;
        private GridColumn colCurrencyId1;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit5;
        private GridColumn colRate;
        private GridColumn colLocalAmount;
        private GridColumn colStayDate;
        private GridColumn colStayDay;
        private SearchLookUpEdit searchLookUpEdit2;
        private BindingSource mainSource;
        private GridView gridView5;
        private GridColumn colCode;
        private GridColumn colRemark1;
        private SearchLookUpEdit searchLookUpEdit1;
        private BindingSource SubSource;
        private GridView gridView4;
        private GridColumn colCode1;
        private GridColumn colRemark2;
        private LayoutControlItem layoutControlItem20;
        private LayoutControlItem layoutControlItem19;
        private DateEdit saleDateEdit;
        private LayoutControlItem layoutControlItem21;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit6;
        private BindingSource SeasonSource;
        private BindingSource KatagoriSource;
        private GridColumn colCode2;
        private SearchLookUpEdit boardSearch;
        private GridView gridView6;
        private LayoutControlItem layoutControlItem22;
        private GridColumn colCode3;
        private GridColumn colRemark3;
        private LayoutControlItem layoutControlItem9;
        private LayoutControlItem layoutControlItem13;
        private LayoutControlItem layoutControlItem15;
        private LayoutControlItem layoutControlItem10;
        private LayoutControlItem layoutControlItem14;
        private LayoutControlGroup layoutControlGroup2;
        private LayoutControlGroup layoutControlGroup3;
        private SimpleButton simpleButton2;
        private LayoutControlItem layoutControlItem23;
        private BarManager barManager1;
        private Bar bar3;
        private BarSubItem barSubItem1;
        private BarButtonItem barButtonItem1;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private LayoutControlGroup layoutControlGroup7;
        private CalcEdit calcEdit1;
        private LayoutControlItem layoutControlItem24;
        private CheckEdit chkRelease;
        private CheckEdit chkStop;
        private CheckEdit chkKontenjan;
        private LayoutControlItem layoutControlItem25;
        private LayoutControlItem layoutControlItem26;
        private LayoutControlItem layoutControlItem27;
        /// <summary>
        /// Banded results view for the price list; each search turns off its master-detail mode, so
        /// rows are shown flat without expandable detail views.
        /// </summary>
        private BandedGridView gridView1;
        private BandedGridColumn colPrice;
        private BandedGridColumn colExtraPrice;
        private BandedGridColumn gridColumn1;
        private BandedGridColumn colContractPrice;
        private BandedGridColumn colHotelCode1;
        private BandedGridColumn colHotelName1;
        private BandedGridColumn colRoomTypeId;
        private BandedGridColumn colHotelRoomRemark;
        private BandedGridColumn colStarCode;
        private BandedGridColumn colSubRegionRemark;
        private BandedGridColumn colSubRegionRemark1;
        private BandedGridColumn colMainRagionRemark;
        private BandedGridColumn colStopSaleRemark;
        private BandedGridColumn colReleaseRemark;
        private BandedGridColumn colQuotaRemark;
        private BandedGridColumn colOperatorId;
        private BandedGridColumn colRemark;
        private BandedGridColumn colSeasonId;
        private BandedGridColumn colBoardId;
        private BandedGridColumn colCurrencyId;
        private BandedGridColumn colPacketRemark1;
        private CheckEdit chcAviable;
        private LayoutControlItem layoutControlItem28;
        private BindingSource priceListBindingSource;
        private CheckEdit chDepTransfer;
        private CheckEdit chArrTransfer;
        private LayoutControlItem layoutControlItem31;
        private LayoutControlItem layoutControlItem32;
        private BindingSource AirPortSource;
        private SearchLookUpEdit searchLookUpEdit5;
        private GridView gridView9;
        private SearchLookUpEdit searchLookUpEdit4;
        private GridView gridView8;
        private LayoutControlItem layoutControlItem33;
        private LayoutControlItem layoutControlItem34;
        private BindingSource TransferTypeSource;
        private GridColumn colCode5;
        private GridColumn colCode4;
        private LayoutControlItem layoutControlItem35;
        private CalcEdit calcEdit2;
        private LayoutControlItem layoutControlItem37;
        private LayoutControlItem layoutControlItem36;
        private BandedGridColumn colTransferCurrencyPrice;
        private BandedGridColumn colTransferCurrency;
        private BandedGridColumn colTransferPrice;
        private BandedGridColumn bandedGridColumn1;
        private EmptySpaceItem emptySpaceItem1;
        private LayoutControlGroup layoutControlGroup10;
        private LayoutControlGroup layoutControlGroup12;
        private LayoutControlGroup layoutControlGroup11;
        private LayoutControlGroup layoutControlGroup13;
        private LayoutControlGroup layoutControlGroup14;
        private CalcEdit calcEdit4;
        private CalcEdit calcEdit3;
        private LayoutControlItem layoutControlItem16;
        private LayoutControlItem layoutControlItem29;
        private BandedGridColumn colStayDateBegin;
        private BandedGridColumn colStayDateEnd;
        private BandedGridColumn colTotalDays;
        private BandedGridColumn colMinStayDay;
        private GridBand gridBand4;
        private GridBand gridBand1;
        private GridBand gridBand2;
        private GridBand gridBand3;
        List<PriceList> searchPrice = new List<PriceList>();
        private IContainer components = null;

        /// <summary>
        /// InitializeComponent has to run first because it creates the binding sources; assigning
        /// DataSource before it would dereference null fields.
        /// </summary>
        public SearchHotelPrice() {
            InitializeComponent();
            // Most sources are bound to the shared lists on BelteTixMain itself, so this form
            // shows whatever those lists hold, not copies of them.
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
            // Where plus ToList builds a new list of the regions whose AirPort equals 1 when the
            // form is built, so airports added to regionList later do not show up on this form.
            AirPortSource.DataSource=BelteTixMain.regionList.Where(r => r.AirPort == 1).ToList();
            // This remote call runs once, while the form is being built. Opening the form waits
            // for it, and any exception it throws escapes the constructor.
            TransferTypeSource.DataSource = BelteTixMain.rClient.GetServiceTypeList();
        }

        /// <summary>
        /// The search flow is: show the wait form, fetch prices, bind them, close the wait form,
        /// then report the timing and switch off detail mode on the results view.
        /// </summary>
        private void simpleButton1_Click(object sender, EventArgs e) {
            // The wait form is opened only if it is not already visible, so a splash that is
            // already open is never shown a second time.
            if (!BelteTixMain.Splash.IsSplashFormVisible) {
                BelteTixMain.Splash.ShowWaitForm();
            }

            var stopWatch = new Stopwatch();
            stopWatch.Start();

            try {
                // GetPrice returns null when no search parameters could be built. In that case the
                // binding is left alone and the grid keeps the previous results.
                var val = GetPrice();
                if (val != null) {
                    priceListBindingSource.DataSource = val;
                }
            } finally {
                if (BelteTixMain.Splash.IsSplashFormVisible) {
                    BelteTixMain.Splash.CloseWaitForm();
                }
            }
       

            // The stopwatch covers the remote call and the rebinding of the grid.
            stopWatch.Stop();

            if (BelteTixMain.Splash.IsSplashFormVisible) {
                BelteTixMain.Splash.CloseWaitForm();
            }

            // Elapsed uses the default TimeSpan format, so a 2.5 second search gives the caption
            // "Arama : 00:00:02.5000000".
            Text = "Arama : " + stopWatch.Elapsed;
               gridView1.OptionsDetail.EnableMasterViewMode = false;
        }

  

        /// <summary>
        /// Blocks the calling thread until every per-parameter search has completed, then returns
        /// the combined PriceList rows of all the searches.
        /// </summary>
        public List<PriceList> GetPriceAsync() {
            var parameter = CreateSearchParameters();
            var result = new List<PriceList>();

            var tasks = new List<Task<List<PriceList>>>();


            // Each filter's search is started from a parallel loop. tasks is a plain List, which
            // is not thread-safe, so adds are serialized with a lock. The order of tasks in the
            // list follows completion of the loop bodies, not the order of the parameters.
            Parallel.ForEach(parameter, filter => {
                var task = BelteTixMain.rClient.SearchHotelByObject(filter);
                lock (tasks) {
                    tasks.Add(task);
                }
            });

            // Task.Factory.ContinueWhenAll throws ArgumentException when given an empty array, so
            // an empty parameter collection ends here with an exception. If any search faults,
            // reading Result inside the continuation throws, and Wait rethrows that as an
            // AggregateException.
            Task.Factory.ContinueWhenAll(tasks.ToArray(), task => {
                // Only this single continuation writes to result, and it runs after all tasks have
                // finished, so no lock is needed. For example, searches returning 3, 0 and 5 rows
                // give 8 rows, grouped in task-list order.
                foreach (var list in task.Select(x => x.Result)) {
                    result.AddRange(list);
                }
            }).Wait();

            return result;
        }
        /// <summary>
        /// Makes a single remote call, GetFlexibleHotelPrice, with the parameter object from
        /// GetPriceParameter2(false). It returns null without calling the remote side when that
        /// method returns null.
        /// </summary>
        public List<PriceList> GetPrice()
        {
            var parameter = GetPriceParameter2(false);
            if (parameter != null)
            {
                // The service's list is passed through unchanged, so an empty list gives an empty
                // grid, while a null return leaves the grid as it was in the click handler.
                var result = BelteTixMain.rClient.GetFlexibleHotelPrice(parameter);

                return result;
            }

            return null;

        }


    }
}
