using System;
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

        public static T Field<T>(object screen, string name)
        {
            for (var t = screen.GetType(); t != null; t = t.BaseType)
            {
                var f = t.GetField(name, Any);
                if (f != null) return (T)f.GetValue(screen);
            }
            throw new MissingFieldException(screen.GetType().Name, name);
        }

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
            }, 10000);
            return book ?? throw new InvalidOperationException("no workbook was shown");
        }
    }
}
