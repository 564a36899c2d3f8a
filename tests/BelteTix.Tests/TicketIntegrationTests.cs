/*
 * Integration tests drive the ticket import form end to end against local HTTP services. Tickets
 * come from a ticket service that reads XML files from a session folder, and only transfers come
 * from an in-process listener that answers SOAP calls with data sets. Each test starts a session,
 * stores the codes through Codes and fills the service. It then runs the form through Import,
 * which picks the operator, sets the tour day, presses the list button and clicks a bar item found
 * by its field name. Results are read back through the Web API client, and the message boxes the
 * import raised are checked as text.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using BelteTix.Data;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using Xunit;

namespace BelteTix.Tests
{
    /// <summary>TicketIntegration, the online ticket (ImportType 0) and only-transfer (ImportType 1) import that
    /// MainForm opens: the operator's web service (here a local HTTP server answering its SOAP calls with data
    /// sets) lists the operator's codes and bookings; the import saves them as tickets or only transfers.</summary>
    public class TicketIntegrationTests
    {
        /// <summary>The operator's web service: answers each SOAP call by its operation name with a data set
        /// (written with its schema, as the service sends data sets).</summary>
        sealed class Service : IDisposable
        {
            /// <summary>
            /// Answers is keyed by SOAP operation name; an entry must be added before the form
            /// makes that call, or the call gets an empty table.
            /// </summary>
            readonly HttpListener listener = new HttpListener();
            public readonly Dictionary<string, DataTable> Answers = new Dictionary<string, DataTable>();
            /// <summary>
            /// Records every request's matched operation name, or an empty string when nothing
            /// matched, in arrival order; it is locked because the serving thread writes it.
            /// </summary>
            public readonly List<string> Calls = new List<string>();
            public string Url { get; }

            public Service()
            {
                // The port is picked at random from 20000 to 39999, and the trailing slash in the
                // url is required for an HttpListener prefix.
                int port = 20000 + new Random().Next(20000);
                Url = "http://127.0.0.1:" + port + "/ws/";
                listener.Prefixes.Add(Url);
                listener.Start();
                // A background thread keeps a listener left open from holding the test process
                // alive.
                new Thread(Serve) { IsBackground = true }.Start();
            }

            void Serve()
            {
                while (listener.IsListening)
                {
                    HttpListenerContext c;
                    // GetContext throws once Dispose closes the listener, so the loop ends here
                    // rather than through the IsListening check.
                    try { c = listener.GetContext(); } catch { return; }
                    string body = new StreamReader(c.Request.InputStream).ReadToEnd();
                    // An operation is matched when the body holds its start tag followed by a
                    // space, as when the element carries attributes such as a namespace; a body
                    // matching no key is answered with an empty table named Table.
                    string op = Answers.Keys.FirstOrDefault(k => body.Contains("<" + k + " ")) ?? "";
                    lock (Calls) Calls.Add(op);
                    var ds = new DataSet();
                    // A copy is added because a DataTable can belong to only one DataSet, so
                    // reusing the stored table on a second call would throw.
                    ds.Tables.Add(Answers.TryGetValue(op, out var t) ? t.Copy() : new DataTable("Table"));
                    var sw = new StringWriter();
                    // The schema is written with the rows so the client can rebuild the table's
                    // columns when it reads the data set.
                    ds.WriteXml(sw, XmlWriteMode.WriteSchema);
                    byte[] bytes = Encoding.UTF8.GetBytes(sw.ToString());
                    c.Response.ContentType = "text/xml; charset=utf-8";
                    c.Response.OutputStream.Write(bytes, 0, bytes.Length);
                    c.Response.Close();
                }
            }

            public void Dispose() => listener.Close();
        }

        /// <summary>
        /// Builds a table named Table whose columns are all strings; each row is written with
        /// invariant-culture text, so a row must not have more values than there are columns.
        /// </summary>
        static DataTable Table(string columns, params object[][] rows)
        {
            var t = new DataTable("Table");
            foreach (var c in columns.Split(',')) t.Columns.Add(c);
            foreach (var r in rows) t.Rows.Add(r.Select(v => Convert.ToString(v, System.Globalization.CultureInfo.InvariantCulture)).ToArray());
            return t;
        }

        /// <summary>
        /// Reads a private instance field of the form by name, casts it to BarItem and presses it;
        /// a wrong name makes GetField return null and the call throws.
        /// </summary>
        static void Click(object form, string item) => ((BarItem)form.GetType().GetField(item, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form)).PerformClick();

        class Setup
        {
            public Operator Op;
            public Hotel Sun, Sea;
            public Tour Tour;
            public Region Region;
            public Guide Guide;
        }

        /// <summary>The codes the imports resolve: hotels, a region with its sub-region, a tour with its price,
        /// a guide, the local currency, a flight, a transfer service, and the operator whose web user and address
        /// lead to the service at the url (the only-transfer service also answers the operator's code lists).</summary>
        static Setup Codes(string url, string suppliers, Service service = null)
        {
            // Tickets and only transfers are resolved against these stored codes, so each test
            // calls this before filling its service.
            var s = new Setup();
            var admin = BelteTixMain.bizimUser;
            s.Sun = ReportData.Hotel("Sun Hotel");
            s.Sea = ReportData.Hotel("Sea Hotel");
            s.Region = ReportData.Region("ALY", "Alanya");
            var sub = TourData.SubRegion("ALY", "Alanya");
            s.Tour = TourData.Tour();
            // The tour's price is 40 per adult and 20 per child over the whole year that holds the
            // import day; the ticket test's expected 100 comes from this.
            BelteTixMain.rClient.UpdateTourPrice(new TourPrice { Tour = s.Tour.RecId, BeginDate = new DateTime(2025, 1, 1), EndDate = new DateTime(2025, 12, 31), AdultPrice = 40, ChildPrice = 20 });
            s.Guide = TourData.Guide("G1", "Ali");
            var eur = new Currency { AmountPara = true };
            // The currency list is reloaded from the service after this insert so the form's
            // lookups include the new currency.
            eur.RecId = BelteTixMain.rClient.UpdateCurrency(eur).RecId;
            BelteTixMain.currencyList = BelteTixMain.rClient.GetCurrencylist();
            var flight = new Flight { FlightCode = "XQ100" };
            flight.RecId = BelteTixMain.rClient.UpdateFlight(flight).RecId;
            BelteTixMain.FlightList = new List<Flight> { flight };
            BelteTixMain.rClient.UpdateServiceType(new ServiceType { Code = "PRV", Remark = "Private" });
            // The operator's web user is bizimUser, and its address is the service url, with a
            // star and the supplier code appended when suppliers is given; the transfer tests pass
            // null and get the bare url.
            s.Op = new Operator { OperatorCode = "TUI", OperatorName = "Tui", WebIntegrationUser = admin.RecId, WebIntegrationAddress = url + (suppliers == null ? "" : "*" + suppliers) };
            s.Op.RecId = BelteTixMain.rClient.UpdateOperator(s.Op).RecId;
            BelteTixMain.operatorList = new List<Operator> { s.Op };
            // The ticket service is filled from files, so only the SOAP service gets the code-list
            // answers below.
            if (service == null) return s;
            service.Answers["GetHotelList"] = Table("HotelCode,HotelName", new object[] { "SUN", "Sun Hotel" });
            service.Answers["GetRegionList"] = Table("RegionCode,RegionName", new object[] { "ALY", "Alanya" });
            service.Answers["GetTourList"] = Table("TourCode,TourName", new object[] { "PAM", "Pamukkale" });
            service.Answers["GetServiceType"] = Table("Code,Remark", new object[] { "PRV", "Private" });
            service.Answers["GetOperators"] = Table("OperatorCode,OperatorName", new object[] { "TUI", "Tui" });
            service.Answers["GetFlights"] = Table("FlightCode,Remark", new object[] { "XQ100", "" });
            return s;
        }

        /// <summary>Opens the import as MainForm's item does, picks the operator, lists the service's bookings
        /// (the list button), then runs <paramref name="work"/>; returns the message boxes shown.</summary>
        static List<string> Import(int importType, Operator op, Action<TicketIntegration> work)
        {
            // Collects the text of every message box answered while the list and the work run, in
            // the order they appeared.
            var shown = new List<string>();
            using (var form = new TicketIntegration { ImportType = importType })
            {
                form.Show();
                TestSession.Find<LookUpEdit>(form, "lookUpEdit1").EditValue = op.RecId;
                // the tickets' tour day
                TestSession.Find<DateEdit>(form, "dateEdit1").DateTime = TestSession.Find<DateEdit>(form, "dateEdit2").DateTime = new DateTime(2025, 7, 10);
                shown.AddRange(Dialogs.Answer(DialogResult.Yes, () =>
                {
                    TestSession.Find<SimpleButton>(form, "simpleButton1").PerformClick();
                    // The work runs inside the same Dialogs.Answer call, so boxes raised by the
                    // save or take-back are also answered Yes and collected.
                    work(form);
                }));
                form.Close();
            }
            return shown;
        }

        /// <summary>
        /// Column order of a ticket file; the rows given to Tickets are matched to these names by
        /// position.
        /// </summary>
        const string TicketColumns = "RecId,Cancel,SourceOperatorCode,TicketNo,Serial,HotelCode,TourCode,RegionCode,TourDate,OtelTime,PickupTime,Adult,Child,Baby,Customers,Remark,SalesDate,GuideCode,Price";

        /// <summary>The operators' ticket service (its stand-in) on a free local port, answering from a folder of the session.</summary>
        static OperatorTicketService.TicketService TicketService() =>
            new OperatorTicketService.TicketService("http://127.0.0.1:" + (20000 + new Random().Next(20000)) + "/tickets/", Path.Combine(TestSession.Folder, "Tickets"));

        /// <summary>The tickets the service keeps from now on: a file of its folder each, with the ticket's columns.</summary>
        static void Tickets(OperatorTicketService.TicketService service, params object[][] rows)
        {
            // Removing the folder first means the service lists only the rows of this call, not
            // those of an earlier call.
            if (Directory.Exists(service.Folder)) Directory.Delete(service.Folder, true);
            Directory.CreateDirectory(service.Folder);
            // Files are numbered from 1 in the order the rows are given.
            int n = 0;
            foreach (var row in rows)
                new System.Xml.Linq.XElement("Ticket", TicketColumns.Split(',').Select((c, i) => new System.Xml.Linq.XElement(c, Convert.ToString(row[i], System.Globalization.CultureInfo.InvariantCulture))))
                    .Save(Path.Combine(service.Folder, ++n + ".xml"));
        }

        [Fact]
        public void Online_tickets_are_saved_priced_from_the_tour_and_a_cancelled_source_row_cancels_its_ticket()
        {
            TestSession.Start();
            using (var service = TicketService())
            {
                var s = Codes(service.Address, "TUI");
                // the service lists the operator's tickets of the day asked: not another operator's or another day's
                Tickets(service,
                    new object[] { 0, 0, "TUI", 5001, "A", "SUN", "PAM", "ALY", "2025-07-10", "08:30:00", "08:00:00", 2, 1, 0, "MRS JANE DOE,MR  JOHN DOE", "web", "2025-07-01", "G1", 100 },
                    new object[] { 0, 0, "FTI", 5008, "A", "SUN", "PAM", "ALY", "2025-07-10", "08:30:00", "08:00:00", 1, 0, 0, "MR  JOHN DOE", "", "2025-07-01", "G1", 40 },
                    new object[] { 0, 0, "TUI", 5009, "A", "SUN", "PAM", "ALY", "2025-07-11", "08:30:00", "08:00:00", 1, 0, 0, "MR  JOHN DOE", "", "2025-07-01", "G1", 40 });

                // The FTI row belongs to another operator and 5009 is on the next day, so only
                // 5001 should be stored.
                Import(0, s.Op, f => Click(f, "barButtonItem1"));
                Assert.Empty(BelteTixMain.rClient.GetTicketByTicketNo(5008, "A").Concat(BelteTixMain.rClient.GetTicketByTicketNo(5009, "A")));

                var ticket = BelteTixMain.rClient.GetTicketByTicketNo(5001, "A").Single();
                Assert.Equal(s.Sun.RecId, ticket.Hotel);
                // The expected price is 2 adults x 40 + 1 child x 20 = 100, which equals the row's
                // Price column.
                Assert.Equal(100, ticket.TourPrice);   // 2 adults x 40 + 1 child x 20
                // The row's OtelTime of 08:30 is kept as a time on a fixed base day.
                Assert.Equal(new DateTime(1900, 1, 1, 8, 30, 0), ticket.TransferTime);
                Assert.Equal(s.Guide.RecId, ticket.ChiefGuide);   // the guide the row names by code
                // The Customers text is split at the comma; the double space after MR still yields
                // the first name JOHN.
                Assert.Equal(new[] { "JANE", "JOHN" }, ticket.TicketCustomers.Select(c => c.Customer1.FirstName).OrderBy(n => n));

                // The service lists the booking again, now as cancelled at the source (its RecId given, Cancel 0).
                BelteTixMain.rClient.UpdateTicket(Set(ticket, t => t.SourceId = 77), false, false, false, false, false);
                // The stored ticket's SourceId of 77 is what links this row to it; the row's own
                // ticket number 5002 must not create a new ticket.
                Tickets(service,
                    new object[] { 77, 0, "TUI", 5002, "A", "SUN", "PAM", "ALY", "2025-07-10", "08:30:00", "08:00:00", 2, 1, 0, "MRS JANE DOE", "web", "2025-07-01", "G1", 100 });
                Import(0, s.Op, f => Click(f, "barButtonItem1"));

                var cancelled = BelteTixMain.rClient.GetTicketByTicketNo(5001, "A").Single();
                // Cancelling sets the cancel counts to the ticket's full 2 adults and 1 child.
                Assert.Equal(2, cancelled.CancelAdult);
                Assert.Equal(1, cancelled.CancelChild);
                Assert.Empty(BelteTixMain.rClient.GetTicketByTicketNo(5002, "A"));
            }
        }

        /// <summary>
        /// Applies a change to a ticket and returns that same ticket, so a change can be written
        /// inline inside an update call.
        /// </summary>
        static Ticket Set(Ticket t, Action<Ticket> change) { change(t); return t; }

        [Fact]
        public void Ticket_import_stops_before_saving_when_a_code_is_unknown_and_lists_a_repeated_ticket_without_saving_it()
        {
            TestSession.Start();
            using (var service = TicketService())
            {
                var s = Codes(service.Address, "TUI");
                Tickets(service,
                    new object[] { 0, 0, "TUI", 6001, "A", "SUN", "PAM", "ALY", "2025-07-10", "08:30:00", "08:00:00", 1, 0, 0, "MR  JOHN DOE", "", "2025-07-01", "G1", 40 },
                    new object[] { 0, 0, "TUI", 6002, "A", "XXX", "PAM", "ALY", "2025-07-10", "08:30:00", "08:00:00", 1, 0, 0, "MR  JOHN DOE", "", "2025-07-01", "G1", 40 });

                var shown = Import(0, s.Op, f => Click(f, "barButtonItem1"));
                // One unknown hotel code stops the whole import, so even the valid 6001 row is not
                // saved.
                Assert.Contains(shown, m => m.StartsWith("Otel Tanımı Bulunamadı") && m.EndsWith("XXX"));
                Assert.Empty(BelteTixMain.rClient.GetTicketByTicketNo(6001, "A"));

                Tickets(service, new object[] { 0, 0, "TUI", 6001, "A", "SUN", "PAM", "ALY", "2025-07-10", "08:30:00", "08:00:00", 1, 0, 0, "MR  JOHN DOE", "", "2025-07-01", "G1", 40 });
                Import(0, s.Op, f => Click(f, "barButtonItem1"));
                // The second identical import must find 6001 already stored and leave a single
                // ticket.
                Import(0, s.Op, f => Click(f, "barButtonItem1"));
                Assert.Single(BelteTixMain.rClient.GetTicketByTicketNo(6001, "A"));
            }
        }

        [Fact]
        public void Take_back_deletes_the_tickets_the_listed_source_rows_brought_in()
        {
            TestSession.Start();
            using (var service = TicketService())
            {
                var s = Codes(service.Address, "TUI");
                var date = TourData.Date(s.Tour, new DateTime(2025, 7, 10));
                var imported = TourData.Ticket(date, 2);
                // Marking the ticket with source 90 and operator TUI makes it look imported from
                // the listed row below.
                BelteTixMain.rClient.UpdateTicket(Set(BelteTixMain.rClient.GetTicket(imported.RecId), t => { t.SourceId = 90; t.SourceOperatorCode = "TUI"; }), false, false, false, false, false);
                // This ticket has no source, so take-back has to leave it alone.
                var own = TourData.Ticket(date, 1);
                Tickets(service,
                    new object[] { 90, 1, "TUI", 0, "", "SUN", "PAM", "ALY", "2025-07-10", "08:30:00", "08:00:00", 2, 0, 0, "MR  JOHN DOE", "", "2025-07-01", "G1", 80 });

                // barButtonItem4 is the take-back item; it deletes by the listed rows' RecId and
                // operator code.
                Import(0, s.Op, f => Click(f, "barButtonItem4"));

                Assert.Null(BelteTixMain.rClient.GetTicket(imported.RecId));
                Assert.NotNull(BelteTixMain.rClient.GetTicket(own.RecId));
            }
        }

        /// <summary>
        /// Column names of the only-transfer list, kept as the service spells them.
        /// </summary>
        const string TransferColumns = "Voucher,OperatorCode,ArrDate,DepDate,ArrFlight,toArrHotel,DepHotel,toDepFlight,ArrRegion,ArrService,DepService,GelısYon,DonusYon,Customers,SalesDate";

        [Fact]
        public void Only_transfers_are_saved_with_their_customers_hotels_flights_and_services_once_per_voucher()
        {
            TestSession.Start();
            using (var service = new Service())
            {
                var s = Codes(service.Url, null, service);
                service.Answers["GetOnlyTransferList"] = Table(TransferColumns,
                    new object[] { "V-1", "TUI", "2025-07-10", "2025-07-17", "XQ100", "SUN", "SUN", "XQ100", "ALY", "PRV", "PRV", "AYT-SUN", "SUN-AYT", "MR JOHN DOE,MRS JANE DOE", "2025-06-01" });

                // The same voucher is imported twice, and the assertions below expect one stored
                // transfer.
                Import(1, s.Op, f => Click(f, "barButtonItem1"));
                var shown = Import(1, s.Op, f => Click(f, "barButtonItem1"));

                var stored = BelteTixMain.rClient.GetOperatorOnlyTransferByVoucher("V-1", s.Op.RecId);
                Assert.NotNull(stored);
                Assert.Equal(new DateTime(2025, 7, 10), stored.BeginDate);
                var customers = BelteTixMain.rClient.GetOnlyTransferCustomers(stored.RecId, 0);
                Assert.Equal(2, customers.Count);
                var one = BelteTixMain.rClient.GetOnlyTransferService1(stored.RecId).OnlyTransferCustomers.First();
                Assert.Equal(s.Sun.RecId, one.ArrToHotelId);
                // ALY resolves to the region from ReportData, not to the tour sub-region of the
                // same code.
                Assert.Equal(s.Region.RecId, one.ArrFromRegionId);
                Assert.Equal(BelteTixMain.FlightList[0].RecId, one.ArrFromFlightId);
                // DepTransfer is 1 because the row also gives a departure date, hotel and flight.
                Assert.Equal(1, one.DepTransfer);
                Assert.Single(BelteTixMain.rClient.GetOnlyTransfers(new GetOnlyTransfersRequest()).Where(t => t.Voucher == "V-1"));
                // The second import still ends with the completion message and does not add a
                // second transfer.
                Assert.Contains(shown, m => m.Contains("İşlem Tamamlandı"));
            }
        }

        [Fact]
        public void An_only_transfer_with_an_unknown_hotel_stops_the_import_and_a_missing_operator_is_asked_for()
        {
            TestSession.Start();
            using (var service = new Service())
            {
                var s = Codes(service.Url, null, service);
                service.Answers["GetOnlyTransferList"] = Table(TransferColumns,
                    new object[] { "V-2", "TUI", "2025-07-10", "2025-07-17", "XQ100", "NOPE", "SUN", "XQ100", "ALY", "PRV", "PRV", "", "", "MR JOHN DOE", "2025-06-01" });

                var shown = Import(1, s.Op, f => Click(f, "barButtonItem1"));
                // The unknown arrival hotel is named at the end of the message, and nothing is
                // stored for V-2.
                Assert.Contains(shown, m => m.EndsWith("NOPE"));
                Assert.Null(BelteTixMain.rClient.GetOperatorOnlyTransferByVoucher("V-2", s.Op.RecId));

                using (var form = new TicketIntegration { ImportType = 1 })
                {
                    form.Show();
                    // On a new form with no operator picked, the list button shows a box asking
                    // for one instead of calling the service.
                    var asked = Dialogs.Answer(DialogResult.OK, () => TestSession.Find<SimpleButton>(form, "simpleButton1").PerformClick());
                    Assert.Contains("Lütfen Operatör seçiniz", asked);
                }
            }
        }

        [Fact]
        public void Online_tickets_are_saved_for_a_web_user_whose_password_has_turkish_letters_and_an_ampersand()
        {
            TestSession.Start();
            using (var service = TicketService())
            {
                var s = Codes(service.Address, "TUI");
                // A user whose password has Turkish letters and an ampersand replaces bizimUser as
                // the operator's web user.
                s.Op.WebIntegrationUser = BelteTixMain.rClient.UpdateUser(new User { UserCode = "tui", Password = "Güneş&1", UserName = "Tui" }).RecId;
                BelteTixMain.rClient.UpdateOperator(s.Op);
                Tickets(service, new object[] { 0, 0, "TUI", 7001, "A", "SUN", "PAM", "ALY", "2025-07-10", "08:30:00", "08:00:00", 1, 0, 0, "MR  JOHN DOE", "", "2025-07-01", "G1", 40 });

                Import(0, s.Op, f => Click(f, "barButtonItem1"));

                // A single stored ticket shows that these credentials reached the service intact.
                Assert.Single(BelteTixMain.rClient.GetTicketByTicketNo(7001, "A"));
            }
        }
    }
}
