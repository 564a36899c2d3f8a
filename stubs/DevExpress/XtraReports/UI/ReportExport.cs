// Part of the DevExpress.XtraReports stand-in: writing a report document to files. Spreadsheets go
// through ClosedXML (one sheet row per printed line, one column per distinct left edge), PDF
// through iTextSharp (the pages as laid out, text at its place), images and printing through
// System.Drawing, HTML as the bands with their items placed as printed.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using ClosedXML.Excel;

namespace DevExpress.XtraReports.UI
{
    internal static class ReportExport
    {
        /// <summary>The document's printed lines: items of one band that share a top edge, left to right.</summary>
        static IEnumerable<List<RenderedItem>> Lines(ReportDocument doc)
        {
            foreach (var band in doc.Bands)
                foreach (var line in band.Items.Where(i => i.Image == null).GroupBy(i => Math.Round(i.Bounds.Y)).OrderBy(g => g.Key))
                    yield return line.OrderBy(i => i.Bounds.X).ToList();
        }

        public static void ToXlsx(ReportDocument doc, string path)
        {
            using (var wb = Workbook(doc)) wb.SaveAs(path);
        }

        public static void ToXlsx(ReportDocument doc, Stream stream)
        {
            using (var wb = Workbook(doc)) wb.SaveAs(stream);
        }

        static XLWorkbook Workbook(ReportDocument doc)
        {
            var wb = new XLWorkbook();
            var ws = wb.Worksheets.Add(SheetName(doc.Report));
            var columns = Lines(doc).SelectMany(l => l).Select(i => Math.Round(i.Bounds.X)).Distinct().OrderBy(x => x).ToList();
            int rowNo = 0;
            foreach (var line in Lines(doc))
            {
                rowNo++;
                foreach (var item in line)
                {
                    var cell = ws.Cell(rowNo, columns.IndexOf(Math.Round(item.Bounds.X)) + 1);
                    var text = item.TextOn(1, 1);
                    if (item.IsNumber) cell.Value = ReportData.ToDecimal(item.Value);
                    // a date the report shows as its day is a date cell; shown otherwise (a time) it is its text
                    else if (item.Value is DateTime d && (text == d.ToShortDateString() || text == d.ToString("dd.MM.yyyy"))) { cell.Value = d; cell.Style.DateFormat.Format = "dd.MM.yyyy"; }
                    else cell.Value = text;
                    if (item.Font != null && item.Font.Bold) cell.Style.Font.Bold = true;
                }
            }
            if (rowNo > 0) ws.Columns().AdjustToContents();
            return wb;
        }

        static string SheetName(XtraReport report)
        {
            var name = string.IsNullOrEmpty(report.DisplayName) ? report.Name : report.DisplayName;
            if (string.IsNullOrEmpty(name)) name = "Sheet1";
            foreach (var c in new[] { ':', '\\', '/', '?', '*', '[', ']' }) name = name.Replace(c, '_');
            return name.Length > 31 ? name.Substring(0, 31) : name;
        }

        public static void ToPdf(ReportDocument doc, string path)
        {
            using (var fs = File.Create(path)) ToPdf(doc, fs);
        }

        /// <summary>Writes the pages as PDF: each text at its place in its band, in Helvetica with the Turkish code page.</summary>
        public static void ToPdf(ReportDocument doc, Stream stream)
        {
            const float pt = 0.72f; // report units (1/100 inch) to points
            var size = new iTextSharp.text.Rectangle(doc.PageSize.Width * pt, doc.PageSize.Height * pt);
            var pdf = new iTextSharp.text.Document(size, 0, 0, 0, 0);
            var writer = iTextSharp.text.pdf.PdfWriter.GetInstance(pdf, stream);
            writer.CloseStream = false;
            pdf.Open();
            // Every text is drawn in the standard Helvetica or Helvetica-Bold with the Cp1254 code
            // page, whatever font family the item has, while DevExpress writes each control's own
            // font into the PDF.
            var regular = iTextSharp.text.pdf.BaseFont.CreateFont(iTextSharp.text.pdf.BaseFont.HELVETICA, "Cp1254", false);
            var bold = iTextSharp.text.pdf.BaseFont.CreateFont(iTextSharp.text.pdf.BaseFont.HELVETICA_BOLD, "Cp1254", false);
            var pages = doc.Pages();
            for (int p = 0; p < pages.Count; p++)
            {
                if (p > 0) pdf.NewPage();
                var cb = writer.DirectContent;
                float y = doc.Margins.Top;
                foreach (var band in pages[p])
                {
                    foreach (var item in band.Items)
                    {
                        var text = item.TextOn(p + 1, pages.Count);
                        float left = (doc.Margins.Left + item.Bounds.X) * pt;
                        float top = size.Height - (y + item.Bounds.Y) * pt;
                        float width = item.Bounds.Width * pt, height = item.Bounds.Height * pt;
                        if (item.Borders != XtraPrinting.BorderSide.None)
                        {
                            cb.SetLineWidth(0.5f);
                            cb.Rectangle(left, top - height, width, height);
                            cb.Stroke();
                        }
                        if (string.IsNullOrEmpty(text)) continue;
                        float fontSize = item.Font?.SizeInPoints ?? 8f;
                        var font = item.Font != null && item.Font.Bold ? bold : regular;
                        var name = item.Alignment.ToString();
                        int align = name.EndsWith("Center") ? iTextSharp.text.Element.ALIGN_CENTER : name.EndsWith("Right") ? iTextSharp.text.Element.ALIGN_RIGHT : iTextSharp.text.Element.ALIGN_LEFT;
                        float x = align == iTextSharp.text.Element.ALIGN_CENTER ? left + width / 2 : align == iTextSharp.text.Element.ALIGN_RIGHT ? left + width - 2 : left + 2;
                        float baseline = name.StartsWith("Middle") ? top - height / 2 - fontSize / 3 : name.StartsWith("Bottom") ? top - height + 2 : top - fontSize;
                        cb.BeginText();
                        cb.SetFontAndSize(font, fontSize);
                        foreach (var line in text.Replace("\r", "").Split('\n'))
                        {
                            cb.ShowTextAligned(align, line, x, baseline, 0);
                            baseline -= fontSize * 1.2f;
                        }
                        cb.EndText();
                    }
                    y += band.Height;
                }
            }
            pdf.Close();
        }

        /// <summary>The printed lines as an HTML page, each band a block with its items placed as printed.</summary>
        public static string ToHtml(ReportDocument doc)
        {
            var sb = new StringBuilder();
            sb.Append("<!DOCTYPE html>\n<html><head><meta charset=\"utf-8\"><title>")
              .Append(WebUtility.HtmlEncode(doc.Report.DisplayName ?? doc.Report.Name ?? "")).Append("</title></head><body>\n");
            foreach (var band in doc.Bands)
            {
                sb.AppendFormat(CultureInfo.InvariantCulture, "<div style=\"position:relative;height:{0}px\">\n", Math.Ceiling(band.Height));
                foreach (var item in band.Items)
                {
                    var name = item.Alignment.ToString();
                    var align = name.EndsWith("Center") ? "center" : name.EndsWith("Right") ? "right" : "left";
                    sb.AppendFormat(CultureInfo.InvariantCulture,
                        "<div style=\"position:absolute;left:{0}px;top:{1}px;width:{2}px;height:{3}px;text-align:{4};font-family:'{5}';font-size:{6}pt;{7}{8}overflow:hidden\">{9}</div>\n",
                        Math.Round(item.Bounds.X), Math.Round(item.Bounds.Y), Math.Round(item.Bounds.Width), Math.Round(item.Bounds.Height), align,
                        item.Font?.FontFamily.Name ?? "Tahoma", item.Font?.SizeInPoints ?? 8, item.Font != null && item.Font.Bold ? "font-weight:bold;" : "",
                        item.Borders != XtraPrinting.BorderSide.None ? "border:1px solid #000;" : "",
                        WebUtility.HtmlEncode(item.TextOn(1, 1)).Replace("\n", "<br>"));
                }
                sb.Append("</div>\n");
            }
            return sb.Append("</body></html>\n").ToString();
        }

        /// <summary>All pages, one under another, as one image (PNG unless another format is given).</summary>
        public static void ToImage(ReportDocument doc, string path)
        {
            var pages = doc.Pages();
            int w = (int)Math.Ceiling(doc.PageSize.Width), h = (int)Math.Ceiling(doc.PageSize.Height);
            using (var bmp = new Bitmap(w, h * pages.Count))
            using (var g = Graphics.FromImage(bmp))
            {
                g.Clear(Color.White);
                for (int i = 0; i < pages.Count; i++) doc.DrawPage(g, pages[i], i + 1, pages.Count, 1f, new PointF(0, i * h));
                bmp.Save(path, FormatFor(path));
            }
        }

        static ImageFormat FormatFor(string path)
        {
            switch (Path.GetExtension(path).ToLowerInvariant())
            {
                case ".jpg": case ".jpeg": return ImageFormat.Jpeg;
                case ".bmp": return ImageFormat.Bmp;
                case ".gif": return ImageFormat.Gif;
                case ".tif": case ".tiff": return ImageFormat.Tiff;
                default: return ImageFormat.Png;
            }
        }

        /// <summary>Prints the pages; where no printer is installed they are written as a PDF file to the temp folder.</summary>
        public static string Print(ReportDocument doc, string printerName)
        {
            if (PrinterSettings.InstalledPrinters.Count == 0)
            {
                var dir = Path.Combine(Path.GetTempPath(), "BelteTixPrint");
                Directory.CreateDirectory(dir);
                var file = Path.Combine(dir, (doc.Report.Name ?? "Report") + "-" + DateTime.Now.ToString("yyyyMMddHHmmssfff") + ".pdf");
                ToPdf(doc, file);
                return file;
            }
            var pages = doc.Pages();
            int next = 0;
            using (var pd = new PrintDocument())
            {
                if (!string.IsNullOrEmpty(printerName)) pd.PrinterSettings.PrinterName = printerName;
                pd.DefaultPageSettings.Landscape = doc.Report.Landscape;
                pd.DefaultPageSettings.Margins = new Margins(0, 0, 0, 0);
                pd.PrintPage += (s, e) =>
                {
                    e.Graphics.PageUnit = GraphicsUnit.Display;
                    doc.DrawPage(e.Graphics, pages[next], next + 1, pages.Count, 1f, PointF.Empty);
                    next++;
                    e.HasMorePages = next < pages.Count;
                };
                pd.Print();
            }
            return null;
        }
    }
}
