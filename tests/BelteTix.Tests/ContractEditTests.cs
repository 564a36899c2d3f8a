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
    /// <summary>The contract card (ContractEdit) as the hotel card's new-contract button and the contract
    /// list open it: a contract typed in is stored; a room of the hotel is added with its capacities, saved
    /// with the contract and removed (a new contract takes the user's authority, so the list lets it be
    /// edited), and a board chosen from the board list is saved with it, shown again and taken by an early
    /// booking; a stay end before its beginning is refused.</summary>
    public class ContractEditTests
    {
        static List<string> WithCard(HotelEdit caller, Hotel hotel, Action<ContractEdit> work)
        {
            using (var card = new ContractEdit { ProductType = ProductType.Hotel, ProductId = hotel.RecId, CallerForm = caller })
                return Dialogs.Answer(DialogResult.OK, () => card.Show(islemTipi.Yeni, 0, 0), form =>
                {
                    try { work((ContractEdit)form); }
                    finally { form.Close(); }
                });
        }

        [Fact]
        public void A_contract_typed_in_is_stored()
        {
            ContractsData.Start();
            var hotel = StoreSunset().Hotel;

            WithCard(null, hotel, card =>
            {
                Field<DateEdit>(card, "stayBeginDateEdit").EditValue = new DateTime(2025, 5, 1);
                Field<DateEdit>(card, "stayEndDateEdit").EditValue = new DateTime(2025, 10, 31);
                Field<MemoEdit>(card, "remarkMemoEdit").EditValue = "Yaz 2025";
                Click(card, "barButtonItem1", DialogResult.OK);
            });

            var stored = BelteTixMain.rClient.GetContractsOfHotels(new List<int> { hotel.RecId }).Single();
            Assert.Equal(new DateTime(2025, 5, 1), stored.StayDateBegin);
            Assert.Equal(new DateTime(2025, 10, 31), stored.StayDateEnd);
            Assert.Equal("Yaz 2025", stored.Remark);
            Assert.Equal(0, stored.BuySale);
        }

        /// <summary>Clicks the contract list's New or Edit item and works on the contract card it opens; the message boxes shown.</summary>
        static List<string> FromList(ContractList list, DevExpress.XtraBars.BarItem item, Action<ContractEdit> work) =>
            Dialogs.Answer(DialogResult.Yes, () => item.PerformClick(), form =>
            {
                try { work((ContractEdit)form); }
                finally { form.Close(); }
            });

        /// <summary>Types the hotel, season, currency and stay of a new contract into the card.</summary>
        static void FillNew(ContractEdit card, Sunset s)
        {
            Field<LookUpEdit>(card, "hotelLookUpEdit").EditValue = s.Hotel.RecId;
            Field<LookUpEdit>(card, "seasonLookUpEdit").EditValue = s.Season.RecId;
            Field<LookUpEdit>(card, "currencyLookUpEdit").EditValue = s.Usd.RecId;
            Field<DateEdit>(card, "stayBeginDateEdit").EditValue = new DateTime(2025, 5, 1);
            Field<DateEdit>(card, "stayEndDateEdit").EditValue = new DateTime(2025, 10, 31);
        }

        [Fact]
        public void A_room_and_a_board_are_saved_with_the_contract_and_shown_again_the_room_removed_and_the_board_taken_by_an_early_booking()
        {
            ContractsData.Start();
            int authority = TestSession.Grant("Contracts");
            var s = StoreSunset();
            (s.Room.MaxAdult, s.Room.MaxChildren, s.Room.MaxGuest, s.Room.MinPaidAdult) = (3, 2, 4, 1);
            BelteTixMain.rClient.UpdateHotelRoomType(s.Room);
            BelteTixMain.RoomTypeList = BelteTixMain.rClient.GetRoomTypelist();

            using (var list = new ContractList { ProductType = ProductType.Hotel })
            {
                list.Show();
                FromList(list, list.newItem, card =>
                {
                    FillNew(card, s);
                    Assert.Equal("Double", Field<List<ContractEdit.MarketSelection>>(card, "roomChoices").Single().Remark);
                    Field<LookUpEdit>(card, "roomLookUpEdit").EditValue = s.Room.RecId;
                    Click(card, "barButtonItem3");
                    Field<LookUpEdit>(card, "boardLookUpEdit").EditValue = s.Board.RecId;
                    Click(card, "barButtonItem5");
                    Click(card, "barButtonItem1");
                });
                var contract = BelteTixMain.rClient.GetContractsOfHotels(new List<int> { s.Hotel.RecId }).Single();
                // the new contract takes the user's authority, so the list lets it be edited
                Assert.Equal(authority, contract.Authority);
                var room = BelteTixMain.rClient.GetContractRoomType(contract.RecId).Single();
                Assert.Equal((s.Room.RecId, 3, 2, 4, 1, 0), (room.HotelRoomTypeId ?? 0, room.MaxAdult, room.MaxChildren, room.MaxGuest, room.MinPaidAdult, room.BuySale ?? -1));
                Assert.Equal(s.Board.RecId, BelteTixMain.rClient.GetBoardCostList(contract.RecId).Single().BoardId);

                list.refreshItem.PerformClick();
                Assert.Empty(FromList(list, list.editItem, card =>
                {
                    Assert.Equal(room.RecId, ((ContractRoomType)Field<DevExpress.XtraGrid.Views.Grid.GridView>(card, "gridView1").GetFocusedRow()).RecId);
                    Assert.Equal("AI", Field<DevExpress.XtraGrid.Views.Grid.GridView>(card, "gridView3").GetRowCellDisplayText(0, "BoardId"));
                    Click(card, "barButtonItem4");
                    Click(card, "barButtonItem1");
                }));
                Assert.Empty(BelteTixMain.rClient.GetContractRoomType(contract.RecId));
            }

            EarlyEditTests.Grant("EB");
            Assert.DoesNotContain("Pansiyon Seçimi yapılmadı", EarlyEditTests.NewPacket("Early Booking", "EarlyEdit", edit =>
            {
                Enter(edit, "textEdit2", "Erken %10");
                Enter(edit, "spinEdit1", 10m);
                Enter(edit, "dtSaleBeg", new DateTime(2025, 1, 1));
                Enter(edit, "dtSaleEnd", new DateTime(2025, 3, 31));
            }, out var shown));
            Assert.Equal(s.Board.RecId, BelteTixMain.rClient.GetPacket(shown.Single().RecId).PacketBoardCosts.Single().BoardCostId);
        }

        [Fact]
        public void A_stay_end_before_its_beginning_is_refused()
        {
            ContractsData.Start();
            var hotel = StoreSunset().Hotel;

            var shown = new List<string>();
            WithCard(null, hotel, card =>
            {
                Field<DateEdit>(card, "stayBeginDateEdit").EditValue = new DateTime(2025, 10, 31);
                Field<DateEdit>(card, "stayEndDateEdit").EditValue = new DateTime(2025, 5, 1);
                shown = Click(card, "barButtonItem1", DialogResult.OK);
            });

            Assert.Contains("Bitiş tarihi başlangıç tarihinden önce olamaz", shown);
            Assert.Empty(BelteTixMain.rClient.GetContractsOfHotels(new List<int> { hotel.RecId }));
        }
    }
}
