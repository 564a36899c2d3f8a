// Stand-in for the exports of the DevExpress grid (DevExpress WinForms suite): a view's shown columns
// and rows written to a real file: workbooks through ClosedXML, PDF through iTextSharp, HTML as a plain table.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using ClosedXML.Excel;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid
{
    /// <summary>The table a view exports: captions of the shown columns and, for each row, the value
    /// and the text of each cell.</summary>
    internal sealed class GridExportTable
    {
        public string Title = "";
        public List<string> Captions = new List<string>();
        public List<object[]> Values = new List<object[]>();
        public List<string[]> Texts = new List<string[]>();
        public List<string> Footer = new List<string>();

        public static GridExportTable From(ColumnView view)
        {
            var t = new GridExportTable { Title = view.ViewCaption };
            var cols = view.GetDisplayColumns().ToList();
            t.Captions.AddRange(cols.Select(c => c.GetCaption()));
            for (int h = 0; h < view.DataRowCount; h++)
            {
                t.Values.Add(cols.Select(c => ExportValue(view, h, c)).ToArray());
                t.Texts.Add(cols.Select(c => view.GetRowCellDisplayText(h, c)).ToArray());
            }
            if (view is Views.Grid.GridView gv && gv.OptionsView.ShowFooter)
                t.Footer.AddRange(cols.Select(c => c.SummaryItem.SummaryType == DevExpress.Data.SummaryItemType.None ? "" : c.SummaryText));
            return t;
        }

        /// <summary>A number or date stays typed (unless a lookup shows another field); else the shown text.</summary>
        static object ExportValue(ColumnView view, int h, GridColumn c)
        {
            var v = view.GetRowCellValue(h, c);
            if (v == null || v is DBNull) return null;
            if (GridEditors.IsLookup(c.ColumnEdit)) return view.GetRowCellDisplayText(h, c);
            if (GridExpression.IsNumber(v) && !(v is Enum) || v is DateTime || v is bool) return v;
            return view.GetRowCellDisplayText(h, c);
        }

        public void WriteXlsx(Stream stream, string sheetName)
        {
            using (var wb = new XLWorkbook())
            {
                var ws = wb.Worksheets.Add(SheetName(sheetName));
                for (int c = 0; c < Captions.Count; c++) { ws.Cell(1, c + 1).Value = Captions[c]; ws.Cell(1, c + 1).Style.Font.Bold = true; }
                for (int r = 0; r < Values.Count; r++)
                    for (int c = 0; c < Captions.Count; c++) SetCell(ws.Cell(r + 2, c + 1), Values[r][c]);
                if (Footer.Any(f => f.Length > 0))
                    for (int c = 0; c < Footer.Count; c++) { ws.Cell(Values.Count + 2, c + 1).Value = Footer[c]; ws.Cell(Values.Count + 2, c + 1).Style.Font.Bold = true; }
                if (Captions.Count > 0) ws.Columns(1, Captions.Count).AdjustToContents();
                wb.SaveAs(stream);
            }
        }

        static string SheetName(string name)
        {
            name = string.IsNullOrWhiteSpace(name) ? "Sheet1" : name;
            foreach (var ch in new[] { ':', '\\', '/', '?', '*', '[', ']' }) name = name.Replace(ch, ' ');
            return name.Length > 31 ? name.Substring(0, 31) : name;
        }

        static void SetCell(IXLCell cell, object v)
        {
            switch (v)
            {
                case null: return;
                case bool b: cell.Value = b; return;
                case DateTime d: cell.Value = d; return;
                case string s: cell.Value = s; return;
            }
            if (GridExpression.IsNumber(v)) cell.Value = (double)GridExpression.ToDecimal(v);
            else cell.Value = Convert.ToString(v, CultureInfo.CurrentCulture);
        }

        public void WriteHtml(TextWriter w)
        {
            w.WriteLine("<!DOCTYPE html><html><head><meta charset=\"utf-8\"><title>" + WebUtility.HtmlEncode(Title) + "</title></head><body>");
            w.WriteLine("<table border=\"1\" cellspacing=\"0\" cellpadding=\"3\">");
            w.WriteLine("<tr>" + string.Concat(Captions.Select(c => "<th>" + WebUtility.HtmlEncode(c) + "</th>")) + "</tr>");
            foreach (var row in Texts) w.WriteLine("<tr>" + string.Concat(row.Select(c => "<td>" + WebUtility.HtmlEncode(c) + "</td>")) + "</tr>");
            if (Footer.Any(f => f.Length > 0)) w.WriteLine("<tr>" + string.Concat(Footer.Select(c => "<td><b>" + WebUtility.HtmlEncode(c) + "</b></td>")) + "</tr>");
            w.WriteLine("</table></body></html>");
        }

        /// <summary>
        /// Pads each column to its widest caption or text, joins the cells with " | " and puts a
        /// dashed rule under the captions; DevExpress's own text export separates cells with a tab
        /// by default instead.
        /// </summary>
        public void WriteText(TextWriter w)
        {
            var widths = Captions.Select((c, i) => Math.Max(c.Length, Texts.Count == 0 ? 0 : Texts.Max(r => r[i].Length))).ToArray();
            string Line(IList<string> cells) => string.Join(" | ", cells.Select((c, i) => c.PadRight(widths[i])));
            w.WriteLine(Line(Captions));
            w.WriteLine(string.Join("-+-", widths.Select(x => new string('-', x))));
            foreach (var row in Texts) w.WriteLine(Line(row));
            if (Footer.Any(f => f.Length > 0)) w.WriteLine(Line(Footer));
        }

        public void WritePdf(Stream stream) => GridPdf.Write(stream, Title, Captions, Texts, Footer);

        public static void ToFile(string path, Action<Stream> write)
        {
            var dir = Path.GetDirectoryName(Path.GetFullPath(path));
            if (!string.IsNullOrEmpty(dir)) Directory.CreateDirectory(dir);
            using (var fs = File.Create(path)) write(fs);
        }

        public static void ToFile(string path, Action<TextWriter> write) => ToFile(path, (Stream s) => ToStream(s, write));

        public static void ToStream(Stream s, Action<TextWriter> write)
        {
            var w = new StreamWriter(s, new UTF8Encoding(true));
            write(w);
            w.Flush();
        }
    }
}
