/*
 * Applies bulk edits to the transfer rows selected in gridView2. Each edit is sent to the server
 * through BelteTixMain.rClient, and most are also copied into TransferInfoList so the form stays
 * in step. The arguments choose what runs. With newFlightId 0 and a date type other than
 * "Transfer", meeting, flight, pickup and landing times are set or shifted row by row, and flight
 * dates are changed. A "Depar" date change moves pickup days. A "Transfer" date change and a
 * newFlightId above 0 send customer lists to the server and fetch the affected rows again. Nothing
 * runs when no row is selected.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using BelteTix.Data;
using BelteTix.Framework;
using BelteTix.WebApiClient;
using Renlator.Library.Extensions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace BelteTix
{
    public partial class TransferOperationList : XtraForm
    {
        /// <summary>
        /// timetypes names the time fields to edit: "Flight", "Depar", "Meeting" and "Varış".
        /// TimeChangeType 0 sets a field to the given value. Any other value shifts the field by
        /// the hours and minutes of the given time, backwards when it is 2. changetime gates every
        /// time edit. changedate together with newDateType ("Flight", "Depar" or "Transfer")
        /// chooses a date edit. A newFlightId above 0 moves the selected rows to that flight.
        /// </summary>
        public void ChangeTransferFields(DateTime newDate, string newDateType, bool changedate, DateTime newTimeFlight, DateTime newTimeDepar, DateTime newTimeMeeting, DateTime newTimeVaris, List<string> timetypes, int TimeChangeType, bool changetime, int newFlightId)
        {
            // The selection is read here only to check that it is not empty; each branch below
            // reads gridView2's selection again.
            List<int> intSelectedRows = gridView2.GetSelectedRows().ToList();
            if (intSelectedRows.Count() > 0)
            {
                // Per-row time and flight-date edits run only when no new flight is given and the
                // date type is not "Transfer".
                if (newFlightId == 0 && newDateType != "Transfer")
                {
                    var meetingchange = false;
                    var flightchange = false;
                    // The question is asked once, before the loop. A yes lets rows be set to the
                    // new flight time even when other rows with the same flight code hold
                    // different times; see the check on controlFlightInfoFromReservation below.
                    if (changetime && timetypes.Contains("Flight") && TimeChangeType == 0)
                    {
                        if (XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, " Aynı Uçuşa Ait Farklı Saatler Var ise Değiştirilsin mi?"), BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            flightchange = true;
                        }
                    }
                    // changedVT holds every row already handled in this call, so later rows on the
                    // same tour vehicle copy its meeting time and don't call the server again.
                    // changedTF holds the rows of the flight most recently updated (when shifting,
                    // of every flight updated so far), so a flight is not updated twice.
                    List<TransferInfo> changedVT = new List<TransferInfo>();
                    List<TransferInfo> changedTF = new List<TransferInfo>();
                    foreach (var item in gridView2.GetSelectedRows())
                    {
                        TransferInfo currentRow = (TransferInfo)gridView2.GetRow(item);
                        // A handle with no data row, such as a group row, is skipped.
                        if (currentRow == null)
                            continue;
                        // Meeting times are edited only for rows already placed on a tour vehicle.
                        if (currentRow.TourVehicleId > 0)
                        {
                            if (changetime && timetypes.Contains("Meeting"))
                            {
                                meetingchange = true;
                                // If an earlier row in this call had the same vehicle, its meeting
                                // time is copied and the server is not called again for that
                                // vehicle.
                                if (changedVT.Any(p => p.TourVehicleId > 0 && p.TourVehicleId == currentRow.TourVehicleId))
                                {
                                    meetingchange = false;
                                    currentRow.MeetingTime = changedVT.Where(p => p.TourVehicleId > 0 && p.TourVehicleId == currentRow.TourVehicleId).Select(s => s.MeetingTime).FirstOrDefault();
                                }
                                if (meetingchange)
                                {
                                    // The vehicle is read from the server first. A vehicle with
                                    // UETDSActive set is left unchanged, and its RecId is shown to
                                    // the user. A shift (TimeChangeType not 0) is also skipped
                                    // when the vehicle has no meeting time, since there is nothing
                                    // to shift.
                                    var t = BelteTixMain.rClient.GetTourVehicle(currentRow.TourVehicleId.GetValueOrDefault());
                                    if (t.UETDSActive == true)
                                    {
                                        XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Araç KayıtNo: " + t.RecId + " .Araç UETDS sistemine bildirildi."));
                                        meetingchange = false;
                                    }
                                    if (t.MeetingTime == null && TimeChangeType != 0)
                                        meetingchange = false;
                                }
                                if (meetingchange)
                                {
                                    // The server receives the time as "HH:mm" together with the
                                    // change type. On success its Message holds the resulting
                                    // meeting time, and that text is stored on the row. On failure
                                    // the message is shown and the row keeps its old meeting time.
                                    var returnMessage = BelteTixMain.rClient.UpdateTransferMeetingTime(currentRow.TourVehicleId.GetValueOrDefault(), newTimeMeeting.ToString("HH:mm"), TimeChangeType);
                                    if (returnMessage.ErrorType != ErrorType.Succes)
                                    {
                                        XtraMessageBox.Show(returnMessage.Message);
                                    }
                                    else
                                        currentRow.MeetingTime = returnMessage.Message;
                                }
                            }
                        }
                        // Flight and pickup times share one block because the check in the set
                        // path, when it fails, blocks both for this row.
                        if (changetime && (timetypes.Contains("Flight") || timetypes.Contains("Depar")))
                        {
                            bool tfuppp = true;
                            if (TimeChangeType == 0)
                            {
                                // Counts the other rows in TransferInfoList with the same flight
                                // code whose flight time is neither the 1900-01-01 value nor
                                // newTimeFlight. Example: if two other rows on the code show 10:00
                                // and the new time is 11:00, the count is 2. Unless the user said
                                // yes above, this row is then skipped for both flight and pickup.
                                // A single differing row does not block.
                                var controlFlightInfoFromReservation = TransferInfoList.Where(p => p.FlightTime != new DateTime(1900, 1, 1) && p.FlightCode == currentRow.FlightCode && p.FlightTime != newTimeFlight && p.RecId != currentRow.RecId).ToList();
                                if (controlFlightInfoFromReservation.Count > 1 && flightchange == false)
                                {
                                    tfuppp = false;
                                }

                                if (tfuppp)
                                {
                                    if (timetypes.Contains("Flight"))
                                    {
                                        // A flight is rewritten only if no row of changedTF
                                        // already has this FlightId, so a later selected row on
                                        // the same flight does nothing here.
                                        if (changedTF.Count == 0 || !changedTF.Any(p => p.FlightId == currentRow.FlightId))
                                        {
                                            // Every row of the flight in TransferInfoList is
                                            // updated, including rows that are not selected.
                                            changedTF = TransferInfoList.Where(p => p.FlightId == currentRow.FlightId).ToList();
                                            foreach (var fi in changedTF)
                                            {
                                                // The whole newTimeFlight value is assigned, date
                                                // part included, not only its time of day.
                                                fi.FlightTime = newTimeFlight;
                                                BelteTixMain.rClient.UpdateTransferInfo(fi);
                                                TransferInfoList[TransferInfoList.FindIndex(p => p.RecId == fi.RecId)].FlightTime = fi.FlightTime;
                                                if (TransferInfoList[TransferInfoList.FindIndex(p => p.RecId == fi.RecId)].TourVehicleId > 0)
                                                {
                                                    // Meeting time is recalculated only for arrivals
                                                    // (radioGroup1 index 0), only for rows tied to a
                                                    // vehicle, and only when the meeting parameter is
                                                    // set. It is the flight time minus the parameter's
                                                    // full time of day. Example: flight 14:30 with a
                                                    // parameter of 01:45 gives 12:45. This changes the
                                                    // local list only and is not sent to the server here.
                                                    if (radioGroup1.SelectedIndex == 0)
                                                    {
                                                        if (Convert.ToDateTime(BelteTixMain.RenlatorParamater.MeetingTime) > new DateTime(1900, 1, 1, 0, 0, 0))
                                                        {
                                                            if (TransferInfoList[TransferInfoList.FindIndex(p => p.RecId == fi.RecId)].FlightTime > new DateTime(1900, 1, 1, 0, 0, 0))
                                                            {
                                                                TransferInfoList[TransferInfoList.FindIndex(p => p.RecId == fi.RecId)].MeetingTime = Convert.ToDateTime(TransferInfoList[TransferInfoList.FindIndex(p => p.RecId == fi.RecId)].FlightTime).AddMinutes(Convert.ToDateTime(BelteTixMain.RenlatorParamater.MeetingTime).TimeOfDay.TotalMinutes * -1).ToShortTimeString();
                                                            }
                                                        }
                                                    }
                                                }

                                            }
                                        }
                                    }

                                    // Pickup is set to the row's TransferDate (or 1900-01-01 when
                                    // it is null) at newTimeDepar's hour and minute, with seconds
                                    // 0. Example: transfer day D with a new time of 07:40 gives D
                                    // at 07:40. Only the current row changes.
                                    if (timetypes.Contains("Depar"))
                                    { var parsedDate = currentRow.TransferDate ?? new DateTime(1900, 1, 1); currentRow.PickUpTime = new DateTime(parsedDate.Year, parsedDate.Month, parsedDate.Day, newTimeDepar.Hour, newTimeDepar.Minute, 0); BelteTixMain.rClient.UpdateTransferInfo(currentRow); TransferInfoList[TransferInfoList.FindIndex(p => p.RecId == currentRow.RecId)].PickUpTime = currentRow.PickUpTime; }
                                }
                            }
                            else
                            {
                                // Shift path (TimeChangeType not 0): the new time is read as an
                                // offset, not as a time of day.
                                if (timetypes.Contains("Flight"))
                                {
                                    var thh = 0; var tmm = 0;
                                    if (changetime)
                                    {

                                        // Hours and minutes are read from the "HH:mm" text of
                                        // newTimeFlight and negated for type 2. Example: 01:30
                                        // gives +1 h and +30 min. A flight at 14:20 then becomes
                                        // 15:50, or 12:50 when the type is 2.
                                        var th = newTimeFlight.ToString("HH:mm").Split(':');
                                        if (th[0] != "00")
                                        {
                                            thh = Convert.ToInt32(th[0]);
                                        }
                                        if (th[1] != "00")
                                        {
                                            tmm = Convert.ToInt32(th[1]);
                                        }
                                        if (TimeChangeType == 2)
                                        {
                                            thh *= -1; tmm *= -1;
                                        }
                                    }
                                    // Unlike the set path, the flight's rows are appended to
                                    // changedTF, so each flight touched in this call is shifted
                                    // once.
                                    if (changedTF.Count == 0 || !changedTF.Any(p => p.FlightId == currentRow.FlightId))
                                    {
                                        var shiftedTF = TransferInfoList.Where(p => p.FlightId == currentRow.FlightId).ToList();
                                        changedTF.AddRange(shiftedTF);
                                        foreach (var fi in shiftedTF)
                                        {
                                            // Rows with no flight time are skipped: they are not
                                            // shifted and not sent to the server.
                                            if (fi.FlightTime != null)
                                                fi.FlightTime = Convert.ToDateTime(fi.FlightTime).AddHours(thh).AddMinutes(tmm);
                                            else
                                                continue;
                                            BelteTixMain.rClient.UpdateTransferInfo(fi);
                                            TransferInfoList[TransferInfoList.FindIndex(p => p.RecId == fi.RecId)].FlightTime = fi.FlightTime;
                                            // The meeting time is worked out again, in the same
                                            // way as in the set path, from the shifted flight
                                            // time.
                                            if (TransferInfoList[TransferInfoList.FindIndex(p => p.RecId == fi.RecId)].TourVehicleId > 0)
                                            {
                                                if (radioGroup1.SelectedIndex == 0)
                                                {
                                                    if (Convert.ToDateTime(BelteTixMain.RenlatorParamater.MeetingTime) > new DateTime(1900, 1, 1, 0, 0, 0))
                                                    {
                                                        if (TransferInfoList[TransferInfoList.FindIndex(p => p.RecId == fi.RecId)].FlightTime > new DateTime(1900, 1, 1, 0, 0, 0))
                                                        {
                                                            TransferInfoList[TransferInfoList.FindIndex(p => p.RecId == fi.RecId)].MeetingTime = Convert.ToDateTime(TransferInfoList[TransferInfoList.FindIndex(p => p.RecId == fi.RecId)].FlightTime).AddMinutes(Convert.ToDateTime(BelteTixMain.RenlatorParamater.MeetingTime).TimeOfDay.TotalMinutes * -1).ToShortTimeString();
                                                        }
                                                    }
                                                }
                                            }

                                        }
                                    }
                                }
                                if (timetypes.Contains("Depar"))
                                {
                                    // The pickup offset is read in the same way from newTimeDepar.
                                    // Unlike the flight shift, it applies only to the current row.
                                    var thh = 0; var tmm = 0;
                                    if (changetime)
                                    {

                                        var th = newTimeDepar.ToString("HH:mm").Split(':');
                                        if (th[0] != "00")
                                        {
                                            thh = Convert.ToInt32(th[0]);
                                        }
                                        if (th[1] != "00")
                                        {
                                            tmm = Convert.ToInt32(th[1]);
                                        }
                                        if (TimeChangeType == 2)
                                        {
                                            thh *= -1; tmm *= -1;
                                        }
                                    }

                                    // A row with no pickup time is left as it is, because there is
                                    // nothing to shift.
                                    if (currentRow.PickUpTime != null)
                                    {
                                        currentRow.PickUpTime = Convert.ToDateTime(currentRow.PickUpTime).AddHours(thh).AddMinutes(tmm);
                                        BelteTixMain.rClient.UpdateTransferInfo(currentRow);
                                        TransferInfoList[TransferInfoList.FindIndex(p => p.RecId == currentRow.RecId)].PickUpTime = currentRow.PickUpTime;
                                    }

                                }
                            }
                        }
                        // Landing ("Varış") times are set or shifted per row, using newTimeVaris
                        // in the same way.
                        if (changetime && timetypes.Contains("Varış"))
                        {
                            var apc_thh = 0; var apc_tmm = 0;
                            if (changetime)
                            {
                                var th = newTimeVaris.ToString("HH:mm").Split(':');
                                if (th[0] != "00")
                                {
                                    apc_thh = Convert.ToInt32(th[0]);
                                }
                                if (th[1] != "00")
                                {
                                    apc_tmm = Convert.ToInt32(th[1]);
                                }
                                if (TimeChangeType == 2)
                                {
                                    apc_thh *= -1; apc_tmm *= -1;
                                }
                            }
                            // Setting assigns the whole newTimeVaris value, date part included.
                            if (TimeChangeType == 0)
                            {
                                currentRow.LandingTime = newTimeVaris;
                                BelteTixMain.rClient.UpdateTransferInfo(currentRow);
                                TransferInfoList[TransferInfoList.FindIndex(p => p.RecId == currentRow.RecId)].LandingTime = currentRow.LandingTime;
                            }
                            else
                            {
                                // A shift applies the signed hour and minute offset, and only to
                                // rows that already have a landing time.
                                if (currentRow.LandingTime != null)
                                {
                                    currentRow.LandingTime = Convert.ToDateTime(currentRow.LandingTime).AddHours(apc_thh).AddMinutes(apc_tmm);
                                    BelteTixMain.rClient.UpdateTransferInfo(currentRow);
                                    TransferInfoList[TransferInfoList.FindIndex(p => p.RecId == currentRow.RecId)].LandingTime = currentRow.LandingTime;
                                }
                            }
                        }
                        // The flight date goes to the server through its own call, not through
                        // UpdateTransferInfo.
                        if (changedate && newDateType == "Flight")
                        {
                            currentRow.FlightDate = newDate;
                            var returnMessage = BelteTixMain.rClient.UpdateTransferInfoFlightDate(currentRow);
                        }

                        // Every handled row is recorded, but the vehicle lookup above only matches
                        // rows with a TourVehicleId above 0.
                        changedVT.Add(currentRow);
                    }
                }
                // This block sits outside the per-row block, so a "Depar" date change runs even
                // when newFlightId is above 0.
                if (changedate && newDateType == "Depar")
                {
                    foreach (var item in gridView2.GetSelectedRows())
                    {
                        TransferInfo currentRow = (TransferInfo)gridView2.GetRow(item);
                        if (currentRow != null)
                        {
                            // A row with no pickup time is first given its transfer day (or
                            // 1900-01-01) at 00:00, so it has an hour and minute to keep.
                            if (currentRow.PickUpTime == null)
                            {
                                var parsedDate = currentRow.TransferDate ?? new DateTime(1900, 1, 1); currentRow.PickUpTime = new DateTime(parsedDate.Year, parsedDate.Month, parsedDate.Day, 0, 0, 0);
                            }
                            var pkdate = Convert.ToDateTime(currentRow.PickUpTime);
                            // Only the day changes: the year, month and day come from newDate,
                            // while the hour and minute are kept. Example: a pickup at 07:15 moves
                            // to newDate at 07:15, and a row with no pickup time lands on newDate
                            // at 00:00.
                            currentRow.PickUpTime = new DateTime(newDate.Year, newDate.Month, newDate.Day, pkdate.Hour, pkdate.Minute, 0);
                            BelteTixMain.rClient.UpdateTransferInfo(currentRow);
                            TransferInfoList[TransferInfoList.FindIndex(p => p.RecId == currentRow.RecId)].PickUpTime = currentRow.PickUpTime;
                        }
                    }
                }

                // A transfer date change has the server move the customers of the selected rows to
                // newDate, then fetches the rows it reports.
                if (changedate && newDateType == "Transfer")
                {
                    List<int> formGroupTip = new List<int>();
                    if (Convert.ToInt32(lookUpEdit1.EditValue) > 0)
                    {
                        formGroupTip = BelteTixMain.rClient.GetFormGroupId(Convert.ToInt32(lookUpEdit1.EditValue)).FormGroupDetails.Select(c => c.FormId.Value).ToList();
                    }
                    List<int> stypes = ServicelookUpEdit1.EditValue.ToString().StringToList(',');
                    DateTime arrFlightTime = new DateTime(1, 1, 1, 0, 0, 0);
                    // The service type for the later queries depends on the two radio groups. For
                    // radioGroup1 index 0, ServisradioGroup2 indexes 1, 2 and 0 give 1, 3 and 5.
                    // For index 1 they give 2, 4 and 6. Any other selection leaves 1.
                    byte typeService = 1;
                    if (radioGroup1.SelectedIndex == 0)
                    {
                        if (ServisradioGroup2.SelectedIndex == 1) typeService = 1;
                        if (ServisradioGroup2.SelectedIndex == 2) typeService = 3;
                        if (ServisradioGroup2.SelectedIndex == 0) typeService = 5;
                    }
                    if (radioGroup1.SelectedIndex == 1)
                    {
                        if (ServisradioGroup2.SelectedIndex == 1) typeService = 2;
                        if (ServisradioGroup2.SelectedIndex == 2) typeService = 4;
                        if (ServisradioGroup2.SelectedIndex == 0) typeService = 6;
                    }
                    int outModule = Convert.ToInt32(OperatorLookup.EditValue);
                    int typeTour = 0;
                    int state = 0;
                    int MarketId = Convert.ToInt32(MarketsearchLookUpEdit3.EditValue);
                    string Operatorler = "";
                    byte transferStatus = 0;
                    // Combo indexes 0, 1 and 2 become status 1, 2 and 3. Any other index leaves 0.
                    if (OnlyTrcomboBoxEdit2.SelectedIndex == 0) transferStatus = 1;
                    if (OnlyTrcomboBoxEdit2.SelectedIndex == 1) transferStatus = 2;
                    if (OnlyTrcomboBoxEdit2.SelectedIndex == 2) transferStatus = 3;
                    // When searchLookUpEdit1 is empty, lookUpEdit2's value is used instead and
                    // made negative. Example: 57 becomes -57.
                    int resCode = Convert.ToInt32(searchLookUpEdit1.EditValue);
                    if (resCode == 0)
                    {
                        resCode = Convert.ToInt32(lookUpEdit2.EditValue);
                        if (resCode > 0) resCode *= -1;
                    }
                    // When a market is chosen, Operatorler becomes the comma-joined RecIds of that
                    // market's operators. Example: operators 3 and 8 give "3,8".
                    if (MarketId != 0)
                    {
                        var OpL = BelteTixMain.operatorList.Where(p => p.MarketId == MarketId).Select(c => c.RecId).ToList();
                        OpL.ForEach(p => { Operatorler += p.ToString() + ","; });
                        Operatorler = Operatorler.TrimEnd(',');
                    }

                    int[] array = gridView2.GetSelectedRows();
                    // The radioGroup1 index is passed to the customer lookups below.
                    int transferDateControl = Convert.ToInt32(radioGroup1.SelectedIndex);
                    List<TransferOperationInfo> newdata = new List<TransferOperationInfo>();
                    List<TransferOperationInfo> newdataOT = new List<TransferOperationInfo>();
                    foreach (var i in array)
                    {
                        TransferInfo row = (TransferInfo)gridView2.GetRow(i);
                        // Rows already placed on a tour vehicle are not moved.
                        if (row == null || row.TourVehicleId > 0) continue;
                        // Rows with OnlyTansfer 0 collect customers into newdata, and the others
                        // collect into newdataOT. Each entry carries the row's hotel and operator
                        // and the customer's Sira as its RecId.
                        if (row.OnlyTansfer == 0)
                        {
                            row.CustomerDetail = new List<TransferCustomers>();
                            var rva = BelteTixMain.rClient.GetTransferCustomers(row.RecId, transferDateControl);
                            if (rva != null)
                            {
                                foreach (var item in rva)
                                {
                                    TransferOperationInfo newrow = new TransferOperationInfo();
                                    newrow.HotelId = row.HotelId.Value;
                                    newrow.OperatorId = row.OperatorId;
                                    newrow.RecId = item.Sira;
                                    newdata.Add(newrow);
                                }
                            }
                        }
                        else
                        {
                            row.CustomerDetail = new List<TransferCustomers>();
                            var rv = BelteTixMain.rClient.GetOnlyTransferCustomers(row.RecId, transferDateControl);
                            if (rv != null)
                            {
                                foreach (var item in rv)
                                {
                                    TransferOperationInfo newrow = new TransferOperationInfo();
                                    newrow.HotelId = row.HotelId.Value;
                                    newrow.OperatorId = row.OperatorId;
                                    // A missing Sira becomes 0, and only positive values are sent.
                                    newrow.RecId = item.Sira.GetValueOrDefault();
                                    if (newrow.RecId > 0)
                                    {
                                        newdataOT.Add(newrow);
                                    }
                                }
                            }
                        }
                    }
                    // The direction code sent to the server is 1, or 2 when radioGroup1 index 1 is
                    // selected.
                    byte dc = 1;
                    if (radioGroup1.SelectedIndex == 1)
                    {
                        dc = 2;
                    }
                    // The flight id is 0 here and only the date is changed. The server returns the
                    // record ids it affected.
                    var list = BelteTixMain.rClient.ChangeReservationflight(newdata, dc, 0, newDate);
                    foreach (var i in list)
                    {
                        // Each returned id is fetched again. An id already in TransferInfoList is
                        // replaced, or removed if the query no longer returns it. An id not yet in
                        // the list is added if the query returns it.
                        int ty = TransferInfoList.FindIndex(p => p.RecId == i);
                        if (ty != -1)
                        {
                            // The query spans 1900 to 2099 and passes the returned id together
                            // with the form's current filter values, and keeps only the first
                            // result.
                            var lop = BelteTixMain.rClient.GetTransferInfoList(new DateTime(1900, 1, 1), new DateTime(2099, 12, 31), 0, "", typeService, 0, 0, 0, arrFlightTime, i, 0, 0, Convert.ToString(checkedComboBoxEdit1.EditValue), outModule, typeTour, state, Operatorler, DateTime.Today, transferStatus, PricecheckEdit1.Checked, DutyBegin.Text.ToString(), DutyEnd.Text.ToString(), resCode,0, 0, -1, 0, false).FirstOrDefault();
                            if (lop != null)
                            {
                                TransferInfoList[ty] = lop;
                            }
                            else
                            {
                                TransferInfoList.RemoveAt(ty);
                            }

                        }
                        else
                        {
                            var lop = BelteTixMain.rClient.GetTransferInfoList(new DateTime(1900, 1, 1), new DateTime(2099, 12, 31), 0, "", typeService, 0, 0, 0, arrFlightTime, i, 0, 0, Convert.ToString(checkedComboBoxEdit1.EditValue), outModule, typeTour, state, Operatorler, DateTime.Today, transferStatus, PricecheckEdit1.Checked, DutyBegin.Text.ToString(), DutyEnd.Text.ToString(), resCode,0, 0, -1, 0, false).FirstOrDefault();
                            if (lop != null)
                            {
                                TransferInfoList.Add(lop);
                            }
                        }
                    }
                    // Transfer-only customers are moved through a separate call, and their
                    // returned ids are refreshed in the same way as above.
                    var list1 = BelteTixMain.rClient.ChangeOnlyTrflight(newdataOT, dc, 0, newDate);
                    foreach (var i in list1)
                    {
                        int ty = TransferInfoList.FindIndex(p => p.RecId == i);
                        if(ty != -1)
                        {
                            var lop = BelteTixMain.rClient.GetTransferInfoList(new DateTime(1900, 1, 1), new DateTime(2099, 12, 31), 0, "", typeService, 0, 0, 0, arrFlightTime, i, 0, 0, Convert.ToString(checkedComboBoxEdit1.EditValue), outModule, typeTour, state, Operatorler, DateTime.Today, transferStatus, PricecheckEdit1.Checked, DutyBegin.Text.ToString(), DutyEnd.Text.ToString(), resCode,0, 0, -1, 0, false).FirstOrDefault();
                            if (lop != null)
                            {
                                TransferInfoList[ty] = lop;
                            }
                            else
                            {
                                TransferInfoList.RemoveAt(ty);
                            }

                        }
                        else
                        {
                            var lop = BelteTixMain.rClient.GetTransferInfoList(new DateTime(1900, 1, 1), new DateTime(2099, 12, 31), 0, "", typeService, 0, 0, 0, arrFlightTime, i, 0, 0, Convert.ToString(checkedComboBoxEdit1.EditValue), outModule, typeTour, state, Operatorler, DateTime.Today, transferStatus, PricecheckEdit1.Checked, DutyBegin.Text.ToString(), DutyEnd.Text.ToString(), resCode,0, 0, -1, 0, false).FirstOrDefault();
                            if (lop != null)
                            {
                                TransferInfoList.Add(lop);
                            }
                        }
                    }
                    simpleButton1.PerformClick();
                }
                // Flight reassignment: reservation customers go to the server as one list, while
                // transfer-only bookings are edited locally and saved one by one.
                if (newFlightId > 0)
                {
                    List<int> formGroupTip = new List<int>();
                    if (Convert.ToInt32(lookUpEdit1.EditValue) > 0)
                    {
                        formGroupTip = BelteTixMain.rClient.GetFormGroupId(Convert.ToInt32(lookUpEdit1.EditValue)).FormGroupDetails.Select(c => c.FormId.Value).ToList();
                    }
                    List<int> stypes = ServicelookUpEdit1.EditValue.ToString().StringToList(',');
                    DateTime arrFlightTime = new DateTime(1, 1, 1, 0, 0, 0);
                    byte typeService = 1;
                    if (radioGroup1.SelectedIndex == 0)
                    {
                        if (ServisradioGroup2.SelectedIndex == 1) typeService = 1;
                        if (ServisradioGroup2.SelectedIndex == 2) typeService = 3;
                        if (ServisradioGroup2.SelectedIndex == 0) typeService = 5;
                    }
                    if (radioGroup1.SelectedIndex == 1)
                    {
                        if (ServisradioGroup2.SelectedIndex == 1) typeService = 2;
                        if (ServisradioGroup2.SelectedIndex == 2) typeService = 4;
                        if (ServisradioGroup2.SelectedIndex == 0) typeService = 6;
                    }
                    int outModule = Convert.ToInt32(OperatorLookup.EditValue);
                    int typeTour = 0;
                    int state = 0;
                    int resCode = 0;
                    int MarketId = Convert.ToInt32(MarketsearchLookUpEdit3.EditValue);
                    string Operatorler = "";
                    byte transferStatus = 0;
                    if (OnlyTrcomboBoxEdit2.SelectedIndex == 0) transferStatus = 1;
                    if (OnlyTrcomboBoxEdit2.SelectedIndex == 1) transferStatus = 2;
                    if (OnlyTrcomboBoxEdit2.SelectedIndex == 2) transferStatus = 3;
                    // This is the same fallback as in the date branch: when searchLookUpEdit1 is
                    // empty, lookUpEdit2's value is used and made negative.
                    var idControl = Convert.ToInt32(searchLookUpEdit1.EditValue);
                    if (idControl == 0)
                    {
                        idControl = Convert.ToInt32(lookUpEdit2.EditValue);
                        if (idControl > 0) idControl *= -1;
                    }
                    resCode = idControl;
                    if (MarketId != 0)
                    {
                        var OpL = BelteTixMain.operatorList.Where(p => p.MarketId == MarketId).Select(c => c.RecId).ToList();
                        OpL.ForEach(p => { Operatorler += p.ToString() + ","; });
                        Operatorler = Operatorler.TrimEnd(',');
                    }
                    int[] array = gridView2.GetSelectedRows();
                    int transferDate = Convert.ToInt32(radioGroup1.SelectedIndex);
                    List<TransferOperationInfo> newdata = new List<TransferOperationInfo>();
                    // vs holds the moved rows (selected, not null and not on a vehicle). Its
                    // flight codes decide whether the user is asked, and it receives the refreshed
                    // rows.
                    List<TransferInfo> vs = new List<TransferInfo>();
                    // Bookings are keyed by their id, so several selected rows that share one
                    // booking edit the same object.
                    Dictionary<int, OnlyTransfer> pendingOnlyTransfers = new Dictionary<int, OnlyTransfer>();
                    foreach (var i in array)
                    {
                        TransferInfo row = (TransferInfo)gridView2.GetRow(i);
                        if (row == null || row.TourVehicleId > 0) continue;
                        vs.Add(row);
                        if (row.OnlyTansfer == 0)
                        {
                            row.CustomerDetail = new List<TransferCustomers>();
                            var rva = BelteTixMain.rClient.GetTransferCustomers(row.RecId, transferDate);
                            if (rva != null)
                            {
                                foreach (var item in rva)
                                {
                                    TransferOperationInfo newrow = new TransferOperationInfo();
                                    newrow.HotelId = row.HotelId.Value;
                                    newrow.OperatorId = row.OperatorId;
                                    newrow.RecId = item.Sira;
                                    newdata.Add(newrow);
                                }
                            }
                        }

                        if (row.OnlyTansfer == 1)
                        {
                            // Duplicate booking ids are removed. Example: 5, 5 and 9 become 5 and
                            // 9.
                            var onlyTransferIds = BelteTixMain.rClient.GetOnlyTransferId(row.RecId, radioGroup1.SelectedIndex);
                            onlyTransferIds = onlyTransferIds.GroupBy(p => p).Select(c => c.Key).ToList();
                            foreach (var item in onlyTransferIds)
                            {
                                // A booking met again on a later row keeps the changes made for the
                                // earlier rows; each booking is saved once, after the question below.
                                OnlyTransfer rkv;
                                if (!pendingOnlyTransfers.TryGetValue(item, out rkv)) rkv = BelteTixMain.rClient.GetOnlyTransferService1(item);
                                // The customers of the current row are fetched again for each
                                // booking id. Only those that belong to the booking are changed.
                                var rgv = BelteTixMain.rClient.GetOnlyTransferCustomers(row.RecId, transferDate);
                                // With radioGroup1 index 0 the new flight goes into
                                // ArrFromFlightId, and with index 1 into DepToFlightId.
                                if (radioGroup1.SelectedIndex == 0)
                                {
                                    foreach (var n in rgv)
                                    {
                                        if (n != null)
                                        {
                                            var val = rkv.OnlyTransferCustomers.FindIndex(p => p.RecId == n.Sira);
                                            // A customer of the row that is not in this booking's
                                            // customer list is skipped.
                                            if (val == -1) continue;
                                            rkv.State = State.Modified;
                                            rkv.OnlyTransferCustomers[val].State = State.Modified;
                                            rkv.OnlyTransferCustomers[val].ArrFromFlightId = Convert.ToInt32(newFlightId);
                                        }
                                    }
                                }
                                if (radioGroup1.SelectedIndex == 1)
                                {
                                    foreach (var n in rgv)
                                    {
                                        if (n != null)
                                        {
                                            var val = rkv.OnlyTransferCustomers.FindIndex(p => p.RecId == n.Sira);
                                            if (val == -1) continue;
                                            rkv.State = State.Modified;
                                            rkv.OnlyTransferCustomers[val].State = State.Modified;
                                            rkv.OnlyTransferCustomers[val].DepToFlightId = Convert.ToInt32(newFlightId);
                                        }
                                    }
                                }

                                // Only bookings marked Modified are kept for saving.
                                if (rkv.State == State.Modified)
                                {
                                    pendingOnlyTransfers[item] = rkv;
                                }
                            }
                        }
                    }
                    byte dc = 1;
                    if (radioGroup1.SelectedIndex == 1)
                    {
                        dc = 2;
                    }
                    // Rows are grouped by flight code. More than one group means the selection
                    // spans different flights, so the user must confirm before anything is moved.
                    // Transfer-only bookings are saved only after that.
                    var id = vs.GroupBy(cl => new { cl.FlightCode }).Select(g => new { g.Key.FlightCode }).ToList();
                    if (id.Count > 1)
                    {
                        if (XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Farklı uçaklar var. Devam Etmek İstiyor Musunuz ?"), BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                        {
                            // Answering No returns before anything is written to the server. The
                            // final grid refresh is skipped as well.
                            return;
                        }
                    }
                    // The transfer-only bookings are saved before the reservation customers are
                    // moved.
                    foreach (var booking in pendingOnlyTransfers.Values)
                    {
                        BelteTixMain.rClient.UpdateOnlyTransfer(booking);
                    }
                    // The new flight id is passed with the 1900-01-01 date, unlike the date
                    // branch, which passes flight 0 with newDate.
                    var list = BelteTixMain.rClient.ChangeReservationflight(newdata, dc, newFlightId, new DateTime(1900, 1, 1));
                    foreach (var i in list)
                    {
                        // The returned ids are fetched again and merged into vs, not into
                        // TransferInfoList.
                        int ty = vs.FindIndex(p => p.RecId == i);
                        if (ty != -1)
                        {
                            var lp = BelteTixMain.rClient.GetTransferInfoList(new DateTime(1900, 1, 1), new DateTime(2099, 12, 31), 0, "", typeService, 0, 0, 0, arrFlightTime, i, 0, 0, Convert.ToString(checkedComboBoxEdit1.EditValue), outModule, typeTour, state, Operatorler, DateTime.Today, transferStatus, PricecheckEdit1.Checked, DutyBegin.Text.ToString(), DutyEnd.Text.ToString(), resCode,0, 0, -1, 0, false);

                            // When service types are chosen in ServicelookUpEdit1, the first
                            // fetched row whose ServiceType is among them is taken. If none
                            // matches, the entry is removed from vs.
                            if (stypes.Count > 0)
                            {
                                var row2 = lp.Where(p => stypes.Contains(p.ServiceType.GetValueOrDefault()))
                                             .FirstOrDefault();
                                if (row2 != null)
                                {
                                    vs[ty] = row2;
                                }
                                else
                                {
                                    vs.RemoveAt(ty);
                                }
                            }
                            else
                            {
                                var row = lp.FirstOrDefault();
                                if (row != null)
                                {
                                    vs[ty] = row;
                                }
                                else
                                {
                                    vs.RemoveAt(ty);
                                }
                            }
                        }
                        else
                        {
                            // An id that is not yet in vs is added when the query returns a row
                            // that passes the same service-type filter.
                            var lp = BelteTixMain.rClient.GetTransferInfoList(new DateTime(1900, 1, 1), new DateTime(2099, 12, 31), 0, "", typeService, 0, 0, 0, arrFlightTime, i, 0, 0, Convert.ToString(checkedComboBoxEdit1.EditValue), outModule, typeTour, state, Operatorler, DateTime.Today, transferStatus, PricecheckEdit1.Checked, DutyBegin.Text.ToString(), DutyEnd.Text.ToString(), resCode,0, 0, -1, 0, false);
                            if (stypes.Count > 0)
                            {
                                var row2 = lp.Where(p => stypes.Contains(p.ServiceType.GetValueOrDefault()))
                                             .FirstOrDefault();
                                if (row2 != null)
                                {
                                    vs.Add(row2);
                                }
                            }
                            else
                            {
                                var row = lp.FirstOrDefault();
                                if (row != null)
                                {
                                    vs.Add(row);
                                }
                            }
                        }
                    }
                }

                // Every branch that does not return early ends here: simpleButton1's click is
                // raised, the voucher grid reloads its data source, and focus goes back to
                // gridView2.
                simpleButton1.PerformClick();
                gridControlVoucher1.RefreshDataSource();
                gridView2.Focus();
            }
        }
    }
}
