// Stand-in for Renlator.WebApiClient's RichEditBuilderDialog: a window that shows an HTML message.
using System.Windows.Forms;

namespace Renlator.WebApiClient
{
    public class RichEditBuilderDialog : Form
    {
        public WebBrowser webBrowser1;

        public RichEditBuilderDialog(AuthUser user)
        {
            Text = user?.FullName;
            webBrowser1 = new WebBrowser { Dock = DockStyle.Fill };
            Controls.Add(webBrowser1);
        }
    }
}
