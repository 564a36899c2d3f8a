/*
 * Fills in the runtime parts of the general tour report layout. The constructor builds the layout
 * and then localizes it. Before printing, the report writes the current user's name into the
 * footer label and may load a company logo into the header picture box.
 */
using System.Drawing;
using DevExpress.XtraReports.UI;
using BelteTix.Data;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace BelteTix.Reports
{
    public partial class _002_TourGeneralReport : DevExpress.XtraReports.UI.XtraReport
    {
        public _002_TourGeneralReport()
        {
            InitializeComponent();
            // Runs after InitializeComponent so that the report's controls already exist.
            BelteTixMain.ReportLocalize(this, BelteTixMain.Reportlanguage);
          
        }

        private void _002_TourGeneralReport_DesignerLoaded(object sender, DevExpress.XtraReports.UserDesigner.DesignerLoadedEventArgs e)
        {
        
        }

        private void _002_TourGeneralReport_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            // Any exception here, such as an empty company list or unreadable image bytes, is
            // swallowed, so printing still goes on.
            try
            {
                xrLabel48.Text = BelteTixMain.bizimUser.UserName;
                if (Parameters.Count > 0)
                {
                    foreach (DevExpress.XtraReports.Parameters.Parameter param in Parameters)
                    {
                        // The logo is loaded only when a parameter named Logo exists. The
                        // parameter's value is never read; the first company's logo bytes are used
                        // instead.
                        if (param.Name == "Logo")
                        {
                            MemoryStream ms = new MemoryStream(BelteTixMain.companyList[0].CompanyLogo);

                            xrPictureBox1.Image = Image.FromStream(ms);
                        }

                    }
                }
            }
            catch
            {
              
            }
          
        }
    }
}
