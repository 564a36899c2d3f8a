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
    /// <summary>The bulk packages (MainPacketList) as MainForm's item opens it: a main packet typed in
    /// through its New item (the other promotion screen in main packet mode) for a hotel is stored,
    /// gets a sub-packet on that hotel's sale contract of its boards and sales dates and is listed; one without a board
    /// is refused; changed from the list it keeps one sub-packet per contract; deleting a main packet deletes
    /// its sub-packets too.</summary>
    public class MainPacketListTests
    {
        /// <summary>A hotel's sale contract: the main packets of the list's default side, sale, take
        /// the sale contracts.</summary>
        static EarlyEditTests.Setup Store() => EarlyEditTests.Store("OP", 1);

        /// <summary>Clicks the list's New item, fills the main packet screen and saves it; the
        /// message boxes shown, and the packets the list then shows.</summary>
        static List<string> NewMainPacket(Action<Form> fill, out List<BuyPacketInfo> shown)
        {
            var texts = new List<string>();
            using (var list = new MainPacketList())
            {
                list.Show();
                texts.AddRange(Click(list, "barButtonItem1", DialogResult.Yes, form =>
                {
                    if (!(form is OtherPromotion)) { form.Close(); return; }
                    fill(form);
                    texts.AddRange(Click(form, "barButtonItem1", DialogResult.Yes, f => f.Close()));
                    if (!form.IsDisposed) form.Close();
                }));
                shown = (Field<BindingSource>(list, "PacketBindingSource").DataSource as IList ?? new List<BuyPacketInfo>()).Cast<BuyPacketInfo>().ToList();
            }
            return texts;
        }

        /// <summary>Name and sales dates typed in, the hotel chosen among the hotels.</summary>
        static void Fill(Form edit, int hotelId)
        {
            Enter(edit, "textEdit2", "Toplu Erken");
            Enter(edit, "clEbAmount", 20d);
            Enter(edit, "dtSaleBeg", new DateTime(2025, 1, 1));
            Enter(edit, "dtSaleEnd", new DateTime(2025, 4, 30));
            Field<DevExpress.XtraEditors.RadioGroup>(edit, "radioGroup4").SelectedIndex = 1;
            Field<List<TransferRegionInfo>>(edit, "hotelInfo").Single(h => h.RecId == hotelId).Check = true;
        }

        [Fact]
        public void A_main_packet_for_a_hotel_is_stored_with_a_sub_packet_on_its_contract_and_listed()
        {
            var s = Store();
            // Two sale contracts of the hotel the packet does not take: another board, and sales closed before the packet's.
            var half = new Board { Code = "HB", Remark = "Yarım pansiyon" };
            half.RecId = BelteTixMain.rClient.UpdateBoard(half).RecId;
            BelteTixMain.rClient.UpdateContract(new Contract { HotelId = s.Hotel.RecId, BuySale = 1, BoardCosts = new List<BoardCost> { new BoardCost { BoardId = half.RecId } } });
            BelteTixMain.rClient.UpdateContract(new Contract { HotelId = s.Hotel.RecId, BuySale = 1, ContractDate = new DateTime(2024, 1, 1), ContractDateEnd = new DateTime(2024, 12, 31),
                BoardCosts = new List<BoardCost> { new BoardCost { BoardId = s.Board.RecId } } });

            NewMainPacket(edit =>
            {
                Fill(edit, s.Hotel.RecId);
                foreach (var board in Field<DevExpress.XtraEditors.CheckedListBoxControl>(edit, "checkedListBoxControl1").Items)
                    board.CheckState = (int)board.Value == s.Board.RecId ? CheckState.Checked : CheckState.Unchecked;
            }, out var shown);

            var main = BelteTixMain.rClient.GetMainPackets(new List<int>(), new List<int>(), 0, 0, 1).Single();
            Assert.Equal("Toplu Erken", main.PacketName);
            Assert.Equal("Toplu Erken", shown.Single().PacketName);
            var sub = BelteTixMain.rClient.GetPacketForMainPacket(main.RecId).Single();
            Assert.Equal(s.Contract.RecId, sub.ContractId);
            Assert.Equal(s.Hotel.RecId, sub.HotelId);
            Assert.Equal(20, sub.Amount);
            Assert.Equal(s.Board.RecId, sub.PacketBoardCosts.Single().BoardCostId);
            Assert.Equal(s.Hotel.RecId, BelteTixMain.rClient.GetPacket(main.RecId).PacketHotelLists.Single().HotelId);
        }

        /// <summary>A main packet stored through its editor on all of the stored hotel's contracts.</summary>
        static (EarlyEditTests.Setup, BuyPacketInfo) StoredMainPacket()
        {
            var s = Store();
            NewMainPacket(edit =>
            {
                Fill(edit, s.Hotel.RecId);
                Field<DevExpress.XtraEditors.CheckedListBoxControl>(edit, "checkedListBoxControl1").CheckAll();
            }, out _);
            var main = BelteTixMain.rClient.GetMainPackets(new List<int>(), new List<int>(), 0, 0, 1).Single();
            return (s, main);
        }

        [Fact]
        public void A_main_packet_changed_from_the_list_keeps_one_sub_packet_per_contract()
        {
            var (s, main) = StoredMainPacket();

            using (var list = new MainPacketList())
            {
                list.Show();
                Field<DevExpress.XtraEditors.SimpleButton>(list, "simpleButton1").PerformClick();
                // the user double-clicks the packet in the grid as it is shown
                var shownGrid = Field<DevExpress.XtraGrid.GridControl>(list, "grdEb0").Controls.OfType<DataGridView>().Single();
                Dialogs.Answer(DialogResult.Yes, () => typeof(Control).GetMethod("OnDoubleClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(shownGrid, new object[] { EventArgs.Empty }), form =>
                {
                    Enter(form, "textEdit2", "Toplu Erken 2");
                    Enter(form, "clEbAmount", 30d);
                    Click(form, "barButtonItem1", DialogResult.Yes, f => f.Close());
                    if (!form.IsDisposed) form.Close();
                });
            }
            Assert.Equal(("Toplu Erken 2", 30), (BelteTixMain.rClient.GetPacket(main.RecId).PacketName, BelteTixMain.rClient.GetPacket(main.RecId).Amount));
            Assert.Equal(s.Contract.RecId, BelteTixMain.rClient.GetPacketForMainPacket(main.RecId).Single().ContractId);
        }

        [Fact]
        public void Deleting_a_main_packet_deletes_it_and_its_sub_packets()
        {
            var (s, main) = StoredMainPacket();

            using (var list = new MainPacketList())
            {
                list.Show();
                Field<DevExpress.XtraEditors.SimpleButton>(list, "simpleButton1").PerformClick();
                Assert.Equal(new[] { "İptali Onaylıyor Musunuz?" }, Click(list, "barButtonItem2"));
                TestSession.Pump(() => !Field<System.ComponentModel.BackgroundWorker>(list, "bgWorker").IsBusy);
                Assert.Empty((IList)Field<BindingSource>(list, "PacketBindingSource").DataSource);
            }
            Assert.Empty(BelteTixMain.rClient.GetMainPackets(new List<int>(), new List<int>(), 0, 0, 1));
            Assert.Empty(BelteTixMain.rClient.GetPacketForMainPacket(main.RecId));
        }

        [Fact]
        public void A_main_packet_without_a_board_is_refused()
        {
            var s = Store();

            var texts = NewMainPacket(edit => Fill(edit, s.Hotel.RecId), out var shown);

            Assert.Contains("Pansiyon Seçimi yapılmadı", texts);
            Assert.Empty(BelteTixMain.rClient.GetMainPackets(new List<int>(), new List<int>(), 0, 0, 1));
        }
    }
}
