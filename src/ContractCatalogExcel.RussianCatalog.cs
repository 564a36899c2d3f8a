using DevExpress.XtraEditors;
using Microsoft.Office.Interop.Excel;
using BelteTix.Data;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using Region = BelteTix.Data.Region;

namespace BelteTix
{
    public partial class ContractCatalogExcel : XtraForm
    {
        /// <summary>
        /// Fills a new Excel workbook for the given hotel ids, operator ids, season id, currency id
        /// and buysale flag, and all layout work runs only when comboBoxEdit1 has index 6. Data is
        /// fetched once at the start, grouped into excellAccList, then written hotel by hotel. The
        /// Index sheet is filled last, because its hyperlinks target the HotelCode names given to
        /// the hotel sheets in the loop.
        /// </summary>
        private void FormatRus(List<int> hotel, List<int> opList, int season, int curr, short buysale)
        {
            GC.Collect();
            // The tour date range for the query comes from the two date editors, and a null
            // EditValue becomes DateTime.MinValue through Convert.ToDateTime.
            DateTime date1 = Convert.ToDateTime(this.TourDateBegin.EditValue);
            DateTime date2 = Convert.ToDateTime(this.TourDateEnd.EditValue);
            string seasonRemark = BelteTixMain.SeasonList.FirstOrDefault(p => p.RecId == season).Remark;
            // Starts as an empty list, and each call in the retry loop replaces it with that
            // call's result.
            List<SpoExcelObject> spoExcelObjectList = new List<SpoExcelObject>();
            // Any exception is shown and ends the export. A call that succeeds leaves the loop even
            // if it returns nothing after three tries.
            while (true)
            {
                try
                {
                    // Makes up to three calls, each one replacing the previous result, and stops
                    // early at the first non-empty list.
                    for (int index = 0; index < 3; ++index)
                    {
                        // A -1 is added to a copy of the hotel list, so the caller's list is left
                        // as it is.
                        var hotelIds = new List<int>(hotel) { -1 };
                        // The two date arguments after buysale are both today when checkEdit4 is
                        // checked, and new DateTime(1, 1, 1) otherwise, which equals
                        // DateTime.MinValue. RecBegin and RecEnd are passed from the form as they
                        // are.
                        spoExcelObjectList = BelteTixMain.rClient.GetContractExcel(date1, date2, hotelIds, opList, season, curr, buysale, checkEdit4.Checked ? DateTime.Today : new DateTime(1, 1, 1), checkEdit4.Checked ? DateTime.Today : new DateTime(1, 1, 1), RecBegin, RecEnd);
                        if (spoExcelObjectList.Count > 0)
                            break;
                    }
                }
                catch (Exception ex)
                {
                    // Shows the exception text, and the return that follows means no Excel
                    // instance is started when the fetch fails.
                    XtraMessageBox.Show(ex.Message);
                    return;
                }
                // Reached once the retries end without an exception, so the outer while loop body
                // runs only once on every path.
                break;
            }
            // Missing.Value fills the optional COM parameter of Workbooks.Add.
            object missing = Missing.Value;
            // Starts a separate Excel process through COM, and it stays hidden until Visible is
            // set at the end of the method.
            Microsoft.Office.Interop.Excel.Application excelApp = new Microsoft.Office.Interop.Excel.Application();
            Microsoft.Office.Interop.Excel.Workbook Wbook = excelApp.Workbooks.Add(missing);
            Microsoft.Office.Interop.Excel.Sheets excelSheets = Wbook.Worksheets;
            // Excel collections are one-based, so index 1 is the new workbook's first sheet, and
            // it becomes the first hotel's sheet.
            Microsoft.Office.Interop.Excel.Worksheet Wsheet = (Microsoft.Office.Interop.Excel.Worksheet)excelSheets[1];
            // The hotel progress bar is shown here, before its Maximum and Step are set for the
            // hotel loop below.
            this.progressBarControl1.Visible = true;
            this.progressBarControl1.Properties.Minimum = 0;
            this.progressBarControl1.Properties.Step = 0;
            // Only format index 6 builds the catalog; for any other index the method ends here
            // with the workbook unfilled and Excel not made visible.
            if (this.comboBoxEdit1.SelectedIndex == 6)
            {
                // rowOptions is a fixed string, so every rowOptions.Contains("1") test below is
                // true, and the per-person row is always written before PerPersoncheckEdit1
                // decides whether to delete it.
                string rowOptions = "1,2";
                // otelBoardList pairs a hotel name with a board name. The board loop adds at most
                // one entry per hotel, and the Index sheet reads the first entry per hotel to show
                // a board code.
                List<OtelBoard> otelBoardList = new List<OtelBoard>();
                // excellAccList holds one entry per distinct hotel name, accommodation string,
                // room type, board and currency, each carrying the price periods of the contract
                // rows that match those five keys.
                List<excellAcc> excellAccList = new List<excellAcc>();
                Microsoft.Office.Interop.Excel.Range range;
                foreach (SpoExcelObject spoExcelObject in spoExcelObjectList)
                {
                    // acc is the accommodation label looked up from the adult count, and it stays
                    // empty when StdFam is negative, since neither branch below then runs.
                    string acc = string.Empty;
                    // StdFam 0 reads the label from AdultTypeList and a positive StdFam reads it
                    // from FamAdultTypeList. Both lists are indexed by Adult - 1, so Adult 2 reads
                    // element 1.
                    if (spoExcelObject.StdFam == 0)
                    {
                        // A row with zero adults shows a message naming its hotel, and the break
                        // then leaves the whole foreach, so that row and every row after it stay
                        // out of excellAccList.
                        if (spoExcelObject.Adult == 0)
                        {
                            XtraMessageBox.Show("Kontrat Yetişkin Sayısı 0 Girilmiş\r\n" + spoExcelObject.HotelName);
                            break;
                        }
                        acc = BelteTixMain.AdultTypeList[Convert.ToInt32(spoExcelObject.Adult - 1)].Remark;
                    }
                    if (spoExcelObject.StdFam > 0)
                    {
                        // Same zero-adult check as in the StdFam 0 branch, done before the family
                        // list is indexed.
                        if (spoExcelObject.Adult == 0)
                        {
                            XtraMessageBox.Show("Kontrat Yetişkin Sayısı 0 Girilmiş\r\n" + spoExcelObject.HotelName);
                            break;
                        }
                        acc = BelteTixMain.FamAdultTypeList[Convert.ToInt32(spoExcelObject.Adult - 1)].Remark;
                    }
                    string childText = string.Empty;
                    // Child gives the number of Child{n}Begin and Child{n}End property pairs read
                    // by reflection, from n = 1 up to Child, and a Child of 0 adds no age bands.
                    for (int index = 1; index <= spoExcelObject.Child; ++index)
                    {
                        PropertyInfo beginProperty = spoExcelObject.GetType().GetProperty(string.Format("Child{0}Begin", index));
                        PropertyInfo endProperty = spoExcelObject.GetType().GetProperty(string.Format("Child{0}End", index));
                        // Each child adds an age band with .99 appended to its upper bound, so
                        // bounds 2 and 11 give (2-11.99).
                        childText += string.Format("({0}-{1})", beginProperty.GetValue(spoExcelObject, null), endProperty.GetValue(spoExcelObject, null)?.ToString() + ".99");
                    }
                    // The child part is prefixed only when at least one band was built. For acc
                    // DBL with two children aged 0-1 and 2-11, accStr becomes
                    // DBL+2CHD(0-1.99)(2-11.99), while a row without children keeps acc alone.
                    if (!string.IsNullOrEmpty(childText))
                        childText = string.Format("+{0}CHD{1}", spoExcelObject.Child.ToString(), childText);
                    string accStr = acc + childText;
                    // Looks for an existing entry with the same five keys, so rows that differ
                    // only in dates or contract id share one entry and add their periods to it.
                    excellAcc accEntry = excellAccList.Where(cl => cl.hotelName == spoExcelObject.HotelName && cl.accStr == accStr && cl.roomType == spoExcelObject.RoomType && cl.boardName == spoExcelObject.Board && cl.currId == spoExcelObject.CurrencyId).FirstOrDefault();
                    if (accEntry == null)
                    {
                        // A new entry starts with an empty periods list, so every entry in
                        // excellAccList can have periods appended and enumerated without a null
                        // check.
                        accEntry = new excellAcc();
                        accEntry.hotelName = spoExcelObject.HotelName;
                        accEntry.roomType = spoExcelObject.RoomType;
                        accEntry.boardName = spoExcelObject.Board;
                        accEntry.accStr = accStr;
                        accEntry.currId = spoExcelObject.CurrencyId;
                        accEntry.periods = new List<excelPeriod>();
                        excellAccList.Add(accEntry);
                    }
                    // One period per contract row, carrying its contract id, stay type and sale
                    // dates. SaleDateBegin and SaleDateEnd go through Convert.ToDateTime, which
                    // turns a null into DateTime.MinValue.
                    excelPeriod periodEntry = new excelPeriod()
                    {
                        beginDate = spoExcelObject.BeginDate,
                        endDate = spoExcelObject.EndDate,
                        accStr = accStr,
                        spoId = spoExcelObject.RecId,
                        staytype = spoExcelObject.StayType,
                        SaleDateBegin = Convert.ToDateTime(spoExcelObject.SalesDateBegin),
                        SaleDateEnd = Convert.ToDateTime(spoExcelObject.SalesDateEnd)
                    };
                    // day counts both end dates, so 1 June to 10 June is a span of 9 days and is
                    // stored as 10.
                    TimeSpan timeSpan = spoExcelObject.EndDate - spoExcelObject.BeginDate;
                    short days = (short)timeSpan.Days;
                    periodEntry.day = days + 1;
                    periodEntry.Avg = 0.0;
                    // A null multiplier is stored as 0, and quota and release are copied as they
                    // are for the allotment and release rows.
                    periodEntry.Multiplayer = spoExcelObject.Multiplier.GetValueOrDefault();
                    periodEntry.Quata = spoExcelObject.Quota;
                    periodEntry.Release = spoExcelObject.Release;
                    // The base price is BasicRoomPrice × Multiplier + Value, with nulls read as 0.
                    // For example, 40 × 1.5 + 5 gives 65.
                    double? price = spoExcelObject.BasicRoomPrice.GetValueOrDefault() * spoExcelObject.Multiplier.GetValueOrDefault() + spoExcelObject.Value.GetValueOrDefault();
                    // Passing the double through decimal keeps at most 15 significant digits,
                    // which trims binary tails such as 65.00000000000001 before rounding.
                    price = Convert.ToDouble(Convert.ToDecimal(price));
                    // A positive RoomPriceRP replaces the computed price with RoomPriceRP plus
                    // ValueRP, so BasicRoomPrice and Multiplier then play no part in the price
                    // cell.
                    if (spoExcelObject.RoomPriceRP > 0.0)
                        price = spoExcelObject.RoomPriceRP + spoExcelObject.ValueRP.GetValueOrDefault();
                    // RoundType 0 keeps the price, 1 rounds up, 2 rounds down and 3 rounds halves
                    // away from zero, so 65.5 becomes 65.5, 66, 65 and 66 in turn. Other RoundType
                    // values leave price unassigned by these four branches.
                    if (spoExcelObject.RoundType == 0)
                        periodEntry.price = price;
                    if (spoExcelObject.RoundType == 1)
                        periodEntry.price = Math.Ceiling(price.Value);
                    if (spoExcelObject.RoundType == 2)
                        periodEntry.price = Math.Floor(price.Value);
                    if (spoExcelObject.RoundType == 3)
                        periodEntry.price = Math.Round(price.Value, MidpointRounding.AwayFromZero);
                    // The chosen price is trimmed through decimal once more, in the same way as
                    // the base price.
                    periodEntry.price = Convert.ToDouble(Convert.ToDecimal(periodEntry.price));
                    // BasicRoomPrice is kept on its own for the per-person row, which shows it
                    // without multiplier, Value or rounding.
                    periodEntry.BasicRoomPrice = spoExcelObject.BasicRoomPrice;
                    accEntry.periods.Add(periodEntry);
                }
                // Each entry's periods end up sorted by endDate. Because OrderBy is stable,
                // periods that share an endDate keep the beginDate order from the first sort.
                foreach (excellAcc accEntry in excellAccList)
                    accEntry.periods = accEntry.periods.OrderBy(cl => cl.beginDate).OrderBy(cl => cl.endDate).ToList();
                // collection holds the distinct hotel names in the order each first appears in the
                // contract rows. It is lazy, so Count, the hotel loop and the Index page each
                // enumerate it again.
                var collection = spoExcelObjectList.GroupBy(cl => new
                {
                    HotelName = cl.HotelName
                }).Select(g => new
                {
                    HotelName = g.Key.HotelName
                }).AsEnumerable();
                // Bar 1 steps once per hotel up to the hotel count. Bar 2 steps once per room type
                // and is reset for each hotel below.
                this.progressBarControl1.Visible = true;
                this.progressBarControl1.Properties.Maximum = collection.Count();
                this.progressBarControl1.Properties.Minimum = 0;
                this.progressBarControl1.Properties.Step = 1;
                this.progressBarControl2.Visible = true;
                this.progressBarControl2.Properties.Minimum = 0;
                this.progressBarControl2.Properties.Step = 1;
                // hotelId carries the current hotel's RecId into the packet query further down.
                int hotelId = 0;
                foreach (var hotelGroup in collection)
                {
                    this.progressBarControl1.PerformStep();
                    this.progressBarControl1.Refresh();
                    this.progressBarControl1.Update();
                    // rowIndex is the row cursor for this hotel's whole sheet. colIndex is reset
                    // at the start of each block.
                    int rowIndex = 1;
                    int colIndex = 1;
                    // The Hotel record is matched by name. Its RecId, category, region, sub-region
                    // and HotelCode feed the query, the header cells and the sheet name.
                    Hotel otel = BelteTixMain.hotelList.FirstOrDefault(p => p.HotelName == hotelGroup.HotelName);
                    // firstSpo is the first contract row for this hotel, and its MarketRemark and
                    // Remark stand for the whole sheet.
                    SpoExcelObject firstSpo = spoExcelObjectList.FirstOrDefault(p => p.HotelName == hotelGroup.HotelName);
                    hotelId = otel.RecId;
                    // Category, region and sub-region records are looked up by the ids held on the
                    // Hotel record.
                    HotelCategory hotelCategory = BelteTixMain.HotelCategoryList.FirstOrDefault(p => p.RecId == otel.HotelCategoryId);
                    Region region = BelteTixMain.regionList.FirstOrDefault(p => p.RecId == otel.RegionId);
                    SubRegion subRegion = BelteTixMain.SubregionList.FirstOrDefault(p => p.RecId == otel.SubRegionId);
                    string marketRemark = firstSpo.MarketRemark ?? "";
                    string remark = firstSpo.Remark ?? "";
                    // Giving every cell white borders makes the sheet look blank, so only the
                    // ranges later given black borders show lines.
                    Wsheet.Cells.Borders.Color = Color.White;
                    // The sheet is named with the hotel code. The Index sheet builds its
                    // hyperlinks as HotelCode!A1, so the two must stay in step.
                    Wsheet.Name = otel.HotelCode;
                    range = Wsheet.get_Range("A1", "A1");
                    SetColums("INDEX", range, false, 10, true, Color.White, "L", "C", Color.Blue, 15);
                    // A1 links to Index!A1, a sheet named only after all hotel sheets are built.
                    // Excel resolves the subaddress when the link is clicked, so the target only
                    // has to exist by then.
                    string indexLink = "Index!A1";
                    Wsheet.Hyperlinks.Add(range, string.Empty, indexLink, "INDEX", "INDEX");
                    range = Wsheet.get_Range("A2", "A2");
                    // A2 shows Title2 of the first entry in companyList.
                    SetColums(BelteTixMain.companyList.FirstOrDefault().Title2, range, false, 10, true, Color.White, "L", "C", Color.Black, 10);
                    // The hotel name spans B1:K1.
                    range = Wsheet.get_Range("B1", "K1");
                    SetColums(hotelGroup.HotelName, range, true, 15, true, Color.White, "C", "C", Color.Black, 60);
                    // With showMarket checked, the market remark goes into M1:N1 and the contract
                    // remark into H2:M2. Otherwise only the Market label is written, in L1:M1,
                    // marketRemark is not shown, and the remark uses the narrower H2:K2.
                    if (this.showMarket.Checked)
                    {
                        range = Wsheet.get_Range("L1", "L1");
                        SetColums("Market", range, true, 10, true, Color.White, "L", "C", Color.Black, 20);
                        range = Wsheet.get_Range("M1", "N1");
                        SetColums(marketRemark, range, true, 10, true, Color.White, "L", "C", Color.Black, 20);
                        range = Wsheet.get_Range("H2", "M2");
                    }
                    else
                    {
                        range = Wsheet.get_Range("L1", "M1");
                        SetColums("Market", range, true, 10, true, Color.White, "L", "C", Color.Black, 20);
                        range = Wsheet.get_Range("H2", "K2");
                    }
                    // Writes firstSpo's remark into whichever range the branch above picked, with
                    // a null remark shown as empty text.
                    SetColums((remark ?? "").ToString(), range, true, 10, true, Color.White, "L", "C", Color.Black, 20);
                    range = Wsheet.get_Range("B2", "B2");
                    SetColums("Currency", range, false, 10, true, Color.White, "L", "C", Color.Black, 8);
                    string currencyCode = "";
                    // varmi is the same first contract row as firstSpo. A null CurrencyId leaves
                    // the currency cell C2 with empty text.
                    SpoExcelObject varmi = spoExcelObjectList.FirstOrDefault(p => p.HotelName == hotelGroup.HotelName);
                    if (varmi != null)
                    {
                        if (varmi.CurrencyId.HasValue)
                            currencyCode = BelteTixMain.currencyList.FirstOrDefault(p => p.RecId == varmi.CurrencyId).CurencyCode;
                        range = Wsheet.get_Range("C2", "C2");
                        SetColums(currencyCode, range, false, 10, true, Color.White, "L", "C", Color.Black, 10);
                    }
                    // Row 2 continues with the category code in E2 and the sub-region remark in
                    // G2, each after its label.
                    range = Wsheet.get_Range("D2", "D2");
                    SetColums("Category", range, false, 10, true, Color.White, "L", "C", Color.Black, 8);
                    range = Wsheet.get_Range("E2", "E2");
                    SetColums(hotelCategory.Code, range, false, 10, true, Color.White, "L", "C", Color.Black, 10);
                    range = Wsheet.get_Range("F2", "F2");
                    SetColums("Region", range, false, 10, true, Color.White, "L", "C", Color.Black, 8);
                    range = Wsheet.get_Range("G2", "G2");
                    SetColums(subRegion.Remark, range, false, 10, true, Color.White, "L", "C", Color.Black, 10);
                    // checkEdit5 adds a line in row 3 with the Region's name in G3:H3, below the
                    // sub-region shown in G2.
                    if (this.checkEdit5.Checked)
                    {
                        range = Wsheet.get_Range("F3", "F3");
                        SetColums("Tr.Region:", range, false, 10, true, Color.White, "L", "C", Color.Black, 8);
                        range = Wsheet.get_Range("G3", "H3");
                        SetColums(region.RegionName, range, true, 10, true, Color.White, "L", "C", Color.Black, 10);
                    }
                    IEnumerable<SpoExcelObject> hotelSpos = spoExcelObjectList.Where(p => p.HotelName == hotelGroup.HotelName);
                    // codeList holds each distinct Code1, Code2 and Code3 triple of this hotel's
                    // rows, with nulls read as empty strings.
                    var codeList = hotelSpos.GroupBy(cl => new
                    {
                        Code1 = cl.Code1,
                        Code2 = cl.Code2,
                        Code3 = cl.Code3
                    }).Select(g => new
                    {
                        c1 = g.Key.Code1 ?? "",
                        c2 = g.Key.Code2 ?? "",
                        c3 = g.Key.Code3 ?? ""
                    }).ToList();
                    // When checkEdit1 is checked, the Code1 label takes L1:M1, the same cells the
                    // Market label was written to above, and the joined codes go under it in
                    // L2:M2.
                    range = Wsheet.get_Range("L1", "M1");
                    if (this.checkEdit1.Checked)
                        SetColums("Code1", range, true, 10, true, Color.White, "L", "C", Color.Black, 20);
                    if (this.checkEdit1.Checked)
                    {
                        string code1 = "";
                        // Each triple adds its Code1 followed by a comma, so a code repeats when
                        // the other codes differ: triples (A,X,Z) and (A,Y,Z) give A,A, in the
                        // cell.
                        codeList.ForEach(c => code1 = code1 + c.c1 + ",");
                        range = Wsheet.get_Range("L2", "M2");
                        SetColums(code1, range, true, 10, true, Color.White, "L", "C", Color.Black, 20);
                    }
                    // Code2 and Code3 follow the same pattern in N1:O2 and P1:Q2, under checkEdit2
                    // and checkEdit3.
                    range = Wsheet.get_Range("N1", "O1");
                    if (this.checkEdit2.Checked)
                        SetColums("Code2", range, true, 10, true, Color.White, "L", "C", Color.Black, 20);
                    if (this.checkEdit2.Checked)
                    {
                        string code2 = "";
                        codeList.ForEach(c => code2 = code2 + c.c2 + ",");
                        range = Wsheet.get_Range("N2", "O2");
                        SetColums(code2, range, true, 10, true, Color.White, "L", "C", Color.Black, 20);
                    }
                    range = Wsheet.get_Range("P1", "Q1");
                    if (this.checkEdit3.Checked)
                        SetColums("Code3", range, true, 10, true, Color.White, "L", "C", Color.Black, 20);
                    if (this.checkEdit3.Checked)
                    {
                        string code3 = "";
                        codeList.ForEach(c => code3 = code3 + c.c3 + ",");
                        range = Wsheet.get_Range("P2", "Q2");
                        SetColums(code3, range, true, 10, true, Color.White, "L", "C", Color.Black, 20);
                    }
                    // Selecting B3 and setting FreezePanes keeps rows 1 and 2 and column A in view
                    // while scrolling. It acts on the active window, so it needs this sheet to be
                    // active, which holds because each sheet added below is activated when added.
                    range = (Microsoft.Office.Interop.Excel.Range)Wsheet.Cells[3, 2];
                    range.Select();
                    range.Activate();
                    range.Application.ActiveWindow.FreezePanes = true;
                    // rowIndex moves from 1 to 3, the first row under the two header rows, and the
                    // price blocks are placed from here down.
                    rowIndex++;
                    rowIndex++;
                    colIndex = 1;
                    // Board names come from this hotel's accommodation entries, in first-seen
                    // order.
                    IEnumerable<excellAcc> hotelAccs = excellAccList.Where(cl => cl.hotelName == hotelGroup.HotelName).AsEnumerable();
                    IEnumerable<string> boardNames = hotelAccs.GroupBy(cl => cl.boardName).Select(cl => cl.Key).AsEnumerable();
                    // No entry exists for a hotel when the zero-adult check stopped the grouping
                    // before its rows. The boards are then taken straight from the contract rows,
                    // and otelBoardList is seeded from them if it is still empty.
                    if (boardNames.Count() == 0)
                    {
                        boardNames = spoExcelObjectList.Where(cl => cl.HotelName == hotelGroup.HotelName).GroupBy(c => c.Board).Select(g => g.Key).AsEnumerable();
                        if (otelBoardList.Count == 0)
                            otelBoardList = spoExcelObjectList.Where(cl => cl.HotelName == hotelGroup.HotelName).GroupBy(cl => new
                            {
                                Board = cl.Board
                            }).Select(cl => new OtelBoard()
                            {
                                BoardName = cl.Key.Board,
                                OtelName = hotelGroup.HotelName
                            }).ToList();
                    }
                    // Bar 2 restarts at 0 for each hotel.
                    this.progressBarControl2.EditValue = 0;
                    foreach (string boardName in boardNames)
                    {
                        colIndex = 1;
                        // existingBoard is looked up by hotel name only, so the first board seen
                        // for a hotel is the one kept, and later boards of the same hotel add
                        // nothing.
                        OtelBoard existingBoard = otelBoardList.FirstOrDefault(p => p.OtelName == hotelGroup.HotelName);
                        if (existingBoard == null)
                        {
                            OtelBoard newBoard = new OtelBoard();
                            newBoard.BoardName = boardName;
                            newBoard.OtelName = hotelGroup.HotelName;
                            otelBoardList.Add(newBoard);
                        }
                        // accs are this hotel's entries for the current board, across all room
                        // types and accommodation strings.
                        List<excellAcc> accs = excellAccList.Where(cl => cl.boardName == boardName && cl.hotelName == hotelGroup.HotelName).ToList();
                        // An empty list gets a placeholder with an empty room type, so the loop
                        // below still writes one block for the board. Its periods are null, which
                        // is why entries with an empty roomType are skipped wherever periods are
                        // read.
                        if (accs.Count == 0)
                        {
                            accs.Add(new excellAcc()
                            {
                                boardName = "",
                                roomType = ""
                            });
                        }
                        // The distinct room types of the board's entries, in first-seen order, and
                        // each one gets its own block of rows.
                        var roomTypes = accs.GroupBy(cl => new
                        {
                            roomType = cl.roomType
                        }).Select(g => new
                        {
                            roomType = g.Key.roomType
                        }).AsEnumerable();
                        // Bar 2's maximum is the current board's room-type count times the number
                        // of boards, and it is set again for each board.
                        this.progressBarControl2.Properties.Maximum = roomTypes.Count() * boardNames.Count();
                        foreach (var roomTypeItem in roomTypes)
                        {
                            string roomTypeName = roomTypeItem.roomType;
                            this.progressBarControl2.PerformStep();
                            this.progressBarControl2.Refresh();
                            this.progressBarControl2.Update();
                            // textEdit1 shows the hotel and room type being written, as a progress
                            // label.
                            this.textEdit1.Text = hotelGroup.HotelName + "/" + roomTypeName;
                            colIndex = 2;
                            // excellAccs are this room type's entries, one per accommodation
                            // string and currency, and their periods are pooled into
                            // excelPeriodList.
                            IEnumerable<excellAcc> excellAccs = accs.Where(p => p.roomType == roomTypeName).AsEnumerable();
                            List<excelPeriod> excelPeriodList = new List<excelPeriod>();
                            foreach (excellAcc accEntry in excellAccs)
                            {
                                if (accEntry.roomType != "")
                                    excelPeriodList.AddRange(accEntry.periods);
                            }
                            // periodGroups lists each distinct begin date, end date, contract id,
                            // stay type and sale range, in excelPeriodList order. Each group
                            // becomes one price column, so the same dates from two contracts give
                            // two columns.
                            var periodGroups = excelPeriodList.GroupBy(cl => new
                            {
                                beginDate = cl.beginDate,
                                endDate = cl.endDate,
                                spoId = cl.spoId,
                                staytype = cl.staytype,
                                SaleDateBegin = cl.SaleDateBegin,
                                SaleDateEnd = cl.SaleDateEnd
                            }).Select(g => new
                            {
                                beginDate = g.Key.beginDate,
                                endDate = g.Key.endDate,
                                spoId = g.Key.spoId,
                                staytype = g.Key.staytype,
                                SaleDateBegin = g.Key.SaleDateBegin,
                                SaleDateEnd = g.Key.SaleDateEnd
                            }).ToList();
                            // accTypes are the distinct accommodation strings, first sorted by
                            // text with order 99, then ranked in the loop below.
                            List<KonaklamaTipi> accTypes = excelPeriodList.GroupBy(cl => new
                            {
                                accStr = cl.accStr
                            }).Select(g => new KonaklamaTipi()
                            {
                                accStr = g.Key.accStr,
                                order = 99
                            }).ToList().OrderBy(p => p.accStr).ToList();
                            // Exact strings get ranks 0 to 16, and strings starting with SNG+,
                            // DBL+, TRP+ or QDLP+ get 17 to 20. SNG and 1ADL share rank 1, TRP and
                            // 2ADL share 2, and QDLP and 3ADL share 3, while anything else keeps
                            // 99.
                            foreach (KonaklamaTipi konaklamaTipi in accTypes)
                            {
                                if (konaklamaTipi.accStr == "DBL")
                                    konaklamaTipi.order = 0;
                                if (konaklamaTipi.accStr == "SNG")
                                    konaklamaTipi.order = 1;
                                if (konaklamaTipi.accStr == "TRP")
                                    konaklamaTipi.order = 2;
                                if (konaklamaTipi.accStr == "QDLP")
                                    konaklamaTipi.order = 3;
                                if (konaklamaTipi.accStr == "1ADL")
                                    konaklamaTipi.order = 1;
                                if (konaklamaTipi.accStr == "2ADL")
                                    konaklamaTipi.order = 2;
                                if (konaklamaTipi.accStr == "3ADL")
                                    konaklamaTipi.order = 3;
                                if (konaklamaTipi.accStr == "4ADL")
                                    konaklamaTipi.order = 4;
                                if (konaklamaTipi.accStr == "5ADL")
                                    konaklamaTipi.order = 5;
                                if (konaklamaTipi.accStr == "6ADL")
                                    konaklamaTipi.order = 6;
                                if (konaklamaTipi.accStr == "7ADL")
                                    konaklamaTipi.order = 7;
                                if (konaklamaTipi.accStr == "8ADL")
                                    konaklamaTipi.order = 8;
                                if (konaklamaTipi.accStr == "9ADL")
                                    konaklamaTipi.order = 9;
                                if (konaklamaTipi.accStr == "10ADL")
                                    konaklamaTipi.order = 10;
                                if (konaklamaTipi.accStr == "11ADL")
                                    konaklamaTipi.order = 11;
                                if (konaklamaTipi.accStr == "12ADL")
                                    konaklamaTipi.order = 12;
                                if (konaklamaTipi.accStr == "13ADL")
                                    konaklamaTipi.order = 13;
                                if (konaklamaTipi.accStr == "14ADL")
                                    konaklamaTipi.order = 14;
                                if (konaklamaTipi.accStr == "15ADL")
                                    konaklamaTipi.order = 15;
                                if (konaklamaTipi.accStr == "16ADL")
                                    konaklamaTipi.order = 16;
                                if (konaklamaTipi.accStr.StartsWith("SNG+"))
                                    konaklamaTipi.order = 17;
                                if (konaklamaTipi.accStr.StartsWith("DBL+"))
                                    konaklamaTipi.order = 18;
                                if (konaklamaTipi.accStr.StartsWith("TRP+"))
                                    konaklamaTipi.order = 19;
                                if (konaklamaTipi.accStr.StartsWith("QDLP+"))
                                    konaklamaTipi.order = 20;
                            }
                            // The stable sort by rank keeps text order among equal ranks. For DBL,
                            // SNG, TRP+1CHD(2-11.99) and XYZ the ranks are 0, 1, 19 and 99, and
                            // the rows come out in that order.
                            accTypes = accTypes.OrderBy(p => p.order).ToList();
                            // Moves rowIndex down to the first row whose column A cell is empty,
                            // so a new block starts below whatever earlier blocks of this sheet
                            // left in that column.
                            while (true)
                            {
                                range = Wsheet.get_Range("A" + rowIndex.ToString(), "A" + rowIndex.ToString());
                                if (range.Value2 == null)
                                    break;
                                rowIndex++;
                            }
                            // With r the row just found, the block uses r+1 and r+2 for the room
                            // type, r+3 for the board and r+4 for Per Person. The * and Avarage
                            // labels fill columns B and C over r+1 to r+3.
                            range = Wsheet.get_Range("A" + (rowIndex + 1).ToString(), "A" + (rowIndex + 2).ToString());
                            SetColums(roomTypeName, range, true, 10, true, Color.LightSkyBlue, "C", "C", Color.Black, 10);
                            range = Wsheet.get_Range("A" + (rowIndex + 3).ToString(), "A" + (rowIndex + 3).ToString());
                            SetColums(boardName, range, false, 10, false, Color.LightSkyBlue, "C", "C", Color.Black, 10);
                            if (rowOptions.Contains("1"))
                            {
                                range = Wsheet.get_Range("A" + (rowIndex + 4).ToString(), "A" + (rowIndex + 4).ToString());
                                SetColums("Per Person", range, false, 10, true, Color.White, "L", "C", Color.Blue, 10);
                            }
                            range = Wsheet.get_Range("B" + (rowIndex + 1).ToString(), "B" + (rowIndex + 3).ToString());
                            SetColums("*", range, true, 10, true, Color.White, "C", "C", Color.Red, 5);
                            range = Wsheet.get_Range("C" + (rowIndex + 1).ToString(), "C" + (rowIndex + 3).ToString());
                            SetColums("Avarage", range, true, 10, true, Color.White, "C", "C", Color.Red, 10);
                            // After these steps rowIndex is r+1, the first header row, and
                            // colIndex is 4, the first period column D.
                            rowIndex++;
                            colIndex++;
                            colIndex++;
                            // headerRow keeps the first header row. priceRow and accRow both index
                            // rows of prices and move together, with accRow starting one step
                            // behind.
                            int headerRow = 0;
                            int priceRow = 0;
                            int accRow = -1;
                            // prices maps array row 0 and column 0 onto the first price row and
                            // column A. Column 0 holds the accommodation string, 1 the multiplier,
                            // 2 the average, and 3 onward one period each.
                            object[,] prices = new object[accTypes.Count + 3, periodGroups.Count + 4];
                            List<string> dayCounts = new List<string>();
                            List<int> releases = new List<int>();
                            // total adds up price times days for one row and is reset after each
                            // row. average keeps the per-person average for the allotment row.
                            double? total = 0.0;
                            double? average = 0.0;
                            int totalDays = 0;
                            int? quota = 0;
                            // totalDays runs from the first group's begin to the last group's end
                            // inclusive, gaps included, so groups 1-10 June and 21-30 June give
                            // 30. quota comes from the first pooled period, and with no periods
                            // both stay 0.
                            if (periodGroups.Count > 0)
                            {
                                totalDays = (periodGroups.LastOrDefault().endDate - periodGroups.FirstOrDefault().beginDate).Days + 1;
                                quota = excelPeriodList.FirstOrDefault().Quata;
                            }
                            foreach (var period in periodGroups)
                            {
                                // The release comes from the first period with the same dates and
                                // contract id, and a null release is listed as 0.
                                int? release = excelPeriodList.FirstOrDefault(cl => cl.beginDate == period.beginDate && cl.endDate == period.endDate && cl.spoId == period.spoId).Release;
                                releases.Add(release.GetValueOrDefault());
                                TimeSpan periodSpan = period.endDate - period.beginDate;
                                // dayCounts holds each group's inclusive day count as text, in
                                // column order, and the price loops read it by column position.
                                dayCounts.Add((periodSpan.Days + 1).ToString());
                            }
                            int dayIndex = 0;
                            // headers holds begin date, end date and stay type for each group, so
                            // one Value2 call below writes all three header rows.
                            object[,] headers = new object[3, periodGroups.Count()];
                            int headerCol = 0;
                            foreach (var period in periodGroups)
                            {
                                // headerRow gets the same value on each pass, and it stays 0 when
                                // the room type has no periods.
                                headerRow = rowIndex;
                                headers[0, headerCol] = period.beginDate.ToShortDateString();
                                headers[1, headerCol] = period.endDate.ToShortDateString();
                                headers[2, headerCol] = period.staytype ?? "";
                                headerCol++;
                                if (rowOptions.Contains("1"))
                                {
                                    // The per-person cell sits three rows under the header row, in
                                    // the current period's column.
                                    range = (Microsoft.Office.Interop.Excel.Range)Wsheet.Cells[rowIndex + 3, colIndex];
                                    List<excellAcc> roomAccs = excellAccs.Where(p => p.roomType != "").ToList();
                                    foreach (excellAcc accEntry in roomAccs)
                                    {
                                        // The first room entry with a period on these dates
                                        // supplies BasicRoomPrice, and total grows by that price
                                        // times a day count. dayIndex advances only when a price
                                        // is found, so it steps through dayCounts once per found
                                        // price.
                                        List<excelPeriod> matchingPeriods = accEntry.periods.Where(n => n.beginDate == period.beginDate && n.endDate == period.endDate).ToList();
                                        if (matchingPeriods.Count > 0)
                                        {
                                            total = total + matchingPeriods[0].BasicRoomPrice * Convert.ToInt32(dayCounts[dayIndex]);
                                            dayIndex++;
                                            range.NumberFormat = "#,##0.00";
                                            range.Value2 = matchingPeriods[0].BasicRoomPrice;
                                            range.Borders.Color = Color.Black;
                                            range.Font.Color = Color.Blue;
                                            range.Font.Bold = true;
                                            range.Font.Size = 10;
                                            range.HorizontalAlignment = XlHAlign.xlHAlignCenter;
                                            range.VerticalAlignment = XlVAlign.xlVAlignCenter;
                                            // Only the first matching entry fills the cell, so a
                                            // second accommodation string with the same dates does
                                            // not overwrite it.
                                            break;
                                        }
                                    }
                                }
                                colIndex++;
                            }
                            // The header block spans columns D to periods + 3, over three rows
                            // starting at the header row.
                            Microsoft.Office.Interop.Excel.Range headerFrom = (Microsoft.Office.Interop.Excel.Range)Wsheet.Cells[rowIndex, 4];
                            Microsoft.Office.Interop.Excel.Range headerTo = (Microsoft.Office.Interop.Excel.Range)Wsheet.Cells[rowIndex + 2, periodGroups.Count() + 3];
                            Microsoft.Office.Interop.Excel.Range headerRange = Wsheet.get_Range(headerFrom, headerTo);
                            // The text format is set before the values so the date strings stay
                            // text. The price loop later reads them back into a string and parses
                            // them with Convert.ToDateTime.
                            headerRange.NumberFormat = "@";
                            headerRange.Borders.Color = Color.Black;
                            headerRange.Font.Size = 10;
                            headerRange.HorizontalAlignment = XlHAlign.xlHAlignCenter;
                            headerRange.VerticalAlignment = XlVAlign.xlVAlignCenter;
                            headerRange.WrapText = false;
                            headerRange.NumberFormat = "@";
                            headerRange.Interior.Color = Color.LightSkyBlue;
                            headerRange.Value2 = headers;
                            // With PerPersoncheckEdit1 cleared, the per-person row is removed
                            // across A to ZZ and the rows below move up, so what was r+5 becomes
                            // r+4.
                            if (!this.PerPersoncheckEdit1.Checked)
                            {
                                range = Wsheet.get_Range("A" + (rowIndex + 3).ToString(), "ZZ" + (rowIndex + 3).ToString());
                                range.Select();
                                range.Delete(XlDirection.xlUp);
                            }
                            // The average is the day-weighted basic price over totalDays: 50 for
                            // 10 days and 70 for 10 days over a 20-day span give (500 + 700) / 20
                            // = 60. It is written in column C, three rows under the header row.
                            total = total / totalDays;
                            average = total;
                            range = (Microsoft.Office.Interop.Excel.Range)Wsheet.Cells[rowIndex + 3, 3];
                            range.NumberFormat = "#,##0.00";
                            range.Value2 = total;
                            range.Borders.Color = Color.Black;
                            range.Font.Color = Color.Blue;
                            range.Font.Bold = true;
                            range.Font.Size = 10;
                            range.HorizontalAlignment = XlHAlign.xlHAlignCenter;
                            range.VerticalAlignment = XlVAlign.xlVAlignCenter;
                            total = 0.0;
                            // rowIndex goes from the header row to the row four below it, where
                            // the first price row is looked for.
                            rowIndex++;
                            rowIndex++;
                            rowIndex++;
                            rowIndex++;
                            // Each accommodation type gets one price row, filled into prices and
                            // written with all the others in one call after the loop.
                            colIndex = 4;
                            foreach (KonaklamaTipi konaklamaTipi in accTypes)
                            {
                                // Skips rows already holding text in column A before each price
                                // row.
                                while (true)
                                {
                                    range = (Microsoft.Office.Interop.Excel.Range)Wsheet.Cells[rowIndex, 1];
                                    if (range.Value2 == null)
                                        break;
                                    rowIndex++;
                                }
                                accRow++;
                                prices[accRow, 0] = konaklamaTipi.accStr;
                                colIndex = 4;
                                bool multiplierWritten = false;
                                dayIndex = 0;
                                while (true)
                                {
                                    // Walks the header cells from column D until a begin or end
                                    // cell is empty, reading each period's dates back from the
                                    // sheet.
                                    range = (Microsoft.Office.Interop.Excel.Range)Wsheet.Cells[headerRow, colIndex];
                                    if (range.Value2 == null)
                                        break;
                                    string beginText = range.Value2;
                                    DateTime? beginDate = Convert.ToDateTime(beginText);
                                    range = (Microsoft.Office.Interop.Excel.Range)Wsheet.Cells[headerRow + 1, colIndex];
                                    if (range.Value2 == null)
                                        break;
                                    string endText = range.Value2;
                                    DateTime? endDate = Convert.ToDateTime(endText);
                                    // Takes the first pooled period with these dates and this
                                    // accommodation string. The contract id is not part of the
                                    // match, so two groups with the same dates get the same price.
                                    excelPeriod periodPrice = excelPeriodList.Where(c => c.beginDate == beginDate && c.endDate == endDate && c.accStr == konaklamaTipi.accStr).FirstOrDefault();
                                    if (periodPrice == null)
                                    {
                                        // A missing price shows N/A and counts no days, but
                                        // dayIndex still advances, so the next column reads its
                                        // own day count.
                                        prices[priceRow, colIndex - 1] = "N/A";
                                        prices[priceRow, 2] = 0;
                                        if (!multiplierWritten)
                                            prices[priceRow, 1] = 0;
                                        colIndex++;
                                        dayIndex++;
                                    }
                                    else
                                    {
                                        // Adds the price times that column's day count to total.
                                        total = total + periodPrice.price * Convert.ToInt32(dayCounts[dayIndex]);
                                        prices[priceRow, colIndex - 1] = periodPrice.price;
                                        // The multiplier column gets the first found period's
                                        // multiplier for this row, and until one is found it holds
                                        // 0.
                                        if (!multiplierWritten)
                                        {
                                            prices[priceRow, 2] = 0;
                                            prices[priceRow, 1] = periodPrice.Multiplayer;
                                            multiplierWritten = true;
                                        }
                                        colIndex++;
                                        dayIndex++;
                                    }
                                }
                                // The row's average in column C is the day-weighted price over
                                // totalDays, by the same rule as the per-person average.
                                prices[priceRow, 2] = total / totalDays;
                                dayIndex = 0;
                                total = 0.0;
                                priceRow++;
                                rowIndex++;
                            }
                            // The price rows start three rows under the header, or four when the
                            // per-person row was kept.
                            int firstPriceOffset = 3;
                            if (this.PerPersoncheckEdit1.Checked && rowOptions.Contains("1"))
                                firstPriceOffset = 4;
                            Microsoft.Office.Interop.Excel.Range priceFrom = (Microsoft.Office.Interop.Excel.Range)Wsheet.Cells[headerRow + firstPriceOffset, 1];
                            Microsoft.Office.Interop.Excel.Range priceTo = (Microsoft.Office.Interop.Excel.Range)Wsheet.Cells[rowIndex - 1, periodGroups.Count() + 3];
                            // The range is sized from the rows found, not from prices. Excel
                            // writes only the part of the array that fits the range, so the
                            // array's spare rows do not reach the sheet.
                            Microsoft.Office.Interop.Excel.Range priceRange = Wsheet.get_Range(priceFrom, priceTo);
                            priceRange.NumberFormat = "#,##0.00";
                            priceRange.Borders.Color = Color.Black;
                            priceRange.Font.Size = 10;
                            priceRange.HorizontalAlignment = XlHAlign.xlHAlignCenter;
                            priceRange.VerticalAlignment = XlVAlign.xlVAlignCenter;
                            priceRange.WrapText = false;
                            priceRange.NumberFormat = "#,##0.00";
                            priceRange.Value2 = prices;
                            // Clearing CarpancheckEdit1 deletes the multiplier cells in column B
                            // for this block and shifts the cells to their right one column left.
                            if (!this.CarpancheckEdit1.Checked)
                            {
                                range = Wsheet.get_Range("B" + headerRow.ToString(), "B" + rowIndex.ToString());
                                range.Select();
                                range.Delete(XlDirection.xlToLeft);
                            }
                            // If the multiplier column is already gone, the average has moved into
                            // B, so B is deleted again; otherwise the average is still in C and C
                            // is deleted.
                            if (!this.AvcaragecheckEdit2.Checked)
                            {
                                if (!this.CarpancheckEdit1.Checked)
                                {
                                    range = Wsheet.get_Range("B" + headerRow.ToString(), "B" + rowIndex.ToString());
                                    range.Select();
                                    range.Delete(XlDirection.xlToLeft);
                                }
                                else
                                {
                                    range = Wsheet.get_Range("C" + headerRow.ToString(), "C" + rowIndex.ToString());
                                    range.Select();
                                    range.Delete(XlDirection.xlToLeft);
                                }
                            }
                            // rowIndex ends one row past the price rows, one less when the
                            // per-person row was deleted, and the release row is written at
                            // rowIndex - 1.
                            rowIndex++;
                            if (!this.PerPersoncheckEdit1.Checked)
                                rowIndex--;
                            range = (Microsoft.Office.Interop.Excel.Range)Wsheet.Cells[rowIndex - 1, 1];
                            SetColums("Release Periods", range, true, 10, false, Color.White, "R", "C", Color.Blue, 10);
                            range.WrapText = false;
                            // firstDataCol is the first period column after the deletions: 4 with
                            // both columns kept, 3 with one removed and 2 with both removed.
                            int firstDataCol = 4;
                            if (!this.CarpancheckEdit1.Checked)
                                firstDataCol--;
                            if (!this.AvcaragecheckEdit2.Checked)
                                firstDataCol--;
                            // releaseRow holds one release per period group, in header order, as
                            // text.
                            object[,] releaseRow = new object[1, releases.Count()];
                            int releaseIndex = 0;
                            while (releaseIndex < releases.Count())
                            {
                                releaseRow[0, releaseIndex] = releases[releaseIndex].ToString();
                                releaseIndex++;
                            }
                            // The release values span from firstDataCol across one column per
                            // period group.
                            Microsoft.Office.Interop.Excel.Range releaseFrom = (Microsoft.Office.Interop.Excel.Range)Wsheet.Cells[rowIndex - 1, firstDataCol];
                            Microsoft.Office.Interop.Excel.Range releaseTo = (Microsoft.Office.Interop.Excel.Range)Wsheet.Cells[rowIndex - 1, releases.Count() + (firstDataCol - 1)];
                            Microsoft.Office.Interop.Excel.Range releaseRange = Wsheet.get_Range(releaseFrom, releaseTo);
                            releaseRange.Borders.Color = Color.Black;
                            releaseRange.Font.Size = 10;
                            releaseRange.HorizontalAlignment = XlHAlign.xlHAlignCenter;
                            releaseRange.VerticalAlignment = XlVAlign.xlVAlignCenter;
                            releaseRange.WrapText = false;
                            releaseRange.Value2 = releaseRow;
                            // GuncheckEdit3 adds a Day row under the release row, with each
                            // period's day count, using the same first-column rule.
                            if (this.GuncheckEdit3.Checked)
                            {
                                range = (Microsoft.Office.Interop.Excel.Range)Wsheet.Cells[rowIndex, 1];
                                SetColums("Day", range, true, 10, false, Color.White, "L", "C", Color.Red, 10);
                                range.WrapText = false;
                                object[,] dayRow = new object[1, dayCounts.Count()];
                                int dayRowIndex = 0;
                                while (dayRowIndex < dayCounts.Count())
                                {
                                    dayRow[0, dayRowIndex] = dayCounts[dayRowIndex];
                                    dayRowIndex++;
                                }
                                firstDataCol = 4;
                                if (!this.CarpancheckEdit1.Checked)
                                    firstDataCol--;
                                if (!this.AvcaragecheckEdit2.Checked)
                                    firstDataCol--;
                                Microsoft.Office.Interop.Excel.Range dayFrom = (Microsoft.Office.Interop.Excel.Range)Wsheet.Cells[rowIndex, firstDataCol];
                                Microsoft.Office.Interop.Excel.Range dayTo = (Microsoft.Office.Interop.Excel.Range)Wsheet.Cells[rowIndex, dayCounts.Count() + (firstDataCol - 1)];
                                Microsoft.Office.Interop.Excel.Range dayRange = Wsheet.get_Range(dayFrom, dayTo);
                                dayRange.Borders.Color = Color.Black;
                                dayRange.Font.Size = 10;
                                dayRange.HorizontalAlignment = XlHAlign.xlHAlignCenter;
                                dayRange.VerticalAlignment = XlVAlign.xlVAlignCenter;
                                dayRange.WrapText = false;
                                dayRange.Value2 = dayRow;
                            }
                            // KontenjancheckEdit4 adds an allotment row one row lower: quota,
                            // totalDays and the per-person average, then the constants 2 and 100.
                            // The last cell is quota × totalDays × average × 2, with a null quota
                            // read as 1, so quota 10, 20 days and average 60 give 24000.
                            if (this.KontenjancheckEdit4.Checked)
                            {
                                object[,] allotmentRow = new object[1, 9];
                                allotmentRow[0, 0] = "Allotment";
                                allotmentRow[0, 1] = quota;
                                allotmentRow[0, 2] = "Room";
                                allotmentRow[0, 3] = "Total Day";
                                allotmentRow[0, 4] = totalDays;
                                allotmentRow[0, 5] = average;
                                allotmentRow[0, 6] = 2;
                                allotmentRow[0, 7] = 100;
                                allotmentRow[0, 8] = (quota ?? 1) * totalDays * average * 2.0;
                                Microsoft.Office.Interop.Excel.Range allotmentFrom = (Microsoft.Office.Interop.Excel.Range)Wsheet.Cells[rowIndex + 1, 1];
                                Microsoft.Office.Interop.Excel.Range allotmentTo = (Microsoft.Office.Interop.Excel.Range)Wsheet.Cells[rowIndex + 1, 9];
                                Microsoft.Office.Interop.Excel.Range allotmentRange = Wsheet.get_Range(allotmentFrom, allotmentTo);
                                allotmentRange.Borders.Color = Color.Black;
                                allotmentRange.Font.Size = 10;
                                allotmentRange.HorizontalAlignment = XlHAlign.xlHAlignCenter;
                                allotmentRange.VerticalAlignment = XlVAlign.xlVAlignCenter;
                                allotmentRange.WrapText = false;
                                allotmentRange.Value2 = allotmentRow;
                            }
                            // Two rows of spacing follow the block before the next room type.
                            rowIndex++;
                            colIndex = 1;
                            rowIndex++;
                        }
                    }
                    // The Explains label sits in column A, and each distinct Remark2 of the
                    // hotel's rows goes in column B, starting on the label's row.
                    range = (Microsoft.Office.Interop.Excel.Range)Wsheet.Cells[rowIndex, 1];
                    SetColums("Explains:", range, true, 10, true, Color.White, "L", "C", Color.Red, 10);
                    foreach (string explain in spoExcelObjectList.Where(p => p.HotelName == hotelGroup.HotelName).GroupBy(c => c.Remark2).Select(d => d.Key).AsEnumerable())
                    {
                        range = (Microsoft.Office.Interop.Excel.Range)Wsheet.Cells[rowIndex, 2];
                        range.Value2 = explain;
                        rowIndex++;
                    }
                    // Leaves one empty row before the packet section.
                    rowIndex++;
                    List<ContractRepAction> packetList = new List<ContractRepAction>();
                    if (this.PacketscheckEdit1.Checked)
                    {
                        // An exception is shown and the packets are skipped for this hotel, and
                        // an empty result is retried up to three times.
                        while (true)
                        {
                            try
                            {
                                for (int attempt = 0; attempt < 3; ++attempt)
                                {
                                    // OperatorId is reduced to its distinct values, in first-seen
                                    // order, on each try, and the reduced list stays in the field.
                                    this.OperatorId = this.OperatorId.GroupBy(c => c).Select(v => v.Key).ToList();
                                    // Fetches discount packets for this hotel with the form's
                                    // SeasonId, operator list, radioGroup1 index and dateEdit1
                                    // date.
                                    packetList = BelteTixMain.rClient.GetContractExcelCatalogPacketDetail(hotelId, this.SeasonId, this.OperatorId, this.radioGroup1.SelectedIndex, Convert.ToDateTime(this.dateEdit1.DateTime));
                                    if (packetList.Count > 0)
                                        break;
                                }
                            }
                            catch (Exception ex)
                            {
                                XtraMessageBox.Show(ex.Message);
                                // An exception leaves the retry loop with packetList as it was
                                // before that call.
                                break;
                            }
                            break;
                        }
                        // With no packets the section writes nothing, and rowIndex stays where it
                        // is.
                        if (packetList.Count > 0)
                        {
                            // checkEditOnlyRemark writes a two-column table of discount type and
                            // remark. Otherwise the full fourteen-column table further down is
                            // written.
                            if (this.checkEditOnlyRemark.Checked)
                            {
                                object[,] remarkHeader = new object[1, 2];
                                remarkHeader[0, 0] = "DISCOUNT TYPE";
                                remarkHeader[0, 1] = "Explains";
                                Microsoft.Office.Interop.Excel.Range cellFrom = (Microsoft.Office.Interop.Excel.Range)Wsheet.Cells[rowIndex, 1];
                                Microsoft.Office.Interop.Excel.Range cellTo = (Microsoft.Office.Interop.Excel.Range)Wsheet.Cells[rowIndex, 2];
                                Microsoft.Office.Interop.Excel.Range remarkHeaderRange = Wsheet.get_Range(cellFrom, cellTo);
                                remarkHeaderRange.NumberFormat = "@";
                                remarkHeaderRange.Borders.Color = Color.Black;
                                remarkHeaderRange.Font.Size = 10;
                                remarkHeaderRange.HorizontalAlignment = XlHAlign.xlHAlignCenter;
                                remarkHeaderRange.VerticalAlignment = XlVAlign.xlVAlignCenter;
                                remarkHeaderRange.WrapText = false;
                                remarkHeaderRange.NumberFormat = "@";
                                remarkHeaderRange.Interior.Color = Color.LightSkyBlue;
                                remarkHeaderRange.Value2 = remarkHeader;
                                // The Explains header cell is merged across B to O so the long
                                // remarks have room.
                                Microsoft.Office.Interop.Excel.Range mergeFrom = (Microsoft.Office.Interop.Excel.Range)Wsheet.Cells[rowIndex, 2];
                                Microsoft.Office.Interop.Excel.Range mergeTo = (Microsoft.Office.Interop.Excel.Range)Wsheet.Cells[rowIndex, 15];
                                Microsoft.Office.Interop.Excel.Range mergeRange = Wsheet.get_Range(mergeFrom, mergeTo);
                                mergeRange.MergeCells = true;
                                mergeRange.Borders.Color = Color.Black;
                                // actions are the distinct pairs of packet id and action type with
                                // a non-empty type, sorted by type. The chain is enumerated twice,
                                // once to size the array and once to fill it.
                                var actions = packetList.Where(cl => (cl.ActionType ?? "") != "").GroupBy(cl => new
                                {
                                    PacketId = cl.PacketId,
                                    ActionType = cl.ActionType
                                }).Select(g => new
                                {
                                    PacketId = g.Key.PacketId,
                                    ActionType = g.Key.ActionType
                                }).ToList().OrderBy(c => c.ActionType).AsEnumerable();
                                object[,] remarkRows = new object[actions.Count(), 2];
                                int remarkIndex = 0;
                                foreach (var action in actions)
                                {
                                    this.textEdit1.Text = action.ActionType;
                                    // The label tests use the type of the first non-empty row with
                                    // this packet id, while the label text uses the pair's own
                                    // type. A type that matches none of the tests leaves column 0
                                    // empty, though its row is still written.
                                    ContractRepAction contractRepAction = packetList.FirstOrDefault(p => p.PacketId == action.PacketId && (p.ActionType ?? "") != "");
                                    if (contractRepAction.ActionType == "EARLY BOOKING")
                                        remarkRows[remarkIndex, 0] = action.ActionType + "(EB)";
                                    if (contractRepAction.ActionType == "TURBO EB")
                                        remarkRows[remarkIndex, 0] = action.ActionType + "(TE)";
                                    if (contractRepAction.ActionType == "KICK BACK")
                                        remarkRows[remarkIndex, 0] = action.ActionType + "(KB)";
                                    if (contractRepAction.ActionType == "GALA")
                                        remarkRows[remarkIndex, 0] = action.ActionType + "(GL)";
                                    if (contractRepAction.ActionType == "NORMAL ACTION")
                                        remarkRows[remarkIndex, 0] = action.ActionType + "(NA)";
                                    if (contractRepAction.ActionType == "LONG STAY")
                                        remarkRows[remarkIndex, 0] = action.ActionType + "(LS)";
                                    if (contractRepAction.ActionType == "HONEYMOON DISC")
                                        remarkRows[remarkIndex, 0] = action.ActionType + "(HM)";
                                    if (contractRepAction.ActionType == "AGE SPO")
                                        remarkRows[remarkIndex, 0] = action.ActionType + "(SN)";
                                    if (contractRepAction.ActionType == "DAY PROMOTION")
                                        remarkRows[remarkIndex, 0] = action.ActionType + "(DP)";
                                    if (contractRepAction.ActionType == "DAY_PROMOTION")
                                        remarkRows[remarkIndex, 0] = action.ActionType + "(DP)";
                                    // PANSIYON FARKI rows are labelled only by BoardCostBoardCode,
                                    // in the form (code Supplement), without the type name.
                                    if (contractRepAction.ActionType == "PANSIYON FARKI")
                                        remarkRows[remarkIndex, 0] = "(" + contractRepAction.BoardCostBoardCode + " Supplement)";
                                    if (contractRepAction.ActionType == "OTHER")
                                        remarkRows[remarkIndex, 0] = action.ActionType + "(OP)";
                                    if (contractRepAction.ActionType == "BONUS")
                                        remarkRows[remarkIndex, 0] = action.ActionType + "(BN)";
                                    // Every row takes its PacketRemark in column B, whatever its
                                    // type.
                                    remarkRows[remarkIndex, 1] = contractRepAction.PacketRemark;
                                    remarkIndex++;
                                }
                                // The remark rows start one row below the header, and each row's B
                                // to O cells are merged like the header.
                                rowIndex++;
                                cellFrom = (Microsoft.Office.Interop.Excel.Range)Wsheet.Cells[rowIndex, 1];
                                cellTo = (Microsoft.Office.Interop.Excel.Range)Wsheet.Cells[rowIndex + remarkIndex - 1, 2];
                                Microsoft.Office.Interop.Excel.Range remarkRange = Wsheet.get_Range(cellFrom, cellTo);
                                remarkRange.NumberFormat = "@";
                                remarkRange.Borders.Color = Color.Black;
                                remarkRange.Font.Size = 10;
                                remarkRange.HorizontalAlignment = XlHAlign.xlHAlignLeft;
                                remarkRange.VerticalAlignment = XlVAlign.xlVAlignCenter;
                                remarkRange.WrapText = false;
                                remarkRange.NumberFormat = "@";
                                remarkRange.Interior.Color = Color.White;
                                remarkRange.Value2 = remarkRows;
                                for (int mergeIndex = 0; mergeIndex < remarkIndex; ++mergeIndex)
                                {
                                    mergeFrom = (Microsoft.Office.Interop.Excel.Range)Wsheet.Cells[rowIndex + mergeIndex, 2];
                                    mergeTo = (Microsoft.Office.Interop.Excel.Range)Wsheet.Cells[rowIndex + mergeIndex, 15];
                                    mergeRange = Wsheet.get_Range(mergeFrom, mergeTo);
                                    mergeRange.MergeCells = true;
                                    mergeRange.Borders.Color = Color.Black;
                                }
                                // rowIndex moves past the remark rows.
                                rowIndex += remarkIndex;
                            }
                            else
                            {
                                // The fourteen column titles, and the packetRows filled below use
                                // the same column order.
                                object[,] packetHeader = new object[1, 14]
                                {
                                    {
                                        "DISCOUNT TYPE",
                                        "Reservation",
                                        "Periods",
                                        "Discount",
                                        "Addition",
                                        "Payment Until",
                                        "Percent of payment",
                                        "C/in",
                                        "Periods",
                                        "Combine With",
                                        "Room Type",
                                        "Between the Days or Ages",
                                        "Explains",
                                        "Stay Dates"
                                    }
                                };
                                Microsoft.Office.Interop.Excel.Range cellFrom = (Microsoft.Office.Interop.Excel.Range)Wsheet.Cells[rowIndex, 1];
                                Microsoft.Office.Interop.Excel.Range cellTo = (Microsoft.Office.Interop.Excel.Range)Wsheet.Cells[rowIndex, 14];
                                Microsoft.Office.Interop.Excel.Range packetHeaderRange = Wsheet.get_Range(cellFrom, cellTo);
                                packetHeaderRange.NumberFormat = "@";
                                packetHeaderRange.Borders.Color = Color.Black;
                                packetHeaderRange.Font.Size = 10;
                                packetHeaderRange.HorizontalAlignment = XlHAlign.xlHAlignCenter;
                                packetHeaderRange.VerticalAlignment = XlVAlign.xlVAlignCenter;
                                packetHeaderRange.WrapText = false;
                                packetHeaderRange.NumberFormat = "@";
                                packetHeaderRange.Interior.Color = Color.LightSkyBlue;
                                packetHeaderRange.Value2 = packetHeader;
                                var actions = packetList.Where(cl => (cl.ActionType ?? "") != "").GroupBy(cl => new
                                {
                                    PacketId = cl.PacketId,
                                    ActionType = cl.ActionType
                                }).Select(g => new
                                {
                                    PacketId = g.Key.PacketId,
                                    ActionType = g.Key.ActionType
                                }).ToList().OrderBy(c => c.ActionType).AsEnumerable();
                                object[,] packetRows = new object[actions.Count(), 14];
                                int packetIndex = 0;
                                foreach (var action in actions)
                                {
                                    this.textEdit1.Text = action.ActionType;
                                    ContractRepAction contractRepAction = packetList.FirstOrDefault(p => p.PacketId == action.PacketId && (p.ActionType ?? "") != "");
                                    // A rooms value containing All is replaced by All on the
                                    // packet object itself.
                                    if ((contractRepAction.rooms ?? "").Contains("All"))
                                        contractRepAction.rooms = "All";
                                    // EARLY BOOKING fills every column. PacketPercent / 100 goes
                                    // to Discount when Adddiscount is 0 and to Addition when it is
                                    // 1, the other column getting 0, so 15 becomes 0.15. The pay
                                    // date and PayPercent / 100 fill columns F and G.
                                    if (contractRepAction.ActionType == "EARLY BOOKING")
                                    {
                                        packetRows[packetIndex, 0] = action.ActionType + "(EB)";
                                        packetRows[packetIndex, 1] = this.nullDate(contractRepAction.SalesDateBegin);
                                        packetRows[packetIndex, 2] = this.nullDate(contractRepAction.SalesDateEnd);
                                        packetRows[packetIndex, 3] = contractRepAction.PacketPercent.GetValueOrDefault() > 0.0 && contractRepAction.Adddiscount.GetValueOrDefault() == 0 ? (object)(contractRepAction.PacketPercent.GetValueOrDefault() / 100.0) : (object)0;
                                        packetRows[packetIndex, 4] = contractRepAction.PacketPercent.GetValueOrDefault() > 0.0 && contractRepAction.Adddiscount.GetValueOrDefault() == 1 ? (object)(contractRepAction.PacketPercent.GetValueOrDefault() / 100.0) : (object)0;
                                        packetRows[packetIndex, 5] = this.nullDate(contractRepAction.PayDate);
                                        packetRows[packetIndex, 6] = contractRepAction.PayPercent.GetValueOrDefault() > 0.0 ? (object)(contractRepAction.PayPercent.GetValueOrDefault() / 100.0) : (object)0.0;
                                        packetRows[packetIndex, 7] = this.nullDate(contractRepAction.CheckinDateBegin);
                                        packetRows[packetIndex, 8] = this.nullDate(contractRepAction.CheckinDateEnd);
                                        packetRows[packetIndex, 9] = contractRepAction.Remark;
                                        packetRows[packetIndex, 10] = contractRepAction.rooms;
                                        packetRows[packetIndex, 11] = contractRepAction.StayDaysBegin.ToString() + "-" + contractRepAction.StayDaysEnd.ToString();
                                        packetRows[packetIndex, 12] = contractRepAction.PacketRemark;
                                        // Stay dates are the two nullDate results joined by a
                                        // hyphen.
                                        packetRows[packetIndex, 13] = this.nullDate(contractRepAction.StayDateBegin) + "-" + this.nullDate(contractRepAction.StayDateEnd);
                                    }
                                    // TURBO EB fills the row in the same way as EARLY BOOKING.
                                    if (contractRepAction.ActionType == "TURBO EB")
                                    {
                                        packetRows[packetIndex, 0] = action.ActionType + "(TE)";
                                        packetRows[packetIndex, 1] = this.nullDate(contractRepAction.SalesDateBegin);
                                        packetRows[packetIndex, 2] = this.nullDate(contractRepAction.SalesDateEnd);
                                        packetRows[packetIndex, 3] = contractRepAction.PacketPercent.GetValueOrDefault() > 0.0 && contractRepAction.Adddiscount.GetValueOrDefault() == 0 ? (object)(contractRepAction.PacketPercent.GetValueOrDefault() / 100.0) : (object)0;
                                        packetRows[packetIndex, 4] = contractRepAction.PacketPercent.GetValueOrDefault() > 0.0 && contractRepAction.Adddiscount.GetValueOrDefault() == 1 ? (object)(contractRepAction.PacketPercent.GetValueOrDefault() / 100.0) : (object)0;
                                        packetRows[packetIndex, 5] = this.nullDate(contractRepAction.PayDate);
                                        packetRows[packetIndex, 6] = contractRepAction.PayPercent.GetValueOrDefault() > 0.0 ? (object)(contractRepAction.PayPercent.GetValueOrDefault() / 100.0) : (object)0.0;
                                        packetRows[packetIndex, 7] = this.nullDate(contractRepAction.CheckinDateBegin);
                                        packetRows[packetIndex, 8] = this.nullDate(contractRepAction.CheckinDateEnd);
                                        packetRows[packetIndex, 9] = contractRepAction.Remark;
                                        packetRows[packetIndex, 10] = contractRepAction.rooms;
                                        packetRows[packetIndex, 11] = contractRepAction.StayDaysBegin.ToString() + "-" + contractRepAction.StayDaysEnd.ToString();
                                        packetRows[packetIndex, 12] = contractRepAction.PacketRemark;
                                        packetRows[packetIndex, 13] = this.nullDate(contractRepAction.StayDateBegin) + "-" + this.nullDate(contractRepAction.StayDateEnd);
                                    }
                                    // KICK BACK is like EARLY BOOKING but leaves the pay date
                                    // empty.
                                    if (contractRepAction.ActionType == "KICK BACK")
                                    {
                                        packetRows[packetIndex, 0] = action.ActionType + "(KB)";
                                        packetRows[packetIndex, 1] = this.nullDate(contractRepAction.SalesDateBegin);
                                        packetRows[packetIndex, 2] = this.nullDate(contractRepAction.SalesDateEnd);
                                        packetRows[packetIndex, 3] = contractRepAction.PacketPercent.GetValueOrDefault() > 0.0 && contractRepAction.Adddiscount.GetValueOrDefault() == 0 ? (object)(contractRepAction.PacketPercent.GetValueOrDefault() / 100.0) : (object)0;
                                        packetRows[packetIndex, 4] = contractRepAction.PacketPercent.GetValueOrDefault() > 0.0 && contractRepAction.Adddiscount.GetValueOrDefault() == 1 ? (object)(contractRepAction.PacketPercent.GetValueOrDefault() / 100.0) : (object)0;
                                        packetRows[packetIndex, 5] = "";
                                        packetRows[packetIndex, 6] = contractRepAction.PayPercent.GetValueOrDefault() > 0.0 ? (object)(contractRepAction.PayPercent.GetValueOrDefault() / 100.0) : (object)0.0;
                                        packetRows[packetIndex, 7] = this.nullDate(contractRepAction.CheckinDateBegin);
                                        packetRows[packetIndex, 8] = this.nullDate(contractRepAction.CheckinDateEnd);
                                        packetRows[packetIndex, 9] = contractRepAction.Remark;
                                        packetRows[packetIndex, 10] = contractRepAction.rooms;
                                        packetRows[packetIndex, 11] = contractRepAction.StayDaysBegin.ToString() + "-" + contractRepAction.StayDaysEnd.ToString();
                                        packetRows[packetIndex, 12] = contractRepAction.PacketRemark;
                                        packetRows[packetIndex, 13] = this.nullDate(contractRepAction.StayDateBegin) + "-" + this.nullDate(contractRepAction.StayDateEnd);
                                    }
                                    // GALA writes text instead of a percent: Rate plus the room
                                    // percent and room price for Per Room, or the adult price for
                                    // Per Person. Rate Per Room with RoomPaxPercent 10 gives Per
                                    // Room % 10. The text goes to Discount or Addition by
                                    // Adddiscount, and any other Adddiscount leaves both empty.
                                    if (contractRepAction.ActionType == "GALA")
                                    {
                                        packetRows[packetIndex, 0] = action.ActionType + "(GL)";
                                        packetRows[packetIndex, 1] = this.nullDate(contractRepAction.SalesDateBegin);
                                        packetRows[packetIndex, 2] = this.nullDate(contractRepAction.SalesDateEnd);
                                        string rateText = contractRepAction.Rate;
                                        if (contractRepAction.RoomPaxPercent > 0.0 && contractRepAction.Rate == "Per Room")
                                            rateText = rateText + " % " + contractRepAction.RoomPaxPercent.ToString();
                                        if (contractRepAction.RoomPaxPrice > 0.0 && contractRepAction.Rate == "Per Room")
                                            rateText = rateText + " " + contractRepAction.RoomPaxPrice.ToString();
                                        if (contractRepAction.AccAdultPrice > 0.0 && contractRepAction.Rate == "Per Person")
                                            rateText = rateText + " " + contractRepAction.AccAdultPrice.ToString();
                                        packetRows[packetIndex, 3] = contractRepAction.Adddiscount.GetValueOrDefault() == 0 ? rateText : "";
                                        packetRows[packetIndex, 4] = contractRepAction.Adddiscount.GetValueOrDefault() == 1 ? rateText : "";
                                        packetRows[packetIndex, 5] = "";
                                        packetRows[packetIndex, 6] = contractRepAction.PayPercent.GetValueOrDefault() > 0.0 ? (object)(contractRepAction.PayPercent.GetValueOrDefault() / 100.0) : (object)0.0;
                                        packetRows[packetIndex, 7] = this.nullDate(contractRepAction.CheckinDateBegin);
                                        packetRows[packetIndex, 8] = this.nullDate(contractRepAction.CheckinDateEnd);
                                        packetRows[packetIndex, 9] = contractRepAction.Remark;
                                        packetRows[packetIndex, 10] = contractRepAction.rooms;
                                        packetRows[packetIndex, 11] = contractRepAction.StayDaysBegin.ToString() + "-" + contractRepAction.StayDaysEnd.ToString();
                                        packetRows[packetIndex, 12] = contractRepAction.PacketRemark;
                                        packetRows[packetIndex, 13] = this.nullDate(contractRepAction.StayDateBegin) + "-" + this.nullDate(contractRepAction.StayDateEnd);
                                    }
                                    // NORMAL ACTION builds the same rate text as GALA.
                                    if (contractRepAction.ActionType == "NORMAL ACTION")
                                    {
                                        packetRows[packetIndex, 0] = action.ActionType + "(NA)";
                                        packetRows[packetIndex, 1] = this.nullDate(contractRepAction.SalesDateBegin);
                                        packetRows[packetIndex, 2] = this.nullDate(contractRepAction.SalesDateEnd);
                                        string rateText = contractRepAction.Rate;
                                        if (contractRepAction.RoomPaxPercent > 0.0 && contractRepAction.Rate == "Per Room")
                                            rateText = rateText + " % " + contractRepAction.RoomPaxPercent.ToString();
                                        if (contractRepAction.RoomPaxPrice > 0.0 && contractRepAction.Rate == "Per Room")
                                            rateText = rateText + " " + contractRepAction.RoomPaxPrice.ToString();
                                        if (contractRepAction.AccAdultPrice > 0.0 && contractRepAction.Rate == "Per Person")
                                            rateText = rateText + " " + contractRepAction.AccAdultPrice.ToString();
                                        packetRows[packetIndex, 3] = contractRepAction.Adddiscount.GetValueOrDefault() == 0 ? rateText : "";
                                        packetRows[packetIndex, 4] = contractRepAction.Adddiscount.GetValueOrDefault() == 1 ? rateText : "";
                                        packetRows[packetIndex, 5] = "";
                                        packetRows[packetIndex, 6] = contractRepAction.PayPercent.GetValueOrDefault() > 0.0 ? (object)(contractRepAction.PayPercent.GetValueOrDefault() / 100.0) : (object)0.0;
                                        packetRows[packetIndex, 7] = this.nullDate(contractRepAction.CheckinDateBegin);
                                        packetRows[packetIndex, 8] = this.nullDate(contractRepAction.CheckinDateEnd);
                                        packetRows[packetIndex, 9] = contractRepAction.Remark;
                                        packetRows[packetIndex, 10] = contractRepAction.rooms;
                                        packetRows[packetIndex, 11] = contractRepAction.StayDaysBegin.ToString() + "-" + contractRepAction.StayDaysEnd.ToString();
                                        packetRows[packetIndex, 12] = contractRepAction.PacketRemark;
                                        packetRows[packetIndex, 13] = this.nullDate(contractRepAction.StayDateBegin) + "-" + this.nullDate(contractRepAction.StayDateEnd);
                                    }
                                    // LONG STAY takes its percent from RoomPaxPercent instead of
                                    // PacketPercent, and writes 0 as the pay percent.
                                    if (contractRepAction.ActionType == "LONG STAY")
                                    {
                                        packetRows[packetIndex, 0] = action.ActionType + "(LS)";
                                        packetRows[packetIndex, 1] = this.nullDate(contractRepAction.SalesDateBegin);
                                        packetRows[packetIndex, 2] = this.nullDate(contractRepAction.SalesDateEnd);
                                        packetRows[packetIndex, 3] = contractRepAction.RoomPaxPercent.GetValueOrDefault() > 0.0 && contractRepAction.Adddiscount.GetValueOrDefault() == 0 ? (object)(contractRepAction.RoomPaxPercent.GetValueOrDefault() / 100.0) : (object)0;
                                        packetRows[packetIndex, 4] = contractRepAction.RoomPaxPercent.GetValueOrDefault() > 0.0 && contractRepAction.Adddiscount.GetValueOrDefault() == 1 ? (object)(contractRepAction.RoomPaxPercent.GetValueOrDefault() / 100.0) : (object)0;
                                        packetRows[packetIndex, 5] = "";
                                        packetRows[packetIndex, 6] = 0;
                                        packetRows[packetIndex, 7] = this.nullDate(contractRepAction.CheckinDateBegin);
                                        packetRows[packetIndex, 8] = this.nullDate(contractRepAction.CheckinDateEnd);
                                        packetRows[packetIndex, 9] = contractRepAction.Remark;
                                        packetRows[packetIndex, 10] = contractRepAction.rooms;
                                        packetRows[packetIndex, 11] = contractRepAction.StayDaysBegin.ToString() + "-" + contractRepAction.StayDaysEnd.ToString();
                                        packetRows[packetIndex, 12] = contractRepAction.PacketRemark;
                                        packetRows[packetIndex, 13] = this.nullDate(contractRepAction.StayDateBegin) + "-" + this.nullDate(contractRepAction.StayDateEnd);
                                    }
                                    // HONEYMOON DISC uses PacketPercent like EARLY BOOKING, with
                                    // no pay date and 0 as the pay percent.
                                    if (contractRepAction.ActionType == "HONEYMOON DISC")
                                    {
                                        packetRows[packetIndex, 0] = action.ActionType + "(HM)";
                                        packetRows[packetIndex, 1] = this.nullDate(contractRepAction.SalesDateBegin);
                                        packetRows[packetIndex, 2] = this.nullDate(contractRepAction.SalesDateEnd);
                                        packetRows[packetIndex, 3] = contractRepAction.PacketPercent.GetValueOrDefault() > 0.0 && contractRepAction.Adddiscount.GetValueOrDefault() == 0 ? (object)(contractRepAction.PacketPercent.GetValueOrDefault() / 100.0) : (object)0;
                                        packetRows[packetIndex, 4] = contractRepAction.PacketPercent.GetValueOrDefault() > 0.0 && contractRepAction.Adddiscount.GetValueOrDefault() == 1 ? (object)(contractRepAction.PacketPercent.GetValueOrDefault() / 100.0) : (object)0;
                                        packetRows[packetIndex, 5] = "";
                                        packetRows[packetIndex, 6] = 0;
                                        packetRows[packetIndex, 7] = this.nullDate(contractRepAction.CheckinDateBegin);
                                        packetRows[packetIndex, 8] = this.nullDate(contractRepAction.CheckinDateEnd);
                                        packetRows[packetIndex, 9] = contractRepAction.Remark;
                                        packetRows[packetIndex, 10] = contractRepAction.rooms;
                                        packetRows[packetIndex, 11] = contractRepAction.StayDaysBegin.ToString() + "-" + contractRepAction.StayDaysEnd.ToString();
                                        packetRows[packetIndex, 12] = contractRepAction.PacketRemark;
                                        packetRows[packetIndex, 13] = this.nullDate(contractRepAction.StayDateBegin) + "-" + this.nullDate(contractRepAction.StayDateEnd);
                                    }
                                    // AGE SPO is like EARLY BOOKING but puts AdultAge-AdultAgeEnd
                                    // in the days-or-ages column.
                                    if (contractRepAction.ActionType == "AGE SPO")
                                    {
                                        packetRows[packetIndex, 0] = action.ActionType + "(SN)";
                                        packetRows[packetIndex, 1] = this.nullDate(contractRepAction.SalesDateBegin);
                                        packetRows[packetIndex, 2] = this.nullDate(contractRepAction.SalesDateEnd);
                                        packetRows[packetIndex, 3] = contractRepAction.PacketPercent.GetValueOrDefault() > 0.0 && contractRepAction.Adddiscount.GetValueOrDefault() == 0 ? (object)(contractRepAction.PacketPercent.GetValueOrDefault() / 100.0) : (object)0;
                                        packetRows[packetIndex, 4] = contractRepAction.PacketPercent.GetValueOrDefault() > 0.0 && contractRepAction.Adddiscount.GetValueOrDefault() == 1 ? (object)(contractRepAction.PacketPercent.GetValueOrDefault() / 100.0) : (object)0;
                                        packetRows[packetIndex, 5] = this.nullDate(contractRepAction.PayDate);
                                        packetRows[packetIndex, 6] = contractRepAction.PayPercent.GetValueOrDefault() > 0.0 ? (object)(contractRepAction.PayPercent.GetValueOrDefault() / 100.0) : (object)0.0;
                                        packetRows[packetIndex, 7] = this.nullDate(contractRepAction.CheckinDateBegin);
                                        packetRows[packetIndex, 8] = this.nullDate(contractRepAction.CheckinDateEnd);
                                        packetRows[packetIndex, 9] = contractRepAction.Remark;
                                        packetRows[packetIndex, 10] = contractRepAction.rooms;
                                        packetRows[packetIndex, 11] = contractRepAction.AdultAge.ToString() + "-" + contractRepAction.AdultAgeEnd.ToString();
                                        packetRows[packetIndex, 12] = contractRepAction.PacketRemark;
                                        packetRows[packetIndex, 13] = this.nullDate(contractRepAction.StayDateBegin) + "-" + this.nullDate(contractRepAction.StayDateEnd);
                                    }
                                    if (contractRepAction.ActionType == "DAY PROMOTION")
                                    {
                                        packetRows[packetIndex, 0] = action.ActionType + "(DP)";
                                        packetRows[packetIndex, 1] = this.nullDate(contractRepAction.SalesDateBegin);
                                        packetRows[packetIndex, 2] = this.nullDate(contractRepAction.SalesDateEnd);
                                        // days is a comma list, and each item ends with its
                                        // free-night count in its last two characters. For 7-7=1
                                        // the tail =1 becomes 1 and the stay start is 7, so the
                                        // text gets 7=6, and a count with more than two digits is
                                        // not read in full.
                                        string[] dayItems = contractRepAction.days.Split(new char[1] { ',' });
                                        string dayText = "";
                                        foreach (string dayItem in dayItems)
                                        {
                                            // Empty items, such as the one after a trailing comma,
                                            // are skipped.
                                            if ((dayItem ?? "") == "")
                                                continue;
                                            string freeText = dayItem.Substring(dayItem.Length - 2, 2);
                                            string[] dayParts = dayItem.Split(new char[1] { '=' });
                                            freeText = freeText.Replace('=', ' ').ToString();
                                            int freeDays = Convert.ToInt32(freeText);
                                            string[] stayRange = dayParts[0].Split(new char[1] { '-' });
                                            int stayBegin = Convert.ToInt32(stayRange[0]);
                                            int stayEnd = Convert.ToInt32(stayRange[1]);
                                            dayText = dayText + stayBegin.ToString() + "=" + (stayBegin - freeDays).ToString() + ",";
                                        }
                                        // The joined text goes to Discount or Addition by
                                        // Adddiscount, as for GALA.
                                        packetRows[packetIndex, 3] = contractRepAction.Adddiscount.GetValueOrDefault() == 0 ? dayText : "";
                                        packetRows[packetIndex, 4] = contractRepAction.Adddiscount.GetValueOrDefault() == 1 ? dayText : "";
                                        packetRows[packetIndex, 5] = "";
                                        packetRows[packetIndex, 6] = 0;
                                        packetRows[packetIndex, 7] = this.nullDate(contractRepAction.CheckinDateBegin);
                                        packetRows[packetIndex, 8] = this.nullDate(contractRepAction.CheckinDateEnd);
                                        packetRows[packetIndex, 9] = contractRepAction.Remark;
                                        packetRows[packetIndex, 10] = contractRepAction.rooms;
                                        packetRows[packetIndex, 11] = contractRepAction.StayDaysBegin.ToString() + "-" + contractRepAction.StayDaysEnd.ToString();
                                        packetRows[packetIndex, 12] = contractRepAction.PacketRemark;
                                        packetRows[packetIndex, 13] = this.nullDate(contractRepAction.StayDateBegin) + "-" + this.nullDate(contractRepAction.StayDateEnd);
                                    }
                                    // DAY_PROMOTION, with an underscore, uses RoomPaxPercent as a
                                    // percent, like LONG STAY, instead of parsing days.
                                    if (contractRepAction.ActionType == "DAY_PROMOTION")
                                    {
                                        packetRows[packetIndex, 0] = action.ActionType + "(DP)";
                                        packetRows[packetIndex, 1] = this.nullDate(contractRepAction.SalesDateBegin);
                                        packetRows[packetIndex, 2] = this.nullDate(contractRepAction.SalesDateEnd);
                                        packetRows[packetIndex, 3] = contractRepAction.RoomPaxPercent.GetValueOrDefault() > 0.0 && contractRepAction.Adddiscount.GetValueOrDefault() == 0 ? (object)(contractRepAction.RoomPaxPercent.GetValueOrDefault() / 100.0) : (object)0;
                                        packetRows[packetIndex, 4] = contractRepAction.RoomPaxPercent.GetValueOrDefault() > 0.0 && contractRepAction.Adddiscount.GetValueOrDefault() == 1 ? (object)(contractRepAction.RoomPaxPercent.GetValueOrDefault() / 100.0) : (object)0;
                                        packetRows[packetIndex, 5] = "";
                                        packetRows[packetIndex, 6] = 0;
                                        packetRows[packetIndex, 7] = this.nullDate(contractRepAction.CheckinDateBegin);
                                        packetRows[packetIndex, 8] = this.nullDate(contractRepAction.CheckinDateEnd);
                                        packetRows[packetIndex, 9] = contractRepAction.Remark;
                                        packetRows[packetIndex, 10] = contractRepAction.rooms;
                                        packetRows[packetIndex, 11] = contractRepAction.StayDaysBegin.ToString() + "-" + contractRepAction.StayDaysEnd.ToString();
                                        packetRows[packetIndex, 12] = contractRepAction.PacketRemark;
                                        packetRows[packetIndex, 13] = this.nullDate(contractRepAction.StayDateBegin) + "-" + this.nullDate(contractRepAction.StayDateEnd);
                                    }
                                    // PANSIYON FARKI labels the row by board code and uses the
                                    // GALA rate text.
                                    if (contractRepAction.ActionType == "PANSIYON FARKI")
                                    {
                                        packetRows[packetIndex, 0] = "(" + contractRepAction.BoardCostBoardCode + " Supplement)";
                                        packetRows[packetIndex, 1] = this.nullDate(contractRepAction.SalesDateBegin);
                                        packetRows[packetIndex, 2] = this.nullDate(contractRepAction.SalesDateEnd);
                                        string rateText = contractRepAction.Rate;
                                        if (contractRepAction.RoomPaxPercent > 0.0 && contractRepAction.Rate == "Per Room")
                                            rateText = rateText + " % " + contractRepAction.RoomPaxPercent.ToString();
                                        if (contractRepAction.RoomPaxPrice > 0.0 && contractRepAction.Rate == "Per Room")
                                            rateText = rateText + " " + contractRepAction.RoomPaxPrice.ToString();
                                        if (contractRepAction.AccAdultPrice > 0.0 && contractRepAction.Rate == "Per Person")
                                            rateText = rateText + " " + contractRepAction.AccAdultPrice.ToString();
                                        packetRows[packetIndex, 3] = contractRepAction.Adddiscount.GetValueOrDefault() == 0 ? rateText : "";
                                        packetRows[packetIndex, 4] = contractRepAction.Adddiscount.GetValueOrDefault() == 1 ? rateText : "";
                                        packetRows[packetIndex, 5] = "";
                                        packetRows[packetIndex, 6] = 0;
                                        packetRows[packetIndex, 7] = this.nullDate(contractRepAction.CheckinDateBegin);
                                        packetRows[packetIndex, 8] = this.nullDate(contractRepAction.CheckinDateEnd);
                                        packetRows[packetIndex, 9] = contractRepAction.Remark;
                                        packetRows[packetIndex, 10] = contractRepAction.rooms;
                                        packetRows[packetIndex, 11] = contractRepAction.StayDaysBegin.ToString() + "-" + contractRepAction.StayDaysEnd.ToString();
                                        packetRows[packetIndex, 12] = contractRepAction.PacketRemark;
                                        packetRows[packetIndex, 13] = this.nullDate(contractRepAction.StayDateBegin) + "-" + this.nullDate(contractRepAction.StayDateEnd);
                                    }
                                    // OTHER and BONUS below also use the GALA rate text.
                                    if (contractRepAction.ActionType == "OTHER")
                                    {
                                        packetRows[packetIndex, 0] = action.ActionType + "(OP)";
                                        packetRows[packetIndex, 1] = this.nullDate(contractRepAction.SalesDateBegin);
                                        packetRows[packetIndex, 2] = this.nullDate(contractRepAction.SalesDateEnd);
                                        string rateText = contractRepAction.Rate;
                                        if (contractRepAction.RoomPaxPercent > 0.0 && contractRepAction.Rate == "Per Room")
                                            rateText = rateText + " % " + contractRepAction.RoomPaxPercent.ToString();
                                        if (contractRepAction.RoomPaxPrice > 0.0 && contractRepAction.Rate == "Per Room")
                                            rateText = rateText + " " + contractRepAction.RoomPaxPrice.ToString();
                                        if (contractRepAction.AccAdultPrice > 0.0 && contractRepAction.Rate == "Per Person")
                                            rateText = rateText + " " + contractRepAction.AccAdultPrice.ToString();
                                        packetRows[packetIndex, 3] = contractRepAction.Adddiscount.GetValueOrDefault() == 0 ? rateText : "";
                                        packetRows[packetIndex, 4] = contractRepAction.Adddiscount.GetValueOrDefault() == 1 ? rateText : "";
                                        packetRows[packetIndex, 5] = "";
                                        packetRows[packetIndex, 6] = 0;
                                        packetRows[packetIndex, 7] = this.nullDate(contractRepAction.CheckinDateBegin);
                                        packetRows[packetIndex, 8] = this.nullDate(contractRepAction.CheckinDateEnd);
                                        packetRows[packetIndex, 9] = contractRepAction.Remark;
                                        packetRows[packetIndex, 10] = contractRepAction.rooms;
                                        packetRows[packetIndex, 11] = contractRepAction.StayDaysBegin.ToString() + "-" + contractRepAction.StayDaysEnd.ToString();
                                        packetRows[packetIndex, 12] = contractRepAction.PacketRemark;
                                        packetRows[packetIndex, 13] = this.nullDate(contractRepAction.StayDateBegin) + "-" + this.nullDate(contractRepAction.StayDateEnd);
                                    }
                                    if (contractRepAction.ActionType == "BONUS")
                                    {
                                        packetRows[packetIndex, 0] = action.ActionType + "(BN)";
                                        packetRows[packetIndex, 1] = this.nullDate(contractRepAction.SalesDateBegin);
                                        packetRows[packetIndex, 2] = this.nullDate(contractRepAction.SalesDateEnd);
                                        string rateText = contractRepAction.Rate;
                                        if (contractRepAction.RoomPaxPercent > 0.0 && contractRepAction.Rate == "Per Room")
                                            rateText = rateText + " % " + contractRepAction.RoomPaxPercent.ToString();
                                        if (contractRepAction.RoomPaxPrice > 0.0 && contractRepAction.Rate == "Per Room")
                                            rateText = rateText + " " + contractRepAction.RoomPaxPrice.ToString();
                                        if (contractRepAction.AccAdultPrice > 0.0 && contractRepAction.Rate == "Per Person")
                                            rateText = rateText + " " + contractRepAction.AccAdultPrice.ToString();
                                        packetRows[packetIndex, 3] = contractRepAction.Adddiscount.GetValueOrDefault() == 0 ? rateText : "";
                                        packetRows[packetIndex, 4] = contractRepAction.Adddiscount.GetValueOrDefault() == 1 ? rateText : "";
                                        packetRows[packetIndex, 5] = "";
                                        packetRows[packetIndex, 6] = 0;
                                        packetRows[packetIndex, 7] = this.nullDate(contractRepAction.CheckinDateBegin);
                                        packetRows[packetIndex, 8] = this.nullDate(contractRepAction.CheckinDateEnd);
                                        packetRows[packetIndex, 9] = contractRepAction.Remark;
                                        packetRows[packetIndex, 10] = contractRepAction.rooms;
                                        packetRows[packetIndex, 11] = contractRepAction.StayDaysBegin.ToString() + "-" + contractRepAction.StayDaysEnd.ToString();
                                        packetRows[packetIndex, 12] = contractRepAction.PacketRemark;
                                        packetRows[packetIndex, 13] = this.nullDate(contractRepAction.StayDateBegin) + "-" + this.nullDate(contractRepAction.StayDateEnd);
                                    }
                                    packetIndex++;
                                }
                                // The table starts one row under its header, and columns D and G
                                // get a percent format after the values are written.
                                rowIndex++;
                                cellFrom = (Microsoft.Office.Interop.Excel.Range)Wsheet.Cells[rowIndex, 1];
                                cellTo = (Microsoft.Office.Interop.Excel.Range)Wsheet.Cells[rowIndex + packetIndex - 1, 14];
                                Microsoft.Office.Interop.Excel.Range packetRange = Wsheet.get_Range(cellFrom, cellTo);
                                packetRange.NumberFormat = "@";
                                packetRange.Borders.Color = Color.Black;
                                packetRange.Font.Size = 10;
                                packetRange.HorizontalAlignment = XlHAlign.xlHAlignLeft;
                                packetRange.VerticalAlignment = XlVAlign.xlVAlignCenter;
                                packetRange.WrapText = false;
                                packetRange.NumberFormat = "@";
                                packetRange.Interior.Color = Color.White;
                                packetRange.Value2 = packetRows;
                                range = Wsheet.get_Range("D" + rowIndex.ToString(), "D" + (rowIndex + packetIndex - 1).ToString());
                                range.NumberFormat = "0.0%";
                                range = Wsheet.get_Range("G" + rowIndex.ToString(), "G" + (rowIndex + packetIndex - 1).ToString());
                                range.NumberFormat = "0.0%";
                                // rowIndex moves past the packet rows.
                                rowIndex += packetIndex;
                            }
                        }
                    }
                    // CatalogcheckEdit2 adds an OTHER DISCOUNTS table, built from the catalog
                    // lists carried by the hotel's contract rows.
                    if (this.CatalogcheckEdit2.Checked)
                    {
                        // Each distinct contract id adds the catalog of its first row, so a
                        // contract with several rows adds its catalog only once.
                        var spoIds = spoExcelObjectList.Where(cl => cl.HotelName == hotelGroup.HotelName).GroupBy(cl => new
                        {
                            RecId = cl.RecId
                        }).Select(g => new
                        {
                            RecId = g.Key.RecId
                        }).ToList();
                        List<ContractRepCatalog> catalogList = new List<ContractRepCatalog>();
                        foreach (var spo in spoIds)
                            catalogList.AddRange(spoExcelObjectList.FirstOrDefault(cl => cl.RecId == spo.RecId).catalog);
                        // With no catalog entries nothing is written and rowIndex is unchanged.
                        if (catalogList.Count > 0)
                        {
                            rowIndex++;
                            object[,] catalogRows = new object[catalogList.Count(), 8];
                            object[,] catalogHeader = new object[1, 8]
                            {
                                {
                                    "OTHER DISCOUNTS",
                                    "Reservation Periods",
                                    "Discount Percent",
                                    "Discount Amount",
                                    "Currency",
                                    "Free Room",
                                    "Nights",
                                    "Explain"
                                }
                            };
                            Microsoft.Office.Interop.Excel.Range cellFrom = (Microsoft.Office.Interop.Excel.Range)Wsheet.Cells[rowIndex, 1];
                            Microsoft.Office.Interop.Excel.Range cellTo = (Microsoft.Office.Interop.Excel.Range)Wsheet.Cells[rowIndex, 8];
                            Microsoft.Office.Interop.Excel.Range catalogHeaderRange = Wsheet.get_Range(cellFrom, cellTo);
                            catalogHeaderRange.NumberFormat = "@";
                            catalogHeaderRange.Borders.Color = Color.Black;
                            catalogHeaderRange.Font.Size = 10;
                            catalogHeaderRange.HorizontalAlignment = XlHAlign.xlHAlignCenter;
                            catalogHeaderRange.VerticalAlignment = XlVAlign.xlVAlignCenter;
                            catalogHeaderRange.WrapText = false;
                            catalogHeaderRange.NumberFormat = "@";
                            catalogHeaderRange.Interior.Color = Color.LightSkyBlue;
                            catalogHeaderRange.Value2 = catalogHeader;
                            // Rows are sorted by action type before they are filled.
                            catalogList = catalogList.OrderBy(c => c.ActionType).ToList();
                            int catalogIndex = 0;
                            int catalogCol = 0;
                            foreach (ContractRepCatalog contractRepCatalog in catalogList)
                            {
                                catalogCol = 0;
                                this.textEdit1.Text = contractRepCatalog.ActionType;
                                catalogRows[catalogIndex, catalogCol] = contractRepCatalog.ActionType;
                                catalogCol++;
                                // The reservation period is written as begin-end in short date
                                // form.
                                catalogRows[catalogIndex, catalogCol] = Convert.ToDateTime((object)contractRepCatalog.BeginDate).ToShortDateString() + "-" + Convert.ToDateTime((object)contractRepCatalog.EndDate).ToShortDateString();
                                catalogCol++;
                                // A positive CPercent is written as a fraction, 12 as 0.12, to
                                // suit the 0.0% format given to column C, and 0 otherwise.
                                if (contractRepCatalog.CPercent > 0.0)
                                {
                                    catalogRows[catalogIndex, catalogCol] = contractRepCatalog.CPercent / 100.0;
                                    catalogCol++;
                                }
                                else
                                {
                                    catalogRows[catalogIndex, catalogCol] = 0;
                                    catalogCol++;
                                }
                                catalogRows[catalogIndex, catalogCol] = contractRepCatalog.Amount;
                                catalogCol++;
                                catalogRows[catalogIndex, catalogCol] = contractRepCatalog.CurencyCode;
                                catalogCol++;
                                catalogRows[catalogIndex, catalogCol] = contractRepCatalog.RoomNumber;
                                catalogCol++;
                                catalogRows[catalogIndex, catalogCol] = contractRepCatalog.Nighting;
                                catalogCol++;
                                catalogRows[catalogIndex, catalogCol] = contractRepCatalog.Remark;
                                catalogCol++;
                                catalogIndex++;
                            }
                            rowIndex++;
                            cellFrom = (Microsoft.Office.Interop.Excel.Range)Wsheet.Cells[rowIndex, 1];
                            cellTo = (Microsoft.Office.Interop.Excel.Range)Wsheet.Cells[rowIndex + catalogIndex - 1, 8];
                            Microsoft.Office.Interop.Excel.Range catalogRange = Wsheet.get_Range(cellFrom, cellTo);
                            catalogRange.NumberFormat = "@";
                            catalogRange.Borders.Color = Color.Black;
                            catalogRange.Font.Size = 10;
                            catalogRange.HorizontalAlignment = XlHAlign.xlHAlignLeft;
                            catalogRange.VerticalAlignment = XlVAlign.xlVAlignCenter;
                            catalogRange.WrapText = false;
                            catalogRange.NumberFormat = "@";
                            catalogRange.Interior.Color = Color.White;
                            catalogRange.Value2 = catalogRows;
                            // Column C shows percents and column D shows amounts with two
                            // decimals.
                            range = Wsheet.get_Range("C" + rowIndex.ToString(), "C" + (rowIndex + catalogIndex - 1).ToString());
                            range.NumberFormat = "0.0%";
                            range = Wsheet.get_Range("D" + rowIndex.ToString(), "D" + (rowIndex + catalogIndex - 1).ToString());
                            range.NumberFormat = "#,##0.00";
                        }
                    }
                    // All columns get width 10, then column A gets 30, and column A is
                    // left-aligned down to the last row used.
                    Wsheet.Cells.ColumnWidth = 10;
                    Wsheet.Cells[1, 1].ColumnWidth = 30;
                    range = Wsheet.get_Range("A1", "A" + rowIndex.ToString());
                    range.HorizontalAlignment = XlHAlign.xlHAlignLeft;
                    // Worksheets.Add with this sheet as the Before argument inserts a new sheet to
                    // its left and activates it. The next hotel is written to that new sheet, so
                    // the hotel sheets end up in reverse order.
                    Wbook.Worksheets.Add(Wsheet, Type.Missing, Type.Missing, Type.Missing);
                    Wsheet = (Microsoft.Office.Interop.Excel.Worksheet)excelApp.ActiveSheet;
                }
                // After the loop the active sheet is the last one added, and it becomes the Index
                // sheet, left of every hotel sheet.
                Wsheet = (Microsoft.Office.Interop.Excel.Worksheet)excelApp.ActiveSheet;
                Wsheet.Cells.Borders.Color = Color.White;
                Wsheet.Name = "Index";
                // A further sheet is inserted left of Index, but Wsheet still refers to Index, so
                // the writes below go there. The extra sheet keeps a default name and is removed
                // by the name check at the end when that name contains Sayfa or Sheet.
                Wbook.Worksheets.Add(Wsheet, Type.Missing, Type.Missing, Type.Missing);
                // Row 1 is set to height 7 and column A to width 1, leaving a thin margin around
                // the index.
                range = Wsheet.get_Range("A1", "Z1");
                range.Rows.RowHeight = 7;
                range = Wsheet.get_Range("A1", "A1");
                range.Columns.ColumnWidth = 1;
                range = Wsheet.get_Range("G2", "M3");
                SetColums("INDEX PAGE", range, true, 17, true, Color.DimGray, "C", "C", Color.White, 10);
                range = Wsheet.get_Range("R3", "R3");
                SetColums(DateTime.Today.ToShortDateString(), range, false, 9, false, Color.White, "L", "C", Color.Black, 10);
                range.Borders.Color = Color.White;
                // indexRow is the row cursor inside each sub-region's column block, starting again
                // at 7 for each block.
                int indexRow = 7;
                IEnumerable<string> hotelNames = collection.Select(p => p.HotelName).AsEnumerable();
                IEnumerable<Hotel> hotels = BelteTixMain.hotelList.Where(p => hotelNames.Contains(p.HotelName)).AsEnumerable();
                // Bolgeler pairs each hotel's Region1.SubRegionId with its name, sorted by
                // sub-region id.
                var Bolgeler = hotels.GroupBy(cl => new
                {
                    SubRegionId = cl.Region1.SubRegionId,
                    HotelName = cl.HotelName
                }).Select(g => new
                {
                    SubRegionId = g.Key.SubRegionId,
                    HotelName = g.Key.HotelName
                }).ToList().OrderBy(p => p.SubRegionId).AsEnumerable();
                // subRegions keeps SubregionList's own order, not the sorted order, and the column
                // blocks are laid out in that order.
                IEnumerable<SubRegion> subRegions = BelteTixMain.SubregionList.Where(p => Bolgeler.Select(c => c.SubRegionId).ToList().Contains(p.RecId)).AsEnumerable();
                // columnCode is passed to GetColumn for each column of a block. Each sub-region
                // uses four consecutive codes, three for its title and hotel cells and one narrow
                // spacer, and the next block starts four codes further on.
                byte columnCode = 66;
                foreach (SubRegion indexSubRegion in subRegions)
                {
                    this.textEdit1.Text = indexSubRegion.Remark;
                    indexRow = 7;
                    // The sub-region title spans the block's first three columns in row 5.
                    range = Wsheet.get_Range(GetColumn(columnCode).ToString() + "5", GetColumn((byte)(columnCode + 2)).ToString() + "5");
                    SetColums(indexSubRegion.Remark, range, true, 8, true, Color.DimGray, "C", "C", Color.White, 10);
                    // The fourth column of the block becomes the narrow white spacer.
                    range = Wsheet.get_Range(GetColumn((byte)(columnCode + 3)).ToString() + "5", GetColumn((byte)(columnCode + 3)).ToString() + "5");
                    SetColums("", range, true, 8, false, Color.White, "C", "C", Color.White, 1);
                    range.Borders.Color = Color.White;
                    var regionHotels = Bolgeler.Where(p => p.SubRegionId == indexSubRegion.RecId).AsEnumerable();
                    foreach (var regionHotel in regionHotels)
                    {
                        // Each hotel row shows the category code, the board code and the linked
                        // hotel name.
                        Hotel indexHotel = BelteTixMain.hotelList.Where(p => p.HotelName == regionHotel.HotelName).FirstOrDefault();
                        HotelCategory otelCategory = BelteTixMain.HotelCategoryList.Where(p => p.RecId == indexHotel.HotelCategoryId).FirstOrDefault();
                        this.textEdit1.Text = indexHotel.HotelName;
                        // otelBoardList is seeded from this hotel's rows only when it is still
                        // empty.
                        if (otelBoardList.Count == 0)
                            otelBoardList = spoExcelObjectList.Where(cl => cl.HotelName == regionHotel.HotelName).GroupBy(cl => new
                            {
                                Board = cl.Board
                            }).Select(cl => new OtelBoard()
                            {
                                BoardName = cl.Key.Board,
                                OtelName = regionHotel.HotelName
                            }).ToList();
                        // The hotel's first board entry gives the board. Its code comes from
                        // BoardList by matching Remark with the board name, and an unmatched board
                        // shows an empty cell.
                        OtelBoard otelBoard = otelBoardList.FirstOrDefault(p => p.OtelName == regionHotel.HotelName);
                        range = Wsheet.get_Range(GetColumn(columnCode).ToString() + indexRow.ToString(), GetColumn(columnCode).ToString() + indexRow.ToString());
                        SetColums(otelCategory.Code, range, false, 8, true, Color.White, "L", "C", Color.Black, 3);
                        range = Wsheet.get_Range(GetColumn((byte)(columnCode + 1)).ToString() + indexRow.ToString(), GetColumn((byte)(columnCode + 1)).ToString() + indexRow.ToString());
                        Board board = BelteTixMain.BoardList.Where(p => p.Remark == otelBoard.BoardName).FirstOrDefault();
                        SetColums(board != null ? board.Code : "", range, false, 8, true, Color.White, "L", "C", Color.Black, 3);
                        range = Wsheet.get_Range(GetColumn((byte)(columnCode + 2)).ToString() + indexRow.ToString(), GetColumn((byte)(columnCode + 2)).ToString() + indexRow.ToString());
                        SetColums(regionHotel.HotelName, range, false, 8, true, Color.White, "L", "C", Color.Black, 25);
                        string hotelLink = indexHotel.HotelCode + "!A1";
                        // The hotel name links to cell A1 of the sheet named with the hotel code.
                        Wsheet.Hyperlinks.Add(range, string.Empty, hotelLink, indexHotel.HotelCode, regionHotel.HotelName);
                        range.Font.Size = 8;
                        indexRow++;
                    }
                    // The next sub-region block starts four columns to the right.
                    columnCode = (byte)(columnCode + 4);
                }
                // Deletes sheets whose names still contain Sayfa or Sheet, such as default-named
                // sheets the new workbook held or that were added along the way.
                foreach (Microsoft.Office.Interop.Excel.Worksheet worksheet in Wbook.Worksheets)
                {
                    if (worksheet.Name.Contains("Sayfa") || worksheet.Name.Contains("Sheet"))
                        worksheet.Delete();
                }
                // Both progress bars are hidden and reset for the next export.
                this.progressBarControl1.Visible = false;
                this.progressBarControl1.Properties.Maximum = 0;
                this.progressBarControl1.Properties.Minimum = 0;
                this.progressBarControl1.Properties.Step = 1;
                this.progressBarControl2.Visible = false;
                this.progressBarControl2.Properties.Maximum = 0;
                this.progressBarControl2.Properties.Minimum = 0;
                this.progressBarControl2.Properties.Step = 1;
                // Making Excel visible hands the finished workbook to the user, and the workbook
                // is not saved by this method.
                excelApp.Visible = true;
            }
        }
    }
}
