// Stand-in for XRCrossTab of DevExpress.XtraReports.UI (DevExpress WinForms suite): a cross table
// over its own data source, printed like the pivot grid (row, column and data fields totalled).
namespace DevExpress.XtraReports.UI
{
    public partial class XRCrossTab : XRPivotGrid
    {
    }
}
