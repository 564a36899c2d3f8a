/*
 * Exercises the tour operation, sale check, packet ticket and pending ticket screens by setting
 * their public editors and clicking their items, then checks the results through rClient. Data is
 * seeded through TourData or straight through rClient, and StoreTicket writes a ticket for a tour
 * date. Each test starts a fresh session with TestSession.Start. The first test also grants the
 * "TourOperation" right, and the second clears every right of the user to check that the screen
 * refuses.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BelteTix.Data;
using Xunit;

namespace BelteTix.Tests
{
    /// <summary>The tour operation screens (TourOperation, TourOperation2) and the ticket screens
    /// that write tickets (PacketTicketEdit, SaleSearch, TicketTempForm).</summary>
    public class TourOperationTests
    {
        static readonly DateTime Day = new DateTime(2025, 7, 10);

        /// <summary>
        /// Returns the RecId that UpdateTicket gives back. productId defaults to 0, which sets the
        /// two tickets apart for TourOperation2.
        /// </summary>
        static int StoreTicket(int tourDateId, int adult, int productId = 0) =>
            BelteTixMain.rClient.UpdateTicket(new Ticket { TourDate = tourDateId, Adult = adult, ProductId = productId }, false, false, false, false, false).RecId;

        [Fact]
        public void Tickets_of_a_tour_date_go_on_a_vehicle_and_the_date_is_closed_for_sale()
        {
            TestSession.Start();
            TestSession.Grant("TourOperation");
            var tour = TourData.Tour();
            var date = TourData.Date(tour, Day);
            // The first ticket has 2 adults and no product; the second has 3 adults and product 9.
            int first = StoreTicket(date.RecId, 2), second = StoreTicket(date.RecId, 3, productId: 9);
            using (var screen = new TourOperation())
            {
                screen.Show();
                screen.beginDateEdit.DateTime = Day;
                screen.endDateEdit.DateTime = Day;
                screen.listItem.PerformClick();
                // Both tickets of the day are listed.
                Assert.Equal(2, screen.ticketView.RowCount);

                // A vehicle of the date (the vehicle card that Araç Ekle opens: AddTourVehicleTests).
                BelteTixMain.rClient.UpdateTourVehicle(new TourVehicle { TourDateId = date.RecId, Vehicles = "07 ABC 01", MeetingTime = Day });
                // The vehicle is stored straight through the service, so the list is run again for
                // the screen to see it. It is also read back for the check against the stored
                // vehicle below.
                screen.listItem.PerformClick();
                var vehicle = BelteTixMain.rClient.GetTourVehiclesOfDate(date.RecId).Single();

                screen.ticketView.SelectRow(0);
                screen.ticketView.SelectRow(1);
                // Both rows are selected before assigning, so the vehicle's Adult becomes 2 + 3 =
                // 5.
                screen.assignItem.PerformClick();
                Assert.Equal(5, BelteTixMain.rClient.GetTourVehiclesOfDate(date.RecId).Single().Adult);

                screen.saleItem.PerformClick();
                // The sale item closes the date, and its Lock is read back as 1.
                Assert.Equal(1, BelteTixMain.rClient.GetTourDate(date.RecId).Lock);
                // The same code in lower case at the same meeting time is expected to give
                // ErrorType 1, while the stored vehicle itself gives 0.
                Assert.Equal(1, screen.replaceVehicleControl(new TourVehicle { Vehicles = "07 abc 01", MeetingTime = Day }).ErrorType);
                Assert.Equal(0, screen.replaceVehicleControl(vehicle).ErrorType);
            }
            using (var products = new TourOperation2())
            {
                products.Show();
                products.beginDateEdit.DateTime = Day;
                products.endDateEdit.DateTime = Day;
                products.listItem.PerformClick();
                // TourOperation2 lists one row only, the ticket with product 9.
                Assert.Equal(second, ((Ticket)products.ticketView.GetRow(0)).RecId);
                Assert.Equal(1, products.ticketView.RowCount);
            }
            // This keeps the check against second meaningful: the two tickets must have different
            // RecIds.
            Assert.NotEqual(first, second);
        }

        [Fact]
        public void Without_the_right_no_vehicle_is_added()
        {
            TestSession.Start();
            // With no rights left, the new vehicle item must refuse.
            BelteTixMain.bizimUser.UserRights.Clear();
            var tour = TourData.Tour();
            var date = TourData.Date(tour, Day);
            using (var screen = new TourOperation())
            {
                screen.Show();
                screen.beginDateEdit.DateTime = Day;
                screen.endDateEdit.DateTime = Day;
                screen.listItem.PerformClick();
                screen.vehicleCodeEdit.Text = "07 ABC 01";
                // Exactly one message is expected, and no vehicle may be stored for the date.
                var refused = Dialogs.Answer(DialogResult.OK, () => screen.newVehicleItem.PerformClick());
                Assert.Single(refused);
                Assert.Empty(BelteTixMain.rClient.GetTourVehiclesOfDate(date.RecId));
            }
        }

        [Fact]
        public void A_packet_ticket_takes_the_tours_price_of_the_day_and_a_closed_date_takes_none()
        {
            TestSession.Start();
            var tour = TourData.Tour();
            // The in-memory currency list gives currency 1 the code that the price label shows.
            BelteTixMain.currencyList = new List<Currency> { new Currency { RecId = 1, CurencyCode = "EUR" } };
            // The price covers Day - 5 to Day + 5, at 40 per adult and 20 per child.
            BelteTixMain.rClient.UpdateTourPrice(new TourPrice { Tour = tour.RecId, BeginDate = Day.AddDays(-5), EndDate = Day.AddDays(5), AdultPrice = 40, ChildPrice = 20, Currency = 1 });
            using (var check = new SaleSearch())
            {
                check.Show();
                check.tourEdit.EditValue = tour.RecId;
                check.dateEdit.DateTime = Day;
                check.adultEdit.EditValue = 2;
                check.childEdit.EditValue = 1;
                check.searchButton.PerformClick();
                // The expected total is 2 × 40 + 1 × 20 = 100, followed by the currency code.
                Assert.Equal("100 EUR", check.priceLabel.Text);
                // Day + 30 falls outside the stored price period, so the label must carry the
                // no-price text.
                check.dateEdit.DateTime = Day.AddDays(30);
                check.searchButton.PerformClick();
                Assert.Contains("fiyatı yok", check.priceLabel.Text);
            }
            using (var entry = new PacketTicketEdit())
            {
                entry.Show();
                entry.tourEdit.EditValue = tour.RecId;
                entry.dateEdit.DateTime = Day;
                entry.adultEdit.EditValue = 2;
                entry.saveButton.PerformClick();
                var date = BelteTixMain.rClient.GetOperationTourDates(Day, Day, tour.RecId).Single();
                var ticket = BelteTixMain.rClient.GetTicketlist(date.RecId).Single();
                // The ticket is priced at 2 adults × 40 = 80, and the tour date found for the day
                // counts those 2 adults.
                Assert.Equal(80, ticket.TourPrice);
                Assert.Equal(2, date.Adult);

                // Once sale is closed on the date, a second save must be refused with a label
                // containing "kapalı", and the ticket count stays at one.
                BelteTixMain.rClient.SetTourDateSale(date.RecId, false);
                entry.saveButton.PerformClick();
                Assert.Contains("kapalı", entry.resultLabel.Text);
                Assert.Single(BelteTixMain.rClient.GetTicketlist(date.RecId));
            }
        }

        [Fact]
        public void A_pending_web_ticket_is_taken_in_or_rejected()
        {
            TestSession.Start();
            // Both pending tickets have no tour date, only a sales date. One has 1 adult and the
            // other 2 adults.
            int taken = BelteTixMain.rClient.UpdateTicket(new Ticket { Pending = true, SalesDate = Day, Adult = 1 }, false, false, false, false, false).RecId;
            int rejected = BelteTixMain.rClient.UpdateTicket(new Ticket { Pending = true, SalesDate = Day, Adult = 2 }, false, false, false, false, false).RecId;
            using (var screen = new TicketTempForm())
            {
                screen.Show();
                screen.beginDateEdit.DateTime = Day;
                screen.endDateEdit.DateTime = Day;
                screen.listItem.PerformClick();
                Assert.Equal(2, screen.gridView1.RowCount);
                screen.gridView1.FocusedRowHandle = 0;
                screen.acceptItem.PerformClick();
                // Accepting removes the first row from the list, so row 0 is focused again to
                // reach the other ticket, and the reject confirmation is answered Yes.
                screen.gridView1.FocusedRowHandle = 0;
                Dialogs.Answer(DialogResult.Yes, () => screen.rejectItem.PerformClick());
                Assert.Equal(0, screen.gridView1.RowCount);
            }
            // The accepted ticket is no longer pending, and the rejected one is marked Deleted = 1
            // rather than removed.
            Assert.False(BelteTixMain.rClient.GetTicket(taken).Pending);
            Assert.Equal(1, BelteTixMain.rClient.GetTicket(rejected).Deleted);
        }
    }
}
