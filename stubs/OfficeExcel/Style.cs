// Stand-in for Microsoft.Office.Interop.Excel.Style: the workbook's "Normal" cell style, which
// every cell without formats of its own follows; changing it changes all sheets of the workbook.
using System;

namespace Microsoft.Office.Interop.Excel
{
    public class Style
    {
        private readonly Workbook workbook;

        internal Style(Workbook workbook)
        {
            this.workbook = workbook;
        }

        /// <summary>
        /// Name is fixed at "Normal" in this stub; Excel's Style gives the name of whichever style
        /// it stands for.
        /// </summary>
        public string Name => "Normal";

        public dynamic HorizontalAlignment
        {
            get => (int)Align.ToXl(workbook.Book.Style.Alignment.Horizontal);
            set
            {
                var h = Align.Horizontal(Convert.ToInt32(value));
                lock (Shown.Gate)
                {
                    workbook.Book.Style.Alignment.Horizontal = h;
                    foreach (var ws in workbook.Book.Worksheets)
                        ws.Style.Alignment.Horizontal = h;
                }
                workbook.Touch();
            }
        }

        public dynamic VerticalAlignment
        {
            get => (int)Align.ToXl(workbook.Book.Style.Alignment.Vertical);
            set
            {
                var v = Align.Vertical(Convert.ToInt32(value));
                lock (Shown.Gate)
                {
                    workbook.Book.Style.Alignment.Vertical = v;
                    foreach (var ws in workbook.Book.Worksheets)
                        ws.Style.Alignment.Vertical = v;
                }
                workbook.Touch();
            }
        }
    }
}
