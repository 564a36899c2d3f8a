using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraReports.UI;

namespace BelteTix.Reports
{
    /// <summary>
    /// The fax window of the report filters: Show(fax, mail) fills in the hotel's fax number and mail
    /// address; Send mails the report as a PDF to that address with the fax number in the subject,
    /// through the company's SMTP server (MAPI), the way a fax-to-mail service takes it.
    /// </summary>
    public class FaxSendEdit : XtraForm
    {
        readonly TextEdit faxEdit = new TextEdit { Name = "faxEdit" };
        readonly TextEdit mailEdit = new TextEdit { Name = "mailEdit" };
        public readonly SimpleButton sendButton = new SimpleButton { Name = "sendButton", Text = "Gönder" };

        public FaxSendEdit()
        {
            Name = "FaxSendEdit";
            Text = "Faks Gönder";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(420, 110);
            Controls.Add(new LabelControl { Text = "Faks", Location = new Point(12, 15) });
            Controls.Add(new LabelControl { Text = "Mail", Location = new Point(12, 43) });
            faxEdit.SetBounds(80, 12, 320, 20);
            mailEdit.SetBounds(80, 40, 320, 20);
            sendButton.Location = new Point(320, 72);
            Controls.AddRange(new Control[] { faxEdit, mailEdit, sendButton });
            sendButton.Click += (s, e) => Send();
            Load += (s, e) => this.localize(false, Name);
        }

        public XtraReport report { get; set; }
        public Form AcanForm { get; set; }
        public List<int> DetailIds { get; set; } = new List<int>();

        /// <summary>Fills in the fax number and the mail address the fax goes to.</summary>
        public void Show(string fax, string mail)
        {
            faxEdit.Text = fax ?? "";
            mailEdit.Text = mail ?? "";
        }

        void Send()
        {
            var mail = new MAPI();
            foreach (var a in (mailEdit.Text ?? "").Split(new[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries)) mail.AddRecipientTo(a);
            if (report != null)
            {
                string file = Path.Combine(Path.GetTempPath(), "Fax_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".pdf");
                report.ExportToPdf(file);
                mail.AddAttachment(file);
            }
            if (mail.SendMailDirect("Fax: " + faxEdit.Text, Text) != 0)
            {
                XtraMessageBox.Show(mail.GetLastError(), BelteTixMain.kelimeKontrol(Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
