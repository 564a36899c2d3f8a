using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using BelteTix.Data;
using DevExpress.XtraEditors;
using Xunit;

namespace BelteTix.Tests
{
    /// <summary>
    /// The copy-prices dialog the hotel card opens on a contract (HotelEdit's copy item): it lists the
    /// contract's room types and carries the percent and amounts typed for the copy into each room row
    /// the hotel card then reads.
    /// </summary>
    public class CopyContractPricesTests
    {
        /// <summary>The hotel and buy contract of EarlyEditTests.Store (the hotel card's rights), the contract from May
        /// to October signed for 2025, with two room types, stored through the Web API client.</summary>
        static Contract StoreContract() => EarlyEditTests.Store("Hotels", more: s =>
        {
            (s.Contract.StayDateBegin, s.Contract.StayDateEnd) = (new DateTime(2025, 5, 1), new DateTime(2025, 10, 31));
            (s.Contract.ContractDate, s.Contract.ContractDateEnd) = (new DateTime(2025, 1, 1), new DateTime(2025, 10, 31));
            s.Contract.ContractRoomTypes = new List<ContractRoomType>
            {
                new ContractRoomType { HotelId = s.Hotel.RecId, HotelRoomTypeId = 11, HotelRoomType = new HotelRoomType { RoomTypeId = 1 } },
                new ContractRoomType { HotelId = s.Hotel.RecId, HotelRoomTypeId = 12, HotelRoomType = new HotelRoomType { RoomTypeId = 2 } },
            };
        }).Contract;

        /// <summary>Opens the dialog as HotelEdit's copy item does (the contract and its room types loaded from the store).</summary>
        static CopyContractPrices Open(int contractId)
        {
            Contract cont = BelteTixMain.rClient.GetContract(contractId);
            cont.ContractRoomTypes = BelteTixMain.rClient.GetContractRoomType(cont.RecId);
            var dialog = new CopyContractPrices();
            dialog.HotelId = cont.HotelId.Value;
            dialog.cont = cont;
            dialog.ProductType = ProductType.Hotel;
            dialog.Show();
            return dialog;
        }

        /// <summary>An editor the screen puts directly on its form, by name.</summary>
        static T Editor<T>(Form form, string name) where T : Control => form.Controls.OfType<T>().Single(c => c.Name == name);

        [Fact]
        public void The_percent_and_amounts_typed_go_into_every_room_row_of_the_copy()
        {
            Contract contract = StoreContract();
            using (var dialog = Open(contract.RecId))
            {
                Editor<SpinEdit>(dialog, "spinEdit1").EditValue = 10m;
                Editor<SpinEdit>(dialog, "spinEdit2").EditValue = 150m;

                var rows = dialog.ReturnRoomDetailByRow;
                Assert.Equal(2, rows.Length);
                var stored = BelteTixMain.rClient.GetContractRoomType(contract.RecId).Select(r => r.RecId).OrderBy(i => i).ToList();
                Assert.Equal(stored, rows.Select(r => (int)r["ContractRoomTypeId"]).OrderBy(i => i).ToList());
                Assert.All(rows, r => Assert.Equal(10d, (double)r["ColPeriodPercent1"]));
                Assert.All(rows, r => Assert.Equal(150d, (double)r["ColPeriodAdult1"]));
                Assert.Equal(new[] { 1, 2 }, rows.Select(r => (int)r["RoomTypeId"]).OrderBy(i => i));
            }
        }

        [Fact]
        public void A_room_unticked_in_the_grid_is_left_out_and_an_emptied_amount_changes_nothing()
        {
            Contract contract = StoreContract();
            using (var dialog = Open(contract.RecId))
            {
                Editor<SpinEdit>(dialog, "spinEdit2").EditValue = 80m;
                var grid = Editor<DevExpress.XtraGrid.GridControl>(dialog, "gridControl1");
                var view = (DevExpress.XtraGrid.Views.BandedGrid.BandedGridView)grid.MainView;
                view.SetRowCellValue(0, "Check", false);
                Editor<SpinEdit>(dialog, "spinEdit2").EditValue = null;

                var rows = dialog.ReturnRoomDetailByRow;
                Assert.Single(rows);
                Assert.Equal(80d, (double)rows[0]["ColPeriodAdult1"]);
            }
        }

        [Fact]
        public void The_hotel_cards_copy_stores_a_new_contract_with_its_prices_raised_by_the_percent_typed()
        {
            var may = new DateTime(2025, 5, 1);
            var hotel = EarlyEditTests.Store("Hotels", more: s =>
            {
                var dbl = new RoomType { Code = "DBL", Remark = "Double" };
                dbl.RecId = BelteTixMain.rClient.UpdateRoomType(dbl).RecId;
                (s.Room.RoomTypeId, s.Room.MaxAdult) = (dbl.RecId, 2);
                BelteTixMain.rClient.UpdateHotelRoomType(s.Room);
                (s.Contract.StayDateBegin, s.Contract.StayDateEnd, s.Contract.ContractDate, s.Contract.ContractDateEnd) = (may, may.AddDays(30), new DateTime(2025, 1, 1), may.AddDays(30));
                s.Contract.ContractRoomTypes = new List<ContractRoomType> { new ContractRoomType { HotelRoomTypeId = s.Room.RecId, MaxAdult = 2,
                    ContractPeriods = new List<ContractPeriod> { new ContractPeriod { BeginDate = may, EndDate = may.AddDays(30), BasicRoomPrice = 100 } },
                    AccommodationTypes = new List<AccommodationType> { new AccommodationType { Adult = 2, Multiplier = 1 } } } };
            }).Hotel;
            ContractsData.StoreCodes();

            // the card's contract tab, the copy item on its contract, 10 percent and a quota kind typed into the dialog
            var card = new HotelEdit { ProductType = ProductType.Hotel };
            card.Show(islemTipi.Duzeltme, hotel.RecId);
            ContractsData.Field<DevExpress.XtraTab.XtraTabControl>(card, "tabContainerHotel").SelectedTabPage = ContractsData.Field<DevExpress.XtraTab.XtraTabPage>(card, "tabContract");
            string copiedTo = null;
            var shown = ContractsData.Click(card, "btnCopy", DialogResult.Yes, form =>
            {
                if (!(form is CopyContractPrices copy)) { form.Close(); return; }
                try
                {
                    copiedTo = Editor<SearchLookUpEdit>(copy, "hotelSearchLookUpEdit").Text;
                    Editor<SpinEdit>(copy, "spinEdit1").EditValue = 10m;
                    Editor<LookUpEdit>(copy, "lkpQuotaType").EditValue = 1;
                    ContractsData.Field<DevExpress.XtraBars.BarItem>(copy, "barButtonItem1").PerformClick();
                }
                finally { if (copy.DialogResult != DialogResult.OK) copy.Close(); }
            });
            card.Close();

            Assert.Empty(shown);
            // the dialog offers the hotels (the card's kind) and shows the card's hotel as the copy's
            Assert.Equal(hotel.HotelName, copiedTo);
            var contracts = BelteTixMain.rClient.GetContractlist(new ContractRequest { HotelId = hotel.RecId, BuySale = 0 }).OrderBy(c => c.RecId).ToList();
            Assert.Equal(2, contracts.Count);
            var period = BelteTixMain.rClient.GetContractRoomType(contracts[1].RecId).Single().ContractPeriods.Single();
            Assert.Equal(110d, period.BasicRoomPrice);
        }
    }
}
