/*
 * Builds an Excel workbook of contract room prices from rows fetched through
 * BelteTixMain.rClient.GetContractExcel, with one sheet per hotel and a linked Index sheet. For
 * each hotel and each room type and board pair, Format9 fills an object[,] block in memory: a
 * title row, a header row of FROM, TILL and occupancy labels, then one row per period. It writes
 * each block to the sheet with a single Range.Value2 assignment. All sheets are created by adding
 * a blank sheet in front of the active one, so the hotel sheets must be written before the Index
 * sheet, which takes over the last blank sheet and links to sheets named by hotel code. Progress
 * bars, textEdit1 and label1 are updated directly while the export runs.
 */
using System.Linq;
using DevExpress.XtraEditors;
using BelteTix.Data;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.Utils;
using Microsoft.Office.Interop.Excel;

namespace BelteTix
{
    public partial class ContractCatalogExcel : XtraForm
    {
        /// <summary>
        /// Exports the chosen hotels and operators to a new Excel instance that is left visible;
        /// hotel, opList, season, curr and buysale go unchanged to GetContractExcel, while the date
        /// range and record window come from form controls. It updates WinForms controls directly,
        /// which is allowed only on the UI thread.
        /// </summary>
        private void Format9(List<int> hotel, List<int> opList, int season, int curr, short buysale)
        {
            // Convert.ToDateTime turns a null EditValue into DateTime.MinValue rather than
            // throwing.
            DateTime BeginDate = Convert.ToDateTime(TourDateBegin.EditValue);
            DateTime FinalDate = Convert.ToDateTime(TourDateEnd.EditValue);

            List<SpoExcelObject> list = new List<SpoExcelObject>();

            // Up to three attempts; a non-empty result ends the loop, while an exception or an
            // empty result moves to the next attempt. If every attempt fails, list stays empty, no
            // hotel sheet is built and only the Index sheet remains.
            for (int i = 0; i < 3; i++)
            {
                try
                {
                    // With checkEdit4 checked, UpdateDate and CreateDate are both today; otherwise
                    // both are new DateTime(1, 1, 1), which equals DateTime.MinValue.
                    list = BelteTixMain.rClient.GetContractExcel(BeginDate, FinalDate, hotel, buysale: buysale, op_list: opList, season: season, currency_id: curr, UpdateDate: checkEdit4.Checked ? DateTime.Today : new DateTime(1, 1, 1), CreateDate: checkEdit4.Checked ? DateTime.Today : new DateTime(1, 1, 1), begRecord: RecBegin, finRecord: RecEnd);

                    if (list.Count > 0)
                        break;
                }
                catch
                {
                    continue;
                }
            }

            // Missing.Value omits the template argument of Workbooks.Add, so the workbook starts
            // with Excel's default blank sheets, which the cleanup loop near the end deletes by
            // name.
            object missingValue = Missing.Value;

            Microsoft.Office.Interop.Excel.Application exApp = new Microsoft.Office.Interop.Excel.Application();

            Microsoft.Office.Interop.Excel.Workbooks exWorkBooks = exApp.Workbooks;
            Microsoft.Office.Interop.Excel.Workbook exBook = exWorkBooks.Add(missingValue);
            Sheets exSheets = exBook.Worksheets;
            // The first default sheet receives the first hotel; worksheet is later reassigned to
            // each newly added sheet so that it refers to the sheet being filled.
            Microsoft.Office.Interop.Excel.Worksheet worksheet = (Microsoft.Office.Interop.Excel.Worksheet)exSheets[1];

            int curRow = 1;

                // One pass per distinct HotelName and HotelCode pair, in order of first appearance
                // in list; each pair gets its own sheet, named by the code.
                foreach (var hotelGroup in list.GroupBy(cl => new
                {
                    cl.HotelName,
                    cl.HotelCode
                }).Select(grp => new { grp.Key.HotelName, grp.Key.HotelCode }))
                {
                    // hotelRooms is a deferred query of this hotel's distinct room type and board
                    // pairs, one block per pair; both Count() and the foreach below re-run it over
                    // list.
                    var hotelRooms = list.Where(cl => cl.HotelName == hotelGroup.HotelName && cl.HotelCode == hotelGroup.HotelCode).GroupBy(cl => new
                    {
                        cl.HotelName,
                        cl.HotelCode,
                        cl.RoomType,
                        cl.Board
                    }).Select(grp => new { grp.Key.HotelName, grp.Key.HotelCode, grp.Key.RoomType, grp.Key.Board });

                    // progressBarControl1 counts the blocks of the current hotel, and its Maximum
                    // is set again for each hotel.
                    progressBarControl1.Visible = true;
                    progressBarControl1.Properties.Maximum = hotelRooms.Count();
                    progressBarControl1.Properties.Minimum = 0;
                    progressBarControl1.Properties.Step = 1;

                    progressBarControl2.Visible = true;

                    // Each hotel sheet starts at row 1, and every cell gets white borders before
                    // the blocks are written.
                    curRow = 1;
                    worksheet.Cells.Borders.Color = Color.White;

                foreach (var grup in hotelRooms)
                {
                    progressBarControl1.PerformStep();
                    progressBarControl1.Update();
                    progressBarControl1.Refresh();
                    // spList holds every period and occupancy row of this pair in fetched order
                    // and feeds the value pass; grouped is its sorted copy and feeds the header
                    // passes.
                    var spList = list.Where(cl => cl.HotelName == grup.HotelName && cl.RoomType == grup.RoomType && cl.Board == grup.Board).ToList();

                    // Sorting by Adult and then Child sets the order in which other labels reach
                    // the header scan, so labels with lower Adult and Child values take the
                    // leftmost free columns.
                    var grouped = spList.OrderBy(cl => cl.Adult).ThenBy(cl => cl.Child).ToList();

                    // periodCount sets how many data rows there are, and supCount, the number of
                    // distinct AccId values, sets how many label columns follow FROM, TILL and the
                    // first price column.
                    var periodCount = grouped.GroupBy(cl => cl.PeriodId).Count();
                    var supCount = grouped.GroupBy(cl => cl.AccId).Count();

                    var Sp_Count = grouped.Count();

                    int bakbu = 0;


                    // Block layout, counted from 0: row 0 is blank, row 1 holds hotel name, room
                    // type and board, row 2 is blank, row 3 is the header and periods start at row
                    // 4. With 2 periods and 3 AccIds the array is 6 by 6.
                    object[,] arr = new object[periodCount + 4, 3 + supCount];

                    arr[1, 0] = grup.HotelName;
                    arr[1, 1] = grup.RoomType;
                    arr[1, 2] = grup.Board;
                    arr[3, 0] = "FROM";
                    arr[3, 1] = "TILL";

                    progressBarControl2.Properties.Maximum = grouped.Count();
                    progressBarControl2.Properties.Minimum = 0;
                    progressBarControl2.Properties.Step = 1;

                    // arc, snc and trc become 1 when the block has a DBL, SNG or TRP label; they
                    // fix those labels' columns and where the other labels start.
                    int arc = 0, snc = 0, trc = 0;

                    foreach (var item in grouped)
                    {
                        string dty = string.Empty;
                        // The label is the adult type's Remark (the list is indexed by Adult - 1,
                        // so Adult must be at least 1) plus the children. For example, Remark DBL
                        // with Child 2 and ages 0-2 and 2-12 gives chd (0-2)(2-12), then
                        // +2CHD(0-2)(2-12), so the label is DBL+2CHD(0-2)(2-12).
                        dty = BelteTixMain.AdultTypeList[Convert.ToInt32(item.Adult - 1)].Remark;
                        string chd = string.Empty;
                        for (int i = 1; i <= item.Child; i++)
                        {
                            // Ages come by reflection from properties Child1Begin, Child1End and
                            // so on up to the Child count; if a pair is missing, p1 or p2 is null
                            // and GetValue throws.
                            var p1 = item.GetType().GetProperty($"Child{i}Begin");
                            var p2 = item.GetType().GetProperty($"Child{i}End");

                            chd += $"({p1.GetValue(item, null)}-{p2.GetValue(item, null)})";
                        }

                        if (!string.IsNullOrEmpty(chd))
                        {
                            chd = $"+{item.Child}CHD{chd}";
                        }

                        string sup = dty + chd;
                        // Only exact labels set a flag, so DBL with children counts as an other
                        // label.
                        if (sup == "DBL") arc = 1;
                        if (sup == "SNG") snc = 1;
                        if (sup == "TRP") trc = 1;
                    }

                    // This second pass assigns every header column before any price is written, so
                    // the value pass can find each label's column.
                    foreach (var item in grouped)
                    {
                        progressBarControl2.PerformStep();
                        progressBarControl2.Update();
                        progressBarControl2.Refresh();
                        string dty = string.Empty;
                        dty = BelteTixMain.AdultTypeList[Convert.ToInt32(item.Adult - 1)].Remark;
                        string chd = string.Empty;
                        for (int i = 1; i <= item.Child; i++)
                        {
                            var p1 = item.GetType().GetProperty($"Child{i}Begin");
                            var p2 = item.GetType().GetProperty($"Child{i}End");

                            chd += $"({p1.GetValue(item, null)}-{p2.GetValue(item, null)})";
                        }

                        if (!string.IsNullOrEmpty(chd))
                        {
                            chd = $"+{item.Child}CHD{chd}";
                        }

                        textEdit1.Text = chd;

                        string sup = dty + chd;

                        // Fixed columns: DBL goes in 2; SNG goes in 2 when there is no DBL,
                        // otherwise in 3; TRP goes in 3 when DBL or SNG is missing, otherwise in
                        // 4. With all three present the header reads FROM, TILL, DBL, SNG, TRP.
                        if (sup == "DBL" || sup == "SNG" || sup == "TRP")
                        {
                            if (sup == "DBL")
                            {
                                arr[3, 2] = sup.Trim();
                            }
                            if (sup == "SNG")
                            {
                                if (arc == 0)
                                {
                                    arr[3, 2] = sup.Trim();
                                }
                                else
                                {
                                    arr[3, 3] = sup.Trim();
                                }
                            }
                            if (sup == "TRP")
                            {
                                if (arc == 0 || snc == 0)
                                {
                                    arr[3, 3] = sup.Trim();
                                }
                                else
                                {
                                    arr[3, 4] = sup.Trim();
                                }
                            }
                        }
                        else
                        {
                            // Other labels are searched from column arc+snc+trc+2, just after the
                            // fixed ones. The first empty header cell takes the label and bakbu
                            // counts it; a cell already holding the same label ends the search.
                            // With DBL and SNG present, the search starts at column 4.
                            for (int x = 0, j = arc + snc + trc + 2; j < supCount + arc + snc + trc + 4; j++)
                            {
                                if (arr[3, j] == null)
                                {
                                    bakbu++;
                                    x = j;
                                    arr[3, x] = sup.Trim();
                                    break;
                                }
                                else
                                {
                                    if (arr[3, j].ToString().Trim() == sup.Trim())
                                    {
                                        x = j;
                                        break;
                                    }
                                }
                            }
                        }
                    }

                    // j0, s2 and s3 hold the previous row's period, room type and board, and i1 is
                    // the current array row; i1 starts at header row 3, so the first change moves
                    // it to row 4.
                    int? j0 = 0;
                    string s2 = "";
                    string s3 = "";
                    int i1 = 3;

                    progressBarControl2.Properties.Maximum = grouped.Count();
                    progressBarControl2.Properties.Minimum = 0;
                    progressBarControl2.Properties.Step = 1;

                    // A new array row opens whenever the period, board or room type differs from
                    // the previous item's, so getting one row per period requires each period's
                    // rows to be adjacent in spList.
                    foreach (var item in spList)
                    {
                        progressBarControl2.PerformStep();
                        progressBarControl2.Update();
                        progressBarControl2.Refresh();
                        textEdit1.Text = item.HotelName;
                        if (item.PeriodId != j0 || item.Board != s3 || item.RoomType != s2)
                        {
                            i1++;
                            j0 = item.PeriodId;
                            s2 = item.RoomType;
                            s3 = item.Board;
                            // FROM and TILL are written as short date strings formatted by the
                            // current culture.
                            arr[i1, 0] = item.BeginDate.ToShortDateString();
                            arr[i1, 1] = item.EndDate.ToShortDateString();
                        }

                        string dty = BelteTixMain.AdultTypeList[Convert.ToInt32(item.Adult - 1)].Remark;
                        string chd = string.Empty;
                        for (int i = 1; i <= item.Child; i++)
                        {
                            var p1 = item.GetType().GetProperty($"Child{i}Begin");
                            var p2 = item.GetType().GetProperty($"Child{i}End");

                            chd += $"({p1.GetValue(item, null)}-{p2.GetValue(item, null)})";
                        }

                        if (!string.IsNullOrEmpty(chd))
                        {
                            chd = $"+{item.Child}CHD{chd}";
                        }

                        string sup = dty + chd;

                        if (sup == "DBL" || sup == "SNG" || sup == "TRP")
                        {
                            if (sup == "DBL")
                            {
                                double? deger = 0;
                                // The price is BasicRoomPrice * Multiplier plus Value, with a null
                                // Value counted as 0; a non-null RoomPriceRP replaces it with
                                // RoomPriceRP + ValueRP. For example, 40 * 2 + 5 gives 85, while
                                // RoomPriceRP 80 with ValueRP 3 gives 83. Each label below repeats
                                // these steps.
                                deger = (double)(item.BasicRoomPrice * item.Multiplier + (item.Value ?? 0));

                                if (item.RoomPriceRP != null)
                                    deger = item.RoomPriceRP + (item.ValueRP ?? 0);
                                // RoundType 1 rounds up, 2 rounds down and 3 rounds to the nearest
                                // value; any other value keeps the fraction. Ceiling turns 84.2
                                // into 85, and Math.Round rounds halves to even, so 84.5 becomes
                                // 84 and 85.5 becomes 86.
                                if (item.RoundType == 1)
                                    deger = Math.Ceiling((double)deger);
                                if (item.RoundType == 2)
                                    deger = Math.Floor((double)deger);
                                if (item.RoundType == 3)
                                    deger = Math.Round((double)deger);
                                arr[i1, 2] = deger;
                            }
                            // The SNG and TRP price columns follow the same arc and snc tests as
                            // the header, so each price lands under its own label.
                            if (sup == "SNG")
                            {
                                double? deger = 0;
                                if (arc == 0)
                                {
                                    deger = (double)(item.BasicRoomPrice * item.Multiplier + (item.Value ?? 0));

                                    if (item.RoomPriceRP != null)
                                        deger = item.RoomPriceRP + (item.ValueRP ?? 0);

                                    if (item.RoundType == 1)
                                        deger = Math.Ceiling((double)deger);
                                    if (item.RoundType == 2)
                                        deger = Math.Floor((double)deger);
                                    if (item.RoundType == 3)
                                        deger = Math.Round((double)deger);

                                    arr[i1, 2] = deger;
                                }
                                else
                                {
                                    deger = (double)(item.BasicRoomPrice * item.Multiplier + (item.Value ?? 0));
                                    if (item.RoomPriceRP != null)
                                        deger = item.RoomPriceRP + (item.ValueRP ?? 0);
                                    if (item.RoundType == 1)
                                        deger = Math.Ceiling((double)deger);
                                    if (item.RoundType == 2)
                                        deger = Math.Floor((double)deger);
                                    if (item.RoundType == 3)
                                        deger = Math.Round((double)deger);
                                    arr[i1, 3] = deger;
                                }
                            }
                            if (sup == "TRP")
                            {
                                double? deger = 0;
                                if (arc == 0 || snc == 0)
                                {
                                    deger = (double)(item.BasicRoomPrice * item.Multiplier + (item.Value ?? 0));

                                    if (item.RoomPriceRP != null)
                                        deger = item.RoomPriceRP + (item.ValueRP ?? 0);

                                    if (item.RoundType == 1)
                                        deger = Math.Ceiling((double)deger);
                                    if (item.RoundType == 2)
                                        deger = Math.Floor((double)deger);
                                    if (item.RoundType == 3)
                                        deger = Math.Round((double)deger);
                                    arr[i1, 3] = deger;
                                }
                                else
                                {
                                    deger = (double)(item.BasicRoomPrice * item.Multiplier + (item.Value ?? 0));
                                    if (item.RoomPriceRP != null)
                                        deger = item.RoomPriceRP + (item.ValueRP ?? 0);
                                    if (item.RoundType == 1)
                                        deger = Math.Ceiling((double)deger);
                                    if (item.RoundType == 2)
                                        deger = Math.Floor((double)deger);
                                    if (item.RoundType == 3)
                                        deger = Math.Round((double)deger);
                                    arr[i1, 4] = deger;
                                }
                            }
                        }
                        else
                        {
                            int x = 0;
                            // This repeats the header pass scan; because that pass already placed
                            // every label, the scan stops at the matching header cell and x is
                            // that label's column.
                            for (int j = arc + snc + trc + 2; j < supCount + 4 + trc + snc + arc; j++)
                            {
                                if (arr[3, j] == null)
                                {
                                    bakbu++;
                                    x = j;
                                    arr[3, x] = sup.Trim();
                                    break;
                                }
                                else
                                {
                                    if (arr[3, j].ToString().Trim() == sup.Trim())
                                    {
                                        x = j;
                                        break;
                                    }
                                }
                            }

                            double? deger = 0;
                            deger = (double)(item.BasicRoomPrice * item.Multiplier + (item.Value ?? 0));
                            if (item.RoomPriceRP != null)
                                deger = item.RoomPriceRP + (item.ValueRP ?? 0);

                            if (item.RoundType == 1)
                                deger = Math.Ceiling((double)deger);
                            if (item.RoundType == 2)
                                deger = Math.Floor((double)deger);
                            if (item.RoundType == 3)
                                deger = Math.Round((double)deger);
                            arr[i1, x] = deger;
                        }

                    }

                    // A single period is sized as if there were three, and then two rows are
                    // added. This sets the gap to the next block. With 2 periods the value
                    // becomes 4, so the next block starts 6 rows lower.
                    if (periodCount == 1)
                        periodCount = 3;
                    periodCount += 2;

                    Range aA1 = worksheet.Cells[curRow, 1];

                    // The target range has the array's rows, from curRow on, and spans FROM,
                    // TILL, the DBL/SNG/TRP columns (two, or three when all are present) and the bakbu
                    // others, counting from column A.
                    Range bA2 = worksheet.Cells[curRow + arr.GetLength(0) - 1, Math.Max(4, 2 + arc + snc + trc) + bakbu];

                    Range r = worksheet.get_Range(aA1, bA2);
                    // One Value2 assignment writes the whole block in a single COM call, and null
                    // array entries leave their cells empty.
                    r.Value2 = arr;

                    // With 3 periods the array has 7 rows and curRow moves 3 + 2 + 2 = 7, so the
                    // next block starts directly below; with 1 period the array has 5 rows and
                    // curRow still moves 7, leaving two empty rows.
                    curRow = curRow + periodCount + 2;

                    // Each Range wrapper is released right after use, so outstanding COM
                    // references do not grow with the number of blocks.
                    if (System.Runtime.InteropServices.Marshal.IsComObject(aA1)) System.Runtime.InteropServices.Marshal.ReleaseComObject(aA1);
                    if (System.Runtime.InteropServices.Marshal.IsComObject(bA2)) System.Runtime.InteropServices.Marshal.ReleaseComObject(bA2);
                    if (System.Runtime.InteropServices.Marshal.IsComObject(r)) System.Runtime.InteropServices.Marshal.ReleaseComObject(r);

                    arr = null;
                    r = null;
                    aA1 = null;
                    bA2 = null;
                }

                // All of these cells except vB2 are A1: A1 is selected, then row 1 from A1 to
                // column 99 is deleted, which holds the first block's blank row 0.
                Range vA1 = worksheet.Cells[1, 1];

                Range vB1 = worksheet.Cells[1, 1];

                Range vA2 = worksheet.Cells[1, 1];

                Range vB2 = worksheet.Cells[1, 99];

                exApp.get_Range(vA1, vB1).Select();
                exApp.get_Range(vA2, vB2).Delete(Type.Missing);

                // D1 becomes an INDEX cell whose hyperlink subaddress is the text Index!A1; it
                // points to the sheet named Index further down.
                Range indexCell = worksheet.get_Range("D1", "D1");
                SetColums("INDEX", indexCell, false, 8, true, Color.White, "L", "C", Color.Blue, 10);
                string RefMac = "Index!A1";
                worksheet.Hyperlinks.Add(indexCell, string.Empty, RefMac, "Index", "Index");

                // The sheet takes the hotel code as its name, and the index links rely on that
                // name. Adding a sheet with this one as Before inserts a blank sheet in front of
                // it and makes the new sheet active, so each hotel sheet ends up to the left of
                // the previous one.
                worksheet.Name = hotelGroup.HotelCode;
                exBook.Worksheets.Add(worksheet, Type.Missing, Type.Missing, Type.Missing);
                worksheet = (Microsoft.Office.Interop.Excel.Worksheet)exApp.ActiveSheet;
            }

                // After the last hotel, the active sheet is the blank sheet added last, or the
                // first default sheet if list was empty; it becomes Index.
                worksheet = (Microsoft.Office.Interop.Excel.Worksheet)exApp.ActiveSheet;

                worksheet.Cells.Borders.Color = Color.White;

                worksheet.Name = "Index";

                // This Add puts one more blank sheet in front of Index, but worksheet still refers
                // to Index, so the layout below goes there; the extra sheet keeps a default name
                // for the cleanup loop.
                exBook.Worksheets.Add(worksheet, Type.Missing, Type.Missing, Type.Missing);

                // Index layout: a 7-point first row, a narrow column A, the INDEX PAGE title in
                // G2:M3 and today's date in R3.
                Range aA2 = worksheet.Cells.get_Range("A1", "Z1");
                aA2.Rows.RowHeight = 7;

                Range a2 = worksheet.Cells.get_Range("A1", "A1");
                a2.Columns.ColumnWidth = 1;

                Range aG2 = worksheet.get_Range("G2", "M3");

                SetColums($"INDEX PAGE", aG2, true, 17, true, Color.DimGray, "C", "C", Color.White, 10);

                Range aR3 = worksheet.get_Range("R3", "R3");

                SetColums(DateTime.Today.ToShortDateString(), aR3, false, 9, false, Color.White, "L", "C", Color.Black, 10);

                aR3.Borders.Color = Color.White;

                int line = 7;

                // Index hotels are matched by name: hotelList entries whose HotelName appears in
                // the fetched rows, grouped with their Region1 sub-region and ordered by
                // SubRegionId.
                var allAllotmentHotelName = list.Select(p => p.HotelName).AsEnumerable();
                var allAllotmentHotel = BelteTixMain.hotelList.Where(p => allAllotmentHotelName.Contains(p.HotelName)).AsEnumerable();
                var Bolgeler = (from cl in allAllotmentHotel
                                group cl by new
                                {
                                    cl.Region1.SubRegionId,
                                    cl.HotelName
                                } into g
                                select new
                                {
                                    g.Key.SubRegionId,
                                    g.Key.HotelName
                                }).ToList().OrderBy(p => p.SubRegionId).AsEnumerable();

                // These are the sub-regions holding at least one such hotel, kept in SubregionList
                // order; the ToList call inside the predicate re-runs the Bolgeler query for each
                // sub-region tested.
                var AllSubregionList = BelteTixMain.SubregionList.Where(p => Bolgeler.ToList().Select(c => c.SubRegionId).Contains(p.RecId)).AsEnumerable();

                // bakbu2 is the first column of the current sub-region's band and is passed to
                // GetColumn to build each address.
                byte bakbu2 = 66; //B

                foreach (var item in AllSubregionList)
                {
                    textEdit1.Text = item.Remark;
                    line = 7;
                    // Row 5 holds the sub-region name across the band's first three columns and an
                    // empty spacer cell in the fourth; every band's hotel rows restart at row 7,
                    // so the bands sit side by side.
                    Range Br = worksheet.get_Range($"{GetColumn(bakbu2)}5", $"{GetColumn((byte)(bakbu2 + 2))}5");
                    SetColums(item.Remark, Br, true, 8, true, Color.DimGray, "C", "C", Color.White, 10);

                    Br = worksheet.get_Range($"{GetColumn((byte)(bakbu2 + 3))}5", $"{GetColumn((byte)(bakbu2 + 3))}5");

                    SetColums($"", Br, true, 8, false, Color.White, "C", "C", Color.White, 1);
                    Br.Borders.Color = Color.White;

                    var Bolgedekiotelisim = Bolgeler.Where(p => p.SubRegionId == item.RecId).AsEnumerable();
                    foreach (var o in Bolgedekiotelisim)
                    {
                        // ilk is new for each hotel, so the Count test passes each time; ilk then
                        // holds the hotel's distinct boards from list in order of first
                        // appearance, and only the first, otelboard, is shown.
                        var ilk = new List<OtelBoard>();

                        var otel = BelteTixMain.hotelList.Where(p => p.HotelName == o.HotelName).FirstOrDefault();
                        // otel is the first hotelList entry with this name, and its
                        // HotelCategoryId selects the category whose Code fills the first column.
                        var baama = BelteTixMain.HotelCategoryList.FirstOrDefault(p => p.RecId == otel.HotelCategoryId);

                        textEdit1.Text = otel.HotelName;
                        
                        if (ilk.Count == 0)
                        ilk = list.Where(cl => cl.HotelName == otel.HotelName).GroupBy(cl => new { cl.Board }).Select(cl => new OtelBoard { HotelName = cl.FirstOrDefault().HotelName, BoardName = cl.Key.Board }).ToList();
                        var otelboard = ilk.FirstOrDefault(p => p.HotelName == otel.HotelName);


                        Br = worksheet.get_Range($"{GetColumn(bakbu2)}{line}", $"{GetColumn(bakbu2)}{line}");
                        SetColums(baama.Code, Br, false, 8, true, Color.White, "L", "C", Color.Black, 3);

                        Br = worksheet.get_Range($"{GetColumn((byte)(bakbu2 + 1))}{line}", $"{GetColumn((byte)(bakbu2 + 1))}{line}");
                        // The board code is found by matching BoardList.Remark to the board name
                        // from the rows; with no match the cell is left blank.
                        var board = BelteTixMain.BoardList.Where(p => p.Remark == otelboard.BoardName).FirstOrDefault();
                        SetColums(board != null ? board.Code : "", Br, false, 8, true, Color.White, "L", "C", Color.Black, 3);

                        Br = worksheet.get_Range($"{GetColumn((byte)(bakbu2 + 2))}{line}", $"{GetColumn((byte)(bakbu2 + 2))}{line}");
                        SetColums(o.HotelName, Br, false, 8, true, Color.White, "L", "C", Color.Black, 25);

                        // The link points at the hotel's sheet by trimmed HotelCode, and a code
                        // containing a space is quoted. Code AB 1 gives 'AB 1'!A1, and AB1 gives
                        // AB1!A1; the link shows the hotel name with the code as its tip.
                        var refer = $"{otel.HotelName}!A1";
                        if (otel.HotelCode.Trim().Contains(" "))
                        {
                            refer = $"'{otel.HotelCode.Trim()}'!A1";
                        }
                        else
                        {
                            refer = $"{otel.HotelCode.Trim()}!A1";
                        }
                        worksheet.Hyperlinks.Add(Br, string.Empty, refer, otel.HotelCode, otel.HotelName);

                        Br.Font.Size = 8;
                        line++;
                    }

                    // Each sub-region moves the band four columns right: three data columns and
                    // one spacer.
                    bakbu2++; bakbu2++; bakbu2++; bakbu2++;
                }

                // Deletes every sheet whose name contains Sayfa or Sheet, which covers Excel's
                // unused default sheets and the blank sheet added after Index.
                foreach (Worksheet sheet in exBook.Worksheets)
                {
                    if (sheet.Name.Contains("Sayfa") || sheet.Name.Contains("Sheet"))
                        sheet.Delete();
                }

                // ov is started when the export begins. Here it is stopped and reset, and the
                // elapsed time is shown.
                ov.Stop();
                label1.Text = ov.Elapsed.ToString();
                ov.Reset();

            // The message box is modal, so the Excel instance, created hidden, stays invisible
            // until the user closes it.
            XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "İşlem Tamamlandı Excel Açılacak", false), BelteTixMain.kelimeKontrol(Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Information);

            // Every column of the sheet active at this point gets width 10, which replaces any
            // earlier widths on that sheet.
            exApp.Cells.Select();

            exApp.Selection.ColumnWidth = 10;

            exApp.Visible = true;

            // The interop wrappers are released from sheet up to application and the references
            // cleared; Excel stays open for the user, and GC.Collect then reclaims any remaining
            // wrappers.
            if (System.Runtime.InteropServices.Marshal.IsComObject(worksheet)) System.Runtime.InteropServices.Marshal.ReleaseComObject(worksheet);

            if (System.Runtime.InteropServices.Marshal.IsComObject(exSheets)) System.Runtime.InteropServices.Marshal.ReleaseComObject(exSheets);

            if (System.Runtime.InteropServices.Marshal.IsComObject(exWorkBooks)) System.Runtime.InteropServices.Marshal.ReleaseComObject(exWorkBooks);

            if (System.Runtime.InteropServices.Marshal.IsComObject(exBook)) System.Runtime.InteropServices.Marshal.ReleaseComObject(exBook);

            if (System.Runtime.InteropServices.Marshal.IsComObject(exApp)) System.Runtime.InteropServices.Marshal.ReleaseComObject(exApp);

            worksheet = null;
            exSheets = null;
            exWorkBooks = null;
            exBook = null;
            exApp = null;

            GC.Collect();
        }


    }
}
