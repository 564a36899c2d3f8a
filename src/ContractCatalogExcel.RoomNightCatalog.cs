/*
 * Fills the active Excel worksheet with a price catalog built from a list of ContractExcelRep
 * entries, with one row per room combination and one column per period. Katalog4 writes three
 * title rows and one header row of period headings. It then writes a row for each new Remark,
 * AcType and BoardCode combination. It fills each row's price cells by reading every period
 * heading back from the header row and searching the list for a matching entry. ExcelColumnName
 * turns the column counter into a letter name once it passes Z. The row counter basIndex is a
 * class member rather than a local, so writing starts at whatever row it holds, while the local
 * BasIndex tracks the column as a character code.
 */
using Microsoft.Office.Interop.Excel;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BelteTix.Data;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid;
using DevExpress.XtraEditors;
using Excel = Microsoft.Office.Interop.Excel;
using BelteTix.Framework;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;

namespace BelteTix
{
    public partial class ContractCatalogExcel : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Converts a column counter that uses character codes, with 65 for column A, into an Excel
        /// column name. It subtracts 64 to get a 1-based column number, then does a base-26
        /// conversion with no zero digit, taking off the last letter on each pass. Any index of 64
        /// or less leaves n at zero or below, so the loop never runs and the result is an empty
        /// string.
        /// </summary>
        private static string ExcelColumnName(int index)
        {
            int n = index - 64;
            string name = "";
            while (n > 0)
            {
                // Stepping n down before taking the remainder is what lets the last letter be Z
                // instead of forcing a carry: for 90, n is 26, becomes 25, 25 % 26 is 25 giving Z,
                // and 25 / 26 is 0, so the result is just Z.
                n--;
                // Each letter is put in front of the ones found so far, so the rightmost letter
                // comes out first: for 91, n is 27, becomes 26, gives A and leaves 1, which
                // becomes 0 and gives a second A, so the name is AA; for 115, n is 51, becomes 50,
                // gives Y and leaves 1, then A in front, so AY.
                name = (char)('A' + n % 26) + name;
                n /= 26;
            }
            return name;
        }

        /// <summary>
        /// liste must hold at least one element, because element 0 supplies the hotel name and
        /// category. Entries that share Remark, AcType and BoardCode must sit next to each other
        /// for them to share one row, since only a repeat of the element just before is skipped.
        /// Every cell is written through SetColums with formatting arguments, and one cell at a
        /// time.
        /// </summary>
        private void Katalog4(List<ContractExcelRep> liste, Workbook ExcelKitap, Microsoft.Office.Interop.Excel.Application App)
        {
            // The bar runs from 0 to the full list count in steps of one. Every element steps it
            // once, including those skipped as repeats, so it reaches its maximum when the loop
            // ends.
            progressBarControl2.Visible = true;
            progressBarControl2.Properties.Maximum = liste.Count();
            progressBarControl2.Properties.Step = 1;
            progressBarControl2.EditValue = 0;
            progressBarControl2.Properties.Minimum = 0;
            var kk = new List<string>();
            // secondIndex will hold the row number of the period header row, and every data row
            // reads its column headings back from that row.
            int secondIndex = 0;



            // period stays empty when no season is chosen, so the second title row then gets empty
            // text.
            string period = "";
            // Indexing liste[0] throws ArgumentOutOfRangeException for an empty list.
            textEdit1.Text = liste[0].HotelName;

            // Convert.ToString turns a null EditValue into an empty string, so the season lookup
            // runs only when the lookup editor holds a value.
            if (!string.IsNullOrEmpty(Convert.ToString(SeasonlookUpEdit1.EditValue)))
            {
                var seasonid = Convert.ToInt32(SeasonlookUpEdit1.EditValue);
                // The selected value is matched against RecId in BelteTixMain.SeasonList, and that
                // season's Remark becomes the period text of the second title row.
                period = BelteTixMain.SeasonList.Where(p => p.RecId == seasonid).FirstOrDefault().Remark;
            }
            // array[0] is the first title line, hotel name and category joined by a slash, and
            // array[1] is the season text.
            string[] array = { liste[0].HotelName + "/" + liste[0].HCategory , period };
            // Grouping by Period gives one entry per distinct period, and LINQ to Objects GroupBy
            // yields groups in the order each key first appears in liste. That order becomes the
            // left-to-right order of the period columns. The three label properties hold the same
            // constant text on every entry, so only the first entry's labels are written.
            var items = (from cl in liste
                         group cl by new
                         {
                             cl.Period
                         } into g
                         select new { g.Key.Period, ROOMTYPECATEGORY = "ROOM TYPE/CATEGORY", PANS = "PANS", ACCOMMODATION = "ACCOMMODATION" }).ToList();
            // 65 is the character code of 'A', so (char)BasIndex is a single-letter column name.
            // Values from 91 up are past 'Z' and take their name from ExcelColumnName below.
            byte BasIndex = 65;
            // firststep makes the title and header block be written once, just before the first
            // data row.
            bool firststep = false;

            // Output goes to whichever sheet is active in App when the method runs, and that sheet
            // is renamed Catalog.
            var Ebook = (Worksheet)App.ActiveSheet;
            Ebook.Name = "Catalog";
            var kkk = new List<string>();
            // rg is reassigned for every cell written. Each assignment names the same address as
            // both corners of the range, so rg is always a single cell.
            Range rg = (Range)Ebook.Range["A1", "A1"];

            string oldkod = "";
            foreach (var item in liste)
            {
                // Update repaints the bar at once, so progress shows while this loop is still
                // running.
                progressBarControl2.PerformStep();
                progressBarControl2.Update();


                // The row key is a plain concatenation of Remark, AcType and BoardCode. Only a key
                // equal to the one just before is skipped, so a combination that comes back later,
                // after a different one, gets a second row.
                if (item.Remark + item.AcType + item.BoardCode != oldkod)
                {
                    oldkod = item.Remark + item.AcType + item.BoardCode;
                }
                else
                {
                    // A repeat skips everything below, including the first-time header block, so
                    // the block is written for the first element whose key differs from the
                    // starting empty key.
                    continue;
                }


                // On the first kept element, rows basIndex, basIndex+1 and basIndex+2 get the
                // three title lines in column A, and the next row gets the headings. For example,
                // if basIndex starts at 1, the titles go to A1, A2 and A3, the headings to row 4,
                // and the first data row to row 5.
                if (!firststep)
                {
                    // BasIndex is still 65 here, so each title cell is in column A, and only
                    // basIndex moves down one row per title.
                    rg = (Range)Ebook.Range[((char)BasIndex).ToString() + "" + basIndex.ToString(), ((char)BasIndex).ToString() + "" + basIndex.ToString()];
                    basIndex++;

                    // The three title calls differ only in text, font size, one flag and colour.
                    // Wrapping is switched off after each call, so a long title stays on one line
                    // in its cell.
                    SetColums(array[0], rg, false, 12, true, Color.White, "L", "C", Color.Green, 15);
                    rg.WrapText = false;

                    rg = (Range)Ebook.Range[((char)BasIndex).ToString() + "" + basIndex.ToString(), ((char)BasIndex).ToString() + "" + basIndex.ToString()];
                    basIndex++;
                    SetColums(array[1], rg, false, 10, false, Color.White, "L", "C", Color.Blue, 15);
                    rg.WrapText = false;

                    rg = (Range)Ebook.Range[((char)BasIndex).ToString() + "" + basIndex.ToString(), ((char)BasIndex).ToString() + "" + basIndex.ToString()];
                    basIndex++;
                    SetColums($"Prices per room/per night", rg, false, 10, false, Color.White, "L", "C", Color.Black, 15);
                    rg.WrapText = false;
                    // fs marks that the label headings in A, B and C have been written, so they
                    // are placed only in front of the first period.
                    bool fs = false;
                    // items supplies one heading per distinct period, in first-appearance order.
                    foreach (var cl in items)
                    {
                        string headcharindex = "";
                        // secondIndex records the header row. basIndex does not change inside this
                        // loop, so every heading goes into the same row and only BasIndex moves
                        // across the columns.
                        secondIndex = basIndex;
                        // Once BasIndex passes 'Z', the column name is built from BasIndex by
                        // ExcelColumnName, so values from 91 up map to AA, AB and onward.
                        if (BasIndex >= 91)
                        {
                            if (BasIndex == 91)
                            {
                                headcharindex = "AA";
                            }
                            if (BasIndex == 92)
                            {
                                headcharindex = "AB";
                            }
                            if (BasIndex == 93)
                            {
                                headcharindex = "AC";
                            }
                            if (BasIndex == 94)
                            {
                                headcharindex = "AD";
                            }
                            if (BasIndex == 95)
                            {
                                headcharindex = "AE";
                            }
                            if (BasIndex == 96)
                            {
                                headcharindex = "AF";
                            }
                            if (BasIndex == 97)
                            {
                                headcharindex = "AG";
                            }
                            if (BasIndex == 98)
                            {
                                headcharindex = "AH";
                            }
                            if (BasIndex == 99)
                            {
                                headcharindex = "AI";
                            }
                            if (BasIndex == 100)
                            {
                                headcharindex = "AJ";
                            }
                            if (BasIndex == 101)
                            {
                                headcharindex = "AK";
                            }
                            if (BasIndex == 102)
                            {
                                headcharindex = "AL";
                            }
                            if (BasIndex == 103)
                            {
                                headcharindex = "AM";
                            }
                            if (BasIndex == 104)
                            {
                                headcharindex = "AN";
                            }
                            if (BasIndex == 105)
                            {
                                headcharindex = "AO";
                            }
                            if (BasIndex == 106)
                            {
                                headcharindex = "AQ";
                            }
                            if (BasIndex == 107)
                            {
                                headcharindex = "AR";
                            }
                            if (BasIndex == 108)
                            {
                                headcharindex = "AS";
                            }
                            if (BasIndex == 109)
                            {
                                headcharindex = "AT";
                            }
                            if (BasIndex == 110)
                            {
                                headcharindex = "AU";
                            }
                            if (BasIndex == 111)
                            {
                                headcharindex = "AV";
                            }
                            if (BasIndex == 112)
                            {
                                headcharindex = "AW";
                            }
                            if (BasIndex == 113)
                            {
                                headcharindex = "AX";
                            }
                            if (BasIndex == 114)
                            {
                                headcharindex = "AY";
                            }
                            if (BasIndex == 115)
                            {
                                headcharindex = "AZ";
                            }
                            if (BasIndex == 116)
                            {
                                headcharindex = "BA";
                            }
                            if (BasIndex == 117)
                            {
                                headcharindex = "BB";
                            }
                            if (BasIndex == 118)
                            {
                                headcharindex = "BC";
                            }
                            if (BasIndex == 119)
                            {
                                headcharindex = "BD";
                            }
                            if (BasIndex == 120)
                            {
                                headcharindex = "BE";
                            }
                            if (BasIndex == 121)
                            {
                                headcharindex = "BF";
                            }
                            if (BasIndex == 122)
                            {
                                headcharindex = "BG";
                            }
                            if (BasIndex == 123)
                            {
                                headcharindex = "BH";
                            }
                            if (BasIndex == 124)
                            {
                                headcharindex = "BI";
                            }
                            if (BasIndex == 125)
                            {
                                headcharindex = "BJ";
                            }
                            if (BasIndex == 126)
                            {
                                headcharindex = "BK";
                            }
                            if (BasIndex == 127)
                            {
                                headcharindex = "BL";
                            }
                            if (BasIndex == 128)
                            {
                                headcharindex = "BM";
                            }
                            if (BasIndex == 129)
                            {
                                headcharindex = "BN";
                            }
                            if (BasIndex == 130)
                            {
                                headcharindex = "BO";
                            }
                            if (BasIndex == 131)
                            {
                                headcharindex = "BQ";
                            }
                            if (BasIndex == 132)
                            {
                                headcharindex = "BR";
                            }
                            if (BasIndex == 133)
                            {
                                headcharindex = "BS";
                            }
                            if (BasIndex == 134)
                            {
                                headcharindex = "BT";
                            }
                            if (BasIndex == 135)
                            {
                                headcharindex = "BU";
                            }
                            if (BasIndex == 136)
                            {
                                headcharindex = "BV";
                            }
                            if (BasIndex == 137)
                            {
                                headcharindex = "BW";
                            }
                            if (BasIndex == 138)
                            {
                                headcharindex = "BX";
                            }
                            if (BasIndex == 139)
                            {
                                headcharindex = "BY";
                            }
                            if (BasIndex == 140)
                            {
                                headcharindex = "BZ";
                            }
                            // For BasIndex 91 this gives AA and for 92 AB. The first 23 periods
                            // fill D through Z, so the 24th period lands in AA.
                            headcharindex = ExcelColumnName(BasIndex);
                            // The heading cell is on the header row, which basIndex still points
                            // at until the loop ends.
                            rg = (Range)Ebook.Range[headcharindex + "" + basIndex.ToString(), headcharindex + "" + basIndex.ToString()];
                            // BasIndex keeps counting past 'Z', so the next period lands in the
                            // next column.
                            BasIndex++;
                            SetColums($"{ cl.Period }", rg, false, 10, false, Color.LightGray, "C", "C", Color.Black, 15);
                        }
                        else
                        {
                            // With the first period, and only then, the three label headings fill
                            // A, B and C. That leaves BasIndex at 68, so the first period heading
                            // goes to D.
                            if (!fs)
                            {
                                rg = (Range)Ebook.Range[((char)BasIndex).ToString() + "" + basIndex.ToString(), ((char)BasIndex).ToString() + "" + basIndex.ToString()];
                                BasIndex++;
                                SetColums($"{ cl.ROOMTYPECATEGORY }", rg, false, 10, false, Color.LightGray, "L", "C", Color.Black, 25);
                                rg.WrapText = false;
                                rg = (Range)Ebook.Range[((char)BasIndex).ToString() + "" + basIndex.ToString(), ((char)BasIndex).ToString() + "" + basIndex.ToString()];
                                BasIndex++;
                                SetColums($"{ cl.PANS }", rg, false, 10, false, Color.LightGray, "L", "C", Color.Black, 25);
                                rg.WrapText = false;
                                rg = (Range)Ebook.Range[((char)BasIndex).ToString() + "" + basIndex.ToString(), ((char)BasIndex).ToString() + "" + basIndex.ToString()];
                                BasIndex++;
                                SetColums($"{ cl.ACCOMMODATION }", rg, false, 10, false, Color.LightGray, "L", "C", Color.Black, 25);
                                fs = true;
                                rg.WrapText = false;
                            }

                            // Each heading in the single-letter range D to Z takes the current
                            // column, and BasIndex then moves one column to the right.
                            rg = (Range)Ebook.Range[((char)BasIndex).ToString() + "" + basIndex.ToString(), ((char)BasIndex).ToString() + "" + basIndex.ToString()];
                            BasIndex++;
                            SetColums($"{ cl.Period }", rg, false, 10, false, Color.LightGray, "C", "C", Color.Black, 15);
                        }
                    }
                    // Moves basIndex past the header row, so the first data row sits right below
                    // the headings.
                    basIndex++;
                    firststep = true;

                }
                // Each data row starts again at column A. A, B and C receive Remark, BoardCode and
                // AcType, in that order.
                BasIndex = 65;
                rg = (Range)Ebook.Range[((char)BasIndex).ToString() + "" + basIndex.ToString(), ((char)BasIndex).ToString() + "" + basIndex.ToString()];
                BasIndex++;
                SetColums($"{item.Remark}", rg, false, 10, false, Color.White, "L", "C", Color.Black, 35);
                rg.WrapText = false;
                rg = (Range)Ebook.Range[((char)BasIndex).ToString() + "" + basIndex.ToString(), ((char)BasIndex).ToString() + "" + basIndex.ToString()];
                BasIndex++;
                SetColums($"{item.BoardCode}", rg, false, 10, false, Color.White, "L", "C", Color.Black, 20);
                rg.WrapText = false;
                rg = (Range)Ebook.Range[((char)BasIndex).ToString() + "" + basIndex.ToString(), ((char)BasIndex).ToString() + "" + basIndex.ToString()];
                BasIndex++;
                SetColums($"{item.AcType}", rg, false, 10, false, Color.White, "L", "C", Color.Black, 25);
                rg.WrapText = false;

                // 68 is the character code of D, the column where the header loop placed the first
                // period heading.
                BasIndex = 68;
                // Scans the header row from D rightward and stops at the first empty heading, so
                // each row gets one price cell per heading written. The two break statements, one
                // in each branch, are the only ways out of this loop.
                while (true)
                {

                    // Columns past Z are named by ExcelColumnName, and single-letter ones by
                    // casting BasIndex to a char. Otherwise both branches do the same lookup and
                    // write.
                    if (BasIndex >= 91)
                    {
                        string headcharindex = "";
                        if (BasIndex == 91)
                        {
                            headcharindex = "AA";
                        }
                        if (BasIndex == 92)
                        {
                            headcharindex = "AB";
                        }
                        if (BasIndex == 93)
                        {
                            headcharindex = "AC";
                        }
                        if (BasIndex == 94)
                        {
                            headcharindex = "AD";
                        }
                        if (BasIndex == 95)
                        {
                            headcharindex = "AE";
                        }
                        if (BasIndex == 96)
                        {
                            headcharindex = "AF";
                        }
                        if (BasIndex == 97)
                        {
                            headcharindex = "AG";
                        }
                        if (BasIndex == 98)
                        {
                            headcharindex = "AH";
                        }
                        if (BasIndex == 99)
                        {
                            headcharindex = "AI";
                        }
                        if (BasIndex == 100)
                        {
                            headcharindex = "AJ";
                        }
                        if (BasIndex == 101)
                        {
                            headcharindex = "AK";
                        }
                        if (BasIndex == 102)
                        {
                            headcharindex = "AL";
                        }
                        if (BasIndex == 103)
                        {
                            headcharindex = "AM";
                        }
                        if (BasIndex == 104)
                        {
                            headcharindex = "AN";
                        }
                        if (BasIndex == 105)
                        {
                            headcharindex = "AO";
                        }
                        if (BasIndex == 106)
                        {
                            headcharindex = "AQ";
                        }
                        if (BasIndex == 107)
                        {
                            headcharindex = "AR";
                        }
                        if (BasIndex == 108)
                        {
                            headcharindex = "AS";
                        }
                        if (BasIndex == 109)
                        {
                            headcharindex = "AT";
                        }
                        if (BasIndex == 110)
                        {
                            headcharindex = "AU";
                        }
                        if (BasIndex == 111)
                        {
                            headcharindex = "AV";
                        }
                        if (BasIndex == 112)
                        {
                            headcharindex = "AW";
                        }
                        if (BasIndex == 113)
                        {
                            headcharindex = "AX";
                        }
                        if (BasIndex == 114)
                        {
                            headcharindex = "AY";
                        }
                        if (BasIndex == 115)
                        {
                            headcharindex = "AZ";
                        }
                        if (BasIndex == 116)
                        {
                            headcharindex = "BA";
                        }
                        if (BasIndex == 117)
                        {
                            headcharindex = "BB";
                        }
                        if (BasIndex == 118)
                        {
                            headcharindex = "BC";
                        }
                        if (BasIndex == 119)
                        {
                            headcharindex = "BD";
                        }
                        if (BasIndex == 120)
                        {
                            headcharindex = "BE";
                        }
                        if (BasIndex == 121)
                        {
                            headcharindex = "BF";
                        }
                        if (BasIndex == 122)
                        {
                            headcharindex = "BG";
                        }
                        if (BasIndex == 123)
                        {
                            headcharindex = "BH";
                        }
                        if (BasIndex == 124)
                        {
                            headcharindex = "BI";
                        }
                        if (BasIndex == 125)
                        {
                            headcharindex = "BJ";
                        }
                        if (BasIndex == 126)
                        {
                            headcharindex = "BK";
                        }
                        if (BasIndex == 127)
                        {
                            headcharindex = "BL";
                        }
                        if (BasIndex == 128)
                        {
                            headcharindex = "BM";
                        }
                        if (BasIndex == 129)
                        {
                            headcharindex = "BN";
                        }
                        if (BasIndex == 130)
                        {
                            headcharindex = "BO";
                        }
                        if (BasIndex == 131)
                        {
                            headcharindex = "BQ";
                        }
                        if (BasIndex == 132)
                        {
                            headcharindex = "BR";
                        }
                        if (BasIndex == 133)
                        {
                            headcharindex = "BS";
                        }
                        if (BasIndex == 134)
                        {
                            headcharindex = "BT";
                        }
                        if (BasIndex == 135)
                        {
                            headcharindex = "BU";
                        }
                        if (BasIndex == 136)
                        {
                            headcharindex = "BV";
                        }
                        if (BasIndex == 137)
                        {
                            headcharindex = "BW";
                        }
                        if (BasIndex == 138)
                        {
                            headcharindex = "BX";
                        }
                        if (BasIndex == 139)
                        {
                            headcharindex = "BY";
                        }
                        if (BasIndex == 140)
                        {
                            headcharindex = "BZ";
                        }
                        headcharindex = ExcelColumnName(BasIndex);
                        // The heading is read from secondIndex, the header row, and the price is
                        // later written to basIndex, the current data row, in the same column.
                        rg = (Range)Ebook.Range[headcharindex + "" + secondIndex.ToString(), headcharindex + "" + secondIndex.ToString()];
                        // Value2 is the cell's raw value. Convert.ToString turns an empty cell's
                        // null into an empty string, and that is the end-of-headings test.
                        if (!string.IsNullOrEmpty(Convert.ToString(rg.Value2)))
                        {
                            // Finds every entry with this row's Remark, BoardCode and AcType and a
                            // Period equal to the heading text, so a match needs the string form
                            // of the heading value to equal Period exactly. rg.Value2 is read
                            // inside the lambda, and because & evaluates all four comparisons, it
                            // is read once per entry. ToList runs the query now, while rg still
                            // points at the heading cell. With deferred execution, rg would
                            // already point at the price cell.
                            var des = liste.Where(p => p.Remark == item.Remark & p.BoardCode == item.BoardCode & p.AcType == item.AcType & p.Period == Convert.ToString(rg.Value2)).ToList();
                            if (des.Count > 0)
                            {
                                // When several entries match, only the first one's BasicRoomPrice
                                // is shown.
                                rg = (Range)Ebook.Range[headcharindex + "" + basIndex.ToString(), headcharindex + "" + basIndex.ToString()];
                                BasIndex++;
                                SetColums($"{des[0].BasicRoomPrice}", rg, false, 10, false, Color.White, "C", "C", Color.Black, 15);
                            }
                            else
                            {
                                // With no matching entry, the cell gets the text N\A. The doubled
                                // backslash in the literal becomes a single backslash.
                                rg = (Range)Ebook.Range[headcharindex + "" + basIndex.ToString(), headcharindex + "" + basIndex.ToString()];
                                BasIndex++;
                                SetColums($"N\\A", rg, false, 10, false, Color.White, "C", "C", Color.Black, 15);
                            }
                        }
                        else
                        {
                            // An empty heading ends the row. basIndex moves down to the next data
                            // row, and BasIndex returns to A before the loop is left.
                            basIndex++;
                            BasIndex = 65;
                            break;
                        }

                    }
                    else
                    {
                        // Same lookup as the branch above, for columns D to Z, with the column
                        // named by casting BasIndex to a char.
                        rg = (Range)Ebook.Range[((char)BasIndex).ToString() + "" + secondIndex.ToString(), ((char)BasIndex).ToString() + "" + secondIndex.ToString()];
                        if (!string.IsNullOrEmpty(Convert.ToString(rg.Value2)))
                        {
                            // ToList again runs the query before rg is moved from the heading cell
                            // to the price cell.
                            var dto = liste.Where(p => p.Remark == item.Remark & p.BoardCode == item.BoardCode & p.AcType == item.AcType & p.Period == Convert.ToString(rg.Value2)).ToList();
                            if (dto.Count > 0)
                            {
                                rg = (Range)Ebook.Range[((char)BasIndex).ToString() + "" + basIndex.ToString(), ((char)BasIndex).ToString() + "" + basIndex.ToString()];
                                BasIndex++;
                                SetColums($"{dto[0].BasicRoomPrice}", rg, false, 10, false, Color.White, "C", "C", Color.Black, 15);
                            }
                            else
                            {
                                rg = (Range)Ebook.Range[((char)BasIndex).ToString() + "" + basIndex.ToString(), ((char)BasIndex).ToString() + "" + basIndex.ToString()];
                                BasIndex++;
                                SetColums($"N\\A", rg, false, 10, false, Color.White, "C", "C", Color.Black, 15);
                            }
                        }
                        else
                        {
                            // Same row end as the other branch. After the last kept element,
                            // basIndex is left one past the final data row.
                            basIndex++;
                            BasIndex = 65;
                            break;
                        }
                    }
                }
            }

        }
    }
}
