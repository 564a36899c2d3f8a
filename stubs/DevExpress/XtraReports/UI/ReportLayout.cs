// Part of the DevExpress.XtraReports stand-in: a report's layout file. SaveLayout writes the bands,
// their controls (kind, name, text, place, size, font, alignment, borders, bindings, summaries),
// calculated fields and parameters as XML; LoadLayout puts them back in place of the report's own.
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using DevExpress.Utils;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.Parameters;

namespace DevExpress.XtraReports.UI
{
    internal static class ReportLayout
    {
        static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

        public static void Save(XtraReport report, Stream stream)
        {
            // The root is a Report element with these attributes, while DevExpress writes its
            // layout XML under an XtraReportsLayoutSerializer root, so layout files do not pass
            // between this stub and DevExpress.
            var root = new XElement("Report",
                new XAttribute("Name", report.Name ?? ""),
                new XAttribute("DataMember", report.DataMember ?? ""),
                new XAttribute("Landscape", report.Landscape),
                new XAttribute("PaperKind", report.PaperKind),
                new XAttribute("PageWidth", report.PageWidth),
                new XAttribute("PageHeight", report.PageHeight),
                new XAttribute("Margins", string.Join(",", report.Margins.Left, report.Margins.Right, report.Margins.Top, report.Margins.Bottom)),
                report.Bands.Select(SaveControl),
                report.CalculatedFields.Select(f => new XElement("CalculatedField", new XAttribute("Name", f.Name ?? ""),
                    new XAttribute("Expression", f.Expression ?? ""), new XAttribute("DataMember", f.DataMember ?? ""))),
                report.Parameters.Select(p => new XElement("Parameter", new XAttribute("Name", p.Name ?? ""),
                    new XAttribute("Type", p.Type?.FullName ?? "System.String"), new XAttribute("Visible", p.Visible),
                    new XAttribute("Value", Convert.ToString(p.Value, Inv) ?? ""))));
            root.Save(stream);
        }

        static XElement SaveControl(XRControl c)
        {
            // Only the properties listed in this method are stored. Colors, padding and the other
            // appearance settings that a DevExpress layout keeps are not written, so a loaded
            // control has its defaults for them.
            var e = new XElement("Control",
                new XAttribute("Type", c.GetType().Name),
                new XAttribute("Name", c.Name ?? ""),
                new XAttribute("Text", c.Text ?? ""),
                new XAttribute("Visible", c.Visible),
                new XAttribute("Location", F(c.LocationFloat.X) + "," + F(c.LocationFloat.Y)),
                new XAttribute("Size", F(c.SizeF.Width) + "," + F(c.SizeF.Height)),
                new XAttribute("TextAlignment", c.TextAlignment),
                new XAttribute("Borders", c.Borders),
                new XAttribute("TextFormatString", c.TextFormatString ?? ""));
            if (c.Font != null) e.Add(new XAttribute("Font", c.Font.FontFamily.Name + "," + F(c.Font.Size) + "," + c.Font.Style));
            if (c is XRTableCell cell) e.Add(new XAttribute("Weight", cell.Weight.ToString(Inv)));
            if (c is XRTableRow row) e.Add(new XAttribute("Weight", row.Weight.ToString(Inv)));
            if (c is XRPageInfo pi) e.Add(new XAttribute("PageInfo", pi.PageInfo), new XAttribute("Format", pi.Format ?? ""));
            if (c is XRLabel l && l.Summary != null && l.Summary.Running != SummaryRunning.None)
                e.Add(new XElement("Summary", new XAttribute("Running", l.Summary.Running), new XAttribute("Func", l.Summary.Func), new XAttribute("FormatString", l.Summary.FormatString ?? "")));
            if (c is Band band) e.Add(new XAttribute("PageBreak", band.PageBreak));
            if (c is GroupHeaderBand gh) e.Add(new XAttribute("Level", gh.Level), gh.GroupFields.Select(g => GroupFieldElement("GroupField", g)));
            if (c is GroupFooterBand gf) e.Add(new XAttribute("Level", gf.Level));
            if (c is DetailBand d) e.Add(d.SortFields.Select(g => GroupFieldElement("SortField", g)));
            if (c is DetailReportBand dr) e.Add(new XAttribute("DataMember", dr.DataMember ?? ""), new XAttribute("Level", dr.Level), dr.Bands.Select(SaveControl));
            foreach (var b in c.DataBindings)
                e.Add(new XElement("Binding", new XAttribute("Property", b.PropertyName), new XAttribute("DataMember", b.DataMember ?? ""), new XAttribute("FormatString", b.FormatString ?? "")));
            foreach (var b in c.ExpressionBindings)
                e.Add(new XElement("ExpressionBinding", new XAttribute("Event", b.EventName ?? ""), new XAttribute("Property", b.PropertyName ?? ""), new XAttribute("Expression", b.Expression ?? "")));
            e.Add(c.Controls.Select(SaveControl));
            return e;
        }

        static XElement GroupFieldElement(string name, GroupField g) => new XElement(name, new XAttribute("FieldName", g.FieldName ?? ""), new XAttribute("SortOrder", g.SortOrder));
        static string F(float v) => v.ToString(Inv);

        public static void Load(XtraReport report, Stream stream)
        {
            var root = XElement.Load(stream);
            // A layout saved by DevExpress fails this check and throws, since its root element has
            // another name.
            if (root.Name != "Report") throw new InvalidDataException("Not a report layout.");
            report.DataMember = (string)root.Attribute("DataMember");
            report.Landscape = (bool?)root.Attribute("Landscape") ?? false;
            if (Enum.TryParse((string)root.Attribute("PaperKind"), out System.Drawing.Printing.PaperKind kind)) report.PaperKind = kind;
            report.PageWidth = (int?)root.Attribute("PageWidth") ?? report.PageWidth;
            report.PageHeight = (int?)root.Attribute("PageHeight") ?? report.PageHeight;
            var m = ((string)root.Attribute("Margins") ?? "").Split(',');
            if (m.Length == 4) report.Margins = new System.Drawing.Printing.Margins(int.Parse(m[0]), int.Parse(m[1]), int.Parse(m[2]), int.Parse(m[3]));
            report.Bands.Clear();
            foreach (var b in root.Elements("Control")) report.Bands.Add((Band)LoadControl(b));
            report.CalculatedFields.Clear();
            foreach (var f in root.Elements("CalculatedField"))
                report.CalculatedFields.Add(new CalculatedField((string)f.Attribute("Name"), (string)f.Attribute("Expression")) { DataMember = (string)f.Attribute("DataMember") });
            report.Parameters.Clear();
            foreach (var p in root.Elements("Parameter"))
            {
                var type = Type.GetType((string)p.Attribute("Type")) ?? typeof(string);
                var text = (string)p.Attribute("Value");
                object value = text;
                try { value = type == typeof(string) ? text : Convert.ChangeType(text, type, Inv); } catch (FormatException) { }
                report.Parameters.Add(new Parameter { Name = (string)p.Attribute("Name"), Type = type, Visible = (bool?)p.Attribute("Visible") ?? true, Value = value });
            }
        }

        static XRControl LoadControl(XElement e)
        {
            var type = typeof(XRControl).Assembly.GetType("DevExpress.XtraReports.UI." + (string)e.Attribute("Type"))
                ?? throw new InvalidDataException("Unknown report control " + (string)e.Attribute("Type"));
            var c = (XRControl)Activator.CreateInstance(type);
            c.Name = (string)e.Attribute("Name");
            c.Text = (string)e.Attribute("Text");
            c.Visible = (bool?)e.Attribute("Visible") ?? true;
            var loc = ((string)e.Attribute("Location") ?? "0,0").Split(',');
            c.LocationFloat = new PointFloat(float.Parse(loc[0], Inv), float.Parse(loc[1], Inv));
            var size = ((string)e.Attribute("Size") ?? "100,23").Split(',');
            c.SizeF = new SizeF(float.Parse(size[0], Inv), float.Parse(size[1], Inv));
            if (Enum.TryParse((string)e.Attribute("TextAlignment"), out TextAlignment ta)) c.TextAlignment = ta;
            if (Enum.TryParse((string)e.Attribute("Borders"), out BorderSide bs)) c.Borders = bs;
            c.TextFormatString = (string)e.Attribute("TextFormatString");
            var font = ((string)e.Attribute("Font"))?.Split(',');
            if (font != null && font.Length >= 3 && Enum.TryParse(string.Join(",", font.Skip(2)), out FontStyle fs))
                c.Font = new Font(font[0], float.Parse(font[1], Inv), fs);
            if (c is XRTableCell cell) cell.Weight = (double?)e.Attribute("Weight") ?? 1;
            if (c is XRTableRow row) row.Weight = (double?)e.Attribute("Weight") ?? 1;
            if (c is XRPageInfo pi)
            {
                if (Enum.TryParse((string)e.Attribute("PageInfo"), out PageInfo info)) pi.PageInfo = info;
                pi.Format = (string)e.Attribute("Format");
            }
            var summary = e.Element("Summary");
            if (summary != null && c is XRLabel l)
                l.Summary = new XRSummary((SummaryRunning)Enum.Parse(typeof(SummaryRunning), (string)summary.Attribute("Running")),
                    (SummaryFunc)Enum.Parse(typeof(SummaryFunc), (string)summary.Attribute("Func")), (string)summary.Attribute("FormatString"));
            if (c is Band band && Enum.TryParse((string)e.Attribute("PageBreak"), out PageBreak pb)) band.PageBreak = pb;
            if (c is GroupHeaderBand gh)
            {
                gh.Level = (int?)e.Attribute("Level") ?? 0;
                gh.GroupFields.AddRange(e.Elements("GroupField").Select(LoadGroupField).ToArray());
            }
            if (c is GroupFooterBand gf) gf.Level = (int?)e.Attribute("Level") ?? 0;
            if (c is DetailBand d) d.SortFields.AddRange(e.Elements("SortField").Select(LoadGroupField).ToArray());
            if (c is DetailReportBand dr)
            {
                dr.DataMember = (string)e.Attribute("DataMember");
                dr.Level = (int?)e.Attribute("Level") ?? 0;
                foreach (var b in e.Elements("Control").Where(x => typeof(Band).IsAssignableFrom(typeof(XRControl).Assembly.GetType("DevExpress.XtraReports.UI." + (string)x.Attribute("Type")))))
                    dr.Bands.Add((Band)LoadControl(b));
            }
            foreach (var b in e.Elements("Binding"))
                c.DataBindings.Add((string)b.Attribute("Property"), null, (string)b.Attribute("DataMember"), (string)b.Attribute("FormatString"));
            foreach (var b in e.Elements("ExpressionBinding"))
                c.ExpressionBindings.Add(new ExpressionBinding((string)b.Attribute("Event"), (string)b.Attribute("Property"), (string)b.Attribute("Expression")));
            if (!(c is DetailReportBand))
                foreach (var child in e.Elements("Control")) c.Controls.Add(LoadControl(child));
            return c;
        }

        static GroupField LoadGroupField(XElement e) =>
            new GroupField((string)e.Attribute("FieldName"), Enum.TryParse((string)e.Attribute("SortOrder"), out XRColumnSortOrder o) ? o : XRColumnSortOrder.Ascending);
    }
}
