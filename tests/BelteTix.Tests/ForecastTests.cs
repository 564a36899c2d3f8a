/*
 * Runs the Forecast screen on a hotel with a stored buy contract and checks the DataTable it puts
 * in its grid. StoreHotelWithQuota builds on EarlyEditTests.Store, adding regions, a June stay
 * period, a quota and a room type before the contract is stored. Run sets the screen's private
 * editors by field name, clicks the list button and returns the table. Rows are told apart by Id
 * and RowType: 0 quota, 1 sold, 2 left, 3 guarantee, 4 guarantee left. Day columns are named Date
 * plus ddMM, with SDate columns for stop-sale marks.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using BelteTix.Data;
using DevExpress.XtraEditors;
using Xunit;
using static BelteTix.Tests.ContractsData;

namespace BelteTix.Tests
{
    /// <summary>The hotel occupancy forecast (Forecast) as the main window opens it: a hotel's buy
    /// contract gives its quota rows by day for the dates asked, with the rooms its operators' stays take
    /// each night, its stop sales' days and its guarantee; dates without a contract give none.</summary>
    public class ForecastTests
    {
        /// <summary>The hotel and buy contract of EarlyEditTests.Store (the screen's rights), the hotel in a region
        /// (with its sub and main region), the contract for June with the hotel's room, a quota of 10 rooms (4 of them
        /// guaranteed) and what <paramref name="more"/> adds before it is stored.</summary>
        static EarlyEditTests.Setup StoreHotelWithQuota(Action<EarlyEditTests.Setup> more = null) => EarlyEditTests.Store(nameof(Forecast), more: s =>
        {
            // A main region, a sub region under it and a region under both give the hotel a full
            // region chain; the shared lists are set to just these.
            var main = new MainRegion { Code = "AKD" };
            main.RecId = BelteTixMain.rClient.UpdateMainRegion(main).RecId;
            var sub = new SubRegion { Code = "ANT", MainRegionId = main.RecId };
            sub.RecId = BelteTixMain.rClient.UpdateSubRegion(sub).RecId;
            var region = new Region { Code = "ALY", RegionCode = "ALY", SubRegionId = sub.RecId, MainRegionId = main.RecId };
            region.RecId = BelteTixMain.rClient.UpdateRegion(region).RecId;
            BelteTixMain.MainregionList = new List<MainRegion> { main };
            BelteTixMain.SubregionList = new List<SubRegion> { sub };
            BelteTixMain.regionList = new List<Region> { region };
            s.Hotel.Region = region.RecId;
            BelteTixMain.rClient.UpdateHotel(s.Hotel);

            (s.Contract.StayDateBegin, s.Contract.StayDateEnd) = (new DateTime(2025, 6, 1), new DateTime(2025, 6, 30));
            s.Contract.ContractQuotas = new List<ContractQuota> { new ContractQuota { BeginDate = new DateTime(2025, 6, 1), EndDate = new DateTime(2025, 6, 30), Quota = 10, Guaranty = 4 } };
            // One room type for the hotel's room, with an accommodation of 2 adults.
            s.Contract.ContractRoomTypes = new List<ContractRoomType> { new ContractRoomType { HotelId = s.Hotel.RecId, HotelRoomTypeId = s.Room.RecId,
                AccommodationTypes = new List<AccommodationType> { new AccommodationType { Adult = 2 } } } };
            more?.Invoke(s);
        });

        static DataTable Run(Hotel hotel, DateTime begin, DateTime end, bool guaranty = false, bool byHotel = false)
        {
            using (var forecast = new Forecast())
            {
                forecast.Show();
                // chGaranty is checked whenever guarantee rows 3 and 4 are read; rdDetail index 0
                // is the hotel-detailed grouping.
                Field<CheckEdit>(forecast, "chGaranty").Checked = guaranty;
                if (byHotel)
                    Field<RadioGroup>(forecast, "rdDetail").SelectedIndex = 0;
                Field<DateEdit>(forecast, "beginDate").EditValue = begin;
                Field<DateEdit>(forecast, "endDate").EditValue = end;
                Field<SearchLookUpEdit>(forecast, "HotellookUpEdit1").EditValue = hotel.RecId;
                // Any message the listing raises is answered OK; the grid's data source may be
                // null when nothing was listed, hence the as cast.
                Dialogs.Answer(System.Windows.Forms.DialogResult.OK, () => Field<SimpleButton>(forecast, "simpleButton1").PerformClick());
                return Field<DevExpress.XtraGrid.GridControl>(forecast, "foreCastGridControl").DataSource as DataTable;
            }
        }

        [Fact]
        public void Each_quota_period_of_a_contract_is_shown_on_the_days_of_its_period()
        {
            // The stay runs to July 31, with a second period of 6 rooms for July.
            var hotel = StoreHotelWithQuota(s => { s.Contract.StayDateEnd = new DateTime(2025, 7, 31);
                s.Contract.ContractQuotas.Add(new ContractQuota { BeginDate = new DateTime(2025, 7, 1), EndDate = new DateTime(2025, 7, 31), Quota = 6 }); }).Hotel;

            var table = Run(hotel, new DateTime(2025, 6, 29), new DateTime(2025, 8, 1));

            Assert.NotNull(table);
            var quota = table.Rows.Cast<DataRow>().First(r => Convert.ToInt32(r["RowType"]) == 0);
            Assert.Equal("DNZ", quota["Code"]);
            // June 29 and 30 fall in the first period (10), July 1 and 31 in the second (6), and
            // August 1 is past the contract, so 0.
            Assert.Equal(new object[] { 10, 10, 6, 6, 0 }, new[] { "Date2906", "Date3006", "Date0107", "Date3107", "Date0108" }.Select(c => quota[c]));
        }

        [Fact]
        public void Each_quota_periods_guarantee_is_shown_on_the_days_of_its_period()
        {
            var hotel = StoreHotelWithQuota(s => { s.Contract.StayDateEnd = new DateTime(2025, 7, 31);
                s.Contract.ContractQuotas.Add(new ContractQuota { BeginDate = new DateTime(2025, 7, 1), EndDate = new DateTime(2025, 7, 31), Quota = 6, Guaranty = 2 }); }).Hotel;

            // "Otel Detaylı" puts both periods on one row
            var guarantee = Run(hotel, new DateTime(2025, 6, 29), new DateTime(2025, 8, 1), guaranty: true, byHotel: true).Rows.Cast<DataRow>()
                .First(r => Convert.ToInt32(r["RowType"]) == 3 && Convert.ToInt32(r["Id"]) == hotel.RecId);
            // The guarantee follows its period the same way: 4 in June, 2 in July, 0 on August 1.
            Assert.Equal(new object[] { 4, 4, 2, 2, 0 }, new[] { "Date2906", "Date3006", "Date0107", "Date3107", "Date0108" }.Select(c => guarantee[c]));
        }

        [Fact]
        public void The_operators_stays_are_sold_on_each_night_and_a_stop_sale_marks_its_day()
        {
            Operator op = null;
            // The operator is put on the contract's operator list before the contract is stored.
            var s = StoreHotelWithQuota(c => c.Contract.ContractOperatorLists = new List<ContractOperatorList> { new ContractOperatorList { OperatorId = (op = ReportData.Operator("Sun Tours")).RecId } });
            // Sets room type, hotel, contract, accommodation type 2 and room number 1 on each
            // stay's detail.
            Action<ReservationDetail> stay = d => (d.RoomTypeId, d.BuyHotelId, d.BuyInvContractId, d.AccommodationType, d.RoomNumber) = (s.Room.RecId, s.Hotel.RecId, s.Contract.RecId, 2, 1);
            // V1 from June 28 takes the nights of June 28 and 29, as the sold row shows; V2 has
            // Status 2 and takes no room.
            ReportData.Reservation(op, s.Hotel, "V1", new DateTime(2025, 6, 28), 2, 2, more: stay);
            ReportData.Reservation(op, s.Hotel, "V2", new DateTime(2025, 6, 29), 1, 2, more: d => { stay(d); d.Status = 2; });
            // A one-day stop sale on June 30 for the operator and the room.
            BelteTixMain.rClient.UpdateStopSale(new ResStopSale { HotelId = s.Hotel.RecId, BeginDate = new DateTime(2025, 6, 30), EndDate = new DateTime(2025, 6, 30),
                StopSaleOperatorLists = new List<StopSaleOperatorList> { new StopSaleOperatorList { OperatorId = op.RecId } }, StopSaleRooms = new List<StopSaleRoom> { new StopSaleRoom { RoomTypeId = s.Room.RecId } } });

            var rows = Run(s.Hotel, new DateTime(2025, 6, 28), new DateTime(2025, 6, 30), guaranty: true).Rows.Cast<DataRow>()
                .Where(r => Convert.ToInt32(r["Id"]) == s.Hotel.RecId).ToDictionary(r => Convert.ToInt32(r["RowType"]));

            // sold (1) and left (2) by night; the cancelled stay takes no room
            Assert.Equal(new object[] { 1, 1, 0 }, new[] { "Date2806", "Date2906", "Date3006" }.Select(c => rows[1][c]));
            // Left is quota minus sold: 10 − 1 = 9 on June 28 and 29, and 10 on June 30.
            Assert.Equal(new object[] { 9, 9, 10 }, new[] { "Date2806", "Date2906", "Date3006" }.Select(c => rows[2][c]));
            // the stop sale marks (red) its day on the sold row
            Assert.Equal(new object[] { 0, 0, 1 }, new[] { "SDate2806", "SDate2906", "SDate3006" }.Select(c => rows[1][c]));
            // the guarantee (3) and what is left of it (4)
            Assert.Equal(new object[] { 4, 4, 4 }, new[] { "Date2806", "Date2906", "Date3006" }.Select(c => rows[3][c]));
            // Guarantee left is 4 − 1 = 3 on the two sold nights, and 4 on June 30.
            Assert.Equal(new object[] { 3, 3, 4 }, new[] { "Date2806", "Date2906", "Date3006" }.Select(c => rows[4][c]));
        }

        [Fact]
        public void A_listing_that_fails_on_a_region_without_a_sub_region_closes_the_wait_form()
        {
            // the region card does not require a sub-region
            var hotel = StoreHotelWithQuota(s => BelteTixMain.regionList[0].SubRegionId = 0).Hotel;

            // Record.Exception catches whatever the listing throws, so the check below still runs.
            Record.Exception(() => Run(hotel, new DateTime(2025, 6, 1), new DateTime(2025, 6, 3)));

            // The wait form must be hidden again even after the listing fails.
            Assert.False(BelteTixMain.Splash.IsSplashFormVisible);
        }

        [Fact]
        public void Dates_without_a_contract_give_no_rows()
        {
            var hotel = StoreHotelWithQuota().Hotel;

            var table = Run(hotel, new DateTime(2025, 8, 1), new DateTime(2025, 8, 5));

            // August lies outside the June contract; the screen may leave no table or an empty
            // one.
            Assert.True(table == null || table.Rows.Count == 0);
        }
    }
}
