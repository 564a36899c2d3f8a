using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BelteTix.Data;
using BelteTix.WebApiClient;
using DevExpress.XtraEditors;
using DevExpress.XtraSplashScreen;

namespace BelteTix.Tests
{
    /// <summary>Sets BelteTixMain up as MainForm_Load and Login leave it, on a fresh store of its own:
    /// the paths, the Web API client on a new service folder, the wait-form manager, the first-run
    /// administrator logged in through the Login dialog's own code, and the company parameters.
    /// The licence gate of MainForm_Shown comes after this point, as in the program.</summary>
    static class TestSession
    {
        public const string AdminCode = "admin";
        public const string AdminPassword = "BelteTix1";

        /// <summary>The folder of this session: paths and the store live under it.</summary>
        public static string Folder { get; private set; }

        /// <summary>A field of a screen (its controls and state), declared on its class or a base class.</summary>
        public static T Field<T>(object owner, string name)
        {
            for (var type = owner.GetType(); type != null; type = type.BaseType)
            {
                var field = type.GetField(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public);
                if (field != null) return (T)field.GetValue(owner);
            }
            throw new ArgumentException(name);
        }

        /// <summary>Runs the window messages (an async Web API answer comes back on them) until done, at most 20 s.</summary>
        public static void Pump(Func<bool> done)
        {
            var until = DateTime.Now.AddSeconds(20);
            while (!done() && DateTime.Now < until) { Application.DoEvents(); System.Threading.Thread.Sleep(5); }
            Application.DoEvents();
        }

        public static void Start()
        {
            // libgdiplus frees fonts from the finalizer thread unguarded while another thread builds forms (a native
            // double free in GdipDeleteFont): the earlier tests' forms and fonts are finalized here, while none is built.
            GC.Collect();
            GC.WaitForPendingFinalizers();
            Folder = Path.Combine(Path.GetTempPath(), "BelteTix.Tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Folder);
            BelteTixMain.xmlPath = Folder + Path.DirectorySeparatorChar;
            BelteTixMain.reportPath = Directory.CreateDirectory(Path.Combine(Folder, "Report")).FullName;
            BelteTixMain.settingsPath = Directory.CreateDirectory(Path.Combine(Folder, "Settings")).FullName;
            BelteTixMain.VersionPath = Directory.CreateDirectory(Path.Combine(Folder, "Version")).FullName + Path.DirectorySeparatorChar;
            BelteTixMain.Splash = new SplashScreenManager(null, typeof(WaitForm1), true, true);
            BelteTixMain.rClient = new RestClient(Path.Combine(Folder, "Store"));
            // A fresh store holds no records: the shared lists an earlier session filled start empty again.
            foreach (var list in typeof(BelteTixMain).GetProperties(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static)
                .Where(p => p.CanWrite && p.PropertyType.IsGenericType && p.PropertyType.GetGenericTypeDefinition() == typeof(List<>)))
                list.SetValue(null, Activator.CreateInstance(list.PropertyType));
            if (LogIn(AdminCode, AdminPassword) == null) throw new InvalidOperationException("the first-run administrator could not log in");
            BelteTixMain.RenlatorParamater = BelteTixMain.rClient.getParameter();
            // The code captions as a fresh store gives them (another test may have left its own).
            BelteTixMain.codeCaptionList = BelteTixMain.rClient.GetCodeCaptionlist();
        }

        /// <summary>Fills the Login dialog and clicks its OK button, as a user does; the user it leaves
        /// in BelteTixMain.bizimUser (null when refused). Message boxes it shows go to <paramref name="messages"/>.</summary>
        public static User LogIn(string userCode, string password, List<string> messages = null)
        {
            using (var login = new Login { Baglimi = true })
            {
                login.Show();
                Find<TextEdit>(login, "userCodeTextEdit").Text = userCode;
                Find<TextEdit>(login, "passwordTextEdit").Text = password;
                var shown = Dialogs.Answer(DialogResult.OK, () => Find<SimpleButton>(login, "okButton").PerformClick());
                messages?.AddRange(shown);
            }
            return BelteTixMain.bizimUser;
        }

        /// <summary>Gives the logged-in user every action on the authority "Genel" of the form (the one a new
        /// company holds, or a new one), as the Authority_List and UserRights screens do; returns the authority's id.</summary>
        public static int Grant(string formName)
        {
            if (!BelteTixMain.rClient.GetAuthoritylist().Any(a => a.FormName == formName && a.Code == "Genel"))
                BelteTixMain.rClient.UpdateAuthority(new Authority { FormName = formName, Code = "Genel", Remark = "Genel" });
            var authority = BelteTixMain.rClient.GetAuthoritylist().Last(a => a.FormName == formName && a.Code == "Genel");
            var user = BelteTixMain.bizimUser;
            foreach (islemTipi action in Enum.GetValues(typeof(islemTipi)))
                user.UserRights.Add(new UserRight { UserId = user.RecId, AuthorityId = authority.RecId, Authority1 = authority, ActionId = (int)action, Authorized = 1, FormName = formName });
            BelteTixMain.rClient.UpdateUser(user);
            BelteTixMain.bizimUser = BelteTixMain.rClient.getUserByCode(user.UserCode);
            return authority.RecId;
        }

        public static T Find<T>(Control root, string name) where T : Control
        {
            var found = root.Controls.Find(name, true);
            if (found.Length != 1) throw new InvalidOperationException(name + " not found among " + string.Join(",", root.Controls.Cast<Control>().Select(c => c.GetType().Name + ":" + c.Name)));
            return (T)found[0];
        }
    }

    /// <summary>Answers the message boxes a screen shows while an action runs (as a user clicking
    /// the given button) and returns their texts; any other dialog the action opens is handed once to
    /// <paramref name="onDialog"/>, which fills it in and closes it as a user would. Called again inside
    /// onDialog, only the inner call answers (and returns the texts) until it returns, and it leaves the
    /// dialogs already open (the one being filled in) alone.</summary>
    static class Dialogs
    {
        static bool IsMessageBox(Form f) => f.GetType().FullName == "System.Windows.Forms.MessageBox+MessageBoxForm";
        static int depth;

        public static List<string> Answer(DialogResult answer, Action action, Action<Form> onDialog = null)
        {
            var texts = new List<string>();
            var handled = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            var shown = new List<Form>();
            int level = ++depth;
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                if (level != depth) return;
                foreach (var form in Application.OpenForms.Cast<Form>().Where(f => (f.Modal || IsMessageBox(f)) && !handled.Contains(f)).ToList())
                {
                    handled.Add(form);
                    shown.Add(form);
                    if (IsMessageBox(form))
                    {
                        texts.Add((string)form.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(form));
                        form.DialogResult = answer;
                        form.Close();
                    }
                    // Posted, so that a message box the dialog shows in turn is answered by a later tick; a
                    // dialog whose filling fails is closed, so that the action goes on.
                    else if (onDialog != null) form.BeginInvoke(new Action(() =>
                    {
                        try { onDialog(form); }
                        catch { if (!form.IsDisposed) form.Close(); throw; }
                    }));
                    else form.Close();
                }
            };
            timer.Start();
            try { action(); }
            finally
            {
                timer.Stop(); timer.Dispose(); depth--;
                // The screens do not dispose the dialogs they show; disposed here, on the UI thread, none is left to
                // the finalizer, which would lay it out off that thread (libgdiplus is not safe for that under Mono).
                foreach (var form in shown.Where(f => !f.IsDisposed && !f.Visible)) form.Dispose();
            }
            return texts;
        }

        /// <summary>Picks the file in an open file dialog as a user does: its folder typed in and opened, then its name.
        /// The dialog starts in the folder it was last used in or, where that folder is gone, on its virtual Desktop,
        /// whose Open takes no file path.</summary>
        public static void PickFile(Form dialog, string file)
        {
            foreach (var name in new[] { Path.GetDirectoryName(file), Path.GetFileName(file) })
            {
                dialog.Controls.OfType<ComboBox>().Single(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = name;
                dialog.Controls.OfType<Button>().Single(b => b.Text == "Open").PerformClick();
            }
        }
    }
}
