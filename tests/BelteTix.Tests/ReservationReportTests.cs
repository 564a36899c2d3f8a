/*
 * Drives the reservation report screens end to end against one shared fixture. Each test starts a
 * session and builds Season through the client. It then opens a report form with ReportData.Modal,
 * sets its filters and compares the rows that ReportData.Listed returns. Most filters cover June
 * 1-10, so the late J1 falls outside and the cancelled V200 appears in none of the expected lists.
 * Expected figures follow from the fixture's amounts and the euro rate of 30. Where a screen
 * refuses a filter, the list Modal returns is checked for exactly one entry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BelteTix.Data;
using BelteTix.ManagementReports;
using BelteTix.Reports;
using Xunit;

namespace BelteTix.Tests
{
    /// <summary>The report screens over the stored hotel reservations, contracts and quotas.</summary>
    public class ReservationReportTests
    {
        /// <summary>
        /// Every fixture check-in and every June filter is counted in days from this June 1, 2025.
        /// </summary>
        static readonly DateTime June = new DateTime(2025, 6, 1);
        /// <summary>
        /// Currency id of the euro: the rate of 30 is stored for it and V100 is priced in it, while
        /// the other lines set no currency in their callbacks.
        /// </summary>
        const int Eur = 2;

        /// <summary>Two hotels in two regions, two operators of two markets, a euro rate of 30, and June's
        /// reservations: V100 of Tui (a priced week at Sun for two guests, then three nights at Sea), V101
        /// of Tui at Sea, J2 of Jet at Sun (sold after a stop sale), J1 of Jet at Sun late in June, and a
        /// cancelled V200. Sun has a buy contract of season 7 with a quota of one room for June 1-10.</summary>
        class Season
        {
            public Hotel Sun, Sea;
            public Operator Tui, Jet;
            /// <summary>
            /// V100Sea is V100's second stay, so both share one voucher and one reservation; J1 and
            /// V200 are not kept because tests only expect their absence.
            /// </summary>
            public ReservationDetail V100, V100Sea, V101, J2;
            public Contract Contract;

            /// <summary>
            /// Order matters: regions come before the hotels that take their RecId, and the rate
            /// and contract come before V100, which takes Contract.RecId.
            /// </summary>
            public Season()
            {
                var antalya = ReportData.Region("AYT", "Antalya");
                var side = ReportData.Region("SDE", "Side");
                Sun = ReportData.Hotel("Sun Hotel", antalya.RecId);
                Sea = ReportData.Hotel("Sea Hotel", side.RecId);
                Tui = ReportData.Operator("Tui", 1);
                Jet = ReportData.Operator("Jet", 2);
                // Dated May 1, before every June stay, so V100's sale of 1000 becomes 30000 and
                // its buy of 800 becomes 24000 at 30.
                BelteTixMain.rClient.UpdateExchangeRate(new List<ExchangeRate> { new ExchangeRate { CurrId = Eur, ExchangeDate = new DateTime(2025, 5, 1), Selling = 30 } });
                // SeasonId 7 links this contract to the season report, and its quota of one room
                // for June 1-10 is what the quota screens subtract Sun's sold rooms from.
                Contract = new Contract { HotelId = Sun.RecId, BuySale = 0, SeasonId = 7, StayDateBegin = June, StayDateEnd = new DateTime(2025, 10, 31),
                    ContractQuotas = new List<ContractQuota> { new ContractQuota { BeginDate = June, EndDate = June.AddDays(9), Quota = 1 } } };
                // The stored id is copied back because V100's callback below reads Contract.RecId.
                Contract.RecId = BelteTixMain.rClient.UpdateContract(Contract).RecId;

                // V100 spends 7 nights at Sun from June 1, taking quota days 1-7; its callback
                // sets the confirmation, the due dates of June 10 and June 20, Anna's transfer
                // flag, two daily prices of 150 and an extra of 40.
                V100 = ReportData.Reservation(Tui, Sun, "V100", June, 7, 2, 0, 1000, 800, d =>
                {
                    d.SaleCurrencyId = Eur; d.BuyCurrencyId = Eur; d.HtConfirme = 1; d.ContractId = Contract.RecId; d.RecordDate = new DateTime(2025, 5, 1);
                    d.SaleDueDate = June.AddDays(9); d.BuyDueDate = June.AddDays(19);
                    d.ReservationDetailCustomers[0].SrcTransfer = 1;
                    d.ResDailyDetails = new List<ResDailyDetail> { new ResDailyDetail { StayDate = June, BuySale = 1, Amount = 150, CurrencyId = Eur }, new ResDailyDetail { StayDate = June.AddDays(1), BuySale = 1, Amount = 150, CurrencyId = Eur } };
                    d.InvoiceCalcControls = new List<InvoiceCalcControl> { new InvoiceCalcControl { ExtraPriceId = 5, Amount = 40, BuySale = 1, CurrencyId = Eur } };
                }, ReportData.Guest("Anna", "Berg", new DateTime(1950, 1, 1)), ReportData.Guest("Jan", "Berg", new DateTime(2020, 6, 10)));
                // The Sea stay from June 8 for 3 nights gives the date report its June 8 group and
                // the duplicate voucher list its second row.
                V100Sea = ReportData.Stay(V100, Sea, June.AddDays(7), 3, 2);
                // V101's sale of 300 and cost of 0 give Sea's profit of 300; Ole has no birth date
                // and is listed at the age of 40 given here.
                V101 = ReportData.Reservation(Tui, Sea, "V101", June.AddDays(2), 3, 1, 0, 300, 0, guests: ReportData.Guest("Ole", "Holm", null, 40));
                // J2 holds Sun on June 5 and 6, so those days carry two rooms against a quota of
                // one; it was recorded May 20, after the stop sale declared on May 10.
                J2 = ReportData.Reservation(Jet, Sun, "J2", June.AddDays(4), 2, 2, 0, 200, 100, d => d.RecordDate = new DateTime(2025, 5, 20));
                // J1 checks in on June 25, outside every June 1-10 filter.
                ReportData.Reservation(Jet, Sun, "J1", June.AddDays(24), 3, 2, 0, 500, 0);
                // Status 2 marks V200 as cancelled; the expected totals and quota days leave its
                // nights of June 2-4 out.
                ReportData.Reservation(Tui, Sun, "V200", June.AddDays(1), 3, 2, 0, 900, 0, d => d.ReservationStatus = 2);
            }
        }

        /// <summary>
        /// Sets the range to June 1-10; the quota screen's ten rows show that both ends are
        /// included.
        /// </summary>
        static void JuneFirstTen(DevExpress.XtraEditors.DateEdit begin, DevExpress.XtraEditors.DateEdit end)
        {
            begin.EditValue = June;
            end.EditValue = June.AddDays(9);
        }

        [Fact]
        public void The_voucher_list_shows_the_vouchers_of_the_period_and_hotel_and_of_one_reservation_when_opened_from_it()
        {
            TestSession.Start();
            var s = new Season();
            ReportData.Modal(new _017_HotelVoucherFilter(), f =>
            {
                JuneFirstTen(f.checkinBegin, f.checkinEnd);
                f.hotelLookUp.EditValue = s.Sun.RecId;
                var rows = ReportData.Listed<HotelVoucherRow>(f);
                // Only the Sun check-ins of June 1-10 remain, V100 then J2 in check-in order; J1
                // is too late and V200 is cancelled.
                Assert.Equal(new[] { "V100", "J2" }, rows.Select(r => r.Voucher));
                Assert.Equal(7, rows[0].Nights);
                // The guest names are joined with a comma and a space.
                Assert.Equal("Anna Berg, Jan Berg", rows[0].Guests);
                Assert.Equal("Tui", rows[0].OperatorName);
            });

            // Opened as from a reservation: the reservation, V100's Sea stay and its hotel are set
            // before the form is shown, and readOnlyYap runs first so the date filter opens
            // locked.
            var fromReservation = new _017_HotelVoucherFilter { ResId = s.V100.ReservationId.Value, ResDetayId = s.V100Sea.RecId, HotelIs1 = s.Sea.RecId };
            fromReservation.readOnlyYap();
            ReportData.Modal(fromReservation, f =>
            {
                Assert.True(f.checkinBegin.Properties.ReadOnly);
                // Rows are read without a list click, so they come from opening with the passed
                // ids, and only the Sea stay appears although V100 also has a Sun stay.
                var row = f.Rows.Cast<HotelVoucherRow>().Single();
                Assert.Equal(("V100", "Sea Hotel"), (row.Voucher, row.HotelName));
            });
        }

        [Fact]
        public void The_priced_reservation_list_converts_the_prices_to_the_local_currency()
        {
            TestSession.Start();
            new Season();
            ReportData.Modal(new _032_InvoiceListWithPrice(), f =>
            {
                JuneFirstTen(f.checkinBegin, f.checkinEnd);
                var rows = ReportData.Listed<ReservationPriceRow>(f);
                // V100 and J2 at Sun and V101 at Sea all check in June 1-10, and they are listed
                // in check-in order.
                Assert.Equal(new[] { "V100", "V101", "J2" }, rows.Select(r => r.Voucher));
                // 1000 and 800 euro at 30 give 30000 and 24000, which leaves 6000.
                Assert.Equal((30000m, 24000m, 6000m), (rows[0].SaleLocal, rows[0].BuyLocal, rows[0].Profit));
                // V101 sets no euro, and its profit of 300 is its sale less a cost of 0,
                // unconverted.
                Assert.Equal(300m, rows[1].Profit);
            });
        }

        [Fact]
        public void The_priced_reservation_list_shows_the_contract_currency_of_lines_booked_on_the_card_and_their_local_amounts_at_the_check_in_days_rate()
        {
            var eur = new Currency { CurencyCode = "EUR", CurrencyName = "Euro" };
            var sunset = ReservationDetailEditTests.SunsetContracts(eur);
            var tui = ReportData.Operator("TUI");
            // Two euro lines are booked through the reservation list screen as a user would, using
            // the helpers of ReservationDetailEditTests.
            using (var list = new ReservationList())
            {
                list.Show();
                ReservationDetailEditTests.BookSunset(list, tui, "NST-1001", "DBL", 2);
                ReservationDetailEditTests.BookSunset(list, tui, "ALP-77", "SNG", 1);
            }
            // the EUR rate of the check-in day entered on the rates screen
            BelteTixMain.rClient.UpdateBank(new Bank { Code = "TCMB", Name = "Merkez" });
            // TL is the base currency, so amounts in it are shown as local amounts unchanged.
            var tl = new Currency { CurencyCode = "TL", IsBase = true };
            tl.RecId = BelteTixMain.rClient.UpdateCurrency(tl).RecId;
            using (var rates = new ExchangeRateEdit())
            {
                rates.Show();
                // The bank must exist first, because the rates screen picks it from the bank list;
                // the euro selling rate of 35 is saved for 2031-07-14.
                rates.bankLookUpEdit.EditValue = BelteTixMain.rClient.GetBanklist().Single().RecId;
                rates.dateEdit.DateTime = new DateTime(2031, 7, 14);
                rates.rates.Single(r => r.CurrId == eur.RecId).Selling = 35;
                rates.saveButton.PerformClick();
            }
            // a stay of the period priced with a contract in the base currency
            int tlContract = BelteTixMain.rClient.UpdateContract(new Contract { HotelId = sunset.Hotel.RecId, CurrencyId = tl.RecId }).RecId;
            BelteTixMain.rClient.UpdateReservation(new Reservation { OperatorId = tui.RecId, Voucher = "TL-5", ReservationDetails = new List<ReservationDetail> { new ReservationDetail {
                HotelId = sunset.Hotel.RecId, CheckinDate = new DateTime(2031, 7, 15), CheckOutDate = new DateTime(2031, 7, 17), Adult = 2, ReservationStatus = 1,
                Amount = 1000, BuyAmount = 800, BuyInvContractId = tlContract, SaleInvContractId = tlContract } } });
            ReportData.Modal(new _032_InvoiceListWithPrice(), f =>
            {
                f.checkinBegin.EditValue = new DateTime(2031, 7, 1);
                f.checkinEnd.EditValue = new DateTime(2031, 7, 31);
                f.listItem.PerformClick();
                // Reads a row as the user sees it: the display text of each visible column, found
                // by caption, in this order and joined with " | ".
                string Shown(int row) => string.Join(" | ", new[] { "Voucher", "Satış", "Satış Döviz", "Alış", "Alış Döviz", "Yerel Satış", "Yerel Alış", "Kar" }
                    .Select(caption => f.gridView1.GetRowCellDisplayText(row, f.gridView1.VisibleColumns.Single(c => c.GetCaption() == caption))));
                // ALP-77: 270 and 200 euro at 35 give 9450 and 7000, a profit of 2450. NST-1001:
                // 580 and 440 give 20300 and 15400, a profit of 4900. TL-5 keeps 1000 and 800 in
                // the base currency.
                Assert.Equal(new[] { "ALP-77 | 270 | EUR | 200 | EUR | 9450 | 7000 | 2450", "NST-1001 | 580 | EUR | 440 | EUR | 20300 | 15400 | 4900",
                    "TL-5 | 1000 | TL | 800 | TL | 1000 | 800 | 200" }, Enumerable.Range(0, f.gridView1.RowCount).Select(Shown));
            });
        }

        [Fact]
        public void The_management_reports_total_sales_costs_and_profit_by_their_group()
        {
            TestSession.Start();
            var s = new Season();
            // Lists one revenue report for June 1-10 and returns its rows, which are captured
            // inside the Modal callback.
            List<RevenueRow> Run(RevenueReportForm report)
            {
                List<RevenueRow> rows = null;
                ReportData.Modal(report, f => { JuneFirstTen(f.checkinBegin, f.checkinEnd); rows = ReportData.Listed<RevenueRow>(f); });
                return rows;
            }
            var byHotel = Run(new HotelRevenueReport());
            var sun = byHotel.Single(r => r.Name == "Sun Hotel");
            // Sun: sale 30000 + 200 from J2 = 30200, cost 24000 + 100 = 24100, profit 6100, with 2
            // rooms and 7 + 2 = 9 room nights.
            Assert.Equal((30200m, 24100m, 6100m, 2, 9), (sun.Sale, sun.Cost, sun.Profit, sun.Rooms, sun.RoomNights));
            // Sea's 300 equals V101's sale less its cost.
            Assert.Equal(300m, byHotel.Single(r => r.Name == "Sea Hotel").Profit);
            // OrderBy on Name == "Jet" sorts false first, so Tui's 30000 + 300 comes before Jet's
            // 200.
            Assert.Equal(new[] { 30300m, 200m }, Run(new OperatorRevenueReport()).OrderBy(r => r.Name == "Jet").Select(r => r.Sale));
            // One row per market, since Tui and Jet were created with markets 1 and 2.
            Assert.Equal(2, Run(new MarketRevenueReport()).Count);
            // One group per check-in day: V100 on June 1, V101 on June 3, J2 on June 5 and V100's
            // Sea stay on June 8.
            Assert.Equal(new[] { "2025-06-01", "2025-06-03", "2025-06-05", "2025-06-08" }, Run(new DateRevenueReport()).Select(r => r.Code));
            Assert.Equal(new[] { "Antalya", "Side" }, Run(new RegionRevenueReport()).Select(r => r.Name));
            var byReservation = Run(new ReservationRevenueReport());
            // V100, V101 and J2 each make one row, and V100's two stays count as 2 rooms in its
            // row.
            Assert.Equal(3, byReservation.Count);
            Assert.Equal((30000m, 2), byReservation.Where(r => r.Code == "V100").Select(r => (r.Sale, r.Rooms)).Single());
        }

        [Fact]
        public void The_season_report_needs_a_season_and_totals_the_hotels_of_its_contracts()
        {
            TestSession.Start();
            new Season();
            // Season 7 matches the contract's SeasonId, and the lookup is set to it below.
            BelteTixMain.SeasonList = new List<BelteTix.Data.Season> { new BelteTix.Data.Season { RecId = 7, Code = "S25" } };
            var refused = ReportData.Modal(new SeasonRevenueReport(), f =>
            {
                // Listing without a season is refused and returns false.
                Assert.False(f.List());
                f.seasonLookUp.EditValue = 7;
                var row = Assert.Single(ReportData.Listed<RevenueRow>(f));
                // The 6000 is V100's profit alone: J2's 100 at Sun is left out, and V100 is the
                // only line given the season's contract.
                Assert.Equal(("Sun Hotel", 6000m), (row.Name, row.Profit));
            });
            // The one entry is the refusal of the first List call.
            Assert.Single(refused);
        }

        [Fact]
        public void Transfers_without_a_price_hotel_confirmations_and_operator_bookings_are_counted_from_the_reservations()
        {
            TestSession.Start();
            var s = new Season();
            ReportData.Modal(new _034_TransferWithoutPrice(), f =>
            {
                JuneFirstTen(f.checkinBegin, f.checkinEnd);
                var row = Assert.Single(ReportData.Listed<TransferWithoutPriceRow>(f));
                // Only Anna is flagged with SrcTransfer = 1 in V100's callback, and her row
                // carries the "Geliş" direction.
                Assert.Equal(("Anna Berg", "Geliş", "V100"), (row.Guest, row.Direction, row.Voucher));
            });
            ReportData.Modal(new _061_ReservationConfirmGroupFilter(), f =>
            {
                JuneFirstTen(f.checkinBegin, f.checkinEnd);
                var sun = ReportData.Listed<HotelConfirmRow>(f).Single(r => r.HotelName == "Sun Hotel");
                // V100 is confirmed and J2 is not, so 1 room of 2 gives 50 percent.
                Assert.Equal((2, 1, 1, 50m), (sun.Rooms, sun.Confirmed, sun.Unconfirmed, sun.ConfirmedPercent));
            });
            ReportData.Modal(new _062_OperatorReservationsByRecordDate(), f =>
            {
                // This screen filters by record date, not check-in: V100 was recorded on May 1 and
                // J2 on May 20.
                f.recordBegin.EditValue = new DateTime(2025, 5, 1);
                f.recordEnd.EditValue = new DateTime(2025, 5, 31);
                var tui = ReportData.Listed<RevenueRow>(f).Single(r => r.Name == "Tui");
                // Tui's 2 reservations and 3 rooms fit V100 with its two stays plus V101, while
                // the cancelled V200 is not counted.
                Assert.Equal((2, 3), (tui.Reservations, tui.Rooms));
            });
        }

        [Fact]
        public void Split_stays_daily_prices_extras_and_the_payment_plan_come_from_the_reservation_rows()
        {
            TestSession.Start();
            var s = new Season();
            ReportData.Modal(new _063_DuplicateVoucherList(), f =>
            {
                JuneFirstTen(f.checkinBegin, f.checkinEnd);
                var rows = ReportData.Listed<DuplicateVoucherRow>(f);
                Assert.Equal(new[] { "Sun Hotel", "Sea Hotel" }, rows.Select(r => r.HotelName));
                // V100's voucher has one stay at Sun and one at Sea, and each stay's row counts
                // both stays.
                Assert.All(rows, r => Assert.Equal(("V100", 2), (r.Voucher, r.Stays)));
            });
            ReportData.Modal(new _067_ReservationDailyAmountFilter(), f =>
            {
                // Both ends on June 2 pick V100's second daily price of 150 and leave the one for
                // June 1 out.
                f.stayBegin.EditValue = f.stayEnd.EditValue = June.AddDays(1);
                var row = Assert.Single(ReportData.Listed<DailyAmountRow>(f));
                Assert.Equal(("V100", 150m, "Satış"), (row.Voucher, row.Amount, row.Kind));
            });
            ReportData.Modal(new _060_ExtraPriceFilter(), f =>
            {
                JuneFirstTen(f.checkinBegin, f.checkinEnd);
                var row = Assert.Single(ReportData.Listed<ExtraServiceRow>(f));
                // The 40 is the extra from V100's invoice controls.
                Assert.Equal(("V100", 40m), (row.Voucher, row.Amount));
            });
            ReportData.Modal(new _031_PayColPlanReportFilter(), f =>
            {
                f.dueBegin.EditValue = June;
                f.dueEnd.EditValue = June.AddDays(29);
                var rows = ReportData.Listed<PayColPlanRow>(f);
                // V100's sale, due June 10, and buy, due June 20, fall in June 1-30; at 30, 1000
                // becomes the collection of 30000 from Tui and 800 the payment of 24000 to Sun.
                Assert.Equal(new[] { ("Tahsilat", "Tui", 30000m), ("Ödeme", "Sun Hotel", 24000m) }, rows.Select(r => (r.Kind, r.Party, r.LocalAmount)));
                f.collectionCheck.Checked = f.paymentCheck.Checked = false;
                // With neither kind checked the list is refused.
                Assert.False(f.List());
            });
        }

        [Fact]
        public void Guests_are_listed_and_counted_by_their_age_on_arrival()
        {
            TestSession.Start();
            var s = new Season();
            // a guest of no age or birth date, as the text import stores one (CalcAge 0)
            ReportData.Reservation(s.Jet, s.Sea, "J3", June.AddDays(2), 3, 1, guests: new Customer { FirstName = "Eva", LastName = "Lind", CalcAge = 0 });
            ReportData.Modal(new _049_ArrivalInhouseCustomersFilter(), f =>
            {
                JuneFirstTen(f.stayBegin, f.stayEnd);
                f.minAgeEdit.EditValue = 18m;
                var rows = ReportData.Listed<GuestAgeRow>(f);
                // Ole is 40 from his given age and Anna 75 from her birth date; the pairs are
                // sorted by age here, so the screen's order is not compared.
                Assert.Equal(new[] { ("Ole Holm", 40), ("Anna Berg", 75) }, rows.Select(r => (r.Guest, r.Age.Value)).OrderBy(r => r.Item2));
                f.maxAgeEdit.EditValue = 10m;
                // A maximum of 10 below the minimum of 18 is refused.
                Assert.False(f.List());
                f.minAgeEdit.EditValue = 0m;
                // On arrival, June 1, Jan is 4, because he turns 5 only on June 10.
                Assert.Equal(new[] { ("Jan Berg", 4) }, ReportData.Listed<GuestAgeRow>(f).Select(r => (r.Guest, r.Age.Value)));
            });
            ReportData.Modal(new _056_ChilAgesReportFilter(), f =>
            {
                JuneFirstTen(f.checkinBegin, f.checkinEnd);
                var sun = ReportData.Listed<AgeGroupRow>(f).Single(r => r.HotelName == "Sun Hotel");
                // At Sun, Jan counts as a child and Anna as elderly, making a total of 2.
                Assert.Equal((0, 1, 0, 1, 2), (sun.Baby, sun.Child, sun.Adult, sun.Elderly, sun.Total));
            });
        }

        [Fact]
        public void Quotas_show_the_rooms_left_the_overruns_the_sales_under_a_stop_and_the_requests_to_confirm()
        {
            TestSession.Start();
            var s = new Season();
            // The stop sale covers Sun for June 4-6 and was declared on May 10, before J2 was
            // recorded on May 20.
            BelteTixMain.rClient.UpdateStopSale(new ResStopSale { HotelId = s.Sun.RecId, BeginDate = June.AddDays(3), EndDate = June.AddDays(5), DeclareDate = new DateTime(2025, 5, 10) });
            var refused = ReportData.Modal(new AvailableQuota(), f =>
            {
                JuneFirstTen(f.dateBegin, f.dateEnd);
                // Quota is listed per hotel, so listing with no hotel is refused.
                Assert.False(f.List());
                f.hotelLookUp.EditValue = s.Sun.RecId;
                var rows = ReportData.Listed<QuotaDayRow>(f);
                Assert.Equal(10, rows.Count);
                // Each day's quota of 1 less the rooms sold: V100 holds June 1-7 and J2 June 5-6,
                // so June 1-4 give 0, June 5-6 give 1 - 2 = -1, June 7 gives 0 and June 8-10 give
                // 1.
                Assert.Equal(new[] { 0, 0, 0, 0, -1, -1, 0, 1, 1, 1 }, rows.Select(r => r.Remaining));
            });
            Assert.Single(refused);
            ReportData.Modal(new QuotaControlAllHotels(), f =>
            {
                JuneFirstTen(f.dateBegin, f.dateEnd);
                // Across all hotels only the overrun days, June 5 and 6, are listed.
                Assert.Equal(new[] { June.AddDays(4), June.AddDays(5) }, ReportData.Listed<QuotaDayRow>(f).Select(r => r.Date));
            });
            ReportData.Modal(new QuotaControlStopForm(), f =>
            {
                JuneFirstTen(f.dateBegin, f.dateEnd);
                // J2 was sold for days inside the stop after the stop was declared; V100 was
                // recorded before it.
                Assert.Equal("J2", Assert.Single(ReportData.Listed<StopSaleSoldRow>(f)).Voucher);
            });
            var answers = ReportData.Modal(new QuotaTempList(), f =>
            {
                JuneFirstTen(f.dateBegin, f.dateEnd);
                var request = Assert.Single(ReportData.Listed<TempQuota>(f));
                // The overrun became a request for one extra room over June 5-6.
                Assert.Equal((June.AddDays(4), June.AddDays(5), 1), (request.BeginDate, request.EndDate, request.Extra));
                // The confirmation question is answered with the Yes passed to Modal; the
                // waiting-only list is then empty, and unchecking waitingCheck shows the request
                // as confirmed.
                f.confirmItem.PerformClick();
                Assert.Empty(f.Rows);
                f.waitingCheck.Checked = false;
                Assert.True(Assert.Single(ReportData.Listed<TempQuota>(f)).Confirmed);
            }, System.Windows.Forms.DialogResult.Yes);
            // Exactly one question was answered.
            Assert.Single(answers);
        }

        [Fact]
        public void Hotel_invoices_and_contract_packets_are_listed_from_the_stored_rows()
        {
            TestSession.Start();
            var s = new Season();
            // A buy invoice for V100's 800 euro, stored at 24000 local.
            BelteTixMain.rClient.UpdateInvoiceMatchtList(new List<InvoiceMatch> { new InvoiceMatch { InvoiceNo = "H-1", InvoiceDate = June.AddDays(14), BuySale = 0, CurrAmount = 800, CurrencyId = Eur, LocalAmount = 24000, ResDetailId = s.V100.RecId } }, 0, June.AddDays(14));
            // The early booking packet sells only from January 1 to March 31 at 10 percent, while
            // Standart sells all year.
            BelteTixMain.rClient.UpdatePacket(new Packet { ContractId = s.Contract.RecId, HotelId = s.Sun.RecId, PacketName = "Erken Rezervasyon", SalesDateBegin = new DateTime(2025, 1, 1), SalesDateEnd = new DateTime(2025, 3, 31), PacketPercent = 10 });
            BelteTixMain.rClient.UpdatePacket(new Packet { ContractId = s.Contract.RecId, HotelId = s.Sun.RecId, PacketName = "Standart", SalesDateBegin = new DateTime(2025, 1, 1), SalesDateEnd = new DateTime(2025, 12, 31) });
            ReportData.Modal(new _013_HotelInvoiceReportFilter(), f =>
            {
                f.invoiceBegin.EditValue = June;
                f.invoiceEnd.EditValue = June.AddDays(29);
                var row = Assert.Single(ReportData.Listed<HotelInvoiceRow>(f));
                Assert.Equal(("H-1", "V100", 24000m), (row.InvoiceNo, row.Voucher, row.LocalAmount));
            });
            ReportData.Modal(new _021_HotelEbFilter(), f =>
            {
                f.hotelLookUp.EditValue = s.Sun.RecId;
                Assert.Equal(new[] { "Erken Rezervasyon", "Standart" }, ReportData.Listed<PacketListRow>(f).Select(r => r.PacketName));
                f.saleCheck.Checked = true;
                // With saleCheck on, neither packet of Sun is listed.
                Assert.Empty(ReportData.Listed<PacketListRow>(f));
            });
            ReportData.Modal(new _065_ActiveContractList(), f =>
            {
                // On June 15 only Standart's sales period is open, because Erken Rezervasyon's
                // ended on March 31.
                f.dayEdit.EditValue = new DateTime(2025, 6, 15);
                Assert.Equal("Standart", Assert.Single(ReportData.Listed<PacketListRow>(f)).PacketName);
            });
        }
    }
}
