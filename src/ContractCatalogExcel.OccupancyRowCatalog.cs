/*
 * Exports contract prices to a new Excel workbook, with one sheet per hotel and an index sheet
 * that links to them. Format8 fetches priced period rows from the remote client and folds them
 * into excellAcc groups keyed by hotel, accommodation string, room type, board and currency,
 * giving each period a rounded price. For each hotel it builds one set of period columns from all
 * room types, then writes a header block and a price grid for each room type, and adds that
 * hotel's catalog packet details to a list. Each new sheet is added before the one just filled and
 * becomes active for the next hotel. At the end the index lists hotels by subregion, default-named
 * sheets are deleted and Excel is made visible.
 */
using DevExpress.XtraEditors;
using Microsoft.Office.Interop.Excel;
using BelteTix.Data;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace BelteTix
{
    public partial class ContractCatalogExcel : XtraForm
    {
        /// <summary>
        /// Builds and shows the workbook for the chosen hotels, operators, season, currency and
        /// buy/sale flag. Date bounds come from TourDateBegin/TourDateEnd. The sheet-building part
        /// runs only when comboBoxEdit1 is at index 8.
        /// </summary>
        private void Format8(List<int> hotel, List<int> opList, int season, int curr, short buysale)
        {
            GC.Collect();
            var beg = Convert.ToDateTime(TourDateBegin.EditValue);
            var end = Convert.ToDateTime(TourDateEnd.EditValue);
            string seasoncode = BelteTixMain.SeasonList.Where(p => p.RecId == season).FirstOrDefault().Remark;
            // Raw priced rows from the server; every later grouping, header and lookup is built
            // from this list.
            var periods = new List<SpoExcelObject>();
            // Collects catalog packet detail rows from every hotel, each tagged with its hotel
            // name.
            var list = new List<ContractRepAction>();
            Microsoft.Office.Interop.Excel.Application app;
            Workbook wBook;
            Microsoft.Office.Interop.Excel.Worksheet wSheet;
            Sheets sheets;
            Workbooks workbooks;
            // Missing.Value is passed for optional COM arguments that are left at their defaults.
            Object oMissing = Missing.Value;
            int t;
            // Any exception is shown and ends the export. Otherwise up to three attempts are
            // made, and the loop stops as soon as any rows come back.
            while (true)
            {
                try
                {
                    for (t = 0; t < 3; t++)
                    {
                        // Copies the caller's hotel list so that adding -1 does not change it.
                        var hotelIds = new List<int>(hotel) { -1 };
                        // When checkEdit4 is ticked, both extra date arguments are today's date;
                        // otherwise both are DateTime(1,1,1), the minimum DateTime.
                        periods = BelteTixMain.rClient.GetContractExcel(beg, end, hotelIds, opList, season, curr, buysale, checkEdit4.Checked
                            ? DateTime.Today
                            : new DateTime(1, 1, 1), checkEdit4.Checked ? DateTime.Today : new DateTime(1, 1, 1), RecBegin, RecEnd);
                        // Stops retrying as soon as the server returns any row; an empty result
                        // uses up another of the three attempts.
                        if (periods.Count > 0) break;
                    }
                }
                catch (Exception ex)
                {
                    XtraMessageBox.Show(ex.Message);
                    return;
                }
                break;
            }
            // Starts a new Excel instance and workbook; the first worksheet becomes the first
            // hotel's sheet.
            app = new Microsoft.Office.Interop.Excel.Application();
            workbooks = app.Workbooks;
            wBook = workbooks.Add(oMissing);
            sheets = wBook.Worksheets;
            wSheet = (Microsoft.Office.Interop.Excel.Worksheet)sheets.get_Item(1);
            progressBarControl1.Visible = true;
            progressBarControl1.Properties.Minimum = 0;
            // Step stays 0 here; the per-hotel loop sets the real range and step.
            progressBarControl1.Properties.Step = 0;


            // All grid and index building is inside this branch, so other combo indexes only fetch
            // data and start Excel.
            if (comboBoxEdit1.SelectedIndex == 8)
            {
                string roomType = "1,2";
                // Hotel/board pairs; the index sheet reads them to show a board code beside each
                // hotel.
                var otelboardList = new List<OtelBoard>() { };
                // One excellAcc for each distinct hotel, accommodation string, room type, board
                // and currency, each holding its own periods.
                var oteldata = new List<excellAcc> { };
                var remark = new List<Remarks> { };
                Microsoft.Office.Interop.Excel.Range c;
                // i is first the child counter and is later reused as the index sheet's column
                // index.
                int i, cXFormat, row;
                excellAcc acc;
                excelPeriod per;
                TimeSpan interval;
                short day;
                double? price;
                int? convRT;
                foreach (SpoExcelObject item in periods)
                {
                    string dblStr = string.Empty;
                    // Builds the adult part of the accommodation string. With children it is
                    // simply the count, e.g. Adult 2 gives "2ADL". Without children it uses the
                    // type list entry at index Adult-1 and rewrites its remark, so "DBL" becomes
                    // "2ADL".
                    if (item.StdFam == 0 && item.Child > 0) dblStr = item.Adult.ToString() + "ADL";
                    else if (item.StdFam == 0) dblStr = BelteTixMain.AdultTypeList[Convert.ToInt32(item.Adult - 1)].Remark.Replace("SNG", "1ADL").Replace("TRP", "3ADL").Replace("QDLP", "4ADL").Replace(" ADL", "ADL").Replace("DBL", "2ADL");
                    // Family rows (StdFam > 0) follow the same rule but read FamAdultTypeList, and
                    // only " ADL" is rewritten.
                    if (item.StdFam > 0 && item.Child > 0)
                        dblStr = item.Adult.ToString() + "ADL";
                    else if (item.StdFam > 0) dblStr = BelteTixMain.FamAdultTypeList[Convert.ToInt32(item.Adult - 1)].Remark.Replace(" ADL", "ADL");
                    string chldStr = string.Empty;

                    // Reads Child{i}Begin/Child{i}End by reflection for each child slot up to
                    // Child. The upper age gets ",99" appended, so ages 2 and 11 give "(2-11,99)".
                    for (i = 1; i <= item.Child; i++)
                    {
                        var pbeg = item.GetType().GetProperty($"Child{i}Begin");
                        var pend = item.GetType().GetProperty($"Child{i}End");

                        chldStr += $"({pbeg.GetValue(item, null)}-{pend.GetValue(item, null) + ",99"})";
                    }

                    // The child part is prefixed with the child count, e.g. "2ADL" plus one child
                    // becomes "2ADL+1(2-11,99)". Rows without children keep just the adult part.
                    if (!string.IsNullOrEmpty(chldStr))
                        chldStr = $"+{item.Child.ToString()}{chldStr}";
                    string accStr = $"{dblStr}{chldStr}";
                    // Finds the group for this exact hotel, accommodation, room, board and
                    // currency; a new combination creates and registers a new excellAcc.
                    acc = oteldata.Where(cl => cl.hotelName == item.HotelName && cl.accStr == accStr && cl.roomType == item.RoomType && cl.boardName == item.Board && cl.currId == item.CurrencyId).FirstOrDefault();
                    if (acc == null)
                    {
                        acc = new excellAcc();
                        acc.hotelName = item.HotelName;
                        acc.roomType = item.RoomType;
                        acc.boardName = item.Board;
                        acc.accStr = accStr;
                        acc.currId = item.CurrencyId;
                        acc.periods = new List<excelPeriod>();
                        oteldata.Add(acc);
                    }
                    per = new excelPeriod();
                    per.beginDate = item.BeginDate;
                    per.endDate = item.EndDate;
                    per.accStr = accStr;
                    per.spoId = item.RecId;
                    per.staytype = item.StayType;
                    per.SaleDateBegin = Convert.ToDateTime(item.SalesDateBegin);
                    per.SaleDateEnd = Convert.ToDateTime(item.SalesDateEnd);
                    // Night count is inclusive of both ends: 1st to 10th gives a 9-day interval,
                    // so day = 10.
                    interval = item.EndDate - item.BeginDate;
                    day = (short)interval.Days;
                    per.day = day + 1;
                    per.Avg = 0;
                    per.Multiplayer = item.Multiplier.GetValueOrDefault();
                    per.Quata = item.Quota;
                    per.Release = item.Release;
                    price = 0;
                    // Base price is BasicRoomPrice × Multiplier + Value, with nulls counted as 0.
                    // For example 50 × 2 + 10 = 110.
                    price = Convert.ToDouble(Convert.ToDecimal(
                        item.BasicRoomPrice.GetValueOrDefault() * item.Multiplier.GetValueOrDefault() +
                        item.Value.GetValueOrDefault()));
                    // A positive RoomPriceRP replaces the base formula with RoomPriceRP + ValueRP
                    // (null ValueRP counts as 0).
                    if (item.RoomPriceRP.GetValueOrDefault() > 0)
                        price = item.RoomPriceRP + (item.ValueRP.GetValueOrDefault());

                    convRT = item.RoundType;

                    // RoundType 0 keeps the price unrounded.
                    if (convRT == 0)
                        per.price = price;

                    convRT = item.RoundType;

                    // RoundType 1 rounds up, e.g. 110.2 becomes 111.
                    if (convRT == 1)
                        per.price = Math.Ceiling((double) price);
                    convRT = item.RoundType;

                    // RoundType 2 rounds down, e.g. 110.8 becomes 110.
                    if (convRT == 2)
                        per.price = Math.Floor((double)price);
                    convRT = item.RoundType;

                    // RoundType 3 rounds halves away from zero, e.g. 110.5 becomes 111. Any other
                    // RoundType leaves per.price as the new excelPeriod had it.
                    if (convRT == 3)
                        per.price = Math.Round((double)price, MidpointRounding.AwayFromZero);
                    per.BasicRoomPrice = item.BasicRoomPrice;
                    // Passes the stored price through decimal before keeping it as a double.
                    per.price = Convert.ToDouble(Convert.ToDecimal(per.price));
                    acc.periods.Add(per);
                }

                foreach (excellAcc itemc in oteldata)
                    itemc.periods = itemc.periods.OrderBy(cl => cl.beginDate).OrderBy(cl => cl.endDate).ToList();

                // Distinct hotel names, in the order each first appears in periods. Each one gets
                // one sheet and one progress step.
                var products = periods.Select(cl => new { HotelName = cl.HotelName }).GroupBy(g => new { HotelName = g.HotelName }, (key, g) => new { HotelName = key.HotelName }).AsEnumerable();
                progressBarControl1.Visible = true;
                progressBarControl1.Properties.Maximum = products.Count();
                progressBarControl1.Properties.Minimum = 0;
                progressBarControl1.Properties.Step = 1;

                progressBarControl2.Visible = true;
                progressBarControl2.Properties.Minimum = 0;
                progressBarControl2.Properties.Step = 1;
                // Kept per hotel for the packet-detail call further down.
                int HotelId = 0;
                foreach (var hotelname in products)
                {
                    int col = 0;
                    var totalPeriod = new List<Periods>();
                    var totalKonaklama = new List<KonaklamaTipi>();
                    var keys = new List<string>();
                    progressBarControl1.PerformStep();
                    progressBarControl1.Refresh();
                    progressBarControl1.Update();
                    row = 1;
                    int col2 = 1;
                    // The hotel is matched by name in the cached list. Category and subregion are
                    // then looked up by the hotel's ids for the header cells.
                    var otel = BelteTixMain.hotelList.Where(p => p.HotelName == hotelname.HotelName).FirstOrDefault();
                    var first = periods.Where(p => p.HotelName == hotelname.HotelName).FirstOrDefault();
                    HotelId = otel.RecId;
                    var HotelCategory = BelteTixMain.HotelCategoryList.Where(p => p.RecId == otel.HotelCategoryId).FirstOrDefault();
                    var bolge = BelteTixMain.regionList.Where(p => p.RecId == otel.Region).FirstOrDefault();
                    var bolge2 = BelteTixMain.SubregionList.Where(p => p.RecId == otel.SubRegionId).FirstOrDefault();
                    string mark = first.MarketRemark == null ? "" : first.MarketRemark;
                    string rem = first.Remark == null ? "" : first.Remark;
                    string web = otel.WebAddr == null ? "" : otel.WebAddr;

                    // White borders on every cell hide the grid outside the bordered blocks
                    // written later.
                    wSheet.Cells.Borders.Color = System.Drawing.Color.White;
                    // The sheet is named by hotel code; the index hyperlinks target this name.
                    wSheet.Name = otel.HotelCode;
                    c = wSheet.Range["I1", "I1"];
                    SetColums("INDEX", c, false, 8, true, System.Drawing.Color.White, "L", "C", System.Drawing.Color.Blue, 10);
                    // Links back to A1 of the index sheet. It is named "Index" later, and Excel
                    // sheet references ignore case.
                    wSheet.Hyperlinks.Add(c, "", @"INDEX!A1", "INDEX", "INDEX");
                    c = wSheet.Range["A1", "H1"];
                    SetColums(hotelname.HotelName, c, true, 8, true, System.Drawing.Color.White, "C", "C", System.Drawing.Color.Black, 10);
                    c = wSheet.Range["A2", "H2"];
                    SetColums("", c, true, 8, true, System.Drawing.Color.White, "L", "C", System.Drawing.Color.Black, 10);
                    c = wSheet.Range["A5", "H5"];
                    SetColums("", c, true, 8, true, System.Drawing.Color.White, "L", "C", System.Drawing.Color.Black, 10);
                    string currencyCode = "";
                    var varmi = periods.Where(p => p.HotelName == hotelname.HotelName).FirstOrDefault();
                    // The currency code comes from the hotel agency's LocalCurrency, not from the
                    // row's CurrencyId. It is filled only when this hotel's first row has a
                    // CurrencyId.
                    if (varmi != null && varmi.CurrencyId != null)
                        currencyCode = BelteTixMain.currencyList.Where(p => p.RecId == otel.Agency.LocalCurrency).FirstOrDefault().CurencyCode;
                    var otels = oteldata.Where(p => p.hotelName == hotelname.HotelName).AsEnumerable();
                    // Distinct board names for this hotel. NbListStr joins their remarks and
                    // NbListStrStr their codes, both comma-separated with the trailing comma
                    // trimmed.
                    var NbList = otels.Select(cl => cl.boardName).GroupBy(cl => cl, (key, cl) => new { boardName = key, count = cl.Count() }).AsEnumerable();
                    string NbListStr = "", NbListStrStr = "";
                    foreach (string boardName in NbList.Select(cl => cl.boardName))
                    {
                        NbListStr += BelteTixMain.BoardList.Where(b => b.Remark == boardName).FirstOrDefault().Remark + ",";
                        NbListStrStr += BelteTixMain.BoardList.Where(b => b.Remark == boardName).FirstOrDefault().Code + ",";
                    }

                    NbListStr = NbListStr.TrimEnd(',');
                    NbListStrStr = NbListStrStr.TrimEnd(',');
                    c = wSheet.Range["A3", "A3"];
                    SetColums("Place", c, false, 8, true, System.Drawing.Color.White, "L", "C", System.Drawing.Color.Black, 8);
                    c = wSheet.Range["B3", "B3"];
                    SetColums(bolge2.Remark, c, false, 8, true, System.Drawing.Color.White, "L", "C", System.Drawing.Color.Black, 8);
                    c = wSheet.Range["A4", "A4"];
                    SetColums("Category", c, false, 8, true, System.Drawing.Color.White, "L", "C", System.Drawing.Color.Black, 8);
                    c = wSheet.Range["B4", "B4"];
                    SetColums(HotelCategory.Code, c, false, 8, true, System.Drawing.Color.White, "L", "C", System.Drawing.Color.Black, 8);
                    c = wSheet.Range["C3", "C3"];
                    SetColums("Board", c, false, 8, true, System.Drawing.Color.White, "L", "C", System.Drawing.Color.Black, 8);
                    c = wSheet.Range["D3", "D3"];
                    SetColums(NbListStr, c, false, 8, true, System.Drawing.Color.White, "L", "C", System.Drawing.Color.Black, 8);
                    c = wSheet.Range["C4", "C4"];
                    SetColums("Currency", c, false, 8, true, System.Drawing.Color.White, "L", "C", System.Drawing.Color.Black, 8);
                    c = wSheet.Range["D4", "D4"];
                    SetColums(currencyCode, c, false, 8, true, System.Drawing.Color.White, "L", "C", System.Drawing.Color.Black, 8);
                    c = wSheet.Range["E3", "E3"];
                    SetColums("Market", c, false, 8, true, System.Drawing.Color.White, "L", "C", System.Drawing.Color.Black, 8);
                    c = wSheet.Range["F3", "F3"];
                    SetColums(first.MarketRemark, c, false, 8, true, System.Drawing.Color.White, "L", "C", System.Drawing.Color.Black, 8);
                    // Rows 1–5 hold the hotel header; the first room-type block starts at row 6.
                    // That row becomes the period header row that the price lookup below reads.
                    row = 6;
                    col2 = 1;
                    var KonaklamaTipleri = oteldata.Where(p => p.hotelName == hotelname.HotelName).AsEnumerable();
                    var NbList2 = KonaklamaTipleri.Select(cl => cl.boardName).GroupBy(cl => cl, (key, cl) => key).AsEnumerable();
                    // A hotel with no grouped rows takes its boards from Market 2 rows.
                    // otelboardList is seeded from Market 1 rows only while it is still empty.
                    if (NbList2.Count() == 0)
                    {
                        NbList2 = periods.Where(p => p.Market == 2).Select(p => p.Board).GroupBy(g => g, (key, g) => key).AsEnumerable();
                        if (otelboardList.Count == 0)
                            otelboardList = periods.Where(p => p.Market == 1).Select(cl => new { Board = cl.Board }).GroupBy(g => new { Board = g.Board }, (key, g) => new OtelBoard(){ BoardName = key.Board, OtelName = hotelname.HotelName }).ToList();
                    }
                    progressBarControl2.EditValue=0;
                    int countd = 0;
                    foreach (var boardName in NbList2)
                    {
                        // Only the first board name is handled; the loop breaks when it reaches a
                        // second one.
                        if (countd >= 1) break;
                        countd++;
                        col2 = 1;
                        // Records the hotel/board pair once, so the index sheet can show a board
                        // for this hotel.
                        var ot = otelboardList.FirstOrDefault(cl => cl.BoardName == boardName && cl.OtelName == hotelname.HotelName);
                        if (ot == null)
                        {
                            var otel1 = new OtelBoard();
                            otel1.BoardName = boardName;
                            otel1.OtelName = hotelname.HotelName;
                            otelboardList.Add(otel1);
                        }

                        var otels1 = oteldata.Where(cl => cl.hotelName == hotelname.HotelName).AsEnumerable().ToList();
                        // With no groups, a placeholder with an empty room type gives Rms one
                        // entry. Its periods are never read because of the roomType != "" checks.
                        if(otels1.Count==0) { 
                        var ote = new excellAcc();
                        ote.boardName = "";
                            ote.roomType = "";
                            otels1.Add(ote);
                        }
                        var Rms = otels1.Select(cl => new { roomType = cl.roomType }).GroupBy(g => new { roomType = g.roomType }, (key, g) => new { roomType = key.roomType, count = g.Count() }).AsEnumerable();
                        var periods2 = new List<excelPeriod>();
                        // Maximum counts room types times boards, although only one board is
                        // processed per hotel.
                        progressBarControl2.Properties.Maximum = Rms.Count() * NbList2.Count();
                        foreach (var roomTypeName in Rms)
                        {
                            periods2 = new List<excelPeriod>();
                            var kons = otels1.Where(p => p.roomType == roomTypeName.roomType).AsEnumerable();
                            foreach (var nc in kons )
                            {
                                if (nc.roomType != "") periods2.AddRange(nc.periods);
                            }

                            // First pass: gathers every room type's distinct (begin, end, release)
                            // periods into totalPeriod before any block is written. Every
                            // room-type block therefore has the same columns.
                            var totalPeriod3 = periods2.GroupBy(g => new
                            {
                                beginDate = g.beginDate,
                                endDate = g.endDate,
                                Release = g.Release
                            }, (key, g) => new Periods()
                            {
                                beginDate = key.beginDate,
                                endDate = key.endDate,
                                spoId = 0,
                                staytype = "",
                                Release = key.Release
                            }).AsEnumerable();
                            foreach (var item in totalPeriod3)
                            {
                                // Duplicates are found by begin and end date only. If two entries
                                // share dates but differ in Release, the first one kept wins.
                                Periods tp = totalPeriod.Where(p => p.beginDate == item.beginDate && p.endDate == item.endDate).FirstOrDefault();
                                if (tp == null) totalPeriod.Add(item);
                            }

                        }

                        // Second pass: writes one block per room type, with one row for each
                        // accommodation string.
                        foreach (var roomTypeName in Rms)
                        {
                            periods2 = new List<excelPeriod>();
                            progressBarControl2.PerformStep();
                            progressBarControl2.Refresh();
                            progressBarControl2.Update();
                            textEdit1.Text = hotelname.HotelName + "/" + roomTypeName.roomType;
                            col2 = 2;
                            var kons = otels1.Where(p => p.roomType == roomTypeName.roomType).AsEnumerable();
                            foreach (var nc in kons )
                            {
                                if (nc.roomType != "") periods2.AddRange(nc.periods);
                            }


                            // Distinct accommodation strings for this room type, in first-seen
                            // order; each becomes one grid row.
                            totalKonaklama = periods2.Select(cl => new { accStr = cl.accStr }).GroupBy(g => new { accStr = g.accStr }, (key, g) => new KonaklamaTipi { accStr = key.accStr, order = 99 }).ToList();
                            // Block layout: startRow holds "Period" and the date headers, the next
                            // row the room type, the next the currency/board codes. Prices begin
                            // at startRow + 4.
                            int startRow = row;
                            c = wSheet.Range["A" + row.ToString(), "A" + row.ToString()];
                            SetColums("Period", c, false, 8, true, System.Drawing.Color.White, "L", "C", System.Drawing.Color.Black, 8);
                            row++;
                            c = wSheet.Range["A" + row.ToString(), "A" + row.ToString()];
                            SetColums(roomTypeName.roomType, c, false, 8, true, System.Drawing.Color.Wheat, "L", "C", System.Drawing.Color.Black, roomTypeName.roomType.Length);
                            c.WrapText = true;
                            row++;
                            c = wSheet.Range["A" + row.ToString(), "A" + row.ToString()];
                            SetColums(BelteTixMain.currencyList.Where(p => p.RecId == otel.Agency.LocalCurrency).FirstOrDefault().CurencyCode + "/" + NbListStrStr, c, false, 10, true, System.Drawing.Color.White, "L", "C", System.Drawing.Color.Black, 8);
                            row++;
                            row++;
                            col2++;
                            col2++;
                            cXFormat = 0;
                            int zt = -1;
                            // Sized larger than the grid. Excel writes only the top-left part that
                            // fits the target range, so the extra rows and columns are ignored.
                            object[,] objects = new object[totalKonaklama.Count + 3, totalPeriod.Count() + 5];
                            keys = new List<string>();
                            foreach (var card in totalPeriod)
                                keys.Add(card.Release.GetValueOrDefault().ToString());

                            int dey = 0;

                            // Three header rows fill startRow..startRow+2 from column B. Only the
                            // first row carries "begin-\r\nend" text; the third stays null.
                            object[,] values = new object[3, totalPeriod.Count()];
                            int ww =0;
                            foreach (var av in totalPeriod)
                            {
                                values[0, ww] = string.Format("{0}-\r\n{1}", Convert.ToDateTime(av.beginDate).ToShortDateString(), Convert.ToDateTime(av.endDate).ToShortDateString());
                                values[1, ww] = "";
                                ww++;
                                col2++;
                            }

                            Microsoft.Office.Interop.Excel.Range y = wSheet.Cells[startRow, 2];

                            // The header range ends at column totalPeriod.Count + 1, one column
                            // per period starting at B.
                            Microsoft.Office.Interop.Excel.Range r = wSheet.Cells[startRow + 2, totalPeriod.Count() + 1];

                            c = wSheet.Range[y, r];

                            y.Interior.Color = Color.Gray;
                            r.Interior.Color = Color.Green;
                            // Text format keeps Excel from turning the date-range strings into
                            // dates or numbers.
                            c.NumberFormat = "@";
                            c.Borders.Color = System.Drawing.Color.Black;
                            c.Font.Size = 8;
                            c.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
                            c.VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;
                            c.WrapText = false;
                            c.NumberFormat = "@";
                            // Fills the whole header range white after the corner cells were
                            // coloured.
                            c.Interior.Color = System.Drawing.Color.White;
                            c.Value2 = values;

                            col2 = 4;

                            foreach (KonaklamaTipi s in totalKonaklama)
                            {
                                while (wSheet.Cells[row, 1].Value2 != null) row++;

                                var pays = kons.Where(p => p.accStr == s.accStr).ToList();


                                // zt and cXFormat both start at row 0 of objects and advance
                                // together, so the label in column 0 and its prices share one row.
                                zt++;
                                objects[zt, 0] = s.accStr;
                                col2 = 2;
                                bool zFillCorrect = false;
                                day = 0;
                                

                                // Walks row 6's period headers from column B until an empty cell.
                                // Row 6 holds the first block's headers, and every block shares
                                // the same columns. For each header the price is looked up, or "0"
                                // is written when there is none.
                                while (wSheet.Cells[6, col2].Value2 != null)
                                {
                                    if (wSheet.Cells[6, col2].Value2 != null)
                                    {
                                        excelPeriod fill = null;
                                        // Splits the header on '-' to get the begin and end dates
                                        // back; Trim removes the line break.
                                        DateTime? begTmp = Convert.ToDateTime(wSheet.Cells[6, col2].Value2.ToString().Split('-')[0].ToString().Trim());
                                        DateTime? endTmp = Convert.ToDateTime(wSheet.Cells[6, col2].Value2.ToString().Split('-')[1].ToString().Trim());
                                        // Matches by both dates and the accommodation string
                                        // within this room type; if several groups match, the
                                        // first is used.
                                        fill = periods2.Where(p => p.beginDate == begTmp && p.endDate == endTmp && p.accStr == s.accStr).FirstOrDefault();
                                        if (fill == null)
                                        {
                                            objects[cXFormat, col2 - 1] = "0";
                                            col2++;
                                            day ++;
                                        }
                                        else
                                        {

                                            // objects column is col2 − 1 because the grid starts
                                            // at column A. Column B (col2 = 2) is index 1, with
                                            // the label at index 0.
                                            objects[cXFormat, col2 - 1] = fill.price;
                                            if (!zFillCorrect) zFillCorrect = true;
                                            col2++;
                                            day ++;
                                        }
                                    }
                                }
                                day = 0;
                                cXFormat++;
                                zFillCorrect = true;
                            }

                            dey = 3;

                            Microsoft.Office.Interop.Excel.Range fre, frm, gffr;

                            // The grid covers one row per accommodation string and columns A
                            // through the last period column.
                            fre = wSheet.Cells[row, 1];
                            frm = wSheet.Cells[row + totalKonaklama.Count() - 1, totalPeriod.Count() + 1];
                            gffr = wSheet.Range[fre, frm];
                            // Two decimals with thousands separators, e.g. 1234.5 shows as
                            // 1,234.50.
                            gffr.NumberFormat = "#,##0.00";
                            gffr.Borders.Color = System.Drawing.Color.Black;
                            gffr.Font.Size = 8;
                            gffr.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                            gffr.VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;
                            gffr.WrapText = false;
                            gffr.NumberFormat = "#,##0.00";
                            gffr.Value2 = objects;
                            // Next block start is row + count + 2, one row less when per-person is
                            // unticked. From row 10 with 3 strings that gives 15 when ticked and
                            // 14 when unticked.
                            if (!PerPersoncheckEdit1.Checked) row--;
                            col2 = 1;
                            row += totalKonaklama.Count();
                            row++;
                            row++;
                        }
                    }
                    col = 4;
                    col = 2;
                    row++;
                    // An exception is shown and the packets are skipped for this hotel. A successful
                    // call, with or without results, ends the loop, and any rows returned are tagged
                    // with this hotel's name.
                    while (true)
                    {
                        try
                        {
                            for (t = 0; t < 3; t++)
                            {
                                // Duplicates are removed from OperatorId in place before each
                                // call.
                                OperatorId = OperatorId.GroupBy(o => o).Select(v => v.Key).ToList();
                                var kur = BelteTixMain.rClient.GetContractExcelCatalogPacketDetail(HotelId, SeasonId, OperatorId, radioGroup1.SelectedIndex, Convert.ToDateTime(dateEdit1.DateTime));
                                if (kur.Count > 0)
                                {
                                    // Each returned row is tagged with the hotel name found for
                                    // HotelId.
                                    kur.ForEach(ca => ca.HotelName = BelteTixMain.hotelList.FirstOrDefault(f => f.RecId == HotelId).HotelName);
                                    list.AddRange(kur);
                                    break;
                                }
                                break;
                            }
                        }
                        catch (Exception ex)
                        {
                            XtraMessageBox.Show(ex.Message);
                            break;
                        }
                        break;
                    }
                    // Every column is 10 wide and column A is 30 wide. Column B up to the last
                    // used row gets text format.
                    wSheet.Cells.ColumnWidth = 10;
                    wSheet.Cells[1, 1].ColumnWidth = 30;
                    c = wSheet.Range["A1", "A" + row.ToString()];
                    c.HorizontalAlignment = XlHAlign.xlHAlignLeft;
                    c = wSheet.Range["B1", "B" + row.ToString()];
                    c.NumberFormat = "@";

                    // Adds a new sheet before the one just filled. Excel makes it active, so the
                    // next hotel fills it; after the last hotel it becomes the index.
                    wBook.Worksheets.Add(wSheet, Type.Missing, Type.Missing, Type.Missing);
                    wSheet = (Microsoft.Office.Interop.Excel.Worksheet)app.ActiveSheet;
                }


                // The last added blank sheet becomes the index sheet that every hotel sheet links
                // to.
                wSheet = (Microsoft.Office.Interop.Excel.Worksheet)app.ActiveSheet;
                wSheet.Cells.Borders.Color = System.Drawing.Color.White;
                wSheet.Name = "Index";

                // The sheet added here keeps a default name and is deleted by the cleanup loop
                // below.
                wBook.Worksheets.Add(wSheet, Type.Missing, Type.Missing, Type.Missing);
                c = wSheet.Range["A1", "Z1"];
                // A short row 1 and a narrow column A give the index a small top and left margin.
                c.Rows.RowHeight = 7;
                c = wSheet.Range["A1", "A1"];
                c.Columns.ColumnWidth = 1;
                c = wSheet.Range["G2", "M3"];
                SetColums("INDEX PAGE", c, true, 17, true, System.Drawing.Color.DimGray, "C", "C", System.Drawing.Color.White, 10);
                c = wSheet.Range["R3", "R3"];
                SetColums(DateTime.Today.ToShortDateString(), c, false, 9, false, System.Drawing.Color.White, "L", "C", System.Drawing.Color.Black, 10);
                c.Borders.Color = System.Drawing.Color.White;

                // Each subregion's hotel list starts at row 7, below the row-5 subregion headings.
                row = 7;
                var hotelsLists = products.Select(p => p.HotelName).AsEnumerable();
                var hotLists = BelteTixMain.hotelList.Where(p => hotelsLists.Contains(p.HotelName)).AsEnumerable();
                // Pairs each hotel with its region's SubRegionId, one entry per pair, ordered by
                // that id.
                var Bolgeler = hotLists.Select(cl => new { Region = cl.Region, RegionId = cl.Region1.SubRegionId, HotelName = cl.HotelName })
                            .GroupBy(g => new
                            {
                                RegionId = g.RegionId,
                                HotelName = g.HotelName
                            }, (key, g) => new { SubRegionId = key.RegionId, HotelName = key.HotelName }).OrderBy(p => p.SubRegionId).ToList().AsEnumerable();
                // The subregions come out in SubregionList's own order, limited to those that have
                // at least one exported hotel.
                var subregions = BelteTixMain.SubregionList.Where(p => Bolgeler.Select(bl => bl.SubRegionId).ToList().Contains(p.RecId));
                // Each subregion uses four column indexes from i: category, board and linked hotel
                // name, plus a blank white spacer. i then advances by four.
                i = 66;
                foreach (var bb in subregions)
                {
                    textEdit1.Text = bb.Remark;
                    row = 7;
                    c = wSheet.Range[GetColumn((byte)i) + @"5", GetColumn((byte)(i + 2)) + @"5"];
                    SetColums(bb.Remark, c, true, 8, true, System.Drawing.Color.DimGray, "C", "C", System.Drawing.Color.White, 10);
                    c = wSheet.Range[GetColumn((byte)(i + 3)) + @"5", GetColumn((byte)(i + 3)) + @"5"];
                    SetColums("", c, true, 8, false, System.Drawing.Color.White, "C", "C", System.Drawing.Color.White, 1);
                    c.Borders.Color = System.Drawing.Color.White;
                    var firsth = Bolgeler.Where(p => p.SubRegionId == bb.RecId).AsEnumerable();
                    foreach (var nfi in firsth)
                    {
                        var otel = BelteTixMain.hotelList.Where(p => p.HotelName == nfi.HotelName).FirstOrDefault();
                        var HotelCategory = BelteTixMain.HotelCategoryList.Where(p => p.RecId == otel.HotelCategoryId).FirstOrDefault();
                        textEdit1.Text = otel.HotelName;
                        // Seeds the hotel/board pairs from Market 1 rows if no hotel loop added
                        // any.
                        if (otelboardList.Count == 0)
                            otelboardList = periods.Where(p => p.Market == 1).Select(cl => new { Board = cl.Board }).GroupBy(g => new { Board = g.Board }, (key, g) => new OtelBoard() { BoardName = key.Board, OtelName = nfi.HotelName }).ToList();
                        
                        // Uses the first recorded board for this hotel. If no matching board
                        // exists, the cell is left empty.
                        var otelboard = otelboardList.Where(p => p.OtelName == nfi.HotelName).FirstOrDefault();
                        c = wSheet.Range[GetColumn((byte)i).ToString() + row.ToString(), GetColumn((byte)i).ToString() + row.ToString()];
                        SetColums(HotelCategory.Code, c, false, 8, true, System.Drawing.Color.White, "L", "C", System.Drawing.Color.Black, 3);
                        c = wSheet.Range[GetColumn((byte)(i + 1)) + row.ToString(), GetColumn((byte)(i + 1)) + row.ToString()];
                        var board = BelteTixMain.BoardList.Where(p => p.Remark == otelboard.BoardName).FirstOrDefault();
                        SetColums(board != null ? board.Code : "", c, false, 8, true, System.Drawing.Color.White, "L", "C", System.Drawing.Color.Black, 3);
                        c = wSheet.Range[GetColumn((byte)(i + 2)) + row.ToString(), GetColumn((byte)(i + 2)) + row.ToString()];
                        SetColums(nfi.HotelName, c, false, 8, true, System.Drawing.Color.White, "L", "C", System.Drawing.Color.Black, 25);
                        // The link target uses the hotel code, the same name the hotel's sheet was
                        // given.
                        wSheet.Hyperlinks.Add(c, "", otel.HotelCode + @"!A1", otel.HotelCode, nfi.HotelName);

                        c.Font.Size = 8;
                        row++;
                    }
                    i++;
                    i++;
                    i++;
                    i++;
                }

                // Deletes leftover default-named sheets, whose names contain "Sayfa" or "Sheet",
                // including the one added next to the index.
                foreach (Microsoft.Office.Interop.Excel.Worksheet item in wBook.Worksheets)
                {
                    if (item.Name.Contains("Sayfa") || item.Name.Contains("Sheet"))
                        item.Delete();
                }
                // Hides and resets both progress bars, then shows Excel. The workbook is left open
                // and unsaved.
                progressBarControl1.Visible = false;
                progressBarControl1.Properties.Maximum = 0;
                progressBarControl1.Properties.Minimum = 0;
                progressBarControl1.Properties.Step = 1;
                progressBarControl2.Visible = false;
                progressBarControl2.Properties.Maximum = 0;
                progressBarControl2.Properties.Minimum = 0;
                progressBarControl2.Properties.Step = 1;
                app.Visible = true;
            }
        }
    }
}
