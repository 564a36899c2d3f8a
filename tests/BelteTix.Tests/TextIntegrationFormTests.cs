/*
 * Tests that drive TextIntegrationForm end to end on a fresh store. Each test calls Setup, seeds
 * records through BelteTixMain.rClient, writes a source into the session folder and opens the form
 * with Open or OpenJuniper. Those helpers run the private timer1_Tick at once inside
 * Dialogs.Answer, so message boxes raised while reading are answered OK. Bar items are then
 * clicked by field name, and the test asserts on the grid rows, the texts shown and the store's
 * records. Crossed must run before Contracts because Contracts takes the Codes it returns; a
 * Juniper config must be stored before OpenJuniper reads it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using BelteTix.Data;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;

namespace BelteTix.Tests
{
    /// <summary>TextIntegrationForm, opened as ReservationImportList opens it for an operator's
    /// integration record: the Tursab text's rows kept as pending records and the Overseas list that
    /// reads them back.</summary>
    public class TextIntegrationFormTests
    {
        /// <summary>
        /// Starts a fresh session, because each test needs its own store, paths and logged-in
        /// administrator. It then adds the "TRF" service type and reloads BelteTixMain.ServiceType
        /// so the form sees it. It returns the operator the other helpers hang their records on.
        /// </summary>
        static Operator Setup()
        {
            // Must come first: it replaces the store and clears the shared static lists, so
            // anything seeded before this call would be lost.
            TestSession.Start();
            BelteTixMain.rClient.UpdateServiceType(new ServiceType { Code = "TRF", SType = 1 });
            // The cached list is reloaded from the store; without this, BelteTixMain.ServiceType
            // would still be the empty list the session start left.
            BelteTixMain.ServiceType = BelteTixMain.rClient.GetServiceTypeList();
            // The operator whose RecId every ResCrossMain, cross record and reservation in these
            // tests points at.
            return ReportData.Operator("Sunny Tours");
        }

        /// <summary>As ReservationImportList: the record, its operator, Show; the load starts the timer
        /// whose tick reads the source, run here at once.</summary>
        static TextIntegrationForm Open(int type, Operator op, string file = "")
        {
            // recr carries the record type as a byte, the file path and the operator; Name is just
            // "TEXT" plus the number, for example "TEXT40".
            var frm = new TextIntegrationForm { recr = new ResCrossMain { Type = (byte)type, FilePath = file, OperatorRecId = op.RecId, Name = "TEXT" + type }, opr = op };
            // Show and the tick run inside Answer, so any message box raised while the source is
            // read is answered OK and does not block the test.
            Dialogs.Answer(DialogResult.OK, () =>
            {
                frm.Show();
                // Invoked by reflection with a null sender, so the read happens now instead of
                // waiting for the timer. A throw inside arrives wrapped in
                // TargetInvocationException, which the culture test relies on.
                typeof(TextIntegrationForm).GetMethod("timer1_Tick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(frm, new object[] { null, EventArgs.Empty });
            });
            return frm;
        }

        /// <summary>
        /// One import row at the operator's codes SEA, DBL and AI for one room from 1 to 8 July
        /// 2025 (7 nights); only the voucher differs between calls.
        /// </summary>
        static ReservationImport Row(Operator op, string voucher) => new ReservationImport
        {
            VoucherNumber = voucher, OperatorCode = "SUN", OperatorId = op.RecId, Adi = "Anna", Soyadi = "Schmidt", Unvan = "Mrs", Turu = "Yeni",
            OpOtelKodu = "SEA", OpOdaTipi = "DBL", OpPansiyonTipi = "AI", OdaSayisi = 1, CheckInDate = new DateTime(2025, 7, 1), CheckOutDate = new DateTime(2025, 7, 8)
        };

        /// <summary>
        /// Stores pending records through the type 40 screen. The rows are put straight into riList
        /// and then kept with its bar item.
        /// </summary>
        static void KeepPending(Operator op, params string[] vouchers)
        {
            // The file sits in the session folder, so each session starts without one left by an
            // earlier test.
            var file = Path.Combine(TestSession.Folder, "tursab.txt");
            // Written empty: the record's path then exists, and every row the screen keeps is one
            // this helper adds to riList.
            File.WriteAllText(file, "");
            // The using disposes the screen before the caller opens the reading screen, so the two
            // screens never share the static state at once.
            using (var tursab = Open(40, op, file))
            {
                foreach (var v in vouchers) tursab.riList.Add(Row(op, v));
                // barButtonItem18 is the item that keeps riList. Answer returns the texts of the
                // message boxes it raised, answered OK.
                var shown = Dialogs.Answer(DialogResult.OK, () => TestSession.Field<DevExpress.XtraBars.BarButtonItem>(tursab, "barButtonItem18").PerformClick());
                // Exactly one message is expected; a second box, such as an error, would fail this
                // equality.
                Assert.Equal(new[] { "İşlem tamamlandı!" }, shown);
            }
        }

        static GridView Grid(TextIntegrationForm frm) => TestSession.Field<GridView>(frm, "gridView1");

        [Fact]
        public void Tursab_rows_are_kept_as_pending_records_and_the_Overseas_list_reads_them_back()
        {
            // Writes one voucher through type 40, then checks the store and the type 41 list that
            // reads it back.
            var op = Setup();
            KeepPending(op, "T-1");

            // Single fails unless the empty request returns exactly one record, so the fresh store
            // must hold only T-1.
            var pending = BelteTixMain.rClient.GetTempReservations(new TempReservationRequest()).Single();
            Assert.Equal("T-1", pending.Voucher);
            // The record is kept as TempType 3 and Status 0; the deletion test below expects
            // Status 2 once a row is removed.
            Assert.Equal(3, pending.TempType);
            Assert.Equal(0, pending.Status);

            using (var overseas = Open(41, op))
            {
                // GetRow returns the bound TextRezervasyon, so its members and its
                // RezervasyonMusteri guests can be checked directly.
                var row = (TextRezervasyon)Grid(overseas).GetRow(0);
                Assert.Equal(1, Grid(overseas).RowCount);
                Assert.Equal("T-1", row.VoucherNumber);
                Assert.Equal(new DateTime(2025, 7, 1), row.CheckInDate);
                // Single also checks that the one import row became exactly one guest, taking the
                // first name from Adi.
                Assert.Equal("Anna", row.RezervasyonMusteri.Single().FirstName);
            }
        }

        [Fact]
        public void A_row_deleted_from_the_Overseas_list_is_marked_done_and_not_read_again()
        {
            var op = Setup();
            // Two pending vouchers, so the test can show that removing one leaves the other in
            // place.
            KeepPending(op, "T-1", "T-2");

            using (var overseas = Open(41, op))
            {
                Assert.Equal(2, Grid(overseas).RowCount);
                // The order of the grid's rows is not assumed: the one handle among 0 and 1 whose
                // voucher is T-1 is searched, and Single fails unless exactly one matches.
                Grid(overseas).FocusedRowHandle = Enumerable.Range(0, 2).Single(h => ((TextRezervasyon)Grid(overseas).GetRow(h)).VoucherNumber == "T-1");
                // The row is both focused and selected before the delete item is clicked.
                Grid(overseas).SelectRow(Grid(overseas).FocusedRowHandle);
                // Yes answers the confirmation box that barButtonItem17 shows; the texts are not
                // checked here.
                Dialogs.Answer(DialogResult.Yes, () => TestSession.Field<DevExpress.XtraBars.BarButtonItem>(overseas, "barButtonItem17").PerformClick());
                Assert.Equal("T-2", ((TextRezervasyon)Grid(overseas).GetRow(0)).VoucherNumber);
                Assert.Equal(1, Grid(overseas).RowCount);
            }
            // The deleted record is looked up by Status 2, showing it was marked done and not
            // removed from the store.
            Assert.Equal("T-1", BelteTixMain.rClient.GetTempReservations(new TempReservationRequest { Status = 2 }).Single().Voucher);
            // A new reading screen shows only T-2, so a record with Status 2 is not read again.
            using (var again = Open(41, op))
                Assert.Equal(new[] { "T-2" }, Enumerable.Range(0, Grid(again).RowCount).Select(h => ((TextRezervasyon)Grid(again).GetRow(h)).VoucherNumber));
        }
    
        /// <summary>Our hotel, room and board with the operator's codes for them (SEA, DBL, AI) and
        /// the operator's own name in its files (SUNNY), as the cross definition screen stores them.</summary>
        internal class Codes
        {
            /// <summary>
            /// Holds the three of our records that Crossed creates, so the tests can compare stored
            /// ids with them.
            /// </summary>
            public Hotel Hotel; public HotelRoomType Room; public Board Board;
        }

        /// <summary>
        /// roomCode lets a test map a different operator room code: "AI" for files that give board
        /// and room in one code, "SGL" to leave the file's DBL unmapped.
        /// </summary>
        internal static Codes Crossed(Operator op, string roomCode = "DBL")
        {
            // The sales and stay windows span all of 2025, so the July 2025 stays of every test
            // fall inside them.
            DateTime begin = new DateTime(2025, 1, 1), end = new DateTime(2025, 12, 31);
            var c = new Codes { Hotel = ReportData.Hotel("Sea Hotel") };
            c.Room = new HotelRoomType { HotelId = c.Hotel.RecId, Remark = "Double" };
            // The RecId is taken from the store's answer; the comparisons below depend on it,
            // because the object sent has none of its own.
            c.Room.RecId = BelteTixMain.rClient.UpdateHotelRoomType(c.Room).RecId;
            c.Board = new Board { Code = "AI", Remark = "All inclusive" };
            c.Board.RecId = BelteTixMain.rClient.UpdateBoard(c.Board).RecId;
            // The board cache is reloaded for the form, as for the service types in Setup.
            BelteTixMain.BoardList = BelteTixMain.rClient.GetBoardlist();
            // One CrossDef holds all four mappings for the operator: hotel code SEA, the room
            // code, board AI and the operator text SUNNY. OperatorGroupId is given the hotel's
            // RecId.
            BelteTixMain.rClient.UpdateCrossDefList(new CrossDef
            {
                OperatorRecId = op.RecId,
                CrossHotelOperatorList = new List<CrossHotelOperator> { new CrossHotelOperator { OperatorHotelCode = "SEA", HotelRecId = c.Hotel.RecId, SalesBegin = begin, SalesEnd = end, BeginDate = begin, EndDate = end } },
                CrossRoomTypeList = new List<CrossRoomType> { new CrossRoomType { OperatorRoomCode = roomCode, OperatorGroupId = c.Hotel.RecId, HotelRoomTypeRecId = c.Room.RecId, SalesBegin = begin, SalesEnd = end, BeginDate = begin, EndDate = end } },
                CrossBoardList = new List<CrossBoard> { new CrossBoard { OperatorBoardCode = "AI", HotelRecId = c.Hotel.RecId, BoardRecId = c.Board.RecId } },
                CrossOperators = new List<CrossOperator> { new CrossOperator { OperatorText = "SUNNY", OperatorId = op.RecId } },
            });
            // The Codes are returned so Contracts and the assertions can use the same hotel, room
            // and board.
            return c;
        }

        /// <summary>
        /// Reads the grid by row handle, 0 to RowCount minus 1, so the list follows the grid's
        /// current order and its indexes match the grid's handles.
        /// </summary>
        static List<TextRezervasyon> Rows(TextIntegrationForm frm)
            => Enumerable.Range(0, Grid(frm).RowCount).Select(h => (TextRezervasyon)Grid(frm).GetRow(h)).ToList();

        /// <summary>A booking of the supplier service as it keeps it: one line at our hotel's code
        /// with one room of two adults, a total cost and price.</summary>
        static void JuniperBooking(string folder, int id, string voucher, DateTime modified, string status = "OK", string begin = "2025-07-01", string end = "2025-07-08", string nationality = "")
        {
            // CreateDirectory does nothing when the folder already exists, so several bookings can
            // be written into one folder.
            Directory.CreateDirectory(folder);
            // The booking element has one Line with two Paxes and one room of two adults at SEA,
            // DBL and AI. Cost is 700.00 and selling price 900.00 in EUR, and the stay defaults to
            // 1 to 8 July 2025.
            var booking = new XElement("Booking",
                new XAttribute("Id", id), new XAttribute("BookingCode", voucher), new XAttribute("Status", status),
                new XAttribute("BookingDate", "2025-06-01"), new XAttribute("LastModifiedDate", modified.ToString("yyyy-MM-dd HH:mm:ss")), new XAttribute("AgencyRef", "REF" + id),
                new XElement("Agent", new XElement("Name", "Agent")),
                new XElement("Holder", new XElement("NameHolder", "Anna"), new XElement("LastName", "Schmidt"), new XElement("Email", "anna@example.org"),
                    new XElement("Phone1", "1"), new XElement("Dni", "D1"), new XElement("Country", "DE"), new XElement("City", "Berlin"),
                    new XElement("Nacionalidad", nationality), new XElement("Address", "Street 1")),
                new XElement("Customer", new XElement("Name", "SUNNY")),
                new XElement("Lines", new XElement("Line",
                    new XElement("Paxes",
                        new XElement("Pax", new XElement("Name", "Anna"), new XElement("LastName", "Schmidt"), new XElement("Age", "35")),
                        new XElement("Pax", new XElement("Name", "Paul"), new XElement("LastName", "Schmidt"), new XElement("Age", "37"))),
                    new XElement("roomlist", new XElement("room", new XElement("namehotel", "SEA"), new XElement("boardtype", "AI"), new XElement("typeroomname", "DBL"),
                        new XElement("paxes",
                            new XElement("pax", new XElement("name", "Anna"), new XElement("lastname", "Schmidt"), new XElement("typepax", "Adult")),
                            new XElement("pax", new XElement("name", "Paul"), new XElement("lastname", "Schmidt"), new XElement("typepax", "Adult"))))),
                    new XElement("Zone", new XElement("country", "TR")),
                    new XElement("ExternalSupplierConfirmationNumber", "C" + id),
                    new XElement("CostCurrency", "EUR"), new XElement("SellCurrency", "EUR"),
                    new XElement("Supplier", new XElement("SupplierName", "Prime Travel Turkey")),
                    new XElement("CostBaseLine", "700.00"), new XElement("SellingPrice", "900.00"),
                    new XElement("BeginTravelDate", begin), new XElement("EndTravelDate", end),
                    new XElement("Remarks", "sea view"))));
            // Saved as the Id plus ".xml", for example 1001.xml; the tests that change a booking
            // load and save that same name.
            booking.Save(Path.Combine(folder, id + ".xml"));
        }

        /// <summary>As ReservationImportList opens the Juniper record (type 34): with the "Juniper"
        /// integration configuration of the integration users.</summary>
        static TextIntegrationForm OpenJuniper(Operator op)
        {
            // Type 34 with no FilePath, because the bookings come through the Juniper
            // configuration.
            var frm = new TextIntegrationForm { recr = new ResCrossMain { Type = 34, OperatorRecId = op.RecId, Name = "JUNIPER" }, opr = op };
            // JuniperConfig is set before Show, because the tick reads it straight away; the
            // config must already be stored under "Juniper".
            frm.JuniperConfig = BelteTixMain.rClient.GetIntegrationServiceConfig("Juniper");
            Dialogs.Answer(DialogResult.OK, () =>
            {
                frm.Show();
                // The same immediate tick as in Open, so the bookings are fetched and listed
                // before the test goes on.
                typeof(TextIntegrationForm).GetMethod("timer1_Tick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(frm, new object[] { null, EventArgs.Empty });
            });
            return frm;
        }

        [Fact]
        public void Juniper_bookings_are_kept_as_pending_records_and_listed_with_our_codes_a_held_voucher_as_a_change()
        {
            // Maps our codes, writes two bookings and holds a reservation for JV-2, so one row is
            // new and the other a change.
            var op = Setup();
            var c = Crossed(op);
            var folder = Path.Combine(TestSession.Folder, "Juniper");
            // The modification times are two hours and one hour back, both earlier than the fetch
            // that follows.
            JuniperBooking(folder, 1001, "JV-1", DateTime.Now.AddHours(-2));
            JuniperBooking(folder, 1002, "JV-2", DateTime.Now.AddHours(-1));
            // A stored reservation of the operator with voucher JV-2 makes that booking's row a
            // change ("Değişiklik") instead of "Yeni".
            ReportData.Reservation(op, c.Hotel, "JV-2", new DateTime(2025, 7, 1), 7, 2);
            // Config points at the folder holding the bookings; Username and Password are the
            // login the fetch uses (the refused-login test leaves the password empty).
            BelteTixMain.rClient.UpdateIntegrationServiceConfig(new IntegrationServiceConfig { Name = "Juniper", Config = folder, Username = "agency", Password = "secret" });

            using (var frm = OpenJuniper(op))
            {
                var rows = Rows(frm);
                // The vouchers are sorted before comparing, so the grid's row order does not
                // matter.
                Assert.Equal(new[] { "JV-1", "JV-2" }, rows.Select(r => r.VoucherNumber).OrderBy(v => v));
                var fresh = rows.Single(r => r.VoucherNumber == "JV-1");
                Assert.Equal("Yeni", fresh.Turu);
                Assert.Equal("Değişiklik", rows.Single(r => r.VoucherNumber == "JV-2").Turu);
                Assert.Equal(op.RecId, fresh.OperatorId);
                Assert.Equal("", fresh.ErrorMessage);
                // Two adults come from the room's two pax entries whose typepax is Adult.
                Assert.Equal(2, (int)fresh.Adult);
                // Each guest row carries the crossed ids of our hotel, room and board, found
                // through the operator codes SEA, DBL and AI, and the booking's 700 cost and 900
                // selling price.
                Assert.All(fresh.RezervasyonMusteri, g =>
                {
                    Assert.Equal(c.Hotel.RecId, g.CrossHotelId);
                    Assert.Equal(c.Room.RecId, g.CrossRoomTypeId);
                    Assert.Equal(c.Board.RecId, g.CrossBoardId);
                    Assert.Equal(700m, g.BuyAmount);
                    Assert.Equal(900m, g.SaleAmount);
                });
                Assert.Equal(new[] { "Anna", "Paul" }, fresh.RezervasyonMusteri.Select(g => g.FirstName));
                // rows.IndexOf gives the row handle, which matches because Rows read the grid in
                // handle order.
                Assert.Equal("Sea Hotel", Grid(frm).GetRowCellDisplayText(rows.IndexOf(fresh), "Otel")); // the first guest's hotel
                // the bar shows the changes item, not "Listeden Kaldır" (for the integration services' bookings)
                var shown = ScreenLayoutTests.All(frm).OfType<ToolStrip>().SelectMany(s => s.Items.Cast<ToolStripItem>()).Where(i => i.Visible).Select(i => i.Text).ToList();
                // The two checks are compared as one tuple, so a failure shows both results
                // together.
                Assert.Equal((true, false), (shown.Contains("Değişiklikler"), shown.Contains("Listeden Kaldır")));
            }

            // The booking Ids are kept in Code2 and the raw booking XML in JData.
            var pending = BelteTixMain.rClient.GetAllTempJuniper();
            Assert.Equal(new[] { "1001", "1002" }, pending.Select(t => t.Code2).OrderBy(v => v));
            Assert.All(pending, t => Assert.Contains("<Booking", t.JData));
            // The sync start is kept for the next fetch: the time of this one.
            var sync = DateTime.ParseExact(BelteTixMain.rClient.GetIntegrationServiceConfig("Juniper").Description, "dd.MM.yyyy HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
            // The parsed time must be within the last five minutes, showing it was written by this
            // fetch and not left from an earlier one.
            Assert.True(sync > DateTime.Now.AddMinutes(-5));
        }

        /// <summary>The hotel's buy and sale contracts for the summer, each with our room for two adults and for two adults
        /// and a child of 2 to 11.</summary>
        static void Contracts(Codes c)
        {
            // A EUR currency is stored first, because the contracts refer to its RecId.
            var eur = new Currency { CurencyCode = "EUR", Code = "EUR" };
            eur.RecId = BelteTixMain.rClient.UpdateCurrency(eur).RecId;
            // Refreshes the currency cache the form reads from.
            BelteTixMain.currencyList = BelteTixMain.rClient.GetCurrencylist();
            // BuySale 0 and 1 give one contract per side. Both cover 1 May to 31 October 2025, so
            // the July stays fall inside.
            foreach (var side in new[] { 0, 1 })
                BelteTixMain.rClient.UpdateContract(new Contract
                {
                    HotelId = c.Hotel.RecId, BuySale = side, CurrencyId = eur.RecId, StayDateBegin = new DateTime(2025, 5, 1), StayDateEnd = new DateTime(2025, 10, 31),
                    ContractRoomTypes = new List<ContractRoomType> { new ContractRoomType { HotelRoomTypeId = c.Room.RecId, AccommodationTypes = new List<AccommodationType> { new AccommodationType { Adult = 2 }, new AccommodationType { Adult = 2, Child = 1, Child1Begin = 2, Child1End = 11 } } } },
                });
        }

        /// <summary>Our codes and the operator's, the guests' nationality (the holder's) mapped to the country the import
        /// counts as adult, a booking of the supplier service listed on the screen and its accept item clicked: the
        /// messages shown.</summary>
        static List<string> Accept(Operator op)
        {
            // The country is written with RecId 14 so that the CrossCountry row can point at it
            // before any lookup.
            StoreSeed.Row(new Country { RecId = 14, CountryCode = "DE", CountryName = "Almanya" });
            // Maps the holder's nationality "DE" for this operator to the country just written.
            StoreSeed.Row(new CrossCountry { OperatorRecId = op.RecId, OperatorCountryCode = "DE", CountryRecId = 14 });
            var folder = Path.Combine(TestSession.Folder, "Juniper");
            // Only this booking carries a nationality, "DE", which the mapping above turns into
            // country 14.
            JuniperBooking(folder, 1001, "JV-1", DateTime.Now.AddHours(-2), nationality: "DE");
            BelteTixMain.rClient.UpdateIntegrationServiceConfig(new IntegrationServiceConfig { Name = "Juniper", Config = folder, Username = "agency", Password = "secret" });
            // The screen is disposed when the helper returns, after the accept item's messages
            // have been gathered.
            using (var frm = OpenJuniper(op))
                return Dialogs.Answer(DialogResult.OK, () => TestSession.Field<DevExpress.XtraBars.BarButtonItem>(frm, "barButtonItem1").PerformClick());
        }

        [Fact]
        public void A_Juniper_booking_with_mapped_codes_is_accepted_and_listed_with_its_guests_and_line()
        {
            var op = Setup();
            var c = Crossed(op);
            // Contracts are needed here: without them the accept is refused, as the next test
            // shows.
            Contracts(c);
            // Contains rather than Equal, so other message boxes raised during the accept do not
            // fail the test.
            Assert.Contains("İşlem Tamamlandı", Accept(op));

            // Status 1 on the pending record marks it as taken into a reservation.
            Assert.Equal(1, BelteTixMain.rClient.GetAllTempJuniper().Single().Status);
            using (var list = new ReservationList())
            {
                list.Show();
                // Picking the operator filters the reservation list to it.
                GridUser.Pick(TestSession.Field<DevExpress.XtraEditors.SearchLookUpEdit>(list, "operatorSearchLookUpEdit"), op.OperatorCode);
                // Runs the list as its screen does, through the helper of the reservation list
                // tests.
                ReservationListTests.Listed(list);
                var reservations = TestSession.Field<GridView>(list, "gridView2");
                Assert.Equal("JV-1", ((ReservationInfo)reservations.GetRow(0)).Voucher);
                reservations.FocusedRowHandle = 0;
                // The guests' first names come from the stored customers, found by their
                // CustomerId.
                var guests = (IEnumerable<ReservationCustomer>)TestSession.Field<BindingSource>(list, "ReservationCustomer").DataSource;
                Assert.Equal(new[] { "Anna", "Paul" }, guests.Select(g => BelteTixMain.rClient.GetCustomer(g.CustomerId.Value).FirstName).OrderBy(n => n));
                var line = ((IEnumerable<ReservationDetailInfo>)TestSession.Field<BindingSource>(list, "ReservationDetail").DataSource).Single();
                Assert.Equal((c.Hotel.RecId, 2), (line.HotelId.Value, line.Adult.Value));
                var stored = BelteTixMain.rClient.GetReservationDetail(line.RecId);
                // The amounts are rounded to two places before comparing with 700 and 900, so
                // small floating-point differences in the stored values do not fail the test.
                Assert.Equal((c.Room.RecId, c.Board.RecId, 700d, 900d), (stored.RoomTypeId.Value, stored.BoardId.Value, Math.Round(stored.BuyAmount.Value, 2), Math.Round(stored.Amount.Value, 2)));
            }
        }

        [Fact]
        public void A_Juniper_booking_whose_hotel_has_no_contracts_is_refused_and_stays_pending()
        {
            var op = Setup();
            // Codes are mapped but no contracts exist, so the search for both the buy and the sale
            // contract fails.
            Crossed(op);
            // Both failures come in one message, each followed by a comma, including the last.
            Assert.Equal(new[] { "Alış Kontratı Bulunamadı,Satış Kontratı Bulunamadı," }, Accept(op));
            // Status 0: the record stays pending for a later try.
            Assert.Equal(0, BelteTixMain.rClient.GetAllTempJuniper().Single().Status);
            // No reservation was stored under the voucher for this operator.
            Assert.Empty(BelteTixMain.rClient.GetVoucherForOperator(new List<string> { "JV-1" }, op.RecId));
        }

        [Fact]
        public void The_export_of_the_listed_bookings_marks_the_on_request_one_as_an_option_and_not_the_other()
        {
            var op = Setup();
            Crossed(op);
            var folder = Path.Combine(TestSession.Folder, "Juniper");
            JuniperBooking(folder, 1001, "JV-1", DateTime.Now.AddHours(-2));
            // "RQ" replaces the default "OK" status; this is the booking the export marks as an
            // option.
            JuniperBooking(folder, 1002, "JV-2", DateTime.Now.AddHours(-1), "RQ");
            BelteTixMain.rClient.UpdateIntegrationServiceConfig(new IntegrationServiceConfig { Name = "Juniper", Config = folder, Username = "agency", Password = "secret" });
            using (var frm = OpenJuniper(op))
            {
                // barButtonItem11 fills the ExportGridControl that the next line reads.
                Dialogs.Answer(DialogResult.OK, () => TestSession.Field<DevExpress.XtraBars.BarButtonItem>(frm, "barButtonItem11").PerformClick());
                var view = (GridView)((DevExpress.XtraGrid.GridControl)frm.Controls.Find("ExportGridControl", true).Single()).MainView;
                // Each row is read as a pair of VOUCHER and OPSIYON cells: "O" for the RQ booking
                // and an empty string for the OK one.
                Assert.Equal(new[] { ("JV-1", ""), ("JV-2", "O") }, Enumerable.Range(0, view.RowCount).Select(h => ((string)view.GetRowCellValue(h, "VOUCHER"), (string)view.GetRowCellValue(h, "OPSIYON"))));
            }
        }

        [Fact]
        public void A_Juniper_booking_without_its_selling_price_is_listed_as_unreadable_not_with_zero_amounts()
        {
            var op = Setup();
            Crossed(op);
            var folder = Path.Combine(TestSession.Folder, "Juniper");
            JuniperBooking(folder, 1001, "JV-1", DateTime.Now.AddHours(-2));
            // The saved booking is loaded, changed and saved back under the same name before the
            // config is stored.
            var booking = XElement.Load(Path.Combine(folder, "1001.xml"));
            // With SellingPrice removed, the row is listed with an error instead of amounts of
            // zero.
            booking.Descendants("SellingPrice").Remove();
            booking.Save(Path.Combine(folder, "1001.xml"));
            BelteTixMain.rClient.UpdateIntegrationServiceConfig(new IntegrationServiceConfig { Name = "Juniper", Config = folder, Username = "agency", Password = "secret" });
            using (var frm = OpenJuniper(op))
                Assert.Equal(new[] { "Xml Hatalı Id:1001" }, Rows(frm).Select(r => r.ErrorMessage));
        }

        [Fact]
        public void Accepting_a_Juniper_booking_the_service_sends_without_its_end_date_ends_with_its_error()
        {
            var op = Setup();
            Crossed(op);
            var folder = Path.Combine(TestSession.Folder, "Juniper");
            // The end date is written as an empty element, not left out.
            JuniperBooking(folder, 1001, "JV-1", DateTime.Now.AddHours(-2), end: "");
            BelteTixMain.rClient.UpdateIntegrationServiceConfig(new IntegrationServiceConfig { Name = "Juniper", Config = folder, Username = "agency", Password = "secret" });
            using (var frm = OpenJuniper(op))
            {
                // the row that stands for the booking, with no operator or stay: its contract search fails each time
                Assert.Equal("Xml Hatalı Id:1001", Rows(frm).Single().ErrorMessage);
                // The exception escapes through Answer, whose finally stops its timer and disposes
                // the dialogs that were shown.
                Assert.Throws<InvalidOperationException>(() => Dialogs.Answer(DialogResult.OK, () => TestSession.Field<DevExpress.XtraBars.BarButtonItem>(frm, "barButtonItem1").PerformClick()));
                BelteTixMain.Splash.CloseWaitForm(); // the error leaves the import's wait form up
            }
            // Status 0: the failed accept did not mark the record as done.
            Assert.Equal(0, BelteTixMain.rClient.GetAllTempJuniper().Single().Status);
        }

        [Fact]
        public void A_Juniper_booking_changed_again_replaces_its_pending_record_and_a_refused_login_lists_nothing()
        {
            var op = Setup();
            Crossed(op);
            var folder = Path.Combine(TestSession.Folder, "Juniper");
            JuniperBooking(folder, 1001, "JV-1", DateTime.Now.AddHours(-2));
            // Description is the sync start in "dd.MM.yyyy HH:mm:ss". Set a day back, the fetch
            // window covers the booking changed two hours ago.
            BelteTixMain.rClient.UpdateIntegrationServiceConfig(new IntegrationServiceConfig { Name = "Juniper", Config = folder, Username = "agency", Password = "secret", Description = DateTime.Now.AddDays(-1).ToString("dd.MM.yyyy HH:mm:ss") });
            // The first fetch keeps the pending record; the screen is disposed at once.
            OpenJuniper(op).Dispose();

            // The supplier cancels it: the one pending record of the booking is replaced, waiting again.
            JuniperBooking(folder, 1001, "JV-1", DateTime.Now.AddMinutes(1), "Can");
            var config = BelteTixMain.rClient.GetIntegrationServiceConfig("Juniper");
            // The first fetch moved the sync start to its own time, so it is put a day back again
            // for the second fetch to read the changed booking.
            config.Description = DateTime.Now.AddDays(-1).ToString("dd.MM.yyyy HH:mm:ss");
            BelteTixMain.rClient.UpdateIntegrationServiceConfig(config);
            // The changed booking is listed as "İptal".
            using (var frm = OpenJuniper(op))
                Assert.Equal("İptal", Rows(frm).Single().Turu);
            // Single proves the record was replaced and not added beside the first one.
            var pending = BelteTixMain.rClient.GetAllTempJuniper().Single();
            Assert.Contains("Status=\"Can\"", pending.JData);
            // The replaced record waits again with Status 0.
            Assert.Equal(0, pending.Status);

            // On a fresh store, a login the service refuses lists nothing and keeps nothing.
            op = Setup();
            Crossed(op);
            // An empty password is the login the service refuses.
            BelteTixMain.rClient.UpdateIntegrationServiceConfig(new IntegrationServiceConfig { Name = "Juniper", Config = folder, Username = "agency", Password = "" });
            using (var frm = OpenJuniper(op))
                Assert.Equal(0, Grid(frm).RowCount);
            // Nothing was kept in the new store either.
            Assert.Empty(BelteTixMain.rClient.GetAllTempJuniper());
        }

        [Fact]
        public void A_pending_Juniper_booking_read_again_from_the_service_lists_each_room_once()
        {
            var op = Setup();
            Crossed(op);
            var folder = Path.Combine(TestSession.Folder, "Juniper");
            // The booking is modified two days back, a day before the sync start stored below.
            JuniperBooking(folder, 1001, "JV-1", DateTime.Now.AddDays(-2));
            // The kept copy has a second room without its guest list: its first room is read, then the booking is read again from the service.
            var kept = XElement.Load(Path.Combine(folder, "1001.xml"));
            // The kept copy gets a second room with hotel, board and room type but no paxes
            // element.
            kept.Element("Lines").Element("Line").Element("roomlist").Add(new XElement("room", new XElement("namehotel", "SEA"), new XElement("boardtype", "AI"), new XElement("typeroomname", "DBL")));
            // The pending record is written as a fetch keeps it: Code1 the LastModifiedDate, Code2
            // the Id, and JData the booking wrapped in a Bookings element on one line.
            BelteTixMain.rClient.UpdateTempReservation(new TempReservation { State = State.New, Operator = "Agent", Voucher = "JV-1", Code1 = (string)kept.Attribute("LastModifiedDate"), Code2 = "1001", TempType = 1, JData = new XElement("Bookings", kept).ToString(SaveOptions.DisableFormatting) });
            BelteTixMain.rClient.UpdateIntegrationServiceConfig(new IntegrationServiceConfig { Name = "Juniper", Config = folder, Username = "agency", Password = "secret", Description = DateTime.Now.AddDays(-1).ToString("dd.MM.yyyy HH:mm:ss") });

            using (var frm = OpenJuniper(op))
                Assert.Equal(new[] { "JV-1" }, Rows(frm).Select(r => r.VoucherNumber));
        }

        /// <summary>A RALMEDEX file (type 29): a quoted semicolon line a confirmed booking at our hotel's code, its
        /// board and room in one code (AI), two adults (and a child of the age given) listed as the file's JSON, the
        /// operator by its name in files.</summary>
        static string RalmedexFile(params (string Voucher, int? ChildAge)[] bookings)
        {
            // Each call overwrites the same ralmedex.csv in the session folder.
            var file = Path.Combine(TestSession.Folder, "ralmedex.csv");
            File.WriteAllLines(file, bookings.Select(b =>
            {
                // Fifty empty columns; only the ones named below are set.
                var columns = Enumerable.Repeat("", 50).ToArray();
                (columns[1], columns[2], columns[5], columns[6], columns[8], columns[9]) = (b.Voucher, "Confirmed", "2", b.ChildAge == null ? "0" : "1", "2025-07-01", "2025-07-08");
                (columns[11], columns[14], columns[21], columns[33], columns[35], columns[48]) = ("SEA", "2025-06-01", "AI", "700", "900", "SUNNY");
                // Column 49 is the JSON guest list: two adults, plus a CHD entry aged ChildAge
                // when one is given.
                columns[49] = "[{\"g\":\"Mrs.\",\"n\":\"Schmidt Anna\",\"a\":\"35\"},{\"g\":\"Mr.\",\"n\":\"Schmidt Paul\",\"a\":\"37\"}"
                    + (b.ChildAge == null ? "" : ",{\"g\":\"CHD.\",\"n\":\"Schmidt Max\",\"a\":\"" + b.ChildAge + "\"}") + "]";
                // Every column is quoted and inner quotes are doubled. For example {"g":"Mrs."
                // becomes {""g"":""Mrs."", so the JSON survives as one CSV field and the
                // semicolons split only between columns.
                return string.Join(";", columns.Select(c => "\"" + c.Replace("\"", "\"\"") + "\""));
            }));
            // The path is returned so it can go straight into Open.
            return file;
        }

        [Fact]
        public void RALMEDEX_bookings_at_a_mapped_hotel_board_and_room_are_accepted_with_their_line_and_guests()
        {
            var op = Setup();
            // The room is mapped under "AI", because the file gives board and room in that one
            // code.
            var c = Crossed(op, "AI");
            Contracts(c);
            // The Dialogs.Answer result is checked only for the message about missing definitions,
            // which would mean a mapping was not found.
            using (var frm = Open(29, op, RalmedexFile(("R-1", null), ("R-2", null))))
                Assert.DoesNotContain("Lütfen Bütün Tanımları Yapınız", Dialogs.Answer(DialogResult.OK, () => TestSession.Field<DevExpress.XtraBars.BarButtonItem>(frm, "barButtonItem1").PerformClick()));
            var stored = BelteTixMain.rClient.GetVoucherForOperator(new List<string> { "R-1", "R-2" }, op.RecId);
            // Both vouchers are stored for the operator.
            Assert.Equal(2, stored.Count);
            // Each reservation has one line at our hotel, room and board, and both guests.
            foreach (var reservation in BelteTixMain.rClient.GetReservationForText(stored.Select(v => v.RecId).ToList()))
            {
                var line = reservation.ReservationDetails.Single();
                Assert.Equal((c.Hotel.RecId, c.Room.RecId, c.Board.RecId), (line.HotelId.Value, line.RoomTypeId.Value, line.BoardId.Value));
                var guests = BelteTixMain.rClient.GetReservationCustomerForText(reservation.ReservationCustomers.Select(g => g.CustomerId.Value).ToList());
                Assert.Equal(new[] { "Anna", "Paul" }, guests.Select(g => g.FirstName).OrderBy(n => n));
            }
        }

        [Fact]
        public void A_RALMEDEX_row_that_fails_to_read_leaves_the_users_culture()
        {
            var op = Setup();
            var file = RalmedexFile(("R-1", null));
            // The quoted "700" is replaced by an empty field, so reading the row fails.
            File.WriteAllText(file, File.ReadAllText(file).Replace("\"700\"", "\"\"")); // no buy amount
            // The culture's name is kept to compare after the failure.
            var culture = System.Threading.Thread.CurrentThread.CurrentCulture.Name;
            using (var frm = new TextIntegrationForm { recr = new ResCrossMain { Type = 29, FilePath = file, OperatorRecId = op.RecId, Name = "TEXT29" }, opr = op })
            {
                Dialogs.Answer(DialogResult.OK, () =>
                {
                    frm.Show();
                    // A throw inside timer1_Tick reaches here wrapped in
                    // TargetInvocationException, because the method is invoked by reflection.
                    Assert.Throws<TargetInvocationException>(() => typeof(TextIntegrationForm).GetMethod("timer1_Tick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(frm, new object[] { null, EventArgs.Empty }));
                });
                // The thread's culture must be back to what it was, even though the read threw.
                Assert.Equal(culture, System.Threading.Thread.CurrentThread.CurrentCulture.Name);
            }
        }

        [Fact]
        public void The_price_check_of_RALMEDEX_bookings_reads_each_bookings_own_child_ages()
        {
            var op = Setup();
            // Crossed returns the Codes that Contracts needs, so the two calls nest.
            Contracts(Crossed(op, "AI"));
            // R-2 has a child of 15 and R-1 has no child.
            using (var frm = Open(29, op, RalmedexFile(("R-1", null), ("R-2", 15))))
            {
                // A check that never returns is stopped after a minute and fails the test.
                var thread = System.Threading.Thread.CurrentThread;
                bool stopped = false;
                List<string> shown = null;
                // The timer fires once, after 60000 ms (period Infinite), on a pool thread. It
                // sets stopped and aborts the test thread, which stops a check that never returns.
                using (new System.Threading.Timer(_ => { stopped = true; thread.Abort(); }, null, 60000, System.Threading.Timeout.Infinite))
                    try { shown = Dialogs.Answer(DialogResult.OK, () => TestSession.Field<DevExpress.XtraBars.BarButtonItem>(frm, "barButtonItem2").PerformClick()); }
                    catch (System.Threading.ThreadAbortException) { System.Threading.Thread.ResetAbort(); }
                Assert.False(stopped, "the price check did not return");
                // The child of 15 is out of the contracts' child band: only that booking has no price.
                Assert.Equal(new[] { "Fiyat Bulunamadı" }, shown);
                // The rows stay in grid order: R-1 without the message and R-2 with it. A null
                // ErrorMessage counts as an empty string.
                Assert.Equal(new[] { false, true }, Rows(frm).Select(r => (r.ErrorMessage ?? "").Contains("Fiyat Bulunamadı")));
            }
        }

        [Fact]
        public void The_check_reports_a_held_booking_that_the_file_moves_to_another_hotel_by_the_hotels_names()
        {
            var op = Setup();
            var c = Crossed(op, "AI");
            // Held at "Bay Hotel" with the mapped room and board, while the file's SEA maps to Sea
            // Hotel, so the check finds a hotel change.
            Held(op, new Codes { Hotel = ReportData.Hotel("Bay Hotel"), Room = c.Room, Board = c.Board }, "R-1");
            using (var frm = Open(29, op, RalmedexFile(("R-1", null))))
            {
                // barButtonItem8 runs the check and fills the ExportGridControl.
                Dialogs.Answer(DialogResult.OK, () => TestSession.Field<DevExpress.XtraBars.BarButtonItem>(frm, "barButtonItem8").PerformClick());
                // the changes, as the check exports them
                var changes = (List<changedText>)((DevExpress.XtraGrid.GridControl)frm.Controls.Find("ExportGridControl", true).Single()).DataSource;
                // The change names both hotels by name, the stored one as the old value and the
                // file's as the new one.
                Assert.Contains(changes, x => (x.Voucher, x.Field, x.OldValue, x.NewValue) == ("R-1", "Hotel", "Bay Hotel", "Sea Hotel"));
            }
        }

        /// <summary>A reservation of one room as the reservation card stores it: its guests (Anna and
        /// Paul Schmidt, 35 and 37) at the reservation and in the room, the room first in its order.</summary>
        static Reservation Held(Operator op, Codes c, string voucher)
        {
            // Two customers are stored first, because the reservation refers to them by RecId.
            var guests = new[] { ("Anna", 35), ("Paul", 37) }.Select(g =>
            {
                // BirthDate is today minus the age in years, so the stored age and birth date
                // agree, for example 35 years back for Anna.
                var customer = new Customer { FirstName = g.Item1, LastName = "Schmidt", Titler = "Mr", Age = (short)g.Item2, BirthDate = DateTime.Today.AddYears(-g.Item2) };
                customer.RecId = BelteTixMain.rClient.UpdateCustomer(customer).RecId;
                return customer;
            }).ToList();
            // The same customers are linked both at the reservation and in its one room.
            var r = new Reservation
            {
                OperatorId = op.RecId, Voucher = voucher,
                ReservationCustomers = guests.Select(g => new ReservationCustomer { CustomerId = g.RecId, Customer = g }).ToList(),
                ReservationDetails = new List<ReservationDetail>
                {
                    new ReservationDetail
                    {
                        // The room is 1 to 8 July 2025 with two adults and ReservationType 1; the
                        // change test expects 2 once the file's stay is taken.
                        HotelId = c.Hotel.RecId, RoomTypeId = c.Room.RecId, BoardId = c.Board.RecId, CheckinDate = new DateTime(2025, 7, 1), CheckOutDate = new DateTime(2025, 7, 8),
                        Adult = 2, Child = 0, Baby = 0, RoomNumber = 1, AccommodationType = 2, OrderNumber = 1, ReservationType = 1,
                        ReservationDetailCustomers = guests.Select(g => new ReservationDetailCustomer { CustomerId = g.RecId, Customer = g }).ToList(),
                    },
                },
            };
            // The RecId comes from the store, so the caller can read this reservation back.
            r.RecId = BelteTixMain.rClient.UpdateReservation(r).RecId;
            return r;
        }

        [Fact]
        public void A_changed_vouchers_rooms_are_matched_to_the_stored_ones_and_the_stored_reservation_takes_the_files_stay()
        {
            var op = Setup();
            var c = Crossed(op);
            // JV-2 is held, so the file's booking of that voucher is listed as a change.
            var held = Held(op, c, "JV-2");
            var folder = Path.Combine(TestSession.Folder, "Juniper");
            // The file shifts the stay by a day, to 2 to 9 July, so taking the change shows in the
            // stored dates.
            JuniperBooking(folder, 1002, "JV-2", DateTime.Now.AddHours(-1), begin: "2025-07-02", end: "2025-07-09");
            BelteTixMain.rClient.UpdateIntegrationServiceConfig(new IntegrationServiceConfig { Name = "Juniper", Config = folder, Username = "agency", Password = "secret" });

            using (var frm = OpenJuniper(op))
            {
                Assert.Equal("Değişiklik", Rows(frm).Single().Turu);
                // The change row is focused before barButtonItem15 opens the match dialog.
                Grid(frm).FocusedRowHandle = 0;
                // Filled in inside the dialog callback and checked after Answer returns.
                int stored = -1, file = -1;
                Exception failed = null;
                // Yes answers the confirmations. The match dialog is handed to the callback, which
                // is posted to the dialog, so a throw there would not reach this test; it is kept
                // in failed instead.
                var shown = Dialogs.Answer(DialogResult.Yes, () => TestSession.Field<DevExpress.XtraBars.BarButtonItem>(frm, "barButtonItem15").PerformClick(), d =>
                {
                    try
                    {
                        // The cast fails if another kind of dialog opens, and that failure is
                        // caught and kept like any other.
                        var match = (TextIntegrationMatch)d;
                        stored = TestSession.Field<GridView>(match, "gridView1").RowCount;
                        file = TestSession.Field<GridView>(match, "gridView2").RowCount;
                        // each side's room shows its hotel, room and board by name
                        foreach (var side in new[] { "gridView1", "gridView2" })
                            Assert.Equal(new[] { "Sea Hotel", "Double", "AI" }, GridUser.Shown(TestSession.Field<GridView>(match, side), 0, "Otel", "Oda Tipi", "Pansiyon"));
                        // Match all: the stored room is paired with the file's and its guests with theirs.
                        TestSession.Find<DevExpress.XtraEditors.SimpleButton>(match, "simpleButton1").PerformClick();
                        // Clicking simpleButton1 pairs the rooms and guests; barButtonItem1 then
                        // applies the pairing.
                        TestSession.Field<DevExpress.XtraBars.BarButtonItem>(match, "barButtonItem1").PerformClick();
                    }
                    catch (Exception ex) { failed = ex; }
                    finally { if (d.Visible) d.Close(); }
                });
                // Rethrown after Answer returns, so a failure in the dialog fails the test with
                // its own message.
                if (failed != null) throw new Exception(failed.Message, failed);
                // Each side of the dialog had one room.
                Assert.Equal((1, 1), (stored, file));
                // The change finished without any message box.
                Assert.Empty(shown);
                Assert.False(frm.cancel);
            }

            // Reads the held reservation back from the store to see what the change wrote.
            var room = BelteTixMain.rClient.GetReservationForText(new List<int> { held.RecId }).Single().ReservationDetails.Single();
            Assert.Equal((new DateTime(2025, 7, 2), new DateTime(2025, 7, 9)), (room.CheckinDate, room.CheckOutDate));
            // The room's ReservationType went from 1, as held, to 2.
            Assert.Equal((byte?)2, room.ReservationType);
            Assert.Equal(new[] { "Anna", "Paul" }, room.ReservationDetailCustomers.Select(g => BelteTixMain.rClient.GetReservationCustomerForText(new List<int> { g.CustomerId.Value }).Single().FirstName).OrderBy(n => n));
        }

        /// <summary>An operator reservation as its service gives it: one room at our hotel's code of
        /// two adults.</summary>
        static ReservationDto Booked(string voucher, Operator op)
        {
            // One room for seven nights, 1 to 8 July 2025, which AssertListed checks.
            DateTime ci = new DateTime(2025, 7, 1), co = new DateTime(2025, 7, 8);
            return new ReservationDto
            {
                Voucher = voucher,
                Rooms = new List<ReservationDetailDto>
                {
                    new ReservationDetailDto
                    {
                        // HotelName, RoomName and Board carry the operator's codes SEA, DBL and
                        // AI, and Operator the name in files.
                        RecId = 1, Voucher = voucher, HotelName = "SEA", RoomName = "DBL", Category = "DBL", Board = "AI", OperatorId = op.RecId, Operator = "SUNNY",
                        CheckinDate = ci, CheckoutDate = co, CheckIn = ci, CheckOut = co, SaleDate = new DateTime(2025, 6, 1), ReservationType = 1, Adult = 2,
                        Customers = new List<ReservationCustomerDto>
                        {
                            new ReservationCustomerDto { FirstName = "Anna", LastName = "Schmidt", Name = "Anna", SurName = "Schmidt", Title = "Female" },
                            new ReservationCustomerDto { FirstName = "Paul", LastName = "Schmidt", Name = "Paul", SurName = "Schmidt", Title = "Male" },
                        },
                    },
                },
            };
        }

        /// <summary>
        /// Checks that the screen lists exactly one new row of two adults, checked in on 1 July,
        /// with Anna and Paul Schmidt as guests.
        /// </summary>
        static void AssertListed(TextIntegrationForm frm, string voucher)
        {
            // Single also fails when other rows are listed, such as a record that is already done.
            var row = Rows(frm).Single();
            Assert.Equal(voucher, row.VoucherNumber);
            Assert.Equal("Yeni", row.Turu);
            Assert.Equal(2, (int)row.Adult);
            Assert.Equal(new DateTime(2025, 7, 1), row.CheckInDate);
            Assert.Equal(new[] { "Anna Schmidt", "Paul Schmidt" }, row.RezervasyonMusteri.Select(g => g.FirstName + " " + g.LastName));
        }

        [Fact]
        public void Reservations_an_operator_left_on_the_service_are_listed_and_a_done_one_is_not_read_again()
        {
            var op = Setup();
            // Status 0 is waiting and is expected in the list.
            BelteTixMain.rClient.UpdateTempReservation(new TempReservation { TempType = 1, Status = 0, Voucher = "T-10", JData = Newtonsoft.Json.JsonConvert.SerializeObject(Booked("T-10", op)) });
            // Status 1 is already done, so the list must leave T-11 out.
            BelteTixMain.rClient.UpdateTempReservation(new TempReservation { TempType = 1, Status = 1, Voucher = "T-11", JData = Newtonsoft.Json.JsonConvert.SerializeObject(Booked("T-11", op)) });
            using (var frm = Open(13, op))
                AssertListed(frm, "T-10");
        }

        [Fact]
        public void A_fixed_width_texts_guest_lines_without_a_remark_are_listed()
        {
            var op = Setup();
            // The fixed-width text, read as type 1.
            var file = Path.Combine(TestSession.Folder, "sandio.txt");
            // the header: voucher, new, stay, hotel, rooms, room, board, operator; then a guest a line, no remark after the birth date
            string header = "@".PadRight(10) + "S-100".PadRight(7) + "N" + "20250701" + "20250708" + "SEA".PadRight(12) + "  1" + "DBL".PadRight(40) + "AI  " + "SU".PadRight(12);
            // Each guest line is padded to 34 characters and then the 8-digit birth date follows,
            // 42 characters in all, with nothing after it.
            File.WriteAllLines(file, new[] { header, " 01DSCHMIDT/ANNA".PadRight(34) + "19900101", " 02HSCHMIDT/PAUL".PadRight(34) + "19880101" });
            using (var frm = Open(1, op, file))
                Assert.Equal(new[] { ("S-100", "ANNA", "SCHMIDT"), ("S-100", "PAUL", "SCHMIDT") }, frm.riList.Select(r => (r.VoucherNumber, r.Adi, r.Soyadi)));
        }

        [Fact]
        public void A_summer_texts_guest_is_listed_with_the_times_of_both_flights()
        {
            var op = Setup();
            var file = Path.Combine(TestSession.Folder, "summer.txt");
            // voucher;title;name;age;hotel;room;board;in;out;nights;flight;day;departs;lands;from;to;;option;rooms;return flight;day;departs;to;from;sold;guest;status
            File.WriteAllText(file, "S-1;FRAU;SCHMIDT, ANNA;35;SEA;DBL;AI;01.07.2025;08.07.2025;7;XQ100;01.07.25;08:30;12:30;FRA;AYT;;;1;XQ101;08.07.25;18:45;AYT;FRA;01.06.25;1;BN\n");
            using (var frm = Open(11, op, file))
                Assert.Equal(("S-1", "08:30", "XQ101", "18:45"), frm.riList.Select(r => (r.VoucherNumber, r.GidisUcusSaati, r.DonusUcagiKodu, r.VarisUcusSaati)).Single());
        }

        [Fact]
        public void An_Atcore_file_is_listed_and_without_its_file_nothing_is_read()
        {
            var op = Setup();
            var file = Path.Combine(TestSession.Folder, "atcore.json");
            // The file is a JSON array of one ReservationDto, the same shape the service gives.
            File.WriteAllText(file, Newtonsoft.Json.JsonConvert.SerializeObject(new List<ReservationDto> { Booked("A-20", op) }));
            using (var frm = Open(14, op, file))
                AssertListed(frm, "A-20");

            // The same path without its file, so the second screen's read finds nothing.
            File.Delete(file);
            List<string> shown = null;
            // Not in a using, so the grid can still be read after the messages; it is disposed at
            // the end.
            var missing = new TextIntegrationForm { recr = new ResCrossMain { Type = 14, FilePath = file, OperatorRecId = op.RecId, Name = "ATCORE" }, opr = op };
            shown = Dialogs.Answer(DialogResult.OK, () =>
            {
                missing.Show();
                typeof(TextIntegrationForm).GetMethod("timer1_Tick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(missing, new object[] { null, EventArgs.Empty });
            });
            // A message about the missing file is shown and no row is listed.
            Assert.Contains("Dosya bulunamadı", shown);
            Assert.Equal(0, Grid(missing).RowCount);
            missing.Dispose();
        }

        [Fact]
        public void Aktar_checks_an_Atcore_files_bookings_against_our_codes_and_stores_them()
        {
            var op = Setup();
            var c = Crossed(op);
            var file = Path.Combine(TestSession.Folder, "atcore.json");
            // Two bookings with the same codes, so each must be stored separately with the crossed
            // ids.
            File.WriteAllText(file, Newtonsoft.Json.JsonConvert.SerializeObject(new List<ReservationDto> { Booked("A-1", op), Booked("A-2", op) }));
            using (var frm = Open(14, op, file))
                Assert.Equal(new[] { "İşlem Tamamlandı" }, Dialogs.Answer(DialogResult.OK, () => TestSession.Field<DevExpress.XtraBars.BarButtonItem>(frm, "barButtonItem1").PerformClick()));
            var stored = BelteTixMain.rClient.GetVoucherForOperator(new List<string> { "A-1", "A-2" }, op.RecId);
            Assert.Equal(2, stored.Count);
            // Each stored reservation has one line at our crossed hotel, room and board, and both
            // guests.
            foreach (var reservation in BelteTixMain.rClient.GetReservationForText(stored.Select(v => v.RecId).ToList()))
                Assert.Equal((c.Hotel.RecId, c.Room.RecId, c.Board.RecId, 2), (reservation.ReservationDetails.Single().HotelId.Value, reservation.ReservationDetails.Single().RoomTypeId.Value, reservation.ReservationDetails.Single().BoardId.Value, reservation.ReservationCustomers.Count));
        }

        /// <summary>A guest row of an SLR file (type 18) or Renlator workbook (37): a room of the voucher at the
        /// operator's codes (SEA, DBL, AI).</summary>
        static ReservationImport SlrGuest(Operator op, string voucher, string first, string title) => new ReservationImport
        {
            VoucherNumber = voucher, OperatorId = op.RecId, Adi = first, Soyadi = "Schmidt", Unvan = title, Turu = "Yeni", OpOtelKodu = "SEA", OpOdaTipi = "DBL", OpPansiyonTipi = "AI",
            OdaSayisi = 1, RecId = 7, CheckInDate = new DateTime(2025, 7, 1), CheckOutDate = new DateTime(2025, 7, 8), SatisTarihi = new DateTime(2025, 6, 1), ErrorMessage = "",
        };

        [Fact]
        public void An_SLR_files_guest_rows_are_listed_as_their_room_and_a_wrong_title_stops_the_list()
        {
            var op = Setup();
            var file = Path.Combine(TestSession.Folder, "slr.json");
            // A local helper that fixes the voucher S-30 and the operator, so only the guest
            // varies.
            ReservationImport Guest(string first, string title) => SlrGuest(op, "S-30", first, title);
            // Two guest rows of one voucher are listed as a single room row.
            File.WriteAllText(file, Newtonsoft.Json.JsonConvert.SerializeObject(new List<ReservationImport> { Guest("Anna", "Mrs"), Guest("Paul", "Mr") }));
            using (var frm = Open(18, op, file))
                AssertListed(frm, "S-30");

            var wrong = Guest("Tom", "Xx");
            // The row carries its own error text; the list shows its message and no rows.
            wrong.ErrorMessage = "Xx Title Hatalı";
            File.WriteAllText(file, Newtonsoft.Json.JsonConvert.SerializeObject(new List<ReservationImport> { wrong }));
            var frm2 = new TextIntegrationForm { recr = new ResCrossMain { Type = 18, FilePath = file, OperatorRecId = op.RecId, Name = "SLR" }, opr = op };
            var shown = Dialogs.Answer(DialogResult.OK, () =>
            {
                frm2.Show();
                typeof(TextIntegrationForm).GetMethod("timer1_Tick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(frm2, new object[] { null, EventArgs.Empty });
            });
            // The message reads "Hatalı Ünvan:" followed by the title and " ,", and the grid stays
            // empty.
            Assert.Equal(new[] { "Hatalı Ünvan:Xx ," }, shown);
            Assert.Equal(0, Grid(frm2).RowCount);
            frm2.Dispose();
        }

        /// <summary>Aktar on the screen of the definition's file: the messages shown, and the stored reservations of
        /// the vouchers.</summary>
        static (List<string> Shown, List<Reservation> Stored) Aktar(int type, Operator op, string file, params string[] vouchers)
        {
            // Kept outside the using, so the messages can be returned after the screen is
            // disposed.
            List<string> shown;
            using (var frm = Open(type, op, file))
                shown = Dialogs.Answer(DialogResult.OK, () => TestSession.Field<DevExpress.XtraBars.BarButtonItem>(frm, "barButtonItem1").PerformClick());
            // The stored vouchers are looked up only after the screen is closed.
            var stored = BelteTixMain.rClient.GetVoucherForOperator(vouchers.ToList(), op.RecId);
            // Returns the shown messages and the full reservations of the vouchers found.
            return (shown, BelteTixMain.rClient.GetReservationForText(stored.Select(v => v.RecId).ToList()));
        }

        [Fact]
        public void An_SLR_booking_whose_guests_have_transfer_rows_is_stored_with_each_guest_once()
        {
            var op = Setup();
            Contracts(Crossed(op));
            var rows = new List<ReservationImport> { SlrGuest(op, "S-40", "Anna", "Mrs"), SlrGuest(op, "S-40", "Paul", "Mr") };
            // each guest's own transfer row, in the booking's room
            rows.AddRange(rows.Select(g => { var t = SlrGuest(op, "S-40", g.Adi, g.Unvan); t.TrType = "TR"; return t; }).ToList());
            var file = Path.Combine(TestSession.Folder, "slr.json");
            File.WriteAllText(file, Newtonsoft.Json.JsonConvert.SerializeObject(rows));
            // Single: the four rows give one reservation.
            var stored = Aktar(18, op, file, "S-40").Stored.Single();
            // Two customers and two adults, so each guest's transfer row did not add the guest a
            // second time.
            Assert.Equal((2, 2), (stored.ReservationCustomers.Count, (int)stored.ReservationDetails.Single().Adult));
        }

        [Fact]
        public void A_Renlator_workbooks_two_bookings_are_listed_and_stored_by_Aktar()
        {
            var op = Setup();
            Contracts(Crossed(op));
            // the first sheet: a header row of the import row's members, a guest a row
            string[] members = { "VoucherNumber", "Adi", "Soyadi", "Unvan", "Turu", "OpOtelKodu", "OpOdaTipi", "OpPansiyonTipi", "OdaSayisi", "RecId", "CheckInDate", "CheckOutDate", "SatisTarihi" };
            var guests = new[] { SlrGuest(op, "R-1", "Anna", "Mrs"), SlrGuest(op, "R-1", "Paul", "Mr"), SlrGuest(op, "R-2", "Eva", "Mrs"), SlrGuest(op, "R-2", "Max", "Mr") };
            // The workbook is built by the vehicle test helper from the header and one value array
            // for each guest.
            string file = TransferOperationListTests.VehicleBook(members, guests.Select(g => members.Select(m => typeof(ReservationImport).GetProperty(m).GetValue(g)).ToArray()).ToArray());
            // Type 37 is imported with Aktar and the two vouchers are read back.
            var (shown, stored) = Aktar(37, op, file, "R-1", "R-2");
            Assert.Contains("İşlem Tamamlandı", shown);
            // Sorted by voucher, each with two customers.
            Assert.Equal(new[] { ("R-1", 2), ("R-2", 2) }, stored.Select(r => (r.Voucher, r.ReservationCustomers.Count)).OrderBy(r => r));
        }

        [Fact]
        public void A_transfer_lists_rows_are_checked_against_the_reservations_and_an_unknown_voucher_is_marked()
        {
            var op = Setup();
            var file = Path.Combine(TestSession.Folder, "transfers.csv");
            // date;flight;from;time;to;arrival;direction;hotel code;hotel;region;operator code;operator;voucher;title;surname/name;return;type;;;private
            File.WriteAllText(file, "2025-07-01;XQ100;FRA;08:30;AYT;12:30;A;SEA;Sea Hotel;Side;SUN;Sunny;X-1;Mrs;SCHMIDT/ANNA;2025-07-08;TRF;;;\n");
            using (var frm = Open(0, op, file))
            {
                // olist is the parsed transfer list behind the screen; Single checks that one row
                // was read.
                var list = TestSession.Field<System.Collections.Generic.List<TrList>>(frm, "olist");
                // "SCHMIDT/ANNA" is split into Soyisim and isim.
                Assert.Equal(("X-1", "XQ100", "SCHMIDT", "ANNA"), (list.Single().Voucher, list.Single().Ucus, list.Single().Soyisim, list.Single().isim));

                // barButtonItem8 checks the transfers against the stored reservations.
                var shown = Dialogs.Answer(DialogResult.OK, () => TestSession.Field<DevExpress.XtraBars.BarButtonItem>(frm, "barButtonItem8").PerformClick());
                Assert.Contains("Transferler Kontrol edildi,Excel Dosyasından Statusü 'NO' olan kayıtları Kontrol Ediniz", shown);
                // The row is marked "NO" and its error names the missing voucher right after the
                // text.
                Assert.Equal(("NO", "Voucher BulunamadıX-1"), (list.Single().Statu, list.Single().error));
            }
        }

        /// <summary>The operator's reservation of the voucher as the reservation card sends a new one: its guest Anna
        /// Schmidt's customer under a temporary id, on the reservation and its stay of 1 to 8 July.</summary>
        static void TransferBooked(Operator op, string voucher) => BelteTixMain.rClient.UpdateReservation(new Reservation
        {
            OperatorId = op.RecId, Voucher = voucher, BeginDate = new DateTime(2025, 7, 1), EndDate = new DateTime(2025, 7, 8), State = State.Added,
            ReservationCustomers = new List<ReservationCustomer> { new ReservationCustomer { CustomerId = -1, Customer = new Customer { Titler = "Mrs", FirstName = "Anna", LastName = "Schmidt" }, State = State.Added } },
            ReservationDetails = new List<ReservationDetail> { new ReservationDetail { CheckinDate = new DateTime(2025, 7, 1), CheckOutDate = new DateTime(2025, 7, 8), Adult = 1, ReservationStatus = 1, State = State.Added,
                ReservationDetailCustomers = new List<ReservationDetailCustomer> { new ReservationDetailCustomer { CustomerId = -1, State = State.Added } } } },
        });

        [Fact]
        public void The_transfer_change_finds_the_booked_guest_a_row_names_and_not_one_the_reservation_lacks()
        {
            // A type 18 screen with no file; its transfer rows are added by the test directly.
            var op = Setup();
            // the guest as the reservation card sends a new one: its customer under a temporary id, on the reservation and its stay
            TransferBooked(op, "X-1");
            // the SLR file's (type 18) arrival transfer rows of the voucher: its guest's and a guest's it lacks
            TrList Row(string first, string last) => new TrList
            {
                Voucher = "X-1", Yonu = "D", Ucus = "XQ100", From = "FRA", To = "AYT", Tarih = new DateTime(2025, 7, 1), Saat = "08:30", VarisSaati = "12:30",
                isim = first, Soyisim = last, Operator = op.OperatorName, SaSrSr = "T", Private = "", Statu = "", error = "",
            };
            // Anna is booked on X-1; Max Muster is not on that reservation.
            var rows = new List<TrList> { Row("Anna", "Schmidt"), Row("Max", "Muster") };
            using (var frm = new TextIntegrationForm { recr = new ResCrossMain { Type = 18, OperatorRecId = op.RecId, Name = "SLR" }, opr = op })
            {
                // Shown inside Answer, so any box raised on load is answered.
                Dialogs.Answer(DialogResult.OK, () => frm.Show());
                // Rows added straight to olist, the list the transfer change reads.
                TestSession.Field<List<TrList>>(frm, "olist").AddRange(rows);
                // TransferDegistir is private and is called by reflection, with Answer taking any
                // boxes it shows.
                Dialogs.Answer(DialogResult.OK, () => typeof(TextIntegrationForm).GetMethod("TransferDegistir", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(frm, null));
            }
            // The booked guest is "OK" and the other is "NO" with an error naming him as
            // name/surname.
            Assert.Equal(new[] { ("OK", ""), ("NO", "Müşteri Bulunamadı Max/Muster") }, rows.Select(r => (r.Statu, r.error)));
        }

        [Fact]
        public void The_transfer_change_marks_a_row_whose_operator_is_not_known()
        {
            var op = Setup();
            // The voucher is held by the session operator, while the row names a different
            // operator.
            TransferBooked(op, "X-1");
            var row = new TrList
            {
                Voucher = "X-1", Yonu = "D", Ucus = "XQ100", From = "FRA", To = "AYT", Tarih = new DateTime(2025, 7, 1), Saat = "08:30", VarisSaati = "12:30",
                isim = "Anna", Soyisim = "Schmidt", Operator = "Other Tours", SaSrSr = "T", Private = "", Statu = "", error = "",
            };
            using (var frm = new TextIntegrationForm { recr = new ResCrossMain { Type = 18, OperatorRecId = op.RecId, Name = "SLR" }, opr = op })
            {
                Dialogs.Answer(DialogResult.OK, () => frm.Show());
                // stopped, as the tick that reads the file leaves it before the change runs
                TestSession.Field<Timer>(frm, "timer1").Stop();
                TestSession.Field<List<TrList>>(frm, "olist").Add(row);
                Dialogs.Answer(DialogResult.OK, () => typeof(TextIntegrationForm).GetMethod("TransferDegistir", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(frm, null));
            }
            // A row whose Operator text matches no operator is marked "NO" with an operator error.
            Assert.Equal(("NO", "Operatör Bulunamadı"), (row.Statu, row.error));
        }

        [Fact]
        public void A_transfer_change_row_of_the_A_direction_alone_takes_its_own_operators_transfer_type_not_the_one_of_the_rows_before()
        {
            var op = Setup();
            // Sunny gets its own transfer type, PRV, a service type stored here.
            op.TransferType = (int)BelteTixMain.rClient.UpdateServiceType(new ServiceType { Code = "PRV", SType = 1 }).RecId;
            BelteTixMain.rClient.UpdateOperator(op);
            var moon = ReportData.Operator("Moon Travel");
            // Moon gets a different type, VIP, so a mix-up between the two operators would show.
            moon.TransferType = (int)BelteTixMain.rClient.UpdateServiceType(new ServiceType { Code = "VIP", SType = 1 }).RecId;
            BelteTixMain.rClient.UpdateOperator(moon);
            // The operator cache is reloaded, because the change looks operators up by name.
            BelteTixMain.operatorList = BelteTixMain.rClient.GetOperatorlist();
            TransferBooked(moon, "X-1");
            TransferBooked(op, "X-2");
            // the SLR file's (type 18) rows: Moon's voucher in both directions, then Sunny's voucher with an A row alone
            TrList Row(string voucher, string yonu, Operator o) => new TrList
            {
                Voucher = voucher, Yonu = yonu, Ucus = "XQ100", From = "FRA", To = "AYT", Tarih = new DateTime(2025, 7, yonu == "D" ? 1 : 8), Saat = "08:30", VarisSaati = "12:30",
                isim = "Anna", Soyisim = "Schmidt", Operator = o.OperatorName, SaSrSr = "T", Private = "", Statu = "", error = "",
            };
            // Moon's X-1 in both directions, then Sunny's X-2 with only an A row. A D row is dated
            // 1 July and an A row 8 July.
            var rows = new List<TrList> { Row("X-1", "D", moon), Row("X-1", "A", moon), Row("X-2", "A", op) };
            using (var frm = new TextIntegrationForm { recr = new ResCrossMain { Type = 18, OperatorRecId = op.RecId, Name = "SLR" }, opr = op })
            {
                Dialogs.Answer(DialogResult.OK, () => frm.Show());
                TestSession.Field<Timer>(frm, "timer1").Stop();
                TestSession.Field<List<TrList>>(frm, "olist").AddRange(rows);
                // The change runs over the three rows in this order.
                Dialogs.Answer(DialogResult.OK, () => typeof(TextIntegrationForm).GetMethod("TransferDegistir", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(frm, null));
            }
            // Every row, both of Moon's and Sunny's, is marked OK.
            Assert.All(rows, r => Assert.Equal("OK", r.Statu));
            var guest = BelteTixMain.rClient.GetReservationForText(new List<int> { BelteTixMain.rClient.GetVoucher(new List<string> { "X-2" }).Single().RecId }).Single().ReservationDetails.Single().ReservationDetailCustomers.Single();
            // Sunny's guest got Sunny's PRV type and not Moon's VIP from the rows before it.
            Assert.Equal(op.TransferType, guest.TrgTransferType);
        }

        [Fact]
        public void A_Cedok_workbooks_bookings_are_listed_a_row_each()
        {
            var op = Setup();
            // a row a guest: no, voucher, hotel, -, -, check-in, check-out, -, -, room, ..., room text (13), board, -, title, surname, name, ..., sale day (49)
            object[] Guest(int no, string voucher, string name)
            {
                // Fifty cells for each guest row; only the ones named in the tuple below are set.
                var row = new object[50];
                (row[0], row[1], row[2], row[5], row[6], row[9], row[13], row[14], row[16], row[17], row[18], row[49]) =
                    (no, voucher, "SEA", new DateTime(2025, 7, 1), new DateTime(2025, 7, 8), "DBL", "DBL 1", "AI", "MRS", "Schmidt", name, new DateTime(2025, 6, 1));
                return row;
            }
            // The header is C1 to C50, and two guests are on two vouchers.
            string file = TransferOperationListTests.VehicleBook(Enumerable.Range(1, 50).Select(c => "C" + c).ToArray(), Guest(1, "C-1", "Anna"), Guest(2, "C-2", "Eva"));
            // Type 22 lists one row for each booking.
            using (var frm = Open(22, op, file))
                Assert.Equal(new[] { ("C-1", "Anna", new DateTime(2025, 7, 1)), ("C-2", "Eva", new DateTime(2025, 7, 1)) },
                    Rows(frm).Select(r => (r.VoucherNumber, r.RezervasyonMusteri.Single().FirstName, r.CheckInDate.Value)).OrderBy(r => r));
        }

        [Fact]
        public void A_PolarWest_rooms_guests_are_listed_once_each_with_their_stay()
        {
            var op = Setup();
            // the second sheet: the booking, its hotel, a flight line (accommodation only), then its room: the room type, the stay
            // and board under it, a guest a row in C (the second adult without an age in E)
            var file = Path.Combine(TestSession.Folder, "polarwest.xlsx");
            // Sheet1 is left empty and the booking is written to Sheet2.
            using (var book = new ClosedXML.Excel.XLWorkbook())
            {
                book.AddWorksheet("Sheet1");
                var sheet = book.AddWorksheet("Sheet2");
                // B1 holds "PW-1/01.06.2025/SUN" and B6 the stay "01.07.2025/7n"; the row checks
                // below expect voucher PW-1 and check-out 8 July, 1 July plus 7 nights.
                foreach (var (cell, value) in new (string, object)[] { ("A1", "Booking ref"), ("B1", "PW-1/01.06.2025/SUN"), ("A2", "Hotel Name"), ("B2", "SEA"), ("A4", "Flights"),
                    ("B4", "Accommodation only"), ("A5", "Room"), ("B5", "DBL"), ("B6", "01.07.2025/7n"), ("C6", "ANNA SCHMIDT (F)"), ("E6", 35), ("B7", "AI"), ("C7", "PAUL SCHMIDT (M)") })
                    sheet.Cell(cell).Value = ClosedXML.Excel.XLCellValue.FromObject(value);
                // Saved before the screen opens the file.
                book.SaveAs(file);
            }
            using (var frm = Open(28, op, file))
            {
                // Single: both guests belong to one room row.
                var row = Rows(frm).Single();
                // Voucher and check-out are compared as one tuple.
                Assert.Equal(("PW-1", new DateTime(2025, 7, 8)), (row.VoucherNumber, row.CheckOutDate.Value));
                // Each guest is listed once, ANNA and then PAUL.
                Assert.Equal(new[] { "ANNA", "PAUL" }, row.RezervasyonMusteri.Select(g => g.FirstName));
            }
        }

        [Fact]
        public void A_BG_workbooks_guests_are_stored_each_with_their_own_return_flights_day()
        {
            var op = Setup();
            // The room is crossed as "AI", because the BG rows give room and board in one cell.
            var c = Crossed(op, "AI");
            // a buy and a sale contract of the room, 100 a night for two adults
            foreach (var side in new[] { 0, 1 })
                BelteTixMain.rClient.UpdateContract(new Contract
                {
                    HotelId = c.Hotel.RecId, BuySale = side, StayDateBegin = new DateTime(2025, 5, 1), StayDateEnd = new DateTime(2025, 10, 31),
                    ContractRoomTypes = new List<ContractRoomType> { new ContractRoomType { HotelRoomTypeId = c.Room.RecId, AccommodationTypes = new List<AccommodationType> { new AccommodationType { Adult = 2, Multiplier = 1 } },
                        ContractPeriods = new List<ContractPeriod> { new ContractPeriod { BeginDate = new DateTime(2025, 5, 1), EndDate = new DateTime(2025, 10, 31), BasicRoomPrice = 100 } } } },
                });
            // a row a guest: marker, ..., return day (8), return flight, ..., nights (14), check-in, check-out, hotel, room and board (20), room no,
            // name (23), adults (26), voucher (30), sale day
            object[] Guest(string name, DateTime back, string flight)
            {
                // Thirty-one cells for each guest row; the header is new string[31], so every
                // header cell is null.
                var row = new object[31];
                (row[0], row[7], row[8], row[13], row[14], row[15], row[16], row[19], row[20], row[22], row[25], row[29], row[30]) =
                    ("Y", back, flight, 7, new DateTime(2025, 7, 1), new DateTime(2025, 7, 8), "SEA", "AI", 1, name, 1, "B-1", new DateTime(2025, 6, 1));
                return row;
            }
            // Anna returns on 7 July on XQ1 and Paul on 8 July on XQ2; both guests share voucher
            // B-1.
            string file = TransferOperationListTests.VehicleBook(new string[31], Guest("SCHMIDT ANNA", new DateTime(2025, 7, 7), "XQ1"), Guest("SCHMIDT PAUL", new DateTime(2025, 7, 8), "XQ2"));
            var stored = Aktar(38, op, file, "B-1").Stored.Single();
            // Each guest keeps their own return day as TrgTransferDate, in row order.
            Assert.Equal(new DateTime?[] { new DateTime(2025, 7, 7), new DateTime(2025, 7, 8) }, stored.ReservationCustomers.Select(g => g.TrgTransferDate));
        }

        [Fact]
        public void A_BG_row_the_service_keeps_refusing_ends_the_import_with_its_error_and_frees_the_file()
        {
            var op = Setup();
            Crossed(op, "AI");
            // a guest row whose check-out cell is empty: the service refuses the contract search of its stay
            var row = new object[31];
            (row[0], row[13], row[14], row[16], row[19], row[20], row[22], row[25], row[29], row[30]) = ("Y", 7, new DateTime(2025, 7, 1), "SEA", "AI", 1, "SCHMIDT ANNA", 1, "B-1", new DateTime(2025, 6, 1));
            string file = TransferOperationListTests.VehicleBook(new string[31], row);
            // The import's failure comes out of Answer as ArgumentOutOfRangeException.
            using (var frm = Open(38, op, file))
                Assert.Throws<ArgumentOutOfRangeException>(() => Dialogs.Answer(DialogResult.OK, () => TestSession.Field<DevExpress.XtraBars.BarButtonItem>(frm, "barButtonItem1").PerformClick()));

            // Acting as another user shows whether the failed import left the file held.
            BelteTixMain.rClient.UserName = "OTHER";
            // ErrorType 0: the other user's claim of the file is accepted.
            Assert.Equal(0, BelteTixMain.rClient.UpdateTextName(file, true).ErrorType);
        }

        /// <summary>A Prime sheet (type 31): a row a voucher of one guest at our hotel's codes (SEA, DBL, AI), its
        /// operator by the name in column 7 that the cross records map.</summary>
        static string PrimeFile(params (string Voucher, string Operator)[] vouchers)
        {
            // Every call overwrites prime.xlsx in the session folder; the log test expects this
            // name.
            var file = Path.Combine(TestSession.Folder, "prime.xlsx");
            using (var book = new ClosedXML.Excel.XLWorkbook())
            {
                var sheet = book.AddWorksheet("Sayfa1");
                // ClosedXML rows and columns start at 1, so voucher i goes on row i with its
                // operator in column 7 and voucher in column 9.
                for (int row = 1; row <= vouchers.Length; row++)
                    foreach (var (column, value) in new (int, object)[] { (1, "Yeni"), (4, "Mrs"), (5, "Anna Schmidt"), (7, vouchers[row - 1].Operator), (9, vouchers[row - 1].Voucher),
                        (10, "HOTEL"), (11, 1), (12, new DateTime(2025, 7, 1)), (13, new DateTime(2025, 7, 8)), (18, "DBL"), (24, "AI"), (26, "Hayır"), (28, "Hayır"), (38, "Ok"), (53, 35), (66, 1),
                        (67, new DateTime(2025, 6, 1)), (76, new DateTime(2025, 7, 1)), (77, new DateTime(2025, 7, 8)), (79, "SEA"), (84, new DateTime(2025, 6, 1)) })
                        sheet.Cell(row, column).Value = ClosedXML.Excel.XLCellValue.FromObject(value);
                // Saved before the screen opens the file.
                book.SaveAs(file);
            }
            return file;
        }

        /// <summary>The log is named after the definition's file once "Fiyat Kontrol" has named it (under Mono a
        /// path without backslashes), and is ".txt" before.</summary>
        [Theory]
        [InlineData(false, ".txt")]
        [InlineData(true, "prime.xlsx.txt")]
        public void A_Prime_voucher_the_service_refuses_is_a_line_of_the_log(bool priceChecked, string logName)
        {
            var op = Setup();
            var c = Crossed(op);
            Contracts(c);
            // the operator's earlier reservation of the voucher, cancelled: the service takes no other of it
            ReportData.Reservation(op, c.Hotel, "P-1", new DateTime(2025, 7, 1), 7, 1, more: d => d.Status = 2);
            // The working directory is kept and restored in finally, so later tests are not run
            // under the session folder.
            string cwd = Environment.CurrentDirectory;
            try
            {
                // Moved into the session folder, so the log written at the C: path lands under it.
                Environment.CurrentDirectory = TestSession.Folder;
                // When priceChecked, barButtonItem2 runs first and names the log after the file;
                // barButtonItem1 then imports.
                using (var frm = Open(31, op, PrimeFile(("P-1", "SUNNY"))))
                    foreach (var item in priceChecked ? new[] { "barButtonItem2", "barButtonItem1" } : new[] { "barButtonItem1" })
                        Dialogs.Answer(DialogResult.OK, () => TestSession.Field<DevExpress.XtraBars.BarButtonItem>(frm, item).PerformClick());
            }
            finally { Environment.CurrentDirectory = cwd; }
            // the log, in C:\RenlatorImportFiles as Mono resolves it: under the working directory
            var log = File.ReadAllLines(Path.Combine(TestSession.Folder, "C:", "RenlatorImportFiles", logName));
            // The log holds the voucher, a comma and the service's message.
            Assert.Contains("P-1,Bu voucher başka bir rezervasyonda var", log);
        }

        [Fact]
        public void A_Prime_sheets_vouchers_take_their_own_operators_transfer_type_and_the_infant_company()
        {
            var op = Setup();
            Contracts(Crossed(op));
            var moon = ReportData.Operator("Moon Travel");
            // Moon gets VIP; Sunny keeps no transfer type of its own.
            moon.TransferType = (int)BelteTixMain.rClient.UpdateServiceType(new ServiceType { Code = "VIP", SType = 1 }).RecId;
            BelteTixMain.rClient.UpdateOperator(moon);
            var infants = ReportData.Operator("INF");
            // The INF operator gets this CountryId before the import, and the import is expected
            // to take it as the infant company of each line.
            infants.CountryId = 99999912;
            BelteTixMain.rClient.UpdateOperator(infants);
            // SUNNY and MOON map to their own operators, so each voucher's column 7 decides its
            // operator.
            BelteTixMain.rClient.UpdateCrossDefList(new CrossDef { OperatorRecId = op.RecId, CrossOperators = new List<CrossOperator> { new CrossOperator { OperatorText = "SUNNY", OperatorId = op.RecId }, new CrossOperator { OperatorText = "MOON", OperatorId = moon.RecId } } });
            BelteTixMain.operatorList = BelteTixMain.rClient.GetOperatorlist();
            // Both caches are reloaded after the new operators and service type.
            BelteTixMain.ServiceType = BelteTixMain.rClient.GetServiceTypeList();

            using (var frm = Open(31, op, PrimeFile(("P-1", "SUNNY"), ("P-2", "MOON"))))
            {
                Assert.Contains("İşlem Tamamlandı", Dialogs.Answer(DialogResult.OK, () => TestSession.Field<DevExpress.XtraBars.BarButtonItem>(frm, "barButtonItem1").PerformClick()));
                // An ExportGridControl would list vouchers that were not stored; none exists here.
                Assert.Empty(frm.Controls.Find("ExportGridControl", true)); // no voucher reported as not stored
            }

            // each voucher's reservation: its voucher, its own operator, that operator's transfer type (Sunny has none: the first, TRF), the INF operator as infant company
            foreach (var (o, transfer, voucher) in new[] { (op, BelteTixMain.ServiceType[0].RecId, "P-1"), (moon, moon.TransferType.Value, "P-2") })
            {
                // The reservations are filtered to the one operator; Single checks that each
                // operator got exactly one.
                var listed = BelteTixMain.rClient.GetReservations(default, default, default, default, default, default, "", "", true, new List<int> { o.RecId }, 0, false, null).Single();
                var stored = BelteTixMain.rClient.GetReservationForText(new List<int> { listed.RecId }).Single();
                Assert.Equal(voucher, stored.Voucher);
                var line = stored.ReservationDetails.Single();
                // The line carries the operator's transfer type and the INF operator as
                // InfCompany.
                Assert.Equal((transfer, infants.RecId), ((int)line.TransferType, line.InfCompany.Value));
                // Each guest has the same type on both the source and the target transfer.
                Assert.All(stored.ReservationCustomers, g => Assert.Equal((transfer, transfer), (g.SrcTransferType.Value, g.TrgTransferType.Value)));
            }
        }

        [Fact]
        public void A_Prime_guest_with_an_arrival_flight_keeps_the_departure_transfer_type_of_the_file()
        {
            var op = Setup();
            Contracts(Crossed(op));
            // VIP is stored and its id kept; the file names it in its departure transfer column.
            var vip = BelteTixMain.rClient.UpdateServiceType(new ServiceType { Code = "VIP", Name = "VIP", SType = 1 }).RecId;
            var file = PrimeFile(("P-1", "SUNNY"));
            // The sheet is reopened and two cells of the first row are changed before the screen
            // reads it.
            using (var book = new ClosedXML.Excel.XLWorkbook(file))
            {
                book.Worksheet(1).Cell(1, 74).Value = "VIP"; // departure transfer type
                book.Worksheet(1).Cell(1, 86).Value = "PC 1"; // arrival flight
                book.Save();
            }

            using (var frm = Open(31, op, file))
                Assert.Contains("İşlem Tamamlandı", Dialogs.Answer(DialogResult.OK, () => TestSession.Field<DevExpress.XtraBars.BarButtonItem>(frm, "barButtonItem1").PerformClick()));

            var listed = BelteTixMain.rClient.GetReservations(default, default, default, default, default, default, "", "", true, new List<int> { op.RecId }, 0, false, null).Single();
            var guest = BelteTixMain.rClient.GetReservationForText(new List<int> { listed.RecId }).Single().ReservationDetails.Single().ReservationDetailCustomers.Single();
            // The guest's TrgTransferType is the VIP from the file, even with an arrival flight
            // given.
            Assert.Equal(vip, guest.TrgTransferType.Value);
        }

        [Fact]
        public void A_Prime_import_stopped_for_an_unmapped_room_leaves_the_file_free_for_another_user()
        {
            var op = Setup();
            // Only SGL is crossed, so the file's DBL has no mapping and the import stops.
            Contracts(Crossed(op, "SGL")); // the file's room, DBL, has no mapping
            var file = PrimeFile(("P-1", "SUNNY"));
            using (var frm = Open(31, op, file))
                Assert.Contains(Dialogs.Answer(DialogResult.OK, () => TestSession.Field<DevExpress.XtraBars.BarButtonItem>(frm, "barButtonItem1").PerformClick()), m => m.StartsWith("Lütfen Bütün Tanımları Yapınız"));

            // Another user then claims the file, to see whether the stopped import left it held.
            BelteTixMain.rClient.UserName = "OTHER";
            // ErrorType 0: the file is free.
            Assert.Equal(0, BelteTixMain.rClient.UpdateTextName(file, true).ErrorType);
        }
}
}
