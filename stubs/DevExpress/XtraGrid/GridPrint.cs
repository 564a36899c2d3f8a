// Stand-in for the printing of the DevExpress grid (DevExpress WinForms suite): the preview is a window
// listing the exported table; printing sends the same text to the default printer when there is one.
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;

namespace DevExpress.XtraGrid
{
    internal static class GridPrintPreview
    {
        static string Text(GridExportTable t) { var w = new StringWriter(); t.WriteText(w); return w.ToString(); }

        public static void Show(GridExportTable t, Form owner)
        {
            var f = new Form { Text = string.IsNullOrEmpty(t.Title) ? "Print Preview" : t.Title, Width = 900, Height = 600, StartPosition = FormStartPosition.CenterScreen };
            f.Controls.Add(new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, WordWrap = false, Dock = DockStyle.Fill, Font = new Font(FontFamily.GenericMonospace, 9f), Text = Text(t) });
            f.Show(owner);
        }

        /// <summary>Prints the table as text; a machine without a printer prints nothing.</summary>
        public static void Print(GridExportTable t)
        {
            var lines = Text(t).Split('\n');
            int next = 0;
            using (var doc = new PrintDocument())
            {
                if (!doc.PrinterSettings.IsValid) return;
                var font = new Font(FontFamily.GenericMonospace, 8f);
                doc.PrintPage += (s, e) =>
                {
                    float y = e.MarginBounds.Top;
                    while (next < lines.Length && y + font.Height <= e.MarginBounds.Bottom)
                    {
                        e.Graphics.DrawString(lines[next++].TrimEnd('\r'), font, Brushes.Black, e.MarginBounds.Left, y);
                        y += font.Height;
                    }
                    e.HasMorePages = next < lines.Length;
                };
                try { doc.Print(); } catch (InvalidPrinterException) { }
            }
        }
    }
}
