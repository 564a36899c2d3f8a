/*
 * Writes a price catalogue into the active Excel sheet, one block per distinct combination of room
 * type id, board code and hotel name found in the contract records. Each block puts region, hotel,
 * remark, currency and board in columns B and C. From column F onward it adds one column per
 * occupancy key, with the key's type on one row and its child text on the row below. Under these
 * headers it writes one row per distinct release, period and stay type. It fills each occupancy
 * column by reading the header cells back from the sheet, rebuilding the key from them and looking
 * up the matching record's basic room price. The form members Rowi and Colin carry the write
 * position through the whole method, RegionList supplies region names, and textEdit1 and
 * progressBarControl2 show progress while the sheet fills.
 */
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using Microsoft.Office.Interop.Excel;
using BelteTix.Data;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using Excel = Microsoft.Office.Interop.Excel;
namespace BelteTix
{
    public partial class ContractCatalogExcel : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Starts at the current value of Rowi, which the caller sets, and leaves Rowi on the row
        /// after a blank separator row below the last block, so later writing can continue from
        /// there. For a block starting at row R, row R holds region (B) and hotel (C). Row R+1
        /// holds currency (B), remark (C) and the occupancy types (F onward). Row R+2 holds the
        /// board code (C) and the child texts (F onward). Price rows start at R+3. Every record
        /// needs a non-null AcType, because the split below calls a method on it.
        /// </summary>
        private void Katalog5(List<ContractExcelRep> liste, Microsoft.Office.Interop.Excel.Workbook ExcelKitap, Microsoft.Office.Interop.Excel.Application App)
        {
            // The bar is made visible here and is not hidden again in this method; its range and
            // value are reset for each block further down.
            progressBarControl2.Visible = true;
            // RowStay keeps the row of the occupancy type headers for the current block, so the
            // price loop can read the headers back after Rowi has moved below them. It starts at 0
            // and is overwritten for each block before any read.
            int RowStay = 0;
            // Every write and read goes to the application's active sheet, so the caller must
            // activate the target sheet before calling.
            Excel.Worksheet ws = (Excel.Worksheet)App.ActiveSheet;
            // oRange only holds the single-cell ranges read in the header walk; this first value
            // is replaced before any read uses it.
            Microsoft.Office.Interop.Excel.Range oRange = ws.get_Range("A1", "A1");
            // Grouping and then projecting the key gives the distinct (RoomTypeId, BoardCode,
            // HotelName) combinations, compared by value through the anonymous type, in the order
            // each first appears in liste. Each combination becomes one block on the sheet. An
            // empty liste writes nothing and leaves Rowi unchanged.
            var HotelsBoards = liste
                          .GroupBy(cl => new { cl.RoomTypeId, cl.BoardCode, cl.HotelName })
                          .Select(g => new { g.Key.RoomTypeId, g.Key.BoardCode, g.Key.HotelName }).ToList();
            // One pass per block. Rowi only grows during a pass and is never reset, so blocks
            // stack downward in the order of HotelsBoards.
            foreach (var t in HotelsBoards)
            {
                // konList holds every record of this block and is the only source for the headers
                // and prices below. The remark and currency lookups further down search liste
                // again with the same filter. It is never empty, because the block key was taken
                // from liste itself.
                var konList = liste.Where(c => c.RoomTypeId == t.RoomTypeId && c.BoardCode == t.BoardCode && c.HotelName == t.HotelName).ToList();
                // These are the distinct AcType values of the block in first-appearance order.
                // Each one becomes one header column, so the left-to-right order of headers
                // follows the order of the records in liste.
                var AcTypeList = konList.GroupBy(cl => new { cl.AcType }).Select(g => new { g.Key.AcType }).ToList();
                // ls pairs each distinct AcType with its split form, type and child text. Its
                // order fixes which header lands in which column from F rightward.
                var ls = new List<Konaklamalar>();
                foreach (var t1 in AcTypeList)
                {
                    // Splits AcType on '['. The first part is the occupancy type, and the other
                    // parts without '+' that differ from it are appended as the child text. For
                    // example "DBL[2/[4/" gives Tipi "DBL" and Chd "2/4". Parts that contain '+'
                    // are appended in the same way.
                    String[] accessTypesArray = (t1.AcType).Split('[');
                    // Tipi is the text before the first '[', or the whole AcType when it has no
                    // '['. An AcType that starts with '[' gives an empty Tipi, and that header
                    // cell later ends the price walk at its column.
                    Konaklamalar dr = new Konaklamalar();
                    dr.Tipi = accessTypesArray[0];
                    // Chd starts empty so the parts can be appended. An AcType with no '[' keeps
                    // it empty, which writes a blank child-text cell and later rebuilds as the
                    // plain type.
                    dr.Chd = "";
                    // The loop also visits part 0, which is Tipi itself. The check below skips it
                    // whenever trimming spaces and a trailing '/' leaves it unchanged, as with
                    // "DBL".
                    foreach (var t2 in accessTypesArray)
                    {
                        // Blank parts are dropped, such as the empty string that Split leaves
                        // after a trailing '[' in "DBL[2/[".
                        if (t2.Trim() != "")
                        {
                            // The comparison trims a trailing '/' but the append below does not.
                            // So a part like "DBL/" counts as the type and is skipped, while "2/"
                            // is kept together with its slash.
                            if (dr.Tipi != (t2.Trim()).TrimEnd('/'))
                            {
                                // Parts are joined with no separator of their own. The '/' that
                                // ends each part is what divides the children, so "2/" and "4/"
                                // make "2/4/".
                                dr.Chd += t2.Trim();
                            }
                        }
                    }
                    // Only trailing slashes go, so "2/4/" becomes "2/4". This is the text the
                    // header row shows and the text the price loop splits on '/' again.
                    dr.Chd = dr.Chd.TrimEnd('/');
                    ls.Add(dr);
                }
                // Block row 1: column B gets the region name, looked up in RegionList by matching
                // RegionId against this block's RoomTypeId. FirstOrDefault yields null when no
                // entry matches.
                Colin = 2;
                ws.Cells[Rowi, Colin] = (from r in RegionList where r.RegionId == t.RoomTypeId select r.RegionName).FirstOrDefault();
                ws.Cells[Rowi, Colin].NumberFormat = "@";
                ws.Cells[Rowi, Colin].Borders.Color = Color.Black;
                // ColumnWidth sets the width of the whole column. Every column this method touches
                // ends up 15 wide, and repeating the setting per cell gives the same result.
                ws.Cells[Rowi, Colin].ColumnWidth = 15;
                Colin = 3;
                // textEdit1 works as a status line showing the hotel being written. It is
                // overwritten shortly after with the hotel and its remark.
                textEdit1.Text = t.HotelName;
                ws.Cells[Rowi, Colin] = t.HotelName;
                ws.Cells[Rowi, Colin].NumberFormat = "@";
                ws.Cells[Rowi, Colin].Borders.Color = Color.Black;
                ws.Cells[Rowi, Colin].ColumnWidth = 15;
                // Move to block row 2, which also carries the occupancy type headers.
                Rowi = Rowi + 1;
                // The remark comes from the block's first record in liste order. FirstOrDefault
                // cannot return null here, because the block key came from liste.
                ws.Cells[Rowi, Colin] = (from c in liste where c.RoomTypeId == t.RoomTypeId && c.BoardCode == t.BoardCode && c.HotelName == t.HotelName select c).FirstOrDefault().Remark;
                // The '/' is a char, and string plus char concatenates, giving the hotel name, a
                // slash and the remark.
                textEdit1.Text = t.HotelName + '/' + (from c in liste where c.RoomTypeId == t.RoomTypeId && c.BoardCode == t.BoardCode && c.HotelName == t.HotelName select c).FirstOrDefault().Remark;
                ws.Cells[Rowi, Colin].NumberFormat = "@";
                ws.Cells[Rowi, Colin].Borders.Color = Color.Black;
                ws.Cells[Rowi, Colin].ColumnWidth = 15;
                // Column B on the same row as the remark gets the currency code, again from the
                // block's first record.
                Colin = 2;
                ws.Cells[Rowi, Colin] = (from c in liste where c.RoomTypeId == t.RoomTypeId && c.BoardCode == t.BoardCode && c.HotelName == t.HotelName select c).FirstOrDefault().CurencyCode;
                textEdit1.Text = t.HotelName + '/' + (from c in liste where c.RoomTypeId == t.RoomTypeId && c.BoardCode == t.BoardCode && c.HotelName == t.HotelName select c).FirstOrDefault().Remark;
                ws.Cells[Rowi, Colin].NumberFormat = "@";
                ws.Cells[Rowi, Colin].Borders.Color = Color.Black;
                ws.Cells[Rowi, Colin].ColumnWidth = 15;
                // Occupancy headers start at column F (6), which is the same column as the letter
                // the price loop starts reading back from.
                Colin = 6;
                // Each entry takes one column, with the type on row RowStay and the child text
                // directly below, so n entries fill columns 6 to 5+n.
                foreach (var accessType in ls)
                {
                    // This holds the same value on every pass and records block row 2 for the
                    // read-back. ls always has at least one entry, so RowStay is set for every
                    // block before the price loop reads it.
                    RowStay = Rowi;
                    // The text format is set before the value so Excel keeps the header as text.
                    // Otherwise a child text such as "2/4" could be converted to a date or number,
                    // and the read-back, which takes Value2 as a string, would not get the same
                    // text back.
                    ws.Cells[Rowi, Colin].NumberFormat = "@";
                    ws.Cells[Rowi, Colin] = accessType.Tipi;
                    ws.Cells[Rowi, Colin].Borders.Color = Color.Black;
                    ws.Cells[Rowi, Colin].ColumnWidth = 15;
                    ws.Cells[Rowi, Colin].HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
                    ws.Cells[Rowi, Colin].VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;
                    // The child text sits one row below its type, at RowStay + 1, which is where
                    // the price loop reads Second from.
                    ws.Cells[Rowi + 1, Colin].NumberFormat = "@";
                    ws.Cells[Rowi + 1, Colin] = accessType.Chd;
                    ws.Cells[Rowi + 1, Colin].Borders.Color = Color.Black;
                    ws.Cells[Rowi + 1, Colin].ColumnWidth = 15;
                    ws.Cells[Rowi + 1, Colin].HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
                    ws.Cells[Rowi + 1, Colin].VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;
                    // Move to the next header column, so entries never overwrite each other.
                    Colin++;
                }
                // Block row 3 is the same row as the child texts, and its column C gets the board
                // code.
                Rowi++;
                ws.Cells[Rowi, 3].NumberFormat = "@";
                ws.Cells[Rowi, 3] = t.BoardCode;
                ws.Cells[Rowi, 3].Borders.Color = Color.Black;
                ws.Cells[Rowi, 3].ColumnWidth = 15;
                // Price rows start on block row 4.
                Rowi++;
                // One price row is written per distinct (Release, Period, KonTip) combination in
                // the block, in first-appearance order. Records that share these three values but
                // differ in AcType land in the same row under different headers. For example,
                // records (R1, P1, Konaklama, DBL) and (R1, P1, Konaklama, SGL) make one row with
                // a price under DBL and one under SGL.
                var dates = konList.GroupBy(cl => new { cl.Release, cl.Period, cl.KonTip }).Select(g => new { g.Key.Period, g.Key.Release, g.Key.KonTip }).ToList();
                // l is the letter of the header column being read back, and 70 is 'F', the same
                // column as Colin = 6. Reading and writing stay aligned only while l and Colin
                // advance together, one step per header column read.
                Char l = (char)70;//fiyat başlıklarının okunacağı sütun harfi
                // This resets the write column before the first price row, so writing starts at F,
                // the column that the header letter l points to.
                Colin = 6;
                // The bar counts the price rows of this block only. Its range and value are reset
                // for every block, so it refills from zero each time.
                progressBarControl2.Properties.Maximum = dates.Count();
                progressBarControl2.Properties.Step = 1;
                progressBarControl2.EditValue = 0;
                progressBarControl2.Properties.Minimum = 0;
                // Each pass writes one price row and then moves Rowi down by one.
                foreach (var de in dates)
                {
                    // PerformStep adds Step (1) to the bar. Update then forces the pending repaint
                    // at once instead of waiting for the message loop.
                    progressBarControl2.PerformStep();
                    progressBarControl2.Update(); // Kullanıcıya gösterir.İŞi YAPTIĞINI)
                    // Column C of the price row holds the period as text.
                    ws.Cells[Rowi, 3].NumberFormat = "@";
                    ws.Cells[Rowi, 3] = de.Period;
                    ws.Cells[Rowi, 3].Borders.Color = Color.Black;
                    ws.Cells[Rowi, 3].ColumnWidth = 15;
                    ws.Cells[Rowi, 3].HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
                    ws.Cells[Rowi, 3].VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;
                    // Column E gets the release, with no text format set, unlike columns B and C.
                    ws.Cells[Rowi, 5] = de.Release;
                    ws.Cells[Rowi, 5].Borders.Color = Color.Black;
                    ws.Cells[Rowi, 5].ColumnWidth = 15;
                    ws.Cells[Rowi, 5].HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
                    ws.Cells[Rowi, 5].VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;
                    ws.Cells[Rowi, 2].NumberFormat = "@";
                    // The cast and coalesce turn a null KonTip into "". Only the exact text
                    // "Konaklama" shows as "Stay"; any other value, null included, shows "C/In".
                    ws.Cells[Rowi, 2] = ((String)de.KonTip ?? "") == "Konaklama" ? "Stay" : "C/In";
                    ws.Cells[Rowi, 2].Borders.Color = Color.Black;
                    ws.Cells[Rowi, 2].ColumnWidth = 15;
                    // Walks the occupancy header columns from left to right for the current
                    // period. It stops at the first column whose type cell is blank, and the exit
                    // resets l and Colin so the next period starts again at column F.
                    while (true)
                    {
                        String First = ""; String Second = "";
                        // Values above 90 ('Z') no longer form a column name on their own, so each
                        // value from 91 to 165 is tied by hand to a two-letter column, and 200 to
                        // 202 read AP, BP and CP. Any other value past 165 matches no branch,
                        // First stays empty, and the row ends at the blank check below.
                        if ((int)l > 90)
                        {
                            // The two-letter runs are 91 to 105 for AA to AO, 106 to 130 for AQ to
                            // BO, 131 to 155 for BQ to CO and 156 to 165 for CQ to CZ. The detour
                            // codes 200, 201 and 202 fill the gaps at AP, BP and CP, giving all 78
                            // columns from AA to CZ in order.
                            if ((int)l == 91)//Z+1=[
                            {
                                // This follows the same pattern as the single-letter branch: the
                                // type is read from row RowStay and the child text from RowStay +
                                // 1 of this one column.
                                oRange = ws.Range["AA" + RowStay.ToString(), "AA" + RowStay.ToString()];
                                // Value2 gives null for an empty cell, and the coalesce turns that
                                // into "", which the blank check below treats as the end of the
                                // headers.
                                First = oRange.Value2 ?? "";
                                oRange = ws.Range["AA" + (RowStay + 1).ToString(), "AA" + (RowStay + 1).ToString()];
                                Second = oRange.Value2 ?? "";
                                // Steps l to the code of the next column, here 92 for AB.
                                l = (char)((int)l + 1);
                            }
                            else if ((int)l == 92)
                            {
                                // AB, and every branch after it, reads the same two rows and then
                                // hands l the code of the column to its right.
                                oRange = ws.Range["AB" + RowStay.ToString(), "AB" + RowStay.ToString()];
                                First = oRange.Value2 ?? "";
                                oRange = ws.Range["AB" + (RowStay + 1).ToString(), "AB" + (RowStay + 1).ToString()];
                                Second = oRange.Value2 ?? "";
                                l = (char)((int)l + 1);
                            }
                            else if ((int)l == 93)
                            {
                                oRange = ws.Range["AC" + RowStay.ToString(), "AC" + RowStay.ToString()];
                                First = oRange.Value2 ?? "";
                                oRange = ws.Range["AC" + (RowStay + 1).ToString(), "AC" + (RowStay + 1).ToString()];
                                Second = oRange.Value2 ?? "";
                                l = (char)((int)l + 1);
                            }
                            else if ((int)l == 94)
                            {
                                oRange = ws.Range["AD" + RowStay.ToString(), "AD" + RowStay.ToString()];
                                First = oRange.Value2 ?? "";
                                oRange = ws.Range["AD" + (RowStay + 1).ToString(), "AD" + (RowStay + 1).ToString()];
                                Second = oRange.Value2 ?? "";
                                l = (char)((int)l + 1);
                            }
                            else if ((int)l == 95)
                            {
                                oRange = ws.Range["AE" + RowStay.ToString(), "AE" + RowStay.ToString()];
                                First = oRange.Value2 ?? "";
                                oRange = ws.Range["AE" + (RowStay + 1).ToString(), "AE" + (RowStay + 1).ToString()];
                                Second = oRange.Value2 ?? "";
                                l = (char)((int)l + 1);
                            }
                            else if ((int)l == 96)
                            {
                                oRange = ws.Range["AF" + RowStay.ToString(), "AF" + RowStay.ToString()];
                                First = oRange.Value2 ?? "";
                                oRange = ws.Range["AF" + (RowStay + 1).ToString(), "AF" + (RowStay + 1).ToString()];
                                Second = oRange.Value2 ?? "";
                                l = (char)((int)l + 1);
                            }
                            else if ((int)l == 97)
                            {
                                oRange = ws.Range["AG" + RowStay.ToString(), "AG" + RowStay.ToString()];
                                First = oRange.Value2 ?? "";
                                oRange = ws.Range["AG" + (RowStay + 1).ToString(), "AG" + (RowStay + 1).ToString()];
                                Second = oRange.Value2 ?? "";
                                l = (char)((int)l + 1);
                            }
                            else if ((int)l == 98)
                            {
                                oRange = ws.Range["AH" + RowStay.ToString(), "AH" + RowStay.ToString()];
                                First = oRange.Value2 ?? "";
                                oRange = ws.Range["AH" + (RowStay + 1).ToString(), "AH" + (RowStay + 1).ToString()];
                                Second = oRange.Value2 ?? "";
                                l = (char)((int)l + 1);
                            }
                            else if ((int)l == 99)
                            {
                                oRange = ws.Range["AI" + RowStay.ToString(), "AI" + RowStay.ToString()];
                                First = oRange.Value2 ?? "";
                                oRange = ws.Range["AI" + (RowStay + 1).ToString(), "AI" + (RowStay + 1).ToString()];
                                Second = oRange.Value2 ?? "";
                                l = (char)((int)l + 1);
                            }
                            else if ((int)l == 100)
                            {
                                oRange = ws.Range["AJ" + RowStay.ToString(), "AJ" + RowStay.ToString()];
                                First = oRange.Value2 ?? "";
                                oRange = ws.Range["AJ" + (RowStay + 1).ToString(), "AJ" + (RowStay + 1).ToString()];
                                Second = oRange.Value2 ?? "";
                                l = (char)((int)l + 1);
                            }
                            else if ((int)l == 101)
                            {
                                oRange = ws.Range["AK" + RowStay.ToString(), "AK" + RowStay.ToString()];
                                First = oRange.Value2 ?? "";
                                oRange = ws.Range["AK" + (RowStay + 1).ToString(), "AK" + (RowStay + 1).ToString()];
                                Second = oRange.Value2 ?? "";
                                l = (char)((int)l + 1);
                            }
                            else if ((int)l == 102)
                            {
                                oRange = ws.Range["AL" + RowStay.ToString(), "AL" + RowStay.ToString()];
                                First = oRange.Value2 ?? "";
                                oRange = ws.Range["AL" + (RowStay + 1).ToString(), "AL" + (RowStay + 1).ToString()];
                                Second = oRange.Value2 ?? "";
                                l = (char)((int)l + 1);
                            }
                            else if ((int)l == 103)
                            {
                                oRange = ws.Range["AM" + RowStay.ToString(), "AM" + RowStay.ToString()];
                                First = oRange.Value2 ?? "";
                                oRange = ws.Range["AM" + (RowStay + 1).ToString(), "AM" + (RowStay + 1).ToString()];
                                Second = oRange.Value2 ?? "";
                                l = (char)((int)l + 1);
                            }
                            else if ((int)l == 104)
                            {
                                oRange = ws.Range["AN" + RowStay.ToString(), "AN" + RowStay.ToString()];
                                First = oRange.Value2 ?? "";
                                oRange = ws.Range["AN" + (RowStay + 1).ToString(), "AN" + (RowStay + 1).ToString()];
                                Second = oRange.Value2 ?? "";
                                l = (char)((int)l + 1);
                            }
                            else if ((int)l == 105)
                            {
                                oRange = ws.Range["AO" + RowStay.ToString(), "AO" + RowStay.ToString()];
                                First = oRange.Value2 ?? "";
                                oRange = ws.Range["AO" + (RowStay + 1).ToString(), "AO" + (RowStay + 1).ToString()];
                                Second = oRange.Value2 ?? "";
                                // After AO the code goes to 200 instead of 106. The 200 branch
                                // reads AP and then sets l to 106, so the next pass reads AQ and
                                // no column is skipped.
                                l = (char)200;
                            }
                            else if ((int)l == 200)
                            {
                                oRange = ws.Range["AP" + RowStay.ToString(), "AP" + RowStay.ToString()];
                                First = oRange.Value2 ?? "";
                                oRange = ws.Range["AP" + (RowStay + 1).ToString(), "AP" + (RowStay + 1).ToString()];
                                Second = oRange.Value2 ?? "";
                                // Returning to 106 resumes the run that goes from AQ at 106 up to
                                // BO at 130.
                                l = (char)106;
                            }
                            else if ((int)l == 106)
                            {
                                oRange = ws.Range["AQ" + RowStay.ToString(), "AQ" + RowStay.ToString()];
                                First = oRange.Value2 ?? "";
                                oRange = ws.Range["AQ" + (RowStay + 1).ToString(), "AQ" + (RowStay + 1).ToString()];
                                Second = oRange.Value2 ?? "";
                                l = (char)((int)l + 1);
                            }
                            else if ((int)l == 107)
                            {
                                oRange = ws.Range["AR" + RowStay.ToString(), "AR" + RowStay.ToString()];
                                First = oRange.Value2 ?? "";
                                oRange = ws.Range["AR" + (RowStay + 1).ToString(), "AR" + (RowStay + 1).ToString()];
                                Second = oRange.Value2 ?? "";
                                l = (char)((int)l + 1);
                            }
                            else if ((int)l == 108)
                            {
                                oRange = ws.Range["AS" + RowStay.ToString(), "AS" + RowStay.ToString()];
                                First = oRange.Value2 ?? "";
                                oRange = ws.Range["AS" + (RowStay + 1).ToString(), "AS" + (RowStay + 1).ToString()];
                                Second = oRange.Value2 ?? "";
                                l = (char)((int)l + 1);
                            }
                            else if ((int)l == 109)
                            {
                                oRange = ws.Range["AT" + RowStay.ToString(), "AT" + RowStay.ToString()];
                                First = oRange.Value2 ?? "";
                                oRange = ws.Range["AT" + (RowStay + 1).ToString(), "AT" + (RowStay + 1).ToString()];
                                Second = oRange.Value2 ?? "";
                                l = (char)((int)l + 1);
                            }
                            else if ((int)l == 110)
                            {
                                oRange = ws.Range["AU" + RowStay.ToString(), "AU" + RowStay.ToString()];
                                First = oRange.Value2 ?? "";
                                oRange = ws.Range["AU" + (RowStay + 1).ToString(), "AU" + (RowStay + 1).ToString()];
                                Second = oRange.Value2 ?? "";
                                l = (char)((int)l + 1);
                            }
                            else if ((int)l == 111)
                            {
                                oRange = ws.Range["AV" + RowStay.ToString(), "AV" + RowStay.ToString()];
                                First = oRange.Value2 ?? "";
                                oRange = ws.Range["AV" + (RowStay + 1).ToString(), "AV" + (RowStay + 1).ToString()];
                                Second = oRange.Value2 ?? "";
                                l = (char)((int)l + 1);
                            }
                            else if ((int)l == 112)
                            {
                                oRange = ws.Range["AW" + RowStay.ToString(), "AW" + RowStay.ToString()];
                                First = oRange.Value2 ?? "";
                                oRange = ws.Range["AW" + (RowStay + 1).ToString(), "AW" + (RowStay + 1).ToString()];
                                Second = oRange.Value2 ?? "";
                                l = (char)((int)l + 1);
                            }
                            else if ((int)l == 113)
                            {
                                oRange = ws.Range["AX" + RowStay.ToString(), "AX" + RowStay.ToString()];
                                First = oRange.Value2 ?? "";
                                oRange = ws.Range["AX" + (RowStay + 1).ToString(), "AX" + (RowStay + 1).ToString()];
                                Second = oRange.Value2 ?? "";
                                l = (char)((int)l + 1);
                            }
                            else if ((int)l == 114)
                            {
                                oRange = ws.Range["AY" + RowStay.ToString(), "AY" + RowStay.ToString()];
                                First = oRange.Value2 ?? "";
                                oRange = ws.Range["AY" + (RowStay + 1).ToString(), "AY" + (RowStay + 1).ToString()];
                                Second = oRange.Value2 ?? "";
                                l = (char)((int)l + 1);
                            }
                            else if ((int)l == 115)
                            {
                                // AZ is the last A-column. Its successor code 116 is BA, so the
                                // run moves on to the B-columns without a detour.
                                oRange = ws.Range["AZ" + RowStay.ToString(), "AZ" + RowStay.ToString()];
                                First = oRange.Value2 ?? "";
                                oRange = ws.Range["AZ" + (RowStay + 1).ToString(), "AZ" + (RowStay + 1).ToString()];
                                Second = oRange.Value2 ?? "";
                                l = (char)((int)l + 1);
                            }
                            else if ((int)l == 116)
                            {
                                oRange = ws.Range["BA" + RowStay.ToString(), "BA" + RowStay.ToString()];
                                First = oRange.Value2 ?? "";
                                oRange = ws.Range["BA" + (RowStay + 1).ToString(), "BA" + (RowStay + 1).ToString()];
                                Second = oRange.Value2 ?? "";
                                l = (char)((int)l + 1);
                            }
                            else if ((int)l == 117)
                            {
                                oRange = ws.Range["BB" + RowStay.ToString(), "BB" + RowStay.ToString()];
                                First = oRange.Value2 ?? "";
                                oRange = ws.Range["BB" + (RowStay + 1).ToString(), "BB" + (RowStay + 1).ToString()];
                                Second = oRange.Value2 ?? "";
                                l = (char)((int)l + 1);
                            }
                            else if ((int)l == 118)
                            {
                                oRange = ws.Range["BC" + RowStay.ToString(), "BC" + RowStay.ToString()];
                                First = oRange.Value2 ?? "";
                                oRange = ws.Range["BC" + (RowStay + 1).ToString(), "BC" + (RowStay + 1).ToString()];
                                Second = oRange.Value2 ?? "";
                                l = (char)((int)l + 1);
                            }
                            else if ((int)l == 119)
                            {
                                oRange = ws.Range["BD" + RowStay.ToString(), "BD" + RowStay.ToString()];
                                First = oRange.Value2 ?? "";
                                oRange = ws.Range["BD" + (RowStay + 1).ToString(), "BD" + (RowStay + 1).ToString()];
                                Second = oRange.Value2 ?? "";
                                l = (char)((int)l + 1);
                            }
                            else if ((int)l == 120)
                            {
                                oRange = ws.Range["BE" + RowStay.ToString(), "BE" + RowStay.ToString()];
                                First = oRange.Value2 ?? "";
                                oRange = ws.Range["BE" + (RowStay + 1).ToString(), "BE" + (RowStay + 1).ToString()];
                                Second = oRange.Value2 ?? "";
                                l = (char)((int)l + 1);
                            }
                            else if ((int)l == 121)
                            {
                                oRange = ws.Range["BF" + RowStay.ToString(), "BF" + RowStay.ToString()];
                                First = oRange.Value2 ?? "";
                                oRange = ws.Range["BF" + (RowStay + 1).ToString(), "BF" + (RowStay + 1).ToString()];
                                Second = oRange.Value2 ?? "";
                                l = (char)((int)l + 1);
                            }
                            else if ((int)l == 122)
                            {
                                oRange = ws.Range["BG" + RowStay.ToString(), "BG" + RowStay.ToString()];
                                First = oRange.Value2 ?? "";
                                oRange = ws.Range["BG" + (RowStay + 1).ToString(), "BG" + (RowStay + 1).ToString()];
                                Second = oRange.Value2 ?? "";
                                l = (char)((int)l + 1);
                            }
                            else if ((int)l == 123)
                            {
                                oRange = ws.Range["BH" + RowStay.ToString(), "BH" + RowStay.ToString()];
                                First = oRange.Value2 ?? "";
                                oRange = ws.Range["BH" + (RowStay + 1).ToString(), "BH" + (RowStay + 1).ToString()];
                                Second = oRange.Value2 ?? "";
                                l = (char)((int)l + 1);
                            }
                            else if ((int)l == 124)
                            {
                                oRange = ws.Range["BI" + RowStay.ToString(), "BI" + RowStay.ToString()];
                                First = oRange.Value2 ?? "";
                                oRange = ws.Range["BI" + (RowStay + 1).ToString(), "BI" + (RowStay + 1).ToString()];
                                Second = oRange.Value2 ?? "";
                                l = (char)((int)l + 1);
                            }
                            else if ((int)l == 125)
                            {
                                oRange = ws.Range["BJ" + RowStay.ToString(), "BJ" + RowStay.ToString()];
                                First = oRange.Value2 ?? "";
                                oRange = ws.Range["BJ" + (RowStay + 1).ToString(), "BJ" + (RowStay + 1).ToString()];
                                Second = oRange.Value2 ?? "";
                                l = (char)((int)l + 1);
                            }
                            else if ((int)l == 126)
                            {
                                oRange = ws.Range["BK" + RowStay.ToString(), "BK" + RowStay.ToString()];
                                First = oRange.Value2 ?? "";
                                oRange = ws.Range["BK" + (RowStay + 1).ToString(), "BK" + (RowStay + 1).ToString()];
                                Second = oRange.Value2 ?? "";
                                l = (char)((int)l + 1);
                            }
                            else if ((int)l == 127)
                            {
                                oRange = ws.Range["BL" + RowStay.ToString(), "BL" + RowStay.ToString()];
                                First = oRange.Value2 ?? "";
                                oRange = ws.Range["BL" + (RowStay + 1).ToString(), "BL" + (RowStay + 1).ToString()];
                                Second = oRange.Value2 ?? "";
                                l = (char)((int)l + 1);
                            }
                            else if ((int)l == 128)
                            {
                                oRange = ws.Range["BM" + RowStay.ToString(), "BM" + RowStay.ToString()];
                                First = oRange.Value2 ?? "";
                                oRange = ws.Range["BM" + (RowStay + 1).ToString(), "BM" + (RowStay + 1).ToString()];
                                Second = oRange.Value2 ?? "";
                                l = (char)((int)l + 1);
                            }
                            else if ((int)l == 129)
                            {
                                oRange = ws.Range["BN" + RowStay.ToString(), "BN" + RowStay.ToString()];
                                First = oRange.Value2 ?? "";
                                oRange = ws.Range["BN" + (RowStay + 1).ToString(), "BN" + (RowStay + 1).ToString()];
                                Second = oRange.Value2 ?? "";
                                l = (char)((int)l + 1);
                            }
                            else if ((int)l == 130)
                            {
                                oRange = ws.Range["BO" + RowStay.ToString(), "BO" + RowStay.ToString()];
                                First = oRange.Value2 ?? "";
                                oRange = ws.Range["BO" + (RowStay + 1).ToString(), "BO" + (RowStay + 1).ToString()];
                                Second = oRange.Value2 ?? "";
                                // This is the same detour as after AO: 201 reads BP and then hands
                                // back 131 for BQ.
                                l = (char)201;
                            }
                            else if ((int)l == 201)
                            {
                                oRange = ws.Range["BP" + RowStay.ToString(), "BP" + RowStay.ToString()];
                                First = oRange.Value2 ?? "";
                                oRange = ws.Range["BP" + (RowStay + 1).ToString(), "BP" + (RowStay + 1).ToString()];
                                Second = oRange.Value2 ?? "";
                                // 131 picks up the run from BQ to CO, which ends at 155.
                                l = (char)131;
                            }
                            else if ((int)l == 131)
                            {
                                oRange = ws.Range["BQ" + RowStay.ToString(), "BQ" + RowStay.ToString()];
                                First = oRange.Value2 ?? "";
                                oRange = ws.Range["BQ" + (RowStay + 1).ToString(), "BQ" + (RowStay + 1).ToString()];
                                Second = oRange.Value2 ?? "";
                                l = (char)((int)l + 1);
                            }
                            else if ((int)l == 132)
                            {
                                oRange = ws.Range["BR" + RowStay.ToString(), "BR" + RowStay.ToString()];
                                First = oRange.Value2 ?? "";
                                oRange = ws.Range["BR" + (RowStay + 1).ToString(), "BR" + (RowStay + 1).ToString()];
                                Second = oRange.Value2 ?? "";
                                l = (char)((int)l + 1);
                            }
                            else if ((int)l == 133)
                            {
                                oRange = ws.Range["BS" + RowStay.ToString(), "BS" + RowStay.ToString()];
                                First = oRange.Value2 ?? "";
                                oRange = ws.Range["BS" + (RowStay + 1).ToString(), "BS" + (RowStay + 1).ToString()];
                                Second = oRange.Value2 ?? "";
                                l = (char)((int)l + 1);
                            }
                            else if ((int)l == 134)
                            {
                                oRange = ws.Range["BT" + RowStay.ToString(), "BT" + RowStay.ToString()];
                                First = oRange.Value2 ?? "";
                                oRange = ws.Range["BT" + (RowStay + 1).ToString(), "BT" + (RowStay + 1).ToString()];
                                Second = oRange.Value2 ?? "";
                                l = (char)((int)l + 1);
                            }
                            else if ((int)l == 135)
                            {
                                oRange = ws.Range["BU" + RowStay.ToString(), "BU" + RowStay.ToString()];
                                First = oRange.Value2 ?? "";
                                oRange = ws.Range["BU" + (RowStay + 1).ToString(), "BU" + (RowStay + 1).ToString()];
                                Second = oRange.Value2 ?? "";
                                l = (char)((int)l + 1);
                            }
                            else if ((int)l == 136)
                            {
                                oRange = ws.Range["BV" + RowStay.ToString(), "BV" + RowStay.ToString()];
                                First = oRange.Value2 ?? "";
                                oRange = ws.Range["BV" + (RowStay + 1).ToString(), "BV" + (RowStay + 1).ToString()];
                                Second = oRange.Value2 ?? "";
                                l = (char)((int)l + 1);
                            }
                            else if ((int)l == 137)
                            {
                                oRange = ws.Range["BW" + RowStay.ToString(), "BW" + RowStay.ToString()];
                                First = oRange.Value2 ?? "";
                                oRange = ws.Range["BW" + (RowStay + 1).ToString(), "BW" + (RowStay + 1).ToString()];
                                Second = oRange.Value2 ?? "";
                                l = (char)((int)l + 1);
                            }
                            else if ((int)l == 138)
                            {
                                oRange = ws.Range["BX" + RowStay.ToString(), "BX" + RowStay.ToString()];
                                First = oRange.Value2 ?? "";
                                oRange = ws.Range["BX" + (RowStay + 1).ToString(), "BX" + (RowStay + 1).ToString()];
                                Second = oRange.Value2 ?? "";
                                l = (char)((int)l + 1);
                            }
                            else if ((int)l == 139)
                            {
                                oRange = ws.Range["BY" + RowStay.ToString(), "BY" + RowStay.ToString()];
                                First = oRange.Value2 ?? "";
                                oRange = ws.Range["BY" + (RowStay + 1).ToString(), "BY" + (RowStay + 1).ToString()];
                                Second = oRange.Value2 ?? "";
                                l = (char)((int)l + 1);
                            }
                            else if ((int)l == 140)
                            {
                                oRange = ws.Range["BZ" + RowStay.ToString(), "BZ" + RowStay.ToString()];
                                First = oRange.Value2 ?? "";
                                oRange = ws.Range["BZ" + (RowStay + 1).ToString(), "BZ" + (RowStay + 1).ToString()];
                                Second = oRange.Value2 ?? "";
                                l = (char)((int)l + 1);
                            }
                            else if ((int)l == 141)
                            {
                                // CA at 141 follows BZ at 140 directly, like the A-to-B change at
                                // AZ.
                                oRange = ws.Range["CA" + RowStay.ToString(), "CA" + RowStay.ToString()];
                                First = oRange.Value2 ?? "";
                                oRange = ws.Range["CA" + (RowStay + 1).ToString(), "CA" + (RowStay + 1).ToString()];
                                Second = oRange.Value2 ?? "";
                                l = (char)((int)l + 1);
                            }
                            else if ((int)l == 142)
                            {
                                oRange = ws.Range["CB" + RowStay.ToString(), "CB" + RowStay.ToString()];
                                First = oRange.Value2 ?? "";
                                oRange = ws.Range["CB" + (RowStay + 1).ToString(), "CB" + (RowStay + 1).ToString()];
                                Second = oRange.Value2 ?? "";
                                l = (char)((int)l + 1);
                            }
                            else if ((int)l == 143)
                            {
                                oRange = ws.Range["CC" + RowStay.ToString(), "CC" + RowStay.ToString()];
                                First = oRange.Value2 ?? "";
                                oRange = ws.Range["CC" + (RowStay + 1).ToString(), "CC" + (RowStay + 1).ToString()];
                                Second = oRange.Value2 ?? "";
                                l = (char)((int)l + 1);
                            }
                            else if ((int)l == 144)
                            {
                                oRange = ws.Range["CD" + RowStay.ToString(), "CD" + RowStay.ToString()];
                                First = oRange.Value2 ?? "";
                                oRange = ws.Range["CD" + (RowStay + 1).ToString(), "CD" + (RowStay + 1).ToString()];
                                Second = oRange.Value2 ?? "";
                                l = (char)((int)l + 1);
                            }
                            else if ((int)l == 145)
                            {
                                oRange = ws.Range["CE" + RowStay.ToString(), "CE" + RowStay.ToString()];
                                First = oRange.Value2 ?? "";
                                oRange = ws.Range["CE" + (RowStay + 1).ToString(), "CE" + (RowStay + 1).ToString()];
                                Second = oRange.Value2 ?? "";
                                l = (char)((int)l + 1);
                            }
                            else if ((int)l == 146)
                            {
                                oRange = ws.Range["CF" + RowStay.ToString(), "CF" + RowStay.ToString()];
                                First = oRange.Value2 ?? "";
                                oRange = ws.Range["CF" + (RowStay + 1).ToString(), "CF" + (RowStay + 1).ToString()];
                                Second = oRange.Value2 ?? "";
                                l = (char)((int)l + 1);
                            }
                            else if ((int)l == 147)
                            {
                                oRange = ws.Range["CG" + RowStay.ToString(), "CG" + RowStay.ToString()];
                                First = oRange.Value2 ?? "";
                                oRange = ws.Range["CG" + (RowStay + 1).ToString(), "CG" + (RowStay + 1).ToString()];
                                Second = oRange.Value2 ?? "";
                                l = (char)((int)l + 1);
                            }
                            else if ((int)l == 148)
                            {
                                oRange = ws.Range["CH" + RowStay.ToString(), "CH" + RowStay.ToString()];
                                First = oRange.Value2 ?? "";
                                oRange = ws.Range["CH" + (RowStay + 1).ToString(), "CH" + (RowStay + 1).ToString()];
                                Second = oRange.Value2 ?? "";
                                l = (char)((int)l + 1);
                            }
                            else if ((int)l == 149)
                            {
                                oRange = ws.Range["CI" + RowStay.ToString(), "CI" + RowStay.ToString()];
                                First = oRange.Value2 ?? "";
                                oRange = ws.Range["CI" + (RowStay + 1).ToString(), "CI" + (RowStay + 1).ToString()];
                                Second = oRange.Value2 ?? "";
                                l = (char)((int)l + 1);
                            }
                            else if ((int)l == 150)
                            {
                                oRange = ws.Range["CJ" + RowStay.ToString(), "CJ" + RowStay.ToString()];
                                First = oRange.Value2 ?? "";
                                oRange = ws.Range["CJ" + (RowStay + 1).ToString(), "CJ" + (RowStay + 1).ToString()];
                                Second = oRange.Value2 ?? "";
                                l = (char)((int)l + 1);
                            }
                            else if ((int)l == 151)
                            {
                                oRange = ws.Range["CK" + RowStay.ToString(), "CK" + RowStay.ToString()];
                                First = oRange.Value2 ?? "";
                                oRange = ws.Range["CK" + (RowStay + 1).ToString(), "CK" + (RowStay + 1).ToString()];
                                Second = oRange.Value2 ?? "";
                                l = (char)((int)l + 1);
                            }
                            else if ((int)l == 152)
                            {
                                oRange = ws.Range["CL" + RowStay.ToString(), "CL" + RowStay.ToString()];
                                First = oRange.Value2 ?? "";
                                oRange = ws.Range["CL" + (RowStay + 1).ToString(), "CL" + (RowStay + 1).ToString()];
                                Second = oRange.Value2 ?? "";
                                l = (char)((int)l + 1);
                            }
                            else if ((int)l == 153)
                            {
                                oRange = ws.Range["CM" + RowStay.ToString(), "CM" + RowStay.ToString()];
                                First = oRange.Value2 ?? "";
                                oRange = ws.Range["CM" + (RowStay + 1).ToString(), "CM" + (RowStay + 1).ToString()];
                                Second = oRange.Value2 ?? "";
                                l = (char)((int)l + 1);
                            }
                            else if ((int)l == 154)
                            {
                                oRange = ws.Range["CN" + RowStay.ToString(), "CN" + RowStay.ToString()];
                                First = oRange.Value2 ?? "";
                                oRange = ws.Range["CN" + (RowStay + 1).ToString(), "CN" + (RowStay + 1).ToString()];
                                Second = oRange.Value2 ?? "";
                                l = (char)((int)l + 1);
                            }
                            else if ((int)l == 155)
                            {
                                oRange = ws.Range["CO" + RowStay.ToString(), "CO" + RowStay.ToString()];
                                First = oRange.Value2 ?? "";
                                oRange = ws.Range["CO" + (RowStay + 1).ToString(), "CO" + (RowStay + 1).ToString()];
                                Second = oRange.Value2 ?? "";
                                // This is the third detour: 202 reads CP and then 156 continues
                                // with CQ.
                                l = (char)202;
                            }
                            else if ((int)l == 202)
                            {
                                oRange = ws.Range["CP" + RowStay.ToString(), "CP" + RowStay.ToString()];
                                First = oRange.Value2 ?? "";
                                oRange = ws.Range["CP" + (RowStay + 1).ToString(), "CP" + (RowStay + 1).ToString()];
                                Second = oRange.Value2 ?? "";
                                l = (char)156;
                            }
                            else if ((int)l == 156)
                            {
                                oRange = ws.Range["CQ" + RowStay.ToString(), "CQ" + RowStay.ToString()];
                                First = oRange.Value2 ?? "";
                                oRange = ws.Range["CQ" + (RowStay + 1).ToString(), "CQ" + (RowStay + 1).ToString()];
                                Second = oRange.Value2 ?? "";
                                l = (char)((int)l + 1);
                            }
                            else if ((int)l == 157)
                            {
                                oRange = ws.Range["CR" + RowStay.ToString(), "CR" + RowStay.ToString()];
                                First = oRange.Value2 ?? "";
                                oRange = ws.Range["CR" + (RowStay + 1).ToString(), "CR" + (RowStay + 1).ToString()];
                                Second = oRange.Value2 ?? "";
                                l = (char)((int)l + 1);
                            }
                            else if ((int)l == 158)
                            {
                                oRange = ws.Range["CS" + RowStay.ToString(), "CS" + RowStay.ToString()];
                                First = oRange.Value2 ?? "";
                                oRange = ws.Range["CS" + (RowStay + 1).ToString(), "CS" + (RowStay + 1).ToString()];
                                Second = oRange.Value2 ?? "";
                                l = (char)((int)l + 1);
                            }
                            else if ((int)l == 159)
                            {
                                oRange = ws.Range["CT" + RowStay.ToString(), "CT" + RowStay.ToString()];
                                First = oRange.Value2 ?? "";
                                oRange = ws.Range["CT" + (RowStay + 1).ToString(), "CT" + (RowStay + 1).ToString()];
                                Second = oRange.Value2 ?? "";
                                l = (char)((int)l + 1);
                            }
                            else if ((int)l == 160)
                            {
                                oRange = ws.Range["CU" + RowStay.ToString(), "CU" + RowStay.ToString()];
                                First = oRange.Value2 ?? "";
                                oRange = ws.Range["CU" + (RowStay + 1).ToString(), "CU" + (RowStay + 1).ToString()];
                                Second = oRange.Value2 ?? "";
                                l = (char)((int)l + 1);
                            }
                            else if ((int)l == 161)
                            {
                                oRange = ws.Range["CV" + RowStay.ToString(), "CV" + RowStay.ToString()];
                                First = oRange.Value2 ?? "";
                                oRange = ws.Range["CV" + (RowStay + 1).ToString(), "CV" + (RowStay + 1).ToString()];
                                Second = oRange.Value2 ?? "";
                                l = (char)((int)l + 1);
                            }
                            else if ((int)l == 162)
                            {
                                oRange = ws.Range["CW" + RowStay.ToString(), "CW" + RowStay.ToString()];
                                First = oRange.Value2 ?? "";
                                oRange = ws.Range["CW" + (RowStay + 1).ToString(), "CW" + (RowStay + 1).ToString()];
                                Second = oRange.Value2 ?? "";
                                l = (char)((int)l + 1);
                            }
                            else if ((int)l == 163)
                            {
                                oRange = ws.Range["CX" + RowStay.ToString(), "CX" + RowStay.ToString()];
                                First = oRange.Value2 ?? "";
                                oRange = ws.Range["CX" + (RowStay + 1).ToString(), "CX" + (RowStay + 1).ToString()];
                                Second = oRange.Value2 ?? "";
                                l = (char)((int)l + 1);
                            }
                            else if ((int)l == 164)
                            {
                                oRange = ws.Range["CY" + RowStay.ToString(), "CY" + RowStay.ToString()];
                                First = oRange.Value2 ?? "";
                                oRange = ws.Range["CY" + (RowStay + 1).ToString(), "CY" + (RowStay + 1).ToString()];
                                Second = oRange.Value2 ?? "";
                                l = (char)((int)l + 1);
                            }
                            else if ((int)l == 165)
                            {
                                oRange = ws.Range["CZ" + RowStay.ToString(), "CZ" + RowStay.ToString()];
                                First = oRange.Value2 ?? "";
                                oRange = ws.Range["CZ" + (RowStay + 1).ToString(), "CZ" + (RowStay + 1).ToString()];
                                Second = oRange.Value2 ?? "";
                                // After CZ, l becomes 166, a code no branch handles. At most 99
                                // occupancy columns, F through CZ, therefore receive prices, and
                                // any header written past CZ keeps its price cells empty.
                                l = (char)((int)l + 1);
                            }
                        }
                        else
                        {
                            // For codes 70 to 90 the char itself is the column letter, F to Z, so
                            // the address is built from it directly.
                            oRange = ws.Range[((char)l).ToString() + RowStay.ToString(), ((char)l).ToString() + RowStay.ToString()];
                            First = oRange.Value2 ?? "";
                            oRange = ws.Range[((char)l).ToString() + (RowStay + 1).ToString(), ((char)l).ToString() + (RowStay + 1).ToString()];
                            Second = oRange.Value2 ?? "";
                            // Advances to the next letter. After Z (90) the code reaches 91, and
                            // the two-letter branches take over.
                            l = (char)((int)l + 1);
                        }
                        // A blank type cell ends the row. Because the next price row starts again
                        // at F, the header cells are read back from the sheet once per price row.
                        // A header whose type is blank, from an AcType starting with '[', also
                        // ends the walk at its column, so columns to its right get no prices.
                        if (String.IsNullOrEmpty(First)) { l = (char)70; Colin = 6; break; }//girilmediyse 70e dön ve raundu bitir sonraki döneme geç
                        // dip collects the child parts rebuilt in the stored AcType form.
                        String dip = "";
                        // Rebuilds the AcType key from the two header cells, the reverse of the
                        // split at the top of the block. With First "DBL" and Second "2/4,99", the
                        // parts become "2/[" and "4,99/[", dip trims to "2/[4,99/", and the key is
                        // "DBL[2/[4,99/". Each part is kept as written, ",99" included.
                        if (Second != "")
                        {
                            // Splitting on '/' undoes the joining done when the headers were
                            // built: "2/4" gives "2" and "4".
                            string[] newdip = Second.Split('/');
                            foreach (var t1 in newdip)
                            {
                                String newString = t1;
                                // Each part gets back the '/' and the '[' that the split and the
                                // header building removed.
                                dip = dip + (String)newString + "/" + "[";
                            }
                        }
                        // Only the trailing '[' goes; the final '/' stays, so the rebuilt key ends
                        // the same way as the stored form "DBL[2/[4/".
                        dip = dip.TrimEnd('[');
                        // The '[' between type and children is added only when there is child
                        // text, so a header with type "SGL" and an empty child cell rebuilds as
                        // plain "SGL".
                        if (Second != "") First = First + "[";
                        First = First + dip;
                        // A match needs the same release, period and stay type as the current
                        // price row, plus an AcType equal to the rebuilt key. When several records
                        // match, the first in konList order wins.
                        var val = (from c in konList where c.Release == de.Release && c.Period == de.Period && c.KonTip == de.KonTip && c.AcType == First select c).FirstOrDefault();
                        if (val == null)
                        {
                            // The fallback compares AcType with the child text alone, as read from
                            // the lower header cell, and is tried only when the rebuilt key found
                            // nothing.
                            val = (from c in konList where c.Release == de.Release && c.Period == de.Period && c.KonTip == de.KonTip && c.AcType == Second select c).FirstOrDefault();
                        }
                        // The price is written only when a match exists, and Colin advances either
                        // way, so a gap never shifts later prices under the wrong header. A missing
                        // price leaves its cell empty and the row goes on.
                        if (val != null)
                        {
                            // BasicRoomPrice goes into the column under its header and is written
                            // as is, with no text format.
                            ws.Cells[Rowi, Colin] = val.BasicRoomPrice;
                            ws.Cells[Rowi, Colin].Borders.Color = Color.Black;
                            ws.Cells[Rowi, Colin].ColumnWidth = 15;
                            ws.Cells[Rowi, Colin].HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
                            ws.Cells[Rowi, Colin].VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;
                            Colin++;
                        }
                        else { Colin++; }
                    }
                    // Next price row. The header walk for it starts again at column F.
                    Rowi++;
                }
                // This extra step leaves an empty row between this block and the next, so a block
                // with n price rows takes n + 4 rows, the blank one included.
                Rowi++;
            }
        }
    }
}
