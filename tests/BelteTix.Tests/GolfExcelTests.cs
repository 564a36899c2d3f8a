/*
 * Builds spreadsheets with ClosedXML in the session folder, runs them through the importer that
 * ExcelProvider.Create gives for the Golf format, and checks both the import models and the
 * entities made from them. The constructor starts a session, stores two hotels, two operators and
 * one currency, and replaces the static room type, currency, board and season lists that the
 * importer matches sheet texts against. Block writes one hotel block from a given row and returns
 * where the next may start; PriceSheet and PackageSheet save a workbook under a fresh file name
 * and return its path. Price sheets go through ImportContract and then GetContractEntity, package
 * sheets through ImportSpo and then ToPackets.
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
    /// <summary>The golf spreadsheets, read by the importer ExcelProvider makes for the Golf format: a
    /// price sheet of hotel blocks (one contract per hotel, its rooms, periods, accommodations and
    /// releases) and a sheet of golf packages (their game periods, tee times, holes and prices).</summary>
    public class GolfExcelTests
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so the constructor seeds these fields again
        /// before every one.
        /// </summary>
        Hotel sun, sea;
        RoomType dbl, ste, hole18, hole9;
        Currency eur;
        Board ai;
        Operator tui, fti;

        public GolfExcelTests()
        {
            TestSession.Start();
            sun = ReportData.Hotel("Sun Golf Resort");
            sea = ReportData.Hotel("Sea Links Hotel");
            tui = ReportData.Operator("TUI");
            fti = ReportData.Operator("FTI");
            // These room types exist only in the static list, with fixed RecIds. Their Remark
            // texts match the room parts of the block titles, such as "Double (DBL)"; 18H and 9H
            // are the game types the packages use.
            dbl = new RoomType { RecId = 1, Code = "DBL", Remark = "Double (DBL)" };
            ste = new RoomType { RecId = 2, Code = "STE", Remark = "Suite (STE)" };
            hole18 = new RoomType { RecId = 3, Code = "18H", Remark = "18 Hole" };
            hole9 = new RoomType { RecId = 4, Code = "9H", Remark = "9 Hole" };
            BelteTixMain.RoomTypeList = new List<RoomType> { dbl, ste, hole18, hole9 };
            eur = new Currency { CurencyCode = "EUR" };
            // The currency is stored through the service to get a real RecId; the board and the
            // seasons exist only in the static lists.
            eur.RecId = BelteTixMain.rClient.UpdateCurrency(eur).RecId;
            BelteTixMain.currencyList = new List<Currency> { eur };
            ai = new Board { RecId = 3, Code = "AI" };
            BelteTixMain.BoardList = new List<Board> { ai };
            BelteTixMain.SeasonList = new List<Season> { new Season { RecId = 1, Code = "S30" }, new Season { RecId = 2, Code = "S31" } };
        }

        /// <summary>
        /// Both dates are written in the current culture's short date pattern, joined by " - ".
        /// </summary>
        static string Period(DateTime from, DateTime to) => from.ToString("d") + " - " + to.ToString("d");

        static readonly DateTime May1 = new DateTime(2031, 5, 1), May31 = new DateTime(2031, 5, 31), Jun1 = new DateTime(2031, 6, 1), Jun30 = new DateTime(2031, 6, 30);

        /// <summary>One hotel block: the title "Hotel (stars) Room (code)", a line, the header with the
        /// accommodation labels and Release, then one row per period (dates, board, currency, type, base
        /// price, one price per accommodation, release days).</summary>
        static int Block(IXLWorksheet ws, int row, string title, params object[][] periods)
        {
            // Layout: the title, then "Fiyatlar" at row+1, the header at row+2 and periods from
            // row+3. Block(ws, 1, ...) with two periods fills rows 4 and 5 and returns 7, leaving
            // row 6 empty.
            ws.Cell(row, 1).Value = title;
            ws.Cell(row + 1, 1).Value = "Fiyatlar";
            var header = new[] { "Dönem", "Pansiyon", "Döviz", "Tip", "Baz", "2A", "3A", "2A+1C(2-11)", "Release" };
            for (int c = 0; c < header.Length; c++) ws.Cell(row + 2, c + 1).Value = header[c];
            int r = row + 3;
            foreach (var p in periods)
            {
                for (int c = 0; c < p.Length; c++)
                    ws.Cell(r, c + 1).Value = p[c] is double d ? XLCellValue.FromObject(d) : XLCellValue.FromObject(p[c]);
                r++;
            }
            return r + 1;   // one empty row before the next block
        }

        string PriceSheet(Action<IXLWorksheet> blocks)
        {
            // A GUID file name makes each sheet a new file, so no test reads another's workbook.
            var path = Path.Combine(TestSession.Folder, Guid.NewGuid().ToString("N") + ".xlsx");
            using (var wb = new XLWorkbook())
            {
                blocks(wb.AddWorksheet("Prices"));
                wb.SaveAs(path);
            }
            return path;
        }

        [Fact]
        public void A_price_sheet_gives_one_contract_per_hotel_with_its_rooms_periods_accommodations_and_releases()
        {
            var path = PriceSheet(ws =>
            {
                int next = Block(ws, 1, "Sun Golf Resort (5*) Double (DBL)",
                    new object[] { Period(May1, May31), "AI", "EUR", "Base", 100.0, 200.0, 250.0, 260.0, 7.0 },
                    new object[] { Period(Jun1, Jun30), "AI", "EUR", "Base", 120.0, 240.0, 320.0, 312.0, 14.0 });
                next = Block(ws, next, "Sun Golf Resort (5*) Suite (STE)",
                    new object[] { Period(May1, May31), "AI", "EUR", "Base", 150.0, 300.0, 375.0, 390.0, 7.0 },
                    new object[] { Period(Jun1, Jun30), "AI", "EUR", "Base", "N/A", 0.0, 0.0, 0.0, 0.0 });
                Block(ws, next, "Sea Links Hotel (4*) Double (DBL)",
                    new object[] { Period(Jun1, Jun30), "AI", "EUR", "Base", 90.0, 180.0, 270.0, 234.0, 3.0 });
            });

            var importer = ExcelProvider.Create(ExcelProvider.ExcelCustomerFormat.Golf);
            var data = importer.ImportContract(path);

            Assert.Equal(0, data.Message.ErrorType);
            // Contracts come in sheet order, one per hotel, even though the first hotel has two
            // blocks.
            Assert.Equal(new object[] { sun.RecId, sea.RecId }, data.Contracts.Select(c => c.Hotel));
            var first = data.Contracts[0];
            // The first contract spans both periods, May1 to Jun30, with board AI, currency EUR
            // and season RecId 2.
            Assert.Equal((May1, Jun30, (object)ai.RecId, (object)eur.RecId, (object)2), ((DateTime)first.BeginDate, (DateTime)first.EndDate, first.Board, first.Currency, first.Season));
            Assert.Equal(new object[] { "DBL", "STE" }, first.Rooms.Select(r => r.RoomName));
            var dblRoom = first.Rooms[0];
            // The room points at the hotel room type the service returns for DBL at the first
            // hotel.
            Assert.Equal(BelteTixMain.rClient.ReturnHotelRoomType(dbl.RecId, sun.RecId).RecId, dblRoom.HotelRoomTypeId);
            Assert.Equal(new[] { 100.0, 120.0 }, dblRoom.Periods.Select(p => p.BasicRoomPrice));
            Assert.Equal(new[] { Jun1, Jun30 }, new[] { dblRoom.Periods[1].BeginDate, dblRoom.Periods[1].EndDate });
            // each accommodation: its guests, the multiplier most periods share, a price of its own where a period differs
            Assert.Equal(new[] { (2, 0, 2.0), (3, 0, 2.5), (2, 1, 2.6) }, dblRoom.Accommodations.Select(a => ((int)a.Adult, (int)a.Child, a.Multiplier)));
            // Worked: 2A is 200/100 and 240/120, so 2.0 is shared and there are no own prices. 3A
            // is 250/100 = 2.5, but 320/120 ≈ 2.67, so June keeps its own price. 2A+1C is 260/100
            // = 312/120 = 2.6.
            Assert.Empty(dblRoom.Accommodations[0].RoomPrices);
            var own = Assert.Single(dblRoom.Accommodations[1].RoomPrices);
            Assert.Equal((dblRoom.Periods[1].RecId, 320.0, 2.67), (own.ContractPeriodId, own.RoomPrice, own.Multiplier));
            // The child's ages come from the label's "(2-11)".
            Assert.Equal((2, 11), (dblRoom.Accommodations[2].Child1Begin, dblRoom.Accommodations[2].Child1End));
            // a period priced N/A is left out of the room
            Assert.Single(first.Rooms[1].Periods);
            // Each priced period row gives a release with its days: DBL May 7, DBL June 14, STE
            // May 7; the suite's N/A row gives none.
            Assert.Equal(new[] { (May1, (byte)7), (Jun1, (byte)14), (May1, (byte)7) }, first.Releases.Select(r => (r.BeginDate, r.DayNumber)));

            // Each import contract becomes an entity carrying its hotel, currency, stay dates and
            // the board as its code text.
            var contracts = importer.GetContractEntity(data);
            Assert.Equal(new int?[] { sun.RecId, sea.RecId }, contracts.Select(c => (int?)c.HotelId));
            Assert.Equal((eur.RecId, May1, Jun30, "AI"), (contracts[0].CurrencyId, contracts[0].StayDateBegin, contracts[0].StayDateEnd, contracts[0].BoardRemark));
        }

        [Fact]
        public void An_unknown_hotel_or_room_stops_the_price_sheet_with_its_message()
        {
            // A valid period row, reused under titles whose hotel or room is not stored.
            var row = new object[] { Period(May1, May31), "AI", "EUR", "Base", 100.0, 200.0, 250.0, 260.0, 7.0 };
            var importer = ExcelProvider.Create(ExcelProvider.ExcelCustomerFormat.Golf);

            var data = importer.ImportContract(PriceSheet(ws => Block(ws, 1, "Moon Golf (5*) Double (DBL)", row)));
            // An unknown hotel gives ErrorType 1 and a message starting with the title's hotel
            // part.
            Assert.Equal((1, "Moon Golf Otel Bulunamadı"), (data.Message.ErrorType, data.Message.Message));

            data = importer.ImportContract(PriceSheet(ws => Block(ws, 1, "Sun Golf Resort (5*) Villa (VIL)", row)));
            // The message quotes the title's room part, and no contract is returned.
            Assert.Equal((1, "Oda tipi Bulunamadı (Villa (VIL))"), (data.Message.ErrorType, data.Message.Message));
            Assert.Empty(data.Contracts);
        }

        [Fact]
        public void A_child_label_without_an_age_range_gives_the_child_without_ages()
        {
            var path = PriceSheet(ws =>
            {
                Block(ws, 1, "Sun Golf Resort (5*) Double (DBL)",
                    new object[] { Period(May1, May31), "AI", "EUR", "Base", 100.0, 200.0, 250.0, 260.0, 7.0 });
                // Replaces the "2A+1C(2-11)" header cell with a label that has no age range.
                ws.Cell(3, 8).Value = "2A+1C";
            });

            var data = ExcelProvider.Create(ExcelProvider.ExcelCustomerFormat.Golf).ImportContract(path);

            Assert.Equal(0, data.Message.ErrorType);
            var child = data.Contracts[0].Rooms[0].Accommodations[2];
            Assert.Equal((2, 1, 0, 0), ((int)child.Adult, (int)child.Child, child.Child1Begin, child.Child1End));
        }

        /// <summary>A golf package sheet: row 1 the header, then one row per package game period.</summary>
        string PackageSheet(params object[][] rows)
        {
            var path = Path.Combine(TestSession.Folder, Guid.NewGuid().ToString("N") + ".xlsx");
            using (var wb = new XLWorkbook())
            {
                var ws = wb.AddWorksheet("Packages");
                // Thirteen columns; the package's rows are matched by ID, its hotel by code, and
                // operators by comma-separated codes.
                var header = new[] { "ID", "Satış Baş.", "Satış Bit.", "Oyun Baş.", "Oyun Bit.", "Paket", "Kod", "Otel", "Tee Time", "Hole", "Fiyat", "Konaklama", "Operatör" };
                for (int c = 0; c < header.Length; c++) ws.Cell(1, c + 1).Value = header[c];
                // Data rows start at row 2, under the header.
                for (int r = 0; r < rows.Length; r++)
                    for (int c = 0; c < rows[r].Length; c++)
                        ws.Cell(r + 2, c + 1).Value = XLCellValue.FromObject(rows[r][c]);
                wb.SaveAs(path);
            }
            return path;
        }

        [Fact]
        public void A_package_sheet_gives_each_golf_package_with_its_game_periods_and_one_with_errors_is_left_out()
        {
            // the course's rooms make it a hotel with rooms; the golf package is a packet with golf periods
            BelteTixMain.rClient.UpdateHotelRoomType(new HotelRoomType { HotelId = sun.RecId, RoomTypeId = hole18.RecId, State = State.Added });
            // The stored package G7 at the first hotel; the sheet names it by Code and PacketName.
            var golf = new Packet { HotelId = sun.RecId, Code = "G7", PacketName = "Golf week", GolfPacketPeriods = new List<GolfPacketPeriod> { new GolfPacketPeriod { GameDateBegin = May1, GameDateEnd = Jun30, GameTypeId = hole18.RecId, Price = 1 } } };
            BelteTixMain.rClient.UpdatePacket(golf);
            DateTime sale1 = new DateTime(2031, 1, 1), sale2 = new DateTime(2031, 4, 30);
            // Both ID 1 rows are game periods of one package. ID 2 names operator XXX, which is
            // not stored.
            var path = PackageSheet(
                new object[] { 1, sale1, sale2, May1, May31, "Golf week", "G7", "SUN", "8-12", "18H", 450.0, "var", "TUI,FTI" },
                new object[] { 1, sale1, sale2, Jun1, Jun30, "Golf week", "G7", "SUN", "14-18", "9H", 300.0, "var", "TUI,FTI" },
                new object[] { 2, sale1, sale2, May1, May31, "Golf week", "G7", "SUN", "8-12", "18H", 400.0, "yok", "XXX" });

            var importer = ExcelProvider.Create(ExcelProvider.ExcelCustomerFormat.Golf);
            var data = importer.ImportSpo(path);

            // One package for each ID, including the one with errors.
            Assert.Equal(2, data.Packets.Count);
            var week = data.Packets[0];
            Assert.Empty(week.ErrorMessages);
            // The operator codes become their RecIds joined by a comma, and Konaklama "var" gives
            // IsAccommodation true.
            Assert.Equal((sun.RecId, tui.RecId + "," + fti.RecId, true), ((int)week.Hotel, (string)week.Operator, week.IsAccommodation));
            // "8-12" gives tee hours 8 and 12, and the hole texts resolve to the 18H and 9H room
            // type ids.
            Assert.Equal(new[] { (May1, May31, 8, 12, hole18.RecId, 450.0), (Jun1, Jun30, 14, 18, hole9.RecId, 300.0) },
                week.GolfPackets.Select(g => (g.BeginDate, g.EndDate, g.TeeTimeBegin.Hour, g.TeeTimeEnd.Hour, g.Hole, g.Price)));
            // The unknown operator leaves that package with one error and no exception.
            Assert.Equal(new[] { "operator not found" }, data.Packets[1].ErrorMessages.Select(m => m.Description));

            // ToPackets keeps only the package without errors, with its sale dates and both game
            // periods.
            var packet = Assert.Single(importer.ToPackets(data));
            Assert.Equal((sun.RecId, (DateTime?)sale1, (DateTime?)sale2), (packet.HotelId.Value, packet.SalesDateBegin, packet.SalesDateEnd));
            Assert.Equal(new[] { (May1, hole18.RecId, 450.0), (Jun1, hole9.RecId, 300.0) }, packet.GolfPacketPeriods.Select(g => (g.GameDateBegin, g.GameTypeId, g.Price)));
        }

        [Fact]
        public void A_tee_time_of_a_single_hour_begins_and_ends_at_that_hour()
        {
            DateTime sale1 = new DateTime(2031, 1, 1), sale2 = new DateTime(2031, 4, 30);
            // The tee time is the single hour "9", without a dash.
            var path = PackageSheet(new object[] { 1, sale1, sale2, May1, May31, "Golf week", "G7", "SUN", "9", "18H", 450.0, "var", "TUI" });

            var data = ExcelProvider.Create(ExcelProvider.ExcelCustomerFormat.Golf).ImportSpo(path);

            var period = Assert.Single(Assert.Single(data.Packets).GolfPackets);
            Assert.Equal((9, 9), (period.TeeTimeBegin.Hour, period.TeeTimeEnd.Hour));
        }
    }
}
