// Stand-in for the export and print members of DevExpress.XtraGrid.GridControl (DevExpress WinForms
// suite): they export or print the main view.
using System.IO;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid
{
    public partial class GridControl
    {
        ColumnView ExportView => MainView as ColumnView;
        public void ExportToXlsx(string filePath) => ExportView?.ExportToXlsx(filePath);
        public void ExportToXlsx(Stream stream) => ExportView?.ExportToXlsx(stream);
        public void ExportToXls(string filePath) => ExportView?.ExportToXls(filePath);
        public void ExportToXls(Stream stream) => ExportView?.ExportToXls(stream);
        public void ExportToHtml(string filePath) => ExportView?.ExportToHtml(filePath);
        public void ExportToPdf(string filePath) => ExportView?.ExportToPdf(filePath);
        public void ExportToPdf(Stream stream) => ExportView?.ExportToPdf(stream);
        public void ShowPrintPreview() => ExportView?.ShowPrintPreview();
        public void Print() => ExportView?.Print();
    }
}
