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
    /// contract gives its quota rows by day for the dates asked; dates without a contract give none.</summary>
    public class ForecastTests
    {
        /// <summary>A hotel in a region (with its sub and main region) and its buy contract for June with a
        /// double room and a quota of 10 rooms, stored through the Web API client.</summary>
        static Hotel StoreHotelWithQuota()
        {
            var main = new MainRegion { Code = "AKD" };
            main.RecId = BelteTixMain.rClient.UpdateMainRegion(main).RecId;
            var sub = new SubRegion { Code = "ANT", MainRegionId = main.RecId };
            sub.RecId = BelteTixMain.rClient.UpdateSubRegion(sub).RecId;
            var region = new Region { Code = "ALY", RegionCode = "ALY", SubRegionId = sub.RecId, MainRegionId = main.RecId };
            region.RecId = BelteTixMain.rClient.UpdateRegion(region).RecId;
            BelteTixMain.MainregionList = new List<MainRegion> { main };
            BelteTixMain.SubregionList = new List<SubRegion> { sub };
            BelteTixMain.regionList = new List<Region> { region };
            var hotel = new Hotel { HotelCode = "DNZ", HotelName = "Deniz Otel", Region = region.RecId };
            hotel.RecId = BelteTixMain.rClient.UpdateHotel(hotel).RecId;
            BelteTixMain.hotelList = new List<Hotel> { hotel };

            var contract = new Contract { HotelId = hotel.RecId, BuySale = 0, Remark = "Yaz", StayDateBegin = new DateTime(2025, 6, 1), StayDateEnd = new DateTime(2025, 6, 30), State = State.Added,
                ContractQuotas = new List<ContractQuota> { new ContractQuota { BeginDate = new DateTime(2025, 6, 1), EndDate = new DateTime(2025, 6, 30), Quota = 10, State = State.Added } } };
            contract.RecId = BelteTixMain.rClient.UpdateContract(contract).RecId;
            var room = new ContractRoomType { ContractId = contract.RecId, HotelId = hotel.RecId, HotelRoomTypeId = 11, State = State.Added,
                AccommodationTypes = new List<AccommodationType> { new AccommodationType { Adult = 2, State = State.Added } } };
            List<ContractRoomType> saved = null;
            BelteTixMain.rClient.updateContractRoomTypeAsync(new List<ContractRoomType> { room }, r => saved = r);
            Assert.True(Pump(() => saved != null));
            return hotel;
        }

        static DataTable Run(Hotel hotel, DateTime begin, DateTime end)
        {
            using (var forecast = new Forecast())
            {
                forecast.Show();
                Field<DateEdit>(forecast, "beginDate").EditValue = begin;
                Field<DateEdit>(forecast, "endDate").EditValue = end;
                Field<SearchLookUpEdit>(forecast, "HotellookUpEdit1").EditValue = hotel.RecId;
                Dialogs.Answer(System.Windows.Forms.DialogResult.OK, () => Field<SimpleButton>(forecast, "simpleButton1").PerformClick());
                return Field<DevExpress.XtraGrid.GridControl>(forecast, "foreCastGridControl").DataSource as DataTable;
            }
        }

        [Fact]
        public void A_contract_quota_is_shown_on_every_day_of_its_stay()
        {
            ContractsData.Start();
            var hotel = StoreHotelWithQuota();

            var table = Run(hotel, new DateTime(2025, 6, 29), new DateTime(2025, 7, 2));

            Assert.NotNull(table);
            var quota = table.Rows.Cast<DataRow>().First(r => Convert.ToInt32(r["RowType"]) == 0);
            Assert.Equal("DNZ", quota["Code"]);
            Assert.Equal(10, quota["Date2906"]);
            Assert.Equal(10, quota["Date3006"]);
            Assert.Equal(0, quota["Date0107"]);
        }

        [Fact]
        public void Dates_without_a_contract_give_no_rows()
        {
            ContractsData.Start();
            var hotel = StoreHotelWithQuota();

            var table = Run(hotel, new DateTime(2025, 8, 1), new DateTime(2025, 8, 5));

            Assert.True(table == null || table.Rows.Count == 0);
        }
    }
}
