/*
 * Lets the user assign vehicles to bookings by dragging rows between two grids, saving each change
 * through BelteTixMain.rClient: gridControl1 shows TourVehicle bookings from TourVehicleList and
 * gridControl2 shows Vehicle rows. The vehicle grid's count, passenger and capacity columns are
 * unbound and recomputed from TourVehicleList, so handlers that change the list refresh
 * gridControl2 afterwards. Transfer bookings are created, edited and deleted in a popup bound
 * through TvbbindingSource, and both grids stay disabled until a save succeeds or the popup is
 * cancelled. Server calls run under the shared splash wait form, which is closed before messages
 * are shown and when a handler finishes.
 */
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraLayout;
using DevExpress.XtraPivotGrid;
using DevExpress.XtraPrinting;
using BelteTix.Data;
using BelteTix.WebApiClient;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace BelteTix.VehicleOperation
{
    public partial class VehicleOperation : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Handles drops on either grid. A drag from the other grid assigns vehicles to bookings
        /// and saves each selected row in turn, and a file drop adds one row per file name to the
        /// target view.
        /// </summary>
        private void grid_DragDrop(object sender, DragEventArgs e)
        {

            // The source view comes from the drag data as a GridView, and a view dropped onto
            // itself is skipped by the check below.
            GridView targetView = (sender as GridControl).FocusedView as GridView;
            GridView sourceView = e.Data.GetData(typeof(GridView)) as GridView;
            if (targetView != null && sourceView != null && targetView != sourceView)
            {
                // Row handles are read once up front and the loop saves one row per pass. A return
                // inside the loop leaves earlier rows saved and skips both the remaining rows and
                // the final bookings refresh.
                int[] selectRows = sourceView.GetSelectedRows();
                foreach (int i in selectRows)
                {
                    // The splash is shown again on each pass because the end of each pass closes
                    // it.
                    if (!BelteTixMain.Splash.IsSplashFormVisible)
                    {
                        BelteTixMain.Splash.ShowWaitForm();
                    }
                    object row = null;
                    // The row's type depends on which grid it came from.
                    if (sourceView.GridControl.Name == "gridControl1")
                    {
                        row = (TourVehicle)sourceView.GetRow(i);

                    }
                    if (sourceView.GridControl.Name == "gridControl2")
                    {
                        row = (Vehicle)sourceView.GetRow(i);

                    }

                    // Both hit tests use the same screen point. hitInfo maps it into gridControl1,
                    // giving the booking under the cursor, and hitInfo2 maps it into gridControl2,
                    // giving the vehicle under the cursor.
                    GridHitInfo hitInfo = targetView.CalcHitInfo(gridControl1.PointToClient(new Point(e.X, e.Y)));
                    GridHitInfo hitInfo2 = targetView.CalcHitInfo(gridControl2.PointToClient(new Point(e.X, e.Y)));

                    // A booking dragged onto the vehicle grid takes the RecId of the vehicle under
                    // the cursor as its VehicleId. A drop on no vehicle row aborts.
                    if (sourceView.GridControl.Name == "gridControl1")
                    {
                        hitInfo2 = targetView.CalcHitInfo(gridControl2.PointToClient(new Point(e.X, e.Y)));

                        var tv = (Vehicle)targetView.GetRow(hitInfo2.RowHandle);
                        if (tv != null)
                        {
                            // GetRow returns the bound TourVehicle, so this edits the list entry
                            // itself, and that same object is saved below.
                            sourceView.SetRowCellValue(i, colVehicleId, tv.RecId);

                        }
                        else
                        {
                            if (BelteTixMain.Splash.IsSplashFormVisible)
                            {
                                BelteTixMain.Splash.CloseWaitForm();
                            }
                            XtraMessageBox.Show("İşlem Yapılamadı");
                           return;
                        }
                    }
                    // A vehicle dragged onto the bookings grid gives its RecId to the booking
                    // under the cursor. With several vehicles selected, each pass writes to the
                    // same booking, so the last one remains.
                    if (sourceView.GridControl.Name == "gridControl2")
                    {
                        targetView.SetRowCellValue(hitInfo.RowHandle, colVehicleId, ((Vehicle)row).RecId);

                    }



                    TourVehicle tvu = new TourVehicle();
                    // When dragging from the bookings grid, the dragged row itself is the booking
                    // to save.
                    if (sourceView.GridControl.Name == "gridControl1")
                    {
                        tvu = (TourVehicle)sourceView.GetRow(i);

                    }
                    if (sourceView.GridControl.Name == "gridControl2")
                    {
                        // When dragging from the vehicle grid, the booking to save is the target
                        // row under the cursor, not the dragged row. A drop on empty space aborts
                        // with a message.
                        tvu = (TourVehicle)targetView.GetRow(hitInfo.RowHandle);
                        if (tvu == null)
                        {
                            if (BelteTixMain.Splash.IsSplashFormVisible)
                            {
                                BelteTixMain.Splash.CloseWaitForm();
                            }
                            XtraMessageBox.Show("İşlem Yapılamadı");
                            return;
                        }

                    }
                    // This form calls UpdateOperationVehicle with State New, Updated or Deleted.
                    // Here the booking already exists, so it is Updated.
                    tvu.State = State.Updated;
                    var updateMessage = BelteTixMain.rClient.UpdateOperationVehicle(tvu);
                    // Any non-zero ErrorType counts as a failure: the server message is shown and
                    // the whole handler ends.
                    if (updateMessage.ErrorType != 0)
                    {
                        if (BelteTixMain.Splash.IsSplashFormVisible)
                        {
                            BelteTixMain.Splash.CloseWaitForm();
                        }
                        XtraMessageBox.Show(updateMessage.Message);
                        return;
                    }
                    // Reloads the saved booking with the current date range and combo filter; if
                    // it no longer matches them, the booking as sent is kept. TourDateId.Value on
                    // the next line needs a non-null TourDateId.
                    tvu = BelteTixMain.rClient.GetOperationVehicle(updateMessage.RecId, Convert.ToDateTime(dateEdit1.DateTime), Convert.ToDateTime(dateEdit2.DateTime), (byte)comboBoxEdit1.SelectedIndex).FirstOrDefault() ?? tvu;
                    List<int> ids = new List<int>() { tvu.TourDateId.Value };
                    // Fetches the tour date and writes it into every list entry with that
                    // TourDateId, so all bookings on that tour date show the same data.
                    List<TourDate> dates = BelteTixMain.rClient.GetTourDateForOp(ids);
                    foreach (TourDate item in dates)
                    {
                        TourVehicleList.Where(c => c.TourDateId == item.RecId).ToList().ForEach(y => y.TourDate = item);
                    }

                    // A vehicle drag focuses handle i, the dragged vehicle's own row, and a
                    // booking drag focuses the vehicle it was dropped on.
                    if (sourceView.GridControl.Name == "gridControl2")
                    {

                        gridView2.FocusedRowHandle = i;

                    }
                    if (sourceView.GridControl.Name == "gridControl1")
                    {

                        gridView2.FocusedRowHandle = hitInfo2.RowHandle;

                    }
                    // Repeats the work of gridView2_FocusedRowChanged, which covers the case where
                    // the focused handle did not actually change.
                    var row4 = (Vehicle)gridView2.GetFocusedRow();
                    if (row4 != null)
                    {
                        spinEdit5.EditValue = gridView2.GetRowCellValue(gridView2.FocusedRowHandle, gridColumn18);
                        spinEdit4.EditValue = gridView2.GetRowCellDisplayText(gridView2.FocusedRowHandle, colVehicleTypeId1);
                        spinEdit6.EditValue = gridView2.GetRowCellDisplayText(gridView2.FocusedRowHandle, colVehicleTypeId2);
                        spinEdit5.ForeColor = gridColumn18.AppearanceCell.BackColor;
                    }

                    if (BelteTixMain.Splash.IsSplashFormVisible)
                    {
                        BelteTixMain.Splash.CloseWaitForm();
                    }
                    // Refreshing recomputes the unbound count, load and capacity columns from
                    // TourVehicleList. The bookings are refreshed once after the loop: a refresh
                    // drops the rows that leave the vehicle filter, which would move the selected
                    // row handles still to be read.
                    gridControl2.RefreshDataSource();


                }
                // The bookings grid is refreshed once, after every selected row has been saved.
                gridControl1.RefreshDataSource();
            }
            // File drops are handled whether or not a grid drag was processed. Each file becomes a
            // new row: its first column gets the view's RowCount at that moment and its second the
            // file name.
            string[] fileNames = e.Data.GetData(DataFormats.FileDrop) as string[];
            if (fileNames != null)
            {
                foreach (string fileName in fileNames)
                {
                    targetView.AddNewRow();
                    targetView.SetRowCellValue(DevExpress.XtraGrid.GridControl.NewItemRowHandle, targetView.Columns[0], targetView.RowCount);
                    targetView.SetRowCellValue(DevExpress.XtraGrid.GridControl.NewItemRowHandle, targetView.Columns[1], fileName);
                    // Commits the new row before the next AddNewRow starts another one.
                    targetView.UpdateCurrentRow();
                }
            }

        }


        /// <summary>
        /// gridColumn1 is true when the booking has a vehicle (VehicleId above zero) and false
        /// otherwise. A null row leaves the value unset.
        /// </summary>
        private void gridView1_CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
        {
            if (e.Column == gridColumn1)
            {
                TourVehicle row = (TourVehicle)e.Row;
                if (row != null)
                {
                    if (row.VehicleId > 0)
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
        /// Derives three vehicle columns from TourVehicleList each time the grid asks, so they
        /// follow list changes once the grid is refreshed.
        /// </summary>
        private void gridView2_CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
        {
            if (e.Column == gridColumn18)
            {
                Vehicle row = (Vehicle)e.Row;
                if (row != null)
                {
                    if (row.VehicleTypeId > 0)
                    {
                        // The bounds scale with the number of bookings on the vehicle, from
                        // MinCapacity × count up to MaxCapacity × count, and the load is adults
                        // plus children.
                        var vehicletype = BelteTixMain.VehicleTypeList.Where(p => p.RecId == row.VehicleTypeId).FirstOrDefault();
                        var kapasitesizlik = TourVehicleList.Where(c => c.VehicleId == row.RecId).Count();
                        var atoplam = TourVehicleList.Where(c => c.VehicleId == row.RecId).Sum(c => c.Adult);
                        var ctoplam = TourVehicleList.Where(c => c.VehicleId == row.RecId).Sum(c => c.Child);
                        // Both out-of-range results are negative. With MinCapacity 10, MaxCapacity
                        // 40 and one booking, a load of 5 gives 5 - 10 = -5 and a load of 45 gives
                        // 40 - 45 = -5.
                        if (atoplam + ctoplam > 0)
                        {
                            if (atoplam + ctoplam < (vehicletype.MinCapacity * kapasitesizlik))
                            {
                                e.Value = atoplam + ctoplam - (vehicletype.MinCapacity * kapasitesizlik);
                            }
                            if (atoplam + ctoplam > (vehicletype.MaxCapacity * kapasitesizlik))
                            {
                                e.Value = vehicletype.MaxCapacity * kapasitesizlik - (atoplam + ctoplam);
                            }
                            // Inside the range, bounds included, the value is the seats left. A load of 30
                            // gives 40 - 30 = 10.
                            if (atoplam + ctoplam >= (vehicletype.MinCapacity * kapasitesizlik) && atoplam + ctoplam <= (vehicletype.MaxCapacity * kapasitesizlik))
                            {
                                e.Value = vehicletype.MaxCapacity * kapasitesizlik - (atoplam + ctoplam);
                            }
                        }
                        else
                        {
                            // With no passengers the value is the full capacity times the booking
                            // count: two empty bookings on a 40-seat type give 80, and a vehicle
                            // with no bookings gives 0.
                            e.Value = vehicletype.MaxCapacity * kapasitesizlik;
                        }

                    }
                    else
                    {
                        // A vehicle with no type gets 0.
                        e.Value = 0;
                    }

                }
            }
            if (e.Column == gridColumn2)
            {
                Vehicle row = (Vehicle)e.Row;
                if (row != null)
                {
                    // Number of bookings assigned to this vehicle.
                    e.Value = TourVehicleList.Where(c => c.VehicleId == row.RecId).Count();

                }
                else
                {
                    e.Value = 0;
                }
            }
            if (e.Column == gridColumn19)
            {
                Vehicle row = (Vehicle)e.Row;
                if (row != null)
                {
                    // Total adults plus children across this vehicle's bookings.
                    e.Value = TourVehicleList.Where(c => c.VehicleId == row.RecId).Sum(s => s.Adult + s.Child);

                }
                else
                {
                    e.Value = 0;
                }
            }
        }

        /// <summary>
        /// Saves the layout and both grid layouts under the form's Name.
        /// </summary>
        private void VehicleOperation_FormClosing(object sender, FormClosingEventArgs e)
        {
            BelteTixMain.savelayout(Name, layoutControl1);
            BelteTixMain.saveGrid(Name, gridControl1);
            BelteTixMain.saveGrid(Name, gridControl2);
        }

        /// <summary>
        /// Opens the popup for a new transfer booking dated today. RecId 0 is what simpleButton2
        /// uses to tell a new booking from an edit.
        /// </summary>
        private void barButtonItem1_ItemClick(object sender, ItemClickEventArgs e)
        {
            dateEdit4.DateTime = DateTime.Today;
            TourVehicle tvb = new TourVehicle()
            {
                RecId = 0,
                State = State.New,
                CostType = (byte)CostType.Transfer,
                VehicleType = 5
            };
            TvbbindingSource.DataSource = tvb;
            popupContainerControl1.Show();
            // Both grids stay disabled while the popup is open. simpleButton3, or a successful
            // save in simpleButton2, enables them again.
            gridControl1.Enabled = false;
            gridControl2.Enabled = false;
            // Enables every editor, because barButtonItem2 disables most of them for non-transfer
            // bookings.
            foreach (Control item in layoutControl2.Controls)
            {
                item.Enabled = true;
            }


        }

        /// <summary>
        /// Closes the popup without sending anything to the server or touching TourVehicleList.
        /// </summary>
        private void simpleButton3_Click(object sender, EventArgs e)
        {
            popupContainerControl1.Hide();
            gridControl1.Enabled = true;
            gridControl2.Enabled = true;
        }

        private void simpleButton2_Click(object sender, EventArgs e)
        {
            # region Validate
            if (!BelteTixMain.Splash.IsSplashFormVisible)
            {
                BelteTixMain.Splash.ShowWaitForm();
            }
            // Validate and EndEdit push any pending editor value into the bound TourVehicle before
            // it is read.
            Validate();
            TvbbindingSource.EndEdit();



            TourDate newTourDate = new TourDate();
            TourVehicle tv = TvbbindingSource.DataSource as TourVehicle;
            // RecId 0 marks a new booking, which gets the transfer tour date for dateEdit4's date.
            // An existing transfer booking also moves to that date and is marked Updated. Other
            // existing bookings keep the Updated state set by barButtonItem2.
            if (tv.RecId == 0)
            {
                newTourDate = BelteTixMain.rClient.GetTransferTourDate(dateEdit4.DateTime);
                tv.TourDateId = newTourDate.RecId;
            }
            else
            {
                if ((int?)tv.CostType == ((int)CostType.Transfer))
                {
                    newTourDate = BelteTixMain.rClient.GetTransferTourDate(dateEdit4.DateTime);
                    tv.TourDate = newTourDate;
                    tv.TourDateId = newTourDate.RecId;
                    tv.State = State.Updated;
                }


            }
            #endregion
            var updateMessage = BelteTixMain.rClient.UpdateOperationVehicle(tv);

            // On failure the popup stays open and the grids stay disabled, so the user can correct
            // the entry and retry, or cancel.
            if (updateMessage.ErrorType != 0)
            {
                if (BelteTixMain.Splash.IsSplashFormVisible)
                {
                    BelteTixMain.Splash.CloseWaitForm();
                }
                DevExpress.XtraEditors.XtraMessageBox.Show(updateMessage.Message);
            }
            else
            {
                # region Transfer, Update
                // RecId comes from the server and is used to find and focus the added row. This
                // branch ends in Unchanged, so the Updated check below does not also run for a new
                // booking.
                if (tv.State == State.New)
                {
                    tv.RecId = updateMessage.RecId;
                    tv.State = State.Unchanged;
                    tv.TourDate = newTourDate;

                    TourVehicleList.Add(tv);
                    int focusIndex = TourVehicleList.FindIndex(c => c.RecId == tv.RecId);
                    gridControl1.RefreshDataSource();
                    // focusIndex is a list index. GetRowHandle maps it to the row's handle in the
                    // view as currently sorted and filtered.
                    gridView1.FocusedRowHandle = gridView1.GetRowHandle(focusIndex);
                }

                if (tv.State == State.Updated)
                {

                    tv.State = State.Unchanged;

                    // Reloads the tour date from the server, then puts this object in place of the
                    // list entry with the same RecId.
                    tv.TourDate = BelteTixMain.rClient.GetTourDateForOp(new List<int>() { tv.TourDateId.Value }).FirstOrDefault();
                    TourVehicleList[TourVehicleList.FindIndex(c => c.RecId == tv.RecId)] = tv;
                }
                #endregion
                gridControl1.RefreshDataSource();
                gridControl2.RefreshDataSource();
                popupContainerControl1.Hide();
                if (BelteTixMain.Splash.IsSplashFormVisible)
                {
                    BelteTixMain.Splash.CloseWaitForm();
                }
                gridControl1.Enabled = true;
                gridControl2.Enabled = true;
            }
        }

        private void barButtonItem2_ItemClick(object sender, ItemClickEventArgs e)
        {

            if (!BelteTixMain.Splash.IsSplashFormVisible)
            {
                BelteTixMain.Splash.ShowWaitForm();
            }

            // Opens the focused booking in the popup for editing. With no focused row, nothing
            // happens.
            TourVehicle current = (TourVehicle)gridView1.GetFocusedRow();
            if (current == null)
            {
                if (BelteTixMain.Splash.IsSplashFormVisible)
                {
                    BelteTixMain.Splash.CloseWaitForm();
                }
                return;
            }

            // For non-transfer bookings only searchLookUpEdit3 and the buttons stay enabled.
            // Transfer bookings get every editor.
            if ((int?)current.CostType != (int)CostType.Transfer)
            {
                foreach (Control item in layoutControl2.Controls)
                {
                    if (item.Name != "searchLookUpEdit3")
                    {
                        if ((item.GetType() != typeof(SimpleButton)))
                        {
                            item.Enabled = false;
                        }
                    }
                }
            }
            else
            {
                foreach (Control item in layoutControl2.Controls)
                {
                    item.Enabled = true;
                }
            }
            gridControl1.Enabled = false;
            gridControl2.Enabled = false;
            // Reloads the booking with the current date range and combo filter. If it no longer
            // matches them, the grids are re-enabled and no popup opens.
            current = BelteTixMain.rClient.GetOperationVehicle(current.RecId, Convert.ToDateTime(dateEdit1.DateTime), Convert.ToDateTime(dateEdit2.DateTime), (byte)comboBoxEdit1.SelectedIndex).FirstOrDefault();
            if (current == null)
            {
                gridControl1.Enabled = true;
                gridControl2.Enabled = true;
                if (BelteTixMain.Splash.IsSplashFormVisible)
                {
                    BelteTixMain.Splash.CloseWaitForm();
                }
                return;
            }
            // Marked Updated before binding, so a save of a non-transfer booking, which
            // simpleButton2 leaves untouched, still goes to the server as an update.
            current.State = State.Updated;

            TvbbindingSource.DataSource = current;
            popupContainerControl1.Show();
            if (BelteTixMain.Splash.IsSplashFormVisible)
            {
                BelteTixMain.Splash.CloseWaitForm();
            }
        }

        private void barButtonItem3_ItemClick(object sender, ItemClickEventArgs e)
        {
            TourVehicle tv = (TourVehicle)gridView1.GetFocusedRow();
            if (tv == null)
                return;
            // Only transfer bookings can be deleted; other bookings get a message. The splash
            // starts only after the user confirms.
            if ((int?)tv.CostType == (int)CostType.Transfer)
            {

                if (XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Silinecek Onaylıyor Musunuz?", false), BelteTixMain.kelimeKontrol(Name, "Dikkat!", false), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    return;
                }

                if (!BelteTixMain.Splash.IsSplashFormVisible)
                {
                    BelteTixMain.Splash.ShowWaitForm();
                }
                // Reloaded so the delete is sent with the server's current data. A booking that no
                // longer matches the filters is skipped without a message.
                tv = BelteTixMain.rClient.GetOperationVehicle(tv.RecId, Convert.ToDateTime(dateEdit1.DateTime), Convert.ToDateTime(dateEdit2.DateTime), (byte)comboBoxEdit1.SelectedIndex).FirstOrDefault();
                if (tv == null)
                {
                    if (BelteTixMain.Splash.IsSplashFormVisible)
                    {
                        BelteTixMain.Splash.CloseWaitForm();
                    }
                    return;
                }
                tv.State = State.Deleted;
                var updateMessage = BelteTixMain.rClient.UpdateOperationVehicle(tv);


                if (updateMessage.ErrorType != 0)
                {
                    if (BelteTixMain.Splash.IsSplashFormVisible)
                    {
                        BelteTixMain.Splash.CloseWaitForm();
                    }
                    DevExpress.XtraEditors.XtraMessageBox.Show(updateMessage.Message);
                }
                else
                {
                    #region Transfer, Update
                    // Removed from the list by RecId only after the server accepts the delete. The
                    // refresh then recomputes the vehicle columns.
                    TourVehicleList.RemoveAt(TourVehicleList.FindIndex(c => c.RecId == tv.RecId));
                    #endregion
                    gridControl1.RefreshDataSource();
                    gridControl2.RefreshDataSource();
                    if (BelteTixMain.Splash.IsSplashFormVisible)
                    {
                        BelteTixMain.Splash.CloseWaitForm();
                    }
                }
            }
            else
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("Bu kaydı Silemessiniz");
            }
        }

        private void barButtonItem4_ItemClick(object sender, ItemClickEventArgs e)
        {

            Vehicle tv = (Vehicle)gridView2.GetFocusedRow();
            if (tv != null)
            {
                // The grid is bound to TourVehicleList itself and filtered by vehicle, so
                // bookings added, changed or deleted later show at once.
                tourVehicleBindingSource.DataSource = TourVehicleList;
                // For a vehicle with RecId 12 this gives the filter "[VehicleId] = 12".
                gridView1.ActiveFilterString = "[VehicleId] = " + tv.RecId;
                gridControl1.RefreshDataSource();
            }

        }

        private void gridView2_MouseDown(object sender, MouseEventArgs e)
        {

        }

        private void gridView2_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            // Copies the focused vehicle's capacity value and two type columns' display text into
            // the summary editors, and the capacity column's cell back colour into spinEdit5's
            // text colour.
            Vehicle row = (Vehicle)gridView2.GetRow(e.FocusedRowHandle);
            if (row != null)
            {
                spinEdit5.EditValue = gridView2.GetRowCellValue(e.FocusedRowHandle, gridColumn18);
                spinEdit4.EditValue = gridView2.GetRowCellDisplayText(e.FocusedRowHandle, colVehicleTypeId1);
                spinEdit6.EditValue = gridView2.GetRowCellDisplayText(e.FocusedRowHandle, colVehicleTypeId2);
                spinEdit5.ForeColor = gridColumn18.AppearanceCell.BackColor;
            }
        }

        private void barButtonItem5_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Exports the vehicle grid; barButtonItem7 and barButtonItem8 export the bookings
            // grid.
            this.Export2AnyDocument("xls", gridControl2);
        }

        private void barButtonItem6_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.Export2AnyDocument("pdf", gridControl2);
        }

        private void barButtonItem7_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.Export2AnyDocument("xls", gridControl1);
        }

        private void barButtonItem8_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.Export2AnyDocument("pdf", gridControl1);
        }

        private void barButtonItem9_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Uses the form's Name, the same key the layout is saved under on close.
            BelteTixMain.resetLayout(layoutControl1, Name);
        }

        private void labelControl4_Click(object sender, EventArgs e)
        {

        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's components container before the base form cleans up.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
