using System;
using System.Data;
using System.Linq;
using BelteTix.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using Xunit;

namespace BelteTix.Tests
{
    /// <summary>TourCalcControlList, the tour account control: it lists the tickets sold in the filter's range with
    /// their collections and totals their pax (sold, cancelled, joined, free).</summary>
    public class TourCalcControlListTests
    {
        static TourCalcControlList Open()
        {
            TestSession.Grant("TourCalcControl");
            BelteTixMain.AuthorityList = BelteTixMain.rClient.GetAuthoritylist();
            var f = new TourCalcControlList();
            f.Show();
            return f;
        }

        [Fact]
        public void The_tickets_sold_today_are_listed_and_their_pax_totalled()
        {
            TestSession.Start();
            var date = TourData.Date(TourData.Tour(), DateTime.Today.AddDays(3));
            var a = TourData.Ticket(date, 2, 1, DateTime.Today);
            var b = TourData.Ticket(date, 3, 0, DateTime.Today);
            var cancelled = BelteTixMain.rClient.GetTicket(b.RecId);
            cancelled.CancelAdult = 1;
            BelteTixMain.rClient.UpdateTicket(cancelled, false, false, false, false, false);
            TourData.Ticket(date, 4, 0, DateTime.Today.AddDays(-10));

            using (var f = Open())
            {
                TestSession.Find<SimpleButton>(f, "simpleButton1").PerformClick();

                var grid = TestSession.Find<GridControl>(f, "gridControl99299");
                Assert.Equal(2, ((DevExpress.XtraGrid.Views.Grid.GridView)grid.MainView).RowCount);
                Assert.Equal(5, Convert.ToInt32(TestSession.Find<SpinEdit>(f, "katilanYetspinEdit").EditValue));
                Assert.Equal(1, Convert.ToInt32(TestSession.Find<SpinEdit>(f, "iptalYetSpinEdit").EditValue));
                Assert.Equal(4, Convert.ToInt32(TestSession.Find<SpinEdit>(f, "topYetSpinEdit").EditValue));
                var totals = (DataTable)TestSession.Find<GridControl>(f, "gridControl1").DataSource;
                Assert.Equal("1", totals.Rows[0]["Çoc"]);
            }
        }

        [Fact]
        public void Without_the_lock_right_the_lock_items_are_off()
        {
            TestSession.Start();
            BelteTixMain.rClient.UpdateAuthority(new Authority { FormName = "TourCalcControl", Code = "Genel", Remark = "Genel" });
            BelteTixMain.AuthorityList = BelteTixMain.rClient.GetAuthoritylist();
            BelteTixMain.bizimUser.UserRights.Clear();
            using (var f = new TourCalcControlList())
            {
                f.Show();
                Assert.False(f.IsDisposed);
                var lockItem = (DevExpress.XtraBars.BarButtonItem)typeof(TourCalcControlList).GetField("barButtonItem10", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(f);
                Assert.False(lockItem.Enabled);
            }
        }
    }
}
