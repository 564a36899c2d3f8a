using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BelteTix.Data;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;
using static BelteTix.Tests.ContractsData;

namespace BelteTix.Tests
{
    /// <summary>A contract room type's prices (ContractPrices) as the contract card's price item opens
    /// them: a price period typed into the period grid is stored when the row is left; a period outside
    /// the contract's stay dates is refused.</summary>
    public class ContractPricesTests
    {
        /// <summary>A hotel's buy contract (May to October) with one room type, stored through the Web API client.</summary>
        internal static (Contract contract, ContractRoomType room) StoreContract()
        {
            var hotel = new Hotel { HotelCode = "DNZ", HotelName = "Deniz Otel" };
            hotel.RecId = BelteTixMain.rClient.UpdateHotel(hotel).RecId;
            BelteTixMain.hotelList = new List<Hotel> { hotel };
            var contract = new Contract { HotelId = hotel.RecId, BuySale = 0, StayDateBegin = new DateTime(2025, 5, 1), StayDateEnd = new DateTime(2025, 10, 31), State = State.Added };
            contract.RecId = BelteTixMain.rClient.UpdateContract(contract).RecId;
            var room = new ContractRoomType { ContractId = contract.RecId, HotelId = hotel.RecId, HotelRoomTypeId = 11, State = State.Added };
            List<ContractRoomType> saved = null;
            BelteTixMain.rClient.updateContractRoomTypeAsync(new List<ContractRoomType> { room }, r => saved = r);
            Assert.True(Pump(() => saved != null));
            room = saved.Single();
            return (BelteTixMain.rClient.GetContract(contract.RecId), room);
        }

        /// <summary>Opens the prices as the contract card does and lets the test work on them before they close.</summary>
        static List<string> WithPrices(Contract contract, int roomId, Action<ContractPrices> work)
        {
            var shown = new List<string>();
            using (var prices = new ContractPrices())
                shown = Dialogs.Answer(DialogResult.OK, () => prices.Show(islemTipi.Duzeltme, roomId, contract), form =>
                {
                    try { work((ContractPrices)form); }
                    finally { form.Close(); }
                });
            return shown;
        }

        [Fact]
        public void A_period_typed_in_is_stored_with_its_price_when_the_row_is_left()
        {
            ContractsData.Start();
            var (contract, room) = StoreContract();

            WithPrices(contract, room.RecId, prices =>
            {
                var periods = Field<GridView>(prices, "gridView2");
                periods.AddNewRow();
                periods.SetRowCellValue(periods.FocusedRowHandle, "EndDate", new DateTime(2025, 6, 30));
                periods.SetRowCellValue(periods.FocusedRowHandle, "BasicRoomPrice", 120d);
                periods.UpdateCurrentRow();
                periods.FocusedRowHandle = 0;
            });

            var stored = BelteTixMain.rClient.GetContractRoomTypeById(room.RecId).ContractPeriods.Single();
            Assert.Equal(new DateTime(2025, 5, 1), stored.BeginDate);
            Assert.Equal(new DateTime(2025, 6, 30), stored.EndDate);
            Assert.Equal(120d, Convert.ToDouble(stored.BasicRoomPrice));
        }

        [Fact]
        public void A_period_outside_the_contract_dates_is_refused()
        {
            ContractsData.Start();
            var (contract, room) = StoreContract();

            var shown = WithPrices(contract, room.RecId, prices =>
            {
                var periods = Field<GridView>(prices, "gridView2");
                periods.AddNewRow();
                periods.SetRowCellValue(periods.FocusedRowHandle, "EndDate", new DateTime(2025, 11, 30));
                periods.UpdateCurrentRow();
            });

            Assert.Contains(shown, m => m.Contains("Period tarihleri kontrat tarihleri arasında olmalı"));
            Assert.Empty(BelteTixMain.rClient.GetContractRoomTypeById(room.RecId).ContractPeriods ?? new List<ContractPeriod>());
        }
    }
}
