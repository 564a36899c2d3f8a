// Part of the DevExpress.XtraReports stand-in: the document a report makes for its data. The bands
// are printed in report order (report header, page header, group headers, a detail band per row
// with its detail reports, group footers, report footer, page footer); each control's text comes
// from its expression binding, data binding (with summary) or own Text. Pages are cut by the
// report's page height for printing, PDF and images.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraReports.UI
{
    /// <summary>One piece of printed content: text or picture in a rectangle of its band.</summary>
    internal sealed class RenderedItem
    {
        public RectangleF Bounds;
        public string Text;
        public Image Image;
        public Font Font;
        public Color ForeColor, BackColor, BorderColor;
        public BorderSide Borders;
        public TextAlignment Alignment;
        public PageInfo PageInfo;
        public string PageInfoFormat;
        public bool IsNumber;
        public object Value;

        /// <summary>The text on a given page (page info items depend on it).</summary>
        public string TextOn(int page, int pageCount)
        {
            switch (PageInfo)
            {
                case PageInfo.Number: return ReportData.Format(page, PageInfoFormat);
                case PageInfo.NumberOfTotal: return string.IsNullOrEmpty(PageInfoFormat) ? page + " / " + pageCount : string.Format(PageInfoFormat, page, pageCount);
                case PageInfo.Total: return ReportData.Format(pageCount, PageInfoFormat);
                default: return Text;
            }
        }
    }

    internal sealed class RenderedBand
    {
        public BandKind Kind;
        public float Height;
        public List<RenderedItem> Items = new List<RenderedItem>();
    }

    internal sealed class ReportDocument
    {
        public readonly XtraReport Report;
        public readonly List<RenderedBand> Bands = new List<RenderedBand>();
        public readonly SizeF PageSize;
        public readonly Margins Margins;

        public ReportDocument(XtraReport report)
        {
            Report = report;
            PageSize = report.PageSize;
            Margins = report.Margins ?? new Margins(100, 100, 100, 100);
            report.RaiseBeforePrint(new PrintEventArgs());
            var rows = ReportData.Rows(report.DataSource, report.DataMember);
            Emit(report.Find<TopMarginBand>(), null, rows, rows);
            Emit(report.Find<ReportHeaderBand>(), rows.FirstOrDefault(), rows, rows);
            Emit(report.Find<PageHeaderBand>(), rows.FirstOrDefault(), rows, rows);
            PrintRows(report, rows, rows);
            Emit(report.Find<ReportFooterBand>(), rows.LastOrDefault(), rows, rows);
            Emit(report.Find<PageFooterBand>(), rows.LastOrDefault(), rows, rows);
            Emit(report.Find<BottomMarginBand>(), null, rows, rows);
        }

        /// <summary>The group headers, detail rows (with their detail reports) and group footers of a report or detail report.</summary>
        void PrintRows(XtraReportBase owner, IList<object> rows, IList<object> all)
        {
            var headers = owner.GroupHeaders;
            var footers = owner.GroupFooters;
            var detail = owner.Find<DetailBand>();
            var keys = headers.SelectMany(h => h.GroupFields).Concat(detail?.SortFields ?? new GroupFieldCollection()).ToList();
            var ctx = new EvalContext { Report = Report };
            IEnumerable<object> sorted = rows;
            if (keys.Count > 0)
            {
                IOrderedEnumerable<object> ordered = null;
                foreach (var k in keys.Where(k => k.SortOrder != XRColumnSortOrder.None))
                {
                    Func<object, object> key = r => { ctx.Row = r; return ReportData.Field(ctx, k.FieldName); };
                    var cmp = Comparer<object>.Create(ExpressionParser.CompareValues);
                    ordered = ordered == null
                        ? (k.SortOrder == XRColumnSortOrder.Descending ? rows.OrderByDescending(key, cmp) : rows.OrderBy(key, cmp))
                        : (k.SortOrder == XRColumnSortOrder.Descending ? ordered.ThenByDescending(key, cmp) : ordered.ThenBy(key, cmp));
                }
                if (ordered != null) sorted = ordered.ToList();
            }
            PrintGroupLevel(owner, sorted.ToList(), all, headers, footers, 0, detail);
        }

        void PrintGroupLevel(XtraReportBase owner, IList<object> rows, IList<object> all, IList<GroupHeaderBand> headers, IList<GroupFooterBand> footers, int level, DetailBand detail)
        {
            if (level >= headers.Count)
            {
                foreach (var row in rows)
                {
                    Emit(detail, row, rows, all);
                    foreach (var sub in owner.Bands.OfType<DetailReportBand>().OrderBy(b => b.Level))
                    {
                        var subRows = ReportData.Rows(sub.DataSource ?? row, sub.DataSource == null ? sub.DataMember : sub.DataMember);
                        if (sub.DataSource == null && !string.IsNullOrEmpty(sub.DataMember))
                        {
                            var member = sub.DataMember.Contains('.') ? sub.DataMember.Substring(sub.DataMember.LastIndexOf('.') + 1) : sub.DataMember;
                            subRows = ReportData.Rows(ReportData.FieldValue(row, member), null);
                        }
                        Emit(sub.Find<ReportHeaderBand>(), subRows.FirstOrDefault(), subRows, subRows);
                        PrintRows(sub, subRows, subRows);
                        Emit(sub.Find<ReportFooterBand>(), subRows.LastOrDefault(), subRows, subRows);
                    }
                }
                if (headers.Count == 0 && footers.Count > 0) Emit(footers[0], rows.LastOrDefault(), rows, all);
                return;
            }
            var header = headers[level];
            var footer = footers.FirstOrDefault(f => f.Level == header.Level) ?? (level < footers.Count ? footers[level] : null);
            var ctx = new EvalContext { Report = Report };
            var groups = new List<List<object>>();
            object[] lastKey = null;
            foreach (var row in rows)
            {
                ctx.Row = row;
                var key = header.GroupFields.Select(g => ReportData.Field(ctx, g.FieldName)).ToArray();
                if (lastKey == null || !key.SequenceEqual(lastKey, EqualityComparer<object>.Default)) groups.Add(new List<object>());
                groups[groups.Count - 1].Add(row);
                lastKey = key;
            }
            if (header.GroupFields.Count == 0 && groups.Count == 0) groups.Add(new List<object>());
            foreach (var group in groups)
            {
                Emit(header, group.FirstOrDefault(), group, all);
                PrintGroupLevel(owner, group, all, headers, footers, level + 1, detail);
                Emit(footer, group.LastOrDefault(), group, all);
            }
        }

        /// <summary>Prints a band for a row: every visible control with its text worked out.</summary>
        void Emit(Band band, object row, IList<object> group, IList<object> all)
        {
            if (band == null || !band.Visible) return;
            var printArgs = new PrintEventArgs();
            currentRow = row;
            band.RaiseBeforePrint(printArgs);
            if (printArgs.Cancel || !band.Visible) return;
            var rendered = new RenderedBand { Kind = band.BandKind, Height = band.HeightF };
            foreach (var control in band.Controls) Render(control, 0, 0, row, group, all, rendered);
            // A band is only as tall as its own height and its controls' set bounds, since no
            // control grows to fit its text here. In DevExpress a label's CanGrow, which is on by
            // default, lets it grow taller for long text.
            if (rendered.Items.Count > 0) rendered.Height = Math.Max(rendered.Height, rendered.Items.Max(i => i.Bounds.Bottom));
            Bands.Add(rendered);
        }

        /// <summary>The row the band being printed shows (report code may read it in BeforePrint).</summary>
        internal object currentRow;

        void Render(XRControl control, float ox, float oy, object row, IList<object> group, IList<object> all, RenderedBand band)
        {
            if (!control.Visible) return;
            var bounds = new RectangleF(ox + control.LocationFloat.X, oy + control.LocationFloat.Y, control.SizeF.Width, control.SizeF.Height);
            if (control is XRTable table)
            {
                RenderTable(table, bounds, row, group, all, band);
                return;
            }
            if (control is XRPivotGrid pivot)
            {
                control.RaiseBeforePrint(new PrintEventArgs());
                RenderPivot(pivot, bounds, band);
                return;
            }
            var value = Value(control, row, group, all, out bool bound);
            var args = new PrintEventArgs();
            if (bound) control.Text = value is string s0 ? s0 : Text(control, value);
            control.RaiseBeforePrint(args);
            if (!args.Cancel && control.Visible)
            {
                var item = Item(control, bounds);
                item.Value = bound ? value : control.Text;
                item.Text = control.Text ?? "";
                item.IsNumber = bound && ReportData.IsNumber(value);
                if (control is XRPictureBox pic) item.Image = pic.Image;
                if (control is XRPageInfo pi)
                {
                    item.PageInfo = pi.PageInfo;
                    item.PageInfoFormat = pi.Format ?? pi.TextFormatString;
                    if (pi.PageInfo == PageInfo.DateTime) item.Text = ReportData.Format(DateTime.Now, item.PageInfoFormat);
                    else if (pi.PageInfo == PageInfo.UserName) item.Text = Environment.UserName;
                }
                if (!(control is XRPanel) || item.BackColor != Color.Empty || item.Borders != BorderSide.None) band.Items.Add(item);
                foreach (var child in control.Controls) Render(child, bounds.X, bounds.Y, row, group, all, band);
            }
        }

        void RenderTable(XRTable table, RectangleF bounds, object row, IList<object> group, IList<object> all, RenderedBand band)
        {
            var rows = table.Controls.OfType<XRTableRow>().Where(r => r.Visible).ToList();
            double totalWeight = rows.Sum(r => r.Weight <= 0 ? 1 : r.Weight);
            float y = bounds.Y;
            foreach (var r in rows)
            {
                float h = (float)(bounds.Height * (r.Weight <= 0 ? 1 : r.Weight) / totalWeight);
                var cells = r.Controls.OfType<XRTableCell>().ToList();
                double cellWeight = cells.Sum(c => c.Weight <= 0 ? 1 : c.Weight);
                float x = bounds.X;
                foreach (var cell in cells)
                {
                    float w = (float)(bounds.Width * (cell.Weight <= 0 ? 1 : cell.Weight) / cellWeight);
                    var saved = cell.LocationFloat;
                    var savedSize = cell.SizeF;
                    cell.LocationFloat = new DevExpress.Utils.PointFloat(0, 0);
                    cell.SizeF = new SizeF(w, h);
                    Render(cell, x, y, row, group, all, band);
                    cell.LocationFloat = saved;
                    cell.SizeF = savedSize;
                    x += w;
                }
                y += h;
            }
        }

        /// <summary>Prints a cross table cell by cell, its rows one under another from the control's top.</summary>
        void RenderPivot(XRPivotGrid pivot, RectangleF bounds, RenderedBand band)
        {
            var table = pivot.Compute();
            var font = pivot.Appearance.Cell.Font ?? pivot.EffectiveFont;
            float height = font.GetHeight() * 100f / 96f + 6f, y = bounds.Y;
            for (int r = 0; r < table.Cells.Length; r++)
            {
                float x = bounds.X;
                bool heading = r < table.HeaderRows || r == table.Cells.Length - 1;
                for (int c = 0; c < table.Cells[r].Length; c++)
                {
                    float w = c < table.Widths.Length ? table.Widths[c] : 100f;
                    bool isData = c < table.Columns.Length && table.Columns[c].Area == XtraPivotGrid.PivotArea.DataArea;
                    band.Items.Add(new RenderedItem
                    {
                        Bounds = new RectangleF(x, y, w, height),
                        Text = table.Cells[r][c] ?? "",
                        Value = table.Cells[r][c],
                        Font = heading ? new Font(font, FontStyle.Bold) : font,
                        Borders = BorderSide.All,
                        Alignment = isData && r >= table.HeaderRows ? TextAlignment.MiddleRight : TextAlignment.MiddleLeft,
                    });
                    x += w;
                }
                y += height;
            }
        }

        RenderedItem Item(XRControl control, RectangleF bounds)
        {
            var style = control.Style;
            return new RenderedItem
            {
                Bounds = bounds,
                Font = control.EffectiveFont,
                ForeColor = !control.ForeColor.IsEmpty ? control.ForeColor : style?.ForeColor ?? Color.Empty,
                BackColor = !control.BackColor.IsEmpty ? control.BackColor : style?.BackColor ?? Color.Empty,
                BorderColor = !control.BorderColor.IsEmpty ? control.BorderColor : style?.BorderColor ?? Color.Empty,
                Borders = control.Borders != BorderSide.None ? control.Borders : style?.Borders ?? BorderSide.None,
                Alignment = control.EffectiveAlignment,
            };
        }

        /// <summary>What a control shows for a row: its Text expression binding, else its Text data binding (or summary of it).</summary>
        object Value(XRControl control, object row, IList<object> group, IList<object> all, out bool bound)
        {
            bound = true;
            var ctx = new EvalContext { Row = row, Report = Report };
            var label = control as XRLabel;
            var summary = label?.Summary;
            bool summarize = summary != null && summary.Running != SummaryRunning.None;
            var scope = summary?.Running == SummaryRunning.Group ? group : all;
            var expression = control.ExpressionBindings.FirstOrDefault(b => b.PropertyName == "Text");
            if (expression != null && !string.IsNullOrEmpty(expression.Expression))
            {
                ctx.Scope = scope;
                var v = ReportData.Evaluate(expression.Expression, ctx);
                return summarize && !expression.Expression.TrimStart().StartsWith("sum", StringComparison.OrdinalIgnoreCase)
                    ? Summarize(summary, scope, r => ReportData.Evaluate(expression.Expression, new EvalContext { Row = r, Report = Report }))
                    : v;
            }
            var binding = control.DataBindings["Text"];
            if (binding == null) { bound = false; return null; }
            var field = binding.DataMember ?? "";
            if (binding.DataSource is Parameters.Parameter p) return p.Value;
            if (field.Contains('.') && Report.DataMember != null && field.StartsWith(Report.DataMember + ".")) field = field.Substring(Report.DataMember.Length + 1);
            if (summarize) return Summarize(summary, scope, r => ReportData.Field(new EvalContext { Row = r, Report = Report }, field));
            return ReportData.Field(ctx, field);
        }

        static object Summarize(XRSummary summary, IList<object> rows, Func<object, object> value)
        {
            var values = rows.Select(value).Where(v => v != null).ToList();
            switch (summary.Func)
            {
                case SummaryFunc.Count: return values.Count;
                case SummaryFunc.DCount: return values.Distinct().Count();
                case SummaryFunc.RecordNumber: return rows.Count;
                case SummaryFunc.Avg: return values.Count == 0 ? (object)null : values.Average(ReportData.ToDecimal);
                case SummaryFunc.Min: return values.Count == 0 ? null : values.OrderBy(v => v, Comparer<object>.Create(ExpressionParser.CompareValues)).First();
                case SummaryFunc.Max: return values.Count == 0 ? null : values.OrderBy(v => v, Comparer<object>.Create(ExpressionParser.CompareValues)).Last();
                default: return values.Where(ReportData.IsNumber).Sum(ReportData.ToDecimal);
            }
        }

        /// <summary>A value as the control shows it: by the summary's, the binding's or the control's format.</summary>
        static string Text(XRControl control, object value)
        {
            var label = control as XRLabel;
            string format = label?.Summary != null && label.Summary.Running != SummaryRunning.None && !string.IsNullOrEmpty(label.Summary.FormatString)
                ? label.Summary.FormatString
                : !string.IsNullOrEmpty(control.DataBindings["Text"]?.FormatString) ? control.DataBindings["Text"].FormatString : control.TextFormatString;
            return ReportData.Format(value, format);
        }

        /// <summary>The bands cut into pages: page header on each page, page footer at each page's foot.</summary>
        public List<List<RenderedBand>> Pages()
        {
            float height = PageSize.Height - Margins.Top - Margins.Bottom;
            // The page header is worked out once, for the first row, and the same rendered copy is
            // placed on every page. DevExpress prints the page header afresh for each page.
            var pageHeader = Bands.FirstOrDefault(b => b.Kind == BandKind.PageHeader);
            var pageFooter = Bands.LastOrDefault(b => b.Kind == BandKind.PageFooter);
            // Top and bottom margin bands are rendered but left out of every page, so they are
            // never drawn here. DevExpress prints them at the top and bottom of each page.
            var body = Bands.Where(b => b.Kind != BandKind.PageHeader && b.Kind != BandKind.PageFooter && b.Kind != BandKind.TopMargin && b.Kind != BandKind.BottomMargin).ToList();
            var pages = new List<List<RenderedBand>>();
            List<RenderedBand> page = null;
            float used = 0, reserved = pageFooter?.Height ?? 0;
            foreach (var band in body)
            {
                // A band that does not fit moves whole to the next page and is never split. If it
                // stays alone on a page, it overruns that page. DevExpress can split a band across
                // pages unless it is kept together.
                if (page == null || (used + band.Height + reserved > height && page.Count > (pageHeader == null ? 0 : 1)))
                {
                    // The page footer is added straight after the page's last band, and DrawPage
                    // stacks bands one under another, so the footer is drawn just below the
                    // content. DevExpress pins the page footer to the foot of the page.
                    if (page != null && pageFooter != null) page.Add(pageFooter);
                    page = new List<RenderedBand>();
                    pages.Add(page);
                    used = 0;
                    if (pageHeader != null) { page.Add(pageHeader); used += pageHeader.Height; }
                }
                page.Add(band);
                used += band.Height;
            }
            if (page == null) { page = new List<RenderedBand>(); pages.Add(page); if (pageHeader != null) page.Add(pageHeader); }
            if (pageFooter != null) page.Add(pageFooter);
            return pages;
        }

        /// <summary>Draws one page at the given scale (report units to the graphics' units).</summary>
        public void DrawPage(Graphics g, List<RenderedBand> page, int number, int count, float scale, PointF origin)
        {
            float y = origin.Y + Margins.Top * scale;
            foreach (var band in page)
            {
                foreach (var item in band.Items) DrawItem(g, item, origin.X + Margins.Left * scale, y, scale, number, count);
                y += band.Height * scale;
            }
        }

        static void DrawItem(Graphics g, RenderedItem item, float x, float y, float scale, int page, int count)
        {
            var r = new RectangleF(x + item.Bounds.X * scale, y + item.Bounds.Y * scale, item.Bounds.Width * scale, item.Bounds.Height * scale);
            if (!item.BackColor.IsEmpty && item.BackColor.A > 0) using (var b = new SolidBrush(item.BackColor)) g.FillRectangle(b, r);
            if (item.Image != null) g.DrawImage(item.Image, r);
            var text = item.TextOn(page, count);
            if (!string.IsNullOrEmpty(text))
            {
                using (var font = new Font(item.Font.FontFamily, Math.Max(1f, item.Font.SizeInPoints * scale * 100f / 72f), item.Font.Style, GraphicsUnit.Pixel))
                using (var brush = new SolidBrush(item.ForeColor.IsEmpty ? Color.Black : item.ForeColor))
                using (var format = Format(item.Alignment))
                    g.DrawString(text, font, brush, r, format);
            }
            if (item.Borders != BorderSide.None)
                using (var pen = new Pen(item.BorderColor.IsEmpty ? Color.Black : item.BorderColor))
                {
                    if ((item.Borders & BorderSide.Left) != 0) g.DrawLine(pen, r.Left, r.Top, r.Left, r.Bottom);
                    if ((item.Borders & BorderSide.Top) != 0) g.DrawLine(pen, r.Left, r.Top, r.Right, r.Top);
                    if ((item.Borders & BorderSide.Right) != 0) g.DrawLine(pen, r.Right, r.Top, r.Right, r.Bottom);
                    if ((item.Borders & BorderSide.Bottom) != 0) g.DrawLine(pen, r.Left, r.Bottom, r.Right, r.Bottom);
                }
        }

        internal static StringFormat Format(TextAlignment a)
        {
            var f = new StringFormat();
            string n = a.ToString();
            f.Alignment = n.EndsWith("Center") ? StringAlignment.Center : n.EndsWith("Right") ? StringAlignment.Far : StringAlignment.Near;
            f.LineAlignment = n.StartsWith("Middle") ? StringAlignment.Center : n.StartsWith("Bottom") ? StringAlignment.Far : StringAlignment.Near;
            return f;
        }
    }
}
