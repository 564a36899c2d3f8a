// Stand-in for DevExpress.XtraReports.UI.XRPivotGrid and its fields (DevExpress WinForms suite): a
// report cross table. It groups its data source's rows by the values of its row fields and of its
// column fields and totals (sums) each data field per row group and column group, with a grand
// total row; the table is printed in its band at its place.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using DevExpress.Utils;
using DevExpress.XtraPivotGrid;
using DevExpress.XtraReports.UI.PivotGrid;

namespace DevExpress.XtraReports.UI.PivotGrid
{
    public partial class XRPivotGridField : Component
    {
        public XRPivotGridField() { }
        public XRPivotGridField(string fieldName, PivotArea area) { FieldName = fieldName; Area = area; }
        public string Name { get; set; }
        public string FieldName { get; set; }
        public string Caption { get; set; }
        public PivotArea Area { get; set; } = PivotArea.FilterArea;
        public int AreaIndex { get; set; } = -1;
        public int Width { get; set; } = 100;
        public bool Visible { get; set; } = true;
        public PivotSortOrder SortOrder { get; set; }
        public FormatInfo CellFormat { get; } = new FormatInfo();
        internal string Header => string.IsNullOrEmpty(Caption) ? FieldName : Caption;
    }

    public partial class XRPivotGridAppearances
    {
        public AppearanceObject Cell { get; } = new AppearanceObject();
        public AppearanceObject CustomTotalCell { get; } = new AppearanceObject();
        public AppearanceObject FieldHeader { get; } = new AppearanceObject();
        public AppearanceObject FieldValue { get; } = new AppearanceObject();
        public AppearanceObject FieldValueGrandTotal { get; } = new AppearanceObject();
        public AppearanceObject FieldValueTotal { get; } = new AppearanceObject();
        public AppearanceObject FilterSeparator { get; } = new AppearanceObject();
        public AppearanceObject GrandTotalCell { get; } = new AppearanceObject();
        public AppearanceObject HeaderGroupLine { get; } = new AppearanceObject();
        public AppearanceObject Lines { get; } = new AppearanceObject();
        public AppearanceObject TotalCell { get; } = new AppearanceObject();
    }

    public partial class XRPivotGridOptionsPrint
    {
        public DefaultBoolean PrintColumnHeaders { get; set; }
        public DefaultBoolean PrintDataHeaders { get; set; }
        public DefaultBoolean PrintFilterHeaders { get; set; }
        public DefaultBoolean PrintRowHeaders { get; set; }
        public bool PrintHeadersOnEveryPage { get; set; }
    }

    public partial class XRPivotGridOptionsChartDataSource
    {
        public int UpdateDelay { get; set; }
    }

    public partial class XRPivotGridFieldCollection : System.Collections.ObjectModel.Collection<XRPivotGridField>
    {
        public void AddRange(XRPivotGridField[] fields) { foreach (var f in fields) Add(f); }
    }
}

namespace DevExpress.XtraReports.UI
{
    /// <summary>A cross table of its data source, totalled by its row and column fields.</summary>
    public partial class XRPivotGrid : XRControl
    {
        public object DataSource { get; set; }
        public string DataMember { get; set; }
        public XRPivotGridFieldCollection Fields { get; } = new XRPivotGridFieldCollection();
        public XRPivotGridAppearances Appearance { get; } = new XRPivotGridAppearances();
        public XRPivotGridOptionsPrint OptionsPrint { get; } = new XRPivotGridOptionsPrint();
        public XRPivotGridOptionsChartDataSource OptionsChartDataSource { get; } = new XRPivotGridOptionsChartDataSource();

        /// <summary>Widens each field to its longest printed value.</summary>
        public void BestFit()
        {
            var table = Compute();
            for (int c = 0; c < table.Widths.Length; c++)
            {
                var font = Appearance.Cell.Font ?? EffectiveFont;
                int width = table.Cells.Max(r => c < r.Length ? System.Windows.Forms.TextRenderer.MeasureText(r[c] ?? "", font).Width + 6 : 0);
                if (table.Columns[c] != null) table.Columns[c].Width = Math.Max(20, width);
            }
        }

        internal sealed class Table
        {
            public string[][] Cells;
            public XRPivotGridField[] Columns;
            public int[] Widths;
            public int HeaderRows;
        }

        static List<XRPivotGridField> InArea(IEnumerable<XRPivotGridField> fields, PivotArea area) =>
            fields.Where(f => f.Visible && f.Area == area).Select((f, i) => new { f, i })
                  .OrderBy(x => x.f.AreaIndex < 0 ? int.MaxValue : x.f.AreaIndex).ThenBy(x => x.i).Select(x => x.f).ToList();

        /// <summary>The printed table: a header row (row field captions, then per column group the data field captions),
        /// a row per row group with its totals per column group, and a grand total row.</summary>
        internal Table Compute()
        {
            var rows = ReportData.Rows(DataSource, DataMember);
            var rowFields = InArea(Fields, PivotArea.RowArea);
            var colFields = InArea(Fields, PivotArea.ColumnArea);
            var dataFields = InArea(Fields, PivotArea.DataArea);
            Func<object, IEnumerable<XRPivotGridField>, string> key = (r, fs) => string.Join("\u0001", fs.Select(f => Convert.ToString(ReportData.FieldValue(r, f.FieldName))));
            // Row groups and column groups are sorted by their joined text keys with the current
            // culture, so numbers and dates sort as text ("10" before "9"). DevExpress instead
            // sorts each field by its values.
            var rowGroups = rows.GroupBy(r => key(r, rowFields)).OrderBy(g => g.Key, StringComparer.CurrentCulture).ToList();
            var colGroups = colFields.Count == 0 ? new List<string> { "" } : rows.Select(r => key(r, colFields)).Distinct().OrderBy(k => k, StringComparer.CurrentCulture).ToList();
            // Only the first row field's Descending order is used here, and it reverses the whole
            // list of row groups. The column fields' SortOrder is ignored. DevExpress sorts each
            // row and column field by its own SortOrder.
            if (rowFields.Count > 0 && rowFields[0].SortOrder == PivotSortOrder.Descending) rowGroups.Reverse();

            var header = new List<string>();
            var columns = new List<XRPivotGridField>();
            foreach (var f in rowFields) { header.Add(f.Header); columns.Add(f); }
            foreach (var cg in colGroups)
                foreach (var d in dataFields)
                {
                    header.Add(colFields.Count == 0 ? d.Header : cg.Replace("\u0001", " | ") + " - " + d.Header);
                    columns.Add(d);
                }
            var cells = new List<string[]> { header.ToArray() };
            // Each distinct combination of row field values gets one flat line, with no subtotal
            // lines for outer row or column fields. The DevExpress pivot grid prints such totals
            // by default.
            foreach (var g in rowGroups)
            {
                var line = new List<string>();
                var first = g.First();
                foreach (var f in rowFields) line.Add(Convert.ToString(ReportData.FieldValue(first, f.FieldName)));
                foreach (var cg in colGroups)
                    foreach (var d in dataFields)
                        line.Add(Total(d, g.Where(r => colFields.Count == 0 || key(r, colFields) == cg)));
                cells.Add(line.ToArray());
            }
            var total = new List<string>();
            foreach (var f in rowFields) total.Add(total.Count == 0 ? "Grand Total" : "");
            foreach (var cg in colGroups)
                foreach (var d in dataFields)
                    total.Add(Total(d, rows.Where(r => colFields.Count == 0 || key(r, colFields) == cg)));
            cells.Add(total.ToArray());
            return new Table { Cells = cells.ToArray(), Columns = columns.ToArray(), Widths = columns.Select(c => c.Width).ToArray(), HeaderRows = 1 };
        }

        static string Total(XRPivotGridField field, IEnumerable<object> rows)
        {
            object result = rows.Select(r => ReportData.FieldValue(r, field.FieldName)).Where(ReportData.IsNumber).Sum(ReportData.ToDecimal);
            return field.CellFormat.GetDisplayText(result);
        }
    }
}
