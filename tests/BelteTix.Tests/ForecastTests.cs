using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using BelteTix.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using Xunit;
using static BelteTix.Tests.ContractsData;

namespace BelteTix.Tests
{
    /// <summary>The hotel occupancy forecast (Forecast) as MainForm's ribbon item opens it: for the dates
    /// and hotel asked, each buy contract's quota, the rooms its operators sold and what is left, day by day.</summary>
    public class ForecastTests
    {
        /// <summary>A hotel in a region (with its sub and main region) and an operator, in BelteTixMain's lists.</summary>
        static (Hotel hotel, Operator op) StoreHotel()
        {
            var main = new MainRegion { Code = "AKD", Remark = "Akdeniz" };
            main.RecId = BelteTixMain.rClient.UpdateMainRegion(main).RecId;
            var sub = new SubRegion { Code = "ANT", Remark = "Antalya" };
            sub.RecId = BelteTixMain.rClient.UpdateSubRegion(sub).RecId;
            var region = new Region { Code = "ALY", RegionCode = "ALY", RegionName = "Alanya", SubRegionId = sub.RecId, MainRegionId = main.RecId };
            region.RecId = BelteTixMain.rClient.UpdateRegion(region).RecId;
            var hotel = new Hotel { HotelCode = "DNZ", HotelName = "Deniz Otel", Region = region.RecId, RegionId = region.RecId };
            hotel.RecId = BelteTixMain.rClient.UpdateHotel(hotel).RecId;
            var op = new Operator { OperatorCode = "TUI", OperatorName = "Tui" };
            op.RecId = BelteTixMain.rClient.UpdateOperator(op).RecId;
            BelteTixMain.MainregionList = new List<MainRegion> { main };
            BelteTixMain.SubregionList = new List<SubRegion> { sub };
            BelteTixMain.regionList = new List<Region> { region };
            BelteTixMain.hotelList = new List<Hotel> { hotel };
            BelteTixMain.operatorList = new List<Operator> { op };
            return (hotel, op);
        }

        /// <summary>The hotel's June buy contract for the operator: room type 11 for two adults, a quota of 10 rooms.</summary>
        static Contract StoreContract(Hotel hotel, Operator op)
        {
            var contract = new Contract
            {
                HotelId = hotel.RecId, BuySale = 0, Remark = "Yaz 2025", StayDateBegin = new DateTime(2025, 6, 1), StayDateEnd = new DateTime(2025, 6, 30), State = State.Added,
                ContractOperatorLists = new List<ContractOperatorList> { new ContractOperatorList { OperatorId = op.RecId, State = State.Added } },
                ContractQuotas = new List<ContractQuota> { new ContractQuota { BeginDate = new DateTime(2025, 6, 1), EndDate = new DateTime(2025, 6, 30), Quota = 10, State = State.Added } },
                ContractRoomTypes = new List<ContractRoomType>
                {
                    new ContractRoomType { HotelId = hotel.RecId, HotelRoomTypeId = 11, State = State.Added, AccommodationTypes = new List<AccommodationType> { new AccommodationType { Adult = 2, State = State.Added } } },
                },
            };
            contract.RecId = BelteTixMain.rClient.UpdateContract(contract).RecId;
            return contract;
        }

        /// <summary>A reservation of the operator: rooms of type 11 for two adults, bought under the contract.</summary>
        static void StoreReservation(Hotel hotel, Operator op, Contract contract, DateTime checkin, DateTime checkout, short rooms)
        {
            var detail = new ReservationDetail
            {
                HotelId = hotel.RecId, BuyHotelId = hotel.RecId, RoomTypeId = 11, Adult = 2, RoomNumber = rooms, CheckinDate = checkin, CheckOutDate = checkout,
                BuyInvContractId = contract.RecId, SaleDate = new DateTime(2025, 4, 1),
            };
            var reservation = new Reservation { OperatorId = op.RecId, ReservationDetails = new List<ReservationDetail> { detail } };
            Assert.Equal(0, (int)BelteTixMain.rClient.UpdateReservation(reservation).ErrorType);
        }

        /// <summary>Opens the forecast as the ribbon item does, asks for the dates (and hotel) and returns the grid's rows:
        /// the hotel's by row type, and the general totals under the row type + 10.</summary>
        static Dictionary<int, DataRow> Forecast(DateTime begin, DateTime end, int hotelId)
        {
            using (var forecast = new Forecast())
            {
                forecast.Show();
                Field<DateEdit>(forecast, "beginDate").DateTime = begin;
                Field<DateEdit>(forecast, "endDate").DateTime = end;
                Field<SearchLookUpEdit>(forecast, "HotellookUpEdit1").EditValue = hotelId;
                Field<SimpleButton>(forecast, "simpleButton1").PerformClick();
                var table = Field<GridControl>(forecast, "foreCastGridControl").DataSource as DataTable;
                Assert.NotNull(table);
                return table.Rows.Cast<DataRow>().ToDictionary(r => Convert.ToInt32(r["RowType"]) + (Convert.ToInt32(r["Id"]) == hotelId ? 0 : 10));
            }
        }

        [Fact]
        public void Each_day_shows_the_quota_the_rooms_sold_and_what_is_left()
        {
            ContractsData.Start();
            var (hotel, op) = StoreHotel();
            var contract = StoreContract(hotel, op);
            StoreReservation(hotel, op, contract, new DateTime(2025, 6, 2), new DateTime(2025, 6, 4), 2);
            StoreReservation(hotel, op, contract, new DateTime(2025, 6, 3), new DateTime(2025, 6, 5), 1);

            var rows = Forecast(new DateTime(2025, 6, 1), new DateTime(2025, 6, 5), hotel.RecId);

            Assert.Equal(new[] { 0, 1, 2, 10, 11, 12 }, rows.Keys.OrderBy(k => k));
            Assert.Equal("DNZ", rows[0]["Code"]);
            Assert.Equal("Yaz 2025", rows[0]["Contract"]);
            // 1 to 5 June: quota 10 a day; 2 rooms the nights of 2 and 3 June, 1 room the nights of 3 and 4 June
            var quota = new[] { "Date0106", "Date0206", "Date0306", "Date0406", "Date0506" }.Select(c => Convert.ToInt32(rows[0][c]));
            var sold = new[] { "Date0106", "Date0206", "Date0306", "Date0406", "Date0506" }.Select(c => Convert.ToInt32(rows[1][c]));
            var left = new[] { "Date0106", "Date0206", "Date0306", "Date0406", "Date0506" }.Select(c => Convert.ToInt32(rows[2][c]));
            Assert.Equal(new[] { 10, 10, 10, 10, 10 }, quota);
            Assert.Equal(new[] { 0, 2, 3, 1, 0 }, sold);
            Assert.Equal(new[] { 10, 8, 7, 9, 10 }, left);
            Assert.Equal(50, Convert.ToInt32(rows[0]["Toplam"]));
            Assert.Equal(6, Convert.ToInt32(rows[1]["Toplam"]));
            Assert.Equal(44, Convert.ToInt32(rows[12]["Toplam"]));
        }

        [Fact]
        public void A_hotel_without_a_contract_in_the_dates_leaves_the_grid_empty()
        {
            ContractsData.Start();
            var (hotel, op) = StoreHotel();
            StoreContract(hotel, op);

            using (var forecast = new Forecast())
            {
                forecast.Show();
                Field<DateEdit>(forecast, "beginDate").DateTime = new DateTime(2025, 8, 1);
                Field<DateEdit>(forecast, "endDate").DateTime = new DateTime(2025, 8, 5);
                Field<SearchLookUpEdit>(forecast, "HotellookUpEdit1").EditValue = hotel.RecId;
                Field<SimpleButton>(forecast, "simpleButton1").PerformClick();
                Assert.Equal(0, Field<DevExpress.XtraGrid.Views.Grid.GridView>(forecast, "gridView1").RowCount);
            }
        }
    }
}
