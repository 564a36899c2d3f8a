// Stand-in for Microsoft.Office.Interop.Excel.Line: a line drawn on a sheet. The program only
// names the type (an alias); no sheet here holds drawn shapes.
namespace Microsoft.Office.Interop.Excel
{
    public class Line
    {
    }
}
