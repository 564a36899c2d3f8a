/*
 * Tests the reservation card (ReservationEdit) as it is opened from the reservation list and from
 * the stay list, and check the results against what BelteTixMain.rClient returns afterwards. Each
 * test calls Start, sets up data through ReportData and the client, then drives the forms. Fields
 * are set with Enter, and toolbar items are clicked through the Field lookup. Dialogs.Answer wraps
 * each click: it answers the dialogs raised with the given result and returns the texts shown,
 * which the tests compare. Forms are found in Application.OpenForms, so a test closes or disposes
 * its card so later lookups do not pick up a stale form.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BelteTix.Data;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;
using static BelteTix.Tests.ResStopSaleListTests;

namespace BelteTix.Tests
{
    /// <summary>The reservation card as the reservation list's New opens it: a reservation with its
    /// operator, voucher and stay dates saved; the refused ones.</summary>
    public class ReservationEditTests
    {
        /// <summary>Behind the licence check, with the reservation screens' rights (their authority returned) and code captions.</summary>
        internal static int Start()
        {
            TestSession.Start();
            // The granted authority is returned so OpenStored and the lock test can stamp it on
            // the reservations and lines they store.
            int authority = TestSession.Grant("Reservations");
            ReservationListTests.CodeCaptions("Reservations");
            return authority;
        }

        /// <summary>The card the list's New opens, with the stay dates typed in when given.</summary>
        internal static ReservationEdit OpenNew(ReservationList list, DateTime? begin = null, DateTime? end = null)
        {
            // On the list, barButtonItem1 is New; the card it opens is taken as the last
            // ReservationEdit in Application.OpenForms, which assumes no newer one is open.
            Field<BarButtonItem>(list, "barButtonItem1").PerformClick();
            var card = Application.OpenForms.OfType<ReservationEdit>().Last();
            // Each date is entered only when given, begin before end.
            if (begin.HasValue) Enter(card, "dtStyBeg", begin.Value);
            if (end.HasValue) Enter(card, "dtStyEnd", end.Value);
            return card;
        }

        internal static void Enter(Form form, string editor, object value)
        {
            // ValidationConstraints.None validates every child whatever its visibility or tab
            // stop, so the editor's validation runs and its value is committed as it would be when
            // focus leaves it.
            Field<BaseEdit>(form, editor).EditValue = value;
            form.ValidateChildren(ValidationConstraints.None);
        }

        /// <summary>
        /// Returns the dialog texts collected while each question is answered Yes. The card's own
        /// barButtonItem1 is its save, not the list's New.
        /// </summary>
        static List<string> Save(ReservationEdit card, Operator op, string voucher, DateTime begin, DateTime end)
        {
            // each entry reaches the reservation as the user leaves its field
            Enter(card, "operatorSearchLookUpEdit", op.RecId);
            Enter(card, "txtVoucher", voucher);
            Enter(card, "dtStyBeg", begin);
            Enter(card, "dtStyEnd", end);
            return Dialogs.Answer(DialogResult.Yes, () => Field<BarButtonItem>(card, "barButtonItem1").PerformClick());
        }

        [Fact]
        public void A_new_reservation_is_saved_with_its_operator_voucher_and_stay_dates()
        {
            // The authority is not needed: a new card is not tied to a stored reservation.
            Start();
            var tui = ReportData.Operator("TUI");
            using (var list = new ReservationList())
            {
                list.Show();
                var card = OpenNew(list);
                // The stay runs from 1 to 8 June 2031, so the stored EndDate checked below is 8
                // June.
                var shown = Save(card, tui, "V100", new DateTime(2031, 6, 1), new DateTime(2031, 6, 8));

                // The first dialog text must be this exact question. Only because it is answered
                // Yes does the save go through.
                Assert.Equal("Yapılan değişiklikler kaydedilsin mi?", shown.First());
                // The reservation is looked up by its voucher together with the operator's RecId.
                var stored = BelteTixMain.rClient.GetReservationByVoucher("V100", tui.RecId);
                Assert.NotNull(stored);
                Assert.Equal(new DateTime(2031, 6, 8), stored.EndDate);
                // The card may already be disposed after saving; Close is called only on a live
                // form.
                if (!card.IsDisposed) card.Close();
            }
        }

        /// <summary>A stored reservation of the operator (with the authority given and the line's stay) opened on its card from the list.</summary>
        internal static ReservationEdit OpenStored(ReservationList list, Operator op, ReservationDetail line, int authority)
        {
            // The stored header is reloaded and rewritten with the granted authority and the
            // line's check-in and check-out dates. It is marked Modified so that UpdateReservation
            // writes it.
            var reservation = BelteTixMain.rClient.GetReservationService1(line.ReservationId.Value);
            reservation.Authority = authority;
            reservation.BeginDate = line.CheckinDate;
            reservation.EndDate = line.CheckOutDate;
            reservation.State = State.Modified;
            BelteTixMain.rClient.UpdateReservation(reservation);
            // Filters the list by operator code, lists it, focuses row 0 and opens it with
            // barButtonItem3. This assumes the operator's reservation is the first row listed.
            GridUser.Pick(Field<SearchLookUpEdit>(list, "operatorSearchLookUpEdit"), op.OperatorCode);
            ReservationListTests.Listed(list);
            Field<GridView>(list, "gridView2").FocusedRowHandle = 0;
            Field<BarButtonItem>(list, "barButtonItem3").PerformClick();
            return Application.OpenForms.OfType<ReservationEdit>().Last();
        }

        /// <summary>Gives the stored line an extra charge on each side: a daily row of Extra 1 bought for buy and sold for sale.</summary>
        internal static void StoreExtras(int lineId, double buy, double sale)
        {
            // A line stored without daily rows gets a new list, so the two rows below are never
            // added to null.
            var line = BelteTixMain.rClient.GetReservationDetail(lineId);
            (line.ResDailyDetails = line.ResDailyDetails ?? new List<ResDailyDetail>()).AddRange(new[] { (0, buy), (1, sale) }.Select(x =>
                new ResDailyDetail { ResDetailId = lineId, StayDay = 1, BuySale = x.Item1, Amount = x.Item2, Extra = 1, State = State.Added }));
            // The detail is marked Modified so the update stores the added rows. For example, buy
            // 50 and sale 80 give two StayDay 1, Extra 1 rows: BuySale 0 with Amount 50 and
            // BuySale 1 with Amount 80.
            line.State = State.Modified;
            BelteTixMain.rClient.UpdateReservationDetail(line);
        }

        /// <summary>The values the card's grid views (gridView4 its guests, gridView6 its rooms) show in their first row's cells of the columns named.</summary>
        internal static object[] Cells(Form card, params (string view, string column)[] cells) => cells.Select(c =>
        {
            var view = Field<GridView>(card, c.view);
            return view.GetRowCellValue(0, view.Columns.ColumnByName(c.column));
        }).ToArray();

        [Fact]
        public void A_stored_line_double_clicked_on_the_card_opens_on_its_line_card()
        {
            int authority = Start();
            var tui = ReportData.Operator("TUI");
            var hotel = ReportData.Hotel("Sun Beach");
            // two new (type 1) lines with their buy and sale stays, as the line card stores them
            void AsCard(ReservationDetail d) { d.ReservationType = 1; d.BuyCheckinDate = d.SaleCheckinDate = d.CheckinDate; d.BuyCheckOutDate = d.SaleCheckOutDate = d.CheckOutDate; }
            // The board is stored and BelteTixMain.BoardList is reloaded afterwards. Without the
            // reload, the grid could not show the new board's code "AI" as asserted below.
            var board = new Board { Code = "AI", Remark = "All inclusive" };
            board.RecId = BelteTixMain.rClient.UpdateBoard(board).RecId;
            BelteTixMain.BoardList = BelteTixMain.rClient.GetBoardlist();
            int room = BelteTixMain.rClient.UpdateHotelRoomType(new HotelRoomType { HotelId = hotel.RecId, Remark = "Double" }).RecId;
            var line = ReportData.Reservation(tui, hotel, "V1", new DateTime(2031, 6, 5), 7, 2, more: d => { AsCard(d); d.BoardId = board.RecId; d.RoomTypeId = room; });
            // The second line has no room type and has OrderNumber 2. That number is what the line
            // card's title shows as the room number.
            var second = ReportData.Stay(line, hotel, new DateTime(2031, 6, 5), 7, 2, d => { AsCard(d); d.OrderNumber = 2; });
            using (var list = new ReservationList())
            {
                list.Show();
                var card = OpenStored(list, tui, line, authority);
                var lines = Field<GridView>(card, "gridView6");
                Assert.Equal(2, lines.RowCount);
                Assert.Contains("AI", ImportDataListTests.Cells(lines, "BoardId")); // the first line's board by its code
                // With no room type, the second line's shown room name is empty, which leaves only
                // "Sun Beach " with its trailing space.
                Assert.Equal(new[] { "Sun Beach Double", "Sun Beach " }, ImportDataListTests.Cells(lines, "HotelId", "RoomTypeId")); // each line's hotel and its room by their names
                // The row is found by RecId rather than by position, because the test does not
                // rely on the grid's row order.
                lines.FocusedRowHandle = Enumerable.Range(0, lines.RowCount).Single(i => ((ReservationDetail)lines.GetRow(i)).RecId == second.RecId);

                string title = null;
                // the user double-clicks the focused line in the grid as it is shown
                var shownGrid = lines.GridControl.Controls.OfType<DataGridView>().Single();
                // The dialog opened by the double-click is answered OK. Its handler records the
                // form's caption and closes it.
                Dialogs.Answer(DialogResult.OK, () => typeof(Control).GetMethod("OnDoubleClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(shownGrid, new object[] { EventArgs.Empty }),
                    form => { title = form.Text; form.Close(); });
                // The caption joins the voucher, the operator code and the focused line's
                // OrderNumber 2, which shows the second line was the one opened.
                Assert.Equal("Voucher No: V1 , Operator: TUI ,Oda No:2", title);
                card.Close();
            }
        }

        [Fact]
        public void A_line_locked_for_buy_invoicing_on_the_list_opens_its_card_locked_and_read_only_once_listed_again()
        {
            int authority = Start();
            var tui = ReportData.Operator("TUI");
            var line = ReportData.Reservation(tui, ReportData.Hotel("Sun Beach"), "V1", new DateTime(2031, 6, 5), 7, 2, more: d =>
            {
                d.ReservationType = 1;
                d.Authority = authority;
                d.BuyCheckinDate = d.SaleCheckinDate = d.CheckinDate;
                d.BuyCheckOutDate = d.SaleCheckOutDate = d.CheckOutDate;
            });
            // its buy price line
            var stay = BelteTixMain.rClient.GetReservationDetail(line.RecId);
            stay.InvoiceCalcControls = new List<InvoiceCalcControl> { new InvoiceCalcControl { ResDetailId = line.RecId, ServiceType = 1, BuySale = 0, Amount = 700 } };
            stay.State = State.Modified;
            BelteTixMain.rClient.UpdateReservationDetail(stay);
            // The header gets the same authority and stay-date rewrite that OpenStored performs,
            // because this test opens the card from the stay list instead.
            var reservation = BelteTixMain.rClient.GetReservationService1(line.ReservationId.Value);
            reservation.Authority = authority;
            reservation.BeginDate = line.CheckinDate;
            reservation.EndDate = line.CheckOutDate;
            reservation.State = State.Modified;
            BelteTixMain.rClient.UpdateReservation(reservation);
            // The stay list covers all of June 2031, which includes the line's 5 to 12 June stay.
            using (var list = ResDailyDetailListTests.ListStays(new DateTime(2031, 6, 1), new DateTime(2031, 6, 30)))
            {
                Field<GridView>(list, "gridView4").SelectRow(0);
                // barButtonItem47 locks the selected stay for buy invoicing without raising any
                // dialog. Afterward, the line's only control row must carry Lock.
                Assert.Empty(Dialogs.Answer(DialogResult.OK, () => Field<BarButtonItem>(list, "barButtonItem47").PerformClick()));
                Assert.True(Assert.Single(BelteTixMain.rClient.GetReservationDetail(line.RecId).InvoiceCalcControls).Lock);

                // opened from the lines tab, the card opens the line on its line card, its buy price locked
                bool? buyLocked = null, saleLocked = null;
                // barButtonItem3 on the stay list opens both the reservation card and the line
                // card. The line card's locks are read before it is closed.
                Dialogs.Answer(DialogResult.OK, () => Field<BarButtonItem>(list, "barButtonItem3").PerformClick(), form =>
                {
                    buyLocked = ((ReservationDetailEdit)form).BuyLock;
                    saleLocked = ((ReservationDetailEdit)form).SaleLock;
                    form.Close();
                });
                // Only the buy control row was locked, so the buy side is locked and the sale side
                // is not.
                Assert.Equal((true, false), (buyLocked, saleLocked));
                // Single asserts that exactly one reservation card was opened.
                var card = Application.OpenForms.OfType<ReservationEdit>().Single();
                Assert.True(card.ReservationLock);
                Assert.True(card.BuyLock);
                // its locked line is not cancelled: no question is asked and the line stays
                Assert.Empty(Dialogs.Answer(DialogResult.Yes, () => Field<BarButtonItem>(card, "barButtonItem8").PerformClick()));
                Assert.Equal(1, Field<GridView>(card, "gridView6").RowCount);
                card.Close();

                // listed again, the stay shows its lock and its reservation opens read-only ("Aç")
                Assert.Empty(Dialogs.Answer(DialogResult.OK, () => TestSession.Find<SimpleButton>(list, "simpleButton1").PerformClick()));
                // These are the shown texts of the buy-lock and sale-lock columns in row 0: the
                // buy side is locked and the sale side is not.
                Assert.Equal(new[] { "1", "0" }, GridUser.Shown(Field<GridView>(list, "gridView4"), 0, "Alış Kilit", "Satış Kilit"));
                // barButtonItem41 opens the focused stay's reservation. On a locked stay, the
                // card's save item comes up disabled.
                Field<BarButtonItem>(list, "barButtonItem41").PerformClick();
                card = Application.OpenForms.OfType<ReservationEdit>().Single();
                Assert.False(Field<BarButtonItem>(card, "barButtonItem1").Enabled);
                card.Close();
            }
        }

        [Fact]
        public void A_line_cancelled_on_the_card_with_its_guest_is_gone_from_the_stored_reservation()
        {
            int authority = Start();
            var tui = ReportData.Operator("TUI");
            var guest = ReportData.Guest("Ayşe", "Yılmaz");
            guest.Titler = "Mrs";
            guest.RecId = BelteTixMain.rClient.UpdateCustomer(guest).RecId;
            // a stored line with its guest, who is the reservation's guest
            var line = ReportData.Reservation(tui, ReportData.Hotel("Sun Beach"), "V1", new DateTime(2031, 6, 5), 7, 2, more: d =>
            {
                d.ReservationType = 1;
                d.BuyCheckinDate = d.SaleCheckinDate = d.CheckinDate;
                d.BuyCheckOutDate = d.SaleCheckOutDate = d.CheckOutDate;
                // The guest is attached both to the line and, below, to the reservation itself.
                // This lets cancelling the line also remove the reservation's guest.
                d.ReservationDetailCustomers = new List<ReservationDetailCustomer> { new ReservationDetailCustomer { CustomerId = guest.RecId } };
            });
            var reservation = BelteTixMain.rClient.GetReservationService1(line.ReservationId.Value);
            reservation.ReservationCustomers = new List<ReservationCustomer> { new ReservationCustomer { CustomerId = guest.RecId, State = State.Added } };
            reservation.State = State.Modified;
            BelteTixMain.rClient.UpdateReservation(reservation);
            using (var list = new ReservationList())
            {
                list.Show();
                var card = OpenStored(list, tui, line, authority);
                Assert.Equal(1, Field<GridView>(card, "gridView4").RowCount);

                // Cancelling asks exactly two questions, in this order. Answering Yes to both
                // removes the line and its guest from the card's grids.
                var shown = Dialogs.Answer(DialogResult.Yes, () => Field<BarButtonItem>(card, "barButtonItem8").PerformClick());
                Assert.Equal(new[] { "Seçili Detay Silinecektir Onaylıyor Musunuz?", "Oda daki müşterilerde silinsin mi?" }, shown);
                Assert.Equal((0, 0), (Field<GridView>(card, "gridView6").RowCount, Field<GridView>(card, "gridView4").RowCount));

                // Only after the save do the stored line and guest lists come back empty.
                Dialogs.Answer(DialogResult.Yes, () => Field<BarButtonItem>(card, "barButtonItem1").PerformClick());
                var stored = BelteTixMain.rClient.GetReservationService1(reservation.RecId);
                Assert.Empty(stored.ReservationDetails);
                Assert.Empty(stored.ReservationCustomers);
                if (!card.IsDisposed) card.Close();
            }
        }

        [Fact]
        public void A_stay_of_more_nights_moves_the_end_date_shown_and_saved()
        {
            Start();
            var tui = ReportData.Operator("TUI");
            using (var list = new ReservationList())
            {
                list.Show();
                var card = OpenNew(list, new DateTime(2031, 6, 1), new DateTime(2031, 6, 8));
                // The spin editor derives 7 nights from the stay of 1 to 8 June.
                Assert.Equal(7.0, Convert.ToDouble(Field<BaseEdit>(card, "spDay").EditValue));
                // ten nights typed in: the reservation's end date follows, and its editor shows it
                Enter(card, "spDay", 10);
                Assert.Equal(new DateTime(2031, 6, 11), Field<DateEdit>(card, "dtStyEnd").EditValue);
                // the end date is not typed again: the stored one is what the editor shows
                Enter(card, "operatorSearchLookUpEdit", tui.RecId);
                Enter(card, "txtVoucher", "V300");
                Dialogs.Answer(DialogResult.Yes, () => Field<BarButtonItem>(card, "barButtonItem1").PerformClick());
                Assert.Equal(new DateTime(2031, 6, 11), BelteTixMain.rClient.GetReservationByVoucher("V300", tui.RecId).EndDate);
                if (!card.IsDisposed) card.Close();
            }
        }

        [Fact]
        public void A_stored_customer_chosen_on_the_card_is_listed_among_its_guests_and_saved_with_it()
        {
            Start();
            var tui = ReportData.Operator("TUI");
            var guest = ReportData.Guest("Ayşe", "Yılmaz");
            guest.Titler = "Mrs";
            guest.RecId = BelteTixMain.rClient.UpdateCustomer(guest).RecId;
            using (var list = new ReservationList())
            {
                list.Show();
                var card = OpenNew(list, new DateTime(2031, 6, 1), new DateTime(2031, 6, 8));
                // barButtonItem5 opens the customer chooser. Its handler focuses the first row and
                // clicks select, which assumes the guest stored above is listed first.
                Dialogs.Answer(DialogResult.OK, () => Field<BarButtonItem>(card, "barButtonItem5").PerformClick(), choose =>
                {
                    var customers = Field<GridView>(choose, "gridView1");
                    customers.FocusedRowHandle = 0;
                    Field<SimpleButton>(choose, "selectButton").PerformClick();
                });
                var guests = Field<GridView>(card, "gridView4");
                Assert.Equal(1, guests.RowCount);
                Assert.Equal(guest.RecId, ((ReservationCustomer)guests.GetRow(0)).CustomerId);

                // Save retypes the same dates, so the stay is unchanged.
                Save(card, tui, "V400", new DateTime(2031, 6, 1), new DateTime(2031, 6, 8));
                var stored = BelteTixMain.rClient.GetReservationByVoucher("V400", tui.RecId);
                var storedGuest = Assert.Single(BelteTixMain.rClient.GetReservationService1(stored.RecId).ReservationCustomers);
                // The stored guest's SrcTransferDate is the stay's begin date, 1 June.
                Assert.Equal((guest.RecId, new DateTime(2031, 6, 1)), (storedGuest.CustomerId.Value, storedGuest.SrcTransferDate.Value));
                if (!card.IsDisposed) card.Close();
            }
        }

        [Fact]
        public void A_new_line_for_a_guest_without_transfers_or_a_stay_moved_off_its_lines_is_refused()
        {
            int authority = Start();
            var tui = ReportData.Operator("TUI");
            var guest = ReportData.Guest("Ayşe", "Yılmaz");
            guest.Titler = "Mrs"; // a guest added on the card has the title its wizard gives
            guest.RecId = BelteTixMain.rClient.UpdateCustomer(guest).RecId;
            var line = ReportData.Reservation(tui, ReportData.Hotel("Sun Beach"), "V1", new DateTime(2031, 6, 5), 7, 2, more: d => d.ReservationType = 1);
            // its guest has no arrival or departure yet
            var reservation = BelteTixMain.rClient.GetReservationService1(line.ReservationId.Value);
            // The guest is stored with no transfer details, which is what the new-line check below
            // rejects.
            reservation.ReservationCustomers = new List<ReservationCustomer> { new ReservationCustomer { CustomerId = guest.RecId, State = State.Added } };
            reservation.State = State.Modified;
            BelteTixMain.rClient.UpdateReservation(reservation);
            using (var list = new ReservationList())
            {
                list.Show();
                var card = OpenStored(list, tui, line, authority);
                // barButtonItem2 starts a new line. Only this one text is shown, and any form the
                // click opens is closed by the handler.
                Assert.Equal(new[] { "Seçilen müşterilerin transfer bilgileri eksik girilmiş" },
                    Dialogs.Answer(DialogResult.OK, () => Field<BarButtonItem>(card, "barButtonItem2").PerformClick(), form => form.Close()));

                // the stay moved after its only line: the save is refused and the stored dates stay
                Enter(card, "dtStyEnd", new DateTime(2031, 6, 30));
                Enter(card, "dtStyBeg", new DateTime(2031, 6, 20));
                Assert.Contains("Konaklama tarihleri rezervasyon tarihleri arasında olmalı", Dialogs.Answer(DialogResult.Yes, () => Field<BarButtonItem>(card, "barButtonItem1").PerformClick()));
                // The refused save leaves the stored begin date at 5 June.
                Assert.Equal(new DateTime(2031, 6, 5), BelteTixMain.rClient.GetReservationService1(reservation.RecId).BeginDate);
                card.Dispose();
            }
        }

        [Fact]
        public void A_reservation_without_a_voucher_or_with_its_stay_dates_reversed_is_refused()
        {
            Start();
            var tui = ReportData.Operator("TUI");
            using (var list = new ReservationList())
            {
                list.Show();
                var card = OpenNew(list);
                // An empty voucher is refused. The same card is then saved again with the dates
                // reversed, 8 June to 1 June, and that save is refused as well.
                Assert.Contains("Voucher Yazınız", Save(card, tui, "", new DateTime(2031, 6, 1), new DateTime(2031, 6, 8)));
                Assert.Contains("Konaklama bitiş tarihi başlangıç tarihinden büyük olamaz...", Save(card, tui, "V100", new DateTime(2031, 6, 8), new DateTime(2031, 6, 1)));
                // Neither attempt stored a reservation under voucher V100.
                Assert.Null(BelteTixMain.rClient.GetReservationByVoucher("V100", tui.RecId));
                card.Dispose();
            }
        }
    }
}
