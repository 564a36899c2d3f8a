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
    /// them: a price period typed into the period grid is stored when the row is left; an accommodation
    /// with a child is stored beside the adults' one and the search finds its price; a period outside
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

        /// <summary>Types an accommodation into the accommodation grid (a child's ages in its first band) and leaves its row.</summary>
        static void Accommodation(GridView accommodations, int adults, int children = 0, byte childFrom = 0, byte childTo = 0)
        {
            accommodations.AddNewRow();
            int row = accommodations.FocusedRowHandle;
            accommodations.SetRowCellValue(row, "Adult", (double)adults);
            accommodations.SetRowCellValue(row, "Child", children);
            if (children > 0)
            {
                accommodations.SetRowCellValue(row, "Child1Begin", childFrom);
                accommodations.SetRowCellValue(row, "Child1End", childTo);
            }
            accommodations.UpdateCurrentRow();
            accommodations.FocusedRowHandle = 0;
        }

        [Fact]
        public void An_accommodation_with_a_child_is_stored_beside_the_adults_one_and_the_search_finds_its_price()
        {
            var (contract, room) = StoreContract();
            var op = ReportData.Operator("TUI");

            var shown = WithPrices(contract, room.RecId, prices =>
            {
                var accommodations = Field<GridView>(prices, "gridView1");
                Accommodation(accommodations, 2);
                Accommodation(accommodations, 2, 1, 0, 6);
                var periods = Field<GridView>(prices, "gridView2");
                periods.AddNewRow();
                periods.SetRowCellValue(periods.FocusedRowHandle, "BasicRoomPrice", 100d);
                periods.UpdateCurrentRow();
                periods.FocusedRowHandle = 0;
            });

            Assert.Empty(shown);
            var stored = BelteTixMain.rClient.GetContractRoomTypeById(room.RecId).AccommodationTypes;
            Assert.Equal(new[] { "2+0 -", "2+1 0-6" }, stored.Select(a => a.Adult + "+" + a.Child + " " + a.Child1Begin + "-" + a.Child1End).OrderBy(a => a));
            var found = Assert.Single(SearchTests.Find(BelteTixMain.hotelList.Single(), op, new DateTime(2025, 1, 10), new DateTime(2025, 6, 14), new DateTime(2025, 6, 17), 2, 5));
            Assert.Equal(1, found.AccommodationType.Child);
            Assert.Equal(3 * 100 * 1.5, found.Price);
        }

        [Fact]
        public void An_accommodation_whose_child_ages_take_in_those_of_a_stored_one_is_refused()
        {
            var (contract, room) = StoreContract();

            var shown = WithPrices(contract, room.RecId, prices =>
            {
                var accommodations = Field<GridView>(prices, "gridView1");
                Accommodation(accommodations, 2, 1, 2, 6);
                Accommodation(accommodations, 2, 1, 0, 12);
            });

            Assert.Contains(shown, m => m.Contains("Çocuk yaşları çakışıyor"));
            Assert.Equal("2-6", BelteTixMain.rClient.GetContractRoomTypeById(room.RecId).AccommodationTypes.Select(a => a.Child1Begin + "-" + a.Child1End).Single());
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
