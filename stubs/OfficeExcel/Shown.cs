// Stand-in for Excel's window: a workbook of a visible Excel (Application.Visible = true) is saved
// to a file and that file handed to the desktop to open, or, where nothing can open it, its path
// listed in a small window. The file is written shortly after the program stops changing the
// workbook, again after later changes, when Excel quits, and at the latest when the program ends.
// A workbook the program has saved itself is shown from its own file; any other is saved as
// <Name>-<time>.xlsx in the folder named by the environment setting BELTETIX_EXCEL_DIR, else in
// <temp>/BelteTix/Excel.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace Microsoft.Office.Interop.Excel
{
    internal static class Shown
    {
        private const int QuietMilliseconds = 500;

        /// <summary>Held while a workbook is changed, read or saved, so a background save never meets a change halfway.</summary>
        internal static readonly object Gate = new object();

        private static readonly object gate = new object();
        private static readonly List<Application> watched = new List<Application>();
        private static readonly Dictionary<_Workbook, int> shownVersion = new Dictionary<_Workbook, int>();
        private static readonly Dictionary<_Workbook, string> copies = new Dictionary<_Workbook, string>();
        private static System.Threading.Timer timer;
        private static SynchronizationContext ui;
        private static PathsWindow window;

        public static string Folder
        {
            get
            {
                string dir = Environment.GetEnvironmentVariable("BELTETIX_EXCEL_DIR");
                return string.IsNullOrEmpty(dir) ? Path.Combine(Path.GetTempPath(), "BelteTix", "Excel") : dir;
            }
        }

        public static void Watch(Application app)
        {
            lock (gate)
            {
                if (!watched.Contains(app))
                    watched.Add(app);
                if (timer == null)
                {
                    timer = new System.Threading.Timer(_ => ShowAll(quiet: false, retry: true));
                    AppDomain.CurrentDomain.ProcessExit += (s, e) => ShowAll(quiet: true, retry: false);
                }
                ui = SynchronizationContext.Current ?? ui;
            }
            Changed();
        }

        public static void Forget(Application app)
        {
            lock (gate) watched.Remove(app);
        }

        /// <summary>A workbook of a visible Excel changed: show it once the changes pause.</summary>
        public static void Changed()
        {
            lock (gate) timer?.Change(QuietMilliseconds, Timeout.Infinite);
        }

        public static void ShowNow(Application app) => Show(app, quiet: false, retry: false);

        private static void ShowAll(bool quiet, bool retry)
        {
            Application[] apps;
            lock (gate) apps = watched.ToArray();
            foreach (var app in apps)
                Show(app, quiet, retry);
        }

        private static void Show(Application app, bool quiet, bool retry)
        {
            if (!app.Visible) return;
            foreach (var wb in app.Workbooks.Items.ToArray())
            {
                int version = wb.Version;
                lock (gate)
                    if (shownVersion.TryGetValue(wb, out int v) && v == version) continue;
                string file;
                try
                {
                    file = Save(wb);
                }
                catch (Exception) when (retry)
                {
                    // the program was still changing the workbook: try again after the next pause
                    Changed();
                    continue;
                }
                bool first;
                lock (gate)
                {
                    first = !shownVersion.ContainsKey(wb);
                    shownVersion[wb] = version;
                }
                if (wb.Version != version && retry)
                    Changed();
                if (first && !quiet)
                    Open(file);
            }
        }

        private static string Save(Workbook wb)
        {
            if (wb.Saved && wb.FullName != null && Path.IsPathRooted(wb.FullName))
                return wb.FullName;
            string file;
            lock (gate)
            {
                if (!copies.TryGetValue(wb, out file))
                    copies[wb] = file = Path.Combine(Folder,
                        Path.GetFileNameWithoutExtension(wb.Name) + "-" + DateTime.Now.ToString("yyyyMMdd-HHmmss-fff") + ".xlsx");
            }
            lock (Gate)
                Files.Save(wb, file, XlFileFormat.xlOpenXMLWorkbook);
            return file;
        }

        private static void Open(string file)
        {
            try
            {
                Process.Start(new ProcessStartInfo(file) { UseShellExecute = true });
            }
            catch (Exception)
            {
                var context = ui;
                if (context != null)
                    context.Post(_ => List(file), null);
            }
        }

        private static void List(string file)
        {
            if (window == null || window.IsDisposed)
                window = new PathsWindow();
            window.Add(file);
        }

        /// <summary>Lists the saved workbooks when the desktop has no program to open them.</summary>
        private class PathsWindow : Form
        {
            private readonly TextBox list = new TextBox { Multiline = true, ReadOnly = true, Dock = DockStyle.Fill, ScrollBars = ScrollBars.Both };

            public PathsWindow()
            {
                Text = "Excel";
                Width = 600;
                Height = 160;
                Controls.Add(list);
            }

            public void Add(string file)
            {
                list.AppendText("Saved workbook: " + file + Environment.NewLine);
                if (!Visible) Show();
            }
        }
    }
}
