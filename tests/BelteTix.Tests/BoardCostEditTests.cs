using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BelteTix.Data;
using DevExpress.XtraEditors;
using Xunit;
using static BelteTix.Tests.ContractsData;

namespace BelteTix.Tests
{
    /// <summary>The board cost packet (BoardCostEdit) as the contract list's "Pansiyon Farkı" item opens
    /// it for the focused contract: a packet typed in is stored with its board and room type and shown
    /// under the contract, one with a check-in begin and no check-in end open-ended; a packet without a board, or with its
    /// sales dates reversed, is refused.</summary>
    public class BoardCostEditTests
    {
        /// <summary>A hotel with a room, a buy contract on its main board, the board cost packets' rights and code captions.</summary>
        static EarlyEditTests.Setup Store() => EarlyEditTests.Store("BoardCost");

        /// <summary>Opens the contract list, clicks its "Pansiyon Farkı" item for the focused contract,
        /// fills the packet screen and saves it (the combination list it opens then is closed); the
        /// message boxes shown, and the packets the list then shows.</summary>
        static List<string> NewPacket(Action<BoardCostEdit> fill, out List<BuyPacketInfo> shown)
            => EarlyEditTests.NewPacket("Pansiyon Farkı", nameof(BoardCostEdit), form => fill((BoardCostEdit)form), out shown);

        [Fact]
        public void A_board_cost_packet_typed_in_is_stored_and_shown_under_its_contract()
        {
            var s = Store();

            NewPacket(edit =>
            {
                Enter(edit, "textEdit2", "AI farkı");
                Enter(edit, "searchLookUpEdit2", s.Board.RecId);
                Enter(edit, "dtSaleBeg", new DateTime(2025, 1, 1));
                Enter(edit, "dtSaleEnd", new DateTime(2025, 4, 30));
                Field<List<OperatorView>>(edit, "roomView").Single().Check = true;
            }, out var shown);

            var packet = BelteTixMain.rClient.GetPacketList(new PacketRequest { ContractId = s.Contract.RecId }).Single();
            Assert.Equal("AI farkı", packet.PacketName);
            Assert.Equal(6, packet.PacketType);
            Assert.Equal("AI farkı", shown.Single().PacketName);
            var stored = BelteTixMain.rClient.GetPacket(packet.RecId);
            Assert.Equal(s.Board.RecId, stored.BoardId);
            Assert.Equal(new DateTime(2025, 1, 1), stored.SalesDateBegin);
            Assert.Equal(new DateTime(2099, 12, 31), stored.StayDateEnd);
            Assert.Equal(s.Room.RecId, stored.PacketRoomTypes.Single().HotelRoomTypeId);
        }

        [Fact]
        public void A_packet_without_a_board_or_with_its_sales_dates_reversed_is_refused()
        {
            var s = Store();

            var shown = NewPacket(edit =>
            {
                Enter(edit, "textEdit2", "AI farkı");
                Enter(edit, "dtSaleBeg", new DateTime(2025, 1, 1));
                Enter(edit, "dtSaleEnd", new DateTime(2025, 4, 30));
            }, out _);
            Assert.Contains("Pansiyon Seçiniz", shown);

            shown = NewPacket(edit =>
            {
                Enter(edit, "textEdit2", "AI farkı");
                Enter(edit, "searchLookUpEdit2", s.Board.RecId);
                Enter(edit, "dtSaleBeg", new DateTime(2025, 4, 30));
                Enter(edit, "dtSaleEnd", new DateTime(2025, 1, 1));
            }, out _);
            Assert.Contains("Satış bitiş tarihi başlangıç tarihinden büyük olamaz...", shown);
            Assert.Empty(BelteTixMain.rClient.GetPacketList(new PacketRequest { ContractId = s.Contract.RecId }));
        }

        [Fact]
        public void A_packet_with_a_check_in_begin_and_no_check_in_end_is_stored_open_ended()
        {
            var s = Store();

            var shown = NewPacket(edit =>
            {
                Enter(edit, "textEdit2", "AI farkı");
                Enter(edit, "searchLookUpEdit2", s.Board.RecId);
                Enter(edit, "dtSaleBeg", new DateTime(2025, 1, 1));
                Enter(edit, "dtSaleEnd", new DateTime(2025, 4, 30));
                Enter(edit, "dtCheckBeg", new DateTime(2025, 5, 1));
            }, out _);

            Assert.DoesNotContain("Giriş bitiş tarihi başlangıç tarihinden küçük olamaz...", shown);
            var stored = BelteTixMain.rClient.GetPacket(BelteTixMain.rClient.GetPacketList(new PacketRequest { ContractId = s.Contract.RecId }).Single().RecId);
            Assert.Equal(new DateTime(2025, 5, 1), stored.CheckinDateBegin);
            Assert.Equal(new DateTime(2099, 12, 31), stored.CheckinDateEnd);
        }
    }
}
