using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BelteTix.Data;
using DevExpress.XtraEditors;
using Xunit;
using static BelteTix.Tests.ContractsData;

namespace BelteTix.Tests
{
    /// <summary>The other promotion packet (OtherPromotion) as the contract list's "Diğer Paket" item
    /// opens it for the focused contract: a promotion typed in is stored with the boards checked on
    /// it (the contract's board starts checked) and its weekdays, and shown under the contract; one with no board
    /// checked, or with its sales dates reversed, is refused.</summary>
    public class OtherPromotionTests
    {
        /// <summary>The contract of EarlyEditTests.Store with a second board it prices (BB, not main).</summary>
        static (EarlyEditTests.Setup s, Board second) Store()
        {
            var s = EarlyEditTests.Store("OP");
            var second = new Board { Code = "BB", Remark = "Oda kahvaltı" };
            second.RecId = BelteTixMain.rClient.UpdateBoard(second).RecId;
            BelteTixMain.BoardList = new List<Board> { s.Board, second };
            s.Contract.BoardCosts.Add(new BoardCost { BoardId = second.RecId, MainBoard = false });
            BelteTixMain.rClient.UpdateContract(s.Contract);
            return (s, second);
        }

        static CheckedListBoxControl Boards(Form edit) => Field<CheckedListBoxControl>(edit, "checkedListBoxControl1");

        [Fact]
        public void An_other_promotion_typed_in_is_stored_with_its_checked_boards_and_shown_under_the_contract()
        {
            var (s, second) = Store();

            EarlyEditTests.NewPacket("Diğer Paket", "OtherPromotion", edit =>
            {
                Enter(edit, "textEdit2", "Balayı");
                Enter(edit, "clEbAmount", 50d);
                Enter(edit, "dtSaleBeg", new DateTime(2025, 1, 1));
                Enter(edit, "dtSaleEnd", new DateTime(2025, 4, 30));
                Field<List<OperatorView>>(edit, "roomView").Single().Check = true;
                Boards(edit).CheckAll();
            }, out var shown);

            var packet = BelteTixMain.rClient.GetPacketList(new PacketRequest { ContractId = s.Contract.RecId }).Single();
            Assert.Equal("Balayı", packet.PacketName);
            Assert.Equal(4, packet.PacketType);
            Assert.Equal("Balayı", shown.Single().PacketName);
            var stored = BelteTixMain.rClient.GetPacket(packet.RecId);
            Assert.Equal(50, stored.Amount);
            Assert.Equal(new int?[] { s.Board.RecId, second.RecId }, stored.PacketBoardCosts.Select(b => b.BoardCostId).OrderBy(b => b).ToArray());
            Assert.Equal(s.Room.RecId, stored.PacketRoomTypes.Single().HotelRoomTypeId);
            // A new promotion applies on every weekday.
            Assert.Equal(new int?[] { 1, 1, 1, 1, 1, 1, 1 }, new[] { stored.Monday, stored.Tuesday, stored.Wednesday, stored.Thursday, stored.Friday, stored.Saturday, stored.Sunday });
        }

        [Fact]
        public void An_other_promotion_with_no_board_checked_or_with_reversed_sales_dates_is_refused()
        {
            var (s, _) = Store();

            var texts = EarlyEditTests.NewPacket("Diğer Paket", "OtherPromotion", edit =>
            {
                Enter(edit, "textEdit2", "Balayı");
                Enter(edit, "dtSaleBeg", new DateTime(2025, 1, 1));
                Enter(edit, "dtSaleEnd", new DateTime(2025, 4, 30));
                Boards(edit).UnCheckAll();
            }, out _);
            Assert.Contains("Pansiyon Seçimi yapılmadı", texts);

            texts = EarlyEditTests.NewPacket("Diğer Paket", "OtherPromotion", edit =>
            {
                Enter(edit, "textEdit2", "Balayı");
                Enter(edit, "dtSaleBeg", new DateTime(2025, 4, 30));
                Enter(edit, "dtSaleEnd", new DateTime(2025, 1, 1));
            }, out _);
            Assert.Contains("Satış bitiş tarihi başlangıç tarihinden büyük olamaz...", texts);
            Assert.Empty(BelteTixMain.rClient.GetPacketList(new PacketRequest { ContractId = s.Contract.RecId }));
        }
    }
}
