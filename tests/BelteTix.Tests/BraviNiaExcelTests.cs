/*
 * Tests the BraviNia contract importer from ExcelProvider.Create against small workbooks written
 * on the fly. Sheet writes a "Kontrat" sheet with the head cells (season, hotel, board, currency)
 * at fixed places, and each test can add periods, rooms, prices and notes. The constructor seeds
 * the hotel and the currency, season and board lists the importer resolves names against. Import
 * is for the refusal cases: it asserts that no contract came out and returns the message type and
 * text. The passing cases read ImportContract's contracts, rooms, quotas, releases and packets,
 * and one also reads GetContractEntity.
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
    /// <summary>The BraviNia contract sheet ("Kontrat", read at fixed cells) through the importer ExcelProvider makes
    /// for that format: the head cells it needs and the records they must name.</summary>
    public class BraviNiaExcelTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test starts a fresh session with
        /// these lookups in place.
        /// </summary>
        public BraviNiaExcelTests()
        {
            TestSession.Start();
            ReportData.Hotel("Sun Hotel");
            BelteTixMain.currencyList = new List<Currency> { new Currency { RecId = 1, CurencyCode = "EUR", CurrencyName = "Euro" } };
            BelteTixMain.SeasonList = new List<Season> { new Season { RecId = 1, Remark = "Yaz 2031" } };
            // Board 3 has code AI, which is the board text the passing sheets write; any other
            // board text is not in this list.
            BelteTixMain.BoardList = new List<Board> { new Board { RecId = 3, Code = "AI" } };
        }

        /// <summary>The head of a Kontrat sheet: season, hotel, board and currency in their cells.</summary>
        static string Sheet(string season, string hotel, string board, string currency, Action<IXLWorksheet> more = null)
        {
            // A new GUID name keeps each workbook apart from the others in the session folder.
            var path = Path.Combine(TestSession.Folder, Guid.NewGuid().ToString("N") + ".xlsx");
            using (var wb = new XLWorkbook())
            {
                var ws = wb.AddWorksheet("Kontrat");
                ws.Cell(1, 1).Value = "KONTRAT";
                // A null argument leaves its cell empty, which is how the missing-board case is
                // built.
                if (season != null) ws.Cell(5, 5).Value = season;
                if (hotel != null) ws.Cell(7, 2).Value = hotel;
                if (board != null) ws.Cell(11, 2).Value = board;
                if (currency != null) ws.Cell(12, 2).Value = currency;
                more?.Invoke(ws);
                wb.SaveAs(path);
            }
            return path;
        }

        static (int Type, string Text) Import(string path)
        {
            var data = ExcelProvider.Create(ExcelProvider.ExcelCustomerFormat.BraviNia).ImportContract(path);
            Assert.Empty(data.Contracts);
            return ((int)data.Message.ErrorType, data.Message.Message);
        }

        [Fact]
        public void A_kontrat_sheet_gives_its_contract_with_the_rooms_periods_quotas_releases_and_prices()
        {
            // The sheet below writes TUI while the operator is stored as Tui, and the contract
            // still names this operator's RecId.
            var tui = ReportData.Operator("Tui");
            BelteTixMain.RoomTypeList = new List<RoomType> { new RoomType { RecId = 7, Code = "DBL", Remark = "Double" } };
            BelteTixMain.AdultTypeList = new List<AdultType> { new AdultType(2, "DBL") };
            BelteTixMain.FamAdultTypeList = new List<AdultType> { new AdultType(2, "FAM") };
            DateTime may1 = new DateTime(2031, 5, 1), may31 = new DateTime(2031, 5, 31), jun1 = new DateTime(2031, 6, 1), jun30 = new DateTime(2031, 6, 30);
            var path = Sheet("Yaz 2031", "Sun Hotel", "AI", "Euro", ws =>
            {
                ws.Cell(9, 5).Value = "TUI";
                // Row 15 holds begin and end date pairs in C:D and E:F, giving two periods, May
                // and June. Quota, price and release values go under each pair's begin column (C
                // and E).
                ws.Cell(15, 3).Value = may1; ws.Cell(15, 4).Value = may31; ws.Cell(15, 5).Value = jun1; ws.Cell(15, 6).Value = jun30;
                ws.Cell(17, 1).Value = "Double";
                ws.Cell(18, 3).Value = 10; ws.Cell(18, 5).Value = 8;      // quota
                ws.Cell(19, 3).Value = 100; ws.Cell(19, 5).Value = 120;   // base price
                // Prices per accommodation row: 2 AD at 200 on a base of 100 gives the multiplier
                // 2, and 3 AD at 250 on 100 gives 2.5.
                ws.Cell(20, 1).Value = "2 AD"; ws.Cell(20, 3).Value = 200; ws.Cell(20, 5).Value = 240;
                ws.Cell(21, 1).Value = "3 AD"; ws.Cell(21, 3).Value = 250; ws.Cell(21, 5).Value = 360;
                ws.Cell(23, 1).Value = "Release"; ws.Cell(23, 3).Value = 7; ws.Cell(23, 5).Value = 3;
                // The NOTE row comes after the room block.
                ws.Cell(25, 1).Value = "NOTE";
            });

            var importer = ExcelProvider.Create(ExcelProvider.ExcelCustomerFormat.BraviNia);
            var data = importer.ImportContract(path);

            Assert.Equal(0, (int)data.Message.ErrorType);
            var contract = Assert.Single(data.Contracts);
            Assert.Equal(tui.RecId.ToString(), contract.Operator);
            // The contract spans from the first period's begin (May 1) to the last period's end
            // (June 30).
            Assert.Equal(may1, contract.BeginDate);
            Assert.Equal(jun30, contract.EndDate);
            var room = Assert.Single(contract.Rooms);
            // The sheet's Double is resolved through RoomTypeList (RecId 7) to the hotel's room
            // type for that type.
            Assert.Equal(BelteTixMain.rClient.ReturnHotelRoomType(7, BelteTixMain.hotelList[0].RecId).RecId, room.HotelRoomTypeId);
            Assert.Equal(new double[] { 100, 120 }, room.Periods.Select(p => p.BasicRoomPrice));
            Assert.Equal(new[] { 10, 8 }, contract.Quotas.Select(q => q.Quota));
            Assert.Equal(new byte[] { 7, 3 }, contract.Releases.Select(r => r.DayNumber));
            Assert.Equal(new double[] { 2, 2.5 }, room.Accommodations.Select(a => a.Multiplier));
            // The 3 AD June price of 360 is not 2.5 x 120 = 300, and it is the only price kept for
            // that accommodation; May's 250, which equals 2.5 x 100, is not listed.
            Assert.Equal(new double[] { 360 }, room.Accommodations[1].RoomPrices.Select(p => p.RoomPrice));

            var entity = Assert.Single(importer.GetContractEntity(data));
            Assert.Equal(BelteTixMain.hotelList[0].RecId, entity.HotelId);
            // Converting to the stored entity moves the hotel and the resolved operator onto the
            // contract record.
            Assert.Equal(new int?[] { tui.RecId }, entity.ContractOperatorLists.Select(o => o.OperatorId));
        }

        [Fact]
        public void A_kontrat_sheet_whose_promotion_block_ends_in_its_note_keeps_its_rooms_and_the_notes_sale_end()
        {
            ReportData.Operator("Tui");
            BelteTixMain.RoomTypeList = new List<RoomType> { new RoomType { RecId = 7, Code = "DBL", Remark = "Double" } };
            BelteTixMain.AdultTypeList = new List<AdultType> { new AdultType(2, "DBL") };
            BelteTixMain.FamAdultTypeList = new List<AdultType> { new AdultType(2, "FAM") };
            DateTime may1 = new DateTime(2031, 5, 1), may31 = new DateTime(2031, 5, 31), saleEnd = new DateTime(2031, 4, 15);
            var path = Sheet("Yaz 2031", "Sun Hotel", "AI", "Euro", ws =>
            {
                ws.Cell(9, 5).Value = "TUI";
                ws.Cell(15, 3).Value = may1; ws.Cell(15, 4).Value = may31;
                ws.Cell(17, 1).Value = "Double";
                ws.Cell(18, 3).Value = 10;      // quota
                ws.Cell(19, 3).Value = 100;     // base price
                ws.Cell(20, 1).Value = "2 AD"; ws.Cell(20, 3).Value = 200;
                ws.Cell(23, 1).Value = "Release"; ws.Cell(23, 3).Value = 7;
                // A promotion block starts at this label and its one line is row 27; the NOTE at
                // row 28 follows it directly.
                ws.Cell(25, 1).Value = "Long Stay Promotion ;";
                ws.Cell(27, 1).Value = new DateTime(2031, 1, 1); ws.Cell(27, 2).Value = saleEnd;
                ws.Cell(27, 3).Value = may1; ws.Cell(27, 4).Value = may31;
                ws.Cell(27, 5).Value = 0.1; ws.Cell(27, 6).Value = 7; ws.Cell(27, 7).Value = 14; ws.Cell(27, 8).Value = "S";
                ws.Cell(28, 1).Value = "NOTE"; ws.Cell(28, 4).Value = saleEnd;
            });

            var data = ExcelProvider.Create(ExcelProvider.ExcelCustomerFormat.BraviNia).ImportContract(path);

            Assert.Equal(0, (int)data.Message.ErrorType);
            var contract = Assert.Single(data.Contracts);
            Assert.Single(contract.Rooms);
            // The contract's sale end comes from the date in the NOTE row's D cell.
            Assert.Equal(saleEnd, contract.SaleDateEnd);
            // The promotion line becomes one packet whose StayDaysBegin is 7, from F27.
            Assert.Equal(new short[] { 7 }, data.Packets.Select(p => p.StayDaysBegin));
        }

        [Fact]
        public void A_child_row_without_an_age_range_gives_the_child_without_ages()
        {
            ReportData.Operator("Tui");
            BelteTixMain.RoomTypeList = new List<RoomType> { new RoomType { RecId = 7, Code = "DBL", Remark = "Double" } };
            BelteTixMain.AdultTypeList = new List<AdultType> { new AdultType(2, "DBL") };
            BelteTixMain.FamAdultTypeList = new List<AdultType> { new AdultType(2, "FAM") };
            var path = Sheet("Yaz 2031", "Sun Hotel", "AI", "Euro", ws =>
            {
                ws.Cell(9, 5).Value = "TUI";
                ws.Cell(15, 3).Value = new DateTime(2031, 5, 1); ws.Cell(15, 4).Value = new DateTime(2031, 5, 31);
                ws.Cell(17, 1).Value = "Double";
                ws.Cell(19, 3).Value = 100;     // base price
                // The child is given without any age range after CHD, and this sheet has no quota
                // row.
                ws.Cell(20, 1).Value = "2 AD+1CHD"; ws.Cell(20, 3).Value = 250;
                ws.Cell(22, 1).Value = "Release"; ws.Cell(22, 3).Value = 7;
                ws.Cell(24, 1).Value = "NOTE";
            });

            var data = ExcelProvider.Create(ExcelProvider.ExcelCustomerFormat.BraviNia).ImportContract(path);

            Assert.Equal(0, (int)data.Message.ErrorType);
            var child = Assert.Single(Assert.Single(Assert.Single(data.Contracts).Rooms).Accommodations);
            // The row reads as two adults and one child, with both age bounds of the first child
            // left at 0.
            Assert.Equal((2, 1, 0, 0), ((int)child.Adult, (int)child.Child, child.Child1Begin, child.Child1End));
        }

        [Fact]
        public void A_sheet_without_a_board_or_naming_an_unknown_hotel_currency_season_or_board_is_refused()
        {
            // A missing board and an unknown board give different texts; only the unknown-board
            // case also has its error type checked, which is 1.
            Assert.Equal("pansiyon  Bulunamadı ", Import(Sheet("Yaz 2031", "Sun Hotel", null, "Euro")).Text);
            Assert.Equal("Otel Bulunamadı", Import(Sheet("Yaz 2031", "Moon Hotel", "AI", "Euro")).Text);
            Assert.Equal("Döviz cinsi Bulunamadı", Import(Sheet("Yaz 2031", "Sun Hotel", "AI", "Dollar")).Text);
            Assert.Equal("sezon Bulunamadı", Import(Sheet("Kış 2031", "Sun Hotel", "AI", "Euro")).Text);
            var unknownBoard = Import(Sheet("Yaz 2031", "Sun Hotel", "UAI", "Euro"));
            Assert.Equal(1, unknownBoard.Type);
            Assert.Equal("Pansiyon Bulunamadı", unknownBoard.Text);
        }
    }
}
