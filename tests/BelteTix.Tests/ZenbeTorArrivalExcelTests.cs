/*
 * Checks the operator's transfer-list reader against workbooks built in code with ClosedXML, and
 * the transfer-only import that stores an arrival list. Workbook writes a title into A1, lets each
 * test fill in cells, and saves a uniquely named .xlsx file in the session folder. GetTransfers
 * reads the flat table, one passenger per row; a row with a name but no booking cells takes the
 * booking of the row above. GetDepartureTransfer reads blocks, each led by a semicolon-separated
 * line in column A that gives the date and flight code for the passenger rows under it. The last
 * tests store such a list through the import form and feed the readers near-empty sheets.
 */
using System;
using System.IO;
using System.Linq;
using BelteTix.Data;
using BelteTix.ExcelImport.Transfer;
using ClosedXML.Excel;
using Xunit;

namespace BelteTix.Tests
{
    /// <summary>The operator's transfer list import, called as the text integration screen calls it
    /// (type 16: the flat departure table, type 17: the arrival list grouped by flight), and the arrival list
    /// stored as transfer-only bookings by the transfer-only import that the transfer-only list opens.</summary>
    public class ZenbeTorArrivalExcelTests
    {
        /// <summary>
        /// xUnit creates a new instance for each test, so the session is started before every test.
        /// </summary>
        public ZenbeTorArrivalExcelTests() { TestSession.Start(); }

        static string Workbook(Action<IXLWorksheet> fill)
        {
            // A new GUID in the file name keeps workbooks written in the same folder from
            // overwriting each other.
            var path = Path.Combine(TestSession.Folder, Guid.NewGuid().ToString("N") + ".xlsx");
            using (var wb = new XLWorkbook())
            {
                var ws = wb.AddWorksheet("List");
                ws.Cell(1, 1).Value = "Transfer list";
                fill(ws);
                wb.SaveAs(path);
            }
            return path;
        }

        [Fact]
        public void Departure_table_gives_one_row_a_passenger_and_continuation_rows_keep_the_booking()
        {
            var path = Workbook(ws =>
            {
                // Writes one passenger row; a null voucher leaves the booking columns blank, which
                // makes it a continuation row.
                void Row(int r, string voucher, string name)
                {
                    if (voucher != null)
                    {
                        ws.Cell(r, 2).Value = voucher;
                        ws.Cell(r, 3).Value = "1";
                        ws.Cell(r, 5).Value = "ZENBE TOURS";
                        ws.Cell(r, 6).Value = "KEMER";
                        ws.Cell(r, 7).Value = "SEA HOTEL";
                        ws.Cell(r, 13).Value = "2024-07-05";
                        // Date, flight and time are joined with no space before the time, giving
                        // "05.07.2024 XQ 012310:30"; the reader must still give flight XQ0123 and
                        // time 10:30.
                        ws.Cell(r, 14).Value = "05.07.2024 XQ 0123" + "10:30";
                        // From and To must come back as the bracketed codes AYT and BER.
                        ws.Cell(r, 15).Value = "Antalya (AYT) - Berlin (BER)";
                    }
                    // The name is written as SURNAME FIRST/TITLE; row 11's DOE JANE/MRS must come
                    // back as surname DOE, first name JANE and title MRS.
                    ws.Cell(r, 8).Value = name;
                }
                Row(10, "V-100", "DOE JOHN/MR");
                Row(11, null, "DOE JANE/MRS");
                Row(12, "V-200", "ROE RICHARD/MR");
                Row(13, "V-300", "NOTITLE");      // no '/': the row is skipped
                ws.Cell(14, 2).Value = "TOTAL";   // end of the table
                ws.Cell(15, 8).Value = "AFTER/MR";
            });

            var rows = new ZenbeTorArrivalExcel().GetTransfers(path);

            // Rows 10, 11 and 12 give three passengers: row 13 has no title, and row 15 comes
            // after TOTAL.
            Assert.Equal(3, rows.Count);
            Assert.Equal(new[] { "V-100", "V-100", "V-200" }, rows.ConvertAll(r => r.Voucher));
            Assert.Equal("JANE", rows[1].isim);
            Assert.Equal("DOE", rows[1].Soyisim);
            Assert.Equal("MRS", rows[1].Unvan);
            var first = rows[0];
            // Every row read from this table is expected to have direction D.
            Assert.Equal("D", first.Yonu);
            Assert.Equal("XQ0123", first.Ucus);
            Assert.Equal("10:30", first.Saat);
            Assert.Equal("AYT", first.From);
            Assert.Equal("BER", first.To);
            Assert.Equal("SEA HOTEL", first.OtelAdi);
            Assert.Equal("ZENBE TOURS", first.OpretatorAdi);
            Assert.Equal("KEMER", first.Bolge);
            Assert.Equal(new DateTime(2024, 7, 5), first.Tarih);
        }

        [Fact]
        public void Arrival_list_reads_each_flight_block_with_its_date_and_code()
        {
            var path = Workbook(ws =>
            {
                // A block's header line; its passenger rows begin a few rows below it.
                ws.Cell(2, 1).Value = "ARR;2024-07-06;XQ 555";
                ws.Cell(5, 1).Value = "1"; ws.Cell(5, 2).Value = "A-1"; ws.Cell(5, 3).Value = "SMITH ANNA"; ws.Cell(5, 6).Value = "ZENBE"; ws.Cell(5, 11).Value = "SUN HOTEL";
                ws.Cell(6, 1).Value = "2"; ws.Cell(6, 2).Value = "A-2"; ws.Cell(6, 3).Value = "BROWN TOM"; ws.Cell(6, 6).Value = "ZENBE"; ws.Cell(6, 11).Value = "MOON HOTEL";
                // A second header starts a new block, so row 10 takes 2024-07-07 and PC777.
                ws.Cell(7, 1).Value = "ARR;2024-07-07;PC 777";
                ws.Cell(10, 1).Value = "1"; ws.Cell(10, 2).Value = "A-3"; ws.Cell(10, 3).Value = "GREEN EVA"; ws.Cell(10, 6).Value = "ZENBE"; ws.Cell(10, 11).Value = "SUN HOTEL";
            });

            var rows = new ZenbeTorArrivalExcel().GetDepartureTransfer(path);

            Assert.Equal(new[] { "A-1", "A-2", "A-3" }, rows.ConvertAll(r => r.Voucher));
            Assert.All(rows, r => Assert.Equal("A", r.Yonu));
            // The space inside the flight code is dropped, so XQ 555 becomes XQ555.
            Assert.Equal(new[] { "XQ555", "XQ555", "PC777" }, rows.ConvertAll(r => r.Ucus));
            Assert.Equal(new DateTime(2024, 7, 7), rows[2].Tarih);
            // Names without a slash split into surname and then first name: GREEN EVA gives
            // Soyisim GREEN and isim EVA.
            Assert.Equal("EVA", rows[2].isim);
            Assert.Equal("GREEN", rows[2].Soyisim);
            Assert.Equal("MOON HOTEL", rows[1].OtelAdi);
        }

        [Fact]
        public void An_empty_sheet_after_the_list_leaves_the_lists_rows()
        {
            var path = Workbook(ws =>
            {
                ws.Cell(2, 1).Value = "ARR;2024-07-06;XQ 555";
                ws.Cell(5, 1).Value = "1"; ws.Cell(5, 2).Value = "A-1"; ws.Cell(5, 3).Value = "SMITH ANNA"; ws.Cell(5, 6).Value = "ZENBE"; ws.Cell(5, 11).Value = "SUN HOTEL";
                // A second, empty worksheet is added after the list; the first sheet's row must
                // still come back.
                ws.Workbook.AddWorksheet("Sheet2");
            });

            Assert.Equal(new[] { "A-1" }, new ZenbeTorArrivalExcel().GetDepartureTransfer(path).ConvertAll(r => r.Voucher));
        }

        [Fact]
        public void The_transfer_only_import_stores_a_booking_a_voucher_with_its_guests_hotel_and_flight_and_names_an_unknown_operator()
        {
            // Operator ZENBE and SUN HOTEL are stored so the import can match them; OTHER is left
            // unknown.
            Operator zenbe = ReportData.Operator("ZENBE");
            Hotel sun = ReportData.Hotel("SUN HOTEL");
            // The flight is stored and the flight list reloaded, so the header's XQ 555 can match
            // XQ555.
            int flight = BelteTixMain.rClient.UpdateFlight(new Flight { FlightCode = "XQ555" }).RecId;
            BelteTixMain.FlightList = BelteTixMain.rClient.GetFlightList("", 0);
            var path = Workbook(ws =>
            {
                ws.Cell(2, 1).Value = "ARR;2024-07-06;XQ 555";
                ws.Cell(5, 1).Value = "1"; ws.Cell(5, 2).Value = "A-1"; ws.Cell(5, 3).Value = "SMITH ANNA"; ws.Cell(5, 6).Value = "ZENBE"; ws.Cell(5, 11).Value = "SUN HOTEL";
                // Rows 5 and 6 share voucher A-1, so they must become one booking with two guests.
                ws.Cell(6, 1).Value = "2"; ws.Cell(6, 2).Value = "A-1"; ws.Cell(6, 3).Value = "SMITH JOHN"; ws.Cell(6, 6).Value = "ZENBE"; ws.Cell(6, 11).Value = "SUN HOTEL";
                ws.Cell(7, 1).Value = "3"; ws.Cell(7, 2).Value = "A-2"; ws.Cell(7, 3).Value = "BROWN TOM"; ws.Cell(7, 6).Value = "OTHER"; ws.Cell(7, 11).Value = "SUN HOTEL";
            });
            TestSession.Grant("OnlyTransferList");
            using (var list = new BelteTix.Transport.TransportForms.OnlyTransfersList())
            {
                list.Show();
                // barButtonItem52 opens the import form; exactly one such form must be open.
                TestSession.Field<DevExpress.XtraBars.BarButtonItem>(list, "barButtonItem52").PerformClick();
                using (var import = System.Windows.Forms.Application.OpenForms.OfType<BelteTix.Import.OnlyTransferTempForm>().Single())
                {
                    import.Read(path);
                    import.saveItem.PerformClick();
                    // Both A-1 rows are saved; the row with operator OTHER keeps an empty status
                    // and carries the unknown-operator error.
                    Assert.Equal(new[] { "Kaydedildi", "Kaydedildi", "" }, import.rows.ConvertAll(r => r.Statu));
                    Assert.Equal("Operatör bulunamadı", import.rows[2].error);
                }
            }
            var stored = BelteTixMain.rClient.GetOnlyTransferByVoucherService1("A-1");
            // The booking's begin date must be the date from the block header.
            Assert.Equal((zenbe.RecId, new DateTime(2024, 7, 6)), (stored.OperatorId.GetValueOrDefault(), stored.BeginDate.GetValueOrDefault()));
            // Guests are sorted, so the check does not depend on stored order; both must have the
            // hotel and the flight.
            Assert.Equal(new[] { ("ANNA", sun.RecId, flight), ("JOHN", sun.RecId, flight) },
                stored.OnlyTransferCustomers.Select(c => (c.Customer.FirstName, c.ArrToHotelId.GetValueOrDefault(), c.ArrFromFlightId.GetValueOrDefault())).OrderBy(c => c));
            // A-2, whose operator is unknown, must not be stored.
            Assert.Null(BelteTixMain.rClient.GetOnlyTransferByVoucherService1("A-2"));
        }

        [Fact]
        public void An_empty_workbook_or_a_list_without_passenger_rows_gives_no_rows()
        {
            // Clearing A1 leaves a sheet with no filled cells.
            var path = Workbook(ws => ws.Cell(1, 1).Clear());
            Assert.Empty(new ZenbeTorArrivalExcel().GetTransfers(path));
            // A single name cell with a slash, but no voucher on its row or above, must give no
            // row.
            Assert.Empty(new ZenbeTorArrivalExcel().GetTransfers(Workbook(ws => ws.Cell(8, 8).Value = "Name/Title")));
            // A date in B1 with no block header line must give GetDepartureTransfer no rows.
            Assert.Empty(new ZenbeTorArrivalExcel().GetDepartureTransfer(Workbook(ws => ws.Cell(1, 2).Value = "06.07.2024")));
        }
    }
}
