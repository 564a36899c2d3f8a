/*
 * Holds the filter form for report 59, which sets up two parallel sides of choices (season,
 * contract and room type) plus a buy/sale choice so the two can be compared. The constructor binds
 * the hotel and season lookups to lists shared on BelteTixMain. Each side's choices are kept in
 * its own id fields and binding sources, with the second side's names ending in 2. Escape closes
 * the form.
 */
using System;
using System.Collections.Generic;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.UserDesigner;
using BelteTix.Data;
using BelteTix.WebApiClient;
using System.Windows.Forms;

namespace BelteTix.Reports
{
    public partial class _059_SeasonCompareFilter : XtraForm
    {
        Hotel hotel;
        /// <summary>
        /// Contract lists; all three start null because no initializer is given here.
        /// </summary>
        List<BelteTix.Data.ContractRemarkId> conts;
        List<BelteTix.Data.ContractRoomType> contractRooms;
        List<BelteTix.Data.ContractRoomType> contractRooms2;
        XRDesignMdiController mdiController;
        BindingSource reportInfoBindingSource;
        BindingSource hotelBindingSource;
        private SimpleButton simpleButton7;
        private LookUpEdit OperatorGrplookUpEdit1;
        private SimpleButton simpleButton6;
        private LookUpEdit HotelGrouplookUpEdit1;
        private BarManager barManager1;
        private BarButtonItem barButtonItem3;
        private BarButtonItem barButtonItem2;
        private BarButtonItem barButtonItem4;
        private BarButtonItem barButtonItem1;
        private BarEditItem reportFileLookUpEdit;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private DevExpress.XtraEditors.Repository.RepositoryItemMarqueeProgressBar repositoryItemMarqueeProgressBar1;
        private BarDockControl barDockControl3;
        private BarDockControl barDockControl4;
        private BarDockControl barDockControl2;
        private BarDockControl barDockControl1;
        private BarManager barManager2;
        private Bar bar3;
        private BarButtonItem barButtonItem5;
        private BarButtonItem barButtonItem7;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit2;
        private DevExpress.XtraEditors.Repository.RepositoryItemRadioGroup repositoryItemRadioGroup1;
        private DevExpress.XtraEditors.Repository.RepositoryItemMarqueeProgressBar repositoryItemMarqueeProgressBar2;
        private LabelControl labelControl1;
        private LookUpEdit le_Hotel;
        private LookUpEdit le_Season;
        private LabelControl lc_Season;
        private BindingSource SeasonBindingSource;
        private LookUpEdit le_Contract;
        private LabelControl lc_Contract;
        private BindingSource buySelectSource;
        private RadioGroup rg_BuySale;
        private LookUpEdit le_RoomType;
        private LabelControl lc_RoomType;
        private BindingSource hotelRoomTypesBindingSource;
        private LabelControl lc_filters;
        private LookUpEdit le_RoomType2;
        private BindingSource hotelRoomType2bindingSource;
        private LabelControl lc_RoomType2;
        private LookUpEdit le_Contract2;
        private BindingSource buySelect2Source;
        private LabelControl lc_Contract2;
        private LookUpEdit le_Season2;
        private BindingSource Season2bindingSource;
        private LabelControl lc_Season2;

        /// <summary>
        /// Holds 59, the same number that appears in the class name.
        /// </summary>
        int kategori = 59;
        /// <summary>
        /// First side's selected ids; each starts at 0.
        /// </summary>
        int seasonId = 0;
        int contractId = 0;
        int roomTypeId = 0;

        /// <summary>
        /// Second side's selected ids, paired one to one with the first side's fields above and
        /// also starting at 0.
        /// </summary>
        int season2Id = 0;
        int contract2Id = 0;
        int roomType2Id = 0;

        /// <summary>
        /// Buy/sale choice, declared short and starting at 0; rg_BuySale is the radio group paired
        /// with it.
        /// </summary>
        short buySale = 0;
        ReportTool oTool = new ReportTool();
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Lookups read shared lists on BelteTixMain at construction; both season sources point at
        /// the same SeasonList, so the two sides offer identical choices and any change to that
        /// list shows in both.
        /// </summary>
        public _059_SeasonCompareFilter()
        {
            // Must run first because the binding source fields are null until assigned, and the
            // lines below set their DataSource.
            InitializeComponent();
            // The hotel lookup gets a reference to the shared hotelList, not a copy, so it shows
            // that list as it stands.
            hotelBindingSource.DataSource = BelteTixMain.hotelList;
            SeasonBindingSource.DataSource = BelteTixMain.SeasonList;
            Season2bindingSource.DataSource = BelteTixMain.SeasonList;
        }
        private void _007_CustomerPerformList_Load(object sender, EventArgs e)
        {
            // Sets buySale back to 0 on each load, so it starts from the same value as the field
            // default, and disables barButtonItem5 when the form appears.
            buySale = 0;
            barButtonItem5.Enabled = false;
        }

        private void _002_TourGnReportFilter_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Escape is acted on; e.Handled is not set, so every key, Escape included, also
            // goes on to normal processing.
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }
    }
}
