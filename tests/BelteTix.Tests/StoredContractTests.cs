/*
 * Builds a hotel buy contract in the session's store through the Web API client, then checks
 * pricing, quota and exchange rates against stored data. StoredContract.Store writes the contract
 * card and waits for the asynchronous room-type save. It then adds two June periods and one
 * two-adult accommodation with a stored price for the second period, and Reserve books lines
 * against that contract. StayPriceTests and QuotaTests start a fresh session and store a new
 * contract in each test before asking the client for prices, quota nights or waiting requests.
 * ExchangeRateTests writes bulletin XML files into the configured folder before a login, or saves
 * rates through the rates screen, and reads rates back by day.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using BelteTix.Data;
using Xunit;

namespace BelteTix.Tests
{
    /// <summary>A hotel's buy contract stored through the contract screens' own Web API calls: the card
    /// (UpdateContract, with its board), its room type (updateContractRoomTypeAsync), the room's periods
    /// (updateContractPeriod) and an accommodation with a stored price for the second period
    /// (updateAccommodationType), as ContractPrices saves them; for the stays of 2025 or the year given.</summary>
    static class StoredContract
    {
        /// <summary>
        /// Room is the one room type the contract gets; OtherRoom is reserved in QuotaTests to show
        /// that another room's lines do not count against Room's quota. Board is the contract's
        /// main board and the board of every reserved line.
        /// </summary>
        public const int Room = 11, OtherRoom = 12, Board = 2;

        /// <summary>
        /// Runs the saves in the order the ids require. The hotel id goes into the contract, the
        /// contract id into the room type, the stored room type's id into the periods, and the
        /// second period's id into the accommodation's price. A quota of 0 leaves the contract
        /// without quota rows; any other value adds one June quota for Room.
        /// </summary>
        public static (Contract contract, Hotel hotel) Store(int quota = 0, int year = 2025)
        {
            var hotel = new Hotel { HotelName = "Deniz Otel" };
            hotel.RecId = BelteTixMain.rClient.UpdateHotel(hotel).RecId;
            var contract = new Contract
            {
                HotelId = hotel.RecId, BuySale = 0, CurrencyId = 1, StayDateBegin = new DateTime(year, 5, 1), StayDateEnd = new DateTime(year, 10, 31),
                BoardCosts = new List<BoardCost> { new BoardCost { BoardId = Board, MainBoard = true, State = State.Added } },
                ContractQuotas = quota == 0 ? new List<ContractQuota>() : new List<ContractQuota>
                {
                    new ContractQuota { BeginDate = new DateTime(year, 6, 1), EndDate = new DateTime(year, 6, 30), Quota = quota, State = State.Added,
                        ContQuotaRooms = new List<ContQuotaRoom> { new ContQuotaRoom { RoomTypeId = Room, State = State.Added } } },
                },
                State = State.Added,
            };
            // The RecId the store hands back is copied onto the contract because the room type
            // below is keyed by it.
            contract.RecId = BelteTixMain.rClient.UpdateContract(contract).RecId;
            var room = new ContractRoomType { ContractId = contract.RecId, HotelId = hotel.RecId, HotelRoomTypeId = Room, BuySale = 0, State = State.Added };
            bool saved = false;
            // The room-type save reports only through its callback, so this loop pumps messages
            // until the callback sets saved or ten seconds pass; the assert after it fails the
            // test on timeout.
            using (var pump = new Form())
            {
                var handle = pump.Handle; // a window, so the client calls back on this thread's message loop
                BelteTixMain.rClient.updateContractRoomTypeAsync(new List<ContractRoomType> { room }, r => saved = true);
                var until = DateTime.Now.AddSeconds(10);
                while (!saved && DateTime.Now < until) { Application.DoEvents(); Thread.Sleep(10); }
            }
            Assert.True(saved);
            // The room's store id is read back from the store, since the save above is followed
            // only through its callback.
            int roomId = BelteTixMain.rClient.GetContractRoomType(contract.RecId).Single().RecId;
            // The two periods split June between the 15th and the 16th. A stay from June 14 to 17
            // has nights 14 and 15 in the first period (base 100) and night 16 in the second (base
            // 120).
            var first = new ContractPeriod { ContractRoomTypeId = roomId, BeginDate = new DateTime(year, 6, 1), EndDate = new DateTime(year, 6, 15), BasicRoomPrice = 100, State = State.Added };
            var second = new ContractPeriod { ContractRoomTypeId = roomId, BeginDate = new DateTime(year, 6, 16), EndDate = new DateTime(year, 6, 30), BasicRoomPrice = 120, State = State.Added };
            first.RecId = BelteTixMain.rClient.updateContractPeriod(first).RecId;
            second.RecId = BelteTixMain.rClient.updateContractPeriod(second).RecId;
            // Multiplier 2 and Value 10 price a first-period night at 100 × 2 + 10 = 210. The
            // second period has its own stored price of 250 with value 5, and the stay tests
            // expect 255 for that night.
            var acc = new AccommodationType
            {
                ContractRoomTypeId = roomId, Adult = 2, Child = 0, Multiplier = 2, Value = 10, State = State.Added,
                ContractRoomPrices = new List<ContractRoomPrice> { new ContractRoomPrice { ContractPeriodId = second.RecId, RoomPrice = 250, Value = 5, State = State.Added } },
            };
            Assert.Equal(0, (int)BelteTixMain.rClient.updateAccommodationType(acc).ErrorType);
            return (contract, hotel);
        }

        /// <summary>A reservation of the operator with one line per room given (room type, check-in, check-out, cancelled).</summary>
        public static Reservation Reserve(Hotel hotel, int operatorId, int contractId, params (int room, DateTime checkIn, DateTime checkOut, bool cancelled)[] lines)
        {
            // Each line gets two adults, Board and the given contract as its buy contract. Its
            // Status is 2 when cancelled and otherwise 0, and the voucher is made unique from a
            // new GUID.
            var reservation = new Reservation
            {
                OperatorId = operatorId, HotelId = hotel.RecId, Voucher = "V" + Guid.NewGuid().ToString("N").Substring(0, 6), State = State.Added,
                ReservationDetails = lines.Select(l => new ReservationDetail
                {
                    HotelId = hotel.RecId, RoomTypeId = l.room, BoardId = Board, Adult = 2, Child = 0, CheckinDate = l.checkIn, CheckOutDate = l.checkOut,
                    BuyInvContractId = contractId, Status = l.cancelled ? 2 : 0, State = State.Added,
                }).ToList(),
            };
            // The reservation is read back through GetReservationService1, so the caller gets the
            // stored reservation instead of the object built here.
            reservation.RecId = BelteTixMain.rClient.UpdateReservation(reservation).RecId;
            return BelteTixMain.rClient.GetReservationService1(reservation.RecId);
        }
    }

    /// <summary>The hotel price search and the reservation price calculation work on the stored contract:
    /// a night costs the period's base price times the accommodation's multiplier plus its value, or the
    /// price stored for the period and accommodation.</summary>
    public class StayPriceTests
    {
        /// <summary>SearchHotels as the text integration screen calls it for the buy side (mode 0).</summary>
        static List<PriceList> Search(Hotel hotel, int contractId, DateTime checkIn, DateTime checkOut, int adult, int operatorId = 0)
            => BelteTixMain.rClient.SearchHotels(operatorId, 0, checkIn, checkOut, hotel.RecId, new List<int>(), adult, 0, new List<int> { -1, -1, -1, -1, -1, -1 }, true, StoredContract.Room, 0, 0,
                new DateTime(2025, 1, 10), contractId, 0, 0, new List<short>(), new List<int>(), 0, new DateTime(2025, 1, 10), 0, StoredContract.Board, false, false, false,
                false, 0, false, false, false, 0, 0, 0, new List<int>(), true, new List<int>());

        [Fact]
        public void A_stay_is_priced_night_by_night_from_the_periods_and_the_stored_price()
        {
            TestSession.Start();
            var (contract, hotel) = StoredContract.Store();

            // June 14 to 17 is three nights for two adults, the accommodation's pax.
            var prices = Search(hotel, contract.RecId, new DateTime(2025, 6, 14), new DateTime(2025, 6, 17), 2);

            var price = Assert.Single(prices);
            // The price is 210 + 210 for the first-period nights and 255 for June 16 from the
            // stored second-period price; TotalPrice carries the same 675 as a decimal.
            Assert.Equal(210 + 210 + 255, price.Price);
            Assert.Equal(675m, price.TotalPrice);
            Assert.Equal(StoredContract.Board, price.BoardId);
            Assert.Equal(StoredContract.Room, price.HotelRoomTypeId);
            // The three detail rows follow the nights in order, and the rows of type "A" sum to
            // the total.
            Assert.Equal(new[] { 210d, 210d, 255d }, price.Detail.Select(d => d.SalePrice));
            Assert.Equal(675d, price.Detail.Where(x => x.Type == "A").Sum(x => x.SalePrice));
        }

        [Fact]
        public void No_price_comes_for_other_pax_a_night_outside_the_periods_or_the_other_side()
        {
            TestSession.Start();
            var (contract, hotel) = StoredContract.Store();

            // One adult finds nothing, because the only accommodation is for two adults.
            Assert.Empty(Search(hotel, contract.RecId, new DateTime(2025, 6, 14), new DateTime(2025, 6, 17), 1));
            // The night of July 1 lies after the second period, which ends June 30, and the stay
            // gets no price at all.
            Assert.Empty(Search(hotel, contract.RecId, new DateTime(2025, 6, 29), new DateTime(2025, 7, 2), 2));
            // This call differs from Search: after the room type it passes 1 instead of 0, and it
            // passes 0 as the contract. It has an empty list where Search passes six -1 values and
            // takes fewer trailing arguments. It finds nothing for the same stay.
            Assert.Empty(BelteTixMain.rClient.SearchHotels(0, 0, new DateTime(2025, 6, 14), new DateTime(2025, 6, 17), hotel.RecId, new List<int>(), 2, 0, new List<int>(), true,
                StoredContract.Room, 1, 0, new DateTime(2025, 1, 10), 0, 0, 0, new List<short>(), new List<int>(), 0, new DateTime(2025, 1, 10), 0, StoredContract.Board, false, false, false));
        }

        [Fact]
        public void The_reservation_line_is_priced_from_its_buy_contract_and_keeps_the_amount()
        {
            TestSession.Start();
            var (contract, hotel) = StoredContract.Store();
            // One uncancelled line of Room for the same three nights as the price search, with
            // operator 0.
            var reservation = StoredContract.Reserve(hotel, 0, contract.RecId, (StoredContract.Room, new DateTime(2025, 6, 14), new DateTime(2025, 6, 17), false));
            var detail = BelteTixMain.rClient.GetReservationDetailByResId(reservation.RecId).Single();

            // as the reservation list does for a row
            var calcRow = new InvoiceCalcRow { RecId = detail.RecId, RecordDate = DateTime.Today, OperatorId = 0, Voucher = reservation.Voucher };
            var result = BelteTixMain.rClient.ReservationPrices(calcRow, PriceCalculationType.SaleBuyPrice, false);

            // The buy amount comes out at 675, the sum the price search gives for the same stay,
            // and the sale amount at 0; the stored line keeps the new buy amount.
            Assert.Equal(0, (int)result.Message.ErrorType);
            Assert.Equal(675d, result.NewBuyAmount);
            Assert.Equal(0d, result.NewSaleAmount);
            Assert.Equal(675d, BelteTixMain.rClient.GetReservationDetail(detail.RecId).BuyAmount);
        }
    }

    /// <summary>The quota of a contract room and the rooms the stored reservations take of it, as the
    /// reservation screens' quota check and the quota chart ask for them.</summary>
    public class QuotaTests
    {
        /// <summary>
        /// The reservations and the quota queries both use this operator id.
        /// </summary>
        const int Operator = 7;

        [Fact]
        public void Each_night_counts_the_rooms_sold_against_the_quota_of_its_room()
        {
            TestSession.Start();
            // A quota of 5 for Room from June 1 to June 30.
            var (contract, hotel) = StoredContract.Store(quota: 5);
            // Only the first two lines count: the third is cancelled and the fourth is OtherRoom.
            // June 10 has the first line, June 11 both, and June 12 only the second, which gives
            // 1, 2, 1.
            StoredContract.Reserve(hotel, Operator, contract.RecId,
                (StoredContract.Room, new DateTime(2025, 6, 10), new DateTime(2025, 6, 12), false),
                (StoredContract.Room, new DateTime(2025, 6, 11), new DateTime(2025, 6, 13), false),
                (StoredContract.Room, new DateTime(2025, 6, 10), new DateTime(2025, 6, 13), true),
                (StoredContract.OtherRoom, new DateTime(2025, 6, 10), new DateTime(2025, 6, 13), false));

            // as the reservation detail screen checks the quota of its buy contract and room
            var nights = BelteTixMain.rClient.CheckResQuota(contract.RecId, StoredContract.Room, new DateTime(2025, 6, 10), new DateTime(2025, 6, 13), Operator, 0);
            Assert.Equal(new[] { 1, 2, 1 }, nights.Select(n => n.RoomNumber));
            // Every night reports the quota of 5 and the remark "Kontenjan".
            Assert.All(nights, n => { Assert.Equal(5, n.Quota); Assert.Equal("Kontenjan", n.Remark); });

            // as the quota chart reads its cells ("sold/quota" per room type and day)
            var cells = BelteTixMain.rClient.GetQuotaControlList(new DateTime(2025, 6, 10), new DateTime(2025, 6, 12), Operator, hotel.RecId, "", "", 0);
            // The chart range June 10 to June 12 gives three cells, all for Room, each shown as
            // sold/quota.
            Assert.Equal(new[] { "1/5", "2/5", "1/5" }, cells.OrderBy(c => c.QuotaDate).Select(c => c.DisplayValue));
            Assert.All(cells, c => Assert.Equal(StoredContract.Room, c.RoomTypeId));
        }

        [Fact]
        public void Nights_sold_over_the_quota_wait_as_a_request_until_it_is_confirmed()
        {
            TestSession.Start();
            // With a quota of 1, June 11 is the only night with two rooms sold.
            var (contract, hotel) = StoredContract.Store(quota: 1);
            StoredContract.Reserve(hotel, Operator, contract.RecId,
                (StoredContract.Room, new DateTime(2025, 6, 10), new DateTime(2025, 6, 12), false),
                (StoredContract.Room, new DateTime(2025, 6, 11), new DateTime(2025, 6, 13), false));
            // as the quota chart asks for the waiting requests
            var request = new TempQuotaRequest { OperatorId = Operator, HotelId = hotel.RecId, QuotaDateBegin = new DateTime(2025, 6, 1), QuotaDateEnd = new DateTime(2025, 6, 30), OnlyWaiting = true };

            // The single waiting request covers only June 11, the night over quota; once
            // ConfirmTempQuota succeeds, OnlyWaiting no longer lists it.
            var waiting = Assert.Single(BelteTixMain.rClient.GetTempQuotaList(request));
            Assert.Equal(StoredContract.Room, waiting.RoomTypeId);
            Assert.Equal(new DateTime(2025, 6, 11), waiting.BeginDate);
            Assert.Equal(new DateTime(2025, 6, 11), waiting.EndDate);
            Assert.False(waiting.Confirmed);

            Assert.Equal(0, (int)BelteTixMain.rClient.ConfirmTempQuota(waiting).ErrorType);
            Assert.Empty(BelteTixMain.rClient.GetTempQuotaList(request));
        }
    }

    /// <summary>Exchange rates entered on the rates screen are found by their day: the day's rates of the
    /// bank, and a currency's latest rate up to a day, as the main window asks for yesterday's; and the
    /// rates the login takes from the central bank's bulletins.</summary>
    public class ExchangeRateTests
    {
        /// <summary>The central bank's bulletin of a day in its own layout, in the bulletin folder the
        /// program's setting names (YYYYMM/DDMMYYYY.xml): USD and EUR, selling a tenth above buying.</summary>
        static string Bulletin(DateTime day, double usd, double eur)
        {
            // The setting is parsed as a Uri and only its local path is used as the bulletin
            // folder.
            var folder = new Uri(System.Configuration.ConfigurationManager.AppSettings["ExchangeRateBulletinAddress"]).LocalPath;
            var file = System.IO.Path.Combine(folder, day.ToString("yyyyMM"), day.ToString("ddMMyyyy") + ".xml");
            System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(file));
            // Rates are written with four decimals and the invariant culture, so the decimal
            // separator is a dot whatever the machine's culture.
            string Rate(double value) => value.ToString("0.0000", System.Globalization.CultureInfo.InvariantCulture);
            // Each currency has a unit of 1, forex selling 0.1 above buying, banknote buying 0.1
            // below and banknote selling 0.2 above.
            XElement Currency(string code, double buying) => new XElement("Currency", new XAttribute("CrossOrder", 0), new XAttribute("Kod", code), new XAttribute("CurrencyCode", code),
                new XElement("Unit", 1), new XElement("Isim", code), new XElement("CurrencyName", code), new XElement("ForexBuying", Rate(buying)), new XElement("ForexSelling", Rate(buying + 0.1)),
                new XElement("BanknoteBuying", Rate(buying - 0.1)), new XElement("BanknoteSelling", Rate(buying + 0.2)));
            // The root carries the day twice, as dd.MM.yyyy and as MM/dd/yyyy; the file path is
            // returned so the test can delete the file.
            new XElement("Tarih_Date", new XAttribute("Tarih", day.ToString("dd.MM.yyyy")), new XAttribute("Date", day.ToString("MM/dd/yyyy")), Currency("USD", usd), Currency("EUR", eur)).Save(file);
            return file;
        }

        [Fact]
        public void A_login_with_a_bank_stores_todays_rates_from_yesterdays_bulletin_and_the_rates_screen_lists_them()
        {
            // Yesterday's bulletin, and one of the week before, where the search for the earlier days of the week ends.
            var bulletins = new[] { Bulletin(DateTime.Today.AddDays(-1), 32.25, 35.1), Bulletin(DateTime.Today.AddDays(-8), 31.9, 34.7) };
            int bank = 0;
            // The action stores a bank with EUR and adds USD, the two currencies the bulletins
            // carry.
            var main = MainFormTests.Open(() =>
            {
                bank = FollowScreensTests.StoreBankAndEuro();
                BelteTixMain.rClient.UpdateCurrency(new Currency { CurencyCode = "USD" });
            });
            try
            {
                // Waits until the bank has at least one rate stored for today.
                TestSession.Pump(() => BelteTixMain.rClient.GetExchangeRatebyBank(bank, DateTime.Today).Count > 0);
                // The ribbon item opens the rates screen as an MDI child, and the screen starts on
                // today.
                MainFormTests.Item(main, "barButtonItem13").PerformClick();
                var form = (ExchangeRateEdit)main.MdiChildren.Single(f => f is ExchangeRateEdit);
                form.bankLookUpEdit.EditValue = bank;
                Assert.Equal(DateTime.Today, form.dateEdit.DateTime);
                // Rates are keyed by currency code through the currency list. Selling is rounded
                // to four places because buying + 0.1 in double arithmetic need not come out
                // exactly at 32.35.
                var listed = form.rates.ToDictionary(r => BelteTixMain.currencyList.Single(c => c.RecId == r.CurrId).CurencyCode, r => (r.Buying, r.Selling));
                Assert.Equal((32.25, 32.35), (listed["USD"].Buying.Value, Math.Round(listed["USD"].Selling.Value, 4)));
                Assert.Equal((35.1, 35.2), (listed["EUR"].Buying.Value, Math.Round(listed["EUR"].Selling.Value, 4)));
            }
            finally
            {
                // The close is answered Yes and the bulletin files are deleted even when an assert
                // fails, so later tests do not find them.
                Dialogs.Answer(DialogResult.Yes, main.Close);
                foreach (var file in bulletins) System.IO.File.Delete(file);
            }
        }

        [Fact]
        public void A_login_gives_a_currency_rated_by_hand_its_latest_rate_of_the_week_before()
        {
            var bulletins = new[] { Bulletin(DateTime.Today.AddDays(-1), 32.25, 35.1), Bulletin(DateTime.Today.AddDays(-8), 31.9, 34.7) };
            int bank = 0, gbp = 0;
            var main = MainFormTests.Open(() =>
            {
                bank = FollowScreensTests.StoreBankAndEuro();
                // GBP is marked for manual update and given a rate three days back, and neither
                // bulletin carries it.
                BelteTixMain.rClient.UpdateCurrency(new Currency { CurencyCode = "GBP", ManualUpdate = true });
                gbp = BelteTixMain.rClient.GetCurrencylist().Single(c => c.CurencyCode == "GBP").RecId;
                BelteTixMain.rClient.UpdateExchangeRate(new List<ExchangeRate> { new ExchangeRate { BankId = bank, CurrId = gbp, ExchangeDate = DateTime.Today.AddDays(-3), Buying = 41.5, Selling = 41.6, State = State.Added } });
            });
            try
            {
                TestSession.Pump(() => BelteTixMain.rClient.GetExchangeRatebyBank(bank, DateTime.Today).Count > 0);
                // After the login, today's GBP rate for the bank has the buying rate of 41.5
                // stored three days earlier.
                Assert.Equal(41.5, BelteTixMain.rClient.GetExchangeRatebyBank(bank, DateTime.Today).Single(r => r.CurrId == gbp).Buying.Value);
            }
            finally
            {
                Dialogs.Answer(DialogResult.Yes, main.Close);
                foreach (var file in bulletins) System.IO.File.Delete(file);
            }
        }

        [Fact]
        public void A_currencys_rate_is_the_latest_stored_up_to_the_day_asked()
        {
            TestSession.Start();
            int bank = FollowScreensTests.StoreBankAndEuro();
            using (var form = new ExchangeRateEdit())
            {
                form.Show();
                form.bankLookUpEdit.EditValue = bank;
                // The rates list has one row here, the one Single picks. Each pass saves the day
                // set in dateEdit with buying 0.3 below the selling given.
                foreach (var (day, selling) in new[] { (DateTime.Today.AddDays(-5), 34.9), (DateTime.Today.AddDays(-2), 35.4) })
                {
                    form.dateEdit.DateTime = day;
                    form.rates.Single().Buying = selling - 0.3;
                    form.rates.Single().Selling = selling;
                    form.saveButton.PerformClick();
                }
            }
            int eur = BelteTixMain.currencyList.Single(c => c.CurencyCode == "EUR").RecId;

            // Day −1 gets the rate of day −2 and day −3 that of day −5. Day −6, before any stored
            // rate, gets null.
            Assert.Equal(35.4, BelteTixMain.rClient.GetExchangeRate(DateTime.Today.AddDays(-1), eur).Selling);
            Assert.Equal(34.9, BelteTixMain.rClient.GetExchangeRate(DateTime.Today.AddDays(-3), eur).Selling);
            Assert.Null(BelteTixMain.rClient.GetExchangeRate(DateTime.Today.AddDays(-6), eur));
            // By bank a rate is found only on its own day: day −5 has buying 34.9 − 0.3 = 34.6,
            // compared to six places, and day −4 has none.
            Assert.Equal(34.6, BelteTixMain.rClient.GetExchangeRatebyBank(bank, DateTime.Today.AddDays(-5)).Single().Buying.Value, 6);
            Assert.Empty(BelteTixMain.rClient.GetExchangeRatebyBank(bank, DateTime.Today.AddDays(-4)));
        }
    }
}
