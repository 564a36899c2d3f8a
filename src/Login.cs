/*
 * Gathers a user code and password and refuses to try when Baglimi is false or the code is blank.
 * Otherwise it calls rClient.login with the machine name and BelteTixMain.dataBase. When ErrorType
 * is zero, the returned RecId becomes loginInfoId, getUserByCode fills bizimUser, the code is
 * written under HKCU Software\BelteTix, and the dialog closes with OK. Any other value shows the
 * server's message and clears only the password. The caller must set Baglimi before the user
 * presses OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BelteTix.Framework;
using DevExpress.XtraEditors;
using Microsoft.Win32;

namespace BelteTix
{
    /// <summary>The login dialog MainForm shows at the start and after a logout: the user code and
    /// password are checked against the stored users through rClient. On success
    /// BelteTixMain.bizimUser is the user; on cancel it stays null.</summary>
    public class Login : XtraForm
    {
        readonly TextEdit userCodeTextEdit = new TextEdit { Name = "userCodeTextEdit", Location = new Point(110, 15), Width = 180 };
        readonly TextEdit passwordTextEdit = new TextEdit { Name = "passwordTextEdit", Location = new Point(110, 45), Width = 180 };
        readonly SimpleButton okButton = new SimpleButton { Name = "okButton", Text = "Giriş", Location = new Point(110, 80), Width = 85 };
        readonly SimpleButton cancelButton = new SimpleButton { Name = "cancelButton", Text = "Vazgeç", Location = new Point(205, 80), Width = 85 };

        /// <summary>Whether MainForm reached the service; without it no one can log in.</summary>
        public bool Baglimi { get; set; }

        public Login()
        {
            Name = "Login";
            Text = "BelteTix";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MaximizeBox = MinimizeBox = false;
            ClientSize = new Size(310, 120);
            passwordTextEdit.Properties.PasswordChar = '*';
            Controls.Add(new LabelControl { Text = "Kullanıcı Kodu", Location = new Point(15, 18) });
            Controls.Add(new LabelControl { Text = "Şifre", Location = new Point(15, 48) });
            Controls.AddRange(new Control[] { userCodeTextEdit, passwordTextEdit, okButton, cancelButton });
            AcceptButton = okButton;
            CancelButton = cancelButton;
            okButton.Click += okButton_Click;
            cancelButton.Click += cancelButton_Click;
            Load += Login_Load;
        }

        private void Login_Load(object sender, EventArgs e)
        {
            // Cleared on every load, so a user from an earlier session is not left behind when the
            // dialog closes without a successful login, for example through the window's close
            // box.
            BelteTixMain.bizimUser = null;
            this.localize(false, Name);
            // Both lookups use ?., so a missing key or value leaves the field empty instead of
            // throwing. The value is the code the last successful login stored.
            userCodeTextEdit.Text = Registry.CurrentUser.OpenSubKey(@"Software\BelteTix")?.GetValue("LastUser")?.ToString() ?? "";
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            string userCode = userCodeTextEdit.Text.Trim();
            // Tested before the empty-code check, so with no connection the user sees only the
            // connection message.
            if (!Baglimi)
            {
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Sunucuya bağlanılamadı"), BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (userCode == "")
            {
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Kullanıcı Kodu Giriniz"), BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            returnMessage answer = BelteTixMain.rClient.login(userCode, passwordTextEdit.Text, Environment.MachineName, BelteTixMain.dataBase);
            // Any nonzero ErrorType counts as a failure. The server's text is passed through
            // kelimeKontrol before it is shown.
            if (answer.ErrorType != 0)
            {
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, answer.Message), BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                passwordTextEdit.Text = "";
                return;
            }
            // loginInfoId is set before getUserByCode runs, so it already holds the session record
            // if that second call throws.
            BelteTixMain.loginInfoId = answer.RecId;
            BelteTixMain.bizimUser = BelteTixMain.rClient.getUserByCode(userCode);
            // CreateSubKey opens the key when it already exists, so each successful login
            // overwrites the stored code, and Login_Load reads it back the next time.
            Registry.CurrentUser.CreateSubKey(@"Software\BelteTix").SetValue("LastUser", userCode);
            DialogResult = DialogResult.OK;
            Close();
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            // Set to null again so that cancelling always leaves no user, even if the field was
            // assigned elsewhere while the dialog was open.
            BelteTixMain.bizimUser = null;
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
