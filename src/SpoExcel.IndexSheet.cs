/*
 * Builds the INDEX worksheet of an Excel export through COM interop and holds the form's small
 * range-formatting helpers and UI handlers. IndexiYarat turns the active sheet into the index: it
 * adds a header row, then writes one row per hotel from OtelListesi, with a hyperlink to the sheet
 * named by that hotel's code. etrafiniCiz and SetColums apply borders, alignment, fonts and fills
 * to a given Range. The remaining handlers close the form or copy the checkbox state into
 * ShowExcel.
 */
using BelteTix.Data;
using Microsoft.Office.Interop.Excel;
using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraPivotGrid;
using Range = Microsoft.Office.Interop.Excel.Range;
using Application = Microsoft.Office.Interop.Excel.Application;
using DevExpress.XtraGrid.Columns;

namespace BelteTix {
    public partial class SpoExcel : XtraForm {
        private void etrafiniCiz(bool aralar, Range oRange, bool kalin = false) {
            // Borders is read once into a local so that every edge is set through the same COM
            // object, which is released when the method ends.
            dynamic cizgiler = oRange.Borders;
            XlLineStyle LINESTYLE = XlLineStyle.xlContinuous;
            cizgiler[XlBordersIndex.xlEdgeLeft].LineStyle = LINESTYLE;
            // With kalin set, each outer edge is drawn at medium weight; otherwise it keeps the
            // default weight that Excel uses for a continuous line.
            if (kalin)
                cizgiler[XlBordersIndex.xlEdgeLeft].Weight = XlBorderWeight.xlMedium;
            cizgiler[XlBordersIndex.xlEdgeTop].LineStyle = LINESTYLE;
            if (kalin)
                cizgiler[XlBordersIndex.xlEdgeTop].Weight = XlBorderWeight.xlMedium;
            cizgiler[XlBordersIndex.xlEdgeRight].LineStyle = LINESTYLE;
            if (kalin)
                cizgiler[XlBordersIndex.xlEdgeRight].Weight = XlBorderWeight.xlMedium;
            cizgiler[XlBordersIndex.xlEdgeBottom].LineStyle = LINESTYLE;
            if (kalin)
                cizgiler[XlBordersIndex.xlEdgeBottom].Weight = XlBorderWeight.xlMedium;
            // Inside lines are drawn only when aralar is true, which gives a grid over the range
            // rather than just a box around it.
            if (aralar) {
                cizgiler[XlBordersIndex.xlInsideHorizontal].LineStyle = LINESTYLE;
                cizgiler[XlBordersIndex.xlInsideVertical].LineStyle = LINESTYLE;
            }

            Marshal.ReleaseComObject(cizgiler);
            cizgiler = null;
        }

        private Worksheet IndexiYarat(Application App) {
            dynamic oSheet = (Worksheet)App.ActiveSheet;
            // Every cell on the sheet first gets white borders, so only the cells given black
            // borders later show visible lines.
            oSheet.Cells.Borders.Color = System.Drawing.Color.White;
            dynamic oRange = oSheet.get_Range("B1", "B1");
            oRange.Borders.Color = System.Drawing.Color.Black;
            oSheet.Name = "INDEX";
            oRange.HorizontalAlignment = XlHAlign.xlHAlignCenter;
            oRange.MergeCells = true;
            oRange.Font.Bold = true;
            oRange.Font.Size = 14;
            oRange.Merge();
            oRange.Borders.Color = System.Drawing.Color.Black;
            // Row 2 holds the column headers, and hotel rows start at row 3 below them.
            oSheet.Cells[2, 1] = "Hotel Name";
            oSheet.Cells[2, 2] = "Categories";
            oSheet.Cells[2, 3] = "Region";
            oRange.MergeCells = true;
            oRange.Font.Bold = true;
            oRange.Font.Size = 12;
            oRange.Borders.Color = System.Drawing.Color.Black;
            oRange = oSheet.get_Range("A2", "A2");
            oRange.Font.Bold = true;
            oRange.Interior.Color = System.Drawing.Color.LightSkyBlue;
            oRange.Borders.Color = System.Drawing.Color.Black;
            oRange = oSheet.get_Range("B2", "B2");
            oRange.Font.Bold = true;
            oRange.Interior.Color = System.Drawing.Color.LightSkyBlue;
            oRange.Borders.Color = System.Drawing.Color.Black;
            oRange = oSheet.get_Range("C2", "C2");
            oRange.Font.Bold = true;
            oRange.Interior.Color = System.Drawing.Color.LightSkyBlue;
            oRange.Borders.Color = System.Drawing.Color.Black;
            // oRange is C2 at this point, so this width applies to the whole Region column.
            oRange.ColumnWidth = 30; 
            int AfterIndex = 3;
            // Each hotel takes the next row, so the third hotel in OtelListesi lands in row 5.
            foreach (Hotel oRow in OtelListesi) {
                oSheet.Cells[AfterIndex, 1] = oRow.HotelName;
                oRange = oSheet.Range["A" + AfterIndex.ToString()];
                // Column A's width is set to 50 again on every pass, which leaves it at 50
                // whenever the list has at least one hotel.
                oRange.ColumnWidth = 50;
                oRange.Borders.Color = System.Drawing.Color.Black;
                // The sub-address points at cell A1 of the sheet named by the hotel code, the tip
                // shows that code, and the cell displays the hotel name.
                string dS = oRow.HotelCode + "!A1";
                oSheet.Hyperlinks.Add(oSheet.Cells[AfterIndex, 1], string.Empty, dS, oRow.HotelCode, oRow.HotelName);
                // The category column shows the Code of the entry in
                // BelteTixMain.HotelCategoryList whose RecId matches the hotel's HotelCategoryId.
                oSheet.Cells[AfterIndex, 2] = BelteTixMain.HotelCategoryList.Where(p => p.RecId == oRow.HotelCategoryId).FirstOrDefault().Code;
                oSheet.Cells[AfterIndex, 3] = oRow.Region1.RegionName;
                AfterIndex++;
            }
            return oSheet;
        }

        private void ContractCatalogExcel_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Escape)
                Close();
        }

        private void HidecheckEdit1_CheckedChanged(object sender, EventArgs e) {
            ShowExcel = HidecheckEdit1.Checked;
        }

        private void SetColums(string Value2, Range rg, bool Merge, int FontSize, bool Bold, System.Drawing.Color Interior, string LocasyonH, string LocasyonV, System.Drawing.Color FontColor, int ColumnWidth) {
            // The orientation, indent and shrink settings are reset before the other formatting is
            // applied.
            rg.Orientation = 0;
            rg.AddIndent = false;
            rg.IndentLevel = 0;
            rg.ShrinkToFit = false;
            rg.MergeCells = Merge;
            // When Merge is set, the cells are merged before Value2 is written, so the value goes
            // into the merged area.
            if (Merge)
                rg.Merge();
            rg.Value2 = Value2;
            rg.ColumnWidth = ColumnWidth;
            rg.Font.Bold = Bold;
            rg.Font.Size = FontSize;
            // Alignment codes are single letters: "C", "R" or "L" for horizontal, and "C", "T" or
            // "B" for vertical; any other string leaves that alignment unchanged.
            if (LocasyonH == "C")
                rg.HorizontalAlignment = XlHAlign.xlHAlignCenter;
            if (LocasyonH == "R")
                rg.HorizontalAlignment = XlHAlign.xlHAlignRight;
            if (LocasyonH == "L")
                rg.HorizontalAlignment = XlHAlign.xlHAlignLeft;
            if (LocasyonV == "C")
                rg.VerticalAlignment = XlVAlign.xlVAlignCenter;
            if (LocasyonV == "T")
                rg.VerticalAlignment = XlVAlign.xlVAlignTop;
            if (LocasyonV == "B")
                rg.VerticalAlignment = XlVAlign.xlVAlignBottom;
            // White means no fill, so the range keeps its existing interior colour.
            if (Interior != System.Drawing.Color.White)
                rg.Interior.Color = Interior;
            rg.Font.Color = FontColor;
            rg.Borders.Color = System.Drawing.Color.Black;
        }

        private void barButtonItem4_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            Close();
        }

        private void textEdit1_EditValueChanged(object sender, EventArgs e) {
        }
    }
}
