/*
 * Lets the logged-in user change their password in a fixed dialog. Kaydet runs Change, which asks
 * Check for a refusal, then reads the user again from the client, sets the new password and saves
 * it. Only when that save answers ErrorType 0 do the cached user and the client's Password take
 * the new value. Any refusal or error is shown as a warning, and the dialog stays open.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace BelteTix
{
    /// <summary>Changes the password of the user who is logged in (Şifre Değiştir): the old password,
    /// the new one twice. The new password is stored and the Web API client uses it from then on.</summary>
    public class ChangePasswordEdit : XtraForm
    {
        protected internal readonly TextEdit oldPasswordTextEdit = new TextEdit { Name = "oldPasswordTextEdit" };
        protected internal readonly TextEdit newPasswordTextEdit = new TextEdit { Name = "newPasswordTextEdit" };
        protected internal readonly TextEdit repeatPasswordTextEdit = new TextEdit { Name = "repeatPasswordTextEdit" };
        protected internal readonly SimpleButton okButton = new SimpleButton { Name = "okButton", Text = "Kaydet", Width = 90 };
        protected internal readonly SimpleButton cancelButton = new SimpleButton { Name = "cancelButton", Text = "Vazgeç", Width = 90 };

        public ChangePasswordEdit()
        {
            Name = "ChangePasswordEdit";
            Text = "Şifre Değiştir";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(360, 150);
            int y = 12;
            // Each row sits 30 pixels below the last, its editor 140 in from the left: the edits
            // land at y 12, 42 and 72, and the buttons at 112.
            foreach (var (caption, edit) in new[] { ("Eski Şifre", oldPasswordTextEdit), ("Yeni Şifre", newPasswordTextEdit), ("Yeni Şifre (Tekrar)", repeatPasswordTextEdit) })
            {
                edit.Properties.PasswordChar = '*';
                edit.Location = new Point(140, y);
                edit.Width = 200;
                Controls.Add(new LabelControl { Text = caption, Location = new Point(12, y + 3) });
                Controls.Add(edit);
                y += 30;
            }
            okButton.Location = new Point(150, y + 10);
            cancelButton.Location = new Point(250, y + 10);
            // The dialog closes with OK only when Change succeeds; a refused or failed change
            // leaves it open for another try.
            okButton.Click += (s, e) => { if (Change()) { DialogResult = DialogResult.OK; Close(); } };
            cancelButton.Click += (s, e) => { DialogResult = DialogResult.Cancel; Close(); };
            Controls.Add(okButton);
            Controls.Add(cancelButton);
            Load += (s, e) => this.localize(false, Name);
        }

        /// <summary>The reason the change is refused, or empty.</summary>
        string Check()
        {
            var user = BelteTixMain.bizimUser;
            if (user == null) return "Kullanıcı bulunamadı";
            // A null on either side counts as empty, so an empty old password matches a stored
            // password that is null.
            if ((oldPasswordTextEdit.Text ?? "") != (user.Password ?? "")) return "Eski şifre hatalı";
            // A new password made only of spaces is refused as well.
            if (string.IsNullOrWhiteSpace(newPasswordTextEdit.Text)) return "Yeni şifreyi giriniz";
            if (newPasswordTextEdit.Text != repeatPasswordTextEdit.Text) return "Yeni şifreler aynı değil";
            return "";
        }

        bool Change()
        {
            string message = Check();
            if (message.Length == 0)
            {
                // The update sends the record read fresh by id, not the cached bizimUser, with
                // only its password changed.
                var user = BelteTixMain.rClient.GetUser(BelteTixMain.bizimUser.RecId);
                user.Password = newPasswordTextEdit.Text;
                var answer = BelteTixMain.rClient.UpdateUser(user);
                if (answer.ErrorType == 0)
                {
                    BelteTixMain.bizimUser.Password = user.Password;
                    // The client gets the new password too, so its later calls send the changed
                    // one.
                    BelteTixMain.rClient.Password = user.Password;
                    return true;
                }
                // A failed save shows the answer's message in place of a check's refusal.
                message = answer.Message;
            }
            XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, message), BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return false;
        }
    }
}
