/*
 * Drives four shared helpers as the screens call them. ReportTool.SyncReport keeps the report
 * folder in step with the service's report list, and ExportExcelTool.ExportDocument writes a list
 * to a temporary workbook. Fax.SendFile_InterFax posts a SOAP request to a local HttpListener that
 * plays the InterFax address, and MAPI sends mail through a local SMTP server. FreePort and
 * MailSent supply a free loopback port and a mail capture that the other test files can also use.
 * Each test starts its own session first, because the helpers read BelteTixMain's parameters and
 * paths.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using BelteTix.Data;
using Xunit;

namespace BelteTix.Tests
{
    /// <summary>The shared helpers as the screens call them: ReportTool (report layouts kept in step
    /// with the service), ExportExcelTool (grid export of a list), Fax (InterFax) and MAPI (mail).</summary>
    public class SharedHelpersTests
    {
        /// <summary>
        /// Binding to port 0 lets the system choose a free loopback port. Stopping the listener
        /// releases the port so the caller can bind it.
        /// </summary>
        internal static int FreePort()
        {
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        [Fact]
        public void ReportTool_uploads_a_new_layout_and_brings_back_one_missing_from_the_folder()
        {
            TestSession.Start();
            // The 007 prefix of the file name matches category 7, the category that the
            // SyncReport(7) calls below handle.
            BelteTixMain.ReportKatgorileri[7] = "Tur";
            string file = Path.Combine(BelteTixMain.reportPath, "007_Liste.repx");
            File.WriteAllText(file, "<layout>Liste</layout>");

            // The first sync finds the layout only on disk and uploads it. The service then lists
            // exactly one report for category 7 under the file's name.
            new ReportTool().SyncReport(7);
            var stored = BelteTixMain.rClient.getReportList(7).Single();
            Assert.Equal("007_Liste.repx", stored.fileName);

            File.Delete(file);
            // With the file gone, the second sync writes the stored layout back with its content
            // unchanged and does not store a second copy.
            new ReportTool().SyncReport(7);
            Assert.Equal("<layout>Liste</layout>", File.ReadAllText(file));
            Assert.Single(BelteTixMain.rClient.getReportList(7));
        }

        [Fact]
        public void ReportTool_removes_a_layout_the_service_marks_deleted_and_does_not_bring_it_back()
        {
            TestSession.Start();
            BelteTixMain.ReportKatgorileri[7] = "Tur";
            string file = Path.Combine(BelteTixMain.reportPath, "007_Liste.repx");
            File.WriteAllText(file, "<layout>Liste</layout>");
            new ReportTool().SyncReport(7);

            var stored = BelteTixMain.rClient.getReport(BelteTixMain.rClient.getReportList(7).Single().recId);
            // Setting Deleted to 1 on the stored record makes the next sync remove the local file
            // instead of restoring or uploading it.
            stored.Deleted = 1;
            BelteTixMain.rClient.updateReport(stored);
            new ReportTool().SyncReport(7);
            Assert.False(File.Exists(file));
        }

        [Fact]
        public void ExportDocument_writes_the_list_with_only_the_chosen_columns()
        {
            TestSession.Start();
            // The start time is set one second back so the LastWriteTime filter below tolerates
            // coarse file timestamps.
            var started = DateTime.Now.AddSeconds(-1);
            using (var form = new Form())
            {
                form.Show();
                // Only HotelName is exported. After the export the helper resets this setting to
                // null, which is asserted at the end.
                ExportExcelTool.ShownColumEdit = new[] { "HotelName" };
                // No program opens .xlsx here: the helper says so and the file stays.
                Dialogs.Answer(DialogResult.OK, () => ExportExcelTool.ExportDocument(form, new List<Hotel> { new Hotel { HotelCode = "H1", HotelName = "Sea View" } }, "xlsx"));
            }
            // The export is found in the temp folder as the newest .xlsx file written since the
            // start whose name is 19 characters long.
            var written = new DirectoryInfo(Path.GetTempPath()).GetFiles("*.xlsx")
                .Where(f => f.Name.Length == 19 && f.LastWriteTime >= started).OrderByDescending(f => f.LastWriteTime).First();
            using (var book = new ClosedXML.Excel.XLWorkbook(written.FullName))
            {
                var sheet = book.Worksheets.First();
                var header = sheet.Row(1).CellsUsed().Select(c => c.GetString()).ToList();
                // HotelCode is left out, so the header row holds a single cell.
                Assert.Single(header);
                Assert.Equal("Sea View", sheet.Cell(2, 1).GetString());
            }
            Assert.Null(ExportExcelTool.ShownColumEdit);
        }

        [Fact]
        public void Fax_sends_the_file_to_the_InterFax_address_of_the_parameters_and_reads_its_answer()
        {
            TestSession.Start();
            int port = FreePort();
            var p = BelteTixMain.RenlatorParamater;
            // The address points at the local listener. HttpListener needs a prefix that ends in a
            // slash, which this address has.
            p.InterFaxWebAdress = "http://127.0.0.1:" + port + "/fax/";
            p.InterFaxUser = "agency";
            p.InterFaxPassword = "secret";
            string pdf = Path.Combine(TestSession.Folder, "voucher.pdf");
            File.WriteAllBytes(pdf, Encoding.ASCII.GetBytes("%PDF-1.4 voucher"));

            string received = null;
            // The answers are dequeued in order, one per request. With 4711 the first call is
            // expected to succeed with ErrorType 0, and with -1003 the second is expected to fail
            // with ErrorType 1 and "Authentication error".
            var answers = new Queue<int>(new[] { 4711, -1003 });
            using (var server = new HttpListener())
            {
                server.Prefixes.Add(p.InterFaxWebAdress);
                server.Start();
                // The thread serves exactly two requests, one for each SendFile_InterFax call
                // below. After each request, received holds that request's body.
                var serving = new Thread(() =>
                {
                    for (int i = 0; i < 2; i++)
                    {
                        var ctx = server.GetContext();
                        // The body is overwritten on every request, so the asserts on received are
                        // placed between the two fax calls.
                        using (var r = new StreamReader(ctx.Request.InputStream)) received = r.ReadToEnd();
                        var body = Encoding.UTF8.GetBytes("<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body><SendfaxResponse xmlns=\"http://www.interfax.cc\"><SendfaxResult>" + answers.Dequeue() + "</SendfaxResult></SendfaxResponse></soap:Body></soap:Envelope>");
                        ctx.Response.ContentType = "text/xml";
                        ctx.Response.OutputStream.Write(body, 0, body.Length);
                        ctx.Response.Close();
                    }
                });
                serving.Start();

                // Sending the PDF should produce a SOAP body that carries the number and the
                // file's bytes in base64.
                var sent = Fax.SendFile_InterFax("+902420000000", pdf, "PDF");
                Assert.Equal(0, (int)sent.ErrorType);
                Assert.Contains("<FaxNumber>+902420000000</FaxNumber>", received);
                Assert.Contains("<FileData>" + Convert.ToBase64String(File.ReadAllBytes(pdf)) + "</FileData>", received);

                var refused = Fax.SendFile_InterFax("+902420000000", pdf, "PDF");
                Assert.Equal(1, (int)refused.ErrorType);
                Assert.Equal("Authentication error", refused.Message);
                // Join waits until the second response is written before the using block disposes
                // the listener.
                serving.Join();
            }
        }

        [Fact]
        public void Fax_is_refused_without_the_InterFax_parameters()
        {
            TestSession.Start();
            // The fresh session sets no InterFax address, user or password, and the file does not
            // exist. The call reports ErrorType 1 instead of sending.
            var refused = Fax.SendFile_InterFax("+902420000000", "missing.pdf", "PDF");
            Assert.Equal(1, (int)refused.ErrorType);
        }

        /// <summary>The mail that the action sends to the mail server stand-in, which the parameters name at a free port of
        /// this machine while the action runs.</summary>
        internal static string MailSent(Action send)
        {
            // A new GUID folder for each call means the single .eml file read back can only come
            // from this send.
            string folder = Path.Combine(TestSession.Folder, Guid.NewGuid().ToString("N"));
            var p = BelteTixMain.RenlatorParamater;
            // Port 0 lets the server choose its own port, exposed as server.Port. The parameters
            // point there only while send runs, and the server is disposed before the mail file is
            // read.
            using (var server = new MailServer.SmtpServer(0, folder))
            {
                (p.SmtpAdress, p.PortNo) = ("127.0.0.1", server.Port);
                send();
            }
            // Single throws unless the send produced exactly one mail.
            return File.ReadAllText(Directory.GetFiles(folder, "*.eml").Single());
        }

        [Fact]
        public void MAPI_sends_the_mail_with_its_attachment_through_the_SMTP_server_of_the_parameters()
        {
            TestSession.Start();
            var p = BelteTixMain.RenlatorParamater;
            p.Password = "secret";
            p.MailAddress = "office@agency.test";
            string list = Path.Combine(TestSession.Folder, "StopSale.xlsx");
            File.WriteAllText(list, "stop sale list");

            var mapi = new MAPI();
            string mail = MailSent(() =>
            {
                mapi.AddRecipientTo("sales@operator.test");
                mapi.AddRecipientCC("ops@operator.test");
                mapi.AddAttachment(list);
                mapi.SendMailDirect("STOP SALE LIST", "today's stop sales");
            });
            // An empty last error is the helper's sign that the send succeeded.
            Assert.Equal("", mapi.GetLastError());

            Assert.Contains("sales@operator.test", mail);
            Assert.Contains("ops@operator.test", mail);
            Assert.Contains("STOP SALE LIST", mail);
            Assert.Contains("StopSale.xlsx", mail);
        }

        [Fact]
        public void MAPI_tells_the_error_when_no_SMTP_server_is_set()
        {
            TestSession.Start();
            // With no SMTP address, SendMailDirect must return nonzero and leave a non-empty last
            // error instead of throwing.
            BelteTixMain.RenlatorParamater.SmtpAdress = null;
            var mapi = new MAPI();
            mapi.AddRecipientTo("sales@operator.test");
            Assert.NotEqual(0, mapi.SendMailDirect("STOP SALE LIST", ""));
            Assert.NotEqual("", mapi.GetLastError());
        }
    }
}
