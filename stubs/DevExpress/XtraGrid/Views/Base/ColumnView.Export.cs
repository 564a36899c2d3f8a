// Stand-in for the export and print members of DevExpress grid views (DevExpress WinForms suite):
// each writes the view's shown columns and rows to a real file, or shows them in a preview window.
using System;
using System.IO;
using System.Windows.Forms;

namespace DevExpress.XtraGrid.Views.Base
{
    public abstract partial class ColumnView
    {
        GridExportTable ExportTable() { PostEditor(); return GridExportTable.From(this); }

        public void ExportToXlsx(string filePath) { var t = ExportTable(); GridExportTable.ToFile(filePath, (Stream s) => t.WriteXlsx(s, Name)); }
        public void ExportToXlsx(Stream stream) => ExportTable().WriteXlsx(stream, Name);
        public void ExportToXls(string filePath) => ExportToXlsx(filePath);
        public void ExportToXls(Stream stream) => ExportToXlsx(stream);
        public void ExportToHtml(string filePath) { var t = ExportTable(); GridExportTable.ToFile(filePath, (TextWriter w) => t.WriteHtml(w)); }
        public void ExportToHtml(Stream stream) { var t = ExportTable(); GridExportTable.ToStream(stream, w => t.WriteHtml(w)); }
        public void ExportToPdf(string filePath) { var t = ExportTable(); GridExportTable.ToFile(filePath, (Stream s) => t.WritePdf(s)); }
        public void ExportToPdf(Stream stream) => ExportTable().WritePdf(stream);


        /// <summary>Shows the rows as the printed page would list them, in a window of their own.</summary>
        public void ShowPrintPreview() => GridPrintPreview.Show(ExportTable(), GridControl?.FindForm());
        public void Print() => GridPrintPreview.Print(ExportTable());
    }
}
