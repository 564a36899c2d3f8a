// Stand-in for Microsoft.Office.Interop.Excel._Workbook / Workbook: one workbook held in memory
// as a ClosedXML workbook.
using System;
using ClosedXML.Excel;

namespace Microsoft.Office.Interop.Excel
{
    public class _Workbook
    {
        internal _Workbook(Application app, XLWorkbook book)
        {
            Application = app;
            Book = book;
            Worksheets = new Sheets((Workbook)this);
            if (book.Worksheets.Count == 0)
                book.Worksheets.Add("Sheet1");
            foreach (var s in book.Worksheets)
                Worksheets.Attach(s);
            ActiveSheet = Worksheets.Items[0];
        }

        internal XLWorkbook Book { get; }

        /// <summary>Bumped by every change, so a shown workbook knows when to save again.</summary>
        internal int Version { get; set; }

        internal bool ReadOnly { get; set; }

        public Application Application { get; }

        public string Name { get; internal set; }

        /// <summary>The file this workbook was opened from or last saved to (its name alone before that).</summary>
        public string FullName { get; internal set; }

        public string Path => FullName == null ? "" : System.IO.Path.GetDirectoryName(FullName) ?? "";

        public bool Saved { get; set; } = true;

        public Sheets Worksheets { get; }

        public Sheets Sheets => Worksheets;

        public dynamic ActiveSheet { get; internal set; }

        public void Activate() => Application.ActiveWorkbook = (Workbook)this;

        /// <summary>Writes the workbook to Filename: .xls (or FileFormat xlExcel8/xlWorkbookNormal) through NPOI, else .xlsx through ClosedXML.</summary>
        public void SaveAs(object Filename = null, object FileFormat = null, object Password = null,
            object WriteResPassword = null, object ReadOnlyRecommended = null, object CreateBackup = null,
            XlSaveAsAccessMode AccessMode = XlSaveAsAccessMode.xlNoChange, object ConflictResolution = null,
            object AddToMru = null, object TextCodepage = null, object TextVisualLayout = null, object Local = null)
        {
            string file = Args.Text(Filename) ?? FullName ?? Name;
            file = System.IO.Path.GetFullPath(file);
            lock (Shown.Gate)
                Files.Save(this, file, FileFormat);
            FullName = file;
            Name = System.IO.Path.GetFileName(file);
            ReadOnly = false;
            Saved = true;
        }

        /// <summary>Saves to the file it came from; a new workbook is saved under its name in the user's documents folder, as Excel does.</summary>
        public void Save() => SaveAs(FullName ?? System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), Name + ".xlsx"));

        /// <summary>Closes the workbook, saving it first when SaveChanges is true.</summary>
        public void Close(object SaveChanges = null, object Filename = null, object RouteWorkbook = null)
        {
            if (Args.Bool(SaveChanges, false))
            {
                string file = Args.Text(Filename);
                if (file != null) SaveAs(file);
                else Save();
            }
            Application.Workbooks.Remove((Workbook)this);
        }

        internal void Touch()
        {
            Version++;
            Saved = false;
            if (Application.Visible)
                Shown.Changed();
        }
    }

    public class Workbook : _Workbook
    {
        internal Workbook(Application app, XLWorkbook book) : base(app, book)
        {
        }

        internal static Workbook CreateEmpty(Application app)
        {
            var book = new XLWorkbook();
            book.Worksheets.Add("Sheet1");
            return new Workbook(app, book);
        }
    }
}
