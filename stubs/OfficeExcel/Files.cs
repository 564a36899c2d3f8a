// Stand-in for Excel's file handling: .xlsx/.xlsm files are read and written by ClosedXML,
// .xls (Excel 97-2003) files are read and written by NPOI; in memory every workbook is a
// ClosedXML workbook.
using System;
using System.IO;
using ClosedXML.Excel;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.SS.Util;

namespace Microsoft.Office.Interop.Excel
{
    internal static class Files
    {
        public static Workbook Open(Application app, string file, bool nameless)
        {
            string path = Path.GetFullPath(file);
            if (!File.Exists(path))
                throw new System.Runtime.InteropServices.COMException("'" + file + "' could not be found.");
            // ClosedXML keeps the stream a workbook came from and reads it again on saving,
            // so it gets a copy in memory that stays open
            byte[] bytes;
            using (var source = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (var copy = new MemoryStream())
            {
                source.CopyTo(copy);
                bytes = copy.ToArray();
            }
            var stream = new MemoryStream(bytes);
            // Only the values of an .xls are read, with the cached result standing in for a
            // formula, plus its merged areas. Its cell formatting and the formulas themselves are
            // lost, whereas Excel opens the whole file.
            XLWorkbook book = IsXls(stream) ? ReadXls(stream) : new XLWorkbook(stream);
            var wb = new Workbook(app, book);
            if (!nameless)
            {
                wb.FullName = path;
                wb.Name = Path.GetFileName(path);
            }
            return wb;
        }

        /// <summary>Writes .xls when asked for Excel 97-2003 (format 56 or -4143, or an .xls name without a format), else .xlsx.</summary>
        public static void Save(_Workbook wb, string path, object fileFormat)
        {
            int format = Args.Int(fileFormat, 0);
            // Any other format number, xlCSV (6) among them, gives .xlsx content here, where Excel
            // would write that format: CSV text for 6.
            bool xls = format == (int)XlFileFormat.xlExcel8 || format == (int)XlFileFormat.xlWorkbookNormal
                || (format == 0 && Path.GetExtension(path).Equals(".xls", StringComparison.OrdinalIgnoreCase));
            string dir = Path.GetDirectoryName(path);
            if (!string.IsNullOrEmpty(dir))
                Directory.CreateDirectory(dir);
            // written beside the target and then moved over it, so a reader never sees half a file
            string temp = path + "." + Guid.NewGuid().ToString("N") + ".tmp";
            try
            {
                // ClosedXML also keeps the stream it saved to, so that one is a memory stream left open
                var stream = new MemoryStream();
                if (xls) WriteXls(wb.Book, stream);
                else wb.Book.SaveAs(stream);
                File.WriteAllBytes(temp, stream.ToArray());
                if (File.Exists(path))
                    File.Delete(path);
                File.Move(temp, path);
            }
            finally
            {
                if (File.Exists(temp))
                    File.Delete(temp);
            }
        }

        /// <summary>An .xls file is an OLE2 compound file: it starts D0 CF 11 E0.</summary>
        private static bool IsXls(Stream stream)
        {
            var head = new byte[4];
            int n = stream.Read(head, 0, 4);
            stream.Position = 0;
            return n == 4 && head[0] == 0xD0 && head[1] == 0xCF && head[2] == 0x11 && head[3] == 0xE0;
        }

        private static XLWorkbook ReadXls(Stream stream)
        {
            var source = new HSSFWorkbook(stream);
            var book = new XLWorkbook();
            for (int s = 0; s < source.NumberOfSheets; s++)
            {
                var sheet = source.GetSheetAt(s);
                var ws = book.Worksheets.Add(sheet.SheetName);
                for (int r = sheet.FirstRowNum; r <= sheet.LastRowNum; r++)
                {
                    var row = sheet.GetRow(r);
                    if (row == null) continue;
                    foreach (var cell in row.Cells)
                        Range.ToCell(ws.Cell(r + 1, cell.ColumnIndex + 1), XlsValue(cell, cell.CellType));
                }
                for (int m = 0; m < sheet.NumMergedRegions; m++)
                {
                    var region = sheet.GetMergedRegion(m);
                    ws.Range(region.FirstRow + 1, region.FirstColumn + 1, region.LastRow + 1, region.LastColumn + 1).Merge();
                }
            }
            return book;
        }

        private static object XlsValue(ICell cell, CellType type)
        {
            switch (type)
            {
                case CellType.Numeric:
                    return DateUtil.IsCellDateFormatted(cell) ? (object)cell.DateCellValue : cell.NumericCellValue;
                case CellType.String: return cell.StringCellValue;
                case CellType.Boolean: return cell.BooleanCellValue;
                case CellType.Formula: return XlsValue(cell, cell.CachedFormulaResultType);
                default: return null;
            }
        }

        private static void WriteXls(XLWorkbook book, Stream stream)
        {
            var target = new HSSFWorkbook();
            var dateStyle = target.CreateCellStyle();
            // An .xls written here holds only values, merged areas, column widths, bold fonts and
            // this one dd.mm.yyyy date format, which every date gets. Excel would write all of
            // each cell's formatting.
            dateStyle.DataFormat = target.CreateDataFormat().GetFormat("dd.mm.yyyy");
            var boldFont = target.CreateFont();
            boldFont.IsBold = true;
            var boldStyle = target.CreateCellStyle();
            boldStyle.SetFont(boldFont);
            foreach (var ws in book.Worksheets)
            {
                var sheet = target.CreateSheet(ws.Name);
                foreach (var cell in ws.CellsUsed())
                {
                    var value = Range.FromCell(cell, false);
                    if (value == null) continue;
                    var row = sheet.GetRow(cell.Address.RowNumber - 1) ?? sheet.CreateRow(cell.Address.RowNumber - 1);
                    var c = row.CreateCell(cell.Address.ColumnNumber - 1);
                    switch (value)
                    {
                        case double d: c.SetCellValue(d); break;
                        case bool b: c.SetCellValue(b); break;
                        case DateTime t: c.SetCellValue(t); c.CellStyle = dateStyle; break;
                        default: c.SetCellValue(Convert.ToString(value)); break;
                    }
                    if (cell.Style.Font.Bold && !(value is DateTime))
                        c.CellStyle = boldStyle;
                }
                foreach (var merged in ws.MergedRanges)
                {
                    var a = merged.RangeAddress;
                    sheet.AddMergedRegion(new CellRangeAddress(a.FirstAddress.RowNumber - 1, a.LastAddress.RowNumber - 1,
                        a.FirstAddress.ColumnNumber - 1, a.LastAddress.ColumnNumber - 1));
                }
                foreach (var column in ws.ColumnsUsed())
                    sheet.SetColumnWidth(column.ColumnNumber() - 1, (int)Math.Min(255 * 256, column.Width * 256));
            }
            target.Write(stream);
        }
    }
}
