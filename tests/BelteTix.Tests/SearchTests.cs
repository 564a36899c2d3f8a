using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BelteTix.Data;
using DevExpress.XtraEditors;
using Xunit;
using static BelteTix.Tests.ResStopSaleListTests;

namespace BelteTix.Tests
{
    /// <summary>The hotel search as MainForm opens it: the stay priced night by night from the hotel's
    /// contract for the pax asked (a child by the accommodation whose age band holds its age), lowered by an early booking on sale on the sale date, priced by a
    /// special offer and a day promotion in turn, and the search refused without an operator.</summary>
    public class SearchTests
    {
        /// <summary>Behind the licence check with the hotel of the stored contract (in BelteTixMain's list) and the operator TUI.</summary>
        internal static (Hotel hotel, Operator op) Stored()
        {
            TestSession.Start();
            var (_, hotel) = StoredContract.Store();
            BelteTixMain.hotelList = BelteTixMain.rClient.GetHotellist();
            return (hotel, ReportData.Operator("TUI"));
        }

        static Search Open()
        {
            var search = new Search();
            search.Show();
            return search;
        }

        /// <summary>Searches the buy prices of the hotel's stay for the operator as a user does (adults, and a child
        /// of each age given) and asserts that no message was shown; the rows found.</summary>
        internal static List<PriceList> Find(Hotel hotel, Operator op, DateTime saleDate, DateTime checkIn, DateTime checkOut, int adults, params int[] childAges)
        {
            using (var search = Open())
                return Find(search, hotel, op, saleDate, checkIn, checkOut, adults, childAges);
        }

        /// <summary>The search on the open screen, the hotel ticked in the drop-down of its hotels (which loads the hotel's rooms).</summary>
        static List<PriceList> Find(Search search, Hotel hotel, Operator op, DateTime saleDate, DateTime checkIn, DateTime checkOut, int adults, params int[] childAges)
        {
            GridUser.Pick(Field<SearchLookUpEdit>(search, "operatorSearchLookUpEdit"), op.OperatorCode);
            Field<DateEdit>(search, "saleDateEdit").EditValue = saleDate;
            Field<DateEdit>(search, "beginDateDateEdit").EditValue = checkIn;
            Field<DateEdit>(search, "endDateDateEdit").EditValue = checkOut;
            Field<CalcEdit>(search, "paxCalcEdit").EditValue = adults;
            Field<CalcEdit>(search, "childsCalcEdit").EditValue = childAges.Length;
            for (int i = 0; i < childAges.Length; i++)
                Field<CalcEdit>(search, "childAge" + (i + 1) + "CalcEdit").EditValue = childAges[i];
            Field<RadioGroup>(search, "radioGroup1").EditValue = 0;
            Field<PopupContainerEdit>(search, "popupContainerEdit1").ShowPopup();
            var hotels = Field<DevExpress.XtraGrid.GridControl>(search, "gridControl2");
            GridUser.Tick(hotels, GridUser.Row(hotels, "RecId", hotel.RecId), "Check");
            Field<SimpleButton>(search, "simpleButton4").PerformClick();
            TestSession.Pump(() => !BelteTixMain.Splash.IsSplashFormVisible);

            var shown = Dialogs.Answer(DialogResult.OK, () => TestSession.Find<SimpleButton>(search, "simpleButton1").PerformClick());

            Assert.Empty(shown);
            return ((IEnumerable<PriceList>)Field<BindingSource>(search, "priceListBindingSource").DataSource).ToList();
        }

        [Fact]
        public void A_hotel_stay_is_found_with_its_price_from_the_contract_a_child_only_within_an_age_band()
        {
            var (hotel, op) = Stored();
            int roomId = BelteTixMain.rClient.GetContractRoomType(BelteTixMain.rClient.GetContractsOfHotels(new List<int> { hotel.RecId }).Single().RecId).Single().RecId;
            BelteTixMain.rClient.updateAccommodationType(new AccommodationType { ContractRoomTypeId = roomId, Adult = 2, Child = 1, Child1Begin = 0, Child1End = 6, Multiplier = 2.5, State = State.Added });

            var price = Assert.Single(Find(hotel, op, new DateTime(2025, 1, 10), new DateTime(2025, 6, 14), new DateTime(2025, 6, 17), 2));
            Assert.Equal(hotel.RecId, price.HotelId);
            Assert.Equal(210 + 210 + 255, price.Price);
            Assert.Equal(250 + 250 + 300, Assert.Single(Find(hotel, op, new DateTime(2025, 1, 10), new DateTime(2025, 6, 14), new DateTime(2025, 6, 17), 2, 5)).Price);
            Assert.Empty(Find(hotel, op, new DateTime(2025, 1, 10), new DateTime(2025, 6, 14), new DateTime(2025, 6, 17), 2, 9));
        }

        [Fact]
        public void An_early_booking_from_the_contract_list_lowers_a_stay_sold_in_its_sales_days()
        {
            var s = EarlyEditTests.Store("EB", more: x => x.Contract.ContractRoomTypes = new List<ContractRoomType> { new ContractRoomType { HotelRoomTypeId = x.Room.RecId,
                AccommodationTypes = { new AccommodationType { Adult = 2, Multiplier = 1 } },
                ContractPeriods = { new ContractPeriod { BeginDate = new DateTime(2025, 5, 1), EndDate = new DateTime(2025, 10, 31), BasicRoomPrice = 115 } } } });
            var op = ReportData.Operator("TUI");
            EarlyEditTests.NewPacket("Early Booking", "EarlyEdit", edit =>
            {
                ContractsData.Enter(edit, "textEdit2", "Erken %10");
                ContractsData.Enter(edit, "spinEdit1", 10m);
                ContractsData.Enter(edit, "dtSaleBeg", new DateTime(2025, 1, 1));
                ContractsData.Enter(edit, "dtSaleEnd", new DateTime(2025, 3, 31));
                ContractsData.Enter(edit, "dtStyBeg", new DateTime(2025, 5, 1));
                ContractsData.Enter(edit, "dtStyEnd", new DateTime(2025, 10, 31));
                Field<List<OperatorView>>(edit, "roomView").Single().Check = true;
            }, out _);

            var found = Assert.Single(Find(s.Hotel, op, new DateTime(2025, 2, 10), new DateTime(2025, 6, 14), new DateTime(2025, 6, 20), 2));
            Assert.Equal((690d, 621d, "Erken %10"), (found.ContractPrice.Value, Math.Round(found.Price.Value, 2), found.PacketRemark));
            // sold after its sales days the stay keeps the contract's price
            Assert.Equal(690, Assert.Single(Find(s.Hotel, op, new DateTime(2025, 4, 10), new DateTime(2025, 6, 14), new DateTime(2025, 6, 20), 2)).Price);
        }

        /// <summary>A special offer's June price of the double (base 90) and a day promotion (stay 7 nights, the cheapest free)
        /// take their turn on a stay of the priced Sunset double (May base 100, June 120) from 28 May to 4 June.</summary>
        [Fact]
        public void A_special_offer_prices_the_nights_it_covers_and_a_day_promotion_then_frees_the_cheapest()
        {
            TestSession.Start();
            var s = ContractsData.StoreSunset();
            var contract = ContractsData.StoreContract(s, c => c.ContractRoomTypes = new List<ContractRoomType> { ContractCatalogExcelTests.PricedRoom(s) });
            var op = ReportData.Operator("TUI");
            Packet Packet(int type, string name, Action<Packet> more)
            {
                var p = new Packet { HotelId = s.Hotel.RecId, ContractId = contract.RecId, BuySale = 0, PacketType = type, PacketName = name, SalesDateBegin = new DateTime(2025, 1, 1), SalesDateEnd = new DateTime(2025, 3, 31) };
                more(p);
                p.RecId = BelteTixMain.rClient.UpdatePacket(p).RecId;
                return p;
            }
            var offer = Packet(0, "Haziran", p => { });
            var saved = false;
            BelteTixMain.rClient.updateSpoRoomTypeAsync(new updateSpoRoomTypeRequest { oListbool = new List<PacketSpoRoomType> { new PacketSpoRoomType { PacketId = offer.RecId, HotelRoomTypeId = s.Room.RecId,
                PacketPeriods = new List<PacketPeriod> { new PacketPeriod { BeginDate = new DateTime(2025, 6, 1), EndDate = new DateTime(2025, 6, 30), BasicRoomPrice = 90 } },
                PacketAccommodationTypes = new List<PacketAccommodationType> { new PacketAccommodationType { Adult = 2, Multiplier = 1 } } } } }, r => saved = true);
            TestSession.Pump(() => saved);
            Packet(3, "7=6", p => { p.CalcType = 4; p.PacketFreeDays = new List<PacketFreeDay> { new PacketFreeDay { BeginDay = 7, EndDay = 120, FreeDay = 1 } }; });

            using (var search = Open())
            {
                var found = Find(search, s.Hotel, op, new DateTime(2025, 2, 10), new DateTime(2025, 5, 28), new DateTime(2025, 6, 4), 2).Single();
                Assert.Equal((4 * 100 + 3 * 120d, 4 * 100 + 3 * 90 - 90d, "Haziran, 7=6", offer.RecId), (found.ContractPrice.Value, found.Price.Value, found.PacketRemark, found.SpoId));
                // the row's hotel, room, board and operator as the user sees them
                Assert.Equal(new[] { "Sunset Beach", "Double", "AI", "TUI" }, GridUser.Shown(Field<DevExpress.XtraGrid.Views.Grid.GridView>(search, "gridView1"), 0, "Otel", "Oda Tipi", "Pansiyon", "Operatör"));
            }
        }

        [Fact]
        public void A_search_without_an_operator_or_a_sale_date_is_refused()
        {
            TestSession.Start();
            var op = ReportData.Operator("TUI");
            using (var search = Open())
            {
                var shown = Dialogs.Answer(DialogResult.OK, () => TestSession.Find<SimpleButton>(search, "simpleButton1").PerformClick());
                Assert.Equal(new[] { "Operator Giriniz..." }, shown);

                Field<SearchLookUpEdit>(search, "operatorSearchLookUpEdit").EditValue = op.RecId;
                Field<DateEdit>(search, "saleDateEdit").EditValue = null;
                shown = Dialogs.Answer(DialogResult.OK, () => TestSession.Find<SimpleButton>(search, "simpleButton1").PerformClick());
                Assert.Equal(new[] { "Satış Tarihi giriniz..." }, shown);
            }
        }
    }
}
