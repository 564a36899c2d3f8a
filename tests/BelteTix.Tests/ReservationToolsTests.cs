/*
 * Drives the reservation tool screens over lines stored for TUI at Sun Beach that check in on
 * August 1, 2025. Each test stores lines with StoreLine, lists that single day with List and acts
 * through the screen's buttons. It then checks the grid and, where it matters, the line read back
 * through the client. A refused action must show exactly one message while the row keeps its
 * values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BelteTix.Data;
using Xunit;

namespace BelteTix.Tests
{
    /// <summary>The reservation tools: invoice control, waiting lines, collections, price
    /// calculation, and the detail window other screens show rows in.</summary>
    public class ReservationToolsTests
    {
        /// <summary>
        /// Every stored line checks in on this day, and List begins and ends its filter on it too.
        /// </summary>
        static readonly DateTime Day = new DateTime(2025, 8, 1);

        /// <summary>A reservation of TUI at Sun Beach with one line checking in on Day for a week, stored through the Web API client.</summary>
        static ReservationDetail StoreLine(string voucher, double buy, double sale, int type = 1)
        {
            // The operator and hotel are looked up first, so several lines in one test share them
            // rather than each creating new ones.
            var op = BelteTixMain.operatorList.FirstOrDefault(o => o.OperatorName == "TUI") ?? ReportData.Operator("TUI");
            var hotel = BelteTixMain.hotelList.FirstOrDefault(h => h.HotelName == "Sun Beach") ?? ReportData.Hotel("Sun Beach");
            // buy and sale become the line's cost and sale; type is stored as ReservationType,
            // which the waiting test fills with ReservationStatus values.
            return ReservationListTests.Reserve(op, hotel, voucher, Day, 7, 0, sale: sale, cost: buy, more: d => d.ReservationType = (byte)type);
        }

        /// <summary>
        /// The form must be shown before its date edits are set and the list button is clicked.
        /// </summary>
        static void List(FilterGridForm screen)
        {
            screen.Show();
            screen.beginDateEdit.DateTime = Day;
            screen.endDateEdit.DateTime = Day;
            screen.listItem.PerformClick();
        }

        [Fact]
        public void Invoice_control_shows_a_lines_difference_to_its_invoices_and_a_locked_line_keeps_its_mark()
        {
            TestSession.Start();
            var line = StoreLine("V1", 700, 900);
            // A buy invoice of 650 against the buy of 700 leaves a difference of 50; the sale
            // invoice of 900 matches the sale exactly.
            StoreSeed.Row(new InvoiceMatch { ResDetailId = line.RecId, BuySale = 0, CurrAmount = 650, InvoiceNo = "F-1" });
            StoreSeed.Row(new InvoiceMatch { ResDetailId = line.RecId, BuySale = 1, CurrAmount = 900, InvoiceNo = "S-1" });
            using (var screen = new ResInvoiceControl())
            {
                List(screen);
                var buy = (ResInvoiceRow)screen.gridView1.GetRow(0);
                Assert.Equal(("V1", 50.0, "F-1"), (buy.Voucher, buy.Difference, buy.InvoiceNos));

                // The control buttons act on the focused row, so row 0 is focused first.
                screen.gridView1.FocusedRowHandle = 0;
                screen.controlItem.PerformClick();
                Assert.True(((ResInvoiceRow)screen.gridView1.GetRow(0)).Control);
                screen.lockItem.PerformClick();
                // Once the row is locked, removing its mark is refused with one OK message, and
                // the mark stays.
                var refused = Dialogs.Answer(DialogResult.OK, () => screen.uncontrolItem.PerformClick());
                Assert.Single(refused);
                Assert.True(((ResInvoiceRow)screen.gridView1.GetRow(0)).Control);

                // Index 1 switches to the sale side, where 900 invoiced against 900 sold leaves 0.
                screen.buySaleEdit.SelectedIndex = 1;
                screen.listItem.PerformClick();
                Assert.Equal(0.0, ((ResInvoiceRow)screen.gridView1.GetRow(0)).Difference);
            }
        }

        [Fact]
        public void Waiting_lines_go_on_as_ordered_or_are_cancelled()
        {
            TestSession.Start();
            // Two lines are waiting and one is already ordered, so only the two waiting lines are
            // listed.
            var ordered = StoreLine("W1", 0, 0, (int)ReservationStatus.Beklemede);
            var cancelled = StoreLine("W2", 0, 0, (int)ReservationStatus.Beklemede);
            StoreLine("W3", 0, 0, (int)ReservationStatus.Sip);
            using (var screen = new WaitingReservationManagement())
            {
                List(screen);
                Assert.Equal(2, screen.gridView1.RowCount);
                screen.gridView1.FocusedRowHandle = 0;
                Dialogs.Answer(DialogResult.Yes, () => screen.releaseItem.PerformClick());
                // The released line leaves the grid, so row 0 is focused again to reach the second
                // waiting line.
                screen.gridView1.FocusedRowHandle = 0;
                Dialogs.Answer(DialogResult.Yes, () => screen.cancelItem.PerformClick());
                Assert.Equal(0, screen.gridView1.RowCount);
            }
            // W1 is now ordered, and the cancelled W2 has status 2.
            Assert.Equal((int)ReservationStatus.Sip, (int)BelteTixMain.rClient.GetReservationDetail(ordered.RecId).ReservationType);
            Assert.Equal(2, BelteTixMain.rClient.GetReservationDetail(cancelled.RecId).Status);
        }

        [Fact]
        public void A_collection_is_kept_against_the_reservations_balance_and_may_not_exceed_it()
        {
            TestSession.Start();
            StoreLine("C1", 300, 500);
            // The currency picker is given one euro with id 1, which the collection below is
            // entered in.
            BelteTixMain.currencyList = new List<Currency> { new Currency { RecId = 1, CurencyCode = "EUR" } };
            using (var screen = new ReservationCollectForm())
            {
                List(screen);
                screen.gridView1.FocusedRowHandle = 0;
                screen.amountEdit.EditValue = 300;
                screen.currencyEdit.EditValue = 1;
                screen.collectItem.PerformClick();
                var row = (ReservationCollectRow)screen.gridView1.GetRow(0);
                // 500 sold less 300 collected leaves a balance of 200.
                Assert.Equal((300.0, 200.0), (row.Collected, row.Balance));

                screen.amountEdit.EditValue = 250;
                // 250 exceeds the balance of 200, so the collection is refused and the balance
                // stays.
                var refused = Dialogs.Answer(DialogResult.OK, () => screen.collectItem.PerformClick());
                Assert.Single(refused);
                Assert.Equal(200.0, ((ReservationCollectRow)screen.gridView1.GetRow(0)).Balance);
            }
        }

        [Fact]
        public void A_line_without_a_contract_price_keeps_its_amounts_and_is_listed_as_not_priced()
        {
            TestSession.Start();
            var line = StoreLine("P1", 300, 500);
            using (var service = new ReservationCalculateForm())
            {
                service.Show();
                service.beginDateEdit.DateTime = Day;
                service.endDateEdit.DateTime = Day;
                // Calculates the lines checking in on Day; with no contract price the result text
                // includes a 0 and an error window opens.
                service.calculateButton.PerformClick();
                Assert.Contains("0", service.resultLabel.Text);
                Assert.Contains(Application.OpenForms.Cast<Form>(), f => f is ResCalcErros);
                // The error windows are closed so none stays open after the test.
                foreach (var f in Application.OpenForms.Cast<Form>().OfType<ResCalcErros>().ToList()) f.Close();
            }
            using (var screen = new ReservationCalc())
            {
                List(screen);
                var row = (ResCalcRow)screen.gridView1.GetRow(0);
                // The unpriced line keeps its old buy of 300 and sale of 500 as its new amounts.
                Assert.Equal(("Fiyat bulunamadı", 300.0, 500.0), (row.Message, row.NewBuyAmount, row.NewSaleAmount));
            }
            Assert.Equal(300, BelteTixMain.rClient.GetReservationDetail(line.RecId).BuyAmount);
        }

        [Fact]
        public void The_detail_window_shows_any_rows_and_texts_as_one_column()
        {
            TestSession.Start();
            using (var detail = new CalcDetailEdit())
            {
                // Plain strings become rows of a single column named Detay.
                detail.Show(new List<string> { "Ayşe Yılmaz", "Mehmet Kaya" }, false);
                Assert.Equal(2, detail.gridView1.RowCount);
                Assert.Equal("Mehmet Kaya", detail.gridView1.GetRowCellValue(1, "Detay"));
            }
        }
    }
}
