// Stand-in for Microsoft.Office.Interop.Excel.Range: formatting, merging, sizing, deleting and
// moving, applied to the ClosedXML cells behind the range.
using System;
using ClosedXML.Excel;

namespace Microsoft.Office.Interop.Excel
{
    public partial class Range
    {
        public Font Font => new Font(this);

        public Interior Interior => new Interior(this);

        public Borders Borders => new Borders(this);

        /// <summary>
        /// The getters below read only the top-left cell's style. Excel instead returns null for
        /// such properties when the cells of the range differ.
        /// </summary>
        internal IXLStyle FirstStyle => Sheet.Cell(Row, Column).Style;

        /// <summary>Applies a style change to the whole range (whole sheets, rows and columns through their own style).</summary>
        internal void ApplyStyle(Action<IXLStyle> apply) => Edit(() =>
        {
            if (WholeRows && WholeColumns) apply(Sheet.Style);
            else if (WholeColumns) apply(Sheet.Columns(Column, LastColumn).Style);
            else if (WholeRows) apply(Sheet.Rows(Row, LastRow).Style);
            else apply(XL.Style);
        });

        /// <summary>The cell style the range uses: Excel's "Normal" style of the workbook.</summary>
        public dynamic Style => new Style(Worksheet.Parent);

        public dynamic HorizontalAlignment
        {
            get => (int)Align.ToXl(FirstStyle.Alignment.Horizontal);
            set => ApplyStyle(s => s.Alignment.Horizontal = Align.Horizontal(Convert.ToInt32(value)));
        }

        public dynamic VerticalAlignment
        {
            get => (int)Align.ToXl(FirstStyle.Alignment.Vertical);
            set => ApplyStyle(s => s.Alignment.Vertical = Align.Vertical(Convert.ToInt32(value)));
        }

        public dynamic WrapText
        {
            get => FirstStyle.Alignment.WrapText;
            set => ApplyStyle(s => s.Alignment.WrapText = Convert.ToBoolean(value));
        }

        public dynamic Orientation
        {
            get => FirstStyle.Alignment.TextRotation;
            // Excel accepts its orientation constants, such as xlVertical or xlUpward, as well as
            // degrees. Here the value goes straight into the text rotation with no mapping.
            set => ApplyStyle(s => s.Alignment.TextRotation = Convert.ToInt32(value));
        }

        public dynamic IndentLevel
        {
            get => FirstStyle.Alignment.Indent;
            set => ApplyStyle(s => s.Alignment.Indent = Convert.ToInt32(value));
        }

        /// <summary>Kept for the call; ClosedXML has no separate "add indent" switch.</summary>
        public dynamic AddIndent { get; set; }

        public dynamic ShrinkToFit
        {
            get => FirstStyle.Alignment.ShrinkToFit;
            set => ApplyStyle(s => s.Alignment.ShrinkToFit = Convert.ToBoolean(value));
        }

        public dynamic NumberFormat
        {
            get => FirstStyle.NumberFormat.Format;
            set => ApplyStyle(s => s.NumberFormat.Format = Convert.ToString(value));
        }

        public dynamic NumberFormatLocal
        {
            // Excel gives this format in the user's language. This stub reads and writes it as
            // NumberFormat with no translation.
            get => NumberFormat;
            set => NumberFormat = value;
        }

        public dynamic ColumnWidth
        {
            // Only the first column is read here, and only the first row for RowHeight. Excel
            // returns null when they differ.
            get => Sheet.Column(Column).Width;
            set => Edit(() => Sheet.Columns(Column, LastColumn).Width = Convert.ToDouble(value));
        }

        public dynamic RowHeight
        {
            get => Sheet.Row(Row).Height;
            set => Edit(() =>
            {
                double height = Convert.ToDouble(value);
                if (!WholeColumns) { Sheet.Rows(Row, LastRow).Height = height; return; }
                // every row of the sheet: the sheet's default height and the rows already used
                Sheet.RowHeight = height;
                foreach (var row in Sheet.RowsUsed(XLCellsUsedOptions.All)) row.Height = height;
            });
        }

        public dynamic MergeCells
        {
            get => Sheet.Cell(Row, Column).IsMerged();
            set => Edit(() =>
            {
                if (Convert.ToBoolean(value)) XL.Merge();
                else XL.Unmerge();
            });
        }

        /// <summary>The merged block holding the top-left cell, or that cell alone.</summary>
        public Range MergeArea
        {
            get
            {
                foreach (var m in Sheet.MergedRanges)
                {
                    var a = m.RangeAddress;
                    if (a.FirstAddress.RowNumber <= Row && Row <= a.LastAddress.RowNumber
                        && a.FirstAddress.ColumnNumber <= Column && Column <= a.LastAddress.ColumnNumber)
                        return new Range(Worksheet, a.FirstAddress.RowNumber, a.FirstAddress.ColumnNumber,
                            a.LastAddress.RowNumber, a.LastAddress.ColumnNumber, Kind.Cells);
                }
                return Cell(Row, Column);
            }
        }

        /// <summary>Turns on filter buttons over the range (its first row is the header); Criteria1 filters column Field for that value.</summary>
        public dynamic AutoFilter(object Field = null, object Criteria1 = null, XlAutoFilterOperator Operator = XlAutoFilterOperator.xlAnd,
            object Criteria2 = null, object VisibleDropDown = null)
        {
            // Operator, Criteria2 and VisibleDropDown are ignored, and Criteria1 is matched only
            // as equal text once a leading '=' is stripped. Excel also reads comparison operators
            // and wildcards. A call with no arguments toggles the filter off in Excel, while here
            // it always sets the filter.
            string criteria = Args.Text(Criteria1);
            Edit(() =>
            {
                var filter = XL.SetAutoFilter();
                if (Args.Given(Field) && criteria != null)
                    filter.Column(Convert.ToInt32(Field)).EqualTo(criteria.TrimStart('='));
            });
            return true;
        }

        /// <summary>Merges the range into one cell, or each of its rows when Across is true.</summary>
        public void Merge(object Across = null) => Edit(() =>
        {
            if (Args.Bool(Across, false))
                for (int r = Row; r <= LastRow; r++)
                    Sheet.Range(r, Column, r, LastColumn).Merge();
            else
                XL.Merge();
        });

        public void UnMerge() => Edit(() => XL.Unmerge());

        /// <summary>Fits the widths of the range's columns (or the heights of its rows) to their contents.</summary>
        public dynamic AutoFit()
        {
            Edit(() =>
            {
                // A range of plain cells fits its columns here. Excel's AutoFit fails unless the
                // range is whole rows or whole columns.
                if (kind == Kind.Rows)
                    Sheet.Rows(Row, LastRow).AdjustToContents();
                else
                    Sheet.Columns(Column, LastColumn).AdjustToContents();
            });
            return true;
        }

        public dynamic Select()
        {
            Worksheet.Activate();
            Worksheet.Parent.Activate();
            Application.Select(this);
            return true;
        }

        public dynamic Activate() => Select();

        /// <summary>Deletes the cells, shifting the rest left or up (whole rows / columns go away).</summary>
        public dynamic Delete(object Shift = null)
        {
            int shift = Args.Int(Shift, ColumnCount >= RowCount ? (int)XlDirection.xlUp : (int)XlDirection.xlToLeft);
            Edit(() =>
            {
                if (kind == Kind.Rows || WholeRows)
                    Sheet.Rows(Row, LastRow).Delete();
                else if (kind == Kind.Columns || WholeColumns)
                    Sheet.Columns(Column, LastColumn).Delete();
                else
                    XL.Delete(shift == (int)XlDirection.xlToLeft ? XLShiftDeletedCells.ShiftCellsLeft : XLShiftDeletedCells.ShiftCellsUp);
            });
            return true;
        }

        /// <summary>Inserts as many empty rows (or columns) before the range as it has.</summary>
        public dynamic Insert(object Shift = null, object CopyOrigin = null)
        {
            bool columns = kind == Kind.Columns || WholeColumns || Args.Int(Shift, 0) == (int)XlDirection.xlToRight;
            Edit(() =>
            {
                // Whole rows or columns are inserted even for a block of cells, and CopyOrigin is
                // ignored. Excel shifts only the cells of the range down or right.
                if (columns)
                    Sheet.Column(Column).InsertColumnsBefore(ColumnCount);
                else
                    Sheet.Row(Row).InsertRowsAbove(RowCount);
            });
            return true;
        }

        /// <summary>End[direction]: the cell Ctrl+arrow would reach from the top-left cell.</summary>
        public EndAccessor End => new EndAccessor(this);

        internal Range Move(XlDirection direction)
        {
            int dr = direction == XlDirection.xlUp ? -1 : direction == XlDirection.xlDown ? 1 : 0;
            int dc = direction == XlDirection.xlToLeft ? -1 : direction == XlDirection.xlToRight ? 1 : 0;
            var used = Sheet.RangeUsed();
            int lastRow = used?.RangeAddress.LastAddress.RowNumber ?? 0;
            int lastColumn = used?.RangeAddress.LastAddress.ColumnNumber ?? 0;
            Func<int, int, bool> inside = (rr, cc) => rr >= 1 && rr <= MaxRow && cc >= 1 && cc <= MaxColumn;
            Func<int, int, bool> filled = (rr, cc) => rr <= lastRow && cc <= lastColumn && !Sheet.Cell(rr, cc).IsEmpty();
            int r = Row, c = Column;
            if (!inside(r + dr, c + dc))
                return Cell(r, c);
            if (filled(r, c) && filled(r + dr, c + dc))
            {
                while (inside(r + dr, c + dc) && filled(r + dr, c + dc)) { r += dr; c += dc; }
                return Cell(r, c);
            }
            r += dr;
            c += dc;
            if (dr < 0 && r > lastRow) r = Math.Max(lastRow, 1);
            if (dc < 0 && c > lastColumn) c = Math.Max(lastColumn, 1);
            while (!filled(r, c))
            {
                bool beyond = (dr > 0 && r > lastRow) || (dc > 0 && c > lastColumn);
                if (beyond || !inside(r + dr, c + dc))
                    return Cell(dr > 0 ? MaxRow : dr < 0 ? 1 : r, dc > 0 ? MaxColumn : dc < 0 ? 1 : c);
                r += dr;
                c += dc;
            }
            return Cell(r, c);
        }
    }

    public class EndAccessor
    {
        private readonly Range from;

        internal EndAccessor(Range from)
        {
            this.from = from;
        }

        public Range this[XlDirection Direction] => from.Move(Direction);
    }

    /// <summary>Excel's alignment numbers (XlHAlign / XlVAlign / Constants) and ClosedXML's.</summary>
    internal static class Align
    {
        public static XLAlignmentHorizontalValues Horizontal(int xl)
        {
            switch (xl)
            {
                case -4108: case 3: return XLAlignmentHorizontalValues.Center;
                case -4131: case 2: return XLAlignmentHorizontalValues.Left;
                case -4152: case 4: return XLAlignmentHorizontalValues.Right;
                case -4130: case 6: return XLAlignmentHorizontalValues.Justify;
                case -4117: case 8: return XLAlignmentHorizontalValues.Distributed;
                case 5: return XLAlignmentHorizontalValues.Fill;
                case 7: return XLAlignmentHorizontalValues.CenterContinuous;
                case 1: return XLAlignmentHorizontalValues.General;
                default: throw Refused(xl);
            }
        }

        public static XLAlignmentVerticalValues Vertical(int xl)
        {
            switch (xl)
            {
                case -4160: case 1: return XLAlignmentVerticalValues.Top;
                case -4108: case 2: return XLAlignmentVerticalValues.Center;
                case -4107: case 3: return XLAlignmentVerticalValues.Bottom;
                case -4130: case 4: return XLAlignmentVerticalValues.Justify;
                case -4117: case 5: return XLAlignmentVerticalValues.Distributed;
                default: throw Refused(xl);
            }
        }

        /// <summary>Excel takes its alignment constants or its own alignment numbers (1-8) and refuses anything else.</summary>
        private static Exception Refused(int xl) =>
            new System.Runtime.InteropServices.COMException("Unable to set the alignment property: " + xl + " is not an Excel alignment.");

        public static XlHAlign ToXl(XLAlignmentHorizontalValues v)
        {
            switch (v)
            {
                case XLAlignmentHorizontalValues.Center: return XlHAlign.xlHAlignCenter;
                case XLAlignmentHorizontalValues.Left: return XlHAlign.xlHAlignLeft;
                case XLAlignmentHorizontalValues.Right: return XlHAlign.xlHAlignRight;
                case XLAlignmentHorizontalValues.Justify: return XlHAlign.xlHAlignJustify;
                case XLAlignmentHorizontalValues.Distributed: return XlHAlign.xlHAlignDistributed;
                case XLAlignmentHorizontalValues.Fill: return XlHAlign.xlHAlignFill;
                case XLAlignmentHorizontalValues.CenterContinuous: return XlHAlign.xlHAlignCenterAcrossSelection;
                default: return XlHAlign.xlHAlignGeneral;
            }
        }

        public static XlVAlign ToXl(XLAlignmentVerticalValues v)
        {
            switch (v)
            {
                case XLAlignmentVerticalValues.Center: return XlVAlign.xlVAlignCenter;
                case XLAlignmentVerticalValues.Top: return XlVAlign.xlVAlignTop;
                case XLAlignmentVerticalValues.Justify: return XlVAlign.xlVAlignJustify;
                case XLAlignmentVerticalValues.Distributed: return XlVAlign.xlVAlignDistributed;
                default: return XlVAlign.xlVAlignBottom;
            }
        }
    }
}
