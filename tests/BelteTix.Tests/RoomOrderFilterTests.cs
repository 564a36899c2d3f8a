/*
 * Opens the room order slip the way the reservation list does and checks what it prints. Open
 * fills the form from the focused stay and its hotel, and the tests set radio groups, the note and
 * the operator check by control name before clicking a bar button. One test captures the previewed
 * report and reads its data source and text lines. The other prints, then reads each stay back
 * through the client to see which one was marked.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using BelteTix.Data;
using BelteTix.Reports;
using DevExpress.XtraEditors;
using Xunit;

namespace BelteTix.Tests
{
    /// <summary>_016_RoomOrderFilter: the room order slip of a reservation, opened as the reservation
    /// list opens it for its focused stay.</summary>
    public class RoomOrderFilterTests
    {
        /// <summary>
        /// xUnit calls this constructor for each test, so every test starts the report screen
        /// session anew.
        /// </summary>
        public RoomOrderFilterTests() { ReportScreen.Start(); }

        /// <summary>
        /// A null fax or e-mail becomes an empty string and a missing reservation id becomes 0; the
        /// detail lists start empty.
        /// </summary>
        static _016_RoomOrderFilter Open(ReservationDetail focused, Hotel hotel) => new _016_RoomOrderFilter
        {
            Fax = hotel.Fax ?? "", email = hotel.Emal ?? "", ReservationId = focused.ReservationId ?? 0, DetailId = focused.RecId,
            HotelId = hotel.RecId, dets = new List<ReservationDetailInfo>(), ReservationDetailRecId = new List<int>(),
        };

        [Fact]
        public void TheSlipShowsTheStaysOfTheReservationWithTheNote()
        {
            var op = ReportData.Operator("Sun Tours");
            var hotel = ReportData.Hotel("Lara Palace");
            var first = ReportData.Reservation(op, hotel, "V100", new DateTime(2025, 7, 1), 7, 2);
            ReportData.Stay(first, hotel, new DateTime(2025, 7, 8), 3, 2);
            ReportData.Stay(first, hotel, new DateTime(2025, 7, 11), 3, 2, d => d.ReservationType = 3); // cancelled: left off the slip
            // V200 is another reservation at the same hotel and must stay off this slip.
            ReportData.Reservation(op, hotel, "V200", new DateTime(2025, 7, 1), 7, 2);

            DevExpress.XtraReports.UI.XtraReport report = null;
            var shown = ReportData.Modal(Open(first, hotel), f =>
            {
                TestSession.Find<RadioGroup>(f, "PrintradioGroup2").SelectedIndex = 3;
                TestSession.Find<RadioGroup>(f, "ParamradioGroup1").SelectedIndex = 1;
                TestSession.Find<TextEdit>(f, "NotetextEdit1").Text = "Deniz manzaralı";
                TestSession.Find<CheckEdit>(f, "ShowOperatorcheckEdit1").Checked = true;
                // The preview that barButtonItem5 opens is captured as the report.
                report = ReportScreen.Previewed(() => ReportScreen.Click(f, "barButtonItem5"));
            });
            // Empty means no message was shown.
            Assert.Empty(shown);

            var slip = (_016_RoomOrderReceipt)report;
            // The slip holds V100's first two stays, without the cancelled third stay and without
            // V200.
            Assert.Equal(2, ((IList)slip.DataSource).Count);
            Assert.Equal("Deniz manzaralı", slip.NotesLaberTxt.Text);
            Assert.Contains(ReportScreen.Lines(report), l => l.Contains("Deniz manzaralı"));
            // With ShowOperatorcheckEdit1 on, both stay lines begin with the voucher and the
            // operator name; all lines are joined into the failure message.
            var lines = ReportScreen.Lines(report); Assert.True(lines.Count(l => l.Length > 1 && l[0] == "V100" && l[1] == "Sun Tours") == 2, string.Join("\n", lines.Select(l => string.Join("|", l))));
        }

        [Fact]
        public void PrintingTheFocusedStayMarksOnlyThatStayPrinted()
        {
            var hotel = ReportData.Hotel("Lara Palace");
            var first = ReportData.Reservation(ReportData.Operator("Sun Tours"), hotel, "V300", new DateTime(2025, 8, 1), 7, 2);
            var second = ReportData.Stay(first, hotel, new DateTime(2025, 8, 8), 3, 2);

            var shown = ReportData.Modal(Open(first, hotel), f =>
            {
                TestSession.Find<RadioGroup>(f, "PrintradioGroup2").SelectedIndex = 0;
                TestSession.Find<RadioGroup>(f, "ParamradioGroup1").SelectedIndex = 0;
                // barButtonItem3 prints without a preview, with both groups on index 0.
                ReportScreen.Click(f, "barButtonItem3");
            });
            Assert.Empty(shown);
            // Only the stay passed as DetailId gets PrintState 1; the second stay of the same
            // reservation does not.
            Assert.Equal(1, BelteTixMain.rClient.GetReservationDetail(first.RecId).PrintState);
            Assert.NotEqual(1, BelteTixMain.rClient.GetReservationDetail(second.RecId).PrintState);
        }
    }
}
