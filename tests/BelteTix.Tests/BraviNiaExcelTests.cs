using System;
using System.Collections.Generic;
using System.IO;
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
        public BraviNiaExcelTests()
        {
            TestSession.Start();
            ReportData.Hotel("Sun Hotel");
            BelteTixMain.currencyList = new List<Currency> { new Currency { RecId = 1, CurencyCode = "EUR", CurrencyName = "Euro" } };
            BelteTixMain.SeasonList = new List<Season> { new Season { RecId = 1, Remark = "Yaz 2031" } };
            BelteTixMain.BoardList = new List<Board> { new Board { RecId = 3, Code = "AI" } };
        }

        /// <summary>The head of a Kontrat sheet: season, hotel, board and currency in their cells.</summary>
        static string Sheet(string season, string hotel, string board, string currency)
        {
            var path = Path.Combine(TestSession.Folder, Guid.NewGuid().ToString("N") + ".xlsx");
            using (var wb = new XLWorkbook())
            {
                var ws = wb.AddWorksheet("Kontrat");
                ws.Cell(1, 1).Value = "KONTRAT";
                if (season != null) ws.Cell(5, 5).Value = season;
                if (hotel != null) ws.Cell(7, 2).Value = hotel;
                if (board != null) ws.Cell(11, 2).Value = board;
                if (currency != null) ws.Cell(12, 2).Value = currency;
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
        public void A_sheet_without_a_board_or_naming_an_unknown_hotel_currency_season_or_board_is_refused()
        {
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
