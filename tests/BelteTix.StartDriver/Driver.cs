using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;

namespace BelteTix.StartDriver
{
    /// <summary>Plays the user of the program's start for the start tests. It runs the program as its
    /// start command does (the entry point of BelteTix.exe beside it, in this process), types the user
    /// code and password it is given into the login dialog and clicks its OK button, confirms every
    /// message box with OK and notes its text, and notes what the main window shows when the first
    /// message box after the login appears. Once the program's run is over it prints what it saw, one
    /// "key: value" a line, in UTF-8 whatever the locale. Usage: BelteTix.StartDriver userCode password</summary>
    static class Driver
    {
        static readonly List<string> report = new List<string>();
        static readonly HashSet<Form> handled = new HashSet<Form>();
        static Assembly program;
        static bool mainNoted;

        [STAThread]
        static int Main(string[] args)
        {
            program = Assembly.LoadFrom(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "BelteTix.exe"));
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) => Play(args[0], args[1]);
            timer.Start();
            try
            {
                program.EntryPoint.Invoke(null, program.EntryPoint.GetParameters().Length == 0 ? null : new object[] { new string[0] });
                report.Add("ended: yes");
            }
            catch (TargetInvocationException e)
            {
                report.Add("failed: " + e.InnerException.ToString().Replace(Environment.NewLine, " | "));
            }
            timer.Stop();
            report.Add("open forms: " + Application.OpenForms.Count);
            Console.OutputEncoding = new UTF8Encoding(false);
            foreach (var line in report)
                Console.WriteLine(line);
            return 0;
        }

        static void Play(string userCode, string password)
        {
            foreach (var form in Application.OpenForms.Cast<Form>().Where(f => f.Visible && !handled.Contains(f)).ToList())
            {
                if (form.GetType().Name == "Login")
                {
                    handled.Add(form);
                    report.Add("login: shown");
                    form.Controls.Find("userCodeTextEdit", true)[0].Text = userCode;
                    form.Controls.Find("passwordTextEdit", true)[0].Text = password;
                    form.BeginInvoke(new Action(() => ((Button)form.Controls.Find("okButton", true)[0]).PerformClick()));
                }
                else if (form.GetType().FullName == "System.Windows.Forms.MessageBox+MessageBoxForm")
                {
                    handled.Add(form);
                    NoteMainWindow();
                    var text = (string)form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
                    report.Add("message: " + text.Replace(Environment.NewLine, " "));
                    form.DialogResult = DialogResult.OK;
                    form.Close();
                }
            }
        }

        /// <summary>The main window as the user sees it: its caption, its ribbon's page and status captions,
        /// and the code lists the program holds (BelteTixMain's lists with their counts).</summary>
        static void NoteMainWindow()
        {
            var main = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MainForm");
            if (main == null || mainNoted || !main.Visible)
                return;
            mainNoted = true;
            report.Add("main window: " + main.Text);
            var menu = main.Controls.Find("ribbonControl", true).SelectMany(r => r.Controls.OfType<MenuStrip>()).FirstOrDefault();
            if (menu != null)
                report.Add("ribbon pages: " + string.Join(" | ", menu.Items.Cast<ToolStripItem>().Where(i => i.Available).Select(i => i.Text)));
            var shared = program.GetType("BelteTix.BelteTixMain");
            var user = shared.GetProperty("bizimUser", BindingFlags.Public | BindingFlags.Static)?.GetValue(null)
                       ?? shared.GetField("bizimUser", BindingFlags.Public | BindingFlags.Static)?.GetValue(null);
            report.Add("user: " + user?.GetType().GetProperty("UserCode")?.GetValue(user));
            foreach (var p in shared.GetProperties(BindingFlags.Public | BindingFlags.Static).Where(p => typeof(IList).IsAssignableFrom(p.PropertyType)).OrderBy(p => p.Name))
                report.Add("list " + p.Name + ": " + ((p.GetValue(null) as IList)?.Count ?? 0));
        }
    }
}
