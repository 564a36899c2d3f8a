/*
 * Tests the screen that compares two seasons' contract periods for one hotel room. Each test
 * stores its seasons, contracts and packets through BelteTixMain.rClient, fills the screen's
 * lookups, clicks barButtonItem5 and then checks either the exported workbook's cells or the
 * message boxes shown. The constructor starts the test session before each test, so the Season and
 * Contract helpers can reach the service. The first season's contract has two periods with
 * different prices, and the second season's contract has one, so the expected averages and the
 * percentage difference can be traced by hand.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BelteTix.Data;
using BelteTix.Reports;
using DevExpress.XtraEditors;
using Xunit;

namespace BelteTix.Tests
{
    /// <summary>_059_SeasonCompareFilter: two seasons' contract periods of one hotel room side by side in Excel.</summary>
    public class SeasonCompareFilterTests
    {
        /// <summary>
        /// xUnit builds a new instance for each fact, so every test begins with a freshly started
        /// session.
        /// </summary>
        public SeasonCompareFilterTests() { TestSession.Start(); }

        static Season Season(string code)
        {
            var s = new Season { Code = code, Remark = code };
            // The service returns the stored record, whose RecId is copied back. SeasonList is
            // then reloaded so the screen's season lookups include the new season.
            s.RecId = (int)BelteTixMain.rClient.UpdateSeason(s).RecId;
            BelteTixMain.SeasonList = BelteTixMain.rClient.GetSeasonlist();
            return s;
        }

        /// <summary>A buying contract of the season for the hotel of ContractsData.StoreSunset (ContractsData.StoreContract)
        /// with its room priced by period, and one early-booking packet.</summary>
        static Contract Contract(ContractsData.Sunset s, Season season, params (DateTime begin, DateTime end, double price)[] periods)
        {
            // StoreContract hands over the contract before it is stored. This callback ties the
            // contract to the season and gives it one room type, the hotel's room, with one price
            // per given period.
            var c = ContractsData.StoreContract(s, contract =>
            {
                (contract.SeasonId, contract.Remark) = (season.RecId, season.Code + " alış");
                contract.ContractRoomTypes = new List<ContractRoomType> { new ContractRoomType
                {
                    HotelRoomTypeId = s.Room.RecId,
                    ContractPeriods = periods.Select(p => new ContractPeriod { BeginDate = p.begin, EndDate = p.end, BasicRoomPrice = p.price, AccommodationType = 0 }).ToList(),
                } };
            });
            // Packet dates follow the first period. For c1, which begins 1 May 2024, sales end on
            // 1 March 2024 and payment falls on 1 April 2024.
            BelteTixMain.rClient.UpdatePacket(new Packet { ContractId = c.RecId, PacketType = 1, PacketPercent = 10, SalesDateEnd = periods[0].begin.AddMonths(-2), PayDate = periods[0].begin.AddMonths(-1), PayPercent = 30 });
            return c;
        }

        [Fact]
        public void TheExcelSheetComparesTheAverageRoomPriceOfTwoSeasons()
        {
            var sun = ContractsData.StoreSunset();
            var (hotel, room) = (sun.Hotel, sun.Room);
            var s1 = Season("S24");
            var s2 = sun.Season;
            // The end date minus the begin date gives 10 days at 100 and 20 days at 130. That is
            // 30 days and 1000 + 2600 = 3600, which the sheet asserts below.
            var c1 = Contract(sun, s1, (new DateTime(2024, 5, 1), new DateTime(2024, 5, 11), 100), (new DateTime(2024, 5, 11), new DateTime(2024, 5, 31), 130));
            var c2 = Contract(sun, s2, (new DateTime(2025, 5, 1), new DateTime(2025, 5, 31), 132));

            ClosedXML.Excel.XLWorkbook book = null;
            ReportData.Modal(new _059_SeasonCompareFilter(), f =>
            {
                TestSession.Find<LookUpEdit>(f, "le_Hotel").EditValue = hotel.RecId;
                TestSession.Find<LookUpEdit>(f, "le_Season").EditValue = s1.RecId;
                TestSession.Find<LookUpEdit>(f, "le_Contract").EditValue = c1.RecId;
                TestSession.Find<LookUpEdit>(f, "le_RoomType").EditValue = room.RecId;
                // While only the first side is filled, the export button stays disabled.
                Assert.False(ReportScreen.Field<DevExpress.XtraBars.BarItem>(f, "barButtonItem5").Enabled);
                TestSession.Find<LookUpEdit>(f, "le_Season2").EditValue = s2.RecId;
                TestSession.Find<LookUpEdit>(f, "le_Contract2").EditValue = c2.RecId;
                TestSession.Find<LookUpEdit>(f, "le_RoomType2").EditValue = room.RecId;
                // ReportScreen.Excel returns the workbook that the click produces.
                book = ReportScreen.Excel(() => ReportScreen.Click(f, "barButtonItem5"));
            });

            var ws = book.Worksheet(1);
            Assert.Equal("Sunset Beach", ws.Cell(1, 1).GetString());
            Assert.Equal("Double - AI", ws.Cell(2, 1).GetString());
            Assert.Equal("S24", ws.Cell(3, 1).GetString());
            // season 1: 10 days at 100 and 20 days at 130 = 3600 over 30 days, average 120
            Assert.Equal(30, ws.Cell(6, 4).GetValue<double>());
            Assert.Equal(3600, ws.Cell(8, 4).GetValue<double>());
            Assert.Equal(120, ws.Cell(9, 4).GetValue<double>());
            // season 2: 30 days at 132; 10 % dearer
            Assert.Equal(132, ws.Cell(18, 4).GetValue<double>());
            // The second season's average of 132 against the first season's 120 gives (132 − 120)
            // / 120 = 0.1, compared to three decimal places.
            Assert.Equal(0.1, ws.Cell(20, 4).GetValue<double>(), 3);
            Assert.Equal(10, ws.Cell(23, 3).GetValue<double>());
        }

        [Fact]
        public void WithoutTheRoomTypesOfBothSidesItSaysThePeriodsAreMissing()
        {
            var hotel = ReportData.Hotel("Sunset Beach");
            var shown = ReportData.Modal(new _059_SeasonCompareFilter(), f =>
            {
                TestSession.Find<LookUpEdit>(f, "le_Hotel").EditValue = hotel.RecId;
                // The button is enabled by hand so the click reaches the screen's own check. With
                // no season, contract or room type chosen, that check finds no periods.
                ReportScreen.Field<DevExpress.XtraBars.BarItem>(f, "barButtonItem5").Enabled = true;
                ReportScreen.Click(f, "barButtonItem5");
            });
            // Modal returns the texts of the message boxes shown while the callback runs. Here
            // there is exactly one.
            Assert.Equal(new[] { "Periyotlar bulunamadı" }, shown);
        }
    }
}
