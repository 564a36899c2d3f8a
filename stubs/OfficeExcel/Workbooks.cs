// Stand-in for Microsoft.Office.Interop.Excel.Workbooks: the open workbooks of one Application.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace Microsoft.Office.Interop.Excel
{
    public class Workbooks : IEnumerable
    {
        private int created;

        internal Workbooks(Application app)
        {
            Application = app;
        }

        internal List<Workbook> Items { get; } = new List<Workbook>();

        public Application Application { get; }

        public int Count => Items.Count;

        public Workbook this[object index] => Items[Sheets.Position(index, Items.Count, i => Items[i].Name) - 1];

        /// <summary>A new workbook with one empty sheet, or a copy of the workbook file named by Template.</summary>
        public Workbook Add(object Template = null)
        {
            // A Template that is not a string, such as an XlWBATemplate number, is ignored here
            // and gives the empty workbook, where Excel builds a workbook of that sheet type.
            string template = Template as string;
            var wb = template != null
                ? Files.Open(Application, template, nameless: true)
                : Workbook.CreateEmpty(Application);
            created++;
            wb.Name = "Book" + created;
            return Register(wb);
        }

        /// <summary>Opens an .xlsx/.xlsm file (ClosedXML) or an .xls file (NPOI); the other arguments are Excel's options.</summary>
        public Workbook Open(string Filename, object UpdateLinks = null, object ReadOnly = null, object Format = null,
            object Password = null, object WriteResPassword = null, object IgnoreReadOnlyRecommended = null,
            object Origin = null, object Delimiter = null, object Editable = null, object Notify = null,
            object Converter = null, object AddToMru = null, object Local = null, object CorruptLoad = null)
        {
            // Only ReadOnly is read here. Password, Format, Delimiter and Excel's other options
            // are ignored, whereas Excel uses them in opening the file.
            var wb = Files.Open(Application, Filename, nameless: false);
            wb.ReadOnly = Args.Bool(ReadOnly, false);
            return Register(wb);
        }

        public void Close()
        {
            foreach (var wb in new List<Workbook>(Items))
                wb.Close(false);
        }

        public IEnumerator GetEnumerator() => Items.ToArray().GetEnumerator();

        private Workbook Register(Workbook wb)
        {
            Items.Add(wb);
            Application.ActiveWorkbook = wb;
            return wb;
        }

        internal void Remove(Workbook wb)
        {
            Items.Remove(wb);
            if (Application.ActiveWorkbook == wb)
                Application.ActiveWorkbook = Items.Count > 0 ? Items[Items.Count - 1] : null;
        }
    }

    /// <summary>Reading Excel's optional arguments, where Type.Missing / Missing.Value stand for "not given".</summary>
    internal static class Args
    {
        public static bool Given(object value) => value != null && !(value is Missing) && !(value is DBNull);

        public static bool Bool(object value, bool otherwise) => Given(value) ? Convert.ToBoolean(value) : otherwise;

        public static int Int(object value, int otherwise) => Given(value) ? Convert.ToInt32(value) : otherwise;

        public static string Text(object value) => Given(value) ? Convert.ToString(value) : null;
    }
}
