/*
 * Opens the tour account control with its right granted and checks its rows and pax totals against
 * tickets seeded through TourData. Open grants the TourCalcControl right and re-reads the
 * authority list before building the form. simpleButton1 lists the tickets, and the rows are read
 * from the banded view of gridControl99299. Two tests spell each row as cells joined by colons and
 * sort the strings, so their checks do not depend on row order.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using BelteTix.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.BandedGrid;
using Xunit;

namespace BelteTix.Tests
{
    /// <summary>TourCalcControlList, the tour account control: it lists the tickets sold in the filter's range with
    /// their collections and totals their pax (sold, cancelled, joined, free).</summary>
    public class TourCalcControlListTests
    {
        static TourCalcControlList Open()
        {
            // The right has to be in the authority list before the form is created; the lock test
            // builds the form without it.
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
            // Ticket 501 with two adults and one child, sold today for a tour three days ahead.
            var a = TourData.Ticket(date, 2, 1, DateTime.Today, t => { t.TicketNo = 501; t.Serial = "A"; t.Customers = "Anna Huber"; });
            var b = TourData.Ticket(date, 3, 0, DateTime.Today);
            // The cancellation of one adult is written onto the stored copy of the second ticket.
            var cancelled = BelteTixMain.rClient.GetTicket(b.RecId);
            cancelled.CancelAdult = 1;
            BelteTixMain.rClient.UpdateTicket(cancelled, false, false, false, false, false);
            // Sold ten days ago; listing without changing the filter leaves it out, so two rows
            // remain.
            TourData.Ticket(date, 4, 0, DateTime.Today.AddDays(-10));

            using (var f = Open())
            {
                TestSession.Find<SimpleButton>(f, "simpleButton1").PerformClick();

                var grid = TestSession.Find<GridControl>(f, "gridControl99299");
                var view = (BandedGridView)grid.MainView;
                Assert.Equal(2, view.RowCount);
                // a row shows its ticket's number, serial, guests and tour day; no column without a field is shown
                int row = view.LocateByValue("RecId", a.RecId);
                // The row is found by RecId; the tour day is compared as a date value and the
                // other cells as display text.
                Assert.Equal(("501", "A", "Anna Huber", DateTime.Today.AddDays(3)), (view.GetRowCellDisplayText(row, "TicketNo"), view.GetRowCellDisplayText(row, "Serial"),
                    view.GetRowCellDisplayText(row, "Customers"), (DateTime)view.GetRowCellValue(row, "TourDate")));
                // Every visible column is bound to a field.
                Assert.DoesNotContain(view.VisibleColumns, c => string.IsNullOrEmpty(c.FieldName));
                // katilanYetspinEdit shows 5, the adults of both listed tickets (2 + 3),
                // iptalYetSpinEdit shows the one cancelled adult, and topYetSpinEdit shows 4,
                // which is 5 - 1.
                Assert.Equal(5, Convert.ToInt32(TestSession.Find<SpinEdit>(f, "katilanYetspinEdit").EditValue));
                Assert.Equal(1, Convert.ToInt32(TestSession.Find<SpinEdit>(f, "iptalYetSpinEdit").EditValue));
                Assert.Equal(4, Convert.ToInt32(TestSession.Find<SpinEdit>(f, "topYetSpinEdit").EditValue));
                // The totals table holds its counts as strings; "Çoc" has the one child of ticket
                // 501, and the grid shows the same value in that column.
                var totals = (DataTable)TestSession.Find<GridControl>(f, "gridControl1").DataSource;
                Assert.Equal("1", totals.Rows[0]["Çoc"]);
                Assert.Equal("1", TestSession.Field<DevExpress.XtraGrid.Views.Grid.GridView>(f, "gridView1").GetRowCellDisplayText(0, "Çoc")); // shown in its column
            }
        }

        [Fact]
        public void Each_collection_is_a_row_with_its_difference_and_the_receipt_filter_keeps_the_rows_with_or_without_one()
        {
            TestSession.Start();
            var eur = TourData.Euro();
            var date = TourData.Date(TourData.Tour(), DateTime.Today.AddDays(3));
            // Three tickets with two adults each: net 150 with 100 collected under receipt M-1,
            // net 120 fully collected with no receipt, and net 80 with no collection.
            foreach (var (net, collected, receipt) in new[] { (150, 100, "M-1"), (120, 120, null), (80, 0, null) })
                TourData.Ticket(date, 2, 0, DateTime.Today, t =>
                {
                    t.NetPrice = net; t.Currency = eur.RecId;
                    if (collected > 0) t.Collects = new List<CollectPayment> { new CollectPayment { Amount = collected, CurrencyId = eur.RecId, Rate = 1, DocumentNo = receipt } };
                });

            using (var f = Open())
            {
                var view = (BandedGridView)TestSession.Find<GridControl>(f, "gridControl99299").MainView;
                string[] Listed(string receipts)
                {
                    // The receipt filter is set through its Text before each listing.
                    TestSession.Field<ComboBoxEdit>(f, "checkedComboBoxEdit1").Text = receipts;
                    TestSession.Find<SimpleButton>(f, "simpleButton1").PerformClick();
                    // Each row reads net:collected:difference; a ticket with no collection has an
                    // empty collected cell, and its whole net is the difference.
                    return Enumerable.Range(0, view.RowCount).Select(h => view.GetRowCellValue(h, "NetPrice") + ":" + view.GetRowCellValue(h, "ColAmount") + ":" + view.GetRowCellValue(h, "PaymentDiff")).OrderBy(r => r).ToArray();
                }
                // The strings sort ordinally, so "80::80" comes after the rows that start with 1;
                // "Tümü" keeps all three.
                Assert.Equal(new[] { "120:120:0", "150:100:50", "80::80" }, Listed("Tümü"));
                // "Olan" keeps only the row whose collection has a receipt number, and "Olmayan"
                // keeps the other two, including the one with no collection.
                Assert.Equal(new[] { "150:100:50" }, Listed("Olan"));
                Assert.Equal(new[] { "120:120:0", "80::80" }, Listed("Olmayan"));
            }
        }

        [Fact]
        public void A_refreshed_ticket_keeps_the_difference_of_each_collection_and_hides_its_second_row()
        {
            TestSession.Start();
            var eur = TourData.Euro();
            var date = TourData.Date(TourData.Tour(), DateTime.Today.AddDays(3));
            var ticket = TourData.Ticket(date, 2, 0, DateTime.Today, t =>
            {
                // One ticket, net 150, with two collections of 100 and 30.
                t.NetPrice = 150; t.Currency = eur.RecId;
                t.Collects = new List<CollectPayment> { new CollectPayment { Amount = 100, CurrencyId = eur.RecId, Rate = 1 }, new CollectPayment { Amount = 30, CurrencyId = eur.RecId, Rate = 1 } };
            });

            using (var f = Open())
            {
                var view = (BandedGridView)TestSession.Find<GridControl>(f, "gridControl99299").MainView;
                string[] Rows() => Enumerable.Range(0, view.RowCount).Select(h => view.GetRowCellValue(h, "ColAmount") + ":" + view.GetRowCellValue(h, "PaymentDiff") + ":" + view.GetRowCellValue(h, "hide")).OrderBy(r => r).ToArray();
                TestSession.Find<SimpleButton>(f, "simpleButton1").PerformClick();
                // Each collection row takes its difference from the net alone (150 - 100 = 50 and
                // 150 - 30 = 120), and only the second row is marked hide.
                Assert.Equal(new[] { "100:50:False", "30:120:True" }, Rows());

                // Reloading the one ticket with TicketRefresh has to give the same two rows.
                f.TicketRefresh(ticket.RecId);
                Assert.Equal(new[] { "100:50:False", "30:120:True" }, Rows());
            }
        }

        [Fact]
        public void Without_the_lock_right_the_lock_items_are_off()
        {
            TestSession.Start();
            // An authority named Genel is registered for the form and the user's rights are
            // cleared, so the user holds no right on it.
            BelteTixMain.rClient.UpdateAuthority(new Authority { FormName = "TourCalcControl", Code = "Genel", Remark = "Genel" });
            BelteTixMain.AuthorityList = BelteTixMain.rClient.GetAuthoritylist();
            BelteTixMain.bizimUser.UserRights.Clear();
            using (var f = new TourCalcControlList())
            {
                f.Show();
                // The form still opens and stays alive without the right.
                Assert.False(f.IsDisposed);
                // barButtonItem10 is not public, so it is read by reflection; without the right it
                // is disabled.
                var lockItem = (DevExpress.XtraBars.BarButtonItem)typeof(TourCalcControlList).GetField("barButtonItem10", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(f);
                Assert.False(lockItem.Enabled);
            }
        }
    }
}
