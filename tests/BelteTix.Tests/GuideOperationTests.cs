/*
 * Tests the GuideOperation screen. Vehicle jobs are saved through rClient at 09:00 on tour dates
 * around Day, and Listed opens the form and lists a period. The job grid (gridView1) and the guide
 * grid (gridView2) are then read. Focusing a guide and clicking barButtonItem4 narrows the jobs to
 * that guide's, barButtonItem3 deletes the focused job, and simpleButton1 lists the whole period
 * again.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BelteTix.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;
using static BelteTix.Tests.TestSession;

namespace BelteTix.Tests
{
    /// <summary>GuideOperation, the guide operation MainForm opens: the vehicle jobs of a period with their guides,
    /// each guide's job count, a guide's own jobs, and which jobs may be deleted.</summary>
    public class GuideOperationTests
    {
        /// <summary>
        /// Fixed day the jobs are placed on; listed periods are set relative to it.
        /// </summary>
        static readonly DateTime Day = new DateTime(2031, 6, 2);

        static TourVehicle Job(TourDate date, int? guideId, int costType)
        {
            // Every job meets at 09:00 on its date; costType decides whether it may be deleted,
            // with 0 refused and 9 allowed in the tests below.
            var v = new TourVehicle { TourDateId = date.RecId, GuideId = guideId, CostType = costType, MeetingTime = date.TourDate1.Value.AddHours(9), State = State.Added };
            v.RecId = (int)BelteTixMain.rClient.UpdateOperationVehicle(v).RecId;
            return v;
        }

        /// <summary>Opens the screen as MainForm does and lists the period's jobs.</summary>
        static GuideOperation Listed(DateTime begin, DateTime end)
        {
            var f = new GuideOperation();
            f.Show();
            Assert.False(f.IsDisposed);
            // Both dates are set before the list button is clicked.
            Field<DateEdit>(f, "dateEdit1").DateTime = begin;
            Field<DateEdit>(f, "dateEdit2").DateTime = end;
            Field<SimpleButton>(f, "simpleButton1").PerformClick();
            return f;
        }

        [Fact]
        public void The_periods_jobs_are_listed_with_their_guides_and_each_guides_job_count()
        {
            TestSession.Start();
            var ayse = TourData.Guide("AY");
            var mehmet = TourData.Guide("MH");
            var tour = TourData.Tour();
            var date = TourData.Date(tour, Day);
            // MH's job is five days later, outside the listed period of Day to Day + 1.
            var later = TourData.Date(tour, Day.AddDays(5));
            var first = Job(date, ayse.RecId, 0);
            Job(date, ayse.RecId, 0);
            Job(date, null, 0);
            Job(later, mehmet.RecId, 0);

            using (var f = Listed(Day, Day.AddDays(1)))
            {
                var jobs = Field<GridView>(f, "gridView1");
                // Only the three jobs on Day are listed.
                Assert.Equal(3, jobs.RowCount);
                Assert.Equal(date.RecId, ((TourVehicle)jobs.GetRow(0)).TourDate.RecId);
                // The guide column shows the guide's code through its lookup.
                Assert.Equal("AY", jobs.GetRowCellDisplayText(0, "GuideId"));
                // gridColumn1 is true for the two guided jobs and false for the unguided one, in
                // that row order.
                Assert.Equal(new object[] { true, true, false }, Enumerable.Range(0, 3).Select(i => jobs.GetRowCellValue(i, "gridColumn1")));

                var guides = Field<GridView>(f, "gridView2");
                // Finds a guide's row by RecId and reads that guide's job count from gridColumn2.
                int Count(Guide g) => Convert.ToInt32(guides.GetRowCellValue(Enumerable.Range(0, guides.RowCount).First(i => ((Guide)guides.GetRow(i)).RecId == g.RecId), "gridColumn2"));
                Assert.Equal(2, Count(ayse));
                // MH counts 0 because his only job lies outside the period.
                Assert.Equal(0, Count(mehmet));

                // A guide's own jobs.
                guides.FocusedRowHandle = Enumerable.Range(0, guides.RowCount).First(i => ((Guide)guides.GetRow(i)).RecId == ayse.RecId);
                Field<DevExpress.XtraBars.BarButtonItem>(f, "barButtonItem4").PerformClick();
                // Only AY's two jobs remain.
                Assert.Equal(2, jobs.RowCount);
                Assert.Contains(first.RecId, Enumerable.Range(0, 2).Select(i => ((TourVehicle)jobs.GetRow(i)).RecId));
            }
        }

        [Fact]
        public void A_transfer_job_is_deleted_and_a_tour_job_is_not()
        {
            TestSession.Start();
            var date = TourData.Date(TourData.Tour(), Day);
            var tourJob = Job(date, null, 0);
            var transferJob = Job(date, null, 9);

            using (var f = Listed(Day, Day))
            {
                var jobs = Field<GridView>(f, "gridView1");
                int Row(TourVehicle v) => Enumerable.Range(0, jobs.RowCount).First(i => ((TourVehicle)jobs.GetRow(i)).RecId == v.RecId);
                var delete = Field<DevExpress.XtraBars.BarButtonItem>(f, "barButtonItem3");

                jobs.FocusedRowHandle = Row(tourJob);
                // The cost type 0 job is refused with a single message and no confirmation.
                Assert.Equal(new[] { "Bu kaydı Silemessiniz" }, Dialogs.Answer(DialogResult.OK, () => delete.PerformClick()));

                jobs.FocusedRowHandle = Row(transferJob);
                // The cost type 9 job asks for confirmation, answered Yes, and is deleted.
                Assert.Equal(new[] { "Silinecek Onaylıyor Musunuz?" }, Dialogs.Answer(DialogResult.Yes, () => delete.PerformClick()));

                // The service returns only the tour job for Day, and the grid drops the deleted
                // row without listing again.
                Assert.Equal(new[] { tourJob.RecId }, BelteTixMain.rClient.GetOperationVehicle(0, Day, Day, 255).Select(v => v.RecId));
                Assert.Equal(1, jobs.RowCount);
            }
        }

        [Fact]
        public void A_job_deleted_from_a_guides_own_jobs_leaves_them_and_listing_again_shows_every_job()
        {
            TestSession.Start();
            var ayse = TourData.Guide("AY");
            var date = TourData.Date(TourData.Tour(), Day);
            var kept = Job(date, ayse.RecId, 9);
            var deleted = Job(date, ayse.RecId, 9);
            Job(date, null, 0);

            using (var f = Listed(Day, Day))
            {
                var jobs = Field<GridView>(f, "gridView1");
                var guides = Field<GridView>(f, "gridView2");
                guides.FocusedRowHandle = Enumerable.Range(0, guides.RowCount).First(i => ((Guide)guides.GetRow(i)).RecId == ayse.RecId);
                Field<DevExpress.XtraBars.BarButtonItem>(f, "barButtonItem4").PerformClick();
                jobs.FocusedRowHandle = Enumerable.Range(0, jobs.RowCount).First(i => ((TourVehicle)jobs.GetRow(i)).RecId == deleted.RecId);
                Dialogs.Answer(DialogResult.Yes, () => Field<DevExpress.XtraBars.BarButtonItem>(f, "barButtonItem3").PerformClick());
                // The delete keeps the guide filter, so only that guide's other job is left.
                Assert.Equal(new[] { kept.RecId }, Enumerable.Range(0, jobs.RowCount).Select(i => ((TourVehicle)jobs.GetRow(i)).RecId));

                Field<SimpleButton>(f, "simpleButton1").PerformClick();
                // Listing again removes the filter and shows the kept job and the unguided one.
                Assert.Equal(2, jobs.RowCount);
            }
        }
    }
}
