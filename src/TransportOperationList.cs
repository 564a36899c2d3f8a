/*
 * Lists transport vehicle operations for a date range, lets the user edit them in a grid and saves
 * each edited row back through BelteTixMain.rClient. On load the form binds lists shared through
 * BelteTixMain, keeps only the pivot reports of one category and restores the grid layout, which
 * is saved again when the form closes. A search replaces the grid's data with server results. Grid
 * events then keep each row's State (Insert, Update, Unchanged), so a commit knows whether to
 * stamp creation or update fields before calling UpdateTransportVehicle. A separate button sorts
 * rows by meeting time, renumbers OrderNo on rows not marked deleted, saves them all and reruns
 * the search to reload.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

using BelteTix.Data;
using BelteTix.Framework;

namespace BelteTix.Transport.TransportForms
{
    public partial class TransportOperationList : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Reports from GetPivotReportList are bound only when their Category equals this value, so
        /// changing it changes which reports pivotReportBindingSource offers.
        /// </summary>
        int category = 777;
        /// <summary>
        /// Starts as an empty list and is replaced in the Load handler by the server's transport
        /// cross definitions, so it holds no items before Load runs.
        /// </summary>
        List<CrossDef> CrossDeffList = new List<CrossDef>();
        /// <summary>
        /// Field initializers run before the constructor body, so this takes whatever list
        /// BelteTixMain.RoutePlanningList refers to when the form is constructed. If that static is
        /// later given a new list, this field still holds the old one, while
        /// routePlanningBindingSource reads the static again at Load.
        /// </summary>
        List<RoutePlanning> RouteList = BelteTixMain.RoutePlanningList;
        /// <summary>
        /// Builds the controls only; lookup lists, reports and the stored layout are fetched in the
        /// Load handler.
        /// </summary>
        public TransportOperationList()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The binding sources here point at lists held by BelteTixMain, so the form reads the same
        /// list objects the rest of the program holds. Only the pivot report and service type lists
        /// are new lists, built by Where and ToList.
        /// </summary>
        private void TransportOperationList_Load(object sender, EventArgs e)
        {
            FormExtensions.localize(this, false, Name);

            var pivotReportName = BelteTixMain.rClient.GetPivotReportList();
            // ToList takes a snapshot of the filtered reports; reports added on the server later
            // appear only when Load runs again.
            pivotReportBindingSource.DataSource = pivotReportName.Where(p => p.Category == category).ToList();
            // Restores the grid layout for this form's Name. The saveGrid call in FormClosing
            // passes the same Name and grid, so the two calls must stay in step.
            BelteTixMain.loadGrid(Name, gridControl1);
            CrossDeffList = BelteTixMain.rClient.GetTransportCrossDefList();
            vehicleBindingSource.DataSource = BelteTixMain.VehicleList;
            driverBindingSource.DataSource = BelteTixMain.DriverList;
            TaskTypebindingSource.DataSource = BelteTixMain.VehicleTaskType;
            vehicleTypeBindingSource.DataSource = BelteTixMain.VehicleTypeList;
            routePlanningBindingSource.DataSource = BelteTixMain.RoutePlanningList;
            // Service types with SType 3 or 4 are left out, so serviceTypeBindingSource never
            // offers them.
            serviceTypeBindingSource.DataSource = BelteTixMain.ServiceType.Where(p => p.SType != 3 && p.SType != 4).ToList();
            operatorBindingSource.DataSource = BelteTixMain.operatorList;

            panelControlhatalar.Visible = false;
        }

        /// <summary>
        /// Resets the filter controls only. The grid keeps its current rows until the next search,
        /// and a search made right after this stops at the begin-date check.
        /// </summary>
        private void filtretemizle_Click(object sender, EventArgs e)
        {
            BeginDateEditor.EditValue = null;
            EndDateEditor.EditValue = null;
            checkEdit1.Checked = false;
        }

        /// <summary>
        /// Loads the operations between the chosen dates into the grid, with a wait cursor and a
        /// splash form shown while the server call runs.
        /// </summary>
        private void SearchButton_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;

            // A begin date is required. The cursor is reset before the message because the wait
            // cursor is already set, and the return comes before the splash is shown, so nothing
            // needs closing.
            if (BeginDateEditor.EditValue == null)
            {
                Cursor = Cursors.Default;
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Başlangıç tarihi seçiniz", false));
                return;
            }

            Cursor = Cursors.WaitCursor;

            if (!BelteTixMain.Splash.IsSplashFormVisible)
            {
                BelteTixMain.Splash.ShowWaitForm();
            }

            DateTime bDate = Convert.ToDateTime(BeginDateEditor.EditValue);
            // With no end date the range is open up to the fixed far-future date written here;
            // Convert.ToDateTime parses that text with the current culture's date format.
            DateTime eDate = Convert.ToDateTime("01.01.2099");
            if (EndDateEditor.EditValue != null)
            {
                // If the picked end date carries a 00:00 time, adding 23 hours and 59 minutes
                // stretches it across that day: day D at 00:00 becomes day D at 23:59.
                eDate = Convert.ToDateTime(EndDateEditor.EditValue).AddHours(23).AddMinutes(59);
            }
            // Replaces the grid's whole data source, so unsaved edits and the State values of the
            // previous rows are dropped. The checkEdit1 value is passed as the third filter
            // argument.
            TransportVehiclebindingSource.DataSource = BelteTixMain.rClient.GetTransportOperationList(bDate, eDate, Convert.ToBoolean(checkEdit1.Checked));

            if (BelteTixMain.Splash.IsSplashFormVisible)
            {
                BelteTixMain.Splash.CloseWaitForm();
            }
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// New rows start in State.Insert. CellValueChanged keeps that state, and RowUpdated reads
        /// it to stamp RecordDate and RecordUser instead of the update fields. Passenger counts
        /// start at 0, MeetingTime at "00:00" and the three flags at false, so these fields have
        /// values before the first save.
        /// </summary>
        private void gridView1_InitNewRow(object sender, InitNewRowEventArgs e)
        {
            TransportVehicle o = (TransportVehicle)gridView1.GetRow(e.RowHandle);
            if (o != null)
            {
                o.State = State.Insert;
                o.Adult = 0;
                o.Child = 0;
                o.Baby = 0;
                o.MeetingTime = "00:00";
                o.Deleted = false;
                o.Locked = false;
                o.Sms = false;
            }
        }

        /// <summary>
        /// Saves one row when the grid commits it. The row saved is the one gridView1 reports as
        /// focused, not one taken from e.
        /// </summary>
        private void gridView1_RowUpdated(object sender, RowObjectEventArgs e)
        {
            TransportVehicle o = (TransportVehicle)gridView1.GetFocusedRow();
            if (o == null)
            {
                return;
            }
            // An Unchanged row is skipped, so committing a row without edits sends nothing to the
            // server.
            if (o.State == State.Unchanged)
            {
                return;
            }
            // Insert rows get creation stamps and all other rows get update stamps; both use the
            // current time and the logged-in user's code from BelteTixMain.bizimUser.
            if (o.State == State.Insert)
            {
                o.RecordDate = DateTime.Now;
                o.RecordUser = BelteTixMain.bizimUser.UserCode;
            }
            else
            {
                o.UpdateDate = DateTime.Now;
                o.UpdateUser = BelteTixMain.bizimUser.UserCode;
            }
            returnMessage returnMessage = BelteTixMain.rClient.UpdateTransportVehicle(o);
            // The RecId returned by the server is copied back, so a newly inserted row carries its
            // server id. With State set to Unchanged, a later edit marks the row Update rather
            // than Insert, and the next save goes out as an update of that id.
            o.RecId = returnMessage.RecId;
            o.State = State.Unchanged;
        }

        /// <summary>
        /// Any edit marks an existing row Update, but an Insert row stays Insert so its first save
        /// still stamps the creation fields.
        /// </summary>
        private void gridView1_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            TransportVehicle o = (TransportVehicle)gridView1.GetRow(e.RowHandle);
            if (o != null)
            {
                if (!(o.State == State.Insert))
                {
                    o.State = State.Update;
                }
            }
            // Choosing a vehicle copies VehicleTypeId from the matching BelteTixMain.VehicleList
            // entry into VehicleType. If no vehicle has that RecId, FirstOrDefault yields the
            // default value of VehicleTypeId's type. A value that cannot be converted to int, or a
            // null row, throws into the empty catch and leaves VehicleType as it was.
            if (e.Column == colVehicleId && e.Value != null)
            {
                try
                {
                    o.VehicleType = BelteTixMain.VehicleList.Where(p => p.RecId == Convert.ToInt32(e.Value)).Select(s => s.VehicleTypeId).FirstOrDefault();
                }
                catch { }
            }
        }

        /// <summary>
        /// Renumbers the rows by meeting time and saves each one; it does nothing when the grid has
        /// no rows.
        /// </summary>
        private void simpleButton1_Click(object sender, EventArgs e)
        {
            if (gridView1.RowCount > 0)
            {
                if (!BelteTixMain.Splash.IsSplashFormVisible)
                {
                    BelteTixMain.Splash.ShowWaitForm();
                }

                // BeginSort and EndSort batch clearing the sort and setting the new one, so the
                // view re-sorts once. The finally runs EndSort even if setting the sort throws.
                gridView1.BeginSort();
                try
                {
                    // currently sorted columns
                    gridView1.ClearSorting();

                    // sort by MeetingTime
                    gridView1.Columns["MeetingTime"].SortOrder = DevExpress.Data.ColumnSortOrder.Ascending;
                }
                finally
                {
                    gridView1.EndSort();
                }

                // i is the next OrderNo to hand out. It starts at 1 and grows only for rows that
                // are not deleted and whose save call returned, so deleted rows get no number.
                // Example: sorted rows at "07:00" (deleted), "08:00" and "09:30" get OrderNo 1 and
                // 2 on the last two.
                int i = 1;
                bool saveFailed = false;
                // Walks row handles from 0 up to RowCount-1 after the sort above. The ascending
                // sort compares MeetingTime values such as "00:00" as text, and zero-padded times
                // like "07:30" and "10:15" still come out in time order.
                for (int j = 0; j < gridView1.RowCount; j++)
                {
                    // An exception on one row is caught so the loop goes on with the rest; it only
                    // sets saveFailed for the single message shown after the loop.
                    try
                    {
                        TransportVehicle o = (TransportVehicle)gridView1.GetRow(j);
                        if (o != null)
                        {
                            if (!o.Deleted)
                            {
                                o.OrderNo = i;

                                // Every row that is not Insert is forced to Update here, even
                                // without edits, so all numbered rows get update stamps and are
                                // sent.
                                if (!(o.State == State.Insert))
                                {
                                    o.State = State.Update;
                                }
                                if (o.State == State.Insert)
                                {
                                    o.RecordDate = DateTime.Now;
                                    o.RecordUser = BelteTixMain.bizimUser.UserCode;
                                }
                                else
                                {
                                    o.UpdateDate = DateTime.Now;
                                    o.UpdateUser = BelteTixMain.bizimUser.UserCode;
                                }
                                // Unlike RowUpdated, this loop neither copies RecId back nor
                                // resets State; the search rerun at the end replaces the rows with
                                // fresh data from the server.
                                returnMessage returnMessage = BelteTixMain.rClient.UpdateTransportVehicle(o);

                                i = i + 1;
                            }
                        }
                    }
                    catch { saveFailed = true; }
                }

                if (BelteTixMain.Splash.IsSplashFormVisible)
                {
                    BelteTixMain.Splash.CloseWaitForm();
                }
                if (saveFailed)
                {
                    XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Bazı satırlar kaydedilemedi", false));
                }
                // Reruns the search to reload rows from the server. If the begin date was cleared
                // since the last search, the rerun stops at the begin-date message and the grid
                // keeps the rows as edited here.
                SearchButton.PerformClick();
            }
        }

        /// <summary>
        /// Stores the grid layout with the same Name and grid that loadGrid used in Load, so the
        /// next opening restores it.
        /// </summary>
        private void TransportOperationList_FormClosing(object sender, FormClosingEventArgs e)
        {
            BelteTixMain.saveGrid(Name, gridControl1);
        }

        /// <summary>
        /// Paints rows whose Deleted cell is true in salmon. Rows with no data object keep the
        /// default look. A null cell converts to false, and a value that cannot be converted throws
        /// into the empty catch, so those rows also keep the default look.
        /// </summary>
        private void gridView1_RowStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowStyleEventArgs e)
        {
            // delete
            if (gridView1.GetRow(e.RowHandle) != null)
            {
                try
                {
                    if (Convert.ToBoolean(gridView1.GetRowCellValue(e.RowHandle, colDeleted)) == true)
                    {
                        e.Appearance.BackColor = Color.Salmon;
                        return;
                    }
                }
                catch { }
            }
        }

        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar3;
        private DevExpress.XtraBars.BarButtonItem NewButton;
        private DevExpress.XtraBars.BarButtonItem EditButton;
        private DevExpress.XtraBars.BarButtonItem exportexcelbtn;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem2;
        private DevExpress.XtraBars.BarSubItem barSubItem1;
        private DevExpress.XtraBars.BarButtonItem barButtonExcelImport;
        private DevExpress.XtraBars.BarButtonItem barButtonItem3;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem Lockbutton;
        private DevExpress.XtraBars.BarButtonItem Unlockbutton;
        private DevExpress.XtraBars.BarButtonItem SMSSend;
        private DevExpress.XtraBars.BarButtonItem AllSMS;
        private DevExpress.XtraBars.BarButtonItem ChangeDriver;
        private DevExpress.XtraBars.BarButtonItem TransferListReport;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.SimpleButton filtretemizle;
        private DevExpress.XtraEditors.SimpleButton SearchButton;
        /// <summary>
        /// Optional: when it is empty the search runs to the far-future end date.
        /// </summary>
        private DevExpress.XtraEditors.DateEdit EndDateEditor;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        /// <summary>
        /// Required by SearchButton_Click; an empty value stops the search before any server call.
        /// </summary>
        private DevExpress.XtraEditors.DateEdit BeginDateEditor;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraGrid.GridControl gridControl1;
        /// <summary>
        /// The view that the row handlers above read rows and cells from.
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit2;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit3;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit4;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit5;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit6;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit7;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit8;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit9;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit10;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit11;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit12;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit2;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit13;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit3;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit14;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit15;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit16;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit19;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit20;
        private DevExpress.XtraBars.PopupMenu popupMenu1;
        private System.Windows.Forms.BindingSource vehicleTypeBindingSource;
        private System.Windows.Forms.BindingSource vehicleBindingSource;
        private System.Windows.Forms.BindingSource serviceTypeBindingSource;
        private System.Windows.Forms.BindingSource driverBindingSource;
        private System.Windows.Forms.BindingSource routePlanningBindingSource;
        private System.Windows.Forms.BindingSource TaskTypebindingSource;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit17;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit18;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit21;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit22;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit23;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit2;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit24;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit25;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit26;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit28;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit27;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit3;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit5;
        /// <summary>
        /// Its Checked value is passed as the third argument of GetTransportOperationList, and
        /// filtretemizle_Click resets it to false.
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit checkEdit1;
        private DevExpress.XtraBars.BarButtonItem DeleteBtn;
        private DevExpress.XtraBars.BarButtonItem UndoDelete;
        private DevExpress.XtraBars.BarButtonItem LockBtn;
        private DevExpress.XtraBars.BarButtonItem LockUndoBtn;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit29;
        private DevExpress.XtraEditors.Repository.RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit2;
        private DevExpress.XtraGrid.Views.Grid.GridView repositoryItemSearchLookUpEdit2View;
        private DevExpress.XtraGrid.Columns.GridColumn colCode;
        private DevExpress.XtraGrid.Columns.GridColumn colPlate;
        private DevExpress.XtraGrid.Columns.GridColumn colMark;
        private DevExpress.XtraEditors.Repository.RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit4;
        private DevExpress.XtraGrid.Views.Grid.GridView repositoryItemSearchLookUpEdit4View;
        private DevExpress.XtraGrid.Columns.GridColumn colDriverCode;
        private DevExpress.XtraGrid.Columns.GridColumn colDriverName;
        private DevExpress.XtraEditors.Repository.RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit5;
        private DevExpress.XtraGrid.Views.Grid.GridView repositoryItemSearchLookUpEdit5View;
        private DevExpress.XtraGrid.Columns.GridColumn colGuideCode;
        private DevExpress.XtraGrid.Columns.GridColumn colGuideName;
        private DevExpress.XtraEditors.Repository.RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit6;
        private DevExpress.XtraGrid.Views.Grid.GridView repositoryItemSearchLookUpEdit6View;
        private DevExpress.XtraGrid.Columns.GridColumn colMeetingPlaceCode;
        private DevExpress.XtraGrid.Columns.GridColumn colRemark1;
        private DevExpress.XtraEditors.Repository.RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit7;
        private DevExpress.XtraGrid.Views.Grid.GridView repositoryItemSearchLookUpEdit7View;
        private DevExpress.XtraGrid.Columns.GridColumn colVehicleCode;
        private DevExpress.XtraGrid.Columns.GridColumn colRemark2;
        private DevExpress.XtraEditors.Repository.RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit8;
        private DevExpress.XtraGrid.Views.Grid.GridView repositoryItemSearchLookUpEdit8View;
        private DevExpress.XtraGrid.Columns.GridColumn colCode1;
        private DevExpress.XtraGrid.Columns.GridColumn colRemark3;
        private DevExpress.XtraEditors.Repository.RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit9;
        private DevExpress.XtraGrid.Views.Grid.GridView repositoryItemSearchLookUpEdit9View;
        private DevExpress.XtraGrid.Columns.GridColumn colCode2;
        private DevExpress.XtraGrid.Columns.GridColumn colRemark4;
        private DevExpress.XtraEditors.Repository.RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit1;
        private DevExpress.XtraGrid.Views.Grid.GridView repositoryItemSearchLookUpEdit1View;
        private DevExpress.XtraEditors.Repository.RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit3;
        private DevExpress.XtraGrid.Views.Grid.GridView repositoryItemSearchLookUpEdit3View;
        private DevExpress.XtraBars.BarButtonItem barButtonItem4;
        /// <summary>
        /// Receives the search result list; each search replaces it whole.
        /// </summary>
        private System.Windows.Forms.BindingSource TransportVehiclebindingSource;
        private DevExpress.XtraGrid.Columns.GridColumn colRecId;
        private DevExpress.XtraGrid.Columns.GridColumn colTransportDate;
        /// <summary>
        /// CellValueChanged checks edits against this column to refresh VehicleType.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colVehicleId;
        private DevExpress.XtraGrid.Columns.GridColumn colDriverId;
        /// <summary>
        /// The renumber button finds the meeting-time column through gridView1.Columns by the name
        /// "MeetingTime", not through this field.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colMeetingTime;
        private DevExpress.XtraGrid.Columns.GridColumn colMeetingPlace;
        private DevExpress.XtraGrid.Columns.GridColumn colGuide;
        private DevExpress.XtraGrid.Columns.GridColumn colRemark;
        private DevExpress.XtraGrid.Columns.GridColumn colVehicleType;
        private DevExpress.XtraGrid.Columns.GridColumn colSourceVehicleType;
        private DevExpress.XtraGrid.Columns.GridColumn colRouteId;
        private DevExpress.XtraGrid.Columns.GridColumn colTransferType;
        private DevExpress.XtraGrid.Columns.GridColumn colDeclaretionType;
        private DevExpress.XtraGrid.Columns.GridColumn colOrderNo;
        /// <summary>
        /// RowStyle reads this column's cell to decide which rows are painted as deleted.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colDeleted;
        private DevExpress.XtraGrid.Columns.GridColumn colLocked;
        private DevExpress.XtraGrid.Columns.GridColumn colAdult;
        private DevExpress.XtraGrid.Columns.GridColumn colChild;
        private DevExpress.XtraGrid.Columns.GridColumn colBaby;
        private DevExpress.XtraGrid.Columns.GridColumn colVehicle2Id;
        private DevExpress.XtraGrid.Columns.GridColumn colVehicle3Id;
        private DevExpress.XtraGrid.Columns.GridColumn colVehicle4Id;
        private DevExpress.XtraGrid.Columns.GridColumn colRecordDate;
        private DevExpress.XtraGrid.Columns.GridColumn colRecordUser;
        private DevExpress.XtraGrid.Columns.GridColumn colUpdateDate;
        private DevExpress.XtraGrid.Columns.GridColumn colUpdateUser;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit6;
        private DevExpress.XtraEditors.Repository.RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit10;
        private DevExpress.XtraGrid.Views.Grid.GridView repositoryItemSearchLookUpEdit10View;
        private DevExpress.XtraGrid.Columns.GridColumn colCode3;
        private DevExpress.XtraGrid.Columns.GridColumn colPlate1;
        private DevExpress.XtraGrid.Columns.GridColumn colModel;
        private DevExpress.XtraEditors.Repository.RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit11;
        private DevExpress.XtraGrid.Views.Grid.GridView repositoryItemSearchLookUpEdit11View;
        private DevExpress.XtraGrid.Columns.GridColumn colDriverCode1;
        private DevExpress.XtraGrid.Columns.GridColumn colDriverName1;
        private DevExpress.XtraEditors.Repository.RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit12;
        private DevExpress.XtraGrid.Views.Grid.GridView repositoryItemSearchLookUpEdit12View;
        private DevExpress.XtraGrid.Columns.GridColumn colVehicleCode1;
        private DevExpress.XtraGrid.Columns.GridColumn colRemark5;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit30;
        private DevExpress.XtraEditors.Repository.RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit13;
        private DevExpress.XtraGrid.Views.Grid.GridView repositoryItemSearchLookUpEdit13View;
        private DevExpress.XtraGrid.Columns.GridColumn colCode4;
        private DevExpress.XtraGrid.Columns.GridColumn colRemark6;
        private DevExpress.XtraGrid.Columns.GridColumn colRemark21;
        private DevExpress.XtraGrid.Columns.GridColumn colRouteId1;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit31;
        private DevExpress.XtraEditors.Repository.RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit14;
        private DevExpress.XtraGrid.Views.Grid.GridView repositoryItemSearchLookUpEdit14View;
        private DevExpress.XtraGrid.Columns.GridColumn colCode5;
        private DevExpress.XtraGrid.Columns.GridColumn colRemark7;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox1;
        private DevExpress.XtraEditors.Repository.RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit15;
        private DevExpress.XtraGrid.Views.Grid.GridView repositoryItemSearchLookUpEdit15View;
        private DevExpress.XtraGrid.Columns.GridColumn colCode6;
        private DevExpress.XtraGrid.Columns.GridColumn colPlate2;
        private DevExpress.XtraGrid.Columns.GridColumn colModel1;
        private DevExpress.XtraEditors.Repository.RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit16;
        private DevExpress.XtraGrid.Views.Grid.GridView repositoryItemSearchLookUpEdit16View;
        private DevExpress.XtraGrid.Columns.GridColumn colCode7;
        private DevExpress.XtraGrid.Columns.GridColumn colPlate3;
        private DevExpress.XtraGrid.Columns.GridColumn colModel2;
        private DevExpress.XtraEditors.Repository.RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit17;
        private DevExpress.XtraGrid.Views.Grid.GridView repositoryItemSearchLookUpEdit17View;
        private DevExpress.XtraGrid.Columns.GridColumn colCode8;
        private DevExpress.XtraGrid.Columns.GridColumn colPlate4;
        private DevExpress.XtraGrid.Columns.GridColumn colModel3;
        private DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit repositoryItemTimeEdit1;
        private System.Windows.Forms.BindingSource operatorBindingSource;
        private DevExpress.XtraGrid.Columns.GridColumn colSms;
        private DevExpress.XtraGrid.Columns.GridColumn colOperatorId;
        private DevExpress.XtraEditors.Repository.RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit18;
        private DevExpress.XtraGrid.Views.Grid.GridView repositoryItemSearchLookUpEdit18View;
        private DevExpress.XtraGrid.Columns.GridColumn colOperatorCode;
        private DevExpress.XtraGrid.Columns.GridColumn colOperatorName;
        private DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit repositoryItemTimeEdit2;
        private DevExpress.XtraBars.BarButtonItem barButtonItem5;
        private DevExpress.XtraBars.BarSubItem barSubItem2;
        private DevExpress.XtraBars.BarButtonItem barButtonItem6;
        /// <summary>
        /// Hidden in the Load handler.
        /// </summary>
        private DevExpress.XtraEditors.PanelControl panelControlhatalar;
        private DevExpress.XtraEditors.SimpleButton controlexcelbtn;
        private DevExpress.XtraEditors.SimpleButton deleterowbtn;
        private DevExpress.XtraEditors.SimpleButton aktarbtn;
        private DevExpress.XtraGrid.GridControl gridControl2;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit repositoryItemPopupContainerEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit32;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit33;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit7;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit8;
        private DevExpress.XtraEditors.SimpleButton simpleButton2;
        private DevExpress.XtraBars.BarEditItem barEditItem1;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit34;
        /// <summary>
        /// Holds only the reports whose Category equals the category field.
        /// </summary>
        private System.Windows.Forms.BindingSource pivotReportBindingSource;
        private DevExpress.XtraBars.BarButtonItem barButtonItem7;
        private DevExpress.XtraBars.BarButtonItem barButtonItem8;
        private DevExpress.XtraEditors.PopupContainerControl popupControlContainer3;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.TextEdit remarkTextEdit;
        private DevExpress.XtraEditors.TextEdit codeTextEdit;
        private DevExpress.XtraEditors.SimpleButton simpleButton5;
        private DevExpress.XtraEditors.SimpleButton simpleButton3;
        /// <summary>
        /// Container for non-visual components; it stays null until something assigns it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
    }
}
