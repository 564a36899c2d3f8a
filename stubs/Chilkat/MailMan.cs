// Stand-in for Chilkat.MailMan (Chilkat's mail component). Unlocking stays in force: no unlock
// code is accepted, so UnlockComponent always fails. There is no mail server here: SendEmail
// writes the message as an .eml file into the pickup folder named by the environment setting
// BELTETIX_MAIL_PICKUP (else <temp>/BelteTix/Mail), naming the SMTP host it was meant for.
using System;
using System.IO;
using System.Net.Mail;

namespace Chilkat
{
    public class MailMan
    {
        public string LastErrorText { get; private set; } = "";

        public string SmtpHost { get; set; }

        public int SmtpPort { get; set; } = 25;

        public string SmtpUsername { get; set; }

        public string SmtpPassword { get; set; }

        public bool SmtpSsl { get; set; }

        public bool StartTLS { get; set; }

        public string OAuth2AccessToken { get; set; }

        public static string PickupFolder
        {
            get
            {
                string dir = Environment.GetEnvironmentVariable("BELTETIX_MAIL_PICKUP");
                return string.IsNullOrEmpty(dir) ? Path.Combine(Path.GetTempPath(), "BelteTix", "Mail") : dir;
            }
        }

        /// <summary>Chilkat's licence check: this stand-in holds no licence, so no code unlocks it.</summary>
        public bool UnlockComponent(string unlockCode)
        {
            LastErrorText = "UnlockComponent: the unlock code is not valid for this component.";
            return false;
        }

        /// <summary>Writes the message to the pickup folder; fails without a sender or a recipient.</summary>
        public bool SendEmail(Email email)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(email.From) || email.To.Count + email.CC.Count + email.Bcc.Count == 0)
                {
                    LastErrorText = "SendEmail: the message needs a sender and at least one recipient.";
                    return false;
                }
                Directory.CreateDirectory(PickupFolder);
                using (var message = Compose(email))
                using (var smtp = new SmtpClient
                {
                    DeliveryMethod = SmtpDeliveryMethod.SpecifiedPickupDirectory,
                    PickupDirectoryLocation = Path.GetFullPath(PickupFolder)
                })
                {
                    smtp.Send(message);
                }
                LastErrorText = "";
                return true;
            }
            catch (Exception ex)
            {
                LastErrorText = "SendEmail: " + ex.Message;
                return false;
            }
        }

        private MailMessage Compose(Email email)
        {
            var from = new MailAddress(email.From);
            var message = new MailMessage
            {
                From = string.IsNullOrEmpty(email.FromName) ? from : new MailAddress(from.Address, email.FromName),
                Subject = email.Subject ?? "",
                Body = email.Body ?? "",
                IsBodyHtml = (email.Body ?? "").TrimStart().StartsWith("<")
            };
            foreach (var to in email.To) message.To.Add(new MailAddress(to.Value, to.Key));
            foreach (var cc in email.CC) message.CC.Add(new MailAddress(cc.Value, cc.Key));
            foreach (var bcc in email.Bcc) message.Bcc.Add(new MailAddress(bcc.Value, bcc.Key));
            foreach (var file in email.Attachments) message.Attachments.Add(new Attachment(file));
            message.Headers.Add("X-Smtp-Host", (SmtpHost ?? "") + ":" + SmtpPort);
            return message;
        }
    }
}
