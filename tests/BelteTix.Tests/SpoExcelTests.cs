using System;
using System.Collections.Generic;
using System.Linq;
using BelteTix.Data;
using DevExpress.XtraEditors;
using Xunit;

namespace BelteTix.Tests
{
    /// <summary>SpoExcel, the special offers' export, opened as MainForm's ribbon item opens it (modal):
    /// the rules its export button checks before it asks the service for the offers.</summary>
    public class SpoExcelTests
    {
        public SpoExcelTests() { ReportScreen.Start(); }

        static List<string> Export(string spoIds, int seasonId)
            => ReportData.Modal(new SpoExcel(), f =>
            {
                TestSession.Find<MemoEdit>(f, "SpoIdtxt").Text = spoIds;
                if (seasonId > 0) TestSession.Find<LookUpEdit>(f, "SeasonlookUpEdit1").EditValue = seasonId;
                ReportScreen.Click(f, "barButtonItem3");
            });

        [Fact]
        public void The_export_wants_a_season_and_well_formed_offer_ids_and_no_hotel_code_that_is_a_region_code()
        {
            var season = new Season { Code = "S25", Remark = "Yaz 2025" };
            season.RecId = BelteTixMain.rClient.UpdateSeason(season).RecId;
            BelteTixMain.SeasonList = new List<Season> { season };
            BelteTixMain.hotelList = new List<Hotel> { new Hotel { RecId = 1, HotelCode = "SUN", HotelName = "Sunset" } };
            BelteTixMain.SubregionList = new List<SubRegion> { new SubRegion { RecId = 1, Code = "KMR", Remark = "Kemer" } };

            Assert.Equal(new[] { "Lütfen Sezon Seçiniz" }, Export("0", 0));
            Assert.Equal(new[] { "Spo Id hatalı" }, Export("12,x", season.RecId));

            BelteTixMain.hotelList.Add(new Hotel { RecId = 2, HotelCode = "KMR", HotelName = "Kemer Otel" });
            Assert.Equal(new[] { "Otel Kodu Ve Bölge Kodu Aynı Olamaz KMR\r\n," }, Export("0", season.RecId));
        }

        [Fact]
        public void The_export_writes_a_sheet_per_hotel_with_the_offers_prices_by_period_and_pax()
        {
            var sub = new SubRegion { Code = "KMR", Remark = "Kemer" };
            sub.RecId = (int)BelteTixMain.rClient.UpdateSubRegion(sub).RecId;
            var category = new HotelCategory { Code = "5*", Remark = "Beş yıldız" };
            category.RecId = (int)BelteTixMain.rClient.UpdateHotelCategory(category).RecId;
            var hotel = new Hotel { HotelName = "Sunset Beach", HotelCode = "SUN", SubRegionId = sub.RecId, HotelCategoryId = category.RecId };
            hotel.RecId = BelteTixMain.rClient.UpdateHotel(hotel).RecId;
            var room = new HotelRoomType { HotelId = hotel.RecId, Remark = "Double" };
            room.RecId = (int)BelteTixMain.rClient.UpdateHotelRoomType(room).RecId;
            var board = new Board { Code = "AI", Remark = "All inclusive" };
            board.RecId = (int)BelteTixMain.rClient.UpdateBoard(board).RecId;
            var usd = new Currency { CurencyCode = "USD", CurrencyName = "Dolar" };
            usd.RecId = (int)BelteTixMain.rClient.UpdateCurrency(usd).RecId;
            var season = new Season { Code = "S25", Remark = "Yaz 2025" };
            season.RecId = (int)BelteTixMain.rClient.UpdateSeason(season).RecId;
            var contract = new Contract { HotelId = hotel.RecId, SeasonId = season.RecId, BuySale = 0, CurrencyId = usd.RecId,
                BoardCosts = new List<BoardCost> { new BoardCost { BoardId = board.RecId, MainBoard = true } } };
            contract.RecId = BelteTixMain.rClient.UpdateContract(contract).RecId;
            // the offer on sale from 1 January: its room's May period (base 100) for two adults (x1) and one adult (x0.8)
            var offer = new Packet { HotelId = hotel.RecId, ContractId = contract.RecId, SeasonId = season.RecId, BuySale = 0, PacketType = 0, PacketName = "Erken yaz",
                Remark = "Erken rezervasyon", SalesDateBegin = new DateTime(2025, 1, 1), SalesDateEnd = new DateTime(2025, 3, 31) };
            offer.RecId = (int)BelteTixMain.rClient.UpdatePacket(offer).RecId;
            var saved = new List<PacketSpoRoomType>();
            BelteTixMain.rClient.updateSpoRoomTypeAsync(new updateSpoRoomTypeRequest { oListbool = new List<PacketSpoRoomType> { new PacketSpoRoomType { PacketId = offer.RecId, HotelRoomTypeId = room.RecId,
                PacketPeriods = new List<PacketPeriod> { new PacketPeriod { BeginDate = new DateTime(2025, 5, 1), EndDate = new DateTime(2025, 5, 31), BasicRoomPrice = 100 } },
                PacketAccommodationTypes = new List<PacketAccommodationType> { new PacketAccommodationType { Adult = 2, Multiplier = 1 }, new PacketAccommodationType { Adult = 1, Multiplier = 0.8 } } } } },
                r => saved.AddRange(r));
            TestSession.Pump(() => saved.Count > 0);
            // the one adult's own price in May, as the offer's price dialog stores it: 70 + 5
            var period = saved[0].PacketPeriods.Single();
            period.PacketRoomPrices = new List<PacketRoomPrice> { new PacketRoomPrice { PacketPeriodId = period.RecId, RoomPrice = 70, Value = 5,
                PacketAccommodationTypeId = saved[0].PacketAccommodationTypes.Single(a => a.Adult == 1).RecId } };
            BelteTixMain.rClient.updateSpoPeriod(period);
            BelteTixMain.hotelList = BelteTixMain.rClient.GetHotellist();
            BelteTixMain.SubregionList = BelteTixMain.rClient.GetSubRegionlist();
            BelteTixMain.HotelCategoryList = new List<HotelCategory> { category };
            BelteTixMain.currencyList = BelteTixMain.rClient.GetCurrencylist();
            BelteTixMain.SeasonList = BelteTixMain.rClient.GetSeasonlist();
            BelteTixMain.AdultTypeList = new List<AdultType> { new AdultType(1, "SNG"), new AdultType(2, "DBL") };

            ClosedXML.Excel.XLWorkbook book = null;
            ReportData.Modal(new SpoExcel(), f =>
            {
                TestSession.Find<MemoEdit>(f, "SpoIdtxt").Text = "0";
                TestSession.Find<LookUpEdit>(f, "SeasonlookUpEdit1").EditValue = season.RecId;
                book = ReportScreen.Excel(() => ReportScreen.Click(f, "barButtonItem3"));
            });

            // the hotel's head (currency, category, sub-region, board), the room with its period and the
            // offer's sales start, a row per pax mix with its price, and the offer's remark
            var ws = book.Worksheet("SUN");
            Assert.Equal(new[] { "Sunset Beach", "USD", "5*", "Kemer", "All inclusive" }, new[] { ws.Cell("A1"), ws.Cell("A2"), ws.Cell("B2"), ws.Cell("C2"), ws.Cell("D2") }.Select(c => c.GetString()));
            Assert.Equal(new[] { "Double", new DateTime(2025, 5, 1).ToShortDateString(), new DateTime(2025, 5, 31).ToShortDateString(), new DateTime(2025, 1, 1).ToShortDateString() },
                new[] { ws.Cell("A4"), ws.Cell("B4"), ws.Cell("B5"), ws.Cell("B7") }.Select(c => c.GetString()));
            Assert.Equal(new[] { "DBL", "100", "SNG", "75" }, new[] { ws.Cell("A8"), ws.Cell("B8"), ws.Cell("A9"), ws.Cell("B9") }.Select(c => c.GetString()));
            Assert.Equal(new[] { "EXPLANATIONS :", "Erken rezervasyon" }, new[] { ws.Cell("A10"), ws.Cell("B10") }.Select(c => c.GetString()));
        }
    }
}
