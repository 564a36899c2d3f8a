/*
 * Drives the ParameterEdit screen through its private controls, which are reached by field name
 * through reflection, and then checks what the rClient store holds. Start readies a session and
 * waits for the error settings to load. EditAndSave opens the screen modally and runs a test's
 * edits through Type, Tick or direct grid and combo calls. It then clicks Kaydet, and
 * Dialogs.Answer answers the message boxes that follow. Afterwards each test reads the parameters,
 * error settings or social networks back from the store, or checks the window the SMS item opens
 * or the mail file a local SMTP server wrote.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using Xunit;

namespace BelteTix.Tests
{
    /// <summary>ParameterEdit: the company parameters, opened modally as MainForm's ribbon item does.</summary>
    public class ParameterEditTests
    {
        /// <summary>
        /// Reads the private field named item from the form's own type and clicks it as a BarItem;
        /// if the name is misspelt, GetField returns null and the cast or call throws, which fails
        /// the test.
        /// </summary>
        static void Click(Form form, string item) =>
            ((BarItem)form.GetType().GetField(item, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form)).PerformClick();

        /// <summary>Opens the editor's tab page, types into the editor and leaves it, so its binding writes the value.</summary>
        static void Type(Form form, string editor, string text)
        {
            var edit = TestSession.Find<TextEdit>(form, editor);
            // Walks from the editor up through every parent and selects each TabPage it finds in
            // its TabControl, so every level of nested tabs is opened down to the editor.
            for (Control c = edit; c != null; c = c.Parent)
                if (c is TabPage page) ((TabControl)page.Parent).SelectedTab = page;
            edit.Text = text;
            // Setting Text alone does not update the bound object; calling WriteValue on each
            // binding pushes the typed text into it at once.
            foreach (Binding binding in edit.DataBindings) binding.WriteValue();
        }

        /// <summary>Opens the box's tab page, ticks or unticks it and leaves it, so its binding writes the value.</summary>
        static void Tick(Form form, string box, bool check)
        {
            var edit = TestSession.Find<CheckEdit>(form, box);
            for (Control c = edit; c != null; c = c.Parent)
                if (c is TabPage page) ((TabControl)page.Parent).SelectedTab = page;
            edit.Checked = check;
            // Same binding write as in Type, so the ticked state reaches the bound object.
            foreach (Binding binding in edit.DataBindings) binding.WriteValue();
        }

        /// <summary>The company parameters and error settings as MainForm's refreshDefaults leaves them.</summary>
        static void Start()
        {
            TestSession.Start();
            // Cleared first, so the wait that follows ends only once this request's callback has
            // stored a result.
            BelteTixMain.AgencyErrorSettings = null;
            // The callback sets the field when the request finishes; the loop after it pumps
            // Windows messages until then, so every test starts with error settings loaded.
            BelteTixMain.rClient.GetErrorSettingAsync(r => BelteTixMain.AgencyErrorSettings = r);
            while (BelteTixMain.AgencyErrorSettings == null) Application.DoEvents();
        }

        /// <summary>Opens the screen as MainForm does, lets <paramref name="edit"/> fill it in and clicks Kaydet, answering the confirmation with <paramref name="answer"/>.</summary>
        static void EditAndSave(DialogResult answer, System.Action<Form> edit)
        {
            // Dialogs.Answer runs ShowDialog, hands the open form to the callback and answers each
            // message box with answer; the confirmation shown after Kaydet gets Yes to save or No
            // to refuse.
            Dialogs.Answer(answer, () => new ParameterEdit().ShowDialog(), form =>
            {
                edit(form);
                Click(form, "Kaydet");
                // A save that closes the form skips this; when the confirmation is refused the
                // form stays open, and Vazgeç closes it so ShowDialog can return.
                if (form.Visible) Click(form, "Vazgeç");
            });
        }

        [Fact]
        public void Changed_parameters_are_saved_to_the_store()
        {
            Start();
            EditAndSave(DialogResult.Yes, form =>
            {
                Type(form, "smtptextEdit4", "smtp.example.test");
                Type(form, "textEdit7", "http://127.0.0.1:8080/fax");
                // Index 1 of this combo is what the store reports as TourCalcType 1.
                TestSession.Find<ComboBoxEdit>(form, "comboBoxEdit1").SelectedIndex = 1;
            });
            var stored = BelteTixMain.rClient.getParameter();
            Assert.Equal("smtp.example.test", stored.SmtpAdress);
            Assert.Equal("http://127.0.0.1:8080/fax", stored.InterFaxWebAdress);
            Assert.Equal(1, stored.TourCalcType);

            // A second save changes the same record.
            EditAndSave(DialogResult.Yes, form => Type(form, "smtptextEdit4", "mail.example.test"));
            Assert.Equal("mail.example.test", BelteTixMain.rClient.getParameter().SmtpAdress);
        }

        [Fact]
        public void The_only_operator_customers_box_is_saved_as_its_own_parameter_not_as_a_mandatory_ticket_number()
        {
            Start();
            EditAndSave(DialogResult.Yes, form => Tick(form, "checkEdit58", true));
            var stored = BelteTixMain.rClient.getParameter();
            Assert.True(stored.TSOnlyOperatorCustomers);
            // checkEdit58 must set only TSOnlyOperatorCustomers; IsTicketNumberMandatory staying
            // false shows the box is not bound to that field.
            Assert.False(stored.IsTicketNumberMandatory);

            // Unticking and saving again must clear the stored flag.
            EditAndSave(DialogResult.Yes, form => Tick(form, "checkEdit58", false));
            Assert.False(BelteTixMain.rClient.getParameter().TSOnlyOperatorCustomers);
        }

        [Fact]
        public void The_error_mails_auto_send_box_is_saved_with_the_error_settings_not_as_the_general_auto_send()
        {
            Start();
            EditAndSave(DialogResult.Yes, form => Tick(form, "checkEdit3", true));
            // The general MailSend stays 0, while the error settings record, fetched with the same
            // wait loop as Start, gets 1.
            Assert.Equal(0, BelteTixMain.rClient.getParameter().MailSend);
            BelteTix.Data.ErrorSetting stored = null;
            BelteTixMain.rClient.GetErrorSettingAsync(r => stored = r);
            while (stored == null) Application.DoEvents();
            Assert.Equal(1, stored.MailSend);
        }

        [Fact]
        public void The_SMS_user_saved_here_lets_the_carriers_SMS_item_open_its_window()
        {
            var main = MainFormTests.Open();
            // Closing main in finally, answering Yes to its prompt, keeps a failed assertion from
            // leaving the main form open.
            try
            {
                var sms = MainFormTests.Ribbon(main).Items.Single(i => i.Name == "barButtonItem170");
                // Before an SMS user is stored, the item shows only this one message and opens no
                // form.
                Assert.Equal(new[] { "Parametrelerde SMS kullanıcı ve şifreleri tanımlayınız" }, Dialogs.Answer(DialogResult.OK, sms.PerformClick));
                EditAndSave(DialogResult.Yes, form => Type(form, "SMSUser", "belte"));
                Form opened = null;
                // Once the user is saved, the click raises no message box; the form it opens is
                // captured and closed so PerformClick returns.
                Assert.Empty(Dialogs.Answer(DialogResult.OK, sms.PerformClick, d => { opened = d; d.Close(); }));
                Assert.IsType<SMSForm>(opened);
            }
            finally { Dialogs.Answer(DialogResult.Yes, main.Close); }
        }

        [Fact]
        public void A_social_network_added_after_a_stored_one_is_deleted_is_saved()
        {
            Start();
            // The one stored network sits at row 0 of the grid and is the row deleted below.
            BelteTixMain.rClient.UpdateSocialNetwork(new BelteTix.Data.SocialNetwork { Name = "Facebook", Link = "https://www.facebook.com/", State = BelteTix.Data.State.New });
            EditAndSave(DialogResult.Yes, form =>
            {
                // The grid view is a private field, read by reflection like the bar items.
                var networks = (DevExpress.XtraGrid.Views.Grid.GridView)form.GetType().GetField("gridView2", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
                var delete = TestSession.Find<SimpleButton>(form, "simpleButton4");
                GridUser.ShowPage(delete);
                // Row handle 0 is the stored network, so the delete removes it before the new row
                // is added.
                networks.FocusedRowHandle = 0;
                delete.PerformClick();
                networks.AddNewRow();
                networks.SetRowCellValue(networks.FocusedRowHandle, "Name", "Instagram");
                // UpdateCurrentRow commits the new row's Name to the grid's data before Kaydet.
                networks.UpdateCurrentRow();
            });
            // Exactly one network must remain and it must be the added one: the deleted row is
            // gone and the new row is stored.
            Assert.Equal("Instagram", Assert.Single(BelteTixMain.rClient.GetSocialNetwork(0)).Name);
        }

        [Fact]
        public void Nothing_is_saved_when_the_confirmation_is_refused()
        {
            Start();
            EditAndSave(DialogResult.No, form => Type(form, "smtptextEdit4", "smtp.example.test"));
            Assert.Equal("127.0.0.1", BelteTixMain.rClient.getParameter().SmtpAdress);
        }

        [Fact]
        public void The_test_mail_goes_to_the_mail_server_a_new_company_names()
        {
            Start();
            string folder = Path.Combine(TestSession.Folder, "Mail");
            var said = new List<string>();
            // The stand-in listens here on a free port; a new company names its address and default port.
            using (var server = new MailServer.SmtpServer(0, folder))
                Dialogs.Answer(DialogResult.OK, () => new ParameterEdit().ShowDialog(), form =>
                {
                    Assert.Equal("127.0.0.1", TestSession.Find<TextEdit>(form, "smtptextEdit4").Text);
                    Assert.Equal(MailServer.SmtpServer.DefaultPort.ToString(), TestSession.Find<TextEdit>(form, "porttextEdit3").Text);
                    Type(form, "porttextEdit3", server.Port.ToString());
                    Type(form, "mailtextEdit1", "office@agency.test");
                    // simpleButton1 sends the test mail; its outcome message, answered with OK, is
                    // collected in said.
                    said.AddRange(Dialogs.Answer(DialogResult.OK, () => TestSession.Find<SimpleButton>(form, "simpleButton1").PerformClick()));
                    // Vazgeç closes the screen without saving, so ShowDialog returns and the
                    // server can be disposed.
                    Click(form, "Vazgeç");
                });
            Assert.Equal(new[] { "Mail Gönderme Başarılı" }, said);
            // Single requires exactly one .eml file in the folder; its headers must carry the
            // receiver typed in and the test subject.
            string mail = File.ReadAllText(Directory.GetFiles(folder, "*.eml").Single());
            Assert.Contains("X-Receiver: office@agency.test", mail);
            Assert.Contains("Subject: TEST MAIL", mail);
        }
    }
}
