// Stand-in for Microsoft.Office.Interop.Excel._Worksheet / Worksheet: one sheet of a workbook,
// backed by a ClosedXML worksheet.
using ClosedXML.Excel;
using XRange = Microsoft.Office.Interop.Excel.Range;

namespace Microsoft.Office.Interop.Excel
{
    public class _Worksheet
    {
        internal _Worksheet(Workbook wb, IXLWorksheet sheet)
        {
            Parent = wb;
            Sheet = sheet;
            Range = new RangeAccessor(this);
        }

        internal IXLWorksheet Sheet { get; }

        public Workbook Parent { get; }

        public Application Application => Parent.Application;

        public string Name
        {
            get => Sheet.Name;
            set
            {
                lock (Shown.Gate) Sheet.Name = value;
                Parent.Touch();
            }
        }

        public int Index => Parent.Worksheets.Items.IndexOf((Worksheet)this) + 1;

        /// <summary>All cells of the sheet; Cells[row, column] is one cell.</summary>
        public XRange Cells => new XRange((Worksheet)this, 1, 1, XRange.MaxRow, XRange.MaxColumn, XRange.Kind.Cells);

        public XRange Rows => new XRange((Worksheet)this, 1, 1, XRange.MaxRow, XRange.MaxColumn, XRange.Kind.Rows);

        public XRange Columns => new XRange((Worksheet)this, 1, 1, XRange.MaxRow, XRange.MaxColumn, XRange.Kind.Columns);

        /// <summary>Range["A1"], Range["A1", "C3"], Range[cell1, cell2].</summary>
        public RangeAccessor Range { get; }

        public Hyperlinks Hyperlinks => new Hyperlinks((Worksheet)this);

        public XRange get_Range(object Cell1, object Cell2 = null) => Range[Cell1, Cell2];

        /// <summary>sheet["A1", "C3"], the same as Range["A1", "C3"].</summary>
        public XRange this[object Cell1, object Cell2 = null] => Range[Cell1, Cell2];

        /// <summary>From the first to the last filled cell (A1 alone on an empty sheet).</summary>
        public XRange UsedRange
        {
            get
            {
                var used = Sheet.RangeUsed();
                if (used == null)
                    return new XRange((Worksheet)this, 1, 1, 1, 1, XRange.Kind.Cells);
                return new XRange((Worksheet)this,
                    used.RangeAddress.FirstAddress.RowNumber, used.RangeAddress.FirstAddress.ColumnNumber,
                    used.RangeAddress.LastAddress.RowNumber, used.RangeAddress.LastAddress.ColumnNumber,
                    XRange.Kind.Cells);
            }
        }

        public void Activate() => Parent.ActiveSheet = this;

        /// <summary>
        /// Replace is ignored and the sheet just becomes the active one. Excel, given false, adds
        /// the sheet to the current selection of sheets instead.
        /// </summary>
        public void Select(object Replace = null) => Activate();

        /// <summary>
        /// The sheet is removed at once, with no check that it is the last one. Excel refuses to
        /// delete a workbook's only visible sheet and, unless alerts are off, asks first.
        /// </summary>
        public void Delete()
        {
            lock (Shown.Gate)
            {
                Parent.Worksheets.Remove((Worksheet)this);
                Sheet.Delete();
            }
            Parent.Touch();
        }

        /// <summary>Excel saves the whole workbook when one of its sheets is saved.</summary>
        public void SaveAs(string Filename, object FileFormat = null, object Password = null,
            object WriteResPassword = null, object ReadOnlyRecommended = null, object CreateBackup = null,
            object AddToMru = null, object TextCodepage = null, object TextVisualLayout = null, object Local = null)
            => Parent.SaveAs(Filename, FileFormat);
    }

    public class Worksheet : _Worksheet
    {
        internal Worksheet(Workbook wb, IXLWorksheet sheet) : base(wb, sheet)
        {
        }
    }

    /// <summary>The indexed property Worksheet.Range[Cell1, Cell2].</summary>
    public class RangeAccessor
    {
        private readonly _Worksheet owner;

        internal RangeAccessor(_Worksheet owner)
        {
            this.owner = owner;
        }

        public XRange this[object Cell1, object Cell2 = null]
        {
            get
            {
                var ws = (Worksheet)owner;
                var a = XRange.Resolve(ws, Cell1);
                if (!Args.Given(Cell2))
                    return a;
                var b = XRange.Resolve(ws, Cell2);
                return new XRange(ws,
                    System.Math.Min(a.Row, b.Row), System.Math.Min(a.Column, b.Column),
                    System.Math.Max(a.LastRow, b.LastRow), System.Math.Max(a.LastColumn, b.LastColumn),
                    XRange.Kind.Cells);
            }
        }
    }
}
