// Stand-in for the export options of DevExpress.XtraPrinting (DevExpress WinForms suite). A grid's
// data-aware spreadsheet export raises XlsExportOptionsEx.CustomizeCell (RaiseCustomizeCell) for
// each cell it writes and applies the formatting a handler sets.
using System;
using DevExpress.Export;

namespace DevExpress.XtraPrinting
{
    public enum PdfJpegImageQuality { Lowest = 10, Low = 25, Medium = 50, High = 75, Highest = 100 }

    public abstract partial class ExportOptionsBase { }

    public partial class XlsExportOptions : ExportOptionsBase
    {
    }

    public partial class XlsExportOptionsEx : XlsExportOptions
    {
        public ExportType ExportType { get; set; }
        public event CustomizeCellEventHandler CustomizeCell;
        /// <summary>Lets the handler format a cell; returns whether it handled it.</summary>
        internal bool RaiseCustomizeCell(CustomizeCellEventArgs e) { CustomizeCell?.Invoke(e); return e.Handled; }
    }

    public partial class PdfExportOptions : ExportOptionsBase
    {
        public PdfJpegImageQuality ImageQuality { get; set; } = PdfJpegImageQuality.Highest;
    }
}
