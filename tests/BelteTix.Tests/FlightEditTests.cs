using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BelteTix.Data;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using Xunit;
using static BelteTix.Tests.ResStopSaleListTests;

namespace BelteTix.Tests
{
    /// <summary>The flight card as the flight list (MainForm's ribbon item) opens it for a new flight: the
    /// flight's code, dates, company, airports and remark stored; a reversed date range refused.</summary>
    public class FlightEditTests
    {
        static (FlightCompany company, Region from, Region to) Setup()
        {
            TestSession.Start();
            BelteTixMain.oProgress = new ProgessDialog();
            TestSession.Grant("Flights");
            ReservationListTests.CodeCaptions("Flights");
            var company = new FlightCompany { Code = "XQ", Name = "SunExpress" };
            company.RecId = BelteTixMain.rClient.UpdateFlightCompany(company).RecId;
            var from = new Region { RegionCode = "FRA", RegionName = "Frankfurt", AirPort = 1 };
            from.RecId = BelteTixMain.rClient.UpdateRegion(from).RecId;
            var to = new Region { RegionCode = "AYT", RegionName = "Antalya", AirPort = 1 };
            to.RecId = BelteTixMain.rClient.UpdateRegion(to).RecId;
            BelteTixMain.regionList = BelteTixMain.rClient.GetRegionlist();
            return (company, from, to);
        }

        static List<string> SaveNew(string code, DateTime begin, DateTime end, FlightCompany company, Region from, Region to)
        {
            using (var list = new FlightList())
            {
                list.Show();
                return Dialogs.Answer(DialogResult.Yes, () => list.newItem.PerformClick(), card =>
                {
                    Field<TextEdit>(card, "textEdit1").EditValue = code;
                    Field<DateEdit>(card, "dateEdit1").EditValue = begin;
                    Field<DateEdit>(card, "dateEdit2").EditValue = end;
                    Field<SearchLookUpEdit>(card, "searchLookUpEdit1").EditValue = company.RecId;
                    Field<SearchLookUpEdit>(card, "searchLookUpEdit2").EditValue = from.RecId;
                    Field<SearchLookUpEdit>(card, "searchLookUpEdit3").EditValue = to.RecId;
                    Field<MemoEdit>(card, "memoEdit1").EditValue = "Morning rotation";
                    Field<BarButtonItem>(card, "barButtonItem1").PerformClick();
                    if (!card.IsDisposed)
                        card.Close();
                });
            }
        }

        [Fact]
        public void A_new_flight_is_stored_with_its_code_dates_company_airports_and_remark()
        {
            var (company, from, to) = Setup();
            Assert.Equal(new[] { "Kaydı Onaylıyor Musunuz?" }, SaveNew("XQ 960", new DateTime(2031, 5, 1), new DateTime(2031, 10, 31), company, from, to));

            var flight = Assert.Single(BelteTixMain.rClient.GetFlightList("", 0).Where(f => f.FlightCode == "XQ 960"));
            Assert.Equal((new DateTime(2031, 5, 1), new DateTime(2031, 10, 31), company.RecId, from.RecId, to.RecId, "Morning rotation"),
                (flight.BeginDate.Value, flight.EndDate.Value, flight.FlightCompanyId.Value, flight.FromId.Value, flight.ToId.Value, flight.Remark));
            Assert.True(flight.Authority > 0);
        }

        [Fact]
        public void A_flight_with_its_dates_reversed_is_refused()
        {
            var (company, from, to) = Setup();
            Assert.Contains("Bitiş Tarihi başlangıç tarihinden kücük olamaz", SaveNew("XQ 961", new DateTime(2031, 10, 31), new DateTime(2031, 5, 1), company, from, to));
            Assert.DoesNotContain(BelteTixMain.rClient.GetFlightList("", 0), f => f.FlightCode == "XQ 961");
        }
    }
}
