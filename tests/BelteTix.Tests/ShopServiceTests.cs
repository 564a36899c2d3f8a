using System;
using System.Collections.Generic;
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
    /// <summary>ShopService, the shop services MainForm opens: the products of a tour day in their grid; the shop commissions of a shopping period, by tour.</summary>
    public class ShopServiceTests
    {
        static readonly DateTime Day = new DateTime(2031, 6, 2);

        /// <summary>A customer's shopping in a shop on a tour, with its commission calculated as the shop account screen does.</summary>
        static void Shopping(Shop shop, Tour tour, DateTime day, double amount, int currency)
        {
            var customer = new TicketShopCustomer { Amount = amount, CurrencyId = currency, State = State.Added };
            customer.RecId = (int)BelteTixMain.rClient.UpdateTicketShopCustomer(customer).RecId;
            var r = BelteTixMain.rClient.ShopCalculate(new List<ShopCustomer> { new ShopCustomer { TicketShopCustomerId = customer.RecId, ShopId = shop.RecId, TourId = tour.RecId, ShopDate = day } }, true);
            Assert.Equal(0, r.ErrorType);
        }

        [Fact]
        public void The_shop_commissions_of_the_period_are_listed_and_narrowed_to_a_tour()
        {
            TestSession.Start();
            var eur = TourData.Euro();
            var shop = TourData.Shop("LTR", "Leather");
            var pamukkale = TourData.Tour("PAM", "Pamukkale");
            var myra = TourData.Tour("MYR", "Myra");
            Shopping(shop, pamukkale, Day, 200, eur.RecId);
            Shopping(shop, myra, Day.AddDays(1), 150, eur.RecId);
            Shopping(shop, myra, Day.AddDays(10), 90, eur.RecId);

            using (var f = new ShopService())
            {
                f.Show();
                // the products tab of the day: its grid shows the product rows' fields
                Field<DateEdit>(f, "dateEdit1").DateTime = Day;
                Field<DateEdit>(f, "dateEdit2").DateTime = Day;
                Field<SimpleButton>(f, "simpleButton1").PerformClick();
                Assert.NotNull(Field<GridView>(f, "gridView6").VisibleColumns["ShopName"]);

                Field<DevExpress.XtraTab.XtraTabControl>(f, "xtraTabControl1").SelectedTabPageIndex = 1;
                Field<DateEdit>(f, "dateEdit3").DateTime = Day;
                Field<DateEdit>(f, "dateEdit4").DateTime = Day.AddDays(1);
                var list = Field<SimpleButton>(f, "simpleButton1");
                list.PerformClick();
                var rows = Field<GridView>(f, "gridView7");
                Assert.Equal(new[] { 150, 200 }, Enumerable.Range(0, rows.RowCount).Select(i => ((ShopCom)rows.GetRow(i)).Amount).OrderBy(a => a));

                GridUser.Pick(Field<BaseEdit>(f, "tourlookUpEdit1"), myra.TourCode);
                list.PerformClick();
                Assert.Equal(1, rows.RowCount);
                Assert.Equal(myra.RecId, ((ShopCom)rows.GetRow(0)).TourId);
                Assert.Equal(150, ((ShopCom)rows.GetRow(0)).Amount);
            }
        }
    }
}
