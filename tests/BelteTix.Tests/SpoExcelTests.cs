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

        static List<string> Export(string spoIds, int seasonId, string ticked = "", System.Windows.Forms.DialogResult answer = System.Windows.Forms.DialogResult.OK)
            => ReportData.Modal(new SpoExcel(), f =>
            {
                TestSession.Find<MemoEdit>(f, "SpoIdtxt").Text = spoIds;
                if (seasonId > 0) TestSession.Find<LookUpEdit>(f, "SeasonlookUpEdit1").EditValue = seasonId;
                Tick(f, ticked);
                ReportScreen.Click(f, "barButtonItem3");
            }, answer);

        /// <summary>Ticks only the "Durum" entry of this caption (none for "") in the checked combo's drop-down, as the user does.</summary>
        static void Tick(SpoExcel f, string caption)
        {
            var durum = TestSession.Find<CheckedComboBoxEdit>(f, "checkedComboBoxEdit1");
            durum.ShowPopup();
            var list = TestSession.Field<System.Windows.Forms.CheckedListBox>(durum, "list");
            for (int i = 1; i < list.Items.Count; i++) list.SetItemChecked(i, list.Items[i].ToString() == caption);
            durum.ClosePopup();
        }

        [Fact]
        public void The_export_wants_a_season_well_formed_offer_ids_a_confirmed_without_price_choice_and_no_hotel_code_that_is_a_region_code()
        {
            var season = ContractsData.StoreSunset().Season;

            Assert.Equal(new[] { "Lütfen Sezon Seçiniz" }, Export("0", 0));
            Assert.Equal(new[] { "Spo Id hatalı" }, Export("12,x", season.RecId));

            // the without-price choice (its confirmation ticked) is asked about first; No stops the export
            Assert.Equal(new[] { "Fiyatsız seçimi yapıldı.Devam edilsin mi?" }, Export("0", 0, "Fiyatsız Seçimi Onayı", System.Windows.Forms.DialogResult.No));

            BelteTixMain.hotelList.Add(new Hotel { RecId = 2, HotelCode = "KMR", HotelName = "Kemer Otel" });
            Assert.Equal(new[] { "Otel Kodu Ve Bölge Kodu Aynı Olamaz KMR\r\n," }, Export("0", season.RecId));
        }

        /// <summary>The hotel's offer on sale from 1 January with the contract: its room's May period (base 100) for two
        /// adults (x1) and one adult (x0.8), and the one adult's own price in May as the offer's price dialog stores it (70 + 5).</summary>
        internal static (ContractsData.Sunset, Packet) StoreOffer()
        {
            var s = ContractsData.StoreSunset();
            var contract = ContractsData.StoreContract(s);
            var offer = new Packet { HotelId = s.Hotel.RecId, ContractId = contract.RecId, SeasonId = s.Season.RecId, BuySale = 0, PacketType = 0, PacketName = "Erken yaz",
                Remark = "Erken rezervasyon", SalesDateBegin = new DateTime(2025, 1, 1), SalesDateEnd = new DateTime(2025, 3, 31) };
            offer.RecId = BelteTixMain.rClient.UpdatePacket(offer).RecId;
            var saved = new List<PacketSpoRoomType>();
            BelteTixMain.rClient.updateSpoRoomTypeAsync(new updateSpoRoomTypeRequest { oListbool = new List<PacketSpoRoomType> { new PacketSpoRoomType { PacketId = offer.RecId, HotelRoomTypeId = s.Room.RecId,
                PacketPeriods = new List<PacketPeriod> { new PacketPeriod { BeginDate = new DateTime(2025, 5, 1), EndDate = new DateTime(2025, 5, 31), BasicRoomPrice = 100 } },
                PacketAccommodationTypes = new List<PacketAccommodationType> { new PacketAccommodationType { Adult = 2, Multiplier = 1 }, new PacketAccommodationType { Adult = 1, Multiplier = 0.8 } } } } },
                r => saved.AddRange(r));
            TestSession.Pump(() => saved.Count > 0);
            var period = saved[0].PacketPeriods.Single();
            period.PacketRoomPrices = new List<PacketRoomPrice> { new PacketRoomPrice { PacketPeriodId = period.RecId, RoomPrice = 70, Value = 5,
                PacketAccommodationTypeId = saved[0].PacketAccommodationTypes.Single(a => a.Adult == 1).RecId } };
            BelteTixMain.rClient.updateSpoPeriod(period);
            BelteTixMain.AdultTypeList = new List<AdultType> { new AdultType(1, "SNG"), new AdultType(2, "DBL") };
            return (s, offer);
        }

        /// <summary>Exports the season's offers (picked from the season list) with the control chosen (the combo's entry and the
        /// ticked values); the workbook.</summary>
        static ClosedXML.Excel.XLWorkbook ExportBook(Season season, int control = -1, string ticked = "", Action<SpoExcel> more = null)
        {
            ClosedXML.Excel.XLWorkbook book = null;
            ReportData.Modal(new SpoExcel(), f =>
            {
                TestSession.Find<MemoEdit>(f, "SpoIdtxt").Text = "0";
                GridUser.Pick(TestSession.Find<LookUpEdit>(f, "SeasonlookUpEdit1"), season.Code);
                more?.Invoke(f);
                TestSession.Find<ComboBoxEdit>(f, "comboBoxEdit1").SelectedIndex = control;
                Tick(f, ticked);
                book = ReportScreen.Excel(() => ReportScreen.Click(f, "barButtonItem3"));
            });
            return book;
        }

        [Fact]
        public void The_export_writes_a_sheet_per_hotel_with_the_offers_prices_by_period_and_pax()
        {
            var (s, _) = StoreOffer();

            // the hotel ticked in the hotel list, the operator and currency picked from theirs: the hotel's head
            // (currency, category, sub-region, board), the room with its period and the offer's sales start, a row
            // per pax mix with its price, and the offer's remark
            ReportData.Operator("Sun Tours");
            var ws = ExportBook(s.Season, more: f =>
            {
                var hotels = TestSession.Find<DevExpress.XtraGrid.GridControl>(f, "gridControl2");
                GridUser.Tick(hotels, GridUser.Row(hotels, "Remark", "Sunset Beach"), "Check");
                GridUser.Pick(TestSession.Find<LookUpEdit>(f, "OperatorlookUpEdit2"), "SUN");
                GridUser.Pick(TestSession.Find<LookUpEdit>(f, "CurrlookUpEdit1"), "USD");
            }).Worksheet("SUN");
            Assert.Equal(new[] { "Sunset Beach", "USD", "5*", "Kemer", "All inclusive" }, new[] { ws.Cell("A1"), ws.Cell("A2"), ws.Cell("B2"), ws.Cell("C2"), ws.Cell("D2") }.Select(c => c.GetString()));
            Assert.Equal(new[] { "Double", new DateTime(2025, 5, 1).ToShortDateString(), new DateTime(2025, 5, 31).ToShortDateString(), new DateTime(2025, 1, 1).ToShortDateString() },
                new[] { ws.Cell("A4"), ws.Cell("B4"), ws.Cell("B5"), ws.Cell("B7") }.Select(c => c.GetString()));
            Assert.Equal(new[] { "DBL", "100", "SNG", "75" }, new[] { ws.Cell("A8"), ws.Cell("B8"), ws.Cell("A9"), ws.Cell("B9") }.Select(c => c.GetString()));
            Assert.Equal(new[] { "EXPLANATIONS :", "Erken rezervasyon" }, new[] { ws.Cell("A10"), ws.Cell("B10") }.Select(c => c.GetString()));
        }

        /// <summary>The export's controls, chosen among the control combo's entries: none chosen gives the offers with
        /// prices; the second entry ("Fiyatsız Spolar") with "Fiyatsız Spolar" ticked in "Durum" (KontrolId 2) the offers without prices, as
        /// remarks; the ninth entry ("Fiyatlı ve Fiyatsız Spolar", KontrolId 99) both.</summary>
        [Theory]
        [InlineData(-1, "", "Erken rezervasyon")]
        [InlineData(1, "Fiyatsız Spolar", "Fiyat otelden")]
        [InlineData(8, "", "Erken rezervasyon Fiyat otelden")]
        public void The_without_price_controls_choose_the_offers_without_prices(int control, string ticked, string remarks)
        {
            var (s, offer) = StoreOffer();
            BelteTixMain.rClient.UpdatePacket(new Packet { HotelId = s.Hotel.RecId, ContractId = offer.ContractId, SeasonId = s.Season.RecId, BuySale = 0, PacketType = 0,
                PacketName = "Fiyatsız", Remark = "Fiyat otelden", SalesDateBegin = new DateTime(2025, 1, 1), SalesDateEnd = new DateTime(2025, 3, 31) });

            // the hotel's announcements: the remarks of the offers exported
            var ws = ExportBook(s.Season, control, ticked).Worksheet("SUN");
            var announced = ws.Column(1).CellsUsed().SkipWhile(c => c.GetString() != "Announcement").Select(c => c.GetString()).Where(t => t != "Announcement").Distinct();
            Assert.Equal(remarks, string.Join(" ", announced));
        }

        [Fact]
        public void Each_hotel_exported_gets_a_sheet_of_its_own()
        {
            var (s, _) = StoreOffer();
            var moon = new Hotel { HotelName = "Moonlight", HotelCode = "MON", RegionId = s.Hotel.RegionId, SubRegionId = s.Hotel.SubRegionId, HotelCategoryId = s.Category.RecId };
            moon.RecId = BelteTixMain.rClient.UpdateHotel(moon).RecId;
            BelteTixMain.hotelList = BelteTixMain.rClient.GetHotellist();
            BelteTixMain.rClient.UpdatePacket(new Packet { HotelId = moon.RecId, SeasonId = s.Season.RecId, CurrencyId = s.Usd.RecId, BuySale = 0, PacketType = 0, PacketName = "Fiyatsız",
                Remark = "Fiyat otelden", SalesDateBegin = new DateTime(2025, 1, 1), SalesDateEnd = new DateTime(2025, 3, 31),
                PacketBoardCosts = new List<PacketBoardCost> { new PacketBoardCost { BoardCostId = s.Board.RecId } } });

            // both hotels' offers, with and without prices (the ninth entry): one sheet for each hotel, by its code
            var book = ExportBook(s.Season, 8);
            Assert.Equal(new[] { "MON", "SUN" }, book.Worksheets.Select(w => w.Name).OrderBy(n => n));
            Assert.Equal("Sunset Beach", book.Worksheet("SUN").Cell("A1").GetString());
        }

        [Fact]
        public void Todays_offers_are_mailed_to_each_operator_that_takes_them_with_its_next_list_number()
        {
            var (s, offer) = StoreOffer();
            var op = ReportData.Operator("Sun Tours");
            (op.SendSpoMail, op.Email, op.SpoTrackingNumber) = (true, "spo@suntours.test", "7");
            BelteTixMain.rClient.UpdateOperator(op);
            offer.PacketOperatorLists = new List<PacketOperatorList> { new PacketOperatorList { OperatorId = op.RecId } };
            offer.State = State.Modified;
            BelteTixMain.rClient.UpdatePacket(offer);
            BelteTixMain.companyList = new List<Company> { new Company { Title2 = "Belte" } };
            var p = BelteTixMain.RenlatorParamater;
            (p.SslUse, p.MailAddress, p.Password) = (0, "office@agency.test", "secret");

            List<string> shown = null;
            string mail = SharedHelpersTests.MailSent(() => shown = ReportData.Modal(new SpoExcel(), f =>
            {
                TestSession.Find<MemoEdit>(f, "SpoIdtxt").Text = "0";
                TestSession.Find<LookUpEdit>(f, "SeasonlookUpEdit1").EditValue = s.Season.RecId;
                ReportScreen.Click(f, "barButtonItem1");
            }, System.Windows.Forms.DialogResult.Yes));

            Assert.Equal(new[] { "Mail Gönderilecek Onaylıyor Musunuz?" }, shown);
            Assert.Contains("spo@suntours.test", mail);
            Assert.Contains("Belte Special offer list 8", mail);
            Assert.Equal("8", BelteTixMain.rClient.GetOperatorlist().Single().SpoTrackingNumber);
        }
    }
}
