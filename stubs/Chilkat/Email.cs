// Stand-in for Chilkat.Email (Chilkat's mail component): a message being composed.
using System.Collections.Generic;
using System.IO;

namespace Chilkat
{
    public class Email
    {
        internal List<KeyValuePair<string, string>> To { get; } = new List<KeyValuePair<string, string>>();
        internal List<KeyValuePair<string, string>> CC { get; } = new List<KeyValuePair<string, string>>();
        internal List<KeyValuePair<string, string>> Bcc { get; } = new List<KeyValuePair<string, string>>();
        internal List<string> Attachments { get; } = new List<string>();

        /// <summary>"Name &lt;address&gt;" or a bare address.</summary>
        public string From { get; set; }

        public string FromName { get; set; }

        public string Subject { get; set; }

        public string Body { get; set; }

        public bool LastMethodSuccess { get; private set; }

        public bool AddTo(string friendlyName, string emailAddress) => Add(To, friendlyName, emailAddress);

        public bool AddCC(string friendlyName, string emailAddress) => Add(CC, friendlyName, emailAddress);

        public bool AddBcc(string friendlyName, string emailAddress) => Add(Bcc, friendlyName, emailAddress);

        public void ClearTo() => To.Clear();

        public void ClearCC() => CC.Clear();

        public void ClearBcc() => Bcc.Clear();

        /// <summary>Attaches a file; gives its content type, or null (LastMethodSuccess false) when the file is missing.</summary>
        public string AddFileAttachment(string path)
        {
            LastMethodSuccess = File.Exists(path);
            if (!LastMethodSuccess)
                return null;
            Attachments.Add(path);
            return System.Web.MimeMapping.GetMimeMapping(path);
        }

        private bool Add(List<KeyValuePair<string, string>> list, string name, string address)
        {
            LastMethodSuccess = !string.IsNullOrWhiteSpace(address);
            if (LastMethodSuccess)
                list.Add(new KeyValuePair<string, string>(name ?? "", address.Trim()));
            return LastMethodSuccess;
        }
    }
}
