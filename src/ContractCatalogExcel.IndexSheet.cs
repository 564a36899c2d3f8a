/*
 * Builds an index worksheet through Excel interop, on whichever sheet is active in App. With a
 * region id, it names the sheet after that subregion and lists only the hotels in it. With zero,
 * it names the sheet INDEX, writes a merged company title row and lists every hotel. Each hotel
 * row links to cell A1 of a sheet named by the hotel's trimmed code. It reads the form's
 * OtelListesi and IsyeriListesi fields and the lookup lists on BelteTixMain, and leaves
 * OtelListesi sorted by hotel name.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using BelteTix.Data;
using BelteTix.Framework;
using Microsoft.Office.Interop.Excel;
using DevExpress.XtraEditors.Controls;
using Application = Microsoft.Office.Interop.Excel.Application;
using Font = Microsoft.Office.Interop.Excel.Font;
using Line = Microsoft.Office.Interop.Excel.Line;


namespace BelteTix
{
    public partial class ContractCatalogExcel : DevExpress.XtraEditors.XtraForm
    {

        /// <summary>
        /// Formats and returns the sheet that is active when called, so that sheet's contents are
        /// what gets overwritten; RegionId zero selects the all-hotels index.
        /// </summary>
        Worksheet IndexiYarat(Application App, int RegionId)
        {
            // Starts as an empty SubRegion; only the region branches read it, after the lookup
            // below replaces it.
            SubRegion oreg = new SubRegion();
            if (RegionId != 0)
            {
                oreg = BelteTixMain.SubregionList.FirstOrDefault(p => p.RecId == RegionId);
            }
            Worksheet objSheet;
            objSheet = (Worksheet)App.ActiveSheet;

            // Paints every cell border white, so the black borders set later on the title, header
            // and data cells are the only visible lines.
            objSheet.Cells.Borders.Color = System.Drawing.Color.White;
            Microsoft.Office.Interop.Excel.Range oRange = (Microsoft.Office.Interop.Excel.Range)objSheet.get_Range("A1", "" + "C1");
            oRange.Borders.Color = System.Drawing.Color.Black;


            if (RegionId != 0)
            {
                // The subregion's Remark becomes the sheet name.
                objSheet.Name = oreg.Remark;
            }
            else
            {
                objSheet.Name = "INDEX";
                // The title comes from the first entry only; with an empty list A1 stays blank,
                // but the merged, styled title row is still made.
                if (IsyeriListesi.Count != 0)
                    objSheet.Cells[1, 1] = IsyeriListesi[0].CompanyTitle;
                oRange.HorizontalAlignment = XlHAlign.xlHAlignCenter;
                oRange.MergeCells = true;
                oRange.Font.Bold = true;
                oRange.Font.Size = 14;
                oRange.Merge(System.Type.Missing);
                oRange.Borders.Color = System.Drawing.Color.Black;
            }


            objSheet.Cells[2, 1] = "Hotel Name";
            objSheet.Cells[2, 2] = "Category";
            objSheet.Cells[2, 3] = "Transfer Region";
            // This styles the header row in row 2.
            oRange = (Microsoft.Office.Interop.Excel.Range)objSheet.get_Range("A2", "C2");
            oRange.MergeCells = false;
            oRange.Font.Bold = true;
            oRange.Font.Size = 12;
            oRange.Borders.Color = System.Drawing.Color.Black;
            oRange = (Microsoft.Office.Interop.Excel.Range)objSheet.get_Range("A2", "A2");
            oRange.Font.Bold = true;
            oRange.Interior.Color = System.Drawing.Color.LightSkyBlue;
            oRange.Borders.Color = System.Drawing.Color.Black;
            oRange = (Microsoft.Office.Interop.Excel.Range)objSheet.get_Range("B2", "B2");
            oRange.Font.Bold = true;
            oRange.Interior.Color = System.Drawing.Color.LightSkyBlue;
            oRange.Borders.Color = System.Drawing.Color.Black;
            oRange = (Microsoft.Office.Interop.Excel.Range)objSheet.get_Range("C2", "C2");
            oRange.Font.Bold = true;
            oRange.Interior.Color = System.Drawing.Color.LightSkyBlue;
            oRange.Borders.Color = System.Drawing.Color.Black;

            // oRange still points at C2 here, so this sets column C's width; column A gets width
            // 50 on each data row below, and column B keeps its default.
            oRange.ColumnWidth = 30;
            int otelsayisi = OtelListesi.Count();
            // Reassigns the shared field, so the sort by hotel name persists for any later reader
            // of OtelListesi.
            OtelListesi = OtelListesi.OrderBy(c => c.HotelName).ToList();
            // Data rows start at row 3, under the title and header rows, and i advances one row
            // per hotel.
            int i = 3;
            if (RegionId != 0)
            {
                // Keeps only hotels whose region's SubRegionId equals the chosen subregion's
                // RecId.
                List<Hotel> OtelListesi3 = OtelListesi.Where(p => p.Region1.SubRegionId == oreg.RecId).OrderBy(c => c.HotelName).ToList();
                foreach (Hotel oRow in OtelListesi3)
                {
                    objSheet.Cells[i, 1] = oRow.HotelName;

                    oRange = (Microsoft.Office.Interop.Excel.Range)objSheet.get_Range("A" + i.ToString(), System.Type.Missing);
                    oRange.ColumnWidth = 50;
                    oRange.Borders.Color = System.Drawing.Color.Black;
                    string HTMLBaseAdress = "";
                    // A sheet name containing a space must be quoted in a reference: code "ANT 01"
                    // gives 'ANT 01'!A1, while "ANT01" gives ANT01!A1; trimming first means only
                    // inner spaces trigger quoting.
                    if (oRow.HotelCode.Trim().Contains(" "))
                    {
                        HTMLBaseAdress = string.Format("'{0}'!A1", oRow.HotelCode.Trim());
                    }
                    else
                    {
                        HTMLBaseAdress = string.Format("{0}!A1", oRow.HotelCode.Trim());
                    }
                    // An empty address with a subaddress makes a link inside the workbook; the
                    // hotel code is the screen tip and the trimmed hotel name is the displayed
                    // text.
                    objSheet.Hyperlinks.Add(objSheet.Cells[i, 1], "", HTMLBaseAdress, oRow.HotelCode.Trim(), oRow.HotelName.Trim());

                    // Shows the Code of the category whose RecId matches the hotel's
                    // HotelCategoryId.
                    objSheet.Cells[i, 2] = BelteTixMain.HotelCategoryList.FirstOrDefault(p => p.RecId == oRow.HotelCategoryId).Code;
                    objSheet.Cells[i, 3] = oRow.Region1.RegionName;
                    objSheet.Cells[i, 2].Borders.Color = Color.Black;
                    objSheet.Cells[i, 3].Borders.Color = Color.Black;
                    oRange = objSheet.Cells[i, 1];
                    i++;
                }
            }
            else
            {
                // Same row layout and hyperlink rule as the region branch, applied to every hotel
                // in the sorted list.
                foreach (Hotel oRow in OtelListesi)
                {
                    objSheet.Cells[i, 1] = oRow.HotelName;
                    oRange = (Microsoft.Office.Interop.Excel.Range)objSheet.get_Range("A" + i.ToString(), System.Type.Missing);
                    oRange.ColumnWidth = 50;
                    oRange.Borders.Color = System.Drawing.Color.Black;
                    string HTMLBaseAdress = "";
                    if (oRow.HotelCode.Trim().Contains(" "))
                    {
                        HTMLBaseAdress = string.Format("'{0}'!A1", oRow.HotelCode.Trim());
                    }
                    else
                    {
                        HTMLBaseAdress = string.Format("{0}!A1", oRow.HotelCode.Trim());
                    }
                    objSheet.Hyperlinks.Add(objSheet.Cells[i, 1], "", HTMLBaseAdress, oRow.HotelCode.Trim(), oRow.HotelName.Trim());

                    objSheet.Cells[i, 2] = BelteTixMain.HotelCategoryList.FirstOrDefault(p => p.RecId == oRow.HotelCategoryId).Code;
                    objSheet.Cells[i, 3] = oRow.Region1.RegionName;
                    objSheet.Cells[i, 2].Borders.Color = Color.Black;
                    objSheet.Cells[i, 3].Borders.Color = Color.Black;
                    oRange = objSheet.Cells[i, 1];
                    i++;
                }
            }
            return objSheet;
        }

    }

}
