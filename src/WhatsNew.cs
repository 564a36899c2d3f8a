using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace BelteTix
{
    /// <summary>
    /// What is new in this version: the main window opens it when the user has not seen this
    /// version's notes (User.WhatsNewVersion older than the program) or when the notes file
    /// (VersionPath/&lt;version without dots&gt;.pdf) is found. It names the version, opens its
    /// notes file, and records the version as seen for the user.
    /// </summary>
    public class WhatsNew : XtraForm
    {
        readonly LabelControl versionLabel = new LabelControl { Name = "versionLabel", Location = new Point(15, 15), AutoSize = true };
        readonly SimpleButton openButton = new SimpleButton { Name = "openButton", Text = "Yenilikleri Aç", Location = new Point(15, 45), Width = 140 };

        public WhatsNew()
        {
            Name = "WhatsNew";
            Text = "Yenilikler";
            ClientSize = new Size(330, 85);
            Controls.Add(versionLabel);
            Controls.Add(openButton);
            openButton.Click += openButton_Click;
            Load += WhatsNew_Load;
        }

        /// <summary>The notes file of this version, as the main window names it.</summary>
        public static string NotesFile => Path.Combine(BelteTixMain.VersionPath ?? "", Application.ProductVersion.Replace(".", "") + ".pdf");

        private void WhatsNew_Load(object sender, EventArgs e)
        {
            this.localize(false, Name);
            // localize fixes each label's size to its caption, and this one has none yet: it grows to the version.
            versionLabel.AutoSizeMode = LabelAutoSizeMode.Horizontal;
            versionLabel.Text = BelteTixMain.kelimeKontrol(Name, "Versiyon", false) + " " + Application.ProductVersion;
            openButton.Enabled = File.Exists(NotesFile);
            // Seen: the main window shows it again only for a later version.
            var user = BelteTixMain.bizimUser;
            if (user != null && user.WhatsNewVersion != Application.ProductVersion)
            {
                user.WhatsNewVersion = Application.ProductVersion;
                BelteTixMain.rClient.UpdateUser(user);
            }
        }

        private void openButton_Click(object sender, EventArgs e)
        {
            try
            {
                Process.Start(NotesFile);
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Dosya Açılamadı", false) + "\r\n" + NotesFile + "\r\n" + ex.Message, BelteTixMain.kelimeKontrol(Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
    }
}
