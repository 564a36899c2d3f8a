/*
 * Runs the handlers on the transfer list form that act on the rows selected in gridView2 and on a
 * second vehicle grid, gridView10. They lock or unlock tour vehicles and set group codes and
 * meeting times, calling BelteTixMain.rClient once per row or once per distinct TourVehicleId.
 * Rows are grouped by TourVehicleId, and a local txList records which vehicles are done so that
 * each vehicle is handled once. The handlers also export grids to xls, build the selected flight
 * filter in FlightsText and SelectedFlights, show the Fenriro vehicle panel, and colour and open
 * the context menu for gridView10.
 */
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;
using BelteTix.Data;
using BelteTix.Framework;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace BelteTix
{
    public partial class TransferOperationList : XtraForm
    {
        /// <summary>
        /// Locks the vehicle of each selected row. The TourVehicle is fetched from the server for
        /// every row, so the Lock flag comes from the server and not from the grid. A row with a
        /// DBNull id, an unknown vehicle or no VehicleId shows a message and is passed over, and
        /// the remaining rows are still processed.
        /// </summary>
        private void barButtonItem52_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            foreach (int sonuc in gridView2.GetSelectedRows())
            {
                if (!Convert.IsDBNull(gridView2.GetRowCellValue(sonuc, "TourVehicleId")))
                {

                    TourVehicle tv = BelteTixMain.rClient.GetTourVehicle(Convert.ToInt32(gridView2.GetRowCellValue(sonuc, "TourVehicleId")));
                    if (tv == null)
                    {
                        DevExpress.XtraEditors.XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Satırda araç ataması yapılmamış") + " " + gridView2.GetRowCellValue(sonuc, "TourVehicleId").ToString());
                        continue;
                    }
                    if (!tv.VehicleId.HasValue)
                    {
                        DevExpress.XtraEditors.XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Araç ataması yapılmamış") + " " + gridView2.GetRowCellValue(sonuc, "TourVehicleId").ToString());
                        continue;
                    }
                    // Lock is nullable, so a null flag counts as unlocked and gets locked. An
                    // already locked vehicle is skipped without a message or a server call.
                    if (tv.Lock == true) continue;
                    tv.Lock = true;
                    returnMessage rm = BelteTixMain.rClient.UpdateVehicleManagementLock(tv);
                    if (rm.ErrorType != BelteTix.Framework.eReturnMessage.Success)
                    {
                        DevExpress.XtraEditors.XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Kilitlenmedi,lütfen kontrol ediniz.") + " " + gridView2.GetRowCellValue(sonuc, "TourVehicleId").ToString() + " " + rm.Message);
                    }
                }
                else
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Satırda araç ataması yapılmamış"));
                }
            }
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Unlocks the vehicle of each selected row. The checks and the per-row server fetch are
        /// the same as in barButtonItem52_ItemClick.
        /// </summary>
        private void barButtonItem53_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            foreach (int sonuc in gridView2.GetSelectedRows())
            {
                if (!Convert.IsDBNull(gridView2.GetRowCellValue(sonuc, "TourVehicleId")))
                {

                    TourVehicle tv = BelteTixMain.rClient.GetTourVehicle(Convert.ToInt32(gridView2.GetRowCellValue(sonuc, "TourVehicleId")));
                    if (tv == null)
                    {
                        DevExpress.XtraEditors.XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Satırda araç ataması yapılmamış") + " " + gridView2.GetRowCellValue(sonuc, "TourVehicleId").ToString());
                        continue;
                    }
                    if (!tv.VehicleId.HasValue)
                    {
                        DevExpress.XtraEditors.XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Araç ataması yapılmamış") + " " + gridView2.GetRowCellValue(sonuc, "TourVehicleId").ToString());
                        continue;
                    }
                    // A null Lock reads as false here, so a vehicle with no flag is treated as
                    // already unlocked and no update is sent.
                    if (!tv.Lock.GetValueOrDefault()) continue;
                    tv.Lock = false;
                    returnMessage rm = BelteTixMain.rClient.UpdateVehicleManagementLock(tv);
                    if (rm.ErrorType != BelteTix.Framework.eReturnMessage.Success)
                    {
                        DevExpress.XtraEditors.XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Kilit açılamadı,lütfen kontrol ediniz.") + " " + gridView2.GetRowCellValue(sonuc, "TourVehicleId").ToString() + " " + rm.Message);
                    }

                }
                else
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Satırda araç ataması yapılmamış"));
                }
            }

            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Opens the group code popup at the position of popupControlContainer1 and presets the
        /// step to 5. simpleButton14_Click reads this step from textEdit3.
        /// </summary>
        private void barButtonItem54_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            popupControlContainer2.Location = popupControlContainer1.Location;
            popupControlContainer2.Show();
            popupControlContainer2.Visible = true;

            textEdit3.EditValue = 5;
        }

        private void simpleButton13_Click(object sender, EventArgs e)
        {
            popupControlContainer2.Hide();
            popupControlContainer2.Visible = false;
        }

        /// <summary>
        /// Gives one group code to each distinct vehicle among the selected rows and increases the
        /// number by the step between vehicles. For example, code "A100" with step 5 and selected
        /// rows for vehicles 7, 7 and 9 gives "A100" to both rows of vehicle 7 and "A105" to
        /// vehicle 9. The code "100" gives "100" and "105".
        /// </summary>
        private void simpleButton14_Click(object sender, EventArgs e)
        {
            popupControlContainer2.Hide();

            int[] selectedRows = gridView2.GetSelectedRows();

            string GroupCode = textEdit2.Text;

            List<int> txList = new List<int>();

            bool convertNumber = false;

            int GroupNumber = 0;

            // A parse failure leaves convertNumber false, and the prefix form is then tried below.
            try
            {
                GroupNumber = Convert.ToInt32(GroupCode);
                convertNumber = true;
            }
            catch { }

            // A code that is not a plain integer is taken as one prefix character followed by
            // digits, e.g. "A100" gives prefix "A" and number 100; anything else is rejected here.
            if (!convertNumber && (GroupCode.Length < 2 || !int.TryParse(GroupCode.Substring(1), out GroupNumber)))
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Grup kodu geçersiz, lütfen kontrol ediniz."));
                return;
            }

            // The step is read only after the code has passed validation.
            int step = Convert.ToInt32(textEdit3.EditValue);

            foreach (int i in selectedRows)
            {
                TransferInfo ti = (TransferInfo)gridView2.GetRow(i);
                if (ti == null || ti.TourVehicleId == null) continue;
                // txList holds the vehicles already numbered, so a vehicle whose rows are spread
                // through the selection still takes only one number.
                if (!txList.Contains(ti.TourVehicleId.GetValueOrDefault()) || txList.Count == 0)
                {
                    txList.Add(ti.TourVehicleId.Value);

                    // Scans the whole selection again so that every row of this vehicle gets the
                    // same code, including rows that come before or after the current one.
                    foreach (int selectedRow in selectedRows)
                    {
                        TransferInfo ti2 = (TransferInfo)gridView2.GetRow(selectedRow);
                        if (ti2 != null && ti2.TourVehicleId == ti.TourVehicleId)
                        {
                            // GroupCode is rebuilt from its first character, which stays the
                            // original prefix after each reassignment.
                            if (!convertNumber)
                                GroupCode = GroupCode.Substring(0, 1) + GroupNumber.ToString();
                            else
                                GroupCode = GroupNumber.ToString();

                            ti2.GroupCode = GroupCode;

                            // Each matching row is saved on its own. A vehicle with three selected
                            // rows makes three calls.
                            BelteTixMain.rClient.UpdateTransferInfo(ti2);
                        }
                    }
                    // The number advances only once per vehicle and never once per row.
                    GroupNumber += step;
                }
                // Focus follows the outer loop, so it rests on the last selected row, and MoveNext
                // then moves one row past it.
                gridView2.FocusedRowHandle = i;

            }

            gridView2.MoveNext();
        }

        /// <summary>
        /// Sets the meeting time of each selected vehicle to its earliest pickup time (option 1) or
        /// earliest flight time (option 0), plus minute. Option 2 does nothing. A vehicle is
        /// triggered only by a selected row whose MeetingTime is exactly "00:00", but all of its
        /// selected rows are then overwritten, even those with other times.
        /// </summary>
        private void AutoMeetingTime(int minute)
        {
            if (radioGroup1.SelectedIndex == 2)
            {

                return;
            }

            int[] selectedRows = gridView2.GetSelectedRows();

            List<int> txList = new List<int>();

            foreach (int i in selectedRows)
            {
                TransferInfo focusedRow = (TransferInfo)gridView2.GetRow(i);
                if (focusedRow == null || focusedRow.TourVehicleId == null) continue;
                if (focusedRow.MeetingTime != "00:00") continue;

                // The vehicle is fetched for every candidate row. A vehicle flagged UETDSActive is
                // not added to txList, so the warning appears once for each of its candidate rows.
                TourVehicle tv = BelteTixMain.rClient.GetTourVehicle(focusedRow.TourVehicleId.GetValueOrDefault());
                if (tv != null && tv.UETDSActive == true)
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Araç UETDS sistemine bildirildi."), "Dikkat", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    continue;
                }

                if (!txList.Contains(focusedRow.TourVehicleId.GetValueOrDefault()))
                {
                    List<TransferInfo> transferInfoListByTransferInfo = new List<TransferInfo>();

                    foreach (int selectedRow in selectedRows)
                    {
                        TransferInfo ti = (TransferInfo)gridView2.GetRow(selectedRow);
                        // Collects every selected row of this vehicle, including focusedRow
                        // itself.
                        if (ti != null && ti.TourVehicleId == focusedRow.TourVehicleId)
                        {
                            transferInfoListByTransferInfo.Add(ti);
                        }
                    }

                    // If neither option 0 nor option 1 is selected, this base remains midnight,
                    // and the result is just the offset, for example minute 30 gives "00:30".
                    DateTime dt = new DateTime(1, 1, 1);

                    if (radioGroup1.SelectedIndex == 1)
                    {
                        // Rows with no time are ignored; a vehicle with no timed row is skipped.
                        TransferInfo earliest = transferInfoListByTransferInfo.Where(x => x.PickUpTime.HasValue).OrderBy(x => x.PickUpTime).FirstOrDefault();
                        if (earliest == null) continue;
                        dt = earliest.PickUpTime.Value;
                    }
                    if (radioGroup1.SelectedIndex == 0)
                    {
                        // Rows without a flight time are ignored, and a vehicle with none of them
                        // is skipped without being added to txList.
                        TransferInfo earliest = transferInfoListByTransferInfo.Where(x => x.FlightTime.HasValue).OrderBy(x => x.FlightTime).FirstOrDefault();
                        if (earliest == null) continue;
                        dt = earliest.FlightTime.Value;
                    }

                    // Only the time of day is kept. For example, a flight at 14:30 with minute
                    // -120 gives "12:30", and 00:30 with -60 wraps to "23:30".
                    dt = dt.AddMinutes(minute);

                    focusedRow.MeetingTime = dt.ToString("HH:mm");

                    transferInfoListByTransferInfo.ForEach(p => p.MeetingTime = focusedRow.MeetingTime);

                    // Every selected row of the vehicle is sent to the server.
                    foreach (TransferInfo p in transferInfoListByTransferInfo)
                    {
                        // A failed save shows the server message and the loop goes on with the
                        // next row, so a vehicle can be left partly updated.
                        returnMessage rm = BelteTixMain.rClient.UpdateTransferInfoMeetingTime(p);
                        if (rm.ErrorType != BelteTix.Framework.eReturnMessage.Success)
                        {
                            DevExpress.XtraEditors.XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Buluşma saati kaydedilemedi,lütfen kontrol ediniz.") + " " + rm.Message);
                        }
                    }

                    txList.Add(focusedRow.TourVehicleId.GetValueOrDefault());
                }
            }
        }

        private void simpleButton15_Click(object sender, EventArgs e)
        {
            this.Export2AnyDocument("xls", this.gridControlMusteri9);
        }

        private void simpleButton17_Click(object sender, EventArgs e)
        {
            FlightsText.Text = "";
            SelectedFlights.Clear();
        }

        /// <summary>
        /// Appends the chosen flight to the comma-separated FlightsText and records its id. A
        /// repeated id is ignored. An id of zero or less, which Convert.ToInt32 gives for a null
        /// value, is recorded in SelectedFlights but not shown in the text. A value that fails to
        /// convert adds nothing, because the exception is swallowed.
        /// </summary>
        private void simpleButton16_Click(object sender, EventArgs e)
        {
            try
            {
                int selectid = Convert.ToInt32(FlightsSearchLookUp.EditValue);
                if (!SelectedFlights.Contains(selectid))
                {
                    if (string.IsNullOrEmpty(FlightsText.Text))
                    {
                        if (selectid > 0)
                            FlightsText.Text = FlightsSearchLookUp.Text;
                    }
                    else
                    {
                        if (selectid > 0)
                            FlightsText.Text += "," + FlightsSearchLookUp.Text;
                    }
                    SelectedFlights.Add(selectid);
                }
            }
            catch { }
        }

        private void barButtonItem58_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {

        }

        private void barButtonItem59_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.Export2AnyDocument("xls", this.gridControl2);
        }

        /// <summary>
        /// Closes the Fenriro panel and calls readonlyyap with true.
        /// </summary>
        private void simpleButton20_Click(object sender, EventArgs e)
        {
            panelControlFenriro.Visible = false;
            readonlyyap(true);
        }

        private void simpleButton19_Click(object sender, EventArgs e)
        {
            this.Export2AnyDocument("xls", this.gridControl2);
        }

        /// <summary>
        /// Sends the TourVehicleId of every row in TransferInfoList to the server. A null id
        /// becomes 0 and duplicates are kept. The result is stored in FenriroTourvehicleList and
        /// bound, and the panel is shown above the other controls.
        /// </summary>
        private void barButtonItem60_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            List<int> txList = new List<int>();
            if (TransferInfoList.Count > 0)
            {
                txList = TransferInfoList.Select(p => p.TourVehicleId.GetValueOrDefault(0)).ToList();
            }

            this.FenriroTourvehicleList = BelteTixMain.rClient.GetFenriroTourVehicleList(txList);
            bindingSourceFenriro.DataSource = FenriroTourvehicleList;
            panelControlFenriro.Visible = true;
            panelControlFenriro.BringToFront();
        }


        /// <summary>
        /// Escape hides the Fenriro panel only while it is visible. Unlike simpleButton20_Click, it
        /// does not call readonlyyap.
        /// </summary>
        private void gridControl2_KeyDown(object sender, KeyEventArgs e)
        {
            if (panelControlFenriro.Visible)
            {
                if (e.KeyCode == Keys.Escape)
                {
                    panelControlFenriro.Visible = false;
                }
            }
        }

        /// <summary>
        /// Paints each gridView10 cell. While checkEdit2 is unchecked, a Color cell text that
        /// matches a colorList name is parsed by ColorConverter into the back colour. The text
        /// turns red when Adult plus Child falls outside MinCapacity..MaxCapacity of the row's
        /// VehicleType. For example, minimum 5 with 3 adults and 1 child gives 4, which is red.
        /// </summary>
        private void gridView10_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            if (!checkEdit2.Checked)
            {
                String s = Convert.ToString(gridView10.GetRowCellValue(e.RowHandle, "Color"));
                foreach (SednaColors renlatorColor in colorList)
                {
                    if (s == renlatorColor.ColorName.ToString())
                    {
                        ColorConverter cc = new ColorConverter();
                        Color kkk = (Color)cc.ConvertFromString(s);
                        e.Appearance.BackColor = kkk;
                    }
                }
            }

            try
            {
                // The vehicle type is looked up on every cell draw. A conversion failure is
                // swallowed and leaves the default foreground.
                VehicleType vt = BelteTixMain.VehicleTypeList.Where(p => p.RecId == Convert.ToInt32(gridView10.GetRowCellValue(e.RowHandle, "VehicleType"))).FirstOrDefault();
                if (vt != null)
                {
                    int passengerCapacity = Convert.ToInt32(gridView10.GetRowCellValue(e.RowHandle, "Adult")) + Convert.ToInt32(gridView10.GetRowCellValue(e.RowHandle, "Child"));
                    if (passengerCapacity < vt.MinCapacity)
                    {
                        e.Appearance.ForeColor = Color.Red;
                    }

                    if (passengerCapacity > vt.MaxCapacity)
                    {
                        e.Appearance.ForeColor = Color.Red;
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// On a right click inside a row, fixes the selection before showing ARACpopupMenu2 at the
        /// cursor. If zero or one rows are selected, the selection is reset to the row focused when
        /// the button was released. With several rows selected, the selection is kept and focus
        /// moves to the clicked row.
        /// </summary>
        private void gridView10_MouseUp(object sender, MouseEventArgs e)
        {
            GridView view = sender as GridView;
            if (view == null) return;

            GridHitInfo info = view.CalcHitInfo(new Point(e.X, e.Y));

            if ((e.Button & MouseButtons.Right) != 0 && info.InRow)
            {
                int oldRowHandle = gridView10.FocusedRowHandle;

                int[] selectedRows = gridView10.GetSelectedRows();

                if (selectedRows.Count() == 1)
                {
                    gridView10.UnselectRow(selectedRows[0]);
                    gridView10.SelectRow(oldRowHandle);
                    selectedRows = gridView10.GetSelectedRows();

                    info.RowHandle = oldRowHandle;
                }

                if (selectedRows.Count() == 0)
                {
                    gridView10.SelectRow(oldRowHandle);
                    selectedRows = gridView10.GetSelectedRows();

                    info.RowHandle = oldRowHandle;
                }

                // In the zero or one case, info.RowHandle was replaced above, so focus stays on
                // the old row.
                view.FocusedRowHandle = info.RowHandle;

                ARACpopupMenu2.ShowPopup(Control.MousePosition);
            }
        }

        /// <summary>
        /// A double click does the same as clicking barButtonItem4.
        /// </summary>
        private void gridView10_DoubleClick(object sender, EventArgs e)
        {
            barButtonItem4.PerformClick();
        }

        /// <summary>
        /// Works only while neither MusteripopupContainerControl1 nor the Fenriro panel is visible.
        /// A focused row with GD "G" opens TransferChangeEdit with 0 and "D" opens it with 1, and
        /// both set depar. Any other GD value leaves the editor unshown.
        /// </summary>
        private void barButtonItem61_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (!MusteripopupContainerControl1.Visible && !panelControlFenriro.Visible)
            {
                TransferChangeEdit tce = new TransferChangeEdit();
                var t = (TransferInfo)gridView2.GetFocusedRow();
                if (t != null)
                {
                    if (t.GD == "G")
                    {
                        depar = true;
                        tce.Show(0);
                    }
                    else
                    {
                        if (t != null)
                            if (t.GD == "D")
                            {
                                depar = true;
                                tce.Show(1);
                            }
                    }
                }
            }
        }
    }
}
