// Stand-in for the summarizing core of DevExpress.XtraPivotGrid (DevExpress WinForms suite): groups the
// data rows by the values of the row fields and of the column fields, and totals each data field
// (sum, count, average, min, max) per row group and column group, with grand totals.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using DevExpress.Data.PivotGrid;
using DevExpress.XtraGrid;

namespace DevExpress.XtraPivotGrid
{
    /// <summary>One computed cell: the data field, the row and column groups (null for grand totals).</summary>
    internal sealed class PivotCellInfo
    {
        public PivotEngine Owner;
        public PivotGridField DataField, RowField, ColumnField;
        public object[] RowKey, ColumnKey;
        public int RowIndex, ColumnIndex;
        public PivotGridValueType RowValueType, ColumnValueType;
        public object Value;
        public List<int> Rows;

        public object GetFieldValue(PivotGridField field)
        {
            int i = Owner.RowFields.IndexOf(field);
            if (i >= 0) return RowKey != null && i < RowKey.Length ? RowKey[i] : null;
            i = Owner.ColumnFields.IndexOf(field);
            return i >= 0 && ColumnKey != null && i < ColumnKey.Length ? ColumnKey[i] : null;
        }
    }

    internal sealed class PivotEngine
    {
        readonly PivotGridControl grid;
        IList list;
        PropertyDescriptorCollection props;
        public List<PivotGridField> RowFields, ColumnFields, DataFields;
        public List<object[]> RowKeys = new List<object[]>(), ColumnKeys = new List<object[]>();
        readonly Dictionary<string, List<int>> groups = new Dictionary<string, List<int>>();

        public PivotEngine(PivotGridControl grid) { this.grid = grid; }

        static List<PivotGridField> Area(IEnumerable<PivotGridField> fields, PivotArea area) =>
            fields.Where(f => f.Visible && f.Area == area).Select((f, i) => new { f, i }).OrderBy(x => x.f.AreaIndex < 0 ? int.MaxValue : x.f.AreaIndex).ThenBy(x => x.i).Select(x => x.f).ToList();

        /// <summary>Reads the rows and builds the row and column groups.</summary>
        public void Compute()
        {
            list = null;
            try { list = grid.DataSource == null ? null : System.Windows.Forms.ListBindingHelper.GetList(grid.DataSource, grid.DataMember) as IList; } catch (Exception) { }
            if (list == null && grid.DataSource is IEnumerable en && !(grid.DataSource is string)) list = en.Cast<object>().ToList();
            props = null;
            try { if (list != null) props = System.Windows.Forms.ListBindingHelper.GetListItemProperties(list); } catch (Exception) { }
            var fields = grid.Fields.ToList();
            RowFields = Area(fields, PivotArea.RowArea);
            ColumnFields = Area(fields, PivotArea.ColumnArea);
            DataFields = Area(fields, PivotArea.DataArea);
            groups.Clear();
            var rowKeys = new Dictionary<string, object[]>();
            var colKeys = new Dictionary<string, object[]>();
            int n = list?.Count ?? 0;
            for (int i = 0; i < n; i++)
            {
                var rk = RowFields.Select(f => GroupValue(i, f)).ToArray();
                var ck = ColumnFields.Select(f => GroupValue(i, f)).ToArray();
                string rs = KeyText(rk), cs = KeyText(ck);
                rowKeys[rs] = rk;
                colKeys[cs] = ck;
                // Rows are filed only under their full row key and full column key, plus the three
                // grand-total keys. Unlike the DevExpress pivot grid, there are no subtotals for
                // the values of an outer row or column field. RowsOf with a partial key finds no
                // group and gives an empty list.
                Add(rs + "\u0001" + cs, i);
                Add(rs + "\u0001*", i);
                Add("*\u0001" + cs, i);
                Add("*\u0001*", i);
            }
            RowKeys = Sorted(rowKeys.Values, RowFields);
            ColumnKeys = Sorted(colKeys.Values, ColumnFields);
            if (RowFields.Count == 0) RowKeys = new List<object[]> { new object[0] };
            if (ColumnFields.Count == 0) ColumnKeys = new List<object[]> { new object[0] };
        }

        void Add(string key, int row)
        {
            if (!groups.TryGetValue(key, out var l)) groups[key] = l = new List<int>();
            l.Add(row);
        }

        static string KeyText(object[] key) => string.Join("\u0002", key.Select(v => v == null ? "\u0000" : v.GetType().Name + ":" + Convert.ToString(v, CultureInfo.InvariantCulture)));

        List<object[]> Sorted(IEnumerable<object[]> keys, List<PivotGridField> fields)
        {
            var l = keys.ToList();
            l.Sort((a, b) =>
            {
                for (int k = 0; k < fields.Count; k++)
                {
                    var f = fields[k];
                    if (f.SortMode == PivotSortMode.None) continue;
                    int c = GridExpression.Compare(a[k], b[k]);
                    if (f.SortMode == PivotSortMode.Custom)
                    {
                        var e = new PivotGridCustomFieldSortEventArgs(f, a[k], b[k], c);
                        grid.RaiseCustomFieldSort(e);
                        if (e.Handled) c = e.Result;
                    }
                    if (f.SortOrder == PivotSortOrder.Descending) c = -c;
                    if (c != 0) return c;
                }
                return 0;
            });
            return l;
        }

        /// <summary>A field's value in a data row, grouped by its GroupInterval.</summary>
        object GroupValue(int row, PivotGridField f)
        {
            var v = FieldValue(row, f);
            if (!(v is DateTime d)) return v;
            // A value that is not a DateTime, or a date under any interval not listed here, is
            // grouped as it stands. DevExpress also has non-date intervals, such as Alphabetical,
            // which groups strings by their first letter. Those have no effect in this stub.
            switch (f.GroupInterval)
            {
                case PivotGroupInterval.Date: return d.Date;
                case PivotGroupInterval.DateDay: return d.Day;
                case PivotGroupInterval.DateMonth: return d.Month;
                case PivotGroupInterval.DateYear: return d.Year;
                case PivotGroupInterval.DateQuarter: return (d.Month - 1) / 3 + 1;
                case PivotGroupInterval.DateDayOfWeek: return d.DayOfWeek;
                case PivotGroupInterval.DateDayOfYear: return d.DayOfYear;
                default: return v;
            }
        }

        /// <summary>A field's value in a data row: the bound property, or the unbound expression or handler.</summary>
        public object FieldValue(int row, PivotGridField f)
        {
            if (f.IsUnbound)
            {
                if (!string.IsNullOrWhiteSpace(f.UnboundExpression))
                {
                    try { return GridExpression.Parse(f.UnboundExpression).Evaluate(n => RawValue(row, n)); }
                    catch (FormatException) { return null; }
                }
                var e = new CustomFieldDataEventArgs(f, row, RawValue);
                grid.RaiseCustomUnboundFieldData(e);
                return e.Value;
            }
            return RawValue(row, f.FieldName);
        }

        /// <summary>The value of a named property (or another field's value) of a data row.</summary>
        public object RawValue(int row, string name)
        {
            if (list == null || row < 0 || row >= list.Count || string.IsNullOrEmpty(name)) return null;
            var item = list[row];
            var p = props?.Find(name, true) ?? (item == null ? null : TypeDescriptor.GetProperties(item).Find(name, true));
            if (p == null)
            {
                var other = grid.Fields.FirstOrDefault(x => x.IsUnbound && (x.UnboundFieldName == name || x.Name == name || x.FieldName == name));
                return other != null ? FieldValue(row, other) : null;
            }
            var v = p.GetValue(item);
            return v is DBNull ? null : v;
        }

        public object Row(int index) => list != null && index >= 0 && index < list.Count ? list[index] : null;

        /// <summary>The rows of a row group and column group (null key: all rows).</summary>
        public List<int> RowsOf(object[] rowKey, object[] colKey) =>
            groups.TryGetValue((rowKey == null ? "*" : KeyText(rowKey)) + "\u0001" + (colKey == null ? "*" : KeyText(colKey)), out var l) ? l : new List<int>();

        /// <summary>The cell of a data field at a row and column group, with its summary.</summary>
        public PivotCellInfo Cell(PivotGridField data, object[] rowKey, int rowIndex, object[] colKey, int colIndex)
        {
            var cell = new PivotCellInfo
            {
                Owner = this, DataField = data, RowKey = rowKey, ColumnKey = colKey, RowIndex = rowIndex, ColumnIndex = colIndex,
                RowField = rowKey == null || RowFields.Count == 0 ? null : RowFields.Last(),
                ColumnField = colKey == null || ColumnFields.Count == 0 ? null : ColumnFields.Last(),
                RowValueType = rowKey == null ? PivotGridValueType.GrandTotal : PivotGridValueType.Value,
                ColumnValueType = colKey == null ? PivotGridValueType.GrandTotal : PivotGridValueType.Value,
            };
            cell.Rows = RowsOf(RowFields.Count == 0 ? null : rowKey, ColumnFields.Count == 0 ? null : colKey);
            // Only a Custom summary type raises CustomSummary. The handler's CustomValue becomes
            // the cell value as given, and it stays null if the handler sets nothing.
            if (data.SummaryType == PivotSummaryType.Custom)
            {
                var e = new PivotGridCustomSummaryEventArgs(cell);
                grid.RaiseCustomSummary(e);
                cell.Value = e.CustomValue;
            }
            else cell.Value = Summary(data, cell.Rows);
            return cell;
        }

        object Summary(PivotGridField f, List<int> rows)
        {
            if (rows.Count == 0) return null;
            var values = rows.Select(r => FieldValue(r, f)).Where(v => !GridExpression.IsNull(v)).ToList();
            switch (f.SummaryType)
            {
                case PivotSummaryType.Count: return values.Count;
                case PivotSummaryType.Min: return values.Count == 0 ? null : values.Aggregate((a, b) => GridExpression.Compare(a, b) <= 0 ? a : b);
                case PivotSummaryType.Max: return values.Count == 0 ? null : values.Aggregate((a, b) => GridExpression.Compare(a, b) >= 0 ? a : b);
                case PivotSummaryType.Average: return values.Count == 0 ? (object)null : values.Average(v => GridExpression.ToDecimal(v));
                case PivotSummaryType.StdDev:
                case PivotSummaryType.StdDevp:
                case PivotSummaryType.Var:
                case PivotSummaryType.Varp:
                    {
                        if (values.Count == 0) return null;
                        var xs = values.Select(v => (double)GridExpression.ToDecimal(v)).ToList();
                        double mean = xs.Average();
                        bool sample = f.SummaryType == PivotSummaryType.StdDev || f.SummaryType == PivotSummaryType.Var;
                        int div = sample ? xs.Count - 1 : xs.Count;
                        if (div <= 0) return null;
                        double var = xs.Sum(x => (x - mean) * (x - mean)) / div;
                        return f.SummaryType == PivotSummaryType.StdDev || f.SummaryType == PivotSummaryType.StdDevp ? Math.Sqrt(var) : var;
                    }
                default:
                    if (values.Count > 0 && !values.All(GridExpression.IsNumber)) return values.Count;
                    return values.Sum(v => GridExpression.ToDecimal(v));
            }
        }
    }
}
