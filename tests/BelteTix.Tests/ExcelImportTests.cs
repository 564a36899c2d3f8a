/*
 * Tests the spreadsheet importer that ExcelProvider.Create returns for the PridavoTour format.
 * Each test starts a fresh TestSession, stores the hotel, operator and currency, and replaces
 * BelteTixMain's currency, board, season and room type lists with one entry each. Sheet writes a
 * contract workbook from tuples. The tests run ImportContract or ImportKb on a workbook, check the
 * data read and its Message, and then convert the data with GetContractEntity or ToPackets.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using BelteTix.Data;
using BelteTix.ExcelImport;
using ClosedXML.Excel;
using Xunit;

namespace BelteTix.Tests
{
    /// <summary>The operators' contract spreadsheets, read by the importer ExcelProvider makes for the
    /// operator's format (PridavoTour: one sheet row per contract, room type, period and adult count).</summary>
    public class ExcelImportTests
    {
        /// <summary>
        /// Fixtures shared by Sheet and the asserts. xUnit builds a new instance for each test, so
        /// every test gets its own fixtures from the constructor.
        /// </summary>
        Hotel hotel;
        Currency eur;
        Board ai;
        Operator tui;
        RoomType dbl;

        public ExcelImportTests()
        {
            TestSession.Start();
            hotel = ReportData.Hotel("Sun Hotel");
            tui = ReportData.Operator("Tui");
            eur = new Currency { CurencyCode = "EUR" };
            // The currency's RecId is taken from the stored record, so the sheet's currency column
            // 12 and the entity's CurrencyId checked later hold the same id.
            eur.RecId = BelteTixMain.rClient.UpdateCurrency(eur).RecId;
            BelteTixMain.currencyList = new List<Currency> { eur };
            // The board, season and room type are only given ids and placed in BelteTixMain's
            // lists, not stored.
            ai = new Board { RecId = 3 };
            BelteTixMain.BoardList = new List<Board> { ai };
            BelteTixMain.SeasonList = new List<Season> { new Season { RecId = 1 } };
            dbl = new RoomType { RecId = 7 };
            // The importer finds room types in this list: the last test empties it and the import
            // then fails with the room-type message.
            BelteTixMain.RoomTypeList = new List<RoomType> { dbl };
        }

        /// <summary>A PridavoTour sheet: row 1 the header, then one row per (period, adult count).</summary>
        string Sheet(params (DateTime from, DateTime to, int adults, double ppPrice, double price)[] rows)
        {
            // A new GUID name on every call keeps sheets written in one session folder from
            // overwriting each other.
            var path = Path.Combine(TestSession.Folder, Guid.NewGuid().ToString("N") + ".xlsx");
            using (var wb = new XLWorkbook())
            {
                var ws = wb.AddWorksheet("Contract");
                // Row 1 holds placeholder headers C1 to C34, and the data rows start at row 2.
                for (int c = 1; c <= 34; c++) ws.Cell(1, c).Value = "C" + c;
                int r = 2;
                foreach (var row in rows)
                {
                    ws.Cell(r, 1).Value = 900;                 // hotel contract id
                    ws.Cell(r, 2).Value = hotel.RecId;
                    ws.Cell(r, 3).Value = new DateTime(2025, 1, 1);   // sale from
                    ws.Cell(r, 4).Value = new DateTime(2025, 6, 30);  // sale to
                    // Columns 5 and 6 carry each row's own period, while the sale range in columns
                    // 3 and 4 stays the same on every row.
                    ws.Cell(r, 5).Value = row.from;
                    ws.Cell(r, 6).Value = row.to;
                    ws.Cell(r, 7).Value = 1;                   // check-in (accommodation type)
                    ws.Cell(r, 12).Value = eur.RecId;
                    ws.Cell(r, 14).Value = "Double";
                    ws.Cell(r, 15).Value = dbl.RecId;
                    ws.Cell(r, 18).Value = ai.RecId;
                    ws.Cell(r, 21).Value = "A" + row.adults;   // group type
                    ws.Cell(r, 22).Value = 3;                  // minimum stay
                    ws.Cell(r, 23).Value = row.adults;
                    // Column 26 holds the per-person price and column 27 the room price. For
                    // example, (2 adults, 50, 100) means 50 a person and 100 for the room.
                    ws.Cell(r, 26).Value = row.ppPrice;
                    ws.Cell(r, 27).Value = row.price;
                    ws.Cell(r, 29).Value = row.adults.ToString();
                    // Columns 30 and 31 get 2, and columns 32 and 33 get 12.
                    for (int c = 30; c <= 33; c++) ws.Cell(r, c).Value = c < 32 ? 2 : 12;
                    ws.Cell(r, 34).Value = tui.RecId.ToString();
                    r++;
                }
                wb.SaveAs(path);
            }
            return path;
        }

        [Fact]
        public void A_contract_sheet_gives_one_contract_with_its_room_periods_and_accommodations()
        {
            var may = (new DateTime(2025, 5, 1), new DateTime(2025, 5, 31));
            var june = (new DateTime(2025, 6, 1), new DateTime(2025, 6, 30));
            // There are four rows: May and June, each for one adult and for two. In both months
            // the two-adult price is twice the per-person price.
            var path = Sheet((may.Item1, may.Item2, 1, 50, 50), (may.Item1, may.Item2, 2, 50, 100),
                             (june.Item1, june.Item2, 1, 60, 60), (june.Item1, june.Item2, 2, 60, 120));

            var importer = ExcelProvider.Create(ExcelProvider.ExcelCustomerFormat.PridavoTour);
            var data = importer.ImportContract(path);

            // ErrorType 0 is the success case; the failure test below gets 1.
            Assert.Equal(0, data.Message.ErrorType);
            var contract = Assert.Single(data.Contracts);
            Assert.Equal(hotel.RecId, contract.Hotel);
            // The contract spans the earliest period begin (May 1) to the latest period end (June
            // 30), not the sale range of January to June in columns 3 and 4.
            Assert.Equal(new DateTime(2025, 5, 1), contract.BeginDate);
            Assert.Equal(new DateTime(2025, 6, 30), contract.EndDate);
            var room = Assert.Single(contract.Rooms);
            // All four rows collapse into one room with a period per date range. Each basic price
            // equals that period's one-adult price, which is also its per-person price.
            Assert.Equal(new double[] { 50, 60 }, room.Periods.Select(p => p.BasicRoomPrice));
            // There is one accommodation per adult count, shared by both periods.
            Assert.Equal(new byte[] { 1, 2 }, room.Accommodations.Select(a => a.Adult));
            // The room's id is the hotel room type resolved from the room type and hotel ids in
            // columns 15 and 2.
            Assert.Equal(BelteTixMain.rClient.ReturnHotelRoomType(dbl.RecId, hotel.RecId).RecId, room.HotelRoomTypeId);

            var entity = Assert.Single(importer.GetContractEntity(data));
            Assert.Equal(hotel.RecId, entity.HotelId);
            Assert.Equal(eur.RecId, entity.CurrencyId);
            // The operator list comes from the operator id written as text in column 34.
            Assert.Equal(new int?[] { tui.RecId }, entity.ContractOperatorLists.Select(o => o.OperatorId));
        }

        [Fact]
        public void A_period_priced_apart_from_the_rooms_usual_multiplier_keeps_its_own_room_price()
        {
            DateTime may = new DateTime(2025, 5, 1), june = new DateTime(2025, 6, 1), july = new DateTime(2025, 7, 1);
            // All three rows are for two adults at 50 a person. The room costs 100 in May and 90
            // in June and July.
            var path = Sheet((may, may.AddDays(30), 2, 50, 100), (june, june.AddDays(29), 2, 50, 90), (july, july.AddDays(30), 2, 50, 90));

            var data = ExcelProvider.Create(ExcelProvider.ExcelCustomerFormat.PridavoTour).ImportContract(path);

            var accommodation = Assert.Single(Assert.Single(Assert.Single(data.Contracts).Rooms).Accommodations);
            // The multiplier is 90 / 50 = 1.8, the ratio two of the three periods share. May's 100
            // / 50 = 2.0 differs, so May is the period priced apart.
            Assert.Equal(1.8, accommodation.Multiplier);
            // Only May's room price of 100 is kept on its own.
            Assert.Equal(new double[] { 100 }, accommodation.RoomPrices.Select(p => p.RoomPrice));
        }

        [Fact]
        public void A_period_package_sheet_gives_a_packet_on_the_stored_contract_of_its_stay()
        {
            // The hotel room type is read before the import so the packet's room type can be
            // compared with it.
            var room = BelteTixMain.rClient.ReturnHotelRoomType(dbl.RecId, hotel.RecId);
            Contract Stored(int year)
            {
                var c = new Contract { HotelId = hotel.RecId, CurrencyId = eur.RecId, StayDateBegin = new DateTime(year, 5, 1), StayDateEnd = new DateTime(year, 10, 31),
                    BoardCosts = new List<BoardCost> { new BoardCost { BoardId = ai.RecId } } };
                c.RecId = BelteTixMain.rClient.UpdateContract(c).RecId;
                return c;
            }
            // A 2024 contract with the same hotel, currency and months is stored as well. The June
            // 2025 stay in the sheet lies only in the 2025 contract, which is the one that must be
            // matched.
            Stored(2024);
            var contract = Stored(2025);
            var path = Path.Combine(TestSession.Folder, "kb.xlsx");
            using (var wb = new XLWorkbook())
            {
                var ws = wb.AddWorksheet("Kb");
                for (int c = 1; c <= 15; c++) ws.Cell(1, c).Value = "C" + c;
                // These are the 15 columns of a package row. Columns 6 and 7 are the stay (June
                // 2025), and column 10 holds the 10 that is read back as Discount.
                var row = new object[] { 1, 900, hotel.RecId, new DateTime(2025, 1, 1), new DateTime(2025, 3, 31), new DateTime(2025, 6, 1), new DateTime(2025, 6, 30), "", eur.RecId, 10, "Double", dbl.RecId, "", "", tui.RecId.ToString() };
                // XLCellValue.FromObject lets one array carry ints, dates and strings.
                for (int c = 0; c < row.Length; c++) ws.Cell(2, c + 1).Value = XLCellValue.FromObject(row[c]);
                wb.SaveAs(path);
            }

            var importer = ExcelProvider.Create(ExcelProvider.ExcelCustomerFormat.PridavoTour);
            var data = importer.ImportKb(path);

            var read = Assert.Single(data.Packets);
            Assert.Empty(read.ErrorMessages);
            Assert.Equal(contract.RecId, read.ContractId);
            Assert.Single(data.PacketChecks);
            var packet = Assert.Single(importer.ToPackets(data));
            Assert.Equal(new DateTime(2025, 6, 1), packet.StayDateBegin);
            Assert.Equal(10, read.Discount);
            Assert.Equal(new int?[] { room.RecId }, packet.PacketRoomTypes.Select(r => r.HotelRoomTypeId));
            Assert.Equal(new int?[] { tui.RecId }, packet.PacketOperatorLists.Select(o => o.OperatorId));
            // The packet has one board cost, the same count as the stored contract's BoardCosts.
            Assert.Single(packet.PacketBoardCosts);
        }

        [Fact]
        public void An_unknown_hotel_or_room_type_stops_the_import_with_its_message_and_an_unknown_format_is_refused()
        {
            var path = Sheet((new DateTime(2025, 5, 1), new DateTime(2025, 5, 31), 2, 50, 100));
            // Room types are emptied after the sheet is written. The sheet still names room type
            // id 7 and "Double", but the lookup finds nothing, and the message quotes column 14's
            // name.
            BelteTixMain.RoomTypeList = new List<RoomType>();
            var data = ExcelProvider.Create(ExcelProvider.ExcelCustomerFormat.PridavoTour).ImportContract(path);
            Assert.Equal(1, data.Message.ErrorType);
            Assert.Equal("oda tipi Bulunamadı (Double)", data.Message.Message);

            // With both lists now empty, the hotel message is reported, and no contract is
            // returned.
            BelteTixMain.hotelList = new List<Hotel>();
            data = ExcelProvider.Create(ExcelProvider.ExcelCustomerFormat.PridavoTour).ImportContract(path);
            Assert.StartsWith("Hotel Bulunamadı", data.Message.Message);
            Assert.Empty(data.Contracts);

            // Create throws a plain Exception for a format that has no importer, here Neva.
            Assert.Throws<Exception>(() => ExcelProvider.Create(ExcelProvider.ExcelCustomerFormat.Neva));
        }
    }
}
