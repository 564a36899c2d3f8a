/*
 * Exercises the GuideManagement screen. Jobs are saved as TourVehicle records through rClient, the
 * form is opened and listed with sb_Get, and the guide-job, totals and vehicle grids are read
 * through their binding sources or views. The period's begin defaults to three days before its
 * end, giving four days per guide, and a shorter period is refused. One test sets a job's guide in
 * the GuideManagementEdit dialog raised by a private double-click handler. Another creates guide
 * types and guides through the GuideList screen and then filters the guides by type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BelteTix.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using Xunit;

namespace BelteTix.Tests
{
    /// <summary>GuideManagement, the guide management: the guides' tour and transfer jobs of the last four days of the
    /// period, a row per job and day, their totals per route, and the end day's vehicle jobs, whose guide is set in
    /// GuideManagementEdit.</summary>
    public class GuideManagementTests
    {
        static Guide Guide(string code, string name) => TourData.Guide(code, name, g => g.Code3 = code);

        /// <summary>
        /// Saves a vehicle job on a tour date with a guide (GuideId) or a tour guide (TourGuideId),
        /// a cost type and a meeting time that many hours into the date. The job is returned with
        /// the service's RecId.
        /// </summary>
        static TourVehicle Job(TourDate date, int? guideId, int? tourGuideId, int costType, int hour)
        {
            var v = new TourVehicle { TourDateId = date.RecId, GuideId = guideId, TourGuideId = tourGuideId, CostType = costType, MeetingTime = date.TourDate1.Value.AddHours(hour), State = State.Added };
            v.RecId = (int)BelteTixMain.rClient.UpdateOperationVehicle(v).RecId;
            return v;
        }

        static GuideManagement Open()
        {
            var f = new GuideManagement();
            f.Show();
            // Fails at once if the form disposed itself while opening.
            Assert.False(f.IsDisposed);
            return f;
        }

        /// <summary>
        /// Calls a private instance event handler by name through reflection, with the form as
        /// sender; a wrong name makes GetMethod return null, and the call then throws.
        /// </summary>
        static void Handler(Form f, string name, EventArgs e) => f.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(f, new object[] { f, e });

        /// <summary>
        /// Reads a grid's rows through its BindingSource's List; the cast throws if the grid is
        /// bound any other way.
        /// </summary>
        static List<T> Rows<T>(Form f, string grid) => ((BindingSource)TestSession.Find<GridControl>(f, grid).DataSource).List.Cast<T>().ToList();

        static ColumnView View(Form f, string grid) => (ColumnView)TestSession.Find<GridControl>(f, grid).MainView;

        [Fact]
        public void The_guides_jobs_of_the_last_four_days_are_laid_out_per_day_and_totalled()
        {
            TestSession.Start();
            var ayse = Guide("AY", "Ayşe");
            var mehmet = Guide("MH", "Mehmet");
            // The period ends tomorrow, and the default begin is checked below as three days
            // earlier, which makes four days.
            var end = DateTime.Today.AddDays(1);
            var tour = TourData.Tour();
            var dayBefore = TourData.Date(tour, end.AddDays(-1));
            var lastDay = TourData.Date(tour, end);
            // Day before: one guided tour at 09:00. Last day: a transfer at 08:00 through the tour
            // guide with cost type 1, a tour at 10:00, and an unguided job at 11:00.
            Job(dayBefore, ayse.RecId, null, 0, 9);
            Job(lastDay, null, ayse.RecId, 1, 8);
            Job(lastDay, ayse.RecId, null, 0, 10);
            Job(lastDay, null, null, 0, 11);

            using (var f = Open())
            {
                Assert.Equal(end.AddDays(-3), TestSession.Find<DateEdit>(f, "de_Begin").DateTime);
                TestSession.Find<SimpleButton>(f, "sb_Get").PerformClick();

                var ops = Rows<GuideOperationModel>(f, "gc_GuideOp");
                // The expected count is written as 2 * 4 for the two guides created here.
                Assert.Equal(2 * 4, ops.Count);
                // AY has two jobs on the last day, so she gets RowId 1 for the 08:00 transfer and
                // RowId 2 for the 10:00 tour; the previous day's tour lands in row 1's Prv3
                // columns.
                var first = ops.Single(o => o.GuideId == ayse.RecId && o.RowId == 1);
                var second = ops.Single(o => o.GuideId == ayse.RecId && o.RowId == 2);
                Assert.Equal("Tur", first.Prv3Type);
                Assert.Equal(dayBefore.TourDate1, first.Prv3TourDate);
                Assert.Equal("Transfer", first.RecentType);
                Assert.Equal(end.AddHours(8), first.RecentMeetingTime);
                Assert.Equal("Tur", second.RecentType);
                Assert.Null(first.Prv1Type);
                // A guide without jobs still gets rows, but with zero job ids.
                Assert.True(ops.Where(o => o.GuideId == mehmet.RecId).All(o => o.RecentTVRecId == 0 && o.Prv3TVRecId == 0));

                var totals = Rows<GuideOperationTotals>(f, "gc_Totals");
                var ayseTotal = Assert.Single(totals);
                Assert.Equal(ayse.RecId, ayseTotal.GuideId);
                // Two tours (09:00 the day before, 10:00 on the last day) and one transfer; the
                // unguided 11:00 job counts for no one, and MH has no total row.
                Assert.Equal(2, ayseTotal.TurCount);
                Assert.Equal(1, ayseTotal.TransferCount);

                // The vehicle grid holds only the end day's three jobs, the unguided one included.
                Assert.Equal(3, View(f, "gc_Vehicle").RowCount);
            }
        }

        [Fact]
        public void A_vehicle_job_gets_its_guide_in_the_guide_job_dialog()
        {
            TestSession.Start();
            var ayse = Guide("AY", "Ayşe");
            var end = DateTime.Today.AddDays(1);
            var job = Job(TourData.Date(TourData.Tour(), end), null, null, 0, 9);

            using (var f = Open())
            {
                TestSession.Find<SimpleButton>(f, "sb_Get").PerformClick();
                var vehicles = View(f, "gc_Vehicle");
                // The double-click handler acts on the focused row, so that row is focused first.
                vehicles.FocusedRowHandle = 0;
                Dialogs.Answer(DialogResult.OK, () => Handler(f, "gv_Vehicle_DoubleClick", EventArgs.Empty), dialog =>
                {
                    var edit = (GuideManagementEdit)dialog;
                    Assert.Null(edit.guideLookUpEdit.EditValue);
                    edit.guideLookUpEdit.EditValue = ayse.RecId;
                    edit.saveButton.PerformClick();
                });

                // The guide is stored on the job, and the grid row shows it too without listing
                // again.
                Assert.Equal(ayse.RecId, BelteTixMain.rClient.GetOperationVehicle(job.RecId, end, end, 2).Single().GuideId);
                Assert.Equal(ayse.RecId, ((TourVehicle)vehicles.GetRow(0)).GuideId);
            }
        }

        [Fact]
        public void A_guide_type_ticked_lists_only_the_guides_the_guide_list_gave_that_type()
        {
            TestSession.Start();
            foreach (var code in new[] { "TUR", "TRF" })
                BelteTixMain.rClient.UpdateGuideType(new GuideType { GuidTypeCode = code, GuideTypeRemark = code });
            // The list is refreshed so that the GuideList dialog can resolve the new types' ids.
            BelteTixMain.guideTypeList = BelteTixMain.rClient.GetGuideTypelist();
            // The granted authority value is filled into each new guide's Authority field.
            int authority = TestSession.Grant("Guides");
            using (var guides = new GuideList())
            {
                guides.Show();
                foreach (var (code, name, type) in new[] { ("AY", "Ayşe", "TUR"), ("MH", "Mehmet", "TRF") })
                    Dialogs.Answer(DialogResult.OK, () => guides.newItem.PerformClick(), d => CodeListScreensTests.Fill(d,
                        ("GuideCode", code), ("GuideName", name), ("GuideType", BelteTixMain.guideTypeList.Single(t => t.GuidTypeCode == type).RecId), ("Authority", authority)));
            }
            var ayse = BelteTixMain.guideList.Single(g => g.GuideCode == "AY");

            using (var f = Open())
            {
                // the guide type popup: TUR ticked, OK
                TestSession.Find<PopupContainerEdit>(f, "pce_GuideType").ShowPopup();
                var types = TestSession.Field<GridControl>(f, "gc_GuideType");
                // Ticks the Sec cell of the TUR row in the popup grid before confirming.
                GridUser.Tick(types, GridUser.Row(types, "Kod", "TUR"), "Sec");
                TestSession.Field<SimpleButton>(f, "sb_GuideTypeOK").PerformClick();
                TestSession.Find<SimpleButton>(f, "sb_Get").PerformClick();
                // Only AY, the single guide of type TUR, remains after listing.
                Assert.Equal(new[] { ayse.RecId }, Rows<GuideOperationModel>(f, "gc_GuideOp").Select(o => o.GuideId).Distinct());
            }
        }

        [Fact]
        public void A_period_shorter_than_three_days_is_refused()
        {
            TestSession.Start();
            using (var f = Open())
            {
                TestSession.Find<DateEdit>(f, "de_End").DateTime = DateTime.Today;
                // The begin is two days before the end, shorter than the required three, so
                // listing is refused with one message and nothing is listed.
                TestSession.Find<DateEdit>(f, "de_Begin").DateTime = DateTime.Today.AddDays(-2);
                var shown = Dialogs.Answer(DialogResult.OK, () => TestSession.Find<SimpleButton>(f, "sb_Get").PerformClick());
                Assert.Equal(new[] { "Başlangıç Bitiş arası en az 3 gün olmalıdır" }, shown);
                Assert.Equal(0, View(f, "gc_GuideOp").RowCount);
            }
        }
    }
}
