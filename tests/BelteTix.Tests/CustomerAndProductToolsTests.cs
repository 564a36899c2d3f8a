/*
 * Exercises five screens: customer merging, SMS sending, product plan templates, the tour customer
 * list and tour service follow-up. Each test starts a fresh session, seeds rows through the client
 * or StoreSeed, drives the form's editors and bar items directly, and checks the outcome by
 * reading it back through BelteTixMain.rClient or from the grid. Message boxes are answered
 * through Dialogs.Answer with a fixed result. Where a refusal is expected, the test asserts that
 * exactly one message was shown and that nothing changed.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using BelteTix.Data;
using Xunit;

namespace BelteTix.Tests
{
    /// <summary>Customer merging, the SMS window, the product plan, the customer ticket list and the tour service follow-up.</summary>
    public class CustomerAndProductToolsTests
    {
        [Fact]
        public void Merging_customers_moves_their_tickets_to_the_one_that_stays_and_two_same_cards_are_refused()
        {
            TestSession.Start();
            // Two customers whose names differ only in their Turkish letters; the second one is
            // merged into the first.
            int keep = BelteTixMain.rClient.UpdateCustomer(new Customer { Name = "Ayşe", Surname = "Yılmaz" }).RecId;
            int drop = BelteTixMain.rClient.UpdateCustomer(new Customer { Name = "Ayse", Surname = "Yilmaz" }).RecId;
            // The ticket link belongs to the customer being dropped, so the merge must move it.
            var ticketCustomer = StoreSeed.Row(new TicketCustomer { Customer = drop, Ticket = 1 });
            using (var form = new Settings.MergeCustomersForm())
            {
                form.Show();
                form.keepEdit.EditValue = keep;
                // The same card in both editors is expected to be refused with exactly one
                // message, which is answered OK.
                form.dropEdit.EditValue = keep;
                var refused = Dialogs.Answer(DialogResult.OK, () => form.mergeButton.PerformClick());
                Assert.Single(refused);
                form.dropEdit.EditValue = drop;
                // Yes answers the merge confirmation.
                Dialogs.Answer(DialogResult.Yes, () => form.mergeButton.PerformClick());
            }
            // Only the kept customer remains in the customer list.
            Assert.Equal(new[] { keep }, BelteTixMain.rClient.GetCustomerlist().Select(c => c.RecId));
            // The link is found again by its own RecId among ticket 1's customers; it must now
            // point to the kept customer.
            Assert.Equal(keep, BelteTixMain.rClient.GetTicketCustomer(new System.Collections.Generic.List<int?> { 1 }).Single(c => c.RecId == ticketCustomer.RecId).Customer);
        }

        [Fact]
        public void The_customer_ticket_list_shows_the_guests_of_the_days_tickets_as_the_ticket_save_keeps_them()
        {
            TestSession.Start();
            var day = DateTime.Today.AddDays(3);
            var date = TourData.Date(TourData.Tour(), day);
            // Two tickets on the same tour date, each with two guests sharing a surname, give four
            // names in "name surname" form.
            foreach (var pair in new[] { ("Ali", "Ayşe"), ("Jane", "John") })
                TourData.Ticket(date, 2, more: t => t.TicketCustomers = new System.Collections.Generic.List<TicketCustomer>
                    { new TicketCustomer { Customer1 = ReportData.Guest(pair.Item1, "Veli") }, new TicketCustomer { Customer1 = ReportData.Guest(pair.Item2, "Veli") } });
            using (var screen = new TourCustomerDetail())
            {
                screen.Show();
                screen.beginDateEdit.DateTime = day;
                screen.endDateEdit.DateTime = day;
                screen.listItem.PerformClick();
                var names = Enumerable.Range(0, screen.gridView1.RowCount).Select(h => ((TourCustomerRow)screen.gridView1.GetRow(h)).CustomerName);
                // The names are sorted ordinally, so the check does not depend on the grid's row
                // order or on culture rules for Turkish letters.
                Assert.Equal(new[] { "Ali Veli", "Ayşe Veli", "Jane Veli", "John Veli" }, names.OrderBy(n => n, StringComparer.Ordinal));
            }
        }

        [Fact]
        public void An_sms_needs_the_account_of_the_parameters_and_marks_the_transport_job_notified()
        {
            TestSession.Start();
            int job = BelteTixMain.rClient.UpdateTransportVehicle(new TransportVehicle()).RecId;
            // With no SMS user set, sending is expected to be refused with one message, and the
            // job's Sms flag stays false.
            BelteTixMain.RenlatorParamater.SMSUser = null;
            using (var sms = new SMSForm { isTransport = true, RecId = job })
            {
                sms.textEdit1.Text = "05321234567";
                sms.textBox1.Text = "Yarın 08:00 Antalya Havalimanı";
                sms.Show();
                var refused = Dialogs.Answer(DialogResult.OK, () => sms.sendButton.PerformClick());
                Assert.Single(refused);
                Assert.False(BelteTixMain.rClient.GetTransportVehicle(job).Sms);

                // Once the user and password are set, the same send marks the transport job as
                // notified.
                BelteTixMain.RenlatorParamater.SMSUser = "belte";
                BelteTixMain.RenlatorParamater.SMSPassword = "x";
                sms.sendButton.PerformClick();
            }
            Assert.True(BelteTixMain.rClient.GetTransportVehicle(job).Sms);
        }

        [Fact]
        public void A_plan_template_is_put_on_a_product_day_after_day()
        {
            TestSession.Start();
            var product = new Hotel { HotelName = "Kapadokya Paketi", IsProduct = 1 };
            product.RecId = BelteTixMain.rClient.UpdateHotel(product).RecId;
            // The product is made the only entry of BelteTixMain.hotelList.
            BelteTixMain.hotelList = new System.Collections.Generic.List<Hotel> { product };
            // Template KAP3 has two lines: a hotel stay of 2 days, then a tour of 1 day.
            BelteTixMain.rClient.UpdateProductTemplateDetail(new ProductPlanTemplateDetail { TemplateCode = "KAP3", HotelId = 5, StayDay = 2 });
            BelteTixMain.rClient.UpdateProductTemplateDetail(new ProductPlanTemplateDetail { TemplateCode = "KAP3", TourId = 7, StayDay = 1 });
            using (var form = new ProductReservationForm())
            {
                form.Show();
                form.productEdit.EditValue = product.RecId;
                form.templateEdit.EditValue = "KAP3";
                form.firstDayEdit.DateTime = new DateTime(2025, 9, 1);
                form.applyItem.PerformClick();
                // One grid row for each template line.
                Assert.Equal(2, form.gridView1.RowCount);
            }
            var plan = BelteTixMain.rClient.GetProductDailyPlans(product.RecId);
            // The first line lands on the first day, 1 September; its 2-day stay puts the next
            // line on 1 + 2 = 3 September.
            Assert.Equal(new[] { new DateTime(2025, 9, 1), new DateTime(2025, 9, 3) }, plan.Select(p => p.PlanDate));
            Assert.Equal(7, plan[1].TourId);
        }

        [Fact]
        public void A_tour_dates_service_is_marked_arranged_with_a_note()
        {
            TestSession.Start();
            var day = new DateTime(2025, 7, 10);
            int tourId = TourData.Tour("EFS", "Efes").RecId;
            // Adult 10 and Child 2 give the row's Pax of 12.
            StoreSeed.Row(new TourDate { TourId = tourId, TourDate1 = day, Adult = 10, Child = 2 });
            // The charge runs from 30 days before to 30 days after the tour day, so the tour day
            // falls inside it.
            BelteTixMain.rClient.UpdateTourCharge(new TourCharge { TourId = tourId, ServisId = 4, SupplierId = 6, BeginDate = day.AddDays(-30), EndDate = day.AddDays(30) });
            using (var screen = new TourServiceFollowEdit())
            {
                screen.Show();
                screen.beginDateEdit.DateTime = day;
                screen.endDateEdit.DateTime = day;
                screen.listItem.PerformClick();
                var row = (TourServiceRow)screen.gridView1.GetRow(0);
                Assert.Equal((12, false), (row.Pax, row.Arranged));
                // The row is focused first so the arranged action and the remark apply to it.
                screen.gridView1.FocusedRowHandle = 0;
                screen.remarkEdit.Text = "Öğle yemeği 12:30";
                screen.arrangedItem.PerformClick();
                row = (TourServiceRow)screen.gridView1.GetRow(0);
                Assert.Equal((true, "Öğle yemeği 12:30"), (row.Arranged, row.Remark));
            }
        }
    }
}
