// Stand-in for the tour operators' ticket web service (the SOAP service behind an operator's web integration address,
// which TicketIntegration posts to): it answers GetTicketList from the ticket files in its folder, one <Ticket> element
// a file with a child element for each column the service lists (TicketNo, Serial, SourceOperatorCode, TourDate,
// HotelCode, TourCode, RegionCode, Adult, Customers, ...), and the code lists (GetHotelList, GetRegionList,
// GetTourList) from the codes those tickets name. Each answer is a data set written with its schema.
using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml.Linq;

namespace OperatorTicketService
{
    public sealed class TicketService : IDisposable
    {
        readonly HttpListener listener = new HttpListener();

        /// <summary>The address the service listens on (an http:// prefix ending in '/').</summary>
        public string Address { get; }

        /// <summary>The folder of the ticket files.</summary>
        public string Folder { get; }

        public TicketService(string address, string folder)
        {
            Address = address;
            Folder = folder;
            listener.Prefixes.Add(address);
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        void Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext call;
                try { call = listener.GetContext(); } catch { return; }
                try
                {
                    var request = XDocument.Parse(new StreamReader(call.Request.InputStream, Encoding.UTF8).ReadToEnd());
                    var operation = request.Descendants().First(e => e.Name.LocalName == "Body").Elements().First();
                    var answer = new StringWriter();
                    Answer(operation).WriteXml(answer, XmlWriteMode.WriteSchema);
                    byte[] bytes = Encoding.UTF8.GetBytes(answer.ToString());
                    call.Response.ContentType = "text/xml; charset=utf-8";
                    call.Response.OutputStream.Write(bytes, 0, bytes.Length);
                }
                catch (Exception e)
                {
                    call.Response.StatusCode = 500;
                    byte[] bytes = Encoding.UTF8.GetBytes(e.Message);
                    call.Response.OutputStream.Write(bytes, 0, bytes.Length);
                }
                call.Response.Close();
            }
        }

        static string Value(XElement parent, string name) => parent.Elements().FirstOrDefault(e => e.Name.LocalName == name)?.Value ?? "";

        /// <summary>The data set that answers the call; a call without a user and password is refused.</summary>
        DataSet Answer(XElement operation)
        {
            if (Value(operation, "User").Length == 0 || Value(operation, "Password").Length == 0)
                throw new InvalidOperationException("Incorrect user or password");
            var tickets = Tickets();
            var set = new DataSet();
            switch (operation.Name.LocalName)
            {
                case "GetTicketList":
                    DateTime begin = Day(Value(operation, "Begin")), end = Day(Value(operation, "End"));
                    string op = Value(operation, "Operator");
                    set.Tables.Add(Table(tickets.Where(t => (op.Length == 0 || Value(t, "SourceOperatorCode") == op)
                        && Day(Value(t, "TourDate")) >= begin && Day(Value(t, "TourDate")) <= end)));
                    break;
                case "GetHotelList": set.Tables.Add(Codes(tickets, "Hotel")); break;
                case "GetRegionList": set.Tables.Add(Codes(tickets, "Region")); break;
                case "GetTourList": set.Tables.Add(Codes(tickets, "Tour")); break;
                default: throw new InvalidOperationException("Unknown operation " + operation.Name.LocalName);
            }
            return set;
        }

        XElement[] Tickets() => Directory.Exists(Folder) ? Directory.GetFiles(Folder, "*.xml").OrderBy(f => f).Select(f => XElement.Load(f)).ToArray() : new XElement[0];

        /// <summary>A day as the caller sends it ("dd.MM.yyyy HH:mm:ss") or a ticket file keeps it ("yyyy-MM-dd").</summary>
        static DateTime Day(string text) => DateTime.ParseExact(text.Trim(), new[] { "dd.MM.yyyy HH:mm:ss", "dd.MM.yyyy", "yyyy-MM-dd", "yyyy-MM-ddTHH:mm:ss" },
            CultureInfo.InvariantCulture, DateTimeStyles.None).Date;

        /// <summary>The tickets' columns (those of the first ticket and any more the others bring) and rows.</summary>
        static DataTable Table(System.Collections.Generic.IEnumerable<XElement> tickets)
        {
            var table = new DataTable("Table");
            foreach (var ticket in tickets)
            {
                foreach (var column in ticket.Elements().Select(e => e.Name.LocalName).Where(n => !table.Columns.Contains(n)))
                    table.Columns.Add(column);
                var row = table.NewRow();
                foreach (var e in ticket.Elements())
                    row[e.Name.LocalName] = e.Value;
                table.Rows.Add(row);
            }
            return table;
        }

        /// <summary>The distinct codes of one kind the tickets name, with the name a ticket gives (else the code).</summary>
        static DataTable Codes(XElement[] tickets, string kind)
        {
            var table = new DataTable("Table");
            table.Columns.Add(kind + "Code");
            table.Columns.Add(kind + "Name");
            foreach (var code in tickets.GroupBy(t => Value(t, kind + "Code")).Where(g => g.Key.Length > 0))
            {
                string name = code.Select(t => Value(t, kind + "Name")).FirstOrDefault(n => n.Length > 0) ?? code.Key;
                table.Rows.Add(code.Key, name);
            }
            return table;
        }

        public void Dispose() => listener.Close();

        static void Main(string[] args)
        {
            string address = args.Length > 0 ? args[0] : "http://127.0.0.1:8809/TicketService/";
            string folder = args.Length > 1 ? args[1] : Path.Combine(Path.GetTempPath(), "BelteTix", "OperatorTickets");
            using (var service = new TicketService(address, folder))
            {
                Console.WriteLine("Operator ticket service listening on " + address + " for the ticket files in " + folder + "; Enter ends it.");
                Console.ReadLine();
            }
        }
    }
}
