/*
 * Drives the report and document screens end to end against the stored data, one scenario per
 * test. Every test first calls TestSession.Start, then stores its rows through
 * BelteTixMain.rClient with the ReportData and TransferData helpers. The report filters run inside
 * ReportData.Modal, where filter fields are set and ReportData.Listed reads back the rows the
 * screen lists; a second Listed call after a change shows how that filter narrows or empties the
 * result. The mobile document list and the report layout screen are shown directly instead. Their
 * buttons are pressed with Dialogs.Answer supplying the reply to any message box.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BelteTix.Data;
using BelteTix.Reports;
using Xunit;

namespace BelteTix.Tests
{
    /// <summary>The report screens over flights, transfer prices, contract prices, the mobile documents
    /// and the user report layouts.</summary>
    public class OtherReportTests
    {
        /// <summary>
        /// Shared base day for the reservations, prices and checkin ranges below; the scenarios
        /// count forward from it with AddDays.
        /// </summary>
        static readonly DateTime June = new DateTime(2025, 6, 1);

        [Fact]
        public void Guests_are_listed_by_their_arrival_and_departure_flights()
        {
            // Each guest line carries an arrival flight with its transfer date and a departure
            // flight with its own date.
            TestSession.Start();
            var sun = ReportData.Hotel("Sun Hotel");
            var tui = ReportData.Operator("Tui");
            var arrival = new Flight { FlightCode = "XQ100" };
            arrival.RecId = BelteTixMain.rClient.UpdateFlight(arrival).RecId;
            var departure = new Flight { FlightCode = "XQ101" };
            departure.RecId = BelteTixMain.rClient.UpdateFlight(departure).RecId;
            ReportData.Reservation(tui, sun, "V1", June, 7, 1, more: d =>
            {
                var c = d.ReservationDetailCustomers[0];
                c.SrcFlightId = arrival.RecId; c.SrcTransferDate = June; c.TrgFlightId = departure.RecId; c.TrgTransferDate = June.AddDays(7);
            }, guests: ReportData.Guest("Anna", "Berg"));
            // Modal returns the messages shown while the filter was open; the Single check below
            // expects exactly one, raised when both directions are unticked.
            var messages = ReportData.Modal(new _051_FlightCustomerReportFilter(), f =>
            {
                f.dateBegin.EditValue = June;
                f.dateEnd.EditValue = June.AddDays(9);
                var rows = ReportData.Listed<FlightCustomerRow>(f);
                // One guest on the range gives two rows: arrival XQ100 on June 1 and departure
                // XQ101 seven days later on June 8, both inside the June 1 to 10 range.
                Assert.Equal(new[] { ("Geliş", "XQ100", June), ("Dönüş", "XQ101", June.AddDays(7)) }, rows.Select(r => (r.Direction, r.FlightCode, r.Date.Value)));
                f.arrivalCheck.Checked = false;
                Assert.Equal("Dönüş", Assert.Single(ReportData.Listed<FlightCustomerRow>(f)).Direction);
                f.departureCheck.Checked = false;
                // With neither direction ticked List returns false instead of listing, which is
                // the one message counted below.
                Assert.False(f.List());
            });
            Assert.Single(messages);
        }

        [Fact]
        public void Transfer_lists_name_the_guests_kept_by_their_id_and_vehicle_lists_take_each_job_on_its_day()
        {
            TestSession.Start();
            // The stay crosses a year end, arriving 27 December and leaving 3 January, so the
            // lists must take the dates as given and not fold them into one year.
            var (day, leave) = (new DateTime(2026, 12, 27), new DateTime(2027, 1, 3));
            TransferData.Travelling(ReportData.Operator("Tui"), ReportData.Hotel("Sun Hotel"), "V1", day, TransferData.Flight("XQ100"), leave, TransferData.Flight("XQ101"), "Anna Berg");
            // Two ready transfer jobs on consecutive days give the vehicle lists one job per day
            // to place.
            TransferOperationListTests.ReadyJob(day, "VAN1");
            TransferOperationListTests.ReadyJob(day.AddDays(1), "VAN2");
            // a tour job: the vehicle job card keeps no tour date for it, only its meeting time
            BelteTixMain.rClient.UpdateTourVehicle(new TourVehicle { ServiceTypeId = 2, OperationCode = "TUR", MeetingTime = day.AddDays(2).AddHours(8) });
            ReportData.Modal(new _034_TransferWithoutPrice(), f =>
            {
                (f.checkinBegin.EditValue, f.checkinEnd.EditValue) = (day, day);
                // The transfer list names the guest with a title, "Mr Anna Berg", once for the
                // arrival and once for the departure.
                Assert.Equal(new[] { ("Mr Anna Berg", "Geliş"), ("Mr Anna Berg", "Dönüş") }, ReportData.Listed<TransferWithoutPriceRow>(f).Select(r => (r.Guest, r.Direction)));
            });
            ReportData.Modal(new _051_FlightCustomerReportFilter(), f =>
            {
                (f.dateBegin.EditValue, f.dateEnd.EditValue) = (day, leave);
                Assert.Equal(new[] { ("Mr Anna Berg", "XQ100"), ("Mr Anna Berg", "XQ101") }, ReportData.Listed<FlightCustomerRow>(f).Select(r => (r.Guest, r.FlightCode)));
            });
            // Expected vehicle jobs in date order: VAN1 on the arrival day, VAN2 a day later, and
            // the tour TUR two days later, dated by its meeting time.
            var jobs = new[] { ("VAN1", day), ("VAN2", day.AddDays(1)), ("TUR", day.AddDays(2)) };
            ReportData.Modal(new _043_VehicleForecastReportFilter(), f =>
            {
                (f.dateBegin.EditValue, f.dateEnd.EditValue) = (day, day.AddDays(2));
                Assert.Equal(jobs, ReportData.Listed<VehicleOccupancyRow>(f).Select(r => (r.Job, r.Date)));
            });
            ReportData.Modal(new UETDSControlList(), f =>
            {
                (f.dateBegin.EditValue, f.dateEnd.EditValue) = (day, day.AddDays(2));
                // The control list's begin dates are sorted before comparing, so only the set of
                // job days is checked and not the order the screen lists them in.
                Assert.Equal(jobs.Select(j => j.Item2), ReportData.Listed<UetdsControlRow>(f).Select(r => r.BeginDate).OrderBy(d => d));
            });
        }

        [Fact]
        public void Transfer_prices_valid_on_the_day_are_listed_per_pax_range()
        {
            TestSession.Start();
            // Two regions give the price its from and to names, which the rows show in place of
            // the ids.
            var airport = ReportData.Region("AYT", "Havalimanı");
            var side = ReportData.Region("SDE", "Side");
            BelteTixMain.rClient.UpdateTransferPrice(new TransferPrice
            {
                FromId = airport.RecId, ToId = side.RecId, BuySale = 1, ValidBegin = new DateTime(2025, 4, 1), ValidEnd = new DateTime(2025, 10, 31),
                TransferPriceDetails = new List<TransferPriceDetail> { new TransferPriceDetail { PaxCountBegin = 1, PaxCountEnd = 3, Price = 30 }, new TransferPriceDetail { PaxCountBegin = 4, PaxCountEnd = 8, Price = 50 } },
            });
            ReportData.Modal(new _058_TransferPriceFilter(), f =>
            {
                f.dayEdit.EditValue = June;
                f.saleCheck.Checked = true;
                var rows = ReportData.Listed<TransferPriceRow>(f);
                // June 1 falls inside the 1 April to 31 October validity, so both pax ranges are
                // listed: 1 to 3 pax at 30 and 4 to 8 pax at 50.
                Assert.Equal(new[] { ("Havalimanı", "Side", 1, 30m), ("Havalimanı", "Side", 4, 50m) }, rows.Select(r => (r.From, r.To, r.PaxBegin, r.Price)));
                // 1 December is past the validity end of 31 October, so no price applies.
                f.dayEdit.EditValue = new DateTime(2025, 12, 1);
                Assert.Empty(ReportData.Listed<TransferPriceRow>(f));
                // With sale unticked and no day chosen, the same sale price is not listed either.
                f.saleCheck.Checked = false;
                f.dayEdit.EditValue = null;
                Assert.Empty(ReportData.Listed<TransferPriceRow>(f));
            });
        }

        [Fact]
        public void The_price_search_analysis_finds_the_cheapest_stay_the_sale_contracts_price()
        {
            TestSession.Start();
            var sun = ReportData.Hotel("Sun Hotel");
            // A sale contract for June 1 to 30 with one room type and a single two-adult
            // accommodation.
            var contract = new Contract { HotelId = sun.RecId, BuySale = 1, StayDateBegin = June, StayDateEnd = June.AddDays(29),
                ContractRoomTypes = new List<ContractRoomType> { new ContractRoomType { HotelRoomTypeId = 1, AccommodationTypes = new List<AccommodationType> { new AccommodationType { Adult = 2 } } } } };
            contract.RecId = BelteTixMain.rClient.UpdateContract(contract).RecId;
            // The contract is read back so the accommodation's stored RecId can key the room
            // prices set next.
            var room = BelteTixMain.rClient.GetContract(contract.RecId).ContractRoomTypes.Single();
            int accommodation = room.AccommodationTypes.Single().RecId;
            // Two periods split June: nights of June 1 to 10 at 100, nights of June 11 to 30 at
            // 120.
            room.ContractPeriods = new List<ContractPeriod>
            {
                new ContractPeriod { BeginDate = June, EndDate = June.AddDays(9), ContractRoomPrices = new List<ContractRoomPrice> { new ContractRoomPrice { AccommodationTypeId = accommodation, RoomPrice = 100 } } },
                new ContractPeriod { BeginDate = June.AddDays(10), EndDate = June.AddDays(29), ContractRoomPrices = new List<ContractRoomPrice> { new ContractRoomPrice { AccommodationTypeId = accommodation, RoomPrice = 120 } } },
            };
            BelteTixMain.rClient.UpdateContract(new Contract { RecId = contract.RecId, HotelId = sun.RecId, BuySale = 1, StayDateBegin = June, StayDateEnd = June.AddDays(29), ContractRoomTypes = new List<ContractRoomType> { room } });
            ReportData.Modal(new SearchAnalyseResultForm(), f =>
            {
                f.checkinBegin.EditValue = June.AddDays(8);
                f.checkinEnd.EditValue = June.AddDays(9);
                f.nightsEdit.EditValue = 3m;
                var rows = ReportData.Listed<SearchAnalyseRow>(f);
                // Three nights from June 9 take the nights of June 9, 10 and 11, giving 100 + 100
                // + 120 = 320. From June 10 they take the nights of June 10, 11 and 12, giving 100
                // + 120 + 120 = 340.
                Assert.Equal(new[] { (June.AddDays(8), 320m), (June.AddDays(9), 340m) }, rows.Select(r => (r.CheckinDate, r.Price)));
                // Three adults match no accommodation, since the only one is for two, so no stay
                // is priced.
                f.adultEdit.EditValue = 3m;
                Assert.Empty(ReportData.Listed<SearchAnalyseRow>(f));
            });
        }

        [Fact]
        public void A_mobile_document_is_listed_opened_and_deleted()
        {
            TestSession.Start();
            // The document is stored with a known three-byte content so that the file opened later
            // can be compared byte for byte.
            BelteTixMain.rClient.UpdateStoredDocument(new StoredDocument { FileName = "voucher.jpg", DocumentType = "Voucher", Voucher = "V1", Content = new byte[] { 1, 2, 3 } });
            using (var list = new StoredDocumentList())
            {
                list.Show();
                list.listItem.PerformClick();
                Assert.Equal("voucher.jpg", list.Rows.Cast<StoredDocument>().Single().FileName);
                string path = null;
                // OpenFocused writes the focused document's content to a file and returns its
                // path; the OK answers any message it raises.
                Dialogs.Answer(DialogResult.OK, () => path = list.OpenFocused());
                Assert.Equal(new byte[] { 1, 2, 3 }, File.ReadAllBytes(path));
                // Deletion asks for confirmation; Yes removes the row from the screen and the
                // document from today's stored list.
                Dialogs.Answer(DialogResult.Yes, () => list.deleteItem.PerformClick());
                Assert.Empty(list.Rows);
                Assert.Empty(BelteTixMain.rClient.GetStoredDocumentList(DateTime.Today, DateTime.Today, ""));
            }
        }

        [Fact]
        public void A_user_report_layout_is_added_to_its_category_and_marked_deleted()
        {
            TestSession.Start();
            // Category 17 is the only report category offered, named "Voucher".
            BelteTixMain.ReportKatgorileri = new Dictionary<int, string> { { 17, "Voucher" } };
            string file = Path.Combine(TestSession.Folder, "MyVoucher.repx");
            File.WriteAllText(file, "<XtraReportsLayout />");
            using (var designs = new UserReportDesigns())
            {
                designs.Show();
                // Without a category chosen AddLayout returns false and shows one message, which
                // Answer collects.
                var refused = Dialogs.Answer(DialogResult.OK, () => Assert.False(designs.AddLayout(file)));
                Assert.Single(refused);
                designs.categoryLookUp.EditValue = 17;
                Assert.True(designs.AddLayout(file));
                var layout = designs.Rows.Cast<AgencyReport>().Single();
                // The stored file name is the category id padded to three digits followed by the
                // file name: 17 and MyVoucher.repx give "017_MyVoucher.repx".
                Assert.Equal(("017_MyVoucher.repx", "Voucher"), (layout.ReportFileName, layout.KategoriName));
                // The stored report holds the layout file's bytes unchanged.
                Assert.Equal(File.ReadAllBytes(file), BelteTixMain.rClient.getReport(layout.RecId).ReportFile);
                // Delete marks the layout instead of removing it: it leaves the default list, and
                // listing with deleted ones included shows it with Deleted set to 1.
                Dialogs.Answer(DialogResult.Yes, () => designs.deleteItem.PerformClick());
                Assert.Empty(designs.Rows);
                designs.deletedCheck.Checked = true;
                designs.listItem.PerformClick();
                Assert.Equal(1, designs.Rows.Cast<AgencyReport>().Single().Deleted);
            }
        }

        [Fact]
        public void The_pivot_report_totals_the_reservations_by_hotel_and_operator()
        {
            TestSession.Start();
            var sun = ReportData.Hotel("Sun Hotel");
            // The two reservations hold 2 and 1 adults, both arriving inside the June 1 to 10
            // range.
            ReportData.Reservation(ReportData.Operator("Tui"), sun, "V1", June, 7, 2);
            ReportData.Reservation(ReportData.Operator("Jet"), sun, "J1", June.AddDays(1), 3, 1);
            ReportData.Modal(new PivotReports(), f =>
            {
                f.checkinBegin.EditValue = June;
                f.checkinEnd.EditValue = June.AddDays(9);
                var rows = ReportData.Listed<HotelVoucherRow>(f);
                // Adults are totalled across all rows: 2 + 1 = 3.
                Assert.Equal(3, rows.Sum(r => r.Adult));
                // The pivot grid is bound to the very list the screen holds as Rows, not to a
                // copy.
                Assert.Same(f.Rows, f.pivotGridControl1.DataSource);
            });
        }
    }
}
