using System;
using System.Collections.Generic;
using DevExpress.XtraReports.UI;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ClosedXML.Excel;
using DevExpress.XtraBars;

namespace BelteTix.Tests
{
    /// <summary>Reaches the designer-made parts of a first-commit report screen (its private controls,
    /// bar items and handlers) and the files its reports and Excel exports write.</summary>
    static class ReportScreen
    {
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        /// <summary>A fresh session as TestSession.Start leaves it, with the program's registry key as
        /// MainForm_Load creates it (empty: the report filters remember their choices under it).</summary>
        public static void Start()
        {
            TestSession.Start();
            // the user's registry folder is shared with other runs of the program: a key they write meanwhile fails the delete once
            for (int i = 0; ; i++)
                try { Microsoft.Win32.Registry.CurrentUser.DeleteSubKeyTree(@"Software\BelteTix", false); break; }
                catch (IOException) when (i < 3) { }
            Microsoft.Win32.Registry.CurrentUser.CreateSubKey(@"Software\BelteTix");
        }

        /// <summary>The report of the preview window the action opened (the window is closed).</summary>
        public static XtraReport Previewed(Action action)
        {
            var before = System.Windows.Forms.Application.OpenForms.Cast<Form>().ToList();
            action();
            var preview = System.Windows.Forms.Application.OpenForms.Cast<Form>().Except(before)
                .LastOrDefault(f => f.GetType().Name == "ReportPreviewForm") ?? throw new InvalidOperationException("no report was shown");
            var doc = preview.GetType().GetField("doc", Any).GetValue(preview);
            var report = (XtraReport)doc.GetType().GetField("Report").GetValue(doc);
            preview.Close();
            return report;
        }

        /// <summary>The report's printed lines (its Excel export, row by row, the texts of the filled cells).</summary>
        public static List<string[]> Lines(XtraReport report)
        {
            string file = Path.Combine(TestSession.Folder, Guid.NewGuid().ToString("N") + ".xlsx");
            report.ExportToXlsx(file);
            using (var book = new XLWorkbook(file))
                return book.Worksheet(1).RowsUsed().Select(r => r.CellsUsed().Select(c => c.GetFormattedString()).ToArray()).ToList();
        }

        /// <summary>The printed line that starts with (or holds as its first cells) the given texts.</summary>
        public static string[] Line(XtraReport report, params string[] first)
            => Lines(report).FirstOrDefault(l => l.Take(first.Length).SequenceEqual(first)) ?? throw new InvalidOperationException("no line " + string.Join(" | ", first) + " in\n" + string.Join("\n", Lines(report).Select(l => string.Join(" | ", l))));

        public static T Field<T>(object screen, string name) => TestSession.Field<T>(screen, name);

        public static void Set(object screen, string name, object value)
        {
            for (var t = screen.GetType(); t != null; t = t.BaseType)
            {
                var f = t.GetField(name, Any);
                if (f != null) { f.SetValue(screen, value); return; }
            }
            throw new MissingFieldException(screen.GetType().Name, name);
        }

        /// <summary>Clicks a bar item of the screen, as the user does.</summary>
        public static void Click(object screen, string item) => Field<BarItem>(screen, item).PerformClick();

        /// <summary>Runs an action of the screen that writes a workbook to a visible Excel, and answers
        /// the workbook the Excel stand-in saved for the user (it saves once the changes pause).</summary>
        public static XLWorkbook Excel(Action action)
        {
            string folder = Path.Combine(TestSession.Folder, "Excel" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            Environment.SetEnvironmentVariable("BELTETIX_EXCEL_DIR", folder);
            action();
            XLWorkbook book = null;
            SpinWait.SpinUntil(() =>
            {
                Application.DoEvents();
                var file = Directory.GetFiles(folder, "*.xlsx").FirstOrDefault();
                if (file == null) return false;
                try { book = new XLWorkbook(file); return true; }
                catch (IOException) { return false; }
            }, 60000);
            return book ?? throw new InvalidOperationException("no workbook was shown");
        }
    }
}
