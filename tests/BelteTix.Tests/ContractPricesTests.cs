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
        /// <summary>The hotel and buy contract of EarlyEditTests.Store (the hotel card's rights, opener of the
        /// contract card), the contract from May to October with the hotel's room type, stored through the Web API client.</summary>
        internal static (Contract contract, ContractRoomType room) StoreContract()
        {
            var s = EarlyEditTests.Store("Hotels", more: c =>
            {
                (c.Contract.StayDateBegin, c.Contract.StayDateEnd) = (new DateTime(2025, 5, 1), new DateTime(2025, 10, 31));
                c.Contract.ContractRoomTypes = new List<ContractRoomType> { new ContractRoomType { HotelId = c.Hotel.RecId, HotelRoomTypeId = c.Room.RecId } };
            });
            return (BelteTixMain.rClient.GetContract(s.Contract.RecId), BelteTixMain.rClient.GetContractRoomType(s.Contract.RecId).Single());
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
