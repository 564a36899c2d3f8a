/*
 * Opens the main window without its own start handlers and drives its ribbon. Open starts a
 * session, puts a one-row settings table where the start would have read it, detaches the Load and
 * Shown handlers by reflection and shows the window. It then runs the defaults refresh and the
 * coded-form listing itself. Tests click ribbon items by name through Item, with Dialogs.Answer or
 * Card answering the dialogs raised. The ribbon test cross-checks the designer's pages, groups and
 * links against the menu and status strip entries whose Tag holds a BarItemLink. Most tests close
 * the window in a finally block, answering Yes to its question.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BelteTix.Data;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using Xunit;

namespace BelteTix.Tests
{
    /// <summary>MainForm, the main window: its ribbon as its designer makes it, every ribbon item opening its
    /// screen once, the interface language, logout and exit. The start itself (MainForm_Load, Login, the
    /// licence gate of MainForm_Shown) runs in its own process in StartTests; here the window opens behind
    /// it, with BelteTixMain set up as the start leaves it.</summary>
    public class MainFormTests
    {
        /// <summary>The items the walk leaves to their own tests or that leave the program: exit, logout, the
        /// three languages; and the remote support item, which opens a web page in the browser.</summary>
        internal static readonly string[] NotWalked = { "iExit", "barButtonItem114", "trkBarButtonItem", "engBarButtonItem", "rusBarButtonItem", "barButtonItem207" };

        /// <summary>The main window behind the start: the session as MainForm_Load and Login leave it
        /// (TestSession), then the window shown without running its start (Load) again, and of Shown only
        /// the steps before its licence gate.</summary>
        internal static MainForm Open(Action seed = null)
        {
            // The seed runs after the session starts and before the window is built, so anything
            // it stores is there when the code lists load.
            TestSession.Start();
            seed?.Invoke();
            // The connection the start read from Settings.xml (the main window's status bar names it).
            var settings = new System.Data.DataTable("tblSettings");
            // A single row names the connection, with the service URL set to the Store folder
            // under the test folder; settingId 0 points at that row.
            foreach (var column in new[] { "Remark", "Protokol", "ServiceUrl", "WindowsPassword", "WindowsUser", "Database" })
                settings.Columns.Add(column, typeof(string));
            settings.Rows.Add("BelteTix", "Http", Path.Combine(TestSession.Folder, "Store"), "", "", "");
            BelteTixMain.tblSetings = settings;
            BelteTixMain.settingId = 0;
            var main = new MainForm();
            // The handlers are removed before Show, since Show raises Load and the first Shown.
            Detach(main, "Load", "MainForm_Load");
            Detach(main, "Shown", "MainForm_Shown");
            main.Show();
            // What MainForm_Shown does before its licence gate: the code lists loaded, the coded forms
            // listed with their default authorities and code captions.
            typeof(MainForm).GetMethod("refreshDefaults", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(main, new object[] { true });
            main.CreateKodluFormList();
            // Lets the window process pending messages before the tests read it.
            Application.DoEvents();
            return main;
        }

        /// <summary>
        /// Binds a delegate to the named instance handler on this form and removes it; the removal
        /// matches because delegates to the same method and target compare equal. It throws if the
        /// form has no such method.
        /// </summary>
        static void Detach(Form form, string evt, string handler) =>
            typeof(Form).GetEvent(evt).RemoveEventHandler(form, Delegate.CreateDelegate(typeof(EventHandler), form, handler));

        internal static RibbonControl Ribbon(MainForm main) => TestSession.Find<RibbonControl>(main, "ribbonControl");

        /// <summary>
        /// Single throws unless exactly one ribbon item has the name.
        /// </summary>
        internal static BarItem Item(MainForm main, string name) => Ribbon(main).Items.Single(i => i.Name == name);

        /// <summary>Every entry of the menu that shows the ribbon, submenus included.</summary>
        static IEnumerable<ToolStripItem> Entries(ToolStripItemCollection items)
        {
            // Depth first: each item is yielded before the entries of its dropdown, through every
            // level of submenus.
            foreach (ToolStripItem item in items)
            {
                yield return item;
                if (item is ToolStripDropDownItem drop)
                    foreach (var inner in Entries(drop.DropDownItems))
                        yield return inner;
            }
        }

        /// <summary>
        /// Reads BarItem's non-public ItemClick field and treats a non-null value as a click
        /// handler being attached.
        /// </summary>
        internal static bool HasHandler(BarItem item) =>
            typeof(BarItem).GetField("ItemClick", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(item) != null;

        /// <summary>Closes the screens a click opened, answering No to what they ask on closing.</summary>
        internal static void CloseAll(MainForm main)
        {
            // MdiChildren returns a new array, so closing and disposing children inside the loop
            // is allowed; each child's closing questions are answered No.
            foreach (var child in main.MdiChildren)
                Dialogs.Answer(DialogResult.No, () => { child.Close(); child.Dispose(); });
        }

        /// <summary>An exception with the place in the program's own code where it arose.</summary>
        internal static string Describe(Exception e) =>
            e.GetType().Name + ": " + e.Message.Replace(Environment.NewLine, " ") + " " +
            (e.StackTrace ?? "").Split('\n').Select(l => l.Trim()).FirstOrDefault(l => l.StartsWith("at BelteTix.") && !l.StartsWith("at BelteTix.Tests."));

        [Fact]
        public void The_ribbon_shows_every_page_and_every_item_its_designer_makes()
        {
            var main = Open();
            try
            {
                var ribbon = Ribbon(main);
                // Each page must match exactly one top-level menu item by text and name, be
                // available exactly when the page is visible, and list every item linked in its
                // visible groups.
                var pages = ribbon.MenuStrip.Items.OfType<ToolStripMenuItem>().ToList();
                Assert.True(ribbon.Pages.Count > 10);
                foreach (RibbonPage page in ribbon.Pages)
                {
                    var view = Assert.Single(pages, p => p.Text == page.Text && p.Name == page.Name);
                    Assert.Equal(page.Visible, view.Available);
                    var shown = Entries(view.DropDownItems).Select(e => e.Tag).OfType<BarItemLink>().Select(l => l.Item).ToList();
                    foreach (var group in page.Groups.Cast<RibbonPageGroup>().Where(g => g.Visible))
                        foreach (var link in group.ItemLinks.Cast<BarItemLink>().Where(l => l.Item != null))
                            Assert.Contains(link.Item, shown);
                }
                // Every item the designer links into a shown page, the application menu, the page header or the
                // status bar (submenus included) has its entry.
                var linked = new List<BarItem>();
                // Walks the visible links and recurses into BarSubItem links, so items in submenus
                // are collected too; duplicates are removed later with Distinct.
                void Collect(IEnumerable<BarItemLink> links)
                {
                    foreach (var link in links.Where(l => l.Item != null && l.Visible))
                    {
                        linked.Add(link.Item);
                        if (link.Item is BarSubItem sub) Collect(sub.ItemLinks.Cast<BarItemLink>());
                    }
                }
                foreach (RibbonPage page in ribbon.Pages.Cast<RibbonPage>().Where(p => p.Visible))
                    foreach (RibbonPageGroup group in page.Groups.Cast<RibbonPageGroup>().Where(g => g.Visible))
                        Collect(group.ItemLinks.Cast<BarItemLink>());
                Collect(((ApplicationMenu)ribbon.ApplicationButtonDropDownControl).ItemLinks.Cast<BarItemLink>());
                Collect(ribbon.PageHeaderItemLinks.Cast<BarItemLink>());
                Collect(ribbon.StatusBar.ItemLinks.Cast<BarItemLink>());
                var entries = Entries(ribbon.MenuStrip.Items).Concat(Entries(ribbon.StatusBar.StatusStrip.Items))
                    .Select(e => e.Tag).OfType<BarItemLink>().Select(l => l.Item).ToList();
                // Fails, reporting the number found, if the walk reached 250 distinct items or
                // fewer.
                Assert.True(linked.Distinct().Count() > 250, linked.Distinct().Count() + " items linked");
                // Items hidden with Never are exempt; any other linked item without an entry is
                // reported by name.
                Assert.Empty(linked.Where(i => i.Visibility != BarItemVisibility.Never && !entries.Contains(i)).Select(i => i.Name).Distinct());
            }
            finally { Dialogs.Answer(DialogResult.Yes, main.Close); }
        }

        [Fact]
        public void After_the_first_login_every_item_naming_a_screen_is_shown_and_a_new_reservation_opens_its_card()
        {
            var main = Open();
            try
            {
                // After the first login, no item with a non-blank Description may be hidden; any
                // that is gets reported as its name and description.
                Assert.Empty(Ribbon(main).Items.Where(i => !string.IsNullOrWhiteSpace(i.Description) && i.Visibility == BarItemVisibility.Never).Select(i => i.Name + " " + i.Description));
                // This item opens the reservation list; the list's barButtonItem1 must then open a
                // reservation card without any message box.
                Item(main, "barButtonItem35").PerformClick();
                var list = main.MdiChildren.OfType<ReservationList>().Single();
                Assert.Empty(Dialogs.Answer(DialogResult.OK, TestSession.Field<BarButtonItem>(list, "barButtonItem1").PerformClick));
                Assert.Single(main.MdiChildren.OfType<ReservationEdit>());
            }
            finally
            {
                CloseAll(main);
                Dialogs.Answer(DialogResult.Yes, main.Close);
            }
        }

        [Fact]
        public void The_release_notes_item_names_the_version_in_full()
        {
            var main = Open();
            try
            {
                Item(main, "barButtonItem159").PerformClick();
                var label = TestSession.Find<DevExpress.XtraEditors.LabelControl>(main.MdiChildren.Single(f => f is WhatsNew), "versionLabel");
                // The label must start with "Versiyon" and at least a major.minor number, and be
                // at least as wide as its text measured without padding, so the version is not cut
                // off.
                Assert.Matches(@"^Versiyon \d+\.\d+", label.Text);
                Assert.True(label.Width >= TextRenderer.MeasureText(label.Text, label.Font, System.Drawing.Size.Empty, TextFormatFlags.NoPadding).Width, label.Width + " px");
            }
            finally { Dialogs.Answer(DialogResult.Yes, main.Close); }
        }

        [Fact]
        public void The_language_items_recaption_the_window_through_its_translations()
        {
            var main = Open();
            try
            {
                var ribbon = Ribbon(main);
                var page = ribbon.Pages.Cast<RibbonPage>().First(p => p.Text == "Ayarlar");
                // Translations are stored under the main window's name and reloaded into
                // BelteTixMain.Translations before the items are clicked, so the switch finds
                // them.
                BelteTixMain.rClient.UpdateTranslation(new Translation { FormName = main.Name, Text = "Ayarlar", LanguageCode = "Eng", Translated = "Settings" });
                BelteTixMain.rClient.UpdateTranslation(new Translation { FormName = main.Name, Text = "Ayarlar", LanguageCode = "Rus", Translated = "Настройки" });
                BelteTixMain.Translations = BelteTixMain.rClient.GetTranslations();

                Item(main, "engBarButtonItem").PerformClick();
                Assert.Equal("Eng", BelteTixMain.language);
                Assert.Equal("Settings", page.Text);
                Item(main, "rusBarButtonItem").PerformClick();
                Assert.Equal("Настройки", page.Text);
                // Switching back to Tur restores the designer's caption.
                Item(main, "trkBarButtonItem").PerformClick();
                Assert.Equal("Ayarlar", page.Text);
            }
            finally
            {
                // language is static and shared by tests, so it is reset to Tur even when an
                // assertion fails.
                BelteTixMain.language = "Tur";
                Dialogs.Answer(DialogResult.Yes, main.Close);
            }
        }

        [Fact]
        public void Logout_asks_for_a_login_again_and_exit_asks_before_the_window_closes()
        {
            var main = Open();
            // The login record id before logout; logging in again must produce a different one.
            var first = BelteTixMain.loginInfoId;
            var screen = new RegionList { MdiParent = main };
            screen.Show();

            // Logout closes the screens and shows the login dialog; the administrator logs in again.
            var card = new Card<Login>(login =>
            {
                TestSession.Find<DevExpress.XtraEditors.TextEdit>(login, "userCodeTextEdit").Text = TestSession.AdminCode;
                TestSession.Find<DevExpress.XtraEditors.TextEdit>(login, "passwordTextEdit").Text = TestSession.AdminPassword;
                TestSession.Find<DevExpress.XtraEditors.SimpleButton>(login, "okButton").PerformClick();
            });
            // Card answers the login dialog shown on logout with the administrator's code and
            // password; any other message box would appear in shown, which must be empty.
            var shown = card.Answer(DialogResult.OK, Item(main, "barButtonItem114").PerformClick);
            Assert.Empty(shown);
            Assert.True(screen.IsDisposed);
            Assert.Equal(TestSession.AdminCode, BelteTixMain.bizimUser.UserCode);
            Assert.NotEqual(first, BelteTixMain.loginInfoId);

            // Exit asks first: No keeps the window, Yes closes it and logs the session out.
            Assert.Single(Dialogs.Answer(DialogResult.No, Item(main, "iExit").PerformClick));
            Assert.False(main.IsDisposed);
            Assert.Single(Dialogs.Answer(DialogResult.Yes, Item(main, "iExit").PerformClick));
            Assert.True(main.IsDisposed);
            // The current login record is found among those from yesterday to tomorrow, and its
            // LogoutDate must be set.
            var session = BelteTixMain.rClient.GetLoginInfoList(DateTime.Today.AddDays(-1), DateTime.Today.AddDays(1)).Single(i => i.RecId == BelteTixMain.loginInfoId);
            Assert.NotNull(session.LogoutDate);
        }

        [Fact]
        public void A_user_made_before_its_groups_rights_were_set_sees_the_groups_screens()
        {
            var main = Open();
            try
            {
                // A group is made through its list, then the user who logs in later, placed in
                // that group.
                using (var groups = new UserGroupList()) { groups.Show(); Dialogs.Answer(DialogResult.OK, groups.newItem.PerformClick, d => CodeListScreensTests.Fill(d, ("Name", "Rezervasyon"))); }
                int group = BelteTixMain.UserGroupList.Single().RecId;
                using (var users = new UserList())
                {
                    users.Show();
                    Dialogs.Answer(DialogResult.OK, users.newItem.PerformClick, d => CodeListScreensTests.Fill(d, ("UserCode", "ali"), ("UserName", "Ali"), ("Password", "ali1"), ("UserGroupId", group), ("UseGroupRight", 1)));
                }
                using (var rights = new UserGroupRights { frm = main })
                {
                    rights.Show();
                    rights.subjectLookUpEdit.EditValue = group;
                    // Only Reservations is allowed for the group, so after the new user logs in
                    // the reservations item shows and the price search item stays hidden.
                    rights.formRights.Single(r => r.FormName == "Reservations").Allowed = true;
                    Dialogs.Answer(DialogResult.OK, rights.saveButton.PerformClick);
                }

                // Logout, and the new user logs in.
                new Card<Login>(login =>
                {
                    TestSession.Find<DevExpress.XtraEditors.TextEdit>(login, "userCodeTextEdit").Text = "ali";
                    TestSession.Find<DevExpress.XtraEditors.TextEdit>(login, "passwordTextEdit").Text = "ali1";
                    TestSession.Find<DevExpress.XtraEditors.SimpleButton>(login, "okButton").PerformClick();
                }).Answer(DialogResult.OK, Item(main, "barButtonItem114").PerformClick);
                Assert.Equal("ali", BelteTixMain.bizimUser.UserCode);
                Assert.NotEqual(BarItemVisibility.Never, Item(main, "barButtonItem35").Visibility); // Reservations
                Assert.Equal(BarItemVisibility.Never, Item(main, "barButtonItem32").Visibility); // PriceSearch
            }
            finally { Dialogs.Answer(DialogResult.Yes, main.Close); }
        }

        [Fact]
        public void A_logout_whose_login_is_cancelled_closes_the_window()
        {
            var main = Open();
            // Cancelling the login dialog after logout leaves no current user and disposes the
            // window.
            var card = new Card<Login>(login => TestSession.Find<DevExpress.XtraEditors.SimpleButton>(login, "cancelButton").PerformClick());
            card.Answer(DialogResult.OK, Item(main, "barButtonItem114").PerformClick);
            Assert.Null(BelteTixMain.bizimUser);
            Assert.True(main.IsDisposed);
        }
    }
}
