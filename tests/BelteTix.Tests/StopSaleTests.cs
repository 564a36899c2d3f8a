/*
 * Calls StopSaleService.SaveChanges directly with a stop sale built as the edit screen builds a
 * new one and with checked choice lists. It then reads the stored stop sale back through the
 * client. NewStopSale gives the stop sale its child lists empty. Service fills the operator, board
 * and room lists from the test and leaves the exclusion, market and group lists empty for a test
 * to add to. The tests cover a save of checked choices, an operator excluded while its market is
 * chosen, and the three input errors that refuse a save.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BelteTix.Data;
using BelteTix.Helpers.StopSale;
using Xunit;

namespace BelteTix.Tests
{
    /// <summary>Stop-sales: the save that ResStopSaleEdit's save button runs (StopSaleService with the
    /// operator, market, group, board and room choices of the screen), and the rules it rests on.</summary>
    public class StopSaleTests
    {
        /// <summary>A new stop sale as ResStopSaleEdit.Show(islemTipi.Yeni, ...) starts it.</summary>
        static ResStopSale NewStopSale() => new ResStopSale
        {
            StopSaleRooms = new List<StopSaleRoom>(),
            StopSaleOperators = new List<StopSaleOperator>(),
            StopSaleMarkets = new List<StopSaleMarket>(),
            StopSaleOperatorDifs = new List<StopSaleOperatorDif>(),
            StopSaleOperatorLists = new List<StopSaleOperatorList>(),
            StopSaleOpGroups = new List<StopSaleOpGroup>(),
            StopSaleBoards = new List<StopSaleBoard>(),
            DeclareDate = DateTime.Today,
        };

        /// <summary>The service as the save button sets it up, with the screen's choice lists.</summary>
        static StopSaleService Service(List<OperatorView> operators, List<OperatorView> boards, List<RoomTypeHotelForStop> rooms) => new StopSaleService
        {
            OperatorView = operators,
            HaricOperatorView = new List<OperatorView>(),
            MarketView = new List<OperatorView>(),
            OperatorGroupView = new List<OperatorView>(),
            BoardView = boards,
            RoomTypes = rooms,
            ActionType = islemTipi.Yeni,
        };

        [Fact]
        public void A_stop_sale_is_saved_with_the_chosen_operators_boards_and_rooms()
        {
            TestSession.Start();
            // Grant returns the authority id the stop sale carries; a stop sale without one is
            // refused, as the last test shows.
            int authority = TestSession.Grant("StopSale");
            var sale = NewStopSale();
            sale.Authority = authority;
            sale.HotelId = 7;
            sale.BeginDate = new DateTime(2031, 6, 1);
            sale.EndDate = new DateTime(2031, 6, 10);
            // Only checked rows count: TUI (RecId 3) is checked and FTI is not, so only operator 3
            // is stored.
            var operators = new List<OperatorView> { new OperatorView { RecId = 3, Code = "TUI", Check = true }, new OperatorView { RecId = 4, Code = "FTI" } };
            var boards = new List<OperatorView> { new OperatorView { RecId = 2, Code = "AI", Check = true } };
            var rooms = new List<RoomTypeHotelForStop> { new RoomTypeHotelForStop { RecId = 11, Code = "DBL", RoomRemark = "Double", Check = true } };

            // SaveChanges returns a result whose Errors list is empty when the save went through.
            var result = Service(operators, boards, rooms).SaveChanges(sale);

            Assert.Empty(result.Errors);
            var listed = BelteTixMain.rClient.GetStopSaleListContract(new StopSaleRequest { HotelId = 7 }).Single();
            var stored = BelteTixMain.rClient.GetStopSale(listed.RecId);
            Assert.Equal(7, stored.HotelId);
            Assert.Equal(new DateTime(2031, 6, 10), stored.EndDate);
            // OperatorRemark holds the code of the chosen operator; the board and room ids come
            // from the checked board and room rows.
            Assert.Equal("TUI", stored.OperatorRemark);
            Assert.Equal(new[] { 3 }, stored.StopSaleOperatorLists.Select(o => o.OperatorId.Value).ToArray());
            Assert.Equal(new[] { 2 }, stored.StopSaleBoards.Select(b => b.BoardId).ToArray());
            Assert.Equal(new[] { 11 }, stored.StopSaleRooms.Select(r => r.RoomTypeId.Value).ToArray());
        }

        [Fact]
        public void An_operator_excluded_and_also_chosen_through_its_market_gets_no_stop_sale()
        {
            TestSession.Start();
            var sale = NewStopSale();
            sale.Authority = TestSession.Grant("StopSale");
            sale.HotelId = 7;
            sale.BeginDate = new DateTime(2031, 6, 1);
            sale.EndDate = new DateTime(2031, 6, 10);
            // Both operators are stored with 1 as their second argument, the same value the
            // checked market row below has as RecId.
            var tui = ReportData.Operator("TUI", 1);
            var fti = ReportData.Operator("FTI", 1);
            var operators = new List<OperatorView> { new OperatorView { RecId = tui.RecId, Code = "TUI", Check = true } };
            var boards = new List<OperatorView> { new OperatorView { RecId = 2, Code = "AI", Check = true } };
            var rooms = new List<RoomTypeHotelForStop> { new RoomTypeHotelForStop { RecId = 11, Code = "DBL", RoomRemark = "Double", Check = true } };
            var service = Service(operators, boards, rooms);
            // Market 1 is checked, and TUI is listed in HaricOperatorView while it is also checked
            // in OperatorView.
            service.MarketView.Add(new OperatorView { RecId = 1, Code = "DE", Check = true });
            service.HaricOperatorView.Add(new OperatorView { RecId = tui.RecId, Code = "TUI", Check = true });

            Assert.Empty(service.SaveChanges(sale).Errors);
            var stored = BelteTixMain.rClient.GetStopSale(BelteTixMain.rClient.GetStopSaleListContract(new StopSaleRequest { HotelId = 7 }).Single().RecId);
            // Only FTI is stored: TUI gets no row although it is chosen both directly and through
            // the market, because it is in the exclusion list.
            Assert.Equal(new[] { fti.RecId }, stored.StopSaleOperatorLists.Select(o => o.OperatorId.Value).ToArray());
        }

        [Fact]
        public void A_stop_sale_without_authority_or_dates_or_with_its_dates_reversed_is_refused()
        {
            TestSession.Start();
            // Each case breaks one rule: no Authority, no dates, and a begin date after the end
            // date.
            var noAuthority = NewStopSale();
            noAuthority.BeginDate = new DateTime(2031, 6, 1);
            noAuthority.EndDate = new DateTime(2031, 6, 10);
            var noDates = NewStopSale();
            noDates.Authority = 1;
            var reversed = NewStopSale();
            reversed.Authority = 1;
            reversed.BeginDate = new DateTime(2031, 6, 10);
            reversed.EndDate = new DateTime(2031, 6, 1);

            var empty = new List<OperatorView>();
            var rooms = new List<RoomTypeHotelForStop>();
            // Each refused save returns exactly one error with its own message, and nothing is
            // stored for any of the three.
            Assert.Equal("Yetki kodunu Seçiniz", Service(empty, empty, rooms).SaveChanges(noAuthority).Errors.Single().Description);
            Assert.Equal("Stop Sale Tarihi giriniz", Service(empty, empty, rooms).SaveChanges(noDates).Errors.Single().Description);
            Assert.Equal("Başlangıc Tarihi Bitiş Tarihinden büyük olamaz", Service(empty, empty, rooms).SaveChanges(reversed).Errors.Single().Description);
            Assert.Empty(BelteTixMain.rClient.GetStopSaleListContract(new StopSaleRequest()));
        }
    }
}
