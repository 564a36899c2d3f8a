using System;
using System.Drawing;
using System.Windows.Forms;
using BelteTix.Data;
using BelteTix.WebApiClient;
using DevExpress.XtraEditors;

namespace BelteTix
{
    /// <summary>Sends one SMS through the company's SMS gateway with the SMS account of the parameters:
    /// the number and the text are typed or handed in by the caller. A transport job's SMS (isTransport
    /// with the job's RecId) marks the job notified once the gateway accepts the message.</summary>
    public class SMSForm : XtraForm
    {
        const string GatewayUrl = "https://www.postaguvercini.com";

        public TextEdit textEdit1 = new TextEdit { Name = "textEdit1", Location = new Point(110, 12), Width = 300 };
        public TextBox textBox1 = new TextBox { Name = "textBox1", Location = new Point(110, 42), Size = new Size(300, 140), Multiline = true, MaxLength = 480 };
        internal readonly SimpleButton sendButton = new SimpleButton { Name = "sendButton", Text = "Gönder", Location = new Point(230, 192), Width = 85 };
        internal readonly SimpleButton cancelButton = new SimpleButton { Name = "cancelButton", Text = "Vazgeç", Location = new Point(325, 192), Width = 85 };

        /// <summary>The message belongs to a transport job (RecId).</summary>
        public bool isTransport;
        /// <summary>The record the message is about; 0 for none.</summary>
        public int RecId { get; set; }

        public SMSForm()
        {
            Name = "SMSForm";
            Text = "SMS";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(425, 230);
            Controls.Add(new LabelControl { Text = "Telefon", Location = new Point(12, 15) });
            Controls.Add(new LabelControl { Text = "Mesaj", Location = new Point(12, 45) });
            Controls.AddRange(new Control[] { textEdit1, textBox1, sendButton, cancelButton });
            sendButton.Click += (s, e) => Send();
            cancelButton.Click += (s, e) => Close();
            Load += (s, e) => this.localize(false, Name);
        }

        void Warn(string text) => XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, text, false), BelteTixMain.kelimeKontrol(Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Warning);

        /// <summary>Sends the message; on the gateway's yes the job is marked and the form closes.</summary>
        public void Send()
        {
            var parameters = BelteTixMain.RenlatorParamater;
            if (string.IsNullOrWhiteSpace(parameters?.SMSUser))
            {
                Warn("Parametrelerde SMS kullanıcı ve şifreleri tanımlayınız");
                return;
            }
            if (textEdit1.Text.Trim().Length == 0 || textBox1.Text.Trim().Length == 0)
            {
                Warn("Telefon ve mesaj giriniz");
                return;
            }
            string answer = new RestClient(GatewayUrl).SendSms(textEdit1.Text.Trim(), textBox1.Text, parameters.SMSUser.Trim(), (parameters.SMSPassword ?? "").Trim());
            if (answer == null || !answer.StartsWith("errno=0&"))
            {
                Warn("SMS gönderilemedi: " + answer);
                return;
            }
            if (isTransport && RecId > 0)
            {
                TransportVehicle job = BelteTixMain.rClient.GetTransportVehicle(RecId);
                if (job != null)
                {
                    job.State = State.Modified;
                    job.Sms = true;
                    BelteTixMain.rClient.UpdateTransportVehicle(job);
                }
            }
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
