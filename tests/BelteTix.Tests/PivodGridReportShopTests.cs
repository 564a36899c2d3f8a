/*
 * Drives the shop pivot screen through its controls. Each test seeds a ticket with two guests at a
 * shop, then picks that shop and the seeded day and clicks the list button. It then reads the list
 * the form bound to shopReportBindingSource. The in-shop check box narrows that list to guests
 * marked as entered, and the tests show that the ticket's people total stays on whichever guest
 * remains.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BelteTix.Data;
using DevExpress.XtraEditors;
using Xunit;
using static BelteTix.Tests.TestSession;

namespace BelteTix.Tests
{
    /// <summary>PivodGridReportShop, the shop pivot (MainForm's item): it lists the shop calculation rows of its filter
    /// as the shop account screen does and totals each ticket's figures once per ticket, shop and sub-region.</summary>
    public class PivodGridReportShopTests
    {
        [Fact]
        public void The_list_fills_the_pivot_with_the_shop_visits_of_the_tour_days_counting_a_tickets_people_once()
        {
            TestSession.Start();
            var seeded = ShopCalControlEditTests.Seed();
            // Reloaded after seeding so the static shop list holds the seeded shop the lookup is
            // then set to.
            BelteTixMain.ShopList = BelteTixMain.rClient.GetShoplist();
            using (var f = new PivodGridReportShop())
            {
                f.Show();
                Field<SearchLookUpEdit>(f, "searchLookUpEdit1").EditValue = seeded.Shop.RecId;
                Field<DateEdit>(f, "dateEdit1").DateTime = ShopCalControlEditTests.Day;
                Field<DateEdit>(f, "dateEdit2").DateTime = ShopCalControlEditTests.Day;
                Find<SimpleButton>(f, "simpleButton1").PerformClick();
                var rows = (List<ShopCalcControl>)Field<BindingSource>(f, "shopReportBindingSource").DataSource;
                Assert.Equal(new[] { "JANE", "JOHN" }, rows.Select(r => r.FirstName).OrderBy(n => n));
                // There are two guest rows but the adults sum to 2, so the ticket's people are
                // counted on one row and not once per guest.
                Assert.Equal(2, rows.Sum(r => r.Adult ?? 0));

                // No guest is marked as in the shop yet, so the in-shop filter leaves nothing.
                Field<CheckEdit>(f, "checkEdit1").Checked = true;
                Find<SimpleButton>(f, "simpleButton1").PerformClick();
                Assert.Empty((List<ShopCalcControl>)Field<BindingSource>(f, "shopReportBindingSource").DataSource);
            }
        }

        [Fact]
        public void The_in_shop_filter_keeps_the_tickets_people_on_a_guest_entering_the_shop_after_another()
        {
            TestSession.Start();
            var seeded = ShopCalControlEditTests.Seed();
            BelteTixMain.ShopList = BelteTixMain.rClient.GetShoplist();
            using (var f = new PivodGridReportShop())
            {
                f.Show();
                Field<SearchLookUpEdit>(f, "searchLookUpEdit1").EditValue = seeded.Shop.RecId;
                Field<DateEdit>(f, "dateEdit1").DateTime = ShopCalControlEditTests.Day;
                Field<DateEdit>(f, "dateEdit2").DateTime = ShopCalControlEditTests.Day;
                Find<SimpleButton>(f, "simpleButton1").PerformClick();
                var rows = (List<ShopCalcControl>)Field<BindingSource>(f, "shopReportBindingSource").DataSource;
                // Marks only one of the two guests' shop visits as entered; the other stays
                // unmarked.
                BelteTixMain.rClient.UpdateShopInShop(rows.Single(r => r.FirstName == "JOHN").TicketShopCustomerId, 1);

                Field<CheckEdit>(f, "checkEdit1").Checked = true;
                Find<SimpleButton>(f, "simpleButton1").PerformClick();
                rows = (List<ShopCalcControl>)Field<BindingSource>(f, "shopReportBindingSource").DataSource;
                Assert.Equal("JOHN", Assert.Single(rows).FirstName);
                // The other guest's row drops out, yet the sum is still 2, so the ticket's people
                // are carried by the guest left in the list.
                Assert.Equal(2, rows.Sum(r => r.Adult ?? 0));
            }
        }
    }
}
