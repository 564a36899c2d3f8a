/*
 * Tests that drive the TicketList form through its grids, buttons, bar search and dialogs, then
 * check both the grid and what BelteTixMain.rClient returns from storage. Each test starts a
 * session, seeds a tour date with TicketData.Seed and opens the form through Open, which lists
 * only the seeded day. Actions that may raise messages or dialogs run inside Dialogs.Answer, which
 * answers them with the given result and returns the message texts, so the asserts count or search
 * those texts. Pump waits for the ticket price, which is not filled in as soon as a cell is set.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using BelteTix.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.BandedGrid;
using Xunit;
using static BelteTix.Tests.TestSession;

namespace BelteTix.Tests
{
    /// <summary>TicketList, the tour tickets: the tour dates of the chosen days with each date's tickets, sold on the
    /// ticket grid's new row, changed in place and saved when the row is left, cancelled, with their customers.</summary>
    public class TicketListTests
    {
        /// <summary>Opens the list as MainForm's ribbon item does and lists the tour dates of the seeded day.</summary>
        static TicketList Open()
        {
            // The authority list is fetched before the form is constructed, so the new form finds
            // this session's list in BelteTixMain.AuthorityList.
            BelteTixMain.AuthorityList = BelteTixMain.rClient.GetAuthoritylist();
            var f = new TicketList();
            f.Show();
            // Both ends of the range are the seeded day, so clicking simpleButton1 lists the tour
            // dates of exactly one day.
            TestSession.Find<DateEdit>(f, "beginDateEdit").DateTime = TicketData.Day;
            TestSession.Find<DateEdit>(f, "endDateEdit").DateTime = TicketData.Day;
            TestSession.Find<SimpleButton>(f, "simpleButton1").PerformClick();
            return f;
        }

        [Fact]
        public void The_chosen_days_tour_dates_are_listed_with_the_focused_dates_tickets()
        {
            TestSession.Start();
            var data = TicketData.Seed();
            // Two tickets go on the seeded date, and a second date of the same tour a week later
            // lies outside the listed one-day range.
            data.Ticket(2, 11);
            data.Ticket(1, 12);
            TourData.Date(data.Tour, TicketData.Day.AddDays(7), data.SubRegion.RecId);
            using (var f = Open())
            {
                var dates = Field<BandedGridView>(f, "bandedGridView2");
                var tickets = Field<BandedGridView>(f, "bandedGridView1");
                // Only the seeded date falls in the range, so the date a week later is not listed.
                Assert.Equal(1, dates.RowCount);
                Assert.Equal(data.Date.RecId, ((TourDate)dates.GetRow(0)).RecId);
                // DataRowCount counts the focused date's tickets but not the grid's new-item row.
                Assert.Equal(2, tickets.DataRowCount);
                // Numbers are sorted before comparing because the test does not depend on the
                // grid's row order.
                Assert.Equal(new[] { 11, 12 }, Enumerable.Range(0, 2).Select(h => ((Ticket)tickets.GetRow(h)).TicketNo.Value).OrderBy(n => n));
            }
        }

        /// <summary>Types a ticket of the seeded hotel, guide and operator into the ticket grid's new row and waits for its price.</summary>
        static void Sell(BandedGridView view, TicketList f, TicketData data, int ticketNo, int adult)
        {
            // Focusing the new-item row and calling AddNewRow starts an unsaved ticket. The ticket
            // is stored only when focus later leaves this row.
            view.FocusedRowHandle = GridControl.NewItemRowHandle;
            view.AddNewRow();
            TicketData.Set(view, f, "colHotel", data.Hotel.RecId);
            TicketData.Set(view, f, "colGuide", data.Guide.RecId);
            TicketData.Set(view, f, "colOperator", data.Operator.RecId);
            TicketData.Set(view, f, "colTicketNo", ticketNo);
            // The adults cell is focused before its value is set, and focus then moves on to the
            // price column, so the view gets the same column changes a user's typing would give
            // it.
            view.FocusedColumn = Field<GridColumn>(f, "colAdult1");
            TicketData.Set(view, f, "colAdult1", adult);
            // The row object is captured while the new row is still focused. Pump then polls this
            // object until the price arrives.
            var sold = (Ticket)view.GetRow(view.FocusedRowHandle);
            view.FocusedColumn = Field<GridColumn>(f, "colTourPrice");
            Pump(() => sold.TourPrice > 0);
        }

        [Fact]
        public void The_first_ticket_of_an_empty_tour_date_is_sold_and_then_the_next_one()
        {
            TestSession.Start();
            var data = TicketData.Seed();
            using (var f = Open())
            {
                var view = Field<BandedGridView>(f, "bandedGridView1");
                // An empty tour date has no data rows, so the first ticket is sold on a grid with
                // nothing but the new row.
                Assert.Equal(0, view.DataRowCount);
                Sell(view, f, data, 61, 1);
                // Focusing row 0 leaves the new row, which stores ticket 61.
                view.FocusedRowHandle = 0;
                // An empty list means the second sale raised no message at all.
                Assert.Empty(Dialogs.Answer(DialogResult.OK, () => Sell(view, f, data, 62, 2)));
                // Leaving the second new row stores ticket 62, again without any message.
                Assert.Empty(Dialogs.Answer(DialogResult.OK, () => view.FocusedRowHandle = 0));
                Assert.Equal(new[] { 61, 62 }, BelteTixMain.rClient.GetTicketlist(data.Date.RecId).Select(t => t.TicketNo.Value).OrderBy(n => n));
                Assert.Equal(2, view.DataRowCount);
            }
        }

        /// <summary>Sold at the keyboard in the ticket grid: Down from the sold ticket to the new row, the hotel, guide and
        /// operator picked by their first letter and Enter, the currency and sale day kept, the number typed, the customer
        /// chosen in the dialog its cell opens, the adults typed, Tab on to the price, then Up leaves the row.</summary>
        [Fact]
        public void A_ticket_sold_on_the_new_row_is_priced_and_stored_with_its_customers()
        {
            TestSession.Start();
            var data = TicketData.Seed();
            data.Ticket(1, 21);
            using (var f = Open())
            {
                var grid = Field<GridControl>(f, "gridControl3");
                var view = (BandedGridView)grid.MainView;
                // From the sold ticket 21, Down reaches the new row. The letters with Enter pick
                // the seeded hotel, guide and operator, and two bare Enters keep the currency and
                // sale day. Typing 22 with Enter opens SelectCustomerList, which the callback
                // answers.
                Dialogs.Answer(DialogResult.OK, () => GridUser.Press(grid, "{DOWN}S{ENTER}A{ENTER}T{ENTER}{ENTER}{ENTER}22{ENTER}"), dialog =>
                {
                    var customers = (SelectCustomerList)dialog;
                    // A new customer is added in the dialog, named through its grid's nested
                    // Customer1 fields, and chosen, so it becomes the ticket's only
                    // TicketCustomer.
                    customers.AddCustomer();
                    customers.gridView1.SetFocusedRowCellValue("Customer1.FirstName", "Ali");
                    customers.gridView1.SetFocusedRowCellValue("Customer1.LastName", "Veli");
                    customers.Choose();
                });
                // Tab moves to the adults cell, 2 is typed, and three more Tabs reach the price so
                // the ticket is priced.
                GridUser.Press(grid, "{TAB}2{TAB}{TAB}{TAB}");
                var sold = (Ticket)view.GetFocusedRow();
                Pump(() => sold.TourPrice > 0);

                // Up leaves the new row and saves it. No message is expected.
                Assert.Empty(Dialogs.Answer(DialogResult.OK, () => GridUser.Press(grid, "{UP}")));

                var stored = BelteTixMain.rClient.GetTicketlist(data.Date.RecId).Single(t => t.TicketNo == 22);
                Assert.Equal(2, stored.Adult);
                // The asserts in these tests imply a price of 50 per adult: 2 adults give 100 here
                // and 3 adults give 150 when a ticket is changed.
                Assert.Equal(100, stored.TourPrice);
                Assert.Equal(100, stored.NetPrice);
                Assert.Equal(data.Tour.Currency, stored.Currency);
                Assert.Equal("Veli", stored.TicketCustomers.Single().Customer1.LastName);
                // Ticket 21 and the new ticket 22 are both listed.
                Assert.Equal(2, view.DataRowCount);
            }
        }

        [Fact]
        public void A_changed_ticket_is_saved_on_leaving_its_row_and_a_ticket_is_cancelled()
        {
            TestSession.Start();
            var data = TicketData.Seed();
            var changed = data.Ticket(2, 31);
            var cancelled = data.Ticket(1, 32);
            using (var f = Open())
            {
                var view = Field<BandedGridView>(f, "bandedGridView1");
                // Handle looks up a ticket's row by RecId, since the order of the rows is not
                // fixed.
                int Handle(Ticket t) => Enumerable.Range(0, view.DataRowCount).Single(h => ((Ticket)view.GetRow(h)).RecId == t.RecId);
                view.FocusedRowHandle = Handle(changed);
                // The adults go from 2 to 3 on the focused row. Nothing is stored until the row is
                // left.
                TicketData.Set(view, f, "colAdult1", 3);
                // Moving focus to the other ticket saves the change. Exactly one message comes up,
                // and it is answered Yes.
                var asked = Dialogs.Answer(DialogResult.Yes, () => view.FocusedRowHandle = Handle(cancelled));
                Assert.Single(asked);
                Assert.Equal(3, BelteTixMain.rClient.GetTicket(changed.RecId).Adult);
                // Saving reprices the ticket: 3 adults at 50 each give 150.
                Assert.Equal(150, BelteTixMain.rClient.GetTicket(changed.RecId).TourPrice);

                // simpleButton4 cancels the focused ticket, which is now the second one, after a
                // confirmation answered Yes.
                Dialogs.Answer(DialogResult.Yes, () => TestSession.Find<SimpleButton>(f, "simpleButton4").PerformClick());
                // A cancelled ticket is removed from storage, so GetTicket returns null.
                Assert.Null(BelteTixMain.rClient.GetTicket(cancelled.RecId));
                Assert.Equal(1, view.DataRowCount);
            }
        }

        [Fact]
        public void A_locked_ticket_is_not_cancelled_and_a_ticket_without_a_hotel_is_not_sold()
        {
            TestSession.Start();
            var data = TicketData.Seed();
            var locked = data.Ticket(2, 41);
            // The lock is set directly in storage, with State marked Modified so UpdateTicket
            // writes the change, before the form is opened.
            locked.Lock = 1;
            locked.State = State.Modified;
            BelteTixMain.rClient.UpdateTicket(locked, false, false, false, false, false);
            using (var f = Open())
            {
                var view = Field<BandedGridView>(f, "bandedGridView1");
                // The locked ticket is the date's only ticket, so it is row 0.
                view.FocusedRowHandle = 0;
                var refused = Dialogs.Answer(DialogResult.Yes, () => TestSession.Find<SimpleButton>(f, "simpleButton4").PerformClick());
                // Cancel is refused with a message containing "Kilitli", and the ticket stays
                // stored.
                Assert.Contains(refused, m => m.Contains("Kilitli"));
                Assert.NotNull(BelteTixMain.rClient.GetTicket(locked.RecId));

                // A new ticket gets a guide, an operator and one adult but no hotel. It is still
                // priced, as the Pump below shows.
                view.FocusedRowHandle = GridControl.NewItemRowHandle;
                view.AddNewRow();
                TicketData.Set(view, f, "colGuide", data.Guide.RecId);
                TicketData.Set(view, f, "colOperator", data.Operator.RecId);
                TicketData.Set(view, f, "colAdult1", 1);
                var sold = (Ticket)view.GetRow(view.FocusedRowHandle);
                view.FocusedColumn = Field<GridColumn>(f, "colTourPrice");
                Pump(() => sold.TourPrice > 0);
                // Leaving the row shows "Hotel Seçiniz" and stores nothing, so only the locked
                // ticket remains on the date.
                var messages = Dialogs.Answer(DialogResult.OK, () => view.FocusedRowHandle = 0);
                Assert.Contains(messages, m => m.Contains("Hotel Seçiniz"));
                Assert.Single(BelteTixMain.rClient.GetTicketlist(data.Date.RecId));
            }
        }

        [Fact]
        public void A_ticket_number_typed_into_the_bars_search_lists_its_day_and_focuses_the_ticket()
        {
            TestSession.Start();
            var data = TicketData.Seed();
            data.Ticket(2, 11);
            var found = data.Ticket(1, 12);
            using (var f = Open())
            {
                // The next day is listed, and no ticket of the seeded day is on it, so the search
                // must change the range itself.
                Find<DateEdit>(f, "beginDateEdit").DateTime = Find<DateEdit>(f, "endDateEdit").DateTime = TicketData.Day.AddDays(1);
                Find<SimpleButton>(f, "simpleButton1").PerformClick();
                // The bar's search box is reached as the ToolStripControlHost whose Tag is the
                // link of barEditItem1.
                var search = (ButtonEdit)ScreenLayoutTests.All(f).OfType<ToolStrip>().SelectMany(s => s.Items.OfType<ToolStripControlHost>())
                    .Single(h => h.Tag is DevExpress.XtraBars.BarItemLink link && link.Item == Field<DevExpress.XtraBars.BarEditItem>(f, "barEditItem1")).Control;
                GridUser.Press(search, "12");
                // Clicking the edit's first button starts the search for ticket number 12.
                search.PerformClick(search.Properties.Buttons[0]);

                // The search resets the range to the day of ticket 12 and focuses that ticket.
                Assert.Equal(TicketData.Day, Find<DateEdit>(f, "beginDateEdit").DateTime);
                Assert.Equal(found.RecId, ((Ticket)Field<BandedGridView>(f, "bandedGridView1").GetFocusedRow()).RecId);
            }
        }

        [Fact]
        public void A_ticket_is_moved_to_another_day_of_its_tour_and_repriced()
        {
            TestSession.Start();
            var data = TicketData.Seed();
            var moved = data.Ticket(2, 51);
            // A second date of the same tour, one day later, is the target of the move.
            var next = TourData.Date(data.Tour, TicketData.Day.AddDays(1), data.SubRegion.RecId);
            using (var f = Open())
            {
                var view = Field<BandedGridView>(f, "bandedGridView1");
                view.FocusedRowHandle = 0;
                // simpleButton5 opens ChangeTicketTourDate for the focused ticket. The callback
                // picks the next day and confirms.
                Dialogs.Answer(DialogResult.OK, () => TestSession.Find<SimpleButton>(f, "simpleButton5").PerformClick(), dialog =>
                {
                    var change = (ChangeTicketTourDate)dialog;
                    change.tourDateEdit.DateTime = TicketData.Day.AddDays(1);
                    change.Choose();
                });

                var stored = BelteTixMain.rClient.GetTicket(moved.RecId);
                // The stored ticket now points at the next day's date. Repricing keeps 100 for its
                // 2 adults.
                Assert.Equal(next.RecId, stored.TourDate);
                Assert.Equal(100, stored.TourPrice);
                // The moved ticket leaves the listed date, so no rows remain.
                Assert.Equal(0, view.DataRowCount);
            }
        }

        [Fact]
        public void A_ticket_is_refunded_whole_and_the_refund_is_undone_but_not_once_a_passenger_was_in_a_shop()
        {
            TestSession.Start();
            var data = TicketData.Seed();
            var refunded = data.Ticket(2, 61);
            var used = data.Ticket(1, 62);
            // The used ticket gets a customer through UpdateTicket. The customer's RecId is then
            // read back from storage so a TicketShopCustomer with InShop 1 can reference it.
            used.TicketCustomers.Add(new TicketCustomer { Customer1 = new Customer { FirstName = "Ali", LastName = "Veli", State = State.Added }, State = State.Added });
            used.State = State.Modified;
            BelteTixMain.rClient.UpdateTicket(used, false, false, false, false, false);
            StoreSeed.Row(new TicketShopCustomer { TicketCustomerId = BelteTixMain.rClient.GetTicket(used.RecId).TicketCustomers.Single().RecId, InShop = 1 });
            using (var f = Open())
            {
                var view = Field<BandedGridView>(f, "bandedGridView1");
                var refund = TestSession.Find<SimpleButton>(f, "simpleButton2");
                int Handle(Ticket t) => Enumerable.Range(0, view.DataRowCount).Single(h => ((Ticket)view.GetRow(h)).RecId == t.RecId);
                view.FocusedRowHandle = Handle(used);
                // Refund is refused for the ticket whose passenger was in a shop. The single
                // message names the customer, and CancelAdult stays 0.
                Assert.Contains("Ali Veli", Dialogs.Answer(DialogResult.Yes, () => refund.PerformClick()).Single());
                Assert.Equal(0, BelteTixMain.rClient.GetTicket(used.RecId).CancelAdult);

                view.FocusedRowHandle = Handle(refunded);
                // A whole refund cancels all 2 adults and sets NoShowType to 3.
                Assert.Single(Dialogs.Answer(DialogResult.Yes, () => refund.PerformClick()));
                var stored = BelteTixMain.rClient.GetTicket(refunded.RecId);
                Assert.Equal(2, stored.CancelAdult);
                Assert.Equal(3, stored.NoShowType);

                // Pressing simpleButton2 again on the refunded ticket undoes the refund and brings
                // both values back to 0.
                view.FocusedRowHandle = Handle(refunded);
                Assert.Single(Dialogs.Answer(DialogResult.Yes, () => refund.PerformClick()));
                stored = BelteTixMain.rClient.GetTicket(refunded.RecId);
                Assert.Equal(0, stored.CancelAdult);
                Assert.Equal(0, stored.NoShowType);
            }
        }

        [Fact]
        public void The_refund_of_a_ticket_whose_baby_was_cancelled_is_undone()
        {
            TestSession.Start();
            var data = TicketData.Seed();
            var ticket = data.Ticket(2, 63);
            // One baby, already cancelled, is enough for simpleButton2 to treat the ticket as
            // refunded and undo it.
            ticket.Baby = 1; ticket.CancelBaby = 1; ticket.State = State.Modified;
            BelteTixMain.rClient.UpdateTicket(ticket, false, false, false, false, false);
            using (var f = Open())
            {
                Field<BandedGridView>(f, "bandedGridView1").FocusedRowHandle = 0;
                Assert.Single(Dialogs.Answer(DialogResult.Yes, () => TestSession.Find<SimpleButton>(f, "simpleButton2").PerformClick()));
                var stored = BelteTixMain.rClient.GetTicket(ticket.RecId);
                Assert.Equal(0, stored.CancelBaby);
                Assert.Equal(0, stored.CancelAdult);
            }
        }

        [Fact]
        public void A_tickets_customers_who_did_not_join_are_split_off_on_its_separation_screen()
        {
            TestSession.Start();
            var data = TicketData.Seed();
            var ticket = data.Ticket(2, 71);
            foreach (var name in new[] { "Ali", "Ayşe" })
                ticket.TicketCustomers.Add(new TicketCustomer { Customer1 = new Customer { FirstName = name, LastName = "Veli", State = State.Added }, State = State.Added });
            ticket.State = State.Modified;
            BelteTixMain.rClient.UpdateTicket(ticket, false, false, false, false, false);
            using (var f = Open())
            {
                Field<BandedGridView>(f, "bandedGridView1").FocusedRowHandle = 0;
                // simpleButton8 opens TicketNoShowForm without blocking, so the test finds it in
                // Application.OpenForms.
                TestSession.Find<SimpleButton>(f, "simpleButton8").PerformClick();
                using (var split = Application.OpenForms.OfType<TicketNoShowForm>().Single())
                {
                    // Each of the form's rows is a CustomerRow named by first and last name. Only
                    // Ali is marked NoShow.
                    var row = Enumerable.Range(0, split.gridView1.RowCount).Single(h => ((TicketNoShowForm.CustomerRow)split.gridView1.GetRow(h)).Name == "Ali Veli");
                    split.gridView1.SetRowCellValue(row, "NoShow", true);
                    // Saving raises no message and closes and disposes the form.
                    Assert.Empty(Dialogs.Answer(DialogResult.OK, () => split.saveButton.PerformClick()));
                    Assert.True(split.IsDisposed);
                }
                // Only the customer marked NoShow gets Cancel 1. Ayşe stays 0.
                Assert.Equal(new[] { ("Ali", 1), ("Ayşe", 0) }, BelteTixMain.rClient.GetTicket(ticket.RecId).TicketCustomers.Select(c => (c.Customer1.FirstName, c.Cancel)).OrderBy(c => c.FirstName));
            }
        }

        [Fact]
        public void A_region_group_and_a_tour_group_narrow_the_listed_tour_dates()
        {
            TestSession.Start();
            var data = TicketData.Seed();
            var belek = TourData.SubRegion("BEL", "Belek");
            var boat = TourData.Tour("BOT", "Tekne", data.Currency.RecId);
            // A boat tour in the Belek subregion gets a date on the same day, so two dates are
            // listed before any filter is set.
            TourData.Date(boat, TicketData.Day, belek.RecId);
            // Group stores a FormGroup with a single detail for the given member id and returns
            // its new RecId.
            int Group(string form, int member)
                => (int)BelteTixMain.rClient.UpdateFormGroup(new FormGroup { FormName = form, GroupCode = form, Remark = form, State = State.Added, FormGroupDetails = new System.Collections.Generic.List<FormGroupDetail> { new FormGroupDetail { FormId = member, State = State.Added } } }).RecId;
            int side = Group("Bölge", data.SubRegion.RecId), boats = Group("Tur", boat.RecId);
            using (var f = Open())
            {
                var dates = Field<BandedGridView>(f, "bandedGridView2");
                // Listed relists by clicking simpleButton1 and returns the TourId of each listed
                // date.
                int[] Listed() { TestSession.Find<SimpleButton>(f, "simpleButton1").PerformClick(); return Enumerable.Range(0, dates.RowCount).Select(h => ((TourDate)dates.GetRow(h)).TourId.Value).ToArray(); }
                Assert.Equal(2, dates.RowCount);

                // The region group edit is set after pressing simpleButton6. The group holds only
                // the seeded subregion, so only the seeded tour's date stays listed.
                TestSession.Find<SimpleButton>(f, "simpleButton6").PerformClick();
                Field<SearchLookUpEdit>(f, "searchLookUpEdit4").EditValue = side;
                Assert.Equal(new[] { data.Tour.RecId }, Listed());

                // The region filter is cleared before the tour group is chosen through
                // simpleButton7, so only the tour group narrows the second listing.
                Field<SearchLookUpEdit>(f, "searchLookUpEdit4").EditValue = null;
                TestSession.Find<SimpleButton>(f, "simpleButton7").PerformClick();
                Field<SearchLookUpEdit>(f, "TourGroupsearchLookUpEdit").EditValue = boats;
                Assert.Equal(new[] { boat.RecId }, Listed());
            }
        }

        [Fact]
        public void A_ticket_marked_no_show_on_the_ticket_operation_keeps_the_manual_amount_typed()
        {
            TestSession.Start();
            var data = TicketData.Seed();
            var ticket = data.Ticket(2, 81);
            using (var f = Open())
            {
                Field<BandedGridView>(f, "bandedGridView1").FocusedRowHandle = 0;
                // simpleButton11 opens the ticket operation and disables the ticket grid while it
                // is open.
                TestSession.Find<SimpleButton>(f, "simpleButton11").PerformClick();
                Assert.False(Field<GridControl>(f, "gridControl3").Enabled);
                // The second radio option, the manual check and the amount 30 are set before
                // simpleButton10 applies them with one confirmation.
                Field<RadioGroup>(f, "radioGroup1").SelectedIndex = 1;
                Field<CheckEdit>(f, "manuel").Checked = true;
                Field<CalcEdit>(f, "calcEdit8").EditValue = 30.0;
                Assert.Single(Dialogs.Answer(DialogResult.Yes, () => TestSession.Find<SimpleButton>(f, "simpleButton10").PerformClick()));

                var stored = BelteTixMain.rClient.GetTicket(ticket.RecId);
                // The ticket is stored with NoShowType 1 and the manual net price of 30,
                // ManuelPrice is 1, and no adults are cancelled. The grid is enabled again.
                Assert.Equal((1, 30.0, (byte?)1, 0), (stored.NoShowType, stored.NetPrice.Value, stored.ManuelPrice, stored.CancelAdult.Value));
                Assert.True(Field<GridControl>(f, "gridControl3").Enabled);
            }
        }
    }
}
