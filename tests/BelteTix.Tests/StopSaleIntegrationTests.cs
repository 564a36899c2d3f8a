/*
 * Checks the stop-sale import screen by opening it from the stop-sale list and working on it while
 * it is shown. Setup starts a session, grants the StopSale right and sets the hotel-information
 * parameters. It also stores a hotel, a market and an operator whose information ids match those
 * the notices carry. Notice puts a notice row into the session's store through StoreSeed. Import
 * clicks the list's button, hands the import form to the test's work and closes it afterwards.
 * Fetch clicks the fetch button and returns the pending notices the form binds, and each test then
 * reads back through the client which stop sales were stored.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BelteTix.Data;
using BelteTix.Framework;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using Xunit;
using static BelteTix.Tests.ResStopSaleListTests;

namespace BelteTix.Tests
{
    /// <summary>The stop-sale import from the hotel-information service, as the stop-sale list's button
    /// opens it: the notices fetched, the ticked one stored as a stop sale of the matched hotel, market
    /// and room; a notice of a hotel the company does not know is not stored, one of a market it does not know is
    /// marked as an error.</summary>
    public class StopSaleIntegrationTests
    {
        /// <summary>
        /// Set by Setup and read by the tests' asserts; each test calls Setup first, so they hold
        /// that test's rows.
        /// </summary>
        static Hotel hotel;
        static Market market;

        static void Setup()
        {
            TestSession.Start();
            TestSession.Grant("StopSale");
            var p = BelteTixMain.RenlatorParamater;
            p.HotelInformationAddress = "http://localhost/info";
            p.HotelInformationAppKey = "key";
            p.HotelInformationSecretKey = "secret";
            hotel = ReportData.Hotel("Sunset Beach");
            // The information ids 501 for the hotel and 77 for its room type are the ones a notice
            // must carry to be matched; RoomTypeId is left 0.
            hotel.HotelInformationId = 501;
            hotel.HotelRoomTypes = new List<HotelRoomType> { new HotelRoomType { HotelId = hotel.RecId, RoomTypeInformationId = 77, RoomTypeId = 0 } };
            BelteTixMain.rClient.UpdateHotel(hotel);
            // The hotel list is read again from the store after the update, so it holds the hotel
            // with its new information ids.
            BelteTixMain.hotelList = BelteTixMain.rClient.GetHotellist();
            // MarketInformationId 9 is the market id every notice built by Notice carries; the
            // market list is replaced by this one market.
            market = new Market { Code = "DE", Name = "Germany", MarketInformationId = 9 };
            market.RecId = (int)BelteTixMain.rClient.UpdateMarket(market).RecId;
            BelteTixMain.MarketList = new List<Market> { market };
            ReportData.Operator("TUI", market.RecId);
        }

        /// <summary>
        /// A stop notice of the given hotel lasting from begin through begin plus nine days, for
        /// market 9 and room type 77, stored through StoreSeed and returned.
        /// </summary>
        static SaleInfo Notice(int id, int hotelInformationId, string hotelName, DateTime begin) => StoreSeed.Row(new SaleInfo
        {
            Id = id, Type = SaleType.Stop, BeginDate = begin, EndDate = begin.AddDays(9), CreationDate = new DateTime(2031, 5, 20),
            Hotel = new InformationHotel { Id = hotelInformationId, Name = hotelName },
            Markets = new List<InformationMarket> { new InformationMarket { Id = 9, Name = "Germany" } },
            RoomTypes = new List<InformationRoomType> { new InformationRoomType { Id = 77, Name = "Double" } },
        });

        /// <summary>Opens the import as ResStopSaleList's button does and works on it while it is shown.</summary>
        static List<string> Import(Action<StopSaleIntegration> work)
        {
            using (var list = new ResStopSaleList())
            {
                list.Show();
                var shown = new List<string>();
                Exception failed = null;
                // barButtonItem12 is the list's import button; OK is passed as the answer while it
                // is clicked and again while work runs, and the handler receives the form the
                // click opens.
                Dialogs.Answer(DialogResult.OK, () => Field<BarButtonItem>(list, "barButtonItem12").PerformClick(), f =>
                {
                    var form = (StopSaleIntegration)f;
                    // A failure inside work is kept, the form is closed in finally either way, and
                    // the failure is rethrown after the click returns, wrapped with the screen's
                    // name.
                    try { shown.AddRange(Dialogs.Answer(DialogResult.OK, () => work(form))); }
                    catch (Exception e) { failed = e; }
                    finally { form.Close(); }
                });
                if (failed != null) throw new Exception("on the import screen", failed);
                return shown;
            }
        }

        /// <summary>
        /// Clicks the fetch button and returns the list saleInfoBindingSource is bound to, which
        /// holds the notices not yet imported.
        /// </summary>
        static List<SaleInfo> Fetch(StopSaleIntegration form)
        {
            Field<SimpleButton>(form, "simpleButton1").PerformClick();
            return (List<SaleInfo>)Field<BindingSource>(form, "saleInfoBindingSource").DataSource;
        }

        [Fact]
        public void A_ticked_notice_is_stored_as_a_stop_sale_of_its_hotel_market_and_room()
        {
            Setup();
            Notice(1, 501, "Sunset Beach", new DateTime(2031, 6, 1));
            Notice(2, 501, "Sunset Beach", new DateTime(2031, 8, 1));
            returnMessage result = null;
            int pending = -1, imported = -1;
            Import(form =>
            {
                // With June 30 in BBEdateEdit1 only notice 1, beginning June 1, is fetched; notice
                // 2 begins August 1.
                Field<DateEdit>(form, "BBEdateEdit1").EditValue = new DateTime(2031, 6, 30);
                var fetched = Fetch(form);
                Assert.Equal(new[] { 1 }, fetched.Select(s => s.Id).ToArray());
                fetched[0].Check = true;
                // UpdateSale stores the ticked notice and moves it: afterwards the pending list is
                // empty and the imported list holds one row.
                result = form.UpdateSale();
                pending = ((List<SaleInfo>)Field<BindingSource>(form, "saleInfoBindingSource").DataSource).Count;
                imported = ((List<SaleInfo>)Field<BindingSource>(form, "ImportedSalesSource").DataSource).Count;
            });

            Assert.Equal(0, result.ErrorType);
            Assert.Equal(0, pending);
            Assert.Equal(1, imported);
            var stored = BelteTixMain.rClient.GetStopSaleListContract(new StopSaleRequest { HotelId = hotel.RecId }).Single();
            var sale = BelteTixMain.rClient.GetStopSale(stored.RecId);
            // The end date June 10 is the notice's begin plus nine days; SaleInformationId keeps
            // the notice id and MarketRemark the market's code.
            Assert.Equal(new DateTime(2031, 6, 10), sale.EndDate);
            Assert.Equal(1, sale.SaleInformationId);
            Assert.Equal("DE", sale.MarketRemark);
            // The notice's market, information id 9, is matched to the company's market stored in
            // Setup.
            Assert.Equal(new int?[] { market.RecId }, sale.StopSaleMarkets.Select(m => m.MarketId).ToArray());
            Assert.Single(sale.StopSaleRooms);

            // fetched again, the stored notice is on the imported side
            Import(form =>
            {
                // Fetched a second time, notice 1 is no longer pending but listed as imported.
                Field<DateEdit>(form, "BBEdateEdit1").EditValue = new DateTime(2031, 6, 30);
                Assert.Empty(Fetch(form));
                Assert.Equal(new[] { 1 }, ((List<SaleInfo>)Field<BindingSource>(form, "ImportedSalesSource").DataSource).Select(s => s.Id).ToArray());
            });
        }

        [Fact]
        public void The_hotel_filter_lists_the_notices_of_the_chosen_hotel_and_its_stored_one_as_imported()
        {
            Setup();
            Notice(1, 501, "Sunset Beach", new DateTime(2031, 6, 1));
            Notice(2, 501, "Sunset Beach", new DateTime(2031, 8, 1));
            Notice(3, 999, "Unknown Palace", new DateTime(2031, 6, 1));
            // Notice 2 is already stored as a stop sale of the hotel, so the filter lists it on
            // the imported side.
            BelteTixMain.rClient.UpdateStopSale(new ResStopSale { HotelId = hotel.RecId, SaleInformationId = 2, BeginDate = new DateTime(2031, 8, 1), EndDate = new DateTime(2031, 8, 10) });
            Import(form =>
            {
                // Filtering on information id 501 leaves out notice 3 of hotel 999; notice 1 is
                // pending and notice 2 imported.
                Field<SearchLookUpEdit>(form, "searchLookUpEdit1").EditValue = 501;
                Assert.Equal(new[] { 1 }, Fetch(form).Select(s => s.Id).ToArray());
                Assert.Equal(new[] { 2 }, ((List<SaleInfo>)Field<BindingSource>(form, "ImportedSalesSource").DataSource).Select(s => s.Id).ToArray());
            });
        }

        [Fact]
        public void A_notice_of_an_unknown_hotel_is_not_stored()
        {
            Setup();
            // No hotel has information id 999.
            Notice(3, 999, "Unknown Palace", new DateTime(2031, 6, 1));
            returnMessage result = null;
            SaleInfo notice = null;
            Import(form =>
            {
                notice = Fetch(form).Single();
                notice.Check = true;
                result = form.UpdateSale();
            });

            // The result is ErrorType 3 with the summary message, and the hotel's name is in the
            // notice's error description. No stop sale is stored at all.
            Assert.Equal(3, result.ErrorType);
            Assert.Equal("Aktarım tamamlanamadı,Açıklama Sutununu kontrol ediniz", result.Message);
            Assert.Contains("Unknown Palace", notice.ErrorDescription);
            Assert.Empty(BelteTixMain.rClient.GetStopSaleListContract(new StopSaleRequest()));
        }

        [Fact]
        public void A_notice_of_a_market_the_company_does_not_know_is_marked_as_an_error()
        {
            Setup();
            Notice(1, 501, "Sunset Beach", new DateTime(2031, 6, 1));
            SaleInfo notice = null;
            Import(form =>
            {
                notice = Fetch(form).Single();
                // Id 8 matches no company market, since the only market stored has information id
                // 9.
                notice.Markets[0].Id = 8;
                notice.Check = true;
                form.UpdateSale();
            });

            Assert.True(notice.isError);
        }
    }
}
