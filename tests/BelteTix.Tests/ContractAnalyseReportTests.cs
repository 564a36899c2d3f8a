/*
 * Checks the contract analysis sheet written to Excel. Store writes a hotel, a market, an
 * operator, a buying contract with a quota and one reservation through the client. Fill then picks
 * them on the form, fetching the contracts before it picks one. Clicking the report button yields
 * a workbook whose per-day rows are compared. The second test checks the messages the form shows
 * when filters or the adult count are missing, in the order they appear.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BelteTix.Data;
using BelteTix.Reports;
using DevExpress.XtraEditors;
using Xunit;

namespace BelteTix.Tests
{
    /// <summary>ContractAnalyseReport: a hotel room's quota, rooms sold and contract prices by day over a
    /// period, written to Excel, opened as MainForm's ribbon item opens it.</summary>
    public class ContractAnalyseReportTests
    {
        /// <summary>
        /// xunit builds a new instance for each test, so TestSession.Start runs before every test.
        /// </summary>
        public ContractAnalyseReportTests() { TestSession.Start(); }

        /// <summary>
        /// A fixed day keeps the sheet's day headers (10-06, 11-06, 12-06) and the contract periods
        /// the same on every run.
        /// </summary>
        static readonly DateTime Day = new DateTime(2025, 6, 10);

        class Setup { public Hotel Hotel; public Season Season; public Market Market; public Board Board; public HotelRoomType Room; public int Contract; }

        /// <summary>The hotel of ContractsData.StoreSunset (prices in its currency, USD) with a buying contract of the
        /// season for the market: a double room on AI at 100 a night for two adults (x1), a quota of 5 rooms over
        /// three days; one room booked for the first two nights.</summary>
        static Setup Store()
        {
            var sun = ContractsData.StoreSunset();
            var s = new Setup { Hotel = sun.Hotel, Season = sun.Season, Board = sun.Board, Room = sun.Room };
            // The hotel's prices are to be read in USD, so its currency is set before it is stored
            // again.
            sun.Hotel.CurrencyId = sun.Usd.RecId;
            BelteTixMain.rClient.UpdateHotel(sun.Hotel);
            // The hotel list is fetched again after the update, so the form's lookups see the
            // changed hotel.
            BelteTixMain.hotelList = BelteTixMain.rClient.GetHotellist();
            s.Market = new Market { Code = "DE", Remark = "Almanya" };
            s.Market.RecId = (int)BelteTixMain.rClient.UpdateMarket(s.Market).RecId;
            // The market list is fetched again so the new market can be picked in le_Market.
            BelteTixMain.MarketList = BelteTixMain.rClient.GetMarketlist();
            var op = ReportData.Operator("Sun Tours", s.Market.RecId);
            s.Contract = ContractsData.StoreContract(sun, contract =>
            {
                contract.Remark = "S25 alış";
                contract.ContractMarkets = new List<ContractMarket> { new ContractMarket { MarketId = s.Market.RecId } };
                // The quota runs from Day to Day + 2, three days of 5 rooms each, which gives the
                // sheet's Allocation Total of 5, 5, 5.
                contract.ContractQuotas = new List<ContractQuota> { new ContractQuota { BeginDate = Day, EndDate = Day.AddDays(2), Quota = 5, ContQuotaRooms = new List<ContQuotaRoom> { new ContQuotaRoom { RoomTypeId = s.Room.RecId } } } };
                contract.ContractRoomTypes = new List<ContractRoomType> { new ContractRoomType
                {
                    HotelRoomTypeId = s.Room.RecId,
                    AccommodationTypes = new List<AccommodationType> { new AccommodationType { Adult = 2, Multiplier = 1 } },
                    ContractPeriods = new List<ContractPeriod> { new ContractPeriod { BeginDate = Day.AddDays(-10), EndDate = Day.AddDays(20), BasicRoomPrice = 100 } },
                } };
            }).RecId;
            // One room booked from Day for two nights gives Total Used 1, 1, 0, so Total Free is 5
            // − 1 = 4, 4 and then 5.
            ReportData.Reservation(op, s.Hotel, "V1", Day, 2, 2, more: d => d.RoomTypeId = s.Room.RecId);
            return s;
        }

        static void Fill(ContractAnalyseReport f, Setup s)
        {
            TestSession.Find<LookUpEdit>(f, "le_Hotel").EditValue = s.Hotel.RecId;
            TestSession.Find<LookUpEdit>(f, "le_Season").EditValue = s.Season.RecId;
            TestSession.Find<LookUpEdit>(f, "le_Market").EditValue = s.Market.RecId;
            TestSession.Find<RadioGroup>(f, "rg_BuySale").SelectedIndex = 0;
            // The contract is picked only after the fetch click, and it is picked by the stored
            // contract's id.
            TestSession.Find<SimpleButton>(f, "sb_GetContract").PerformClick();
            TestSession.Find<LookUpEdit>(f, "le_Contract").EditValue = s.Contract;
            TestSession.Find<LookUpEdit>(f, "le_RoomType").EditValue = s.Room.RecId;
            TestSession.Find<LookUpEdit>(f, "le_Board").EditValue = s.Board.RecId;
            TestSession.Find<DateEdit>(f, "de_BeginDate").DateTime = Day;
            TestSession.Find<DateEdit>(f, "de_EndDate").DateTime = Day.AddDays(3);
            TestSession.Find<DateEdit>(f, "de_SalesDate").DateTime = Day.AddDays(-30);
        }

        [Fact]
        public void TheSheetShowsTheQuotaRoomsSoldAndContractPriceOfEachDay()
        {
            var s = Store();
            ClosedXML.Excel.XLWorkbook book = null;
            var shown = ReportData.Modal(new ContractAnalyseReport(), f =>
            {
                Fill(f, s);
                // Two adults match the accommodation with Adult = 2 and multiplier 1, so the net
                // price is 100 × 1 = 100 on each day.
                TestSession.Find<SpinEdit>(f, "se_Pax").EditValue = 2m;
                book = ReportScreen.Excel(() => ReportScreen.Click(f, "barButtonItem5"));
            });

            Assert.Empty(shown);
            var ws = book.Worksheet(1);
            // Row 2 holds the room and board in columns 1 and 2 and the day headers from column 4;
            // column 3 is not checked.
            Assert.Equal(new[] { "Double", "All inclusive", "10-06", "11-06", "12-06" }, new[] { 1, 2, 4, 5, 6 }.Select(c => ws.Cell(2, c).GetString()));
            // Finds the single row captioned in column 2 and reads columns 4 to 6, one per quota
            // day. Single throws if the caption is missing or appears twice.
            string[] Line(string caption) => ws.RowsUsed().Single(r => r.Cell(2).GetString() == caption).Cells(4, 6).Select(c => c.GetString()).ToArray();
            Assert.Equal(new[] { "5", "5", "5" }, Line("Allocation Total"));
            Assert.Equal(new[] { "1", "1", "0" }, Line("Total Used"));
            Assert.Equal(new[] { "4", "4", "5" }, Line("Total Free"));
            Assert.Equal(new[] { "100", "100", "100" }, Line("Contract Net Price"));
        }

        [Fact]
        public void TheAnalysisNeedsItsFiltersFilledAndTheContractsFetched()
        {
            var s = Store();
            var shown = ReportData.Modal(new ContractAnalyseReport(), f =>
            {
                // Fetching with nothing picked shows the first message, and the report button
                // stays disabled.
                TestSession.Find<SimpleButton>(f, "sb_GetContract").PerformClick();
                Assert.False(ReportScreen.Field<DevExpress.XtraBars.BarItem>(f, "barButtonItem5").Enabled);
                Fill(f, s);
                // no adults given
                ReportScreen.Click(f, "barButtonItem5");
            });
            // The missing filters' message comes first, then the missing adult count's message
            // from the click after Fill.
            Assert.Equal(new[] { "Otel Market Sezon seçiniz", "Yetişkin seçiniz" }, shown);
        }
    }
}
