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
    /// <summary>The early booking packet (EarlyEdit) as the contract list's "Early Booking" item opens it
    /// for the focused contract: an early booking typed into its shown editors is stored with the contract's board and room
    /// and shown under the contract, and changed through the list's edit item; an operator it excludes is left out of its operators
    /// though the contract's market and operator both bring it in; one with neither a
    /// percentage nor an amount, without a name, or with its sales dates reversed is refused.</summary>
    public class EarlyEditTests
    {
        internal class Setup { public Hotel Hotel; public Contract Contract; public Board Board; public HotelRoomType Room; }

        /// <summary>A hotel with a room type and a contract of the side (0 buy, 1 sale) with its main
        /// board, with what <paramref name="more"/> adds before the contract is stored, stored; the packet
        /// screen's rights and code captions granted.</summary>
        internal static Setup Store(string formName, short buySale = 0, Action<Setup> more = null)
        {
            ContractsData.Start();
            Grant(formName);
            var s = new Setup();
            s.Hotel = new Hotel { HotelCode = "DNZ", HotelName = "Deniz Otel" };
            s.Hotel.RecId = BelteTixMain.rClient.UpdateHotel(s.Hotel).RecId;
            BelteTixMain.hotelList = new List<Hotel> { s.Hotel };
            s.Room = new HotelRoomType { HotelId = s.Hotel.RecId, Remark = "Standart" };
            s.Room.RecId = BelteTixMain.rClient.UpdateHotelRoomType(s.Room).RecId;
            s.Board = new Board { Code = "AI", Remark = "Her şey dahil" };
            s.Board.RecId = BelteTixMain.rClient.UpdateBoard(s.Board).RecId;
            BelteTixMain.BoardList = new List<Board> { s.Board };
            s.Contract = new Contract { HotelId = s.Hotel.RecId, Remark = "Yaz", BuySale = buySale, BoardCosts = new List<BoardCost> { new BoardCost { BoardId = s.Board.RecId, MainBoard = true } } };
            more?.Invoke(s);
            s.Contract.RecId = BelteTixMain.rClient.UpdateContract(s.Contract).RecId;
            return s;
        }

        /// <summary>The packet screen's rights and its three code captions, as the code caption screen stores them;
        /// the rights' authority.</summary>
        internal static int Grant(string formName)
        {
            int authority = TestSession.Grant(formName);
            BelteTixMain.rClient.UpdateCodeCaption(new[] { "Code1", "Code2", "Code3" }
                .Select(c => new CodeCaption { TableName = formName, CodeName = c, Caption = c, CodeDefaults = new List<CodeDefault>() }).ToList());
            BelteTixMain.codeCaptionList = BelteTixMain.rClient.GetCodeCaptionlist();
            return authority;
        }

        /// <summary>Clicks the contract list's packet item with this caption, fills the screen of
        /// this name and saves it (any other dialog it opens then is closed, unless <paramref name="onOther"/>
        /// takes it); the message boxes shown, and the packets the list then shows.</summary>
        internal static List<string> NewPacket(string caption, string screen, Action<Form> fill, out List<BuyPacketInfo> shown, Func<Form, bool> onOther = null)
        {
            var texts = new List<string>();
            using (var list = new ContractList { ProductType = ProductType.Hotel })
            {
                list.Show();
                var item = Field<DevExpress.XtraBars.BarManager>(list, "barManager1").Items.Cast<DevExpress.XtraBars.BarItem>().Single(i => i.Caption == caption);
                texts.AddRange(Dialogs.Answer(DialogResult.Yes, () => item.PerformClick(), form =>
                {
                    if (onOther != null && onOther(form)) return;
                    if (form.GetType().Name != screen) { form.Close(); return; }
                    fill(form);
                    texts.AddRange(Click(form, "barButtonItem1", DialogResult.Yes, f => f.Close()));
                    if (!form.IsDisposed) form.Close();
                }));
                shown = ((IList)list.packetGrid.DataSource).Cast<BuyPacketInfo>().ToList();
            }
            return texts;
        }

        [Fact]
        public void An_early_booking_typed_in_is_stored_with_the_contracts_board_and_room_and_shown_under_it()
        {
            var s = Store("EB");
            var hidden = new List<string>();

            NewPacket("Early Booking", "EarlyEdit", edit =>
            {
                Enter(edit, "textEdit2", "Erken %10");
                Enter(edit, "spinEdit1", 10m);
                Enter(edit, "dtSaleBeg", new DateTime(2025, 1, 1));
                Enter(edit, "dtSaleEnd", new DateTime(2025, 3, 31));
                Enter(edit, "dtStyBeg", new DateTime(2025, 5, 1));
                Enter(edit, "dtStyEnd", new DateTime(2025, 10, 31));
                // the room is ticked in the rooms' grid
                GridUser.Tick(Field<DevExpress.XtraGrid.GridControl>(edit, "gridControl1"), 0, "Check");
                hidden.AddRange(new[] { "textEdit2", "spinEdit1", "dtSaleBeg", "dtSaleEnd", "dtStyBeg", "dtStyEnd", "gridControl1", "checkedListBoxControl1" }.Where(name => !Field<Control>(edit, name).Visible));
            }, out var shown);

            Assert.Empty(hidden);

            var packet = BelteTixMain.rClient.GetPacketList(new PacketRequest { ContractId = s.Contract.RecId }).Single();
            Assert.Equal("Erken %10", packet.PacketName);
            Assert.Equal(1, packet.PacketType);
            Assert.Equal("Erken %10", shown.Single().PacketName);
            var stored = BelteTixMain.rClient.GetPacket(packet.RecId);
            Assert.Equal(10, stored.PacketPercent);
            Assert.Equal(new DateTime(2025, 3, 31, 23, 59, 59), stored.SalesDateEnd);
            Assert.Equal(new DateTime(2025, 5, 1), stored.StayDateBegin);
            Assert.Equal(new DateTime(2025, 10, 31), stored.StayDateEnd);
            Assert.Equal(new DateTime(2099, 12, 31), stored.CheckinDateEnd);
            Assert.Equal(s.Board.RecId, stored.PacketBoardCosts.Single().BoardCostId);
            Assert.Equal(s.Room.RecId, stored.PacketRoomTypes.Single().HotelRoomTypeId);
        }

        [Fact]
        public void An_operator_excluded_on_an_early_booking_is_left_out_though_the_contracts_market_and_operator_both_bring_it_in()
        {
            var s = Store("EB", more: c =>
            {
                var europe = new Market { Code = "EU" };
                europe.RecId = (int)BelteTixMain.rClient.UpdateMarket(europe).RecId;
                var germany = new Market { Code = "DE", ParentId = europe.RecId };
                germany.RecId = (int)BelteTixMain.rClient.UpdateMarket(germany).RecId;
                var tui = new Operator { OperatorCode = "TUI", MarketId = germany.RecId };
                tui.RecId = (int)BelteTixMain.rClient.UpdateOperator(tui).RecId;
                BelteTixMain.rClient.UpdateOperator(new Operator { OperatorCode = "FTI", MarketId = germany.RecId });
                BelteTixMain.MarketList = BelteTixMain.rClient.GetMarketlist();
                BelteTixMain.operatorList = BelteTixMain.rClient.GetOperatorlist();
                // the contract is sold to the market DE and, by name, to its operator TUI
                c.Contract.ContractMarkets.Add(new ContractMarket { MarketId = germany.RecId });
                c.Contract.ContractOperators.Add(new ContractOperator { OperatorId = tui.RecId });
            });

            NewPacket("Early Booking", "EarlyEdit", edit =>
            {
                Enter(edit, "textEdit2", "Erken %10");
                Enter(edit, "spinEdit1", 10m);
                Enter(edit, "dtSaleBeg", new DateTime(2025, 1, 1));
                Enter(edit, "dtSaleEnd", new DateTime(2025, 3, 31));
                // TUI is ticked in the excluded operators' grid
                var excluded = Field<DevExpress.XtraGrid.GridControl>(edit, "gridControl10");
                GridUser.Tick(excluded, GridUser.Row(excluded, "Code", "TUI"), "Check");
            }, out _);

            var stored = BelteTixMain.rClient.GetPacket(BelteTixMain.rClient.GetPacketList(new PacketRequest { ContractId = s.Contract.RecId }).Single().RecId);
            Assert.Equal(new[] { "FTI" }, stored.PacketOperatorLists.Select(l => BelteTixMain.operatorList.Single(o => o.RecId == l.OperatorId).OperatorCode));
        }

        [Fact]
        public void An_early_booking_without_a_percentage_or_amount_or_name_or_with_reversed_sales_dates_is_refused()
        {
            var s = Store("EB");

            var texts = NewPacket("Early Booking", "EarlyEdit", edit =>
            {
                Enter(edit, "textEdit2", "Erken");
                Enter(edit, "dtSaleBeg", new DateTime(2025, 1, 1));
                Enter(edit, "dtSaleEnd", new DateTime(2025, 3, 31));
            }, out _);
            Assert.Contains("Early booking yüzdesi yada tutarından en az biri girilmelidir...", texts);

            texts = NewPacket("Early Booking", "EarlyEdit", edit => Enter(edit, "spinEdit1", 10m), out _);
            Assert.Contains("Early Booking Adı Yazınız", texts);

            texts = NewPacket("Early Booking", "EarlyEdit", edit =>
            {
                Enter(edit, "textEdit2", "Erken");
                Enter(edit, "spinEdit1", 10m);
                Enter(edit, "dtSaleBeg", new DateTime(2025, 3, 31));
                Enter(edit, "dtSaleEnd", new DateTime(2025, 1, 1));
            }, out _);
            Assert.Contains("Satış Bitiş Tarihi başlangıç tarihinden kücük olamaz", texts);
            Assert.Empty(BelteTixMain.rClient.GetPacketList(new PacketRequest { ContractId = s.Contract.RecId }));
        }
    
        [Fact]
        public void An_early_booking_changed_through_the_contract_lists_edit_item_is_stored_and_shown_changed()
        {
            var s = Store("EB");
            NewPacket("Early Booking", "EarlyEdit", edit =>
            {
                Enter(edit, "textEdit2", "Erken");
                Enter(edit, "spinEdit1", 10m);
                Enter(edit, "dtSaleBeg", new DateTime(2025, 1, 1));
                Enter(edit, "dtSaleEnd", new DateTime(2025, 3, 31));
            }, out _);

            List<BuyPacketInfo> shown;
            using (var list = new ContractList { ProductType = ProductType.Hotel })
            {
                list.Show();
                list.packetView.FocusedRowHandle = 0;
                Dialogs.Answer(DialogResult.Yes, () => list.editPacketItem.PerformClick(), form =>
                {
                    Assert.Equal("Erken", Control<DevExpress.XtraEditors.TextEdit>(form, "textEdit2").Text);
                    Enter(form, "textEdit2", "Erken %15");
                    Enter(form, "spinEdit1", 15m);
                    Click(form, "barButtonItem1", DialogResult.Yes, f => f.Close());
                    if (!form.IsDisposed) form.Close();
                });
                shown = ((IList)list.packetGrid.DataSource).Cast<BuyPacketInfo>().ToList();
            }

            var packet = BelteTixMain.rClient.GetPacketList(new PacketRequest { ContractId = s.Contract.RecId }).Single();
            Assert.Equal("Erken %15", packet.PacketName);
            Assert.Equal("Erken %15", shown.Single().PacketName);
            Assert.Equal(15, BelteTixMain.rClient.GetPacket(packet.RecId).PacketPercent);
        }
    }
}
