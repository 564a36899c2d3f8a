/*
 * Builds a hotel-contract Excel sheet and handles the filter controls of the contract catalog
 * form. SamoFormat1 groups the report rows, ranks accommodation types into the shared xPos list
 * and writes a block of values into a new workbook. SetColums formats one cell range at a time.
 * The click and popup handlers open region, hotel and operator group lookups. They also keep the
 * checked rows of HotelView in step with the comma-separated text of the popHotel editor, so the
 * popup's checks and the editor text are rebuilt from each other.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Dynamic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using BelteTix.Data;
using Excel = Microsoft.Office.Interop.Excel;
using DevExpress.XtraEditors.Controls;
using System.Drawing;
using Sedna.Library;
using Sedna.Library.Extensions;

namespace BelteTix
{
    public partial class ContractCatalogExcel : XtraForm
    {
        #region

        /// <summary>
        /// Reads oRepeort[0], so the list must hold at least one row or an exception is thrown
        /// before any cell is written.
        /// </summary>
        private void SamoFormat1(List<ContractExcelRep> oRepeort)
        {
            int xpos = 1;

            #region Excel Protect

            int startRowIndex = 1;
            // Opens a new Excel instance and workbook and writes to its first worksheet.
            var xlApp = new Excel.Application();
            var xlWorkBook = xlApp.Workbooks.Add(Missing.Value);
            var xlSheets = xlWorkBook.Worksheets;
            var xlWorkSheet = (Excel.Worksheet)xlSheets[1];
            #endregion

            var gl = oRepeort.GroupBy(cl => new { cl.BeginDate,cl.EndDate,cl.Release }).Select(g => new { g.Key.BeginDate,g.Key.EndDate,g.Key.Release}).ToList();


            // Makes one entry per distinct AcType in first-appearance order, each starting at
            // Order 0, and stores the list in the form-level xPos.
            xPos = oRepeort.GroupBy(cl => new { cl.AcType }).Select(g => new Xpossition() { AcType = g.Key.AcType,Order=0 }).ToList();


            // The checks run in sequence, so a later, more specific match overwrites an earlier
            // one. For example, "DBL+2" first matches "DBL" (6) and then "DBL+2" (8). A type that
            // matches none of them keeps Order 0 and ranks with SNG.
            foreach (var item in xPos)
            {
                if (item.AcType.Contains("SNG")) { item.Order = 0; }
                if (item.AcType.Contains("SNG+1")) { item.Order = 1; }
                if (item.AcType.Contains("SNG+2")) { item.Order = 2; }
                if (item.AcType.Contains("SNG+3")) { item.Order = 3; }
                if (item.AcType.Contains("SNG+4")) { item.Order = 4; }
                if (item.AcType.Contains("SNG+5")) { item.Order = 5; }

                if (item.AcType.Contains("DBL")) { item.Order = 6; }
                if (item.AcType.Contains("DBL+1")) { item.Order = 7; }
                if (item.AcType.Contains("DBL+2")) { item.Order = 8; }
                if (item.AcType.Contains("DBL+3")) { item.Order = 9; }
                if (item.AcType.Contains("DBL+4")) { item.Order = 10; }
                if (item.AcType.Contains("DBL+5")) { item.Order = 11; }

                if (item.AcType.Contains("TRP")) { item.Order = 12; }
            }

            // OrderBy is stable, so types with equal Order keep their first-appearance order.
            xPos = xPos.OrderBy(p => p.Order).ToList();

            #region Excel Body

            // The array covers 2 rows by 11 columns, and cells left null are written as empty.
            // Index [0, 9] lands at row 1, column 21, which is 12 + 9.
            object[,] tdepo = new object[2, 11];
            tdepo[0, 9] = oRepeort[0].HotelName;

            #endregion

            #region Excel Format

            // The range is as large as the array, so all of it is written from column 12 of the start row.
            var rgx = ((Excel._Worksheet)xlWorkSheet).Range[xlWorkSheet.Cells[startRowIndex, 12], xlWorkSheet.Cells[startRowIndex + tdepo.GetLength(0) - 1, 12 + tdepo.GetLength(1) - 1]];
            rgx.Value2 = tdepo;

            #endregion

        }

         /// <summary>
         /// Applies text, merge, font, alignment, fill and border settings to one range.
         /// </summary>
         private void SetColums(string Value2,Excel.Range rg,bool Merge,int FontSize,bool Bold,System.Drawing.Color Interior,
                                string LocasyonH,string LocasyonV,Color FontColor,float ColumnWidth)
        {
            // These placeholder values, an empty numeric range and open-ended or default date
            // ranges, are shown as blank cells.
            if (Value2 == "0-0") Value2 = "";
            if (Value2 == "31.12.2099-01.01.1900") Value2 = "";
            if (Value2 == "01.01.1900-31.12.2099") Value2 = "";
            if (Value2 == "01.01.0001-01.01.0001") Value2 = "";
            rg.WrapText = true;
            rg.Orientation = 0;
            rg.AddIndent = false;
            rg.IndentLevel = 0;
            rg.ShrinkToFit = false;
            // When Merge is true the range is also merged explicitly before the value is set, so
            // the value fills the merged block.
            rg.MergeCells = Merge;
            if (Merge)
            {
                rg.Merge();
            }
            rg.Value2 = Value2;
            rg.ColumnWidth =  ColumnWidth;
            rg.Font.Bold = Bold;
            rg.Font.Size = FontSize;
            // Codes other than C, R or L leave horizontal alignment unchanged. Vertical alignment
            // below works the same way with C, T or B.
            if (LocasyonH == "C")
            {
                rg.HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
            }
            if (LocasyonH == "R")
            {
                rg.HorizontalAlignment = Excel.XlHAlign.xlHAlignRight;
            }
            if (LocasyonH == "L")
            {
                rg.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
            }

            if (LocasyonV == "C")
            {
                rg.VerticalAlignment = Excel.XlVAlign.xlVAlignCenter;
            }
            if (LocasyonV == "T")
            {
                rg.VerticalAlignment = Excel.XlVAlign.xlVAlignTop;
            }
            if (LocasyonV == "B")
            {
                rg.VerticalAlignment = Excel.XlVAlign.xlVAlignBottom;
            }

            // White means no fill is applied, so the existing interior stays as it is.
            if (Interior != Color.White)
            {
                rg.Interior.Color = Interior;
            }
            rg.Font.Color = FontColor;
            rg.Borders.Color = Color.Black;
        }
        
        #endregion
        
        /// <summary>
        /// Loads the region groups and opens their lookup only when at least one group exists; the
        /// sub-region choice is cleared first.
        /// </summary>
        private void simpleButton10_Click(object sender, EventArgs e)
        {
            formGroupBindingSource2.DataSource = BelteTixMain.rClient.GetFormGroupList("Bölge");
            if (formGroupBindingSource2.Count > 0)
            {
                subRegionLookUpEdit.EditValue = null;
                this.BolgeGrplookUpEdit1.Visible = true;
                this.BolgeGrplookUpEdit1.BringToFront();
                this.BolgeGrplookUpEdit1.ShowPopup();
            }
        }
        /// <summary>
        /// Same flow for hotel groups, and it also unchecks every hotel row so the grid starts
        /// empty.
        /// </summary>
        private void simpleButton6_Click(object sender, EventArgs e)
        {
            formGroupBindingSource1.DataSource = BelteTixMain.rClient.GetFormGroupList("Otel");
            if (formGroupBindingSource1.Count > 0)
            {
                HotelView.ForEach(r => r.Check = false);
                this.gridControl2.RefreshDataSource();
                this.OtelGrplookUpEdit1.Visible = true;
                this.OtelGrplookUpEdit1.BringToFront();
                this.OtelGrplookUpEdit1.ShowPopup();
            }
        }
        /// <summary>
        /// Operator groups are not reloaded here; the lookup opens with whatever list it already
        /// holds.
        /// </summary>
        private void simpleButton7_Click(object sender, EventArgs e)
        {
            this.OperatorlookUpEdit2.EditValue = null;
            this.OperatorGrplookUpEdit1.Visible = true;
            this.OperatorGrplookUpEdit1.BringToFront();
            this.OperatorGrplookUpEdit1.ShowPopup();
        }
        private void timer1_Tick(object sender, EventArgs e)
        {
            
        }
        /// <summary>
        /// The right-hand button of the date editor clears its value.
        /// </summary>
        private void TourDateBegin_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Right)
            {
                (sender as DevExpress.XtraEditors.DateEdit).EditValue = null;
            }
        }

        /// <summary>
        /// The right-hand button resets both the hotel checks and the editor text, so the two stay
        /// consistent.
        /// </summary>
        private void popupContainerEdit1_Properties_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Right)
            {
                HotelView.ForEach(r => r.Check = false);
                this.popHotel.Text = string.Empty;
                this.gridControl2.RefreshDataSource();
            }
        }

        /// <summary>
        /// Joins the Remark of every checked hotel with commas. For example, checked "A" and "B"
        /// give "A,B", and no checks give an empty string.
        /// </summary>
        private void popupContainerEdit1_QueryResultValue(object sender, QueryResultValueEventArgs e)
        {
            List<string> MarketName = HotelView.Where(r => r.Check == true).Select(r => r.Remark).ToList();
            string Name = string.Empty;
            foreach (string MarName in MarketName)
            {
                Name += MarName + ",";
            }
            e.Value = Name.TrimEnd(',');
        }

        /// <summary>
        /// Rebuilds the checks from the editor text before the popup opens. Split always returns at
        /// least one element, so the existing checks are always cleared first. Each code then
        /// checks the first row whose Remark equals it, and codes with no matching row are ignored.
        /// </summary>
        private void popHotel_QueryPopUp(object sender, CancelEventArgs e)
        {
            if ((sender as PopupContainerEdit).EditValue != null)
            {
                string[] MarketCode = (sender as PopupContainerEdit).EditValue.ToString().Split(',');
                if (MarketCode.Length>0)
                {HotelView.ForEach(r => r.Check = false);}
                this.gridControl2.RefreshDataSource();
                foreach (string conMar in MarketCode)
                {
                    int index = HotelView.FindIndex(r => r.Remark == conMar);
                    if (index > -1)
                    {
                        HotelView[index].Check = true;
                    }
                }

            }
            else {
                HotelView.ForEach(r => r.Check = false);
                this.gridControl2.RefreshDataSource();
            }
        }

        /// <summary>
        /// Closes the hotel popup with the current checks left in place.
        /// </summary>
        private void simpleButton4_Click(object sender, EventArgs e)
        {
            popHotel.ClosePopup();
        }

        /// <summary>
        /// Unchecks all hotels and clears the text before closing, which empties the selection.
        /// </summary>
        private void simpleButton8_Click(object sender, EventArgs e)
        {
            HotelView.ForEach(r => r.Check = false);
            this.popHotel.Text = string.Empty;
            popHotel.ClosePopup();
        }

        /// <summary>
        /// Disposes the designer components container, then lets the base form release its own
        /// resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
