/*
 * Builds a multi-sheet Excel contract catalog through COM interop. Contract rows are fetched from
 * the remote client and grouped into per-hotel accommodation entries with computed prices. Each
 * hotel then gets a worksheet with date-period columns and one price row per accommodation string.
 * While each hotel sheet is written, that hotel's discount packets are fetched and collected;
 * after all hotels come a REDUCTIONS LIST sheet (when enabled and non-empty) and an Index sheet
 * that links to every hotel sheet. Every new sheet is added before the current one and then taken
 * from Excel's ActiveSheet, so the code relies on the active sheet being the blank one just added.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BelteTix.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;

namespace BelteTix
{
    public partial class ContractCatalogExcel : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Reads the tour dates from TourDateBegin and TourDateEnd and fetches the contract rows.
        /// hotel, opList, season, curr and buysale are passed only to GetContractExcel. The later
        /// packet request uses the local HotelId and the form's SeasonId and OperatorId members
        /// instead of these parameters.
        /// </summary>
        private void Format7(List<int> hotel, List<int> opList, int season, int curr, short buysale)
        {
            GC.Collect();
            // EditValue is an object, and Convert.ToDateTime turns a null object into
            // DateTime.MinValue rather than throwing.
            DateTime beginDate = Convert.ToDateTime(TourDateBegin.EditValue);
            DateTime endDate = Convert.ToDateTime(TourDateEnd.EditValue);
            // The season must exist in SeasonList: FirstOrDefault returns null for an unknown
            // RecId, and reading Remark on that null throws a NullReferenceException.
            string ss = BelteTixMain.SeasonList.FirstOrDefault(p => p.RecId == season).Remark;


            List<SpoExcelObject> sql = new List<SpoExcelObject>();

            List<BelteTix.Data.ContractRepAction> packets = new List<ContractRepAction>();

            Microsoft.Office.Interop.Excel.Application excel; 
            Microsoft.Office.Interop.Excel.Workbook excelworkBook; 
            Microsoft.Office.Interop.Excel.Worksheet excelsheet;
            Microsoft.Office.Interop.Excel.Sheets excelsheets;
            // Starts a new Excel application instance and takes its Workbooks collection.
            // Missing.Value fills the optional template argument of Workbooks.Add.
            Microsoft.Office.Interop.Excel.Workbooks movies; object misValue = System.Reflection.Missing.Value; excel = new Microsoft.Office.Interop.Excel.Application();
            // A fresh workbook is added, and its first worksheet becomes the sheet for the first
            // hotel. Progress bar 1 is shown here with a zero step; its maximum and step are set
            // once the number of hotels is known.
            movies = excel.Workbooks; excelworkBook = movies.Add(misValue); excelsheets = excelworkBook.Worksheets; excelsheet = (Microsoft.Office.Interop.Excel.Worksheet)excelsheets.get_Item(1); progressBarControl1.Visible = true; progressBarControl1.Properties.Minimum = 0; progressBarControl1.Properties.Step = 0;

            // Any exception is shown and ends the export.
            while (true)
            {
                try
                {
                    // Up to three calls are made while the answer is empty, and the first
                    // non-empty list ends the loop. After three empty answers sql stays empty, so
                    // no hotel sheets are written, although the Index sheet is still built.
                    for (int i = 0; i < 3; i++)
                    {
                        // A -1 is added to a copy of the hotel list, so the caller's list is left
                        // as it is.
                        var hotelIds = new List<int>(hotel) { -1 };
                        // When checkEdit4 is ticked, both extra date arguments are today's date;
                        // otherwise both are DateTime(1,1,1), which equals DateTime.MinValue.
                        // RecBegin and RecEnd are passed through from the form unchanged.
                        sql = BelteTixMain.rClient.GetContractExcel(beginDate, endDate, hotelIds, opList, season, curr, buysale,
                            checkEdit4.Checked ? DateTime.Today : new DateTime(1, 1, 1),
                            checkEdit4.Checked ? DateTime.Today : new DateTime(1, 1, 1), RecBegin, RecEnd);
                        if (sql.Count > 0)
                        {
                            break;
                        }
                    }
                    break;
                }
                catch (Exception ex)
                {
                    XtraMessageBox.Show(ex.Message);
                    return;
                }
            }

            // All sheet building sits inside this branch. For any other comboBoxEdit1 selection
            // the method returns after the fetch without writing or showing the workbook.
            if (comboBoxEdit1.SelectedIndex == 7)
            {
                string kid = "1,2";
                List<OtelBoard> otelboard = new List<OtelBoard>();
                List<excellAcc> excellacc = new List<excellAcc>();
                Microsoft.Office.Interop.Excel.Range _range1;

                #region Otel Rooms Excel Format
                // First pass: each contract row becomes one excelPeriod, filed under an excellAcc
                // group keyed by hotel, accommodation string, room type, board and currency. The
                // accommodation string describes the adult and child make-up of the row.
                foreach (var item in sql)
                {
                    string accStr = string.Empty;


                    // Rows with StdFam null or 0 take their label from AdultTypeList, and rows
                    // with StdFam above 0 take it from FamAdultTypeList. A negative StdFam matches
                    // neither branch and leaves accStr empty. Both lists are indexed by Adult - 1,
                    // so Adult 1 reads index 0, and Adult must lie between 1 and the list length.
                    if ((item.StdFam ?? 0) == 0)
                    {
                        // With children, the label is only the adult count as a number, and the
                        // child part appended below adds the detail. Without children, the list
                        // remark is used after the SNG→SGL, TRP→DBE, QDLP→"4 PAX" and ADL→" PAX"
                        // replacements. For example, a remark "3ADL" becomes "3 PAX".
                        if ((item.Child ?? 0) > 0)
                            accStr = item.Adult.ToString();
                        else
                            accStr = BelteTixMain.AdultTypeList[Convert.ToInt32(item.Adult - 1)]
                            .Remark.Replace("SNG", "SGL")
                            .Replace("TRP", "DBE")
                            .Replace("QDLP", "4 PAX")
                            .Replace("ADL", " PAX");

                    }

                    // Family rows replace only ADL with " PAX" in the list remark; the other
                    // abbreviations in a family remark are kept as they are.
                    if ((item.StdFam ?? 0) > 0)
                    {
                        if ((item.Child ?? 0) > 0)
                            accStr = item.Adult.ToString();
                        else
                            accStr = BelteTixMain.FamAdultTypeList[Convert.ToInt32(item.Adult - 1)].Remark.Replace("ADL", " PAX");
                    }
                    var accData = string.Empty;
                    // A null Child makes the loop test false, so no child text is added. For each
                    // child number i, the row type must expose properties Child{i}Begin and
                    // Child{i}End. GetProperty returns null for a missing one, and GetValue on
                    // that null then throws.
                    for (int i = 1; i <= item.Child; i++)
                    {
                        var child_1 =
                        item.GetType().GetProperty($"Child{i}Begin");
                        var child_2 =
                        item.GetType().GetProperty($"Child{i}End");

                        // Each child adds "(begin-end,99)". Example: Adult 2 and Child 2, with
                        // child 1 from 0 to 2 and child 2 from 2 to 12, gives "(0-2,99)(2-12,99)".
                        // The prefix step then makes "+2(0-2,99)(2-12,99)", and accStr becomes
                        // "2+2(0-2,99)(2-12,99)".
                        accData = accData + $"({child_1.GetValue(item)}-{child_2.GetValue(item) + ",99"})";
                    }
                    // The "+count" prefix is added only when at least one child part was built, so
                    // rows without children keep the bare adult label.
                    if (!string.IsNullOrEmpty(accData))
                        accData = $"+{item.Child.ToString()}{accData}";
                    accStr = accStr + accData;
                    // Searches all groups built so far. Because equality covers all five fields,
                    // the same room and make-up under a different board or currency gets its own
                    // group.
                    var _check = excellacc.Where(cl => cl.hotelName == item.HotelName &&
                    cl.accStr == accStr &&
                    cl.roomType == item.RoomType &&
                    cl.boardName == item.Board &&
                    cl.currId == item.CurrencyId).FirstOrDefault();
                    if (_check == null)
                    {

                        // A new group starts with an empty periods list and is stored in
                        // excellacc. _check refers to that stored object, so the period added at
                        // the end of this iteration fills the group in the list.
                        _check = new excellAcc
                        {
                            hotelName = item.HotelName,
                            roomType = item.RoomType,
                            boardName = item.Board,
                            accStr = accStr,
                            currId = item.CurrencyId,

                            periods = new List<excelPeriod>()
                        };

                        excellacc.Add(_check);
                    }
                    // day counts both end dates: BeginDate 1 June and EndDate 10 June give 9 + 1 =
                    // 10. The sale dates go through Convert.ToDateTime, which turns a null value
                    // into DateTime.MinValue.
                    var period = new excelPeriod
                    {
                        beginDate = item.BeginDate,
                        endDate = item.EndDate,
                        accStr = accStr,
                        spoId = item.RecId,
                        staytype = item.StayType,
                        SaleDateBegin = Convert.ToDateTime(item.SalesDateBegin),
                        SaleDateEnd = Convert.ToDateTime(item.SalesDateEnd),
                        day = Convert.ToInt16((item.EndDate - item.BeginDate).Days) + 1,
                        Avg = 0,
                        Multiplayer = item.Multiplier ?? 0,
                        Quata = item.Quota,
                        Release = item.Release
                    };
                    double? _bRP = 0D;
                    // Base price is BasicRoomPrice times Multiplier plus Value, with each null
                    // taken as 0. Example: 50 × 2 + 10 = 110.
                    _bRP = ((item.BasicRoomPrice ?? 0) * (item.Multiplier ?? 0)) + (item.Value ?? 0);
                    // Converting the double to decimal keeps at most 15 significant digits. This
                    // drops binary tails such as 110.00000000000001 before rounding is applied.
                    _bRP = Convert.ToDouble(Convert.ToDecimal(_bRP));
                    // A positive RoomPriceRP replaces the computed price with RoomPriceRP plus
                    // ValueRP, and no multiplier is applied. Example: RoomPriceRP 90 and ValueRP 5
                    // give 95, whatever the base price was.
                    if (item.RoomPriceRP > 0)
                    {
                        _bRP = (item.RoomPriceRP ?? 0) + (item.ValueRP ?? 0);
                    }
                    // RoundType picks the rounding: null or 0 keeps the value, 1 rounds up, 2
                    // rounds down and 3 rounds half away from zero. Any other value assigns no
                    // price in these branches. Example with 110.5: type 1 gives 111, type 2 gives
                    // 110 and type 3 gives 111.
                    if ((item.RoundType ?? 0) == 0)
                    {
                        period.price = _bRP;
                    }
                    if ((item.RoundType ?? 0) == 1)
                    {
                        period.price = Math.Ceiling(_bRP.Value);
                    }
                    if ((item.RoundType ?? 0) == 2)
                    {
                        period.price = Math.Floor(_bRP.Value);
                    }
                    if ((item.RoundType ?? 0) == 3)
                    {
                        period.price = Math.Round(_bRP.Value, MidpointRounding.AwayFromZero);
                    }
                    period.BasicRoomPrice = item.BasicRoomPrice;
                    // The chosen price is again cut to 15 significant digits through decimal,
                    // which also covers the RoomPriceRP path that skipped the earlier conversion.
                    period.price = Convert.ToDouble(Convert.ToDecimal(period.price));
                    _check.periods.Add(period);
                }
                #endregion 

                foreach (var _excellacc in excellacc)
                {
                    // LINQ OrderBy is stable, and the second OrderBy replaces the first key.
                    // Periods therefore end up ordered by endDate, with periods that share an
                    // endDate kept in beginDate order.
                    _excellacc.periods = _excellacc.periods.OrderBy(cl => cl.beginDate).OrderBy(cl => cl.endDate).ToList();
                }


                // Distinct hotel names, in the order they first appear in sql. This sequence sets
                // progress bar 1's maximum, drives one worksheet per hotel and later selects the
                // hotels shown on the Index sheet. It is a lazy query and is re-run on each use.
                var hotelBoard = sql.GroupBy(cl => new { cl.HotelName })
                     .Select(g => new { g.Key.HotelName })
                     .AsEnumerable();


                progressBarControl1.Visible = true;
                // Progress bar 1 moves one step per hotel sheet.
                progressBarControl1.Properties.Maximum = hotelBoard.Count();
                progressBarControl1.Properties.Minimum = 0;
                progressBarControl1.Properties.Step = 1;


                // Progress bar 2 tracks room types within the current hotel and is reset to 0 at
                // the start of each hotel's boards.
                progressBarControl2.Visible = true;
                progressBarControl2.Properties.Minimum = 0;
                progressBarControl2.Properties.Step = 1;

                // Holds the RecId of the hotel being written. The packet request for that hotel
                // reads it after the sheet body is finished.
                int HotelId = 0;

                #region Otel Analiz
                // Each iteration writes into the current excelsheet and ends by adding a new
                // sheet, which becomes active. The next hotel, and after the loop the packet and
                // Index sheets, each start on that blank sheet. Per-hotel lists are recreated
                // here, but otelboard is shared across all hotels.
                foreach (var hotelname in hotelBoard)
                {
                    var currentHotel = hotelname.HotelName;


                    List<Periods>
                        otelExcelPeriods = new List<Periods>();
                    List<KonaklamaTipi>
                        excelkonaklama = new List<KonaklamaTipi>();
                    List<string> headers = new List<string>();

                    progressBarControl1.PerformStep();
                    progressBarControl1.Refresh();
                    progressBarControl1.Update();

                    //Excelimizin başlangıç değeler;
                    int excelRow = 1;
                    int col = 1;

                    // The hotel's first sql row supplies its HotelId. The hotel, its category and
                    // its subregion (found through Region1.SubRegionId) are read directly from
                    // their lookups, so a missing entry in any of them throws a
                    // NullReferenceException.
                    var _otelrow = sql.FirstOrDefault(x => x.HotelName == currentHotel);

                    var otel = BelteTixMain.hotelList.FirstOrDefault(p => p.RecId == _otelrow.HotelId);

                    HotelId = otel.RecId;

                    var otelCat = BelteTixMain.HotelCategoryList.FirstOrDefault(p => p.RecId == otel.HotelCategoryId);

                    var bolge = BelteTixMain.regionList.FirstOrDefault(p => p.RegionId == otel.RegionId);

                    var altbolge = BelteTixMain.SubregionList.FirstOrDefault(p => p.RecId == otel.Region1.SubRegionId);

                    var Remark = _otelrow.MarketRemark ?? "";
                    var actiontip = _otelrow.Board;
                    var actionexplains = _otelrow.Remark ?? "";
                    var hotelwebsite = otel.WebAddr ?? "";

                    // Gives every cell a white border, so only the ranges later given black
                    // borders show lines.
                    excelsheet.Cells.Borders.Color = System.Drawing.Color.White;


                    // The sheet name is the hotel code, and the Index sheet's hyperlinks point to
                    // HotelCode!A1, so both rely on the same code. Excel rejects a sheet name that
                    // repeats another or exceeds 31 characters, and this raises a COM exception
                    // here.
                    excelsheet.Name = otel.HotelCode;

                    _range1 = excelsheet.Range["G1", "G1"];
                    SetColums("INDEX", _range1, false, 10, true, System.Drawing.Color.White, "L", "C", System.Drawing.Color.Blue, 10);

                    string stringCellValue1 = "INDEX!A1";
                    // Cell G1 links to A1 of the sheet named INDEX. The index sheet is named
                    // "Index" later on, and Excel matches sheet names in references without regard
                    // to case.
                    excelsheet.Hyperlinks.Add(_range1, "", stringCellValue1, "INDEX", "INDEX");


                    var _range2 = excelsheet.Range["A1", "A1"];
                    SetColums(hotelname.HotelName, _range2, false, 9, true,
                        System.Drawing.Color.White, "L", "C", System.Drawing.Color.Black, 10);

                    var cur = "";

                    // check is the same first row as _otelrow. A null CurrencyId leaves cur empty,
                    // while a CurrencyId missing from currencyList throws when CurencyCode is
                    // read.
                    var check = sql.FirstOrDefault(x => x.HotelName == currentHotel);

                    if (check != null)
                    {
                        if (check.CurrencyId != null)
                        {
                            cur = BelteTixMain.currencyList.FirstOrDefault(p => p.RecId == check.CurrencyId).CurencyCode;
                        }

                        _range2 = excelsheet.Range["A2", "A2"];
                        SetColums(cur, _range2, false, 10, true, System.Drawing.Color.White,
                            "L", "C", System.Drawing.Color.Red, 10);
                    }

                    // Cells B1, E1 and F1 receive empty text through SetColums; C1 gets the
                    // category code and D1 the subregion remark.
                    _range2 = excelsheet.Range["B1", "B1"];
                    SetColums("", _range2, false, 10, true, System.Drawing.Color.White,
                           "L", "C", System.Drawing.Color.Black, 8);

                    _range2 = excelsheet.Range["E1", "E1"];
                    SetColums("", _range2, false, 10, true, System.Drawing.Color.White,
                         "L", "C", System.Drawing.Color.Black, 8);

                    _range2 = excelsheet.Range["F1", "F1"];
                    SetColums("", _range2, false, 10, true, System.Drawing.Color.White,
                         "L", "C", System.Drawing.Color.Black, 8);

                    _range2 = excelsheet.Range["C1", "C1"];
                    SetColums(otelCat.Code, _range2, false, 10, true,
                        System.Drawing.Color.White, "L", "C", System.Drawing.Color.Black, 10);

                    _range2 = excelsheet.Range["D1", "D1"];
                    SetColums(altbolge.Remark, _range2, false, 10, true,
                        System.Drawing.Color.White, "L", "C", System.Drawing.Color.Black, 10);


                    // B4 is selected and activated before FreezePanes is set on the active window.
                    // This freezes rows 1 to 3 and column A, so the hotel header, the two date
                    // rows and the row labels stay in view. It works only because the sheet being
                    // written is the active sheet.
                    var _range3 = excelsheet.Cells[4, 2];


                    _range3.Select();
                    _range3.Activate();
                    _range3.Application.ActiveWindow.FreezePanes = true;
                    // excelRow goes from 1 to 3, the row where the first room-type block starts;
                    // the excelRow == 3 test further down depends on this value.
                    excelRow++;
                    excelRow++;
                    col = 1;

                    // Board names for this hotel come from the grouped entries. The sql fallback
                    // below applies only when no group carries this hotel name. In that fallback,
                    // otelboard is filled only while it is still empty, so it keeps the boards of
                    // the first hotel that reaches it.
                    var _xll2 = excellacc.AsEnumerable().Where(cl => cl.hotelName == hotelname.HotelName);
                    var _boards = _xll2.GroupBy(cl => cl.boardName)
                    .Select(group => group.Key)
                    .AsEnumerable();


                    // _boards is a lazy query, so this Count and each later loop over it re-run it
                    // over excellacc or sql.
                    if (_boards.Count() == 0)
                    {
                        _boards = sql.Where(cl => cl.HotelName == hotelname.HotelName).GroupBy(c => c.Board)
                        .Select(g => g.Key)
                              .AsEnumerable();

                        if (otelboard.Count == 0)
                        {
                            otelboard = sql.Where(cl => cl.HotelName == hotelname.HotelName)
                                                 .GroupBy(cl => new { cl.HotelName, cl.Board })
                                                 .Select(g => new OtelBoard
                                                 {
                                                     OtelName = g.Key.HotelName,
                                                     BoardName = g.Key.Board
                                                 })
                                                 .ToList();
                        }




                    }

                    {
                        otelExcelPeriods = new List<Periods>();



                        ((DevExpress.XtraEditors.BaseEdit)progressBarControl2).EditValue = 0;
                        // d lets only the first board through the loop below. Other boards of the
                        // hotel appear only in the comma-joined code list Conct, which is written
                        // above the first room type.
                        int d = 0;

                        string Conct = "";

                        foreach (string boardName in _boards)
                        {
                            // Each board name must have a BoardList entry with that Remark, or
                            // reading Code throws. Example: two boards with codes X and Y build
                            // "X,Y," and TrimEnd leaves "X,Y".
                            Conct = Conct + BelteTixMain.BoardList.FirstOrDefault(c => c.Remark == boardName).Code + ",";
                        }

                        Conct = Conct.TrimEnd(',');

                        foreach (string boardName in _boards)
                        {
                            if (d >= 1) continue;
                            d++;
                            col = 1;



                            // Makes sure the shared otelboard list has an entry for this hotel, so
                            // the Index sheet can look up a board for every hotel written here. An
                            // existing entry for the hotel is kept, even if it names another
                            // board.
                            var ottel = otelboard.FirstOrDefault(x => x.OtelName == hotelname.HotelName);

                            if (ottel == null)
                            {
                                var otell = new OtelBoard();
                                otell.BoardName = boardName;
                                otell.OtelName = hotelname.HotelName;

                                otelboard.Add(otell);
                            }

                            // If this hotel and board have no grouped entries, one placeholder
                            // with an empty room type is added. The loops below then still run
                            // once and write a label row with no price rows. The placeholder's
                            // periods are never read, because entries with an empty room type are
                            // skipped.
                            var rowdata = excellacc.Where(cl => cl.hotelName == hotelname.HotelName && cl.boardName == boardName).ToList();

                            if (rowdata.Count == 0)
                            {
                                var added = new excellAcc();
                                added.boardName = "";
                                added.roomType = "";
                                rowdata.Add(added);
                            }

                            var zzzz = rowdata.GroupBy(cl => new { cl.roomType })
                                          .Select(g => new { g.Key.roomType });

                            var overAll = new List<excelPeriod>();

                            // Progress bar 2 steps once per room type below; its maximum is the
                            // number of room types times the number of boards.
                            progressBarControl2.Properties.Maximum = zzzz.Count() * _boards.Count();

                            // First pass over room types: gathers every distinct begin/end period
                            // of this board into otelExcelPeriods. This list becomes the shared
                            // set of date columns for all room-type blocks on the sheet. Columns
                            // keep the order in which periods are first met, room type by room
                            // type.
                            foreach (var roomTypeName in zzzz)
                            {
                                overAll = new List<excelPeriod>();

                                var lllll = rowdata.Where(x => x.roomType == roomTypeName.roomType);

                                foreach (var bb in lllll)
                                {
                                    if (bb.roomType != "")
                                    {
                                        overAll.AddRange(bb.periods);
                                    }

                                }

                                // Grouping also on Release can give two entries with the same
                                // dates, and the check below keeps only the first. Example: room A
                                // has 1–10 June with release 7 and room B has the same dates with
                                // release 3. The column shows release 7 if room A comes first.
                                var alldata = overAll.GroupBy(cl => new { cl.beginDate, cl.endDate, cl.Release })
                                    .Select(g => new
                                    {
                                        beginDate = g.Key.beginDate,
                                        endDate = g.Key.endDate,
                                        spoId = 0,
                                        staytype = "",
                                        g.Key.Release
                                    })
                                    .Select(x => new Periods
                                    {
                                        beginDate = x.beginDate,
                                        endDate = x.endDate,
                                        spoId = x.spoId,
                                        staytype = x.staytype,
                                        Release = x.Release
                                    })
                                    .AsEnumerable();
                                foreach (var item in alldata)
                                {
                                    var otfs = otelExcelPeriods.FirstOrDefault(c => c.beginDate == item.beginDate && c.endDate == item.endDate);
                                    if (otfs == null)
                                    {
                                        otelExcelPeriods.Add(item);
                                    }

                                }
                            }





                            // Second pass: writes one block per room type. Each block is a label
                            // row followed by one price row per accommodation string, aligned with
                            // the date columns gathered above.
                            foreach (var roomTypeName in zzzz)
                            {
                                overAll = new List<excelPeriod>();

                                progressBarControl2.PerformStep();
                                progressBarControl2.Refresh();
                                progressBarControl2.Update();



                                // textEdit1 shows the hotel and room type currently being written.
                                textEdit1.Text = hotelname.HotelName + "/" + roomTypeName.roomType;

                                #region Tarih
                                col = 2;
                                var _changedata = rowdata.Where(x => x.roomType == roomTypeName.roomType);

                                foreach (var bb in _changedata)
                                {
                                    if (bb.roomType != "")
                                    {
                                        overAll.AddRange(bb.periods);
                                    }

                                }

                                // One price row per distinct accommodation string of this room
                                // type, in first-appearance order; order is set to 99 for every
                                // row.
                                excelkonaklama = overAll.GroupBy(cl => new { cl.accStr })
                                    .Select(g => new

                                    {
                                        Value = g.Key.accStr,
                                        Order = 99
                                    })
                                    .Select(x => new KonaklamaTipi
                                    {
                                        accStr = x.Value,
                                        order = x.Order
                                    }).ToList();
                                #endregion

                                #region ROW

                                // Moves excelRow down column A to the first empty cell, reading
                                // one cell per step through COM. Rows already written by earlier
                                // blocks push each new block further down.
                                while (true)
                                {
                                    _range2 = excelsheet.Range["A" + excelRow.ToString(), "A" + excelRow.ToString()];
                                    if (_range2.Value2 == null)
                                    {
                                        break;
                                    }
                                    else
                                    {
                                        excelRow++;
                                    }
                                }

                                // Only the first block on the sheet starts at row 3: it puts the
                                // board codes in A3, the room type in A4 and a formatted empty
                                // cell in B2. Later blocks put the room type in the free row and
                                // step excelRow back one, so the increment below returns to that
                                // row.
                                if (excelRow == 3)
                                {
                                    _range2 = excelsheet.Range["A" + excelRow.ToString(), "A" + excelRow.ToString()];

                                    SetColums(Conct, _range2, false, 10, false, System.Drawing.Color.LightSkyBlue,
                                        "L", "C", System.Drawing.Color.Black, roomTypeName.roomType.Length);

                                    _range2.WrapText = false;

                                    _range2 = excelsheet.Range["A" + (excelRow + 1).ToString(), "A" + (excelRow + 1).ToString()];
                                    SetColums(roomTypeName.roomType, _range2, false, 10, true,
                                        System.Drawing.Color.LightSkyBlue, "L", "C", System.Drawing.Color.Black, roomTypeName.roomType.Length);
                                    _range2.WrapText = false;

                                    _range2 = excelsheet.Range["B" + (excelRow - 1).ToString(), "B" + (excelRow - 1).ToString()];
                                    SetColums("", _range2, true, 10, true,
                                        System.Drawing.Color.White, "C", "C", System.Drawing.Color.Red, 5);

                                }
                                else
                                {
                                    _range2 = excelsheet.Range["A" + excelRow.ToString(), "A" + excelRow.ToString()];
                                    SetColums(roomTypeName.roomType, _range2, false, 10, true,
                                        System.Drawing.Color.LightSkyBlue, "L", "C", System.Drawing.Color.Black, roomTypeName.roomType.Length);
                                    _range2.WrapText = false;
                                    excelRow--;


                                }

                                // After this increment, excelRow points at the room-type label
                                // row. The free-row scan in the price loop then moves it to the
                                // row below the label, where the price rows begin.
                                excelRow++;
                                col++;
                                col++;

                                int startingRow = 0;
                                int d1 = 0;

                                int form = 3;




                                startingRow = 2;

                                // pricesxx has spare rows and columns. Only excelkonaklama.Count
                                // rows and otelExcelPeriods.Count + 2 columns fall inside the
                                // target range, and Excel ignores the rest of the array. Column 0
                                // holds the accommodation string, column 1 the pax count, and
                                // column c - 1 the price for sheet column c.
                                object[,] pricesxx = new object[excelkonaklama.Count + 3, otelExcelPeriods.Count + 5];
                                headers = new List<string>();

                                // headers gets the Release of each date column, using 0 for null,
                                // and is rebuilt for every block. The last block's list fills the
                                // End row after the hotel's blocks.
                                foreach (var cl in otelExcelPeriods)
                                {
                                    headers.Add(cl.Release.GetValueOrDefault().ToString());
                                }



                                int dayCount = -1;
                                // items row 0 holds begin dates and row 1 holds end dates, as
                                // short date strings in the current culture. They go to sheet rows
                                // 2 and 3 from column C, and the third array row falls outside the
                                // two-row target range.
                                object[,] items = new object[3, otelExcelPeriods.Count];
                                d1 = 0;
                                foreach (var otelPeriod in otelExcelPeriods)
                                {

                                    startingRow = 2;
                                    items[0, d1] = Convert.ToDateTime(otelPeriod.beginDate).ToShortDateString();
                                    items[1, d1] = Convert.ToDateTime(otelPeriod.endDate).ToShortDateString();
                                    d1++;
                                    col++;

                                }


                                //CONTRACT CATALOG HOTEL ROOM PAX ACCSTR Bolumu
                                var _range4 = excelsheet.Cells[form - 1, 3];

                                var _range5 = excelsheet.Cells[form, otelExcelPeriods.Count + 2];
                                var _range6 = excelsheet.Range[_range4, _range5];

                                // The text format "@" is set before the values are written, so
                                // Excel keeps the dates as the strings built above. Every block
                                // rewrites the same two header rows with the same periods.
                                _range6.NumberFormat = "@";
                                _range6.Borders.Color = System.Drawing.Color.Black; _range6.Font.Size = 10; _range6.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
                                _range6.VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;
                                _range6.WrapText = false; _range6.NumberFormat = "@";
                                _range6.Interior.Color = System.Drawing.Color.White;
                                _range6.Value2 = items;

                                col = 4;

                                foreach (var s in excelkonaklama)
                                {

                                    while (true)
                                    {
                                        _range2 = excelsheet.Range["A" + excelRow.ToString(), "A" + excelRow.ToString()];
                                        if (_range2.Value2 == null)
                                        {
                                            break;
                                        }
                                        else
                                        {
                                            excelRow++;
                                        }
                                    }


                                    //CONTRACT CATALOG HOTEL ROOM ACCSTR Bolumu
                                    var excelPeriodsa = _changedata.Where(p => p.accStr == s.accStr).ToList();

                                    // dayCount starts at -1, so the first accommodation string
                                    // fills array row 0 and each later one the next row.
                                    dayCount++;
                                    pricesxx[dayCount, 0] = s.accStr;

                                    // Pax column from the label: "PAX" takes the first character,
                                    // so "3 PAX" gives "3"; DBL gives 2, SGL gives 1 and DBE gives
                                    // 3. The tests run in order, and a later match overwrites an
                                    // earlier one. Labels with children, such as "2+1(0-2,99)",
                                    // match none and leave the cell empty.
                                    if ((s.accStr).Contains("PAX"))
                                    {
                                        pricesxx[dayCount, 1] = s.accStr.Substring(0, 1);
                                    }
                                    if ((s.accStr).Contains("DBL"))
                                    {
                                        pricesxx[dayCount, 1] = 2;
                                    }
                                    if ((s.accStr).Contains("SGL"))
                                    {
                                        pricesxx[dayCount, 1] = 1;
                                    }
                                    if ((s.accStr).Contains("DBE"))
                                    {
                                        pricesxx[dayCount, 1] = 3;
                                    }





                                    col = 3;
                                    var im = false;
                                    d1 = 0;

                                    DateTime? beg, end;

                                    // Reads the date columns back from sheet rows 2 and 3,
                                    // starting at column C, until either cell is empty.
                                    // Convert.ToDateTime parses the strings with the same current
                                    // culture that ToShortDateString used, so each column's dates
                                    // match the period they came from.
                                    while (true)
                                    {
                                        _range2 = excelsheet.Cells[2, col];
                                        if (_range2.Value2 != null)
                                        {
                                            var zzzz2 = _range2.Value2;

                                            beg = Convert.ToDateTime(zzzz2);
                                        }
                                        else
                                        {
                                            break;
                                        }


                                        _range2 = excelsheet.Cells[3, col];
                                        if (_range2.Value2 != null)
                                        {
                                            var zzzz2 = _range2.Value2;

                                            end = Convert.ToDateTime(zzzz2);
                                        }
                                        else
                                        {
                                            break;
                                        }


                                        _range2 = excelsheet.Cells[5, col];


                                        // The price is looked up among this room type's periods by
                                        // exact begin date, end date and accommodation string. A
                                        // missing combination writes the text "0", and when
                                        // several periods match, the first one is used.
                                        var kon = overAll.Where(c => c.beginDate == beg && c.endDate == end && c.accStr == s.accStr).FirstOrDefault();

                                        if (kon == null)
                                        {

                                            pricesxx[dayCount, col - 1] = "0";
                                            col++;
                                            d1++;
                                        }
                                        else
                                        {
                                            pricesxx[dayCount, col - 1] = kon.price;

                                            if (!im) { im = true; }

                                            col++;
                                            d1++;

                                        }
                                    }
                                    d1 = 0;
                                    im = true;
                                }
                                int j = 3;

                                // EXCEL HOTEL ROW PRICEXX BOLUMU

                                var _range7 = excelsheet.Cells[excelRow, 1];
                                // The price block spans excelRow through excelRow + rows - 1, from
                                // column A to the last date column. The accommodation strings and
                                // pax counts land in A and B, beside the prices from column C on.
                                var _range8 = excelsheet.Cells[excelRow + excelkonaklama.Count - 1, otelExcelPeriods.Count + 2];
                                var _range9 = excelsheet.Range[_range7, _range8];

                                _range9.NumberFormat = "#,##0.00";
                                _range9.Borders.Color = System.Drawing.Color.Black; _range9.Font.Size = 10; _range9.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
                                _range9.VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;
                                _range9.WrapText = false;
                                _range9.NumberFormat = "#,##0.00";
                                // All price rows of the block go to Excel in one Value2
                                // assignment, with the number format "#,##0.00" already set on the
                                // whole range.
                                _range9.Value2 = pricesxx;

                                // excelRow ends on the last price row when PerPersoncheckEdit1 is
                                // unchecked, and one row lower when it is checked. Example: three
                                // price rows starting at row 5 leave excelRow at 7 or 8, so the
                                // End row after the final block goes to row 8 or 9.
                                if (PerPersoncheckEdit1.Checked == false)
                                {
                                    excelRow--;
                                }

                                col = 1;
                                excelRow += excelkonaklama.Count;
                                #endregion
                            }

                        }
                    }

                    #region Packet List

                    var offset = 4;
                    // The End row holds "End", an empty cell and then each date column's Release
                    // value, so every release sits under its own date column from column C on.
                    object[,] myArray1 = new object[1, headers.Count() + 2];


                    for (int j = 0; j < headers.Count() + 2; j++)
                    {
                        if (j == 0) myArray1[0, j] = "End";
                        if (j == 1) myArray1[0, j] = "";

                        if (j >= 2)
                        {
                            {

                                try
                                {
                                    myArray1[0, j] = headers[j - 2];
                                }
                                catch
                                {
                                }
                            }
                        }
                    }


                    offset = 2;

                    // The End row is written one row below excelRow, from column A to the last
                    // date column, with black borders and centered text.
                    _range1 = excelsheet.Cells[excelRow + 1, 1];

                    var _range13 = excelsheet.Cells[excelRow + 1, headers.Count() + offset];
                    var _range13x = excelsheet.Range[_range1, _range13];

                    _range13x.Borders.Color = System.Drawing.Color.Black; _range13x.Font.Size = 10;
                    _range13x.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
                    _range13x.VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;
                    _range13x.WrapText = false;
                    _range13x.Value2 = myArray1;

                    // The Explains label goes in column A, two rows below excelRow.
                    _range2 = excelsheet.Cells[excelRow + 2, 1];
                    SetColums("Explains:", _range2, true, 10, true, System.Drawing.Color.White, "L", "C", System.Drawing.Color.Red, 10);

                    // GroupBy keeps first-appearance order, so the explanations are listed in the
                    // order their Remark2 values first occur in the hotel's rows.
                    var explains = sql.Where(cl => cl.HotelName == hotelname.HotelName)
                        .GroupBy(cl => cl.Remark2)
                        .Select(g => g.Key)
                        .AsEnumerable();

                    foreach (var explain in explains)
                    {
                        // The explanation texts go into column B, starting at excelRow + 2, beside
                        // the Explains label. Each distinct Remark2 takes one row, null included.
                        _range2 = excelsheet.Cells[excelRow + 2, 2];
                        _range2.Value2 = explain;
                        excelRow++;
                    }
                    // One more step past the explanation rows; the column formatting below runs
                    // from row 1 down to this row.
                    excelRow++;

                    // An exception is shown and the packets are skipped for this hotel. A
                    // non-empty result is tagged with this hotel's name and added to packets. An
                    // empty result is accepted without another attempt.
                    while (true)
                    {
                        try
                        {
                            for (var i = 0; i < 3; i++)
                            {
                                // OperatorId is reduced to distinct values, in first-appearance
                                // order, before the request. The chained Select calls pass the
                                // items through unchanged.
                                OperatorId = OperatorId.Select(c => c).Select(v => v).GroupBy(c => c).Select(v => v.Key).ToList();

                                // The request uses this sheet's HotelId, the form's SeasonId, the
                                // deduplicated OperatorId, radioGroup1's selected index and
                                // dateEdit1's date.
                                var packetDetails = BelteTixMain.rClient.GetContractExcelCatalogPacketDetail(HotelId, SeasonId, OperatorId, radioGroup1.SelectedIndex, Convert.ToDateTime(dateEdit1.DateTime));
                                if (packetDetails.Count > 0)
                                {
                                    // The name comes from hotelList by HotelId. The REDUCTIONS
                                    // LIST sheet groups its rows by this name and prints it in its
                                    // first column.
                                    packetDetails.ForEach(c => c.HotelName = BelteTixMain.hotelList.FirstOrDefault(f => f.RecId == HotelId).HotelName);
                                    packets.AddRange(packetDetails);
                                    break;
                                }
                                break;
                            }
                            break;
                        }
                        catch (Exception ex)
                        {
                            XtraMessageBox.Show(ex.Message);
                            break;
                        }
                    }

                    #endregion

                    // Every column gets width 10 and column A gets width 30. Column A is left
                    // aligned and column B set to text, both from row 1 to excelRow.
                    excelsheet.Cells.ColumnWidth = 10;
                    excelsheet.Cells[1, 1].ColumnWidth = 30;
                    _range2 = excelsheet.Range["A1", $"A{excelRow.ToString()}"];
                    _range2.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;

                    _range2 = excelsheet.Range["B1", $"B{excelRow.ToString()}"];
                    _range2.NumberFormat = "@";

                    // Sheets.Add with the current sheet as its Before argument inserts a new blank
                    // sheet to its left and activates it. Reading ActiveSheet makes that sheet the
                    // target for the next hotel. Later hotels therefore sit left of earlier ones,
                    // and one blank sheet remains after the last hotel.
                    excelsheets.Add(excelsheet, Type.Missing, Type.Missing, Type.Missing);
                    excelsheet = (Microsoft.Office.Interop.Excel.Worksheet)excel.ActiveSheet;
                }
                #endregion Otel ANALİZ

                #region Packets
                // The REDUCTIONS LIST sheet is written only when PacketscheckEdit1 is ticked and
                // at least one packet was collected. In every case the Index sheet below takes
                // whatever sheet is active.
                if (PacketscheckEdit1.Checked == true)
                {
                    if (packets.Count > 0)
                    {
                        // The blank sheet left active by the hotel loop becomes the packet sheet,
                        // and a new blank sheet is added before it for the Index.
                        excelsheet = (Microsoft.Office.Interop.Excel.Worksheet)excel.ActiveSheet;
                        excelsheet.Cells.Borders.Color = System.Drawing.Color.White;

                        excelsheet.Name = "REDUCTIONS LIST";

                        excelsheets.Add(excelsheet, Type.Missing, Type.Missing, Type.Missing);

                        // Thirteen header cells. Each packet row below fills the same thirteen
                        // positions: the hotel in position 0 and type-specific values in 1 to 12.
                        object[,] myArray1 = new object[1, 13];
                        myArray1[0, 0] = "Hotel";
                        myArray1[0, 1] = "Discount Type";
                        myArray1[0, 2] = "Reservation";
                        myArray1[0, 3] = "Periods";
                        myArray1[0, 4] = "Discount";
                        myArray1[0, 5] = "Payment Until";
                        myArray1[0, 6] = "Percent of payment";
                        myArray1[0, 7] = "C/in";
                        myArray1[0, 8] = "Periods";
                        myArray1[0, 9] = "Combine With";
                        myArray1[0, 10] = "Room Type";
                        myArray1[0, 11] = "Between the Days";
                        myArray1[0, 12] = "Explains";

                        x = 1;

                        var _range441 = excelsheet.Cells[x, 1];

                        var _range442 = excelsheet.Cells[x, 13];
                        var _range443 = excelsheet.Range[_range441, _range442];

                        _range443.NumberFormat = "@";
                        _range443.Borders.Color = System.Drawing.Color.Black; _range443.Font.Size = 10; _range443.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
                        _range443.VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;
                        _range443.WrapText = false;
                        _range443.NumberFormat = "@";
                        _range443.Interior.Color = System.Drawing.Color.LightSkyBlue;
                        _range443.Value2 = myArray1;

                        // One row per distinct hotel, packet and action type. Entries with a null
                        // or empty ActionType are dropped, and the rest are sorted by ActionType,
                        // keeping first-appearance order within a type.
                        var otelAkAadi = packets.GroupBy(cl => new { cl.HotelName, cl.PacketId, cl.ActionType })
                            .Select(g => new
                            {
                                HotelName = g.Key.HotelName,
                                PacketId = g.Key.PacketId,
                                ActionType = g.Key.ActionType
                            }).ToList().Where(cl => (cl.ActionType ?? "") != "").Select(x => new

                            {
                                HotelName = x.HotelName,
                                PacketId = x.PacketId,
                                ActionType = x.ActionType
                            }).OrderBy(c => c.ActionType).AsEnumerable();

                        // otelAkAadi is re-evaluated on each Count and enumeration. It reads only
                        // the packets list, whose grouping keys do not change here, so the row
                        // count stays the same throughout.
                        var myArray = new Object[otelAkAadi.Count(), 13];
                        var PacketExcel = 0;
                        foreach (var item in otelAkAadi)
                        {
                            textEdit1.Text = item.ActionType;
                            var dc = 1;
                            BelteTix.Data.ContractRepAction packetData = new BelteTix.Data.ContractRepAction();
                            // Only the first packet row with the same hotel, packet and action
                            // type is shown. Its rooms text becomes "All" when it contains All,
                            // and this changes that object inside packets.
                            packetData = packets.FirstOrDefault(x => x.HotelName == item.HotelName && x.PacketId == item.PacketId && x.ActionType == item.ActionType);

                            if ((packetData.rooms ?? "").Contains("All")) packetData.rooms = "All";

                            myArray[PacketExcel, 0] = item.HotelName;

                            // Each known ActionType fills positions 1 to 12 in the header's order:
                            // type with a short code, sales begin and end, discount, payment date,
                            // payment percent, check-in begin and end, Remark, rooms, stay days as
                            // "begin-end", and PacketRemark. An ActionType outside these names
                            // leaves those cells empty.
                            if (packetData.ActionType == "EARLY BOOKING")
                            {
                                myArray[PacketExcel, dc] = item.ActionType + "(EB)";
                                dc++;
                                myArray[PacketExcel, dc] = nullDate(packetData.SalesDateBegin);
                                dc++;
                                myArray[PacketExcel, dc] = nullDate(packetData.SalesDateEnd);
                                dc++;
                                // A positive PacketPercent is divided by 100 before it is stored,
                                // and column E, the Discount column, later gets the 0.0% format. A
                                // null or non-positive value writes 0.
                                if (packetData.PacketPercent > 0)
                                {
                                    myArray[PacketExcel, dc] = (packetData.PacketPercent ?? 0) / 100;
                                }
                                else
                                {
                                    myArray[PacketExcel, dc] = 0;
                                }
                                dc++;
                                myArray[PacketExcel, dc] = nullDate(packetData.PayDate);
                                dc++;
                                // The payment percent goes through the same divide-by-100 step
                                // into column G, which also gets the 0.0% format. A null or
                                // non-positive PayPercent compares false and writes 0.
                                myArray[PacketExcel, dc] = packetData.PayPercent > 0 ? packetData.PayPercent / 100 : 0;
                                dc++;
                                myArray[PacketExcel, dc] = nullDate(packetData.CheckinDateBegin);
                                dc++;
                                myArray[PacketExcel, dc] = nullDate(packetData.CheckinDateEnd);
                                dc++;

                                myArray[PacketExcel, dc] = packetData.Remark;
                                dc++;
                                myArray[PacketExcel, dc] = packetData.rooms;

                                dc++;
                                // Stay days are joined with a hyphen, so bounds 3 and 7 give
                                // "3-7".
                                myArray[PacketExcel, dc] = packetData.StayDaysBegin.ToString() + "-" + packetData.StayDaysEnd.ToString();
                                dc++;

                                myArray[PacketExcel, dc] = packetData.PacketRemark;
                                dc++;


                            }

                            // TURBO EB fills the same positions from the same fields as EARLY
                            // BOOKING, differing only in the (TE) code.
                            if (packetData.ActionType == "TURBO EB")
                            {
                                myArray[PacketExcel, dc] = item.ActionType + "(TE)";
                                dc++;
                                myArray[PacketExcel, dc] = nullDate(packetData.SalesDateBegin);
                                dc++;
                                myArray[PacketExcel, dc] = nullDate(packetData.SalesDateEnd);
                                dc++;

                                if (packetData.PacketPercent > 0)
                                {
                                    myArray[PacketExcel, dc] = (packetData.PacketPercent ?? 0) / 100;
                                }
                                else
                                {
                                    myArray[PacketExcel, dc] = 0;
                                }
                                dc++;
                                myArray[PacketExcel, dc] = nullDate(packetData.PayDate);
                                dc++;
                                myArray[PacketExcel, dc] = packetData.PayPercent > 0 ? packetData.PayPercent / 100 : 0;
                                dc++;
                                myArray[PacketExcel, dc] = nullDate(packetData.CheckinDateBegin);
                                dc++;
                                myArray[PacketExcel, dc] = nullDate(packetData.CheckinDateEnd);
                                dc++;

                                myArray[PacketExcel, dc] = packetData.Remark;
                                dc++;
                                myArray[PacketExcel, dc] = packetData.rooms;

                                dc++;
                                myArray[PacketExcel, dc] = packetData.StayDaysBegin.ToString() + "-" + packetData.StayDaysEnd.ToString();
                                dc++;

                                myArray[PacketExcel, dc] = packetData.PacketRemark;
                                dc++;
                            }

                            // KICK BACK leaves the payment date position empty but keeps the
                            // payment percent.
                            if (packetData.ActionType == "KICK BACK")
                            {
                                myArray[PacketExcel, dc] = item.ActionType + "(KB)";
                                dc++;
                                myArray[PacketExcel, dc] = nullDate(packetData.SalesDateBegin);
                                dc++;
                                myArray[PacketExcel, dc] = nullDate(packetData.SalesDateEnd);
                                dc++;

                                if (packetData.PacketPercent > 0)
                                {
                                    myArray[PacketExcel, dc] = (packetData.PacketPercent ?? 0) / 100;
                                }
                                else
                                {
                                    myArray[PacketExcel, dc] = 0;
                                }
                                dc++;
                                myArray[PacketExcel, dc] = "";
                                dc++;
                                myArray[PacketExcel, dc] = packetData.PayPercent > 0 ? packetData.PayPercent / 100 : 0;
                                dc++;
                                myArray[PacketExcel, dc] = nullDate(packetData.CheckinDateBegin);
                                dc++;
                                myArray[PacketExcel, dc] = nullDate(packetData.CheckinDateEnd);
                                dc++;

                                myArray[PacketExcel, dc] = packetData.Remark;
                                dc++;
                                myArray[PacketExcel, dc] = packetData.rooms;

                                dc++;
                                myArray[PacketExcel, dc] = packetData.StayDaysBegin.ToString() + "-" + packetData.StayDaysEnd.ToString();
                                dc++;

                                myArray[PacketExcel, dc] = packetData.PacketRemark;
                                dc++;
                            }

                            if (packetData.ActionType == "GALA")
                            {
                                myArray[PacketExcel, dc] = item.ActionType + "(GL)";
                                dc++;

                                myArray[PacketExcel, dc] = nullDate(packetData.SalesDateBegin);
                                dc++;
                                myArray[PacketExcel, dc] = nullDate(packetData.SalesDateEnd);
                                dc++;

                                string rez = "";

                                // For rate-based types (GALA here, and NORMAL ACTION, PANSIYON
                                // FARKI, OTHER and BONUS below), the Discount position holds the
                                // Rate text. With Rate "Per Room", a positive RoomPaxPercent adds
                                // " % n" and a positive RoomPaxPrice adds " n". With "Per Person",
                                // a positive AccAdultPrice adds " n". Example: Per Room, percent
                                // 10 and price 0 give "Per Room % 10". Any other Rate keeps only
                                // its own text.
                                rez = packetData.Rate;

                                if (packetData.RoomPaxPercent > 0)
                                {
                                    if (packetData.Rate == "Per Room")
                                    {
                                        rez = rez + " % " + packetData.RoomPaxPercent.ToString();
                                    }
                                }

                                if (packetData.RoomPaxPrice > 0)
                                {
                                    if (packetData.Rate == "Per Room")
                                    {
                                        rez = rez + " " + packetData.RoomPaxPrice.ToString();
                                    }
                                }

                                if (packetData.AccAdultPrice > 0)
                                {
                                    if (packetData.Rate == "Per Person")
                                    {
                                        rez = rez + " " + packetData.AccAdultPrice.ToString();
                                    }
                                }

                                myArray[PacketExcel, dc] = rez;
                                dc++;
                                // GALA and NORMAL ACTION leave the payment date empty but keep
                                // PayPercent, divided by 100, as the payment percent.
                                myArray[PacketExcel, dc] = "";
                                dc++;

                                myArray[PacketExcel, dc] = packetData.PayPercent > 0 ? packetData.PayPercent / 100 : 0;

                                dc++;
                                myArray[PacketExcel, dc] = nullDate(packetData.CheckinDateBegin);
                                dc++;
                                myArray[PacketExcel, dc] = nullDate(packetData.CheckinDateEnd);
                                dc++;

                                myArray[PacketExcel, dc] = packetData.Remark;
                                dc++;
                                myArray[PacketExcel, dc] = packetData.rooms;

                                dc++;
                                myArray[PacketExcel, dc] = packetData.StayDaysBegin.ToString() + "-" + packetData.StayDaysEnd.ToString();
                                dc++;

                                myArray[PacketExcel, dc] = packetData.PacketRemark;
                                dc++;
                            }

                            if (packetData.ActionType == "NORMAL ACTION")
                            {
                                myArray[PacketExcel, dc] = item.ActionType + "(NA)";
                                dc++;
                                myArray[PacketExcel, dc] = nullDate(packetData.SalesDateBegin);
                                dc++;
                                myArray[PacketExcel, dc] = nullDate(packetData.SalesDateEnd);
                                dc++;

                                string say = "";

                                say = packetData.Rate;

                                if (packetData.RoomPaxPercent > 0)
                                {
                                    if (packetData.Rate == "Per Room")
                                    {
                                        say = say + " % " + packetData.RoomPaxPercent.ToString();
                                    }
                                }

                                if (packetData.RoomPaxPrice > 0)
                                {
                                    if (packetData.Rate == "Per Room")
                                    {
                                        say = say + " " + packetData.RoomPaxPrice.ToString();
                                    }
                                }

                                if (packetData.AccAdultPrice > 0)
                                {
                                    if (packetData.Rate == "Per Person")
                                    {
                                        say = say + " " + packetData.AccAdultPrice.ToString();
                                    }
                                }

                                myArray[PacketExcel, dc] = say;
                                dc++;
                                myArray[PacketExcel, dc] = "";
                                dc++;

                                myArray[PacketExcel, dc] = packetData.PayPercent > 0 ? packetData.PayPercent / 100 : 0;
                                dc++;
                                myArray[PacketExcel, dc] = nullDate(packetData.CheckinDateBegin);
                                dc++;
                                myArray[PacketExcel, dc] = nullDate(packetData.CheckinDateEnd);
                                dc++;

                                myArray[PacketExcel, dc] = packetData.Remark;
                                dc++;
                                myArray[PacketExcel, dc] = packetData.rooms;

                                dc++;
                                myArray[PacketExcel, dc] = packetData.StayDaysBegin.ToString() + "-" + packetData.StayDaysEnd.ToString();
                                dc++;

                                myArray[PacketExcel, dc] = packetData.PacketRemark;
                                dc++;
                            }

                            // LONG STAY and DAY_PROMOTION take the discount from RoomPaxPercent
                            // instead of PacketPercent. They write an empty payment date and a
                            // payment percent of 0.
                            if (packetData.ActionType == "LONG STAY")
                            {
                                myArray[PacketExcel, dc] = item.ActionType + "(LS)";
                                dc++;
                                myArray[PacketExcel, dc] = nullDate(packetData.SalesDateBegin);
                                dc++;
                                myArray[PacketExcel, dc] = nullDate(packetData.SalesDateEnd);
                                dc++;
                                if (packetData.RoomPaxPercent > 0)
                                {
                                    myArray[PacketExcel, dc] = (packetData.RoomPaxPercent ?? 0) / 100;
                                }
                                else
                                {
                                    myArray[PacketExcel, dc] = 0;
                                }
                                dc++;
                                myArray[PacketExcel, dc] = "";
                                dc++;
                                myArray[PacketExcel, dc] = 0;
                                dc++;
                                myArray[PacketExcel, dc] = nullDate(packetData.CheckinDateBegin);
                                dc++;
                                myArray[PacketExcel, dc] = nullDate(packetData.CheckinDateEnd);
                                dc++;

                                myArray[PacketExcel, dc] = packetData.Remark;
                                dc++;
                                myArray[PacketExcel, dc] = packetData.rooms;

                                dc++;
                                myArray[PacketExcel, dc] = packetData.StayDaysBegin.ToString() + "-" + packetData.StayDaysEnd.ToString();
                                dc++;

                                myArray[PacketExcel, dc] = packetData.PacketRemark;
                                dc++;
                            }

                            // HONEYMOON DISC and AGE SPO use PacketPercent for the discount, with
                            // an empty payment date and a payment percent of 0.
                            if (packetData.ActionType == "HONEYMOON DISC")
                            {
                                myArray[PacketExcel, dc] = item.ActionType + "(HM)";
                                dc++;
                                myArray[PacketExcel, dc] = nullDate(packetData.SalesDateBegin);
                                dc++;
                                myArray[PacketExcel, dc] = nullDate(packetData.SalesDateEnd);
                                dc++;
                                if (packetData.PacketPercent > 0)
                                {
                                    myArray[PacketExcel, dc] = (packetData.PacketPercent ?? 0) / 100;
                                }
                                else
                                {
                                    myArray[PacketExcel, dc] = 0;
                                }
                                dc++;
                                myArray[PacketExcel, dc] = "";
                                dc++;
                                myArray[PacketExcel, dc] = 0;
                                dc++;
                                myArray[PacketExcel, dc] = nullDate(packetData.CheckinDateBegin);
                                dc++;
                                myArray[PacketExcel, dc] = nullDate(packetData.CheckinDateEnd);
                                dc++;

                                myArray[PacketExcel, dc] = packetData.Remark;
                                dc++;
                                myArray[PacketExcel, dc] = packetData.rooms;

                                dc++;
                                myArray[PacketExcel, dc] = packetData.StayDaysBegin.ToString() + "-" + packetData.StayDaysEnd.ToString();
                                dc++;

                                myArray[PacketExcel, dc] = packetData.PacketRemark;
                                dc++;
                            }

                            if (packetData.ActionType == "AGE SPO")
                            {
                                myArray[PacketExcel, dc] = item.ActionType + "(SN)";
                                dc++;
                                myArray[PacketExcel, dc] = nullDate(packetData.SalesDateBegin);
                                dc++;
                                myArray[PacketExcel, dc] = nullDate(packetData.SalesDateEnd);
                                dc++;
                                if (packetData.PacketPercent > 0)
                                {
                                    myArray[PacketExcel, dc] = (packetData.PacketPercent ?? 0) / 100;
                                }
                                else
                                {
                                    myArray[PacketExcel, dc] = 0;
                                }
                                dc++;
                                myArray[PacketExcel, dc] = "";
                                dc++;
                                myArray[PacketExcel, dc] = 0;
                                dc++;
                                myArray[PacketExcel, dc] = nullDate(packetData.CheckinDateBegin);
                                dc++;
                                myArray[PacketExcel, dc] = nullDate(packetData.CheckinDateEnd);
                                dc++;

                                myArray[PacketExcel, dc] = packetData.Remark;
                                dc++;
                                myArray[PacketExcel, dc] = packetData.rooms;

                                dc++;
                                myArray[PacketExcel, dc] = packetData.StayDaysBegin.ToString() + "-" + packetData.StayDaysEnd.ToString();
                                dc++;

                                myArray[PacketExcel, dc] = packetData.PacketRemark;
                                dc++;
                            }

                            // DAY PROMOTION replaces the discount with a list built from the days
                            // text, which must not be null. "DAY PROMOTION" and "DAY_PROMOTION"
                            // are separate branches with different content, and both print the
                            // (DP) code.
                            if (packetData.ActionType == "DAY PROMOTION")
                            {
                                myArray[PacketExcel, dc] = item.ActionType + "(DP)";
                                dc++;
                                myArray[PacketExcel, dc] = nullDate(packetData.SalesDateBegin);
                                dc++;
                                myArray[PacketExcel, dc] = nullDate(packetData.SalesDateEnd);
                                dc++;
                                string[] wo_len = packetData.days.Split(',');

                                string are = "";

                                foreach (string str in wo_len)
                                {
                                    if (str.ToString() == "") continue;

                                    // Each comma-separated entry is read as "a-b=n". The last two
                                    // characters give n once "=" becomes a space, and the part
                                    // before "=" is split on "-" to get a and b. Example: "7-14=2"
                                    // gives n 2 and a 7. Empty entries, such as one after a
                                    // trailing comma, are skipped; an entry without "-" throws on
                                    // v3[1].
                                    var v = str.Substring(str.Length - 2, 2);

                                    var v1 = str.Split('=');
                                    v = v.Replace('=', ' ').ToString();

                                    decimal v2 = Convert.ToInt32(v);

                                    string[] v3 = v1[0].Split('-');
                                    var val =Convert.ToInt32(v3[0]);
                                    var end = Convert.ToInt32( v3[1]);

                                    // Each entry adds "a=" and a minus n, followed by a comma.
                                    // Example: "7-14=2,10-20=3" gives "7=5,10=7,".
                                    are = are + val + "=" + (val - v2) + ",";
                                }
                                myArray[PacketExcel, dc] = are;
                                dc++;
                                myArray[PacketExcel, dc] = "";
                                dc++;
                                myArray[PacketExcel, dc] = 0;
                                dc++;
                                myArray[PacketExcel, dc] = nullDate(packetData.CheckinDateBegin);
                                dc++;
                                myArray[PacketExcel, dc] = nullDate(packetData.CheckinDateEnd);
                                dc++;

                                myArray[PacketExcel, dc] = packetData.Remark;
                                dc++;
                                myArray[PacketExcel, dc] = packetData.rooms;

                                dc++;
                                myArray[PacketExcel, dc] = packetData.StayDaysBegin.ToString() + "-" + packetData.StayDaysEnd.ToString();
                                dc++;

                                myArray[PacketExcel, dc] = packetData.PacketRemark;
                                dc++;
                            }

                            if (packetData.ActionType == "DAY_PROMOTION")
                            {
                                myArray[PacketExcel, dc] = item.ActionType + "(DP)";
                                dc++;
                                myArray[PacketExcel, dc] = nullDate(packetData.SalesDateBegin);
                                dc++;
                                myArray[PacketExcel, dc] = nullDate(packetData.SalesDateEnd);
                                dc++;
                                if (packetData.RoomPaxPercent > 0)
                                {
                                    myArray[PacketExcel, dc] = (packetData.RoomPaxPercent ?? 0) / 100;
                                }
                                else
                                {
                                    myArray[PacketExcel, dc] = 0;
                                }
                                dc++;
                                myArray[PacketExcel, dc] = "";
                                dc++;
                                myArray[PacketExcel, dc] = 0;
                                dc++;
                                myArray[PacketExcel, dc] = nullDate(packetData.CheckinDateBegin);
                                dc++;
                                myArray[PacketExcel, dc] = nullDate(packetData.CheckinDateEnd);
                                dc++;

                                myArray[PacketExcel, dc] = packetData.Remark;
                                dc++;
                                myArray[PacketExcel, dc] = packetData.rooms;

                                dc++;
                                myArray[PacketExcel, dc] = packetData.StayDaysBegin.ToString() + "-" + packetData.StayDaysEnd.ToString();
                                dc++;

                                myArray[PacketExcel, dc] = packetData.PacketRemark;
                                dc++;
                            }

                            // PANSIYON FARKI, OTHER and BONUS build the same Rate text as GALA,
                            // but write 0 as the payment percent.
                            if (packetData.ActionType == "PANSIYON FARKI")
                            {
                                myArray[PacketExcel, dc] = item.ActionType + "(Supplement)";
                                dc++;
                                myArray[PacketExcel, dc] = nullDate(packetData.SalesDateBegin);
                                dc++;
                                myArray[PacketExcel, dc] = nullDate(packetData.SalesDateEnd);
                                dc++;

                                string yas = "";

                                yas = packetData.Rate;

                                if (packetData.RoomPaxPercent > 0)
                                {
                                    if (packetData.Rate == "Per Room")
                                    {
                                        yas = yas + " % " + packetData.RoomPaxPercent.ToString();
                                    }
                                }

                                if (packetData.RoomPaxPrice > 0)
                                {
                                    if (packetData.Rate == "Per Room")
                                    {
                                        yas = yas + " " + packetData.RoomPaxPrice.ToString();
                                    }
                                }

                                if (packetData.AccAdultPrice > 0)
                                {
                                    if (packetData.Rate == "Per Person")
                                    {
                                        yas = yas + " " + packetData.AccAdultPrice.ToString();
                                    }
                                }

                                myArray[PacketExcel, dc] = yas;
                                dc++;
                                myArray[PacketExcel, dc] = "";
                                dc++;
                                myArray[PacketExcel, dc] = 0;
                                dc++;
                                myArray[PacketExcel, dc] = nullDate(packetData.CheckinDateBegin);
                                dc++;
                                myArray[PacketExcel, dc] = nullDate(packetData.CheckinDateEnd);
                                dc++;

                                myArray[PacketExcel, dc] = packetData.Remark;
                                dc++;
                                myArray[PacketExcel, dc] = packetData.rooms;

                                dc++;
                                myArray[PacketExcel, dc] = packetData.StayDaysBegin.ToString() + "-" + packetData.StayDaysEnd.ToString();
                                dc++;

                                myArray[PacketExcel, dc] = packetData.PacketRemark;
                                dc++;
                            }

                            if (packetData.ActionType == "OTHER")
                            {
                                myArray[PacketExcel, dc] = item.ActionType + "(OP)";
                                dc++;
                                myArray[PacketExcel, dc] = nullDate(packetData.SalesDateBegin);
                                dc++;
                                myArray[PacketExcel, dc] = nullDate(packetData.SalesDateEnd);
                                dc++;

                                string baby = "";

                                baby = packetData.Rate;

                                if (packetData.RoomPaxPercent > 0)
                                {
                                    if (packetData.Rate == "Per Room")
                                    {
                                        baby = baby + " % " + packetData.RoomPaxPercent.ToString();
                                    }
                                }

                                if (packetData.RoomPaxPrice > 0)
                                {
                                    if (packetData.Rate == "Per Room")
                                    {
                                        baby = baby + " " + packetData.RoomPaxPrice.ToString();
                                    }
                                }

                                if (packetData.AccAdultPrice > 0)
                                {
                                    if (packetData.Rate == "Per Person")
                                    {
                                        baby = baby + " " + packetData.AccAdultPrice.ToString();
                                    }
                                }

                                myArray[PacketExcel, dc] = baby;
                                dc++;
                                myArray[PacketExcel, dc] = "";
                                dc++;
                                myArray[PacketExcel, dc] = 0;
                                dc++;
                                myArray[PacketExcel, dc] = nullDate(packetData.CheckinDateBegin);
                                dc++;
                                myArray[PacketExcel, dc] = nullDate(packetData.CheckinDateEnd);
                                dc++;

                                myArray[PacketExcel, dc] = packetData.Remark;
                                dc++;
                                myArray[PacketExcel, dc] = packetData.rooms;

                                dc++;
                                myArray[PacketExcel, dc] = packetData.StayDaysBegin.ToString() + "-" + packetData.StayDaysEnd.ToString();
                                dc++;

                                myArray[PacketExcel, dc] = packetData.PacketRemark;
                                dc++;
                            }

                            if (packetData.ActionType == "BONUS")
                            {
                                myArray[PacketExcel, dc] = item.ActionType + "(BN)";
                                dc++;
                                myArray[PacketExcel, dc] = nullDate(packetData.SalesDateBegin);
                                dc++;
                                myArray[PacketExcel, dc] = nullDate(packetData.SalesDateEnd);
                                dc++;

                                string boqi = "";

                                boqi = packetData.Rate;

                                if (packetData.RoomPaxPercent > 0)
                                {
                                    if (packetData.Rate == "Per Room")
                                    {
                                        boqi = boqi + " % " + packetData.RoomPaxPercent.ToString();
                                    }
                                }

                                if (packetData.RoomPaxPrice > 0)
                                {
                                    if (packetData.Rate == "Per Room")
                                    {
                                        boqi = boqi + " " + packetData.RoomPaxPrice.ToString();
                                    }
                                }

                                if (packetData.AccAdultPrice > 0)
                                {
                                    if (packetData.Rate == "Per Person")
                                    {
                                        boqi = boqi + " " + packetData.AccAdultPrice.ToString();
                                    }
                                }

                                myArray[PacketExcel, dc] = boqi;
                                dc++;
                                myArray[PacketExcel, dc] = "";
                                dc++;
                                myArray[PacketExcel, dc] = 0;
                                dc++;
                                myArray[PacketExcel, dc] = nullDate(packetData.CheckinDateBegin);
                                dc++;
                                myArray[PacketExcel, dc] = nullDate(packetData.CheckinDateEnd);
                                dc++;

                                myArray[PacketExcel, dc] = packetData.Remark;
                                dc++;
                                myArray[PacketExcel, dc] = packetData.rooms;

                                dc++;
                                myArray[PacketExcel, dc] = packetData.StayDaysBegin.ToString() + "-" + packetData.StayDaysEnd.ToString();
                                dc++;

                                myArray[PacketExcel, dc] = packetData.PacketRemark;
                                dc++;
                            }
                            // The next packet goes to the next array row, so otelAkAadi's order
                            // sets the row order on the sheet.
                            PacketExcel++;

                        }

                        x++;

                        _range441 = excelsheet.Cells[x, 1];

                        // The data block fills one row per distinct packet across 13 columns,
                        // directly below the header row. It is left aligned with a white fill, and
                        // the text format is set before the values are written.
                        _range442 = excelsheet.Cells[x + otelAkAadi.Count() - 1, 13];
                        _range443 = excelsheet.Range[_range441, _range442];

                        _range443.NumberFormat = "@";
                        _range443.Borders.Color = System.Drawing.Color.Black; _range443.Font.Size = 10; _range443.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                        _range443.VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;
                        _range443.WrapText = false;
                        _range443.NumberFormat = "@";
                        _range443.Interior.Color = System.Drawing.Color.White;
                        _range443.Value2 = myArray;

                        // Column E (Discount) and column G (Percent of payment) get the 0.0%
                        // format over the same rows after the values are in place.
                        _range441 = excelsheet.Range["E" + x.ToString(), "E" + (x + otelAkAadi.Count() - 1).ToString()];
                        _range441.NumberFormat = "0.0%";

                        _range442 = excelsheet.Range["G" + x.ToString(), "G" + (x + otelAkAadi.Count() - 1).ToString()];
                        _range442.NumberFormat = "0.0%";

                        x = x + otelAkAadi.Count();

                    }
                }
                #endregion

                // The Index sheet is the blank sheet left active by the previous Add, and another
                // blank sheet is added before it. That blank sheet stays until the deletion step
                // below.
                excelsheet = (Microsoft.Office.Interop.Excel.Worksheet)excel.ActiveSheet;
                excelsheet.Cells.Borders.Color = System.Drawing.Color.White;
                excelsheet.Name = "Index";

                excelsheets.Add(excelsheet, Type.Missing, Type.Missing, Type.Missing);

                // Row 1 is set to a height of 7 and column A to a width of 1. The "INDEX PAGE"
                // title spans G2:M3, and today's date in the current culture's short format goes
                // to R3.
                _range1 = excelsheet.Range["A1", "Z1"];

                _range1.Rows.RowHeight = 7;

                _range1 = excelsheet.Range["A1", "A1"];
                _range1.Columns.ColumnWidth = 1;

                _range1 = excelsheet.Range["G2", "M3"];
                SetColums("INDEX PAGE", _range1, true, 17, true,
                            System.Drawing.Color.DimGray, "C", "C", System.Drawing.Color.White, 10);

                _range1 = excelsheet.Range["R3", "R3"];
                SetColums(DateTime.Today.ToShortDateString(), _range1, false, 9, false, System.Drawing.Color.White, "L", "C", System.Drawing.Color.Black, 10);
                _range1.Borders.Color = System.Drawing.Color.White;


                var excelRows = 7;

                // The Index lists the hotels in hotelList whose names match an exported sheet.
                // Pairs of subregion and hotel name are made distinct, and only subregions holding
                // at least one of them are listed, in SubregionList order.
                var _names = hotelBoard.Select(p => p.HotelName).AsEnumerable();
                var hotels = BelteTixMain.hotelList.Where(p => _names.Contains(p.HotelName)).AsEnumerable();

                var Bolgeler = hotels.GroupBy(cl => new { O = new { cl.Region1.SubRegionId, cl.HotelName } }).Select(g => new { g.Key.O.SubRegionId, g.Key.O.HotelName }).AsEnumerable();
                var Subs = BelteTixMain.SubregionList.Where(p => Bolgeler.ToList().Select(c => c.SubRegionId).Contains(p.RecId)).AsEnumerable();

                // ch is the starting position passed to GetColumn for the current subregion. Each
                // subregion uses positions ch to ch + 2 for category code, board code and hotel
                // name, plus an empty white cell at ch + 3, and ch then moves on by four.
                byte ch = 66;

                foreach (var subs in Subs)
                {

                    textEdit1.Text = subs.Remark;
                    // Every subregion's hotel list starts at row 7, under its title in row 5, so
                    // subregions sit side by side instead of one below another.
                    excelRows = 7;
                    _range1 = excelsheet.Range[GetColumn(ch) + "5", GetColumn((byte)(ch + 2)) + "5"];
                    SetColums(subs.Remark, _range1, true, 8, true, System.Drawing.Color.DimGray, "C", "C", System.Drawing.Color.White, 10);

                    _range1 = excelsheet.Range[GetColumn((byte)(ch + 3)) + "5", GetColumn((byte)(ch + 3)) + "5"];
                    SetColums("", _range1, true, 8, false, System.Drawing.Color.White, "C", "C", System.Drawing.Color.White, 1);
                    _range1.Borders.Color = System.Drawing.Color.White;

                    var altbolgeler = Bolgeler.Where(p => p.SubRegionId == subs.RecId).AsEnumerable();

                    foreach (var o in altbolgeler)
                    {


                        //index otel başlıkları

                        var otel = BelteTixMain.hotelList.Where(p => p.HotelName == o.HotelName).FirstOrDefault();
                        var oteltip = BelteTixMain.HotelCategoryList.Where(p => p.RecId == otel.HotelCategoryId).FirstOrDefault();


                        textEdit1.Text = otel.HotelName;

                        // otelboard1 is read directly below, so each listed hotel needs an
                        // OtelBoard entry. The per-hotel loop adds one for every hotel that
                        // reached its board loop, and this fallback fills the list only while it
                        // is still empty.
                        if (otelboard.Count == 0)
                        {
                            otelboard = sql.Where(cl => cl.HotelName == o.HotelName)
                                                 .GroupBy(cl => new { cl.HotelName, cl.Board })
                                                 .Select(g => new OtelBoard
                                                 {
                                                     OtelName = g.Key.HotelName,
                                                     BoardName = g.Key.Board
                                                 })
                                                 .ToList();
                        }

                        var otelboard1 = otelboard.FirstOrDefault(x => x.OtelName == o.HotelName);

                        _range1 = excelsheet.Range[GetColumn(ch).ToString() + excelRows.ToString(), GetColumn(ch).ToString() + excelRows.ToString()];
                        SetColums(oteltip.Code, _range1, false, 8, true, System.Drawing.Color.White, "L", "C", System.Drawing.Color.Black, 3);

                        _range1 = excelsheet.Range[GetColumn((byte)(ch + 1)) + excelRows.ToString(), GetColumn((byte)(ch + 1)) + excelRows.ToString()];
                        // A board name with no matching Remark in BoardList leaves the board cell
                        // empty.
                        var brd = BelteTixMain.BoardList.Where(p => p.Remark == otelboard1.BoardName).FirstOrDefault();
                        SetColums(brd != null ? brd.Code : "", _range1, false, 8, true, System.Drawing.Color.White, "L", "C", System.Drawing.Color.Black, 3);

                        _range1 = excelsheet.Range[GetColumn((byte)(ch + 2)) + excelRows.ToString(), GetColumn((byte)(ch + 2)) + excelRows.ToString()];
                        SetColums(o.HotelName, _range1, false, 8, true, System.Drawing.Color.White, "L", "C", System.Drawing.Color.Black, 25);

                        // The hotel name cell links to cell A1 of the sheet named with the hotel's
                        // code, the same name given when that hotel's sheet was created.
                        string stringCellValue1 = otel.HotelCode + "!A1";
                        excelsheet.Hyperlinks.Add(_range1, "", stringCellValue1, otel.HotelCode, o.HotelName);


                        _range1.Font.Size = 8;
                        excelRows++;
                    }



                    ch++;
                    ch++;
                    ch++;
                    ch++;
                }

                #region Sheet Siler...
                // Removes the sheets whose names contain "Sayfa" or "Sheet". These are Excel's
                // default names for new sheets (Sayfa in Turkish), so this covers the blank sheets
                // left by the workbook and by each trailing Sheets.Add.
                foreach (Microsoft.Office.Interop.Excel.Worksheet sheet in excelsheets)
                {
                    if (sheet.Name.Contains("Sayfa") || sheet.Name.Contains("Sheet"))
                    {
                        sheet.Delete();
                    }
                }
                #endregion

                // Both progress bars are hidden and reset to a zero range with step 1.
                progressBarControl1.Visible = false;
                progressBarControl1.Properties.Maximum = 0;
                progressBarControl1.Properties.Minimum = 0;
                progressBarControl1.Properties.Step = 1;

                progressBarControl2.Visible = false;
                progressBarControl2.Properties.Maximum = 0;
                progressBarControl2.Properties.Minimum = 0;
                progressBarControl2.Properties.Step = 1;
                // Nothing is saved here. Making Excel visible hands the finished workbook to the
                // user.
                excel.Visible = true;
            }
        }
    }
}
