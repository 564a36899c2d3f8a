/*
 * Stores currencies, hotels, operators, reservations and invoice lines through the service client,
 * then opens the proforma filter screen as a modal. A callback sets the screen's controls, and the
 * test keeps the report the screen previews to check its data rows and printed lines. FromList
 * fills the filter for one stay as the reservation list does. An empty filter stands for the
 * ribbon path, where the side, operator and check-in range are picked on the screen. Side 0
 * produces the buy report and side 1 the sale report. The choices made are stored in the current
 * user's registry and reused by later proformas of the same side, so the order of prints within a
 * test matters.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using BelteTix.Data;
using BelteTix.Reports;
using DevExpress.XtraEditors;
using DevExpress.XtraReports.UI;
using Xunit;

namespace BelteTix.Tests
{
    /// <summary>_018_ProformaFilter: the hotel proforma of the buy or sale side, opened as the reservation
    /// list opens it for its focused stay, and as MainForm's ribbon item opens it with its filters.</summary>
    public class ProformaFilterTests
    {
        /// <summary>
        /// Starts the report session before each test stores its data.
        /// </summary>
        public ProformaFilterTests() { ReportScreen.Start(); }

        static Currency Money(string code)
        {
            var c = new Currency { CurencyCode = code, CurrencyName = code };
            // The service assigns the key, and it is copied back so invoice lines can refer to the
            // currency by RecId.
            c.RecId = (int)BelteTixMain.rClient.UpdateCurrency(c).RecId;
            return c;
        }

        /// <summary>
        /// side becomes BuySale (0 buy, 1 sale) and kind the ServiceType byte, which the reports
        /// place under a column, e.g. 1 under "Konaklama" and 2 under "Transfer".
        /// </summary>
        static InvoiceCalcControl Line(int side, int kind, double amount, Currency currency)
            => new InvoiceCalcControl { BuySale = side, ServiceType = (byte)kind, Amount = amount, CurrencyId = currency.RecId };

        /// <summary>The stay's proforma as the reservation list opens it (its stay, hotel and reservation).</summary>
        static _018_ProformaFilter FromList(ReservationDetail stay, int side) => new _018_ProformaFilter
        {
            Buysale = side, ResDetayId = stay.RecId, HotelIds = stay.HotelId ?? 0, ReservationId = stay.ReservationId ?? 0,
        };

        /// <summary>
        /// Opens the filter modally, lets fill set its controls, then clicks "get" and keeps the
        /// report that gets previewed; the modal call returns the messages shown, and there must be
        /// none.
        /// </summary>
        static XtraReport Print(_018_ProformaFilter filter, Action<_018_ProformaFilter> fill = null)
        {
            XtraReport report = null;
            var shown = ReportData.Modal(filter, f =>
            {
                fill?.Invoke(f);
                report = ReportScreen.Previewed(() => ReportScreen.Click(f, "get"));
            });
            Assert.Empty(shown);
            return report;
        }

        /// <summary>
        /// The report's data source is cast item by item, so it must hold only ProformaReport rows.
        /// </summary>
        static List<ProformaReport> Rows(XtraReport report) => ((IList)report.DataSource).Cast<ProformaReport>().ToList();

        [Fact]
        public void TheBuyProformaOfTheFocusedStayListsItsServicesAndCurrencySums()
        {
            var eur = Money("EUR");
            var op = ReportData.Operator("Sun Tours");
            var hotel = ReportData.Hotel("Lara Palace");
            var stay = ReportData.Reservation(op, hotel, "V100", new DateTime(2025, 7, 1), 7, 2, more: d =>
                d.InvoiceCalcControls = new List<InvoiceCalcControl> { Line(0, 1, 700, eur), Line(0, 2, 40, eur), Line(1, 1, 900, eur) },
                guests: new[] { ReportData.Guest("Anna", "Berg"), ReportData.Guest("Jan", "Berg") });
            // A second reservation of the same operator and hotel that must not appear, since the
            // filter names only the first stay.
            ReportData.Reservation(op, hotel, "V200", new DateTime(2025, 7, 1), 7, 2, cost: 500);

            // Buy side (0), so only the buy lines of 700 and 40 are listed, the 900 sale line is
            // left out, and the EUR total is 740.
            var report = Print(FromList(stay, 0), f => TestSession.Find<TextEdit>(f, "te_Remark").Text = "Deniz manzaralı");

            Assert.IsType<_018_ProformaReportBuy>(report);
            var row = Rows(report).Single();
            Assert.Equal("V100", row.Voucher);
            Assert.Equal(new[] { ("Konaklama", 700d), ("Transfer", 40d) }, row.ProformaDetailList.Select(l => (l.ServiceTypeCode, l.Total ?? 0)));
            var eurSums = row.ProformaTotal.Single();
            Assert.Equal(("EUR", 700d, 40d, 740d), (eurSums.CurencyCode, eurSums.Konaklama ?? 0, eurSums.Transfer ?? 0, eurSums.EUR ?? 0));
            var lines = ReportScreen.Lines(report);
            Assert.Contains(lines, l => l.Length == 1 && l[0] == "Otel: Lara Palace");
            Assert.Contains(lines, l => l.Length == 1 && l[0] == "Misafirler: Anna Berg, Jan Berg");
            // The remark typed into te_Remark is printed twice.
            Assert.Equal(2, lines.Count(l => l.Length == 1 && l[0] == "Deniz manzaralı"));
            Assert.Contains(lines, l => l.Length == 1 && l[0] == "Otel Proforma - Alış");
            // the choices are kept for the next proforma of the side
            Assert.Equal("0", Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"Software\BelteTix").GetValue("ProformaShowAllRecord_18"));
        }

        /// <summary>A sale stay priced with an early-booking packet (30 % by 1 May) under a contract that
        /// is paid a week before check-in.</summary>
        static ReservationDetail EarlyBookedStay(Currency eur, Action<ReservationDetail> more = null)
        {
            var hotel = ReportData.Hotel("Lara Palace");
            // A sale contract with OptionDay -7, so the balance falls due seven days before
            // check-in, as the payment test shows.
            var contract = new Contract { HotelId = hotel.RecId, BuySale = 1, PaymentDay = 0, OptionDay = -7 };
            contract.RecId = (int)BelteTixMain.rClient.UpdateContract(contract).RecId;
            // The early-booking packet asks for 30 percent by its PayDate.
            var eb = new Packet { ContractId = contract.RecId, HotelId = hotel.RecId, PacketName = "EB 30", PacketType = 1, PayPercent = 30, PayDate = new DateTime(2025, 5, 1) };
            eb.RecId = (int)BelteTixMain.rClient.UpdatePacket(eb).RecId;
            return ReportData.Reservation(ReportData.Operator("Sun Tours"), hotel, "V300", new DateTime(2025, 7, 1), 7, 2, more: d =>
            {
                d.SaleContractId = contract.RecId;
                d.InvoiceCalcControls = new List<InvoiceCalcControl> { Line(1, 1, 1000, eur), Line(1, 2, 100, eur) };
                // Seven daily rows of 1000/7 each tie every night to the packet, so the
                // accommodation is priced under it.
                d.ResDailyDetails = Enumerable.Range(0, 7).Select(i => new ResDailyDetail { BuySale = 1, PacketId = eb.RecId, PacketType = 1, StayDate = new DateTime(2025, 7, 1).AddDays(i), Amount = 1000 / 7d }).ToList();
                // Runs last so a caller can override anything set above.
                more?.Invoke(d);
            });
        }

        /// <summary>
        /// Rounds each amount to two places so the tuples compare against whole figures.
        /// </summary>
        static List<(string, double, DateTime?, double?, string)> Payments(XtraReport report)
            => Rows(report).Single().ProformaPaymentList.Select(p => (p.Type, Math.Round(p.Amount, 2), p.PayDate, p.Percent, p.Currency)).ToList();

        [Fact]
        public void ThePaymentPlanTakesTheDepositOfThePacketAndTheBalanceByTheContractsPaymentDay()
        {
            var eur = Money("EUR");
            var stay = EarlyBookedStay(eur);

            // Option 6 turns on the payment plan.
            var plan = Print(FromList(stay, 1), f => TestSession.Find<CheckedComboBoxEdit>(f, "checkedComboBoxEdit1").EditValue = "0, 1, 2, 3, 4, 6");
            Assert.IsType<_022_ProformaReportSale>(plan);
            // Worked example: 1000 accommodation plus 100 transfer is 1100. 30 % of that gives
            // 330, due on the packet's pay date. The remaining 70 % gives 770, due seven days
            // before check-in.
            Assert.Equal(new[] { ("1st Payment|EB 30", 330d, (DateTime?)new DateTime(2025, 5, 1), (double?)30, "EUR"), ("2nd Payment|EB 30", 770d, new DateTime(2025, 6, 24), 70, "EUR") }, Payments(plan));
            Assert.Contains(ReportScreen.Lines(plan), l => l.Contains("1st Payment|EB 30"));

            // the extras and transfers paid on their own (option 11)
            var split = Print(FromList(stay, 1), f => TestSession.Find<CheckedComboBoxEdit>(f, "checkedComboBoxEdit1").EditValue = "0, 1, 2, 3, 4, 6, 11");
            // With option 11 the 100 transfer becomes its own payment at 100 %, due on the balance
            // day. It sits under the "Other Services:" heading, while the first two payments are
            // labelled as accommodation.
            Assert.Contains(("Transfer", 100d, (DateTime?)new DateTime(2025, 6, 24), (double?)100, "EUR"), Payments(split));
            Assert.Equal("Other Services:", Rows(split).Single().ProformaPaymentList.Single(p => p.Type == "Transfer").PaymentType);
            Assert.All(Payments(split).Take(2), p => Assert.Equal("Accommodation|EB 30", p.Item1));

            // the options are kept for the next proforma of the side; without option 6 there is no payment plan
            Assert.Equal(3, Rows(Print(FromList(stay, 1))).Single().ProformaPaymentList.Count);
            // Printing with choices that lack 6 leaves ProformaPaymentList null rather than empty.
            Assert.Null(Rows(Print(FromList(stay, 1), f => TestSession.Find<CheckedComboBoxEdit>(f, "checkedComboBoxEdit1").EditValue = "0, 1, 2, 3, 4")).Single().ProformaPaymentList);
        }

        [Fact]
        public void AStayOfAPrivatePriceIsPaidWhollyOnItsOwnDueDay()
        {
            var eur = Money("EUR");
            var stay = EarlyBookedStay(eur, d =>
            {
                // Marks the accommodation line as a private price and gives the stay its own sale
                // due date.
                d.InvoiceCalcControls[0].PrivatePrice = 1;
                d.SaleDueDate = new DateTime(2025, 6, 15);
            });

            var plan = Print(FromList(stay, 1), f => TestSession.Find<CheckedComboBoxEdit>(f, "checkedComboBoxEdit1").EditValue = "0, 1, 2, 3, 4, 6");

            // The 30/70 split into 330 and 770 is kept; only the due dates change.
            Assert.Equal(new[] { 330d, 770d }, Payments(plan).Select(p => p.Item2));
            // Both parts move to the stay's due date, replacing the packet's pay date and the
            // contract's balance day.
            Assert.All(Payments(plan), p => Assert.Equal(new DateTime(2025, 6, 15), p.Item3));
        }

        [Fact]
        public void TheSaleProformaOfACheckinPeriodSumsTheOperatorsStaysByCurrency()
        {
            var eur = Money("EUR");
            var usd = Money("USD");
            var sun = ReportData.Operator("Sun Tours");
            var other = ReportData.Operator("Blue Sky");
            var lara = ReportData.Hotel("Lara Palace");
            var kemer = ReportData.Hotel("Kemer Beach");
            var day = new DateTime(2025, 7, 1);
            ReportData.Reservation(sun, lara, "V1", day, 7, 2, sale: 500, more: d => d.SaleCurrencyId = eur.RecId);
            ReportData.Reservation(sun, kemer, "V2", day.AddDays(3), 7, 2, sale: 300, more: d => d.SaleCurrencyId = eur.RecId);
            // V3 is priced in USD through invoice lines: 200 accommodation and 25 of kind 4, which
            // lands under "Hotel Extra".
            ReportData.Reservation(sun, kemer, "V3", day.AddDays(5), 7, 2, more: d => d.InvoiceCalcControls = new List<InvoiceCalcControl> { Line(1, 1, 200, usd), Line(1, 4, 25, usd) });
            // V4 checks in 30 days later, outside the ten-day range, and V5 belongs to the other
            // operator, so neither is listed.
            ReportData.Reservation(sun, lara, "V4", day.AddDays(30), 7, 2, sale: 900, more: d => d.SaleCurrencyId = eur.RecId);
            ReportData.Reservation(other, lara, "V5", day, 7, 2, sale: 700, more: d => d.SaleCurrencyId = eur.RecId);

            // An empty filter, as the ribbon item opens it; side, operator and check-in range are
            // then set on the screen.
            var report = Print(new _018_ProformaFilter(), f =>
            {
                // Index 1 of radioGroup2 picks the sale side, which yields
                // _022_ProformaReportSale.
                TestSession.Find<RadioGroup>(f, "radioGroup2").SelectedIndex = 1;
                TestSession.Find<SearchLookUpEdit>(f, "OperatorsearchLookUpEdit1").EditValue = sun.RecId;
                TestSession.Find<DateEdit>(f, "ciBeg").DateTime = day;
                TestSession.Find<DateEdit>(f, "CiEnd").DateTime = day.AddDays(10);
            });

            var sale = Assert.IsType<_022_ProformaReportSale>(report);
            // Rows are grouped by hotel in name order, so V2 and V3 of the one hotel come ahead of
            // V1.
            Assert.Equal(new[] { "Kemer Beach", "Kemer Beach", "Lara Palace" }, Rows(report).Select(r => r.HotelName));
            Assert.Equal(new[] { "V2", "V3", "V1" }, Rows(report).Select(r => r.Voucher));
            // the grand totals: the header, then a row for each currency of the stays
            var totals = Enumerable.Range(0, sale.xrTable7.Rows.Count).Select(i => sale.xrTable7.Rows[i]).Select(r => Enumerable.Range(0, r.Cells.Count).Select(c => r.Cells[c].Text.Trim()).ToArray()).ToList();
            Assert.Equal(new[] { "Konaklama", "Transfer", "Extra", "Hotel Extra", "İndirim", "Handling Fee", "Döviz", "Toplam" }, totals[0]);
            // USD is 200 + 25 = 225 and EUR is 500 + 300 = 800 from V1 and V2, with empty columns
            // printed as 0,00.
            Assert.Equal(new[] { "200", "0,00", "0,00", "25", "0,00", "0,00", "USD", "225" }, totals[1]);
            Assert.Equal(new[] { "800", "0,00", "0,00", "0,00", "0,00", "0,00", "EUR", "800" }, totals[2]);
            // Exactly one row per currency after the header, so the excluded V4 and V5 add
            // nothing.
            Assert.Equal(3, totals.Count);
            Assert.Contains(ReportScreen.Lines(report), l => l.Length == 1 && l[0] == "Genel Toplam");
        }

        [Fact]
        public void TheProformaTakesTheFocusedStayTheWholeReservationOrItsStaysAtTheHotel()
        {
            var eur = Money("EUR");
            var lara = ReportData.Hotel("Lara Palace");
            var kemer = ReportData.Hotel("Kemer Beach");
            var first = ReportData.Reservation(ReportData.Operator("Sun Tours"), lara, "V1", new DateTime(2025, 7, 1), 3, 2, cost: 300, more: d => d.BuyCurrencyId = eur.RecId);
            // The second and third stays of the same reservation, at the other hotel and then back
            // at the first stay's hotel.
            var second = ReportData.Stay(first, kemer, new DateTime(2025, 7, 4), 4, 2, d => { d.BuyAmount = 400; d.BuyCurrencyId = eur.RecId; });
            var third = ReportData.Stay(first, lara, new DateTime(2025, 7, 8), 2, 2, d => { d.BuyAmount = 200; d.BuyCurrencyId = eur.RecId; });

            List<int> Listed(int scope)
            {
                // ParamradioGroup1 sets the scope, and each print starts from the first stay.
                var report = Print(FromList(first, 0), f => TestSession.Find<RadioGroup>(f, "ParamradioGroup1").SelectedIndex = scope);
                return Rows(report).Select(r => r.RecId).OrderBy(i => i).ToList();
            }
            // Scope 0 gives the focused stay alone and 1 the whole reservation. Scope 2 gives the
            // reservation's stays at the focused stay's hotel, here the first and third.
            Assert.Equal(new[] { first.RecId }, Listed(0));
            Assert.Equal(new[] { first.RecId, second.RecId, third.RecId }, Listed(1));
            Assert.Equal(new[] { first.RecId, third.RecId }, Listed(2));
        }

        [Fact]
        public void TheLocalValueOfTheStaysCurrencyTotalsShowsOnlyWhenAsked()
        {
            var eur = Money("EUR");
            // An EUR selling rate of 35, dated the day before check-in.
            BelteTixMain.rClient.UpdateExchangeRate(new List<ExchangeRate> { new ExchangeRate { CurrId = eur.RecId, ExchangeDate = new DateTime(2025, 6, 30), Selling = 35 } });
            var stay = ReportData.Reservation(ReportData.Operator("Sun Tours"), ReportData.Hotel("Lara Palace"), "V1", new DateTime(2025, 7, 1), 7, 2, sale: 100, more: d => d.SaleCurrencyId = eur.RecId);

            List<(string, double)> Totals(string options)
                => Rows(Print(FromList(stay, 1), f => TestSession.Find<CheckedComboBoxEdit>(f, "checkedComboBoxEdit1").EditValue = options))
                    .Single().ProformaDetTotals.Select(t => (t.Currency, t.Amount ?? 0)).ToList();
            // Without option 10 the per-currency totals are empty.
            Assert.Empty(Totals("0, 1, 2, 3, 4"));
            Assert.Equal(new[] { ("EUR", 100d) }, Totals("0, 1, 2, 3, 4, 10"));
            // Option 9 adds the local value: 100 EUR × 35 = 3500 TL.
            Assert.Equal(new[] { ("EUR", 100d), ("TL", 3500d) }, Totals("0, 1, 2, 3, 4, 9, 10"));
        }
    }
}
