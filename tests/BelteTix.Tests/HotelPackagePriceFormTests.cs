/*
 * Drives HotelPackagePriceForm as a user would and checks both what it shows and what it stores.
 * Private editors, grids and buttons are reached with Field<T>, lookup rows are picked with
 * GridUser.Pick, and message boxes are answered through Dialogs.Answer or Click, which return the
 * texts shown so tests can assert them. StorePricedHotel and StoreFlights seed the store through
 * BelteTixMain.rClient before a form is created. Searched then shows the form and runs Search, and
 * Book and ClickRow act on the resulting rows. Seats and FlightId read the store back to check
 * seat counts and the flights each guest was booked on.
 */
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
    /// <summary>The hotel package prices (HotelPackagePriceForm) as the main window opens it: a search prices the hotel's
    /// rooms for the stay with the cheapest flights there and back and the insurance, and lists the other flights; a
    /// package is booked with its guests on its flights (or on an alternative flight), taking their seats, and with its
    /// transfer legs when they are ticked; a booking without seats and a search without an operator are refused.</summary>
    public class HotelPackagePriceFormTests
    {
        /// <summary>
        /// These two dates bound the contract's stay, its single room period and every flight and
        /// flight contract, so the 10–13 June search falls inside all of them.
        /// </summary>
        static readonly DateTime June1 = new DateTime(2025, 6, 1), June30 = new DateTime(2025, 6, 30);

        /// <summary>The hotel and buy contract of EarlyEditTests.Store (the screen's rights) whose room costs 100 a night
        /// for two adults in June, and an operator.</summary>
        static (Hotel hotel, Operator op) StorePricedHotel()
        {
            // The more callback fills in the stored contract's stay and its one room type; the
            // screen name passed first is what EarlyEditTests.Store keys its rights on.
            var s = EarlyEditTests.Store(nameof(HotelPackagePriceForm), more: c =>
            {
                (c.Contract.StayDateBegin, c.Contract.StayDateEnd) = (June1, June30);
                // A single room type with one accommodation of two adults at multiplier 1 and one
                // June period at 100. A stay of 10–13 June is three nights, which gives the
                // HotelPrice of 300 asserted by the search test.
                c.Contract.ContractRoomTypes = new List<ContractRoomType> { new ContractRoomType
                {
                    HotelId = c.Hotel.RecId, HotelRoomTypeId = c.Room.RecId,
                    AccommodationTypes = new List<AccommodationType> { new AccommodationType { Adult = 2, Multiplier = 1 } },
                    ContractPeriods = new List<ContractPeriod> { new ContractPeriod { BeginDate = June1, EndDate = June30, BasicRoomPrice = 100 } },
                } };
            });
            // The operator is only returned here; Search picks it by its OperatorCode, and the
            // booking test compares its RecId with the reservation's operator.
            var op = ReportData.Operator("Tui");
            return (s.Hotel, op);
        }

        /// <summary>The airports and the June flights between them, each with a contract of 60 seats: XQ 810 (150 an adult)
        /// and XQ 812 (200) from Frankfurt to Antalya, XQ 811 (150) back; an insurance of 10 a person and a markup of 10 %
        /// for every operator.</summary>
        static (Region from, Region to) StoreFlights()
        {
            // The first element of the Airports tuple is discarded; from and to are the two
            // regions the flights connect.
            var (_, from, to) = FlightEditTests.Airports();
            // Each tuple holds a flight code, its departure and arrival regions and its adult
            // price. XQ 810 and XQ 812 both go from → to, so the outbound has a cheaper choice
            // (150) and a dearer alternative (200), while XQ 811 is the only flight back.
            foreach (var (code, there, back, adult) in new[] { ("XQ 810", from, to, 150.0), ("XQ 812", from, to, 200.0), ("XQ 811", to, from, 150.0) })
            {
                var flight = new Flight { FlightCode = code, FlightType = 1, FromId = there.RecId, ToId = back.RecId, BeginDate = June1, EndDate = June30 };
                // The stored flight's RecId is copied back so the flight contract on the next line
                // can point at it.
                flight.RecId = BelteTixMain.rClient.UpdateFlight(flight).RecId;
                // Every flight contract starts with 60 seats. That is the baseline the seat
                // assertions count down from: two guests leave 58.
                BelteTixMain.rClient.UpdateFlightContract(new FlightContract { ContractCode = code, FlightId = flight.RecId, BeginDate = June1, EndDate = June30, Capacity = 60, AdultPrice = adult, ChildPrice = 75 });
            }
            // An insurance of 10 a person comes to 20 for the two adults searched.
            BelteTixMain.rClient.UpdateFlightInsurance(new FlightInsurance { Name = "Seyahat", InsurancePrice = 10 });
            // The markup spans all of 2025, so it covers the 1 March sale date. At 10 % it adds 30
            // to each flight price of 300 and 2 to the insurance of 20.
            BelteTixMain.rClient.UpdateFlightMarkup(new FlightMarkup { BeginDate = new DateTime(2025, 1, 1), EndDate = new DateTime(2025, 12, 31), Percent = 10 });
            return (from, to);
        }

        /// <summary>Searches the stay of 10-13 June for two adults, the operator, airports and hotel picked from their lookups' lists.</summary>
        static List<string> Search(HotelPackagePriceForm form, Operator op, Hotel hotel, Region from = null, Region to = null)
        {
            // A null operator skips the pick, which is how the refusal test leaves the operator
            // empty.
            if (op != null) GridUser.Pick(Field<SearchLookUpEdit>(form, "operatorSearchLookUpEdit"), op.OperatorCode);
            Field<DateEdit>(form, "saleDateEdit").EditValue = new DateTime(2025, 3, 1);
            Field<DateEdit>(form, "beginDateDateEdit").EditValue = new DateTime(2025, 6, 10);
            Field<DateEdit>(form, "endDateDateEdit").EditValue = new DateTime(2025, 6, 13);
            // Two passengers, matching the contract's two-adult accommodation.
            Field<CalcEdit>(form, "paxCalcEdit").EditValue = 2;
            // The airports are optional; the transfer, operator and child-age tests search without
            // them.
            if (from != null) GridUser.Pick(Field<SearchLookUpEdit>(form, "searchLookUpEdit6"), from.RegionCode);
            if (to != null) GridUser.Pick(Field<SearchLookUpEdit>(form, "searchLookUpEdit3"), to.RegionCode);
            // The hotel is picked last, after every other criterion has been set.
            GridUser.Pick(Field<SearchLookUpEdit>(form, "hotelSearchLookUpEdit"), hotel.HotelName);
            // the hotel's room types load while the wait form shows
            Assert.True(Pump(() => !BelteTixMain.Splash.IsSplashFormVisible));
            // simpleButton1 starts the search. Any message box is answered with OK and its text
            // returned, so callers can assert a refusal or ignore a success.
            return Dialogs.Answer(DialogResult.OK, () => Field<SimpleButton>(form, "simpleButton1").PerformClick());
        }

        /// <summary>The screen shown as the main window shows it, the stay searched with the priced hotel and the flights stored.</summary>
        static (HotelPackagePriceForm form, Hotel hotel, Operator op) Searched()
        {
            var (hotel, op) = StorePricedHotel();
            var (from, to) = StoreFlights();
            var form = new HotelPackagePriceForm();
            form.Show();
            Search(form, op, hotel, from, to);
            return (form, hotel, op);
        }

        /// <summary>
        /// Assert.Single fails unless the search produced exactly one price row, so every caller
        /// also checks that one room was priced.
        /// </summary>
        static HotelPriceItem Priced(HotelPackagePriceForm form) => Assert.Single((IEnumerable<HotelPriceItem>)Field<BindingSource>(form, "hotelPriceItemBindingSource").DataSource);

        /// <summary>Books the focused package row (or the first alternative flight of it, clicked in the alternative flights
        /// the grid shows under the price rows) with the guests as the booking dialog gives them; the messages shown.</summary>
        static List<string> Book(HotelPackagePriceForm form, bool alternative = false)
        {
            // Focusing row 0 makes the booking act on the single package row.
            Field<DevExpress.XtraGrid.Views.BandedGrid.BandedGridView>(form, "bandedGridView1").FocusedRowHandle = 0;
            // Here the alternative flights are reached through the last DataGridView among the
            // grid's child controls; clicking its row 0 selects the first alternative before
            // barButtonItem3 books it.
            if (alternative) ClickRow(Field<DevExpress.XtraGrid.GridControl>(form, "gridControl1").Controls.OfType<DataGridView>().Last(), 0);
            // barButtonItem3 books the alternative flight and barButtonItem2 the package's own
            // flights. In both cases the booking dialog is saved without editing the guests it
            // proposes.
            return Click(form, alternative ? "barButtonItem3" : "barButtonItem2", DialogResult.OK, dialog => TestSession.Find<SimpleButton>(dialog, "saveButton").PerformClick());
        }

        /// <summary>Clicks the row of a table the grid shows, as the mouse does.</summary>
        static void ClickRow(DataGridView table, int row)
        {
            // Rectangle of the first column's cell in the given row; passing true clips it to the
            // visible part.
            var cell = table.GetCellDisplayRectangle(0, row, true);
            // The point lies 5 pixels in from the cell's left edge and halfway down it, so it
            // falls inside the cell.
            var at = new MouseEventArgs(MouseButtons.Left, 1, cell.Left + 5, cell.Top + cell.Height / 2, 0);
            // OnMouseDown and OnMouseUp are non-public on DataGridView, so both are invoked by
            // reflection, in that order, with the same arguments, as a real click delivers them.
            foreach (var step in new[] { "OnMouseDown", "OnMouseUp" })
                typeof(DataGridView).GetMethod(step, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(table, new object[] { at });
        }

        /// <summary>
        /// Maps each flight contract code to its current capacity. ToDictionary throws if two
        /// contracts share a code.
        /// </summary>
        static Dictionary<string, int> Seats() => BelteTixMain.rClient.GetFlightContractList().ToDictionary(c => c.ContractCode, c => c.Capacity);

        /// <summary>
        /// Single throws unless exactly one stored flight has the code.
        /// </summary>
        static int FlightId(string code) => BelteTixMain.rClient.GetFlightList("", 0).Single(f => f.FlightCode == code).RecId;

        [Fact]
        public void A_search_prices_each_room_with_the_cheapest_flights_there_and_back_and_the_insurance_and_lists_the_other_flights()
        {
            var (form, hotel, op) = Searched();
            using (form)
            {
                // The one price row for the room type in the stored contract.
                var row = Priced(form);
                Assert.Equal((hotel.RecId, BelteTixMain.rClient.GetHotelContract(hotel.RecId, 0, false, 0).Single().RecId), (row.HotelId, row.ContractId));
                // 300 is three nights at 100 from StorePricedHotel.
                Assert.Equal(("Deniz Otel", "Standart", "Her şey dahil", 300.0), (row.HotelName, row.RoomTypeName, row.BoardName, row.HotelPrice));
                // two adults: 300 a flight and its 10 % markup, 20 insurance and its markup
                Assert.Equal(("XQ 810", 300.0, 30.0, "XQ 811", 300.0, 30.0), (row.DepartureFlightNumber, row.FlightDeparturePrice, row.FlightDepartureMarkup, row.ReturnFlightNumber, row.FlightReturnPrice, row.FlightReturnMarkup));
                // 982 = hotel 300 + outbound 300 + 30 + return 300 + 30 + insurance 20 + 2.
                Assert.Equal((20.0, 2.0, 982m), (row.FlightInsurancePrice, row.FlightInMarkupPrice, row.CurrencyPrice));
                Assert.Equal(("XQ 810", "XQ 811", BelteTixMain.rClient.GetFlightInsurances().Single().RecId), (row.Flight.Departure, row.Flight.Return, row.Flight.InsuranceId));

                var view = Field<DevExpress.XtraGrid.Views.BandedGrid.BandedGridView>(form, "bandedGridView1");
                // The master row must be expanded before GetDetailView(0, 0) can return the detail
                // view of its first relation.
                view.ExpandMasterRow(0);
                var other = (AlternativeFlight)((DevExpress.XtraGrid.Views.Base.ColumnView)view.GetDetailView(0, 0)).GetRow(0);
                // 1092 = 982 − (300 + 30) for XQ 810 + (400 + 40) for XQ 812 at 200 an adult with
                // its 10 % markup.
                Assert.Equal(("XQ 812", "XQ 811", 1092m), (other.Departure, other.Return, other.PackagePrice));
            }
        }

        [Fact]
        public void A_package_is_booked_with_the_guests_typed_in_on_its_flights_and_takes_their_seats_until_none_are_left()
        {
            var (form, hotel, op) = Searched();
            using (form)
            {
                var price = Priced(form);
                // Focus is set on row 0 by hand here because this test fills in the guests itself
                // instead of calling Book.
                Field<DevExpress.XtraGrid.Views.BandedGrid.BandedGridView>(form, "bandedGridView1").FocusedRowHandle = 0;
                var shown = Click(form, "barButtonItem2", DialogResult.OK, dialog =>
                {
                    var guests = TestSession.Find<DevExpress.XtraGrid.GridControl>(dialog, "gridControl1");
                    var view = (DevExpress.XtraGrid.Views.Grid.GridView)guests.MainView;
                    // Rows 0 and 1 of the dialog's guest grid get the two adults' names.
                    foreach (var (row, first, last) in new[] { (0, "Ayşe", "Yılmaz"), (1, "Can", "Yılmaz") })
                    {
                        view.SetRowCellValue(row, "FirstName", first);
                        view.SetRowCellValue(row, "LastName", last);
                    }
                    TestSession.Find<SimpleButton>(dialog, "saveButton").PerformClick();
                });
                // A successful booking shows only the saved message.
                Assert.Equal(new[] { "Kaydedildi" }, shown);

                var booked = BelteTixMain.rClient.GetReservationService1(1); // the store's first reservation
                Assert.Equal((op.RecId, new DateTime(2025, 6, 10), new DateTime(2025, 6, 13)), (booked.OperatorId.Value, booked.BeginDate.Value, booked.EndDate.Value));
                var stay = Assert.Single(booked.ReservationDetails);
                // The stored amount is the searched CurrencyPrice of 982, and the insurance id is
                // the one chosen by the search.
                Assert.Equal((hotel.RecId, price.HotelRoomTypeId, price.ContractId, 2, 982.0, price.Flight.InsuranceId), (stay.HotelId.Value, stay.RoomTypeId.Value, stay.ContractId.Value, stay.Adult.Value, stay.Amount.Value, stay.InsuranceId));
                Assert.Equal(new[] { "Ayşe Yılmaz", "Can Yılmaz" }, booked.ReservationCustomers.Select(c => c.Customer.FirstName + " " + c.Customer.LastName));
                // Both guests fly out on XQ 810 and back on XQ 811, the cheapest pair the search
                // picked.
                Assert.All(booked.ReservationCustomers, g => Assert.Equal((FlightId("XQ 810"), FlightId("XQ 811")), (g.SrcFlightId.Value, g.TrgFlightId.Value)));
                // Each of the two guests takes one seat on each chosen flight (60 → 58); XQ 812 is
                // untouched.
                Assert.Equal(new Dictionary<string, int> { ["XQ 810"] = 58, ["XQ 812"] = 60, ["XQ 811"] = 58 }, Seats());

                // the seats back are sold meanwhile: the booking is refused and nothing is stored
                var back = BelteTixMain.rClient.GetFlightContractList().Single(c => c.ContractCode == "XQ 811");
                // One seat left on the way back is fewer than the two guests need.
                back.Capacity = 1;
                BelteTixMain.rClient.UpdateFlightContract(back);
                // The refusal message names the flight that lacks seats.
                Assert.Equal(new[] { "XQ 811 uçuşunda yeterli koltuk yok" }, Book(form));
                Assert.Null(BelteTixMain.rClient.GetReservationService1(2));
                // XQ 810 stays at 58, so the shortage on the return leaves the outbound's seats
                // untaken as well.
                Assert.Equal(58, Seats()["XQ 810"]);
            }
        }

        [Fact]
        public void A_package_booked_on_an_alternative_flight_takes_that_flight_and_its_package_price()
        {
            using (var form = Searched().form)
            {
                // The alternative booking succeeds with the saved message alone.
                Assert.Equal(new[] { "Kaydedildi" }, Book(form, alternative: true));
                // a click back on the price rows makes them the grid's focused view again
                var grid = Field<DevExpress.XtraGrid.GridControl>(form, "gridControl1");
                ClickRow(grid.Controls.OfType<DataGridView>().First(), 0);
                Assert.Same(grid.MainView, grid.FocusedView);
            }
            // The store is read after the form is disposed; the reservation persists without it.
            var booked = BelteTixMain.rClient.GetReservationService1(1);
            // 1092 is the alternative's PackagePrice from the search test.
            Assert.Equal(1092.0, Assert.Single(booked.ReservationDetails).Amount);
            Assert.All(booked.ReservationCustomers, g => Assert.Equal((FlightId("XQ 812"), FlightId("XQ 811")), (g.SrcFlightId.Value, g.TrgFlightId.Value)));
            // XQ 812 and XQ 811 each lose two seats, while XQ 810 keeps all 60.
            Assert.Equal(new Dictionary<string, int> { ["XQ 810"] = 60, ["XQ 812"] = 58, ["XQ 811"] = 58 }, Seats());
        }

        [Fact]
        public void A_room_booked_with_its_transfers_ticked_gives_the_guests_their_transfer_legs()
        {
            var (hotel, op) = StorePricedHotel();
            // Two service types whose code and remark are the same text, so picking "VIP" or "SHR"
            // in the lookups finds them.
            var types = new[] { "VIP", "SHR" }.Select(c => new ServiceType { Code = c, Remark = c }).ToList();
            // The stored RecIds are kept on the objects for the assertion on the guests' transfer
            // types.
            types.ForEach(t => t.RecId = (int)BelteTixMain.rClient.UpdateServiceType(t).RecId);
            using (var form = new HotelPackagePriceForm())
            {
                form.Show();
                // The search runs without airports; this test checks transfers, not flights.
                Search(form, op, hotel);
                // The arrival transfer is ticked with VIP and the departure transfer with SHR;
                // each lookup is picked right after its box is ticked.
                Field<CheckEdit>(form, "chArrTransfer").Checked = true;
                GridUser.Pick(Field<SearchLookUpEdit>(form, "searchLookUpEdit4"), "VIP");
                Field<CheckEdit>(form, "chDepTransfer").Checked = true;
                GridUser.Pick(Field<SearchLookUpEdit>(form, "searchLookUpEdit5"), "SHR");
                // The booking's messages are not checked here; the stored guests are.
                Book(form);
            }

            var guests = BelteTixMain.rClient.GetReservationService1(1).ReservationCustomers;
            Assert.Equal(2, guests.Count);
            // Every guest gets the arrival leg (flag 1, VIP) on the stay's first day, 10 June, and
            // the departure leg (flag 1, SHR) on its last day, 13 June.
            Assert.All(guests, g => Assert.Equal(((byte?)1, types[0].RecId, new DateTime(2025, 6, 10), (byte?)1, types[1].RecId, new DateTime(2025, 6, 13)),
                (g.SrcTransfer, g.SrcTransferType.Value, g.SrcTransferDate.Value, g.TrgTransfer, g.TrgTransferType.Value, g.TrgTransferDate.Value)));
        }

        [Fact]
        public void Clearing_the_nights_keeps_the_stay_dates()
        {
            // Only the hotel is stored; no search is run.
            StorePricedHotel();
            using (var form = new HotelPackagePriceForm())
            {
                form.Show();
                Field<DateEdit>(form, "beginDateDateEdit").EditValue = new DateTime(2025, 6, 10);
                Field<DateEdit>(form, "endDateDateEdit").EditValue = new DateTime(2025, 6, 13);
                // Enter sets calcEdit1 to null; the end date must stay at 13 June rather than be
                // recomputed from an empty night count.
                Enter(form, "calcEdit1", null);
                Assert.Equal(new DateTime(2025, 6, 13), Field<DateEdit>(form, "endDateDateEdit").DateTime);
            }
        }

        [Fact]
        public void A_search_without_an_operator_is_refused()
        {
            var (hotel, _) = StorePricedHotel();
            using (var form = new HotelPackagePriceForm())
            {
                form.Show();
                // The search runs with a null operator, so the operator lookup is never picked.
                var shown = Search(form, null, hotel);
                Assert.Contains("Operator Giriniz...", shown);
                // The price binding source still holds an empty list, so no rows are produced by
                // the refused search.
                Assert.Empty((IEnumerable<HotelPriceItem>)Field<BindingSource>(form, "hotelPriceItemBindingSource").DataSource);
            }
        }

        [Fact]
        public void A_search_for_a_child_whose_age_is_left_empty_is_refused()
        {
            var (hotel, op) = StorePricedHotel();
            using (var form = new HotelPackagePriceForm())
            {
                form.Show();
                // Temizle empties the age editors
                Field<SimpleButton>(form, "simpleButton3").PerformClick();
                // One child whose age editor was just emptied by Temizle.
                Field<CalcEdit>(form, "childsCalcEdit").EditValue = 1;
                var shown = Search(form, op, hotel);
                // The message names the child by its position, here the first.
                Assert.Contains("1.Çocuk yaşını giriniz...", shown);
                Assert.Empty((IEnumerable<HotelPriceItem>)Field<BindingSource>(form, "hotelPriceItemBindingSource").DataSource);
            }
        }
    }
}
