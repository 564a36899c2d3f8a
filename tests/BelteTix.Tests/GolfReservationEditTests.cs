/*
 * Runs the golf reservation card through real forms and the remote client. HotelGuest seeds a
 * session with the hotel reservation under voucher G1, a golf course and its game type. GolfPacket
 * then adds a purchase or sale packet with a June price period for that game type, so it needs the
 * course and the game type id that HotelGuest returns. Each test opens the card, enters the
 * operator and voucher, loads the guests, adds games through the wizard that Dialogs.Answer fills,
 * and saves with Yes. It then checks the grids and the booking stored through
 * BelteTixMain.rClient.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BelteTix.Data;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using Xunit;
using static BelteTix.Tests.ResStopSaleListTests;

namespace BelteTix.Tests
{
    /// <summary>The golf reservation card as a golf reservation list opens it (nothing in the program opens
    /// it): the guests of the hotel reservation of the voucher, a game for them priced from the
    /// course's golf packets, saved.</summary>
    public class GolfReservationEditTests
    {
        /// <summary>The course's golf packet of the side (0 purchase, 1 sale) with one game period in June of its game type (a room type,
        /// as the packet card's game list names it).</summary>
        static void GolfPacket(Hotel course, int gameType, short side, double price)
        {
            // The packet is stored first because its returned RecId is what the period's PacketId
            // points at.
            var packet = new Packet { HotelId = course.RecId, BuySale = side, Remark = "Golf" };
            packet.RecId = (int)BelteTixMain.rClient.UpdatePacket(packet).RecId;
            // The period spans 1 to 30 June 2031, so the 6 June game dates the tests enter fall
            // inside it.
            BelteTixMain.rClient.UpdateGolfPacketPeriod(new GolfPacketPeriod { PacketId = packet.RecId, GameTypeId = gameType, GameDateBegin = new DateTime(2031, 6, 1), GameDateEnd = new DateTime(2031, 6, 30), Price = price });
        }

        /// <summary>Behind the licence check: TUI's hotel reservation G1 at Sun Beach (5-12 June 2031) of its stored guest
        /// Mrs Anna Schmidt of Germany (and Mr Tom Schmidt when asked), and the golf course (a hotel of IsProduct 2) with its
        /// game type "18 Delik" (a hotel room type of that room type, stored after another room type so that the two ids differ), in
        /// BelteTixMain's hotel list; the game type returned is the room type's id, as golf packets name it.</summary>
        static (Operator tui, Hotel course, int gameType) HotelGuest(bool couple = false)
        {
            // The session is started before anything is stored through BelteTixMain.rClient.
            TestSession.Start();
            ReservationEditGuestsTests.GuestCodes();
            var tui = ReportData.Operator("TUI");
            var course = new Hotel { HotelName = "Göcek Golf Parkı", HotelCode = "GGP", IsProduct = 2 };
            course.RecId = BelteTixMain.rClient.UpdateHotel(course).RecId;
            // This room type is never used again; it only takes an id ahead of "18 Delik".
            BelteTixMain.rClient.UpdateRoomType(new RoomType { Code = "9 Delik" });
            var holes = new RoomType { Code = "18 Delik" };
            holes.RecId = BelteTixMain.rClient.UpdateRoomType(holes).RecId;
            var gameType = new HotelRoomType { HotelId = course.RecId, RoomTypeId = holes.RecId, Remark = "18 holes" };
            gameType.RecId = BelteTixMain.rClient.UpdateHotelRoomType(gameType).RecId;
            // By default only Anna is taken; with couple set, Anna comes first and Tom second, the
            // order the first test expects in the guest grid.
            var guests = new[] { ("Mrs", "Anna"), ("Mr", "Tom") }.Take(couple ? 2 : 1).Select(g =>
            {
                var guest = ReportData.Guest(g.Item2, "Schmidt");
                guest.Titler = g.Item1;
                // Only Anna gets a country and Tom's stays null, which is why only her guest text
                // carries a country suffix.
                guest.Country = g.Item2 == "Anna" ? 49 : (int?)null;
                // Each guest is stored as a customer first, and the reservation detail keeps only
                // the returned id.
                return new ReservationDetailCustomer { CustomerId = BelteTixMain.rClient.UpdateCustomer(guest).RecId };
            }).ToList();
            // The more callback attaches the stored guests to the hotel reservation detail, which
            // the card's guest button later finds through voucher G1.
            ReportData.Reservation(tui, ReportData.Hotel("Sun Beach"), "G1", new DateTime(2031, 6, 5), 7, 2, more: d => d.ReservationDetailCustomers = guests);
            // The hotel list is fetched again after the course is stored, because the earlier copy
            // would not hold it.
            BelteTixMain.hotelList = BelteTixMain.rClient.GetHotellist();
            // The room type's id is returned rather than gameType.RecId, because golf packet
            // periods name game types by room type.
            return (tui, course, holes.RecId);
        }

        [Fact]
        public void A_game_of_two_hotel_guests_is_saved_once_for_each_with_its_prices_from_the_courses_golf_packets()
        {
            // Two guests are seeded, so ticking every player in the wizard should give two games.
            var (tui, course, gameType) = HotelGuest(couple: true);
            // Side 0 is the purchase packet at 60; the sale packet at 80 follows, and both amounts
            // reappear on each stored game as Price and SalePrice.
            GolfPacket(course, gameType, 0, 60);
            GolfPacket(course, gameType, 1, 80);
            using (var list = new GolfReservationList())
            {
                list.Show();
                list.newItem.PerformClick(); // as the list's new item opens the card
                // Single also checks that the list's New item opened exactly one card.
                var card = Application.OpenForms.OfType<GolfReservationEdit>().Single();
                ReservationEditTests.Enter(card, "operatorSearchLookUpEdit", tui.RecId);
                ReservationEditTests.Enter(card, "txtVoucher", "G1");
                Field<SimpleButton>(card, "simpleButton1").PerformClick(); // the guests of the hotel reservation
                Assert.Equal(new object[] { 1 }, ReservationEditTests.Cells(card, ("gridView4", "bndOrder"))); // numbered
                Assert.Equal(new[] { "Mrs Anna Schmidt DE", "Mr Tom Schmidt" }, ReservationOperatorListTests.Guests(card));

                // The callback fills the wizard that barButtonItem2 opens, and OK answers whatever
                // dialog closes it.
                Dialogs.Answer(DialogResult.OK, () => Field<BarButtonItem>(card, "barButtonItem2").PerformClick(), form =>
                {
                    var wizard = (GolfReservationWizard)form;
                    // the golf courses on a booking without games yet, and the picked course's game types
                    GridUser.Pick(Field<LookUpEdit>(wizard, "courseLookUpEdit"), "Göcek Golf Parkı");
                    // Game types are picked by their shown text, so the lookup must already list
                    // the course's types after the course pick above.
                    GridUser.Pick(Field<LookUpEdit>(wizard, "gameTypeLookUpEdit"), "18 Delik");
                    Field<DateEdit>(wizard, "gameDateEdit").EditValue = new DateTime(2031, 6, 6);
                    // Every player is ticked before Add, so one game is made for each guest.
                    wizard.Players.ForEach(p => p.Check = true);
                    wizard.Add();
                });
                // The same check runs on the unsaved card and on the card reopened after the save,
                // so the games must survive storing and loading.
                void GamesShown(GolfReservationEdit shown)
                {
                    var games = Field<DevExpress.XtraGrid.Views.Grid.GridView>(shown, "bandedGridView1");
                    Assert.Equal(new[] { "Göcek Golf Parkı", "Göcek Golf Parkı" }, ImportDataListTests.Cells(games, "CourseId"));
                    Assert.Equal(new[] { "18 Delik", "18 Delik" }, ReservationOperatorListTests.Painted(games, "colGameTypeId"));
                }
                GamesShown(card);
                // Yes answers the save question, and shown collects the text of each message box
                // raised during the click.
                var shown = Dialogs.Answer(DialogResult.Yes, () => Field<BarButtonItem>(card, "btnSave").PerformClick());
                Assert.Equal(new[] { "Yapılan değişiklikler kaydedilsin mi?" }, shown);
                Assert.True(card.IsDisposed);
                Assert.Equal("G1", ((GolfReservation)list.gridView1.GetRow(0)).Voucher); // the list refreshed by the card's save
                // Focusing row 0 and pressing Edit reopens the booking that was just stored.
                list.gridView1.FocusedRowHandle = 0;
                list.editItem.PerformClick();
                card = Application.OpenForms.OfType<GolfReservationEdit>().Single();
                GamesShown(card);
                card.Dispose();
            }
            // Only one golf reservation exists in this session, so Single gets the one just saved.
            var stored = BelteTixMain.rClient.GetReservationForGolf(BelteTixMain.rClient.GetGolfReservationlist().Single().RecId);
            Assert.Equal("G1", stored.Voucher);
            // one game for each guest
            Assert.Equal(stored.GolfReservationCustomers.Select(c => c.CustomerId.Value).OrderBy(id => id), stored.GolfReservationDetails.Select(g => g.CustomerId).OrderBy(id => id));
            // Each game carries the entered date, the purchase price 60 and the sale price 80 from
            // the two packets.
            Assert.All(stored.GolfReservationDetails, game => Assert.Equal((new DateTime(2031, 6, 6), 60m, 80m), (game.GameDate.Value, game.Price, game.SalePrice)));
        }
        [Fact]
        public void A_booking_without_an_operator_or_a_voucher_is_refused_and_a_game_without_golf_packets_is_saved_unpriced_with_a_warning()
        {
            // A single guest is seeded and no golf packets are stored, so the game has nothing to
            // be priced from.
            var (tui, course, _) = HotelGuest();
            using (var list = new GolfReservationList())
            using (var card = new GolfReservationEdit { AcanForm = list })
            {
                // The card is shown directly as a new card with zero ids, not through the list's
                // New item.
                card.Show(islemTipi.Yeni, 0, 0);
                // Every call to Save answers Yes and returns the messages, so each step shows what
                // the card refuses next: first the missing operator, then the missing voucher.
                List<string> Save() => Dialogs.Answer(DialogResult.Yes, () => Field<BarButtonItem>(card, "btnSave").PerformClick());
                Assert.Equal(new[] { "Operatör Seçiniz" }, Save());
                ReservationEditTests.Enter(card, "operatorSearchLookUpEdit", tui.RecId);
                Assert.Equal(new[] { "Voucher Yazınız" }, Save());
                ReservationEditTests.Enter(card, "txtVoucher", "G1");
                Field<SimpleButton>(card, "simpleButton1").PerformClick();
                Dialogs.Answer(DialogResult.OK, () => Field<BarButtonItem>(card, "barButtonItem2").PerformClick(), form =>
                {
                    var wizard = (GolfReservationWizard)form;
                    // The course is set by value, not picked from the list, and no game type is
                    // chosen.
                    Field<LookUpEdit>(wizard, "courseLookUpEdit").EditValue = course.RecId;
                    Field<DateEdit>(wizard, "gameDateEdit").EditValue = new DateTime(2031, 6, 6);
                    wizard.Players.Single().Check = true;
                    wizard.Add();
                });
                // After the confirmation the save still goes through, but it reports the missing
                // purchase contract and then the missing sale contract.
                Assert.Equal(new[] { "Yapılan değişiklikler kaydedilsin mi?", "Alış kontratı bulunamadı", "Satış kontratı bulunamadı" }, Save());
            }
            var game = BelteTixMain.rClient.GetReservationForGolf(BelteTixMain.rClient.GetGolfReservationlist().Single().RecId).GolfReservationDetails.Single();
            // Both contract ids stay null, so the game was stored without a price source.
            Assert.Null(game.ContractId);
            Assert.Null(game.SaleContractId);
        }

        [Fact]
        public void Loading_the_guests_of_the_voucher_keeps_the_guests_the_stored_booking_has()
        {
            var (tui, _, _) = HotelGuest();
            // Tom Brown is not on the hotel reservation; he exists only on the golf booking stored
            // below.
            var guest = ReportData.Guest("Tom", "Brown");
            guest.RecId = BelteTixMain.rClient.UpdateCustomer(guest).RecId;
            // The booking is stored straight through the client with one guest and no games, so
            // the card opens already holding Tom Brown.
            BelteTixMain.rClient.UpdateReservationForGolf(new GolfReservation
            {
                OperatorId = tui.RecId, Voucher = "G1", State = State.Added, GolfReservationDetails = new List<GolfReservationDetail>(),
                GolfReservationCustomers = new List<GolfReservationCustomer> { new GolfReservationCustomer { CustomerId = guest.RecId, State = State.Added } },
            });
            using (var list = new GolfReservationList())
            {
                list.Show();
                list.gridView1.FocusedRowHandle = 0;
                list.editItem.PerformClick();
                var card = Application.OpenForms.OfType<GolfReservationEdit>().Single();
                Field<SimpleButton>(card, "simpleButton1").PerformClick(); // the guests of the hotel reservation
                // The stored guest stays first, and Anna from the voucher's hotel reservation is
                // added after him instead of replacing him.
                Assert.Equal(new[] { "Tom Brown", "Mrs Anna Schmidt DE" }, ReservationOperatorListTests.Guests(card));
                card.Dispose();
            }
        }

        [Fact]
        public void A_game_removed_from_a_stored_golf_booking_opened_from_the_list_is_gone_once_saved()
        {
            // No golf packets or wizard are used here; the games are built directly with a fixed
            // course and game type.
            TestSession.Start();
            var tui = ReportData.Operator("TUI");
            var course = ReportData.Hotel("Golf Club");
            var guest = ReportData.Guest("Anna", "Schmidt");
            guest.RecId = BelteTixMain.rClient.UpdateCustomer(guest).RecId;
            // The list is refreshed so it holds the course stored just above.
            BelteTixMain.hotelList = BelteTixMain.rClient.GetHotellist();
            // a stored booking of two games of its guest
            GolfReservationDetail Game(int day) => new GolfReservationDetail { CustomerId = guest.RecId, CourseId = course.RecId, GameTypeId = 1, GameDate = new DateTime(2031, 6, day), State = State.Added };
            var booking = new GolfReservation
            {
                OperatorId = tui.RecId, Voucher = "G1", State = State.Added,
                GolfReservationCustomers = new List<GolfReservationCustomer> { new GolfReservationCustomer { CustomerId = guest.RecId, State = State.Added } },
                GolfReservationDetails = new List<GolfReservationDetail> { Game(6), Game(8) },
            };
            // The id is kept so that the booking can be read back after the card's save.
            booking.RecId = (int)BelteTixMain.rClient.UpdateReservationForGolf(booking).RecId;
            using (var list = new GolfReservationList())
            {
                list.Show();
                list.gridView1.FocusedRowHandle = 0;
                list.editItem.PerformClick();
                var card = Application.OpenForms.OfType<GolfReservationEdit>().Single();
                Assert.Equal(new[] { "Anna Schmidt" }, ReservationOperatorListTests.Guests(card));
                var guests = Field<DevExpress.XtraGrid.Views.Grid.GridView>(card, "gridView4");
                guests.FocusedRowHandle = 0;
                // Changing the first name in the guest grid checks that saving the card also
                // writes the customer record, which is read back at the end.
                guests.SetRowCellValue(0, guests.Columns.ColumnByName("colCustomer1"), "Anne"); // renamed in the grid
                var games = Field<DevExpress.XtraGrid.Views.Grid.GridView>(card, "bandedGridView1");
                Assert.Equal(2, games.RowCount);
                // The grid's row order is not relied on; the row to remove is found by its 8 June
                // date.
                games.FocusedRowHandle = Enumerable.Range(0, 2).Single(i => ((GolfReservationDetail)games.GetRow(i)).GameDate == new DateTime(2031, 6, 8));

                // Exactly one confirmation is raised, and Yes removes the focused game, leaving
                // one row.
                Assert.Equal(new[] { "Seçili Detay Silinecektir Onaylıyor Musunuz?" }, Dialogs.Answer(DialogResult.Yes, () => Field<BarButtonItem>(card, "barButtonItem3").PerformClick()));
                Assert.Equal(1, games.RowCount);
                Dialogs.Answer(DialogResult.Yes, () => Field<BarButtonItem>(card, "btnSave").PerformClick());
            }
            // Only the 6 June game remains in the stored booking.
            var kept = Assert.Single(BelteTixMain.rClient.GetReservationForGolf(booking.RecId).GolfReservationDetails);
            Assert.Equal("Anne", BelteTixMain.rClient.GetCustomer(guest.RecId).FirstName);
            Assert.Equal(new DateTime(2031, 6, 6), kept.GameDate);
        }
    }
}
