/*
 * Drives the guides' commission report through its filter form. Sell and Currency store tickets
 * and their commission rows through BelteTixMain.rClient before the form opens. ReportData.Modal
 * then shows the form and runs the clicks, and it returns the messages the form showed. The first
 * test checks the previewed report's rows, its cross table's data source and one printed line. The
 * second test checks the messages shown for a missing date and for no rows.
 */
using System;
using System.Collections;
using System.Linq;
using BelteTix.Data;
using BelteTix.Reports;
using DevExpress.XtraEditors;
using Xunit;

namespace BelteTix.Tests
{
    /// <summary>_055_CommissionReportFilter: the guides' commission rows of the sold tickets, with their
    /// totals by currency and type in a cross table, opened as MainForm's ribbon item opens it.</summary>
    public class CommissionReportFilterTests
    {
        /// <summary>
        /// xunit builds a new instance of the class for each test, so ReportScreen.Start runs
        /// before every test.
        /// </summary>
        public CommissionReportFilterTests() { ReportScreen.Start(); }

        /// <summary>A ticket sold in the currency with a commission row of the type and amount.</summary>
        static void Sell(TourDate date, int guide, Currency currency, int commissionType, int amount)
        {
            int id = TourData.Ticket(date, 2, 0, DateTime.Today, t => { t.Guide = guide; t.Currency = currency.RecId; }).RecId;
            // The commission row is tied to the ticket by the id just stored, while the guide and
            // currency are set on the ticket itself.
            BelteTixMain.rClient.UpdateTicketCommission(new TicketCommission { TickecId = id, Amount = amount, Commission = new Commission { CommissionType = commissionType } });
        }

        static Currency Currency(string code)
        {
            var c = new Currency { CurencyCode = code };
            // The stored id is written back onto the object, so Sell can set a ticket's currency
            // by it.
            c.RecId = (int)BelteTixMain.rClient.UpdateCurrency(c).RecId;
            return c;
        }

        [Fact]
        public void TheReportTotalsTheCommissionRowsByTypeAndCurrencyWithTheTotalsTable()
        {
            // the commission types MainForm_Load lists
            BelteTixMain.CommissionTypeList = new System.Collections.Generic.List<CommissionType>
            {
                new CommissionType { Id = 0, Remark = "Satan Rehber" }, new CommissionType { Id = 1, Remark = "Şef Rehber" },
            };
            var eur = Currency("EUR");
            var date = TourData.Date(TourData.Tour(), DateTime.Today.AddDays(2));
            // Type 0 gets 10 + 15 = 25 and type 1 gets 5, all in EUR, which are the two rows the
            // report is expected to hold.
            Sell(date, 11, eur, 0, 10);
            Sell(date, 11, eur, 0, 15);
            Sell(date, 12, eur, 1, 5);

            DevExpress.XtraReports.UI.XtraReport report = null;
            var shown = ReportData.Modal(new _055_CommissionReportFilter(), f =>
                report = ReportScreen.Previewed(() => ReportScreen.Click(f, "barButtonItem5")));

            // An empty list means the form showed no message, so the filters passed and rows were
            // found.
            Assert.Empty(shown);
            var rows = ((IList)report.DataSource).Cast<CommissionTotal>().ToList();
            Assert.Equal(new[] { ("Satan Rehber", "EUR", 25d), ("Şef Rehber", "EUR", 5d) }, rows.Select(r => (r.CommTypeStr, r.CommCurrency, r.CommAmount)));
            var crossTab = ((_055_CommissionReport)report).xrCrossTab1;
            Assert.IsType<System.Collections.Generic.List<CommissionReportTotalsDto>>(crossTab.DataSource);
            // The printed amount reads 25, without the decimals that the double 25d carries in the
            // data source.
            Assert.Equal(new[] { "Satan Rehber", "EUR", "25" }, ReportScreen.Line(report, "Satan Rehber"));
        }

        [Fact]
        public void WithoutADateOrWithoutRowsNoReportIsShown()
        {
            var shown = ReportData.Modal(new _055_CommissionReportFilter(), f =>
            {
                // With no date the first click stops at the date message. The second click, with
                // today's date, gets the no-rows message because this test sells no ticket.
                TestSession.Find<DateEdit>(f, "SelDate1dateEdit6").EditValue = null;
                ReportScreen.Click(f, "barButtonItem5");
                TestSession.Find<DateEdit>(f, "SelDate1dateEdit6").DateTime = DateTime.Today;
                ReportScreen.Click(f, "barButtonItem5");
            });
            Assert.Equal(new[] { "Tur Tarihi ya da Satış Tarihi seçiniz", "Aradığınız kriterlere göre kayıt bulunamadı" }, shown);
        }
    }
}
