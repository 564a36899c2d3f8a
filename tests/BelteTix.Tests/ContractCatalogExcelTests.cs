/*
 * Exports a season's contract catalogue from the ContractCatalogExcel form in the layout chosen by
 * comboBoxEdit1's index, and reads the workbook back with ClosedXML. Catalogue stores one hotel's
 * priced contract and an early-booking promotion on sale today. It lets a test add to the contract
 * before it is stored, and it fills the lists the form reads. Each test then picks the format and
 * season, clicks the export button and checks cells, sheet names and index links. The last test
 * calls the non-public FormatXml by reflection, after adding a country through its list form.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using BelteTix.Data;
using DevExpress.XtraEditors;
using Xunit;

namespace BelteTix.Tests
{
    /// <summary>ContractCatalogExcel: the contract catalogue of a season (the buy contracts' hotels,
    /// rooms, boards, prices by period and pax, and the hotels' promotions) written to Excel, in the
    /// catalogue layout and in the room price list layout (Format9, in ContractCatalogExcel.RoomBoardSheets), opened as
    /// MainForm's ribbon item opens it (modal).</summary>
    public class ContractCatalogExcelTests
    {
        /// <summary>
        /// xunit builds a new instance for each test, so ReportScreen.Start runs before every test.
        /// </summary>
        public ContractCatalogExcelTests() { ReportScreen.Start(); }

        /// <summary>
        /// Fixed months keep the period dates, and so the date cells compared below, the same on
        /// every run.
        /// </summary>
        static readonly DateTime May = new DateTime(2025, 5, 1), June = new DateTime(2025, 6, 1);

        /// <summary>A five-star hotel in Kemer with a USD buy contract of the season: a double room on AI, periods of
        /// May (base 100) and June (base 120), for one adult (x0.8), two adults (x1) and two adults and a
        /// child (x1.5); and an early-booking promotion of the hotel on sale today; with what <paramref name="more"/>
        /// adds before the contract is stored.</summary>
        static Season Catalogue(Action<ContractsData.Sunset, Contract> more = null)
        {
            var s = ContractsData.StoreSunset();
            // more runs inside the store callback, so whatever it adds or changes is stored with
            // the contract.
            ContractsData.StoreContract(s, c =>
            {
                (c.StayDateBegin, c.StayDateEnd) = (May, June.AddDays(29));
                c.ContractRoomTypes = new List<ContractRoomType> { PricedRoom(s) };
                more?.Invoke(s, c);
            });
            // The promotion's sales window runs from ten days before to ten days after today, so
            // it is on sale whatever day the test runs.
            BelteTixMain.rClient.UpdatePacket(new Packet
            {
                HotelId = s.Hotel.RecId, SeasonId = s.Season.RecId, BuySale = 0, PacketType = 1, Remark = "10% until 31 March",
                SalesDateBegin = DateTime.Today.AddDays(-10), SalesDateEnd = DateTime.Today.AddDays(10),
            });

            // the other lists MainForm_Load fills
            BelteTixMain.companyList = new List<Company> { new Company { CompanyTitle = "Belte Travel" } };
            // The SNG, DBL and TRP labels in the catalogue's price rows match these adult types by
            // adult count.
            BelteTixMain.AdultTypeList = new List<AdultType> { new AdultType(1, "SNG"), new AdultType(2, "DBL"), new AdultType(3, "TRP"), new AdultType(4, "QDLP") };
            return s.Season;
        }

        /// <summary>The hotel's double room priced in May (base 100) and June (base 120) for two adults (x1), one
        /// adult (x0.8) and two adults and a child of 2 to 12 (x1.5).</summary>
        internal static ContractRoomType PricedRoom(ContractsData.Sunset s) => new ContractRoomType
        {
            HotelRoomTypeId = s.Room.RecId,
            AccommodationTypes = new List<AccommodationType>
            {
                new AccommodationType { Adult = 2, Multiplier = 1 },
                new AccommodationType { Adult = 1, Multiplier = 0.8 },
                new AccommodationType { Adult = 2, Child = 1, Child1Begin = 2, Child1End = 12, Multiplier = 1.5 },
            },
            ContractPeriods = new List<ContractPeriod>
            {
                new ContractPeriod { BeginDate = May, EndDate = May.AddDays(30), BasicRoomPrice = 100 },
                new ContractPeriod { BeginDate = June, EndDate = June.AddDays(29), BasicRoomPrice = 120 },
            },
        };

        [Fact]
        public void TheCatalogueWritesEachHotelsPricesByPeriodAndPaxWithItsPromotionsAndAnIndex()
        {
            var season = Catalogue();

            ClosedXML.Excel.XLWorkbook book = null;
            var shown = ReportData.Modal(new ContractCatalogExcel(), f =>
            {
                // Index 0 is the catalogue layout, and the season is then picked by its code in
                // the grid lookup.
                TestSession.Find<ComboBoxEdit>(f, "comboBoxEdit1").SelectedIndex = 0;
                GridUser.Pick(TestSession.Find<LookUpEdit>(f, "SeasonlookUpEdit1"), season.Code);
                book = ReportScreen.Excel(() => ReportScreen.Click(f, "barButtonItem3"));
            });
            // The completion message is the only message shown.
            Assert.Equal(new[] { "İşlem Tamamlandı Excel Açılacak" }, shown);

            // The hotel's sheet is named SUN, and the index links below point to it.
            var ws = book.Worksheet("SUN");
            Assert.Equal("Sunset Beach", ws.Cell(1, 2).GetString());
            Assert.Equal(new[] { "Kemer", "5*", "USD", "All inclusive" }, new[] { ws.Cell(3, 2).GetString(), ws.Cell(4, 2).GetString(), ws.Cell(5, 2).GetString(), ws.Cell(3, 5).GetString() });
            // a column per period (its first and last day), the room type, then the double's base
            // price and a row per accommodation with its price in each period
            Assert.Equal(new[] { May.ToShortDateString(), June.ToShortDateString() }, new[] { ws.Cell(8, 2).GetString(), ws.Cell(8, 3).GetString() });
            // Row 9 holds each period's last day: May + 30 is 31 May and June + 29 is 30 June.
            Assert.Equal(new[] { May.AddDays(30).ToShortDateString(), June.AddDays(29).ToShortDateString() }, new[] { ws.Cell(9, 2).GetString(), ws.Cell(9, 3).GetString() });
            Assert.Equal("Double", ws.Cell(12, 2).GetString());
            // Row 13 is the double's base price per person, the period's BasicRoomPrice before any
            // multiplier.
            Assert.Equal(new[] { "DBL/PP", "100", "120" }, Enumerable.Range(1, 3).Select(c => ws.Cell(13, c).GetString()));
            // Each price is the base times the multiplier: 100 × 0.8 = 80 in May and 120 × 0.8 =
            // 96 in June; below, DBL+1 is 100 × 1.5 = 150 and 120 × 1.5 = 180.
            Assert.Equal(new[] { "SNG", "80", "96" }, Enumerable.Range(1, 3).Select(c => ws.Cell(14, c).GetString()));
            Assert.Equal(new[] { "DBL", "100", "120" }, Enumerable.Range(1, 3).Select(c => ws.Cell(15, c).GetString()));
            Assert.Equal(new[] { "DBL+1", "150", "180" }, Enumerable.Range(1, 3).Select(c => ws.Cell(16, c).GetString()));
            // the hotel's promotions under its prices
            Assert.Equal(new[] { "EARLY BOOKING", "10% until 31 March" }, new[] { ws.Cell(21, 1).GetString(), ws.Cell(21, 2).GetString() });

            // an index of all hotels and one per sub-region, each hotel linked to its sheet
            foreach (var index in new[] { book.Worksheet("INDEX"), book.Worksheet("Kemer") })
            {
                Assert.Equal(new[] { "Sunset Beach", "5*", "Kemer merkez" }, Enumerable.Range(1, 3).Select(c => index.Cell(3, c).GetString()));
                // The hotel name links to cell A1 of its own sheet, both in the full index and on
                // the sub-region's sheet.
                Assert.Equal("SUN!A1", index.Cell(3, 1).GetHyperlink().InternalAddress);
            }
            // The company list set in Catalogue heads the full index.
            Assert.Equal("Belte Travel", book.Worksheet("INDEX").Cell(1, 1).GetString());
        }

        [Fact]
        public void AnExportAfterOneWithExcelShownStillGivesEachHotelItsSheet()
        {
            // a second room of the hotel, so its block finds the hotel's sheet already made
            var season = Catalogue((s, c) =>
            {
                // The second room shares the first one's room type and differs only in its remark,
                // so the export meets the hotel twice.
                var family = new HotelRoomType { HotelId = s.Hotel.RecId, RoomTypeId = s.Room.RoomTypeId, Remark = "Family" };
                var room = PricedRoom(s);
                room.HotelRoomTypeId = BelteTixMain.rClient.UpdateHotelRoomType(family).RecId;
                c.ContractRoomTypes.Add(room);
            });

            ClosedXML.Excel.XLWorkbook book = null;
            ReportData.Modal(new ContractCatalogExcel(), f =>
            {
                TestSession.Find<ComboBoxEdit>(f, "comboBoxEdit1").SelectedIndex = 0;
                GridUser.Pick(TestSession.Find<LookUpEdit>(f, "SeasonlookUpEdit1"), season.Code);
                var show = TestSession.Find<CheckEdit>(f, "HidecheckEdit1");
                // The first export runs with HidecheckEdit1 checked, and the second export runs on
                // the same form with it unchecked.
                show.Checked = true;
                ReportScreen.Excel(() => ReportScreen.Click(f, "barButtonItem3"));
                show.Checked = false;
                book = ReportScreen.Excel(() => ReportScreen.Click(f, "barButtonItem3"));
            });

            // After both exports the hotel's sheet still exists and still carries the hotel's
            // name.
            Assert.Equal("Sunset Beach", book.Worksheet("SUN").Cell(1, 2).GetString());
        }

        [Fact]
        public void TheCataloguesOfFormats1And2KeepEachPriceAndReleaseRowWithThePromotionsBelowTheHotel()
        {
            // One 7-day release spans both periods, so each period column gets 7 on the release
            // row.
            var season = Catalogue((s, c) => c.ContractReleases = new List<ContractRelease> { new ContractRelease { BeginDate = May, EndDate = June.AddDays(29), DayNumber = 7 } });
            // Each format writes its pax rows in its own order and labels. Format 2 starts with
            // DBL, writes SGL and 2ADL+1, and adds an Allotment row with empty price cells.
            foreach (var (format, rows) in new[]
            {
                (1, new[] { "SNG|80|96", "DBL|100|120", "DBL+1|150|180", "Release Periods|7|7" }),
                (2, new[] { "DBL|100|120", "SGL|80|96", "2ADL+1|150|180", "Release Periods|7|7", "Allotment||" }),
            })
            {
                ClosedXML.Excel.XLWorkbook book = null;
                ReportData.Modal(new ContractCatalogExcel(), f =>
                {
                    TestSession.Find<ComboBoxEdit>(f, "comboBoxEdit1").SelectedIndex = format;
                    GridUser.Pick(TestSession.Find<LookUpEdit>(f, "SeasonlookUpEdit1"), season.Code);
                    book = ReportScreen.Excel(() => ReportScreen.Click(f, "barButtonItem3"));
                });
                // the hotel's last rows: a row per accommodation, the releases, then its promotions
                var used = book.Worksheet("SUN").RowsUsed().Select(r => string.Join("|", Enumerable.Range(1, 3).Select(c => r.Cell(c).GetString()))).ToList();
                // Each used row is joined from its first three cells, so empty cells show as empty
                // fields between the bars. The tail compared is rows.Length + 2 rows from the end:
                // for format 1 that is 4 + 2 = 6 rows, the pax and release rows, then the
                // promotions' header and the early booking.
                Assert.Equal(rows.Concat(new[] { "DISCOUNT TYPE|Explains|", "EARLY BOOKING|10% until 31 March|" }), used.Skip(used.Count - rows.Length - 2));
            }
        }

        [Fact]
        public void TheRoomPriceListWritesEachRoomsPeriodsWithAColumnPerAccommodation()
        {
            var season = Catalogue();

            ClosedXML.Excel.XLWorkbook book = null;
            var shown = ReportData.Modal(new ContractCatalogExcel(), f =>
            {
                // Index 9 is the room price list layout, written per hotel with an Index sheet.
                TestSession.Find<ComboBoxEdit>(f, "comboBoxEdit1").SelectedIndex = 9;
                GridUser.Pick(TestSession.Find<LookUpEdit>(f, "SeasonlookUpEdit1"), season.Code);
                book = ReportScreen.Excel(() => ReportScreen.Click(f, "barButtonItem3"));
            });
            Assert.Equal(new[] { "İşlem Tamamlandı Excel Açılacak" }, shown);

            // per hotel a sheet: the room and board, then a row per period with a column per accommodation
            var ws = book.Worksheet("SUN");
            Assert.Equal(new[] { "Sunset Beach", "Double", "All inclusive" }, Enumerable.Range(1, 3).Select(c => ws.Cell(1, c).GetString()));
            // The child column's label carries its age range from Child1Begin and Child1End, here
            // 2 and 12.
            Assert.Equal(new[] { "FROM", "TILL", "DBL", "SNG", "DBL+1CHD(2-12)" }, Enumerable.Range(1, 5).Select(c => ws.Cell(3, c).GetString()));
            // May's row gives the first day, the last day, then 100, 100 × 0.8 = 80 and 100 × 1.5
            // = 150.
            Assert.Equal(new[] { May.ToShortDateString(), May.AddDays(30).ToShortDateString(), "100", "80", "150" }, Enumerable.Range(1, 5).Select(c => ws.Cell(4, c).GetString()));
            Assert.Equal(new[] { June.ToShortDateString(), June.AddDays(29).ToShortDateString(), "120", "96", "180" }, Enumerable.Range(1, 5).Select(c => ws.Cell(5, c).GetString()));
            // and an index of the hotels by sub-region
            var index = book.Worksheet("Index");
            // The index's first block puts the sub-region at B5, the category at B7 and the hotel
            // at D7.
            Assert.Equal(new[] { "Kemer", "5*", "Sunset Beach" }, new[] { index.Cell(5, 2).GetString(), index.Cell(7, 2).GetString(), index.Cell(7, 4).GetString() });
        }

        [Fact]
        public void TheRoomPriceListOfARoomWithDoubleSingleAndTripleKeepsItsLastAccommodationsColumn()
        {
            // The triple is appended after the child accommodation, yet the sheet below places its
            // column before the child's.
            var season = Catalogue((s, c) => c.ContractRoomTypes[0].AccommodationTypes.Add(new AccommodationType { Adult = 3, Multiplier = 1.2 }));

            ClosedXML.Excel.XLWorkbook book = null;
            ReportData.Modal(new ContractCatalogExcel(), f =>
            {
                TestSession.Find<ComboBoxEdit>(f, "comboBoxEdit1").SelectedIndex = 9;
                GridUser.Pick(TestSession.Find<LookUpEdit>(f, "SeasonlookUpEdit1"), season.Code);
                book = ReportScreen.Excel(() => ReportScreen.Click(f, "barButtonItem3"));
            });

            var ws = book.Worksheet("SUN");
            Assert.Equal(new[] { "FROM", "TILL", "DBL", "SNG", "TRP", "DBL+1CHD(2-12)" }, Enumerable.Range(1, 6).Select(c => ws.Cell(3, c).GetString()));
            // In May the triple is 100 × 1.2 = 120; June's row below gives 120 × 1.2 = 144, and
            // the child column keeps 150 and 180.
            Assert.Equal(new[] { "100", "80", "120", "150" }, Enumerable.Range(3, 4).Select(c => ws.Cell(4, c).GetString()));
            Assert.Equal(new[] { "120", "96", "144", "180" }, Enumerable.Range(3, 4).Select(c => ws.Cell(5, c).GetString()));
        }

        [Fact]
        public void TheRoomPriceListsIndexPutsEachSubRegionFourColumnsAfterTheOneBefore()
        {
            var season = Catalogue();
            // ten more hotels of the season, each in a sub-region of its own, so the eleventh block starts at column AP
            var main = BelteTixMain.MainregionList.Single();
            // Each new sub-region and region hangs under the one main region, since Single throws
            // unless exactly one exists.
            foreach (var n in Enumerable.Range(1, 10))
            {
                var sub = new SubRegion { Code = "S" + n, Remark = "Bölge " + n, MainRegionId = main.RecId };
                sub.RecId = BelteTixMain.rClient.UpdateSubRegion(sub).RecId;
                var region = new Region { RegionCode = "R" + n, RegionName = "Merkez " + n, MainRegionId = main.RecId, SubRegionId = sub.RecId };
                region.RecId = BelteTixMain.rClient.UpdateRegion(region).RecId;
                // Each new hotel reuses the single board, currency and category and the
                // catalogue's season, so apart from name and code only its sub-region and region
                // differ.
                var s = new ContractsData.Sunset { Board = BelteTixMain.BoardList.Single(), Usd = BelteTixMain.currencyList.Single(), Season = season,
                    Hotel = new Hotel { HotelName = "Otel " + n, HotelCode = "H" + n, RegionId = region.RecId, SubRegionId = sub.RecId, HotelCategoryId = BelteTixMain.HotelCategoryList.Single().RecId } };
                s.Hotel.RecId = BelteTixMain.rClient.UpdateHotel(s.Hotel).RecId;
                s.Room = new HotelRoomType { HotelId = s.Hotel.RecId, RoomTypeId = BelteTixMain.rClient.GetRoomTypelist().Single().RecId, Remark = "Double" };
                s.Room.RecId = BelteTixMain.rClient.UpdateHotelRoomType(s.Room).RecId;
                // Same stay dates and priced room as the first hotel, so each new hotel also gets
                // a block in the index.
                ContractsData.StoreContract(s, c => { (c.StayDateBegin, c.StayDateEnd) = (May, June.AddDays(29)); c.ContractRoomTypes = new List<ContractRoomType> { PricedRoom(s) }; });
            }
            // The lists are fetched again so the form sees the new sub-regions, regions and
            // hotels.
            BelteTixMain.SubregionList = BelteTixMain.rClient.GetSubRegionlist();
            BelteTixMain.regionList = BelteTixMain.rClient.GetRegionlist();
            BelteTixMain.hotelList = BelteTixMain.rClient.GetHotellist();

            ClosedXML.Excel.XLWorkbook book = null;
            ReportData.Modal(new ContractCatalogExcel(), f =>
            {
                TestSession.Find<ComboBoxEdit>(f, "comboBoxEdit1").SelectedIndex = 9;
                GridUser.Pick(TestSession.Find<LookUpEdit>(f, "SeasonlookUpEdit1"), season.Code);
                book = ReportScreen.Excel(() => ReportScreen.Click(f, "barButtonItem3"));
            });

            // the tenth sub-region at AL with its spacer at AO, the eleventh at AP with its hotel at AR
            var index = book.Worksheet("Index");
            // Blocks start four columns apart from B. The tenth starts at column 2 + 4 × 9 = 38
            // (AL), and the eleventh at 42 (AP), with its hotel two columns further at 44 (AR).
            // The tenth block holds Bölge 9 because the first holds Kemer.
            Assert.Equal(new[] { "Bölge 9", "Bölge 10", "Otel 10" }, new[] { "AL5", "AP5", "AR7" }.Select(a => index.Cell(a).GetString()));
        }

        [Fact]
        public void TheCatalogueOfFormat7WritesEachPeriodsReleaseAndTheHotelsDayPromotion()
        {
            var season = Catalogue((s, c) =>
            {
                // A triple at ×1.2 becomes the last price row.
                c.ContractRoomTypes[0].AccommodationTypes.Add(new AccommodationType { Adult = 3, Multiplier = 1.2 });
                // One release per period: 7 days in May and 3 in June.
                c.ContractReleases = new List<ContractRelease> { new ContractRelease { BeginDate = May, EndDate = May.AddDays(30), DayNumber = 7 },
                    new ContractRelease { BeginDate = June, EndDate = June.AddDays(29), DayNumber = 3 } };
                // The day promotion names the hotel's double room, and stays of 7 to 10 nights get
                // 3 days free.
                BelteTixMain.rClient.UpdatePacket(new Packet
                {
                    HotelId = s.Hotel.RecId, SeasonId = s.Season.RecId, BuySale = 0, PacketType = 3, Remark = "Stay 7 pay 4",
                    SalesDateBegin = DateTime.Today.AddDays(-10), SalesDateEnd = DateTime.Today.AddDays(10),
                    PacketFreeDays = new List<PacketFreeDay> { new PacketFreeDay { BeginDay = 7, EndDay = 10, FreeDay = 3 } },
                    PacketRoomTypes = new List<PacketRoomType> { new PacketRoomType { HotelRoomTypeId = s.Room.RecId } },
                });
            });

            ClosedXML.Excel.XLWorkbook book = null;
            var shown = ReportData.Modal(new ContractCatalogExcel(), f =>
            {
                TestSession.Find<ComboBoxEdit>(f, "comboBoxEdit1").SelectedIndex = 7;
                TestSession.Find<CheckEdit>(f, "PacketscheckEdit1").Checked = true;
                GridUser.Pick(TestSession.Find<LookUpEdit>(f, "SeasonlookUpEdit1"), season.Code);
                book = ReportScreen.Excel(() => ReportScreen.Click(f, "barButtonItem3"));
            });
            // Format 7 shows no message, unlike the completion message of formats 0, 5 and 9.
            Assert.Empty(shown);

            // Row 8 holds the triple, so B8 reads 3 for its pax, C8 is 100 × 1.2 = 120 for May and
            // D8 is 120 × 1.2 = 144 for June. Row 9 holds the releases, 7 under May and 3 under
            // June.
            var ws = book.Worksheet("SUN");
            // the last price row keeps its pax, then the release row: the release days of each period's column
            Assert.Equal(new[] { "DBE", "3", "120", "144" }, new[] { "A8", "B8", "C8", "D8" }.Select(a => ws.Cell(a).GetString()));
            Assert.Equal(new[] { "End", "7", "3" }, new[] { "A9", "C9", "D9" }.Select(a => ws.Cell(a).GetString()));
            // the promotions' list: the day promotion's free days ("7-10=3" as "7=4") and room; the early booking names no room
            var reductions = book.Worksheet("REDUCTIONS LIST");
            // 7 nights with 3 free reads as 7=4, the nights left to pay, and the room column names
            // the packet's one room, Double.
            Assert.Equal(new[] { "DAY PROMOTION(DP)", "7=4,", "Double" }, new[] { "B2", "E2", "K2" }.Select(a => reductions.Cell(a).GetString()));
            // The early booking has no room types, so its room column reads All.
            Assert.Equal(new[] { "EARLY BOOKING(EB)", "All" }, new[] { "B3", "K3" }.Select(a => reductions.Cell(a).GetString()));
        }

        [Fact]
        public void TheSamoCatalogueOfAContractThatRoundsItsPricesListsEachPeriodWithAColumnPerAccommodation()
        {
            // the contract rounds its prices up, and its triple has no factor yet
            var season = Catalogue((s, c) => { c.RoundType = 1; c.ContractRoomTypes[0].AccommodationTypes.Add(new AccommodationType { Adult = 3 }); });

            ClosedXML.Excel.XLWorkbook book = null;
            var shown = ReportData.Modal(new ContractCatalogExcel(), f =>
            {
                // Index 5 is the layout with one row per period and a column per accommodation.
                TestSession.Find<ComboBoxEdit>(f, "comboBoxEdit1").SelectedIndex = 5;
                GridUser.Pick(TestSession.Find<LookUpEdit>(f, "SeasonlookUpEdit1"), season.Code);
                book = ReportScreen.Excel(() => ReportScreen.Click(f, "barButtonItem3"));
            });
            Assert.Equal(new[] { "İşlem Tamamlandı Excel Açılacak" }, shown);

            // the hotel, then its headers and a row per period of the room and board with its prices (none for the triple)
            var ws = book.Worksheet(1);
            Assert.Equal("Sunset Beach", ws.Cell(1, 1).GetString());
            // The headers are the dates, the room, the meal and the nights, then one column per
            // accommodation in the order SNG, DBL, DBL+1CHD(2-12), TRP.
            Assert.Equal(new[] { "FROM", "TILL", "Room Type", "Meal", "Nights", "SNG", "DBL", "DBL+1CHD(2-12)", "TRP" }, Enumerable.Range(1, 9).Select(c => ws.Cell(2, c).GetString()));
            // Columns 1, 3, 7 and 9 hold the period's first day, the room, the DBL price (100 in
            // May) and an empty TRP cell, since the triple has no multiplier.
            Assert.Equal(new[] { May.ToShortDateString(), "Double", "100", "" }, new[] { 1, 3, 7, 9 }.Select(c => ws.Cell(3, c).GetString()));
            Assert.Equal(new[] { June.ToShortDateString(), "Double", "120", "" }, new[] { 1, 3, 7, 9 }.Select(c => ws.Cell(4, c).GetString()));
        }

        [Fact]
        public void WithoutASeasonNothingIsExported()
        {
            // The catalogue is stored, but no season is picked before the click.
            Catalogue();

            var shown = ReportData.Modal(new ContractCatalogExcel(), f =>
            {
                TestSession.Find<ComboBoxEdit>(f, "comboBoxEdit1").SelectedIndex = 0;
                ReportScreen.Click(f, "barButtonItem3");
            });

            // The season message is the only message shown.
            Assert.Equal(new[] { "Lütfen Sezon Seçiniz" }, shown);
        }

        [Fact]
        public void TheCatalogueInACurrencyHeadsEachHotelWithTheAgencysLocalCurrency()
        {
            var season = Catalogue();
            var usd = BelteTixMain.currencyList.Single();
            // The stored parameter's local currency is set to USD, and the hotel list is fetched
            // again for the form.
            var parameter = BelteTixMain.rClient.getParameter();
            parameter.LocalCurrId = usd.RecId;
            BelteTixMain.rClient.UpdateParameter(parameter);
            BelteTixMain.hotelList = BelteTixMain.rClient.GetHotellist();

            ClosedXML.Excel.XLWorkbook book = null;
            ReportData.Modal(new ContractCatalogExcel(), f =>
            {
                TestSession.Find<ComboBoxEdit>(f, "comboBoxEdit1").SelectedIndex = 8;
                GridUser.Pick(TestSession.Find<LookUpEdit>(f, "SeasonlookUpEdit1"), season.Code);
                // Format 8 takes the currency picked here as well as the season.
                GridUser.Pick(TestSession.Find<LookUpEdit>(f, "CurrlookUpEdit1"), usd.CurencyCode);
                book = ReportScreen.Excel(() => ReportScreen.Click(f, "barButtonItem3"));
            });

            var ws = book.Worksheet("SUN");
            // the currency heading the hotel and its board codes is the agency's, then a row per pax with its prices
            Assert.Equal(new[] { "USD", "USD/AI" }, new[] { ws.Cell("D4").GetString(), ws.Cell("A8").GetString() });
            // D4 heads the hotel with USD, and A8 joins it with the board code. Rows 10 and 11
            // give two adults at 100 and 120 and one adult at 100 × 0.8 = 80 and 120 × 0.8 = 96.
            Assert.Equal(new[] { "2ADL", "100", "120", "1ADL", "80", "96" }, new[] { "A10", "B10", "C10", "A11", "B11", "C11" }.Select(a => ws.Cell(a).GetString()));
        }

        [Fact]
        public void TheCataloguesCountryReferencesNameEachCountryAsTheCountryListGaveIt()
        {
            var season = Catalogue();
            // The granted authority is typed into the country dialog's Authority field.
            int authority = TestSession.Grant("Countries");
            using (var countries = new Country_List())
            {
                countries.Show();
                // A new country DE named Almanya is saved by answering the dialog with OK.
                Dialogs.Answer(DialogResult.OK, () => countries.newItem.PerformClick(), d => CodeListScreensTests.Fill(d, ("CountryCode", "DE"), ("CountryName", "Almanya"), ("Authority", authority)));
            }

            // FormatXml (which no item calls) writes the catalogue's references to d:\Deneme.xml, here under the session's folder
            string cwd = Environment.CurrentDirectory, file = Path.Combine(TestSession.Folder, "d:", "Deneme.xml");
            // The file's folder must exist before FormatXml writes to it.
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            using (var f = new ContractCatalogExcel())
                try
                {
                    // The current directory points at the session folder only while FormatXml
                    // runs, and finally restores it even if the call throws.
                    Environment.CurrentDirectory = TestSession.Folder;
                    // FormatXml is a non-public instance method, so it is found with these binding
                    // flags. The arguments must match its parameter types, hence (short)0, and an
                    // exception inside it surfaces as TargetInvocationException.
                    typeof(ContractCatalogExcel).GetMethod("FormatXml", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(f, new object[] { new List<int>(), new List<int>(), season.RecId, 0, (short)0 });
                }
                finally { Environment.CurrentDirectory = cwd; }
            // Single fails if DE is missing or appears twice among the Country elements.
            var germany = XDocument.Load(file).Descendants("Country").Single(c => (string)c.Element("Code") == "DE");
            Assert.Equal("Almanya", (string)germany.Element("LatinName"));
        }
    }
}
