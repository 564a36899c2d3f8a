/*
 * Drives the reservation card (ReservationEdit) the way a user would, opening it from a shown
 * ReservationList and asserting what reaches storage through BelteTixMain.rClient. Each test seeds
 * data first with ReportData, TicketData or rClient calls, and fills the BelteTixMain lookup lists
 * the card reads (flights, hotels, countries, service types) before the card opens. It then clicks
 * the card's bar buttons and edits its grids, gridView4 for guests and gridView6 for lines.
 * Dialogs.Answer answers the message boxes and child forms those clicks raise, and its result
 * holds the messages shown. Three private helpers build the stored package, guest or locked-line
 * reservations that several tests share.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BelteTix.Data;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using BelteTix.Reports;
using Xunit;
using static BelteTix.Tests.ResStopSaleListTests;

namespace BelteTix.Tests
{
    /// <summary>The reservation card's guest grid and line tools, the card opened as the reservation list's New opens it.</summary>
    public class ReservationEditGuestsTests
    {
        /// <summary>
        /// A stored guest is picked into a new card through the chooser behind barButtonItem5, then
        /// given an arrival flight and a departure hotel in gridView4; the test checks that both
        /// ids come back from storage after the save.
        /// </summary>
        [Fact]
        public void A_guests_arrival_flight_and_departure_hotel_typed_into_the_guest_grid_are_saved_with_the_reservation()
        {
            // Start prepares the session the card needs; the returned authority is ignored here
            // because a new card is opened rather than a stored one.
            ReservationEditTests.Start();
            var tui = ReportData.Operator("TUI");
            var hotel = ReportData.Hotel("Sun Beach");
            var flight = new Flight { FlightCode = "XQ 140", BeginDate = new DateTime(2031, 1, 1), EndDate = new DateTime(2031, 12, 31) };
            // The id comes from the record the update returns, so the stored flight's id is set on
            // the object before the grid and the assertion use it.
            flight.RecId = BelteTixMain.rClient.UpdateFlight(flight).RecId;
            // The grid's flight list is built from BelteTixMain.FlightList, so it is replaced with
            // just the stored flight before the card opens.
            BelteTixMain.FlightList = new List<Flight> { flight };
            var guest = ReportData.Guest("Ayşe", "Yılmaz");
            guest.RecId = BelteTixMain.rClient.UpdateCustomer(guest).RecId;
            using (var list = new ReservationList())
            {
                list.Show();
                var card = ReservationEditTests.OpenNew(list, new DateTime(2031, 6, 1), new DateTime(2031, 6, 8));
                // barButtonItem5 opens a chooser form; the handler focuses the chooser's first row
                // and clicks selectButton, and OK answers whatever dialog closes the chooser,
                // which adds the chosen guest as gridView4's first row.
                Dialogs.Answer(DialogResult.OK, () => Field<BarButtonItem>(card, "barButtonItem5").PerformClick(), choose =>
                {
                    Field<GridView>(choose, "gridView1").FocusedRowHandle = 0;
                    Field<SimpleButton>(choose, "selectButton").PerformClick();
                });
                var guests = Field<GridView>(card, "gridView4");
                guests.FocusedRowHandle = 0;
                // The arrival flight cell is written straight with the flight's id, while the
                // departure hotel cell below is picked by the text the user would type.
                guests.SetRowCellValue(0, guests.Columns.ColumnByName("colSrc1ID"), flight.RecId);
                GridUser.Pick(guests, "colTrg2ID", "SUN");

                // Operator and voucher are entered because the saved reservation is looked up
                // again by that voucher and operator.
                ReservationEditTests.Enter(card, "operatorSearchLookUpEdit", tui.RecId);
                ReservationEditTests.Enter(card, "txtVoucher", "V500");
                // barButtonItem1 saves the card, with any question it asks answered Yes.
                Dialogs.Answer(DialogResult.Yes, () => Field<BarButtonItem>(card, "barButtonItem1").PerformClick());
                var stored = BelteTixMain.rClient.GetReservationByVoucher("V500", tui.RecId);
                // Assert.Single also proves that the save neither duplicated nor dropped the guest
                // row.
                var storedGuest = Assert.Single(BelteTixMain.rClient.GetReservationService1(stored.RecId).ReservationCustomers);
                Assert.Equal((flight.RecId, hotel.RecId), (storedGuest.SrcFlightId.Value, storedGuest.TrgHotelId.Value));
                // The card may already have closed itself after saving, so it is closed only when
                // still alive.
                if (!card.IsDisposed) card.Close();
            }
        }

        /// <summary>
        /// The group wizard behind barButtonItem22 turns one name and a pax count into that many
        /// guest rows; with pax 3 the grid numbers them 1, 2 and 3, and all three are stored under
        /// the group's last name.
        /// </summary>
        [Fact]
        public void A_group_entered_in_the_group_guest_wizard_adds_one_guest_per_pax_saved_with_the_reservation()
        {
            ReservationEditTests.Start();
            var tui = ReportData.Operator("TUI");
            using (var list = new ReservationList())
            {
                list.Show();
                var card = ReservationEditTests.OpenNew(list, new DateTime(2031, 6, 1), new DateTime(2031, 6, 8));
                Dialogs.Answer(DialogResult.OK, () => Field<BarButtonItem>(card, "barButtonItem22").PerformClick(), form =>
                {
                    var wizard = (GroupReservationCustomerWizard)form;
                    wizard.firstNameTextEdit.EditValue = "Grup";
                    wizard.lastNameTextEdit.EditValue = "Schmidt";
                    // The pax count of 3 is what must become three rows in gridView4 and three
                    // stored guests.
                    wizard.paxSpinEdit.EditValue = 3;
                    // Ticking arrival is what makes each stored guest carry SrcTransfer 1 while
                    // TrgTransfer stays 0.
                    wizard.arrivalCheckEdit.Checked = true;
                    wizard.okButton.PerformClick();
                });
                var shown = Field<GridView>(card, "gridView4");
                // bndOrder numbers the guests in grid order starting at 1, so a pax of 3 shows 1,
                // 2, 3.
                Assert.Equal(new object[] { 1, 2, 3 }, Enumerable.Range(0, shown.RowCount).Select(i => shown.GetRowCellValue(i, shown.Columns.ColumnByName("bndOrder"))));

                ReservationEditTests.Enter(card, "operatorSearchLookUpEdit", tui.RecId);
                ReservationEditTests.Enter(card, "txtVoucher", "V600");
                Dialogs.Answer(DialogResult.Yes, () => Field<BarButtonItem>(card, "barButtonItem1").PerformClick());
                var stored = BelteTixMain.rClient.GetReservationByVoucher("V600", tui.RecId);
                var guests = BelteTixMain.rClient.GetReservationService1(stored.RecId).ReservationCustomers;
                Assert.Equal(3, guests.Count);
                // Each guest must have an arrival transfer, no departure transfer, and a departure
                // transfer date equal to the card's end date, which is the eighth day given to
                // OpenNew.
                Assert.All(guests, g => Assert.Equal(("Schmidt", (byte?)1, (byte?)0, new DateTime(2031, 6, 8)),
                    (BelteTixMain.rClient.GetCustomer(g.CustomerId.Value).LastName, g.SrcTransfer, g.TrgTransfer, g.TrgTransferDate.Value)));
                if (!card.IsDisposed) card.Close();
            }
        }

        [Fact]
        public void The_line_status_filters_show_only_the_lines_of_their_types()
        {
            // The authority Start returns is needed by OpenStored to open a stored reservation on
            // the card.
            int authority = ReservationEditTests.Start();
            var tui = ReportData.Operator("TUI");
            var hotel = ReportData.Hotel("Sun Beach");
            // a sale line, a matched line, a cancelled line and a type 4 line of one reservation
            var line = ReportData.Reservation(tui, hotel, "V1", new DateTime(2031, 6, 5), 7, 2, more: d => d.ReservationType = 1);
            // Each extra line takes its type as its order number too, so the four lines get
            // distinct order numbers 1 to 4.
            foreach (byte type in new byte[] { 2, 3, 4 })
                ReportData.Stay(line, hotel, new DateTime(2031, 6, 5), 7, 2, d => { d.ReservationType = type; d.OrderNumber = type; });
            using (var list = new ReservationList())
            {
                list.Show();
                var card = ReservationEditTests.OpenStored(list, tui, line, authority);
                var lines = Field<GridView>(card, "gridView6");
                // Sorting the shown types makes each comparison independent of the grid's row
                // order.
                byte[] Shown() => Enumerable.Range(0, lines.RowCount).Select(i => ((ReservationDetail)lines.GetRow(i)).ReservationType.Value).OrderBy(t => t).ToArray();
                // Without a filter button pressed, the card shows types 1 and 2 and hides types 3
                // and 4.
                Assert.Equal(new byte[] { 1, 2 }, Shown());
                // Each button narrows the grid to one type: barButtonItem14 to 3, barButtonItem15
                // to 1, barButtonItem16 to 2 and barButtonItem23 to 4.
                Field<BarButtonItem>(card, "barButtonItem14").PerformClick();
                Assert.Equal(new byte[] { 3 }, Shown());
                Field<BarButtonItem>(card, "barButtonItem15").PerformClick();
                Assert.Equal(new byte[] { 1 }, Shown());
                Field<BarButtonItem>(card, "barButtonItem16").PerformClick();
                Assert.Equal(new byte[] { 2 }, Shown());
                Field<BarButtonItem>(card, "barButtonItem23").PerformClick();
                Assert.Equal(new byte[] { 4 }, Shown());
                // barButtonItem17 returns to the opening view of types 1 and 2, so the filters do
                // not stack.
                Field<BarButtonItem>(card, "barButtonItem17").PerformClick();
                Assert.Equal(new byte[] { 1, 2 }, Shown());
                card.Dispose();
            }
        }

        [Fact]
        public void A_line_moved_up_and_down_on_the_card_swaps_its_order_with_its_neighbour_and_is_saved_so()
        {
            int authority = ReservationEditTests.Start();
            var tui = ReportData.Operator("TUI");
            var hotel = ReportData.Hotel("Sun Beach");
            // The two lines start with order numbers 1 and 2, so the first sits at row 0 and the
            // second at row 1.
            var first = ReportData.Reservation(tui, hotel, "V1", new DateTime(2031, 6, 5), 7, 2, more: d => { d.ReservationType = 1; d.OrderNumber = 1; });
            var second = ReportData.Stay(first, hotel, new DateTime(2031, 6, 5), 7, 2, d => { d.ReservationType = 1; d.OrderNumber = 2; });
            using (var list = new ReservationList())
            {
                list.Show();
                var card = ReservationEditTests.OpenStored(list, tui, first, authority);
                var lines = Field<GridView>(card, "gridView6");
                // At reads the line id at a grid row, so the swaps are checked by identity rather
                // than by order number.
                int At(int row) => ((ReservationDetail)lines.GetRow(row)).RecId;
                lines.FocusedRowHandle = 1;
                // barButtonItem18 moves the focused line up: the line at row 1 swaps with row 0,
                // and the focus follows it to row 0.
                Field<BarButtonItem>(card, "barButtonItem18").PerformClick();
                Assert.Equal((second.RecId, first.RecId, 0), (At(0), At(1), lines.FocusedRowHandle));
                // barButtonItem19 moves it back down, restoring the first order and leaving the
                // focus on row 1.
                Field<BarButtonItem>(card, "barButtonItem19").PerformClick();
                Assert.Equal((first.RecId, second.RecId, 1), (At(0), At(1), lines.FocusedRowHandle));
                // Moving the second line up once more leaves it first, so the save must store
                // order 1 for it and 2 for the original first line.
                lines.FocusedRowHandle = 1;
                Field<BarButtonItem>(card, "barButtonItem18").PerformClick();

                Dialogs.Answer(DialogResult.Yes, () => Field<BarButtonItem>(card, "barButtonItem1").PerformClick());
                // After the final up move the second line leads, so the stored order numbers are
                // reversed: 2 for the first line and 1 for the second.
                Assert.Equal(((short?)2, (short?)1), (BelteTixMain.rClient.GetReservationDetail(first.RecId).OrderNumber, BelteTixMain.rClient.GetReservationDetail(second.RecId).OrderNumber));
                if (!card.IsDisposed) card.Close();
            }
        }

        /// <summary>A stored reservation of one guest whose line sells a package: its first day a night at a hotel
        /// (and the seeded tour when asked); its line's card opened from the list and the line's daily plan opened.</summary>
        static (TicketData seed, Hotel stay, ReservationList list, ReservationEdit card, CreateProductDailyPlanForm plan) OpenPackagePlan(bool withTour)
        {
            // This helper builds its own session through TestSession and TicketData instead of
            // ReservationEditTests.Start, and grants the Reservations right to get the authority
            // OpenStored needs.
            TestSession.Start();
            int authority = TestSession.Grant("Reservations");
            var seed = TicketData.Seed();
            ReservationListTests.CodeCaptions("Reservations");
            // The hotel is placed in the single region the seed holds; Single throws if the seed
            // holds no region or more than one.
            var stay = ReportData.Hotel("Deniz", BelteTixMain.regionList.Single().RecId);
            // Day 1 of the plan always books a night at the hotel (operation type 1 carrying a
            // HotelId); with withTour it also gets the seeded tour (operation type 2 carrying a
            // TourId).
            var days = new List<ProductDailyPlan> { new ProductDailyPlan { StayDay = 1, OperationType = 1, HotelId = stay.RecId } };
            if (withTour) days.Add(new ProductDailyPlan { StayDay = 1, OperationType = 2, TourId = seed.Tour.RecId });
            var product = new Hotel { HotelCode = "PKT", HotelName = "Paket", ProductDailyPlans = days };
            product.RecId = BelteTixMain.rClient.UpdateHotel(product).RecId;
            // hotelList is reloaded so the card can find the package product just stored.
            BelteTixMain.hotelList = BelteTixMain.rClient.GetHotellist();
            var guest = ReportData.Guest("Ayşe", "Yılmaz");
            guest.Titler = "Mrs"; // a guest added on the card has the title its wizard gives
            guest.RecId = BelteTixMain.rClient.UpdateCustomer(guest).RecId;
            // The line sells the package through ProductId and starts on TicketData.Day, the same
            // day TicketsOfDay later searches.
            var line = ReportData.Reservation(seed.Operator, stay, "V700", TicketData.Day, 3, 1, more: d => { d.ReservationType = 1; d.ProductId = product.RecId; });
            var reservation = BelteTixMain.rClient.GetReservationService1(line.ReservationId.Value);
            // The guest is flagged Added and the reservation Modified before UpdateReservation,
            // which stores the guest on the reservation.
            reservation.ReservationCustomers = new List<ReservationCustomer> { new ReservationCustomer { CustomerId = guest.RecId, Customer = guest, State = State.Added } };
            reservation.State = State.Modified;
            BelteTixMain.rClient.UpdateReservation(reservation);
            var list = new ReservationList();
            list.Show();
            var card = ReservationEditTests.OpenStored(list, seed.Operator, line, authority);
            // The daily plan button acts on the focused line, so row 0, the only line, is focused
            // first.
            Field<GridView>(card, "gridView6").FocusedRowHandle = 0;
            Field<BarButtonItem>(card, "barButtonItem21").PerformClick();
            // The plan form opens without a dialog, so the most recently opened
            // CreateProductDailyPlanForm among the open forms is taken as the one just opened.
            return (seed, stay, list, card, Application.OpenForms.OfType<CreateProductDailyPlanForm>().Last());
        }

        /// <summary>
        /// Lists the tickets of the seeded tour on TicketData.Day, with the sale window left open
        /// from DateTime.MinValue to DateTime.MaxValue; the package tests count the result.
        /// </summary>
        static List<Ticket> TicketsOfDay(TicketData seed) => BelteTixMain.rClient.GetTicketlistBetweenDate(TicketData.Day, TicketData.Day, seed.Tour.RecId, 0, DateTime.MinValue, DateTime.MaxValue, 0, 0, 0);

        [Fact]
        public void A_package_lines_daily_plan_created_from_the_card_sells_each_guest_a_ticket_for_its_tour_day()
        {
            // The tuple hands back the list as well as the card so the using block below disposes
            // the list after each test.
            var (seed, stay, list, card, plan) = OpenPackagePlan(withTour: true);
            using (list)
            {
                // No message may appear while the plan is created.
                Assert.Empty(Dialogs.Answer(DialogResult.OK, () => plan.createButton.PerformClick()));

                // One guest on a one-tour day must give exactly one ticket, carrying the line's
                // voucher, the seeded tour date and the package's hotel.
                var ticket = Assert.Single(TicketsOfDay(seed));
                Assert.Equal(("V700", seed.Date.RecId, stay.RecId, 50.0), (ticket.Voucher, ticket.TourDate, ticket.Hotel, ticket.TourPrice));
                card.Dispose();
            }
        }

        [Fact]
        public void A_daily_plan_without_a_tour_day_is_refused_and_sells_no_ticket()
        {
            var (seed, _, list, card, plan) = OpenPackagePlan(withTour: false);
            using (list)
            {
                // A plan with no tour day stops with this single message.
                Assert.Equal(new[] { "Planda tur yok" }, Dialogs.Answer(DialogResult.OK, () => plan.createButton.PerformClick()));
                // The refused plan stays open, so it is disposed here along with the card.
                Assert.False(plan.IsDisposed);
                Assert.Empty(TicketsOfDay(seed));
                plan.Dispose();
                card.Dispose();
            }
        }

        [Fact]
        public void The_room_order_and_the_voucher_opened_from_the_card_show_its_focused_line()
        {
            // The line is the card's only one, and both the room order and the voucher are opened
            // for the focused row 0.
            int authority = ReservationEditTests.Start();
            var tui = ReportData.Operator("TUI");
            var hotel = ReportData.Hotel("Sun Beach");
            var line = ReportData.Reservation(tui, hotel, "V800", new DateTime(2031, 6, 5), 7, 2, more: d => d.ReservationType = 1);
            using (var list = new ReservationList())
            {
                list.Show();
                var card = ReservationEditTests.OpenStored(list, tui, line, authority);
                Field<GridView>(card, "gridView6").FocusedRowHandle = 0;
                DevExpress.XtraReports.UI.XtraReport slip = null;
                // barButtonItem4 opens a form whose barButtonItem5 previews a report; Previewed
                // captures that report, and no message may appear on the way.
                Assert.Empty(Dialogs.Answer(DialogResult.OK, () => Field<BarButtonItem>(card, "barButtonItem4").PerformClick(), f =>
                {
                    slip = ReportScreen.Previewed(() => ReportScreen.Click(f, "barButtonItem5"));
                    f.Close();
                }));
                // The focused line's voucher must lead one of the report's printed rows.
                Assert.Contains(ReportScreen.Lines(slip), l => l.Length > 0 && l[0] == "V800");

                HotelVoucherRow voucher = null;
                // barButtonItem13 opens the voucher filter, whose Rows must hold exactly one row
                // for the focused line.
                Dialogs.Answer(DialogResult.OK, () => Field<BarButtonItem>(card, "barButtonItem13").PerformClick(), f =>
                {
                    voucher = ((_017_HotelVoucherFilter)f).Rows.Cast<HotelVoucherRow>().Single();
                    f.Close();
                });
                Assert.Equal(("V800", "Sun Beach"), (voucher.Voucher, voucher.HotelName));
                card.Dispose();
            }
        }

        /// <summary>The country and the transfer type the guest grid offers (before the card opens).</summary>
        internal static void GuestCodes()
        {
            // The country list is set straight with id 49, so guest rows can take country 49 or
            // pick it by the code TypeIn types.
            BelteTixMain.CountryList = new List<Country> { new Country { RecId = 49, CountryCode = "DE" } };
            // The service type is stored first and the list then reloaded, so the transfer type
            // columns can offer it by its remark.
            BelteTixMain.rClient.UpdateServiceType(new ServiceType { Code = "SHT", Remark = "Shuttle", SType = 1 });
            BelteTixMain.ServiceType = BelteTixMain.rClient.GetServiceTypeList();
        }

        /// <summary>Types Mr Hans Müller's title, name, country, hotels and transfer types into the guest grid's focused row.</summary>
        internal static void TypeIn(GridView guests)
        {
            // Title and names are plain text cells, so they are written directly into the focused
            // row.
            foreach (var (column, text) in new[] { ("colTitle", "Mr"), ("colFirstname", "Hans"), ("colLastname", "Müller") })
                guests.SetRowCellValue(guests.FocusedRowHandle, guests.Columns.ColumnByName(column), text);
            // Country, hotels and transfer types are lookup cells, so GridUser.Pick chooses them
            // by the text a user would see.
            foreach (var (column, text) in new[] { ("colCustomer5", "DE"), ("colSrc2ID", "SUN"), ("colTrg2ID", "SUN"), ("colSrcTransferType", "Shuttle"), ("colTrgTransferType", "Shuttle") })
                GridUser.Pick(guests, column, text);
        }

        /// <summary>
        /// With only a title typed, validating the new row must list every missing field in one
        /// message; once TypeIn completes the row it passes, and after a room is taken and the card
        /// saved, the guest is stored and linked to that room.
        /// </summary>
        [Fact]
        public void A_guest_typed_into_a_new_row_is_refused_without_name_country_or_transfer_and_saved_once_complete_with_a_room_for_it()
        {
            int authority = ReservationEditTests.Start();
            var tui = ReportData.Operator("TUI");
            var hotel = ReportData.Hotel("Sun Beach");
            // GuestCodes must run before OpenNew because it fills the lookup lists the card reads.
            GuestCodes();
            using (var list = new ReservationList())
            {
                list.Show();
                var card = ReservationEditTests.OpenNew(list, new DateTime(2031, 6, 1), new DateTime(2031, 6, 8));
                var guests = Field<GridView>(card, "gridView4");
                guests.AddNewRow();
                void Type(string column, object value) => guests.SetRowCellValue(guests.FocusedRowHandle, guests.Columns.ColumnByName(column), value);
                Type("colTitle", "Mr");
                // UpdateCurrentRow validates the row; the single message must contain each rule
                // text below, and Assert.Contains checks each one as a substring.
                var refused = Assert.Single(Dialogs.Answer(DialogResult.OK, () => guests.UpdateCurrentRow()));
                foreach (var rule in new[] { "isim girmediniz", "Soyad girmediniz", "Ülke seçmediniz", "Otel,Uçak,Bölge den Birini Seçmelisiniz", "Geliş Transfer Tipini Giriniz" })
                    Assert.Contains(rule, refused);

                TypeIn(guests);
                // The completed row must save without any message.
                Assert.Empty(Dialogs.Answer(DialogResult.OK, () => guests.UpdateCurrentRow()));

                ReservationEditTests.Enter(card, "operatorSearchLookUpEdit", tui.RecId);
                ReservationEditTests.Enter(card, "txtVoucher", "V900");
                // a room at the hotel for the guest, taken on its line card
                Dialogs.Answer(DialogResult.OK, () => Field<BarButtonItem>(card, "barButtonItem2").PerformClick(), form =>
                {
                    ReservationDetailEditTests.Type(form, "hotelSearchLookUpEdit", hotel.RecId);
                    // Ticking the first row of gridView17 attaches the line card's choice before
                    // its barButtonItem1 saves the line.
                    Field<GridView>(form, "gridView17").SetRowCellValue(0, "check", true);
                    Field<BarButtonItem>(form, "barButtonItem1").PerformClick();
                    if (!form.IsDisposed) form.Close();
                });
                Dialogs.Answer(DialogResult.Yes, () => Field<BarButtonItem>(card, "barButtonItem1").PerformClick());
                // The reservation is read back whole through its id to reach both its guests and
                // its lines.
                var stored = BelteTixMain.rClient.GetReservationService1(BelteTixMain.rClient.GetReservationByVoucher("V900", tui.RecId).RecId);
                var guest = Assert.Single(stored.ReservationCustomers);
                var customer = BelteTixMain.rClient.GetCustomer(guest.CustomerId.Value);
                // The departure hotel picked as text in TypeIn must come back as the hotel's id on
                // the stored guest.
                Assert.Equal(("Hans", "Müller", "Mr", hotel.RecId), (customer.FirstName, customer.LastName, customer.Titler, guest.SrcHotelId.Value));
                var line = Assert.Single(stored.ReservationDetails);
                // The stored line carries the hotel and exactly one guest, the customer typed into
                // the grid.
                Assert.Equal((hotel.RecId, guest.CustomerId), (line.HotelId.Value, Assert.Single(line.ReservationDetailCustomers).CustomerId));
                if (!card.IsDisposed) card.Close();

                // with an extra charge stored on each side of the room, the card opened again numbers its guest and totals the extras
                ReservationEditTests.StoreExtras(line.RecId, 25, 40);
                card = ReservationEditTests.OpenStored(list, tui, line, authority);
                // Cells reads the first row of each named column: the guest numbered 1, and the
                // line's buy and sale extras totalling 25 and 40.
                Assert.Equal(new object[] { 1, 25.0, 40.0 }, ReservationEditTests.Cells(card, ("gridView4", "bndOrder"), ("gridView6", "ExtraUnboundBuyCol1"), ("gridView6", "ExtraUnboundSaleCol1")));
                // no cell of the guest's row shows the guest record's type name
                var reopened = Field<GridView>(card, "gridView4");
                // Each visible cell of the reopened guest row is checked so that none shows
                // Customer's full type name.
                Assert.DoesNotContain(reopened.VisibleColumns, c => reopened.GetRowCellDisplayText(0, c).Contains(typeof(Customer).FullName));
                card.Dispose();
            }
        }

        [Fact]
        public void A_group_without_a_name_or_a_child_guest_without_an_age_is_refused()
        {
            ReservationEditTests.Start();
            var hotel = ReportData.Hotel("Sun Beach");
            using (var list = new ReservationList())
            {
                list.Show();
                var card = ReservationEditTests.OpenNew(list, new DateTime(2031, 6, 1), new DateTime(2031, 6, 8));
                var guests = Field<GridView>(card, "gridView4");
                List<string> shown = null;
                Dialogs.Answer(DialogResult.OK, () => Field<BarButtonItem>(card, "barButtonItem22").PerformClick(), form =>
                {
                    // Pressing OK on the empty wizard shows a message that the inner Answer
                    // returns; the wizard stays open, so it is closed explicitly.
                    shown = Dialogs.Answer(DialogResult.OK, () => ((GroupReservationCustomerWizard)form).okButton.PerformClick());
                    form.Close();
                });
                Assert.Equal(new[] { "Adı, soyadı ve kişi sayısını giriniz" }, shown);
                // The refused wizard added no guest rows.
                Assert.Equal(0, guests.RowCount);

                guests.AddNewRow();
                void Type(string column, object value) => guests.SetRowCellValue(guests.FocusedRowHandle, guests.Columns.ColumnByName(column), value);
                // Raw ids are typed here instead of picked texts: country 49 from GuestCodes'
                // list, and the hotel's id for both hotels.
                foreach (var (column, value) in new (string, object)[] { ("colTitle", "Chd"), ("colFirstname", "Emma"), ("colLastname", "Müller"), ("colCustomer5", 49),
                    ("colSrc2ID", hotel.RecId), ("colTrg2ID", hotel.RecId), ("colSrcTransferType", 1), ("colTrgTransferType", 1) })
                    Type(column, value);
                // Only the child's age is missing, so the single message asks for it; Trim lets
                // the check ignore surrounding whitespace in that message.
                Assert.Equal("Çocuk Yaşını Giriniz...", Assert.Single(Dialogs.Answer(DialogResult.OK, () => guests.UpdateCurrentRow())).Trim());
                card.Dispose();
            }
        }

        /// <summary>A stored reservation of complete guests (stored customers arriving on 5 June at the hotel or by the
        /// given flight, leaving on the given day), its line holding the first guest (its sale invoicing locked when
        /// asked), opened on its card from the list (after ReservationEditTests.Start).</summary>
        static (ReservationList list, ReservationEdit card) OpenWithGuests(int authority, bool saleLocked, params (string first, DateTime leaves, int? arrivalFlight)[] guests)
        {
            var tui = ReportData.Operator("TUI");
            var hotel = ReportData.Hotel("Sun Beach");
            // Every guest becomes a stored customer with title and country 49, and a reservation
            // guest arriving at the hotel with the given flight, if any, and leaving on the given
            // day.
            var stored = guests.Select(g =>
            {
                var c = ReportData.Guest(g.first, "Yılmaz");
                c.Titler = "Mr";
                c.Country = 49;
                c.RecId = BelteTixMain.rClient.UpdateCustomer(c).RecId;
                return new ReservationCustomer { CustomerId = c.RecId, SrcTransferDate = new DateTime(2031, 6, 5), TrgTransferDate = g.leaves, SrcFlightId = g.arrivalFlight, SrcHotelId = hotel.RecId, TrgHotelId = hotel.RecId, State = State.Added };
            }).ToList();
            var line = ReportData.Reservation(tui, hotel, "V1", new DateTime(2031, 6, 5), 7, 2, more: d =>
            {
                d.ReservationType = 1;
                // Only the first guest is put on the line, so tests can compare a line guest with
                // one who is not on the line.
                d.ReservationDetailCustomers = new List<ReservationDetailCustomer> { new ReservationDetailCustomer { CustomerId = stored[0].CustomerId } };
                // A locked invoice-calculation row on the line is what the tests expect to make
                // the card's SaleLock true.
                if (saleLocked) d.InvoiceCalcControls = new List<InvoiceCalcControl> { new InvoiceCalcControl { ServiceType = 1, BuySale = 1, Amount = 700, Lock = true } };
            });
            var reservation = BelteTixMain.rClient.GetReservationService1(line.ReservationId.Value);
            // The guests are stored through the reservation, flagged as the package helper flags
            // them.
            reservation.ReservationCustomers = stored;
            reservation.State = State.Modified;
            BelteTixMain.rClient.UpdateReservation(reservation);
            var list = new ReservationList();
            list.Show();
            // The list is returned with the card because the caller disposes it.
            return (list, ReservationEditTests.OpenStored(list, tui, line, authority));
        }

        [Fact]
        public void A_guest_of_a_line_locked_for_invoicing_is_painted_as_the_lines_guest_and_keeps_its_birth_date_and_age_while_another_guests_open()
        {
            // The second argument true locks the line's sale; both guests leave on the same day,
            // without a flight.
            var (list, card) = OpenWithGuests(ReservationEditTests.Start(), true, ("Ayşe", new DateTime(2031, 6, 12), null), ("Ali", new DateTime(2031, 6, 12), null));
            using (list)
            {
                Assert.True(card.SaleLock);
                var guests = Field<GridView>(card, "gridView4");
                // Opens focuses a guest's row and column, tries to open the editor, and reports
                // whether editing started before closing it again.
                bool Opens(string firstName, string column)
                {
                    guests.FocusedRowHandle = Enumerable.Range(0, guests.RowCount).Single(i => ((ReservationCustomer)guests.GetRow(i)).Customer.FirstName == firstName);
                    guests.FocusedColumn = guests.Columns.ColumnByName(column);
                    guests.ShowEditor();
                    bool editing = guests.IsEditing;
                    guests.HideEditor();
                    return editing;
                }
                // The line's guest under a sale lock cannot edit colBirthDate or
                // bandedGridColumn1, yet can still edit the first name.
                Assert.Equal((false, false, true), (Opens("Ayşe", "colBirthDate"), Opens("Ayşe", "bandedGridColumn1"), Opens("Ayşe", "colFirstname")));
                // The guest not on the locked line keeps both cells editable.
                Assert.Equal((true, true), (Opens("Ali", "colBirthDate"), Opens("Ali", "bandedGridColumn1")));

                // the guests of the focused line (the only line) are painted orange
                var painted = new Dictionary<string, System.Drawing.Color>();
                guests.FocusedRowHandle = 0;
                guests.FocusedColumn = guests.Columns.ColumnByName("colTitle");
                // CustomDrawCell records the last back colour drawn for each guest, keyed by first
                // name.
                guests.CustomDrawCell += (o, e) => painted[((ReservationCustomer)guests.GetRow(e.RowHandle)).Customer.FirstName] = e.Appearance.BackColor;
                var grid = guests.GridControl.Controls.OfType<DataGridView>().Single(); // the rows as the grid shows them
                // Drawing the grid to an off-screen bitmap makes it paint its cells, which raises
                // CustomDrawCell without the form being on screen.
                using (var bitmap = new System.Drawing.Bitmap(Math.Max(1, grid.Width), Math.Max(1, grid.Height)))
                    grid.DrawToBitmap(bitmap, new System.Drawing.Rectangle(0, 0, bitmap.Width, bitmap.Height));
                Assert.Equal(System.Drawing.Color.Orange, painted["Ayşe"]);
                Assert.NotEqual(System.Drawing.Color.Orange, painted["Ali"]);
                card.Dispose();
            }
        }

        [Fact]
        public void A_guest_of_an_open_line_stored_after_a_locked_line_keeps_their_birth_date_open()
        {
            int authority = ReservationEditTests.Start();
            var tui = ReportData.Operator("TUI");
            var hotel = ReportData.Hotel("Sun Beach");
            // Stored saves a customer with a title and returns the new id.
            int Stored(string firstName)
            {
                var c = ReportData.Guest(firstName, "Yılmaz");
                c.Titler = "Mr";
                return BelteTixMain.rClient.UpdateCustomer(c).RecId;
            }
            int ayse = Stored("Ayşe"), ali = Stored("Ali");
            // The first line is sale-locked and holds the first guest.
            var locked = ReportData.Reservation(tui, hotel, "V1", new DateTime(2031, 6, 5), 7, 2, more: d =>
            {
                d.ReservationType = 1;
                d.ReservationDetailCustomers = new List<ReservationDetailCustomer> { new ReservationDetailCustomer { CustomerId = ayse } };
                d.InvoiceCalcControls = new List<InvoiceCalcControl> { new InvoiceCalcControl { ServiceType = 1, BuySale = 1, Amount = 700, Lock = true } };
            });
            // The second line, stored after the locked one, holds the second guest and has no
            // lock.
            ReportData.Stay(locked, hotel, new DateTime(2031, 6, 5), 7, 2, d =>
            {
                d.ReservationType = 1;
                d.ReservationDetailCustomers = new List<ReservationDetailCustomer> { new ReservationDetailCustomer { CustomerId = ali } };
            });
            var reservation = BelteTixMain.rClient.GetReservationService1(locked.ReservationId.Value);
            reservation.ReservationCustomers = new[] { ayse, ali }.Select(id => new ReservationCustomer { CustomerId = id, State = State.Added }).ToList();
            reservation.State = State.Modified;
            BelteTixMain.rClient.UpdateReservation(reservation);
            using (var list = new ReservationList())
            {
                list.Show();
                var card = ReservationEditTests.OpenStored(list, tui, locked, authority);
                var guests = Field<GridView>(card, "gridView4");
                bool Opens(string firstName)
                {
                    guests.FocusedRowHandle = Enumerable.Range(0, guests.RowCount).Single(i => ((ReservationCustomer)guests.GetRow(i)).Customer.FirstName == firstName);
                    guests.FocusedColumn = guests.Columns.ColumnByName("colBirthDate");
                    guests.ShowEditor();
                    bool editing = guests.IsEditing;
                    guests.HideEditor();
                    return editing;
                }
                // Only the locked line's guest has the birth date closed; the later open line's
                // guest keeps it editable.
                Assert.Equal((false, true), (Opens("Ayşe"), Opens("Ali")));
                card.Dispose();
            }
        }

        [Fact]
        public void The_guest_grids_flight_lists_offer_the_stored_flights_of_the_focused_guests_arrival_and_departure_days()
        {
            // Fly stores a flight that runs from the first to the 28th of the given month, with
            // RoundTrip set as given.
            Flight Fly(string code, int roundTrip, int month)
            {
                var f = new Flight { FlightCode = code, RoundTrip = roundTrip, BeginDate = new DateTime(2031, month, 1), EndDate = new DateTime(2031, month, 28) };
                f.RecId = BelteTixMain.rClient.UpdateFlight(f).RecId;
                return f;
            }
            int authority = ReservationEditTests.Start();
            // Four flights cover each mix of RoundTrip 0 or 1 and the two months, so each list has
            // exactly one match per guest.
            var juneIn = Fly("XQ 140", 0, 6);
            Fly("XQ 150", 0, 7);
            Fly("XQ 141", 1, 6);
            Fly("XQ 151", 1, 7);
            // FlightList is reloaded with the flights that are not passive before the card opens.
            BelteTixMain.FlightList = BelteTixMain.rClient.GetFlightList("", 0).Where(s => s.Passive == 0).ToList();
            // the first guest leaves with the stay, the second stays on into July
            var (list, card) = OpenWithGuests(authority, false, ("Ayşe", new DateTime(2031, 6, 12), juneIn.RecId), ("Ali", new DateTime(2031, 7, 3), null));
            using (list)
            {
                var guests = Field<GridView>(card, "gridView4");
                // Offered reads the codes of the flights bound to a column's search lookup and
                // joins them with commas.
                string Offered(string column) => string.Join(",", ((BindingSource)((DevExpress.XtraEditors.Repository.RepositoryItemSearchLookUpEdit)guests.Columns.ColumnByName(column).ColumnEdit).DataSource)
                    .List.Cast<Flight>().Select(f => f.FlightCode));
                int Row(string firstName) => Enumerable.Range(0, guests.RowCount).Single(i => ((ReservationCustomer)guests.GetRow(i)).Customer.FirstName == firstName);

                guests.FocusedRowHandle = Row("Ali");
                // The second guest arrives in the stay's month but leaves in the next one, so
                // arrival offers the RoundTrip 0 flight of the stay month and departure the
                // RoundTrip 1 flight of the next month.
                Assert.Equal(("XQ 140", "XQ 151"), (Offered("colSrc1ID"), Offered("colTrg1ID")));
                guests.FocusedRowHandle = Row("Ayşe");
                // The first guest leaves within the stay month, so its departure list switches to
                // that month's RoundTrip 1 flight.
                Assert.Equal(("XQ 140", "XQ 141"), (Offered("colSrc1ID"), Offered("colTrg1ID")));
                // the guest's stored arrival flight shows by its code
                Assert.Equal("XQ 140", guests.GetRowCellDisplayText(Row("Ayşe"), guests.Columns.ColumnByName("colSrc1ID")));
                card.Dispose();
            }
        }

        [Fact]
        public void A_package_tour_day_priced_0_stops_the_daily_plan_with_its_message_and_sells_no_ticket()
        {
            var (seed, _, list, card, plan) = OpenPackagePlan(withTour: true);
            using (list)
            {
                // the tour's only price is put out of use
                var price = BelteTixMain.rClient.GetTourPricelistByProduct(0, seed.Tour.RecId).Single();
                // Marking the price passive and flagging it Modified stores the change through
                // UpdateTourPrice.
                price.Passive = true;
                price.State = State.Modified;
                BelteTixMain.rClient.UpdateTourPrice(price);

                // With no active price the plan stops with exactly this message, and no ticket is
                // sold.
                Assert.Equal(new[] { "RecId:0/Bilet tutarı 0" }, Dialogs.Answer(DialogResult.OK, () => plan.createButton.PerformClick()));
                Assert.Empty(TicketsOfDay(seed));
                card.Dispose();
            }
        }

        [Fact]
        public void A_guest_removed_from_the_card_is_gone_from_the_stored_reservation()
        {
            var (list, card) = OpenWithGuests(ReservationEditTests.Start(), false, ("Ayşe", new DateTime(2031, 6, 12), null), ("Ali", new DateTime(2031, 6, 12), null));
            using (list)
            {
                var guests = Field<GridView>(card, "gridView4");
                // The second guest's row is found by first name because the grid's row order is
                // not assumed.
                guests.FocusedRowHandle = Enumerable.Range(0, guests.RowCount).Single(i => ((ReservationCustomer)guests.GetRow(i)).Customer.FirstName == "Ali");
                // The row is also selected, since barButtonItem6 removes the selected guests.
                guests.SelectRow(guests.FocusedRowHandle);
                // The removal asks to confirm with this one message; Yes confirms it and leaves
                // one row.
                Assert.Equal(new[] { "Seçili Kişiler Silinecektir Onaylıyor Musunuz?" }, Dialogs.Answer(DialogResult.Yes, () => Field<BarButtonItem>(card, "barButtonItem6").PerformClick()));
                Assert.Equal(1, guests.RowCount);

                // OpenWithGuests returns no reservation id, so it is read from the card's
                // oReservation field.
                int reservationId = Field<Reservation>(card, "oReservation").RecId;
                Dialogs.Answer(DialogResult.Yes, () => Field<BarButtonItem>(card, "barButtonItem1").PerformClick());
                var kept = Assert.Single(BelteTixMain.rClient.GetReservationService1(reservationId).ReservationCustomers);
                Assert.Equal("Ayşe", BelteTixMain.rClient.GetCustomer(kept.CustomerId.Value).FirstName);
                if (!card.IsDisposed) card.Dispose();
            }
        }

        [Fact]
        public void A_flight_added_from_the_guest_grids_arrival_flight_list_is_stored_and_put_on_the_focused_guest_and_one_left_unsaved_changes_nothing()
        {
            // The only guest starts without an arrival flight.
            var (list, card) = OpenWithGuests(ReservationEditTests.Start(), false, ("Ayşe", new DateTime(2031, 6, 12), null));
            // Airports supplies the company and the two airports the flight card needs.
            var (company, from, to) = FlightEditTests.Airports();
            using (list)
            {
                var guests = Field<GridView>(card, "gridView4");
                guests.FocusedRowHandle = 0;
                // the guest arrives at the hotel; ticking the arrival transfer opens the arrival flight cell
                guests.SetRowCellValue(0, guests.Columns.ColumnByName("colArrTransfer"), 1);
                guests.FocusedColumn = guests.Columns.ColumnByName("colSrc1ID");
                guests.ShowEditor();
                // The active editor of the arrival flight cell holds one ComboBox, whose last item
                // adds a new flight.
                var flights = ((SearchLookUpEdit)guests.ActiveEditor).Controls.OfType<ComboBox>().Single();
                Assert.Equal("Add New", flights.Items[flights.Items.Count - 1].ToString());
                // the flight card closed unsaved changes nothing
                Dialogs.Answer(DialogResult.Yes, () => flights.SelectedIndex = flights.Items.Count - 1, flightCard => flightCard.Close());
                // Closing the flight card without saving leaves the guest's arrival flight empty.
                Assert.Null(((ReservationCustomer)guests.GetRow(0)).SrcFlightId);
                Dialogs.Answer(DialogResult.Yes, () => flights.SelectedIndex = flights.Items.Count - 1, flightCard =>
                {
                    // Fill writes the flight's code, validity span, company and airports before
                    // barButtonItem1 saves it.
                    FlightEditTests.Fill(flightCard, "XQ 970", new DateTime(2031, 5, 1), new DateTime(2031, 10, 31), company, from, to);
                    Field<BarButtonItem>(flightCard, "barButtonItem1").PerformClick();
                    if (!flightCard.IsDisposed) flightCard.Close();
                });
                // The new flight must be stored exactly once under its code.
                var flight = Assert.Single(BelteTixMain.rClient.GetFlightList("", 0), f => f.FlightCode == "XQ 970");
                var guest = (ReservationCustomer)guests.GetRow(0);
                // The saved flight is set on the focused guest, and its from airport becomes the
                // guest's arrival region.
                Assert.Equal((flight.RecId, from.RecId), (guest.SrcFlightId.Value, guest.SrcRegionId.Value));
                // The cell then shows the new flight by its code, so the grid's flight list was
                // refreshed with it.
                Assert.Equal("XQ 970", guests.GetRowCellDisplayText(0, guests.Columns.ColumnByName("colSrc1ID")));
                card.Dispose();
            }
        }
    }
}
