/*
 * Builds an Excel workbook through Office interop from a list of price rows, with one worksheet
 * per hotel, and returns the running Excel application to the caller. WebExport first folds the
 * rows into accommodation groups keyed by hotel, room type, board, occupancy text and currency,
 * each holding dated price periods, and collects remark text per hotel along the way. It then
 * writes each hotel's sheet: a header, then for every board and room type a block of period
 * columns and occupancy rows filled with prices, then explanations, and finally an announcement
 * section. Prices are placed by reading the date headers back from the sheet. The method also
 * drives the form's progress bar and text box, and uses the Aciklamalar2 field as a per-hotel
 * remark buffer that is cleared after each sheet.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Dll_Modul_RenlatorTask;
using BelteTix.Data;
using DevExpress.XtraEditors;
using Microsoft.Office.Interop.Excel;
using DevExpress.XtraBars;
using System.Drawing;
using System.Security.Cryptography;
using DevExpress.Utils.Svg;
using DevExpress.XtraBars.Alerter;

namespace BelteTix
{
    public partial class SpoExcel : XtraForm
    {
        /// <summary>
        /// Every hotel in oList must exist in BelteTixMain.hotelList, and its category and
        /// subregion must be in their lists, because their fields are read without null checks. The
        /// Application is neither shown nor saved here, so the caller owns the workbook and the
        /// Excel process behind it.
        /// </summary>
        private Microsoft.Office.Interop.Excel.Application WebExport(List<SpoExcelObject> oList)
        {
            Microsoft.Office.Interop.Excel.Application oExcel;
            Workbook workBook;
            Worksheet oSheet;
            Sheets oWorksheets;
            Workbooks excelworkbooks;
            // Missing.Value is passed wherever a COM optional argument is left out.
            object missingType = Missing.Value;
            oExcel = new Microsoft.Office.Interop.Excel.Application();
            excelworkbooks = oExcel.Workbooks;
            workBook = excelworkbooks.Add(missingType);
            oWorksheets = workBook.Worksheets;
            // The workbook's first sheet receives the first hotel; later hotels get sheets added
            // at the end of the hotel loop.
            oSheet = (Microsoft.Office.Interop.Excel.Worksheet)oWorksheets.get_Item(1);
            // otelBoardList tracks boards per hotel. excelAccList holds the accommodation groups
            // and their periods. RemarkList joins remark text per hotel, with "@" after each
            // piece.
            List<OtelBoard> otelBoardList = new List<OtelBoard>();
            List<excellAcc> excelAccList = new List<excellAcc>();
            List<Remarks> RemarkList = new List<Remarks>();
            foreach (var item in oList)
            {
                string hotelAdi = item.HotelName;
                string AdultStr = string.Empty;
                int? currId = item.CurrencyId;

                // Remarks are gathered for every row, including rows the date test below leaves
                // out of pricing. For example, two rows with remarks "A" and "B" give Remark
                // "A@B@" and RoomTypeReamrk holding both room types in the same way.
                if (item.Remark != null)
                {
                    var FindRemarkIndex = RemarkList.FindIndex(cl => cl.OtelName == item.HotelName);
                    if (FindRemarkIndex != -1)
                    {
                        RemarkList[FindRemarkIndex].Remark += item.Remark + "@";
                        RemarkList[FindRemarkIndex].RoomTypeReamrk += item.RoomType + "@";
                    }
                    else
                    {
                        var remark = new Remarks
                        {
                            OtelName = item.HotelName,
                            Remark = item.Remark + "@",
                            RoomTypeReamrk = item.RoomType + "@"
                        };
                        RemarkList.Add(remark);
                    }


                }

                // Rows with this fixed begin date still supply remarks, hotel names and boards,
                // but they add no price period.
                if (item.BeginDate != new DateTime(1999, 01, 01))
                {
                    // Adult is 1-based: Adult 2 reads index 1. A StdFam of 0 reads the standard
                    // list and a StdFam above 0 reads the family list. An Adult of 0 or null
                    // leaves AdultStr empty.
                    if (item.StdFam == 0)
                    {
                        if (item.Adult > 0)
                        {
                            AdultStr = BelteTixMain.AdultTypeList[Convert.ToInt32(item.Adult - 1)].Remark;
                        }
                    }

                    if (item.StdFam > 0)
                    {
                        if (item.Adult > 0 && item.Adult != null)
                        {
                            AdultStr = BelteTixMain.FamAdultTypeList[Convert.ToInt32(item.Adult - 1)].Remark;
                        }
                    }

                    string ChildStr = string.Empty;
                    // ChildN begin and end are read by reflection, so Child must not exceed the
                    // ChildN properties the row type has; otherwise GetProperty returns null and
                    // GetValue throws. For example, Child 2 with ages 0–6 and 7–12 gives
                    // "(0-6.99)(7-12.99)".
                    for (int i = 1; i <= item.Child; i++)
                    {
                        var childBegin = item.GetType().GetProperty($"Child{i}Begin");
                        var childEnd = item.GetType().GetProperty($"Child{i}End");
                        ChildStr += $"({childBegin.GetValue(item, null)}-{childEnd.GetValue(item, null)?.ToString() + ".99"})";
                    }
                    if (!string.IsNullOrEmpty(ChildStr))
                        ChildStr = $"+{item.Child.ToString()}CHD{ChildStr}";


                    // accStr is the occupancy label used for row ordering and price lookup, e.g.
                    // "DBL+2CHD(0-6.99)(7-12.99)".
                    string accStr = AdultStr + ChildStr;

                    // Rows are grouped under one excellAcc only when hotel, occupancy text, room
                    // type, board and currency all match. A new group starts with an empty period
                    // list.
                    var x = excelAccList.Where(cl => cl.hotelName == hotelAdi && cl.accStr == accStr && cl.roomType == item.RoomType && cl.boardName == item.Board && cl.currId == currId).FirstOrDefault();
                    if (x == null)
                    {
                        x = new excellAcc();
                        x.hotelName = hotelAdi;
                        x.roomType = item.RoomType;
                        x.boardName = item.Board;
                        x.accStr = accStr;
                        x.currId = currId;
                        x.periods = new List<excelPeriod>();
                        excelAccList.Add(x);
                    }

                    // Each priced row adds exactly one period to its group. Duplicate rows
                    // therefore give duplicate periods, and the lookup further down takes the
                    // first of them.
                    var y = new excelPeriod();
                    y.beginDate = item.BeginDate;
                    y.endDate = item.EndDate;
                    y.accStr = accStr;
                    y.spoId = item.RecId;
                    y.staytype = item.StayType;
                    // A null sales date converts to DateTime.MinValue, and that value still takes
                    // part in grouping and matching.
                    y.SaleDateBegin = Convert.ToDateTime(item.SalesDateBegin);
                    y.SaleDateEnd = Convert.ToDateTime(item.SalesDateEnd);


                    double? price = 0;
                    // Missing parts count as zero. For example, BasicRoomPrice 100, Multiplier 1.1
                    // and Value 5 give 115. With no Multiplier the base price drops out and only
                    // Value is left.
                    price = item.BasicRoomPrice.GetValueOrDefault() * item.Multiplier.GetValueOrDefault() + item.Value.GetValueOrDefault();
                    // The round trip through decimal keeps at most 15 significant digits, so a
                    // binary result such as 0.30000000000000004 is stored as 0.3.
                    price = Convert.ToDouble(Convert.ToDecimal(price));
                    price = Convert.ToDouble(Convert.ToDecimal(price));
                    // A positive RoomPriceRP replaces the computed price with RoomPriceRP plus
                    // ValueRP. For example, 90 and 10 give 100, whatever the base price is.
                    if (item.RoomPriceRP > 0)
                    {
                        var RPValues = item.ValueRP ?? 0;
                        price = item.RoomPriceRP + RPValues;
                    }
                    y.price = price;

                    if (item.RoundType == 0)
                    {
                        y.price = price;
                    }
                    // Rounding is applied only when RoomPriceRP is null or zero. Type 1 raises
                    // 115.2 to 116, type 2 lowers it to 115, and type 3 sends 115.5 to 116. Any
                    // other RoundType keeps the price as computed.
                    if (item.RoomPriceRP.GetValueOrDefault() == 0)
                    {
                        if (item.RoundType == 1)
                        {
                            y.price = Math.Ceiling((double)price);
                        }
                        if (item.RoundType == 2)
                        {
                            y.price = Math.Floor((double)price);
                        }
                        if (item.RoundType == 3)
                        {
                            y.price = Math.Round((double)price, MidpointRounding.AwayFromZero);
                        }
                    }

                    // The final price goes through decimal once more, so rounded and unrounded
                    // values alike are stored without binary noise.
                    y.price = Convert.ToDouble(Convert.ToDecimal(y.price));

                    y.BasicRoomPrice = item.BasicRoomPrice;

                    x.periods.Add(y);


                }
            }

            foreach (var xx in excelAccList)
            {
                // The second OrderBy decides the order, so periods end up sorted by endDate.
                // OrderBy is stable, so periods with equal end dates keep their beginDate order.
                xx.periods = xx.periods.OrderBy(cl => cl.beginDate).OrderBy(cl => cl.endDate).ToList();
            }

            // Each hotel appears once, in the order it first appears in oList. Hotels whose rows
            // all carry the skipped date still get a sheet.
            var hotelNameList = oList.GroupBy(cl => new { cl.HotelName }).Select(g => new { g.Key.HotelName }).ToList();

            foreach (var hotelname in hotelNameList)
            {
                var otel = BelteTixMain.hotelList.Where(cl => cl.HotelName == hotelname.HotelName).FirstOrDefault();
                var otelkategori = BelteTixMain.HotelCategoryList.Where(cl => cl.RecId == otel.HotelCategoryId).FirstOrDefault();
                var bolge = BelteTixMain.regionList.Where(cl => cl.RecId == otel.RegionId).FirstOrDefault();
                var bolgeAlt = BelteTixMain.SubregionList.Where(cl => cl.RecId == otel.SubRegionId).FirstOrDefault();
                var webAdr = otel.WebAddr ?? "";

                // The sheet tab takes the hotel code. Excel throws if that code is not a valid
                // sheet name.
                oSheet.Name = BelteTixMain.hotelList.Where(cl => cl.HotelName == hotelname.HotelName).FirstOrDefault().HotelCode;
                // Header layout: A1 holds the hotel name, J1 "INDEX", B2 the category code and C2
                // the subregion remark.
                Range indexRange = oSheet.get_Range("A1", "A1");
                indexRange.Value2 = hotelname.HotelName;
                indexRange = oSheet.get_Range("J1", "J1");
                indexRange.Value2 = "INDEX";
                indexRange = oSheet.get_Range("C2", "C2");
                indexRange.Value2 = bolgeAlt.Remark;
                indexRange = oSheet.get_Range("B2", "B2");
                indexRange.Value2 = otelkategori.Code;

                string kur = "";
                // The currency comes from the hotel's first row only. If that row has no currency,
                // A2 gets an empty string.
                var varmi = oList.Where(cl => cl.HotelName == hotelname.HotelName).FirstOrDefault();
                if (varmi != null)
                {
                    if (varmi.CurrencyId != null)
                    {
                        kur = BelteTixMain.currencyList.Where(cl => cl.RecId == varmi.CurrencyId).FirstOrDefault().CurencyCode;
                    }
                    indexRange = oSheet.get_Range("A2", "A2");
                    indexRange.Value2 = kur;
                }


                // sayac is the row cursor and starts at row 3, below the two header rows. sayac2
                // is the column cursor.
                int sayac = 1;
                sayac++;
                sayac++;
                int sayac2 = 1;





                // Boards come from the priced groups of this hotel, in first-seen order.
                var excelAcc2List = excelAccList.Where(cl => cl.hotelName == hotelname.HotelName).ToList();
                var boardName = excelAcc2List.GroupBy(cl => cl.boardName).Select(cl => cl.Key).ToList();

                // When no row of the hotel was priced, boards are taken straight from the input
                // rows so the sheet still gets an announcement block. otelBoardList is filled this
                // way only while it is still empty.
                if (boardName.Count == 0)
                {
                    boardName = oList.Where(c => c.HotelName == hotelname.HotelName).GroupBy(c => c.Board).Select(g => g.Key).ToList();

                    if (otelBoardList.Count == 0)
                    {
                        otelBoardList = oList.Where(cl => cl.HotelName == hotelname.HotelName).GroupBy(cl => new { cl.Board }).Select(g => new OtelBoard
                        {
                            OtelName = g.FirstOrDefault().HotelName,
                            BoardName = g.Key.Board,
                            Board = g.FirstOrDefault().Board,
                            BoardRemark = g.FirstOrDefault().BoardRemark,
                            OtelID = g.FirstOrDefault().RecId
                        }).ToList();
                    }

                }

                foreach (var boardNames in boardName)
                {

                    sayac2 = 1;
                    // An OtelBoard is added only if none exists yet for this hotel, so at most one
                    // is added per hotel, carrying the first board that reaches this point.
                    var boardExistControl = otelBoardList.Where(x => x.OtelName == hotelname.HotelName).FirstOrDefault();
                    if (boardExistControl == null)
                    {
                        var newBoard = new OtelBoard();
                        newBoard.BoardName = boardNames;
                        newBoard.OtelName = hotelname.HotelName;
                        otelBoardList.Add(newBoard);
                    }



                    // A board with no priced groups gets one placeholder whose room type is empty.
                    // This gives the room-type loop a single empty entry, which leads to the
                    // announcement branch.
                    var excelAcc = excelAccList.Where(cl => cl.hotelName == hotelname.HotelName && cl.boardName == boardNames).ToList();
                    if (excelAcc.Count == 0)
                    {
                        var mm = new excellAcc();
                        mm.boardName = "";
                        mm.roomType = "";
                        excelAcc.Add(mm);
                    }

                    var roomTypeList = excelAcc.GroupBy(cl => new { cl.roomType }).Select(g => new { g.Key.roomType }).ToList();
                    // The progress bar restarts its maximum for each board and steps once per room
                    // type. Refresh and Update repaint the bar and text box while this loop runs.
                    progressBarControl2.Properties.Maximum = roomTypeList.Count();
                    foreach (var roomTypeName in roomTypeList)
                    {
                        progressBarControl2.PerformStep();
                        progressBarControl2.Refresh();
                        progressBarControl2.Update();
                        textEdit1.Text = hotelname.HotelName + "/" + roomTypeName.roomType;


                        // Column 2 (B) is the first period column. Column A holds labels.
                        sayac2 = 2;
                        var accStrs = excelAcc.Where(x => x.roomType == roomTypeName.roomType).ToList();

                        var periods = new List<excelPeriod>();
                        // Placeholder groups are skipped because their period list was never
                        // created.
                        foreach (var c in accStrs)
                        {
                            if (c.roomType != "")
                            {
                                periods.AddRange(c.periods);
                            }
                        }

                        // Each distinct combination of stay dates, offer id, stay type and sales
                        // dates becomes one column. Columns follow the order of the periods
                        // gathered above.
                        var periodStrs = periods.GroupBy(cl => new { cl.beginDate, cl.endDate, cl.spoId, cl.staytype, cl.SaleDateBegin, cl.SaleDateEnd }).Select(g => new { g.Key.beginDate, g.Key.endDate, g.Key.spoId, g.Key.staytype, g.Key.SaleDateBegin, g.Key.SaleDateEnd }).ToList();


                        // Occupancy types are sorted alphabetically first, with order 99 as the
                        // default. Known labels then get a fixed rank: DBL 0, SNG and 1ADL 1, TRP
                        // and 2ADL 2, up to 16ADL 16, and SNG+, DBL+, TRP+ and QDLP+ with children
                        // 17 to 20.
                        var konaklamaTipis = periods.GroupBy(cl => new { cl.accStr }).Select(g => new KonaklamaTipi { accStr = g.Key.accStr, order = 99 }).ToList().OrderBy(p => p.accStr).ToList();
                        foreach (var c in konaklamaTipis)
                        {
                            if (c.accStr == "DBL")
                            {
                                c.order = 0;
                            }
                            if (c.accStr == "SNG")
                            {
                                c.order = 1;
                            }
                            if (c.accStr == "TRP")
                            {
                                c.order = 2;
                            }
                            if (c.accStr == "QDLP")
                            {
                                c.order = 3;
                            }
                            if (c.accStr == "1ADL")
                            {
                                c.order = 1;
                            }
                            if (c.accStr == "2ADL")
                            {
                                c.order = 2;
                            }
                            if (c.accStr == "3ADL")
                            {
                                c.order = 3;
                            }
                            if (c.accStr == "4ADL")
                            {
                                c.order = 4;
                            }
                            if (c.accStr == "5ADL")
                            {
                                c.order = 5;
                            }
                            if (c.accStr == "6ADL")
                            {
                                c.order = 6;
                            }
                            if (c.accStr == "7ADL")
                            {
                                c.order = 7;
                            }
                            if (c.accStr == "8ADL")
                            {
                                c.order = 8;
                            }
                            if (c.accStr == "9ADL")
                            {
                                c.order = 9;
                            }
                            if (c.accStr == "10ADL")
                            {
                                c.order = 10;
                            }
                            if (c.accStr == "11ADL")
                            {
                                c.order = 11;
                            }
                            if (c.accStr == "12ADL")
                            {
                                c.order = 12;
                            }
                            if (c.accStr == "13ADL")
                            {
                                c.order = 13;
                            }
                            if (c.accStr == "14ADL")
                            {
                                c.order = 14;
                            }
                            if (c.accStr == "15ADL")
                            {
                                c.order = 15;
                            }
                            if (c.accStr == "16ADL")
                            {
                                c.order = 16;
                            }
                            if (c.accStr.StartsWith("SNG+"))
                            {
                                c.order = 17;
                            }
                            if (c.accStr.StartsWith("DBL+"))
                            {
                                c.order = 18;
                            }
                            if (c.accStr.StartsWith("TRP+"))
                            {
                                c.order = 19;
                            }
                            if (c.accStr.StartsWith("QDLP+"))
                            {
                                c.order = 20;
                            }
                        }
                        // The stable sort keeps the alphabetical order among equal ranks. For
                        // example, SNG, XYZ, DBL and DBL+1CHD(0-6.99) become DBL, SNG,
                        // DBL+1CHD(0-6.99), XYZ.
                        konaklamaTipis = konaklamaTipis.OrderBy(p => p.order).ToList();

                        // The cursor moves down to the first empty cell in column A, so a new
                        // block never overwrites earlier output.
                        while (true)
                        {
                            indexRange = oSheet.get_Range("A" + sayac.ToString(), "A" + sayac.ToString());
                            if (indexRange.Value2 == null)
                            {
                                break;
                            }
                            sayac++;
                        }


                        // This branch runs only when every room type of the board is empty, which
                        // means only the placeholder is present. It writes the hotel's joined
                        // remarks into a fixed merged area with the "@" separators removed, so
                        // "A@B@" shows as "AB".
                        if (roomTypeList.Where(p => (p.roomType ?? "") != "").ToList().Count == 0)
                        {
                            if ((roomTypeName.roomType ?? "") == "")
                            {
                                indexRange = oSheet.get_Range("A" + (sayac + 1).ToString(), "A" + (sayac + 2).ToString());
                                indexRange.Value2 = "Announcement";
                                indexRange = oSheet.get_Range("A6", "G12");
                                indexRange.MergeCells = true;


                                indexRange.Value2 = (RemarkList.Where(cl => cl.OtelName == hotelname.HotelName).FirstOrDefault()?.Remark ?? "").Replace("@", "");
                                indexRange.WrapText = true;
                            }


                        }
                        else
                        {
                            // The room type goes in column A one row below the cursor, and the
                            // board goes in column D two rows above that. Starting at cursor 3,
                            // that is A4 and D2.
                            indexRange = oSheet.get_Range("A" + (sayac + 1).ToString(), "A" + (sayac + 1).ToString());
                            indexRange.Value2 = roomTypeName.roomType;

                            indexRange = oSheet.get_Range("D" + (sayac - 1).ToString(), "D" + (sayac - 1).ToString());
                            indexRange.Value2 = boardNames;
                            sayac++;

                            int beg_ = 0;
                            int chd_ = 0;

                            int InsCount = -1;

                            // Array column 0 holds the occupancy label and column N holds sheet
                            // column N+1. The array has three more rows and one more column than
                            // it needs.
                            object[,] dateStrsArray = new object[konaklamaTipis.Count + 3, periodStrs.Count + 2];

                            // The label sits in column A on the sales-date row. sayac2 is 2 here,
                            // so it lands in column 1.
                            indexRange = oSheet.Cells[sayac + 3, sayac2 - 1];
                            indexRange.Value2 = "Spo is valid from";

                            indexRange.Font.Color = Color.Red;

                            // For each period, four rows are written in its column: begin date,
                            // end date, stay type, and sales begin date in red. beg_ keeps the
                            // begin-date row.
                            foreach (var dateValue in periodStrs)
                            {
                                beg_ = sayac;
                                indexRange = oSheet.Cells[sayac, sayac2];
                                indexRange.Value2 = dateValue.beginDate.ToShortDateString();
                                indexRange = oSheet.Cells[sayac + 1, sayac2];
                                indexRange.Value2 = dateValue.endDate.ToShortDateString();
                                indexRange = oSheet.Cells[sayac + 2, sayac2];
                                indexRange.Value2 = dateValue.staytype ?? "";

                                indexRange = oSheet.Cells[sayac + 3, sayac2];
                                indexRange.Value2 = dateValue.SaleDateBegin.ToShortDateString();
                                indexRange.Font.Color = Color.Red;

                                sayac2++;
                            }
                            // Skipping the four header rows brings the cursor to the first price
                            // row.
                            sayac++;
                            sayac++;
                            sayac++;
                            sayac++;
                            sayac2 = 2;

                            foreach (var s in konaklamaTipis)
                            {
                                // The cursor is moved past any row already filled in column A.
                                while (true)
                                {
                                    indexRange = oSheet.Cells[sayac, 1];
                                    if (indexRange.Value2 == null)
                                    {
                                        break;
                                    }
                                    sayac++;
                                }
                                var accStr = accStrs.Where(m => m.roomType != "").ToList();
                                // InsCount and chd_ both grow by one per occupancy type, so the
                                // label and its prices share an array row.
                                InsCount++;
                                dateStrsArray[InsCount, 0] = s.accStr;
                                DateTime? beg = null;
                                DateTime? end = null;
                                DateTime? sale = null;
                                sayac2 = 2;
                                // The header dates are read back from the sheet with
                                // ExportExcelTool.CellDate, moving across columns until a begin,
                                // end or sales cell is empty. Sheet column sayac2 lines up with
                                // periodStrs[sayac2 - 2].
                                while (true)
                                {
                                    indexRange = oSheet.Cells[beg_, sayac2];
                                    if (indexRange.Value2 != null)
                                    {
                                        object beginDateStr = indexRange.Value2;
                                        beg = ExportExcelTool.CellDate(beginDateStr);
                                    }
                                    else
                                    {
                                        break;
                                    }

                                    indexRange = oSheet.Cells[beg_ + 1, sayac2];
                                    if (indexRange.Value2 != null)
                                    {
                                        object endDateStr = indexRange.Value2;
                                        end = ExportExcelTool.CellDate(endDateStr);
                                    }
                                    else
                                    {
                                        break;
                                    }

                                    indexRange = oSheet.Cells[beg_ + 3, sayac2];
                                    if (indexRange.Value2 != null)
                                    {
                                        object saleDateStr = indexRange.Value2;
                                        sale = ExportExcelTool.CellDate(saleDateStr);
                                        SatisBitis = null;
                                    }
                                    else
                                    {
                                        break;
                                    }

                                    // A price is matched on occupancy, begin, end and sales dates,
                                    // offer id and stay type. When no period fits, the cell shows
                                    // "N/A".
                                    var found = periods.Where(cl => cl.accStr == s.accStr && cl.beginDate == beg && cl.endDate == end && cl.SaleDateBegin == sale && cl.spoId == periodStrs[sayac2 - 2].spoId && cl.staytype == periodStrs[sayac2 - 2].staytype).FirstOrDefault();
                                    if (found == null)
                                    {
                                        dateStrsArray[chd_, sayac2 - 1] = "N/A";
                                        sayac2++;
                                    }
                                    else
                                    {
                                        dateStrsArray[chd_, sayac2 - 1] = found.price;
                                        sayac2++;
                                    }
                                }
                                chd_++;
                                sayac++;
                            }

                            // The grid spans from column A of the first price row to the last
                            // period column of the last occupancy row. With 3 periods and 4 types
                            // starting at row 8, that is A8:D11.
                            int rowEndColumnCount = 4;
                            Range endColumn = oSheet.Cells[beg_ + rowEndColumnCount, 1];
                            Range endRow = oSheet.Cells[sayac - 1, periodStrs.Count() + 1];

                            Range dateStrsRange = oSheet.Range[endColumn, endRow];
                            dateStrsRange.NumberFormat = "#,##0.00";
                            dateStrsRange.Font.Size = 10;
                            dateStrsRange.HorizontalAlignment = XlHAlign.xlHAlignCenter;
                            dateStrsRange.VerticalAlignment = XlVAlign.xlVAlignCenter;
                            dateStrsRange.WrapText = false;
                            dateStrsRange.NumberFormat = "#,##0.00";
                            // The whole grid goes to Excel in one assignment; only the part of the
                            // array that fits the range is written.
                            dateStrsRange.Value2 = dateStrsArray;

                            indexRange = oSheet.Range["A1", "A100"];
                            indexRange.HorizontalAlignment = XlHAlign.xlHAlignLeft;


                            // Explanations start under the grid. Each distinct, trimmed, non-empty
                            // remark of this hotel's rows for these room types goes on its own red
                            // row in column B.
                            indexRange = oSheet.Cells[sayac, 1];
                            indexRange.Value2 = "EXPLANATIONS :";
                            indexRange.WrapText = false;

                            indexRange = oSheet.Cells[sayac, 2];

                            List<string> rmType = accStrs.GroupBy(p => p.roomType).Select(v => v.Key).ToList();

                            var AciklamalarList = oList.Where(c =>
                            c.HotelName == hotelname.HotelName && rmType.Contains(c.RoomType)).ToList();
                            var Aciklamalar = oList.Where(cl => hotelname.HotelName == cl.HotelName).ToList();
                            var roomRemarks = AciklamalarList.GroupBy(c => c.Remark).Select(v => v.Key).ToList();

                            // All of the hotel's remarks are added again for every room-type
                            // block, so Aciklamalar2 collects duplicates. These are removed only
                            // when the announcement is written.
                            if (Aciklamalar.Count > 0)
                            {
                                Aciklamalar2.AddRange(Aciklamalar.GroupBy(c => c.Remark).Select(v => v.Key).ToList());
                            }

                            if (roomRemarks.Count > 0)
                            {
                                var roomRemarkList = new List<Remarks>();
                                foreach (var aciklama in roomRemarks)
                                {
                                    var remark = new Remarks();
                                    if (aciklama != null)
                                    {
                                        remark.Remark = aciklama.Trim();
                                        roomRemarkList.Add(remark);
                                    }
                                }
                                var distinctRemarks = roomRemarkList.GroupBy(p => p.Remark).Select(g => g.Key).ToList();
                                foreach (var remark in distinctRemarks)
                                {
                                    if (remark != "")
                                    {
                                        indexRange = oSheet.Cells[sayac, 2];
                                        indexRange.Font.Color = Color.Red;
                                        indexRange.Value2 = remark;
                                        indexRange.Font.Size = 10;
                                        sayac++;
                                    }
                                }
                            }
                            else
                            {
                                indexRange.Value2 = "";
                                indexRange.Font.Size = 10;
                            }
                            indexRange.WrapText = false;
                            indexRange.Font.Color = Color.Red;
                            indexRange.Font.Size = 10;

                            // Freezing at B3 keeps rows 1–2 and column A visible while scrolling.
                            // The cell is selected and activated first because freezing applies at
                            // the active cell.
                            indexRange = oSheet.Cells[3, 2];
                            indexRange.Select();
                            indexRange.Activate();
                            indexRange.Application.ActiveWindow.FreezePanes = true;
                        }


                        // The column cursor goes back to A and the row cursor moves down one row
                        // to separate blocks.
                        sayac2 = 1;
                        sayac++;
                    }
                }

                bool isBreak = false;

                // Two blank rows come before the announcement. Each distinct, trimmed, non-empty
                // remark is then merged across A to G on its own bold, bordered row, 100 points
                // high.
                if (Aciklamalar2.Count > 0)
                {
                    sayac++;
                    sayac++;
                    Range ExcelBoraText = oSheet.Cells[sayac, 1];
                    if (!isBreak)
                    {
                        ExcelBoraText.WrapText = false;
                        ExcelBoraText.Value2 = "Announcement";
                        ExcelBoraText.WrapText = false;
                        isBreak = false;
                    }
                    var RemarkList2 = new List<Remarks>();
                    foreach (var aciklama in Aciklamalar2)
                    {
                        var remark = new Remarks();
                        if (aciklama != null)
                        {
                            remark.Remark = aciklama.Trim();
                            RemarkList2.Add(remark);
                        }
                    }
                    List<string> remarkList500 = RemarkList2.GroupBy(p => p.Remark).Select(g => g.Key).ToList();
                    foreach (var remark in remarkList500)
                    {
                        if (remark != "")
                        {
                            var remarkCellMerge = oSheet.Range["A" + (sayac + 1).ToString(), "G" + (sayac + 1).ToString()];
                            remarkCellMerge.MergeCells = true;
                            remarkCellMerge.Font.Color = System.Drawing.Color.Black;
                            remarkCellMerge.Value2 = remark;
                            remarkCellMerge.Font.Bold = true;
                            remarkCellMerge.Borders.Color = System.Drawing.Color.Black;
                            remarkCellMerge.Font.Size = 10;
                            remarkCellMerge.WrapText = true;
                            remarkCellMerge.Rows.RowHeight = 100;
                            sayac++;
                        }


                    }
                }
                // The buffer is emptied so the next hotel's announcement holds only its own
                // remarks.
                Aciklamalar2 = new List<string>();
                // Every column is set to width 10, and then column A is widened to 24 for labels.
                oSheet.Cells.ColumnWidth = 10;
                oSheet.Cells[1, 1].ColumnWidth = 24;
                // The new sheet is inserted before the finished one and becomes the target for the
                // next hotel, so the last one added stays blank.
                oSheet = (Worksheet)workBook.Worksheets.Add(oSheet, Missing.Value, Missing.Value, Missing.Value);
            }


            // Sheets whose name contains "Sayfa" or "Sheet" are deleted, which includes the blank
            // sheet under its default name. A hotel code containing either word would be deleted
            // too.
            foreach (Worksheet oSheet1 in workBook.Worksheets)
            {
                if (oSheet1.Name.Contains("Sayfa") || oSheet1.Name.Contains("Sheet"))
                {
                    oSheet1.Delete();
                }
            }


            // The Excel process is still running here and belongs to the caller.
            return oExcel;
        }


    }
}
