/*
 * Tests TourLimitWizard as TourManagement opens it. Dates of sub-regions are stored and the
 * management screen is opened for the tour. The wizard is reached by invoking the screen's private
 * limit handler, then given regions, a period and two limits. The stored limit list shows which
 * rows changed.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using BelteTix.Data;
using DevExpress.XtraEditors;
using Xunit;

namespace BelteTix.Tests
{
    /// <summary>TourLimitWizard, the limit wizard TourManagement opens: the daily limits of a region's dates
    /// over a period set in one go.</summary>
    public class TourLimitWizardTests
    {
        /// <summary>
        /// Uses the same Monday as TourScreen, so the stored dates fall inside the periods the
        /// wizard is given.
        /// </summary>
        static readonly DateTime Monday = TourScreen.Monday;

        /// <summary>What TourManagement's limit button does (the designer keeps that button hidden).</summary>
        static void OpenWizard(Form f) => f.GetType().GetMethod("simpleButton2_Click", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(f, new object[] { f, EventArgs.Empty });

        /// <summary>
        /// Message boxes are answered OK and their texts returned. After the click, the wait ends
        /// once the wizard hides or the splash is gone. A wizard still open, as after a refusal, is
        /// then closed.
        /// </summary>
        static System.Collections.Generic.List<string> SetLimits(Form f, string regions, DateTime begin, DateTime end, string limit1, string limit2)
            => Dialogs.Answer(DialogResult.OK, () => OpenWizard(f), d =>
            {
                TourScreen.Choose(d, regions, begin, end);
                TestSession.Find<TextEdit>(d, "lmt1").Text = limit1;
                TestSession.Find<TextEdit>(d, "lmt2").Text = limit2;
                TestSession.Find<SimpleButton>(d, "simpleButton1").PerformClick();
                TestSession.Pump(() => !d.Visible || !BelteTixMain.Splash.IsSplashFormVisible);
                if (d.Visible) d.Close();
            });

        [Fact]
        public void The_limits_of_the_regions_dates_in_the_period_are_set()
        {
            TestSession.Start();
            var alanya = TourData.SubRegion("ALY");
            var side = TourData.SubRegion("SID");
            var tour = TourData.Tour();
            // Three days from Monday, each with one date for Alanya and one for Side, makes six
            // dates.
            foreach (var day in Enumerable.Range(0, 3)) { TourData.Date(tour, Monday.AddDays(day), alanya.RecId); TourData.Date(tour, Monday.AddDays(day), side.RecId); }

            using (var f = TourScreen.Open(tour))
            {
                // Only Alanya's Monday and Tuesday get limit 30 and second limit 35, and no
                // message is shown. Every other row keeps limit 0.
                Assert.Empty(SetLimits(f, alanya.RecId.ToString(), Monday, Monday.AddDays(1), "30", "35"));

                var limits = BelteTixMain.rClient.GetLimitList(tour.RecId);
                var set = limits.Where(l => l.SubRegionId == alanya.RecId && l.TourDate <= Monday.AddDays(1)).ToList();
                Assert.Equal(2, set.Count);
                Assert.All(set, l => { Assert.Equal(30, l.Limit); Assert.Equal(35, l.Limit2); });
                Assert.All(limits.Except(set), l => Assert.Equal(0, l.Limit));
            }
        }

        [Fact]
        public void Without_a_region_no_limit_is_changed()
        {
            TestSession.Start();
            var alanya = TourData.SubRegion("ALY");
            var tour = TourData.Tour();
            TourData.Date(tour, Monday, alanya.RecId);

            using (var f = TourScreen.Open(tour))
            {
                // With an empty region list only the region message is shown, and the single limit
                // stays 0.
                Assert.Equal(new[] { "Bölge Seçiniz..." }, SetLimits(f, "", Monday, Monday, "30", ""));
                Assert.Equal(0, BelteTixMain.rClient.GetLimitList(tour.RecId).Single().Limit);
            }
        }
    }
}
