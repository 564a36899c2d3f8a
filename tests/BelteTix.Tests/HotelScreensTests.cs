/*
 * Opens the hotel and contract screens on a freshly started TestSession each time, seeds the store
 * through BelteTixMain.rClient and works the screens' exposed editors, buttons and row lists. The
 * tests check three things: what a screen's grid shows (read through Shown), the messages returned
 * by Dialogs.Answer, and what the store and the cached BelteTixMain.hotelList hold afterwards. The
 * Hotel helper stores a hotel with a product kind and an authority so list filtering and rights
 * can be tested. The import tests feed sent contracts through AddContract and confirm that
 * ImportFormcs turns them into contracts, releases and searchable prices.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BelteTix.Data;
using BelteTix.Import;
using Xunit;

namespace BelteTix.Tests
{
    /// <summary>The hotel and contract screens that the main window opens.</summary>
    public class HotelScreensTests
    {
        /// <summary>
        /// The control must be a DevExpress GridControl whose data source is an IList, or the casts
        /// throw.
        /// </summary>
        static IList Shown(Control grid) => (IList)((DevExpress.XtraGrid.GridControl)grid).DataSource;

        static int Hotel(string code, ProductType? kind = null, int authority = 0)
        {
            // The name is always the code plus " Hotel"; the contracts list test expects "H1
            // Hotel". A null kind leaves IsProduct null, and the stored RecId is returned.
            return BelteTixMain.rClient.UpdateHotel(new Hotel { HotelCode = code, HotelName = code + " Hotel", IsProduct = (byte?)kind, Authority = authority }).RecId;
        }

        [Fact]
        public void The_hotel_list_shows_the_cards_of_its_product_and_keeps_a_hotel_with_contracts()
        {
            TestSession.Start();
            // The authority granted for hotels is stored on both hotels so the lists may show
            // them.
            int authority = TestSession.Grant("Hotels");
            // H1 has no product kind and G1 is an activity; each list shows only the hotels of its
            // own product.
            int hotel = Hotel("H1", null, authority);
            Hotel("G1", ProductType.Activity, authority);
            // The contract on H1 is what keeps it from being deleted.
            BelteTixMain.rClient.UpdateContract(new Contract { HotelId = hotel });
            using (var list = new HotelList { Product = ProductType.HotelProduct })
            {
                list.Show();
                Assert.Equal("H1", Shown(list.gridControl1).Cast<Hotel>().Single().HotelCode);
                // Deleting H1 with every question answered Yes shows two messages, and both hotels
                // are still stored afterwards because H1 has a contract.
                Assert.Equal(2, Dialogs.Answer(DialogResult.Yes, () => list.deleteItem.PerformClick()).Count);
                Assert.Equal(2, BelteTixMain.rClient.GetHotellist().Count);
            }
            using (var list = new HotelList { Product = ProductType.Golf })
            {
                list.Show();
                Assert.Equal("G1", Shown(list.gridControl1).Cast<Hotel>().Single().HotelCode);
                // G1 has no contract, so its deletion shows one message.
                Assert.Single(Dialogs.Answer(DialogResult.Yes, () => list.deleteItem.PerformClick()));
            }
            // Only H1 remains in the cached hotel list, so the cache follows the deletion.
            Assert.Equal("H1", BelteTixMain.hotelList.Single().HotelCode);
        }

        [Fact]
        public void The_contract_list_shows_the_packets_of_the_focused_contract_and_takes_a_saved_packet()
        {
            TestSession.Start();
            int hotel = Hotel("H1");
            int golf = Hotel("G1", ProductType.Activity);
            int contract = BelteTixMain.rClient.UpdateContract(new Contract { HotelId = hotel, Remark = "Yaz" }).RecId;
            // The golf hotel's contract must stay out of the hotel contract list.
            BelteTixMain.rClient.UpdateContract(new Contract { HotelId = golf, Remark = "Golf" });
            BelteTixMain.rClient.UpdatePacket(new Packet { ContractId = contract, HotelId = hotel, PacketName = "EB 10", PacketType = 1 });
            using (var list = new ContractList { ProductType = ProductType.Hotel })
            {
                list.Show();
                // Only the hotel contract is listed, and it is focused, so packetGrid shows its
                // packet.
                Assert.Equal("Yaz", Shown(list.gridControl1).Cast<Contract>().Single().Remark);
                Assert.Equal("EB 10", Shown(list.packetGrid).Cast<BuyPacketInfo>().Single().PacketName);

                var packet = new Packet { ContractId = contract, HotelId = hotel, PacketName = "SPO 5", PacketType = 0 };
                // The packet is stored first; PacketHelp is then given the stored packet and
                // appends it to the grid.
                packet.RecId = BelteTixMain.rClient.UpdatePacket(packet).RecId;
                list.PacketHelp(packet);
                // The new packet follows the existing one.
                Assert.Equal(new[] { "EB 10", "SPO 5" }, Shown(list.packetGrid).Cast<BuyPacketInfo>().Select(p => p.PacketName));
            }
            using (var list = new ContractList { ProductType = ProductType.Golf })
            {
                list.Show();
                Assert.Equal("Golf", Shown(list.gridControl1).Cast<Contract>().Single().Remark);
                // The golf contract has no packets, so the packet grid is empty.
                Assert.Empty(Shown(list.packetGrid));
            }
        }

        [Fact]
        public void Room_type_names_are_kept_by_language()
        {
            TestSession.Start();
            // With one room type stored, each language shows exactly one row.
            BelteTixMain.rClient.UpdateRoomType(new RoomType { Code = "DBL", Remark = "Double" });
            int german = BelteTixMain.rClient.UpdateLanguage(new Language { LanguageCode = "DE", Name = "Deutsch" }).RecId;
            int english = BelteTixMain.rClient.UpdateLanguage(new Language { LanguageCode = "EN", Name = "English" }).RecId;
            using (var form = new RoomTypeLanguages())
            {
                form.Show();
                form.languageLookUpEdit.EditValue = german;
                // The German name is typed on the single row and saved.
                form.rows.Single().Name = "Doppelzimmer";
                form.saveButton.PerformClick();
                form.languageLookUpEdit.EditValue = english;
                // English has no saved name, so switching shows the row with a null name.
                Assert.Null(form.rows.Single().Name);
                form.languageLookUpEdit.EditValue = german;
                // Switching back reloads the saved German name.
                Assert.Equal("Doppelzimmer", form.rows.Single().Name);
            }
            // Only the German name was stored; switching to English saved nothing.
            Assert.Single(BelteTixMain.rClient.GetRoomTypeLanguages(german));
        }

        [Fact]
        public void Network_numbers_are_stored_and_a_number_is_given_to_one_hotel()
        {
            TestSession.Start();
            Hotel("H1");
            Hotel("H2");
            using (var form = new HotelInformationMap())
            {
                form.Show();
                // Both hotels get the same number, 77.
                form.rows.ForEach(r => r.HotelInformationId = 77);
                // Saving them shows one message, and no hotel's number is stored.
                Assert.Single(Dialogs.Answer(DialogResult.OK, () => form.saveButton.PerformClick()));
                Assert.All(BelteTixMain.rClient.GetHotellist(), h => Assert.Equal(0, h.HotelInformationId));
                // With distinct numbers the save goes through without any message box being
                // answered.
                form.rows[1].HotelInformationId = 78;
                form.saveButton.PerformClick();
            }
            // The store and the cached hotel list both hold the numbers, in hotel order.
            Assert.Equal(new[] { 77, 78 }, BelteTixMain.rClient.GetHotellist().Select(h => h.HotelInformationId));
            Assert.Equal(new[] { 77, 78 }, BelteTixMain.hotelList.Select(h => h.HotelInformationId));
        }

        [Fact]
        public void The_contract_letter_and_the_B2C_contact_details_are_stored_once()
        {
            TestSession.Start();
            using (var form = new ContractLetterEdit())
            {
                form.Show();
                form.letterMemoEdit.Text = "Sayın otel yetkilisi";
                Dialogs.Answer(DialogResult.OK, () => form.saveButton.PerformClick());
                // The second save replaces the first letter rather than adding one.
                form.letterMemoEdit.Text = "Sayın yetkili";
                Dialogs.Answer(DialogResult.OK, () => form.saveButton.PerformClick());
            }
            using (var form = new ContractLetterEdit())
            {
                form.Show();
                // A newly opened editor loads the last saved text.
                Assert.Equal("Sayın yetkili", form.letterMemoEdit.Text);
            }
            using (var form = new B2CInformationForm())
            {
                form.Show();
                form.phoneTextEdit.Text = "+90 242 000 00 00";
                Dialogs.Answer(DialogResult.OK, () => form.saveButton.PerformClick());
            }
            Assert.Equal("+90 242 000 00 00", BelteTixMain.rClient.GetB2CInformation().Phone);
        }

        [Fact]
        public void The_contract_list_and_the_imported_actions_show_the_period_asked()
        {
            TestSession.Start();
            int hotel = Hotel("H1");
            // Contracts in 2030 and 2031; only the first falls within the period listed.
            BelteTixMain.rClient.UpdateContract(new Contract { HotelId = hotel, StayDateBegin = new DateTime(2030, 5, 1), StayDateEnd = new DateTime(2030, 10, 31) });
            BelteTixMain.rClient.UpdateContract(new Contract { HotelId = hotel, StayDateBegin = new DateTime(2031, 5, 1), StayDateEnd = new DateTime(2031, 10, 31) });
            // The packet without a SourceId is the hotel's own; the one with SourceId 9 is the
            // sent action.
            BelteTixMain.rClient.UpdatePacket(new Packet { HotelId = hotel, PacketName = "Own", StayDateBegin = new DateTime(2030, 6, 1), StayDateEnd = new DateTime(2030, 6, 30) });
            BelteTixMain.rClient.UpdatePacket(new Packet { HotelId = hotel, PacketName = "Sent", SourceId = 9, StayDateBegin = new DateTime(2030, 6, 1), StayDateEnd = new DateTime(2030, 6, 30) });
            using (var list = new ContractsList())
            {
                list.Show();
                list.beginDateEdit.DateTime = new DateTime(2030, 1, 1);
                list.endDateEdit.DateTime = new DateTime(2030, 12, 31);
                list.listButton.PerformClick();
                // A single row, taken from the 2030 contract, carrying the hotel's name and stay
                // start.
                var row = Shown(list.gridControl1).Cast<ContractsList.Row>().Single();
                Assert.Equal("H1 Hotel", row.Hotel);
                Assert.Equal(new DateTime(2030, 5, 1), row.StayDateBegin);
            }
            using (var list = new HotelActionsList())
            {
                list.Show();
                list.beginDateEdit.DateTime = new DateTime(2030, 1, 1);
                list.endDateEdit.DateTime = new DateTime(2030, 12, 31);
                list.listButton.PerformClick();
                // The actions list shows only the packet with a SourceId.
                Assert.Equal("Sent", Shown(list.gridControl1).Cast<HotelActionsList.Row>().Single().PacketName);
            }
        }

        [Fact]
        public void A_sent_contract_is_imported_once_for_the_hotel_season_and_currency_of_its_codes()
        {
            TestSession.Start();
            int hotel = Hotel("H1");
            int season = BelteTixMain.rClient.UpdateSeason(new Season { Code = "S30", Remark = "2030" }).RecId;
            // The currency is found by its CurencyCode, spelled as the field stands.
            BelteTixMain.rClient.UpdateCurrency(new Currency { CurencyCode = "EUR" });
            BelteTixMain.rClient.AddContract(new IntContract { Hotel = new IntHotel { Code = "H1" }, Season = new IntSeason { Code = "S30" }, Currency = new IntCurrency { Code = "EUR" }, StayDateBegin = new DateTime(2030, 5, 1), StayDateEnd = new DateTime(2030, 10, 31), MinStayDay = 3 });
            // This contract names a hotel code, XX, that is not stored.
            BelteTixMain.rClient.AddContract(new IntContract { Hotel = new IntHotel { Code = "XX" }, Season = new IntSeason { Code = "S30" }, Currency = new IntCurrency { Code = "EUR" } });
            using (var form = new ImportFormcs())
            {
                form.Show();
                // Both sent contracts are listed, including the one whose hotel is unknown.
                Assert.Equal(2, form.rows.Count);
                form.gridView1.FocusedRowHandle = 0;
                var said = Dialogs.Answer(DialogResult.OK, () => form.importButton.PerformClick());
                Assert.Equal("Kontrat aktarıldı", said.Single());
                // The imported row is marked, and importing it again is refused on the next click.
                Assert.True(form.rows[0].Imported);
                form.gridView1.FocusedRowHandle = 0;
                Assert.Equal("Bu kontrat daha önce aktarılmış", Dialogs.Answer(DialogResult.OK, () => form.importButton.PerformClick()).Single());
                form.gridView1.FocusedRowHandle = 1;
                // The unknown hotel is reported by its code.
                Assert.Equal("Otel bulunamadı: XX", Dialogs.Answer(DialogResult.OK, () => form.importButton.PerformClick()).Single());
            }
            // Exactly one contract was stored for H1; it carries the season, minimum stay and stay
            // start of the sent contract.
            var contract = BelteTixMain.rClient.GetContractsOfHotels(new List<int> { hotel }).Single();
            Assert.Equal(season, contract.SeasonId);
            Assert.Equal(3, contract.MinStayDay);
            Assert.Equal(new DateTime(2030, 5, 1), contract.StayDateBegin);
        }

        [Fact]
        public void A_sent_contract_is_imported_with_its_board_rooms_prices_and_releases_and_found_by_the_search_at_its_price()
        {
            TestSession.Start();
            int hotel = Hotel("H1");
            int std = BelteTixMain.rClient.UpdateRoomType(new RoomType { Code = "STD", Remark = "Standart" }).RecId;
            int room = BelteTixMain.rClient.UpdateHotelRoomType(new HotelRoomType { HotelId = hotel, RoomTypeId = std, Remark = "Standart" }).RecId;
            int hb = BelteTixMain.rClient.UpdateBoard(new Board { Code = "HB", Remark = "Yarım pansiyon" }).RecId;
            BelteTixMain.rClient.UpdateSeason(new Season { Code = "S30", Remark = "2030" });
            BelteTixMain.rClient.UpdateCurrency(new Currency { Code = "EUR", CurencyCode = "EUR" });
            // RecId 41 is later used to find the stored contract through GetContractBySourceId.
            BelteTixMain.rClient.AddContract(new IntContract
            {
                RecId = 41, Hotel = new IntHotel { Code = "H1" }, Season = new IntSeason { Code = "S30" }, Currency = new IntCurrency { Code = "EUR" },
                StayDateBegin = new DateTime(2030, 5, 1), StayDateEnd = new DateTime(2030, 10, 31),
                Boards = new List<IntBoard> { new IntBoard { Code = "HB", IsMainBoard = true } },
                Rooms = new List<IntContractRoom> { new IntContractRoom
                {
                    // The hotel room's SourceId 5 is what the release room's RoomId 5 refers to;
                    // its room code STD maps to the stored STD room type.
                    HotelRoom = new IntHotelRoom { SourceId = 5, Room = new IntRoom { Code = "STD" } },
                    Periods = new List<IntRoomPeriod> { new IntRoomPeriod { RecId = 7, BeginDate = new DateTime(2030, 6, 1), EndDate = new DateTime(2030, 6, 30), Price = 72.5 } },
                    Accommodations = new List<IntAccommodation> { new IntAccommodation { Adult = 2, Multiple = 1 } },
                } },
                Releases = new List<IntContractRelease> { new IntContractRelease { BeginDate = new DateTime(2030, 6, 1), EndDate = new DateTime(2030, 6, 30), DayNumber = 7, Rooms = new List<IntReleaseRoom> { new IntReleaseRoom { RoomId = 5 } } } },
            });
            using (var form = new ImportFormcs())
            {
                form.Show();
                form.gridView1.FocusedRowHandle = 0;
                Assert.Equal("Kontrat aktarıldı", Dialogs.Answer(DialogResult.OK, () => form.importButton.PerformClick()).Single());
            }
            // The release keeps 7 days and points at the hotel's room type id rather than at
            // source id 5.
            var release = BelteTixMain.rClient.GetContractReleaseList(BelteTixMain.rClient.GetContractBySourceId(41).RecId).Single();
            Assert.Equal(((byte?)7, room), (release.DayNumber, release.ConReleaseRooms.Single().RoomTypeId));

            // The cached hotel list is reloaded from the store before the search takes H1 from it.
            BelteTixMain.hotelList = BelteTixMain.rClient.GetHotellist();
            // Sale date 10 January 2030, one night from 10 to 11 June, two adults; exactly one
            // price is expected.
            var price = Assert.Single(SearchTests.Find(BelteTixMain.hotelList.Single(h => h.RecId == hotel), ReportData.Operator("TUI"),
                new DateTime(2030, 1, 10), new DateTime(2030, 6, 10), new DateTime(2030, 6, 11), 2));
            // The price uses the HB main board, the hotel room type and the 72.5 of the June
            // period, for the single night.
            Assert.Equal((hb, room, 72.5), (price.BoardId, price.HotelRoomTypeId, price.Price));
        }
    }
}
