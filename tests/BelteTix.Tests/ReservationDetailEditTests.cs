/*
 * Tests the reservation card's line card through its WinForms screens. Each test stores its data
 * through BelteTixMain.rClient or ReportData, shows a ReservationList, opens a reservation card
 * from it and clicks the card's bar buttons. Dialogs.Answer takes the answer to give, the action
 * that opens a dialog and an optional callback that receives the opened form; its result is
 * compared with the message texts expected. The helpers keep the order the card needs: operator
 * and stay first, then hotel, room, kinds and adults, then prices, then the line and card saves.
 * Results are checked on the open card's objects and on what the client returns after saving.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BelteTix.Data;
using DevExpress.XtraBars;
using Xunit;
using static BelteTix.Tests.TestSession;

namespace BelteTix.Tests
{
    /// <summary>A reservation line as the reservation card's "new line" opens it: for the card's
    /// operator and stay; refused before the card has them.</summary>
    public class ReservationDetailEditTests
    {
        /// <summary>
        /// The card refuses a new line twice, each time with one message and no line card. The
        /// first refusal comes while the operator is empty, the second once the operator is set but
        /// the stay dates are not. After voucher and stay are entered, the line card opens and its
        /// title carries the voucher, the operator's name and room number 1.
        /// </summary>
        [Fact]
        public void A_new_line_opens_for_the_cards_voucher_and_operator_only_once_the_card_has_its_operator_and_stay()
        {
            // Start sets up the session behind the licence check; its returned authority is not
            // needed here.
            ReservationEditTests.Start();
            var tui = ReportData.Operator("TUI");
            // The hotel is stored only so that a hotel exists; the line card is closed before any
            // hotel is chosen.
            ReportData.Hotel("Sun Beach");
            using (var list = new ReservationList())
            {
                list.Show();
                // OpenNew is called without stay dates here, so the stay-date refusal can be
                // reached.
                var card = ReservationEditTests.OpenNew(list);
                // Each call clicks the card's new-line button, answers OK and returns the messages
                // shown. With no callback, a line card that opens is left to Dialogs.Answer.
                List<string> NewLine(Action<Form> onDialog = null) => Dialogs.Answer(DialogResult.OK, () => Field<BarButtonItem>(card, "barButtonItem2").PerformClick(), onDialog);

                // No operator yet, so the check on the operator is the one that fires, before any
                // date check.
                Assert.Equal(new[] { "Operatör Seçiniz" }, NewLine());
                ReservationEditTests.Enter(card, "operatorSearchLookUpEdit", tui.RecId);
                // With the operator entered, the missing stay dates are what stops the line.
                Assert.Equal(new[] { "Konaklama Tarihlerini Seçiniz" }, NewLine());

                ReservationEditTests.Enter(card, "txtVoucher", "V100");
                ReservationEditTests.Enter(card, "dtStyBeg", new DateTime(2031, 6, 1));
                ReservationEditTests.Enter(card, "dtStyEnd", new DateTime(2031, 6, 8));
                string title = null;
                Exception failed = null;
                // The callback's exceptions are caught and kept, so a failure inside the modal
                // form still reaches the assertion below instead of being lost in the dialog.
                NewLine(form => { try { title = form.Text; form.Close(); } catch (Exception e) { failed = e; } });
                Assert.Null(failed);
                // Room number 1 because the card has no line yet.
                Assert.Equal("Voucher No: V100 , Operator: TUI ,Oda No:1", title);
                card.Dispose();
            }
        }

        /// <summary>
        /// Sets an editor's EditValue and then pushes it through every data binding with
        /// WriteValue. This is what leaving the field would do. Without the push, the bound line
        /// object would keep its old value, and steps that read the line would see nothing typed.
        /// The editor is found by its field name on the form.
        /// </summary>
        internal static void Type(Form form, string editor, object value)
        {
            var edit = Field<DevExpress.XtraEditors.BaseEdit>(form, editor);
            edit.EditValue = value;
            foreach (Binding binding in edit.DataBindings) binding.WriteValue();
        }

        /// <summary>A new reservation card (TUI, 14-17 June 2031) whose new line is typed in on its line card:
        /// the stored contract's hotel, board, room, accommodation and two adults, each reaching the line as its
        /// field is left; then the work given is done on the open line card, which is closed afterwards.</summary>
        static ReservationEdit TypeNewLine(ReservationList list, Hotel hotel, Action<Form> onLine, Operator op = null)
        {
            // The stay is fixed at 14-17 June 2031, the period the stored contract's prices are
            // checked against.
            var card = ReservationEditTests.OpenNew(list, new DateTime(2031, 6, 14), new DateTime(2031, 6, 17));
            // The operator defaults to TUI when none is given; it must be set before the new-line
            // button accepts the click.
            ReservationEditTests.Enter(card, "operatorSearchLookUpEdit", (op ?? ReportData.Operator("TUI")).RecId);
            Exception failed = null;
            // The fields are typed in the same order a user fills them, because each one narrows
            // the lookups of the next. The hotel comes first, then the board, room, room count,
            // accommodation kind and two adults.
            Dialogs.Answer(DialogResult.OK, () => Field<BarButtonItem>(card, "barButtonItem2").PerformClick(), form =>
            {
                try
                {
                    Type(form, "hotelSearchLookUpEdit", hotel.RecId);
                    Type(form, "srcBuyBoard", StoredContract.Board);
                    Type(form, "lkpRoom", StoredContract.Room);
                    Type(form, "mRoom", 2);
                    Type(form, "lookUpEdit15", 2);
                    Type(form, "spAdult", 2);
                    onLine(form);
                }
                catch (Exception e) { failed = e; }
                finally { if (!form.IsDisposed) form.Close(); }
            });
            // Any exception thrown inside the line card is reported here, after the dialog has
            // returned.
            Assert.Null(failed);
            return card;
        }

        /// <summary>Opens the line's prices and works on the buy side's accommodation row (and the sale side's, when
        /// asked), then takes them with the dialog's OK.</summary>
        static void Prices(Form line, Action<InvoiceCalcControl> onBuy, Action<InvoiceCalcControl> onSale = null) =>
            Assert.Empty(Dialogs.Answer(DialogResult.OK, () => Field<BarButtonItem>(line, "barButtonItem4").PerformClick(), prices =>
            {
                // Only the accommodation rows are kept, with ServiceType 1 and RoundTrip 0. Single
                // below then requires exactly one buy row (BuySale 0) and, when onSale is given,
                // exactly one sale row (BuySale 1); otherwise it throws.
                var rows = ((List<InvoiceCalcControl>)Field<BindingSource>(prices, "InvoiceSource").DataSource).Where(r => r.ServiceType == 1 && r.RoundTrip == 0).ToList();
                onBuy(rows.Single(r => r.BuySale == 0));
                onSale?.Invoke(rows.Single(r => r.BuySale == 1));
                // barButtonItem1 on the prices dialog takes the edited rows. Assert.Empty around
                // the call requires that no message box came up while pricing.
                Field<BarButtonItem>(prices, "barButtonItem1").PerformClick();
            }));

        /// <summary>A new (type 1) line with its buy and sale stays, as the line card stores it.</summary>
        internal static void AsCard(ReservationDetail d)
        {
            d.ReservationType = 1;
            // The buy and sale stays both copy the line's own check-in and check-out, as the
            // chained assignments set both sides from one value.
            d.BuyCheckinDate = d.SaleCheckinDate = d.CheckinDate;
            d.BuyCheckOutDate = d.SaleCheckOutDate = d.CheckOutDate;
        }

        /// <summary>Behind the licence check with the reservation screens' rights (their authority returned), the
        /// stored contract of 2031 and its hotel, the hotel in BelteTixMain's list.</summary>
        internal static (int authority, Contract contract, Hotel hotel) Contract(int quota = 0)
        {
            int authority = ReservationEditTests.Start();
            // The quota passed on to Store is the room count the contract sells. The default of 0
            // is what most tests use; the quota test passes 1.
            var (contract, hotel) = StoredContract.Store(quota, year: 2031);
            // The hotel list is read again after the contract's hotel is stored, so the line
            // card's hotel lookup can offer it.
            BelteTixMain.hotelList = BelteTixMain.rClient.GetHotellist();
            return (authority, contract, hotel);
        }

        [Fact]
        public void A_new_line_typed_in_on_the_card_is_priced_from_the_hotels_stored_contract()
        {
            // The authority is not needed here, so it is discarded.
            var (_, contract, hotel) = Contract();
            using (var list = new ReservationList())
            {
                list.Show();
                ReservationDetail line = null;
                double? priced = null;
                // The line object and the buy accommodation price are read while the line card is
                // still open, before TypeNewLine closes it.
                var card = TypeNewLine(list, hotel, form =>
                {
                    line = Field<ReservationDetail>(form, "oReservationDetail");
                    Prices(form, buy => priced = buy.Amount);
                });
                // 2 adults, 14-17 June: 210 + 210 + 255 from the contract's periods
                Assert.Equal(675, priced);
                // The line carries the hotel, the contract, the stored board and room, and
                // accommodation kind 2 for two adults, all taken from what was typed in.
                Assert.Equal(new int?[] { hotel.RecId, contract.RecId, StoredContract.Board, StoredContract.Room, 2 }, new[] { line.BuyHotelId, line.BuyInvContractId, line.BuyBoardId, line.BuyRoomTypeId, (int?)line.BuyAccommodationType });
                card.Dispose();
            }
        }

        /// <summary>Behind the licence check, Sunset Beach (ContractsData.StoreSunset) with its double room sold as SNG (one adult)
        /// and DBL (two), and its buy and sale contracts of 2031 in the currency given (stored) or else in USD: a July night
        /// bought for 50 or 110, sold for 67.5 or 145. The hotel is the one <paramref name="sunset"/> makes when given.</summary>
        internal static ContractsData.Sunset SunsetContracts(Currency currency = null, Func<ContractsData.Sunset> sunset = null)
        {
            ReservationEditTests.Start();
            // Adult kinds 1 and 2 are named SNG and DBL. These are the texts that NewSunsetLine's
            // kind lookups pick, and the ids match the adult counts of the accommodation prices
            // below.
            BelteTixMain.AdultTypeList = new List<AdultType> { new AdultType(1, "SNG"), new AdultType(2, "DBL") };
            // The default hotel comes from ContractsData.StoreSunset; a caller may pass another
            // maker, such as the hotel list screen's.
            var s = (sunset ?? ContractsData.StoreSunset)();
            if (currency != null)
            {
                // The given currency is stored first and gets the stored record id. The currency
                // list is then read again, so the contracts below can refer to the currency and
                // the card can show it.
                currency.RecId = BelteTixMain.rClient.UpdateCurrency(currency).RecId;
                BelteTixMain.currencyList = BelteTixMain.rClient.GetCurrencylist();
            }
            // Single requires that exactly one room type is stored at this point; any other count
            // throws.
            var dbl = BelteTixMain.rClient.GetRoomTypelist().Single();
            dbl.StdFam = 0;
            BelteTixMain.rClient.UpdateRoomType(dbl);
            // The room type list is read again after the update, so the lookups see the stored
            // change.
            BelteTixMain.RoomTypeList = BelteTixMain.rClient.GetRoomTypelist();
            // Each contract has one room, priced by adults: 1 adult at the single value, 2 at the
            // twin value. It has one July period inside a May-October stay and returns its record
            // id. The buy contract is stored first, and its id becomes the sale contract's
            // BuyContractId.
            int Store(int buySale, string remark, double single, double twin, int buyContractId = 0) => (int)BelteTixMain.rClient.UpdateContract(new Contract
            {
                HotelId = s.Hotel.RecId, BuySale = buySale, Remark = remark, BuyContractId = buyContractId, CurrencyId = (currency ?? s.Usd).RecId, StayDateBegin = new DateTime(2031, 5, 1), StayDateEnd = new DateTime(2031, 10, 31),
                BoardCosts = new List<BoardCost> { new BoardCost { BoardId = s.Board.RecId, MainBoard = true } },
                ContractRoomTypes = new List<ContractRoomType> { new ContractRoomType { HotelId = s.Hotel.RecId, HotelRoomTypeId = s.Room.RecId, BuySale = buySale,
                    AccommodationTypes = new List<AccommodationType> { new AccommodationType { Adult = 1, Child = 0, Value = single, ChildInfo = "" }, new AccommodationType { Adult = 2, Child = 0, Value = twin, ChildInfo = "" } },
                    ContractPeriods = new List<ContractPeriod> { new ContractPeriod { BeginDate = new DateTime(2031, 7, 1), EndDate = new DateTime(2031, 7, 31) } } } },
            }).RecId;
            // The inner call stores the buy contract (BuySale 0) at 50 and 110; the outer call
            // stores the sale contract (BuySale 1) at 67.5 and 145, tied to that buy contract.
            Store(1, "Satış", 67.5, 145, Store(0, "Alış", 50, 110));
            return s;
        }

        /// <summary>A new line of Sunset Beach's double room (SunsetContracts) of the room kind and adults, typed in on the card's
        /// new line card as a user picks each entry from its lookup's list and moves on, its contract prices taken on both sides
        /// and the line saved (after what <paramref name="onLine"/> enters on it); answers the buy and sale prices.</summary>
        internal static (double? buy, double? sale) NewSunsetLine(ReservationEdit card, string kind, int adults, Action<Form> onLine = null)
        {
            void Pick(Form form, string editor, string text)
            {
                // Picking by text from the lookup's list, then writing the bindings, gives the
                // same line values as a user choosing the entry and moving on.
                GridUser.Pick(Field<DevExpress.XtraEditors.BaseEdit>(form, editor), text);
                foreach (Binding binding in Field<DevExpress.XtraEditors.BaseEdit>(form, editor).DataBindings) binding.WriteValue();
            }
            double? buy = null, sale = null;
            Assert.Empty(Dialogs.Answer(DialogResult.OK, () => Field<BarButtonItem>(card, "barButtonItem2").PerformClick(), form =>
            {
                Pick(form, "hotelSearchLookUpEdit", "Sunset Beach");
                // The room kind is picked three times, in mRoom, lookUpEdit15 and lookUpEdit17.
                // The adults are typed between the first and second pick, as the card's fields
                // come in that order.
                Pick(form, "lkpRoom", "Double");
                Pick(form, "mRoom", kind);
                Type(form, "spAdult", adults);
                Pick(form, "lookUpEdit15", kind);
                Pick(form, "lookUpEdit17", kind);
                onLine?.Invoke(form);
                // Both amounts are read first, and then PrivatePrice 1 is set on each row so that
                // the contract price is taken as the line's price. For DBL over 4 July nights this
                // gives buy 440 and sale 580.
                Prices(form, b => { buy = b.Amount; b.PrivatePrice = 1; }, s => { sale = s.Amount; s.PrivatePrice = 1; });
                // barButtonItem1 on the line card saves the line. Assert.Empty around the dialog
                // requires that no message box was shown during the whole entry.
                Field<BarButtonItem>(form, "barButtonItem1").PerformClick();
            }));
            return (buy, sale);
        }

        /// <summary>A reservation of the operator booked on the list's New card: 14-18 July 2031, one new line of Sunset
        /// Beach's double room (NewSunsetLine, with what <paramref name="onLine"/> enters on it) of the room kind and adults, what <paramref name="more"/> enters on the card,
        /// the voucher typed in and the card saved.</summary>
        internal static void BookSunset(ReservationList list, Operator op, string voucher, string kind, int adults, Action<ReservationEdit> more = null, Action<Form> onLine = null)
        {
            // 14-18 July 2031 falls inside the contracts' only period, July 1-31, so every night
            // is priced.
            var card = ReservationEditTests.OpenNew(list, new DateTime(2031, 7, 14), new DateTime(2031, 7, 18));
            ReservationEditTests.Enter(card, "operatorSearchLookUpEdit", op.RecId);
            NewSunsetLine(card, kind, adults, onLine);
            // The extra work on the card runs after the line is saved and before the voucher is
            // typed, so it can add to the card without being overwritten.
            more?.Invoke(card);
            ReservationEditTests.Enter(card, "txtVoucher", voucher);
            // The card's save asks whether to store the changes, and the answer is Yes. The card
            // is disposed here only if saving did not already close it.
            Dialogs.Answer(DialogResult.Yes, () => Field<BarButtonItem>(card, "barButtonItem1").PerformClick());
            if (!card.IsDisposed) card.Dispose();
        }

        [Fact]
        public void A_hotel_made_on_the_hotel_list_is_offered_on_the_line_card_and_a_stay_is_booked_on_it()
        {
            // The hotel is made through the hotel list screen instead of ContractsData, so the
            // line card must offer a hotel made the way a user makes one.
            var s = SunsetContracts(sunset: HotelEditTests.SunsetOnItsCard);
            var tui = ReportData.Operator("TUI");
            using (var list = new ReservationList())
            {
                list.Show();
                // the line card offers the hotel (a hotel's kind) by its name and its room, priced from the contract
                BookSunset(list, tui, "SUN-1", "DBL", 2);
            }
            // The stored reservation is found by its voucher and operator, and Assert.Single
            // requires it to have exactly one line.
            var line = Assert.Single(BelteTixMain.rClient.GetReservationDetailByResId(BelteTixMain.rClient.GetReservationByVoucher("SUN-1", tui.RecId).RecId));
            // 440 is the DBL buy price of 110 for each of the 4 nights from 14 to 18 July.
            Assert.Equal((s.Hotel.RecId, s.Room.RecId, 440.0), (line.HotelId.Value, line.RoomTypeId.Value, line.BuyAmount.Value));
        }

        [Fact]
        public void Two_new_lines_of_the_room_kinds_picked_on_their_cards_are_priced_for_them_and_shown_again()
        {
            // The default Sunset hotel and USD contracts are used.
            SunsetContracts();
            using (var list = new ReservationList())
            {
                list.Show();
                var card = ReservationEditTests.OpenNew(list, new DateTime(2031, 7, 14), new DateTime(2031, 7, 18));
                ReservationEditTests.Enter(card, "operatorSearchLookUpEdit", ReportData.Operator("TUI").RecId);
                // The DBL line gives buy 4 × 110 = 440 and sale 4 × 145 = 580. The SNG line gives
                // buy 4 × 50 = 200 and sale 4 × 67.5 = 270.
                var priced = new[] { NewSunsetLine(card, "DBL", 2), NewSunsetLine(card, "SNG", 1) };
                // 14-18 July: 4 nights for two adults, then for one
                Assert.Equal(new (double?, double?)[] { (440, 580), (200, 270) }, priced);
                var lines = Field<Reservation>(card, "oReservation").ReservationDetails;
                // SaleAccommodationType follows the kind picked, so it is 2 for the DBL line and 1
                // for the SNG line.
                Assert.Equal(new int?[] { 2, 1 }, lines.Select(l => (int?)l.SaleAccommodationType).ToArray());

                // the first line opened again shows its board, contract, room and room kinds
                var shown = new List<string>();
                // Row 0 is focused first, so the double-click opens the first line.
                Field<DevExpress.XtraGrid.Views.Grid.GridView>(card, "gridView6").FocusedRowHandle = 0;
                var lineGrid = Field<DevExpress.XtraGrid.Views.Grid.GridView>(card, "gridView6").GridControl.Controls.OfType<DataGridView>().Single();
                // The protected OnDoubleClick is called through reflection on the grid's
                // DataGridView, raising the same event a user's double-click raises.
                Dialogs.Answer(DialogResult.OK, () => typeof(Control).GetMethod("OnDoubleClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(lineGrid, new object[] { EventArgs.Empty }), form =>
                {
                    shown = new[] { "srcBoard", "lookUpEdit9", "lkpRoom", "mRoom", "lookUpEdit15", "lookUpEdit17" }.Select(e => Field<DevExpress.XtraEditors.BaseEdit>(form, e).Text).ToList();
                    form.Close();
                });
                // The texts shown are the board, the buy contract's remark, the room and its three
                // kind fields, all as stored for the first line.
                Assert.Equal(new[] { "AI", "Alış", "Double", "DBL", "DBL", "DBL" }, shown);
                card.Dispose();
            }
        }

        [Fact]
        public void A_new_line_over_its_rooms_quota_or_in_a_stop_sale_is_taken_only_when_the_user_goes_on()
        {
            // A quota of 1 leaves room for just one booking of the contract's room.
            var (authority, contract, hotel) = Contract(quota: 1);
            var tui = ReportData.Operator("TUI");
            // The quota's one room is taken for 14-17 June, the same stay TypeNewLine enters. The
            // new line is therefore over the quota.
            StoredContract.Reserve(hotel, tui.RecId, contract.RecId, (StoredContract.Room, new DateTime(2031, 6, 14), new DateTime(2031, 6, 17), false)); // the quota's one room
            // The stop sale runs 16-20 June, which overlaps the last nights of the 14-17 June
            // stay.
            BelteTixMain.rClient.UpdateStopSale(new ResStopSale { HotelId = hotel.RecId, Authority = authority, BeginDate = new DateTime(2031, 6, 16), EndDate = new DateTime(2031, 6, 20), DeclareDate = DateTime.Today, StopType = 0 });
            using (var list = new ReservationList())
            {
                list.Show();
                var steps = new List<(string shown, bool open)>();
                var card = TypeNewLine(list, hotel, form =>
                {
                    // Each save clicks the line card's save button and answers the message box
                    // with the given result. The quota dialog is answered with the given button.
                    // Each save records the one message shown, or null, and whether the line card
                    // is still open.
                    void Save(DialogResult answer, string quotaButton) => steps.Add((Dialogs.Answer(answer, () => Field<BarButtonItem>(form, "barButtonItem1").PerformClick(),
                        quota => Field<DevExpress.XtraEditors.SimpleButton>(quota, quotaButton).PerformClick()).SingleOrDefault(), !form.IsDisposed && form.Visible));
                    // Cancelling the quota dialog stops the save before the stop-sale question, so
                    // no message appears and the card stays open.
                    Save(DialogResult.Yes, "cancelButton");
                    // Going on past the quota brings up the stop-sale question; answering No keeps
                    // the card open.
                    Save(DialogResult.No, "okButton");
                    // Going on past the quota and answering Yes to the stop-sale question takes
                    // the line and closes the card.
                    Save(DialogResult.Yes, "okButton");
                }, tui);
                const string stop = "Checkin tarihlerinde stop sale var devam edilsin mi?";
                Assert.Equal(new[] { ((string)null, true), (stop, true), (stop, false) }, steps);
                // Only the third save added a line, so the reservation holds exactly one.
                Assert.Single(Field<Reservation>(card, "oReservation").ReservationDetails);
                card.Dispose();
            }
        }

        [Fact]
        public void A_new_line_saved_on_its_card_with_its_contract_price_is_stored_with_the_reservation()
        {
            // Only the hotel is needed; the authority and the contract are discarded.
            var (_, _, hotel) = Contract();
            using (var list = new ReservationList())
            {
                list.Show();
                var card = TypeNewLine(list, hotel, form =>
                {
                    // the contract's price taken as the line's buy price, then the line saved
                    Prices(form, buy => buy.PrivatePrice = 1);
                    Field<BarButtonItem>(form, "barButtonItem1").PerformClick();
                });
                var reservation = Field<Reservation>(card, "oReservation");
                var taken = Assert.Single(reservation.ReservationDetails);
                Assert.Equal((hotel.RecId, 675.0), (taken.BuyHotelId.Value, taken.BuyAmount.Value));
                // The card's line grid shows the new line as its one row.
                Assert.Equal(1, Field<DevExpress.XtraGrid.Views.Grid.GridView>(card, "gridView6").RowCount);

                ReservationEditTests.Enter(card, "txtVoucher", "V200");
                // Saving the card asks the one save question, and it is answered Yes.
                var shown = Dialogs.Answer(DialogResult.Yes, () => Field<BarButtonItem>(card, "barButtonItem1").PerformClick());
                Assert.Equal(new[] { "Yapılan değişiklikler kaydedilsin mi?" }, shown);
                // The reservation is read back from the client by the id the save gave it. This
                // shows the line, the voucher and the price reached storage, not just the open
                // card.
                var stored = BelteTixMain.rClient.GetReservationService1(reservation.RecId);
                Assert.Equal("V200", stored.Voucher);
                var storedLine = Assert.Single(stored.ReservationDetails);
                Assert.Equal((hotel.RecId, 675.0), (storedLine.BuyHotelId.Value, storedLine.BuyAmount.Value));
                if (!card.IsDisposed) card.Dispose();
            }
        }

        [Fact]
        public void A_line_copied_on_the_card_is_saved_as_another_room_of_the_reservation()
        {
            int authority = ReservationEditTests.Start();
            var tui = ReportData.Operator("TUI");
            var hotel = ReportData.Hotel("Sun Beach");
            // AsCard makes the stored line look like one saved from the line card. This is type 1
            // with buy and sale stays filled, which the copy relies on.
            var line = ReportData.Reservation(tui, hotel, "V1", new DateTime(2031, 6, 5), 7, 2, more: AsCard);
            using (var list = new ReservationList())
            {
                list.Show();
                var card = ReservationEditTests.OpenStored(list, tui, line, authority);
                string title = null;
                // barButtonItem10 copies the focused line into a new line card, and that card's
                // save button adds the copy.
                Dialogs.Answer(DialogResult.OK, () => Field<BarButtonItem>(card, "barButtonItem10").PerformClick(), form =>
                {
                    title = form.Text;
                    Field<BarButtonItem>(form, "barButtonItem1").PerformClick();
                });
                // The copy's title carries room number 2, as the reservation already has one room.
                Assert.Equal("Voucher No: V1 , Operator: TUI ,Oda No:2", title);
                Assert.Equal(2, Field<DevExpress.XtraGrid.Views.Grid.GridView>(card, "gridView6").RowCount);

                Dialogs.Answer(DialogResult.Yes, () => Field<BarButtonItem>(card, "barButtonItem1").PerformClick());
                var rooms = BelteTixMain.rClient.GetReservationService1(line.ReservationId.Value).ReservationDetails;
                Assert.Equal(2, rooms.Count);
                // The copy is the line whose record id differs from the original, and it is stored
                // as order number 2.
                Assert.Equal((short?)2, rooms.Single(r => r.RecId != line.RecId).OrderNumber);
                // Both rooms keep the original's hotel and its 2 adults.
                Assert.All(rooms, r => Assert.Equal((hotel.RecId, 2), (r.HotelId.Value, r.Adult.Value)));
                if (!card.IsDisposed) card.Dispose();
            }
        }

        [Fact]
        public void A_stored_line_changed_on_its_line_card_is_saved_with_the_reservation()
        {
            int authority = ReservationEditTests.Start();
            var tui = ReportData.Operator("TUI");
            var line = ReportData.Reservation(tui, ReportData.Hotel("Sun Beach"), "V1", new DateTime(2031, 6, 5), 7, 2, more: AsCard);
            using (var list = new ReservationList())
            {
                list.Show();
                var card = ReservationEditTests.OpenStored(list, tui, line, authority);
                // Row 0 is focused so that the double-click opens the stored line.
                Field<DevExpress.XtraGrid.Views.Grid.GridView>(card, "gridView6").FocusedRowHandle = 0;
                // the user double-clicks the line: its card opens, three adults are typed in and the line saved
                var shownGrid = Field<DevExpress.XtraGrid.Views.Grid.GridView>(card, "gridView6").GridControl.Controls.OfType<DataGridView>().Single();
                Exception failed = null;
                Dialogs.Answer(DialogResult.OK, () => typeof(Control).GetMethod("OnDoubleClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(shownGrid, new object[] { EventArgs.Empty }), form =>
                {
                    try
                    {
                        Type(form, "spAdult", 3);
                        Field<BarButtonItem>(form, "barButtonItem1").PerformClick();
                    }
                    catch (Exception e) { failed = e; }
                    finally { if (!form.IsDisposed) form.Close(); }
                });
                // An exception thrown inside the line card is reported here.
                Assert.Null(failed);

                Dialogs.Answer(DialogResult.Yes, () => Field<BarButtonItem>(card, "barButtonItem1").PerformClick());
                var stored = Assert.Single(BelteTixMain.rClient.GetReservationService1(line.ReservationId.Value).ReservationDetails);
                // The record id stays the same, so the line was changed in place and not added
                // again; its adults are now 3.
                Assert.Equal((line.RecId, 3), (stored.RecId, stored.Adult.Value));
                if (!card.IsDisposed) card.Dispose();
            }
        }

        [Fact]
        public void A_stored_line_whose_board_has_contracts_in_two_seasons_opens_with_its_stored_contract()
        {
            int authority = ReservationEditTests.Start();
            var tui = ReportData.Operator("TUI");
            var hotel = ReportData.Hotel("Sun Beach");
            // Both contracts sell the same board for the same stay, May to October 2031, and
            // differ only in season. The board alone is not enough to tell them apart.
            int Store(int season) => (int)BelteTixMain.rClient.UpdateContract(new Contract { HotelId = hotel.RecId, BuySale = 0, SeasonId = season, CurrencyId = 1,
                StayDateBegin = new DateTime(2031, 5, 1), StayDateEnd = new DateTime(2031, 10, 31), BoardCosts = new List<BoardCost> { new BoardCost { BoardId = StoredContract.Board, MainBoard = true } } }).RecId;
            Store(1);
            // The second season's contract is kept, because the line is stored with it.
            int second = Store(2);
            // Besides AsCard, the line gets the stored board and the second contract. This lets
            // the test check that opening the card does not replace the contract with the first
            // one that matches.
            var line = ReportData.Reservation(tui, hotel, "V1", new DateTime(2031, 6, 5), 7, 2, more: d => { AsCard(d); d.BuySaleDate = d.SaleDate; d.BoardId = StoredContract.Board; d.ContractId = second; });
            using (var list = new ReservationList())
            {
                list.Show();
                var card = ReservationEditTests.OpenStored(list, tui, line, authority);
                var lines = Field<DevExpress.XtraGrid.Views.Grid.GridView>(card, "gridView6");
                lines.FocusedRowHandle = 0;
                int? shown = null;
                ReservationImportListTests.DoubleClick(lines, form =>
                {
                    // The contract id is read from the line object the card holds once it has
                    // opened.
                    shown = Field<ReservationDetail>(form, "oReservationDetail").ContractId;
                    form.Close();
                });
                // the line's contract of the second season stays as stored
                Assert.Equal(second, shown);
                card.Dispose();
            }
        }

        /// <summary>The focused guest's extra services on the line card: a VIP service added on arrival, then the popup closed.</summary>
        static void AddVip(Form form)
        {
            // barButtonItem9 opens the extra services of the focused guest, and simpleButton6
            // closes that popup after the row is committed.
            Field<BarButtonItem>(form, "barButtonItem9").PerformClick();
            var services = Field<DevExpress.XtraGrid.Views.Grid.GridView>(form, "gridViewExt");
            services.AddNewRow();
            // The service type is picked by its text, VIP, in the new row's service type column.
            GridUser.Pick(services, "colServiceTypeId", "VIP");
            // UpdateCurrentRow commits the new row, so the service is in the grid's data before
            // the popup closes.
            services.UpdateCurrentRow();
            Field<DevExpress.XtraEditors.SimpleButton>(form, "simpleButton6").PerformClick();
        }

        [Fact]
        public void A_guests_arrival_transfer_and_extra_service_chosen_on_a_new_line_are_stored_with_the_lines_guest()
        {
            int authority = ReservationEditTests.Start();
            var tui = ReportData.Operator("TUI");
            var hotel = ReportData.Hotel("Sun Beach");
            // SType 4 is the service kind this test stores for VIP.
            var vip = new ServiceType { Code = "VIP", Remark = "Vip", SType = 4 };
            vip.RecId = (int)BelteTixMain.rClient.UpdateServiceType(vip).RecId;
            // The service type cache is read again so that the extra services lookup can offer
            // VIP.
            BelteTixMain.ServiceType = BelteTixMain.rClient.GetServiceTypeList();
            var guest = ReportData.Guest("Ayşe", "Yılmaz");
            guest.Titler = "Mrs"; // a guest added on the card has the title its wizard gives
            guest.RecId = BelteTixMain.rClient.UpdateCustomer(guest).RecId;
            var first = ReportData.Reservation(tui, hotel, "V1", new DateTime(2031, 6, 14), 3, 2);
            var reservation = BelteTixMain.rClient.GetReservationService1(first.ReservationId.Value);
            // The guest is added to the stored reservation with transfers to and from the hotel on
            // 14 and 17 June. State Added on the guest and Modified on the reservation make the
            // update store the guest.
            reservation.ReservationCustomers = new List<ReservationCustomer> { new ReservationCustomer { CustomerId = guest.RecId, SrcHotelId = hotel.RecId, TrgHotelId = hotel.RecId,
                SrcTransferDate = new DateTime(2031, 6, 14), TrgTransferDate = new DateTime(2031, 6, 17), State = State.Added } };
            reservation.State = State.Modified;
            BelteTixMain.rClient.UpdateReservation(reservation);
            using (var list = new ReservationList())
            {
                list.Show();
                var card = ReservationEditTests.OpenStored(list, tui, first, authority);
                Exception failed = null;
                string shown = null;
                Dialogs.Answer(DialogResult.OK, () => Field<BarButtonItem>(card, "barButtonItem2").PerformClick(), form =>
                {
                    try
                    {
                        Type(form, "hotelSearchLookUpEdit", hotel.RecId);
                        var guests = Field<DevExpress.XtraGrid.Views.Grid.GridView>(form, "gridView17");
                        // Ticking row 0 puts the reservation's one guest on the new line.
                        guests.SetRowCellValue(0, "check", true);
                        Field<DevExpress.XtraEditors.CheckEdit>(form, "checkEdit6").Checked = true; // the ticked guests' arrival transfer
                        AddVip(form);
                        // ArrServices is read off the guest row after the popup closes; it shows
                        // the arrival service just added.
                        shown = ((ReservationDetailEdit.PCustomer)guests.GetRow(0)).ArrServices;
                        Field<BarButtonItem>(form, "barButtonItem1").PerformClick();
                    }
                    catch (Exception e) { failed = e; }
                    finally { if (!form.IsDisposed) form.Close(); }
                });
                Assert.Null(failed);
                Assert.Equal("VIP", shown);
                Dialogs.Answer(DialogResult.Yes, () => Field<BarButtonItem>(card, "barButtonItem1").PerformClick());
                var lines = BelteTixMain.rClient.GetReservationService1(reservation.RecId).ReservationDetails;
                // The reservation now has the first line and the one just added.
                Assert.Equal(2, lines.Count);
                var added = lines.Single(l => l.RecId != first.RecId);
                var onLine = Assert.Single(added.ReservationDetailCustomers);
                Assert.Equal((guest.RecId, hotel.RecId), (onLine.CustomerId.Value, added.HotelId.Value));
                // SrcTransfer 1 is what the ticked arrival transfer stores.
                Assert.Equal((byte?)1, onLine.SrcTransfer);
                var service = Assert.Single(onLine.ReservationExtraServices);
                // ArrDep 0 is the arrival side, and the service belongs to the guest.
                Assert.Equal((vip.RecId, 0, guest.RecId), (service.ServiceTypeId, service.ArrDep, service.CustomerId));
                if (!card.IsDisposed) card.Dispose();
            }
        }

        [Fact]
        public void A_typed_in_guests_extra_service_on_a_new_reservations_line_is_stored_and_shown_again_under_the_stored_guest()
        {
            int authority = ReservationEditTests.Start();
            var tui = ReportData.Operator("TUI");
            var hotel = ReportData.Hotel("Sun Beach");
            // the extra service made on Servis Tipleri
            TestSession.Grant("ServiceTypes");
            using (var types = new ServiceTypeList())
            {
                types.Show();
                // The VIP type is filled in and stored through the service type list's new-item
                // dialog, with the first authority of the ServiceTypes right.
                Dialogs.Answer(DialogResult.OK, () => types.newItem.PerformClick(), d => CodeListScreensTests.Fill(d, ("Code", "VIP"), ("Name", "Vip"), ("SType", 4), ("Authority", BelteTixMain.yetki("ServiceTypes").First().RecId)));
            }
            // GuestCodes stores the codes the guest entry needs before the guest is typed in.
            ReservationEditGuestsTests.GuestCodes();
            using (var list = new ReservationList())
            {
                list.Show();
                var card = ReservationEditTests.OpenNew(list, new DateTime(2031, 6, 1), new DateTime(2031, 6, 8));
                var guests = Field<DevExpress.XtraGrid.Views.Grid.GridView>(card, "gridView4");
                guests.AddNewRow();
                ReservationEditGuestsTests.TypeIn(guests);
                // Committing the typed guest must show no message box.
                Assert.Empty(Dialogs.Answer(DialogResult.OK, () => guests.UpdateCurrentRow()));
                ReservationEditTests.Enter(card, "operatorSearchLookUpEdit", tui.RecId);
                ReservationEditTests.Enter(card, "txtVoucher", "V900");
                Exception failed = null;
                Dialogs.Answer(DialogResult.OK, () => Field<BarButtonItem>(card, "barButtonItem2").PerformClick(), form =>
                {
                    try
                    {
                        Type(form, "hotelSearchLookUpEdit", hotel.RecId);
                        // Ticking row 0 puts the typed-in guest on the new line.
                        Field<DevExpress.XtraGrid.Views.Grid.GridView>(form, "gridView17").SetRowCellValue(0, "check", true);
                        AddVip(form);
                        Field<BarButtonItem>(form, "barButtonItem1").PerformClick();
                    }
                    catch (Exception e) { failed = e; }
                    finally { if (!form.IsDisposed) form.Close(); }
                });
                Assert.Null(failed);
                Dialogs.Answer(DialogResult.Yes, () => Field<BarButtonItem>(card, "barButtonItem1").PerformClick());
                // The stored reservation is found by voucher and operator, and then read in full
                // by its id.
                var stored = BelteTixMain.rClient.GetReservationService1(BelteTixMain.rClient.GetReservationByVoucher("V900", tui.RecId).RecId);
                int guestId = Assert.Single(stored.ReservationCustomers).CustomerId.Value;
                var line = Assert.Single(stored.ReservationDetails);
                // The line has exactly one guest with exactly one extra service. That service
                // belongs to the stored guest's customer id.
                Assert.Equal(guestId, Assert.Single(Assert.Single(line.ReservationDetailCustomers).ReservationExtraServices).CustomerId);
                // the line card opened again from the stored reservation lists the service under the stored guest
                card = ReservationEditTests.OpenStored(list, tui, line, authority);
                var lines = Field<DevExpress.XtraGrid.Views.Grid.GridView>(card, "gridView6");
                lines.FocusedRowHandle = 0;
                int? shown = null;
                ReservationImportListTests.DoubleClick(lines, form =>
                {
                    Field<BarButtonItem>(form, "barButtonItem9").PerformClick();
                    // The first row of the services grid may be missing, so CustomerId is read
                    // through a null check and stays null in that case.
                    shown = ((ReservationExtraService)Field<DevExpress.XtraGrid.Views.Grid.GridView>(form, "gridViewExt").GetRow(0))?.CustomerId;
                    form.Close();
                });
                Assert.Equal(guestId, shown);
                if (!card.IsDisposed) card.Dispose();
            }
        }
    }
}
