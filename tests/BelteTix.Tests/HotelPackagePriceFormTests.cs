using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BelteTix.Data;
using DevExpress.XtraEditors;
using Xunit;
using static BelteTix.Tests.ContractsData;

namespace BelteTix.Tests
{
    /// <summary>The hotel package prices (HotelPackagePriceForm) as the main window opens it: a search
    /// lists the hotel's priced rooms for the stay; a priced room is booked with its guests, and with its transfer legs when they are ticked; a search without an
    /// operator is refused.</summary>
    public class HotelPackagePriceFormTests
    {
        /// <summary>The hotel and buy contract of EarlyEditTests.Store (the screen's rights) whose room costs 100 a night
        /// for two adults in June, and an operator.</summary>
        static (Hotel hotel, Operator op) StorePricedHotel()
        {
            var s = EarlyEditTests.Store(nameof(HotelPackagePriceForm), more: c =>
            {
                (c.Contract.StayDateBegin, c.Contract.StayDateEnd) = (new DateTime(2025, 6, 1), new DateTime(2025, 6, 30));
                c.Contract.ContractRoomTypes = new List<ContractRoomType> { new ContractRoomType
                {
                    HotelId = c.Hotel.RecId, HotelRoomTypeId = c.Room.RecId,
                    AccommodationTypes = new List<AccommodationType> { new AccommodationType { Adult = 2, Multiplier = 1 } },
                    ContractPeriods = new List<ContractPeriod> { new ContractPeriod { BeginDate = new DateTime(2025, 6, 1), EndDate = new DateTime(2025, 6, 30), BasicRoomPrice = 100 } },
                } };
            });
            var op = ReportData.Operator("Tui");
            return (s.Hotel, op);
        }

        static List<string> Search(HotelPackagePriceForm form, int? operatorId, int hotelId)
        {
            Field<SearchLookUpEdit>(form, "operatorSearchLookUpEdit").EditValue = operatorId;
            Field<DateEdit>(form, "saleDateEdit").EditValue = new DateTime(2025, 3, 1);
            Field<DateEdit>(form, "beginDateDateEdit").EditValue = new DateTime(2025, 6, 10);
            Field<DateEdit>(form, "endDateDateEdit").EditValue = new DateTime(2025, 6, 13);
            Field<CalcEdit>(form, "paxCalcEdit").EditValue = 2;
            Field<SearchLookUpEdit>(form, "hotelSearchLookUpEdit").EditValue = hotelId;
            // the hotel's room types load while the wait form shows
            Assert.True(Pump(() => !BelteTixMain.Splash.IsSplashFormVisible));
            return Dialogs.Answer(DialogResult.OK, () => Field<SimpleButton>(form, "simpleButton1").PerformClick());
        }

        [Fact]
        public void A_search_lists_the_hotels_priced_rooms_for_the_stay()
        {
            var (hotel, op) = StorePricedHotel();
            using (var form = new HotelPackagePriceForm())
            {
                form.Show();
                Search(form, op.RecId, hotel.RecId);
                var rows = (IEnumerable<HotelPriceItem>)Field<BindingSource>(form, "hotelPriceItemBindingSource").DataSource;
                var row = Assert.Single(rows);
                Assert.Equal(hotel.RecId, row.HotelId);
            }
        }

        [Fact]
        public void A_priced_room_is_booked_with_the_guests_typed_in()
        {
            var (hotel, op) = StorePricedHotel();
            using (var form = new HotelPackagePriceForm())
            {
                form.Show();
                Search(form, op.RecId, hotel.RecId);
                var price = Assert.Single((IEnumerable<HotelPriceItem>)Field<BindingSource>(form, "hotelPriceItemBindingSource").DataSource);
                Field<DevExpress.XtraGrid.Views.BandedGrid.BandedGridView>(form, "bandedGridView1").FocusedRowHandle = 0;
                Click(form, "barButtonItem2", DialogResult.OK, dialog =>
                {
                    var guests = TestSession.Find<DevExpress.XtraGrid.GridControl>(dialog, "gridControl1");
                    var view = (DevExpress.XtraGrid.Views.Grid.GridView)guests.MainView;
                    foreach (var (row, first, last) in new[] { (0, "Ayşe", "Yılmaz"), (1, "Can", "Yılmaz") })
                    {
                        view.SetRowCellValue(row, "FirstName", first);
                        view.SetRowCellValue(row, "LastName", last);
                    }
                    TestSession.Find<SimpleButton>(dialog, "saveButton").PerformClick();
                });

                var booked = BelteTixMain.rClient.GetReservationService1(1); // the store's first reservation
                Assert.Equal((op.RecId, new DateTime(2025, 6, 10), new DateTime(2025, 6, 13)), (booked.OperatorId.Value, booked.BeginDate.Value, booked.EndDate.Value));
                var stay = Assert.Single(booked.ReservationDetails);
                Assert.Equal((hotel.RecId, price.HotelRoomTypeId, price.ContractId, 2), (stay.HotelId.Value, stay.RoomTypeId.Value, stay.ContractId.Value, stay.Adult.Value));
                Assert.Equal(new[] { "Ayşe Yılmaz", "Can Yılmaz" }, booked.ReservationCustomers.Select(c => c.Customer.FirstName + " " + c.Customer.LastName));
            }
        }

        [Fact]
        public void A_room_booked_with_its_transfers_ticked_gives_the_guests_their_transfer_legs()
        {
            var (hotel, op) = StorePricedHotel();
            var types = new[] { "VIP", "SHR" }.Select(c => new ServiceType { Code = c, Remark = c }).ToList();
            types.ForEach(t => t.RecId = (int)BelteTixMain.rClient.UpdateServiceType(t).RecId);
            using (var form = new HotelPackagePriceForm())
            {
                form.Show();
                Search(form, op.RecId, hotel.RecId);
                Field<CheckEdit>(form, "chArrTransfer").Checked = true;
                Field<SearchLookUpEdit>(form, "searchLookUpEdit4").EditValue = types[0].RecId;
                Field<CheckEdit>(form, "chDepTransfer").Checked = true;
                Field<SearchLookUpEdit>(form, "searchLookUpEdit5").EditValue = types[1].RecId;
                Field<DevExpress.XtraGrid.Views.BandedGrid.BandedGridView>(form, "bandedGridView1").FocusedRowHandle = 0;
                Click(form, "barButtonItem2", DialogResult.OK, dialog => TestSession.Find<SimpleButton>(dialog, "saveButton").PerformClick());
            }

            var guests = BelteTixMain.rClient.GetReservationService1(1).ReservationCustomers;
            Assert.Equal(2, guests.Count);
            Assert.All(guests, g => Assert.Equal(((byte?)1, types[0].RecId, new DateTime(2025, 6, 10), (byte?)1, types[1].RecId, new DateTime(2025, 6, 13)),
                (g.SrcTransfer, g.SrcTransferType.Value, g.SrcTransferDate.Value, g.TrgTransfer, g.TrgTransferType.Value, g.TrgTransferDate.Value)));
        }

        [Fact]
        public void A_search_without_an_operator_is_refused()
        {
            var (hotel, _) = StorePricedHotel();
            using (var form = new HotelPackagePriceForm())
            {
                form.Show();
                var shown = Search(form, null, hotel.RecId);
                Assert.Contains("Operator Giriniz...", shown);
                Assert.Empty((IEnumerable<HotelPriceItem>)Field<BindingSource>(form, "hotelPriceItemBindingSource").DataSource);
            }
        }
    }
}
