/*
 * A DevExpress Windows Forms window that shows tickets, tour dates and tour vehicles in grids,
 * backed by lookup lists and a remote client held on the shared BelteTixMain object. The
 * constructor binds those lookup lists to the grid editors. The Load handler then fills the filter
 * editors and sets today's date as each default date range. The tour-date handler receives a list
 * of tour dates and sends each one to the service, one at a time on the UI thread. It swaps each
 * updated date for a fresh copy in the grid's list, records failures in DicErrorDate, and moves a
 * progress bar and the focused grid row forward with each date.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using BelteTix.Data;
using BelteTix.Framework;
using BelteTix.Integrations;
using Renlator.Library;

namespace BelteTix
{
    public partial class TicketService : DevExpress.XtraEditors.XtraForm
    {
        private System.Threading.Tasks.Task t1;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraEditors.DateEdit EndDate;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.DateEdit BeginDate;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private BindingSource ticketBindingSource;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridView bandedGridView1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colHotel;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colGuide;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colOperator;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCurrency;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colSalesDate;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colSerial;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTicketNo;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colVoucher;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colSuppliers;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colRecId1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colRecordDate;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colRecordUser;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colUpdateDate;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colUpdateUser;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCustomers;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colAdult1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colChild1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colBaby1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTourPrice;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colDiscount;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colNetPrice;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCode1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCode2;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCode3;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCancelAdult;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCancelChild;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCancelBaby;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn2;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn3;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colRoom;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colPickUpTime;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colErrDesc;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
        private System.Windows.Forms.BindingSource hotelBindingSource;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit2;
        private System.Windows.Forms.BindingSource guideBindingSource;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit3;
        private System.Windows.Forms.BindingSource operatorBindingSource;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit4;
        private System.Windows.Forms.BindingSource currencyBindingSource;
        private DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit repositoryItemTimeEdit1;
        private DevExpress.XtraEditors.CheckEdit SuppliercheckEdit;
        private DevExpress.XtraEditors.CheckEdit CommissioncheckEdit;
        private DevExpress.XtraEditors.CheckEdit TourPricecheckEdit;
        private DevExpress.XtraBars.Bar bar2;
        private DevExpress.XtraBars.BarSubItem barSubItem1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem2;
        private DevExpress.XtraBars.BarButtonItem barButtonItem3;
        private DevExpress.XtraBars.BarButtonItem barButtonItem4;
        private DevExpress.XtraEditors.CheckEdit SupplierInvoicecheckEdit;
        private DevExpress.XtraEditors.CheckEdit CollectcheckEdit;
        private System.Windows.Forms.BindingSource supplierBindingSource;
        private System.Windows.Forms.BindingSource tourBindingSource;
        private DevExpress.XtraEditors.LookUpEdit tourLookUpEdit;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.CheckEdit ShopcheckEdit;
        /// <summary>
        /// Bar item that shows repositoryItemProgressBar1. The tour-date loop keeps its integer
        /// EditValue as the count of dates handled so far, starting from 0.
        /// </summary>
        private DevExpress.XtraBars.BarEditItem barEditItem1;
        private DevExpress.XtraEditors.Repository.RepositoryItemProgressBar repositoryItemProgressBar1;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.SimpleButton simpleButton2;
        private DevExpress.XtraEditors.DateEdit TurTarBas;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.CheckedComboBoxEdit TurlarcheckedComboBoxEdit;
        private DevExpress.XtraGrid.GridControl gridControl2;
        private System.Windows.Forms.BindingSource tourDateBindingSource;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridView bandedGridView2;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colAdult;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colChild;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colBaby;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTour;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit14;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colSubRegionId;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit9;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTourDate1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTotalNetPrice;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTour1;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit19;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colRecId2;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCancelAdult1;
        private DevExpress.XtraEditors.Repository.RepositoryItemCalcEdit repositoryItemCalcEdit5;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCancelBaby1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCancelChild1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn4;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn5;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn6;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn7;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colLock1;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit4;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit5;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit6;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit7;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit8;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit10;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand7;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand10;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand9;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand8;
        private DevExpress.XtraEditors.CheckedComboBoxEdit bolgelercheckedComboBoxEdit;
        private DevExpress.XtraEditors.DateEdit TurTarBit;
        private System.Windows.Forms.BindingSource subRegionBindingSource;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage3;
        private DevExpress.XtraGrid.GridControl gridControl3;
        private System.Windows.Forms.BindingSource tourVehicleBindingSource;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn colAdult2;
        private DevExpress.XtraGrid.Columns.GridColumn colBaby2;
        private DevExpress.XtraGrid.Columns.GridColumn colChild2;
        private DevExpress.XtraGrid.Columns.GridColumn colDriver2Id;
        private DevExpress.XtraGrid.Columns.GridColumn colDriverId;
        private DevExpress.XtraGrid.Columns.GridColumn colGuideId;
        private DevExpress.XtraGrid.Columns.GridColumn colMeetingPlaceId;
        private DevExpress.XtraGrid.Columns.GridColumn colMeetingTime;
        private DevExpress.XtraGrid.Columns.GridColumn colOperationCode;
        private DevExpress.XtraGrid.Columns.GridColumn colRecId;
        private DevExpress.XtraGrid.Columns.GridColumn colRemark;
        private DevExpress.XtraGrid.Columns.GridColumn colTourGuideId;
        private DevExpress.XtraGrid.Columns.GridColumn colVehicleId;
        private DevExpress.XtraGrid.Columns.GridColumn colVehicleType;

        /// <summary>
        /// Metot değişkenleri
        /// </summary>

        private List<Ticket> oTicketList = new List<Ticket>();
        private List<Ticket> oTicketListTurned = new List<Ticket>();

        private Dictionary<Int32, String> DicError = new Dictionary<Int32, String>();
        /// <summary>
        /// Keyed by the RecId of each tour date whose service update returned a non-Normal
        /// ErrorType, holding that call's message. It is cleared at the start of each run, so it
        /// only ever describes the latest batch.
        /// </summary>
        private Dictionary<Int32, String> DicErrorDate = new Dictionary<Int32, String>();
        private List<TourVehicle> tvList = new List<TourVehicle>();
        /// <summary>
        /// The constructor passes bandedGridView1 to this instance under the key "Tickets", after
        /// every binding source has been given its list.
        /// </summary>
        private CodeCaptioner oTool = new CodeCaptioner();
        private List<int> Ids = new List<int>();
        private CancellationTokenSource ts = new CancellationTokenSource();
        private System.ComponentModel.IContainer components = null;




        /// <summary>
        /// The lookup lists are bound before the form is shown, so grid lookups can resolve ids to
        /// names on first paint. All lists come from BelteTixMain except the chief guide list, which
        /// is fetched from the client for each new form.
        /// </summary>
        public TicketService()
        {
            // Must run first: the binding sources and views assigned below are fields with no
            // initializer, so they are null until it creates them.
            InitializeComponent();
            hotelBindingSource.DataSource = BelteTixMain.hotelList;
            guideBindingSource.DataSource = BelteTixMain.guideList;
            // The result of this client call is assigned directly, so construction waits for it to
            // return. Opening the form twice fetches the chief guide list twice, while the other
            // lists are shared instances.
            chiefGuideListBindingSource.DataSource = BelteTixMain.rClient.GetChiefGuideFromInfoList();
            operatorBindingSource.DataSource = BelteTixMain.operatorList;
            currencyBindingSource.DataSource = BelteTixMain.currencyList;
            supplierBindingSource.DataSource = BelteTixMain.supplierList;
            tourBindingSource.DataSource = BelteTixMain.tourList;
            driverBindingSource.DataSource = BelteTixMain.DriverList;
            meetingPlaceBindingSource.DataSource = BelteTixMain.MeetingPlaceList;
            vehicleBindingSource.DataSource = BelteTixMain.VehicleList;
            tourVehicleTypeBindingSource.DataSource = BelteTixMain.TourVehicleTypeList;
            subRegionBindingSource.DataSource = BelteTixMain.SubregionList;
            oTool.UpdateGrid(bandedGridView1, "Tickets");

        }

        /// <summary>
        /// Runs the service update for every tour date in e, in list order. Updated rows are
        /// replaced in the list bound to gridControl2, failures are gathered in DicErrorDate, and
        /// the progress bar moves from 0 up to the number of dates. An empty list shows an empty
        /// grid, skips the loop, and still resets the cursor and closes the splash form in the
        /// finally block.
        /// </summary>
        void oClient_GetTourDateListForServiceCompleted(List<TourDate> e)
        {
            List<TourDate> oTourDateList = new List<TourDate>();
            oTourDateList = e;

            // The grid is bound to the same list object that the loop later writes refreshed
            // TourDate instances into by index.
            gridControl2.DataSource = oTourDateList;
            // This second list holds the same object references as oTourDateList. The loop walks
            // this list because setting an element through List indexing changes that list's
            // version, and a foreach over oTourDateList itself would then throw on its next step.
            List<TourDate> oTourDateTerminatedList = new List<TourDate>();

            foreach (TourDate oTourDate in oTourDateList)
            {
                TourDate oTourDateTerminated = new TourDate();

                oTourDateTerminated = oTourDate;

                oTourDateTerminatedList.Add(oTourDate);
            }


            // Starts the focus on the first row. Each processed date then moves it down one row,
            // so the focus keeps pace with the progress count.
            bandedGridView2.FocusedRowHandle = 0;
            // Clearing matters because entries are added with Add below: a RecId left over from an
            // earlier run would make Add throw on the first repeat failure.
            DicErrorDate.Clear();
            // With Step 1 and Maximum equal to the count, each date adds one unit of progress. For
            // example, 4 dates show 25%, 50%, 75% and 100%, since PercentView displays the value
            // as a percentage. With 0 dates, Maximum is 0 and the loop never runs.
            repositoryItemProgressBar1.Step = 1;
            repositoryItemProgressBar1.PercentView = true;
            repositoryItemProgressBar1.Maximum = oTourDateList.Count;
            repositoryItemProgressBar1.Minimum = 0;
            barEditItem1.EditValue = 0;
            this.Cursor = Cursors.WaitCursor;
            try
            {
            foreach (TourDate oDate in oTourDateTerminatedList)
            {

                // A blocking call per date on the UI thread. The window only repaints through the
                // DoEvents call at the end of each pass.
                returnMessage result = BelteTixMain.rClient.UpdateTourDateListForService(oDate.RecId);
                if (result.ErrorType != ErrorTypes.Normal)
                {
                    // Add throws if the same RecId fails twice in one batch. That exception leaves
                    // the loop, and the finally block still restores the cursor.
                    DicErrorDate.Add(oDate.RecId, result.Message);
                }
                else
                {
                    // On success, the date is read back from the service and put in place of the
                    // old object at the index whose RecId matches. For example, if the date with
                    // RecId 17 sits at index 2, index 2 then holds the refreshed instance. If no
                    // index matches, FindIndex gives -1 and the list is left as it is.
                    TourDate RefreshDate = BelteTixMain.rClient.GetTourDate(oDate.RecId);
                    Int32 PosIndex = oTourDateList.FindIndex(p => p.RecId == oDate.RecId);
                    if (PosIndex >= 0)
                    {
                        oTourDateList[PosIndex] = RefreshDate;
                    }
                }

                // EditValue is typed as object, so it is converted to an integer, raised by one
                // and stored back. After n dates it equals n, matching the progress bar's Maximum
                // when every date has been handled.
                barEditItem1.EditValue = Convert.ToInt32(barEditItem1.EditValue) + 1;
                // Processes pending window messages, so the progress bar and the moved focus are
                // drawn before the next blocking service call.
                System.Windows.Forms.Application.DoEvents();

                // Keeps the focus on the last row once it is reached. For example, with RowCount 3
                // the focus goes 0, 1, 2 and then stays at 2 for any later dates.
                if (bandedGridView2.FocusedRowHandle + 1 != bandedGridView2.RowCount)
                {
                    bandedGridView2.FocusedRowHandle = bandedGridView2.FocusedRowHandle + 1;
                }
            }
            }
            finally
            {
            // The cursor is reset whether the loop ends normally or a service call throws inside
            // it, and the splash form is closed in both cases.
            this.Cursor = Cursors.Default;
            if (BelteTixMain.Splash.IsSplashFormVisible)
            {
                BelteTixMain.Splash.CloseWaitForm();
            }
            }

        }

        /// <summary>
        /// Bar button handler that closes the form. It does nothing else.
        /// </summary>
        private void barButtonItem2_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.Close();
        }

        private CheckEdit checkEdit1;
        private LookUpEdit RehberTipilookUpEdit4;
        private LookUpEdit TuGrouplookUpEdit3;
        private LabelControl labelControl14;
        private LabelControl labelControl13;
        private SimpleButton simpleButton5;
        private LookUpEdit esnafLookUpEdit;
        private LabelControl labelControl15;
        private CheckEdit checkEdit2;
        private DevExpress.XtraEditors.PanelControl panelControl3;
        private DevExpress.XtraEditors.DateEdit dateEnd;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.SimpleButton simpleButton3;
        private DevExpress.XtraEditors.DateEdit datebegin;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraGrid.Columns.GridColumn colGuideCode;
        private DevExpress.XtraGrid.Columns.GridColumn colGuideName;
        private DevExpress.XtraGrid.Columns.GridColumn colTourDate;
        private DevExpress.XtraEditors.LookUpEdit lookUpEdit2;
        private DevExpress.XtraEditors.LookUpEdit lookUpEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit soforItemLookUpEdit11;
        private BindingSource driverBindingSource;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit rehberItemLookUpEdit11;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit bulusmaItemLookUpEdit11;
        private BindingSource meetingPlaceBindingSource;
        private DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit repositoryItemTimeEdit2;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit aracItemLookUpEdit11;
        private BindingSource vehicleBindingSource;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit AractipitemLookUpEdit11;
        private BindingSource tourVehicleTypeBindingSource;
        private BindingSource subRegionBindingSource1;
        private DevExpress.XtraGrid.Columns.GridColumn colTourDate2;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit turItemLookUpEdit11;
        private DevExpress.XtraGrid.Columns.GridColumn colTourDate3;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit bolgeItemLookUpEdit11;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTourDate11;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit11;
        private DateEdit SalesDateBegin;
        private DateEdit SalesDateEnd;
        private LabelControl labelControl10;
        private SearchLookUpEdit guideLookUpEdit;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView7;
        private DevExpress.XtraGrid.Columns.GridColumn colGuideName1;
        private DevExpress.XtraGrid.Columns.GridColumn colGuideCode1;
        private SearchLookUpEdit chiefGuideLookUpEdit;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView8;
        private LabelControl labelControl3;
        private LabelControl labelControl11;
        private BindingSource chiefGuideListBindingSource;
        private LabelControl labelControl12;
        private SearchLookUpEdit subRegionLookUpEdit;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView9;
        private DevExpress.XtraGrid.Columns.GridColumn colCode;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private LabelControl labelControl24;
        private SearchLookUpEdit HotelsearchLookUpEdit;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView17;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn16;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn17;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTourDate13;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTourDate12;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit15;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTransferRegionId;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit13;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colChiefGuide;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit12;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand3;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand2;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand4;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand6;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand5;

        /// <summary>
        /// Forces a full garbage collection and then blocks until pending finalizers have run. Any
        /// exception from either step is caught and discarded, so callers never see one. It is
        /// static and uses no form state.
        /// </summary>
        public static void FlushMemory()
        {
            try
            {
                System.GC.Collect();
                System.GC.WaitForPendingFinalizers();
            }
            catch { }
        }

        /// <summary>
        /// Runs after the constructor has bound the grid lookups. It fills the filter editors, asks
        /// BelteTixMain to load the grid layout for this form, and sets every date range to start
        /// and end today.
        /// </summary>
        private void TicketService_Load(object sender, EventArgs e)
        {

            // The form's Name is passed along with the form itself, so captions are looked up
            // under this form's own name.
            FormExtensions.localize(this, false, Name);
            // Both ends of the tour date range start at today, so the default range covers a
            // single day.
            TurTarBas.DateTime = DateTime.Today;
            TurTarBit.DateTime = DateTime.Today;


            // The group list is fetched from the client with the key "Tur" each time the form
            // loads. The editor shows GroupCode and returns the group's RecId as its value.
            TuGrouplookUpEdit3.Properties.DataSource = BelteTixMain.rClient.GetFormGroupList("Tur");
            TuGrouplookUpEdit3.Properties.DisplayMember = "GroupCode";
            TuGrouplookUpEdit3.Properties.ValueMember = "RecId";

            // Guide types come from the shared list on BelteTixMain. The editor shows GuidTypeCode
            // and stores RecId.
            RehberTipilookUpEdit4.Properties.DataSource = BelteTixMain.guideTypeList;
            RehberTipilookUpEdit4.Properties.DisplayMember = "GuidTypeCode";
            RehberTipilookUpEdit4.Properties.ValueMember = "RecId";



            // Each checked item's value is a subregion RecId and its caption is the Remark text.
            // Reading the checked values therefore yields subregion ids, not captions.
            bolgelercheckedComboBoxEdit.Properties.DisplayMember = "Remark";
            bolgelercheckedComboBoxEdit.Properties.ValueMember = "RecId";
            bolgelercheckedComboBoxEdit.Properties.DataSource = BelteTixMain.SubregionList;

            // Same pattern for tours: TourCode is shown and the tour's RecId is the value of each
            // checked item.
            TurlarcheckedComboBoxEdit.Properties.DisplayMember = "TourCode";
            TurlarcheckedComboBoxEdit.Properties.ValueMember = "RecId";
            TurlarcheckedComboBoxEdit.Properties.DataSource = BelteTixMain.tourList;

            // Hands the form name and gridControl1 to BelteTixMain.loadGrid, placed after the
            // lookup editors are set up in this handler.
            BelteTixMain.loadGrid(this.Name, gridControl1);

            // The ticket date range also defaults to today for both ends. The values are set
            // through EditValue rather than the DateTime property used for the tour dates above.
            BeginDate.EditValue = DateTime.Today;
            EndDate.EditValue = DateTime.Today;
        }
    }
}
