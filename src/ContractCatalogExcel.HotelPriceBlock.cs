/*
 * Writes one hotel's contract prices as a block of cells on an Excel worksheet through Office
 * interop, and returns the row pair where the next block should start. comboBoxEdit1.SelectedIndex
 * picks one of three layouts (0, 1 or 2). A call with x equal to 1 also writes the sheet's heading
 * area: hotel name, region, category, board, currency, web address and a link to the Index sheet.
 * Later calls write only the compact block. Callers pass the returned x and y back in for the next
 * hotel. Each call replaces the shared xPos list of sorted room types, and layout 2 also renames
 * AcType on the orep items it is given.
 */
using DevExpress.Data.Filtering;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using Microsoft.Office.Interop.Excel;
using BelteTix.Data;
using BelteTix.Helpers;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Resources;
using System.Windows.Forms;

namespace BelteTix
{
    public partial class ContractCatalogExcel : XtraForm
    {
        /// <summary>
        /// Returns a two-element list holding x and y, each advanced past the block just written. x
        /// is the block's first row. y is used only as the bottom row of a few merged label ranges
        /// and moves by the same amount as x. Several heading cells use fixed rows such as 3 to 5,
        /// 7 and 14, which equal x plus an offset only when x is 1. Every layout reads orep[0] for
        /// hotel-wide values such as name, board, currency and remark, so orep must hold at least
        /// one row. For any other SelectedIndex nothing is written and the list is returned empty.
        /// </summary>
        private List<int> baslik(Microsoft.Office.Interop.Excel.Worksheet sayfa, int x, int y, List<ContractExcelRep> orep, string Region)
        {
            Microsoft.Office.Interop.Excel.Range head = sayfa.Range["A" + x, "A" + y];
            List<int> max = new List<int>();
            // Layout 0 gives one column per distinct period, starting at column B, and one row per
            // room type under a Price row.
            if (comboBoxEdit1.SelectedIndex == 0)
            {
                head = sayfa.Range["A" + x, "A" + y];
                // GroupBy keeps the order in which each key first appears in orep, so period
                // columns follow the input order. Two rows that differ only in Release become two
                // separate columns.
                var result = orep.GroupBy(cl => new { cl.BeginDate, cl.EndDate, cl.Release, cl.KonTip })
                                   .Select(g => new { g.Key.BeginDate, g.Key.EndDate, g.Key.Release, g.Key.KonTip })
                                   .ToList();

                // xPos is a field, so this list replaces whatever an earlier call left there, and
                // the rest of the method reads its room-type rows from it. A type that matches
                // none of the tests below keeps Order 99 and sorts after the ranked ones.
                xPos = orep.GroupBy(cl => new { cl.AcType })
                                   .Select(g => new Xpossition
                                   {
                                       AcType = g.Key.AcType,
                                       Order = 99
                                   }).ToList();
                // The tests run in sequence and a later match overwrites an earlier one, so the
                // longest matching pattern decides. For example, "SNG+2" first matches "SNG" (0)
                // and then "SNG+2" (2), "DBL+3" ends at 9, and a plain "TRP" gets 12.
                foreach (Xpossition item in xPos)
                {
                    if (item.AcType.Contains("SNG")) item.Order = 0;
                    if (item.AcType.Contains("SNG+1")) item.Order = 1;
                    if (item.AcType.Contains("SNG+2")) item.Order = 2;
                    if (item.AcType.Contains("SNG+3")) item.Order = 3;
                    if (item.AcType.Contains("SNG+4")) item.Order = 4;
                    if (item.AcType.Contains("SNG+5")) item.Order = 5;
                    if (item.AcType.Contains("DBL")) item.Order = 6;
                    if (item.AcType.Contains("DBL+1")) item.Order = 7;
                    if (item.AcType.Contains("DBL+2")) item.Order = 8;
                    if (item.AcType.Contains("DBL+3")) item.Order = 9;
                    if (item.AcType.Contains("DBL+4")) item.Order = 10;
                    if (item.AcType.Contains("DBL+5")) item.Order = 11;
                    if (item.AcType.Contains("TRP")) item.Order = 12;
                    // Every "<n>ADL" substring found for n from 0 to 49 sets Order to 13 + n.
                    // A type that contains several such substrings ends up with the largest n.
                    // For example, "12ADL" matches both "2ADL" and "12ADL":
                    // n=2 gives 15 and n=12 then gives 25.
                    for (int y1 = 0; y1 < 50; y1++)
                    {
                        if (item.AcType.Contains(y1 + "ADL"))
                        {
                            item.Order = 13 + y1;
                        }
                    }
                }
                // OrderBy is a stable sort, so room types with the same Order keep their
                // first-appearance order from orep.
                xPos = xPos.OrderBy(p => p.Order).ToList();
                // ord is the current period column letter, starting at B. It is increased with ++
                // and is written as AA to AZ once it passes Z.
                char ord = 'B';
                // The first block on the sheet also writes the heading area above the period
                // header and the price grid. Most rows here are x plus an offset, and with x equal
                // to 1 they line up with the fixed rows used for the label grid and the room-type
                // list.
                if (x == 1)
                {
                    // A 3x5 array fills A3:E5 in one interop call, with element [r, c] going to
                    // row 3+r, column 1+c. "Region", "Category" and "Currency" land in A3 to A5,
                    // and "Board", "Web Site" and "Contract Type" in D3 to D5. The null elements
                    // leave the other cells of that block empty.
                    object[,] values = new object[3, 5];
                    values[0, 0] = "Region";
                    values[1, 0] = "Category";
                    values[2, 0] = "Currency";
                    values[0, 3] = "Board";
                    values[1, 3] = "Web Site";
                    values[2, 3] = "Contract Type";
                    Microsoft.Office.Interop.Excel.Range range1 = sayfa.Cells[3, 1];
                    Microsoft.Office.Interop.Excel.Range range2 = sayfa.Cells[5, 5];
                    Microsoft.Office.Interop.Excel.Range rg2 = sayfa.Range[range1, range2];
                    rg2.Font.Bold = true;
                    rg2.Font.Size = 12;
                    rg2.HorizontalAlignment = XlHAlign.xlHAlignLeft;
                    rg2.VerticalAlignment = XlVAlign.xlVAlignCenter;
                    // ColumnWidth applies to whole columns A to E here. Later assignments in this
                    // method overwrite it: 50 for B to G, then 15 for D, H and each period column.
                    // The final widths therefore depend on the order of these statements.
                    rg2.ColumnWidth = 15;
                    rg2.Borders.Color = System.Drawing.Color.Black;
                    rg2.Font.Color = System.Drawing.Color.Blue;

                    rg2.Value2 = values;

                    head.MergeCells = true;
                    head.Font.Bold = true;
                    head.Font.Size = 15;
                    head.HorizontalAlignment = XlHAlign.xlHAlignCenter;
                    head.VerticalAlignment = XlVAlign.xlVAlignCenter;
                    head.Value = "";
                    head.ColumnWidth = 15;
                    head.Merge();
                    head.Borders.Color = System.Drawing.Color.Black;
                    head.HorizontalAlignment = XlHAlign.xlHAlignLeft;
                    head.Font.Color = System.Drawing.Color.Blue;


                    // Region, category and currency values sit in merged B:C cells on rows x+2 to
                    // x+4, beside the labels in A3 to A5. rg55 and rg6 are only merged and framed
                    // here. Their values come later through gx (category in B4) and rg61 (currency
                    // in B5), because writing the top-left cell of a merged area fills the whole
                    // area.
                    Microsoft.Office.Interop.Excel.Range rg5 = sayfa.Range["B" + (x + 2), "C" + (x + 2)];
                    rg5.MergeCells = true;
                    rg5.Font.Bold = true;
                    rg5.Font.Size = 12;
                    rg5.Merge();
                    rg5.Borders.Color = System.Drawing.Color.Black;
                    rg5.Value = Region;

                    Microsoft.Office.Interop.Excel.Range rg55 = sayfa.Range["B" + (x + 3), "C" + (x + 3)];
                    rg55.MergeCells = true;
                    rg55.Font.Bold = true;
                    rg55.Font.Size = 12;
                    rg55.Merge();
                    rg55.Borders.Color = System.Drawing.Color.Black;

                    Microsoft.Office.Interop.Excel.Range rg6 = sayfa.Range["B" + (x + 4), "C" + (x + 4)];
                    rg6.MergeCells = true;
                    rg6.Font.Bold = true;
                    rg6.Font.Size = 12;
                    rg6.Merge();
                    rg6.Borders.Color = System.Drawing.Color.Black;

                    // An AccType of 1 or 2 selects the text appended after "Special conditions:".
                    // Any other value leaves only the prefix, which is written to the fixed cell
                    // A7 through the ExportExcelTool helper.
                    string specials = "";
                    if (orep[0].AccType == 1) specials = "ONLY GENTLEMEN ARE NOT ALLOWED";
                    if (orep[0].AccType == 2) specials = "CHILDREN ARE NOT ALLOWED";

                    head = sayfa.Range["A" + 7, "A" + 7];
                    ExportExcelTool.SetColums("Special conditions:" + specials, head, false, 10, false, Color.White, "L", "C", Color.Red, 50);

                    Microsoft.Office.Interop.Excel.Range rg61 = sayfa.Range["B" + (x + 4), "B" + (x + 4)];
                    rg61.Value = orep[0].CurencyCode; ;
                    rg61.Borders.Color = System.Drawing.Color.Black;


                    // These are the column A labels for the period header rows. The matching
                    // values are filled per period column by the loop further down.
                    head = sayfa.Range["A" + (x + 9), "A" + (x + 9)];
                    head.Value = "Release Period";
                    head.Font.Bold = true;
                    head.Font.Size = 12;
                    head.HorizontalAlignment = XlHAlign.xlHAlignLeft;
                    head.Font.Color = System.Drawing.Color.Blue;
                    head.Borders.Color = System.Drawing.Color.Black;

                    Microsoft.Office.Interop.Excel.Range pr1 = sayfa.Range["A" + (x + 7), "A" + (x + 8)];
                    pr1.Font.Bold = true;
                    pr1.Font.Size = 12;
                    pr1.MergeCells = true;
                    pr1.Merge();
                    pr1.Value = "Periods";
                    pr1.HorizontalAlignment = XlHAlign.xlHAlignLeft;
                    pr1.VerticalAlignment = XlVAlign.xlVAlignCenter;
                    pr1.Font.Color = Color.Blue;
                    pr1.Borders.Color = Color.Black;
                    pr1.Interior.Color = Color.LightBlue;

                    Microsoft.Office.Interop.Excel.Range mk11 = sayfa.Range["E" + (x + 2), "E" + (x + 2)];
                    mk11.Value = orep[0].BoardName; ;
                    mk11.Borders.Color = System.Drawing.Color.Black;
                    mk11.Font.Bold = true;

                    Microsoft.Office.Interop.Excel.Range mk12 = sayfa.Range["E" + (x + 4), "E" + (x + 4)];
                    mk12.Value = "";
                    mk12.Borders.Color = System.Drawing.Color.Black;

                    Microsoft.Office.Interop.Excel.Range gx = sayfa.Range["B" + (x + 3), "B" + (x + 3)];
                    gx.Value = orep[0].HCategory;
                    gx.Borders.Color = System.Drawing.Color.Black;





                    // The hotel name spans columns B to G from row x to row y. Setting ColumnWidth
                    // 50 on it widens all six columns until later assignments narrow some of them
                    // again.
                    Microsoft.Office.Interop.Excel.Range head1 = sayfa.Range["B" + x, "G" + y];
                    head1.MergeCells = true;
                    head1.Font.Bold = true;
                    head1.Font.Size = 15;
                    head1.HorizontalAlignment = XlHAlign.xlHAlignCenter;
                    head1.VerticalAlignment = XlVAlign.xlVAlignCenter;
                    head1.Value = "";
                    head1.Value = orep[0].HotelName;
                    head1.ColumnWidth = 50;
                    head1.Merge();
                    head1.Borders.Color = System.Drawing.Color.Black;

                    // This range and the next two run from row x+2 (then x+3, x+4) down to y plus
                    // the same offset, so each covers several rows whenever y is larger than x.
                    Microsoft.Office.Interop.Excel.Range head2 = sayfa.Range["D" + (x + 2), "D" + (y + 2)];
                    head2.Font.Bold = true;
                    head2.Font.Size = 12;
                    head2.Value = "Board";
                    head2.ColumnWidth = 15;
                    head2.HorizontalAlignment = XlHAlign.xlHAlignLeft;
                    head2.Font.Color = System.Drawing.Color.Blue;
                    head2.Borders.Color = System.Drawing.Color.Black;;

                    Microsoft.Office.Interop.Excel.Range wb = sayfa.Range["D" + (x + 3), "D" + (y + 3)];
                    wb.Font.Bold = true;
                    wb.Font.Size = 12;
                    wb.Value = "Web Site";
                    wb.ColumnWidth = 15;
                    wb.HorizontalAlignment = XlHAlign.xlHAlignLeft;
                    wb.Borders.Color = System.Drawing.Color.Black;
                    wb.Font.Color = Color.Blue;

                    // The hotel is looked up by name in BelteTixMain.hotelList. If no hotel
                    // matches, FirstOrDefault returns null and reading WebAddr throws.
                    string weblink = BelteTixMain.hotelList.Where(p => p.HotelName == orep[0].HotelName).FirstOrDefault().WebAddr;
                    // Only a non-empty address produces the formatted E4 cell and its hyperlink.
                    // Otherwise E4 stays as the blank cell left by the label grid.
                    if (!string.IsNullOrEmpty(weblink))
                    {
                        var gx2 = sayfa.Range["E" + (x + 3), "E" + (y + 3)];
                        SetColums(weblink, gx2, false, 12, false, Color.White, "C", "C", Color.Blue, 15);
                        var link = weblink;
                        // Hyperlinks.Add takes an anchor, an address, a sub-address, a screen tip
                        // and display text. Here the address is empty, and the web text is passed
                        // as sub-address, screen tip and display text.
                        sayfa.Hyperlinks.Add(gx2, string.Empty, link, weblink, weblink);
                    }

                    Microsoft.Office.Interop.Excel.Range head3 = sayfa.Range["D" + (x + 4), "D" + (y + 4)];
                    head3.Font.Bold = true;
                    head3.Font.Size = 12;
                    head3.Value = "Contract Type";
                    head3.ColumnWidth = 15;
                    head3.HorizontalAlignment = XlHAlign.xlHAlignLeft;
                    head3.Font.Color = System.Drawing.Color.Blue;
                    head3.Borders.Color = System.Drawing.Color.Black;

                    // Column H, rows x to y, holds an internal hyperlink whose sub-address
                    // Index!A1 points to cell A1 of the sheet named Index.
                    Microsoft.Office.Interop.Excel.Range head4 = sayfa.Range["H" + x, "H" + y];
                    head4.MergeCells = true;

                    head4.Font.Bold = true;
                    head4.Font.Size = 12;
                    head4.HorizontalAlignment = XlHAlign.xlHAlignCenter;
                    head4.VerticalAlignment = XlVAlign.xlVAlignCenter;
                    head4.Value = "";
                    head4.Value = "index Page";
                    var r = "Index!" + "A1";
                    sayfa.Hyperlinks.Add(head4, string.Empty, r, "index Page", "index Page");
                    head4.ColumnWidth = 15;
                    head4.Font.Color = System.Drawing.Color.Blue;

                    head4.Borders.Color = System.Drawing.Color.Black;

                    // nVer and nVer1 are row offsets from x. Each period's KonTip goes to x+nVer-1
                    // (row 7 when x is 1), its begin date to x+nVer (8) and its end date to
                    // x+nVer1 (9). The release value goes to x+nVer1+1 (10) and the minimum stay
                    // to x+nVer1+2 (11), matching the labels in column A.
                    int nVer = 7;
                    int nVer1 = 8;


                    foreach (var item in result)
                    {
                        // Worked example: the first period has ord 'B' (66) and uses column B. The
                        // 26th period has ord 91, which is above 'Z' (90), so 91 - 26 = 65 gives
                        // 'A' and the column is "AA".
                        string col = ord > 90 ? "A" + ((char)(ord - 26)).ToString() : ord.ToString();
                        Microsoft.Office.Interop.Excel.Range kont = sayfa.Range[col + (x + nVer - 1).ToString(), col + (x + nVer - 1).ToString()];
                        // In the KonTip text, "Girisler" is replaced by "C-in" and "Konaklama" by
                        // "Stay" before it is shown. Any other value is shown unchanged.
                        SetColums(item.KonTip.Replace("Girisler", "C-in").Replace("Konaklama", "Stay"), kont, false, 10, true, Color.LightBlue, "C", "C", Color.Black, 15);
                        Microsoft.Office.Interop.Excel.Range mk = sayfa.Range[col + (x + nVer).ToString(), col + (x + nVer).ToString()];
                        mk.ColumnWidth = 15;
                        // The date is written as ToShortDateString text, which depends on the
                        // current culture, and the cell format is set to dd.MM.yyyy afterwards.
                        mk.Value = Convert.ToDateTime(item.BeginDate).ToShortDateString();
                        // HorizontalAlignment is given XlVAlign.xlVAlignCenter. It has the same
                        // value (-4108) as XlHAlign.xlHAlignCenter, so these cells are centred
                        // horizontally, as are the other cells in this method set the same way.
                        mk.HorizontalAlignment = XlVAlign.xlVAlignCenter;
                        mk.Borders.Color = System.Drawing.Color.Black;
                        mk.Font.Bold = true;
                        mk.Interior.Color = Color.LightBlue;
                        mk.NumberFormat = "dd.MM.yyyy";

                        Microsoft.Office.Interop.Excel.Range mk1 = sayfa.Range[col + (x + nVer1).ToString(), col + (x + nVer1).ToString()];
                        mk1.ColumnWidth = 15;
                        mk1.Value = Convert.ToDateTime(item.EndDate).ToShortDateString();
                        mk1.Borders.Color = System.Drawing.Color.Black;
                        mk1.Font.Bold = true;
                        mk1.Interior.Color = Color.LightBlue;
                        mk1.NumberFormat = "dd.MM.yyyy";
                        mk1.HorizontalAlignment = XlVAlign.xlVAlignCenter;

                        Microsoft.Office.Interop.Excel.Range mk2 = sayfa.Range[col + (x + nVer1 + 1).ToString(), col + (x + nVer1 + 1).ToString()];
                        mk2.ColumnWidth = 15;
                        mk2.Value = item.Release;
                        mk2.HorizontalAlignment = XlVAlign.xlVAlignCenter;

                        mk2.Borders.Color = System.Drawing.Color.Black;

                        // Minimum stays come from the minstays field. When it has rows, each
                        // period looks up the entry that matches the first orep item's RoomTypeId,
                        // BoardId and ChdMpId and has exactly the same begin and end dates. A miss
                        // writes null, which leaves the cell empty. When minstays is empty,
                        // nothing is written per period, and the label in A(x+10) carries a single
                        // figure instead.
                        if (minstays.Count > 0)
                        {
                            var minstay = minstays.Where(mwr => mwr.RoomTypeId == orep[0].RoomTypeId && mwr.BoardId == orep[0].BoardId && mwr.ChdMpId == orep[0].ChdMpId && mwr.BeginDate == item.BeginDate && mwr.EndDate == item.EndDate).FirstOrDefault();
                            if (minstay != null)
                            {
                                Microsoft.Office.Interop.Excel.Range mk3 = sayfa.Range[col + (x + nVer1 + 2).ToString(), col + (x + nVer1 + 2).ToString()];
                                mk3.ColumnWidth = 15;
                                mk3.Value = minstay.MinStay;
                                mk3.HorizontalAlignment = XlVAlign.xlVAlignCenter;
                                mk3.Borders.Color = System.Drawing.Color.Black;
                            }
                            else
                            {
                                Microsoft.Office.Interop.Excel.Range mk3 = sayfa.Range[col + (x + nVer1 + 2).ToString(), col + (x + nVer1 + 2).ToString()];
                                mk3.ColumnWidth = 15;
                                mk3.Value = null;
                                mk3.HorizontalAlignment = XlVAlign.xlVAlignCenter;
                                mk3.Borders.Color = System.Drawing.Color.Black;
                            }
                        }

                        // Each period moves one column to the right. Past 'Z' the column is
                        // written as AA to AZ.
                        ord++;
                    }



                    // The remark goes to B(x+11) through the ExportExcelTool helper. That is the
                    // same row as the "Room Type" label in column A.
                    Microsoft.Office.Interop.Excel.Range deadline = sayfa.Range["B" + (x + 11), "B" + (x + 11)];
                    ExportExcelTool.SetColums(orep[0].Remark, deadline, false, 10, false, Color.White, "L", "C", Color.Black, 30, true);


                    Microsoft.Office.Interop.Excel.Range rom = sayfa.Range["A" + (x + 11), "A" + (x + 11)];
                    rom.Value = "Room Type";
                    rom.Font.Bold = true;
                    rom.Font.Size = 12;
                    rom.HorizontalAlignment = XlHAlign.xlHAlignLeft;
                    rom.Font.Color = System.Drawing.Color.Blue;
                    rom.Borders.Color = System.Drawing.Color.Black;

                    // Row x+12 is the price row. Its label reads DBL/PP, and the grid below fills
                    // that row from column B onward with Price values.
                    Microsoft.Office.Interop.Excel.Range pr = sayfa.Range["A" + (x + 12), "A" + (x + 12)];
                    pr.Value = "DBL/PP";
                    pr.Font.Bold = true;
                    pr.Font.Size = 12;
                    pr.HorizontalAlignment = XlHAlign.xlHAlignLeft;
                    pr.Font.Color = Color.Blue;
                    pr.Cells.Interior.Color = Color.Cyan;
                    pr.Borders.Color = System.Drawing.Color.Black;

                    // A(x+10) is on the same row that the period loop fills with per-period
                    // minimum stays. With an empty minstays list, the label instead shows
                    // MinStayDay of orep[0], or 0 when that is null, for example "Min
                    // Accomodation:3".
                    Microsoft.Office.Interop.Excel.Range acmin = sayfa.Range["A" + (x + 10), "A" + (x + 10)];
                    if (minstays.Count == 0)
                    {
                        string mn = "Min Accomodation:";
                        SetColums(mn + orep[0].MinStayDay.GetValueOrDefault(), acmin, false, 10, true, Color.White, "L", "C", Color.Red, 15);
                    }
                    else
                    {
                        SetColums("Min Accomodation", acmin, false, 10, true, Color.White, "L", "C", Color.Red, 15);
                    }

                    int nVer3 = 13;
                    // Room type names are gathered into an n x 1 array in xPos order and written
                    // to A14 down to A(13+n) in one Value2 assignment. With 4 room types that is
                    // A14:A17, which lines up with x+13 onward only because x is 1 in this branch.
                    object[,] values1 = new object[xPos.Count(), 1];
                    int T = 0;
                    foreach (var item in xPos)
                    {
                        values1[T, 0] = item.AcType;
                        T++;
                        nVer3++;
                    }





                    Microsoft.Office.Interop.Excel.Range range3 = sayfa.Cells[14, 1];
                    Microsoft.Office.Interop.Excel.Range range4 = sayfa.Cells[(xPos.Count() + 14) - 1, 1];
                    Microsoft.Office.Interop.Excel.Range rg1 = sayfa.Range[range3, range4];
                    rg1.ColumnWidth = 30;
                    rg1.HorizontalAlignment = XlHAlign.xlHAlignLeft;
                    rg1.Borders.Color = System.Drawing.Color.Black;
                    rg1.Value2 = values1;

                    nVer3 = 13;
                    var ord1 = 'B';
                    // values2 has one top row for Price, one row per room type below it, and one
                    // column per period. Row 0 is rewritten for every room type, so it ends up
                    // holding the Price of the last room type in xPos order. Row t2+1 holds the
                    // BasicRoomPrice of room type t2. A period with no matching entry gets 0 in
                    // either row.
                    object[,] values2 = new object[xPos.Count() + 1, result.Count()];
                    var t2 = 0;
                    var ti = 0;
                    foreach (var item in xPos)
                    {
                        foreach (var item2 in result)
                        {
                            string acType1 = item.AcType;
                            // FirstOrDefault gives null when a room type has no entry for a
                            // period, and that cell is then written as 0.
                            ContractExcelRep selectedContractXROM = orep.Where(p => p.BeginDate == item2.BeginDate && p.EndDate == item2.EndDate && p.KonTip == item2.KonTip && p.AcType == acType1).FirstOrDefault();
                            values2[0, ti] = selectedContractXROM != null ? selectedContractXROM.Price : 0;
                            values2[t2 + 1, ti] = selectedContractXROM != null ? selectedContractXROM.BasicRoomPrice : 0;

                            ti++;
                            ord1++;
                        }
                        t2++;
                        ti = 0;
                        nVer3++;
                        ord1 = 'B';
                    }
                    // The target runs from row x+12, the DBL/PP row, down to nVer3, which the loop
                    // left at 13+n. It spans columns 2 to result.Count()+1. With x equal to 1 that
                    // is exactly n+1 rows and one column per period, matching values2; for
                    // example, 4 room types and 3 periods fill B13:D17.
                    gx = sayfa.Range[sayfa.Cells[x + 12, 2], sayfa.Cells[nVer3, result.Count() + 1]];
                    gx.HorizontalAlignment = XlVAlign.xlVAlignCenter;
                    gx.Cells.Interior.Color = Color.White;
                    gx.Font.Bold = false;
                    gx.Borders.Color = System.Drawing.Color.Black;
                    gx.NumberFormat = "#,##0.00";
                    gx.Value2 = values2;
                    // The top price row is recoloured cyan over the white set for the whole grid,
                    // so these lines must stay after the grid formatting. range2 is the variable
                    // declared for the label grid, reused here.
                    Microsoft.Office.Interop.Excel.Range range = sayfa.Cells[x + 12, 2];
                    range2 = sayfa.Cells[x + 12, result.Count() + 1];
                    Microsoft.Office.Interop.Excel.Range rg = sayfa.Range[range, range2];
                    rg.Cells.Interior.Color = Color.Cyan;

                }

                else
                {
                    // Later blocks have no sheet heading and no period header rows. Each starts
                    // writing at row x+3, and its price columns fill B onward in the order of this
                    // hotel's own periods.
                    Microsoft.Office.Interop.Excel.Range noters = sayfa.Range["B" + (x + 3), "B" + (x + 3)];
                    ExportExcelTool.SetColums(orep[0].Remark, noters, false, 10, false, Color.White, "L", "C", Color.Black, 30, true);

                    // This sets a control on the form, so after an export textEdit1 shows the
                    // hotel name and remark of the last block written in this layout.
                    textEdit1.Text = orep[0].HotelName + "/" + orep[0].Remark;

                    Microsoft.Office.Interop.Excel.Range rom1 = sayfa.Range["A" + (x + 3), "A" + (x + 3)];
                    rom1.Value = "Room Type";
                    rom1.Font.Bold = true;
                    rom1.Font.Size = 12;
                    rom1.HorizontalAlignment = XlHAlign.xlHAlignLeft;
                    rom1.Font.Color = System.Drawing.Color.Blue;
                    rom1.Borders.Color = System.Drawing.Color.Black;

                    Microsoft.Office.Interop.Excel.Range bdr = sayfa.Range["E" + (x + 3), "E" + (x + 3)];
                    bdr.Value = "Board";
                    bdr.Font.Bold = true;
                    bdr.Font.Size = 12;
                    bdr.HorizontalAlignment = XlHAlign.xlHAlignLeft;
                    bdr.Font.Color = System.Drawing.Color.Blue;
                    bdr.Borders.Color = System.Drawing.Color.Black;

                    Microsoft.Office.Interop.Excel.Range bd = sayfa.Range["F" + (x + 3), "F" + (x + 3)];
                    bd.Value = orep[0].BoardName;
                    bd.Font.Bold = true;
                    bd.Font.Size = 12;
                    bd.HorizontalAlignment = XlHAlign.xlHAlignLeft;
                    bd.Borders.Color = System.Drawing.Color.Black;

                    // Row layout of a compact block: row x+3 holds the labels and board, row x+4
                    // the DBL/PP price row, and row x+5 onward one row per room type.
                    Microsoft.Office.Interop.Excel.Range pr = sayfa.Range["A" + (x + 4), "A" + (x + 4)];
                    pr.Borders.Color = System.Drawing.Color.Black;
                    pr.Value = "DBL/PP";
                    pr.Font.Bold = true;
                    pr.Font.Size = 12;
                    pr.HorizontalAlignment = XlHAlign.xlHAlignLeft;
                    pr.Font.Color = System.Drawing.Color.Blue;
                    pr.Cells.Interior.Color = Color.Cyan;
                    int nVer = 5;



                    // Labels go to A(x+5) through A(x+4+n), because nVer ends the loop at 5+n. For
                    // example, x = 16 with 3 room types writes A21:A23.
                    object[,] values1 = new object[xPos.Count(), 1];
                    int T = 0;
                    foreach (var item in xPos)
                    {
                        values1[T, 0] = item.AcType;
                        T++;
                        nVer++;
                    }

                    Microsoft.Office.Interop.Excel.Range range3 = sayfa.Cells[x + 5, 1];
                    Microsoft.Office.Interop.Excel.Range range4 = sayfa.Cells[(x + nVer - 1), 1];
                    Microsoft.Office.Interop.Excel.Range rg1 = sayfa.Range[range3, range4];
                    rg1.ColumnWidth = 30;
                    rg1.HorizontalAlignment = XlHAlign.xlHAlignLeft;
                    rg1.Borders.Color = System.Drawing.Color.Black;
                    rg1.Value2 = values1;


                    nVer = 5;
                    var ord1 = 'B';
                    object[,] values2 = new object[xPos.Count() + 1, result.Count() + 1];
                    var t2 = 0;
                    var ti = 0;
                    foreach (var item in xPos)
                    {
                        foreach (var item2 in result)
                        {
                            string acType1 = item.AcType;
                            ContractExcelRep selectedContractXROM = orep.Where(p => p.BeginDate == item2.BeginDate && p.EndDate == item2.EndDate && p.KonTip == item2.KonTip && p.AcType == acType1).FirstOrDefault();
                            values2[0, ti] = selectedContractXROM != null ? selectedContractXROM.Price : 0;
                            values2[t2 + 1, ti] = selectedContractXROM != null ? selectedContractXROM.BasicRoomPrice : 0;

                            ti++;
                            ord1++;
                        }
                        t2++;
                        ti = 0;
                        nVer++;
                        ord1 = 'B';
                    }
                    // The grid covers rows x+4 to x+nVer-1, which is x+4+n, and columns 2 to
                    // result.Count()+1. For example, x = 16 with 3 room types and 2 periods gives
                    // B20:C23, and its first row, 20, is then recoloured cyan.
                    Microsoft.Office.Interop.Excel.Range rg = sayfa.Range[sayfa.Cells[x + 4, 2], sayfa.Cells[x + nVer - 1, result.Count() + 1]];
                    rg.Cells.Interior.Color = Color.White;
                    rg.Borders.Color = System.Drawing.Color.Black;
                    rg.HorizontalAlignment = XlVAlign.xlVAlignCenter;
                    rg.Font.Bold = false;
                    rg.NumberFormat = "#,##0.00";
                    rg.Value2 = values2;
                    Microsoft.Office.Interop.Excel.Range range = sayfa.Cells[x + 4, 2];
                    Microsoft.Office.Interop.Excel.Range range2 = sayfa.Cells[x + 4, result.Count() + 1];
                    Microsoft.Office.Interop.Excel.Range rgf = sayfa.Range[range, range2];
                    rgf.Cells.Interior.Color = Color.Cyan;
                }

                // The returned x lets the next compact block, which writes nothing above its own
                // row x+3, leave one empty row. For example, a first block with 4 room types ends
                // at row 17 and returns 16, so the next block starts at row 19. A compact block at
                // x = 16 with 3 room types ends at row 23 and returns 22.
                if (x == 1)
                {
                    x = x + xPos.Count() + 11;
                    y = y + xPos.Count() + 11;
                }
                else
                {
                    x = x + xPos.Count() + 3;
                    y = y + xPos.Count() + 3;
                }

                max.Add(x);
                max.Add(y);


            }
            else if (comboBoxEdit1.SelectedIndex == 1)
            {
                // ages becomes 1 when showquota is checked. It adds an Allotment row under the
                // release row and one extra row to the returned offset.
                int ages = 0;
                if (showquota.Checked) ages = 1;
                // options is the checked list's EditValue as text, or empty when it is null. The
                // tests below look for single characters in it: '0' fills the Price row, '2' adds
                // the EXPLAIN-1 line, and '3', '4' and '5' add the code cells in row 2.
                string options = Convert.ToString(checkedComboBoxEdit1.EditValue ?? "").Trim();
                // Quota is part of the period key here, so the same dates with different quotas
                // give separate columns.
                var result = orep.GroupBy(cl => new { cl.BeginDate, cl.EndDate, cl.Release, cl.KonTip, cl.Quota })
                                   .Select(g => new { g.Key.BeginDate, g.Key.EndDate, g.Key.Release, g.Key.KonTip, g.Key.Quota })
                                   .ToList();

                // Unlike layout 0, the default Order here is 0. Room types that match no test sort
                // together with the SNG types at the top, in first-appearance order, and there is
                // no ranking by ADL count.
                xPos = orep.GroupBy(cl => new { cl.AcType })
                                 .Select(g => new Xpossition
                                 {
                                     AcType = g.Key.AcType,
                                     Order = 0
                                 }).ToList();
                foreach (Xpossition item in xPos)
                {
                    if (item.AcType.Contains("SNG")) item.Order = 0;
                    if (item.AcType.Contains("SNG+1")) item.Order = 1;
                    if (item.AcType.Contains("SNG+2")) item.Order = 2;
                    if (item.AcType.Contains("SNG+3")) item.Order = 3;
                    if (item.AcType.Contains("SNG+4")) item.Order = 4;
                    if (item.AcType.Contains("SNG+5")) item.Order = 5;
                    if (item.AcType.Contains("DBL")) item.Order = 6;
                    if (item.AcType.Contains("DBL+1")) item.Order = 7;
                    if (item.AcType.Contains("DBL+2")) item.Order = 8;
                    if (item.AcType.Contains("DBL+3")) item.Order = 9;
                    if (item.AcType.Contains("DBL+4")) item.Order = 10;
                    if (item.AcType.Contains("DBL+5")) item.Order = 11;
                    if (item.AcType.Contains("TRP")) item.Order = 12;
                }
                xPos = xPos.OrderBy(p => p.Order).ToList();
                char ord = 'B';
                int ils = 5;
                int ils1 = 6;
                if (x == 1)
                {
                    Microsoft.Office.Interop.Excel.Range cell = sayfa.Range["A" + x, "A" + y];
                    SetColums("", cell, false, 10, true, Color.White, "L", "C", Color.Black, 15);

                    // Each code cell lists the distinct non-empty Code1 values of orep in
                    // first-appearance order, joined with commas after a prefix, and TrimEnd drops
                    // the final comma. For example, Code1 values "A", "", "B" and "A" give
                    // "Kod1:A,B".
                    if (options.Contains('3'))
                    {
                        cell = sayfa.Range["A2", "A2"];
                        string kod1 = "Kod1:";
                        foreach (string code in orep.Where(c => !string.IsNullOrEmpty(c.Code1)).GroupBy(c => c.Code1).Select(g => g.Key))
                        {
                            kod1 = kod1 + code + ",";
                        }
                        cell.Value2 = kod1.TrimEnd(',');
                        cell.Font.Bold = true;
                        cell.Borders.Color = Color.Black;
                    }
                    if (options.Contains('4'))
                    {
                        cell = sayfa.Range["B2", "B2"];
                        string kod2 = "Kod2:";
                        foreach (string code in orep.Where(c => !string.IsNullOrEmpty(c.Code1)).GroupBy(c => c.Code1).Select(g => g.Key))
                        {
                            kod2 = kod2 + code + ",";
                        }
                        cell.Value2 = kod2.TrimEnd(',');
                        cell.Font.Bold = true;
                        cell.Borders.Color = Color.Black;
                    }
                    if (options.Contains('5'))
                    {
                        cell = sayfa.Range["C2", "C2"];
                        string kod3 = "Kod:3";
                        foreach (string code in orep.Where(c => !string.IsNullOrEmpty(c.Code1)).GroupBy(c => c.Code1).Select(g => g.Key))
                        {
                            kod3 = kod3 + code + ",";
                        }
                        cell.Value2 = kod3.TrimEnd(',');
                        cell.Font.Bold = true;
                        cell.Borders.Color = Color.Black;
                    }
                    // cell still points at the last range assigned above: C2, B2, A2 or A1,
                    // depending on the options. Only that one cell has wrapping turned off.
                    cell.WrapText = false;

                    // Rows x+2 and x+3 hold label and value pairs in columns B to E. F:G holds the
                    // Market label and H the Web Site label.
                    cell = sayfa.Range["B" + (x + 2), "B" + (x + 2)];
                    SetColums("Region", cell, false, 10, true, Color.White, "L", "C", Color.Black, 15);
                    cell = sayfa.Range["B" + (x + 3), "B" + (x + 3)];
                    SetColums(Region, cell, false, 10, true, Color.White, "L", "C", Color.Black, 15);
                    cell.WrapText = false;

                    cell = sayfa.Range["C" + (x + 2), "C" + (x + 2)];
                    SetColums("Category", cell, false, 10, true, Color.White, "L", "C", Color.Black, 15);
                    cell = sayfa.Range["C" + (x + 3), "C" + (x + 3)];
                    SetColums(orep[0].HCategory, cell, false, 10, true, Color.White, "L", "C", Color.Black, 15);
                    cell.WrapText = false;

                    cell = sayfa.Range["D" + (x + 2), "D" + (x + 2)];
                    SetColums("Board", cell, false, 10, true, Color.White, "L", "C", Color.Black, 15);
                    cell = sayfa.Range["D" + (x + 3), "D" + (x + 3)];
                    SetColums(orep[0].BoardName, cell, false, 10, true, Color.White, "L", "C", Color.Black, 15);
                    cell.WrapText = false;

                    cell = sayfa.Range["E" + (x + 2), "E" + (x + 2)];
                    SetColums("Currency", cell, false, 10, true, Color.White, "L", "C", Color.Black, 15);
                    cell = sayfa.Range["E" + (x + 3), "E" + (x + 3)];
                    SetColums(orep[0].CurencyCode, cell, false, 10, true, Color.White, "L", "C", Color.Black, 15);
                    cell.WrapText = false;

                    cell = sayfa.Range["F" + (x + 2), "G" + (x + 2)];
                    SetColums("Market", cell, true, 10, true, Color.White, "L", "C", Color.Black, 15);

                    cell = sayfa.Range["H" + (x + 2), "H" + (x + 2)];
                    SetColums("Web Site", cell, false, 10, true, Color.White, "L", "C", Color.Black, 15);
                    cell.WrapText = false;

                    string specials = "";
                    if (orep[0].AccType == 1) specials = "ONLY GENTLEMEN ARE NOT ALLOWED";
                    if (orep[0].AccType == 2) specials = "CHILDREN ARE NOT ALLOWED";
                    cell = sayfa.Range["A4", "A4"];
                    ExportExcelTool.SetColums("Special conditions:" + specials, cell, false, 10, false, Color.White, "L", "C", Color.Red, 30);

                    string weblink = BelteTixMain.hotelList.Where(p => p.HotelName == orep[0].HotelName).FirstOrDefault().WebAddr;
                    // When the address is empty, H4 is still formatted, so the block keeps a
                    // framed blank cell there.
                    if (!string.IsNullOrEmpty(weblink))
                    {
                        cell = sayfa.Range["H" + (x + 3), "H" + (x + 3)];
                        SetColums(weblink, cell, false, 12, false, Color.White, "C", "C", Color.Blue, 15);
                        var link = weblink;
                        sayfa.Hyperlinks.Add(cell, string.Empty, link, weblink, weblink);
                        cell.WrapText = false;
                    }
                    else
                    {
                        cell = sayfa.Range["H" + (x + 3), "H" + (x + 3)];
                        SetColums("", cell, false, 12, false, Color.White, "C", "C", Color.Blue, 15);
                        cell.WrapText = false;
                    }

                    cell = sayfa.Range["B1", "G1"];
                    SetColums(orep[0].HotelName, cell, true, 15, true, Color.White, "C", "C", Color.Black, 30);

                    string Contractkosulus = "";
                    // This retries GerMarketRemark up to 3 times until it returns text. Any
                    // exception restarts the loop, at most three times before it gives up.
                    // Three empty results leave the text empty.
                    int remarkTries = 0;
                    while (true)
                    {
                        try
                        {
                            for (int i = 0; i < 3; i++)
                            {
                                // The remark is fetched with the form's ContractId field rather
                                // than any value from orep.
                                Contractkosulus = BelteTixMain.rClient.GerMarketRemark(ContractId);
                                if (!string.IsNullOrEmpty(Contractkosulus))
                                    break;
                            }
                        }
                        catch
                        {
                            if (++remarkTries < 3) continue;
                        }
                        break;
                    }
                    // The fetched remark fills F4:G4, under the Market label in F3:G3, and is
                    // empty when every attempt returned nothing.
                    cell = sayfa.Range["F4", "G4"];
                    SetColums(Contractkosulus, cell, true, 10, true, Color.White, "L", "C", Color.Black, 15);
                    cell.WrapText = false;

                    cell = sayfa.Range["H1", "H1"];
                    SetColums("index Page", cell, false, 10, false, Color.White, "C", "C", Color.Black, 15);
                    var bind = "Index!" + "A1";
                    sayfa.Hyperlinks.Add(cell, string.Empty, bind, "index Page", "index Page");

                    // A6:H8 is first merged and formatted as a blank white block. Then A5:H8 is
                    // deleted, and the cells below in columns A to H move up four rows. The
                    // optional EXPLAIN-1 line is written into A5 and B5 after the delete.
                    cell = sayfa.Range["A" + (x + ils), "H" + (x + ils1 + 1)];
                    SetColums("", cell, true, 1, false, Color.White, "C", "C", Color.White, 1);
                    cell = sayfa.Range["A5", "H8"];
                    cell.Delete(XlDirection.xlUp);

                    if (options.Contains('2'))
                    {
                        // These remarks come from the liste field rather than orep. They are the
                        // distinct non-null ContractRemark2 values of rows with this hotel name,
                        // joined with commas.
                        List<string> aciklamalar = liste.Where(c => c.HotelName == orep[0].HotelName && c.ContractRemark2 != null)
                                                        .GroupBy(c => c.ContractRemark2)
                                                        .Select(g => g.Key)
                                                        .ToList();
                        string aciklamalarstr = "";
                        aciklamalar.ForEach(c =>
                        {
                            aciklamalarstr = aciklamalarstr + c + ",";
                        });
                        aciklamalarstr = aciklamalarstr.TrimEnd(',');
                        cell = sayfa.Range["A5", "A5"];
                        ExportExcelTool.SetColums("EXPLAIN-1:", cell, false, 10, false, Color.Yellow, "L", "C", Color.Black, 30);
                        cell = sayfa.Range["B5", "B5"];
                        ExportExcelTool.SetColums(aciklamalarstr ?? "", cell, false, 10, false, Color.Yellow, "L", "C", Color.Black, 30);
                    }
                }

                // From here on the rows apply to every block. Row x+8 holds the board and validity
                // dates, and rows x+9 to x+11 hold the period header (begin, end, KonTip) with the
                // remark merged beside them in column A. Row x+12 holds the min-stay label and the
                // optional price row, and room types start at row x+13.
                ils = 9;
                ils1 = 10;
                ord = 'B';

                Microsoft.Office.Interop.Excel.Range remark = sayfa.Range["A" + (x + ils), "A" + (x + ils1 + 1)];
                SetColums(orep[0].Remark, remark, true, 10, true, Color.LightBlue, "L", "C", Color.Black, 15);

                Microsoft.Office.Interop.Excel.Range acmin = sayfa.Range["A" + (x + ils1 + 2), "A" + (x + ils1 + 2)];
                // The minimum stay is orep[0].MinStayDay, or 0 when it is null. Layout 1 does not
                // read minstays.
                SetColums("Min Accomodation:" + orep[0].MinStayDay.GetValueOrDefault(), acmin, false, 10, true, Color.White, "L", "C", Color.Red, 15);

                foreach (var item in result)
                {
                    string col = ord.ToString();
                    if (ord > 90)
                    {
                        col = "A" + ((char)(ord - 26)).ToString();
                    }

                    // The board and validity cells do not depend on the period, so each loop pass
                    // rewrites the same cells. With no periods, they are not written at all.
                    Microsoft.Office.Interop.Excel.Range board = sayfa.Range["A" + (x + 8), "A" + (x + 8)];
                    SetColums(orep[0].BoardName, board, false, 10, true, Color.LightBlue, "L", "C", Color.Black, 15);

                    Microsoft.Office.Interop.Excel.Range validate = sayfa.Range["B" + (x + 8), "C" + (x + 8)];
                    ExportExcelTool.SetColums("Validate Date:" + Convert.ToDateTime(orep[0].ContractDate).ToShortDateString() + "-" + Convert.ToDateTime(orep[0].ContractDateEnd).ToShortDateString(),
                        validate, true, 10, true, Color.Orange, "L", "C", Color.Black, 15);

                    // After writing, the cell is read back and cleared when its value converts to
                    // either of the two fixed dates compared below, so those dates show as empty
                    // cells.
                    Microsoft.Office.Interop.Excel.Range beginCell = sayfa.Range[col + (x + ils), col + (x + ils)];
                    SetColums(Convert.ToDateTime(item.BeginDate).ToShortDateString(), beginCell, false, 10, true, Color.LightBlue, "C", "C", Color.Black, 15);
                    beginCell.NumberFormat = "dd.MM.yyyy";
                    if (Convert.ToDateTime(beginCell.Value2) == new DateTime(1900, 1, 1)) beginCell.Value2 = "";
                    if (Convert.ToDateTime(beginCell.Value2) == new DateTime(2099, 12, 31)) beginCell.Value2 = "";

                    Microsoft.Office.Interop.Excel.Range endCell = sayfa.Range[col + (x + ils1), col + (x + ils1)];
                    SetColums(Convert.ToDateTime(item.EndDate).ToShortDateString(), endCell, false, 10, true, Color.LightBlue, "C", "C", Color.Black, 15);
                    endCell.NumberFormat = "dd.MM.yyyy";
                    if (Convert.ToDateTime(endCell.Value2) == new DateTime(1900, 1, 1)) endCell.Value2 = "";
                    if (Convert.ToDateTime(endCell.Value2) == new DateTime(2099, 12, 31)) endCell.Value2 = "";

                    Microsoft.Office.Interop.Excel.Range kont = sayfa.Range[col + (x + ils1 + 1), col + (x + ils1 + 1)];
                    SetColums(item.KonTip.Replace("Girisler", "C-in").Replace("Konaklama", "Stay"), kont, false, 10, true, Color.LightBlue, "C", "C", Color.Black, 15);

                    ord++;
                }

                // xPos already holds one entry per AcType in this layout, so grouping by AcType
                // again keeps its sorted order. count ends at 13+n, the row offset of the "Release
                // Periods" label.
                int count = 13;
                foreach (var item in xPos.GroupBy(cl => new { cl.AcType })
                        .Select(g => new { g.Key.AcType })
                        .ToList())
                {
                    Microsoft.Office.Interop.Excel.Range pc = sayfa.Range["A" + (x + count), "A" + (x + count)];
                    pc.Value2 = item.AcType;
                    pc.ColumnWidth = 30;
                    pc.HorizontalAlignment = XlHAlign.xlHAlignLeft;
                    pc.Borders.Color = System.Drawing.Color.Black;
                    count++;
                }
                Microsoft.Office.Interop.Excel.Range deadline = sayfa.Range["A" + (x + count), "A" + (x + count)];
                SetColums("Release Periods", deadline, false, 10, true, Color.White, "L", "C", Color.Blue, 30);

                // With ages set, the Allotment label goes one row below "Release Periods", at
                // x+14+n.
                if (ages == 1)
                {
                    count++;
                    Microsoft.Office.Interop.Excel.Range deadline1 = sayfa.Range["A" + (x + count), "A" + (x + count)];
                    SetColums("Allotment", deadline1, false, 10, true, Color.White, "L", "C", Color.Blue, 30);
                }
                // The second pass writes each room type's BasicRoomPrice row at x+count. Release
                // and quota values are written only on the first pass, while k is false, at x+n+13
                // and x+n+14, matching the labels placed above.
                count = 13;
                ord = 'B';
                bool k = false;
                foreach (var item in xPos.GroupBy(cl => new { cl.AcType })
                        .Select(g => new { g.Key.AcType }).ToList())
                {
                    foreach (var item2 in result)
                    {
                        string col = ord.ToString();
                        if (ord > 90)
                        {
                            col = "A" + ((char)(ord - 26)).ToString();
                        }

                        ContractExcelRep selectedContractXROM = orep.Where(p => p.BeginDate == item2.BeginDate && p.EndDate == item2.EndDate && p.KonTip == item2.KonTip && p.AcType == item.AcType).FirstOrDefault();
                        Microsoft.Office.Interop.Excel.Range sin = sayfa.Range[col + (x + count), col + (x + count)];
                        sin.Value2 = selectedContractXROM != null ? selectedContractXROM.BasicRoomPrice : 0;
                        sin.HorizontalAlignment = XlVAlign.xlVAlignCenter;
                        sin.Borders.Color = System.Drawing.Color.Black;

                        // The price row x+12 is rewritten on every room-type pass. It ends up with
                        // the Price of the last room type in xPos order, or with empty text when
                        // option '0' is off.
                        Microsoft.Office.Interop.Excel.Range price = sayfa.Range[col + (x + 12), col + (x + 12)];
                        if (options.Contains('0'))
                        {
                            price.Value2 = selectedContractXROM != null ? selectedContractXROM.Price : 0;
                        }
                        else
                        {
                            price.Value2 = "";
                        }
                        price.HorizontalAlignment = XlVAlign.xlVAlignCenter;
                        price.Cells.Interior.Color = Color.White;
                        price.Font.Bold = true;
                        price.Borders.Color = Color.White;

                        if (k == false)
                        {
                            Microsoft.Office.Interop.Excel.Range deadline3 = sayfa.Range[col + (x + xPos.Count() + count), col + (x + xPos.Count() + count)];
                            SetColums(item2.Release.ToString(), deadline3, false, 10, false, Color.White, "C", "C", Color.Black, 15);
                            if (ages == 1)
                            {
                                Microsoft.Office.Interop.Excel.Range deadline31 = sayfa.Range[col + (x + xPos.Count() + count + 1), col + (x + xPos.Count() + count + 1)];
                                SetColums(item2.Quota.ToString(), deadline31, false, 10, false, Color.White, "C", "C", Color.Black, 15);
                            }
                        }
                        ord++;
                    }
                    k = true;
                    count++;
                    ord = 'B';
                }

                // Example: x = 1, 3 room types and ages 1 put the release row at 17 and the
                // allotment row at 18. x becomes 11, so the next block's first row, x+8, is 19,
                // directly below.
                x = x + xPos.Count() + 6 + ages;
                y = y + xPos.Count() + 6 + ages;
                max.Add(x);
                max.Add(y);

            }
            else if (comboBoxEdit1.SelectedIndex == 2)
            {

                // Layout 2 renames AcType on the orep items themselves, so the caller's objects
                // keep the new names after the call. SNG becomes SGL first, so the SGL rules below
                // also see those types.
                orep.Where(p => p.AcType.StartsWith("SNG")).ToList().ForEach(c => c.AcType = c.AcType.Replace("SNG", "SGL"));
                // Each rule tests StartsWith and then replaces that prefix, so a shorter rule also
                // catches longer numbers. For example, "SGL+12" matches the "SGL+1" rule here and
                // becomes "1ADL+12".
                orep.Where(p => p.AcType.StartsWith("SGL+1")).ToList().ForEach(c => c.AcType = c.AcType.Replace("SGL+1", "1ADL+1"));
                orep.Where(p => p.AcType.StartsWith("SGL+2")).ToList().ForEach(c => c.AcType = c.AcType.Replace("SGL+2", "1ADL+2"));
                orep.Where(p => p.AcType.StartsWith("SGL+3")).ToList().ForEach(c => c.AcType = c.AcType.Replace("SGL+3", "1ADL+3"));
                orep.Where(p => p.AcType.StartsWith("SGL+4")).ToList().ForEach(c => c.AcType = c.AcType.Replace("SGL+4", "1ADL+4"));
                orep.Where(p => p.AcType.StartsWith("SGL+5")).ToList().ForEach(c => c.AcType = c.AcType.Replace("SGL+5", "1ADL+5"));

                orep.Where(p => p.AcType.StartsWith("SGL+6")).ToList().ForEach(c => c.AcType = c.AcType.Replace("SGL+6", "1ADL+6"));
                orep.Where(p => p.AcType.StartsWith("SGL+7")).ToList().ForEach(c => c.AcType = c.AcType.Replace("SGL+7", "1ADL+7"));
                orep.Where(p => p.AcType.StartsWith("SGL+8")).ToList().ForEach(c => c.AcType = c.AcType.Replace("SGL+8", "1ADL+8"));
                orep.Where(p => p.AcType.StartsWith("SGL+9")).ToList().ForEach(c => c.AcType = c.AcType.Replace("SGL+9", "1ADL+9"));

                orep.Where(p => p.AcType.StartsWith("SGL+10")).ToList().ForEach(c => c.AcType = c.AcType.Replace("SGL+10", "1ADL+10"));
                orep.Where(p => p.AcType.StartsWith("SGL+11")).ToList().ForEach(c => c.AcType = c.AcType.Replace("SGL+11", "1ADL+11"));
                orep.Where(p => p.AcType.StartsWith("SGL+12")).ToList().ForEach(c => c.AcType = c.AcType.Replace("SGL+12", "1ADL+12"));
                orep.Where(p => p.AcType.StartsWith("SGL+13")).ToList().ForEach(c => c.AcType = c.AcType.Replace("SGL+13", "1ADL+13"));
                orep.Where(p => p.AcType.StartsWith("SGL+14")).ToList().ForEach(c => c.AcType = c.AcType.Replace("SGL+14", "1ADL+14"));
                orep.Where(p => p.AcType.StartsWith("SGL+15")).ToList().ForEach(c => c.AcType = c.AcType.Replace("SGL+15", "1ADL+15"));
                orep.Where(p => p.AcType.StartsWith("SGL+16")).ToList().ForEach(c => c.AcType = c.AcType.Replace("SGL+16", "1ADL+16"));

                // Plain "DBL" has no rule and keeps its name. Only "DBL+" followed by a number
                // becomes "2ADL+" with the same suffix. TRP and QDLP follow the same pattern with
                // 3ADL and 4ADL.
                orep.Where(p => p.AcType.StartsWith("DBL+1")).ToList().ForEach(c => c.AcType = c.AcType.Replace("DBL+1", "2ADL+1"));
                orep.Where(p => p.AcType.StartsWith("DBL+2")).ToList().ForEach(c => c.AcType = c.AcType.Replace("DBL+2", "2ADL+2"));
                orep.Where(p => p.AcType.StartsWith("DBL+3")).ToList().ForEach(c => c.AcType = c.AcType.Replace("DBL+3", "2ADL+3"));
                orep.Where(p => p.AcType.StartsWith("DBL+4")).ToList().ForEach(c => c.AcType = c.AcType.Replace("DBL+4", "2ADL+4"));
                orep.Where(p => p.AcType.StartsWith("DBL+5")).ToList().ForEach(c => c.AcType = c.AcType.Replace("DBL+5", "2ADL+5"));

                orep.Where(p => p.AcType.StartsWith("DBL+6")).ToList().ForEach(c => c.AcType = c.AcType.Replace("DBL+6", "2ADL+6"));
                orep.Where(p => p.AcType.StartsWith("DBL+7")).ToList().ForEach(c => c.AcType = c.AcType.Replace("DBL+7", "2ADL+7"));
                orep.Where(p => p.AcType.StartsWith("DBL+8")).ToList().ForEach(c => c.AcType = c.AcType.Replace("DBL+8", "2ADL+8"));
                orep.Where(p => p.AcType.StartsWith("DBL+9")).ToList().ForEach(c => c.AcType = c.AcType.Replace("DBL+9", "2ADL+9"));

                orep.Where(p => p.AcType.StartsWith("DBL+10")).ToList().ForEach(c => c.AcType = c.AcType.Replace("DBL+10", "2ADL+10"));
                orep.Where(p => p.AcType.StartsWith("DBL+11")).ToList().ForEach(c => c.AcType = c.AcType.Replace("DBL+11", "2ADL+11"));
                orep.Where(p => p.AcType.StartsWith("DBL+12")).ToList().ForEach(c => c.AcType = c.AcType.Replace("DBL+12", "2ADL+12"));
                orep.Where(p => p.AcType.StartsWith("DBL+13")).ToList().ForEach(c => c.AcType = c.AcType.Replace("DBL+13", "2ADL+13"));
                orep.Where(p => p.AcType.StartsWith("DBL+14")).ToList().ForEach(c => c.AcType = c.AcType.Replace("DBL+14", "2ADL+14"));
                orep.Where(p => p.AcType.StartsWith("DBL+15")).ToList().ForEach(c => c.AcType = c.AcType.Replace("DBL+15", "2ADL+15"));
                orep.Where(p => p.AcType.StartsWith("DBL+16")).ToList().ForEach(c => c.AcType = c.AcType.Replace("DBL+16", "2ADL+16"));

                orep.Where(p => p.AcType.StartsWith("TRP+1")).ToList().ForEach(c => c.AcType = c.AcType.Replace("TRP+1", "3ADL+1"));
                orep.Where(p => p.AcType.StartsWith("TRP+2")).ToList().ForEach(c => c.AcType = c.AcType.Replace("TRP+2", "3ADL+2"));
                orep.Where(p => p.AcType.StartsWith("TRP+3")).ToList().ForEach(c => c.AcType = c.AcType.Replace("TRP+3", "3ADL+3"));
                orep.Where(p => p.AcType.StartsWith("TRP+4")).ToList().ForEach(c => c.AcType = c.AcType.Replace("TRP+4", "3ADL+4"));
                orep.Where(p => p.AcType.StartsWith("TRP+5")).ToList().ForEach(c => c.AcType = c.AcType.Replace("TRP+5", "3ADL+5"));

                orep.Where(p => p.AcType.StartsWith("TRP+6")).ToList().ForEach(c => c.AcType = c.AcType.Replace("TRP+6", "3ADL+6"));
                orep.Where(p => p.AcType.StartsWith("TRP+7")).ToList().ForEach(c => c.AcType = c.AcType.Replace("TRP+7", "3ADL+7"));
                orep.Where(p => p.AcType.StartsWith("TRP+8")).ToList().ForEach(c => c.AcType = c.AcType.Replace("TRP+8", "3ADL+8"));
                orep.Where(p => p.AcType.StartsWith("TRP+9")).ToList().ForEach(c => c.AcType = c.AcType.Replace("TRP+9", "3ADL+9"));

                orep.Where(p => p.AcType.StartsWith("TRP+10")).ToList().ForEach(c => c.AcType = c.AcType.Replace("TRP+10", "3ADL+10"));
                orep.Where(p => p.AcType.StartsWith("TRP+11")).ToList().ForEach(c => c.AcType = c.AcType.Replace("TRP+11", "3ADL+11"));
                orep.Where(p => p.AcType.StartsWith("TRP+12")).ToList().ForEach(c => c.AcType = c.AcType.Replace("TRP+12", "3ADL+12"));
                orep.Where(p => p.AcType.StartsWith("TRP+13")).ToList().ForEach(c => c.AcType = c.AcType.Replace("TRP+13", "3ADL+13"));
                orep.Where(p => p.AcType.StartsWith("TRP+14")).ToList().ForEach(c => c.AcType = c.AcType.Replace("TRP+14", "3ADL+14"));
                orep.Where(p => p.AcType.StartsWith("TRP+15")).ToList().ForEach(c => c.AcType = c.AcType.Replace("TRP+15", "3ADL+15"));
                orep.Where(p => p.AcType.StartsWith("TRP+16")).ToList().ForEach(c => c.AcType = c.AcType.Replace("TRP+16", "3ADL+16"));

                orep.Where(p => p.AcType.StartsWith("QDLP+1")).ToList().ForEach(c => c.AcType = c.AcType.Replace("QDLP+1", "4ADL+1"));
                orep.Where(p => p.AcType.StartsWith("QDLP+2")).ToList().ForEach(c => c.AcType = c.AcType.Replace("QDLP+2", "4ADL+2"));
                orep.Where(p => p.AcType.StartsWith("QDLP+3")).ToList().ForEach(c => c.AcType = c.AcType.Replace("QDLP+3", "4ADL+3"));
                orep.Where(p => p.AcType.StartsWith("QDLP+4")).ToList().ForEach(c => c.AcType = c.AcType.Replace("QDLP+4", "4ADL+4"));
                orep.Where(p => p.AcType.StartsWith("QDLP+5")).ToList().ForEach(c => c.AcType = c.AcType.Replace("QDLP+5", "4ADL+5"));

                orep.Where(p => p.AcType.StartsWith("QDLP+6")).ToList().ForEach(c => c.AcType = c.AcType.Replace("QDLP+6", "4ADL+6"));
                orep.Where(p => p.AcType.StartsWith("QDLP+7")).ToList().ForEach(c => c.AcType = c.AcType.Replace("QDLP+7", "4ADL+7"));
                orep.Where(p => p.AcType.StartsWith("QDLP+8")).ToList().ForEach(c => c.AcType = c.AcType.Replace("QDLP+8", "4ADL+8"));
                orep.Where(p => p.AcType.StartsWith("QDLP+9")).ToList().ForEach(c => c.AcType = c.AcType.Replace("QDLP+9", "4ADL+9"));

                orep.Where(p => p.AcType.StartsWith("QDLP+10")).ToList().ForEach(c => c.AcType = c.AcType.Replace("QDLP+10", "4ADL+ 10"));
                orep.Where(p => p.AcType.StartsWith("QDLP+11")).ToList().ForEach(c => c.AcType = c.AcType.Replace("QDLP+11", "4ADL+11"));
                orep.Where(p => p.AcType.StartsWith("QDLP+12")).ToList().ForEach(c => c.AcType = c.AcType.Replace("QDLP+12", "4ADL+12"));
                orep.Where(p => p.AcType.StartsWith("QDLP+13")).ToList().ForEach(c => c.AcType = c.AcType.Replace("QDLP+13", "4ADL+13"));
                orep.Where(p => p.AcType.StartsWith("QDLP+14")).ToList().ForEach(c => c.AcType = c.AcType.Replace("QDLP+14", "4ADL+14"));
                orep.Where(p => p.AcType.StartsWith("QDLP+15")).ToList().ForEach(c => c.AcType = c.AcType.Replace("QDLP+15", "4ADL+15"));
                orep.Where(p => p.AcType.StartsWith("QDLP+16")).ToList().ForEach(c => c.AcType = c.AcType.Replace("QDLP+16", "4ADL+16"));

                // These exact-match rules run after the prefix rules. Only names that are exactly
                // "TRP", "QDLP" or a bare nADL get the display names, so "1ADL+2" keeps its form.
                orep.Where(p => p.AcType == "TRP").ToList().ForEach(c => c.AcType = "DBL+EXT BED");
                orep.Where(p => p.AcType == "QDLP").ToList().ForEach(c => c.AcType = "4 ADULT");
                orep.Where(p => p.AcType == "1ADL").ToList().ForEach(c => c.AcType = "1 ADULT");
                orep.Where(p => p.AcType == "2ADL").ToList().ForEach(c => c.AcType = "2 ADULT");
                orep.Where(p => p.AcType == "3ADL").ToList().ForEach(c => c.AcType = "3 ADULT");
                orep.Where(p => p.AcType == "4ADL").ToList().ForEach(c => c.AcType = "4 ADULT");
                orep.Where(p => p.AcType == "5ADL").ToList().ForEach(c => c.AcType = "5 ADULT");
                orep.Where(p => p.AcType == "6ADL").ToList().ForEach(c => c.AcType = "6 ADULT");
                orep.Where(p => p.AcType == "7ADL").ToList().ForEach(c => c.AcType = "7 ADULT");
                orep.Where(p => p.AcType == "8ADL").ToList().ForEach(c => c.AcType = "8 ADULT");
                orep.Where(p => p.AcType == "9ADL").ToList().ForEach(c => c.AcType = "9 ADULT");
                orep.Where(p => p.AcType == "10ADL").ToList().ForEach(c => c.AcType = "10 ADULT");
                orep.Where(p => p.AcType == "11ADL").ToList().ForEach(c => c.AcType = "11 ADULT");
                orep.Where(p => p.AcType == "12ADL").ToList().ForEach(c => c.AcType = "12 ADULT");
                orep.Where(p => p.AcType == "13ADL").ToList().ForEach(c => c.AcType = "13 ADULT");
                orep.Where(p => p.AcType == "14ADL").ToList().ForEach(c => c.AcType = "14 ADULT");
                orep.Where(p => p.AcType == "15ADL").ToList().ForEach(c => c.AcType = "15 ADULT");

                orep.Where(p => p.AcType == "16ADL").ToList().ForEach(c => c.AcType = "16 ADULT");
                // Periods here keep Release in the key, and they drive the date row and the price
                // columns written for every block.
                var others = orep.GroupBy(cl => new { cl.BeginDate, cl.EndDate, cl.Release, cl.KonTip })
                                  .Select(g => new { g.Key.BeginDate, g.Key.EndDate, g.Key.Release, g.Key.KonTip })
                                 .ToList();

                // StdFam is part of the row key, so one AcType with two StdFam values gives two
                // entries. The label and price loops group the same way.
                xPos = orep.GroupBy(cl => new { cl.AcType, cl.StdFam })
                                 .Select(g => new Xpossition
                                 {
                                     AcType = g.Key.AcType,
                                     StFam = (short)g.Key.StdFam.GetValueOrDefault(),
                                     Order = 99
                                 }).ToList();
                // Later matches overwrite earlier ones. "DBL+EXT BED" goes to 1 and then 4, and
                // "12 ADULT" goes to 6 through the "2 ADULT" test and then to 16. Names that still
                // contain an nADL form, such as "2ADL+1", get 21 to 24, and anything unmatched
                // keeps 99.
                foreach (Xpossition item in xPos)
                {
                    if (item.AcType.Contains("DBL")) item.Order = 1;
                    if (item.AcType.Contains("SGL")) item.Order = 2;
                    if (item.AcType.Contains("DBL+EXT BED")) item.Order = 4;
                    if (item.AcType.Contains("1 ADULT")) item.Order = 5;
                    if (item.AcType.Contains("2 ADULT")) item.Order = 6;
                    if (item.AcType.Contains("3 ADULT")) item.Order = 7;
                    if (item.AcType.Contains("4 ADULT")) item.Order = 8;
                    if (item.AcType.Contains("5 ADULT")) item.Order = 9;
                    if (item.AcType.Contains("6 ADULT")) item.Order = 10;
                    if (item.AcType.Contains("7 ADULT")) item.Order = 11;
                    if (item.AcType.Contains("8 ADULT")) item.Order = 12;
                    if (item.AcType.Contains("9 ADULT")) item.Order = 13;
                    if (item.AcType.Contains("10 ADULT")) item.Order = 14;
                    if (item.AcType.Contains("11 ADULT")) item.Order = 15;
                    if (item.AcType.Contains("12 ADULT")) item.Order = 16;
                    if (item.AcType.Contains("13 ADULT")) item.Order = 17;
                    if (item.AcType.Contains("14 ADULT")) item.Order = 18;
                    if (item.AcType.Contains("15 ADULT")) item.Order = 19;
                    if (item.AcType.Contains("16 ADULT")) item.Order = 20;
                    if (item.AcType.Contains("1ADL")) item.Order = 21;
                    if (item.AcType.Contains("2ADL")) item.Order = 22;
                    if (item.AcType.Contains("3ADL")) item.Order = 23;
                    if (item.AcType.Contains("4ADL")) item.Order = 24;
                }
                xPos = xPos.OrderBy(p => p.Order).ToList();
                char ord = 'B';
                int ils = 5;
                int ils1 = 6;
                // In the first block, row x is the merged A:J title that ends up holding the hotel
                // name, and row x+1 holds the web link in I:J. Rows x+2 and x+3 hold the label and
                // value pairs, row x+4 holds column letters, and rows x+5 and x+6 hold a period
                // header.
                if (x == 1)
                {
                    Microsoft.Office.Interop.Excel.Range logo = sayfa.Range["A" + x, "J" + x];
                    SetColums("", logo, true, 45, true, System.Drawing.Color.White, "L", "C", Color.Black, 15);

                    Microsoft.Office.Interop.Excel.Range logo2 = sayfa.Range["A" + (x + 1), "H" + (x + 1)];
                    SetColums("", logo2, false, 10, false, System.Drawing.Color.White, "L", "C", System.Drawing.Color.White, 15);

                    Microsoft.Office.Interop.Excel.Range attn = sayfa.Range["I" + (x + 1), "J" + (x + 1)];
                    SetColums("", attn, true, 10, true, System.Drawing.Color.White, "L", "C", Color.Black, 15);

                    Microsoft.Office.Interop.Excel.Range header1 = sayfa.Range["A" + (x + 2), "A" + (x + 2)];
                    SetColums("Region", header1, false, 10, true, Color.White, "L", "C", Color.Black, 15);

                    Microsoft.Office.Interop.Excel.Range header11 = sayfa.Range["A" + (x + 3), "A" + (x + 3)];
                    SetColums(Region, header11, false, 10, true, Color.White, "L", "C", Color.Black, 15);

                    Microsoft.Office.Interop.Excel.Range header2 = sayfa.Range["B" + (x + 2), "B" + (x + 2)];
                    SetColums("Category", header2, false, 10, true, Color.White, "L", "C", Color.Black, 15);

                    Microsoft.Office.Interop.Excel.Range header22 = sayfa.Range["B" + (x + 3), "B" + (x + 3)];
                    SetColums(orep[0].HCategory, header22, false, 10, true, Color.White, "L", "C", Color.Black, 15);

                    Microsoft.Office.Interop.Excel.Range header3 = sayfa.Range["C" + (x + 2), "D" + (x + 2)];
                    SetColums("Board", header3, true, 10, true, Color.White, "L", "C", Color.Black, 15);

                    Microsoft.Office.Interop.Excel.Range header33 = sayfa.Range["C" + (x + 3), "D" + (x + 3)];
                    SetColums(orep[0].BoardName, header33, true, 10, true, Color.White, "L", "C", Color.Black, 15);

                    Microsoft.Office.Interop.Excel.Range header4 = sayfa.Range["E" + (x + 2), "F" + (x + 2)];
                    SetColums("Currency", header4, true, 10, true, Color.White, "L", "C", Color.Black, 15);

                    Microsoft.Office.Interop.Excel.Range header44 = sayfa.Range["E" + (x + 3), "F" + (x + 3)];
                    SetColums(orep[0].CurencyCode, header44, true, 10, true, Color.White, "L", "C", Color.Black, 15);

                    Microsoft.Office.Interop.Excel.Range header5 = sayfa.Range["G" + (x + 2), "J" + (x + 2)];
                    SetColums("", header5, true, 10, true, Color.White, "L", "C", Color.Black, 15);
                    string weblink = BelteTixMain.hotelList.Where(p => p.HotelName == orep[0].HotelName).FirstOrDefault().WebAddr;
                    // With an address, the link goes to I2:J2. Without one, I4:J4 is formatted
                    // blank, and G4:J4 is then merged blank over it below.
                    if (!string.IsNullOrEmpty(weblink))
                    {
                        Microsoft.Office.Interop.Excel.Range header10 = sayfa.Range["I" + (x + 1), "J" + (x + 1)];
                        SetColums(weblink, header10, true, 12, false, Color.White, "C", "C", Color.Blue, 15);

                        var link = weblink;
                        sayfa.Hyperlinks.Add(header10, string.Empty, link, weblink, weblink);
                    }
                    else
                    {
                        Microsoft.Office.Interop.Excel.Range header100 = sayfa.Range["I" + (x + 3), "J" + (x + 3)];
                        SetColums("", header100, true, 12, false, Color.White, "C", "C", Color.Blue, 15);
                    }

                    // A1:J1 was merged above as a blank block; the hotel name is written into that
                    // same range here.
                    Microsoft.Office.Interop.Excel.Range Otel = sayfa.Range["A" + (x), "J" + (x)];
                    SetColums(orep[0].HotelName, Otel, true, 34, true, System.Drawing.Color.White, "L", "C", Color.Black, 30);

                    string Contractkosulus = "";
                    int remarkTries = 0;
                    while (true)
                    {
                        try
                        {
                            for (int i = 0; i < 3; i++)
                            {
                                Contractkosulus = BelteTixMain.rClient.GerMarketRemark(ContractId);
                                if (!string.IsNullOrEmpty(Contractkosulus))
                                    break;
                            }
                        }
                        catch
                        {
                            if (++remarkTries < 3) continue;
                        }
                        break;
                    }
                    // The market remark reuses G3:J3, the range formatted blank just above as
                    // header5.
                    Microsoft.Office.Interop.Excel.Range header90 = sayfa.Range["G" + (x + 2), "J" + (x + 2)];
                    SetColums(Contractkosulus, header90, true, 10, true, Color.White, "L", "C", Color.Black, 15);

                    Microsoft.Office.Interop.Excel.Range header91 = sayfa.Range["G" + (x + 3), "J" + (x + 3)];
                    SetColums("", header91, true, 10, true, Color.White, "L", "C", Color.Black, 15);

                    // K1:L1 links to cell A1 of the Index sheet, using the same sub-address form
                    // as the other layouts.
                    Microsoft.Office.Interop.Excel.Range header911 = sayfa.Range["K" + x, "L" + x];
                    SetColums("<< Back to Index", header911, true, 10, false, Color.White, "C", "C", Color.Black, 15);
                    var bind = "Index!" + "A1";
                    sayfa.Hyperlinks.Add(header911, string.Empty, bind, "<< Back to Index", "<< Back to Index");

                    // This header groups periods without Release, so two periods that differ only
                    // in release share one column here. The rows below use others, which keeps
                    // Release in the key, so the two sets can differ in length.
                    var result1 = orep.GroupBy(cl => new { cl.BeginDate, cl.EndDate, cl.KonTip })
                                       .Select(g => new { g.Key.BeginDate, g.Key.EndDate, g.Key.KonTip })
                                       .ToList();

                    char ord2 = 'F';
                    foreach (var item in result1)
                    {
                        // Each pass writes the letter before the current column into row x+4, so
                        // column B shows "A" and column C shows "B". ord2 keeps ord's value from
                        // before the increment. Adding the char ord to the row string concatenates
                        // them, so 'C' and "5" give "C5".
                        string col = ord.ToString();
                        if (ord > 90)
                        {
                            col = "A" + ((char)(ord - 26)).ToString();
                        }
                        Microsoft.Office.Interop.Excel.Range kont = sayfa.Range[ord + (x + 4).ToString(), ord + (x + 4).ToString()];
                        if (ord > 90)
                        {
                            kont = sayfa.Range["A" + ((char)(ord - 26)).ToString() + (x + 4).ToString(), "A" + ((char)(ord - 26)).ToString() + (x + 4).ToString()];
                        }
                        ord2 = ord;
                        ord++;
                        SetColums(((char)(ord2 - 1)).ToString(), kont, false, 10, false, Color.White, "L", "C", Color.Black, 15);
                        Microsoft.Office.Interop.Excel.Range acc = sayfa.Range["A" + (x + 5), "A" + (x + 5)];
                        SetColums("Periods", acc, false, 10, false, Color.White, "L", "C", Color.Black, 15);

                        Microsoft.Office.Interop.Excel.Range acco = sayfa.Range[col + (x + ils), col + (x + ils)];
                        SetColums(Convert.ToDateTime(item.BeginDate).ToShortDateString() + " - " + Convert.ToDateTime(item.EndDate).ToShortDateString(),
                            acco, false, 10, false, Color.White, "C", "C", Color.Black, 15);
                        // NumberFormat "@" is applied after the value is written. The value is the
                        // begin and end text built from two short dates.
                        acco.NumberFormat = "@";

                        Microsoft.Office.Interop.Excel.Range accom = sayfa.Range[col + (x + ils1), col + (x + ils1)];
                        // In this layout "Girisler" becomes "C\IN"; the C# literal holds one
                        // backslash.
                        SetColums(item.KonTip.Replace("Girisler", "C\\IN").Replace("Konaklama", "Stay"), accom, false, 10, false, Color.White, "C", "C", Color.Black, 15);

                    }


                    Microsoft.Office.Interop.Excel.Range ccc = sayfa.Range["A" + (x + 6 + 2), "A" + (x + 6 + 2)];
                    SetColums(orep[0].BoardName, ccc, false, 10, false, Color.White, "L", "C", Color.Black, 15);

                }



                // From here the rows apply to every block. The remark goes to A(x+9), ils and ils1
                // being reset to 6 and 7 only to compute that row. On the same row, from column B
                // onward, one "begin - end" text is written per period in others.
                ils = 6;
                ils1 = 7;
                ord = 'B';

                Microsoft.Office.Interop.Excel.Range cccc = sayfa.Range["A" + (x + ils + 3), "A" + (x + ils + 3)];
                SetColums(orep[0].Remark, cccc, false, 10, true, Color.White, "L", "C", Color.Blue, 15);
                ils = 9;
                ils1 = 10;


                foreach (var item in others)
                {
                    Microsoft.Office.Interop.Excel.Range kont = sayfa.Range[ord + (x + ils).ToString(), ord + (x + ils).ToString()];
                    if (ord > 90)
                    {
                        kont = sayfa.Range["A" + ((char)(ord - 26)).ToString() + (x + ils).ToString(), "A" + ((char)(ord - 26)).ToString() + (x + ils).ToString()];
                    }
                    SetColums(Convert.ToDateTime(item.BeginDate).ToShortDateString() + " - " + Convert.ToDateTime(item.EndDate).ToShortDateString(),
                    kont, false, 10, false, Color.White, "C", "C", Color.Black, 15);

                    kont.NumberFormat = "@";

                    ord++;
                }

                // Room types go from row x+10 downward, one per AcType and StFam pair in xPos
                // order. nVer ends at 10+n, so "Release Periods" lands at x+10+n and "Allotment"
                // at x+11+n. No allotment values are written in this layout.
                int nVer = 10;
                foreach (var item in xPos.Select(cl => new { cl.AcType, cl.StFam }).ToList().GroupBy(cl => new { cl.AcType, cl.StFam })
                        .Select(g => new { g.Key.AcType, g.Key.StFam })
                        .ToList())
                {
                    Microsoft.Office.Interop.Excel.Range active = sayfa.Range["A" + (x + nVer), "A" + (x + nVer)];
                    active.Value2 = item.AcType;
                    active.ColumnWidth = 30;
                    active.HorizontalAlignment = XlHAlign.xlHAlignLeft;
                    active.Borders.Color = System.Drawing.Color.Black;
                    nVer++;
                }
                Microsoft.Office.Interop.Excel.Range deadline = sayfa.Range["A" + (x + nVer), "A" + (x + nVer)];
                SetColums("Release Periods", deadline, false, 10, true, Color.White, "L", "C", Color.Blue, 30);

                Microsoft.Office.Interop.Excel.Range deadline1 = sayfa.Range["A" + (x + nVer + 1), "A" + (x + nVer + 1)];
                SetColums("Allotment", deadline1, false, 10, true, Color.White, "L", "C", Color.Blue, 30);

                nVer = 10;
                ord = 'B';
                bool k = false;
                // Grouping by AcType and StFam gives one price row for each AcType/StFam label
                // row written by the loop above.
                foreach (var item in xPos.Select(cl => new { cl.AcType, cl.StFam }).ToList().GroupBy(cl => new { cl.AcType, cl.StFam })
                        .Select(g => new { g.Key.AcType, g.Key.StFam }).ToList())
                {
                    foreach (var item2 in others)
                    {
                        string col = ord.ToString();
                        if (ord > 90)
                        {
                            col = "A" + ((char)(ord - 26)).ToString();
                        }

                        // The lookup also matches StdFam, read as 0 when null and cast to short to
                        // compare with StFam. Two rows with the same AcType but different StdFam
                        // therefore each get their own prices.
                        ContractExcelRep selectedContractXROM = orep.Where(p => p.BeginDate == item2.BeginDate && p.EndDate == item2.EndDate && p.KonTip == item2.KonTip && p.AcType == item.AcType && (short)p.StdFam.GetValueOrDefault() == item.StFam).FirstOrDefault();
                        Microsoft.Office.Interop.Excel.Range sin = sayfa.Range[col + (x + nVer), col + (x + nVer)];

                        sin.Value = selectedContractXROM != null ? selectedContractXROM.BasicRoomPrice : 0;

                        sin.HorizontalAlignment = XlVAlign.xlVAlignCenter;
                        sin.Borders.Color = System.Drawing.Color.Black;

                        // Release values are written only while the first room type is processed.
                        // They go to row x+n+10, the row labelled "Release Periods".
                        if (k == false)
                        {
                            Microsoft.Office.Interop.Excel.Range deadline3 = sayfa.Range[col + (x + xPos.Count() + nVer), col + (x + xPos.Count() + nVer)];
                            SetColums(item2.Release.ToString(), deadline3, false, 10, false, Color.White, "C", "C", Color.Black, 15);
                        }
                        ord++;
                    }
                    nVer++;
                    ord = 'B';
                    k = true;
                }

                // Example: x = 1 with 5 room types puts the labels at rows 11 to 15, release at 16
                // and the Allotment label at 17. x becomes 10, so the next block's remark row,
                // x+9, is 19, leaving row 18 empty.
                x = x + xPos.Count() + 4;
                y = y + xPos.Count() + 4;
                max.Add(x);
                max.Add(y);

            }
            // max holds the advanced x and y for the chosen layout, or nothing when SelectedIndex
            // is not 0, 1 or 2.
            return max;
        }
    }
}
