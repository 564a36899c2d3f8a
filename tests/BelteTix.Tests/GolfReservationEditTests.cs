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
    /// it): the guests of the hotel reservation of the voucher, a game for one of them priced from the
    /// course's golf packets, saved.</summary>
    public class GolfReservationEditTests
    {
        /// <summary>The course's golf packet of the side (0 purchase, 1 sale) with one game period in June.</summary>
        static void GolfPacket(Hotel course, short side, double price)
        {
            var packet = new Packet { HotelId = course.RecId, BuySale = side, Remark = "Golf" };
            packet.RecId = (int)BelteTixMain.rClient.UpdatePacket(packet).RecId;
            BelteTixMain.rClient.UpdateGolfPacketPeriod(new GolfPacketPeriod { PacketId = packet.RecId, GameTypeId = 1, GameDateBegin = new DateTime(2031, 6, 1), GameDateEnd = new DateTime(2031, 6, 30), Price = price });
        }

        /// <summary>Behind the licence check: TUI's hotel reservation G1 at Sun Beach (5-12 June 2031) of its guest
        /// Anna Schmidt, and the golf course, in BelteTixMain's hotel list.</summary>
        static (Operator tui, Hotel course) HotelGuest()
        {
            TestSession.Start();
            var tui = ReportData.Operator("TUI");
            var course = ReportData.Hotel("Golf Club");
            ReportData.Reservation(tui, ReportData.Hotel("Sun Beach"), "G1", new DateTime(2031, 6, 5), 7, 2, guests: ReportData.Guest("Anna", "Schmidt"));
            BelteTixMain.hotelList = BelteTixMain.rClient.GetHotellist();
            return (tui, course);
        }

        [Fact]
        public void A_game_of_a_hotel_guest_is_saved_with_its_prices_from_the_courses_golf_packets()
        {
            var (tui, course) = HotelGuest();
            GolfPacket(course, 0, 60);
            GolfPacket(course, 1, 80);
            using (var list = new GolfReservationList())
            {
                list.Show();
                list.newItem.PerformClick(); // as the list's new item opens the card
                var card = Application.OpenForms.OfType<GolfReservationEdit>().Single();
                ReservationEditTests.Enter(card, "operatorSearchLookUpEdit", tui.RecId);
                ReservationEditTests.Enter(card, "txtVoucher", "G1");
                Field<SimpleButton>(card, "simpleButton1").PerformClick(); // the guests of the hotel reservation
                Assert.Equal(new object[] { 1 }, ReservationEditTests.Cells(card, ("gridView4", "bndOrder"))); // numbered

                Dialogs.Answer(DialogResult.OK, () => Field<BarButtonItem>(card, "barButtonItem2").PerformClick(), form =>
                {
                    var wizard = (GolfReservationWizard)form;
                    Field<LookUpEdit>(wizard, "courseLookUpEdit").EditValue = course.RecId;
                    Field<SpinEdit>(wizard, "gameTypeSpinEdit").EditValue = 1;
                    Field<DateEdit>(wizard, "gameDateEdit").EditValue = new DateTime(2031, 6, 6);
                    wizard.Players.Single().Check = true;
                    wizard.Add();
                });
                var shown = Dialogs.Answer(DialogResult.Yes, () => Field<BarButtonItem>(card, "btnSave").PerformClick());
                Assert.Equal(new[] { "Yapılan değişiklikler kaydedilsin mi?" }, shown);
                Assert.True(card.IsDisposed);
                Assert.Equal("G1", ((GolfReservation)list.gridView1.GetRow(0)).Voucher); // the list refreshed by the card's save
            }
            var stored = BelteTixMain.rClient.GetReservationForGolf(BelteTixMain.rClient.GetGolfReservationlist().Single().RecId);
            Assert.Equal("G1", stored.Voucher);
            var game = stored.GolfReservationDetails.Single();
            Assert.Equal(new DateTime(2031, 6, 6), game.GameDate);
            Assert.Equal(60, game.Price);
            Assert.Equal(80, game.SalePrice);
            Assert.Equal(game.CustomerId, stored.GolfReservationCustomers.Single().CustomerId);
        }
        [Fact]
        public void A_booking_without_an_operator_or_a_voucher_is_refused_and_a_game_without_golf_packets_is_saved_unpriced_with_a_warning()
        {
            var (tui, course) = HotelGuest();
            using (var list = new GolfReservationList())
            using (var card = new GolfReservationEdit { AcanForm = list })
            {
                card.Show(islemTipi.Yeni, 0, 0);
                List<string> Save() => Dialogs.Answer(DialogResult.Yes, () => Field<BarButtonItem>(card, "btnSave").PerformClick());
                Assert.Equal(new[] { "Operatör Seçiniz" }, Save());
                ReservationEditTests.Enter(card, "operatorSearchLookUpEdit", tui.RecId);
                Assert.Equal(new[] { "Voucher Yazınız" }, Save());
                ReservationEditTests.Enter(card, "txtVoucher", "G1");
                Field<SimpleButton>(card, "simpleButton1").PerformClick();
                Dialogs.Answer(DialogResult.OK, () => Field<BarButtonItem>(card, "barButtonItem2").PerformClick(), form =>
                {
                    var wizard = (GolfReservationWizard)form;
                    Field<LookUpEdit>(wizard, "courseLookUpEdit").EditValue = course.RecId;
                    Field<DateEdit>(wizard, "gameDateEdit").EditValue = new DateTime(2031, 6, 6);
                    wizard.Players.Single().Check = true;
                    wizard.Add();
                });
                Assert.Equal(new[] { "Yapılan değişiklikler kaydedilsin mi?", "Alış kontratı bulunamadı", "Satış kontratı bulunamadı" }, Save());
            }
            var game = BelteTixMain.rClient.GetReservationForGolf(BelteTixMain.rClient.GetGolfReservationlist().Single().RecId).GolfReservationDetails.Single();
            Assert.Null(game.ContractId);
            Assert.Null(game.SaleContractId);
        }

        [Fact]
        public void A_game_removed_from_a_stored_golf_booking_opened_from_the_list_is_gone_once_saved()
        {
            TestSession.Start();
            var tui = ReportData.Operator("TUI");
            var course = ReportData.Hotel("Golf Club");
            var guest = ReportData.Guest("Anna", "Schmidt");
            guest.RecId = BelteTixMain.rClient.UpdateCustomer(guest).RecId;
            BelteTixMain.hotelList = BelteTixMain.rClient.GetHotellist();
            // a stored booking of two games of its guest
            GolfReservationDetail Game(int day) => new GolfReservationDetail { CustomerId = guest.RecId, CourseId = course.RecId, GameTypeId = 1, GameDate = new DateTime(2031, 6, day), State = State.Added };
            var booking = new GolfReservation
            {
                OperatorId = tui.RecId, Voucher = "G1", State = State.Added,
                GolfReservationCustomers = new List<GolfReservationCustomer> { new GolfReservationCustomer { CustomerId = guest.RecId, State = State.Added } },
                GolfReservationDetails = new List<GolfReservationDetail> { Game(6), Game(8) },
            };
            booking.RecId = (int)BelteTixMain.rClient.UpdateReservationForGolf(booking).RecId;
            using (var list = new GolfReservationList())
            {
                list.Show();
                list.gridView1.FocusedRowHandle = 0;
                list.editItem.PerformClick();
                var card = Application.OpenForms.OfType<GolfReservationEdit>().Single();
                var games = Field<DevExpress.XtraGrid.Views.Grid.GridView>(card, "bandedGridView1");
                Assert.Equal(2, games.RowCount);
                games.FocusedRowHandle = Enumerable.Range(0, 2).Single(i => ((GolfReservationDetail)games.GetRow(i)).GameDate == new DateTime(2031, 6, 8));

                Assert.Equal(new[] { "Seçili Detay Silinecektir Onaylıyor Musunuz?" }, Dialogs.Answer(DialogResult.Yes, () => Field<BarButtonItem>(card, "barButtonItem3").PerformClick()));
                Assert.Equal(1, games.RowCount);
                Dialogs.Answer(DialogResult.Yes, () => Field<BarButtonItem>(card, "btnSave").PerformClick());
            }
            var kept = Assert.Single(BelteTixMain.rClient.GetReservationForGolf(booking.RecId).GolfReservationDetails);
            Assert.Equal(new DateTime(2031, 6, 6), kept.GameDate);
        }
    }
}
