/*
 * Edits one flight record and its schedule. SaveFlight commits pending grid and binding edits and
 * asks for confirmation. It then runs field checks and a server-side duplicate check before
 * sending oFlight through rClient.UpdateFlight. The schedule is built in popupContainerControl1 in
 * one of two ways, chosen by FlightType. When it is 1, dated FlightDay records with seat
 * capacities are written by SaveDailyDetail after a successful save. Otherwise, weekday
 * FlightDetail rows are appended to oFlight.FlightDetails and saved with the flight. Rows are
 * never removed from the lists directly; each carries a State of New, Changed or Deleted, and the
 * server is expected to act on it.
 */
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using BelteTix.Data;
using BelteTix.Framework;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace BelteTix
{
    public partial class FlightEdit : XtraForm
    {
        /// <summary>
        /// Returns true only when the user confirms, every check passes and the server reports
        /// success. Cancelling the confirmation returns the initial false without showing anything.
        /// Each check shows its own message and returns false at the first failure, so later checks
        /// do not run.
        /// </summary>
        private bool SaveFlight()
        {
            bool result = false;
            // Pushes pending edits from the bound controls into oFlight before its fields are read
            // by the checks below.
            FlightSource.EndEdit();
            searchLookUpEdit1.Focus();
            if (XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Kaydı Onaylıyor Musunuz?", false), BelteTixMain.kelimeKontrol(Name, "Dikkat", false), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // Commits any cell still being edited in the detail grid so the edit is part of
                // what gets saved.
                bandedGridView1.CloseEditor();
                if (dateEdit1.Text == "" || dateEdit2.Text == "")
                {
                    XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Geçerlilik tarihleri boş geçilemez...", false), BelteTixMain.kelimeKontrol(Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;
                }
                if (dateEdit1.DateTime > dateEdit2.DateTime)
                {
                    XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Bitiş Tarihi başlangıç tarihinden kücük olamaz", false), BelteTixMain.kelimeKontrol(Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;
                }
                if (!oFlight.Authority.HasValue)
                {
                    XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Yetki kodunu Seçiniz", false), BelteTixMain.kelimeKontrol(Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;
                }
                if (string.IsNullOrEmpty(textEdit1.Text))
                {
                    XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Uçuş Kodu Yazınız", false), BelteTixMain.kelimeKontrol(Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;
                }
                // A missing company is tolerated only when Passive is non-zero, so inactive
                // flights can be saved without one.
                if (oFlight.FlightCompanyId.GetValueOrDefault() == 0 && oFlight.Passive == 0)
                {
                    XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Uçuş Firması Seçiniz", false), BelteTixMain.kelimeKontrol(Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;
                }
                if (oFlight.FromId.GetValueOrDefault() == 0)
                {
                    XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Geliş yönunu Seçiniz", false), BelteTixMain.kelimeKontrol(Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;
                }
                if (oFlight.ToId.GetValueOrDefault() == 0)
                {
                    XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Gidiş Yönunu Seçiniz", false), BelteTixMain.kelimeKontrol(Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;
                }
                // Open-ended ranges are widened to fixed bounds here because the duplicate check
                // below reads BeginDate.Value and EndDate.Value. A flight with no dates is
                // therefore compared as valid from 1900-01-01 through 2099-12-31.
                if (!oFlight.BeginDate.HasValue)
                    oFlight.BeginDate = new DateTime(1900, 1, 1);
                if (!oFlight.EndDate.HasValue)
                    oFlight.EndDate = new DateTime(2099, 12, 31);
                // Passes RecId so the server can tell the record being edited apart from other
                // records with the same code. As with the company check, a conflict blocks only
                // active flights (Passive == 0).
                if ((BelteTixMain.rClient.CheckFlight(oFlight.FlightCode, oFlight.BeginDate.Value, oFlight.EndDate.Value, oFlight.RecId, oFlight.RoundTrip ?? 0, oFlight.FromId ?? 0, oFlight.ToId ?? 0)) && oFlight.Passive == 0)
                {
                    XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Aynı Uçak kodu aynı tarihlerde tanımlanmış", false), BelteTixMain.kelimeKontrol(Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;
                }
                // Only captions configured for this form's table and flagged Forced are enforced.
                // Codes other than Code1 to Code3 match no branch below and are not checked.
                var forcedCaptions = BelteTixMain.codeCaptionList.Where(cl => cl.TableName == formname && cl.Forced == 1).ToList();
                string captionName = "";
                foreach (var codeCaption in forcedCaptions)
                {
                    string codeName = codeCaption.CodeName;
                    captionName = codeCaption.Caption;
                    if (codeName == "Code1")
                    {
                        // Each code has two editors, and whichever one is visible is read. An
                        // empty value from either one fails the check.
                        if (string.IsNullOrEmpty(Convert.ToString(code1LookUpEdit.Visible ? code1LookUpEdit.EditValue : code1TextEdit.EditValue)))
                        {
                            XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Lütfen " + captionName + " Seçiniz..."));
                            return false;
                        }
                    }
                    if (codeName == "Code2")
                    {
                        if (string.IsNullOrEmpty(Convert.ToString(code2LookUpEdit.Visible ? code2LookUpEdit.EditValue : code2TextEdit.EditValue)))
                        {
                            XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Lütfen " + captionName + " Seçiniz..."));
                            return false;
                        }
                    }
                    if (codeName == "Code3")
                    {
                        if (string.IsNullOrEmpty(Convert.ToString(code3LookUpEdit.Visible ? code3LookUpEdit.EditValue : code3TextEdit.EditValue)))
                        {
                            XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Lütfen " + captionName + " Seçiniz..."));
                            return false;
                        }
                    }
                }
                oFlight.PropertyChanged -= oFlight_PropertyChanged;
                // A flight opened as new is flagged New so the server inserts it rather than
                // updating it.
                if (islem == islemTipi.Yeni)
                {
                    oFlight.State = State.New;
                }
                BelteTixMain.oProgress.Show();
                returnMessage rMessage = BelteTixMain.rClient.UpdateFlight(oFlight);
                if (rMessage.ErrorType != ErrorType.Success)
                {
                    result = false;
                    XtraMessageBox.Show("Kayıt Esnasında Hata oluştu : \n" + rMessage.Message, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);

                }
                else
                {
                    // Copies the server's RecId back, which lets a later SaveDailyDetail link new
                    // FlightDay rows to the saved flight.
                    oFlight.RecId = rMessage.RecId;
                    result = true;
                }
                // The shared progress dialog is closed on both success and failure, and a new
                // instance is stored so the next caller has one to show.
                BelteTixMain.oProgress.Close();
                BelteTixMain.oProgress = new ProgessDialog();
            }
            return result;
        }

        private void barButtonItem2_ItemClick(object sender, ItemClickEventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Any edit on a row that is not New marks it Changed. A row added in this session keeps
        /// New, so the server still inserts it rather than updating it.
        /// </summary>
        private void bandedGridView1_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            FlightDetail detail = (FlightDetail)bandedGridView1.GetFocusedRow();
            if (detail != null)
            {
                if (detail.State != State.New)
                {
                    detail.State = State.Changed;
                }
            }
        }

        /// <summary>
        /// The new row gets the flight's current RecId and is flagged New.
        /// </summary>
        private void bandedGridView1_InitNewRow(object sender, InitNewRowEventArgs e)
        {
            FlightDetail detail = (FlightDetail)bandedGridView1.GetFocusedRow();
            if (detail != null)
            {
                detail.FlightId = oFlight.RecId;
                detail.State = State.New;
                // The grid may be bound to a filtered copy, so the new row is also kept in the flight.
                if (oFlight.FlightDetails != null && !oFlight.FlightDetails.Contains(detail))
                {
                    oFlight.FlightDetails.Add(detail);
                }
            }
        }

        /// <summary>
        /// Toggles the schedule popup. Opening it resets the capacity list, the two time editors
        /// and the seat count first. The 1900-01-01 value that the editors are given here is the
        /// same lower bound that Wizard compares against.
        /// </summary>
        private void barButtonItem3_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (popupContainerControl1.Visible)
            {
                popupContainerControl1.Hide();
                popupContainerControl1.SendToBack();
            }
            else
            {
                flightCapacity.Clear();
                bindingSource1.DataSource = flightCapacity;
                FlightDetailSource.EndEdit();
                FdateEdit1.DateTime = new DateTime(1900, 1, 1);
                FdateEdit2.DateTime = new DateTime(1900, 1, 1);
                calcSeatnumber.EditValue = 0;
                // In daily mode, the first FlightDay the server returns for this flight pre-fills
                // the times, seat count and capacity grid. flightCapacity is replaced by that
                // day's list, so grid edits go straight into it and Wizard later copies from it.
                if (FlightType == 1)
                {
                    gridControl1.Visible = true;
                    // The weekday-generation and cancel buttons are hidden in daily mode, so here
                    // the popup content is saved through barButtonItem6 and SaveDailyDetail.
                    simpleButton2.Visible = false;
                    simpleButton1.Visible = false;
                    var flightDays = BelteTixMain.rClient.GetFlightDays(oFlight.RecId);
                    if (flightDays.Any())
                    {
                        var firstDay = flightDays.FirstOrDefault();
                        FdateEdit2.EditValue = firstDay.ArrivalTime;
                        FdateEdit1.EditValue = firstDay.DepartureTime;
                        calcSeatnumber.EditValue = firstDay.SeatNumber;
                        flightCapacity = firstDay.FlightCapacities;
                        bindingSource1.DataSource = flightCapacity;
                        gridControl1.RefreshDataSource();
                    }
                }
                else
                {
                    gridControl1.Visible = false;
                }
                popupContainerControl1.BringToFront();
                popupContainerControl1.Show();
                // Setting this to true ticks all seven weekday boxes through
                // AllcheckEdit8_CheckedChanged when the check state actually changes.
                AllcheckEdit8.Checked = true;
                popupContainerControl1.Left = 0;
                popupContainerControl1.Top = 0;
            }
        }

        /// <summary>
        /// Selects the schedule mode. A value of 1 produces dated FlightDay records with
        /// capacities; any other value produces weekday FlightDetail rows.
        /// </summary>
        public byte FlightType { get; set; }

        /// <summary>
        /// Builds one New FlightDay for a date. It takes the hour and minute from FdateEdit2
        /// (arrival) and FdateEdit1 (departure) and puts them on that date. For example, with a
        /// flight date of 5 March and FdateEdit2 at 14:30, the arrival becomes 5 March 14:30, with
        /// seconds dropped.
        /// </summary>
        FlightDay Wizard(int seatNumber, DateTime flightDate)
        {
            FlightDay detay = new FlightDay();
            detay.State = State.New;
            detay.SeatNumber = seatNumber;
            detay.FlightId = oFlight.RecId;
            detay.FlightDate = flightDate;
            detay.ArrivalTime = FdateEdit2.DateTime;
            detay.DepartureTime = FdateEdit1.DateTime;
            // An editor value earlier than 1900-01-01 falls back to the flight date itself. The
            // value 1900-01-01 set when the popup opens is not earlier than that bound, so it
            // takes the else branch and yields midnight on the flight date.
            if (detay.ArrivalTime < new DateTime(1900, 1, 1))
            {
                detay.ArrivalTime = detay.FlightDate;
            }
            else
            {
                DateTime outDateTime = new DateTime(detay.FlightDate.Value.Year, detay.FlightDate.Value.Month, detay.FlightDate.Value.Day, FdateEdit2.DateTime.Hour, FdateEdit2.DateTime.Minute, 0);
                detay.ArrivalTime = outDateTime;
            }
            if (detay.DepartureTime < new DateTime(1900, 1, 1))
            {
                detay.DepartureTime = detay.FlightDate;
            }
            else
            {
                DateTime outDateTime = new DateTime(detay.FlightDate.Value.Year, detay.FlightDate.Value.Month, detay.FlightDate.Value.Day, FdateEdit1.DateTime.Hour, FdateEdit1.DateTime.Minute, 0);
                detay.DepartureTime = outDateTime;
            }
            // Each capacity row from the popup grid is copied into a fresh New record with
            // SeatFilledNumber reset to 0. The grid's list is therefore never shared between days.
            detay.FlightCapacities = new List<FlightCapacity>();
            foreach (var item in flightCapacity)
            {
                FlightCapacity newCapacity = new FlightCapacity();
                newCapacity.State = State.New;
                newCapacity.FlightClass = item.FlightClass;
                newCapacity.SeatCapacity = item.SeatCapacity;
                newCapacity.SeatFilledNumber = 0;
                newCapacity.MainClassId = item.MainClassId;
                newCapacity.SubClassId = item.SubClassId;
                detay.FlightCapacities.Add(newCapacity);
            }
            return detay;
        }
        /// <summary>
        /// Runs only in daily mode. It rebuilds every stored FlightDay for the flight: each
        /// existing day is sent as Deleted and new days are created for the ticked weekdays in the
        /// range. All of it goes to the server in one UpdateFlightDays call.
        /// </summary>
        private void SaveDailyDetail()
        {
            if (FlightType == 1)
            {
                // TotalDays is truncated, and the loop below includes both ends. For example, 1 to
                // 3 January gives 2, so i runs 0 to 2 and covers three dates.
                int totalDay = (int)(BitdateEdit2.DateTime - BasdateEdit1.DateTime).TotalDays;
                int seatNumber = Convert.ToInt32(calcSeatnumber.EditValue.ToString());
                var existDays = BelteTixMain.rClient.GetFlightDays(oFlight.RecId);
                if (!existDays.Any())
                {
                    existDays = new List<FlightDay>();
                }
                List<FlightDay> NewList = new List<FlightDay>();
                for (int i = 0; i <= totalDay; i++)
                {
                    DateTime flightDay = BasdateEdit1.DateTime.AddDays(i);
                    // Matching uses exact DateTime equality, so a stored day only matches when its
                    // time part equals the one on the generated date.
                    FlightDay existday = existDays.FirstOrDefault(r => r.FlightDate == flightDay);
                    if (existday != null)
                    {
                        // An existing day inside the range is queued as Deleted together with its
                        // capacities before the weekday filter runs. A day that falls on an
                        // unticked weekday is therefore removed and not recreated.
                        existday.State = State.Deleted;
                        existday.FlightCapacities.ForEach(r => r.State = State.Deleted);
                        NewList.Add(existday);
                    }

                    if (flightDay.DayOfWeek == DayOfWeek.Monday && !chMonday.Checked)
                        continue;
                    if (flightDay.DayOfWeek == DayOfWeek.Tuesday && !chTuesday.Checked)
                        continue;
                    if (flightDay.DayOfWeek == DayOfWeek.Wednesday && !chWednesday.Checked)
                        continue;
                    if (flightDay.DayOfWeek == DayOfWeek.Thursday && !chThursday.Checked)
                        continue;
                    if (flightDay.DayOfWeek == DayOfWeek.Friday && !chFriday.Checked)
                        continue;
                    if (flightDay.DayOfWeek == DayOfWeek.Saturday && !chSaturday.Checked)
                        continue;
                    if (flightDay.DayOfWeek == DayOfWeek.Sunday && !chSunday.Checked)
                        continue;
                    var record = Wizard(seatNumber, flightDay);
                    NewList.Add(record);
                }
                // Existing days outside the entered range are not in NewList yet. They are also
                // marked Deleted and appended, so after the update only the newly generated days
                // remain.
                if (existDays.Any())
                {
                    var exceptlist = NewList.Select(r => r.FlightDate).ToList();
                    var oldlist = existDays.Select(r => r.FlightDate).Except(exceptlist).ToList();
                    var existdeleteDays = existDays.Where(r => oldlist.Contains(r.FlightDate)).ToList();
                    existdeleteDays.ForEach(r => r.State = State.Deleted);
                    NewList.AddRange(existdeleteDays);
                }
                returnMessage rMessage = BelteTixMain.rClient.UpdateFlightDays(NewList);
                if (rMessage.ErrorType != ErrorType.Success)
                {
                    XtraMessageBox.Show(rMessage.Message);
                }
                else
                {
                    // Refreshes the opening list form after the days are stored. The check
                    // compares exact types, so a subclass of these forms would not be refreshed.
                    if (acanForm.GetType() == typeof(FlightList))
                    {
                        ((FlightList)acanForm).Yenile();
                    }
                    if (acanForm.GetType() == typeof(ReservationEdit))
                    {
                    }
                    if (acanForm.GetType() == typeof(FlightManagementList))
                    {
                        ((FlightManagementList)acanForm).Yenile();
                    }
                    popupContainerControl1.Hide();
                    popupContainerControl1.SendToBack();
                }
            }
        }
        /// <summary>
        /// Weekday mode: every ticked day adds one FlightDetail row with the popup's date range and
        /// times. Nothing is sent to the server here; the rows go out with the next SaveFlight.
        /// </summary>
        private void simpleButton1_Click(object sender, EventArgs e)
        {
            if (!chMonday.Checked && !chTuesday.Checked && !chWednesday.Checked && !chThursday.Checked && !chFriday.Checked && !chSaturday.Checked && !chSunday.Checked)
            {
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Lütfen Gün Seçiniz"));
                return;
            }
            if (oFlight.FlightDetails == null)
            {
                oFlight.FlightDetails = new List<FlightDetail>();
            }
            // The outer loop runs i from 1 to 7 and calls Wizard once per checkbox, making 49
            // calls. A checkbox adds a row only on the pass where its Tag equals i. With seven
            // distinct tags, each ticked day therefore adds exactly one row.
            for (int i = 1; i < 8; i++)
            {
                Wizard(chMonday, i.ToString(), BasdateEdit1.DateTime, BitdateEdit2.DateTime, FdateEdit2.DateTime, FdateEdit1.DateTime);
                Wizard(chTuesday, i.ToString(), BasdateEdit1.DateTime, BitdateEdit2.DateTime, FdateEdit2.DateTime, FdateEdit1.DateTime);
                Wizard(chWednesday, i.ToString(), BasdateEdit1.DateTime, BitdateEdit2.DateTime, FdateEdit2.DateTime, FdateEdit1.DateTime);
                Wizard(chThursday, i.ToString(), BasdateEdit1.DateTime, BitdateEdit2.DateTime, FdateEdit2.DateTime, FdateEdit1.DateTime);
                Wizard(chFriday, i.ToString(), BasdateEdit1.DateTime, BitdateEdit2.DateTime, FdateEdit2.DateTime, FdateEdit1.DateTime);
                Wizard(chSaturday, i.ToString(), BasdateEdit1.DateTime, BitdateEdit2.DateTime, FdateEdit2.DateTime, FdateEdit1.DateTime);
                Wizard(chSunday, i.ToString(), BasdateEdit1.DateTime, BitdateEdit2.DateTime, FdateEdit2.DateTime, FdateEdit1.DateTime);
            }
            popupContainerControl1.Hide();
            popupContainerControl1.SendToBack();
            gridControl2.RefreshDataSource();
        }
        /// <summary>
        /// Appends a New FlightDetail to oFlight.FlightDetails when the checkbox's Tag matches Gun
        /// and the box is ticked. The list must already exist, which is why simpleButton1_Click
        /// creates it first. Gun is stored as the row's FlightDay byte.
        /// </summary>
        void Wizard(CheckEdit ocheck, string Gun, DateTime Beg, DateTime End, DateTime FBeg, DateTime FEnd)
        {
            if (ocheck.Tag.ToString().Trim() == Gun.Trim())
            {
                if (ocheck.Checked)
                {
                    FlightDetail yeni = new FlightDetail();
                    yeni.State = State.New;

                    yeni.FlightDay = Convert.ToByte(Gun);
                    yeni.BeginDate = Beg;
                    yeni.EndDate = End;
                    // ArrTime comes from FBeg and DepTime from FEnd. The caller passes FdateEdit2
                    // and FdateEdit1, the same arrival and departure pairing that the daily Wizard
                    // uses.
                    yeni.ArrTime = FBeg;
                    yeni.DepTime = FEnd;
                    yeni.FlightId = oFlight.RecId;
                    oFlight.FlightDetails.Add(yeni);
                }
            }
        }

        private void simpleButton2_Click(object sender, EventArgs e)
        {
            popupContainerControl1.Hide();
            popupContainerControl1.SendToBack();
        }

        /// <summary>
        /// Mirrors the "all" box onto the seven weekday boxes.
        /// </summary>
        private void AllcheckEdit8_CheckedChanged(object sender, EventArgs e)
        {
            if (AllcheckEdit8.Checked)
            {
                chMonday.Checked = true;
                chTuesday.Checked = true;
                chWednesday.Checked = true;
                chThursday.Checked = true;
                chFriday.Checked = true;
                chSaturday.Checked = true;
                chSunday.Checked = true;

            }

            if (!AllcheckEdit8.Checked)
            {
                chMonday.Checked = false;
                chTuesday.Checked = false;
                chWednesday.Checked = false;
                chThursday.Checked = false;
                chFriday.Checked = false;
                chSaturday.Checked = false;
                chSunday.Checked = false;
            }
        }

        /// <summary>
        /// Deletion is only a state change: the row stays in oFlight.FlightDetails as Deleted so
        /// the server can remove it. The grid is rebound to a filtered copy that hides Deleted
        /// rows.
        /// </summary>
        private void barButtonItem4_ItemClick(object sender, ItemClickEventArgs e)
        {
            FlightDetail detay = (FlightDetail)bandedGridView1.GetFocusedRow();
            if (detay != null)
            {
                // The parent flight is marked Changed so the deletion is sent with it, unless the
                // flight is still New.
                if (oFlight.State != State.New)
                {
                    oFlight.State = State.Changed;
                }
                detay.State = State.Deleted;
                FlightDetailSource.DataSource = oFlight.FlightDetails.Where(p => p.State != State.Deleted).ToList();
            }
        }
        /// <summary>
        /// Sends only the flight times to the server, after confirmation. It does nothing for an
        /// unsaved flight (RecId 0) or one without detail rows.
        /// </summary>
        private void barButtonItem5_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Transfer Operasyondaki Uçuş saatleri güncellenecektir \n Kaydı Onaylıyor Musunuz?", false), BelteTixMain.kelimeKontrol(Name, "Dikkat", false), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                bandedGridView1.CloseEditor();
                if (oFlight.RecId > 0 && oFlight.FlightDetails != null && oFlight.FlightDetails.Any())
                {
                    var result = BelteTixMain.rClient.UpdateFlightTime(oFlight);
                    // Any failure stops here with the server's message.
                    if (result.ErrorType != ErrorType.Success)
                    {
                        XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, result.Message, false));
                        return;
                    }
                    XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Uçuk Saatleri güncellendi", false));
                }
            }
        }
        /// <summary>
        /// Localizes the form's captions and binds the meeting-place lookup, which shows
        /// MeetingPlaceCode and stores RecId.
        /// </summary>
        private void FlightEdit_Load(object sender, EventArgs e)
        {
            FormExtensions.localize(this, false, Name);
            lookUpEdit1.ChangeControlDefaults();
            MeetingPlacebindingSource1.DataSource = BelteTixMain.MeetingPlaceList;
            lookUpEdit1.Properties.DataSource = BelteTixMain.MeetingPlaceList;
            lookUpEdit1.Properties.DisplayMember = "MeetingPlaceCode";
            lookUpEdit1.Properties.ValueMember = "RecId";
            // Unless the application is flagged as outgoing, the direction label and the first
            // radio option are relabelled.
            if (!BelteTixMain.RenlatorParamater.IsOutgoingApp.GetValueOrDefault())
            {
                labelControl5.Text = "Geliş/Dönüş:";
                radioGroup1.Properties.Items[0].Description = "Geliş";
            }
        }

        /// <summary>
        /// A new capacity row starts with RecId 0 and no filled seats, and is flagged New, so the
        /// server treats it as an insert.
        /// </summary>
        private void gridView5_InitNewRow(object sender, InitNewRowEventArgs e)
        {
            FlightCapacity capacity = (FlightCapacity)gridView5.GetFocusedRow();
            capacity.State = State.New;
            capacity.RecId = 0;
            capacity.SeatFilledNumber = 0;

        }
        /// <summary>
        /// Save button. In daily mode, the dated schedule is written only if the popup is open when
        /// the button is pressed.
        /// </summary>
        private void barButtonItem6_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (SaveFlight())
            {
                if (FlightType == 1 && popupContainerControl1.Visible)
                {
                    SaveDailyDetail();
                }

                XtraMessageBox.Show("Kaydedildi");
                // After saving, the same oFlight object is reset to a blank New record and
                // rebound, so the form is ready for the next flight. FlightType is kept.
                oFlight.FlightDetails = new List<FlightDetail>();
                oFlight.RoundTrip = 0;
                oFlight.LineInfo = 0;
                oFlight.FlightType = FlightType;
                oFlight.State = State.New;
                oFlight.RecId = 0;
                FlightSource.DataSource = oFlight;
                if (acanForm.GetType() == typeof(FlightList))
                {
                    ((FlightList)acanForm).Yenile();
                }
                if (acanForm.GetType() == typeof(FlightManagementList))
                {
                    ((FlightManagementList)acanForm).Yenile();
                }
            }
        }
    }
}
