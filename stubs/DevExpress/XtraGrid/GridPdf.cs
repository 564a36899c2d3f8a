// Stand-in for the PDF export of the DevExpress grid and pivot grid (DevExpress WinForms suite): the
// exported table written as a PDF table through iTextSharp, the header repeated on each page.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using iTextSharp.text;
using iTextSharp.text.pdf;

namespace DevExpress.XtraGrid
{
    internal static class GridPdf
    {
        /// <summary>Writes a title, a header row, the text rows and a footer row as a table of PDF pages (the
        /// header alone when there are no rows).</summary>
        public static void Write(Stream stream, string title, IList<string> captions, IList<string[]> rows, IList<string> footer)
        {
            int n = Math.Max(1, captions.Count);
            var size = n > 6 ? PageSize.A4.Rotate() : PageSize.A4;
            var doc = new Document(size, 20, 20, 20, 20);
            var writer = PdfWriter.GetInstance(doc, stream);
            writer.CloseStream = false;
            var regular = new Font(BaseFont.CreateFont(BaseFont.HELVETICA, "Cp1254", false), 7f);
            var bold = new Font(BaseFont.CreateFont(BaseFont.HELVETICA_BOLD, "Cp1254", false), 7f);
            doc.Open();
            if (!string.IsNullOrEmpty(title)) doc.Add(new Paragraph(title, bold));
            // A header with no rows under it is written as an ordinary row: iTextSharp leaves a table of
            // header rows alone off the page.
            var table = new PdfPTable(n) { WidthPercentage = 100, HeaderRows = rows.Count > 0 ? 1 : 0 };
            var widths = Enumerable.Range(0, n).Select(i => (float)Math.Max(3, Math.Min(40, Math.Max(i < captions.Count ? captions[i].Length : 0,
                rows.Count == 0 ? 0 : rows.Max(r => i < r.Length ? r[i].Length : 0))))).ToArray();
            table.SetWidths(widths);
            void Row(IList<string> cells, Font font)
            {
                for (int i = 0; i < n; i++) table.AddCell(new PdfPCell(new Phrase(i < cells.Count ? cells[i] ?? "" : "", font)) { Padding = 2 });
            }
            Row(captions, bold);
            foreach (var r in rows) Row(r, regular);
            if (footer != null && footer.Any(f => !string.IsNullOrEmpty(f))) Row(footer, bold);
            doc.Add(table);
            doc.Close();
        }
    }
}
