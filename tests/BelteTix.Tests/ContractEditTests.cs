/*
 * Exercises the contract card by filling its named editors and pressing its toolbar items, then
 * checks what the web API client stored. There are three ways in: WithCard opens a new card
 * directly, FromList goes through the contract list's New and Edit items, and the hotel card's
 * contract tab is the third. Message boxes are answered through Dialogs.Answer, and their texts
 * come back for assertions. Each test restarts the store with ContractsData.Start and stores the
 * Sunset fixture; authority is granted only where a screen needs it.
 */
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
    /// booking; a contract made from the hotel card keeps its contract dates, reopens with them and is copied
    /// with them as a sale contract; a stay end before its beginning, or a contract without its contract dates, is refused.</summary>
    public class ContractEditTests
    {
        /// <summary>
        /// Shows the card in islemTipi.Yeni mode for the given hotel and hands the shown form to
        /// work. The form is closed in the finally block even if an assertion fails, and the texts
        /// of the answered message boxes are returned.
        /// </summary>
        static List<string> WithCard(HotelEdit caller, Hotel hotel, Action<ContractEdit> work)
        {
            // ProductId fixes the hotel, so the callers do not pick it on the card.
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

            List<string> refused = null;
            // Passes a null caller, so the card is opened as if by nothing else.
            WithCard(null, hotel, card =>
            {
                Field<DateEdit>(card, "stayBeginDateEdit").EditValue = new DateTime(2025, 5, 1);
                Field<DateEdit>(card, "stayEndDateEdit").EditValue = new DateTime(2025, 10, 31);
                Field<MemoEdit>(card, "remarkMemoEdit").EditValue = "Yaz 2025";
                // First save is made without contract dates and is expected to be refused.
                refused = Click(card, "barButtonItem1", DialogResult.OK);
                // The contract dates are filled in only after that refusal, and the second save
                // then stores the contract.
                ContractDates(card);
                Click(card, "barButtonItem1", DialogResult.OK);
            });

            // The list holds only the first click's messages: just the missing-contract-dates one.
            Assert.Equal(new[] { "Satış tarihlerini giriniz" }, refused);

            // Single means the refused save stored nothing, and the accepted one stored exactly
            // one contract.
            var stored = BelteTixMain.rClient.GetContractsOfHotels(new List<int> { hotel.RecId }).Single();
            Assert.Equal(new DateTime(2025, 5, 1), stored.StayDateBegin);
            Assert.Equal(new DateTime(2025, 10, 31), stored.StayDateEnd);
            Assert.Equal("Yaz 2025", stored.Remark);
            // A card opened this way stores a buy contract (BuySale 0); the copy test below gets 1
            // for the sale copy.
            Assert.Equal(0, stored.BuySale);
        }

        /// <summary>Clicks the contract list's New or Edit item and works on the contract card it opens; the message boxes shown.</summary>
        static List<string> FromList(ContractList list, DevExpress.XtraBars.BarItem item, Action<ContractEdit> work) =>
            Dialogs.Answer(DialogResult.Yes, () => item.PerformClick(), form =>
            {
                try { work((ContractEdit)form); }
                finally { form.Close(); }
            });

        /// <summary>
        /// These dates (1 January to 30 September 2025) are what the card needs before it will
        /// save.
        /// </summary>
        static void ContractDates(ContractEdit card)
        {
            Field<DateEdit>(card, "contractBeginDateEdit").EditValue = new DateTime(2025, 1, 1);
            Field<DateEdit>(card, "contractEndDateEdit").EditValue = new DateTime(2025, 9, 30);
        }

        /// <summary>Types the hotel, season, currency, stay and contract dates of a new contract into the card.</summary>
        static void FillNew(ContractEdit card, Sunset s)
        {
            ContractDates(card);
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
            // The authority returned by the grant is compared later with the contract's Authority.
            int authority = TestSession.Grant("Contracts");
            var s = StoreSunset();
            (s.Room.MaxAdult, s.Room.MaxChildren, s.Room.MaxGuest, s.Room.MinPaidAdult) = (3, 2, 4, 1);
            BelteTixMain.rClient.UpdateHotelRoomType(s.Room);
            // Refreshes the cached room type list after the room change, before the card reads it.
            BelteTixMain.RoomTypeList = BelteTixMain.rClient.GetRoomTypelist();

            using (var list = new ContractList { ProductType = ProductType.Hotel })
            {
                list.Show();
                FromList(list, list.newItem, card =>
                {
                    FillNew(card, s);
                    // The card offers exactly one room choice, the stored hotel's, remarked
                    // "Double".
                    Assert.Equal("Double", Field<List<ContractEdit.MarketSelection>>(card, "roomChoices").Single().Remark);
                    Field<LookUpEdit>(card, "roomLookUpEdit").EditValue = s.Room.RecId;
                    // Adds the room picked in the lookup; the board is added the same way before
                    // the contract is saved.
                    Click(card, "barButtonItem3");
                    Field<LookUpEdit>(card, "boardLookUpEdit").EditValue = s.Board.RecId;
                    Click(card, "barButtonItem5");
                    Click(card, "barButtonItem1");
                });
                var contract = BelteTixMain.rClient.GetContractsOfHotels(new List<int> { s.Hotel.RecId }).Single();
                // the new contract takes the user's authority, so the list lets it be edited
                Assert.Equal(authority, contract.Authority);
                var room = BelteTixMain.rClient.GetContractRoomType(contract.RecId).Single();
                // The ?? defaults turn a null id or BuySale into a mismatch rather than an
                // exception.
                Assert.Equal((s.Room.RecId, 3, 2, 4, 1, 0), (room.HotelRoomTypeId ?? 0, room.MaxAdult, room.MaxChildren, room.MaxGuest, room.MinPaidAdult, room.BuySale ?? -1));
                Assert.Equal(s.Board.RecId, BelteTixMain.rClient.GetBoardCostList(contract.RecId).Single().BoardId);

                // Refreshes the list so the new contract can be opened through Edit.
                list.refreshItem.PerformClick();
                // Editing the contract raises no message at all.
                Assert.Empty(FromList(list, list.editItem, card =>
                {
                    // The saved room is focused when the card reopens, and the board grid shows
                    // the board by its code.
                    Assert.Equal(room.RecId, ((ContractRoomType)Field<DevExpress.XtraGrid.Views.Grid.GridView>(card, "gridView1").GetFocusedRow()).RecId);
                    Assert.Equal("AI", Field<DevExpress.XtraGrid.Views.Grid.GridView>(card, "gridView3").GetRowCellDisplayText(0, "BoardId"));
                    // Removes the focused room, then saves the contract.
                    Click(card, "barButtonItem4");
                    Click(card, "barButtonItem1");
                }));
                Assert.Empty(BelteTixMain.rClient.GetContractRoomType(contract.RecId));
            }

            EarlyEditTests.Grant("EB");
            // The early booking finds the contract's board, so the missing-board message is
            // absent; the packet created comes back through the out list.
            Assert.DoesNotContain("Pansiyon Seçimi yapılmadı", EarlyEditTests.NewPacket("Early Booking", "EarlyEdit", edit =>
            {
                Enter(edit, "textEdit2", "Erken %10");
                Enter(edit, "spinEdit1", 10m);
                Enter(edit, "dtSaleBeg", new DateTime(2025, 1, 1));
                Enter(edit, "dtSaleEnd", new DateTime(2025, 3, 31));
            }, out var shown));
            // The packet's single board cost points to the board saved with the contract.
            Assert.Equal(s.Board.RecId, BelteTixMain.rClient.GetPacket(shown.Single().RecId).PacketBoardCosts.Single().BoardCostId);
        }

        [Fact]
        public void A_contract_made_from_the_hotel_card_keeps_its_contract_dates_and_is_copied_with_them_as_a_sale_contract()
        {
            ContractsData.Start();
            TestSession.Grant("Hotels");
            TestSession.Grant("Contracts");
            var s = StoreSunset();
            BelteTixMain.RoomTypeList = BelteTixMain.rClient.GetRoomTypelist();
            // Sale dates from January to June 2031 and a July 2031 stay, kept apart so a swapped
            // pair would show in the assertions.
            DateTime sale = new DateTime(2031, 1, 1), saleEnd = new DateTime(2031, 6, 30), stay = new DateTime(2031, 7, 1), stayEnd = new DateTime(2031, 7, 31);
            (DateTime, DateTime, DateTime, DateTime) Dates(Form form, params string[] editors)
            {
                var d = editors.Select(e => (DateTime)Field<DateEdit>(form, e).EditValue).ToArray();
                return (d[0], d[1], d[2], d[3]);
            }

            var hotelCard = new HotelEdit { ProductType = ProductType.Hotel };
            hotelCard.Show(islemTipi.Duzeltme, s.Hotel.RecId);
            // Selects the contract tab before clicking its new-contract button.
            Field<DevExpress.XtraTab.XtraTabControl>(hotelCard, "tabContainerHotel").SelectedTabPage = Field<DevExpress.XtraTab.XtraTabPage>(hotelCard, "tabContract");
            Dialogs.Answer(DialogResult.OK, () => Field<SimpleButton>(hotelCard, "simpleButton1").PerformClick(), form =>
            {
                try
                {
                    // No hotel is entered here, unlike FillNew; the contract still ends up stored
                    // under the hotel whose card opened it.
                    Enter(form, "seasonLookUpEdit", s.Season.RecId);
                    Enter(form, "currencyLookUpEdit", s.Usd.RecId);
                    Enter(form, "stayBeginDateEdit", stay);
                    Enter(form, "stayEndDateEdit", stayEnd);
                    Enter(form, "contractBeginDateEdit", sale);
                    Enter(form, "contractEndDateEdit", saleEnd);
                    Field<LookUpEdit>(form, "roomLookUpEdit").EditValue = s.Room.RecId;
                    Click(form, "barButtonItem3");
                    Click(form, "barButtonItem1");
                }
                finally { form.Close(); }
            });
            // The hotel card's contract grid; the only contract is on row 0.
            var view = Field<DevExpress.XtraGrid.Views.Grid.GridView>(hotelCard, "gridView14");
            view.FocusedRowHandle = 0;
            var reopened = default((DateTime, DateTime, DateTime, DateTime));
            // Double-clicking opens the contract, and its four dates are read in the order sale
            // begin, sale end, stay begin, stay end.
            ReservationImportListTests.DoubleClick(view, form =>
            {
                try { reopened = Dates(form, "contractBeginDateEdit", "contractEndDateEdit", "stayBeginDateEdit", "stayEndDateEdit"); }
                finally { form.Close(); }
            });
            var copied = default((DateTime, DateTime, DateTime, DateTime));
            // The copy form is answered Yes. Its editors have other names, but they are read in
            // the same order so the tuples compare directly.
            var shown = Click(hotelCard, "btnCopy", DialogResult.Yes, form =>
            {
                try
                {
                    copied = Dates(form, "contractDateDateEdit", "dateEdit9", "dateEdit4", "dateEdit3");
                    // Sets the copy to 1, the BuySale the copy is found by below.
                    Field<RadioGroup>(form, "radioGroup1").EditValue = (byte)1;
                    Field<LookUpEdit>(form, "lkpQuotaType").EditValue = 1;
                    Field<DevExpress.XtraBars.BarItem>(form, "barButtonItem1").PerformClick();
                }
                finally { if (form.DialogResult != DialogResult.OK) form.Close(); }
            });
            hotelCard.Close();

            Assert.Equal((sale, saleEnd, stay, stayEnd), reopened);
            Assert.Equal((sale, saleEnd, stay, stayEnd), copied);
            // The copy raised no message box.
            Assert.Empty(shown);
            var contracts = BelteTixMain.rClient.GetContractsOfHotels(new List<int> { s.Hotel.RecId });
            var buy = contracts.Single(c => c.BuySale == 0);
            var copy = contracts.Single(c => c.BuySale == 1);
            // The sale copy keeps all four dates and links back to the buy contract through
            // BuyContractId.
            Assert.Equal((sale, saleEnd, stay, stayEnd, buy.RecId), (copy.ContractDate, copy.ContractDateEnd, copy.StayDateBegin, copy.StayDateEnd, copy.BuyContractId));
        }

        [Fact]
        public void A_stay_end_before_its_beginning_is_refused()
        {
            ContractsData.Start();
            var hotel = StoreSunset().Hotel;

            var shown = new List<string>();
            WithCard(null, hotel, card =>
            {
                // Stay end (1 May) is set before stay begin (31 October), and the contract dates
                // are left empty.
                Field<DateEdit>(card, "stayBeginDateEdit").EditValue = new DateTime(2025, 10, 31);
                Field<DateEdit>(card, "stayEndDateEdit").EditValue = new DateTime(2025, 5, 1);
                shown = Click(card, "barButtonItem1", DialogResult.OK);
            });

            // The date-order message is among those shown.
            Assert.Contains("Bitiş tarihi başlangıç tarihinden önce olamaz", shown);
            // Nothing is stored for the hotel.
            Assert.Empty(BelteTixMain.rClient.GetContractsOfHotels(new List<int> { hotel.RecId }));
        }
    }
}
