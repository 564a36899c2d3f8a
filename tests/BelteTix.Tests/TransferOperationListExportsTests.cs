/*
 * Checks TransferOperationList exports besides its workbooks of the main tests, using the helpers
 * of TransferOperationListTests (Start, Transfer, Open, ListArrivals, ReadyJob) through using
 * static. Each export is started by clicking a ribbon item or button by name; its file is then
 * found in the temp folder by Written, or read through OperationControlEditTests.LastExport or
 * ReportScreen.Excel. PdfText pulls the drawn strings out of a PDF so its content can be searched,
 * and Listed seeds the common case of three transfers over two days.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using BelteTix.Data;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using Xunit;
using static BelteTix.Tests.TestSession;
using static BelteTix.Tests.TransferOperationListTests;

namespace BelteTix.Tests
{
    /// <summary>The transfer operation's exports besides the workbooks: the listed transfers as PDF and as
    /// a Word file, and the listed vehicles and a hotel group's arrivals and departures as workbooks.</summary>
    public class TransferOperationListExportsTests
    {
        /// <summary>
        /// The same day as TransferOperationListTests.Day, on which the seeded transfers arrive.
        /// </summary>
        static readonly DateTime Day = TransferOperationListTests.Day;

        /// <summary>The file the export wrote to the temp folder (month, day, year and time as its name).</summary>
        internal static FileInfo Written(string extension, DateTime since) =>
            new DirectoryInfo(Path.GetTempPath()).GetFiles("*." + extension)
                .Where(f => f.Name.Length == 15 + extension.Length && f.LastWriteTime >= since).OrderByDescending(f => f.LastWriteTime).First();

        /// <summary>The text shown on a PDF's pages, without spaces: a grid's many columns are narrow on the page
        /// and a cell's text wraps, so its shown pieces are joined.</summary>
        internal static string PdfText(FileInfo pdf)
        {
            // Each page's raw content is decoded with code page 1254 and the regular expression
            // takes every literal string drawn with the Tj operator; text drawn in other ways,
            // such as TJ arrays or hex strings, is not picked up.
            var reader = new iTextSharp.text.pdf.PdfReader(pdf.FullName);
            var text = string.Concat(Enumerable.Range(1, reader.NumberOfPages).SelectMany(p =>
                Regex.Matches(Encoding.GetEncoding(1254).GetString(reader.GetPageContent(p)), @"\((.*?)\)\s*Tj").Cast<Match>().Select(m => m.Groups[1].Value))).Replace(" ", "");
            // The reader is closed so the file is released before the text is returned.
            reader.Close();
            return text;
        }

        static FileInfo Export(TransferOperationList screen, string item, string extension)
        {
            // One second is taken off so a file stamped within the same second as the click still
            // passes the newer-than check in Written.
            var started = DateTime.Now.AddSeconds(-1);
            Dialogs.Answer(DialogResult.OK, () => Field<BarButtonItem>(screen, item).PerformClick());
            return Written(extension, started);
        }

        static TransferOperationList Listed()
        {
            Start();
            // Two transfers arrive on Day and one on the next day, so only the first two hotels
            // belong in the listed export.
            foreach (var (name, day) in new[] { ("Lara Palace", Day), ("Side Star", Day), ("Belek Park", Day.AddDays(1)) })
                Transfer(1, day, name, 2, t => t.HotelId = ReportData.Hotel(name).RecId);
            var screen = Open();
            // An empty result means the arrival listing raised no message box.
            Assert.Empty(ListArrivals(screen));
            return screen;
        }

        [Fact]
        public void The_listed_transfers_are_exported_to_a_pdf()
        {
            using (var screen = Listed())
            {
                // PdfText drops all spaces, so the hotel names are searched without them.
                var text = PdfText(Export(screen, "barButtonItem17", "pdf"));
                Assert.Contains("LaraPalace", text);
                Assert.Contains("SideStar", text);
                Assert.DoesNotContain("Belek", text);
            }
        }

        [Fact]
        public void The_listed_transfers_are_exported_to_a_word_file()
        {
            using (var screen = Listed())
            {
                // The Word export is HTML saved as .doc, so its table cells are searched as plain
                // text.
                var html = File.ReadAllText(Export(screen, "barButtonItem18", "doc").FullName);
                Assert.Contains("<td>Lara Palace</td>", html);
                Assert.Contains("<td>Side Star</td>", html);
                Assert.DoesNotContain("Belek", html);
            }
        }
        [Fact]
        public void The_listed_vehicles_are_exported_to_a_workbook()
        {
            Start();
            // Each transfer sits on its own vehicle job; the counts 2 and 3 given to Transfer are
            // what the workbook's Adult column must show.
            int first = ReadyJob(Day, "V1"), second = ReadyJob(Day, "V2");
            Transfer(1, Day, "Lara", 2, t => t.TourVehicleId = first);
            Transfer(1, Day, "Side", 3, t => t.TourVehicleId = second);
            using (var screen = Open())
            {
                Assert.Empty(ListArrivals(screen));
                // barButtonItem11 is clicked before the start time is taken, so only the workbook
                // written by barButtonItem59 afterwards is read.
                Dialogs.Answer(DialogResult.OK, () => Field<BarButtonItem>(screen, "barButtonItem11").PerformClick());
                var started = DateTime.Now.AddSeconds(-1);
                Dialogs.Answer(DialogResult.OK, () => Field<BarButtonItem>(screen, "barButtonItem59").PerformClick());
                var lines = OperationControlEditTests.LastExport("xls", started).Select(l => (l["OperationCode"], l["Adult"], DateTime.Parse(l["TransferDate"]))).OrderBy(l => l);
                Assert.Equal(new[] { ("V1", "2", Day), ("V2", "3", Day) }, lines);
            }
        }

        [Fact]
        public void A_hotel_groups_arrival_and_departure_workbook_lists_its_hotels_transfers_with_their_flights_airports()
        {
            Start();
            // Two regions and a flight between them are stored and the flight cache reloaded, so
            // the workbook can show the airports of the transfers' flight.
            Region dus = ReportData.Region("DUS", null), ayt = ReportData.Region("AYT", null);
            var flight = new Flight { FlightCode = "XQ 810", FromId = dus.RecId, ToId = ayt.RecId };
            flight.RecId = BelteTixMain.rClient.UpdateFlight(flight).RecId;
            BelteTixMain.FlightList = BelteTixMain.rClient.GetFlightList("", 0);
            Hotel lara = ReportData.Hotel("Lara Palace"), side = ReportData.Hotel("Side Star");
            int tui = ReportData.Operator("Tui").RecId;
            // The hotel group holds only the first hotel, so the second hotel's transfer on the
            // same flight must be left out.
            int group = (int)BelteTixMain.rClient.UpdateFormGroup(new FormGroup { FormName = "Otel", GroupName = "Lara",
                FormGroupDetails = new System.Collections.Generic.List<FormGroupDetail> { new FormGroupDetail { FormId = lara.RecId } } }).RecId;
            foreach (var hotel in new[] { lara, side })
                Transfer(1, Day, hotel.HotelName, 2, t => { t.HotelId = hotel.RecId; t.FlightId = flight.RecId; t.OperatorId = tui; });
            using (var screen = Open())
            {
                // the hotel group filter
                Field<LookUpEdit>(screen, "lookUpEdit1").EditValue = group;
                Field<RadioGroup>(screen, "ServisradioGroup2").SelectedIndex = 1;
                Field<DateEdit>(screen, "dtTransferBegin").EditValue = Day;
                Field<DateEdit>(screen, "dtTransferEnd").EditValue = Day;
                // Excel captures the workbook the item writes; the used rows of its first
                // worksheet are read after the header row.
                var sheet = ReportScreen.Excel(() => Field<BarButtonItem>(screen, "barButtonItem20").PerformClick()).Worksheet(1);
                // the group's hotel, then the flight's departure and arrival airports
                var rows = sheet.RowsUsed().Skip(1).Select(r => string.Join("|", new[] { 9, 26, 27 }.Select(c => r.Cell(c).GetString())));
                Assert.Equal(new[] { "Lara Palace|DUS|AYT" }, rows);
            }
        }

        [Fact]
        public void The_guests_of_the_focused_transfer_are_exported_to_a_workbook()
        {
            Start();
            Operator tui = ReportData.Operator("Tui");
            Hotel hotel = ReportData.Hotel("Lara Palace");
            // Both guests of the transfer-only booking arrive on Day at the same hotel with the
            // arrival transfer set.
            OnlyTransferCustomer Guest(string name) => new OnlyTransferCustomer { Customer = new Customer { FirstName = name, LastName = "Test", Titler = "Mr" }, ArrTransfer = 1, ArrTransferDate = Day, ArrToHotelId = hotel.RecId };
            int booking = BelteTixMain.rClient.UpdateOnlyTransfer(new OnlyTransfer { Voucher = "OT1", OperatorId = tui.RecId, BeginDate = Day, EndDate = Day.AddDays(7),
                OnlyTransferCustomers = new System.Collections.Generic.List<OnlyTransferCustomer> { Guest("Ada"), Guest("Eda") } }).RecId;
            using (var screen = Open())
            {
                Assert.Empty(ListArrivals(screen));
                // The first transfer row is focused before the guest export, which works on the
                // focused transfer.
                Field<DevExpress.XtraGrid.Views.Grid.GridView>(screen, "gridView2").FocusedRowHandle = 0;
                Dialogs.Answer(DialogResult.OK, () => Field<BarButtonItem>(screen, "barButtonItem12").PerformClick());
                var started = DateTime.Now.AddSeconds(-1);
                // The start time is taken between the two clicks, so only the file written by
                // simpleButton15 is read.
                Dialogs.Answer(DialogResult.OK, () => Field<SimpleButton>(screen, "simpleButton15").PerformClick());
                var lines = OperationControlEditTests.LastExport("xls", started);
                // the guest grid's columns are the guests' booking (the names sit on another view of its designer)
                Assert.Equal(new[] { booking.ToString(), booking.ToString() }, lines.Select(l => l["ReservationDetailId"]));
            }
        }
    }
}
