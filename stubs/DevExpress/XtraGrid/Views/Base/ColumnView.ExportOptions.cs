// Stand-in for the grid views' exports with options (DevExpress WinForms suite): the file is written
// as the export without options writes it.
using DevExpress.XtraPrinting;

namespace DevExpress.XtraGrid.Views.Base
{
    public abstract partial class ColumnView
    {
        public void ExportToXls(string filePath, XlsExportOptions options) => ExportToXls(filePath);

        public void ExportToPdf(string filePath, PdfExportOptions options) => ExportToPdf(filePath);
    }
}
