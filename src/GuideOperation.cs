/*
 * A guide-assignment form built on two DevExpress grids. Vehicles from gridControl1 and guides
 * from gridControl2 are dragged onto each other, which writes the guide's RecId into the vehicle's
 * GuideId. simpleButton1_Click loads vehicles for the chosen date range and filter and attaches
 * their tour dates. The mouse handlers start a drag that carries the source GridView, and
 * grid_DragDrop saves each changed vehicle through BelteTixMain.rClient, re-reads it and refreshes
 * the grids. TourVehicleList is shared by the load, the drop and the guide grid's unbound count
 * column, and both grids' layouts are restored on Load and saved on FormClosing under the form's
 * Name.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using BelteTix.Data;
using BelteTix.Framework;
using Renlator.Library;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace BelteTix
{
    public partial class GuideOperation : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Sets the data sources for the lookup editors before Load runs. Each binding holds the
        /// list object that BelteTixMain exposes at construction time, so if a field there is later
        /// pointed at a new list, this form keeps showing the old one.
        /// </summary>
        public GuideOperation()
        {
            InitializeComponent();

            // Lookup editors resolve ids against the shared lists held in BelteTixMain.
            vehicleBindingSource.DataSource = BelteTixMain.VehicleList;
            guideBindingSource.DataSource = BelteTixMain.guideList;
            meetingPlaceBindingSource.DataSource = BelteTixMain.MeetingPlaceList;
            tourVehicleTypeBindingSource.DataSource = BelteTixMain.TourVehicleTypeList;
            routePlanningBindingSource.DataSource = BelteTixMain.RoutePlanningList;
            driverBindingSource.DataSource = BelteTixMain.DriverList;
            vehicleCompanyBindingSource.DataSource = BelteTixMain.VehicleCompanyList;
            vehicleTypeBindingSource.DataSource = BelteTixMain.VehicleTypeList;

            // Passing a Type rather than an instance lets controls bound to bindingSource1 see
            // Vehicle2's properties, but it supplies no rows.
            bindingSource1.DataSource = typeof(Vehicle2);
        }

        /// <summary>
        /// Starts empty, so every guide's count reads 0 until the first load. simpleButton1_Click
        /// replaces the whole list, and grid_DragDrop and gridView2_CustomUnboundColumnData read or
        /// update the objects inside it.
        /// </summary>
        private List<TourVehicle> TourVehicleList = new List<TourVehicle>();

        /// <summary>
        /// Non-null only between a left press on a data row and the start of the drag it allows;
        /// view_MouseDown clears it on every press and view_MouseMove clears it once the drag
        /// begins.
        /// </summary>
        private GridHitInfo downHitInfo = null;

        /// <summary>
        /// Restores saved layouts under the form's Name, the same key FormClosing saves under, and
        /// then wires both grids for drag and drop.
        /// </summary>
        private void GuideOperation_Load(object sender, EventArgs e)
        {
            BelteTixMain.AddDefaultLayout(layoutControl1, Name);
            BelteTixMain.loadlayout(Name, layoutControl1);
            BelteTixMain.loadGrid(Name, gridControl1);
            BelteTixMain.loadGrid(Name, gridControl2);

            // Both dates default to today, so the first load covers today only.
            dateEdit1.DateTime = DateTime.Today;
            dateEdit2.DateTime = DateTime.Today;
            // gridView1 selects whole rows, and grid_DragDrop reads them through GetSelectedRows,
            // so several vehicles can be dragged onto one guide in one drop.
            gridView1.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.RowSelect;

            SetUpGrid(gridControl1);
            SetUpGrid(gridControl2);

            // Only the direct children of layoutControl2 are visited; controls nested inside them
            // are not.
            foreach (Control item in layoutControl2.Controls)
            {
                ExportExcelTool.ChangeControlDefaults(item);
            }
        }

        /// <summary>
        /// The wait form is shown only if it is not already visible and is closed at the end.
        /// </summary>
        private void simpleButton1_Click(object sender, EventArgs e)
        {
            if (!BelteTixMain.Splash.IsSplashFormVisible) { BelteTixMain.Splash.ShowWaitForm(); }

            // Here 0 is passed in the slot where grid_DragDrop passes a saved record's RecId. With
            // no combo item selected, SelectedIndex is -1, and the unchecked cast turns it into
            // 255.
            TourVehicleList = BelteTixMain.rClient.GetOperationVehicle(0, Convert.ToDateTime(dateEdit1.DateTime), Convert.ToDateTime(dateEdit2.DateTime), (byte)comboBoxEdit1.SelectedIndex);

            // Collects the distinct tour date ids: vehicles with ids 5, 5 and 7 give [5, 7]. A
            // vehicle whose TourDateId is null makes .Value throw, so every loaded vehicle has to
            // carry one.
            var TourDataList = TourVehicleList.GroupBy(c => c.TourDateId)
                .Select(g => g.Key.Value)
                .ToList();

            // All tour dates are fetched in one call instead of one call per vehicle.
            var Tours = BelteTixMain.rClient.GetTourDateForOp(TourDataList);

            // Each returned tour is attached to every vehicle that shares its id. A vehicle whose
            // id is not in the result keeps the TourDate it came with.
            foreach (var item in Tours)
            {
                TourVehicleList
                    .Where(c => c.TourDateId == item.RecId)
                    .ToList()
                    .ForEach(y => y.TourDate = item);
            }

            // TourVehicleList is replaced rather than cleared, so the binding source has to be
            // pointed at the new list here. A guide filter set by barButtonItem4 is dropped, so
            // every loaded vehicle is shown.
            tourVehicleBindingSource.DataSource = TourVehicleList;
            gridView1.ActiveFilterString = "";

            // gridControl2 is refreshed as well, so that the guides' unbound counts are recomputed
            // from the new list.
            gridControl1.RefreshDataSource();
            gridControl2.RefreshDataSource();

            if (BelteTixMain.Splash.IsSplashFormVisible) { BelteTixMain.Splash.CloseWaitForm(); }

        }

        /// <summary>
        /// Makes a grid both a drag source and a drop target. It has to run exactly once per grid,
        /// because a second call subscribes every handler again and each event would then be
        /// handled twice. A grid whose MainView is not a GridView gives null here and fails on the
        /// next line.
        /// </summary>
        public void SetUpGrid(DevExpress.XtraGrid.GridControl grid)
        {
            grid.AllowDrop = true;
            grid.DragOver += grid_DragOver;
            grid.DragDrop += grid_DragDrop;
            var view = grid.MainView as DevExpress.XtraGrid.Views.Grid.GridView;
            // With editing off, a press on a cell selects the row and can start a drag instead of
            // opening an editor.
            view.OptionsBehavior.Editable = false;

            view.MouseMove += new MouseEventHandler(view_MouseMove);
            view.MouseDown += view_MouseDown;

        }

        /// <summary>
        /// On a right-click inside a row, adjusts the selection and opens the grid's popup menu. On
        /// any press, it also decides whether a later move may start a drag.
        /// </summary>
        void view_MouseDown(object sender, MouseEventArgs e)
        {
            var view = sender as DevExpress.XtraGrid.Views.Grid.GridView;
            if (view == null) return;
            var info = view.CalcHitInfo(new Point(e.X, e.Y));

            if ((e.Button & MouseButtons.Right) != MouseButtons.None && info.InRow)
            {
                var view1 = sender as DevExpress.XtraGrid.Views.Grid.GridView;


                var focusedRowHandle = view1.FocusedRowHandle;
                var selectedRowHandles = view1.GetSelectedRows();

                // With one or no row selected, the selection is reset to the focused row and the
                // hit row is overwritten by it, so the menu acts on the focused row. For example,
                // with row 3 selected and focused, a right-click on row 7 leaves row 3 selected
                // and focused. With two or more rows selected, nothing is changed and focus moves
                // to the clicked row.
                if (selectedRowHandles.Count() == 1)
                {
                    view1.UnselectRow(selectedRowHandles[0]);
                    view1.SelectRow(focusedRowHandle);
                    selectedRowHandles = view1.GetSelectedRows();
                    info.RowHandle = focusedRowHandle;
                }

                if (selectedRowHandles.Count() == 0)
                {
                    view1.SelectRow(focusedRowHandle);
                    selectedRowHandles = view1.GetSelectedRows();
                    info.RowHandle = focusedRowHandle;
                }

                view1.FocusedRowHandle = info.RowHandle;

                // The menu is chosen by the grid's Name string, so renaming either grid in the
                // designer means no menu opens for it.
                if (((DevExpress.XtraGrid.GridControl)view.GridControl).Name == "gridControl1")
                {
                    popupMenu1.ShowPopup(Control.MousePosition);
                }

                if (((DevExpress.XtraGrid.GridControl)view.GridControl).Name == "gridControl2")
                {
                    popupMenu2.ShowPopup(Control.MousePosition);
                }




                // If no DataRow backs the focused row, the handler returns early. Otherwise it
                // carries on, and because the button was the right one, downHitInfo stays null.
                var dr = view1.GetFocusedDataRow();

                if (dr == null)
                {
                    return;
                }
            }

            // Cleared on every press so that a hit saved by an earlier press cannot start a drag.
            this.downHitInfo = null;

            // Presses with Ctrl, Shift or Alt never arm a drag, so they are left to change the
            // selection. A negative handle, such as a group row or the new-item row, is not a data
            // row and is skipped as well.
            if (ModifierKeys != Keys.None) return;
            if (e.Button == MouseButtons.Left && info.RowHandle >= 0)
                downHitInfo = info;
        }

        /// <summary>
        /// Starts the drag once the pointer leaves a rectangle the size of
        /// SystemInformation.DragSize centred on the press point. For example, with a 4×4 drag size
        /// and a press at (100,50), the rectangle covers x 98–101 and y 48–51, so a move to
        /// (102,50) starts the drag.
        /// </summary>
        void view_MouseMove(object sender, MouseEventArgs e)
        {
            var view = (sender as DevExpress.XtraGrid.Views.Grid.GridView);
            if (e.Button == MouseButtons.Left && downHitInfo != null)
            {
                Size dragSize = SystemInformation.DragSize;
                Rectangle dragRect = new Rectangle(new Point(downHitInfo.HitPoint.X - dragSize.Width / 2,
                    downHitInfo.HitPoint.Y - dragSize.Height / 2), dragSize);

                // The data object is the source GridView itself, which grid_DragOver and
                // grid_DragDrop look for by type. DoDragDrop does not return until the drop is
                // finished, so grid_DragDrop has already run when downHitInfo is cleared. Marking
                // the move handled keeps the grid from processing it as well.
                if (!dragRect.Contains(new Point(e.X, e.Y)))
                {
                    ((DevExpress.XtraGrid.GridControl)view.GridControl).DoDragDrop(view, DragDropEffects.Move);
                    downHitInfo = null;
                    DXMouseEventArgs.GetMouseArgs(e).Handled = true;
                }
            }
        }

        private void grid_DragOver(object sender, DragEventArgs e)
        {
            // Only a grid's rows or files show the Move cursor; other data is refused. What is
            // actually applied is decided in grid_DragDrop.
            if (e.Data.GetDataPresent(typeof(DevExpress.XtraGrid.Views.Grid.GridView)) ||
                e.Data.GetDataPresent(DataFormats.FileDrop))
                e.Effect = DragDropEffects.Move;
            else
                e.Effect = DragDropEffects.None;
        }

        /// <summary>
        /// The sender is the target grid and view2 is the dragged view. Rows are processed only
        /// when the two views differ, so a drop back onto the same grid changes nothing. Each
        /// selected source row is saved in turn.
        /// </summary>
        private void grid_DragDrop(object sender, DragEventArgs e)
        {
            var grid = sender as DevExpress.XtraGrid.GridControl;
            var view = grid.FocusedView as DevExpress.XtraGrid.Views.Grid.GridView;

            var view2 = (DevExpress.XtraGrid.Views.Grid.GridView)e.Data
                            .GetData(typeof(DevExpress.XtraGrid.Views.Grid.GridView));

            if (view != null && view2 != null && view != view2)
            {
                var selectedRowHandles2 = view2.GetSelectedRows();

                foreach (var item in selectedRowHandles2)
                {
                    if (!BelteTixMain.Splash.IsSplashFormVisible) { BelteTixMain.Splash.ShowWaitForm(); }



                    // dataSource is filled for both grids but is read only in the guide branch
                    // below.
                    object dataSource = null;

                    if (((DevExpress.XtraGrid.GridControl)view2.GridControl).Name == "gridControl1")
                    {
                        dataSource = (TourVehicle)view2.GetRow(item);
                    }

                    if (((DevExpress.XtraGrid.GridControl)view2.GridControl).Name == "gridControl2")
                    {
                        dataSource = (Guide)view2.GetRow(item);
                    }


                    // e.X and e.Y are screen coordinates, so they are mapped into each grid's
                    // client area. viewInfo is used when guides are dropped on the vehicle grid,
                    // and viewInfo2 when vehicles are dropped on the guide grid.
                    DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo viewInfo = view.CalcHitInfo(
                        gridControl1.PointToClient(new Point(e.X, e.Y))
                        );

                    DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo viewInfo2 = view.CalcHitInfo(
                        gridControl2.PointToClient(new Point(e.X, e.Y))
                        );



                    if (((DevExpress.XtraGrid.GridControl)view2.GridControl).Name == "gridControl1")
                    {

                        viewInfo2 = view.CalcHitInfo(
                            gridControl2.PointToClient(new Point(e.X, e.Y))
                            );


                        // A drop that is not on a guide row yields null. The loop then stops with
                        // a message, and any vehicles already handled in this drop stay saved.
                        var droppedGuide = (Guide)view.GetRow(viewInfo2.RowHandle);

                        if (droppedGuide == null)
                        {

                            if (BelteTixMain.Splash.IsSplashFormVisible) { BelteTixMain.Splash.CloseWaitForm(); }

                            XtraMessageBox.Show("İşlem Yapılamadı");
                            return;
                        }

                        // The value is written through the source view, so the TourVehicle object
                        // in TourVehicleList gets the guide's RecId.
                        view2.SetRowCellValue(item, colGuideId, droppedGuide.RecId);
                    }

                    if (((DevExpress.XtraGrid.GridControl)view2.GridControl).Name == "gridControl2")
                    {
                        // The guide's RecId goes to the vehicle row under the pointer. With
                        // several guides selected, that one vehicle is updated and saved once per
                        // guide, and the last guide is the one that stays.
                        view.SetRowCellValue(viewInfo.RowHandle, colGuideId, ((Guide)dataSource).RecId);
                    }

                    // The placeholder is replaced in both branches by the vehicle whose GuideId
                    // was just set. Null means the drop did not land on a vehicle row.
                    TourVehicle ss = new TourVehicle();

                    if (((DevExpress.XtraGrid.GridControl)view2.GridControl).Name == "gridControl1")
                    {
                        ss = (TourVehicle)view2.GetRow(item);
                    }

                    if (((DevExpress.XtraGrid.GridControl)view2.GridControl).Name == "gridControl2")
                    {
                        ss = (TourVehicle)view.GetRow(viewInfo.RowHandle);
                    }

                    if (ss == null)
                    {
                        if (BelteTixMain.Splash.IsSplashFormVisible) { BelteTixMain.Splash.CloseWaitForm(); }

                        XtraMessageBox.Show("İşlem Yapılamadı");
                        return;
                    }

                    // A non-zero ErrorType shows the server's message and stops the loop. The
                    // GuideId already written into the list object stays in memory.
                    ss.State = State.Modified;
                    var veararter = BelteTixMain.rClient.UpdateOperationVehicle(ss);

                    if (veararter.ErrorType != 0)
                    {
                        if (BelteTixMain.Splash.IsSplashFormVisible) { BelteTixMain.Splash.CloseWaitForm(); }

                        XtraMessageBox.Show(veararter.Message);
                        return;
                    }

                    // The saved vehicle is re-read with the same dates and filter as the grid; if
                    // it no longer matches them, the vehicle as sent is kept.
                    ss = BelteTixMain.rClient.GetOperationVehicle(veararter.RecId, Convert.ToDateTime(dateEdit1.DateTime), Convert.ToDateTime(dateEdit2.DateTime), (byte)comboBoxEdit1.SelectedIndex)
                        .FirstOrDefault() ?? ss;

                    // The re-read vehicle is not put into TourVehicleList. Only its TourDateId is
                    // used to refresh TourDate on the list's vehicles that share that id.
                    var TourDataList = new List<int> { ss.TourDateId.Value };
                    var Tours = BelteTixMain.rClient.GetTourDateForOp(TourDataList);

                    foreach (var tourItem in Tours)
                    {
                        TourVehicleList
                            .Where(c => c.TourDateId == tourItem.RecId)
                            .ToList()
                            .ForEach(y => y.TourDate = tourItem);
                    }



                    // When guides were dragged, focus follows the dragged guide's row; when
                    // vehicles were dragged, it goes to the guide they were dropped on.
                    if (((DevExpress.XtraGrid.GridControl)view2.GridControl).Name == "gridControl2")
                    {
                        gridView2.FocusedRowHandle = item;
                    }

                    if (((DevExpress.XtraGrid.GridControl)view2.GridControl).Name == "gridControl1")
                    {
                        gridView2.FocusedRowHandle = viewInfo2.RowHandle;
                    }

                    if (BelteTixMain.Splash.IsSplashFormVisible) { BelteTixMain.Splash.CloseWaitForm(); }


                    // Refreshing after each row recomputes the unbound columns, so every guide's
                    // count follows the saves as they happen. The vehicles are refreshed once
                    // after the loop: a refresh drops the rows that leave the guide filter, which
                    // would move the selected row handles still to be read.
                    gridControl2.RefreshDataSource();
                }
                gridControl1.RefreshDataSource();
            }

            // A row drag carries no FileDrop data, so this part does work only when files are
            // dropped. Each file adds a new row in the target view, with the row count in the
            // first column and the file path in the second.
            string[] files = e.Data.GetData(DataFormats.FileDrop) as string[];
            if (files != null)
            {
                foreach (var file in files)
                {
                    view.AddNewRow();
                    // Columns are chosen by their position in the view's Columns collection, so
                    // changing that order changes which fields receive the number and the path.
                    view.SetRowCellValue(GridControl.NewItemRowHandle, view.Columns[0], view.RowCount);
                    view.SetRowCellValue(GridControl.NewItemRowHandle, view.Columns[1], file);

                    view.UpdateCurrentRow();
                }
            }
        }

        /// <summary>
        /// Fills gridColumn1 on the vehicle grid with whether a guide is assigned. Any GuideId that
        /// is not above 0 reads as unassigned, and a null row leaves the value unset.
        /// </summary>
        private void gridView1_CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
        {
            if (e.Column == gridColumn1)
            {
                var tc = (TourVehicle)e.Row;
                if (tc != null)
                {
                    if (tc.GuideId > 0)
                    {
                        e.Value = true;
                    }
                    else
                    {
                        e.Value = false;
                    }
                }
            }
        }

        /// <summary>
        /// Fills gridColumn2 on the guide grid with the number of loaded vehicles whose GuideId
        /// equals the guide's RecId. For example, vehicles with GuideId 4, 4 and 9 give guide 4 a
        /// count of 2. Every loaded vehicle is counted, including those hidden by the vehicle
        /// grid's filter, and the list is scanned once for each guide row.
        /// </summary>
        private void gridView2_CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
        {
            if (e.Column == gridColumn2)
            {
                var tc = (Guide)e.Row;
                if (tc != null)
                {
                    e.Value = TourVehicleList.Where(c => c.GuideId == tc.RecId).Count();
                }
                else
                {
                    e.Value = 0;
                }
            }
        }

        /// <summary>
        /// Saves under the same Name key that Load reads. layoutControl2 is not saved here.
        /// </summary>
        private void GuideOperation_FormClosing(object sender, FormClosingEventArgs e)
        {
            BelteTixMain.savelayout(Name, layoutControl1);
            BelteTixMain.saveGrid(Name, gridControl1);
            BelteTixMain.saveGrid(Name, gridControl2);
        }

        private System.ComponentModel.IContainer components = null;

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        /// <summary>
        /// gridControl2 and gridView2 hold Guide rows, while gridControl1 and gridView1 hold
        /// TourVehicle rows. The handlers above compare these controls' Name strings.
        /// </summary>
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
        /// Rebound to the newly loaded list in simpleButton1_Click.
        /// </summary>
        private System.Windows.Forms.BindingSource tourVehicleBindingSource;
        private DevExpress.XtraGrid.Columns.GridColumn colRecId;
        private DevExpress.XtraGrid.Columns.GridColumn colVehicleId;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit aracloopup;
        private System.Windows.Forms.BindingSource vehicleBindingSource;
        private DevExpress.XtraGrid.Columns.GridColumn colDriverId;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit SoforLookup;
        private System.Windows.Forms.BindingSource driverBindingSource;
        /// <summary>
        /// The vehicle column that grid_DragDrop writes a guide's RecId into through
        /// SetRowCellValue.
        /// </summary>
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
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit3;
        private System.Windows.Forms.BindingSource vehicleTypeBindingSource;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit4;
        private System.Windows.Forms.BindingSource vehicleCompanyBindingSource;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit5;
        /// <summary>
        /// Unbound column filled by gridView1_CustomUnboundColumnData with the guide-assigned flag.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn colTourDate;
        private DevExpress.XtraGrid.Columns.GridColumn colCostType;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraBars.Bar bar1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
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
        /// <summary>
        /// Opened by a right-click on a vehicle row; popupMenu2 below is opened for guide rows.
        /// </summary>
        private DevExpress.XtraBars.PopupMenu popupMenu1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem4;
        private DevExpress.XtraBars.PopupMenu popupMenu2;
        private DevExpress.XtraGrid.Columns.GridColumn colGuideCode1;
        private DevExpress.XtraGrid.Columns.GridColumn colGuideName1;
        private DevExpress.XtraGrid.Columns.GridColumn colRecId1;
        /// <summary>
        /// Unbound guide column that holds the vehicle count. gridControl2 is refreshed after each
        /// saved drop so that it stays current.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraBars.BarButtonItem barButtonItem5;
    }
}
