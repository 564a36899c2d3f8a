/*
 * Runs the SIN import screen against a store prepared so that the source's codes can be matched: a
 * EUR currency, a season, board 4, and hotel H1 with two rooms. The test loads the source list,
 * ticks contracts, picks the season in the defaults panel and confirms. The contract that results
 * is then read back through the web API client. The second test also ticks the single market and
 * checks the operators and rooms on the contract's quotas.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BelteTix.Data;
using BelteTix.Sin;
using BelteTix.Sin.Models;
using Xunit;
using static BelteTix.Tests.ContractsData;

namespace BelteTix.Tests
{
    /// <summary>ContractImportFromSin: the SIN source's contracts listed, matched to our hotel, rooms and
    /// currency by their codes, and the ticked one imported as a contract of the season chosen;
    /// with a market ticked, its quotas name the market's operators and our hotel's rooms.</summary>
    public class ContractImportFromSinTests
    {
        [Fact]
        public void The_ticked_contract_of_the_source_is_imported_for_the_hotel_its_codes_name()
        {
            ContractsData.Start();
            // Grants every form the import touches before the screen opens.
            foreach (var form in new[] { "Contracts", "Spo", "KB", "EB", "DAY", "OP" }) TestSession.Grant(form);
            var eur = new Currency { CurencyCode = "EUR", CurrencyName = "Euro" };
            // Saved rather than only cached, so the stored contract can point to this currency's
            // RecId.
            eur.RecId = BelteTixMain.rClient.UpdateCurrency(eur).RecId;
            BelteTixMain.currencyList = BelteTixMain.rClient.GetCurrencylist();
            var season = new Season { Code = "S25", Remark = "Yaz 2025" };
            season.RecId = BelteTixMain.rClient.UpdateSeason(season).RecId;
            BelteTixMain.SeasonList = BelteTixMain.rClient.GetSeasonlist();
            // The board list is set directly rather than stored, with board 4 as the only entry.
            BelteTixMain.BoardList = new List<Board> { new Board { RecId = 4, Code = "AI", Remark = "All inclusive" } };
            var hotel = new Hotel { HotelCode = "H1", HotelName = "Hotel 1", HotelInformationId = 190 };
            hotel.RecId = BelteTixMain.rClient.UpdateHotel(hotel).RecId;
            // Two room types, R1 and R2, each linked to the hotel with a RoomTypeInformationId
            // equal to its number.
            foreach (var code in new[] { 1, 2 })
            {
                var type = new RoomType { Code = "R" + code, Remark = "Oda " + code };
                type.RecId = BelteTixMain.rClient.UpdateRoomType(type).RecId;
                BelteTixMain.rClient.UpdateHotelRoomType(new HotelRoomType { HotelId = hotel.RecId, RoomTypeId = type.RecId, RoomTypeInformationId = code, Remark = "Oda " + code, MaxAdult = 3 });
            }
            BelteTixMain.RoomTypeList = BelteTixMain.rClient.GetRoomTypelist();
            BelteTixMain.AdultTypeList = new List<AdultType> { new AdultType(1, "SNG"), new AdultType(2, "DBL"), new AdultType(3, "TRP") };

            using (var screen = new ContractImportFromSin())
            {
                screen.Show();
                // Loads the source's contracts into the screen's contracts list.
                Field<DevExpress.XtraEditors.SimpleButton>(screen, "simpleButton3").PerformClick();
                var listed = Field<List<ContractDTO>>(screen, "contracts");
                // Exactly one listed contract matches without an import error.
                Assert.Single(listed, c => !c.IsImportError);
                // Every contract is ticked, including the ones marked as errors.
                listed.ForEach(c => c.IsCheck = true);
                // the toolbar's "Tamam" shows the defaults panel, where the season is chosen and the import confirmed
                Field<DevExpress.XtraBars.BarButtonItem>(screen, "barButtonItem1").PerformClick();
                Field<DevExpress.XtraEditors.SearchLookUpEdit>(screen, "searchLookUpEdit3").EditValue = season.RecId;
                // Yes answers both the confirmation and the completion message.
                var shown = Dialogs.Answer(DialogResult.Yes, () => Field<DevExpress.XtraEditors.SimpleButton>(screen, "simpleButton32").PerformClick());
                Assert.Equal(new[] { "Seçili Kontratların aktarımı yapılsın mı?", "Aktarım tamamlandı" }, shown);
            }
            // Single means exactly one buy contract was created for the hotel; it is then fetched
            // again in full.
            var stored = BelteTixMain.rClient.GetContract(BelteTixMain.rClient.GetContractlist(new ContractRequest { HotelId = hotel.RecId, BuySale = 0 }).Single().RecId);
            Assert.Equal(new int?[] { season.RecId, eur.RecId }, new[] { stored.SeasonId, stored.CurrencyId });
            // The contract's only board cost uses board 4 from the cached list.
            Assert.Equal(4, stored.BoardCosts.Single().BoardId);
            // Both lists are sorted, so the contract must cover exactly the hotel's two rooms,
            // whatever order they come in.
            Assert.Equal(BelteTixMain.rClient.GetHotelRoomTypelist(hotel.RecId).Select(r => (int?)r.RecId).OrderBy(i => i),
                BelteTixMain.rClient.GetContractRoomType(stored.RecId).Select(r => r.HotelRoomTypeId).OrderBy(i => i));
        }

        [Fact]
        public void A_contract_imported_for_a_market_keeps_its_operators_and_hotel_rooms_on_its_quotas()
        {
            ContractsData.Start();
            foreach (var form in new[] { "Contracts", "Spo", "KB", "EB", "DAY", "OP" }) TestSession.Grant(form);
            BelteTixMain.rClient.UpdateCurrency(new Currency { CurencyCode = "EUR", CurrencyName = "Euro" });
            BelteTixMain.currencyList = BelteTixMain.rClient.GetCurrencylist();
            var season = new Season { Code = "S25", Remark = "Yaz 2025" };
            season.RecId = BelteTixMain.rClient.UpdateSeason(season).RecId;
            BelteTixMain.SeasonList = BelteTixMain.rClient.GetSeasonlist();
            BelteTixMain.BoardList = new List<Board> { new Board { RecId = 4, Code = "AI", Remark = "All inclusive" } };
            var market = new Market { Code = "DE" };
            market.RecId = BelteTixMain.rClient.UpdateMarket(market).RecId;
            BelteTixMain.MarketList = BelteTixMain.rClient.GetMarketlist();
            // The operator belongs to the DE market, so ticking that market brings in TUI.
            var op = new Operator { OperatorCode = "TUI", OperatorName = "Tui", MarketId = market.RecId };
            op.RecId = BelteTixMain.rClient.UpdateOperator(op).RecId;
            BelteTixMain.operatorList = BelteTixMain.rClient.GetOperatorlist();
            var hotel = new Hotel { HotelCode = "H1", HotelName = "Hotel 1", HotelInformationId = 190 };
            hotel.RecId = BelteTixMain.rClient.UpdateHotel(hotel).RecId;
            foreach (var code in new[] { 1, 2 })
            {
                var type = new RoomType { Code = "R" + code, Remark = "Oda " + code };
                type.RecId = BelteTixMain.rClient.UpdateRoomType(type).RecId;
                BelteTixMain.rClient.UpdateHotelRoomType(new HotelRoomType { HotelId = hotel.RecId, RoomTypeId = type.RecId, RoomTypeInformationId = code, Remark = "Oda " + code, MaxAdult = 3 });
            }
            BelteTixMain.RoomTypeList = BelteTixMain.rClient.GetRoomTypelist();
            BelteTixMain.AdultTypeList = new List<AdultType> { new AdultType(1, "SNG"), new AdultType(2, "DBL"), new AdultType(3, "TRP") };

            using (var screen = new ContractImportFromSin())
            {
                screen.Show();
                Field<DevExpress.XtraEditors.SimpleButton>(screen, "simpleButton3").PerformClick();
                Field<List<ContractDTO>>(screen, "contracts").ForEach(c => c.IsCheck = true);
                Field<DevExpress.XtraBars.BarButtonItem>(screen, "barButtonItem1").PerformClick();
                Field<DevExpress.XtraEditors.SearchLookUpEdit>(screen, "searchLookUpEdit3").EditValue = season.RecId;
                // The screen offers a single market, and ticking it is what ties the quotas to its
                // operators.
                Field<List<ContractEdit.MarketSelection>>(screen, "MarketView").Single().Check = true;
                Dialogs.Answer(DialogResult.Yes, () => Field<DevExpress.XtraEditors.SimpleButton>(screen, "simpleButton32").PerformClick());
            }
            var stored = BelteTixMain.rClient.GetContractlist(new ContractRequest { HotelId = hotel.RecId, BuySale = 0 }).Single();
            var quotas = BelteTixMain.rClient.GetContractQuotaList(stored.RecId);
            Assert.NotEmpty(quotas);
            // Each quota lists TUI and only TUI.
            Assert.All(quotas, q => Assert.Equal(new int?[] { op.RecId }, q.ContQuotaOperatorLists.Select(o => o.OperatorId)));
            // Every room on the quotas must be one of the hotel's rooms; quotas do not have to
            // cover all of them.
            Assert.Subset(new HashSet<int?>(BelteTixMain.rClient.GetHotelRoomTypelist(hotel.RecId).Select(r => (int?)r.RecId)),
                new HashSet<int?>(quotas.SelectMany(q => q.ContQuotaRooms).Select(r => (int?)r.RoomTypeId)));
        }
    }
}
