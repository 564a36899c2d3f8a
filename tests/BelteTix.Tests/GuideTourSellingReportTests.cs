/*
 * Opens the guide tour selling filter screen as a modal form, sets its begin and end tour dates to
 * one day and clicks barButtonItem5 to preview the report, whose rows, period labels and totals
 * are then checked. Tickets are seeded through TourData before the screen opens. Listed repeats
 * the same open, filter and preview path for each filter, so each assertion sees a freshly opened
 * screen.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using BelteTix.Data;
using BelteTix.Reports;
using DevExpress.XtraEditors;
using Xunit;

namespace BelteTix.Tests
{
    /// <summary>_008_GuideTourSellingReport: the guides' tour sales of a tour period, opened as MainForm's
    /// ribbon item opens it.</summary>
    public class GuideTourSellingReportTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so ReportScreen.Start runs before every test
        /// method.
        /// </summary>
        public GuideTourSellingReportTests() { ReportScreen.Start(); }

        [Fact]
        public void TheListShowsTheTicketsOfThePeriodWithThePeriodAndTotals()
        {
            var tour = TourData.Tour();
            var day = DateTime.Today.AddDays(5);
            var date = TourData.Date(tour, day);
            TourData.Ticket(date, 3, 2);
            TourData.Ticket(date, 4);
            // The 6-adult ticket is nine days after the one-day period, so two rows are listed:
            // 3+4 = 7 adults and 2+0 = 2 children, the totals checked below.
            TourData.Ticket(TourData.Date(tour, day.AddDays(9)), 6);

            DevExpress.XtraReports.UI.XtraReport report = null;
            ReportData.Modal(new _008_GuideTourSellingReport(), f =>
            {
                TestSession.Find<DateEdit>(f, "TourDateBegin").DateTime = day;
                TestSession.Find<DateEdit>(f, "TourDateEnd").DateTime = day;
                // The report is caught inside the modal callback, while the form is still open;
                // Previewed hands back the report that the click shows.
                report = ReportScreen.Previewed(() => ReportScreen.Click(f, "barButtonItem5"));
            });

            var list = (_008_TourGuideSellingReportList)report;
            Assert.Equal(2, ((IList)list.DataSource).Count);
            Assert.Equal(day.ToShortDateString(), list.taribas.Text);
            Assert.Equal(day.ToShortDateString(), list.tarihbit.Text);
            Assert.Equal(new[] { "Pamukkale", "Pamukkale" }, ((IList)list.DataSource).Cast<TourGuideSell>().Select(r => r.TourName));
            // the total row: 7 adults, 2 children
            Assert.Contains(ReportScreen.Lines(report), l => l.Length >= 2 && l[0] == "7" && l[1] == "2");
        }

        /// <summary>The adults of the listed tickets (each ticket of the test has its own count), after <paramref name="filter"/> is set.</summary>
        static int[] Listed(DateTime day, Action<_008_GuideTourSellingReport> filter)
        {
            DevExpress.XtraReports.UI.XtraReport report = null;
            ReportData.Modal(new _008_GuideTourSellingReport(), f =>
            {
                TestSession.Find<DateEdit>(f, "TourDateBegin").DateTime = day;
                TestSession.Find<DateEdit>(f, "TourDateEnd").DateTime = day;
                filter(f);
                report = ReportScreen.Previewed(() => ReportScreen.Click(f, "barButtonItem5"));
            });
            // The adults are sorted, so the comparison does not depend on the report's row order.
            // Each test ticket has its own adult count, so the numbers name the tickets.
            return ((IList)report.DataSource).Cast<TourGuideSell>().Select(r => r.Adult).OrderBy(a => a).ToArray();
        }

        [Fact]
        public void TheCancelChoiceAndTheNamedFiltersNarrowTheSalesAndADeletedTicketIsNeverListed()
        {
            var day = DateTime.Today.AddDays(5);
            var eur = TourData.Euro();
            var usd = new Currency { CurencyCode = "USD", CurrencyName = "Dolar" };
            // The service returns the stored record's id, which is written back so that the USD
            // value set in the lookup later matches it.
            usd.RecId = (int)BelteTixMain.rClient.UpdateCurrency(usd).RecId;
            BelteTixMain.currencyList = BelteTixMain.rClient.GetCurrencylist();
            var pamukkale = TourData.Tour();
            var rodos = TourData.Tour("ROD", "Rodos");
            rodos.Code1 = "GR";
            BelteTixMain.rClient.UpdateTour(rodos);
            // The group holds only Pamukkale, and it is the single "Tur" group that the group
            // filter reads back.
            var culture = new FormGroup { FormName = "Tur", GroupName = "Kültür", FormGroupDetails = new List<FormGroupDetail> { new FormGroupDetail { FormId = pamukkale.RecId } } };
            BelteTixMain.rClient.UpdateFormGroup(culture);
            // Every ticket is on the same day, with serial "A" and ticket number 10 + adults, so
            // the adult count identifies it; more runs last and can add or override fields.
            Ticket Sold(Tour tour, int adult, Currency currency, Action<Ticket> more = null) => TourData.Ticket(TourData.Date(tour, day), adult, 0, null, t =>
            {
                t.Currency = currency.RecId; t.Serial = "A"; t.TicketNo = 10 + adult;
                more?.Invoke(t);
            });
            Sold(pamukkale, 1, eur);
            Sold(pamukkale, 2, usd);
            Sold(rodos, 3, eur);
            Sold(rodos, 4, eur, t => t.CancelAdult = 4);
            Sold(pamukkale, 5, eur, t => t.Deleted = 1);

            // the screen picks the first currency (EUR) and "Listelenmesin": the cancelled ticket is left out, "Sadece İptaller" lists it alone
            Assert.Equal(new[] { 1, 3 }, Listed(day, f => { }));
            Assert.Equal(new[] { 4 }, Listed(day, f => TestSession.Find<RadioGroup>(f, "radioGroup1").SelectedIndex = 2));
            // With index 0 and USD chosen, only ticket 2 is in that currency.
            Assert.Equal(new[] { 2 }, Listed(day, f => { TestSession.Find<RadioGroup>(f, "radioGroup1").SelectedIndex = 0; TestSession.Find<LookUpEdit>(f, "CurrlookUpEdit1").EditValue = usd.RecId; }));
            // The group lookup is set after simpleButton5 is clicked. The group holds only
            // Pamukkale, whose EUR tickets are 1 and the deleted 5, so only 1 is listed.
            Assert.Equal(new[] { 1 }, Listed(day, f =>
            {
                TestSession.Find<SimpleButton>(f, "simpleButton5").PerformClick();
                TestSession.Find<LookUpEdit>(f, "TurGrouplookUpEdit1").EditValue = BelteTixMain.rClient.GetFormGroupList("Tur").Single().RecId;
            }));
            // GR matches Rodos, whose tickets are 3 and the cancelled 4; 4 stays out, as in the
            // default case.
            Assert.Equal(new[] { 3 }, Listed(day, f => TestSession.Find<TextEdit>(f, "code1TextEdit").Text = "GR"));
            // Ticket number 11 is 10 + 1, so with serial A only the one-adult ticket matches.
            Assert.Equal(new[] { 1 }, Listed(day, f => { TestSession.Find<TextEdit>(f, "SeritextEdit1").Text = "A"; TestSession.Find<TextEdit>(f, "NotextEdit2").EditValue = 11; }));
        }
    }
}
