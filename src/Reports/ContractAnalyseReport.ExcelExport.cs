/*
 * Builds an Excel workbook through COM interop with a grid of per-day contract figures for one
 * hotel, then shows Excel to the user. CreateExcel reads the date span, room type, board, adult
 * and child counts and the buy/sale choice from the filters field. It reads quotas, sold counts,
 * stop sales, contract prices, discounted price lines and reservations from the data field, and
 * writes one column per day starting at column 4. A single row cursor moves down block by block:
 * two header rows, then allocation, used and free rows, then contract, actual and reservation
 * price blocks. SelectedBuySale decides which price blocks appear: 0 gives buy rows only, 1 gives
 * sale rows only, and any other value gives both. At the end it makes Excel visible, releases its
 * main COM references, forces garbage collection and closes the splash wait form; on an exception
 * it closes the splash form and shows the message instead.
 */
using DevExpress.XtraEditors;
using BelteTix.Data;
using Renlator.Library;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;

namespace BelteTix.Reports
{
    public partial class ContractAnalyseReport : XtraForm
    {
        /// <summary>
        /// Expects filters, hotel and data to be loaded before it runs, because every block reads
        /// them directly. It keeps no state of its own between calls; each call starts a new Excel
        /// instance and a new workbook.
        /// </summary>
        private void CreateExcel()
        {
            // Any exception thrown inside this block goes to the single catch at the end. That
            // includes a failure to start Excel and any failed lookup or remote call. The catch
            // only closes the splash form and shows the message, so whatever was already written
            // stays in the Excel instance that was opened.
            try
            {
                // Number of day columns. The loops run i from 0 to dayCount-1, so the columns cover
                // BeginDate up to the day before EndDate. If EndDate equals BeginDate, dayCount is 0
                // and no day columns are written.
                int dayCount = (this.filters.EndDate - this.filters.BeginDate).Days;
                // Last used column. Day columns start at column 4, so the last one is dayCount + 3. For
                // example, a 10-day span fills columns 4 to 13.
                int lastColumn = dayCount + 3;
                // Columns 1 to 3 hold the hotel name, the row label and the currency code. Day i
                // is always written to column firstDayColumn + i, so every block lines up under
                // the same date header.
                int firstDayColumn = 4;
                // Excel cells are 1-based. Each data block increments row before writing, so after
                // a block row points at the last row that block filled.
                int row = 1;
                // Starts a new Excel process through COM, which needs Excel to be installed on the
                // machine. It stays hidden until Visible is set near the end.
                Microsoft.Office.Interop.Excel.Application application = new Microsoft.Office.Interop.Excel.Application();
                Microsoft.Office.Interop.Excel.Workbooks workbooks = application.Workbooks;
                // Missing.Value adds a workbook from the default template. COM collections are
                // 1-based, so worksheets[1] is the first sheet of that workbook.
                Microsoft.Office.Interop.Excel.Workbook workbook = workbooks.Add(Missing.Value);
                Microsoft.Office.Interop.Excel.Sheets worksheets = workbook.Worksheets;
                Microsoft.Office.Interop.Excel.Worksheet worksheet = (Microsoft.Office.Interop.Excel.Worksheet)worksheets[1];
                // Row 1 from the first day column to lastColumn is merged into one "Dates" title.
                // When dayCount is 0, lastColumn is 3, and the two corners still form the range
                // C1:D1.
                Microsoft.Office.Interop.Excel.Range range = worksheet.Cells[row, firstDayColumn];
                Microsoft.Office.Interop.Excel.Range endCell = worksheet.Cells[row, lastColumn];
                Microsoft.Office.Interop.Excel.Range area = worksheet.Range[range, endCell];
                area.Merge(Type.Missing);
                area.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                area.VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;
                area.Value2 = "Dates";
                // range is set to A1 before row moves to 2. The light steel blue fill therefore
                // covers both the title row and the date header row, from column 1 to lastColumn.
                range = worksheet.Cells[row, 1];
                row++;
                endCell = worksheet.Cells[row, lastColumn];
                area = worksheet.Range[range, endCell];
                area.Interior.Color = Color.LightSteelBlue;
                // A2 gets the first selected room type name and B2 gets the first selected board
                // name. FirstOrDefault gives null when nothing is selected.
                range = worksheet.Cells[row, 1];
                endCell = worksheet.Cells[row, 2];
                area = worksheet.Range[range, endCell];
                area.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                area.VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;
                range.Value2 = this.hotel.HotelRoomTypes.Where(this.IsSelectedRoomType).Select(GetRoomTypeName).FirstOrDefault<string>();
                endCell.Value2 = BelteTixMain.BoardList.Where(this.IsSelectedBoard).Select(GetBoardName).FirstOrDefault<string>();
                // The range is A2 to the last column of row 2, so the text format below applies to
                // the whole of columns 1 through lastColumn.
                range = worksheet.Cells[row, 1];
                endCell = worksheet.Cells[row, lastColumn];
                area = worksheet.Range[range, endCell];
                // Text format keeps header strings such as "05-03" as typed text, so Excel does
                // not parse them as dates.
                area.EntireColumn.NumberFormat = "@";
                // One header per day. Column firstDayColumn + i matches the column every later row writes
                // for the same day.
                for (int i = 0; i < dayCount; i++)
                {
                    range = worksheet.Cells[row, firstDayColumn + i];
                    // For example, with BeginDate on 1 March, i = 0 writes "01-03" in column 4 and
                    // i = 2 writes "03-03" in column 6.
                    range.Value2 = this.filters.BeginDate.AddDays(i).ToString("dd-MM");
                }
                row++;
                // Row 3 is the first data row. Each data row repeats the hotel name in column 1
                // and puts its label in column 2.
                range = worksheet.Cells[row, 1];
                range.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                range.VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;
                range.Value2 = this.hotel.HotelName;
                range = worksheet.Cells[row, 2];
                range.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                range.VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;
                range.Value2 = "Allocation Total";
                for (int i = 0; i < dayCount; i++)
                {
                    range = worksheet.Cells[row, firstDayColumn + i];
                    // Takes the first quota record dated on that day and projects it through
                    // GetQuotaTotal; a day with no quota record writes 0. The lambda reads i while
                    // FirstOrDefault runs inside the same iteration, so it always sees the current
                    // day.
                    range.Value2 = this.data.QuotaList.Where((ContractAnalyseQuota w) => w.Date.Date == this.filters.BeginDate.AddDays(i).Date).Select(GetQuotaTotal).FirstOrDefault<int>();
                }
                row++;
                range = worksheet.Cells[row, 1];
                range.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                range.VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;
                range.Value2 = this.hotel.HotelName;
                range = worksheet.Cells[row, 2];
                range.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                range.VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;
                range.Value2 = "Total Used";
                for (int i = 0; i < dayCount; i++)
                {
                    range = worksheet.Cells[row, firstDayColumn + i];
                    // Counts only sold records whose Date and Std both fall on the day. Only the
                    // first match is projected through GetSoldCount, and a day with no match
                    // writes 0.
                    range.Value2 = this.data.SoldList.Where((ContractAnalyseSold w) => w.Date.Date == this.filters.BeginDate.AddDays(i).Date && w.Std.Date == this.filters.BeginDate.AddDays(i).Date).Select(GetSoldCount).FirstOrDefault<int>();
                }
                row++;
                range = worksheet.Cells[row, 1];
                range.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                range.VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;
                range.Value2 = this.hotel.HotelName;
                range = worksheet.Cells[row, 2];
                range.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                range.VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;
                range.Value2 = "Total Free";
                for (int i = 0; i < dayCount; i++)
                {
                    range = worksheet.Cells[row, firstDayColumn + i];
                    // Free count comes from the same day's first quota record through
                    // GetQuotaFree, and is 0 when there is none.
                    range.Value2 = this.data.QuotaList.Where((ContractAnalyseQuota w) => w.Date.Date == this.filters.BeginDate.AddDays(i).Date).Select(GetQuotaFree).FirstOrDefault<int>();
                    // The cell turns MediumVioletRed when the day has a stop sale and no FreeStops
                    // entry for the same date. A FreeStops entry on that date cancels the
                    // highlight even if a stop exists.
                    if (this.data.Stops.Any((StopSaleByDate w) => w.Date.Date == this.filters.BeginDate.AddDays(i).Date) && !this.data.FreeStops.Any((StopSaleByDate w) => w.Date.Date == this.filters.BeginDate.AddDays(i).Date))
                    {
                        range.Interior.Color = Color.MediumVioletRed;
                    }
                }
                // Buy-side block, written when SelectedBuySale is anything but 1.
                if (this.filters.SelectedBuySale != 1)
                {
                    row++;
                    // The block's row is saved so the Gainsboro fill after the day loop covers
                    // this row from column 1 to lastColumn.
                    int contractNetRow = row;
                    range = worksheet.Cells[row, 1];
                    range.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                    range.VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;
                    range.Value2 = this.hotel.HotelName;
                    range = worksheet.Cells[row, 2];
                    range.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                    range.VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;
                    range.Value2 = "Contract Net Price";
                    range = worksheet.Cells[row, 3];
                    range.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                    range.VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;
                    // Looks up the currency code of the hotel's CurrencyId in the shared currency
                    // list.
                    range.Value2 = BelteTixMain.currencyList.Where((Currency w) => w.CurrencyId == this.hotel.CurrencyId).FirstOrDefault<Currency>().CurencyCode;
                    // Holds the board packets used to add a board supplement to the room price. It
                    // stays empty when every buy price row has ContractTypeId 4 or 6, and then no
                    // supplement is ever added.
                    List<Packet> buyPackets = new List<Packet>();
                    if (this.data.ContractBuyPrices.Any((ContractAnalyseBasePrice w) => w.ContractTypeId != 4 && w.ContractTypeId != 6))
                    {
                        List<ContractAnalyseBasePrice> filteredBuyPrices = (from w in this.data.ContractBuyPrices
                                                                where w.ContractTypeId != 4 && w.ContractTypeId != 6
                                                                select w).ToList<ContractAnalyseBasePrice>();
                        // Grouping by BoardId and keeping the keys gives each board id once, in
                        // the order it first appears among the filtered rows.
                        List<int> buyBoardIds = (from k in filteredBuyPrices
                                           group k by k.BoardId into s
                                           select s.Key).ToList<int>();
                        foreach (int boardId in buyBoardIds)
                        {
                            // Makes one remote call per distinct board id, paired with the
                            // filter's board id, before the day loop runs, so the packets are
                            // fetched once per export rather than once per day. A null result is
                            // skipped.
                            Packet boardPacketForContract = BelteTixMain.rClient.GetBoardPacketForContract(boardId, this.filters.BoardId);
                            if (boardPacketForContract != null)
                            {
                                buyPackets.Add(boardPacketForContract);
                            }
                        }
                    }
                    // Works out one net price per day and writes it to this block's row. A day
                    // without a buy price row writes 0.
                    for (int i = 0; i < dayCount; i++)
                    {
                        double contractNetPrice = 0.0;
                        // Uses the first buy price row dated on the day. The 4 and 6
                        // ContractTypeId filter above applies only to packet fetching, not here.
                        ContractAnalyseBasePrice dayBuyPrice = (this.data.ContractBuyPrices.Where((ContractAnalyseBasePrice w) => w.Date.Date == this.filters.BeginDate.AddDays(i).Date)).FirstOrDefault<ContractAnalyseBasePrice>();
                        if (dayBuyPrice != null)
                        {
                            // Base price is BasicRoomPrice * Multiplier + Value, with each missing
                            // value counted as 0. For example, 50 * 2 + 10 gives 110.
                            double? priceField = dayBuyPrice.BasicRoomPrice;
                            double basicRoomPrice = priceField.GetValueOrDefault();
                            priceField = dayBuyPrice.Multiplier;
                            double? roomPrice = new double?(basicRoomPrice * priceField.GetValueOrDefault() + dayBuyPrice.Value.GetValueOrDefault());
                            // The round trip through decimal keeps 15 significant digits of the
                            // double, which strips binary noise. For example, 0.1 + 0.2 comes back
                            // as 0.3.
                            roomPrice = new double?(Convert.ToDouble(Convert.ToDecimal(roomPrice)));
                            // A RoomPriceRP above 0 replaces the computed base with RoomPriceRP +
                            // ValueRP, where a missing ValueRP counts as 0. For example,
                            // RoomPriceRP 120 with ValueRP 5 gives 125 instead of 110.
                            if ((priceField = dayBuyPrice.RoomPriceRP).GetValueOrDefault() > 0.0 && priceField != null)
                            {
                                roomPrice = dayBuyPrice.RoomPriceRP + dayBuyPrice.ValueRP.GetValueOrDefault();
                            }
                            // RoundType 1 rounds up, 2 rounds down and 3 rounds half away from
                            // zero; any other value or null leaves the price unrounded. For
                            // example, 110.5 becomes 111, 110 and 111 in turn, and 110.4 becomes
                            // 111, 110 and 110.
                            int? roundType = dayBuyPrice.RoundType;
                            if (roundType == 1)
                            {
                                roomPrice = new double?(Math.Ceiling(roomPrice.Value));
                            }
                            if (roundType == 2)
                            {
                                roomPrice = new double?(Math.Floor(roomPrice.Value));
                            }
                            if (roundType == 3)
                            {
                                roomPrice = new double?(Math.Round(roomPrice.Value, MidpointRounding.AwayFromZero));
                            }
                            roomPrice = new double?(Convert.ToDouble(Convert.ToDecimal(roomPrice)));
                            // The rounded room price becomes the day's net price. A board
                            // supplement may still be added to it below.
                            contractNetPrice = Convert.ToDouble(Convert.ToDecimal(roomPrice));
                            // A supplement is added only when the price row's MainBoard is false
                            // and some packet fits the day. A packet fits when the day lies within
                            // its board dates and the filter's Adult and Child counts lie within
                            // its min and max values, with all bounds inclusive.
                            if (dayBuyPrice.MainBoard == false && buyPackets.Any((Packet w) => w.BoardDateBegin.Value <= this.filters.BeginDate.AddDays(i).Date && w.BoardDateEnd.Value >= this.filters.BeginDate.AddDays(i).Date && w.MinAdult.Value <= this.filters.Adult && w.MaxAdult.Value >= this.filters.Adult && w.MinChild.Value <= this.filters.Child && w.MaxChild.Value >= this.filters.Child))
                            {
                                // Repeats the same predicate as the Any check above, so the first
                                // matching packet is found here.
                                Packet packet = (buyPackets.Where((Packet w) => w.BoardDateBegin.Value <= this.filters.BeginDate.AddDays(i).Date && w.BoardDateEnd.Value >= this.filters.BeginDate.AddDays(i).Date && w.MinAdult.Value <= this.filters.Adult && w.MaxAdult.Value >= this.filters.Adult && w.MinChild.Value <= this.filters.Child && w.MaxChild.Value >= this.filters.Child)).FirstOrDefault<Packet>();
                                int? roomPax = packet.RoomPax;
                                // A RoomPax of exactly 0 adds the packet's flat RoomPaxPrice once.
                                // A null or nonzero RoomPax uses the per-adult price list instead.
                                if (roomPax.GetValueOrDefault() == 0 && roomPax != null)
                                {
                                    contractNetPrice += packet.RoomPaxPrice.Value;
                                }
                                else
                                {
                                    // Takes the first per-adult price that IsMatchingBuyAdultPrice
                                    // accepts. When none is accepted, no supplement is added and
                                    // the room price stands alone.
                                    PacketAccAdultPrice packetAccAdultPrice = packet.PacketAccAdultPrices.Where(this.IsMatchingBuyAdultPrice).FirstOrDefault<PacketAccAdultPrice>();
                                    if (packetAccAdultPrice != null)
                                    {
                                        // A price row with Adult equal to 0 is a per-person price
                                        // and is multiplied by the filter's adult count. For
                                        // example, 15 for 2 adults adds 30. Any other Adult value
                                        // adds the price once.
                                        if (packetAccAdultPrice.Adult == 0)
                                        {
                                            contractNetPrice += packetAccAdultPrice.Price.Value * this.filters.Adult;
                                        }
                                        else
                                        {
                                            contractNetPrice += packetAccAdultPrice.Price.Value;
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // No buy price row exists for this day, so the cell shows 0.
                            contractNetPrice = 0.0;
                        }
                        range = worksheet.Cells[row, firstDayColumn + i];
                        range.Value2 = contractNetPrice;
                    }
                    // The fill is applied after the loop because the block's row is only known
                    // once it has been written.
                    range = worksheet.Cells[contractNetRow, 1];
                    endCell = worksheet.Cells[contractNetRow, lastColumn];
                    area = worksheet.Range[range, endCell];
                    area.Interior.Color = Color.Gainsboro;
                }
                // Sale counterpart of the contract net block. It uses the same formula on
                // ContractSalePrices and the IsMatchingSaleAdultPrice filter.
                if (this.filters.SelectedBuySale != 0)
                {
                    row++;
                    // The saved row receives the Gainsboro fill after the sale day loop.
                    int contractSaleRow = row;
                    range = worksheet.Cells[row, 1];
                    range.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                    range.VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;
                    range.Value2 = this.hotel.HotelName;
                    range = worksheet.Cells[row, 2];
                    range.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                    range.VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;
                    range.Value2 = "Contract Sale Price";
                    range = worksheet.Cells[row, 3];
                    range.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                    range.VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;
                    range.Value2 = BelteTixMain.currencyList.Where((Currency w) => w.CurrencyId == this.hotel.CurrencyId).FirstOrDefault<Currency>().CurencyCode;
                    List<Packet> salePackets = new List<Packet>();
                    if (this.data.ContractSalePrices.Any((ContractAnalyseBasePrice w) => w.ContractTypeId != 4 && w.ContractTypeId != 6))
                    {
                        List<ContractAnalyseBasePrice> filteredSalePrices = (from w in this.data.ContractSalePrices
                                                                where w.ContractTypeId != 4 && w.ContractTypeId != 6
                                                                select w).ToList<ContractAnalyseBasePrice>();
                        List<int> saleBoardIds = (from k in filteredSalePrices
                                           group k by k.BoardId into s
                                           select s.Key).ToList<int>();
                        foreach (int boardId in saleBoardIds)
                        {
                            // Fetches sale packets with the same per-board remote call and the
                            // same null skipping as the buy block.
                            Packet boardPacketForContract = BelteTixMain.rClient.GetBoardPacketForContract(boardId, this.filters.BoardId);
                            if (boardPacketForContract != null)
                            {
                                salePackets.Add(boardPacketForContract);
                            }
                        }
                    }
                    for (int i = 0; i < dayCount; i++)
                    {
                        double contractSalePrice = 0.0;
                        // A day with no sale price row keeps contractSalePrice at 0.
                        ContractAnalyseBasePrice daySalePrice = (this.data.ContractSalePrices.Where((ContractAnalyseBasePrice w) => w.Date.Date == this.filters.BeginDate.AddDays(i).Date)).FirstOrDefault<ContractAnalyseBasePrice>();
                        if (daySalePrice != null)
                        {
                            double? priceField = daySalePrice.BasicRoomPrice;
                            double basicRoomPrice = priceField.GetValueOrDefault();
                            priceField = daySalePrice.Multiplier;
                            double? roomPrice = new double?(basicRoomPrice * priceField.GetValueOrDefault() + daySalePrice.Value.GetValueOrDefault());
                            roomPrice = new double?(Convert.ToDouble(Convert.ToDecimal(roomPrice)));
                            if ((priceField = daySalePrice.RoomPriceRP).GetValueOrDefault() > 0.0 && priceField != null)
                            {
                                roomPrice = daySalePrice.RoomPriceRP + daySalePrice.ValueRP.GetValueOrDefault();
                            }
                            int? roundType = daySalePrice.RoundType;
                            if (roundType == 1)
                            {
                                roomPrice = new double?(Math.Ceiling(roomPrice.Value));
                            }
                            if (roundType == 2)
                            {
                                roomPrice = new double?(Math.Floor(roomPrice.Value));
                            }
                            if (roundType == 3)
                            {
                                roomPrice = new double?(Math.Round(roomPrice.Value, MidpointRounding.AwayFromZero));
                            }
                            roomPrice = new double?(Convert.ToDouble(Convert.ToDecimal(roomPrice)));
                            contractSalePrice = Convert.ToDouble(Convert.ToDecimal(roomPrice));
                            // Uses the same date, adult and child window as the buy block, but
                            // checks it against the sale packets.
                            if (daySalePrice.MainBoard == false && salePackets.Any((Packet w) => w.BoardDateBegin.Value <= this.filters.BeginDate.AddDays(i).Date && w.BoardDateEnd.Value >= this.filters.BeginDate.AddDays(i).Date && w.MinAdult.Value <= this.filters.Adult && w.MaxAdult.Value >= this.filters.Adult && w.MinChild.Value <= this.filters.Child && w.MaxChild.Value >= this.filters.Child))
                            {
                                Packet packet = (salePackets.Where((Packet w) => w.BoardDateBegin.Value <= this.filters.BeginDate.AddDays(i).Date && w.BoardDateEnd.Value >= this.filters.BeginDate.AddDays(i).Date && w.MinAdult.Value <= this.filters.Adult && w.MaxAdult.Value >= this.filters.Adult && w.MinChild.Value <= this.filters.Child && w.MaxChild.Value >= this.filters.Child)).FirstOrDefault<Packet>();
                                int? roomPax = packet.RoomPax;
                                if (roomPax.GetValueOrDefault() == 0 && roomPax != null)
                                {
                                    contractSalePrice += packet.RoomPaxPrice.Value;
                                }
                                else
                                {
                                    PacketAccAdultPrice packetAccAdultPrice = packet.PacketAccAdultPrices.Where(this.IsMatchingSaleAdultPrice).FirstOrDefault<PacketAccAdultPrice>();
                                    if (packetAccAdultPrice != null)
                                    {
                                        if (packetAccAdultPrice.Adult == 0)
                                        {
                                            contractSalePrice += packetAccAdultPrice.Price.Value * this.filters.Adult;
                                        }
                                        else
                                        {
                                            contractSalePrice += packetAccAdultPrice.Price.Value;
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            contractSalePrice = 0.0;
                        }
                        range = worksheet.Cells[row, firstDayColumn + i];
                        range.Value2 = contractSalePrice;
                    }
                    range = worksheet.Cells[contractSaleRow, 1];
                    endCell = worksheet.Cells[contractSaleRow, lastColumn];
                    area = worksheet.Range[range, endCell];
                    area.Interior.Color = Color.Gainsboro;
                }
                // Actual net block, built from the discounted buy price lines.
                if (this.filters.SelectedBuySale != 1)
                {
                    row++;
                    int actualNetRow = row;
                    range = worksheet.Cells[row, 1];
                    range.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                    range.VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;
                    range.Value2 = this.hotel.HotelName;
                    range = worksheet.Cells[row, 2];
                    range.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                    range.VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;
                    range.Value2 = "Actual Net Price";
                    range = worksheet.Cells[row, 3];
                    range.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                    range.VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;
                    // The currency code is shown only when at least one discounted buy price line
                    // exists; otherwise the cell gets an empty string.
                    range.Value2 = (this.data.DiscountedBuyPrices.Any<PriceListDetail>() ? BelteTixMain.currencyList.Where((Currency w) => w.CurrencyId == this.hotel.CurrencyId).FirstOrDefault<Currency>().CurencyCode : "");
                    for (int i = 0; i < dayCount; i++)
                    {
                        double actualNetPrice = 0.0;
                        // Every discounted line dated on the day counts. CalculatedAmount values
                        // are summed with nulls skipped, then rounded to 2 places half away from
                        // zero. For example, a total of 10.125 becomes 10.13. A day with no lines
                        // writes 0.
                        List<PriceListDetail> dayPriceLines = this.data.DiscountedBuyPrices.Where((PriceListDetail w) => w.Date.Date == this.filters.BeginDate.AddDays(i).Date).ToList<PriceListDetail>();
                        if (dayPriceLines.Any<PriceListDetail>())
                        {
                            actualNetPrice = dayPriceLines.Sum((PriceListDetail s) => s.CalculatedAmount).GetValueOrDefault();
                            actualNetPrice = Math.Round(actualNetPrice, 2, MidpointRounding.AwayFromZero);
                        }
                        range = worksheet.Cells[row, firstDayColumn + i];
                        range.Value2 = actualNetPrice;
                    }
                    range = worksheet.Cells[actualNetRow, 1];
                    endCell = worksheet.Cells[actualNetRow, lastColumn];
                    area = worksheet.Range[range, endCell];
                    // Thistle marks the actual price rows, as opposed to the Gainsboro contract
                    // rows.
                    area.Interior.Color = Color.Thistle;
                }
                // Sale counterpart of the actual net block, built from DiscountedSalePrices.
                if (this.filters.SelectedBuySale != 0)
                {
                    row++;
                    int actualSaleRow = row;
                    range = worksheet.Cells[row, 1];
                    range.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                    range.VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;
                    range.Value2 = this.hotel.HotelName;
                    range = worksheet.Cells[row, 2];
                    range.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                    range.VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;
                    range.Value2 = "Actual Sale Price";
                    range = worksheet.Cells[row, 3];
                    range.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                    range.VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;
                    range.Value2 = (this.data.DiscountedSalePrices.Any<PriceListDetail>() ? BelteTixMain.currencyList.Where((Currency w) => w.CurrencyId == this.hotel.CurrencyId).FirstOrDefault<Currency>().CurencyCode : "");
                    for (int i = 0; i < dayCount; i++)
                    {
                        double actualSalePrice = 0.0;
                        // Same daily sum and 2-place rounding as the net row, taken over the sale
                        // lines.
                        List<PriceListDetail> dayPriceLines = this.data.DiscountedSalePrices.Where((PriceListDetail w) => w.Date.Date == this.filters.BeginDate.AddDays(i).Date).ToList<PriceListDetail>();
                        if (dayPriceLines.Any<PriceListDetail>())
                        {
                            actualSalePrice = dayPriceLines.Sum((PriceListDetail s) => s.CalculatedAmount).GetValueOrDefault();
                            actualSalePrice = Math.Round(actualSalePrice, 2, MidpointRounding.AwayFromZero);
                        }
                        range = worksheet.Cells[row, firstDayColumn + i];
                        range.Value2 = actualSalePrice;
                    }
                    range = worksheet.Cells[actualSaleRow, 1];
                    endCell = worksheet.Cells[actualSaleRow, lastColumn];
                    area = worksheet.Range[range, endCell];
                    area.Interior.Color = Color.Thistle;
                }
                // Reservation net block. Three rows are written from one cursor position: min at
                // reservationNetRow, avg at reservationNetRow + 1 and max at reservationNetRow + 2.
                if (this.filters.SelectedBuySale != 1)
                {
                    row++;
                    int reservationNetRow = row;
                    range = worksheet.Cells[row, 1];
                    range.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                    range.VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;
                    range.Value2 = this.hotel.HotelName;
                    range = worksheet.Cells[row, 2];
                    range.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                    range.VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;
                    range.Value2 = "Reservation Net Min Price";
                    range = worksheet.Cells[row, 3];
                    range.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                    range.VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;
                    range.Value2 = (this.data.DiscountedBuyPrices.Any<PriceListDetail>() ? BelteTixMain.currencyList.Where((Currency w) => w.CurrencyId == this.hotel.CurrencyId).FirstOrDefault<Currency>().CurencyCode : "");
                    range = worksheet.Cells[row + 1, 1];
                    range.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                    range.VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;
                    range.Value2 = this.hotel.HotelName;
                    range = worksheet.Cells[row + 1, 2];
                    range.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                    range.VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;
                    range.Value2 = "Reservation Net Avg Price";
                    range = worksheet.Cells[row + 1, 3];
                    range.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                    range.VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;
                    range.Value2 = (this.data.DiscountedBuyPrices.Any<PriceListDetail>() ? BelteTixMain.currencyList.Where((Currency w) => w.CurrencyId == this.hotel.CurrencyId).FirstOrDefault<Currency>().CurencyCode : "");
                    range = worksheet.Cells[row + 2, 1];
                    range.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                    range.VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;
                    range.Value2 = this.hotel.HotelName;
                    range = worksheet.Cells[row + 2, 2];
                    range.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                    range.VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;
                    range.Value2 = "Reservation Net Max Price";
                    range = worksheet.Cells[row + 2, 3];
                    range.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                    range.VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;
                    range.Value2 = (this.data.DiscountedBuyPrices.Any<PriceListDetail>() ? BelteTixMain.currencyList.Where((Currency w) => w.CurrencyId == this.hotel.CurrencyId).FirstOrDefault<Currency>().CurencyCode : "");
                    for (int i = 0; i < dayCount; i++)
                    {
                        double minPrice = 0.0;
                        double maxPrice = 0.0;
                        double avgPrice = 0.0;
                        // Reservations are grouped by the day of their CheckIn. Minimum and
                        // maximum NetTotal come from sorting ascending and descending and taking
                        // the first value, and the average is the sum divided by the count. Each
                        // is rounded to 2 places. For example, 100, 150 and 200 give 100, 150 and
                        // 200. A day without check-ins writes 0 in all three rows.
                        List<ContractAnalyseReservation> dayReservations = this.data.Reservations.Where((ContractAnalyseReservation w) => w.CheckIn.Date == this.filters.BeginDate.AddDays(i).Date).ToList<ContractAnalyseReservation>();
                        if (dayReservations.Any<ContractAnalyseReservation>())
                        {
                            minPrice = dayReservations.OrderBy((ContractAnalyseReservation s) => s.NetTotal).Select((ContractAnalyseReservation s) => s.NetTotal).FirstOrDefault<double>();
                            minPrice = Math.Round(minPrice, 2, MidpointRounding.AwayFromZero);
                            maxPrice = dayReservations.OrderByDescending((ContractAnalyseReservation s) => s.NetTotal).Select((ContractAnalyseReservation s) => s.NetTotal).FirstOrDefault<double>();
                            maxPrice = Math.Round(maxPrice, 2, MidpointRounding.AwayFromZero);
                            avgPrice = dayReservations.Sum((ContractAnalyseReservation s) => s.NetTotal) / dayReservations.Count<ContractAnalyseReservation>();
                            avgPrice = Math.Round(avgPrice, 2, MidpointRounding.AwayFromZero);
                        }
                        range = worksheet.Cells[reservationNetRow, firstDayColumn + i];
                        range.Value2 = minPrice;
                        range = worksheet.Cells[reservationNetRow + 1, firstDayColumn + i];
                        range.Value2 = avgPrice;
                        range = worksheet.Cells[reservationNetRow + 2, firstDayColumn + i];
                        range.Value2 = maxPrice;
                    }
                    // Moves the cursor down to the max row, so the next block's row++ starts below
                    // all three rows. The Wheat fill spans from reservationNetRow to this row.
                    row += 2;
                    range = worksheet.Cells[reservationNetRow, 1];
                    endCell = worksheet.Cells[row, lastColumn];
                    area = worksheet.Range[range, endCell];
                    area.Interior.Color = Color.Wheat;
                }
                // Sale reservation block. It keeps the same three-row layout but uses GrossTotal
                // instead of NetTotal.
                if (this.filters.SelectedBuySale != 0)
                {
                    row++;
                    int reservationSaleRow = row;
                    range = worksheet.Cells[row, 1];
                    range.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                    range.VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;
                    range.Value2 = this.hotel.HotelName;
                    range = worksheet.Cells[row, 2];
                    range.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                    range.VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;
                    range.Value2 = "Reservation Sale Min Price";
                    range = worksheet.Cells[row, 3];
                    range.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                    range.VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;
                    range.Value2 = (this.data.DiscountedBuyPrices.Any<PriceListDetail>() ? BelteTixMain.currencyList.Where((Currency w) => w.CurrencyId == this.hotel.CurrencyId).FirstOrDefault<Currency>().CurencyCode : "");
                    range = worksheet.Cells[row + 1, 1];
                    range.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                    range.VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;
                    range.Value2 = this.hotel.HotelName;
                    range = worksheet.Cells[row + 1, 2];
                    range.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                    range.VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;
                    range.Value2 = "Reservation Sale Avg Price";
                    range = worksheet.Cells[row + 1, 3];
                    range.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                    range.VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;
                    range.Value2 = (this.data.DiscountedBuyPrices.Any<PriceListDetail>() ? BelteTixMain.currencyList.Where((Currency w) => w.CurrencyId == this.hotel.CurrencyId).FirstOrDefault<Currency>().CurencyCode : "");
                    range = worksheet.Cells[row + 2, 1];
                    range.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                    range.VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;
                    range.Value2 = this.hotel.HotelName;
                    range = worksheet.Cells[row + 2, 2];
                    range.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                    range.VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;
                    range.Value2 = "Reservation Sale Max Price";
                    range = worksheet.Cells[row + 2, 3];
                    range.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                    range.VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;
                    range.Value2 = (this.data.DiscountedBuyPrices.Any<PriceListDetail>() ? BelteTixMain.currencyList.Where((Currency w) => w.CurrencyId == this.hotel.CurrencyId).FirstOrDefault<Currency>().CurencyCode : "");
                    for (int i = 0; i < dayCount; i++)
                    {
                        double minPrice = 0.0;
                        double maxPrice = 0.0;
                        double avgPrice = 0.0;
                        List<ContractAnalyseReservation> dayReservations = this.data.Reservations.Where((ContractAnalyseReservation w) => w.CheckIn.Date == this.filters.BeginDate.AddDays(i).Date).ToList<ContractAnalyseReservation>();
                        if (dayReservations.Any<ContractAnalyseReservation>())
                        {
                            // Same min, average and max method as the net block, applied to
                            // GrossTotal for each check-in day. Days without check-ins write 0.
                            minPrice = dayReservations.OrderBy((ContractAnalyseReservation s) => s.GrossTotal).Select((ContractAnalyseReservation s) => s.GrossTotal).FirstOrDefault<double>();
                            minPrice = Math.Round(minPrice, 2, MidpointRounding.AwayFromZero);
                            maxPrice = dayReservations.OrderByDescending((ContractAnalyseReservation s) => s.GrossTotal).Select((ContractAnalyseReservation s) => s.GrossTotal).FirstOrDefault<double>();
                            maxPrice = Math.Round(maxPrice, 2, MidpointRounding.AwayFromZero);
                            avgPrice = dayReservations.Sum((ContractAnalyseReservation s) => s.GrossTotal) / dayReservations.Count<ContractAnalyseReservation>();
                            avgPrice = Math.Round(avgPrice, 2, MidpointRounding.AwayFromZero);
                        }
                        range = worksheet.Cells[reservationSaleRow, firstDayColumn + i];
                        range.Value2 = minPrice;
                        range = worksheet.Cells[reservationSaleRow + 1, firstDayColumn + i];
                        range.Value2 = avgPrice;
                        range = worksheet.Cells[reservationSaleRow + 2, firstDayColumn + i];
                        range.Value2 = maxPrice;
                    }
                    // Moves the cursor to the sale max row, so the RosyBrown fill below covers all
                    // three sale reservation rows.
                    row += 2;
                    range = worksheet.Cells[reservationSaleRow, 1];
                    endCell = worksheet.Cells[row, lastColumn];
                    area = worksheet.Range[range, endCell];
                    area.Interior.Color = Color.RosyBrown;
                }
                // Hands the finished workbook to the user in a visible Excel window. Nothing is
                // saved or closed here.
                application.Visible = true;
                // Releases the worksheet, the sheets collection, the workbooks, the workbook and
                // the application in that order. The locals are then set to null so nothing here
                // keeps the wrappers alive.
                if (Marshal.IsComObject(worksheet)) Marshal.ReleaseComObject(worksheet);
                if (Marshal.IsComObject(worksheets)) Marshal.ReleaseComObject(worksheets);
                if (Marshal.IsComObject(workbooks)) Marshal.ReleaseComObject(workbooks);
                if (Marshal.IsComObject(workbook)) Marshal.ReleaseComObject(workbook);
                if (Marshal.IsComObject(application)) Marshal.ReleaseComObject(application);
                worksheet = null;
                worksheets = null;
                workbooks = null;
                workbook = null;
                application = null;
                // The first Collect finds unreachable COM wrappers, WaitForPendingFinalizers runs
                // their finalizers, and the second Collect reclaims what those finalizers freed.
                // GetTotalMemory(true) also forces a collection before it returns.
                GC.GetTotalMemory(false);
                GC.Collect();
                GC.WaitForPendingFinalizers();
                GC.Collect();
                GC.GetTotalMemory(true);
                // The wait form is closed only if it is showing, so calling this without a splash
                // form does nothing.
                if (BelteTixMain.Splash.IsSplashFormVisible)
                {
                    BelteTixMain.Splash.CloseWaitForm();
                }
            }
            catch (Exception ex)
            {
                // The same splash check runs on failure, so the wait form never stays open after
                // an error. The user then sees only the exception's message text.
                if (BelteTixMain.Splash.IsSplashFormVisible)
                {
                    BelteTixMain.Splash.CloseWaitForm();
                }
                XtraMessageBox.Show(ex.Message);
            }
        }
    }
}
