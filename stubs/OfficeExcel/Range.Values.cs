// Stand-in for Microsoft.Office.Interop.Excel.Range: cell values. One cell gives its value, a
// block gives a 1-based object[,]; numbers come back as double, dates as DateTime from Value and
// as serial numbers from Value2, empty cells as null.
using System;
using ClosedXML.Excel;

namespace Microsoft.Office.Interop.Excel
{
    public partial class Range
    {
        public dynamic Value2
        {
            get => Read(true);
            set => Write(value);
        }

        /// <summary>Value = x fills the range; Value[XlRangeValueDataType] reads it (dates as DateTime).</summary>
        public dynamic Value
        {
            // Reading Value gives a RangeValue wrapper, not the cell values that Excel returns.
            // Only its indexer and ToString reach the data.
            get => new RangeValue(this);
            set => Write(value);
        }

        /// <summary>
        /// RangeValueDataType is ignored, so Excel's XML forms of the value are never produced.
        /// </summary>
        public dynamic get_Value(object RangeValueDataType = null) => Read(false);

        public void set_Value(object RangeValueDataType = null, object value = null) => Write(value);

        /// <summary>What the top-left cell shows, formatted.</summary>
        public dynamic Text => Sheet.Cell(Row, Column).GetFormattedString();

        public dynamic Formula
        {
            get => Sheet.Cell(Row, Column).HasFormula ? "=" + Sheet.Cell(Row, Column).FormulaA1 : Read(false)?.ToString() ?? "";
            set => Write(value);
        }

        public dynamic ClearContents()
        {
            Edit(() => XL.Clear(XLClearOptions.Contents));
            return true;
        }

        public dynamic Clear()
        {
            Edit(() => XL.Clear());
            return true;
        }

        internal object Read(bool serialDates)
        {
            lock (Shown.Gate)
                return ReadCells(serialDates);
        }

        private object ReadCells(bool serialDates)
        {
            if (RowCount == 1 && ColumnCount == 1)
                return FromCell(Sheet.Cell(Row, Column), serialDates);
            var values = (object[,])Array.CreateInstance(typeof(object), new[] { RowCount, ColumnCount }, new[] { 1, 1 });
            foreach (var cell in Sheet.Range(Row, Column, LastRow, LastColumn).CellsUsed())
                values[cell.Address.RowNumber - Row + 1, cell.Address.ColumnNumber - Column + 1] = FromCell(cell, serialDates);
            return values;
        }

        /// <summary>A single value fills every cell; an array fills the block from its top-left.</summary>
        internal void Write(object value) => Edit(() => WriteCells(value));

        private void WriteCells(object value)
        {
            if (value is Array array && array.Rank == 2)
            {
                int r0 = array.GetLowerBound(0), c0 = array.GetLowerBound(1);
                // Cells past the end of a smaller array are left unchanged, while Excel writes
                // #N/A into them.
                int rows = Math.Min(RowCount, array.GetLength(0)), columns = Math.Min(ColumnCount, array.GetLength(1));
                for (int r = 0; r < rows; r++)
                    for (int c = 0; c < columns; c++)
                        ToCell(Sheet.Cell(Row + r, Column + c), array.GetValue(r0 + r, c0 + c));
            }
            else if (value is Array line && line.Rank == 1)
            {
                int c0 = line.GetLowerBound(0);
                for (int r = Row; r <= LastRow; r++)
                    for (int c = 0; c < Math.Min(ColumnCount, line.Length); c++)
                        ToCell(Sheet.Cell(r, Column + c), line.GetValue(c0 + c));
            }
            else
            {
                for (int r = Row; r <= LastRow; r++)
                    for (int c = Column; c <= LastColumn; c++)
                        ToCell(Sheet.Cell(r, c), value);
            }
        }

        internal static object FromCell(IXLCell cell, bool serialDates)
        {
            XLCellValue v;
            try { v = cell.Value; }
            catch (Exception) { v = cell.CachedValue; }
            switch (v.Type)
            {
                case XLDataType.Blank: return null;
                case XLDataType.Boolean: return v.GetBoolean();
                case XLDataType.Number: return v.GetNumber();
                case XLDataType.Text: return v.GetText();
                case XLDataType.DateTime: return serialDates ? (object)v.GetDateTime().ToOADate() : v.GetDateTime();
                case XLDataType.TimeSpan: return v.GetTimeSpan().TotalDays;
                // Error cells come back as text here, while Excel returns them as Int32 error
                // codes.
                default: return v.ToString();
            }
        }

        /// <summary>Stores a value as Excel does: text starting with '=' is a formula, numbers become doubles.</summary>
        internal static void ToCell(IXLCell cell, object value)
        {
            switch (value)
            {
                case null:
                case DBNull _:
                    cell.Value = Blank.Value;
                    break;
                case string s when s.StartsWith("=") && s.Length > 1:
                    cell.FormulaA1 = s.Substring(1);
                    break;
                // Text is stored as text even when it reads as a number or a date, while Excel
                // converts it.
                case string s:
                    cell.Value = s;
                    break;
                case char ch:
                    cell.Value = ch.ToString();
                    break;
                case bool b:
                    cell.Value = b;
                    break;
                case DateTime d:
                    cell.Value = d;
                    if (cell.Style.NumberFormat.NumberFormatId == 0 && string.IsNullOrEmpty(cell.Style.NumberFormat.Format))
                        cell.Style.NumberFormat.NumberFormatId = d.TimeOfDay == TimeSpan.Zero ? 14 : 22;
                    break;
                case TimeSpan t:
                    cell.Value = t;
                    break;
                case Enum e:
                    cell.Value = Convert.ToDouble(e);
                    break;
                case IConvertible n when IsNumber(n):
                    cell.Value = Convert.ToDouble(n);
                    break;
                default:
                    cell.Value = value.ToString();
                    break;
            }
        }

        private static bool IsNumber(IConvertible n)
        {
            switch (n.GetTypeCode())
            {
                case TypeCode.Byte: case TypeCode.SByte: case TypeCode.Int16: case TypeCode.UInt16:
                case TypeCode.Int32: case TypeCode.UInt32: case TypeCode.Int64: case TypeCode.UInt64:
                case TypeCode.Single: case TypeCode.Double: case TypeCode.Decimal:
                    return true;
                default:
                    return false;
            }
        }
    }

    /// <summary>The indexed property Range.Value[XlRangeValueDataType].</summary>
    public class RangeValue
    {
        private readonly Range range;

        internal RangeValue(Range range)
        {
            this.range = range;
        }

        public dynamic this[object RangeValueDataType]
        {
            get => range.Read(false);
            set => range.Write(value);
        }

        public override string ToString() => Convert.ToString(range.Read(false));
    }
}
