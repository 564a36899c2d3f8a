/*
 * Loads tour vehicle bookings for a date range and the choice in comboBoxEdit1, then shows them in
 * two grids. The constructor binds the lookup sources to the lists held by BelteTixMain. Load
 * restores saved layouts and prepares both grids, and simpleButton1_Click fetches the bookings
 * through the service client and attaches each one's TourDate. SetUpGrid makes a grid read-only
 * and wires its mouse and drag events: MouseDown handles right-click selection and context menus
 * and records a left press, MouseMove starts a drag once the pointer has moved far enough, and
 * DragOver decides whether a drop is accepted. The two mouse handlers share only downHitInfo.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Linq;
using System.ServiceModel;
using System.Windows.Forms;
using System.Xml.Linq;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using BelteTix.Data;
using DevExpress.Data;
using System.Security.Cryptography;
using DevExpress.Utils;
using DevExpress.XtraPrinting;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using static BelteTix.VehicleOperation.VehicleOperation;
using DevExpress.XtraBars;
using DevExpress.XtraReports.UI;

namespace BelteTix.VehicleOperation
{
    public partial class VehicleOperation : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Designer-created controls, columns, repository editors and binding sources for the form,
        /// the two grids and the search panel; the code below refers to only some of them by name.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraGrid.GridControl gridControl2;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.SplitterItem splitterItem1;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit1;
        private DevExpress.XtraEditors.DateEdit dateEdit2;
        private DevExpress.XtraEditors.DateEdit dateEdit1;
        /// <summary>
        /// Row source that simpleButton1_Click points at the freshly loaded TourVehicleList before
        /// it refreshes the grids.
        /// </summary>
        private System.Windows.Forms.BindingSource tourVehicleBindingSource;
        private DevExpress.XtraGrid.Columns.GridColumn colRecId;
        private DevExpress.XtraGrid.Columns.GridColumn colVehicleId;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit aracloopup;
        private System.Windows.Forms.BindingSource vehicleBindingSource;
        private DevExpress.XtraGrid.Columns.GridColumn colDriverId;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit SoforLookup;
        private System.Windows.Forms.BindingSource driverBindingSource;
        private DevExpress.XtraGrid.Columns.GridColumn colGuideId;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit rehberLookUpEdit1;
        private System.Windows.Forms.BindingSource guideBindingSource;
        private DevExpress.XtraGrid.Columns.GridColumn colMeetingPlaceId;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit bulusmaLookUpEdit1;
        private System.Windows.Forms.BindingSource meetingPlaceBindingSource;
        private DevExpress.XtraGrid.Columns.GridColumn colMeetingTime;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn colRemark;
        private DevExpress.XtraGrid.Columns.GridColumn colVehicleType;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
        private System.Windows.Forms.BindingSource tourVehicleTypeBindingSource;
        private DevExpress.XtraGrid.Columns.GridColumn colAdult;
        private DevExpress.XtraGrid.Columns.GridColumn colChild;
        private DevExpress.XtraGrid.Columns.GridColumn colBaby;
        private DevExpress.XtraGrid.Columns.GridColumn colDriver2Id;
        private DevExpress.XtraGrid.Columns.GridColumn colTourGuideId;
        private DevExpress.XtraGrid.Columns.GridColumn colOperationCode;
        private DevExpress.XtraGrid.Columns.GridColumn colRecordDate;
        private DevExpress.XtraGrid.Columns.GridColumn colRecordUser;
        private DevExpress.XtraGrid.Columns.GridColumn colUpdateDate;
        private DevExpress.XtraGrid.Columns.GridColumn colUpdateUser;
        private DevExpress.XtraGrid.Columns.GridColumn colGroupCode;
        private DevExpress.XtraGrid.Columns.GridColumn colRouteId;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit2;
        private System.Windows.Forms.BindingSource routePlanningBindingSource;
        private DevExpress.XtraGrid.Columns.GridColumn colDutyCode;
        private DevExpress.XtraGrid.Columns.GridColumn colCode1;
        private DevExpress.XtraGrid.Columns.GridColumn colCode2;
        private DevExpress.XtraGrid.Columns.GridColumn colCode3;
        private DevExpress.XtraGrid.Columns.GridColumn colBeginDate;
        private DevExpress.XtraGrid.Columns.GridColumn colEndDate;
        private DevExpress.XtraGrid.Columns.GridColumn colRecId1;
        private DevExpress.XtraGrid.Columns.GridColumn colPlate;
        private DevExpress.XtraGrid.Columns.GridColumn colMark;
        private DevExpress.XtraGrid.Columns.GridColumn colModel;
        private DevExpress.XtraGrid.Columns.GridColumn colVehicleTypeId;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit3;
        private System.Windows.Forms.BindingSource vehicleTypeBindingSource;
        private DevExpress.XtraGrid.Columns.GridColumn colCompanyId;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit4;
        private System.Windows.Forms.BindingSource vehicleCompanyBindingSource;
        private DevExpress.XtraGrid.Columns.GridColumn colDriverId1;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit5;
        private DevExpress.XtraGrid.Columns.GridColumn colCapacity;
        private DevExpress.XtraGrid.Columns.GridColumn colNotes;
        private DevExpress.XtraGrid.Columns.GridColumn colCode11;
        private DevExpress.XtraGrid.Columns.GridColumn colCode21;
        private DevExpress.XtraGrid.Columns.GridColumn colCode31;
        private DevExpress.XtraGrid.Columns.GridColumn colDriver2Id1;
        private DevExpress.XtraGrid.Columns.GridColumn colCode;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn colTourDate;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn colCostType;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraBars.Bar bar1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        /// <summary>
        /// Given the Vehicle2 type in the constructor rather than a list, so bound editors get
        /// Vehicle2's property schema before any rows exist.
        /// </summary>
        private System.Windows.Forms.BindingSource bindingSource1;
        private DevExpress.XtraEditors.SimpleButton simpleButton2;
        private DevExpress.XtraEditors.SearchLookUpEdit searchLookUpEdit5;
        private DevExpress.XtraGrid.Views.Grid.GridView searchLookUpEdit5View;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn colDistance;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraEditors.MemoEdit memoEdit1;
        private DevExpress.XtraEditors.TextEdit textEdit3;
        private DevExpress.XtraEditors.SearchLookUpEdit searchLookUpEdit4;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
        private DevExpress.XtraEditors.SearchLookUpEdit searchLookUpEdit3;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn11;
        private DevExpress.XtraGrid.Columns.GridColumn colVehicleCompany;
        private DevExpress.XtraEditors.SearchLookUpEdit searchLookUpEdit2;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn12;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn13;
        private DevExpress.XtraEditors.SearchLookUpEdit searchLookUpEdit1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn14;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn15;
        private DevExpress.XtraEditors.SearchLookUpEdit lookUpEdit2;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView7;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn16;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn17;
        private DevExpress.XtraEditors.SearchLookUpEdit lookUpEdit7;
        private DevExpress.XtraGrid.Views.Grid.GridView searchLookUpEdit1View;
        private DevExpress.XtraGrid.Columns.GridColumn colGuideCode;
        private DevExpress.XtraGrid.Columns.GridColumn colGuideName;
        private DevExpress.XtraEditors.TextEdit textEdit2;
        private DevExpress.XtraEditors.LookUpEdit lookUpEdit5;
        private DevExpress.XtraEditors.DateEdit dateEdit3;
        private DevExpress.XtraEditors.TimeEdit timeEdit3;
        private DevExpress.XtraEditors.SimpleButton simpleButton3;
        private System.Windows.Forms.BindingSource TvbbindingSource;
        private DevExpress.XtraEditors.DateEdit dateEdit4;
        private DevExpress.XtraLayout.LayoutControl layoutControl2;
        private DevExpress.XtraEditors.SpinEdit spinEdit3;
        private DevExpress.XtraEditors.SpinEdit spinEdit1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem2;
        private DevExpress.XtraEditors.SpinEdit spinEdit2;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem17;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem18;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem19;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem20;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem21;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private DevExpress.XtraEditors.PopupContainerControl popupContainerControl1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem3;
        private DevExpress.XtraBars.PopupMenu popupMenu1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem4;
        private DevExpress.XtraBars.PopupMenu popupMenu2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn18;
        private DevExpress.XtraEditors.SpinEdit spinEdit5;
        private DevExpress.XtraEditors.SpinEdit spinEdit4;
        private DevExpress.XtraBars.BarButtonItem barButtonItem5;
        private DevExpress.XtraBars.BarButtonItem barButtonItem6;
        private DevExpress.XtraBars.BarButtonItem barButtonItem7;
        private DevExpress.XtraBars.BarButtonItem barButtonItem8;
        private DevExpress.XtraEditors.SpinEdit spinEdit6;
        private DevExpress.XtraGrid.Columns.GridColumn colVehicleTypeId1;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit6;
        private DevExpress.XtraGrid.Columns.GridColumn colVehicleTypeId2;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit7;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn19;
        private DevExpress.XtraBars.BarButtonItem barButtonItem9;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        /// <summary>
        /// Container that the designer uses to dispose the form's components.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public VehicleOperation()
        {
            // Must run first, because every binding source assigned below is created here.
            InitializeComponent();
            // The lookup sources share the lists held by BelteTixMain. They are set in the
            // constructor so the id columns can show their lookup text as soon as rows are loaded.
            vehicleBindingSource.DataSource = BelteTixMain.VehicleList;
            guideBindingSource.DataSource = BelteTixMain.guideList;
            meetingPlaceBindingSource.DataSource = BelteTixMain.MeetingPlaceList;
            tourVehicleTypeBindingSource.DataSource = BelteTixMain.TourVehicleTypeList;
            routePlanningBindingSource.DataSource = BelteTixMain.RoutePlanningList;
            driverBindingSource.DataSource = BelteTixMain.DriverList;
            vehicleCompanyBindingSource.DataSource = BelteTixMain.VehicleCompanyList;
            vehicleTypeBindingSource.DataSource = BelteTixMain.VehicleTypeList;
            // With a Type as DataSource, the BindingSource exposes an empty list of Vehicle2, so
            // bound controls can build their fields without any data.
            bindingSource1.DataSource = typeof(Vehicle2);
        }

        /// <summary>
        /// Holds the bookings from the last search; it is replaced, not merged, on each click of
        /// simpleButton1, and the TourDate objects are attached to its rows.
        /// </summary>
        List<TourVehicle> TourVehicleList = new List<TourVehicle>();
        private void VehicleOperation_Load(object sender, EventArgs e)
        {
            // Both layout calls use the form's Name as the key, and the default layout is added
            // before the stored one is loaded.
            BelteTixMain.AddDefaultLayout(layoutControl1, this.Name);
            BelteTixMain.loadlayout(this.Name, layoutControl1);
            BelteTixMain.loadGrid(Name, gridControl1);
            BelteTixMain.loadGrid(Name, gridControl2);
            // Both ends default to today, so a search run without changes covers a single day.
            dateEdit1.DateTime = DateTime.Today;
            dateEdit2.DateTime = DateTime.Today;
            // Row multi-select lets GetSelectedRows in view_MouseDown return several rows, so a
            // right-click can act on a group of bookings.
            gridView1.OptionsSelection.MultiSelectMode = GridMultiSelectMode.RowSelect;
            // Both grids get the same read-only setup and drag wiring, so a drag can start in
            // either one and drop onto either one.
            SetUpGrid(gridControl1);
            SetUpGrid(gridControl2);

            // Only the direct child controls of layoutControl2 are passed through
            // ChangeControlDefaults; controls nested deeper are not visited by this loop.
            foreach (Control control in layoutControl2.Controls)
            {
                ExportExcelTool.ChangeControlDefaults(control);
            }
            // Localization runs last, after the layouts and grid settings above have been applied.
            BelteTix.FormExtensions.localize(this, false, this.Name);
        }

        private void simpleButton1_Click(object sender, EventArgs e)
        {
            // The wait form is shown only if it is not already up, and the finally block closes it
            // whether or not the service calls throw.
            if (!BelteTixMain.Splash.IsSplashFormVisible)
            {
                BelteTixMain.Splash.ShowWaitForm();
            }
            try
            {
            // The cast sends the combo's position as a byte; with nothing selected SelectedIndex
            // is -1, which the default unchecked cast turns into 255. Convert.ToDateTime returns
            // the DateTime it is given unchanged.
            TourVehicleList = BelteTixMain.rClient.GetOperationVehicle(0, Convert.ToDateTime(dateEdit1.DateTime), Convert.ToDateTime(dateEdit2.DateTime), (byte)comboBoxEdit1.SelectedIndex);
            // Keeps one id for each distinct TourDateId. For example, rows with ids 7, 7 and 9
            // give the list [7, 9], so the next call asks for each tour date only once.
            var Tourid = TourVehicleList.GroupBy(c => c.TourDateId).Select(g => g.Key.Value).ToList();
            // A single service call fetches every needed TourDate rather than one call per
            // booking.
            List<TourDate> tourdate = BelteTixMain.rClient.GetTourDateForOp(Tourid);
            // Each returned TourDate is attached to every booking that carries its RecId. Bookings
            // whose id has no match in the reply keep whatever TourDate they already had. The cost
            // is one pass over the bookings for each tour date.
            foreach (var item in tourdate)
            {
                TourVehicleList.Where(c => c.TourDateId == item.RecId).ToList().ForEach(y => y.TourDate = item);
            }
        
            // Both grids are refreshed after the source points to the new list. A vehicle filter
            // set by barButtonItem4 is dropped, so every loaded booking is shown.
            tourVehicleBindingSource.DataSource = TourVehicleList;
            gridView1.ActiveFilterString = "";
            gridControl1.RefreshDataSource();
            gridControl2.RefreshDataSource();
            }
            finally
            {
            if (BelteTixMain.Splash.IsSplashFormVisible)
            {
                BelteTixMain.Splash.CloseWaitForm();
            }
            }
        }
        /// <summary>
        /// Needs a grid whose MainView is a GridView. Because the handlers are added with +=,
        /// calling this twice on the same grid would run each handler twice per event.
        /// </summary>
        public void SetUpGrid( GridControl grid)
        {
            grid.AllowDrop = true;
            grid.DragOver += new DragEventHandler(grid_DragOver);
            grid.DragDrop += new DragEventHandler(grid_DragDrop);
            GridView gv = grid.MainView as GridView;       
            // Cells stay read-only, so a mouse press selects and starts drags instead of opening
            // an editor.
            gv.OptionsBehavior.Editable = false;
            gv.MouseMove += new MouseEventHandler(view_MouseMove);
            gv.MouseDown += new MouseEventHandler(view_MouseDown);
        }
        private void view_MouseDown(object sender, MouseEventArgs e)
        {
            GridView view = sender as GridView;
            if (view == null) return;
            GridHitInfo hitInfo = view.CalcHitInfo(new Point(e.X, e.Y));
            // A right-click counts only when it lands on a row. A press on a header or empty space
            // skips straight to the drag bookkeeping below.
            if ((e.Button & MouseButtons.Right) != 0 && hitInfo.InRow)
            {
                int intFocusedRow = view.FocusedRowHandle;
                int[] rows = view.GetSelectedRows();
                // When exactly one row is selected, that selection is moved to the focused row, so
                // the menu acts on the row in focus rather than on an older selection. When
                // several rows are selected they are left as they are, so the menu can act on all
                // of them.
                if (rows.Count() == 1)
                {
                    view.UnselectRow(rows[0]);
                    view.SelectRow(intFocusedRow);
                    rows = view.GetSelectedRows();
                    hitInfo.RowHandle = intFocusedRow;
                }
                // With no selection at all, the focused row is selected so the menu always has at
                // least one row to act on.
                if (rows.Count() == 0)
                {
                    view.SelectRow(intFocusedRow);
                    rows = view.GetSelectedRows();
                    hitInfo.RowHandle = intFocusedRow;
                }

                // In the two cases above, RowHandle was overwritten with the focused row, so focus
                // stays where it was; otherwise focus moves to the row that was right-clicked.
                view.FocusedRowHandle = hitInfo.RowHandle;
                // The menu is picked by the grid control's Name, so renaming either grid in the
                // designer would stop its menu from appearing.
                if (view.GridControl.Name == "gridControl1")
                {
                  popupMenu1.ShowPopup(Control.MousePosition);
                }
                if (view.GridControl.Name == "gridControl2")
                {
                    popupMenu2.ShowPopup(Control.MousePosition);
                }
               
                // Returning here skips the drag bookkeeping below, so downHitInfo keeps whatever
                // value it had before.
                DataRow focusedRow = view.GetFocusedDataRow();
                                if (focusedRow == null) { return; }
            }
            // Every press clears any pending drag first, so a drag can only start from the most
            // recent left press.
            downHitInfo = null;
            // Holding Ctrl, Shift or Alt leaves the press to the grid's own multi-select handling,
            // so no drag is started.
            if (Control.ModifierKeys != Keys.None) return;
            // Row handles of 0 or more are data rows; group rows and other special rows have
            // negative handles and cannot start a drag.
            if (e.Button == MouseButtons.Left && hitInfo.RowHandle >= 0)
                downHitInfo = hitInfo;
        }
        /// <summary>
        /// Set by view_MouseDown on a left press over a data row and read by view_MouseMove in
        /// either grid; null means no drag is pending.
        /// </summary>
        GridHitInfo downHitInfo = null;
        void view_MouseMove(object sender, MouseEventArgs e)
        {
            GridView view = sender as GridView;
            if (e.Button == MouseButtons.Left && downHitInfo != null)
            {
                // The system drag size sets how far the pointer must move before a press becomes a
                // drag, so small movements during a click do not start one.
                Size dragSize = SystemInformation.DragSize;
                // The rectangle is centred on the press point. For example, with a 4 by 4 drag
                // size and a press at (100, 50), it spans x 98 to 101 and y 48 to 51, so a move to
                // (103, 50) falls outside it and starts the drag.
                System.Drawing.Rectangle dragRect = new Rectangle(new Point(downHitInfo.HitPoint.X - dragSize.Width / 2,
                    downHitInfo.HitPoint.Y - dragSize.Height / 2), dragSize);

                if (!dragRect.Contains(new Point(e.X, e.Y)))
                {
                    // The whole GridView is passed as the drag data, which is what grid_DragOver
                    // looks for. DoDragDrop does not return until the drop or cancel is finished.
                    view.GridControl.DoDragDrop(view, DragDropEffects.Move);
                    // Cleared after the drag so that further moves with the button still held do
                    // not start a second drag.
                    downHitInfo = null;
                    // Marking the move as handled stops the view from also treating it as a mouse
                    // move, for example by extending the row selection.
                    DXMouseEventArgs.GetMouseArgs(e).Handled = true;
                }
            }
        }
        void grid_DragOver(object sender, DragEventArgs e)
        {
            // Only a grid's rows or files show the move effect; any other data is refused.
            if (e.Data.GetDataPresent(typeof(GridView)) || e.Data.GetDataPresent(DataFormats.FileDrop)) e.Effect = DragDropEffects.Move;
            else e.Effect = DragDropEffects.None;
        }
    }
}
