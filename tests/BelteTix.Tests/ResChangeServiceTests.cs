// Waits for the reservation screens to enter the build with MainForm (see ReservationListTests.cs).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BelteTix.Data;
using DevExpress.XtraEditors;
using Xunit;
using static BelteTix.Tests.ResStopSaleListTests;

namespace BelteTix.Tests
{
    /// <summary>The bulk change of reservations as MainForm opens it: the reservations a filter finds
    /// changed in one action; the refused and the failed changes.</summary>
    public class ResChangeServiceTests
    {
        /// <summary>
        /// Shows the bulk-change screen non-modally so its designer controls and handlers are live;
        /// each test disposes it with using.
        /// </summary>
        static ResChangeService Open()
        {
            var screen = new ResChangeService();
            screen.Show();
            return screen;
        }

        /// <summary>
        /// Sets the check-in range on the two date editors and clicks the search button, answering
        /// any message box with OK. A search that shows a message fails the test here. The rows
        /// come back from the screen's private oReservations field, the same list the change is
        /// later applied to and where each row's UpdateDescription is written.
        /// </summary>
        static List<InvoiceCalcRow> Find(ResChangeService screen, DateTime begin, DateTime end)
        {
            Field<DateEdit>(screen, "dtHotelChckinBgn").EditValue = begin;
            Field<DateEdit>(screen, "dtHotelChckinEnd").EditValue = end;
            var shown = Dialogs.Answer(DialogResult.OK, () => Field<SimpleButton>(screen, "simpleButton1").PerformClick());
            Assert.Empty(shown);
            return Field<List<InvoiceCalcRow>>(screen, "oReservations");
        }

        /// <summary>Runs the change, answering its question with Yes; returns the messages after the question.</summary>
        static List<string> Apply(ResChangeService screen, Action<Form> onDialog = null)
        {
            // Clicks the apply button, answering its question with Yes. The first message must be
            // the confirmation starting "Filtrelenen rezervasyonlar"; the rest are returned, so an
            // empty result means the change ran without a refusal. onDialog is passed on for forms
            // the change opens.
            var shown = Dialogs.Answer(DialogResult.Yes, () => Field<SimpleButton>(screen, "simpleButton2").PerformClick(), onDialog);
            Assert.StartsWith("Filtrelenen rezervasyonlar", shown.First());
            return shown.Skip(1).ToList();
        }

        [Fact]
        public void The_found_reservations_get_the_new_kind_in_one_action_and_their_locks_are_released()
        {
            TestSession.Start();
            var hotel = ReportData.Hotel("Sun Beach");
            var tui = ReportData.Operator("TUI");
            // June 5 and June 9 fall in the June search range below; the August stay is outside it
            // and must stay unchanged.
            var june1 = ReservationListTests.Reserve(tui, hotel, "V1", new DateTime(2031, 6, 5), 7);
            var june2 = ReservationListTests.Reserve(tui, hotel, "V2", new DateTime(2031, 6, 9), 7);
            var august = ReservationListTests.Reserve(tui, hotel, "V3", new DateTime(2031, 8, 1), 7);
            using (var screen = Open())
            {
                var found = Find(screen, new DateTime(2031, 6, 1), new DateTime(2031, 6, 30));
                Assert.Equal(new[] { "V1", "V2" }, found.Select(r => r.Voucher).OrderBy(v => v).ToArray());
                // the found stays' grid shows no column without a field
                Assert.DoesNotContain(Field<DevExpress.XtraGrid.Views.BandedGrid.BandedGridView>(screen, "bandedGridView1").VisibleColumns, c => string.IsNullOrEmpty(c.FieldName));
                // While the screen holds the found reservations, the reservation carries the
                // admin's code as its lock user.
                Assert.Equal(TestSession.AdminCode, BelteTixMain.rClient.GetReservationService1(june1.ReservationId.Value).LockUser);

                // Choice 2 of this combo is the kind the asserts below expect: ReservationType 2
                // on both June stays.
                Field<ComboBoxEdit>(screen, "comboBoxEdit3").SelectedIndex = 2;
                Assert.Empty(Apply(screen));
            }
            // Checked after the using block: the screen is disposed, so the kind is read back from
            // the service.
            Assert.Equal((byte?)2, BelteTixMain.rClient.GetReservationDetailByResId(june1.ReservationId.Value).Single().ReservationType);
            Assert.Equal((byte?)2, BelteTixMain.rClient.GetReservationDetailByResId(june2.ReservationId.Value).Single().ReservationType);
            Assert.NotEqual((byte?)2, BelteTixMain.rClient.GetReservationDetailByResId(august.ReservationId.Value).Single().ReservationType);
            // The lock taken by the search is gone once the screen is closed.
            Assert.True(string.IsNullOrEmpty(BelteTixMain.rClient.GetReservationService1(june1.ReservationId.Value).LockUser));
        }

        [Fact]
        public void The_remarks_codes_status_and_invoice_choice_set_are_written_on_every_found_stay_and_its_reservation()
        {
            TestSession.Start();
            var hotel = ReportData.Hotel("Sun Beach");
            var tui = ReportData.Operator("TUI");
            var stays = new[] { ReservationListTests.Reserve(tui, hotel, "V1", new DateTime(2031, 6, 5), 7), ReservationListTests.Reserve(tui, hotel, "V2", new DateTime(2031, 6, 9), 7) };
            using (var screen = Open())
            {
                Assert.Equal(2, Find(screen, new DateTime(2031, 6, 1), new DateTime(2031, 6, 30)).Count);
                // The hotel and transfer remarks, code 1, SPO code, status and invoice choice land
                // on each stay; the reservation remark lands on the reservation, as the asserts
                // below check.
                Field<TextEdit>(screen, "textEdit5").Text = "Sea view";      // hotel remark
                Field<TextEdit>(screen, "textEdit7").Text = "Honeymoon";     // reservation remark
                Field<TextEdit>(screen, "textEdit6").Text = "Late arrival";  // transfer remark
                Field<TextEdit>(screen, "textEdit10").Text = "K1";
                Field<TextEdit>(screen, "spoText").Text = "EB10";
                // Status value 2 is read back as ReservationStatus 2 on each stay.
                Field<LookUpEdit>(screen, "lookUpEdit2").EditValue = 2;      // No Show
                Field<LookUpEdit>(screen, "lkpBuyInvoice").EditValue = 0;    // Faturalama
                Assert.Empty(Apply(screen));
            }
            foreach (var stay in stays)
            {
                var d = BelteTixMain.rClient.GetReservationDetail(stay.RecId);
                // A tuple compares all six stay fields in one assert, so a failure shows every
                // value at once.
                Assert.Equal(("Sea view", "Late arrival", "K1", "EB10", (byte?)2, (int?)0), (d.HotelRemark, d.TransferRemark, d.Code1, d.SpoCode, d.ReservationStatus, d.BuyInvoice));
                Assert.Equal("Honeymoon", BelteTixMain.rClient.GetReservationService1(stay.ReservationId.Value).Remark);
            }
        }
        [Fact]
        public void The_transfer_and_service_type_choices_go_to_the_guests_of_the_stays_whose_sale_side_is_open_and_the_balloon_mark_to_the_stays()
        {
            TestSession.Start();
            var hotel = ReportData.Hotel("Sun Beach");
            // Stays on this room and board get contracts, so a transfer change that reprices the
            // stay can find a price.
            var (room, _, _) = Contracts(hotel, 80, 100); // a new transfer reprices the stay
            var vip = new ServiceType { Code = "VIP", Remark = "Vip", SType = 1 };
            // The service type is stored and the cached list reloaded, so the screen's lookup
            // offers VIP.
            vip.RecId = (int)BelteTixMain.rClient.UpdateServiceType(vip).RecId;
            BelteTixMain.ServiceType = BelteTixMain.rClient.GetServiceTypeList();
            // Each stay has two guests; the second starts with both transfers set to 1, the first
            // with none. A saleLocked stay gets a locked sale-side hotel line (ServiceType 1,
            // BuySale 1).
            ReservationDetail Stay(string voucher, bool saleLocked) => ReportData.Reservation(ReportData.Operator("TUI"), hotel, voucher, new DateTime(2031, 6, 5), 3, 2,
                more: d => { d.RoomTypeId = room; d.BoardId = 2; d.BuySaleDate = d.SaleDate; d.ReservationDetailCustomers[1].SrcTransfer = d.ReservationDetailCustomers[1].TrgTransfer = 1;
                    d.InvoiceCalcControls = saleLocked ? new List<InvoiceCalcControl> { new InvoiceCalcControl { ServiceType = 1, BuySale = 1, Lock = true } } : null; },
                guests: new[] { new Customer { FirstName = "Anna" }, new Customer { FirstName = "Jan" } });
            var open = Stay("V1", false);
            var locked = Stay("V2", true);
            using (var screen = Open())
            {
                Assert.Equal(2, Find(screen, new DateTime(2031, 6, 1), new DateTime(2031, 6, 30)).Count);
                // Arrival transfer 1 and departure transfer 0 are the tuple values expected on the
                // open stay's guests.
                Field<LookUpEdit>(screen, "lkpArrivalTransfer").EditValue = 1;   // Transferli
                Field<LookUpEdit>(screen, "lkpDepartureTransfer").EditValue = 0; // Transfersiz
                Field<LookUpEdit>(screen, "lookUpEdit13").EditValue = vip.RecId;
                Field<CheckEdit>(screen, "chBallon").Checked = true;
                Assert.Empty(Apply(screen));
            }
            (byte?, byte?, int?)[] Guests(ReservationDetail d) => BelteTixMain.rClient.GetReservationDetailCustomers(d.RecId).OrderBy(c => c.RecId).Select(c => (c.SrcTransfer, c.TrgTransfer, c.SrcTransferType)).ToArray();
            // On the open stay both guests get arrival 1, departure 0 and the VIP type, including
            // the one who had no transfers.
            Assert.Equal(new (byte?, byte?, int?)[] { (1, 0, vip.RecId), (1, 0, vip.RecId) }, Guests(open));
            // The locked stay's guests keep what they had: nulls for the first, 1 and 1 for the
            // second.
            Assert.Equal(new (byte?, byte?, int?)[] { (null, null, null), (1, 1, null) }, Guests(locked));
            // The balloon mark goes on both stays; the locked sale side does not stop it.
            Assert.All(new[] { open, locked }, d => Assert.Equal(1, BelteTixMain.rClient.GetReservationDetail(d.RecId).Balloon));
        }
        [Fact]
        public void A_cancelled_buy_private_price_is_taken_off_the_stays_buy_hotel_line_and_its_sale_line_keeps_its_own()
        {
            TestSession.Start();
            var hotel = ReportData.Hotel("Sun Beach");
            var (room, _, _) = Contracts(hotel, 80, 100);
            var stay = ReportData.Reservation(ReportData.Operator("TUI"), hotel, "V1", new DateTime(2031, 6, 5), 3, 2, sale: 500, cost: 400,
                more: d => { d.RoomTypeId = room; d.BoardId = 2; d.BuySaleDate = d.SaleDate;
                    // Two hotel lines with a private price: side 0 (buy) and side 1 (sale).
                    d.InvoiceCalcControls = new[] { 0, 1 }.Select(side => new InvoiceCalcControl { ServiceType = 1, BuySale = side, PrivatePrice = 1 }).ToList(); });
            using (var screen = Open())
            {
                Assert.Single(Find(screen, new DateTime(2031, 6, 1), new DateTime(2031, 6, 30)));
                // Only the buy side's private price is cancelled.
                Field<CheckEdit>(screen, "chkSpecialPriceBuy1").Checked = true;
                Assert.Empty(Apply(screen));
            }
            var lines = BelteTixMain.rClient.GetInvoiceCalcControl(stay.RecId);
            // The buy line's PrivatePrice drops to 0 while the sale line keeps 1.
            Assert.Equal(((byte?)0, (byte?)1), (lines.Single(l => l.BuySale == 0).PrivatePrice, lines.Single(l => l.BuySale == 1).PrivatePrice));
            var repriced = BelteTixMain.rClient.GetReservationDetail(stay.RecId); // the cancel reprices the buy side from its contract; the sale keeps its private price
            // The buy side is priced from its contract: 80 a night for 3 nights is 240. The sale
            // amount stays at the 500 it was stored with.
            Assert.Equal((240.0, 500.0), (repriced.BuyAmount.Value, repriced.Amount.Value));
        }
        [Fact]
        public void A_cancelled_sale_private_price_reprices_the_stays_sale_hotel_line_with_the_stay()
        {
            TestSession.Start();
            var hotel = ReportData.Hotel("Sun Beach");
            // Buy 80 and sale 100 a night; sale is the sale contract, whose RecId is expected on
            // the stay below.
            var (room, _, sale) = Contracts(hotel, 80, 100);
            var stay = ReportData.Reservation(ReportData.Operator("TUI"), hotel, "V1", new DateTime(2031, 6, 5), 3, 2, sale: 580,
                more: d => { d.RoomTypeId = room; d.BoardId = 2; d.BuySaleDate = d.SaleDate;
                    // A single sale-side line with a private price and a stored amount of 580, the
                    // same as the stay's sale.
                    d.InvoiceCalcControls = new List<InvoiceCalcControl> { new InvoiceCalcControl { ServiceType = 1, BuySale = 1, PaymentType = 2, PrivatePrice = 1, Amount = 580 } }; });
            using (var screen = Open())
            {
                Assert.Single(Find(screen, new DateTime(2031, 6, 1), new DateTime(2031, 6, 30)));
                Field<CheckEdit>(screen, "chkSpecialPriceSale1").Checked = true;
                Assert.Empty(Apply(screen));
            }
            var repriced = BelteTixMain.rClient.GetReservationDetail(stay.RecId); // the Fiyat dialog shows the sale line's stored amount
            // The cancel reprices from the sale contract: 100 a night for 3 nights is 300, written
            // to both the stay and its line, and the stay now points at that contract.
            Assert.Equal((sale.RecId, 300.0, 300.0), (repriced.SaleInvContractId.Value, repriced.Amount.Value, BelteTixMain.rClient.GetInvoiceCalcControl(stay.RecId).Single().Amount.Value));
        }
        [Fact]
        public void Only_the_stays_of_the_pasted_vouchers_are_found_and_the_list_is_written_back_clean()
        {
            TestSession.Start();
            var hotel = ReportData.Hotel("Sun Beach");
            var tui = ReportData.Operator("TUI");
            foreach (var voucher in new[] { "V1", "V2", "V3" })
                ReservationListTests.Reserve(tui, hotel, voucher, new DateTime(2031, 6, 5), 7);
            using (var screen = Open())
            {
                // The pasted list mixes a comma, a tab, a line break and a trailing comma. Only V1
                // and V3 must be found, and the box must be rewritten as "V1,V3".
                Field<MemoEdit>(screen, "VouchertextEdit1").Text = "V1,\tV3\r\n,";
                Assert.Equal(new[] { "V1", "V3" }, Find(screen, new DateTime(2031, 6, 1), new DateTime(2031, 6, 30)).Select(r => r.Voucher).OrderBy(v => v).ToArray());
                Assert.Equal("V1,V3", Field<MemoEdit>(screen, "VouchertextEdit1").Text);
            }
        }
        [Fact]
        public void Each_filter_of_the_search_leaves_out_the_stays_it_does_not_name_and_the_passive_box_makes_the_found_stays_passive()
        {
            TestSession.Start();
            // Known board and room type lists, so the lookups below can take ids 2, 3, 5 and 6.
            BelteTixMain.BoardList = new List<Board> { new Board { RecId = 2, Code = "AI" }, new Board { RecId = 3, Code = "HB" } };
            BelteTixMain.RoomTypeList = new List<RoomType> { new RoomType { RecId = 5, Code = "DBL" }, new RoomType { RecId = 6, Code = "FAM" } };
            var (sun, blue) = (ReportData.Hotel("Sun Beach"), ReportData.Hotel("Blue Bay"));
            // Stores a room of the given type for the hotel and returns its RecId, which a stay's
            // RoomTypeId takes.
            int Room(Hotel hotel, int roomType) => (int)BelteTixMain.rClient.UpdateHotelRoomType(new HotelRoomType { HotelId = hotel.RecId, RoomTypeId = roomType }).RecId;
            // A hotel group holding only Sun Beach, so the group filter can find V2 and not V1 on
            // Blue Bay.
            var seaside = new FormGroup { FormName = "Otel", GroupName = "Sahil", FormGroupDetails = new List<FormGroupDetail> { new FormGroupDetail { FormId = sun.RecId } } };
            seaside.RecId = (int)BelteTixMain.rClient.UpdateFormGroup(seaside).RecId;
            var tui = ReportData.Operator("TUI");
            // V1 sets nothing any filter below asks for, so each filter must leave it out.
            var plain = ReportData.Reservation(tui, blue, "V1", new DateTime(2031, 6, 5), 3, 2, more: d => { d.RoomTypeId = Room(blue, 5); d.BoardId = 2; });
            // V2 sets a value for every filter below: codes, confirmation, balloon, status, kind,
            // product, option and sale dates, and a buy private price line.
            var marked = ReportData.Reservation(tui, sun, "V2", new DateTime(2031, 6, 5), 7, 3, more: d =>
            {
                (d.RoomTypeId, d.BoardId, d.Code1, d.SpoCode, d.PacketCode, d.GroupCode1) = (Room(sun, 6), 3, "K2", "EB10", "P1", "G1");
                (d.HtConfirme, d.Balloon, d.ReservationStatus, d.ReservationType, d.ProductId) = (2, 1, 2, 2, 7);
                (d.OptionDate, d.SaleDate) = (new DateTime(2031, 5, 20), new DateTime(2031, 5, 25));
                d.InvoiceCalcControls = new List<InvoiceCalcControl> { new InvoiceCalcControl { ServiceType = 1, BuySale = 0, PrivatePrice = 1 } };
            });
            using (var screen = Open())
            {
                // With no filter set, both stays are found.
                Assert.Equal(new[] { "V1", "V2" }, Find(screen, new DateTime(2031, 6, 1), new DateTime(2031, 6, 30)).Select(r => r.Voucher).OrderBy(v => v).ToArray());
                // each filter set alone, then left empty again
                string Found<T>(string editor, object value, object empty) where T : BaseEdit
                {
                    var edit = Field<T>(screen, editor);
                    edit.EditValue = value;
                    try { return string.Join(",", Find(screen, new DateTime(2031, 6, 1), new DateTime(2031, 6, 30)).Select(r => r.Voucher).OrderBy(v => v)); }
                    finally { edit.EditValue = empty; }
                }
                // Each entry pairs what one filter found with a label for that filter. Comparing
                // the pair to ("V2", label) makes a failing assert name the filter that broke.
                var asked = new (string found, string editor)[]
                {
                    (Found<SearchLookUpEdit>("searchLookUpEdit2", 3, null), "board"), (Found<SearchLookUpEdit>("searchLookUpEdit3", 6, null), "room type"),
                    (Found<LookUpEdit>("OtelGrplookUpEdit1", seaside.RecId, 0), "hotel group"), (Found<TextEdit>("textEdit2", "K2", ""), "code 1"),
                    (Found<TextEdit>("textEdit12", "EB10", ""), "SPO code"), (Found<TextEdit>("textEdit11", "P1", ""), "packet code"), (Found<TextEdit>("textEdit15", "G1", ""), "group code 1"),
                    (Found<CheckedComboBoxEdit>("checkedComboBoxEdit3", "2", ""), "hotel confirmation"), (Found<CheckedComboBoxEdit>("checkedComboBoxEdit2", "2", ""), "kind"),
                    (Found<LookUpEdit>("lookUpEdit18", 2, 0), "status"), (Found<LookUpEdit>("lookUpEdit1", 1, 0), "buy private price"), (Found<SpinEdit>("PaxSpinEdit", 3, 0), "adults"),
                    (Found<SpinEdit>("spinEdit2", 7, 0), "nights"), (Found<CheckEdit>("checkEdit3", true, false), "product cards"), (Found<ComboBoxEdit>("comboBoxEdit1", "Balon olanlar", "Hepsi"), "balloon"),
                    (Found<DateEdit>("dateEdit4", new DateTime(2031, 5, 15), null), "option from"), (Found<DateEdit>("dateEdit2", new DateTime(2031, 5, 20), null), "sold from"),
                };
                Assert.All(asked, a => Assert.Equal(("V2", a.editor), a));
                // The opposite balloon choice must find only V1, the stay without the mark.
                Assert.Equal(new[] { "V1" }, Found<ComboBoxEdit>("comboBoxEdit1", "Balon olmayanlar", "Hepsi").Split(','));

                // the found stay shown with its codes, each column naming a field of the rows; the passive box applied to it
                Field<TextEdit>(screen, "textEdit2").Text = "K2";
                // Searching with code 1 "K2" finds only V2, the row the checks below read.
                Find(screen, new DateTime(2031, 6, 1), new DateTime(2031, 6, 30));
                var shown = Field<DevExpress.XtraGrid.Views.BandedGrid.BandedGridView>(screen, "bandedGridView1");
                // Every column bound to a field must name a property of InvoiceCalcRow; columns
                // with an empty field name are skipped.
                Assert.All(shown.Columns.Where(c => c.FieldName != ""), c => Assert.NotNull(typeof(InvoiceCalcRow).GetProperty(c.FieldName)));
                Assert.Equal(("V2", "K2", "EB10"), (shown.GetRowCellValue(0, "Voucher"), shown.GetRowCellValue(0, "Code1"), shown.GetRowCellValue(0, "SpoCode")));
                // The row shows the hotel name and the room type, board and operator codes: FAM
                // because V2's hotel room was made with room type 6.
                Assert.Equal(new[] { "Sun Beach", "FAM", "HB", "TUI" }, GridUser.Shown(shown, 0, "Otel", "Oda Tipi", "Pansiyon", "Operatör")); // the stay's hotel room by its room type
                var invoice = Field<LookUpEdit>(screen, "lkpBuyInvoice");
                // Invoice value 0 shows as "Faturalama"; it is set back to -1 before the change is
                // applied.
                invoice.EditValue = 0;
                Assert.Equal("Faturalama", invoice.Text);
                invoice.EditValue = -1;
                // The passive box is the only change applied here.
                Field<CheckEdit>(screen, "ce_Passive").Checked = true;
                Assert.Empty(Apply(screen));
            }
            // V2 becomes kind 4; V1, which the search did not find, keeps a null kind.
            Assert.Equal(((byte?)4, (byte?)null), (BelteTixMain.rClient.GetReservationDetail(marked.RecId).ReservationType, BelteTixMain.rClient.GetReservationDetail(plain.RecId).ReservationType));
        }
        [Fact]
        public void A_change_without_new_values_is_refused_and_a_new_hotel_needs_its_room_and_board()
        {
            TestSession.Start();
            var hotel = ReportData.Hotel("Sun Beach");
            var other = ReportData.Hotel("Blue Bay");
            ReservationListTests.Reserve(ReportData.Operator("TUI"), hotel, "V1", new DateTime(2031, 6, 5), 7);
            using (var screen = Open())
            {
                Assert.Single(Find(screen, new DateTime(2031, 6, 1), new DateTime(2031, 6, 30)));
                // Nothing chosen to change: the single refusal message and nothing else.
                Assert.Equal(new[] { "Güncelleme bilgisi seçmediniz" }, Apply(screen));

                Field<SearchLookUpEdit>(screen, "searchLookUpEdit7").EditValue = other.RecId;
                // A new hotel alone is refused twice, once for the missing room and once for the
                // missing board.
                Assert.Equal(new[] { "oda seçmediniz", "pansiyon seçmediniz" }, Apply(screen));
            }
        }
        /// <summary>The hotel's room of room type 5 with a buy contract (BuySale 0) and a sale contract (BuySale 1)
        /// on board 2 for two adults, each with one room price a night over June 2031 (a side without a price: no contract),
        /// changed by more before it is stored.</summary>
        static (int room, Contract buy, Contract sale) Contracts(Hotel hotel, double? buyPrice, double? salePrice, Action<Contract> more = null)
        {
            // Every contract here hangs on one stored room of room type 5 in the given hotel.
            var room = new HotelRoomType { HotelId = hotel.RecId, RoomTypeId = 5 };
            room.RecId = (int)BelteTixMain.rClient.UpdateHotelRoomType(room).RecId;
            // Returns null when no price is given, so that side simply has no contract. The
            // contract holds board 2, an accommodation for two adults with Multiplier 1, and one
            // period over June 2031 with the price as the basic room price.
            Contract Store(short buySale, double? price)
            {
                if (price == null)
                    return null;
                var contract = new Contract
                {
                    HotelId = hotel.RecId, BuySale = buySale,
                    BoardCosts = new List<BoardCost> { new BoardCost { BoardId = 2, MainBoard = true } },
                    ContractRoomTypes = new List<ContractRoomType> { new ContractRoomType { HotelRoomTypeId = room.RecId,
                        AccommodationTypes = new List<AccommodationType> { new AccommodationType { Adult = 2, Child = 0, Multiplier = 1 } },
                        ContractPeriods = new List<ContractPeriod> { new ContractPeriod { BeginDate = new DateTime(2031, 6, 1), EndDate = new DateTime(2031, 6, 30), BasicRoomPrice = price } } } },
                };
                // Runs before the store, so a test can change the child rule, age slots or adult
                // count of a side.
                more?.Invoke(contract);
                contract.RecId = (int)BelteTixMain.rClient.UpdateContract(contract).RecId;
                return contract;
            }
            // Buy is stored with BuySale 0 and sale with BuySale 1; either can be null.
            return (room.RecId, Store(0, buyPrice), Store(1, salePrice));
        }

        [Fact]
        public void Dates_shifted_forward_move_the_found_stays_and_their_guests_transfers_and_price_them_from_their_hotels_buy_and_sale_contracts()
        {
            TestSession.Start();
            var hotel = ReportData.Hotel("Sun Beach");
            var (room, buy, sale) = Contracts(hotel, 80, 100);
            var stay = ReportData.Reservation(ReportData.Operator("TUI"), hotel, "V1", new DateTime(2031, 6, 5), 3, 2, guests: new Customer { FirstName = "Anna" },
                more: d => { d.RoomTypeId = room; d.BoardId = 2; d.BuySaleDate = d.SaleDate; d.ReservationDetailCustomers[0].SrcTransfer = d.ReservationDetailCustomers[0].TrgTransfer = 1; });
            using (var screen = Open())
            {
                Assert.Single(Find(screen, new DateTime(2031, 6, 1), new DateTime(2031, 6, 30)));
                // Shift both dates forward 3 days: check-in 5 June becomes 8 June, check-out 8
                // June becomes 11 June.
                Field<ComboBoxEdit>(screen, "comboBoxEdit2").Text = "ileriye al";
                Field<SpinEdit>(screen, "spinEdit1").EditValue = 3;
                Field<CheckEdit>(screen, "checkEdit1").Checked = true; // check-in
                Field<CheckEdit>(screen, "checkEdit2").Checked = true; // check-out
                Assert.Empty(Apply(screen));
                // An empty UpdateDescription means the change raised no error for the row.
                Assert.Equal("", Field<List<InvoiceCalcRow>>(screen, "oReservations").Single().UpdateDescription);
            }
            var moved = BelteTixMain.rClient.GetReservationDetail(stay.RecId);
            Assert.Equal((new DateTime(2031, 6, 8), new DateTime(2031, 6, 11)), (moved.CheckinDate.Value, moved.CheckOutDate.Value));
            // The moved stay now points at the hotel's buy and sale contracts found for the new
            // dates.
            Assert.Equal((buy.RecId, sale.RecId), (moved.BuyInvContractId.Value, moved.SaleInvContractId.Value));
            // Three nights at 80 (buy) and 100 (sale) a night: 240 and 300.
            Assert.Equal((240.0, 300.0), (moved.BuyAmount.Value, moved.Amount.Value));
            var guest = BelteTixMain.rClient.GetReservationDetailCustomers(stay.RecId).Single();
            // The guest's transfer dates follow the new check-in and check-out.
            Assert.Equal((new DateTime(2031, 6, 8), new DateTime(2031, 6, 11)), (guest.SrcTransferDate.Value, guest.TrgTransferDate.Value));
        }
        [Fact]
        public void A_new_hotel_room_board_and_dates_move_the_found_stays_and_price_them_from_that_hotels_contracts()
        {
            TestSession.Start();
            var sun = ReportData.Hotel("Sun Beach");
            var blue = ReportData.Hotel("Blue Bay");
            // Only Blue Bay has contracts: 70 buy and 90 sale a night.
            var (_, buy, sale) = Contracts(blue, 70, 90);
            var stay = ReportData.Reservation(ReportData.Operator("TUI"), sun, "V1", new DateTime(2031, 6, 5), 3, 2,
                more: d => { d.RoomTypeId = 5; d.BoardId = 2; d.BuySaleDate = d.SaleDate; });
            using (var screen = Open())
            {
                Assert.Single(Find(screen, new DateTime(2031, 6, 1), new DateTime(2031, 6, 30)));
                Field<SearchLookUpEdit>(screen, "searchLookUpEdit7").EditValue = blue.RecId;
                Field<SearchLookUpEdit>(screen, "searchLookUpEdit5").EditValue = 5;
                Field<SearchLookUpEdit>(screen, "searchLookUpEdit6").EditValue = 2;
                // New dates 20 to 24 June, 4 nights: 70 × 4 = 280 and 90 × 4 = 360.
                Field<DateEdit>(screen, "dateEdit9").EditValue = new DateTime(2031, 6, 20);
                Field<DateEdit>(screen, "dateEdit8").EditValue = new DateTime(2031, 6, 24);
                Assert.Empty(Apply(screen));
                Assert.Equal("", Field<List<InvoiceCalcRow>>(screen, "oReservations").Single().UpdateDescription);
            }
            var moved = BelteTixMain.rClient.GetReservationDetail(stay.RecId);
            Assert.Equal((blue.RecId, new DateTime(2031, 6, 20), new DateTime(2031, 6, 24)), (moved.HotelId.Value, moved.CheckinDate.Value, moved.CheckOutDate.Value));
            Assert.Equal((buy.RecId, sale.RecId), (moved.BuyInvContractId.Value, moved.SaleInvContractId.Value));
            Assert.Equal((280.0, 360.0), (moved.BuyAmount.Value, moved.Amount.Value));
        }
        [Fact]
        public void With_the_sale_contract_parameter_a_stay_is_moved_on_its_hotels_sale_contract_alone()
        {
            TestSession.Start();
            BelteTixMain.RenlatorParamater.AllowSaleContract = true; // the company's parameter: the buy contract is not looked up
            var hotel = ReportData.Hotel("Sun Beach");
            // No buy price means no buy contract; the sale contract alone must be enough with the
            // parameter set.
            var (room, _, sale) = Contracts(hotel, null, 100);
            var stay = ReportData.Reservation(ReportData.Operator("TUI"), hotel, "V1", new DateTime(2031, 6, 5), 3, 2,
                more: d => { d.RoomTypeId = room; d.BoardId = 2; d.BuySaleDate = d.SaleDate; });
            using (var screen = Open())
            {
                Assert.Single(Find(screen, new DateTime(2031, 6, 1), new DateTime(2031, 6, 30)));
                // Only the check-out moves, from 8 to 9 June: 4 nights × 100 = 400.
                Field<DateEdit>(screen, "dateEdit8").EditValue = new DateTime(2031, 6, 9);
                Assert.Empty(Apply(screen));
                Assert.Equal("", Field<List<InvoiceCalcRow>>(screen, "oReservations").Single().UpdateDescription);
            }
            var moved = BelteTixMain.rClient.GetReservationDetail(stay.RecId);
            Assert.Equal((new DateTime(2031, 6, 9), sale.RecId, 400.0), (moved.CheckOutDate.Value, moved.SaleInvContractId.Value, moved.Amount.Value));
            // No buy contract is set on the stay.
            Assert.Null(moved.BuyInvContractId);
        }
        [Fact]
        public void A_changed_stay_the_hotel_had_confirmed_waits_for_its_confirmation_again_unless_the_confirmation_is_kept()
        {
            TestSession.Start();
            var hotel = ReportData.Hotel("Sun Beach");
            var (room, _, _) = Contracts(hotel, 80, 100);
            // HtConfirme is set per stay; day lets V3 sit outside the first search range.
            ReservationDetail Stay(string voucher, int confirmed, int day = 5) => ReportData.Reservation(ReportData.Operator("TUI"), hotel, voucher, new DateTime(2031, 6, day), 3, 2,
                more: d => { d.RoomTypeId = room; d.BoardId = 2; d.BuySaleDate = d.SaleDate; d.HtConfirme = confirmed; });
            // V1 is hotel-confirmed (1), V2 carries 5, and V3 (2, on 20 June) is kept for the
            // second screen.
            var confirmed = Stay("V1", 1);
            var other = Stay("V2", 5);
            var keep = Stay("V3", 2, day: 20);
            using (var screen = Open())
            {
                // The range ends on 14 June, so only V1 and V2 are found.
                Assert.Equal(2, Find(screen, new DateTime(2031, 6, 1), new DateTime(2031, 6, 14)).Count);
                Field<DateEdit>(screen, "dateEdit8").EditValue = new DateTime(2031, 6, 9);
                Assert.Empty(Apply(screen));
            }
            var changed = BelteTixMain.rClient.GetReservationDetail(confirmed.RecId);
            // The confirmed stay now waits for confirmation again (3) and gets kind 2.
            Assert.Equal((3, (byte?)2), (changed.HtConfirme.Value, changed.ReservationType));
            var kept = BelteTixMain.rClient.GetReservationDetail(other.RecId);
            // A stay with confirmation 5 keeps it and its null kind.
            Assert.Equal((5, (byte?)null), (kept.HtConfirme.Value, kept.ReservationType));
            using (var screen = Open())
            {
                Assert.Single(Find(screen, new DateTime(2031, 6, 15), new DateTime(2031, 6, 30)));
                // Ticking the keep-confirmation box asks one question, answered Yes.
                Assert.Equal(new[] { "Konfirme Durumu Değişmeyecek.Onaylıyor musunuz?" }, Dialogs.Answer(DialogResult.Yes, () => Field<CheckEdit>(screen, "checkEdit5").Checked = true));
                Field<DateEdit>(screen, "dateEdit8").EditValue = new DateTime(2031, 6, 24);
                Assert.Empty(Apply(screen));
            }
            changed = BelteTixMain.rClient.GetReservationDetail(keep.RecId);
            // With the box ticked, V3 keeps confirmation 2 and still gets kind 2.
            Assert.Equal((2, (byte?)2), (changed.HtConfirme.Value, changed.ReservationType));
        }
        [Fact]
        public void A_stay_the_change_cannot_price_is_kept_and_listed_with_its_reason_and_a_product_stay_needs_no_sale_contract()
        {
            TestSession.Start();
            var tui = ReportData.Operator("TUI");
            var onlySale = ReportData.Hotel("Sun Beach");
            var onlyBuy = ReportData.Hotel("Blue Bay");
            var both = ReportData.Hotel("Sea Star");
            // Its buy contract takes two adults, its sale contract three, so a two-adult stay has
            // no sale accommodation.
            var saleForThree = ReportData.Hotel("Palm Bay"); // its sale contract takes three adults
            // Maps each hotel to its room: Sun Beach has no buy price, Blue Bay no sale price, and
            // Palm Bay's sale side is changed to three adults before storing.
            var rooms = new[] { onlySale, onlyBuy, both, saleForThree }.ToDictionary(h => h, h => Contracts(h, h == onlySale ? (double?)null : 80, h == onlyBuy ? (double?)null : 100,
                c => c.ContractRoomTypes[0].AccommodationTypes[0].Adult = h == saleForThree && c.BuySale == 1 ? 3 : 2).room);
            // Every stay is sold on 1 May, before the new check-in; more can then change a single
            // field.
            ReservationDetail Stay(Hotel hotel, string voucher, Action<ReservationDetail> more = null) => ReportData.Reservation(tui, hotel, voucher, new DateTime(2031, 6, 5), 3, 2,
                more: d => { d.RoomTypeId = rooms[hotel]; d.BoardId = 2; d.SaleDate = d.BuySaleDate = new DateTime(2031, 5, 1); more?.Invoke(d); });
            // Each of these stays has one reason the change cannot price it, so all must keep
            // their 5 June check-in.
            var kept = new[]
            {
                Stay(onlySale, "V1"), Stay(onlyBuy, "V2"),
                Stay(both, "V3", d => d.SaleDate = new DateTime(2031, 6, 10)), // sold after the new check-in (6 June)
                Stay(both, "V4", d => d.BuyHotelId = onlyBuy.RecId), // its buy invoice goes to another hotel
                Stay(both, "V8", d => d.SaleHotelId = onlyBuy.RecId), // its sale invoice goes to another hotel
                Stay(both, "V5", d => d.Adult = 3), // the contracts take two adults
                Stay(saleForThree, "V7"),
            };
            // A product stay on Blue Bay, which has no sale contract; it must still be moved.
            var product = Stay(onlyBuy, "V6", d => d.ProductId = 7);
            using (var screen = Open())
            {
                // All eight stays, V1 to V8, are found.
                Assert.Equal(8, Find(screen, new DateTime(2031, 6, 1), new DateTime(2031, 6, 30)).Count);
                Field<ComboBoxEdit>(screen, "comboBoxEdit2").Text = "ileriye al";
                // Shift only the check-in forward by 1 day: 5 June becomes 6 June.
                Field<SpinEdit>(screen, "spinEdit1").EditValue = 1;
                Field<CheckEdit>(screen, "checkEdit1").Checked = true;
                Assert.Empty(Apply(screen));
                // Stays that could not be changed open an errors window, closed here so the test
                // can go on.
                Application.OpenForms.OfType<ResCalcErros>().Single().Close();
                // Each kept stay is listed with its reason; the product stay V6 has an empty
                // description.
                Assert.Equal(new[] { ("V1", "Alış Kontratı Bulunamadı"), ("V2", "Satış Kontratı Bulunamadı"), ("V3", "Satış tarihi konaklama tarihlerinden sonra olamaz"),
                        ("V4", "Alış Fatura Yönlendirme yapılmış"), ("V5", "Alış Kontratı Konaklama bulunamadı"), ("V6", ""), ("V7", "Satış Kontratı Konaklama bulunamadı"),
                        ("V8", "Satış Fatura Yönlendirme yapılmış") },
                    Field<List<InvoiceCalcRow>>(screen, "oReservations").Select(r => (r.Voucher, r.UpdateDescription)).OrderBy(r => r.Voucher).ToArray());
            }
            // None of the kept stays has moved.
            Assert.All(kept, s => Assert.Equal(new DateTime(2031, 6, 5), BelteTixMain.rClient.GetReservationDetail(s.RecId).CheckinDate));
            // The product stay has moved one day.
            Assert.Equal(new DateTime(2031, 6, 6), BelteTixMain.rClient.GetReservationDetail(product.RecId).CheckinDate);
        }
        [Fact]
        public void A_stay_whose_hotel_invoices_are_locked_on_both_sides_is_kept_and_listed_as_locked_and_one_locked_side_does_not_stop_it()
        {
            TestSession.Start();
            var hotel = ReportData.Hotel("Sun Beach");
            var tui = ReportData.Operator("TUI");
            var (room, _, _) = Contracts(hotel, 80, 100);
            ReservationDetail Stay(string voucher, params int[] lockedSides) => ReportData.Reservation(tui, hotel, voucher, new DateTime(2031, 6, 5), 3, 2,
                more: d => { d.RoomTypeId = room; d.BoardId = 2; d.BuySaleDate = d.SaleDate;
                    // One locked hotel line for each side named: 0 for buy, 1 for sale.
                    d.InvoiceCalcControls = lockedSides.Select(s => new InvoiceCalcControl { ServiceType = 1, BuySale = s, Lock = true }).ToList(); });
            // V1 is locked on both sides, V2 on the buy side only.
            var locked = Stay("V1", 0, 1);
            var buyLocked = Stay("V2", 0);
            using (var screen = Open())
            {
                Assert.Equal(2, Find(screen, new DateTime(2031, 6, 1), new DateTime(2031, 6, 30)).Count);
                Field<DateEdit>(screen, "dateEdit8").EditValue = new DateTime(2031, 6, 9);
                Assert.Empty(Apply(screen));
                Application.OpenForms.OfType<ResCalcErros>().Single().Close();
                // Only the stay locked on both sides is listed with a reason; V2 is changed.
                Assert.Equal(new[] { ("V1", "Rezervasyon kitlenmiş"), ("V2", "") },
                    Field<List<InvoiceCalcRow>>(screen, "oReservations").Select(r => (r.Voucher, r.UpdateDescription)).OrderBy(r => r.Voucher).ToArray());
            }
            // V1 keeps its original check-out: 5 June plus 3 nights is 8 June.
            Assert.Equal(new DateTime(2031, 6, 8), BelteTixMain.rClient.GetReservationDetail(locked.RecId).CheckOutDate);
            // V2 moves to the new check-out of 9 June.
            Assert.Equal(new DateTime(2031, 6, 9), BelteTixMain.rClient.GetReservationDetail(buyLocked.RecId).CheckOutDate);
        }
        [Fact]
        public void A_stay_with_children_is_repriced_when_their_ages_fill_each_contracts_age_slots_in_the_order_of_its_child_rule()
        {
            TestSession.Start();
            var hotel = ReportData.Hotel("Sun Beach");
            // buy: youngest first (ChildCalc 1), the first child slot ages 0-6, the second 7-12; sale: oldest first (ChildCalc 2), 7-12 then 0-6
            var (room, buy, sale) = Contracts(hotel, 80, 100, c =>
            {
                // ChildCalc 1 on the buy side, 2 on the sale side. Buy slots are 0-6 then 7-12,
                // sale slots 7-12 then 0-6, so the ages 9 and 4 fit each side only in its own
                // order.
                c.ChildCalc = c.BuySale == 0 ? 1 : 2;
                var acc = c.ContractRoomTypes[0].AccommodationTypes[0];
                (acc.Child, acc.Child1Begin, acc.Child1End, acc.Child2Begin, acc.Child2End) = c.BuySale == 0 ? (2, (byte)0, (byte)6, (byte)7, (byte)12) : (2, (byte)7, (byte)12, (byte)0, (byte)6);
            });
            // Leo is 9 and Mia is 4.
            var children = new[] { new Customer { FirstName = "Leo", Age = 9 }, new Customer { FirstName = "Mia", Age = 4 } };
            var stay = ReportData.Reservation(ReportData.Operator("TUI"), hotel, "V1", new DateTime(2031, 6, 5), 3, 2, child: 2, more: d =>
            {
                // The stay already points at both contracts, which the contract button below
                // opens.
                d.RoomTypeId = room; d.BoardId = 2; d.BuySaleDate = d.SaleDate; d.BuyInvContractId = buy.RecId; d.SaleInvContractId = sale.RecId;
                // The children are stored as customers first and linked by id, replacing the guest
                // list set by ReportData.Reservation.
                d.ReservationDetailCustomers = children.Select(c => new ReservationDetailCustomer { CustomerId = (int)BelteTixMain.rClient.UpdateCustomer(c).RecId }).ToList();
            });
            using (var screen = Open())
            {
                Assert.Single(Find(screen, new DateTime(2031, 6, 1), new DateTime(2031, 6, 30)));
                // the found stay's "Alış Kontratı" opens its buy contract
                Contract opened = null;
                // The button opens a ContractEdit form; its Contract is captured and the form
                // closed.
                Dialogs.Answer(DialogResult.OK, () => Field<DevExpress.XtraBars.BarButtonItem>(screen, "barButtonItem3").PerformClick(), form => { opened = ((ContractEdit)form).Contract; form.Close(); });
                Assert.Equal(buy.RecId, opened?.RecId);
                Field<DateEdit>(screen, "dateEdit8").EditValue = new DateTime(2031, 6, 9);
                Assert.Empty(Apply(screen));
                Assert.Equal("", Field<List<InvoiceCalcRow>>(screen, "oReservations").Single().UpdateDescription);
            }
            var moved = BelteTixMain.rClient.GetReservationDetail(stay.RecId);
            // Check-out 9 June gives 4 nights. Only room prices are set, so the amounts are 80 × 4
            // = 320 and 100 × 4 = 400. A stay whose children found no slot would be kept with a
            // reason instead.
            Assert.Equal((new DateTime(2031, 6, 9), 320.0, 400.0), (moved.CheckOutDate.Value, moved.BuyAmount.Value, moved.Amount.Value));
        }
        [Fact]
        public void A_child_older_than_an_age_band_ending_at_0_finds_no_accommodation_and_the_stay_is_kept()
        {
            TestSession.Start();
            var hotel = ReportData.Hotel("Sun Beach");
            // the contracts' one child slot holds a baby: ages 0 to 0
            var (room, _, _) = Contracts(hotel, 80, 100, c =>
            {
                var acc = c.ContractRoomTypes[0].AccommodationTypes[0];
                (acc.Child, acc.Child1Begin, acc.Child1End) = (1, (byte)0, (byte)0);
            });
            // A 5-year-old fits no slot, so no accommodation matches on the buy side.
            int child = (int)BelteTixMain.rClient.UpdateCustomer(new Customer { FirstName = "Leo", Age = 5 }).RecId;
            var stay = ReportData.Reservation(ReportData.Operator("TUI"), hotel, "V1", new DateTime(2031, 6, 5), 3, 2, child: 1, more: d =>
            {
                d.RoomTypeId = room; d.BoardId = 2; d.BuySaleDate = d.SaleDate;
                d.ReservationDetailCustomers = new List<ReservationDetailCustomer> { new ReservationDetailCustomer { CustomerId = child } };
            });
            using (var screen = Open())
            {
                Assert.Single(Find(screen, new DateTime(2031, 6, 1), new DateTime(2031, 6, 30)));
                Field<DateEdit>(screen, "dateEdit8").EditValue = new DateTime(2031, 6, 9);
                Assert.Empty(Apply(screen));
                Application.OpenForms.OfType<ResCalcErros>().Single().Close();
                // The reason given is the buy side's missing accommodation.
                Assert.Equal("Alış Kontratı Konaklama bulunamadı", Field<List<InvoiceCalcRow>>(screen, "oReservations").Single().UpdateDescription);
            }
            // The stay keeps its 8 June check-out.
            Assert.Equal(new DateTime(2031, 6, 8), BelteTixMain.rClient.GetReservationDetail(stay.RecId).CheckOutDate);
        }
        [Fact]
        public void A_reservation_another_user_holds_is_left_out_of_the_change_and_named_in_the_message_panel()
        {
            TestSession.Start();
            var hotel = ReportData.Hotel("Sun Beach");
            var tui = ReportData.Operator("TUI");
            var held = ReservationListTests.Reserve(tui, hotel, "V1", new DateTime(2031, 6, 5), 7);
            ReservationListTests.Reserve(tui, hotel, "V2", new DateTime(2031, 6, 9), 7);
            // The reservation is locked under another user's code.
            BelteTixMain.rClient.UpdateReservationLockUser(held.ReservationId.Value, 0, "ayse", "V1", true); // open on another user's screen
            using (var screen = Open())
            {
                // The locked reservation is left out of the found rows.
                Assert.Equal(new[] { "V2" }, Find(screen, new DateTime(2031, 6, 1), new DateTime(2031, 6, 30)).Select(r => r.Voucher).ToArray());
                // The message panel is shown and names the held voucher.
                Assert.True(Field<PanelControl>(screen, "panelControlMessage").Visible);
                Assert.Equal("V1", Field<MemoEdit>(screen, "memoEdit1").Text);
            }
            // The other user's lock is left in place.
            Assert.Equal("ayse", BelteTixMain.rClient.GetReservationService1(held.ReservationId.Value).LockUser);
        }
        [Fact]
        public void A_stay_deleted_after_the_search_is_listed_with_the_services_answer_and_the_others_are_changed()
        {
            TestSession.Start();
            var hotel = ReportData.Hotel("Sun Beach");
            var tui = ReportData.Operator("TUI");
            var deleted = ReservationListTests.Reserve(tui, hotel, "V1", new DateTime(2031, 6, 5), 7);
            var other = ReservationListTests.Reserve(tui, hotel, "V2", new DateTime(2031, 6, 9), 7);
            using (var screen = Open())
            {
                Assert.Equal(2, Find(screen, new DateTime(2031, 6, 1), new DateTime(2031, 6, 30)).Count);
                // Deleted between the search and the change.
                BelteTixMain.rClient.DeleteReservationByDetail(deleted.RecId); // on another user's screen
                Field<ComboBoxEdit>(screen, "comboBoxEdit3").SelectedIndex = 2;
                Assert.Empty(Apply(screen));
                Application.OpenForms.OfType<ResCalcErros>().Single().Close();
                // The deleted stay is listed with the service's answer. The null-coalescing to ""
                // makes an unset description compare equal to the changed stay's empty one.
                Assert.Equal(new[] { ("V1", "Rezervasyon bulunamadı"), ("V2", "") },
                    Field<List<InvoiceCalcRow>>(screen, "oReservations").Select(r => (r.Voucher, r.UpdateDescription ?? "")).OrderBy(r => r.Voucher).ToArray());
            }
            // The other stay still gets kind 2.
            Assert.Equal((byte?)2, BelteTixMain.rClient.GetReservationDetail(other.RecId).ReservationType);
        }
        [Fact]
        public void A_stay_whose_room_the_new_hotel_lacks_is_kept_and_listed_in_the_errors_window()
        {
            TestSession.Start();
            var sun = ReportData.Hotel("Sun Beach");
            var blue = ReportData.Hotel("Blue Bay");
            // The stay's room type 5 has no room in Blue Bay.
            var stay = ReportData.Reservation(ReportData.Operator("TUI"), sun, "V1", new DateTime(2031, 6, 5), 3, 2,
                more: d => { d.RoomTypeId = 5; d.BoardId = 2; d.BuySaleDate = d.SaleDate; });
            using (var screen = Open())
            {
                Assert.Single(Find(screen, new DateTime(2031, 6, 1), new DateTime(2031, 6, 30)));
                Field<SearchLookUpEdit>(screen, "searchLookUpEdit7").EditValue = blue.RecId;
                Field<SearchLookUpEdit>(screen, "searchLookUpEdit5").EditValue = 5;
                Field<SearchLookUpEdit>(screen, "searchLookUpEdit6").EditValue = 2;
                Assert.Empty(Apply(screen));
                var errors = Application.OpenForms.OfType<ResCalcErros>().Single();
                try
                {
                    // The first row of the errors window's grid is a ReservationPriceCalcError for
                    // V1.
                    var error = (ReservationPriceCalcError)Field<DevExpress.XtraGrid.Views.Grid.GridView>(errors, "gridView1").GetRow(0);
                    Assert.Equal(("V1", "Oda bulunamadı"), (error.VoucherNo, error.Description));
                }
                finally { errors.Close(); }
            }
            // The stay is still at Sun Beach.
            Assert.Equal(sun.RecId, BelteTixMain.rClient.GetReservationDetail(stay.RecId).HotelId);
        }
        [Fact]
        public void The_stays_of_an_arrival_flight_are_found_and_changed_in_one_action()
        {
            TestSession.Start();
            var hotel = ReportData.Hotel("Sun Beach");
            var tui = ReportData.Operator("TUI");
            // RoundTrip 0 and added to the cached FlightList so the flight lookup offers it.
            var flight = new Flight { FlightCode = "XQ123", RoundTrip = 0 };
            flight.RecId = (int)BelteTixMain.rClient.UpdateFlight(flight).RecId;
            BelteTixMain.FlightList.Add(flight);
            // Only V1's guest arrives on the flight.
            var onFlight = ReportData.Reservation(tui, hotel, "V1", new DateTime(2031, 6, 5), 7, 2,
                more: d => d.ReservationDetailCustomers.Single().SrcFlightId = flight.RecId, guests: new Customer { FirstName = "Anna", LastName = "Schmidt" });
            var other = ReportData.Reservation(tui, hotel, "V2", new DateTime(2031, 6, 6), 7, 2, guests: new Customer { FirstName = "Jan", LastName = "Bauer" });
            using (var screen = Open())
            {
                // The flight filter leaves out V2, whose guest has no flight.
                Field<SearchLookUpEdit>(screen, "searchLookUpEdit9").EditValue = flight.RecId;
                Assert.Equal(new[] { "V1" }, Find(screen, new DateTime(2031, 6, 1), new DateTime(2031, 6, 30)).Select(r => r.Voucher).ToArray());
                Field<ComboBoxEdit>(screen, "comboBoxEdit3").SelectedIndex = 2;
                Assert.Empty(Apply(screen));
            }
            Assert.Equal((byte?)2, BelteTixMain.rClient.GetReservationDetail(onFlight.RecId).ReservationType);
            // V2 keeps its null kind.
            Assert.Null(BelteTixMain.rClient.GetReservationDetail(other.RecId).ReservationType);
        }
        [Fact]
        public void A_remark_alone_leaves_the_hotels_confirmation_and_the_kind_of_a_confirmed_stay()
        {
            TestSession.Start();
            // The stay is hotel-confirmed (1) before the change.
            var stay = ReportData.Reservation(ReportData.Operator("TUI"), ReportData.Hotel("Sun Beach"), "V1", new DateTime(2031, 6, 5), 3, 2,
                more: d => { d.RoomTypeId = 5; d.BoardId = 2; d.HtConfirme = 1; });
            using (var screen = Open())
            {
                Assert.Single(Find(screen, new DateTime(2031, 6, 1), new DateTime(2031, 6, 30)));
                Field<TextEdit>(screen, "textEdit5").Text = "Sea view";
                Assert.Empty(Apply(screen));
            }
            var kept = BelteTixMain.rClient.GetReservationDetail(stay.RecId);
            // Unlike the date changes above, a remark alone keeps confirmation 1 and a null kind.
            Assert.Equal(("Sea view", 1, (byte?)null), (kept.HotelRemark, kept.HtConfirme.Value, kept.ReservationType));
        }
        [Fact]
        public void A_stay_of_a_kind_above_3_is_not_repriced_and_the_stays_after_it_still_are()
        {
            TestSession.Start();
            var hotel = ReportData.Hotel("Sun Beach");
            var (room, _, _) = Contracts(hotel, 80, 100);
            ReservationDetail Stay(string voucher, int day, byte? kind) => ReportData.Reservation(ReportData.Operator("TUI"), hotel, voucher, new DateTime(2031, 6, day), 3, 2,
                more: d => { d.RoomTypeId = room; d.BoardId = 2; d.BuySaleDate = d.SaleDate; d.ReservationType = kind; });
            // V1 has kind 4; V2 has none.
            var passive = Stay("V1", 5, 4);
            var normal = Stay("V2", 9, null);
            using (var screen = Open())
            {
                Assert.Equal(new[] { "V1", "V2" }, Find(screen, new DateTime(2031, 6, 1), new DateTime(2031, 6, 30)).Select(r => r.Voucher).ToArray());
                // Both stays move to a 14 June check-out: V1 from 5 June (9 nights) and V2 from 9
                // June (5 nights).
                Field<DateEdit>(screen, "dateEdit8").EditValue = new DateTime(2031, 6, 14);
                Assert.Empty(Apply(screen));
            }
            // The kind-4 stay is not repriced and keeps the 0 it was stored with.
            Assert.Equal(0.0, BelteTixMain.rClient.GetReservationDetail(passive.RecId).Amount.Value);
            // V2, found after it, is still priced: 5 nights × 100 = 500.
            Assert.Equal(500.0, BelteTixMain.rClient.GetReservationDetail(normal.RecId).Amount.Value);
        }
    }
}
