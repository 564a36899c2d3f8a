/*
 * Tests TourGuideFilter. A tour date is stored with tour vehicles, their tickets and the links
 * between them, then the filter is opened modally. It previews either the day's guide list or the
 * by-code list of the vehicles set by the opener. Assertions read the report's type, its
 * DataSource and the lines ReportScreen prints.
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
    /// <summary>TourGuideFilter: the tour guide list of the tour vehicles of a day, opened as MainForm's
    /// ribbon item opens it.</summary>
    public class TourGuideFilterTests
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so ReportScreen.Start runs before every test.
        /// </summary>
        public TourGuideFilterTests() { ReportScreen.Start(); }

        [Fact]
        public void TheGuideListShowsEachTourVehicleOfTheDayWithItsMeetingPlaceTimeAndDriver()
        {
            var date = TourData.Date(TourData.Tour(), DateTime.Today);
            var hotel = ReportData.Hotel("Lara Palace");
            var op = ReportData.Operator("Sun Tours");
            // OP-1 meets at the hotel's gate at 09:30 with its driver
            int place = BelteTixMain.rClient.UpdateMeetingPlace(new MeetingPlace { MeetingPlaceCode = "GATE", Remark = "Otel önü" }).RecId;
            // The driver and meeting place get their ids from the store. Only OP-1 is given them;
            // OP-2 keeps none.
            int driver = BelteTixMain.rClient.UpdateDriver(new Driver { DriverCode = "ALI", DriverName = "Ali Veli" }).RecId;
            (BelteTixMain.DriverList, BelteTixMain.MeetingPlaceList) = (BelteTixMain.rClient.GetDriverlist(), BelteTixMain.rClient.GetMeetingPlacelist());
            // Each vehicle gets one ticket of its adults, 3 and 5, sold today at the hotel and
            // operator. A TourVehicleTicket links the ticket to the vehicle, making 8 adults in
            // all.
            foreach (var (code, adult) in new[] { ("OP-1", 3), ("OP-2", 5) })
            {
                var job = new TourVehicle { TourDateId = date.RecId, OperationCode = code, Adult = adult, BeginDate = DateTime.Today, EndDate = DateTime.Today };
                // The tuple sets all three fields only for OP-1; 9.5 hours after midnight is
                // 09:30.
                if (code == "OP-1") (job.MeetingPlaceId, job.MeetingTime, job.DriverId) = (place, DateTime.Today.AddHours(9.5), driver);
                int vehicle = (int)BelteTixMain.rClient.UpdateTourVehicle(job).RecId;
                var ticket = TourData.Ticket(date, adult, 0, DateTime.Today, t => { t.Hotel = hotel.RecId; t.Operator = op.RecId; });
                BelteTixMain.rClient.UpdateTourVehicleTicketList(new System.Collections.Generic.List<TourVehicleTicket> { new TourVehicleTicket { TourVehicle = vehicle, TicketId = ticket.RecId } }, null, 0);
            }

            DevExpress.XtraReports.UI.XtraReport report = null;
            var shown = ReportData.Modal(new TourGuideFilter(), f =>
            {
                TestSession.Find<DateEdit>(f, "dateDateEdit").DateTime = DateTime.Today;
                TestSession.Find<DateEdit>(f, "dateDateEdit2").DateTime = DateTime.Today;
                // Index 0 with barButtonItem5 previews the daily guide list over the one-day
                // period.
                TestSession.Find<RadioGroup>(f, "radioGroup1").SelectedIndex = 0;
                report = ReportScreen.Previewed(() => ReportScreen.Click(f, "barButtonItem5"));
            });

            // No message box was shown during the run.
            Assert.Empty(shown);
            Assert.IsType<_001_TourGuideReport1>(report);
            Assert.Equal(2, ((IList)report.DataSource).Count);
            var lines = ReportScreen.Lines(report);
            Assert.Contains(lines, l => l.Length > 0 && l[0] == "OP-1" && l.Contains("Otel önü") && l.Contains("Ali Veli"));
            Assert.Equal(DateTime.Today.AddHours(9.5), ((IList)report.DataSource).Cast<TourVehicle>().Single(v => v.OperationCode == "OP-1").MeetingTime);
            Assert.Contains(lines, l => l.Length > 0 && l[0] == "OP-2");
            // A line of three cells starting with 8 carries the 3 + 5 adults of both vehicles.
            Assert.Contains(lines, l => l.Length == 3 && l[0] == "8");
        }

        [Fact]
        public void TheListByCodeShowsTheTourVehiclesTheOpenerChose()
        {
            var date = TourData.Date(TourData.Tour(), DateTime.Today);
            int first = (int)BelteTixMain.rClient.UpdateTourVehicle(new TourVehicle { TourDateId = date.RecId, OperationCode = "OP-1" }).RecId;
            int second = (int)BelteTixMain.rClient.UpdateTourVehicle(new TourVehicle { TourDateId = date.RecId, OperationCode = "OP-2" }).RecId;

            DevExpress.XtraReports.UI.XtraReport report = null;
            // TourVehicleId gets the comma-joined ids, such as "12,13". No dates are set, since
            // index 1 with barButtonItem3 reports by those codes.
            ReportData.Modal(new TourGuideFilter { TourVehicleId = first + "," + second }, f =>
            {
                TestSession.Find<RadioGroup>(f, "radioGroup1").SelectedIndex = 1;
                report = ReportScreen.Previewed(() => ReportScreen.Click(f, "barButtonItem3"));
            });

            Assert.IsType<_039_TourGuideReportByCode>(report);
            // The rows come back in the order of the ids given.
            Assert.Equal(new[] { first, second }, ((IList)report.DataSource).Cast<TourCombine>().Select(c => c.TourVehicleId));
        }
    }
}
