/*
 * Drives the tour date wizard that TourManagement opens and checks which tour dates it deletes or
 * makes. TourScreen.Open shows the screen and focuses one tour's row. TourScreen.Wizard opens the
 * wizard with simpleButton1, fills it through Choose and clicks the given button. It then pumps
 * messages until the wizard hides or the splash form goes, and returns the message box texts that
 * Dialogs.Answer answered. Each test seeds a sub-region, a tour and its dates through TourData,
 * runs the wizard, then reads the stored dates back from rClient over the same week.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BelteTix.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;

namespace BelteTix.Tests
{
    /// <summary>TourManagement with a tour focused, as MainForm opens it, for the wizards it opens.</summary>
    static class TourScreen
    {
        /// <summary>
        /// This is a Monday, so Monday through Monday.AddDays(6) holds each weekday exactly once,
        /// and the tests can tell the dates apart by their DayOfWeek alone.
        /// </summary>
        public static readonly DateTime Monday = new DateTime(2031, 6, 2);

        public static TourManagement Open(Tour tour)
        {
            var f = new TourManagement();
            f.Show();
            var tours = TestSession.Field<GridView>(f, "gridView5");
            // Focus moves to -1 first so that the next assignment is always a real change of
            // focus, even when the wanted tour is already row 0, and the grid raises its focus
            // change.
            tours.FocusedRowHandle = -1;
            // First throws if the tour is not among the grid's rows, so the test fails here and
            // the wizard is never opened on another tour.
            tours.FocusedRowHandle = Enumerable.Range(0, tours.RowCount).First(i => ((Tour)tours.GetRow(i)).RecId == tour.RecId);
            return f;
        }

        /// <summary>The wizard's region, period and weekdays, as a user ticks them.</summary>
        public static void Choose(Form wizard, string regions, DateTime begin, DateTime end, params DayOfWeek[] days)
        {
            TestSession.Find<CheckedComboBoxEdit>(wizard, "BolgelercheckedComboBoxEdit").EditValue = regions;
            TestSession.Find<DateEdit>(wizard, "basTarDateEdit").DateTime = begin;
            TestSession.Find<DateEdit>(wizard, "bitTarDateEdit").DateTime = end;
            var boxes = new[] { ("pazarCheckEdit", DayOfWeek.Sunday), ("pazartesiCheckEdit", DayOfWeek.Monday), ("saliCheckEdit", DayOfWeek.Tuesday), ("carsambaCheckEdit", DayOfWeek.Wednesday),
                ("persembeCheckEdit", DayOfWeek.Thursday), ("cumaCheckEdit", DayOfWeek.Friday), ("cumartesiCheckEdit", DayOfWeek.Saturday) };
            // A box is set only when the wizard holds exactly one control of that name, searching
            // nested containers, so a wizard without a weekday box skips it. Every box that is set
            // is ticked only when its day was passed in days.
            foreach (var (box, day) in boxes)
                if (wizard.Controls.Find(box, true).Length == 1) TestSession.Find<CheckEdit>(wizard, box).Checked = days.Contains(day);
        }

        /// <summary>Opens the date wizard from the screen, ticks it (<see cref="Choose"/>) and clicks its button
        /// (simpleButton1 makes the dates, simpleButton3 deletes them), lets the service answer and closes the wizard if it
        /// stays open; the message boxes shown, answered with <paramref name="answer"/>.</summary>
        public static System.Collections.Generic.List<string> Wizard(Form f, DialogResult answer, string button, string regions, DateTime begin, DateTime end, params DayOfWeek[] days)
            => Dialogs.Answer(answer, () => TestSession.Find<SimpleButton>(f, "simpleButton1").PerformClick(), d =>
            {
                Choose(d, regions, begin, end, days);
                TestSession.Find<SimpleButton>(d, button).PerformClick();
                // The wait ends on whichever comes first, the wizard hiding itself or the splash
                // form going away while the service works. A wizard still visible after that is
                // closed, so that Dialogs.Answer can return.
                TestSession.Pump(() => !d.Visible || !BelteTixMain.Splash.IsSplashFormVisible);
                if (d.Visible) d.Close();
            });
    }

    /// <summary>TourManagementWizard, the tour date wizard TourManagement opens: the dates it deletes over a
    /// period, and what it refuses or leaves alone.</summary>
    public class TourManagementWizardTests
    {
        static readonly DateTime Monday = TourScreen.Monday;

        [Fact]
        public void The_wizard_deletes_the_stored_dates_of_the_ticked_weekdays_in_the_period()
        {
            TestSession.Start();
            var sub = TourData.SubRegion("ALY");
            var tour = TourData.Tour();
            // Seven dates, one for each weekday, all in the same sub-region.
            foreach (var day in Enumerable.Range(0, 7)) TourData.Date(tour, Monday.AddDays(day), sub.RecId);

            using (var f = TourScreen.Open(tour))
            {
                // Uses the delete button with the answer Yes, the sub-region's RecId as the region
                // text and the whole week, with Tuesday and Thursday ticked.
                var shown = TourScreen.Wizard(f, DialogResult.Yes, "simpleButton3", sub.RecId.ToString(), Monday, Monday.AddDays(6), DayOfWeek.Tuesday, DayOfWeek.Thursday);

                Assert.Equal(new[] { "Kayıtlar Silinecek Onaylıyormusunuz?" }, shown);
                // Reads the week's remaining dates for the tour and sorts their weekdays, so the
                // comparison ignores the service's order.
                var left = BelteTixMain.rClient.getTourDateList(Monday, Monday.AddDays(6), 0, 0, tour.RecId, 0).Select(d => d.TourDate1.Value.DayOfWeek).OrderBy(d => d).ToArray();
                Assert.Equal(new[] { DayOfWeek.Sunday, DayOfWeek.Monday, DayOfWeek.Wednesday, DayOfWeek.Friday, DayOfWeek.Saturday }, left);
                // The screen's own date grid also shows the five left, so it reloads after the
                // wizard closes.
                Assert.Equal(5, TestSession.Field<GridView>(f, "gridView3").DataRowCount);
            }
        }

        [Fact]
        public void A_date_with_tickets_is_kept_and_named_while_the_other_ticked_dates_are_deleted()
        {
            TestSession.Start();
            var sub = TourData.SubRegion("ALY");
            var tour = TourData.Tour();
            var dates = Enumerable.Range(0, 7).Select(day => TourData.Date(tour, Monday.AddDays(day), sub.RecId)).ToList();
            // Only the Tuesday date, index 1 from Monday, gets a ticket.
            TourData.Ticket(dates[1], 2);

            using (var f = TourScreen.Open(tour))
            {
                var shown = TourScreen.Wizard(f, DialogResult.Yes, "simpleButton3", sub.RecId.ToString(), Monday, Monday.AddDays(6), DayOfWeek.Tuesday, DayOfWeek.Thursday);

                // A second message follows the confirmation because one ticked date had tickets.
                Assert.Equal(new[] { "Kayıtlar Silinecek Onaylıyormusunuz?", "Bilet girilmiş tarihler var" }, shown);
                var left = BelteTixMain.rClient.getTourDateList(Monday, Monday.AddDays(6), 0, 0, tour.RecId, 0).Select(d => d.TourDate1.Value.DayOfWeek).OrderBy(d => d).ToArray();
                // Tuesday stays because of its ticket, while Thursday is still deleted.
                Assert.Equal(new[] { DayOfWeek.Sunday, DayOfWeek.Monday, DayOfWeek.Tuesday, DayOfWeek.Wednesday, DayOfWeek.Friday, DayOfWeek.Saturday }, left);
            }
        }

        [Fact]
        public void Without_a_region_nothing_is_made_and_a_reversed_period_or_a_second_run_adds_no_date()
        {
            TestSession.Start();
            var sub = TourData.SubRegion("ALY");
            var tour = TourData.Tour();
            TourData.Date(tour, Monday, sub.RecId);
            // Every run ticks all seven weekdays.
            var all = Enum.GetValues(typeof(DayOfWeek)).Cast<DayOfWeek>().ToArray();

            using (var f = TourScreen.Open(tour))
            {
                // Each run uses the make button, answers every message with OK and collects the
                // texts into the given list.
                void Run(string regions, DateTime begin, DateTime end, System.Collections.Generic.List<string> shown)
                    => shown.AddRange(TourScreen.Wizard(f, DialogResult.OK, "simpleButton1", regions, begin, end, all));

                var noRegion = new System.Collections.Generic.List<string>();
                // An empty region text gives exactly one message.
                Run("", Monday, Monday.AddDays(6), noRegion);
                Assert.Equal(new[] { "Bölge Seçiniz..." }, noRegion);

                var quiet = new System.Collections.Generic.List<string>();
                // A reversed period and then a one-day period on the Monday that already has a
                // date. Neither run may show a message.
                Run(sub.RecId.ToString(), Monday.AddDays(6), Monday, quiet);
                Run(sub.RecId.ToString(), Monday, Monday, quiet);
                Assert.Empty(quiet);
                // Only the seeded Monday date is found, so neither run added a date.
                Assert.Single(BelteTixMain.rClient.getTourDateList(Monday, Monday.AddDays(6), 0, 0, tour.RecId, 0));
            }
        }
    }
}
