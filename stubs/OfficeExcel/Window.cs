// Stand-in for Microsoft.Office.Interop.Excel.Window (Application.ActiveWindow) and Hyperlinks:
// the view settings of the active sheet, and links in its cells, kept in the ClosedXML sheet.
using System;
using ClosedXML.Excel;

namespace Microsoft.Office.Interop.Excel
{
    public class Window
    {
        private readonly Application app;

        internal Window(Application app)
        {
            this.app = app;
        }

        private Worksheet Sheet => (Worksheet)app.ActiveWorkbook.ActiveSheet;

        public bool DisplayGridlines
        {
            get => Sheet.Sheet.ShowGridLines;
            set
            {
                lock (Shown.Gate) Sheet.Sheet.ShowGridLines = value;
                Sheet.Parent.Touch();
            }
        }

        /// <summary>Freezes the rows above and the columns left of the selected cell.</summary>
        public bool FreezePanes
        {
            get => Sheet.Sheet.SheetView.SplitRow > 0 || Sheet.Sheet.SheetView.SplitColumn > 0;
            set
            {
                Range at = app.Selection;
                lock (Shown.Gate)
                {
                    var view = Sheet.Sheet.SheetView;
                    if (value)
                    {
                        int rows = at.Row - 1, columns = at.Column - 1;
                        if (at.Column == 1 && at.LastColumn == Range.MaxColumn) columns = 0;
                        if (at.Row == 1 && at.LastRow == Range.MaxRow) rows = 0;
                        view.Freeze(rows, columns);
                    }
                    else
                    {
                        view.SplitRow = 0;
                        view.SplitColumn = 0;
                    }
                }
                Sheet.Parent.Touch();
            }
        }
    }

    public class Hyperlinks
    {
        private readonly Worksheet sheet;

        internal Hyperlinks(Worksheet sheet)
        {
            this.sheet = sheet;
        }

        /// <summary>Links the Anchor cell to Address (a web or file address) or to SubAddress ("Sheet!A1" inside the workbook).</summary>
        public dynamic Add(object Anchor, string Address, object SubAddress = null, object ScreenTip = null, object TextToDisplay = null)
        {
            string sub = Args.Text(SubAddress);
            var link = string.IsNullOrEmpty(Address)
                ? new XLHyperlink(sub ?? "")
                : new XLHyperlink(new Uri(Address, UriKind.RelativeOrAbsolute));
            string tip = Args.Text(ScreenTip);
            if (!string.IsNullOrEmpty(tip)) link.Tooltip = tip;
            string text = Args.Text(TextToDisplay);
            lock (Shown.Gate)
            {
                var cell = ((Range)Anchor).Sheet.Cell(((Range)Anchor).Row, ((Range)Anchor).Column);
                cell.SetHyperlink(link);
                if (text != null) cell.Value = text;
            }
            sheet.Parent.Touch();
            // Returns ClosedXML's XLHyperlink rather than an Excel Hyperlink object, so a caller
            // using the result gets ClosedXML's members.
            return link;
        }
    }
}
