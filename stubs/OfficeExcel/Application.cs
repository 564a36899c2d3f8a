// Stand-in for Microsoft.Office.Interop.Excel.Application (the Excel program itself). There is
// no Excel here: each Application keeps its workbooks in memory (ClosedXML) and reads and writes
// real files (see Files.cs). A workbook shown to the user (Visible = true) is saved to a file
// and the file is handed to the desktop (see Shown.cs).
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Excel
{
    [ProgId("Excel.Application")]
    public class Application : _Application
    {
    }

    public class _Application
    {
        private bool visible;

        public _Application()
        {
            Workbooks = new Workbooks((Application)this);
        }

        public Workbooks Workbooks { get; }

        public Application Application => (Application)this;

        public Workbook ActiveWorkbook { get; internal set; }

        public dynamic ActiveSheet => ActiveWorkbook?.ActiveSheet;

        public Sheets Worksheets => ActiveWorkbook?.Worksheets;

        public Sheets Sheets => ActiveWorkbook?.Sheets;

        public Range Cells => ActiveWorkbook?.ActiveSheet?.Cells;

        public Range Columns => ActiveWorkbook?.ActiveSheet?.Columns;

        public Range Rows => ActiveWorkbook?.ActiveSheet?.Rows;

        /// <summary>The range last selected (Range.Select), else A1 of the active sheet.</summary>
        public dynamic Selection
        {
            get
            {
                var sheet = ActiveWorkbook?.ActiveSheet as Worksheet;
                if (sheet == null) return null;
                if (selected != null && selected.Worksheet == sheet) return selected;
                return sheet.Range["A1"];
            }
        }

        public Window ActiveWindow => ActiveWorkbook == null ? null : new Window((Application)this);

        /// <summary>Range[...] of the active sheet.</summary>
        public Range get_Range(object Cell1, object Cell2 = null) => ((Worksheet)ActiveWorkbook.ActiveSheet).get_Range(Cell1, Cell2);

        private Range selected;

        internal void Select(Range range) => selected = range;

        public bool DisplayAlerts { get; set; } = true;

        public bool ScreenUpdating { get; set; } = true;

        public bool UserControl { get; set; }

        public bool Interactive { get; set; } = true;

        /// <summary>Making Excel visible shows its workbooks: each is saved and opened (Shown.cs).</summary>
        public bool Visible
        {
            get => visible;
            set
            {
                visible = value;
                if (value)
                    Shown.Watch((Application)this);
            }
        }

        /// <summary>Ends this Excel: a visible workbook is saved and shown once more, then all are closed.</summary>
        public void Quit()
        {
            if (visible)
                Shown.ShowNow((Application)this);
            foreach (var wb in new List<Workbook>(Workbooks.Items))
                wb.Close(false);
            Shown.Forget((Application)this);
        }
    }
}
