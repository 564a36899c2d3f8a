/*
 * Drives the flight screens the way a user would. Each test starts a fresh TestSession and stores
 * flights, regions, contracts, dates or tickets through BelteTixMain.rClient. It then sets the
 * screen's editors, presses its buttons, and checks the grid's data source or what the client
 * returns afterwards. Some screens work from shared BelteTixMain lists such as FlightList,
 * operatorList and regionList, so tests fill or reload those lists before opening a screen.
 * Dialogs.Answer gives the reply to any message box a click raises and returns what was shown,
 * which is how a refused action is counted.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BelteTix.AirlinesOperation;
using BelteTix.Data;
using BelteTix.Tickets;
using Xunit;

namespace BelteTix.Tests
{
    /// <summary>The flight screens that do more than a code list: price search, charter flight dates,
    /// seat search, tickets, the flight update from a file and the flight list written to a file.</summary>
    public class FlightScreensTests
    {
        /// <summary>
        /// Stores a flight and copies the RecId the client assigns back onto the local object, so
        /// contracts, dates and tickets stored later can point at it; type 1 is passed where a
        /// charter flight is wanted.
        /// </summary>
        static Flight StoreFlight(string code, byte type = 0, int fromId = 0, int toId = 0, DateTime? begin = null, DateTime? end = null)
        {
            var flight = new Flight { FlightCode = code, FlightType = type, FromId = fromId, ToId = toId, BeginDate = begin, EndDate = end };
            flight.RecId = BelteTixMain.rClient.UpdateFlight(flight).RecId;
            return flight;
        }

        /// <summary>
        /// Stores a region and reloads BelteTixMain.regionList, so the shared list includes the new
        /// region before any screen is opened.
        /// </summary>
        static Region StoreRegion(string code, string name)
        {
            var region = new Region { RegionCode = code, RegionName = name };
            region.RecId = BelteTixMain.rClient.UpdateRegion(region).RecId;
            BelteTixMain.regionList = BelteTixMain.rClient.GetRegionlist();
            return region;
        }

        [Fact]
        public void The_price_search_prices_the_flights_contracts_with_seats_with_the_operators_markup_the_general_commission_and_the_insurance()
        {
            TestSession.Start();
            var flight = StoreFlight("XQ 140");
            // The shared flight and operator lists are set by hand; operator 7 is the one whose
            // own markup applies below.
            BelteTixMain.FlightList = new List<Flight> { flight };
            BelteTixMain.operatorList = new List<Operator> { new Operator { RecId = 7, OperatorName = "Tui" } };
            // Three contracts for the flight: K-1 covers the searched week; K-2 starts after it;
            // K-3 covers it but has only 2 seats, fewer than the 3 travellers searched. So only
            // K-1 comes back.
            BelteTixMain.rClient.UpdateFlightContract(new FlightContract { ContractCode = "K-1", FlightId = flight.RecId, BeginDate = new DateTime(2025, 5, 1), EndDate = new DateTime(2025, 10, 31), Capacity = 40, AdultPrice = 100, ChildPrice = 50 });
            BelteTixMain.rClient.UpdateFlightContract(new FlightContract { ContractCode = "K-2", FlightId = flight.RecId, BeginDate = new DateTime(2025, 11, 1), EndDate = new DateTime(2025, 12, 31), Capacity = 40, AdultPrice = 80 });
            BelteTixMain.rClient.UpdateFlightContract(new FlightContract { ContractCode = "K-3", FlightId = flight.RecId, BeginDate = new DateTime(2025, 6, 1), EndDate = new DateTime(2025, 6, 30), Capacity = 2, AdultPrice = 60 });
            BelteTixMain.rClient.UpdateFlightInsurance(new FlightInsurance { Name = "Seyahat", InsurancePrice = 10 });
            // Two markups for the year: OperatorId 0 at 5% and operator 7 at 10%. A search for
            // operator 7 gets 10%, so the operator's own markup wins over the general one; the
            // commission exists only as the general 2%.
            BelteTixMain.rClient.UpdateFlightMarkup(new FlightMarkup { OperatorId = 0, BeginDate = new DateTime(2025, 1, 1), EndDate = new DateTime(2025, 12, 31), Percent = 5 });
            BelteTixMain.rClient.UpdateFlightMarkup(new FlightMarkup { OperatorId = 7, BeginDate = new DateTime(2025, 1, 1), EndDate = new DateTime(2025, 12, 31), Percent = 10 });
            BelteTixMain.rClient.UpdateFlightCommission(new FlightCommission { OperatorId = 0, BeginDate = new DateTime(2025, 1, 1), EndDate = new DateTime(2025, 12, 31), Percent = 2 });
            using (var search = new FlightPriceSearch())
            {
                search.Show();
                search.flightLookUpEdit.EditValue = flight.RecId;
                search.operatorLookUpEdit.EditValue = 7;
                search.beginDateEdit.DateTime = new DateTime(2025, 6, 10);
                search.endDateEdit.DateTime = new DateTime(2025, 6, 17);
                search.adultSpinEdit.Value = 2;
                search.childSpinEdit.Value = 1;
                search.searchButton.PerformClick();
                // Worked price for 2 adults and 1 child on K-1: 2 × 100 + 1 × 50 = 250, markup 10%
                // = 25, sale price 275, commission 2% of 275 = 5.5. Insurance is 3 × 10 = 30 plus
                // the operator's 10% = 33.
                var row = Assert.Single((List<FlightPriceSearch.PriceRow>)search.gridControl1.DataSource);
                Assert.Equal(("K-1", 250.0, 25.0, 275.0), (row.ContractCode, row.Price, row.Markup, row.SalePrice));
                Assert.Equal(5.5m, row.Commission);
                Assert.Equal(("Seyahat", 33.0), (row.Insurance, row.InsurancePrice)); // 3 people, with the operator's markup

                // With no flight chosen, the search stops at a single message instead of listing.
                search.flightLookUpEdit.EditValue = null;
                var refused = Dialogs.Answer(DialogResult.OK, () => search.searchButton.PerformClick());
                Assert.Single(refused);
            }
        }

        [Fact]
        public void Flight_dates_are_added_from_the_last_one_stored_and_a_date_without_seats_is_refused()
        {
            TestSession.Start();
            // The charter flight whose dates are listed and edited for June.
            var charter = StoreFlight("XC 900", 1);
            using (var dates = new FlightTicketManagement())
            {
                dates.Show();
                dates.flightLookUpEdit.EditValue = charter.RecId;
                dates.beginDateEdit.DateTime = new DateTime(2025, 6, 1);
                dates.endDateEdit.DateTime = new DateTime(2025, 6, 30);
                dates.listButton.PerformClick();
                // The stored dates at the end show that this first new row falls on June 1; its
                // capacity and adult price are filled in by hand.
                dates.newItem.PerformClick();
                var first = (FlightDate)dates.gridView1.GetFocusedRow();
                first.Capacity = 180;
                first.AdultPrice = 120;
                // Each further new row takes the day after the last row and copies its capacity
                // and adult price, so the second row is June 2 with 180 seats and 120.
                dates.newItem.PerformClick();
                Assert.Equal(new DateTime(2025, 6, 2), ((FlightDate)dates.gridView1.GetFocusedRow()).FlightDate1);
                Assert.Equal(180, ((FlightDate)dates.gridView1.GetFocusedRow()).Capacity);
                // A third row, June 3, gets no seats; saving then shows one message and stores
                // nothing, not even the two valid rows.
                dates.newItem.PerformClick();
                ((FlightDate)dates.gridView1.GetFocusedRow()).Capacity = 0;
                var refused = Dialogs.Answer(DialogResult.OK, () => dates.saveItem.PerformClick());
                Assert.Single(refused);
                Assert.Empty(BelteTixMain.rClient.GetFlightDateList(new FlightManagementRequest { FlightId = charter.RecId, BeginDate = new DateTime(2025, 6, 1), EndDate = new DateTime(2025, 6, 30) }));

                // Row handle 2 is the zero-seat June 3 row; deleting it needs a Yes to the
                // confirmation, after which the save goes through.
                dates.gridView1.FocusedRowHandle = 2;
                Dialogs.Answer(DialogResult.Yes, () => dates.deleteItem.PerformClick());
                dates.saveItem.PerformClick();
                var stored = BelteTixMain.rClient.GetFlightDateList(new FlightManagementRequest { FlightId = charter.RecId, BeginDate = new DateTime(2025, 6, 1), EndDate = new DateTime(2025, 6, 30) });
                // Only June 1 and June 2 are stored, both with 180 seats and the adult price 120
                // that the second row took from the first.
                Assert.Equal(new[] { new DateTime(2025, 6, 1), new DateTime(2025, 6, 2) }, stored.Select(d => d.FlightDate1.Date).OrderBy(d => d));
                Assert.All(stored, d => Assert.Equal((charter.RecId, 180, 120.0), (d.FlightId, d.Capacity, d.AdultPrice)));
            }
        }

        [Fact]
        public void The_seat_search_shows_the_dated_flights_of_the_route_with_room_and_the_ticket_list_cancels_a_ticket()
        {
            TestSession.Start();
            var ayt = StoreRegion("AYT", "Antalya");
            var ist = StoreRegion("IST", "İstanbul");
            // XC 900 flies from İstanbul to Antalya; XC 901 flies back and must not appear in a
            // search for the outbound route.
            var charter = StoreFlight("XC 900", 1, ist.RecId, ayt.RecId);
            StoreFlight("XC 901", 1, ayt.RecId, ist.RecId);
            // June 1 has 2 seats and gets 2 tickets, leaving none; June 3 has 10 seats and no
            // tickets.
            var full = new FlightDate { FlightId = charter.RecId, FlightDate1 = new DateTime(2025, 6, 1), Capacity = 2, AdultPrice = 100 };
            full.RecId = BelteTixMain.rClient.UpdateFlightDate(full).RecId;
            var open = new FlightDate { FlightId = charter.RecId, FlightDate1 = new DateTime(2025, 6, 3), Capacity = 10, AdultPrice = 90, ChildPrice = 45 };
            open.RecId = BelteTixMain.rClient.UpdateFlightDate(open).RecId;
            BelteTixMain.rClient.UpdateFlightTicket(new FlightTicket { FlightDateId = full.RecId, FirstName = "Ali", LastName = "Kaya" });
            BelteTixMain.rClient.UpdateFlightTicket(new FlightTicket { FlightDateId = full.RecId, FirstName = "Ayşe", LastName = "Kaya" });

            using (var search = new FlightTicketSearch())
            {
                search.Show();
                search.fromLookUpEdit.EditValue = ist.RecId;
                search.toLookUpEdit.EditValue = ayt.RecId;
                search.beginDateEdit.DateTime = new DateTime(2025, 6, 1);
                search.endDateEdit.DateTime = new DateTime(2025, 6, 7);
                search.adultSpinEdit.Value = 2;
                search.childSpinEdit.Value = 1;
                // Only June 3 comes back, because June 1 is full and XC 901 flies the other way.
                // Price for 2 adults and 1 child: 2 × 90 + 45 = 225, and free seats are the full
                // 10.
                search.searchButton.PerformClick();
                var row = Assert.Single((List<FlightTicketSearch.Row>)search.gridControl1.DataSource);
                Assert.Equal((new DateTime(2025, 6, 3), 10, 225.0), (row.FlightDate.Date, row.FreeSeats, row.Price));
            }

            using (var tickets = new FlightTicketList())
            {
                tickets.Show();
                tickets.beginDateEdit.DateTime = new DateTime(2025, 6, 1);
                // A range of June 1 alone lists the two tickets on the full date, both on XC 900.
                tickets.endDateEdit.DateTime = new DateTime(2025, 6, 1);
                tickets.listButton.PerformClick();
                Assert.Equal(2, tickets.gridView1.RowCount);
                Assert.Equal("XC 900", ((FlightTicketObject)tickets.gridView1.GetFocusedRow()).FlightCode);
                // Deleting the focused ticket asks for confirmation; afterwards the grid and the
                // store, searched over the whole year, each hold one ticket.
                Dialogs.Answer(DialogResult.Yes, () => tickets.deleteItem.PerformClick());
                Assert.Equal(1, tickets.gridView1.RowCount);
                Assert.Single(BelteTixMain.rClient.GetFlightTicketList(new FlightTicketSearchRequest { FlightDate = new DateTime(2025, 1, 1), ReturnDate = new DateTime(2025, 12, 31) }));
            }
        }

        [Fact]
        public void The_flight_update_changes_a_known_flight_adds_a_new_one_and_skips_a_line_it_cannot_place()
        {
            TestSession.Start();
            var ayt = StoreRegion("AYT", "Antalya");
            var ist = StoreRegion("IST", "İstanbul");
            // PC 100 already exists with its 2024 season, so the import matches it by code and
            // moves its dates.
            StoreFlight("PC 100", 0, ist.RecId, ayt.RecId, new DateTime(2024, 5, 1), new DateTime(2024, 10, 31));
            string file = Path.Combine(TestSession.Folder, "flights.txt");
            // Semicolon-separated lines under a header: code, from region code, to region code,
            // and begin and end as dd.MM.yyyy; ESB is not a stored region.
            File.WriteAllLines(file, new[]
            {
                "Kod;Nereden;Nereye;Başlangıç;Bitiş",
                "PC 100;IST;AYT;01.05.2025;31.10.2025",
                "XQ 140;AYT;IST;01.06.2025;30.09.2025",
                "XQ 999;ESB;AYT;01.06.2025;30.09.2025",
            });
            using (var import = new FlightDataImportList())
            {
                import.Show();
                // Each data line after the header gets a status: the first matches an existing
                // flight, the second is new, and the third names an unknown region.
                var rows = import.LoadFile(file);
                Assert.Equal(new[] { "Güncellenecek", "Yeni", "Bölge bulunamadı" }, rows.Select(r => r.Status));
                // Importing ends with one message.
                var shown = Dialogs.Answer(DialogResult.OK, () => import.importButton.PerformClick());
                Assert.Single(shown);
            }
            // XQ 999 is not stored. PC 100 now ends 31.10.2025, XQ 140 runs from Antalya to
            // İstanbul, and BelteTixMain.FlightList is refreshed to the two flights.
            var flights = BelteTixMain.rClient.GetFlightList("", 0).OrderBy(f => f.FlightCode).ToList();
            Assert.Equal(new[] { "PC 100", "XQ 140" }, flights.Select(f => f.FlightCode));
            Assert.Equal(new DateTime(2025, 10, 31), flights[0].EndDate);
            Assert.Equal((ayt.RecId, ist.RecId), (flights[1].FromId ?? 0, flights[1].ToId ?? 0));
            Assert.Equal(2, BelteTixMain.FlightList.Count);
        }

        [Fact]
        public void The_flight_list_writes_the_flights_of_the_period_to_a_text_file()
        {
            TestSession.Start();
            var ayt = StoreRegion("AYT", "Antalya");
            var ist = StoreRegion("IST", "İstanbul");
            // The company is stored first so the flight can carry its id and the export can print
            // the company name.
            var company = new FlightCompany { Code = "PC", Name = "Pegasus" };
            company.RecId = BelteTixMain.rClient.UpdateFlightCompany(company).RecId;
            var flight = new Flight { FlightCode = "PC 100", FlightCompanyId = company.RecId, FromId = ist.RecId, ToId = ayt.RecId, BeginDate = new DateTime(2025, 5, 1), EndDate = new DateTime(2025, 10, 31) };
            BelteTixMain.rClient.UpdateFlight(flight);
            // PC 200 flies only in 2024, outside the June 2025 period, so it is not written.
            StoreFlight("PC 200", 0, ist.RecId, ayt.RecId, new DateTime(2024, 5, 1), new DateTime(2024, 10, 31));
            string file = Path.Combine(TestSession.Folder, "out.txt");
            using (var export = new FlightExportText())
            {
                export.Show();
                export.beginDateEdit.DateTime = new DateTime(2025, 6, 1);
                export.endDateEdit.DateTime = new DateTime(2025, 6, 30);
                export.listButton.PerformClick();
                // Export is called after the list button has filled the screen for June.
                export.Export(file);
            }
            // Two lines: a header and the single flight. Its fields are separated by tabs: code,
            // company name, from and to region codes, and begin and end dates as dd.MM.yyyy.
            var lines = File.ReadAllLines(file);
            Assert.Equal(2, lines.Length);
            Assert.Equal("PC 100\tPegasus\tIST\tAYT\t01.05.2025\t31.10.2025", lines[1]);
        }
    }
}
