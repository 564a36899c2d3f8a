/*
 * Covers list screens that enforce a rule of their own when a record is saved or deleted: ticket
 * book number ranges, deletion of quick ticket owners, seasonal default periods and service stock.
 * Each test starts a session, seeds the BelteTixMain lists that the edit dialogs' lookups read,
 * shows the list and presses its new, edit or delete item through Dialogs.Answer. Dialogs.Answer
 * answers each message box and returns the texts. The helpers fill a dialog's editors by name and
 * press its save button. Each refusal is checked both by its message and by what the service holds
 * afterwards.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using BelteTix.Data;
using DevExpress.XtraEditors;
using Xunit;

namespace BelteTix.Tests
{
    /// <summary>The code lists that add a rule of their own to the shared list screen.</summary>
    public class ListRuleScreensTests
    {
        /// <summary>
        /// Finds the editor named after the field with "Edit" appended, so "Serial" gives
        /// "SerialEdit", and sets its EditValue directly.
        /// </summary>
        static void Set(Form dialog, string field, object value) => TestSession.Find<BaseEdit>(dialog, field + "Edit").EditValue = value;

        static void Save(Form dialog)
        {
            TestSession.Find<SimpleButton>(dialog, "saveButton").PerformClick();
            // A refused save leaves the dialog open; closing it lets Dialogs.Answer return so the
            // next step can run.
            if (dialog.Visible) dialog.Close();
        }

        /// <summary>
        /// Fills a ticket book of the given serial from the first to the last ticket number, for
        /// the guide with id 1 that the test seeds, and saves it.
        /// </summary>
        static void Book(Form d, string serial, int first, int last)
        {
            Set(d, "Serial", serial);
            Set(d, "TicketNoBegin", first);
            Set(d, "TicketNoEnd", last);
            Set(d, "GuideId", 1);
            Set(d, "AddDate", new DateTime(2025, 6, 1));
            Save(d);
        }

        [Fact]
        public void A_ticket_book_is_refused_when_its_numbers_run_backwards_or_overlap_another_book_of_the_serial()
        {
            TestSession.Start();
            BelteTixMain.guideList = new System.Collections.Generic.List<Guide> { new Guide { RecId = 1, GuideName = "Ali" } };
            using (var list = new TicketAddList2())
            {
                list.Show();
                // Trace: A 100–199 is saved; A 150–250 overlaps it on 150–199 and is refused; B
                // 300–200 runs backwards and is refused; B 150–250 is saved, since the overlap
                // check is per serial. That gives two refusal messages and serials A and B stored.
                Dialogs.Answer(DialogResult.OK, () => list.newItem.PerformClick(), d => Book(d, "A", 100, 199));
                var refused = Dialogs.Answer(DialogResult.OK, () => list.newItem.PerformClick(), d => Book(d, "A", 150, 250));
                refused.AddRange(Dialogs.Answer(DialogResult.OK, () => list.newItem.PerformClick(), d => Book(d, "B", 300, 200)));
                Dialogs.Answer(DialogResult.OK, () => list.newItem.PerformClick(), d => Book(d, "B", 150, 250));
                Assert.Equal(2, refused.Count);
                Assert.Equal(new[] { "A", "B" }, BelteTixMain.rClient.GetTicketAddlist().Select(a => a.Serial).OrderBy(s => s));
            }
        }

        [Fact]
        public void A_quick_ticket_entry_is_deleted_by_a_mark_and_only_when_none_of_its_tickets_is_live()
        {
            TestSession.Start();
            // Two owners are made, and only the first gets a ticket (two adults), so it is the one
            // whose entry cannot be deleted.
            int held = TicketData.Owner("Sabah").RecId;
            int empty = TicketData.Owner("Akşam").RecId;
            BelteTixMain.rClient.UpdateTicket(new Ticket { OwnerId = held, Adult = 2 }, false, false, false, false, false);
            using (var list = new TicketOwnerList())
            {
                list.Show();
                // The first row's delete is refused with a message about its tickets; the second
                // row's delete goes through, leaving only the held owner in the service and one
                // row in the grid.
                list.gridView1.FocusedRowHandle = list.gridView1.GetRowHandle(0);
                var refused = Dialogs.Answer(DialogResult.Yes, () => list.deleteItem.PerformClick());
                list.gridView1.FocusedRowHandle = 1;
                Dialogs.Answer(DialogResult.Yes, () => list.deleteItem.PerformClick());
                Assert.Contains(refused, m => m.Contains("biletleri var"));
                Assert.Equal(new[] { held }, BelteTixMain.rClient.GetTicketOwnerlist().Select(o => o.RecId));
                Assert.Equal(1, list.gridView1.RowCount);
            }
            // The two owners must be distinct records, or the check that only the held one remains
            // would prove nothing.
            Assert.NotEqual(held, empty);
        }

        static void Period(Form d, int season, DateTime begin, DateTime end)
        {
            Set(d, "SeasonId", season);
            Set(d, "BeginDate", begin);
            Set(d, "EndDate", end);
            Save(d);
        }

        [Fact]
        public void Default_periods_make_up_their_seasons_template_that_a_contract_starts_from()
        {
            TestSession.Start();
            BelteTixMain.SeasonList = new System.Collections.Generic.List<Season> { new Season { RecId = 1, Remark = "Yaz" }, new Season { RecId = 2, Remark = "Kış" } };
            using (var list = new Tours.TourManagement.DefaultPeriodTemplateList())
            {
                list.Show();
                // Two non-overlapping periods of season 1 are saved; the third ends before it
                // begins and is refused with a single message.
                Dialogs.Answer(DialogResult.OK, () => list.newItem.PerformClick(), d => Period(d, 1, new DateTime(2025, 5, 1), new DateTime(2025, 6, 30)));
                Dialogs.Answer(DialogResult.OK, () => list.newItem.PerformClick(), d => Period(d, 1, new DateTime(2025, 7, 1), new DateTime(2025, 8, 31)));
                var refused = Dialogs.Answer(DialogResult.OK, () => list.newItem.PerformClick(), d => Period(d, 1, new DateTime(2025, 9, 30), new DateTime(2025, 9, 1)));
                Assert.Single(refused);
                // Periods of one season gather into a single template, so season 1's template
                // holds two details.
                Assert.Equal(2, BelteTixMain.rClient.GetDefaultPeriodTemplates(1, 0).Single().DefaultPeriodDetails.Count);

                // Editing the second row and moving it to season 2 takes it out of season 1's
                // template and into season 2's, while the list still shows both rows.
                list.gridView1.FocusedRowHandle = 1;
                Dialogs.Answer(DialogResult.OK, () => list.editItem.PerformClick(), d => Period(d, 2, new DateTime(2025, 7, 1), new DateTime(2025, 8, 31)));
                Assert.Single(BelteTixMain.rClient.GetDefaultPeriodTemplates(1, 0).Single().DefaultPeriodDetails);
                Assert.Equal(new DateTime(2025, 7, 1), BelteTixMain.rClient.GetDefaultPeriodTemplates(2, 0).Single().DefaultPeriodDetails.Single().BeginDate);
                Assert.Equal(2, list.gridView1.RowCount);
            }
        }

        /// <summary>
        /// A stock movement of the seeded service from the seeded supplier; a negative quantity
        /// takes stock out.
        /// </summary>
        static void Stock(Form d, int quantity)
        {
            Set(d, "ServiceId", 1);
            Set(d, "SupplierId", 1);
            Set(d, "StockDate", new DateTime(2025, 6, 1));
            Set(d, "Quantity", quantity);
            Save(d);
        }

        [Fact]
        public void A_service_cannot_go_out_of_stock_below_zero()
        {
            TestSession.Start();
            BelteTixMain.ServiceList = new System.Collections.Generic.List<Service> { new Service { RecId = 1, ServiceName = "Yemek" } };
            BelteTixMain.supplierList = new System.Collections.Generic.List<Supplier> { new Supplier { RecId = 1, Title1 = "Lokanta" } };
            using (var list = new ServiceStockTraceList())
            {
                list.Show();
                // Trace: +10, then −4 leaves 6; −7 would leave −1 and is refused, so the stored
                // quantities sum to 6.
                Dialogs.Answer(DialogResult.OK, () => list.newItem.PerformClick(), d => Stock(d, 10));
                Dialogs.Answer(DialogResult.OK, () => list.newItem.PerformClick(), d => Stock(d, -4));
                var refused = Dialogs.Answer(DialogResult.OK, () => list.newItem.PerformClick(), d => Stock(d, -7));
                Assert.Contains(refused, m => m.Contains("Stok yetersiz"));
                Assert.Equal(6, BelteTixMain.rClient.GetServiceStocks().Sum(s => s.Quantity));
            }
        }
    }
}
