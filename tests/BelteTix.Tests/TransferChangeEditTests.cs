/*
 * Stores arrival transfer rows for a fixed day, lists them on the transfer operation screen,
 * selects them all and opens the change form from the row menu. One test sets a new pick-up time
 * on every selected arrival. The other checks that a meeting-time change on a UETDS-active vehicle
 * job is refused with a message and the stored time is kept.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using BelteTix.Data;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;
using static BelteTix.Tests.TestSession;

namespace BelteTix.Tests
{
    /// <summary>The transfer change as the transfer operation's row menu opens it for the selected arrivals:
    /// a new pick-up time set on them; the meeting time of a vehicle already reported to UETDS refused.</summary>
    public class TransferChangeEditTests
    {
        /// <summary>
        /// A fixed day keeps these rows apart from other stored transfers.
        /// </summary>
        static readonly DateTime Day = new DateTime(2031, 9, 14);

        static TransferInfo Arrival(string hotel, int? tourVehicleId = null)
        {
            // TransferType 1 with GD "G" and 2 adults; a tourVehicleId ties the row to a vehicle
            // job.
            var row = new TransferInfo { TransferType = 1, GD = "G", FlightDate = Day, TransferDate = Day, HotelName = hotel, Adult = 2, FlightCode = "XQ1", TourVehicleId = tourVehicleId };
            row.RecId = BelteTixMain.rClient.UpdateTransferInfo(row).RecId;
            return row;
        }

        /// <summary>Lists the day's arrivals, selects them all and opens the change through the row menu.</summary>
        static TransferChangeEdit Open(TransferOperationList screen)
        {
            Field<RadioGroup>(screen, "radioGroup1").SelectedIndex = 0;
            Field<RadioGroup>(screen, "ServisradioGroup2").SelectedIndex = 1;
            Field<DateEdit>(screen, "dtTransferBegin").EditValue = Day;
            Field<DateEdit>(screen, "dtTransferEnd").EditValue = Day;
            // Listing the day must raise no dialog. The selection and focus set next decide which
            // rows the change form edits.
            Assert.Empty(Dialogs.Answer(DialogResult.OK, () => Field<SimpleButton>(screen, "simpleButton1").PerformClick()));
            var view = Field<GridView>(screen, "gridView2");
            view.SelectAll();
            view.FocusedRowHandle = 0;
            Field<BarButtonItem>(screen, "barButtonItem61").PerformClick();
            var change = Assert.IsType<TransferChangeEdit>(Application.OpenForms["TransferChangeEdit"]);
            // Direction 0 is what the form takes for arrivals here.
            Assert.Equal(0, change.Direction);
            return change;
        }

        [Fact]
        public void A_new_pick_up_time_is_set_on_the_selected_arrivals()
        {
            TestSession.Start();
            var lara = Arrival("Lara");
            var side = Arrival("Side");
            using (var screen = TransferOperationListTests.Open())
            {
                var change = Open(screen);
                change.timeCheck.Checked = true;
                change.timeChangeGroup.EditValue = 0;
                change.deparTimeCheck.Checked = true;
                // Only the time of day is used, so 06:45 is set on Day and stored as Day plus 6
                // hours 45 minutes.
                change.deparTimeEdit.Time = new DateTime(2000, 1, 1, 6, 45, 0);
                Assert.Empty(Dialogs.Answer(DialogResult.OK, () => change.applyButton.PerformClick()));

                Assert.True(change.IsDisposed);
                var stored = BelteTixMain.rClient.GetTransferInfoList(Day, Day, 0, "", 1).Where(t => t.RecId == lara.RecId || t.RecId == side.RecId).ToList();
                Assert.Equal(new DateTime?[] { Day.AddHours(6).AddMinutes(45), Day.AddHours(6).AddMinutes(45) }, stored.Select(t => t.PickUpTime).ToArray());
            }
        }

        [Fact]
        public void The_meeting_time_of_a_vehicle_reported_to_UETDS_is_refused()
        {
            TestSession.Start();
            var day = BelteTixMain.rClient.GetTransferTourDate(Day);
            var meeting = Day.AddHours(9);
            // A vehicle job on the day's transfer tour date, marked UETDS-active, with a 09:00
            // meeting time.
            var job = BelteTixMain.rClient.UpdateTourVehicle(new TourVehicle { TourDateId = day.RecId, OperationCode = "UETDS", MeetingTime = meeting, UETDSActive = true }).RecId;
            Arrival("Lara", job);
            using (var screen = TransferOperationListTests.Open())
            {
                var change = Open(screen);
                change.timeCheck.Checked = true;
                change.timeChangeGroup.EditValue = 0;
                change.meetingTimeCheck.Checked = true;
                change.meetingTimeEdit.Time = new DateTime(2000, 1, 1, 7, 30, 0);
                // The single message names the job's record id, and no other dialog appears.
                Assert.Equal(new[] { "Araç KayıtNo: " + job + " .Araç UETDS sistemine bildirildi." }, Dialogs.Answer(DialogResult.OK, () => change.applyButton.PerformClick()));

                // The refused change leaves the stored meeting time at 09:00.
                Assert.Equal(meeting, BelteTixMain.rClient.GetTourVehicle(job).MeetingTime);
            }
        }
    }
}
