/*
 * Sets up the guide-management form's filter pickers and lets the user assign guides by dragging
 * vehicle rows onto guide rows. Load_Filters fills four checkbox popup grids from the loaded
 * lists, and each OK button turns the checked rows into an id list (the final_ fields) plus a text
 * of codes. Dragging runs in order: MouseDown arms downHitInfo on a data row, MouseMove starts the
 * drag once the pointer leaves the system drag rectangle, DragOver sets the effect, and DragDrop
 * gives each selected vehicle the guide under the pointer, saves it through rClient and undoes it
 * on error. The remaining handlers open the edit dialog, show print previews, reset the layout and
 * colour rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BelteTix.Data;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraEditors;
using BelteTix.Framework;
using System.Drawing;
using DevExpress.XtraGrid.Columns;
using Renlator.Library;
using DevExpress.LookAndFeel;

namespace BelteTix
{
    public partial class GuideManagement : DevExpress.XtraEditors.XtraForm
    {
        private void Load_Filters()
        {
            // Both grids become read-only drop targets, but grid_DragDrop acts only when the drop
            // lands on gc_GuideOp, so dropping on gc_Vehicle does nothing.
            SetUpGrid(gc_Vehicle);
            SetUpGrid(gc_GuideOp);

            // The default range runs from two days before today to one day after;
            // de_End_EditValueChanged can later move the begin date when the end date changes.
            de_Begin.DateTime = DateTime.Today.AddDays(-2);
            de_End.DateTime = DateTime.Today.AddDays(+1);

            // The labels are localized through kelimeKontrol with this form's name; selecting
            // index 2 makes the third entry the default.
            cb_Type.Properties.Items.Add(BelteTixMain.kelimeKontrol(this.Name, "Tur"));
            cb_Type.Properties.Items.Add(BelteTixMain.kelimeKontrol(this.Name, "Transfer"));
            cb_Type.Properties.Items.Add(BelteTixMain.kelimeKontrol(this.Name, "Tümü"));
            cb_Type.SelectedIndex = 2;

            // The RecIds follow the same convention as CostType in grid_DragDrop, where 0 means
            // tour and any other value is treated as transfer.
            List<ContractRemarkId> lstRemarkId = new List<ContractRemarkId>();
            lstRemarkId.Add(new ContractRemarkId { RecId = 0, Remark = BelteTixMain.kelimeKontrol(this.Name, "Tur") });
            lstRemarkId.Add(new ContractRemarkId { RecId = 1, Remark = BelteTixMain.kelimeKontrol(this.Name, "Transfer") });
            lstRemarkId.Add(new ContractRemarkId { RecId = 2, Remark = BelteTixMain.kelimeKontrol(this.Name, "Diğer") });
            serviceTypeBindingSource.DataSource = lstRemarkId;

            pce_Lojman.Text = "";
            // Each of the four pickers follows the same pattern: project the source list into
            // unchecked secim rows sorted by Kod, bind them to both the grid and its binding
            // source, pin the Sec column narrow and hide id.
            scm_Lojman = LojmanList.Select(cl => new secim { Sec = false, id = cl.RecId, Kod = cl.HotelCode, Ad = cl.HotelName }).OrderBy(f => f.Kod).ToList();
            gc_Lojman.DataSource = bs_Lojman.DataSource = scm_Lojman;
            this.gv_Lojman.Columns["Sec"].Width = 10;
            this.gv_Lojman.Columns["Sec"].OptionsColumn.AllowSize = false;
            this.gv_Lojman.Columns["id"].Visible = false;
            gc_Lojman.RefreshDataSource();

            pce_Guide.Text = "";
            scm_Guide = GuideList.Select(cl => new secim { Sec = false, id = cl.RecId, Kod = cl.GuideCode, Ad = cl.GuideName }).OrderBy(f => f.Kod).ToList();
            gc_Guide.DataSource = bs_Guide.DataSource = scm_Guide;
            this.gv_Guide.Columns["Sec"].Width = 10;
            this.gv_Guide.Columns["Sec"].OptionsColumn.AllowSize = false;
            this.gv_Guide.Columns["id"].Visible = false;
            gc_Guide.RefreshDataSource();

            pce_GuideType.Text = "";
            scm_GuideType = GuideTypeList.Select(cl => new secim { Sec = false, id = cl.RecId, Kod = cl.GuidTypeCode, Ad = cl.GuideTypeRemark }).OrderBy(f => f.Kod).ToList();
            gc_GuideType.DataSource = bs_GuideType.DataSource = scm_GuideType;
            this.gv_GuideType.Columns["Sec"].Width = 10;
            this.gv_GuideType.Columns["Sec"].OptionsColumn.AllowSize = false;
            this.gv_GuideType.Columns["id"].Visible = false;
            gc_GuideType.RefreshDataSource();

            pce_TourType.Text = "";
            scm_TourType = TourTypeList.Select(cl => new secim { Sec = false, id = cl.RecId, Kod = cl.TourTypeCde, Ad = cl.TourTypeName }).OrderBy(f => f.Kod).ToList();
            gc_TourType.DataSource = bs_TourType.DataSource = scm_TourType;
            this.gv_TourType.Columns["Sec"].Width = 10;
            this.gv_TourType.Columns["Sec"].OptionsColumn.AllowSize = false;
            this.gv_TourType.Columns["id"].Visible = false;
            gc_TourType.RefreshDataSource();
        }

        private void sb_LojmanOK_Click(object sender, EventArgs e)
        {
            // Committing the open cell editor and the binding source first makes sure the checkbox
            // the user clicked last is counted when Sec is read.
            this.gv_Lojman.CloseEditor();
            this.bs_Lojman.EndEdit();

            // Resetting the list first means that with nothing checked, final_Lojman is an empty
            // list rather than the previous selection.
            final_Lojman = new List<int>();

            List<secim> lstTClose = scm_Lojman.Where(c => c.Sec).ToList();
            if (lstTClose.Count > 0)
            {
                final_Lojman = lstTClose.Select(c => c.id).ToList();
            }
            // Each code is followed by a comma, so checking codes A1 and B2 gives "A1,B2," with a
            // trailing comma.
            pce_Lojman.Text = "";
            foreach (secim sc in lstTClose)
            {
                pce_Lojman.Text += sc.Kod + ",";
            }
            pce_Lojman.ClosePopup();
        }

        /// <summary>
        /// Same commit, collect and display steps as sb_LojmanOK_Click, applied to the guide picker
        /// and final_Guide.
        /// </summary>
        private void sb_GuideOK_Click(object sender, EventArgs e)
        {
            this.gv_Guide.CloseEditor();
            this.bs_Guide.EndEdit();

            final_Guide = new List<int>();

            List<secim> lstTClose = scm_Guide.Where(c => c.Sec).ToList();
            if (lstTClose.Count > 0)
            {
                final_Guide = lstTClose.Select(c => c.id).ToList();
            }
            pce_Guide.Text = "";
            foreach (secim sc in lstTClose)
            {
                pce_Guide.Text += sc.Kod + ",";
            }
            pce_Guide.ClosePopup();
        }

        /// <summary>
        /// Same steps as sb_LojmanOK_Click, applied to the guide-type picker and final_GuideType.
        /// </summary>
        private void sb_GuideTypeOK_Click(object sender, EventArgs e)
        {
            this.gv_GuideType.CloseEditor();
            this.bs_GuideType.EndEdit();

            final_GuideType = new List<int>();

            List<secim> lstTClose = scm_GuideType.Where(c => c.Sec).ToList();
            if (lstTClose.Count > 0)
            {
                final_GuideType = lstTClose.Select(c => c.id).ToList();
            }
            pce_GuideType.Text = "";
            foreach (secim sc in lstTClose)
            {
                pce_GuideType.Text += sc.Kod + ",";
            }
            pce_GuideType.ClosePopup();
        }

        /// <summary>
        /// Same steps as sb_LojmanOK_Click, applied to the tour-type picker and final_TourType.
        /// </summary>
        private void sb_TourTypeOK_Click(object sender, EventArgs e)
        {
            this.gv_TourType.CloseEditor();
            this.bs_TourType.EndEdit();

            final_TourType = new List<int>();

            List<secim> lstTClose = scm_TourType.Where(c => c.Sec).ToList();
            if (lstTClose.Count > 0)
            {
                final_TourType = lstTClose.Select(c => c.id).ToList();
            }
            pce_TourType.Text = "";
            foreach (secim sc in lstTClose)
            {
                pce_TourType.Text += sc.Kod + ",";
            }
            pce_TourType.ClosePopup();
        }

        private void de_Begin_EditValueChanged(object sender, EventArgs e)
        {

        }

        private void de_End_EditValueChanged(object sender, EventArgs e)
        {
            // Every change of the end date moves the begin date to three days before it; for
            // example, an end date of the 10th gives a begin date of the 7th, which overrides any
            // begin date the user chose earlier.
            de_Begin.DateTime = de_End.DateTime.AddDays(-3);
        }
        /// <summary>
        /// The drag starts only while the left button is held after a press that
        /// gc_Vehicle_MouseDown armed. The payload is the GridView itself, which is the type
        /// grid_DragOver and grid_DragDrop check for.
        /// </summary>
        private void gv_Vehicle_MouseMove(object sender, MouseEventArgs e)
        {
            GridView view = sender as GridView;
            if (e.Button == MouseButtons.Left && downHitInfo != null)
            {
                Size dragSize = SystemInformation.DragSize;
                // The rectangle has the system drag size and is centred on the press point; with a
                // 4x4 drag size and a press at (100,50) it spans (98,48) to (102,52), and moving
                // outside it starts the drag.
                Rectangle dragRect = new Rectangle(new Point(downHitInfo.HitPoint.X - dragSize.Width / 2, downHitInfo.HitPoint.Y - dragSize.Height / 2), dragSize);
                if (!dragRect.Contains(new Point(e.X, e.Y)))
                {
                    // DoDragDrop returns only after the drop finishes. Clearing downHitInfo makes
                    // one press start at most one drag, and marking the event handled keeps the
                    // view from processing this move itself.
                    view.GridControl.DoDragDrop(view, DragDropEffects.Move);
                    downHitInfo = null;
                    DevExpress.Utils.DXMouseEventArgs.GetMouseArgs(e).Handled = true;
                }
            }
        }
        /// <summary>
        /// Attaches the shared drag handlers and makes the view non-editable; it expects the grid's
        /// MainView to be a GridView.
        /// </summary>
        public void SetUpGrid(DevExpress.XtraGrid.GridControl grid)
        {
            grid.AllowDrop = true;
            grid.DragOver += new DragEventHandler(grid_DragOver);
            grid.DragDrop += new DragEventHandler(grid_DragDrop);
            DevExpress.XtraGrid.Views.Grid.GridView view = grid.MainView as DevExpress.XtraGrid.Views.Grid.GridView;
            view.OptionsBehavior.Editable = false;
        }
        private void grid_DragOver(object sender, DragEventArgs e)
        {
            // Data from a GridView or a file drop gets the Move effect, but grid_DragDrop only
            // uses GridView data, so a dropped file changes nothing.
            if (e.Data.GetDataPresent(typeof(DevExpress.XtraGrid.Views.Grid.GridView)) ||
                e.Data.GetDataPresent(DataFormats.FileDrop))
                e.Effect = DragDropEffects.Move;
            else
                e.Effect = DragDropEffects.None;
        }
        private void grid_DragDrop(object sender, DragEventArgs e)
        {
            // The target is the receiving grid's focused view and the source comes from the drag
            // payload; the drop is used only when both exist, differ, and the target grid is
            // gc_GuideOp.
            DevExpress.XtraGrid.Views.Grid.GridView targetView = (sender as DevExpress.XtraGrid.GridControl).FocusedView as DevExpress.XtraGrid.Views.Grid.GridView;
            DevExpress.XtraGrid.Views.Grid.GridView sourceView = e.Data.GetData(typeof(DevExpress.XtraGrid.Views.Grid.GridView)) as DevExpress.XtraGrid.Views.Grid.GridView;

            if (targetView != null && sourceView != null && targetView != sourceView && targetView.GridControl.Name == "gc_GuideOp")
            {
                // Selected rows are handled in order, and the loop stops at the first row that has
                // no guide row under the pointer or that fails to save. Rows already saved stay
                // saved.
                int[] selectedRowHandles = sourceView.GetSelectedRows();
                foreach (int selectedRowHandle in selectedRowHandles)
                {
                    // The wait form is shown at the start of each row and closed at the end of it,
                    // so it reopens once per selected vehicle.
                    if (!BelteTixMain.Splash.IsSplashFormVisible)
                    {
                        BelteTixMain.Splash.ShowWaitForm();
                    }
                    TourVehicle selectedRow = (TourVehicle)sourceView.GetRow(selectedRowHandle);
                    // Screen coordinates are converted to gc_GuideOp client coordinates to find
                    // the guide row under the pointer; every selected vehicle gets that same guide
                    // row.
                    GridHitInfo mouseRowInfo = targetView.CalcHitInfo(gc_GuideOp.PointToClient(new Point(e.X, e.Y)));
                    GridHitInfo mouseRowInfoVehicle = targetView.CalcHitInfo(gc_Vehicle.PointToClient(new Point(e.X, e.Y)));
                    GuideOperationModel targetRow = (GuideOperationModel)targetView.GetRow(mouseRowInfo.RowHandle);
                    if (targetRow == null)
                    {
                        if (BelteTixMain.Splash.IsSplashFormVisible)
                        {
                            BelteTixMain.Splash.CloseWaitForm();
                        }
                        break;
                    }

                    // The old guide and state are kept so that a failed save can be rolled back.
                    var oldGuideId = selectedRow.GuideId;
                    var oldState = selectedRow.State;
                    // The new guide is written to both the grid cell and the row object, and the
                    // object is marked Modified before UpdateOperationVehicle sends it.
                    sourceView.SetRowCellValue(selectedRowHandle, colGuideId, targetRow.GuideId);
                    TourVehicle tv = (TourVehicle)sourceView.GetRow(selectedRowHandle);
                    tv.State = State.Modified;
                    tv.GuideId = targetRow.GuideId;
                    returnMessage rM = BelteTixMain.rClient.UpdateOperationVehicle(tv);
                    // A nonzero ErrorType counts as failure: the cell, GuideId and State are
                    // restored, the server's message is shown, and no further rows are processed.
                    if (rM.ErrorType != 0)
                    {
                        sourceView.SetRowCellValue(selectedRowHandle, colGuideId, oldGuideId);
                        tv.GuideId = oldGuideId;
                        tv.State = oldState;
                        if (BelteTixMain.Splash.IsSplashFormVisible)
                        {
                            BelteTixMain.Splash.CloseWaitForm();
                        }
                        DevExpress.XtraEditors.XtraMessageBox.Show(rM.Message);
                        break;
                    }
                    // Only the first operation entry of that guide whose RecentTVRecId is 0 is
                    // updated; if the guide has no such entry, the summary columns keep their
                    // values.
                    GuideOperationModel gvm = OperationList.Where(p => p.GuideId == targetRow.GuideId && p.RecentTVRecId == 0).FirstOrDefault();
                    if (gvm != null)
                    {
                        gvm.RecentRoute = BelteTixMain.RoutePlanningList.Where(p => p.RecId == tv.RouteId).Select(s => s.Code).FirstOrDefault();
                        gvm.RecentTourDate = tv.TourDate.TourDate1;
                        // A null CostType reads as 0, so such a vehicle is labelled as a tour and
                        // gets its tour type from TourVehicleTypeList.
                        gvm.RecentType = tv.CostType.GetValueOrDefault() == 0 ? BelteTixMain.kelimeKontrol(this.Name, "Tur") : BelteTixMain.kelimeKontrol(this.Name, "Transfer");
                        gvm.RecentTVRecId = tv.RecId;
                        gvm.RecentMeetingTime = tv.MeetingTime;
                        if (tv.CostType.GetValueOrDefault() == 0)
                        {
                            gvm.RecentTourType = BelteTixMain.TourVehicleTypeList.Where(p => p.Id == tv.TourType).Select(s => s.Remark).FirstOrDefault();
                        }
                        else
                        {
                            // For non-tour vehicles, a MainRecId above 0 (a null reads as 0) picks
                            // the collection/distribution label, and any other value picks the
                            // transfer label.
                            gvm.RecentTourType = tv.MainRecId.GetValueOrDefault() > 0 ? BelteTixMain.kelimeKontrol(this.Name, "Toplama/Dağıtma") : BelteTixMain.kelimeKontrol(this.Name, "Transfer");
                        }
                    }
                    if (BelteTixMain.Splash.IsSplashFormVisible)
                    {
                        BelteTixMain.Splash.CloseWaitForm();
                    }
                    // Both grids are refreshed after each row so the new guide and the guide's
                    // recent-route columns show up.
                    gc_Vehicle.RefreshDataSource();
                    gc_GuideOp.RefreshDataSource();
                }
            }
        }
        /// <summary>
        /// Every press clears downHitInfo. Only a plain left press with no modifier keys on a data
        /// row arms a drag; a negative handle, such as a group row, does not.
        /// </summary>
        private void gv_Vehicle_MouseDown(object sender, MouseEventArgs e)
        {
            GridView view = sender as GridView;
            if (view == null) return;
            GridHitInfo hit = view.CalcHitInfo(new Point(e.X, e.Y));
            downHitInfo = null;
            if (ModifierKeys != Keys.None) return;
            if (e.Button == System.Windows.Forms.MouseButtons.Left && hit.RowHandle >= 0)
                downHitInfo = hit;
        }

        /// <summary>
        /// Replaces every entry with a matching RecId with the given object, not only the first
        /// one, and then redraws the vehicle grid.
        /// </summary>
        public void RefreshVehicle(TourVehicle tv)
        {
            for (int i = 0; i < TourVehicleList.Count; i++)
            {
                if (TourVehicleList[i].RecId == tv.RecId)
                    TourVehicleList[i] = tv;
            }
            gc_Vehicle.RefreshDataSource();
        }

        private void gv_GuideOp_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            GuideOperationModel row = (GuideOperationModel)gv_GuideOp.GetRow(e.RowHandle);
            // Rows whose ColorNumber is 0 get a light blue background in every cell; other rows
            // keep their default appearance.
            if (row != null && row.ColorNumber == 0)
            {
                e.Appearance.BackColor = System.Drawing.Color.LightBlue;
            }
        }

        private void GuideManagement_KeyDown(object sender, KeyEventArgs e)
        {
            // F4 opens the same modal edit dialog as a double-click, for the focused vehicle row,
            // and does nothing if no row is focused.
            if (e.KeyCode == Keys.F4)
            {
                TourVehicle t = (TourVehicle)gv_Vehicle.GetFocusedRow();
                if (t != null)
                {
                    GuideManagementEdit f = new GuideManagementEdit();
                    f.tourVehicle = t;
                    f.ShowDialog();
                }
            }
        }

        private void gv_Vehicle_DoubleClick(object sender, EventArgs e)
        {
            // Opens the modal edit dialog for the focused vehicle row; nothing happens when no row
            // is focused.
            TourVehicle t = (TourVehicle)gv_Vehicle.GetFocusedRow();
            if (t != null)
            {
                GuideManagementEdit f = new GuideManagementEdit();
                f.tourVehicle = t;
                f.ShowDialog();
            }
        }

        private void barButtonItem1_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Opens a print preview of the guide operation grid.
            gc_GuideOp.ShowPrintPreview();
        }

        private void barButtonItem2_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Opens a print preview of the totals grid.
            gc_Totals.ShowPrintPreview();
        }

        private void barButtonItem3_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Restores the form's layout control through the shared resetLayout helper, keyed by
            // this form's name.
            BelteTixMain.resetLayout(layoutControl1, this.Name);
        }

        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on an explicit dispose, not when called
            // from a finalizer.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }

}
