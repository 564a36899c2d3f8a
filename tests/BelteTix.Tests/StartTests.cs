using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using BelteTix.Data;
using BelteTix.WebApiClient;
using Xunit;

namespace BelteTix.Tests
{
    /// <summary>The start as a user runs it: the program (BelteTix.exe, its Main) runs in a process of its own
    /// with a home folder of its own, as on a machine where it never ran; BelteTix.StartDriver plays the user
    /// (logs in, confirms message boxes) and reports what it saw. The licence gate stays in force: after the
    /// login the main window shows the support message and the run ends.</summary>
    public class StartTests
    {
        const string SupportMessage = "Lütfen Renlator Destek Ekibi ile iletişime geçiniz.İletişim 0850 000 0 000";

        /// <summary>Runs the program's start for the user; returns the driver's report lines.</summary>
        static List<string> Start(string home, string userCode, string password)
        {
            var driver = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "BelteTix.StartDriver.exe");
            var start = new ProcessStartInfo("mono", "--debug \"" + driver + "\" " + userCode + " " + password)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                StandardOutputEncoding = Encoding.UTF8,
                RedirectStandardError = true,
                WorkingDirectory = home,
            };
            start.EnvironmentVariables["HOME"] = home;
            start.EnvironmentVariables["MONO_IOMAP"] = "all";
            foreach (var name in new[] { "XDG_DATA_HOME", "XDG_CONFIG_HOME" })
                start.EnvironmentVariables.Remove(name);
            var errors = new List<string>();
            using (var run = Process.Start(start))
            {
                run.ErrorDataReceived += (s, e) => { if (e.Data != null) lock (errors) errors.Add(e.Data); };
                run.BeginErrorReadLine();
                // Read while the run goes on, so that a run that never ends fails the test instead of holding it.
                var reading = run.StandardOutput.ReadToEndAsync();
                bool ended = run.WaitForExit(120000);
                if (!ended) run.Kill();
                Assert.True(ended, "the program's run did not end: " + string.Join(Environment.NewLine, errors));
                var output = reading.Result;
                var lines = output.Split('\n').Select(l => l.TrimEnd('\r')).Where(l => l.Length > 0).ToList();
                Assert.True(lines.Contains("ended: yes"), "the run failed: " + string.Join(Environment.NewLine, lines.Concat(errors)));
                return lines;
            }
        }

        static string Value(List<string> report, string key) =>
            report.Where(l => l.StartsWith(key + ": ")).Select(l => l.Substring(key.Length + 2)).FirstOrDefault();

        static string NewHome() => Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "BelteTix.Tests", "home-" + Guid.NewGuid().ToString("N"))).FullName;

        [Fact]
        public void The_first_start_makes_its_settings_logs_the_administrator_in_and_the_licence_gate_ends_the_run()
        {
            var home = NewHome();
            var report = Start(home, TestSession.AdminCode, TestSession.AdminPassword);

            // Settings.xml is made on the first run, with one connection whose service URL names the local store.
            var settings = XElement.Load(Path.Combine(home, "RenlatorTemp", "Settings", "Settings.xml"));
            var connection = Assert.Single(settings.Elements("tblSettings"));
            Assert.Equal("BelteTix", (string)connection.Element("Remark"));
            var url = (string)connection.Element("ServiceUrl");
            var store = Assert.Single(Directory.GetDirectories(Path.Combine(home, ".local", "share", "BelteTix", "WebApiStore")));
            var uri = new Uri(url);
            Assert.True(uri.IsLoopback, url);
            Assert.Equal(Path.Combine(home, ".local", "share", "BelteTix", "WebApiStore", uri.Host + uri.AbsolutePath.Replace('/', '_')), store);
            Assert.True(File.Exists(Path.Combine(store, "store.json")));

            // The login dialog, then the main window with its ribbon for the administrator.
            Assert.Equal(new[] { "login: shown" }, report.Where(l => l.StartsWith("login")));
            Assert.Equal(TestSession.AdminCode, Value(report, "user"));
            Assert.Equal("BelteTix", Value(report, "main window").Split(' ')[0]);
            var pages = Value(report, "ribbon pages").Split(new[] { " | " }, StringSplitOptions.None);
            Assert.Contains("Ayarlar", pages);
            Assert.Contains("Rezervasyon", pages);
            Assert.True(pages.Length > 8, string.Join(",", pages));

            // The licence gate: no task user code, so the support message, and the run is over.
            Assert.Equal("message: " + SupportMessage, report.Last(l => l.StartsWith("message: ")));
            Assert.Equal("0", Value(report, "open forms"));
        }

        [Fact]
        public void A_later_start_finds_its_settings_and_the_code_lists_entered_since()
        {
            var home = NewHome();
            Start(home, TestSession.AdminCode, TestSession.AdminPassword);
            var settingsFile = Path.Combine(home, "RenlatorTemp", "Settings", "Settings.xml");
            var written = File.GetLastWriteTimeUtc(settingsFile);

            // Between the two runs two regions and a currency are entered into the company's store.
            var store = new RestClient(Directory.GetDirectories(Path.Combine(home, ".local", "share", "BelteTix", "WebApiStore")).Single());
            store.UpdateRegion(new Region { RegionCode = "ANT", RegionName = "Antalya" });
            store.UpdateRegion(new Region { RegionCode = "ALY", RegionName = "Alanya" });
            store.UpdateCurrency(new Currency { CurencyCode = "EUR" });

            var report = Start(home, TestSession.AdminCode, TestSession.AdminPassword);
            Assert.Equal(written, File.GetLastWriteTimeUtc(settingsFile));
            Assert.Equal("2", Value(report, "list regionList"));
            Assert.Equal("1", Value(report, "list currencyList"));
            Assert.Equal("message: " + SupportMessage, report.Last(l => l.StartsWith("message: ")));
        }
    }
}
