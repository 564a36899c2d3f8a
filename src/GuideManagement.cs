/*
 * A DevExpress form for guide operations. At construction it points its lookup lists and binding
 * sources at collections held on BelteTixMain, so it shares state with the rest of the program.
 * When it loads, it restores a layout and three grid setups under the form's Name, then calls
 * Load_Filters. When it closes, it saves the same layout and the same three grids under that key.
 * The constructor must run before Load, because the binding sources it fills are the ones the
 * grids and popups read from.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars.Ribbon.ViewInfo;

using BelteTix.Data;
using BelteTix.Framework;


using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace BelteTix
{
    public partial class GuideManagement : DevExpress.XtraEditors.XtraForm
    {
        #region Kontroller

        /// <summary>
        /// Starts as null. It is the only control field here with an initializer; every other
        /// control field below stays null until InitializeComponent assigns it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar3;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraGrid.GridControl gc_Totals;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.SimpleButton sb_Get;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.DateEdit de_End;
        private DevExpress.XtraEditors.DateEdit de_Begin;
        private DevExpress.XtraGrid.GridControl gc_GuideOp;
        /// <summary>
        /// Banded view over gc_GuideOp. Its counterpart gv_Totals over gc_Totals uses
        /// BandedGridColumn and GridBand fields, while gv_Vehicle over gc_Vehicle is a plain
        /// GridView with GridColumn fields.
        /// </summary>
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridView gv_GuideOp;
        private DevExpress.XtraGrid.GridControl gc_Vehicle;
        private DevExpress.XtraGrid.Views.Grid.GridView gv_Vehicle;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.SplitterItem splitterItem1;
        private DevExpress.XtraLayout.SplitterItem splitterItem2;
        private DevExpress.XtraLayout.SplitterItem splitterItem3;
        /// <summary>
        /// These binding sources have no initializer, so any use of them before InitializeComponent
        /// would dereference null. The constructor body therefore sets their DataSource only after
        /// that call.
        /// </summary>
        private System.Windows.Forms.BindingSource guideBindingSource;
        private System.Windows.Forms.BindingSource lojmanBindingSource;
        private System.Windows.Forms.BindingSource tourVehicleBindingSource;
        private DevExpress.XtraGrid.Columns.GridColumn colRecId;
        private DevExpress.XtraGrid.Columns.GridColumn colDutyCode;
        private DevExpress.XtraGrid.Columns.GridColumn colGroupCode;
        private DevExpress.XtraGrid.Columns.GridColumn colGuideId;
        /// <summary>
        /// Each RepositoryItemLookUpEdit is declared next to the column it sits beside. The
        /// constructor does not bind these editors directly; only the binding sources get a
        /// DataSource in the code shown.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private System.Windows.Forms.BindingSource serviceTypeBindingSource;
        private DevExpress.XtraEditors.ComboBoxEdit cb_Type;
        /// <summary>
        /// Declared as four parallel sets (GuideType, Guide, Lojman, TourType). Each set has a
        /// popup container, a grid with its view, a search control, a panel and an OK button,
        /// matching the four PopupContainerEdit fields further down.
        /// </summary>
        private DevExpress.XtraEditors.PopupContainerControl pcc_GuideType;
        private DevExpress.XtraGrid.GridControl gc_GuideType;
        private DevExpress.XtraGrid.Views.Grid.GridView gv_GuideType;
        private DevExpress.XtraEditors.SearchControl searchControl3;
        private DevExpress.XtraEditors.PanelControl panelControl4;
        private DevExpress.XtraEditors.SimpleButton sb_GuideTypeOK;
        private DevExpress.XtraEditors.PopupContainerControl pcc_Guide;
        private DevExpress.XtraGrid.GridControl gc_Guide;
        private DevExpress.XtraGrid.Views.Grid.GridView gv_Guide;
        private DevExpress.XtraEditors.SearchControl searchControl1;
        private DevExpress.XtraEditors.PanelControl panelControl3;
        private DevExpress.XtraEditors.SimpleButton sb_GuideOK;
        private DevExpress.XtraEditors.PopupContainerControl pcc_Lojman;
        private DevExpress.XtraGrid.GridControl gc_Lojman;
        private DevExpress.XtraGrid.Views.Grid.GridView gv_Lojman;
        private DevExpress.XtraEditors.SearchControl searchControl2;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.SimpleButton sb_LojmanOK;
        private DevExpress.XtraEditors.PopupContainerControl pcc_TourType;
        private DevExpress.XtraGrid.GridControl gc_TourType;
        private DevExpress.XtraGrid.Views.Grid.GridView gv_TourType;
        private DevExpress.XtraEditors.SearchControl searchControl4;
        private DevExpress.XtraEditors.PanelControl panelControl5;
        private DevExpress.XtraEditors.SimpleButton sb_TourTypeOK;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        /// <summary>
        /// One of four PopupContainerEdit fields. The others are pce_Guide, pce_GuideType and
        /// pce_Lojman, named after the same four lists as the scm_ and final_ fields.
        /// </summary>
        private DevExpress.XtraEditors.PopupContainerEdit pce_TourType;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.PopupContainerEdit pce_Guide;
        private DevExpress.XtraEditors.PopupContainerEdit pce_GuideType;
        private DevExpress.XtraEditors.PopupContainerEdit pce_Lojman;
        private System.Windows.Forms.BindingSource vehicleTypeBindingSource;
        private System.Windows.Forms.BindingSource vehicleBindingSource;
        private DevExpress.XtraGrid.Columns.GridColumn colVehicleType;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit2;
        private DevExpress.XtraGrid.Columns.GridColumn colVehicleId;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit3;
        private DevExpress.XtraGrid.Columns.GridColumn colOperationDate;
        private DevExpress.XtraGrid.Columns.GridColumn colMeetingTime;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn colTourGuideId;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit4;
        private System.Windows.Forms.BindingSource driverBindingSource;
        private DevExpress.XtraGrid.Columns.GridColumn colDriverId;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit6;
        private DevExpress.XtraGrid.Columns.GridColumn colDriver2Id;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit5;
        private DevExpress.XtraGrid.Columns.GridColumn colCostType;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit7;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridView gv_Totals;
        private System.Windows.Forms.BindingSource guideOpBindingSource;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colGuideId1;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit8;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colGuideId2;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit9;
        /// <summary>
        /// The totals view repeats one column group four times: Recent, Prv1, Prv2 and Prv3. Each
        /// group has TVRecId, TourDate, MeetingTime, Type, TourType and Route columns, so a change
        /// to one group usually has to be made to all four.
        /// </summary>
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colRecentTVRecId;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colRecentTourDate;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit6;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colRecentMeetingTime;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit2;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colRecentType;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colRecentTourType;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colRecentRoute;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colPrv1TVRecId;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colPrv1TourDate;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit7;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colPrv1MeetingTime;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit3;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colPrv1Type;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colPrv1TourType;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colPrv1Route;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colPrv2TVRecId;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colPrv2TourDate;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit8;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colPrv2MeetingTime;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit4;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colPrv2Type;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colPrv2TourType;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colPrv2Route;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colPrv3TVRecId;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colPrv3TourDate;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit9;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colPrv3MeetingTime;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit5;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colPrv3Type;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colPrv3TourType;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colPrv3Route;
        private System.Windows.Forms.BindingSource totalsBindingSource;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand6;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colGuideId3;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit10;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colGuideId4;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit11;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand7;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTurRoute;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTurCount;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand8;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTransferRoute;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTransferCount;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.SpinEdit spinEdit1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem2;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand1;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand3;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand4;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand5;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand2;
        private DevExpress.XtraGrid.Columns.GridColumn colMeetingPlaceId;
        private DevExpress.XtraGrid.Columns.GridColumn colRouteId;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit12;
        private System.Windows.Forms.BindingSource meetingPlaceBindingSource;
        private System.Windows.Forms.BindingSource routePlanningBindingSource;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit13;
        private DevExpress.XtraBars.BarButtonItem barButtonItem3;

        #endregion

        #region Degisken Tanımları

        /// <summary>
        /// Field initializers run before this body. So LojmanList, GuideList, GuideTypeList and
        /// TourTypeList first get fresh empty lists, and those empty lists are thrown away when the
        /// assignments below replace them.
        /// </summary>
        public GuideManagement()
        {
            // Must come first. Every binding source set below is a field with no initializer of
            // its own.
            InitializeComponent();

            // Where/ToList builds a new list holding only the hotels whose Lojman flag is set. The
            // binding source and LojmanList share that filtered list, so later changes to
            // BelteTixMain.hotelList do not reach it.
            lojmanBindingSource.DataSource = LojmanList = BelteTixMain.hotelList.Where(p => p.Lojman).ToList();
            // GuideList and the binding source point to the same list object as
            // BelteTixMain.guideList, not a copy. Anything added to or removed from GuideList here
            // is also seen by every other user of BelteTixMain.guideList.
            guideBindingSource.DataSource = GuideList = BelteTixMain.guideList;
            // These two get the same list objects as BelteTixMain, with no binding source set
            // here. Edits through either field change the lists the rest of the program sees, just
            // as with GuideList.
            GuideTypeList = BelteTixMain.guideTypeList;
            TourTypeList = BelteTixMain.tourTypeList;

            // These five binding sources read the BelteTixMain lists directly, with no field of
            // the form keeping its own reference. The only way back to that data from here is
            // through each binding source's DataSource.
            vehicleBindingSource.DataSource = BelteTixMain.VehicleList;
            vehicleTypeBindingSource.DataSource = BelteTixMain.VehicleTypeList;
            driverBindingSource.DataSource = BelteTixMain.DriverList;
            routePlanningBindingSource.DataSource = BelteTixMain.RoutePlanningList;
            meetingPlaceBindingSource.DataSource = BelteTixMain.MeetingPlaceList;
        }

        /// <summary>
        /// Working collections that start empty. The constructor and the Load and FormClosing
        /// handlers never fill or read them.
        /// </summary>
        List<GuideOperationBase> OperationBaseList = new List<GuideOperationBase>();
        List<GuideOperationModel> OperationList = new List<GuideOperationModel>();
        List<GuideOperationTotals> OperationTotalList = new List<GuideOperationTotals>();
        List<TourVehicle> TourVehicleList = new List<TourVehicle>();


        /// <summary>
        /// Replaced in the constructor, so after construction only LojmanList holds a private
        /// filtered list. GuideList, GuideTypeList and TourTypeList are aliases of BelteTixMain
        /// collections.
        /// </summary>
        List<Hotel> LojmanList = new List<Hotel>();
        List<Guide> GuideList = new List<Guide>();
        List<GuideType> GuideTypeList = new List<GuideType>();
        List<TourType> TourTypeList = new List<TourType>();

        /// <summary>
        /// Starts as null, meaning no grid hit has been recorded yet; any reader has to allow for
        /// null.
        /// </summary>
        DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo downHitInfo = null;


        /// <summary>
        /// Paired fields, one List&lt;secim&gt; and one BindingSource for each of the four filter
        /// names. Both start empty, and the constructor gives none of these binding sources a
        /// DataSource.
        /// </summary>
        List<secim> scm_Lojman = new List<secim>();
        BindingSource bs_Lojman = new BindingSource();
        
        List<secim> scm_Guide = new List<secim>();
        BindingSource bs_Guide = new BindingSource();

        List<secim> scm_GuideType = new List<secim>();
        BindingSource bs_GuideType = new BindingSource();

        List<secim> scm_TourType = new List<secim>();
        BindingSource bs_TourType = new BindingSource();


        /// <summary>
        /// Integer lists that start empty, one final_ list for each of the four filter names. They
        /// are not touched in the code shown.
        /// </summary>
        List<int> final_Lojman = new List<int>();
        List<int> final_Guide = new List<int>();
        /// <summary>
        /// Declared beside final_Guide but separate from it. A new list instance is created for it,
        /// so it never shares storage with final_Guide.
        /// </summary>
        List<int> List_Guide = new List<int>();
        List<int> final_GuideType = new List<int>();
        List<int> final_TourType = new List<int>();
        #endregion

        #region Metodlar

        /// <summary>
        /// Restores the screen in a fixed order: text, then layout, then grids, then filters. All
        /// the calls use the form's Name as their key, and FormClosing reuses that same key.
        /// </summary>
        private void GuideManagement_Load(object sender, EventArgs e)
        {
            // Passes false and the form's Name. The same Name string is then used as the key for
            // every layout and grid call in this handler.
            this.localize(false, Name);

            // The default layout is registered under Name before any saved layout is loaded for
            // the same layoutControl1 and key. loadlayout is always called second.
            BelteTixMain.AddDefaultLayout(layoutControl1, Name);
            BelteTixMain.loadlayout(Name, layoutControl1);
            // Only gc_GuideOp, gc_Vehicle and gc_Totals are restored. The popup grids (gc_Guide,
            // gc_GuideType, gc_Lojman, gc_TourType) go through neither this load nor the matching
            // save at close.
            BelteTixMain.loadGrid(Name, gc_GuideOp);
            BelteTixMain.loadGrid(Name, gc_Vehicle);
            BelteTixMain.loadGrid(Name, gc_Totals);

            // Called last, after the layout and the three grids have been restored. It therefore
            // runs against the restored controls, and the constructor has already filled the
            // binding sources.
            Load_Filters();
        }
        /// <summary>
        /// Mirror of GuideManagement_Load. It saves layoutControl1 and the same three grids under
        /// the same Name key, so whatever is saved here is what the next Load restores.
        /// </summary>
        private void GuideManagement_FormClosing(object sender, FormClosingEventArgs e)
        {
            // This handler never reads e.Cancel. The layout and grids are saved on every closing
            // attempt, even if the close is then cancelled.
            BelteTixMain.savelayout(Name, layoutControl1);
            BelteTixMain.saveGrid(Name, gc_GuideOp);
            BelteTixMain.saveGrid(Name, gc_Vehicle);
            BelteTixMain.saveGrid(Name, gc_Totals);
        }



        #endregion
    }
}
