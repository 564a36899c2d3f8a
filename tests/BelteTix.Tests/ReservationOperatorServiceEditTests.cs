/*
 * Drives the operator reservation card's hotel-service dialog through the running UI and checks
 * what the server then holds. NewService stores a contract, an operator, a guest and a reservation
 * through rClient. It then opens that reservation from the operator list, presses the card's
 * new-service item and hands the dialog that opens to a test's work delegate. The optional after
 * delegate runs on the still-open card. Fill and Save are the shared dialog steps, and the tests
 * read the saved ReservationDetails from the server or the card's reservation field. The last test
 * shows the dialog on its own and checks only where its layout puts two controls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BelteTix.Data;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using Xunit;
using static BelteTix.Tests.TestSession;

namespace BelteTix.Tests
{
    /// <summary>An operator reservation's hotel service as the operator card's "new service" opens it:
    /// priced from the hotel's stored contract and saved on the reservation; the refused ones.</summary>
    public class ReservationOperatorServiceEditTests
    {
        /// <summary>A stored operator reservation (14-17 June 2031) with its guest, who arrives at and leaves
        /// from the hotel of the stored contract, opened on its card from the operator list; the service
        /// dialog its "new service" opens is handed to <paramref name="work"/>. Returns the texts of the
        /// message boxes shown meanwhile (the dialog's own among them).</summary>
        static List<string> NewService(Action<Form, Contract, Hotel> work, Action<Reservation, Customer, Hotel, ReservationOperatorEdit> after = null)
        {
            // The authority, contract and hotel come from the detail-edit tests' helper, so the
            // service below can be priced from that stored contract.
            var (authority, contract, hotel) = ReservationDetailEditTests.Contract();
            var tui = ReportData.Operator("TUI");
            var guest = ReportData.Guest("Ayşe", "Yılmaz");
            guest.Titler = "Mrs";
            // The RecId returned by the server is copied back so the reservation customer below
            // points at the stored guest.
            guest.RecId = BelteTixMain.rClient.UpdateCustomer(guest).RecId;
            var reservation = new Reservation
            {
                OperatorId = tui.RecId, Voucher = "OP1", BeginDate = new DateTime(2031, 6, 14), EndDate = new DateTime(2031, 6, 17), Authority = authority, State = State.Added,
                ReservationCustomers = new List<ReservationCustomer> { new ReservationCustomer { CustomerId = guest.RecId, Customer = guest, SrcHotelId = hotel.RecId, TrgHotelId = hotel.RecId,
                    SrcTransferDate = new DateTime(2031, 6, 14), TrgTransferDate = new DateTime(2031, 6, 17), State = State.Added } },
            };
            // Storing the reservation and keeping its RecId lets the after delegates query its
            // service lines from the server later.
            reservation.RecId = BelteTixMain.rClient.UpdateReservation(reservation).RecId;
            using (var list = new ReservationOperatorList())
            {
                list.Show();
                // Choosing the operator and pressing the button lists its reservations; Answer
                // returns the texts of any message boxes, and none may appear here.
                Field<SearchLookUpEdit>(list, "operatorSearchLookUpEdit").EditValue = tui.RecId;
                Assert.Empty(Dialogs.Answer(DialogResult.OK, () => TestSession.Find<SimpleButton>(list, "simpleButton1").PerformClick()));
                // Focusing row 0 makes the list's open item open the first listed reservation,
                // which the tests take to be the one stored above.
                Field<DevExpress.XtraGrid.Views.Grid.GridView>(list, "gridView2").FocusedRowHandle = 0;
                Field<BarButtonItem>(list, "barButtonItem3").PerformClick();
                // Last() picks the most recently opened ReservationOperatorEdit, the card just
                // opened by the list.
                var card = Application.OpenForms.OfType<ReservationOperatorEdit>().Last();
                Exception failed = null;
                // Message boxes raised by the new-service item are answered Yes, and the third
                // argument receives the service dialog form itself.
                var shown = Dialogs.Answer(DialogResult.Yes, () => Field<BarButtonItem>(card, "barButtonItem2").PerformClick(), form =>
                {
                    // A failure inside work is caught and the form is closed in every case, so the
                    // modal dialog returns control; the failure is rethrown after Answer returns.
                    try { work(form, contract, hotel); }
                    catch (Exception e) { failed = e; }
                    finally { if (!form.IsDisposed) form.Close(); }
                });
                if (failed != null)
                    throw new Exception("in the service dialog", failed);
                // The after delegate runs while the card is still open, before it is disposed.
                after?.Invoke(reservation, guest, hotel, card);
                card.Dispose();
                return shown;
            }
        }

        /// <summary>The hotel, its contract, board, room and two adults entered; the guest ticked when asked.</summary>
        static void Fill(Form form, Contract contract, Hotel hotel, bool guest = true)
        {
            ReservationEditTests.Enter(form, "dtBuySaleDate", DateTime.Today);
            ReservationEditTests.Enter(form, "hotelSearchLookUpEdit", hotel.RecId);
            ReservationEditTests.Enter(form, "lookUpEdit9", contract.RecId);
            ReservationEditTests.Enter(form, "srcBoard", StoredContract.Board);
            ReservationEditTests.Enter(form, "lkpRoom", StoredContract.Room);
            ReservationEditTests.Enter(form, "mRoom", 2);
            ReservationEditTests.Enter(form, "spAdult", 2);
            // Ticking the check cell of row 0 assigns the reservation's one guest to the service;
            // with guest false the row stays unticked, which the refusal test relies on.
            if (guest)
                Field<DevExpress.XtraGrid.Views.Grid.GridView>(form, "gridView17").SetRowCellValue(0, "check", true);
        }

        /// <summary>
        /// Presses the dialog's save item; if the dialog stays open, NewService's finally closes
        /// it.
        /// </summary>
        static void Save(Form form) => Field<BarButtonItem>(form, "barButtonItem1").PerformClick();

        [Fact]
        public void A_hotel_service_is_priced_from_the_contract_and_saved_on_the_reservation()
        {
            var shown = NewService((form, contract, hotel) =>
            {
                Fill(form, contract, hotel);
                Save(form);
            },
            (reservation, guest, hotel, card) =>
            {
                // the card lists the reservation's guest in its guest grid
                Assert.Equal(guest.RecId, ((ReservationCustomer)Field<DevExpress.XtraGrid.Views.Grid.GridView>(card, "gridView4").GetRow(0)).CustomerId);
                // The card's own save, with its question answered Yes, comes before the server is
                // asked for the reservation's service lines.
                Dialogs.Answer(DialogResult.Yes, () => Field<BarButtonItem>(card, "barButtonItem1").PerformClick());
                // 2 adults, 14-17 June: 210 + 210 + 255 from the contract's periods
                var line = Assert.Single(BelteTixMain.rClient.GetReservationService1(reservation.RecId).ReservationDetails);
                Assert.Equal(675, line.BuyAmount);
                // HotelId, RoomTypeId, BoardId and Adult are compared as nullable ints, so a
                // single array check covers all four.
                Assert.Equal(new int?[] { hotel.RecId, StoredContract.Room, StoredContract.Board, 2 }, new[] { line.HotelId, line.RoomTypeId, line.BoardId, line.Adult });
                Assert.Equal(guest.RecId, Assert.Single(line.ReservationDetailCustomers).CustomerId);
            });
            // No message box may appear while the service dialog is open on this valid path.
            Assert.Empty(shown);
        }

        [Fact]
        public void A_service_without_a_hotel_or_a_ticked_guest_is_refused()
        {
            var shown = NewService((form, contract, hotel) =>
            {
                // Saving the empty dialog must be refused for the missing hotel before anything is
                // filled.
                Save(form);
                // Everything is filled except the guest tick, so the second save must be refused
                // for the missing guests.
                Fill(form, contract, hotel, guest: false);
                Save(form);
            },
            (reservation, guest, hotel, card) => Assert.Empty(Field<Reservation>(card, "oReservation").ReservationDetails));
            // The first two texts must come in the order of the two saves: the hotel refusal
            // first, then the guest refusal.
            Assert.Equal(new[] { "Otel Seçiniz", "Konaklayacak kişiler seçilmedi" }, shown.Take(2));
        }

        [Fact]
        public void A_stored_service_opened_from_the_operator_card_is_changed_and_saved_and_more_adults_than_its_room_takes_are_refused()
        {
            // refused and adults are set inside the after delegate and asserted once NewService
            // has returned.
            List<string> refused = null;
            int adults = 0;
            NewService((form, contract, hotel) =>
            {
                Fill(form, contract, hotel);
                Save(form);
            },
            (reservation, guest, hotel, card) =>
            {
                Dialogs.Answer(DialogResult.Yes, () => Field<BarButtonItem>(card, "barButtonItem1").PerformClick());
                // The stored line gets extra amounts 25 and 40, which the reopened card is
                // expected to show as 25.0 and 40.0.
                ReservationEditTests.StoreExtras(Assert.Single(BelteTixMain.rClient.GetReservationService1(reservation.RecId).ReservationDetails).RecId, 25, 40);
                // the reservation opened again from the list (its guest numbered, its service's kind, text and extra charges shown) and its service double-clicked
                var list = Application.OpenForms.OfType<ReservationOperatorList>().Single();
                // The list still has row 0 focused, so its open item opens the same reservation on
                // a new card.
                Field<BarButtonItem>(list, "barButtonItem3").PerformClick();
                var again = Application.OpenForms.OfType<ReservationOperatorEdit>().Last();
                // Expected cells: the guest's order 1, the service type "Hotel", the hotel name
                // with the dates as dd/MM/yy, and the two extra amounts.
                Assert.Equal(new object[] { 1, "Hotel", hotel.HotelName + " 14/06/31-17/06/31", 25.0, 40.0 }, ReservationEditTests.Cells(again, ("gridView4", "bndOrder"),
                    ("gridView6", "colServiceType"), ("gridView6", "colService"), ("gridView6", "ExtraUnboundBuyCol1"), ("gridView6", "ExtraUnboundSaleCol1")));
                var services = Field<DevExpress.XtraGrid.Views.Grid.GridView>(again, "gridView6");
                services.FocusedRowHandle = 0;
                // The double-click goes to the DataGridView that the services grid control holds;
                // OnDoubleClick is protected, so reflection invokes it to open the focused stored
                // service.
                var shownGrid = services.GridControl.Controls.OfType<DataGridView>().Single();
                Exception failed = null;
                Dialogs.Answer(DialogResult.Yes, () => typeof(Control).GetMethod("OnDoubleClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(shownGrid, new object[] { EventArgs.Empty }), form =>
                {
                    try
                    {
                        // Three adults are more than the room takes, so entering them raises a
                        // box, answered OK, whose text is kept; one adult is then entered and
                        // saved.
                        refused = Dialogs.Answer(DialogResult.OK, () => ReservationEditTests.Enter(form, "spAdult", 3));
                        ReservationEditTests.Enter(form, "spAdult", 1);
                        Save(form);
                    }
                    catch (Exception e) { failed = e; }
                    finally { if (!form.IsDisposed) form.Close(); }
                });
                Assert.Null(failed);
                // Saving the reopened card stores the changed service, and the single line read
                // back must then have one adult.
                Dialogs.Answer(DialogResult.Yes, () => Field<BarButtonItem>(again, "barButtonItem1").PerformClick());
                adults = Assert.Single(BelteTixMain.rClient.GetReservationService1(reservation.RecId).ReservationDetails).Adult.Value;
                if (!again.IsDisposed) again.Dispose();
            });
            Assert.Equal(new[] { "Oda da kalabilecek kişi sayısını aştınız" }, refused);
            Assert.Equal(1, adults);
        }

        [Fact]
        public void The_service_card_keeps_its_parts_where_its_layout_places_them()
        {
            // This test does not go through NewService, so it starts the session itself.
            TestSession.Start();
            using (var card = new ReservationOperatorServiceEdit())
            {
                card.Show();
                var layout = Find<DevExpress.XtraLayout.LayoutControl>(card, "layoutControl1");
                var saleDate = Find<DateEdit>(card, "dtBuySaleDate");
                var guests = Find<DevExpress.XtraGrid.GridControl>(card, "grdCustomer");
                // the service group stands right of the tabs, above the guest group, which fills the rest
                Assert.True(saleDate.Left > layout.Width / 2 && saleDate.Bottom < guests.Top, saleDate.Bounds + " " + guests.Bounds);
                // The guest grid's bottom must lie within 8 pixels of the layout's client bottom,
                // meaning it fills the remaining height.
                Assert.InRange(guests.Bottom, layout.ClientSize.Height - 8, layout.ClientSize.Height);
            }
        }
    }
}
