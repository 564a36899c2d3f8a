using System;
using System.Collections.Generic;
using System.Linq;
using BelteTix.Data;
using BelteTix.Reports;
using DevExpress.XtraEditors;
using Xunit;

namespace BelteTix.Tests
{
    /// <summary>_066_CalculatedPriceCatalog: the season's sale prices of an operator, by region and hotel,
    /// written to Excel (an INDEX sheet and a sheet per main region), opened as MainForm's ribbon item opens it.</summary>
    public class CalculatedPriceCatalogTests
    {
        public CalculatedPriceCatalogTests() { TestSession.Start(); }

        static readonly DateTime May = new DateTime(2025, 5, 1), June = new DateTime(2025, 6, 1);

        /// <summary>The hotel of ContractsData.StoreSunset, in Antalya (main region) / Kemer (sub-region), with a sale
        /// contract of the season for the operator: the double room on AI of ContractCatalogExcelTests.PricedRoom (periods
        /// of May, base 100, and June, base 120, for one adult x0.8, two adults x1 and two adults and a child x1.5), a
        /// minimum stay of 3 nights in May; then what <paramref name="more"/> stores for the hotel.</summary>
        static (Season season, Operator op) Catalogue(Action<ContractsData.Sunset> more = null)
        {
            var s = ContractsData.StoreSunset();
            var op = ReportData.Operator("Sun Tours");
            ContractsData.StoreContract(s, contract =>
            {
                contract.BuySale = 1;
                contract.ContractMinStays = new List<ContractMinStay> { new ContractMinStay { BeginDate = May, EndDate = May.AddDays(30), MinStay = 3 } };
                contract.ContractRoomTypes = new List<ContractRoomType> { ContractCatalogExcelTests.PricedRoom(s) };
            });
            more?.Invoke(s);
            return (s.Season, op);
        }

        [Fact]
        public void TheCatalogueListsEachRoomsPricesByPeriodUnderItsRegionAndHotel()
        {
            // a second sale contract of the hotel: the double for two adults in July (base 140), a minimum stay of 5 nights
            var july = new DateTime(2025, 7, 1);
            var (season, op) = Catalogue(s => ContractsData.StoreContract(s, contract =>
            {
                contract.BuySale = 1;
                contract.ContractMinStays = new List<ContractMinStay> { new ContractMinStay { BeginDate = july, EndDate = july.AddDays(30), MinStay = 5 } };
                contract.ContractRoomTypes = new List<ContractRoomType> { new ContractRoomType { HotelRoomTypeId = s.Room.RecId,
                    AccommodationTypes = new List<AccommodationType> { new AccommodationType { Adult = 2, Multiplier = 1 } },
                    ContractPeriods = new List<ContractPeriod> { new ContractPeriod { BeginDate = july, EndDate = july.AddDays(30), BasicRoomPrice = 140 } } } };
            }));

            ClosedXML.Excel.XLWorkbook book = null;
            var shown = ReportData.Modal(new _066_CalculatedPriceCatalog(), f =>
            {
                TestSession.Find<LookUpEdit>(f, "le_Season").EditValue = season.RecId;
                TestSession.Find<LookUpEdit>(f, "le_operator").EditValue = op.RecId;
                book = ReportScreen.Excel(() => ReportScreen.Click(f, "barButtonItem5"));
            });
            Assert.Empty(shown);

            var index = book.Worksheet("INDEX");
            Assert.Equal("Antalya", index.Cell(2, 2).GetString());
            Assert.Equal("Sunset Beach", index.Cell(5, 2).GetString());
            Assert.Equal("Kemer", index.Cell(5, 3).GetString());
            // the hotel's periods with their lowest price (one adult: 0.8 x the base)
            Assert.Equal(new[] { "01.05.2025", "31.05.2025", "80" }, new[] { index.Cell(5, 4).GetString(), index.Cell(6, 4).GetString(), index.Cell(7, 4).GetString() });
            Assert.Equal(new[] { "01.06.2025", "30.06.2025", "96" }, new[] { index.Cell(5, 5).GetString(), index.Cell(6, 5).GetString(), index.Cell(7, 5).GetString() });

            var ws = book.Worksheet("Antalya");
            Assert.Equal("Sunset Beach", ws.Cell(6, 2).GetString());
            Assert.Equal("Double\nAll inclusive", ws.Cell(9, 2).GetString());
            Assert.Equal(new[] { "100", "120" }, new[] { ws.Cell(11, 4).GetString(), ws.Cell(11, 5).GetString() });
            // one row per accommodation: its factor on the base, then its price in each period
            Assert.Equal(new[] { "1AD", 0.8.ToString("0.00"), "80", "96" }, Enumerable.Range(2, 4).Select(c => ws.Cell(12, c).GetString()));
            Assert.Equal(new[] { "2AD", 1.0.ToString("0.00"), "100", "120" }, Enumerable.Range(2, 4).Select(c => ws.Cell(13, c).GetString()));
            Assert.Equal(new[] { "2AD+1CHD", 1.5.ToString("0.00"), "150", "180" }, Enumerable.Range(2, 4).Select(c => ws.Cell(14, c).GetString()));
            Assert.Equal(new[] { "MINIMUM STAY", "", "3", "" }, Enumerable.Range(2, 4).Select(c => ws.Cell(15, c).GetString()));
            // the second contract's block below the first one's minimum stay: its July column, its price, its minimum stay
            Assert.Equal(new[] { "01.07.2025", "" }, new[] { ws.Cell(16, 4).GetString(), ws.Cell(16, 5).GetString() });
            Assert.Equal(new[] { "2AD", 1.0.ToString("0.00"), "140" }, Enumerable.Range(2, 3).Select(c => ws.Cell(19, c).GetString()));
            Assert.Equal(new[] { "MINIMUM STAY", "", "5", "", "" }, Enumerable.Range(2, 5).Select(c => ws.Cell(20, c).GetString()));
        }

        [Fact]
        public void TwoTickedMarketsGiveTheCatalogueOfTheirOperator()
        {
            var (season, op) = Catalogue();
            var de = new Market { Code = "DE" }; de.RecId = (int)BelteTixMain.rClient.UpdateMarket(de).RecId;
            var uk = new Market { Code = "UK" }; uk.RecId = (int)BelteTixMain.rClient.UpdateMarket(uk).RecId;
            op.MarketId = uk.RecId;
            BelteTixMain.MarketList = BelteTixMain.rClient.GetMarketlist();

            ClosedXML.Excel.XLWorkbook book = null;
            var shown = ReportData.Modal(new _066_CalculatedPriceCatalog(), f =>
            {
                TestSession.Find<LookUpEdit>(f, "le_Season").EditValue = season.RecId;
                TestSession.Find<CheckedComboBoxEdit>(f, "le_market").EditValue = de.RecId + ", " + uk.RecId;
                book = ReportScreen.Excel(() => ReportScreen.Click(f, "barButtonItem5"));
            });
            Assert.Empty(shown);
            Assert.Equal("Sunset Beach", book.Worksheet("INDEX").Cell(5, 2).GetString());
        }

        [Fact]
        public void TheCatalogueNeedsASeasonAndAnOperatorOrMarketWithContracts()
        {
            var (season, op) = Catalogue();
            var empty = TourData.SubRegion("BLK", "Belek");

            var shown = ReportData.Modal(new _066_CalculatedPriceCatalog(), f =>
            {
                ReportScreen.Click(f, "barButtonItem5");
                TestSession.Find<LookUpEdit>(f, "le_Season").EditValue = season.RecId;
                ReportScreen.Click(f, "barButtonItem5");
                TestSession.Find<LookUpEdit>(f, "le_operator").EditValue = op.RecId;
                // a sub-region with no hotels leaves nothing to show
                TestSession.Find<LookUpEdit>(f, "sle_SubRegion").EditValue = empty.RecId;
                ReportScreen.Click(f, "barButtonItem5");
            });

            Assert.Equal(new[] { "Sezon seçiniz", "Operatör ya da Market seçiniz", "Gösterilecek kayıt bulunamadı" }, shown);
        }
    }
}
