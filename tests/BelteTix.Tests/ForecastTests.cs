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
        /// <summary>The hotel and buy contract of EarlyEditTests.Store (the screen's rights), the hotel in a region
        /// (with its sub and main region), the contract for June with the hotel's room and a quota of 10 rooms.</summary>
        static Hotel StoreHotelWithQuota() => EarlyEditTests.Store(nameof(Forecast), more: s =>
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
            s.Hotel.Region = region.RecId;
            BelteTixMain.rClient.UpdateHotel(s.Hotel);

            (s.Contract.StayDateBegin, s.Contract.StayDateEnd) = (new DateTime(2025, 6, 1), new DateTime(2025, 6, 30));
            s.Contract.ContractQuotas = new List<ContractQuota> { new ContractQuota { BeginDate = new DateTime(2025, 6, 1), EndDate = new DateTime(2025, 6, 30), Quota = 10 } };
            s.Contract.ContractRoomTypes = new List<ContractRoomType> { new ContractRoomType { HotelId = s.Hotel.RecId, HotelRoomTypeId = s.Room.RecId,
                AccommodationTypes = new List<AccommodationType> { new AccommodationType { Adult = 2 } } } };
        }).Hotel;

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
            var hotel = StoreHotelWithQuota();

            var table = Run(hotel, new DateTime(2025, 8, 1), new DateTime(2025, 8, 5));

            Assert.True(table == null || table.Rows.Count == 0);
        }
    }
}
