/*
 * Builds a ticket with two guests and one shop visit, records one guest's purchases through the
 * shop calculation calls, and then reads both tabs of the ShopService screen.
 * GetShopCalcControlList finds the guest's row at the shop for the day. Her record is loaded and
 * given purchases, and ShopCalculate over that row sums them. The screen is then filtered to the
 * same day, and each tab is listed with simpleButton1, its rows taken from that tab's binding
 * source.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BelteTix.Data;
using DevExpress.XtraEditors;
using Xunit;
using static BelteTix.Tests.ContractsData;

namespace BelteTix.Tests
{
    /// <summary>Shop visits of tickets as the shop service list (ShopService, MainForm's item) shows them: a
    /// saved ticket's customers get a shop record at each of its shop visits, their purchases are the
    /// products listed, and the shop calculation's turnover rows are the commission tab's rows.</summary>
    public class TicketShopTests
    {
        [Fact]
        public void A_tickets_shop_visit_lists_its_customers_purchases_and_the_calculated_turnover()
        {
            TestSession.Start();
            var shop = new Shop { ShopCode = "LTH", ShopName = "Leather Center" };
            // The server's RecIds are copied back so the later calls can refer to the shop and the
            // currency.
            shop.RecId = BelteTixMain.rClient.UpdateShop(shop).RecId;
            var eur = new Currency { CurencyCode = "EUR" };
            eur.RecId = BelteTixMain.rClient.UpdateCurrency(eur).RecId;
            var tour = TourData.Tour();
            var day = new DateTime(2031, 7, 10);
            var date = TourData.Date(tour, day);
            var jane = ReportData.Guest("JANE", "DOE");
            var john = ReportData.Guest("JOHN", "DOE");
            var ticket = new Ticket
            {
                TourDate = date.RecId, Adult = 2, Guide = 7, SalesDate = day.AddDays(-1), State = State.Added,
                TicketCustomers = new List<TicketCustomer> { new TicketCustomer { Customer1 = jane }, new TicketCustomer { Customer1 = john } },
                TicketShops = new List<TicketShop> { new TicketShop { ShopId = shop.RecId, ShopDate = day, ShopTime = day.AddHours(15) } },
            };
            // One save stores the ticket together with its two customers and its shop visit at
            // 15:00 on the day.
            ticket.RecId = BelteTixMain.rClient.UpdateTicket(ticket, false, false, false, false, false).RecId;

            // The shop's entry screen records Jane's purchases on her shop record and calculates the visit.
            var janeAtShop = BelteTixMain.rClient.GetShopCalcControlList(0, shop.RecId, 0, default, default, day, day, 0, 0, 0, 0, 0, 0, 0, default, default, 0, default, default, null, 0, 0)
                .Single(r => r.FirstName == "JANE");
            // Jane's shop record is fetched with her row's TicketCustomerId and RecId.
            var record = BelteTixMain.rClient.GetTicketShopCustomer(janeAtShop.TicketCustomerId, janeAtShop.RecId.Value);
            // Two purchases in EUR, of 300 and 150.
            record.CustomerShoppings = new List<CustomerShopping>
            {
                new CustomerShopping { ProductId = 1, Amount = 300, CurrencyId = eur.RecId },
                new CustomerShopping { ProductId = 2, Amount = 150, CurrencyId = eur.RecId },
            };
            BelteTixMain.rClient.UpdateTicketShopCustomer(record);
            // Calculating Jane's visit returns the turnover as text: 300 + 150 = 450.
            var calculated = BelteTixMain.rClient.ShopCalculate(new List<ShopCustomer>
            {
                new ShopCustomer { RecId = janeAtShop.RecId.Value, ShopId = shop.RecId, TourId = tour.RecId, ShopDate = day, TicketShopCustomerId = janeAtShop.TicketShopCustomerId, TicketCustomerId = janeAtShop.TicketCustomerId },
            }, true);
            Assert.Equal("450", calculated.Message);

            using (var screen = new ShopService())
            {
                screen.Show();
                Field<DateEdit>(screen, "dateEdit3").EditValue = day;
                Field<DateEdit>(screen, "dateEdit4").EditValue = day;
                Field<CheckedComboBoxEdit>(screen, "TipilookUpEdit1").EditValue = "";
                var tabs = Field<DevExpress.XtraTab.XtraTabControl>(screen, "xtraTabControl1");

                // Tab 0 lists the purchases, one product row for each, and each row carries the
                // shop's name.
                tabs.SelectedTabPageIndex = 0;
                TestSession.Find<SimpleButton>(screen, "simpleButton1").PerformClick();
                var products = (IList<ShoppingProduct>)Field<BindingSource>(screen, "shoppingProductBindingSource").DataSource;
                // The amounts are sorted before comparing, so the check does not depend on row
                // order.
                Assert.Equal(new decimal[] { 150, 300 }, products.Select(p => p.ProductAmount).OrderBy(a => a));
                Assert.All(products, p => Assert.Equal("Leather Center", p.ShopName));

                // Tab 1 lists the calculated turnover as a single row of 450 EUR.
                tabs.SelectedTabPageIndex = 1;
                TestSession.Find<SimpleButton>(screen, "simpleButton1").PerformClick();
                var turnover = ((IList<ShopCom>)Field<BindingSource>(screen, "shopComBindingSource").DataSource).Single();
                Assert.Equal(450, turnover.Amount);
                Assert.Equal("EUR", turnover.CurencyCode);
                // Guide 7 and the tour come from the ticket the visit belongs to.
                Assert.Equal(7, turnover.TourGuideId);
                Assert.Equal(tour.RecId, turnover.TourId);
            }

            // A shop visit whose turnover is calculated keeps its customers' records.
            Assert.Equal(2, BelteTixMain.rClient.DeleteTicketShopCustomerAll(new List<int> { janeAtShop.RecId.Value }).ErrorType);
        }
    }
}
