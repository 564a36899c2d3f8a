using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Mail;

namespace BelteTix
{
    /// <summary>
    /// The mail sender the reports and the stop-sale list use: recipients and attachments are
    /// collected, then SendMailDirect sends one mail through the SMTP server of the company
    /// parameters (SmtpAdress, PortNo, SslUse, PortUse, MailAddress, Password), as the screens'
    /// own mails go. GetLastError tells what went wrong ("" when the mail went).
    /// </summary>
    public class MAPI
    {
        readonly List<string> to = new List<string>();
        readonly List<string> cc = new List<string>();
        readonly List<string> attachments = new List<string>();
        string lastError = "";

        public bool AddRecipientTo(string email) => Add(to, email);

        public bool AddRecipientCC(string email) => Add(cc, email);

        public bool AddAttachment(string strAttachmentFileName)
        {
            attachments.Add(strAttachmentFileName);
            return true;
        }

        /// <summary>Sends the mail without asking the user; 0 when it went, else 1 and GetLastError says why.</summary>
        public int SendMailDirect(string strSubject, string strBody)
        {
            var p = BelteTixMain.RenlatorParamater;
            try
            {
                if (p == null || string.IsNullOrWhiteSpace(p.SmtpAdress) || string.IsNullOrWhiteSpace(p.MailAddress))
                    throw new InvalidOperationException(BelteTixMain.kelimeKontrol("MAPI", "Mail Parametreleri Tanımlanmamış", false));
                if (to.Count == 0)
                    throw new InvalidOperationException(BelteTixMain.kelimeKontrol("MAPI", "Alıcı Yok", false));
                using (var client = new SmtpClient(p.SmtpAdress.Trim(), p.PortNo ?? 25))
                using (var mail = new MailMessage { From = new MailAddress(p.MailAddress.Trim()), Subject = strSubject ?? "", Body = strBody ?? "" })
                {
                    to.ForEach(a => mail.To.Add(a));
                    cc.ForEach(a => mail.CC.Add(a));
                    attachments.ForEach(f => mail.Attachments.Add(new Attachment(f)));
                    client.EnableSsl = (p.SslUse ?? 0) == 1;
                    client.UseDefaultCredentials = (p.PortUse ?? 0) == 1;
                    if (!client.UseDefaultCredentials)
                        client.Credentials = new NetworkCredential(p.MailAddress.Trim(), p.Password);
                    client.Send(mail);
                }
                lastError = "";
                return 0;
            }
            catch (Exception ex)
            {
                lastError = ex.Message;
                return 1;
            }
        }

        public string GetLastError() => lastError;

        static bool Add(List<string> list, string email)
        {
            if (string.IsNullOrWhiteSpace(email))
                return false;
            list.Add(email.Trim());
            return true;
        }
    }
}
