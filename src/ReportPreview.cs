using DevExpress.XtraEditors;
using DevExpress.XtraReports.UI;

namespace BelteTix
{
    /// <summary>
    /// The report window the report screens open (new ReportPreview { Owner = ... }.Show(report,
    /// caption)): the report's document in the preview window, under the given caption, with its
    /// print and export buttons.
    /// </summary>
    public class ReportPreview : XtraForm
    {
        public void Show(XtraReport report, string caption)
        {
            Text = caption;
            report.DisplayName = caption;
            report.ShowPreview();
        }
    }
}
