using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraReports.UI;

namespace BelteTix.Reports
{
    /// <summary>
    /// The mail window of the report filters: the report goes as a PDF attachment to the addresses in
    /// "To" (and "CC"), under the subject and with the text the filter proposes and the user may change,
    /// through the company's SMTP server (MAPI). The filter passes the reservation details the report
    /// shows (DetailId) and itself (AcanForm).
    /// </summary>
    public class MailInfoEdit : XtraForm
    {
        readonly TextEdit toEdit = new TextEdit { Name = "toEdit" };
        readonly TextEdit ccEdit = new TextEdit { Name = "ccEdit" };
        readonly TextEdit subjectEdit = new TextEdit { Name = "subjectEdit" };
        readonly MemoEdit bodyEdit = new MemoEdit { Name = "bodyEdit" };
        public readonly SimpleButton sendButton = new SimpleButton { Name = "sendButton", Text = "Gönder" };
        public readonly SimpleButton simpleButton10 = new SimpleButton { Name = "simpleButton10", Text = "Ek", Visible = false };

        public MailInfoEdit()
        {
            Name = "MailInfoEdit";
            Text = "Mail Gönder";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(460, 300);
            int y = 12;
            foreach (var (caption, editor) in new (string, Control)[] { ("Kime", toEdit), ("CC", ccEdit), ("Konu", subjectEdit), ("Mesaj", bodyEdit) })
            {
                Controls.Add(new LabelControl { Text = caption, Location = new Point(12, y + 3) });
                editor.Location = new Point(80, y);
                editor.Size = new Size(360, editor == bodyEdit ? 150 : 20);
                Controls.Add(editor);
                y += editor == bodyEdit ? 160 : 28;
            }
            sendButton.Location = new Point(360, y);
            simpleButton10.Location = new Point(270, y);
            Controls.Add(sendButton);
            Controls.Add(simpleButton10);
            sendButton.Click += (s, e) => Send();
            Load += (s, e) =>
            {
                toEdit.Text = Mail ?? "";
                ccEdit.Text = CC ?? "";
                subjectEdit.Text = Konu ?? "";
                bodyEdit.Text = Body ?? "";
                this.localize(false, Name);
            };
        }

        public XtraReport oReport { get; set; }
        public string Mail { get; set; }
        public string CC { get; set; }
        public string Konu { get; set; }
        public string Body { get; set; }
        public List<int> DetailId { get; set; } = new List<int>();
        public Form AcanForm { get; set; }

        static IEnumerable<string> Addresses(string text) => (text ?? "").Split(new[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries).Select(a => a.Trim()).Where(a => a.Length > 0);

        /// <summary>Sends the report as a PDF; closes the window when the mail went, else tells why.</summary>
        void Send()
        {
            var mail = new MAPI();
            foreach (var a in Addresses(toEdit.Text)) mail.AddRecipientTo(a);
            foreach (var a in Addresses(ccEdit.Text)) mail.AddRecipientCC(a);
            if (oReport != null)
            {
                string file = Path.Combine(Path.GetTempPath(), (string.IsNullOrWhiteSpace(subjectEdit.Text) ? oReport.Name : subjectEdit.Text.Trim()).Replace('/', '_').Replace('\\', '_') + ".pdf");
                oReport.ExportToPdf(file);
                mail.AddAttachment(file);
            }
            if (mail.SendMailDirect(subjectEdit.Text, bodyEdit.Text) != 0)
            {
                XtraMessageBox.Show(mail.GetLastError(), BelteTixMain.kelimeKontrol(Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
