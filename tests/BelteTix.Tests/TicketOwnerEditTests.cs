/*
 * Drives the quick ticket entry form through its grid and buttons, then checks the results through
 * the same client the form uses. Most tests start a session and seed a tour, region, day, guide,
 * operator, currency and hotel through TicketData. They open the form with Open and fill ticket
 * lines with NewLine or TicketData.Set. Leaving a row or pressing a button is wrapped in
 * Dialogs.Answer, which answers the message boxes with the given result and returns their texts,
 * so an empty result means the action showed none. What was stored is read back with rClient calls
 * rather than taken from the grid alone.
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
    /// <summary>TicketOwnerEdit, the quick ticket entry: the tickets written in one go under one owner (an entry of
    /// the TicketOwnerList), each ticket line picking its tour, sub-region and day, with the customers written in.</summary>
    public class TicketOwnerEditTests
    {
        /// <summary>Opens an owner's entry as MainForm.OpenTicketForm does (0: a new entry).</summary>
        internal static TicketOwnerEdit Open(int ownerId, islemTipi islem)
        {
            // The right is granted before the authority list is re-read, so the form built below
            // finds it in BelteTixMain.AuthorityList.
            TestSession.Grant("TicketOwners");
            BelteTixMain.AuthorityList = BelteTixMain.rClient.GetAuthoritylist();
            // Tag carries the owner id as text, and the caption gets "-" plus the id, which the
            // list test checks with EndsWith; an id of 0 opens an empty new entry.
            var f = new TicketOwnerEdit { Tag = ownerId.ToString() };
            f.Text += "-" + ownerId;
            // This Show overload receives the mode and the owner id, with zeros in its last two
            // arguments.
            f.Show(islem, ownerId, 0, 0);
            return f;
        }

        /// <summary>A new ticket line on the seeded tour, region and day, sold through the seeded guide and operator
        /// (at the seeded hotel unless <paramref name="hotel"/> is false).</summary>
        static void NewLine(BandedGridView view, TicketOwnerEdit f, TicketData data, int ticketNo, int adult, bool hotel = true)
        {
            // Cells are filled in a fixed order: tour, sub-region and day first, then hotel,
            // guide, operator, currency, ticket number and adults.
            view.AddNewRow();
            TicketData.Set(view, f, "colTour", data.Tour.RecId);
            TicketData.Set(view, f, "colSubRegion", data.SubRegion.RecId);
            TicketData.Set(view, f, "colTourDate", TicketData.Day);
            // Passing hotel: false leaves the hotel cell empty, which the refusal test uses to
            // draw the hotel message when the row is left.
            if (hotel) TicketData.Set(view, f, "colHotel", data.Hotel.RecId);
            TicketData.Set(view, f, "colGuide", data.Guide.RecId);
            TicketData.Set(view, f, "colOperator", data.Operator.RecId);
            TicketData.Set(view, f, "colCurrency", data.Currency.RecId);
            TicketData.Set(view, f, "colTicketNo", ticketNo);
            TicketData.Set(view, f, "colAdult1", adult);
        }

        [Fact]
        public void The_entry_list_opens_the_quick_ticket_entry_of_a_new_and_of_the_focused_entry()
        {
            // Captured inside the seeding callback so the caption can be compared with the owner's
            // RecId afterwards.
            TicketOwner owner = null;
            // The callback seeds one owner holding ticket 201 with two adults and grants the right
            // the owner list needs.
            var main = MainFormTests.Open(() =>
            {
                var data = TicketData.Seed();
                owner = TicketData.Owner();
                data.Ticket(2, 201, owner.RecId);
                TestSession.Grant("TicketOwners");
            });
            try
            {
                // barButtonItem7 opens the owner list as an MDI child; its newItem then opens an
                // entry with no ticket lines.
                MainFormTests.Item(main, "barButtonItem7").PerformClick();
                var list = main.MdiChildren.OfType<TicketOwnerList>().Single();
                list.newItem.PerformClick();
                var fresh = main.MdiChildren.OfType<TicketOwnerEdit>().Single();
                Assert.Equal(0, Field<BandedGridView>(fresh, "bandedGridView1").DataRowCount);

                // Focusing row 0, the only owner, and pressing editItem opens a second entry,
                // which is told apart from the fresh one by reference.
                list.gridView1.FocusedRowHandle = 0;
                list.editItem.PerformClick();
                var entry = main.MdiChildren.OfType<TicketOwnerEdit>().Single(f => f != fresh);
                Assert.EndsWith("-" + owner.RecId, entry.Text);
                var view = Field<BandedGridView>(entry, "bandedGridView1");
                // Pump waits until the one seeded ticket is in the grid, and only then is its
                // number 201 read.
                Pump(() => view.DataRowCount == 1);
                Assert.Equal(201, ((TicketInfo)view.GetRow(0)).ticket.TicketNo);
            }
            finally { MainFormTests.CloseAll(main); Dialogs.Answer(DialogResult.Yes, main.Close); }
        }

        [Fact]
        public void A_ticket_written_on_a_new_entry_is_stored_under_the_entry_with_its_customers()
        {
            TestSession.Start();
            var data = TicketData.Seed();
            using (var f = Open(0, islemTipi.Yeni))
            {
                var view = Field<BandedGridView>(f, "bandedGridView1");
                // The remark is typed before any line exists and is expected on the owner record
                // that the first saved line creates.
                TestSession.Find<TextEdit>(f, "textEdit2").EditValue = "Otel masası";
                // Ticket 101 with two adults, for which the stored tour and net prices below are
                // 100.
                NewLine(view, f, data, 101, 2);
                view.FocusedColumn = Field<GridColumn>(f, "colTourPrice");
                // Entering the customers column opens SelectCustomerList as a dialog; the callback
                // adds one customer, names it and chooses it before OK closes the dialog.
                Dialogs.Answer(DialogResult.OK, () => view.FocusedColumn = Field<GridColumn>(f, "colCustomers"), dialog =>
                {
                    var customers = (SelectCustomerList)dialog;
                    customers.AddCustomer();
                    customers.gridView1.SetFocusedRowCellValue("Customer1.FirstName", "Ali");
                    customers.gridView1.SetFocusedRowCellValue("Customer1.LastName", "Veli");
                    customers.Choose();
                });

                // Changing the focused row leaves the new line, which stores it; the empty result
                // means no message box appeared.
                Assert.Empty(Dialogs.Answer(DialogResult.OK, () => view.FocusedRowHandle = 0));

                // Single holds because the session starts with no owner and this save creates
                // exactly one.
                var owner = BelteTixMain.rClient.GetTicketOwnerlist().Single();
                Assert.Equal("Otel masası", owner.Remark);
                var stored = BelteTixMain.rClient.GetTicketInfolist(owner.RecId).Single().ticket;
                // The day picked in the grid is stored as the RecId of the seeded tour date
                // record, not as a date value.
                Assert.Equal(data.Date.RecId, stored.TourDate);
                Assert.Equal(2, stored.Adult);
                Assert.Equal(100, stored.TourPrice);
                Assert.Equal(100, stored.NetPrice);
                Assert.Equal("Veli", stored.TicketCustomers.Single().Customer1.LastName);
                // After the save, the grid row carries the RecId the server gave the ticket.
                Assert.Equal(stored.RecId, ((TicketInfo)view.GetRow(0)).ticket.RecId);
            }
        }

        [Fact]
        public void An_entry_opens_on_its_tickets_with_their_totals_and_a_ticket_is_cancelled_from_it()
        {
            TestSession.Start();
            var data = TicketData.Seed();
            var owner = TicketData.Owner();
            data.Ticket(2, 201, owner.RecId);
            var second = data.Ticket(3, 202, owner.RecId);
            using (var f = Open(owner.RecId, islemTipi.Duzeltme))
            {
                var view = Field<BandedGridView>(f, "bandedGridView1");
                // Both seeded tickets are in the grid as soon as an existing entry opens.
                Assert.Equal(2, view.DataRowCount);
                Assert.Equal("Lobi", TestSession.Find<TextEdit>(f, "textEdit2").EditValue);
                // "Yet:5" in the status caption is the sum of the two tickets' adults, 2 + 3; the
                // caption also carries 250.
                Assert.Contains("Yet:5", Field<DevExpress.XtraBars.BarStaticItem>(f, "barStaticItem1").Caption);
                Assert.Contains("250", Field<DevExpress.XtraBars.BarStaticItem>(f, "barStaticItem1").Caption);

                // Grid order is not assumed: the handle of the second ticket is found among 0 and
                // 1 by its RecId.
                view.FocusedRowHandle = Enumerable.Range(0, 2).Single(h => ((TicketInfo)view.GetRow(h)).ticket.RecId == second.RecId);
                // simpleButton4 cancels the focused ticket after a confirmation, answered Yes
                // here; Pump then waits for the grid to drop the row.
                Dialogs.Answer(DialogResult.Yes, () => TestSession.Find<SimpleButton>(f, "simpleButton4").PerformClick());
                Pump(() => view.DataRowCount == 1);

                Assert.Equal(1, view.DataRowCount);
                // The cancel deletes the ticket on the server as well as removing it from the
                // grid.
                Assert.Null(BelteTixMain.rClient.GetTicket(second.RecId));
                Assert.Single(BelteTixMain.rClient.GetTicketInfolist(owner.RecId));
            }
        }

        [Fact]
        public void A_ticket_line_is_refused_without_a_hotel_and_a_collected_ticket_is_not_cancelled()
        {
            TestSession.Start();
            var data = TicketData.Seed();
            var owner = TicketData.Owner();
            var collected = data.Ticket(2, 301, owner.RecId);
            // A CollectPayment row pointing at the ticket is what makes it collected.
            StoreSeed.Row(new CollectPayment { TicketId = collected.RecId });
            using (var f = Open(owner.RecId, islemTipi.Duzeltme))
            {
                var view = Field<BandedGridView>(f, "bandedGridView1");
                view.FocusedRowHandle = 0;
                // The refusal comes as a message box, answered OK, whose text contains "Tahsilat";
                // the ticket stays stored.
                var refused = Dialogs.Answer(DialogResult.OK, () => TestSession.Find<SimpleButton>(f, "simpleButton4").PerformClick());
                Assert.Contains(refused, m => m.Contains("Tahsilat"));
                Assert.NotNull(BelteTixMain.rClient.GetTicket(collected.RecId));

                // Ticket 302 is left without a hotel; leaving its row shows a message containing
                // "Hotel Seçiniz", and the owner keeps its single stored ticket.
                NewLine(view, f, data, 302, 1, hotel: false);
                view.FocusedColumn = Field<GridColumn>(f, "colTourPrice");
                var messages = Dialogs.Answer(DialogResult.OK, () => view.FocusedRowHandle = 0);
                Assert.Contains(messages, m => m.Contains("Hotel Seçiniz"));
                Assert.Single(BelteTixMain.rClient.GetTicketInfolist(owner.RecId));
            }
        }

        [Fact]
        public void An_optional_charge_of_the_tour_is_chosen_for_a_new_ticket_and_stored_with_it()
        {
            TestSession.Start();
            var data = TicketData.Seed();
            var supplier = TourData.Supplier("BUS", "Otobüs");
            // The charge has Necessary 0 and ChargeType 1, is tied to the new supplier, and is
            // valid from a year before today to a year after.
            BelteTixMain.rClient.UpdateTourCharge(new TourCharge { TourId = data.Tour.RecId, ChargeType = 1, Necessary = 0, SupplierId = supplier.RecId, BeginDate = DateTime.Today.AddYears(-1), EndDate = DateTime.Today.AddYears(1), State = State.Added });
            using (var f = Open(0, islemTipi.Yeni))
            {
                var view = Field<BandedGridView>(f, "bandedGridView1");
                NewLine(view, f, data, 401, 1);
                // Set inside the dialog callback and checked after the dialog closes.
                var offered = 0;
                // Entering the suppliers column opens SelectCharge; its one row is ticked in the
                // Selected cell and chosen.
                Dialogs.Answer(DialogResult.OK, () => view.FocusedColumn = Field<GridColumn>(f, "colSuppliers"), dialog =>
                {
                    var charges = (SelectCharge)dialog;
                    offered = charges.gridView1.RowCount;
                    charges.gridView1.SetRowCellValue(0, "Selected", true);
                    charges.Choose();
                });
                Assert.Equal(1, offered);
                view.FocusedColumn = Field<GridColumn>(f, "colTourPrice");

                Assert.Empty(Dialogs.Answer(DialogResult.OK, () => view.FocusedRowHandle = 0));

                var owner = BelteTixMain.rClient.GetTicketOwnerlist().Single();
                var charge = BelteTixMain.rClient.GetTicketInfolist(owner.RecId).Single().ticket.TicketCharges.Single();
                Assert.Equal(supplier.RecId, charge.SupplierId);
                // The charge chosen in the dialog is stored on the ticket with the supplier and
                // Approval 1.
                Assert.Equal(1, charge.Approval);
            }
        }
        [Fact]
        public void A_hotel_picked_before_the_tour_is_stored_with_the_ticket_line()
        {
            TestSession.Start();
            var data = TicketData.Seed();
            using (var f = Open(0, islemTipi.Yeni))
            {
                var view = Field<BandedGridView>(f, "bandedGridView1");
                // The hotel is set on the blank new row before any tour; the remaining cells then
                // follow NewLine's order.
                view.AddNewRow();
                TicketData.Set(view, f, "colHotel", data.Hotel.RecId);
                foreach (var (column, value) in new (string, object)[] { ("colTour", data.Tour.RecId), ("colSubRegion", data.SubRegion.RecId), ("colTourDate", TicketData.Day),
                    ("colGuide", data.Guide.RecId), ("colOperator", data.Operator.RecId), ("colCurrency", data.Currency.RecId), ("colTicketNo", 501), ("colAdult1", 1) })
                    TicketData.Set(view, f, column, value);
                view.FocusedColumn = Field<GridColumn>(f, "colTourPrice");

                Assert.Empty(Dialogs.Answer(DialogResult.OK, () => view.FocusedRowHandle = 0));
                var owner = BelteTixMain.rClient.GetTicketOwnerlist().Single();
                // Picking the tour, sub-region and day after the hotel does not clear it, so the
                // stored ticket keeps the seeded hotel.
                Assert.Equal(data.Hotel.RecId, BelteTixMain.rClient.GetTicketInfolist(owner.RecId).Single().ticket.Hotel);
            }
        }

        [Fact]
        public void A_changed_ticket_line_is_saved_on_leaving_it_and_a_ticket_is_copied_as_a_manual_ticket()
        {
            TestSession.Start();
            var data = TicketData.Seed();
            var owner = TicketData.Owner();
            var changed = data.Ticket(2, 601, owner.RecId);
            data.Ticket(1, 602, owner.RecId);
            using (var f = Open(owner.RecId, islemTipi.Duzeltme))
            {
                var view = Field<BandedGridView>(f, "bandedGridView1");
                // Finds a ticket's row handle by RecId, since the two rows may load in either
                // order.
                int Handle(int recId) => Enumerable.Range(0, view.DataRowCount).Single(h => ((TicketInfo)view.GetRow(h)).ticket.RecId == recId);
                view.FocusedRowHandle = Handle(changed.RecId);
                TicketData.Set(view, f, "colAdult1", 3);
                // With two rows the handles are 0 and 1, so 1 minus one handle is the other row;
                // leaving the changed row shows one message, answered Yes, and saves the line.
                Assert.Single(Dialogs.Answer(DialogResult.Yes, () => view.FocusedRowHandle = 1 - Handle(changed.RecId)));
                Assert.Equal(3, BelteTixMain.rClient.GetTicket(changed.RecId).Adult);
                // The price follows the adult count: the other tests store 100 for two adults, and
                // this row gets 150 for three.
                Assert.Equal(150, BelteTixMain.rClient.GetTicket(changed.RecId).TourPrice);

                view.FocusedRowHandle = Handle(changed.RecId);
                // ButtonCopy on the changed row stores a copy without any message box.
                Assert.Empty(Dialogs.Answer(DialogResult.OK, () => TestSession.Find<SimpleButton>(f, "ButtonCopy").PerformClick()));
                // The copy is the one ticket that is neither the changed ticket nor ticket 602.
                var copy = BelteTixMain.rClient.GetTicketInfolist(owner.RecId).Select(i => i.ticket).Single(t => t.RecId != changed.RecId && t.TicketNo != 602);
                // The copy has ManuealTicket set to 1 and keeps its source's three adults and tour
                // date; the grid shows it as a third row.
                Assert.Equal((byte?)1, copy.ManuealTicket);
                Assert.Equal(3, copy.Adult);
                Assert.Equal(data.Date.RecId, copy.TourDate);
                Assert.Equal(3, view.DataRowCount);
            }
        }

        [Fact]
        public void A_copied_ticket_is_priced_on_its_own_tour_price_without_the_discount_of_the_source()
        {
            TestSession.Start();
            var data = TicketData.Seed();
            var owner = TicketData.Owner();
            var source = data.Ticket(2, 611, owner.RecId);
            // The discount of 20 and net of 80 are stored on the server before the form opens.
            source.Discount = 20; source.NetPrice = 80; source.State = State.Modified;
            BelteTixMain.rClient.UpdateTicket(source, false, false, false, false, false);
            using (var f = Open(owner.RecId, islemTipi.Duzeltme))
            {
                var view = Field<BandedGridView>(f, "bandedGridView1");
                view.FocusedRowHandle = 0;
                // The adults are raised to 3 in the grid only, and the copy below is made from
                // this edited row.
                TicketData.Set(view, f, "colAdult1", 3);
                // GuideList1_KeyDown is not public, so it is found by reflection and called with
                // Ctrl+F2 as the pressed key.
                var copyKey = typeof(TicketOwnerEdit).GetMethod("GuideList1_KeyDown", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
                Assert.Empty(Dialogs.Answer(DialogResult.OK, () => copyKey.Invoke(f, new object[] { f, new KeyEventArgs(Keys.Control | Keys.F2) })));
                var copy = BelteTixMain.rClient.GetTicketInfolist(owner.RecId).Select(i => i.ticket).Single(t => t.RecId != source.RecId);
                // The copy is priced 150 for three adults, with net equal to the tour price, so
                // neither the source's discount of 20 nor its net of 80 carries over.
                Assert.Equal(150, copy.TourPrice);
                Assert.Equal(150, copy.NetPrice);
            }
        }
    }
}
