// Stand-in for Microsoft.Office.Interop.Excel.Constants: the shared constants the program sets on
// borders (xlNone takes a border line away, as XlLineStyle.xlLineStyleNone does).
namespace Microsoft.Office.Interop.Excel
{
    public enum Constants
    {
        xlNone = -4142
    }
}
