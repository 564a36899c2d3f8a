/*
 * Tests the shop services screen. Shopping seeds one ticket whose single guest visits a shop on a
 * tour day, records one purchase for that guest and runs ShopCalculate, as the shop account screen
 * would. Each test then sets the period, region, sub-region, operator or tour filters, clicks
 * List, and reads the products grid gridView6 or the commissions grid gridView7, or exports the
 * commissions to Excel. The shopping dates count from the fixed Day, which keeps each purchase
 * either inside or outside the chosen periods.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BelteTix.Data;
using DevExpress.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;
using static BelteTix.Tests.TestSession;

namespace BelteTix.Tests
{
    /// <summary>ShopService, the shop services MainForm opens: the products (with their guests) and the shop commissions of a shopping
    /// period with their shops' codes and their sales' operators (and hotels), sorted by operator, the commissions narrowed to a tour.</summary>
    public class ShopServiceTests
    {
        /// <summary>
        /// A fixed date, so Day and the day after fall inside the listed period while a purchase
        /// ten days later falls outside it.
        /// </summary>
        static readonly DateTime Day = new DateTime(2031, 6, 2);

        /// <summary>A guest's purchase in a shop on a tour (of the sub-region), on a ticket of the operator, hotel and guide, recorded and its
        /// commission calculated as the shop account screen does.</summary>
        static void Shopping(Shop shop, Tour tour, DateTime day, double amount, int currency, Operator op, Hotel hotel, string first = "JANE", string last = "DOE", int? subRegion = null, int? guide = null)
        {
            var rc = BelteTixMain.rClient;
            // The callback sets the ticket's operator, hotel and guide, a single guest and one
            // visit to the shop on the given day.
            TourData.Ticket(TourData.Date(tour, day, subRegion), 1, more: t =>
            {
                (t.Operator, t.Hotel, t.Guide) = (op.RecId, hotel.RecId, guide);
                t.TicketCustomers = new List<TicketCustomer> { new TicketCustomer { Customer1 = ReportData.Guest(first, last) } };
                t.TicketShops = new List<TicketShop> { new TicketShop { ShopId = shop.RecId, ShopDate = day } };
            });
            // The row is looked up by tour, shop and the single day, with every other filter left
            // at zero, default or null. Single throws if a test shops twice on the same tour, shop
            // and day.
            var row = rc.GetShopCalcControlList(tour.RecId, shop.RecId, 0, default, default, day, day, 0, 0, 0, 0, 0, 0, 0, default, default, 0, default, default, null, 0, 0).Single();
            var customer = rc.GetTicketShopCustomer(row.TicketCustomerId, row.RecId.Value);
            // The guest's visit gets one purchase of the given amount and currency.
            customer.CustomerShoppings = new List<CustomerShopping> { new CustomerShopping { ProductId = 1, Amount = amount, CurrencyId = currency } };
            rc.UpdateTicketShopCustomer(customer);
            // The calculation with true must finish with ErrorType 0, or the seeding fails at
            // once.
            var r = rc.ShopCalculate(new List<ShopCustomer> { new ShopCustomer { TicketShopCustomerId = customer.RecId, ShopId = shop.RecId, TourId = tour.RecId, ShopDate = day } }, true);
            Assert.Equal(0, r.ErrorType);
        }

        [Fact]
        public void The_shop_commissions_of_the_period_are_listed_and_narrowed_to_a_tour()
        {
            TestSession.Start();
            var eur = TourData.Euro();
            var shop = TourData.Shop("LTR", "Leather", s => (s.Code1, s.Code2, s.Code3) = ("TR", "ANT", "KMR"));
            var gold = TourData.Shop("GLD", "Gold", s => (s.Code1, s.Code2, s.Code3) = ("TR", "IST", "KPL"));
            var pamukkale = TourData.Tour("PAM", "Pamukkale");
            var myra = TourData.Tour("MYR", "Myra");
            var (tui, sunrise) = (ReportData.Operator("Tui"), ReportData.Hotel("Sunrise"));
            var (neckermann, blueSea) = (ReportData.Operator("Neckermann"), ReportData.Hotel("Blue Sea"));
            Shopping(shop, pamukkale, Day, 200, eur.RecId, neckermann, sunrise, "HANS", "MULLER");
            Shopping(gold, myra, Day.AddDays(1), 150, eur.RecId, tui, blueSea, "ANNA", "SCHMIDT", guide: TourData.Guide("MEH", "Mehmet").RecId);
            // This purchase falls on Day plus 10, outside the period listed below, so it appears
            // in neither grid.
            Shopping(shop, myra, Day.AddDays(10), 90, eur.RecId, tui, sunrise);
            // the sale types MainForm_Load lists
            BelteTixMain.SellTypeList.Add(new SellType { Id = 0, Value = "Satış" });

            using (var f = new ShopService())
            {
                f.Show();
                // the products tab of the period: each purchase with its guest, shop and amount, its shop's codes and its sale's operator,
                // each row still its own once sorted by operator
                Field<DateEdit>(f, "dateEdit3").DateTime = Day;
                Field<DateEdit>(f, "dateEdit4").DateTime = Day.AddDays(1);
                var list = Field<SimpleButton>(f, "simpleButton1");
                list.PerformClick();
                var products = Field<GridView>(f, "gridView6");
                string[] Products() => ImportDataListTests.Cells(products, "FirstName", "LastName", "ShopName", "ProductAmount", "gridColumn7", "gridColumn8", "gridColumn9", "gridColumn13");
                // Before any sort the products come out as Hans's Leather purchase, then Anna's
                // Gold purchase, each with its shop's three codes and its operator.
                Assert.Equal(new[] { "HANS MULLER Leather 200 TR ANT KMR Neckermann", "ANNA SCHMIDT Gold 150 TR IST KPL Tui" }, Products());
                // the shop, tour and operator by their codes
                Assert.Equal(new[] { "GLD", "MYR", "TUI" }, GridUser.Shown(products, 1, "Mağaza Kodu", "Tur Kodu", "Operatör Kodu"));
                // Sorting by operator in descending order reverses the two rows, and each row
                // keeps its own cells.
                Field<GridColumn>(f, "colOperatorId").SortOrder = ColumnSortOrder.Descending;
                Assert.Equal(new[] { "ANNA SCHMIDT Gold 150 TR IST KPL Tui", "HANS MULLER Leather 200 TR ANT KMR Neckermann" }, Products());

                // Tab 1 holds the commissions, and List fills gridView7 for it.
                Field<DevExpress.XtraTab.XtraTabControl>(f, "xtraTabControl1").SelectedTabPageIndex = 1;
                list.PerformClick();
                var rows = Field<GridView>(f, "gridView7");
                // Only the two purchases inside the period have commissions: 150 and 200.
                Assert.Equal(new[] { 150, 200 }, Enumerable.Range(0, rows.RowCount).Select(i => ((ShopCom)rows.GetRow(i)).Amount).OrderBy(a => a));
                // each commission row with its shop's codes, its sale's hotel (and that hotel's code) and operator, sorted by operator too;
                // no column is empty on every row
                string[] Commissions() => ImportDataListTests.Cells(rows, "ShopCode", "gridColumn10", "gridColumn11", "gridColumn12", "HotelName", "gridColumn14", "gridColumn15");
                Assert.Equal(new[] { "LTR TR ANT KMR Sunrise SUN Neckermann", "GLD TR IST KPL Blue Sea BLU Tui" }, Commissions());
                // Every visible column has text on at least one row.
                Assert.Empty(rows.VisibleColumns.Where(c => Enumerable.Range(0, rows.RowCount).All(r => rows.GetRowCellDisplayText(r, c) == "")).Select(c => c.Name));
                // each field once; the currency, guide, sale type and operator by their codes (or name)
                Assert.Empty(rows.VisibleColumns.GroupBy(c => c.FieldName).Where(g => g.Count() > 1).Select(g => g.Key));
                // No field is bound to two visible columns. Row 1 shows Anna's currency, guide,
                // sale type and operator by code or name.
                Assert.Equal(new[] { "EUR", "MEH", "Satış", "TUI" }, GridUser.Shown(rows, 1, "Döviz", "Tur Rehberi", "Satış Tipi", "Operatör Kodu"));
                Field<GridColumn>(f, "colOperatorId1").SortOrder = ColumnSortOrder.Descending;
                Assert.Equal(new[] { "GLD TR IST KPL Blue Sea BLU Tui", "LTR TR ANT KMR Sunrise SUN Neckermann" }, Commissions());

                // Picking Myra as the tour leaves only Anna's 150 Gold commission. Hans shopped on
                // Pamukkale, and the other Myra purchase falls outside the period.
                GridUser.Pick(Field<BaseEdit>(f, "tourlookUpEdit1"), myra.TourCode);
                list.PerformClick();
                Assert.Equal(1, rows.RowCount);
                Assert.Equal(myra.RecId, ((ShopCom)rows.GetRow(0)).TourId);
                Assert.Equal(150, ((ShopCom)rows.GetRow(0)).Amount);
            }
        }

        [Fact]
        public void Komisyon_Excel_writes_each_commission_with_its_operator_region_tour_day_and_type_hotel_shop_product_guide_and_amount()
        {
            TestSession.Start();
            var (eur, rc) = (TourData.Euro(), BelteTixMain.rClient);
            var tour = TourData.Tour("PAM", "Pamukkale");
            (tour.TourType, tour.State) = ((int)rc.UpdateTourType(new TourType { TourTypeCde = "KLT", TourTypeName = "Kültür" }).RecId, State.Modified);
            rc.UpdateTour(tour);
            // The Excel check expects CKT as the product code of the purchase.
            rc.UpdateProduct(new Product { Code = "CKT", Remark = "Ceket" });
            Shopping(TourData.Shop("LTR", "Leather"), tour, Day, 200, eur.RecId, ReportData.Operator("Neckermann"), ReportData.Hotel("Sunrise"),
                subRegion: TourData.SubRegion("SID", "Side").RecId, guide: TourData.Guide("MEH", "Mehmet").RecId);

            ClosedXML.Excel.XLWorkbook book;
            using (var f = new ShopService())
            {
                f.Show();
                // The chained assignment sets both period dates to Day, so the one purchase falls
                // inside the period.
                Field<DateEdit>(f, "dateEdit3").DateTime = Field<DateEdit>(f, "dateEdit4").DateTime = Day;
                // barButtonItem8 exports the commissions, and ReportScreen.Excel returns the
                // workbook.
                book = ReportScreen.Excel(() => ReportScreen.Click(f, "barButtonItem8"));
            }

            using (book)
            {
                var sheet = book.Worksheet(1);
                // The sheet holds a header row plus one commission row.
                Assert.Equal(2, sheet.RowsUsed().Count());
                // Finds the column whose header in row 1 equals the name and returns row 2's
                // formatted text. First throws if no header matches.
                string Cell(string column) => sheet.Cell(2, sheet.Row(1).CellsUsed().First(c => c.GetString() == column).Address.ColumnNumber).GetFormattedString();
                Assert.Equal(new[] { "Neckermann", "Leather", "Pamukkale", "MEH", "Mehmet", "Sunrise", "200" },
                    new[] { "Operator", "ShopName", "TourName", "TourGuideCode", "TourGuideName", "HotelName", "SatisTutar" }.Select(Cell));
                // the tour date's sub-region and day, the hotel's code, the ticket's adult, the tour's type and the product bought
                Assert.Equal(new[] { "Side", Day.ToShortDateString(), "SUN", "1", "Kültür", "CKT" }, new[] { "Bolge", "TourDate", "HotelCode", "Adult", "TourTypeName", "ProductCode" }.Select(Cell));
            }
        }

        [Fact]
        public void The_region_sub_region_operator_and_tour_date_narrow_the_products_and_commissions()
        {
            TestSession.Start();
            var eur = TourData.Euro();
            var (dri, alt) = (TourData.Shop("DRI", "Deri"), TourData.Shop("ALT", "Altın"));
            var tour = TourData.Tour("PAM", "Pamukkale");
            var (nec, tui) = (ReportData.Operator("Neckermann"), ReportData.Operator("Tui"));
            var (sunrise, blueSea) = (ReportData.Hotel("Sunrise Park"), ReportData.Hotel("Blue Sea"));
            var (sid, bel) = (TourData.SubRegion("SID", "Side"), TourData.SubRegion("BEL", "Belek"));
            Shopping(dri, tour, Day, 200, eur.RecId, nec, sunrise, subRegion: sid.RecId);
            Shopping(alt, tour, Day, 120, eur.RecId, tui, blueSea, subRegion: bel.RecId);
            Shopping(dri, tour, Day.AddDays(1), 80, eur.RecId, nec, sunrise, subRegion: sid.RecId);

            using (var f = new ShopService())
            {
                f.Show();
                var list = Field<SimpleButton>(f, "simpleButton1");
                var products = Field<GridView>(f, "gridView6");
                var rows = Field<GridView>(f, "gridView7");
                var tabs = Field<DevExpress.XtraTab.XtraTabControl>(f, "xtraTabControl1");
                // Bölge SID: the SID purchases on both tabs; Alt Bölge BEL, Bölge cleared: the BEL one
                var (region, subRegion) = (Field<BaseEdit>(f, "RegionlookUpEdit2"), Field<BaseEdit>(f, "searchLookUpEdit1"));
                // SID is picked in the region lookup, and the list keeps the two SID purchases.
                GridUser.Pick(region, "SID");
                list.PerformClick();
                // The products grid holds Day's 200 and the next day's 80, both in SID. Belek's
                // 120 is left out.
                Assert.Equal(new[] { 200m, 80m }, Enumerable.Range(0, products.RowCount).Select(i => ((ShoppingProduct)products.GetRow(i)).ProductAmount));
                tabs.SelectedTabPageIndex = 1;
                // Switching to the commissions tab shows the same two SID rows without another
                // click, so one List click fills both grids.
                Assert.Equal(new[] { 200, 80 }, Enumerable.Range(0, rows.RowCount).Select(i => ((ShopCom)rows.GetRow(i)).Amount));
                region.EditValue = null;
                GridUser.Pick(subRegion, "BEL");
                list.PerformClick();
                // With the region cleared and Belek picked as the sub-region, only Belek's 120
                // commission remains.
                Assert.Equal(new[] { 120 }, Enumerable.Range(0, rows.RowCount).Select(i => ((ShopCom)rows.GetRow(i)).Amount));
                subRegion.EditValue = null;
                tabs.SelectedTabPageIndex = 0;

                // The sub-region is cleared, and picking Tui leaves only Tui's 120 purchase among
                // the products.
                GridUser.Pick(Field<BaseEdit>(f, "OperatorsearchLookUpEdit3"), "TUI");
                list.PerformClick();
                Assert.Equal(new[] { 120m }, Enumerable.Range(0, products.RowCount).Select(i => ((ShoppingProduct)products.GetRow(i)).ProductAmount));

                // Neckermann's purchases on the tour of the second day
                GridUser.Pick(Field<BaseEdit>(f, "OperatorsearchLookUpEdit3"), "NEC");
                // dateEdit1 and dateEdit2 both set to the day after Day narrow the list to that
                // tour day. Together with Neckermann as the operator, this leaves only the 80
                // commission.
                Field<DateEdit>(f, "dateEdit1").DateTime = Field<DateEdit>(f, "dateEdit2").DateTime = Day.AddDays(1);
                tabs.SelectedTabPageIndex = 1;
                list.PerformClick();
                Assert.Equal(new[] { 80 }, Enumerable.Range(0, rows.RowCount).Select(i => ((ShopCom)rows.GetRow(i)).Amount));
            }
        }
    }
}
