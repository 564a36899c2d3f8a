// Stand-in for DevExpress.Export (DevExpress WinForms suite): the cell-customizing event a data-aware
// spreadsheet export raises for each cell, with the cell's formatting.
using System;
using System.Drawing;

namespace DevExpress.Export
{
    public enum ExportType { Default, DataAware, WYSIWYG }
    public enum SheetAreaType { Header, DataArea, GroupHeader, GroupFooter, TotalFooter }

    public delegate void CustomizeCellEventHandler(CustomizeCellEventArgs e);

    public partial class CustomizeCellEventArgs : EventArgs
    {
        public SheetAreaType AreaType { get; set; }
        public int RowHandle { get; set; }
        public object Value { get; set; }
        public XlFormattingObject Formatting { get; set; } = new XlFormattingObject();
        public bool Handled { get; set; }
    }

    public partial class XlFormattingObject
    {
        public Color BackColor { get; set; }
        public Xl.XlCellFont Font { get; set; }
    }
}

namespace DevExpress.Export.Xl
{
    public partial class XlCellFont
    {
        public Color Color { get; set; }
        public bool Bold { get; set; }
        public string Name { get; set; }
        public double Size { get; set; }
    }
}
