/*
 * Loads operators, regions, hotels and boards through DbOperation into grids, and sends operators,
 * regions and hotels through BelteTixMain.rClient, skipping any whose code is already in the
 * matching cached list on BelteTixMain. Each load button fills a list field and binds it to a
 * grid. Each send button starts a worker task that reads that list, makes one rClient call per
 * missing item and steps the shared BelteTixMain.oProgressBar. A continuation on the UI thread
 * then closes the progress dialog and either shows the collected errors in ResCalcErros or, when
 * there are none, reloads the cached list from rClient. So a list must be loaded before it is
 * sent, and the cached lists decide what later sends skip.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using BelteTix.Framework;
using BelteTix.Data;

using System.Threading.Tasks;






namespace BelteTix.ProductImport
{
    public partial class ImportDataList : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Every load button reads through this object. The Load handler replaces it with a new
        /// instance, so the loads, which can only happen after the form is shown, use that one.
        /// </summary>
        DbOperation cmd = new DbOperation();
        /// <summary>
        /// Filled by simpleButton1 and read by UpdateSummaryRow on a worker thread. It is null
        /// until that button runs, so sending before loading makes Any() throw inside the task; the
        /// continuation reports that exception's message as an error.
        /// </summary>
        List<BelteTix.Data.Operator> Operators;
        /// <summary>
        /// Filled by simpleButton2 and read by UpdateRegion on a worker thread. The same
        /// load-before-send order applies as for Operators.
        /// </summary>
        List<BelteTix.Data.Region> Regions;
        /// <summary>
        /// Filled by simpleButton3 and read by UpdateHotel on a worker thread. Loading before
        /// sending is required here too.
        /// </summary>
        List<BelteTix.Data.Hotel> Hotels;
        /// <summary>
        /// Filled by simpleButton8 and bound to boardBindingSource for display.
        /// </summary>
        List<BelteTix.Data.Board> Boards;
        List<BelteTix.Data.ReservationDetailInfo> Reservations;
        List<BelteTix.Data.Flight> Flights;
        /// <summary>
        /// Shared by the three send buttons. Each button clears it before starting its task, and
        /// its continuation fills it from the task's outcome and hands it to the error form. Only
        /// the UI thread changes it, because the continuations run on the captured synchronization
        /// context.
        /// </summary>
        private List<ReservationPriceCalcError> ReservationErrors = new List<ReservationPriceCalcError>();

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Designer-declared controls. InitializeComponent, called by the constructor, creates them
        /// and wires their events and bindings.
        /// </summary>
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar3;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private System.Windows.Forms.BindingSource operatorBindingSource;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn colOperatorCode;
        private DevExpress.XtraGrid.Columns.GridColumn colOperatorName;
        private DevExpress.XtraGrid.Columns.GridColumn colRecId;
        private DevExpress.XtraGrid.Columns.GridColumn colCode1;
        private DevExpress.XtraGrid.Columns.GridColumn colCode2;
        private DevExpress.XtraGrid.Columns.GridColumn colCode3;
        private DevExpress.XtraGrid.Columns.GridColumn colAuthority;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn colAddress1;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit2;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit3;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit4;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit5;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit6;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.SimpleButton simpleButton2;
        private System.Windows.Forms.BindingSource regionBindingSource;
        private DevExpress.XtraGrid.GridControl gridControl2;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn colRegionCode;
        private DevExpress.XtraGrid.Columns.GridColumn colRegionName;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit9;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit7;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit8;
        private DevExpress.XtraEditors.Repository.RepositoryItemCalcEdit repositoryItemCalcEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage3;
        private DevExpress.XtraEditors.PanelControl panelControl3;
        private DevExpress.XtraEditors.SimpleButton simpleButton3;
        private System.Windows.Forms.BindingSource hotelBindingSource;
        private DevExpress.XtraGrid.GridControl gridControl3;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView3;
        private DevExpress.XtraGrid.Columns.GridColumn colHotelCode;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn colRegion;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit10;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit11;
        private DevExpress.XtraGrid.Columns.GridColumn colHotelName;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit RegrepositoryItemLookUpEdit4;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit16;
        private DevExpress.XtraGrid.Columns.GridColumn colHotelCategoryId;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit17;
        private DevExpress.XtraGrid.Columns.GridColumn colPhone1;
        private DevExpress.XtraGrid.Columns.GridColumn colPhone2;
        private DevExpress.XtraGrid.Columns.GridColumn colFax;
        private DevExpress.XtraGrid.Columns.GridColumn colEmal;
        private DevExpress.XtraGrid.Columns.GridColumn colRemark;
        private DevExpress.XtraGrid.Columns.GridColumn colTitle;
        private DevExpress.XtraGrid.Columns.GridColumn colTaxNo;
        private DevExpress.XtraGrid.Columns.GridColumn colTaxOffice;
        private DevExpress.XtraGrid.Columns.GridColumn colWebAddr;
        private DevExpress.XtraGrid.Columns.GridColumn colHotelGroupId;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit20;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn12;
        private DevExpress.XtraGrid.Columns.GridColumn colAddress2;
        private DevExpress.XtraGrid.Columns.GridColumn colAddress3;
        private DevExpress.XtraGrid.Columns.GridColumn colEmail2;
        private DevExpress.XtraGrid.Columns.GridColumn colFax2;
        private DevExpress.XtraGrid.Columns.GridColumn colRezManager;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit12;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit13;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit2;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit3;
        private DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit repositoryItemGridLookUpEdit1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView4;
        private DevExpress.XtraGrid.Columns.GridColumn colSubRegion;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit14;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit15;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit18;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit19;
        private DevExpress.XtraEditors.SimpleButton simpleButton4;
        private DevExpress.XtraEditors.SimpleButton simpleButton5;
        private DevExpress.XtraEditors.SimpleButton simpleButton6;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage4;
        private DevExpress.XtraEditors.PanelControl panelControl4;
        private DevExpress.XtraEditors.SimpleButton simpleButton7;
        private DevExpress.XtraEditors.SimpleButton simpleButton8;
        private System.Windows.Forms.BindingSource boardBindingSource;
        private DevExpress.XtraGrid.GridControl gridControl4;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView5;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit21;
        private DevExpress.XtraGrid.Columns.GridColumn colCode;
        private DevExpress.XtraGrid.Columns.GridColumn colRecordDate;
        private DevExpress.XtraGrid.Columns.GridColumn colRecordUser;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage5;
        private DevExpress.XtraEditors.PanelControl panelControl5;
        private DevExpress.XtraEditors.SimpleButton simpleButton9;
        private DevExpress.XtraEditors.SimpleButton simpleButton10;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.DateEdit dtHotelChckinBgn;
        private DevExpress.XtraEditors.DateEdit dtHotelChckinEnd;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        private DevExpress.XtraEditors.DateEdit dtHotelChckOutBgn;
        private DevExpress.XtraEditors.DateEdit dtHotelChckOutEnd;
        private DevExpress.XtraEditors.LabelControl labelControl15;
        private System.Windows.Forms.BindingSource ReserDetailbindingSource;
        private DevExpress.XtraGrid.GridControl gridControlReservationDetail;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridView bandedGridView1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colReservation;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colReservation2;
        private DevExpress.XtraEditors.Repository.RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView6;
        private DevExpress.XtraGrid.Columns.GridColumn colOperatorCode1;
        private DevExpress.XtraGrid.Columns.GridColumn colOperatorName1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colHotelId;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit30;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCheckinDate;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCheckOutDate;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colBoardId;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit26;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colOrderNumber;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colRoomNumber;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCode12;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCode22;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCode32;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colReservation1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colRecordUser1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn3;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colHotelRemark;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colChild2;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colAdult1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colBaby1;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit31;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit24;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit5;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit4;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit4;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit36;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit37;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit38;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit39;
        private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repositoryItemPictureEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit2;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit3;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit40;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit41;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit42;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit43;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit44;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit45;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit46;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit47;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit48;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit49;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit50;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit57;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit58;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit59;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit60;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit6;
        private System.Windows.Forms.BindingSource bindingSource3;
        private System.Windows.Forms.BindingSource bindingSource1;
        private System.Windows.Forms.BindingSource bindingSource2;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colGroupCode1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colGroupCode2;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colGroupCode3;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colGroupCode4;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand3;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colGroupCode5;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand2;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand14;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand13;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand15;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand6;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand4;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand5;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand7;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand17;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand16;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand19;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand20;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand18;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.TextEdit txtGrp5;
        private DevExpress.XtraEditors.TextEdit txtGrp4;
        private DevExpress.XtraEditors.TextEdit txtGrp3;
        private DevExpress.XtraEditors.TextEdit txtGrp2;
        private DevExpress.XtraEditors.TextEdit txtGrp1;
        private DevExpress.XtraEditors.LabelControl labelControl30;
        private DevExpress.XtraEditors.TextEdit txtVoucher;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage6;
        private DevExpress.XtraEditors.PanelControl panelControl6;
        private DevExpress.XtraEditors.SimpleButton simpleButton11;
        private DevExpress.XtraEditors.SimpleButton simpleButton12;
        private System.Windows.Forms.BindingSource FlightSource;
        private DevExpress.XtraGrid.GridControl gridControl5;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView7;
        private DevExpress.XtraGrid.Columns.GridColumn colFlightCode;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit22;
        private DevExpress.XtraGrid.Columns.GridColumn colFromId;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit23;
        private DevExpress.XtraGrid.Columns.GridColumn colToId;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit25;
        private DevExpress.XtraGrid.Columns.GridColumn colAirPortId;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit27;
        private DevExpress.XtraGrid.Columns.GridColumn colRoundTrip;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn colLineInfo;
        private DevExpress.XtraGrid.Columns.GridColumn colRecId1;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit28;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit29;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit32;
        private System.Windows.Forms.BindingSource bindingSource4;
        private DevExpress.XtraEditors.SimpleButton simpleButton13;

        public ImportDataList()
        {
            // The grids, binding sources and button handlers exist only after this call. cmd
            // already holds a DbOperation from its field initializer at this point.
            InitializeComponent();
        }
        private void ImportDataList_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape closes the form. Any open progress or error window owned by it closes along
            // with it.
            if (e.KeyCode == Keys.Escape)
                Close();
        }
        private void ImportDataList_Load(object sender, EventArgs e)
        {
            // Later loads use this instance, not the one from the field initializer.
            cmd = new DbOperation();

        }

        private void simpleButton1_Click(object sender, EventArgs e)
        {
            // The read runs on the UI thread, so the form does not respond until it returns. The
            // list is kept in Operators for a later send as well as being shown in the grid.
            Operators = cmd.GetOperators();

            operatorBindingSource.DataSource = Operators;
        }

        /// <summary>
        /// Each send button starts its worker task first and only then opens the shared progress
        /// dialog. ShowDialog blocks this handler until the continuation closes the dialog; the
        /// continuation runs on this window's message loop, which the dialog keeps running, so it
        /// closes the shown dialog even when the task ends before ShowDialog is reached.
        /// </summary>
        private void simpleButton4_Click(object sender, EventArgs e)
        {
            // Clearing first stops errors from an earlier send of any kind from showing up again
            // with this run's results.
            ReservationErrors.Clear();
            // The task is already running when the continuation is attached. If it has already
            // finished by then, ContinueWith still schedules the continuation.
            Task<NotificationForWeb> oTask1 = UpdateOperatorTask();
            // FromCurrentSynchronizationContext captures the UI thread's context here, in the
            // click handler. This lets the continuation close the dialog and open forms on the UI
            // thread.
            oTask1.ContinueWith(x =>
            {
                // IsCompleted is also true for a faulted or canceled task, so the faulted case is
                // handled inside this branch.
                if (x.IsCompleted)
                {
                    // The dialog is closed first so the pending ShowDialog call returns before any
                    // error form opens.
                    BelteTixMain.oProgressBar.Close();

                    // Reading Result on a faulted task would rethrow, so the error text comes from
                    // Exception instead. GetBaseException unwraps the AggregateException to the
                    // exception thrown inside UpdateSummaryRow. Any per-operator errors gathered
                    // before that exception are not shown.
                    if (x.IsFaulted)
                    {
                        ReservationErrors.Add(new ReservationPriceCalcError { Description = x.Exception.GetBaseException().Message });
                    }
                    else foreach (WebMessage item in x.Result.Errors)
                    {
                        // Each failed operator becomes one entry. WebMessage.Id (the operator's
                        // RecId) is not carried over, only the text.
                        ReservationErrors.Add(new ReservationPriceCalcError { Description = item.Description });
                    }


                    // When there are errors, operatorList is not reloaded. A repeated send is
                    // therefore checked against the list as it was before this run.
                    if (ReservationErrors.Any())
                    {
                        ResCalcErros frm = new ResCalcErros();
                        // As an owned form, the error window stays above this form and closes with
                        // it.
                        frm.Owner = this;
                        frm.Show(ReservationErrors, "Fiyat Hesaplama Hata Listesi");

                    }
                    else
                    {
                        // Reloading the cache after a clean run lets the next send skip every
                        // operator just sent. The call runs on the UI thread.
                        BelteTixMain.operatorList = BelteTixMain.rClient.GetOperatorlist();

                    }
                }
            }, TaskScheduler.FromCurrentSynchronizationContext());
            // This call blocks the handler. It returns only when the continuation closes the
            // dialog.
            BelteTixMain.oProgressBar.ShowDialog();
        }
        public Task<NotificationForWeb> UpdateOperatorTask()
        {

            // Creating the task unstarted and then calling Start queues it on the current
            // scheduler. From a button handler that is the thread pool, so UpdateSummaryRow runs
            // off the UI thread.
            var oTask = new Task<NotificationForWeb>(() => UpdateSummaryRow());

            oTask.Start();
            return oTask;
        }

        /// <summary>
        /// Sends every loaded operator whose OperatorCode is not yet in
        /// BelteTixMain.operatorList, one call per operator. The result collects one WebMessage
        /// per failed call, keyed by the operator's RecId. An empty list sends nothing and returns
        /// a notification with no errors, which the caller treats as full success.
        /// </summary>
        public NotificationForWeb UpdateSummaryRow()
        {
            NotificationForWeb oNotificationForWeb = new NotificationForWeb();
            // An empty list skips the loop and returns no errors. A null list throws here and
            // faults the task.
            if (Operators.Any())
            {

                int iCount = Operators.Count;

                // Maximum counts every loaded operator, including ones that will be skipped. A run
                // without exceptions therefore ends with the bar full.
                BelteTixMain.oProgressBar.Maximum = iCount;

                BelteTixMain.oProgressBar.Step = 1;
                for (int i = 0; i < iCount; i++)
                {
                    // Linear search of the cache for each operator. For example, with loaded codes
                    // A, B and C and only B in operatorList, UpdateOperator is called for A and C,
                    // and the bar still steps three times.
                    if (!BelteTixMain.operatorList.Any(r => r.OperatorCode == Operators[i].OperatorCode))
                    {
                        // The call is synchronous on the worker thread. An exception from it ends
                        // the loop and faults the task, so the remaining operators are not sent in
                        // that run.
                        returnMessage msg = BelteTixMain.rClient.UpdateOperator(Operators[i]);
                        // Only ErrorType 3 is recorded as a failure. Any other value counts as
                        // success and adds nothing.
                        if (msg.ErrorType == 3)
                        {
                            oNotificationForWeb.Errors.Add(new WebMessage { Id = Operators[i].RecId, Description = msg.Message });
                        }
                    }

                    // Stepped once per index, whether the operator was sent or skipped.
                    BelteTixMain.oProgressBar.PerformStep();
                }
            }

            return oNotificationForWeb;
        }

        private void simpleButton2_Click(object sender, EventArgs e)
        {
            // Loaded on the UI thread. Regions keeps the list for UpdateRegion, and the grid shows
            // the same instance.
            Regions = cmd.GetRegions();
            regionBindingSource.DataSource = Regions;

        }
        public Task<NotificationForWeb> UpdateRegionTask()
        {

            // Same pattern as UpdateOperatorTask: UpdateRegion runs on the thread pool, and the
            // caller attaches the continuation.
            var oTask = new Task<NotificationForWeb>(() => UpdateRegion());

            oTask.Start();
            return oTask;
        }

        /// <summary>
        /// Sends each loaded region whose RegionCode is missing from BelteTixMain.regionList.
        /// Failures with ErrorType 3 are collected under the region's RecId. Skipped regions still
        /// advance the progress bar, so it always reaches Regions.Count.
        /// </summary>
        public NotificationForWeb UpdateRegion()
        {
            NotificationForWeb oNotificationForWeb = new NotificationForWeb();
            // A null Regions (no load yet) throws here, and simpleButton5's continuation reports
            // the exception message.
            if (Regions.Any())
            {
                int iCount = Regions.Count;

                BelteTixMain.oProgressBar.Maximum = iCount;
                BelteTixMain.oProgressBar.Step = 1;
                for (int i = 0; i < iCount; i++)
                {
                    // Matching is by RegionCode only. A cached region with the same code but other
                    // differing fields is skipped, not updated.
                    if (!BelteTixMain.regionList.Any(r => r.RegionCode == Regions[i].RegionCode))
                    {
                        // An exception from this call faults the task and stops the remaining
                        // regions from being sent.
                        returnMessage msg = BelteTixMain.rClient.UpdateRegion(Regions[i]);
                        // Only ErrorType 3 is collected. Other result types pass silently.
                        if (msg.ErrorType == 3)
                        {
                            oNotificationForWeb.Errors.Add(new WebMessage { Id = Regions[i].RecId, Description = msg.Message });
                        }
                    }

                    BelteTixMain.oProgressBar.PerformStep();
                }
            }

            return oNotificationForWeb;
        }

        private void simpleButton5_Click(object sender, EventArgs e)
        {
            // Same flow as simpleButton4_Click, applied to regions. The progress dialog opens
            // after the task starts, and the continuation closes it.
            ReservationErrors.Clear();
            Task<NotificationForWeb> oTask1 = UpdateRegionTask();
            oTask1.ContinueWith(x =>
            {
                if (x.IsCompleted)
                {
                    BelteTixMain.oProgressBar.Close();

                    if (x.IsFaulted)
                    {
                        // The faulted case reports only the root exception message. Region errors
                        // gathered before it are lost with the unread Result.
                        ReservationErrors.Add(new ReservationPriceCalcError { Description = x.Exception.GetBaseException().Message });
                    }
                    else foreach (WebMessage item in x.Result.Errors)
                    {
                        ReservationErrors.Add(new ReservationPriceCalcError { Description = item.Description });
                    }


                    if (ReservationErrors.Any())
                    {
                        ResCalcErros frm = new ResCalcErros();
                        frm.Owner = this;
                        // The entries carry only the message text, so they do not say which region
                        // failed.
                        frm.Show(ReservationErrors, "Fiyat Hesaplama Hata Listesi");

                    }
                    else
                    {
                        // After a clean run the region cache is reloaded. A hotel load afterwards
                        // binds this refreshed list to bindingSource4.
                        BelteTixMain.regionList = BelteTixMain.rClient.GetRegionlist();

                    }
                }
            }, TaskScheduler.FromCurrentSynchronizationContext());
            BelteTixMain.oProgressBar.ShowDialog();
        }

        private void simpleButton3_Click(object sender, EventArgs e)
        {
            // bindingSource4 is pointed at the cached region list before the hotel rows are bound.
            // It reflects the cache as it stands at this moment, so sending regions first makes
            // newly sent regions available here.
            bindingSource4.DataSource = BelteTixMain.regionList;
            // Loaded on the UI thread. The list is kept for UpdateHotel as well as shown in the
            // grid.
            Hotels = cmd.GetHotels();
            hotelBindingSource.DataSource = Hotels;

        }

        private void simpleButton6_Click(object sender, EventArgs e)
        {
            // Same flow as the operator and region sends, but driven by UpdateHotelTask and ending
            // with a hotelList reload.
            ReservationErrors.Clear();
            Task<NotificationForWeb> oTask1 = UpdateHotelTask();
            oTask1.ContinueWith(x =>
            {
                if (x.IsCompleted)
                {
                    BelteTixMain.oProgressBar.Close();

                    if (x.IsFaulted)
                    {
                        // A faulted run shows only the root exception message. Per-hotel errors
                        // collected before it are not shown.
                        ReservationErrors.Add(new ReservationPriceCalcError { Description = x.Exception.GetBaseException().Message });
                    }
                    else foreach (WebMessage item in x.Result.Errors)
                    {
                        ReservationErrors.Add(new ReservationPriceCalcError { Description = item.Description });
                    }


                    if (ReservationErrors.Any())
                    {
                        ResCalcErros frm = new ResCalcErros();
                        frm.Owner = this;
                        // Each entry begins with the hotel code added in UpdateHotel. For example,
                        // hotel H01 with message X appears as "H01 X".
                        frm.Show(ReservationErrors, "Aktarım Hata ");

                    }
                    else
                    {
                        // Reloading the hotel cache after a clean run makes the next hotel send
                        // skip every hotel just sent.
                        BelteTixMain.hotelList = BelteTixMain.rClient.GetHotellist();

                    }
                }
            }, TaskScheduler.FromCurrentSynchronizationContext());
            BelteTixMain.oProgressBar.ShowDialog();
        }

        public Task<NotificationForWeb> UpdateHotelTask()
        {

            // Same pattern as the other task factories: UpdateHotel runs on the thread pool and
            // returns its notification as the task result.
            var oTask = new Task<NotificationForWeb>(() => UpdateHotel());

            oTask.Start();
            return oTask;
        }

        /// <summary>
        /// Sends each loaded hotel whose HotelCode is missing from BelteTixMain.hotelList. The
        /// hotel code is put in front of each error message, so the error list shows which hotel
        /// failed; the operator and region errors carry the message only.
        /// </summary>
        public NotificationForWeb UpdateHotel()
        {
            NotificationForWeb oNotificationForWeb = new NotificationForWeb();
            // A null Hotels throws here. An empty list returns a notification with no errors,
            // which the caller treats as success.
            if (Hotels.Any())
            {
                int iCount = Hotels.Count;

                // Maximum is the total number of loaded hotels, sent or skipped. Each index steps
                // the bar once.
                BelteTixMain.oProgressBar.Maximum = iCount;
                BelteTixMain.oProgressBar.Step = 1;
                for (int i = 0; i < iCount; i++)
                {
                    // Cache lookup by HotelCode only, a linear scan for each hotel. A cached hotel
                    // with the same code is not sent again.
                    if (!BelteTixMain.hotelList.Any(r => r.HotelCode == Hotels[i].HotelCode))
                    {
                        // A thrown exception ends the loop and faults the task. Only ErrorType 3
                        // results are gathered as errors.
                        returnMessage msg = BelteTixMain.rClient.UpdateHotel(Hotels[i]);
                        if (msg.ErrorType == 3)
                        {
                            oNotificationForWeb.Errors.Add(new WebMessage { Id = Hotels[i].RecId, Description = Hotels[i].HotelCode + " " + msg.Message });
                        }
                    }

                    BelteTixMain.oProgressBar.PerformStep();
                }
            }

            return oNotificationForWeb;
        }

        private void simpleButton8_Click(object sender, EventArgs e)
        {
            // Loaded on the UI thread and shown in the grid. No send button here reads Boards.
            Boards = cmd.GetBoards();
            boardBindingSource.DataSource = Boards;

        }
    }


}
