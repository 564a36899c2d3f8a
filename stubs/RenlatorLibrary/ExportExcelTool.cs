// Stand-in for Renlator.Library.ExportExcelTool (the maker's library): whether Excel can be
// automated on this machine.
using System;

namespace Renlator.Library
{
    public static class ExportExcelTool
    {
        /// <summary>True when Excel's automation library (here its stand-in) can be loaded.</summary>
        public static bool IsExcelInstall()
        {
            return Type.GetType("Microsoft.Office.Interop.Excel.Application, Microsoft.Office.Interop.Excel", false) != null;
        }
    }
}
