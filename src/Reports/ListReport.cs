using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.Parameters;
using DevExpress.XtraReports.UI;

namespace BelteTix.Reports
{
    /// <summary>
    /// The printed list the report filters fill: a title, the filter's values as parameters under it,
    /// a caption row, one row of cells bound to the fields of each data row, optional groups and a
    /// total row; the first company's logo in the header when the filter adds a "Logo" parameter of 1.
    /// Each report names its title, parameters and columns; the filters set DataSource (and may load a
    /// layout saved by the report designer instead).
    /// </summary>
    public abstract class ListReport : XtraReport
    {
        protected readonly ReportHeaderBand ReportHeader = new ReportHeaderBand { Name = "ReportHeader", HeightF = 60f };
        protected readonly PageHeaderBand PageHeader = new PageHeaderBand { Name = "PageHeader", HeightF = 22f };
        protected readonly DetailBand Detail = new DetailBand { Name = "Detail", HeightF = 20f };
        protected readonly ReportFooterBand ReportFooter = new ReportFooterBand { Name = "ReportFooter", HeightF = 22f };
        protected readonly XRLabel TitleLabel = new XRLabel { Name = "titleLabel", Font = new Font("Tahoma", 12f, FontStyle.Bold), SizeF = new SizeF(500f, 25f) };
        readonly XRPictureBox logo = new XRPictureBox { Name = "logoPictureBox", Visible = false, SizeF = new SizeF(120f, 50f) };
        readonly XRTable captions = Table("captionTable"), cells = Table("detailTable"), totals = Table("totalTable");
        int groups;
        float headerLines;

        protected ListReport(string title)
        {
            Name = GetType().Name;
            DisplayName = title;
            TitleLabel.Text = title;
            Bands.AddRange(new Band[] { ReportHeader, PageHeader, Detail, ReportFooter });
            ReportHeader.Controls.AddRange(new XRControl[] { TitleLabel, logo });
            PageHeader.Controls.Add(captions);
            Detail.Controls.Add(cells);
            ReportFooter.Controls.Add(totals);
            captions.Font = new Font("Tahoma", 8f, FontStyle.Bold);
            totals.Font = new Font("Tahoma", 8f, FontStyle.Bold);
            ReportHeader.BeforePrint += (s, e) => ShowLogo();
        }

        static XRTable Table(string name)
        {
            var table = new XRTable { Name = name, Font = new Font("Tahoma", 8f), Borders = BorderSide.Bottom };
            table.Rows.Add(new XRTableRow { Name = name + "Row" });
            return table;
        }

        float Width => Landscape ? 900f : 650f;

        void Fit()
        {
            Landscape = captions.Rows[0].Cells.Count > 9;
            foreach (var t in new[] { captions, cells, totals })
                t.SizeF = new SizeF(Width, 20f);
            logo.LocationFloat = new DevExpress.Utils.PointFloat(Width - logo.WidthF, 0f);
        }

        /// <summary>A column: its caption, the cell bound to the field (with its format), and, when
        /// totalled, its sum in the total row. Answers the detail cell.</summary>
        protected XRTableCell Column(string field, string caption, string format = null, bool total = false, double weight = 1)
        {
            captions.Rows[0].Cells.Add(new XRTableCell { Name = "caption" + field, Text = caption, Weight = weight });
            var cell = new XRTableCell { Name = "cell" + field, Weight = weight };
            cell.DataBindings.Add("Text", null, field, format == null ? "" : "{0:" + format + "}");
            cells.Rows[0].Cells.Add(cell);
            var sum = new XRTableCell { Name = "total" + field, Weight = weight };
            if (total)
            {
                sum.DataBindings.Add("Text", null, field);
                sum.Summary = new XRSummary(SummaryRunning.Report, SummaryFunc.Sum, "{0:" + (format ?? "n2") + "}");
            }
            totals.Rows[0].Cells.Add(sum);
            Fit();
            return cell;
        }

        /// <summary>A value the filter passes (a period, a name): a parameter shown under the title as
        /// "caption: value".</summary>
        protected Parameter Parameter(string name, string caption)
        {
            var parameter = new Parameter { Name = name, Description = caption, Visible = false };
            Parameters.Add(parameter);
            var label = new XRLabel { Name = name + "Label", SizeF = new SizeF(400f, 18f), LocationFloat = new DevExpress.Utils.PointFloat(0f, 28f + headerLines * 18f) };
            label.ExpressionBindings.Add(new ExpressionBinding("Text", "Iif(IsNullOrEmpty(?" + name + "), '', '" + caption + ": ' + ?" + name + ")"));
            ReportHeader.Controls.Add(label);
            headerLines++;
            ReportHeader.HeightF = Math.Max(ReportHeader.HeightF, 32f + headerLines * 18f);
            return parameter;
        }

        /// <summary>Groups the rows by a field: a header line with the caption and the value before each group.</summary>
        protected GroupHeaderBand Group(string field, string caption)
        {
            var band = new GroupHeaderBand { Name = "GroupHeader" + (++groups), Level = groups - 1, HeightF = 20f };
            band.GroupFields.Add(new GroupField(field));
            var label = new XRLabel { Name = "group" + field, SizeF = new SizeF(400f, 18f), Font = new Font("Tahoma", 8f, FontStyle.Bold) };
            label.ExpressionBindings.Add(new ExpressionBinding("Text", "'" + caption + ": ' + [" + field + "]"));
            band.Controls.Add(label);
            Bands.Add(band);
            return band;
        }

        /// <summary>A list of each row's own rows (its member) printed under the row: the captions, then a
        /// row of cells for each. Answers the band.</summary>
        protected DetailReportBand Lines(string member, int level, params (string Field, string Caption, string Format)[] columns)
        {
            var band = new DetailReportBand { Name = "Detail" + member, DataMember = member, Level = level };
            var head = Table(member + "Captions");
            var lines = Table(member + "Cells");
            head.Font = new Font("Tahoma", 8f, FontStyle.Bold);
            foreach (var c in columns)
            {
                head.Rows[0].Cells.Add(new XRTableCell { Name = "caption" + c.Field, Text = c.Caption });
                var cell = new XRTableCell { Name = member + c.Field };
                cell.DataBindings.Add("Text", null, c.Field, c.Format == null ? "" : "{0:" + c.Format + "}");
                lines.Rows[0].Cells.Add(cell);
            }
            foreach (var t in new[] { head, lines })
                t.SizeF = new SizeF(Width, 20f);
            lines.Borders = BorderSide.None;
            var detail = new DetailBand { Name = member + "Detail", HeightF = 20f };
            detail.Controls.Add(lines);
            var header = new ReportHeaderBand { Name = member + "Header", HeightF = 20f };
            header.Controls.Add(head);
            band.Bands.AddRange(new Band[] { detail, header });
            Bands.Add(band);
            return band;
        }

        /// <summary>The caption cell of a column (or of a column of a list under the rows).</summary>
        protected XRTableCell Caption(string field) => All(this).OfType<XRTableCell>().First(c => c.Name == "caption" + field);

        /// <summary>The control and every control and band within it.</summary>
        protected static IEnumerable<XRControl> All(XRControl control)
        {
            yield return control;
            var inner = control is XtraReportBase owner ? owner.Bands.Cast<XRControl>() : control.Controls.Cast<XRControl>();
            foreach (var c in inner.ToList())
                foreach (var x in All(c))
                    yield return x;
        }

        void ShowLogo()
        {
            logo.Visible = false;
            if (Convert.ToString(Parameters["Logo"]?.Value) != "1") return;
            var company = BelteTixMain.companyList.FirstOrDefault();
            if (company?.CompanyLogo == null || company.CompanyLogo.Length == 0) return;
            try
            {
                logo.Image = Image.FromStream(new MemoryStream(company.CompanyLogo));
                logo.Visible = true;
            }
            catch (ArgumentException) { }
        }
    }
}
