/*
 * Drives the contract import screen against a partner store that the tests write into a folder
 * through a RestClient of its own, and checks what the import leaves in our store. Partner data
 * comes from WritePartner, WritePacket and WriteStop. Our side comes from StoreOurs,
 * StoreIntegrationUser and StoreOursWithRights, which also reload the matching static lists on
 * BelteTixMain. Each scenario calls ContractsData.Start, writes the partner before the integration
 * user whose service Address is the partner folder, then opens a form, enters the user, presses
 * login and fetch, and clicks bar items. Results are read back by the partner's record ids through
 * GetContractBySourceId, GetPacketBySourceId and GetStopSaleBySourceId.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BelteTix.Data;
using BelteTix.Import;
using BelteTix.WebApiClient;
using DevExpress.XtraEditors;
using Xunit;
using static BelteTix.Tests.ContractsData;

namespace BelteTix.Tests
{
    /// <summary>The contract import (ImportContractForm) as the main window's item opens it: the partner's
    /// system is a store file the test writes (through a client on its own folder); the integration user's
    /// "Renlator" service points at it. Logging in and fetching lists the partner's sale contracts waiting
    /// for import; a fetched contract whose hotel, rooms, boards, season and currency match ours by name is
    /// saved as our contract with its prices, one missing a match or matching two of its rooms to one of ours
    /// is not; without a "Renlator" service, or with a wrong password, nothing is fetched.</summary>
    public class ImportContractFormTests
    {
        /// <summary>
        /// Carries what WritePartner wrote, so the other helpers can reach it: Folder opens a new
        /// client on the same store, Agency.RecId is the operator on the partner's lists, and
        /// Contract holds the RecId the store assigned.
        /// </summary>
        class Partner { public string Folder; public User Agency; public Contract Contract; }

        /// <summary>The partner's store: its agency user, a hotel, a currency and a sale contract for the agency
        /// left in the ReserveError state (waiting for import).</summary>
        static Partner WritePartner()
        {
            // The folder sits under the session folder; StoreIntegrationUser puts this same path
            // in the service Address, so the import reads this store.
            var p = new Partner { Folder = Path.Combine(TestSession.Folder, "Partner") };
            var client = PartnerClient(p);
            // The user is written and then read back by its code, because UpdateUser's result is
            // not used and Agency must carry the RecId the store assigned.
            client.UpdateUser(new User { UserCode = "acente", Password = "gizli", UserName = "Acente" });
            p.Agency = client.getUserByCode("acente");
            var hotel = new Hotel { HotelCode = "DNZ", HotelName = "Deniz Otel" };
            // Each record takes its RecId from what the store returns, since the contract's
            // HotelId and CurrencyId must be the partner store's ids.
            hotel.RecId = client.UpdateHotel(hotel).RecId;
            var currency = new Currency { CurencyCode = "EUR", CurrencyName = "Euro" };
            currency.RecId = client.UpdateCurrency(currency).RecId;
            // The same helper writes our own codes, so the season, board and room names match on
            // both sides.
            var (season, board, room) = WriteCodes(client, hotel.RecId);
            // One room with one price period and a double room's price in it.
            var prices = new ContractRoomType { HotelRoomTypeId = room.RecId, MaxAdult = 2,
                ContractPeriods = new List<ContractPeriod> { new ContractPeriod { RecId = -1, BeginDate = new DateTime(2025, 5, 1), EndDate = new DateTime(2025, 6, 30), BasicRoomPrice = 80 } },
                AccommodationTypes = new List<AccommodationType> { new AccommodationType { RecId = -1, Adult = 2, Multiplier = 2,
                    ContractRoomPrices = new List<ContractRoomPrice> { new ContractRoomPrice { ContractPeriodId = -1, RoomPrice = 75 } } } } };
            // A sale contract of the partner's season, with one main board, the one priced room,
            // and the agency as its only operator; the RecId on the period and price rows links
            // them before the store assigns real ids.
            p.Contract = new Contract { HotelId = hotel.RecId, CurrencyId = currency.RecId, SeasonId = season.RecId, Remark = "Yaz 2025", BuySale = (short)ContractProperty.Sale,
                StayDateBegin = new DateTime(2025, 5, 1), StayDateEnd = new DateTime(2025, 10, 31),
                BoardCosts = new List<BoardCost> { new BoardCost { BoardId = board.RecId, MainBoard = true } }, ContractRoomTypes = new List<ContractRoomType> { prices },
                ContractOperatorLists = new List<ContractOperatorList> { new ContractOperatorList { OperatorId = p.Agency.RecId } } };
            // The RecId is kept because the status row, the packets and every assertion on our
            // side refer to the partner's contract by it.
            p.Contract.RecId = client.UpdateContract(p.Contract).RecId;
            // Puts the contract into the ReserveError send status for the agency; the fetch lists
            // contracts in this state.
            client.UpdateContractIntStatusTable(new ContractIntegrationRequest { Contracts = new List<int> { p.Contract.RecId }, SendStatus = PacketSendStatus.ReserveError, OperatorId = p.Agency.RecId });
            return p;
        }

        /// <summary>A season, a board and a room of the hotel, stored alike in the partner's store and ours.</summary>
        static (Season, Board, HotelRoomType) WriteCodes(RestClient client, int hotelId)
        {
            // The board's Code "AI" is the value later asserted as our contract's and stop sale's
            // BoardRemark.
            var season = new Season { Code = "S25", Remark = "Yaz 2025" };
            season.RecId = client.UpdateSeason(season).RecId;
            var board = new Board { Code = "AI", Remark = "Her Şey Dahil" };
            board.RecId = client.UpdateBoard(board).RecId;
            // The room's Remark is its name on both sides; a second partner room with this same
            // Remark makes the duplicate-room case.
            var room = new HotelRoomType { HotelId = hotelId, Remark = "Deniz Manzaralı", MaxAdult = 2 };
            room.RecId = client.UpdateHotelRoomType(room).RecId;
            return (season, board, room);
        }

        /// <summary>Our hotel (not our first one, so its id is not the partner's) with the same name, room, board,
        /// season and currency, put into the main window's lists.</summary>
        static (Hotel, Season, Board, HotelRoomType, Currency) StoreOurs()
        {
            // A throwaway first hotel, so our "DNZ1" gets a RecId that differs from the partner's
            // hotel id; an import that copied ids instead of matching names would then fail the
            // asserts. The hotel codes differ too, so only the name can match.
            BelteTixMain.rClient.UpdateHotel(new Hotel { HotelCode = "BSK", HotelName = "Başka Otel" });
            var hotel = new Hotel { HotelCode = "DNZ1", HotelName = "Deniz Otel" };
            hotel.RecId = BelteTixMain.rClient.UpdateHotel(hotel).RecId;
            var (season, board, room) = WriteCodes(BelteTixMain.rClient, hotel.RecId);
            var currency = new Currency { CurencyCode = "EUR", CurrencyName = "Euro" };
            currency.RecId = BelteTixMain.rClient.UpdateCurrency(currency).RecId;
            // The lists on BelteTixMain are reloaded from the store so that code reading them sees
            // the rows just written.
            BelteTixMain.hotelList = BelteTixMain.rClient.GetHotellist();
            BelteTixMain.SeasonList = BelteTixMain.rClient.GetSeasonlist();
            BelteTixMain.BoardList = BelteTixMain.rClient.GetBoardlist();
            BelteTixMain.currencyList = BelteTixMain.rClient.GetCurrencylist();
            return (hotel, season, board, room, currency);
        }

        /// <summary>Our integration user whose "Renlator" service is the partner's store.</summary>
        static IntegrationUser StoreIntegrationUser(Partner p, string password, string serviceName = "Renlator")
        {
            // The operator is the only one in the store, which lets the permission below and later
            // cross-definition reads use operatorList.Single(); a second operator would make
            // Single throw.
            var op = new Operator { OperatorCode = "PRT", Code = "PRT", Name = "Partner", State = State.New };
            BelteTixMain.rClient.UpdateOperator(op);
            BelteTixMain.operatorList = BelteTixMain.rClient.GetOperatorlist();
            // The service config is named by serviceName (the import looks for "Renlator"), points
            // at the partner folder, and logs in as the agency user "acente". Only the password
            // "gizli" matches the partner's user, so other values make login fail.
            var user = new IntegrationUser { Code = "PRT", Name = "Partner", IsActive = true,
                IntegrationServiceConfigs = new List<IntegrationServiceConfig> { new IntegrationServiceConfig { Name = serviceName, Address = p.Folder, Username = "acente", Password = password } },
                IntegrationOperatorPermissions = new List<IntegrationOperatorPermission> { new IntegrationOperatorPermission { OperatorId = BelteTixMain.operatorList.Single().RecId } } };
            BelteTixMain.rClient.UpdateIntegrationUser(user);
            // IntegrationUsers is reloaded so that Single returns the stored user with its RecId,
            // which the tests enter into sle_IntegrationUser.
            BelteTixMain.IntegrationUsers = BelteTixMain.rClient.GetIntegrationUsers();
            return BelteTixMain.IntegrationUsers.Single();
        }

        /// <summary>
        /// Selects a tab page of the screen by the private field names of the tab control and the
        /// page.
        /// </summary>
        static void Page(Form form, string page) => Field<DevExpress.XtraTab.XtraTabControl>(form, "xtraTabControl1").SelectedTabPage = Field<DevExpress.XtraTab.XtraTabPage>(form, page);

        /// <summary>
        /// Clicks a button while every dialog is answered OK, returning the messages those dialogs
        /// showed.
        /// </summary>
        static List<string> Press(Form form, string button) => Dialogs.Answer(DialogResult.OK, () => Field<SimpleButton>(form, button).PerformClick());

        [Fact]
        public void Logging_in_to_the_partner_and_fetching_lists_its_contracts_waiting_for_import()
        {
            ContractsData.Start();
            var partner = WritePartner();
            var user = StoreIntegrationUser(partner, "gizli");
            using (var form = new ImportContractForm())
            {
                form.Show();
                Enter(form, "sle_IntegrationUser", user.RecId);
                // A successful login against the partner folder shows this message.
                Assert.Contains("Entegratör Apisine giriş yapıldı", Press(form, "sb_Login"));
                Press(form, "sb_GetContract");

                // The source grid's binding source holds BuyContractInfo rows; the single row's
                // RecId is the partner's contract id, not one of ours.
                var shown = ((IEnumerable)Field<BindingSource>(form, "bs_SourceContract").DataSource).Cast<BuyContractInfo>().ToList();
                Assert.Equal(partner.Contract.RecId, Assert.Single(shown).RecId);
            }
        }

        [Fact]
        public void A_fetched_contract_matched_to_our_hotel_rooms_and_boards_is_saved_with_its_prices()
        {
            ContractsData.Start();
            var partner = WritePartner();
            var user = StoreIntegrationUser(partner, "gizli");
            var (hotel, season, board, room, currency) = StoreOurs();
            // Contract rights are granted and AuthorityList is reloaded before the form opens.
            TestSession.Grant("Contracts");
            BelteTixMain.AuthorityList = BelteTixMain.rClient.GetAuthoritylist();
            // The save shows exactly one message, its confirmation, and nothing else, such as a
            // missing-match error.
            Assert.Equal(new[] { "Seçilen kontrat aktarılacak.Devam edilsin mi?" }, FetchAndSave(user));

            var stored = BelteTixMain.rClient.GetContractBySourceId(partner.Contract.RecId);
            // Hotel, season and currency carry our RecIds, which differ from the partner's because
            // of the extra hotel in StoreOurs. BoardRemark is our board's Code "AI".
            Assert.Equal((hotel.RecId, season.RecId, currency.RecId, "AI"), (stored.HotelId.Value, stored.SeasonId.Value, stored.CurrencyId.Value, stored.BoardRemark));
            Assert.Equal(board.RecId, Assert.Single(stored.BoardCosts).BoardId);
            // The single room row points at our room's RecId, not the partner's.
            var rooms = Assert.Single(BelteTixMain.rClient.GetContractRoomType(stored.RecId));
            Assert.Equal(room.RecId, rooms.HotelRoomTypeId);
            var period = Assert.Single(rooms.ContractPeriods);
            // The period keeps the partner's end date and its basic price of 80.
            Assert.Equal((new DateTime(2025, 6, 30), 80d), (period.EndDate.Value, period.BasicRoomPrice.Value));
            var price = Assert.Single(Assert.Single(rooms.AccommodationTypes).ContractRoomPrices);
            // The price row now points at the stored period's RecId instead of the -1 that linked
            // it on the partner side, and it keeps its price of 75.
            Assert.Equal((period.RecId, 75d), (price.ContractPeriodId.Value, price.RoomPrice.Value));
        }

        /// <summary>Logs in, fetches and clicks the save on the fetched contract; the messages the save shows.</summary>
        static List<string> FetchAndSave(IntegrationUser user)
        {
            // The form is disposed once the save's messages are collected.
            using (var form = Fetched(user))
                return Click(form, "barButtonItem1");
        }

        /// <summary>The import screen, logged in to the partner with the user and its contracts fetched.</summary>
        static ImportContractForm Fetched(IntegrationUser user)
        {
            // The form is left open and logged in with its contracts fetched; the caller owns it
            // and disposes it.
            var form = new ImportContractForm();
            form.Show();
            Enter(form, "sle_IntegrationUser", user.RecId);
            Press(form, "sb_Login");
            Press(form, "sb_GetContract");
            return form;
        }

        /// <summary>A client on the partner's store, on the database the import's connection check names.</summary>
        static RestClient PartnerClient(Partner p)
        {
            var client = new RestClient(p.Folder);
            // The client is switched to "BelteTixEntities", the database the import's connection
            // check names, so the import sees what this client writes.
            client.changeDb("BelteTixEntities");
            return client;
        }

        /// <summary>The partner's early booking on its contract, for the agency.</summary>
        static Packet WritePacket(Partner p)
        {
            // An early booking of type 1, sold from January to March at 10 percent, on the
            // partner's contract and hotel, for the agency.
            var packet = new Packet { HotelId = p.Contract.HotelId, ContractId = p.Contract.RecId, PacketName = "Erken", PacketType = 1, BuySale = 1, PacketPercent = 10, State = State.NewEntry,
                SalesDateBegin = new DateTime(2025, 1, 1), SalesDateEnd = new DateTime(2025, 3, 31),
                PacketOperatorLists = new List<PacketOperatorList> { new PacketOperatorList { OperatorId = p.Agency.RecId } } };
            // A new client is opened on the folder for each write; the store keeps the data
            // between clients.
            packet.RecId = PartnerClient(p).UpdatePacket(packet).RecId;
            return packet;
        }

        /// <summary>Our side as the import needs it: the codes, the integration user and the rights on contracts and early bookings.</summary>
        static IntegrationUser StoreOursWithRights(Partner partner)
        {
            // The integration user comes first, because it also stores the single operator; then
            // our codes, then the contract and early-booking rights, with AuthorityList reloaded
            // last so it includes both grants.
            var user = StoreIntegrationUser(partner, "gizli");
            StoreOurs();
            TestSession.Grant("Contracts");
            EarlyEditTests.Grant("EB");
            BelteTixMain.AuthorityList = BelteTixMain.rClient.GetAuthoritylist();
            return user;
        }

        [Fact]
        public void A_packet_of_an_imported_contract_is_imported_again_onto_our_contract()
        {
            ContractsData.Start();
            var partner = WritePartner();
            var packet = WritePacket(partner);
            var user = StoreOursWithRights(partner);
            var opened = new List<string>();
            using (var form = Fetched(user))
            {
                // Saving the contract brings its packets with it; the partner then renames the packet.
                Click(form, "barButtonItem1");
                // The packet is renamed and marked Modified, so UpdatePacket changes the partner's
                // existing row rather than adding a new one.
                packet.PacketName = "Erken Yeni";
                packet.State = State.Modified;
                PartnerClient(partner).UpdatePacket(packet);
                Page(form, "xtb_Packets");
                // The first row of the partner's packet grid is focused, because the save acts on
                // that row.
                Field<DevExpress.XtraGrid.Views.Grid.GridView>(form, "gcv_SourcePacket").FocusedRowHandle = 0;
                // The confirmation is answered Yes. The callback records the type name of the form
                // the save opens and closes it, so the click can return.
                Assert.Contains("Seçilen paket aktarılacak.Devam edilsin mi?", Click(form, "bbi_SavePacket", DialogResult.Yes, f => { opened.Add(f.GetType().Name); f.Close(); }));
            }

            var ours = BelteTixMain.rClient.GetContractBySourceId(partner.Contract.RecId);
            var stored = BelteTixMain.rClient.GetPacketBySourceId(packet.RecId);
            // The packet is stored with the partner's new name, under our contract and our hotel,
            // and with BuySale 0, although the partner's packet had BuySale 1.
            Assert.Equal(("Erken Yeni", ours.RecId, ours.HotelId, (short?)0), (stored.PacketName, stored.ContractId.Value, stored.HotelId, stored.BuySale));
            // Exactly one form opened, the early-booking editor.
            Assert.Equal(new[] { "EarlyEdit" }, opened);
        }

        [Fact]
        public void Import_all_saves_the_contract_and_its_packets()
        {
            ContractsData.Start();
            var partner = WritePartner();
            var packet = WritePacket(partner);
            var user = StoreOursWithRights(partner);
            using (var form = Fetched(user))
            {
                // The partner contract's row is focused before Import all.
                Field<DevExpress.XtraGrid.Views.Grid.GridView>(form, "gcv_SourceContract").FocusedRowHandle = 0;
                Assert.Contains("Aktarım tamamlandı", Click(form, "bbi_ImportAll"));
            }

            var ours = BelteTixMain.rClient.GetContractBySourceId(partner.Contract.RecId);
            // Our copy is stored with BuySale 0, while the partner's contract was written as
            // ContractProperty.Sale.
            Assert.Equal(0, (int)ours.BuySale);
            // The packet came in with the contract and sits under our contract's RecId.
            Assert.Equal(ours.RecId, BelteTixMain.rClient.GetPacketBySourceId(packet.RecId).ContractId);
        }

        [Fact]
        public void Import_all_done_twice_keeps_one_minimum_stay_and_puts_the_releases_on_our_room()
        {
            ContractsData.Start();
            var partner = WritePartner();
            // The partner's contract has a release and a minimum stay of its room, and its special offer a release of that room.
            var client = PartnerClient(partner);
            // The id of the partner's room, used on every release and minimum-stay room below.
            int partnerRoom = partner.Contract.ContractRoomTypes.Single().HotelRoomTypeId.Value;
            // The contract is read back from the store before its releases and minimum stays are
            // added and written again.
            var contract = client.GetContract(partner.Contract.RecId);
            contract.ContractReleases = new List<ContractRelease> { new ContractRelease { DayNumber = 7, BeginDate = new DateTime(2025, 5, 1), EndDate = new DateTime(2025, 6, 30),
                ConReleaseRooms = new List<ConReleaseRoom> { new ConReleaseRoom { RoomTypeId = partnerRoom } } } };
            contract.ContractMinStays = new List<ContractMinStay> { new ContractMinStay { MinStay = 3, BeginDate = new DateTime(2025, 5, 1), EndDate = new DateTime(2025, 6, 30), HotelRoomTypeId = partnerRoom,
                ConMinStayRooms = new List<ConMinStayRoom> { new ConMinStayRoom { RoomTypeId = partnerRoom } } } };
            client.UpdateContract(contract);
            var packet = WritePacket(partner);
            // The packet's type changes from 1 to 0; it covers the partner's room and adds a 5-day
            // release of that room, marked Modified so the stored row is updated.
            packet.PacketType = 0;
            packet.PacketSpoRoomTypes = new List<PacketSpoRoomType> { new PacketSpoRoomType { HotelRoomTypeId = partnerRoom } };
            packet.PacketReleases = new List<PacketRelease> { new PacketRelease { DayNumber = 5, PacketReleaseRooms = new List<PacketReleaseRoom> { new PacketReleaseRoom { RoomTypeId = partnerRoom } } } };
            packet.State = State.Modified;
            client.UpdatePacket(packet);
            // A room of ours stored first, so that our room's id is not the partner's.
            BelteTixMain.rClient.UpdateHotelRoomType(new HotelRoomType { Remark = "Bahçe Manzaralı" });
            var user = StoreOursWithRights(partner);
            // Our single room of "DNZ1"; the extra room written first gives it a RecId that
            // differs from the partner's, which the next assert checks.
            int room = BelteTixMain.rClient.GetHotelRoomTypelist(BelteTixMain.hotelList.Single(h => h.HotelCode == "DNZ1").RecId).Single().RecId;
            Assert.NotEqual(partnerRoom, room);
            using (var form = Fetched(user))
            {
                Field<DevExpress.XtraGrid.Views.Grid.GridView>(form, "gcv_SourceContract").FocusedRowHandle = 0;
                Assert.Contains("Aktarım tamamlandı", Click(form, "bbi_ImportAll"));
                // Running Import all a second time over the same contract is what this scenario
                // checks against duplicates.
                Assert.Contains("Aktarım tamamlandı", Click(form, "bbi_ImportAll"));
            }

            var ours = BelteTixMain.rClient.GetContractBySourceId(partner.Contract.RecId);
            // After the two imports our contract has exactly one minimum stay, and it is on our
            // room.
            Assert.Equal(room, Assert.Single(ours.ContractMinStays).HotelRoomTypeId.Value);
            // The contract's release and the packet's release now name our room id instead of the
            // partner's.
            Assert.Equal(room, Assert.Single(Assert.Single(BelteTixMain.rClient.GetContractReleaseList(ours.RecId)).ConReleaseRooms).RoomTypeId);
            Assert.Equal(room, Assert.Single(Assert.Single(BelteTixMain.rClient.GetPacketBySourceId(packet.RecId).PacketReleases).PacketReleaseRooms).RoomTypeId.Value);
            // Our sale contract built from the imported buy contract is found by
            // BuyContractIdForSaleContract; there is exactly one, and it also has a single minimum
            // stay.
            var sale = BelteTixMain.rClient.GetContractlist(new ContractRequest { BuySale = (short)ContractProperty.Sale, BuyContractIdForSaleContract = ours.RecId });
            Assert.Single(BelteTixMain.rClient.GetContract(Assert.Single(sale).RecId).ContractMinStays);
        }

        /// <summary>The partner's stop sale of its hotel's room and board for the agency, in July.</summary>
        static ResStopSale WriteStop(Partner partner)
        {
            var client = PartnerClient(partner);
            // The partner hotel's only room and the store's only board go on the stop, which
            // covers 1 to 10 July for the agency.
            var room = client.GetHotelRoomTypelist(partner.Contract.HotelId.Value).Single();
            var stop = new ResStopSale { HotelId = partner.Contract.HotelId, BeginDate = new DateTime(2025, 7, 1), EndDate = new DateTime(2025, 7, 10), DeclareDate = DateTime.Today, Remark = "Dolu", Active = 1,
                StopSaleRooms = new List<StopSaleRoom> { new StopSaleRoom { RoomTypeId = room.RecId } },
                StopSaleBoards = new List<StopSaleBoard> { new StopSaleBoard { BoardId = client.GetBoardlist().Single().RecId } },
                StopSaleOperatorLists = new List<StopSaleOperatorList> { new StopSaleOperatorList { OperatorId = partner.Agency.RecId } } };
            // The RecId is kept because the imported stop is looked up by it as its source id.
            stop.RecId = client.UpdateStopSale(stop).RecId;
            return stop;
        }

        /// <summary>Logs in, fetches the stop sales and clicks the save on the first; the messages shown.</summary>
        static List<string> SaveStop(IntegrationUser user)
        {
            using (var form = new ImportContractForm())
            {
                form.Show();
                Enter(form, "sle_IntegrationUser", user.RecId);
                Press(form, "sb_Login");
                // Stop sales have their own fetch button; the stop page is selected and its first
                // row focused before barButtonItem2 saves it.
                Press(form, "sb_GetStops");
                Page(form, "xtb_StopSale");
                Field<DevExpress.XtraGrid.Views.Grid.GridView>(form, "gv_StopSale").FocusedRowHandle = 0;
                return Click(form, "barButtonItem2");
            }
        }

        [Fact]
        public void An_imported_contract_is_listed_on_its_page_and_a_sale_contract_made_from_it_with_the_hotels_markup()
        {
            ContractsData.Start();
            var partner = WritePartner();
            var user = StoreOursWithRights(partner);
            var hotel = BelteTixMain.hotelList.Single(h => h.HotelCode == "DNZ1");
            // Our hotel's IntegrationMarkUp is set to 10 and hotelList is reloaded before the form
            // opens.
            hotel.IntegrationMarkUp = 10;
            BelteTixMain.rClient.UpdateHotel(hotel);
            BelteTixMain.hotelList = BelteTixMain.rClient.GetHotellist();
            using (var form = Fetched(user))
            {
                Click(form, "barButtonItem1");
                Page(form, "xtb_ImportedContracts");
                var listed = ((IEnumerable)Field<BindingSource>(form, "bs_ImportedContracts").DataSource).Cast<BuyContractInfo>().ToList();
                // The imported-contracts page lists our saved contract, whose SourceId is the
                // partner's contract RecId.
                Assert.Equal(partner.Contract.RecId, Assert.Single(listed).SourceId);
                Field<DevExpress.XtraGrid.Views.Grid.GridView>(form, "gcv_ImportedContracts").FocusedRowHandle = 0;
                // Creates a sale contract from the focused imported contract.
                Click(form, "bbi_CreateSaleContract");
            }

            var buy = BelteTixMain.rClient.GetContractBySourceId(partner.Contract.RecId);
            var sale = BelteTixMain.rClient.GetContractlist(new ContractRequest { BuySale = (short)ContractProperty.Sale, BuyContractIdForSaleContract = buy.RecId });
            var period = Assert.Single(Assert.Single(BelteTixMain.rClient.GetContractRoomType(Assert.Single(sale).RecId)).ContractPeriods);
            // The sale contract's period price is the buy price with the hotel's markup: 80 plus
            // 10 percent is 88.
            Assert.Equal(88d, period.BasicRoomPrice);
        }

        [Fact]
        public void A_partners_stop_sale_is_imported_onto_our_hotel_and_room()
        {
            ContractsData.Start();
            var partner = WritePartner();
            var stop = WriteStop(partner);
            var user = StoreIntegrationUser(partner, "gizli");
            var (hotel, season, ourBoard, ourRoom, currency) = StoreOurs();
            // Stop-sale rights instead of contract rights; AuthorityList is reloaded after the
            // grant.
            TestSession.Grant("StopSale");
            BelteTixMain.AuthorityList = BelteTixMain.rClient.GetAuthoritylist();
            Assert.Contains("Seçilen stop aktarılacak.Devam edilsin mi?", SaveStop(user));

            var stored = BelteTixMain.rClient.GetStopSaleBySourceId(stop.RecId);
            // The stop is stored on our hotel and board (BoardRemark "AI"), with the partner's
            // remark kept.
            Assert.Equal((hotel.RecId, "AI", "Dolu"), (stored.HotelId.Value, stored.BoardRemark, stored.Remark));
            // Its room is our room's RecId.
            Assert.Equal(ourRoom.RecId, Assert.Single(stored.StopSaleRooms).RoomTypeId);
        }

        [Fact]
        public void A_hotel_matched_by_hand_on_the_definitions_page_is_kept_and_the_contract_saved_under_it()
        {
            ContractsData.Start();
            var partner = WritePartner();
            var user = StoreIntegrationUser(partner, "gizli");
            var (hotel, season, board, room, currency) = StoreOurs();
            // Our hotel goes by another name: the import cannot match it by itself.
            hotel.HotelName = "Deniz Hotel";
            BelteTixMain.rClient.UpdateHotel(hotel);
            BelteTixMain.hotelList = BelteTixMain.rClient.GetHotellist();
            TestSession.Grant("Contracts");
            BelteTixMain.AuthorityList = BelteTixMain.rClient.GetAuthoritylist();
            using (var form = new ImportContractForm())
            {
                form.Show();
                Enter(form, "sle_IntegrationUser", user.RecId);
                Press(form, "sb_Login");
                Press(form, "sb_GetContract");
                Page(form, "xtb_Definition");
                var hotels = Field<DevExpress.XtraGrid.Views.Grid.GridView>(form, "gcv_HotelMatch");
                hotels.FocusedRowHandle = 0;
                // Row 0 of the hotel-match grid gets our hotel's RecId as MatchingId, standing in
                // for a user's choice.
                hotels.SetRowCellValue(0, "MatchingId", hotel.RecId);
                // Room matching is run after the hotel is matched, and the cross definitions are
                // then saved before the contract page is used.
                Press(form, "sb_RoomMatch");
                Press(form, "sb_CrossSave");
                Page(form, "xtb_Contract");
                // With the hand-made match in place, the save shows only its confirmation.
                Assert.Equal(new[] { "Seçilen kontrat aktarılacak.Devam edilsin mi?" }, Click(form, "barButtonItem1"));
            }

            var stored = BelteTixMain.rClient.GetContractBySourceId(partner.Contract.RecId);
            Assert.Equal(hotel.RecId, stored.HotelId);
            Assert.Equal(room.RecId, Assert.Single(BelteTixMain.rClient.GetContractRoomType(stored.RecId)).HotelRoomTypeId);
            // The kept cross definition for our single operator maps the partner's hotel name,
            // held as OperatorHotelCode, to our hotel's RecId.
            var kept = BelteTixMain.rClient.GetCrossDefList(0, BelteTixMain.operatorList.Single().RecId, 0, 0).Single().CrossHotelOperatorList;
            Assert.Equal(("Deniz Otel", hotel.RecId), (Assert.Single(kept).OperatorHotelCode, kept.Single().HotelRecId));
        }

        [Fact]
        public void A_contract_missing_a_match_or_matching_two_rooms_to_one_is_not_saved()
        {
            ContractsData.Start();
            var partner = WritePartner();
            var user = StoreIntegrationUser(partner, "gizli");
            // Before StoreOurs nothing on our side matches, and the save's only message is this
            // one.
            Assert.Equal(new[] { "Çaprazlaması eksik" }, FetchAndSave(user));

            // A second room of the partner's contract, of the same name as the first; then our codes.
            var client = PartnerClient(partner);
            // A second partner room with the same Remark as the first, so both would match our one
            // room by name.
            var twin = new HotelRoomType { HotelId = partner.Contract.HotelId, Remark = "Deniz Manzaralı" };
            twin.RecId = client.UpdateHotelRoomType(twin).RecId;
            var contract = client.GetContract(partner.Contract.RecId);
            // The contract's room list is replaced with a row for the twin room and written back.
            contract.ContractRoomTypes = new List<ContractRoomType> { new ContractRoomType { ContractId = contract.RecId, HotelRoomTypeId = twin.RecId } };
            client.UpdateContract(contract);
            StoreOurs();

            // The save now shows one message containing this text, and the null lookup shows no
            // contract was stored.
            Assert.Contains("mükerrer oda tipi", Assert.Single(FetchAndSave(user)));
            Assert.Null(BelteTixMain.rClient.GetContractBySourceId(partner.Contract.RecId));
        }

        [Fact]
        public void Without_a_Renlator_service_or_with_a_wrong_password_nothing_is_fetched()
        {
            ContractsData.Start();
            var partner = WritePartner();
            // The service is named "Baska", so the user has no "Renlator" service, and its
            // password is wrong.
            var user = StoreIntegrationUser(partner, "yanlis", "Baska");
            using (var form = new ImportContractForm())
            {
                // The missing-definitions message appears while the form loads; DoEvents runs the
                // form's pending messages inside Answer so the dialog is caught there.
                var shown = Dialogs.Answer(DialogResult.OK, () => { form.Show(); Application.DoEvents(); });
                Assert.Contains("Entegrasyon tanımları eksik", shown);
                Assert.False(Field<SimpleButton>(form, "sb_Login").Enabled);
            }

            // The service is renamed to "Renlator" and marked Modified, so it is updated in place;
            // the wrong password stays.
            user.IntegrationServiceConfigs.Single().Name = "Renlator";
            user.IntegrationServiceConfigs.Single().State = State.Modified;
            BelteTixMain.rClient.UpdateIntegrationUser(user);
            BelteTixMain.IntegrationUsers = BelteTixMain.rClient.GetIntegrationUsers();
            using (var form = new ImportContractForm())
            {
                form.Show();
                Enter(form, "sle_IntegrationUser", user.RecId);
                // Login now reaches the partner and fails with a message starting with this
                // prefix, and fetching stays disabled.
                Assert.Contains(Press(form, "sb_Login"), t => t.StartsWith("Entegratör Apisine giriş yapılamadı.Hata:"));
                Assert.False(Field<SimpleButton>(form, "sb_GetContract").Enabled);
            }
        }

        [Fact]
        public void An_integration_user_without_an_operator_cannot_log_in()
        {
            ContractsData.Start();
            var user = StoreIntegrationUser(WritePartner(), "gizli");
            // The user's operator permissions are emptied and the user is written back; the
            // message appears as soon as the user is entered.
            user.IntegrationOperatorPermissions = new List<IntegrationOperatorPermission>();
            BelteTixMain.rClient.UpdateIntegrationUser(user);
            BelteTixMain.IntegrationUsers = BelteTixMain.rClient.GetIntegrationUsers();
            using (var form = new ImportContractForm())
            {
                form.Show();
                Assert.Contains("Entegrasyon Kullanıcısı Operatör tanımı eksik", Dialogs.Answer(DialogResult.OK, () => Enter(form, "sle_IntegrationUser", user.RecId)));
                Assert.False(Field<SimpleButton>(form, "sb_Login").Enabled);
            }
        }

        [Fact]
        public void A_stop_sale_of_an_unmatched_hotel_or_a_packet_of_a_contract_not_imported_yet_is_not_imported()
        {
            ContractsData.Start();
            var partner = WritePartner();
            var stop = WriteStop(partner);
            var packet = WritePacket(partner);
            var user = StoreIntegrationUser(partner, "gizli");
            // With none of our codes stored, the stop's save shows only this message and stores
            // nothing.
            Assert.Equal(new[] { "Çaprazlaması eksik" }, SaveStop(user));
            Assert.Null(BelteTixMain.rClient.GetStopSaleBySourceId(stop.RecId));

            // Our codes now match, but the contract is not saved before its packet.
            StoreOurs();
            using (var form = Fetched(user))
            {
                Page(form, "xtb_Packets");
                Field<DevExpress.XtraGrid.Views.Grid.GridView>(form, "gcv_SourcePacket").FocusedRowHandle = 0;
                // Our codes now match, but the packet's contract was never imported, so the packet
                // save shows only this message and stores nothing.
                Assert.Equal(new[] { "Kontrat aktarımı yapılmamış" }, Click(form, "bbi_SavePacket"));
            }
            Assert.Null(BelteTixMain.rClient.GetPacketBySourceId(packet.RecId));
        }

        [Fact]
        public void The_fetched_contracts_not_matched_and_then_the_selected_ones_are_taken_off_the_list()
        {
            ContractsData.Start();
            var partner = WritePartner();
            // A second contract waiting for import, of a hotel we do not have.
            var client = PartnerClient(partner);
            // A hotel we never store, so this second contract cannot be matched.
            var other = new Hotel { HotelCode = "YOK", HotelName = "Bilinmeyen Otel" };
            other.RecId = client.UpdateHotel(other).RecId;
            var second = new Contract { HotelId = other.RecId, CurrencyId = partner.Contract.CurrencyId, SeasonId = partner.Contract.SeasonId, BuySale = (short)ContractProperty.Sale,
                ContractOperatorLists = new List<ContractOperatorList> { new ContractOperatorList { OperatorId = partner.Agency.RecId } } };
            second.RecId = client.UpdateContract(second).RecId;
            // The second contract also waits for import, so the fetch lists both contracts.
            client.UpdateContractIntStatusTable(new ContractIntegrationRequest { Contracts = new List<int> { second.RecId }, SendStatus = PacketSendStatus.ReserveError, OperatorId = partner.Agency.RecId });
            var user = StoreOursWithRights(partner);
            using (var form = Fetched(user))
            {
                // Reads the source grid's rows afresh on each call, so every assert sees the list
                // as it stands at that point.
                List<int> Shown() => ((IEnumerable)Field<BindingSource>(form, "bs_SourceContract").DataSource).Cast<BuyContractInfo>().Select(c => c.RecId).ToList();
                // Both contracts are fetched, the partner's first.
                Assert.Equal(new[] { partner.Contract.RecId, second.RecId }, Shown());
                // Removing the contracts that are not matched leaves only the partner's first
                // contract.
                Click(form, "bbi_RemoveNotMapped");
                Assert.Equal(new[] { partner.Contract.RecId }, Shown());
                Field<DevExpress.XtraGrid.Views.Grid.GridView>(form, "gcv_SourceContract").FocusedRowHandle = 0;
                // Deleting the focused row shows only this message and leaves the list empty.
                Assert.Equal(new[] { "Yeni kontrat bulunamadı" }, Click(form, "bbi_DeleteSelected"));
                Assert.Empty(Shown());
            }
        }

        [Fact]
        public void The_edit_items_open_our_contract_of_a_fetched_row_and_an_imported_ones_buy_and_sale_contracts()
        {
            ContractsData.Start();
            var partner = WritePartner();
            var user = StoreOursWithRights(partner);
            var opened = new List<(int, int)>();
            // Records each opened contract editor as (BuySale, or 0 when null; BuyContractId) and
            // closes it so the click returns.
            void Note(Form f) { var c = ((ContractEdit)f).Contract; opened.Add((c.BuySale ?? 0, c.BuyContractId)); f.Close(); }
            using (var form = Fetched(user))
            {
                Click(form, "barButtonItem1");
                Click(form, "bbi_EditContract", DialogResult.OK, Note);
                Page(form, "xtb_ImportedContracts");
                Field<DevExpress.XtraGrid.Views.Grid.GridView>(form, "gcv_ImportedContracts").FocusedRowHandle = 0;
                // No sale contract exists yet, so this click shows only its message and opens
                // nothing.
                Assert.Equal(new[] { "Bağlı bir kontrat bulunamadı" }, Click(form, "bbi_EditSaleContract", DialogResult.OK, Note));
                Click(form, "bbi_CreateSaleContract");
                Click(form, "bbi_EditSaleContract", DialogResult.OK, Note);
                Click(form, "bbi_EditImportedContract", DialogResult.OK, Note);
            }
            int buy = BelteTixMain.rClient.GetContractBySourceId(partner.Contract.RecId).RecId;
            // Four edit clicks open three editors: our buy contract (0, 0), the new sale contract
            // (1, buy id) linked to it, and the imported buy contract (0, 0) again.
            Assert.Equal(new[] { (0, 0), (1, buy), (0, 0) }, opened);
        }
    }
}
