// Stand-in for DevExpress.XtraRichEdit.RichEditControl (DevExpress WinForms suite): a rich text box
// that keeps its text; HtmlText keeps the HTML given and shows it as plain text.
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace DevExpress.XtraRichEdit
{
    public partial class RichEditControl : RichTextBox
    {
        string html;

        /// <summary>The document as HTML: what was set, or the text as paragraphs.</summary>
        public string HtmlText
        {
            get => html ?? "<html><body>" + string.Join("", Text.Split('\n').Select(l => "<p>" + WebUtility.HtmlEncode(l.TrimEnd('\r')) + "</p>")) + "</body></html>";
            set
            {
                html = value;
                var text = Regex.Replace(value ?? "", @"<\s*(br|/p|/div|/li|/tr|/h\d)\s*/?>", "\n", RegexOptions.IgnoreCase);
                text = Regex.Replace(text, "<[^>]*>", "");
                base.Text = WebUtility.HtmlDecode(text).Trim();
            }
        }

        public string RtfText { get => Rtf; set => Rtf = value; }

        public override string Text { get => base.Text; set { html = null; base.Text = value; } }
    }
}
