// Part of the DevExpress.XtraReports stand-in: the plain preview window. It draws the report's
// pages one under another on a scrolling panel, with buttons to print and to export to PDF or
// Excel.
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraReports.UI
{
    /// <summary>
    /// Takes the document's pages once when built: the count label and the panel's scroll size use
    /// that list, the panel paints each page as a white sheet shifted by the scroll position, and
    /// each toolbar button hands the same document to the print or export helpers.
    /// </summary>
    internal sealed class ReportPreviewForm : Form
    {
        readonly ReportDocument doc;

        public ReportPreviewForm(ReportDocument doc)
        {
            this.doc = doc;
            Text = doc.Report.DisplayName ?? doc.Report.Name ?? "Report";
            Size = new Size(900, 700);
            StartPosition = FormStartPosition.CenterScreen;
            var pages = doc.Pages();
            var canvas = new PagesPanel(doc, pages) { Dock = DockStyle.Fill };
            var tools = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden };
            tools.Items.Add(new ToolStripButton("Print", null, (s, e) => ReportExport.Print(doc, null)) { Name = "print" });
            tools.Items.Add(new ToolStripButton("PDF", null, (s, e) => Save("PDF|*.pdf", f => ReportExport.ToPdf(doc, f))) { Name = "pdf" });
            tools.Items.Add(new ToolStripButton("Excel", null, (s, e) => Save("Excel|*.xlsx", f => ReportExport.ToXlsx(doc, f))) { Name = "xlsx" });
            tools.Items.Add(new ToolStripLabel(pages.Count + " page(s)"));
            Controls.Add(canvas);
            Controls.Add(tools);
        }

        void Save(string filter, Action<string> write)
        {
            using (var dlg = new SaveFileDialog { Filter = filter, FileName = doc.Report.Name })
                if (dlg.ShowDialog(this) == DialogResult.OK) write(dlg.FileName);
        }

        /// <summary>Draws the pages with a gap between them.</summary>
        sealed class PagesPanel : Panel
        {
            readonly ReportDocument doc;
            readonly System.Collections.Generic.List<System.Collections.Generic.List<RenderedBand>> pages;
            const int Gap = 12;

            public PagesPanel(ReportDocument doc, System.Collections.Generic.List<System.Collections.Generic.List<RenderedBand>> pages)
            {
                this.doc = doc;
                this.pages = pages;
                AutoScroll = true;
                BackColor = Color.Gray;
                DoubleBuffered = true;
                AutoScrollMinSize = new Size((int)doc.PageSize.Width + 2 * Gap, pages.Count * ((int)doc.PageSize.Height + Gap) + Gap);
            }

            protected override void OnPaint(PaintEventArgs e)
            {
                base.OnPaint(e);
                var g = e.Graphics;
                for (int i = 0; i < pages.Count; i++)
                {
                    var origin = new PointF(Gap + AutoScrollPosition.X, Gap + i * (doc.PageSize.Height + Gap) + AutoScrollPosition.Y);
                    g.FillRectangle(Brushes.White, origin.X, origin.Y, doc.PageSize.Width, doc.PageSize.Height);
                    doc.DrawPage(g, pages[i], i + 1, pages.Count, 1f, origin);
                }
            }
        }
    }
}
