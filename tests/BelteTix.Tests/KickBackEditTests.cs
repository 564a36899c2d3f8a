using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BelteTix.Data;
using Xunit;
using static BelteTix.Tests.ContractsData;

namespace BelteTix.Tests
{
    /// <summary>The kick back packet (KıckBackEdit) as the contract list's "Kick Back" item opens it for
    /// the focused contract: a kick back typed in is stored with the contract's board and shown under
    /// the contract; one with neither a percentage nor an amount, or without a name, is refused.</summary>
    public class KickBackEditTests
    {
        /// <summary>A hotel's buy contract on its main board, the kick back packets' rights and code captions.</summary>
        static Contract Store() => EarlyEditTests.Store("KB").Contract;

        /// <summary>Clicks the contract list's "Kick Back" item, fills the screen and saves it (any list
        /// it opens then is closed); the message boxes shown, and the packets the list then shows.</summary>
        static List<string> NewKickBack(Action<Form> fill, out List<BuyPacketInfo> shown)
            => EarlyEditTests.NewPacket("Kick Back", "KıckBackEdit", fill, out shown);

        [Fact]
        public void A_kick_back_typed_in_is_stored_with_the_contracts_board_and_shown_under_it()
        {
            var contract = Store();

            NewKickBack(edit =>
            {
                Enter(edit, "textEdit2", "Katalog KB");
                Enter(edit, "spinEdit1", 5m);
                Enter(edit, "dtSaleBeg", new DateTime(2025, 1, 1));
                Enter(edit, "dtSaleEnd", new DateTime(2025, 4, 30));
            }, out var shown);

            var packet = BelteTixMain.rClient.GetPacketList(new PacketRequest { ContractId = contract.RecId }).Single();
            Assert.Equal("Katalog KB", packet.PacketName);
            Assert.Equal(2, packet.PacketType);
            Assert.Equal("Katalog KB", shown.Single().PacketName);
            var stored = BelteTixMain.rClient.GetPacket(packet.RecId);
            Assert.Equal(5, stored.PacketPercent);
            Assert.Equal(new DateTime(2025, 1, 1), stored.SalesDateBegin);
            Assert.Equal(BelteTixMain.BoardList.Single().RecId, stored.PacketBoardCosts.Single().BoardCostId);
        }

        [Fact]
        public void A_kick_back_without_a_percentage_or_an_amount_or_without_a_name_is_refused()
        {
            var contract = Store();

            var texts = NewKickBack(edit =>
            {
                Enter(edit, "textEdit2", "Katalog KB");
                Enter(edit, "dtSaleBeg", new DateTime(2025, 1, 1));
                Enter(edit, "dtSaleEnd", new DateTime(2025, 4, 30));
            }, out _);
            Assert.Contains("Kick Back yüzdesi yada tutarından en az biri girilmelidir...", texts);

            texts = NewKickBack(edit => Enter(edit, "spinEdit1", 5m), out _);
            Assert.Contains("Kick Back Adı Yazınız", texts);
            Assert.Empty(BelteTixMain.rClient.GetPacketList(new PacketRequest { ContractId = contract.RecId }));
        }
    }
}
