/*
 * Tests TourManagement as TourScreen.Open shows it for one tour: the date wizard, deleting dates,
 * bulk limits and region locks. Grids and buttons are reached by field or control name, and
 * message boxes are answered through Dialogs.Answer. Each change is checked in the store and,
 * where the screen shows it, in its grids.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BelteTix.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;
using static BelteTix.Tests.TestSession;

namespace BelteTix.Tests
{
    /// <summary>TourManagement, the tour dates and limits screen MainForm opens: a tour's dates (by the
    /// date wizard or one by one), their daily limits and the region locks of a date.</summary>
    public class TourManagementTests
    {
        /// <summary>
        /// The same Monday as TourScreen, so dates and wizard periods line up.
        /// </summary>
        static readonly DateTime Monday = TourScreen.Monday;

        [Fact]
        public void The_date_wizard_adds_the_tours_dates_on_the_chosen_weekdays_each_with_a_daily_limit()
        {
            TestSession.Start();
            var sub = TourData.SubRegion("ALY");
            var tour = TourData.Tour();
            using (var f = TourScreen.Open(tour))
            {
                // The period from Monday to the next Sunday, with Monday, Wednesday and Friday
                // chosen, yields Monday, Monday + 2 and Monday + 4.
                TourScreen.Wizard(f, DialogResult.OK, "simpleButton1", sub.RecId.ToString(), Monday, Monday.AddDays(6), DayOfWeek.Monday, DayOfWeek.Wednesday, DayOfWeek.Friday);

                var stored = BelteTixMain.rClient.getTourDateList(Monday, Monday.AddDays(6), 0, 0, tour.RecId, 0);
                Assert.Equal(new[] { Monday, Monday.AddDays(2), Monday.AddDays(4) }, stored.Select(d => d.TourDate1.Value).OrderBy(d => d));
                Assert.All(stored, d => Assert.Equal(sub.RecId, d.SubRegionId));
                // Each date gets one limit row, and both grids show the three rows.
                Assert.Equal(3, BelteTixMain.rClient.GetLimitList(tour.RecId).Count);
                Assert.Equal(3, Field<GridView>(f, "gridView3").DataRowCount);
                Assert.Equal(3, Field<DevExpress.XtraGrid.Views.BandedGrid.BandedGridView>(f, "bandedGridView1").RowCount);
            }
        }

        [Fact]
        public void A_date_with_sold_tickets_is_not_deleted_and_a_limit_below_the_sold_seats_is_refused()
        {
            TestSession.Start();
            var tour = TourData.Tour();
            var sold = TourData.Date(tour, Monday);
            // The date is stored with 10 adults, plus a ticket of 10 adults, so it has seats sold.
            // The second date has none.
            sold.Adult = 10;
            BelteTixMain.rClient.UpdateTourDate(sold);
            TourData.Ticket(sold, 10);
            var empty = TourData.Date(tour, Monday.AddDays(1));

            using (var f = TourScreen.Open(tour))
            {
                var dates = Field<GridView>(f, "gridView3");
                // Finds a date's grid row by RecId, since the tests do not rely on grid order.
                int Row(TourDate d) => Enumerable.Range(0, dates.RowCount).First(i => ((TourDate)dates.GetRow(i)).RecId == d.RecId);

                dates.FocusedRowHandle = Row(sold);
                var row = (TourDate)dates.GetFocusedRow();
                var refused = Dialogs.Answer(DialogResult.Yes, () =>
                {
                    TestSession.Find<SimpleButton>(f, "simpleButton3").PerformClick();
                    // The delete is refused, and the wait ends once the focused row's State is
                    // back to Unchanged.
                    Pump(() => row.State == State.Unchanged);
                });
                Assert.Contains(refused, m => m.Contains("Bu tarihe ait bilet var"));
                Assert.NotNull(BelteTixMain.rClient.GetTourDate(sold.RecId));

                dates.FocusedRowHandle = Row(empty);
                Dialogs.Answer(DialogResult.Yes, () =>
                {
                    TestSession.Find<SimpleButton>(f, "simpleButton3").PerformClick();
                    // The empty date has no tickets, so the delete goes through; Pump waits until
                    // the store no longer returns it.
                    Pump(() => BelteTixMain.rClient.GetTourDate(empty.RecId) == null);
                });
                Assert.Null(BelteTixMain.rClient.GetTourDate(empty.RecId));

                // Bulk limits over the selected limit rows: below the 10 seats sold on the focused date, refused.
                dates.FocusedRowHandle = Row(sold);
                var limits = Field<DevExpress.XtraGrid.Views.BandedGrid.BandedGridView>(f, "bandedGridView1");
                // All limit rows are selected and simpleButton11 shows the limit boxes. A limit of
                // 8 is below the 10 seats sold and is refused, while 12 is accepted.
                limits.SelectAll();
                TestSession.Find<SimpleButton>(f, "simpleButton11").PerformClick();   // opens the limit boxes
                Field<TextEdit>(f, "lmt1").Text = "8";
                var below = Dialogs.Answer(DialogResult.OK, () => Field<SimpleButton>(f, "simpleButton10").PerformClick());
                Assert.Contains(below, m => m.StartsWith("Tur limiti Satılan biletlerden Az olamaz"));
                Field<TextEdit>(f, "lmt1").Text = "12";
                Dialogs.Answer(DialogResult.OK, () =>
                {
                    Field<SimpleButton>(f, "simpleButton10").PerformClick();
                    // Pump waits until every stored limit of the tour reads 12.
                    Pump(() => BelteTixMain.rClient.GetLimitList(tour.RecId).All(l => l.Limit == 12));
                });
                Assert.All(BelteTixMain.rClient.GetLimitList(tour.RecId).Where(l => l.TourDate == Monday), l => Assert.Equal(12, l.Limit));
            }
        }

        [Fact]
        public void A_region_locked_on_a_date_is_stored_and_shown_in_the_dates_lock_list()
        {
            TestSession.Start();
            // Two regions are stored, so the date's lock list can hold a row for each.
            var alanya = ReportData.Region("ALY", "Alanya");
            var side = ReportData.Region("SID", "Side");
            var tour = TourData.Tour();
            var date = TourData.Date(tour, Monday);

            using (var f = TourScreen.Open(tour))
            {
                Field<GridView>(f, "gridView3").FocusedRowHandle = 0;
                TestSession.Find<SimpleButton>(f, "simpleButton8").PerformClick();
                // simpleButton8 opens TourDateLocListGroup among the open forms; Single fails if
                // there is none or more than one.
                var locks = Application.OpenForms.OfType<TourDateLocListGroup>().Single();
                var view = (GridView)TestSession.Find<DevExpress.XtraGrid.GridControl>(locks, "gridControl1").MainView;
                int sideRow = Enumerable.Range(0, view.RowCount).First(i => ((TourRegionLock)view.GetRow(i)).TransRegionId == side.RecId);
                // Lock is set to 1 on Side's row only, and the save button stores the locks.
                view.SetRowCellValue(sideRow, view.Columns["Lock"], 1);
                TestSession.Find<SimpleButton>(locks, "saveButton").PerformClick();

                var stored = BelteTixMain.rClient.GetTourDatelockInfo(date.RecId, 0);
                // In the store, Side is the only region locked on the date.
                Assert.Equal(new[] { side.RecId }, stored.Where(l => l.Lock == 1).Select(l => l.TransRegionId));
                var shown = (List<TourRegionLock>)Field<BindingSource>(f, "tourRegionLockBindingSource").DataSource;
                Assert.Contains(shown, l => l.TransRegionId == side.RecId && l.Lock == 1);
                // After saving, the lock form is disposed and the screen's lock binding source
                // shows Side locked.
                Assert.True(locks.IsDisposed);
            }
        }
    }
}
