// Stand-in for Microsoft.Office.Interop.Excel.Range: a block of cells of one worksheet, read and
// written through the ClosedXML worksheet behind it. Like Excel's own automation types seen from
// C#, values are dynamic and row/column numbers start at 1.
using System;
using System.Text.RegularExpressions;
using ClosedXML.Excel;

namespace Microsoft.Office.Interop.Excel
{
    public partial class Range : System.Collections.IEnumerable
    {
        public const int MaxRow = 1048576;
        public const int MaxColumn = 16384;

        /// <summary>How the range counts and indexes: by cell, by row (Rows) or by column (Columns).</summary>
        public enum Kind { Cells, Rows, Columns }

        private readonly Kind kind;

        internal Range(Worksheet ws, int row, int column, int lastRow, int lastColumn, Kind kind)
        {
            if (row < 1 || column < 1 || lastRow > MaxRow || lastColumn > MaxColumn || row > lastRow || column > lastColumn)
                throw new System.Runtime.InteropServices.COMException($"Range out of the sheet: R{row}C{column}:R{lastRow}C{lastColumn}.");
            Worksheet = ws;
            Row = row;
            Column = column;
            LastRow = lastRow;
            LastColumn = lastColumn;
            this.kind = kind;
        }

        public Worksheet Worksheet { get; }

        public Worksheet Parent => Worksheet;

        public Application Application => Worksheet.Application;

        public int Row { get; }

        public int Column { get; }

        internal int LastRow { get; }

        internal int LastColumn { get; }

        internal IXLWorksheet Sheet => Worksheet.Sheet;

        internal IXLRange XL => Sheet.Range(Row, Column, LastRow, LastColumn);

        private int RowCount => LastRow - Row + 1;

        private int ColumnCount => LastColumn - Column + 1;

        private bool WholeRows => Column == 1 && LastColumn == MaxColumn;

        private bool WholeColumns => Row == 1 && LastRow == MaxRow;

        internal bool IsWhole => WholeRows || WholeColumns;

        public int Count => kind == Kind.Rows ? RowCount : kind == Kind.Columns ? ColumnCount : RowCount * ColumnCount;

        public Range Cells => new Range(Worksheet, Row, Column, LastRow, LastColumn, Kind.Cells);

        public Range Rows => new Range(Worksheet, Row, Column, LastRow, LastColumn, Kind.Rows);

        public Range Columns => new Range(Worksheet, Row, Column, LastRow, LastColumn, Kind.Columns);

        public Range EntireRow => new Range(Worksheet, Row, 1, LastRow, MaxColumn, Kind.Rows);

        public Range EntireColumn => new Range(Worksheet, 1, Column, MaxRow, LastColumn, Kind.Columns);

        public string Address => Ref(Row, Column, true) + (RowCount * ColumnCount > 1 ? ":" + Ref(LastRow, LastColumn, true) : "");

        public string get_Address(object RowAbsolute = null, object ColumnAbsolute = null, object ReferenceStyle = null,
            object External = null, object RelativeTo = null)
        {
            // RowAbsolute alone decides both parts of the reference, and the other arguments are
            // ignored. Excel takes ColumnAbsolute separately and can also give R1C1 or external
            // references.
            bool abs = Args.Bool(RowAbsolute, true);
            return Ref(Row, Column, abs) + (RowCount * ColumnCount > 1 ? ":" + Ref(LastRow, LastColumn, abs) : "");
        }

        /// <summary>Cells[row, column] counts from this range's top-left cell; Rows[i] / Columns[i] is the i-th row / column.</summary>
        public dynamic this[object RowIndex, object ColumnIndex = null]
        {
            get => ItemAt(RowIndex, ColumnIndex);
            set => ((Range)ItemAt(RowIndex, ColumnIndex)).Value2 = value;
        }

        private Range ItemAt(object RowIndex, object ColumnIndex)
        {
            if (!Args.Given(ColumnIndex))
            {
                int i = Convert.ToInt32(RowIndex);
                if (kind == Kind.Rows)
                    return new Range(Worksheet, Row + i - 1, Column, Row + i - 1, LastColumn, Kind.Rows);
                if (kind == Kind.Columns)
                    return new Range(Worksheet, Row, Column + i - 1, LastRow, Column + i - 1, Kind.Columns);
                int width = ColumnCount;
                return Cell(Row + (i - 1) / width, Column + (i - 1) % width);
            }
            int c = ColumnIndex is string letters ? XLHelper.GetColumnNumberFromLetter(letters) : Convert.ToInt32(ColumnIndex);
            return Cell(Row + Convert.ToInt32(RowIndex) - 1, Column + c - 1);
        }

        /// <summary>Range[...] relative to this range's top-left cell.</summary>
        public Range get_Range(object Cell1, object Cell2 = null)
        {
            var a = Resolve(Worksheet, Cell1);
            var b = Args.Given(Cell2) ? Resolve(Worksheet, Cell2) : a;
            return new Range(Worksheet, Row + Math.Min(a.Row, b.Row) - 1, Column + Math.Min(a.Column, b.Column) - 1,
                Row + Math.Max(a.LastRow, b.LastRow) - 1, Column + Math.Max(a.LastColumn, b.LastColumn) - 1, Kind.Cells);
        }

        public System.Collections.IEnumerator GetEnumerator()
        {
            for (int i = 1; i <= Count; i++)
                yield return ItemAt(i, null);
        }

        private Range Cell(int row, int column) => new Range(Worksheet, row, column, row, column, Kind.Cells);

        internal void Changed() => Worksheet.Parent.Touch();

        /// <summary>Makes a change to the workbook under the lock that a background save of a shown workbook takes.</summary>
        internal void Edit(Action change)
        {
            lock (Shown.Gate)
                change();
            Changed();
        }

        /// <summary>A range given as an address ("B2", "A1:C3", "A:C", "2:4") or as a Range.</summary>
        internal static Range Resolve(Worksheet ws, object cell)
        {
            if (cell is Range r)
                return r;
            // Only A1 addresses are read, so defined names are not looked up and comma-separated
            // unions throw. A lone part such as "C" or "4" gives a whole column or row here, while
            // Excel requires "C:C" or "4:4".
            string text = Convert.ToString(cell).Replace("$", "").Trim();
            var parts = text.Split(':');
            var first = Point(parts[0], true);
            var last = parts.Length > 1 ? Point(parts[1], false) : Point(parts[0], false);
            return new Range(ws, Math.Min(first.Item1, last.Item1), Math.Min(first.Item2, last.Item2),
                Math.Max(first.Item1, last.Item1), Math.Max(first.Item2, last.Item2),
                Kind.Cells);
        }

        private static Tuple<int, int> Point(string text, bool start)
        {
            var m = Regex.Match(text, @"^([A-Za-z]*)(\d*)$");
            if (!m.Success || (m.Groups[1].Length == 0 && m.Groups[2].Length == 0))
                throw new System.Runtime.InteropServices.COMException("Not a cell address: '" + text + "'.");
            int column = m.Groups[1].Length > 0 ? XLHelper.GetColumnNumberFromLetter(m.Groups[1].Value.ToUpperInvariant()) : (start ? 1 : MaxColumn);
            int row = m.Groups[2].Length > 0 ? int.Parse(m.Groups[2].Value) : (start ? 1 : MaxRow);
            return Tuple.Create(row, column);
        }

        private static string Ref(int row, int column, bool absolute)
        {
            string d = absolute ? "$" : "";
            return d + XLHelper.GetColumnLetterFromNumber(column) + d + row;
        }
    }
}
