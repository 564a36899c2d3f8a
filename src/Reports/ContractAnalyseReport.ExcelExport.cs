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
        private void CreateExcel()
        {
            try
            {
                // Number of day columns. The loops run i from 0 to num-1, so the columns cover
                // BeginDate up to the day before EndDate. If EndDate equals BeginDate, num is 0
                // and no day columns are written.
                int num = (this.filters.EndDate - this.filters.BeginDate).Days;
                // Last used column. Day columns start at column 4, so the last one is num + 3. For
                // example, a 10-day span fills columns 4 to 13.
                int num2 = num + 3;
                // First day column. Columns 1 to 3 hold the hotel name, the row label and the
                // currency code.
                int num3 = 4;
                // Current row cursor. Each block moves it forward before writing, so blocks stack
                // in the order they are emitted.
                int num4 = 1;
                Microsoft.Office.Interop.Excel.Application application = new Microsoft.Office.Interop.Excel.Application();
                Microsoft.Office.Interop.Excel.Workbooks workbooks = application.Workbooks;
                Microsoft.Office.Interop.Excel.Workbook workbook = workbooks.Add(Missing.Value);
                Microsoft.Office.Interop.Excel.Sheets worksheets = workbook.Worksheets;
                // The sheet collections are 1-based, so index 1 is the first sheet of the new
                // workbook.
                Microsoft.Office.Interop.Excel.Worksheet worksheet = (Microsoft.Office.Interop.Excel.Worksheet)worksheets[1];
                Microsoft.Office.Interop.Excel.Range range = worksheet.Cells[num4, 4];
                Microsoft.Office.Interop.Excel.Range left = worksheet.Cells[num4, num2];
                Microsoft.Office.Interop.Excel.Range range2 = worksheet.Range[range, left];
                // Merges the "Dates" caption across every day column of row 1.
                range2.Merge(Type.Missing);
                range2.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                range2.VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;
                range2.Value2 = "Dates";
                // The start stays at row 1 while the end moves to row 2, so the colour below
                // covers both header rows.
                range = worksheet.Cells[num4, 1];
                num4++;
                left = worksheet.Cells[num4, num2];
                range2 = worksheet.Range[range, left];
                range2.Interior.Color = Color.LightSteelBlue;
                range = worksheet.Cells[num4, 1];
                left = worksheet.Cells[num4, 2];
                range2 = worksheet.Range[range, left];
                range2.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                range2.VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;
                // Room type and board captions. FirstOrDefault leaves the cell empty when nothing
                // is selected.
                range.Value2 = this.hotel.HotelRoomTypes.Where(this.IsSelectedRoomType).Select(GetRoomTypeName).FirstOrDefault<string>();
                left.Value2 = BelteTixMain.BoardList.Where(this.IsSelectedBoard).Select(GetBoardName).FirstOrDefault<string>();
                range = worksheet.Cells[num4, 1];
                left = worksheet.Cells[num4, num2];
                range2 = worksheet.Range[range, left];
                // Text format on the whole columns keeps the "dd-MM" strings from being turned
                // into dates by Excel.
                range2.EntireColumn.NumberFormat = "@";
                // One header per day. Column num3 + i matches the column every later row writes
                // for the same day.
                for (int i = 0; i < num; i++)
                {
                    range = worksheet.Cells[num4, num3 + i];
                    range.Value2 = this.filters.BeginDate.AddDays((double)i).ToString("dd-MM");
                }
                num4++;
                range = worksheet.Cells[num4, 1];
                range.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                range.VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;
                range.Value2 = this.hotel.HotelName;
                range = worksheet.Cells[num4, 2];
                range.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                range.VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;
                range.Value2 = "Allocation Total";
                // Allotment per day from the first quota entry for that date. A day with no entry
                // shows 0.
                for (int i = 0; i < num; i++)
                {
                    range = worksheet.Cells[num4, num3 + i];
                    // The lambda captures the loop variable i. Each iteration declares its own i,
                    // so the query reads the current day.
                    range.Value2 = this.data.QuotaList.Where((ContractAnalyseQuota w) => w.Date.Date == this.filters.BeginDate.AddDays((double)i).Date).Select(GetQuotaTotal).FirstOrDefault<int>();
                }
                num4++;
                range = worksheet.Cells[num4, 1];
                range.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                range.VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;
                range.Value2 = this.hotel.HotelName;
                range = worksheet.Cells[num4, 2];
                range.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                range.VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;
                range.Value2 = "Total Used";
                // Rooms used per day. Only entries whose Date and Std both fall on that day are
                // counted. The first match is used, or 0 if none.
                for (int i = 0; i < num; i++)
                {
                    range = worksheet.Cells[num4, num3 + i];
                    range.Value2 = this.data.SoldList.Where((ContractAnalyseSold w) => w.Date.Date == this.filters.BeginDate.AddDays((double)i).Date && w.Std.Date == this.filters.BeginDate.AddDays((double)i).Date).Select(GetSoldCount).FirstOrDefault<int>();
                }
                num4++;
                range = worksheet.Cells[num4, 1];
                range.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                range.VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;
                range.Value2 = this.hotel.HotelName;
                range = worksheet.Cells[num4, 2];
                range.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                range.VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;
                range.Value2 = "Total Free";
                // Free rooms per day from the quota entry for that date.
                for (int i = 0; i < num; i++)
                {
                    range = worksheet.Cells[num4, num3 + i];
                    range.Value2 = this.data.QuotaList.Where((ContractAnalyseQuota w) => w.Date.Date == this.filters.BeginDate.AddDays((double)i).Date).Select(GetQuotaFree).FirstOrDefault<int>();
                    // A day is marked as stop-sale only when a stop exists for it and no FreeStops
                    // entry covers the same date.
                    if (this.data.Stops.Any((StopSaleByDate w) => w.Date.Date == this.filters.BeginDate.AddDays((double)i).Date) && !this.data.FreeStops.Any((StopSaleByDate w) => w.Date.Date == this.filters.BeginDate.AddDays((double)i).Date))
                    {
                        range.Interior.Color = Color.MediumVioletRed;
                    }
                }
                // SelectedBuySale controls which blocks appear. 0 writes only the buy (net) rows,
                // 1 writes only the sale rows, and any other value writes both. The net rows are
                // guarded by != 1 and the sale rows by != 0.
                if (this.filters.SelectedBuySale != 1)
                {
                    num4++;
                    // Keeps this block's row so that it can be coloured after the loop.
                    int num17 = num4;
                    range = worksheet.Cells[num4, 1];
                    range.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                    range.VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;
                    range.Value2 = this.hotel.HotelName;
                    range = worksheet.Cells[num4, 2];
                    range.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                    range.VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;
                    range.Value2 = "Contract Net Price";
                    range = worksheet.Cells[num4, 3];
                    range.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                    range.VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;
                    // Currency code of the hotel. If no currency matches, the dereference throws
                    // and the export stops in the catch below.
                    range.Value2 = BelteTixMain.currencyList.Where((Currency w) => w.CurrencyId == this.hotel.CurrencyId).FirstOrDefault<Currency>().CurencyCode;
                    List<Packet> list = new List<Packet>();
                    // Board packets are gathered only from contract prices whose type is neither 4
                    // nor 6. They are loaded once per distinct BoardId, and BoardIds with no
                    // packet are skipped.
                    if (this.data.ContractBuyPrices.Any((ContractAnalyseBasePrice w) => w.ContractTypeId != 4 && w.ContractTypeId != 6))
                    {
                        List<ContractAnalyseBasePrice> list2 = (from w in this.data.ContractBuyPrices
                                                                where w.ContractTypeId != 4 && w.ContractTypeId != 6
                                                                select w).ToList<ContractAnalyseBasePrice>();
                        List<int> list3 = (from k in list2
                                           group k by k.BoardId into s
                                           select s.Key).ToList<int>();
                        foreach (int item in list3)
                        {
                            Packet boardPacketForContract = BelteTixMain.rClient.GetBoardPacketForContract(item, this.filters.BoardId);
                            if (boardPacketForContract != null)
                            {
                                list.Add(boardPacketForContract);
                            }
                        }
                    }
                    // Contract net price per day. This starts from the first contract price row
                    // for that date. A day without a row shows 0.
                    for (int i = 0; i < num; i++)
                    {
                        double num5 = 0.0;
                        ContractAnalyseBasePrice contractAnalyseBasePrice = (this.data.ContractBuyPrices.Where((ContractAnalyseBasePrice w) => w.Date.Date == this.filters.BeginDate.AddDays((double)i).Date)).FirstOrDefault<ContractAnalyseBasePrice>();
                        if (contractAnalyseBasePrice != null)
                        {
                            // Base price = BasicRoomPrice * Multiplier + Value, with nulls treated
                            // as 0. For example, 100 * 1.2 + 5 = 125.
                            double? num7 = contractAnalyseBasePrice.BasicRoomPrice;
                            double valueOrDefault = num7.GetValueOrDefault();
                            num7 = contractAnalyseBasePrice.Multiplier;
                            double? num8 = new double?((double)(valueOrDefault * num7.GetValueOrDefault() + contractAnalyseBasePrice.Value.GetValueOrDefault()));
                            // The round trip through decimal keeps 15 significant digits, which
                            // drops binary noise. For example, 0.1 + 0.2 becomes 0.3.
                            num8 = new double?(Convert.ToDouble(Convert.ToDecimal(num8)));
                            // A positive RoomPriceRP replaces the computed base with RoomPriceRP +
                            // ValueRP. For example, 90 + 10 = 100, whatever the multiplier gives.
                            if ((num7 = contractAnalyseBasePrice.RoomPriceRP).GetValueOrDefault() > 0.0 && num7 != null)
                            {
                                num8 = contractAnalyseBasePrice.RoomPriceRP + contractAnalyseBasePrice.ValueRP.GetValueOrDefault();
                            }
                            // Rounding modes: 1 rounds up, 2 rounds down, and 3 rounds to nearest
                            // with halves away from zero. For example, 124.5 becomes 125, 124 and
                            // 125 in turn. Any other value or null leaves the price unrounded.
                            int? roundType = contractAnalyseBasePrice.RoundType;
                            if (roundType == 1)
                            {
                                num8 = new double?(Math.Ceiling(num8.Value));
                            }
                            if (roundType == 2)
                            {
                                num8 = new double?(Math.Floor(num8.Value));
                            }
                            if (roundType == 3)
                            {
                                num8 = new double?(Math.Round(num8.Value, MidpointRounding.AwayFromZero));
                            }
                            num8 = new double?(Convert.ToDouble(Convert.ToDecimal(num8)));
                            num5 = Convert.ToDouble(Convert.ToDecimal(num8));
                            // A board supplement is added only when the row is not for the main
                            // board. The first packet whose date range contains the day and whose
                            // adult and child ranges both contain the filter counts is used.
                            if (contractAnalyseBasePrice.MainBoard == false && list.Any((Packet w) => w.BoardDateBegin.Value <= this.filters.BeginDate.AddDays((double)i).Date && w.BoardDateEnd.Value >= this.filters.BeginDate.AddDays((double)i).Date && w.MinAdult.Value <= this.filters.Adult && w.MaxAdult.Value >= this.filters.Adult && w.MinChild.Value <= this.filters.Child && w.MaxChild.Value >= this.filters.Child))
                            {
                                Packet packet2 = (list.Where((Packet w) => w.BoardDateBegin.Value <= this.filters.BeginDate.AddDays((double)i).Date && w.BoardDateEnd.Value >= this.filters.BeginDate.AddDays((double)i).Date && w.MinAdult.Value <= this.filters.Adult && w.MaxAdult.Value >= this.filters.Adult && w.MinChild.Value <= this.filters.Child && w.MaxChild.Value >= this.filters.Child)).FirstOrDefault<Packet>();
                                int? roomPax = packet2.RoomPax;
                                // RoomPax of 0 means one flat price for the room.
                                if (roomPax.GetValueOrDefault() == 0 && roomPax != null)
                                {
                                    num5 += packet2.RoomPaxPrice.Value;
                                }
                                else
                                {
                                    PacketAccAdultPrice packetAccAdultPrice = packet2.PacketAccAdultPrices.Where(this.IsMatchingBuyAdultPrice).FirstOrDefault<PacketAccAdultPrice>();
                                    if (packetAccAdultPrice != null)
                                    {
                                        // An adult price row with Adult 0 is a per-person price,
                                        // so it is multiplied by the adult count. For example, 125
                                        // + 20 * 2 = 165. Any other row is added once as a flat
                                        // amount.
                                        if (packetAccAdultPrice.Adult == 0)
                                        {
                                            num5 += packetAccAdultPrice.Price.Value * this.filters.Adult;
                                        }
                                        else
                                        {
                                            num5 += packetAccAdultPrice.Price.Value;
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            num5 = 0.0;
                        }
                        range = worksheet.Cells[num4, num3 + i];
                        range.Value2 = num5;
                    }
                    // Colours the whole contract net row, from the name column to the last day
                    // column.
                    range = worksheet.Cells[num17, 1];
                    left = worksheet.Cells[num17, num2];
                    range2 = worksheet.Range[range, left];
                    range2.Interior.Color = Color.Gainsboro;
                }
                // Sale counterpart of the contract net block. It uses the same formula on
                // ContractSalePrices and the IsMatchingSaleAdultPrice filter.
                if (this.filters.SelectedBuySale != 0)
                {
                    num4++;
                    int num18 = num4;
                    range = worksheet.Cells[num4, 1];
                    range.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                    range.VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;
                    range.Value2 = this.hotel.HotelName;
                    range = worksheet.Cells[num4, 2];
                    range.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                    range.VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;
                    range.Value2 = "Contract Sale Price";
                    range = worksheet.Cells[num4, 3];
                    range.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                    range.VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;
                    range.Value2 = BelteTixMain.currencyList.Where((Currency w) => w.CurrencyId == this.hotel.CurrencyId).FirstOrDefault<Currency>().CurencyCode;
                    List<Packet> list4 = new List<Packet>();
                    // Packet set for sale prices. It is built separately so that the sale rows
                    // only see boards that appear among the sale prices.
                    if (this.data.ContractSalePrices.Any((ContractAnalyseBasePrice w) => w.ContractTypeId != 4 && w.ContractTypeId != 6))
                    {
                        List<ContractAnalyseBasePrice> list5 = (from w in this.data.ContractSalePrices
                                                                where w.ContractTypeId != 4 && w.ContractTypeId != 6
                                                                select w).ToList<ContractAnalyseBasePrice>();
                        List<int> list6 = (from k in list5
                                           group k by k.BoardId into s
                                           select s.Key).ToList<int>();
                        foreach (int item2 in list6)
                        {
                            Packet boardPacketForContract2 = BelteTixMain.rClient.GetBoardPacketForContract(item2, this.filters.BoardId);
                            if (boardPacketForContract2 != null)
                            {
                                list4.Add(boardPacketForContract2);
                            }
                        }
                    }
                    for (int i = 0; i < num; i++)
                    {
                        double num11 = 0.0;
                        ContractAnalyseBasePrice contractAnalyseBasePrice2 = (this.data.ContractSalePrices.Where((ContractAnalyseBasePrice w) => w.Date.Date == this.filters.BeginDate.AddDays((double)i).Date)).FirstOrDefault<ContractAnalyseBasePrice>();
                        if (contractAnalyseBasePrice2 != null)
                        {
                            double? num7 = contractAnalyseBasePrice2.BasicRoomPrice;
                            double valueOrDefault3 = num7.GetValueOrDefault();
                            num7 = contractAnalyseBasePrice2.Multiplier;
                            // Same base formula as the net row. For example, 100 * 1.2 + 5 = 125.
                            double? num13 = new double?((double)(valueOrDefault3 * num7.GetValueOrDefault() + contractAnalyseBasePrice2.Value.GetValueOrDefault()));
                            num13 = new double?(Convert.ToDouble(Convert.ToDecimal(num13)));
                            // A positive RoomPriceRP overrides the base price here as well.
                            if ((num7 = contractAnalyseBasePrice2.RoomPriceRP).GetValueOrDefault() > 0.0 && num7 != null)
                            {
                                num13 = contractAnalyseBasePrice2.RoomPriceRP + contractAnalyseBasePrice2.ValueRP.GetValueOrDefault();
                            }
                            // Same rounding modes as the net row.
                            int? roundType2 = contractAnalyseBasePrice2.RoundType;
                            if (roundType2 == 1)
                            {
                                num13 = new double?(Math.Ceiling(num13.Value));
                            }
                            if (roundType2 == 2)
                            {
                                num13 = new double?(Math.Floor(num13.Value));
                            }
                            if (roundType2 == 3)
                            {
                                num13 = new double?(Math.Round(num13.Value, MidpointRounding.AwayFromZero));
                            }
                            num13 = new double?(Convert.ToDouble(Convert.ToDecimal(num13)));
                            num11 = Convert.ToDouble(Convert.ToDecimal(num13));
                            // The board supplement rules match the net row.
                            if (contractAnalyseBasePrice2.MainBoard == false && list4.Any((Packet w) => w.BoardDateBegin.Value <= this.filters.BeginDate.AddDays((double)i).Date && w.BoardDateEnd.Value >= this.filters.BeginDate.AddDays((double)i).Date && w.MinAdult.Value <= this.filters.Adult && w.MaxAdult.Value >= this.filters.Adult && w.MinChild.Value <= this.filters.Child && w.MaxChild.Value >= this.filters.Child))
                            {
                                Packet packet4 = (list4.Where((Packet w) => w.BoardDateBegin.Value <= this.filters.BeginDate.AddDays((double)i).Date && w.BoardDateEnd.Value >= this.filters.BeginDate.AddDays((double)i).Date && w.MinAdult.Value <= this.filters.Adult && w.MaxAdult.Value >= this.filters.Adult && w.MinChild.Value <= this.filters.Child && w.MaxChild.Value >= this.filters.Child)).FirstOrDefault<Packet>();
                                int? roomPax = packet4.RoomPax;
                                if (roomPax.GetValueOrDefault() == 0 && roomPax != null)
                                {
                                    num11 += packet4.RoomPaxPrice.Value;
                                }
                                else
                                {
                                    PacketAccAdultPrice packetAccAdultPrice2 = packet4.PacketAccAdultPrices.Where(this.IsMatchingSaleAdultPrice).FirstOrDefault<PacketAccAdultPrice>();
                                    if (packetAccAdultPrice2 != null)
                                    {
                                        if (packetAccAdultPrice2.Adult == 0)
                                        {
                                            num11 += packetAccAdultPrice2.Price.Value * this.filters.Adult;
                                        }
                                        else
                                        {
                                            num11 += packetAccAdultPrice2.Price.Value;
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            num11 = 0.0;
                        }
                        range = worksheet.Cells[num4, num3 + i];
                        range.Value2 = num11;
                    }
                    range = worksheet.Cells[num18, 1];
                    left = worksheet.Cells[num18, num2];
                    range2 = worksheet.Range[range, left];
                    range2.Interior.Color = Color.Gainsboro;
                }
                if (this.filters.SelectedBuySale != 1)
                {
                    num4++;
                    int num19 = num4;
                    range = worksheet.Cells[num4, 1];
                    range.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                    range.VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;
                    range.Value2 = this.hotel.HotelName;
                    range = worksheet.Cells[num4, 2];
                    range.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                    range.VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;
                    range.Value2 = "Actual Net Price";
                    range = worksheet.Cells[num4, 3];
                    range.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                    range.VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;
                    // The currency code is shown only when discounted buy prices exist. Otherwise
                    // the cell is left empty.
                    range.Value2 = (this.data.DiscountedBuyPrices.Any<PriceListDetail>() ? BelteTixMain.currencyList.Where((Currency w) => w.CurrencyId == this.hotel.CurrencyId).FirstOrDefault<Currency>().CurencyCode : "");
                    // Actual net price per day. This is the sum of all discounted buy price lines
                    // on that date, rounded to 2 places with halves away from zero. For example,
                    // 60.125 + 40 gives 100.13. A day with no lines shows 0.
                    for (int i = 0; i < num; i++)
                    {
                        double calculatedAmount = 0.0;
                        List<PriceListDetail> list7 = this.data.DiscountedBuyPrices.Where((PriceListDetail w) => w.Date.Date == this.filters.BeginDate.AddDays((double)i).Date).ToList<PriceListDetail>();
                        if (list7.Any<PriceListDetail>())
                        {
                            // Lines with a null CalculatedAmount are skipped by Sum, and a null
                            // result becomes 0.
                            calculatedAmount = list7.Sum((PriceListDetail s) => s.CalculatedAmount).GetValueOrDefault();
                            calculatedAmount = Math.Round(calculatedAmount, 2, MidpointRounding.AwayFromZero);
                        }
                        range = worksheet.Cells[num4, num3 + i];
                        range.Value2 = calculatedAmount;
                    }
                    range = worksheet.Cells[num19, 1];
                    left = worksheet.Cells[num19, num2];
                    range2 = worksheet.Range[range, left];
                    range2.Interior.Color = Color.Thistle;
                }
                if (this.filters.SelectedBuySale != 0)
                {
                    num4++;
                    int num20 = num4;
                    range = worksheet.Cells[num4, 1];
                    range.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                    range.VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;
                    range.Value2 = this.hotel.HotelName;
                    range = worksheet.Cells[num4, 2];
                    range.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                    range.VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;
                    range.Value2 = "Actual Sale Price";
                    range = worksheet.Cells[num4, 3];
                    range.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                    range.VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;
                    range.Value2 = (this.data.DiscountedSalePrices.Any<PriceListDetail>() ? BelteTixMain.currencyList.Where((Currency w) => w.CurrencyId == this.hotel.CurrencyId).FirstOrDefault<Currency>().CurencyCode : "");
                    // Actual sale price per day, summed and rounded the same way from discounted
                    // sale price lines.
                    for (int i = 0; i < num; i++)
                    {
                        double calculatedAmount2 = 0.0;
                        List<PriceListDetail> list8 = this.data.DiscountedSalePrices.Where((PriceListDetail w) => w.Date.Date == this.filters.BeginDate.AddDays((double)i).Date).ToList<PriceListDetail>();
                        if (list8.Any<PriceListDetail>())
                        {
                            calculatedAmount2 = list8.Sum((PriceListDetail s) => s.CalculatedAmount).GetValueOrDefault();
                            calculatedAmount2 = Math.Round(calculatedAmount2, 2, MidpointRounding.AwayFromZero);
                        }
                        range = worksheet.Cells[num4, num3 + i];
                        range.Value2 = calculatedAmount2;
                    }
                    range = worksheet.Cells[num20, 1];
                    left = worksheet.Cells[num20, num2];
                    range2 = worksheet.Range[range, left];
                    range2.Interior.Color = Color.Thistle;
                }
                // Reservation net block. Three rows are written from one cursor position: min at
                // num15, avg at num15 + 1 and max at num15 + 2.
                if (this.filters.SelectedBuySale != 1)
                {
                    num4++;
                    int num15 = num4;
                    range = worksheet.Cells[num4, 1];
                    range.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                    range.VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;
                    range.Value2 = this.hotel.HotelName;
                    range = worksheet.Cells[num4, 2];
                    range.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                    range.VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;
                    range.Value2 = "Reservation Net Min Price";
                    range = worksheet.Cells[num4, 3];
                    range.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                    range.VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;
                    range.Value2 = (this.data.DiscountedBuyPrices.Any<PriceListDetail>() ? BelteTixMain.currencyList.Where((Currency w) => w.CurrencyId == this.hotel.CurrencyId).FirstOrDefault<Currency>().CurencyCode : "");
                    range = worksheet.Cells[num4 + 1, 1];
                    range.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                    range.VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;
                    range.Value2 = this.hotel.HotelName;
                    range = worksheet.Cells[num4 + 1, 2];
                    range.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                    range.VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;
                    range.Value2 = "Reservation Net Avg Price";
                    range = worksheet.Cells[num4 + 1, 3];
                    range.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                    range.VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;
                    range.Value2 = (this.data.DiscountedBuyPrices.Any<PriceListDetail>() ? BelteTixMain.currencyList.Where((Currency w) => w.CurrencyId == this.hotel.CurrencyId).FirstOrDefault<Currency>().CurencyCode : "");
                    range = worksheet.Cells[num4 + 2, 1];
                    range.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                    range.VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;
                    range.Value2 = this.hotel.HotelName;
                    range = worksheet.Cells[num4 + 2, 2];
                    range.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                    range.VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;
                    range.Value2 = "Reservation Net Max Price";
                    range = worksheet.Cells[num4 + 2, 3];
                    range.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                    range.VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;
                    range.Value2 = (this.data.DiscountedBuyPrices.Any<PriceListDetail>() ? BelteTixMain.currencyList.Where((Currency w) => w.CurrencyId == this.hotel.CurrencyId).FirstOrDefault<Currency>().CurencyCode : "");
                    // Statistics use reservations whose check-in falls on the day. For example,
                    // totals of 100, 150 and 200 give min 100, avg 150 and max 200.
                    for (int i = 0; i < num; i++)
                    {
                        double value = 0.0;
                        double value2 = 0.0;
                        double value3 = 0.0;
                        List<ContractAnalyseReservation> list9 = this.data.Reservations.Where((ContractAnalyseReservation w) => w.CheckIn.Date == this.filters.BeginDate.AddDays((double)i).Date).ToList<ContractAnalyseReservation>();
                        // This guard keeps the average from dividing by a zero count. Days without
                        // check-ins show 0 in all three rows.
                        if (list9.Any<ContractAnalyseReservation>())
                        {
                            value = list9.OrderBy((ContractAnalyseReservation s) => s.NetTotal).Select((ContractAnalyseReservation s) => s.NetTotal).FirstOrDefault<double>();
                            value = Math.Round(value, 2, MidpointRounding.AwayFromZero);
                            value2 = list9.OrderByDescending((ContractAnalyseReservation s) => s.NetTotal).Select((ContractAnalyseReservation s) => s.NetTotal).FirstOrDefault<double>();
                            value2 = Math.Round(value2, 2, MidpointRounding.AwayFromZero);
                            value3 = list9.Sum((ContractAnalyseReservation s) => s.NetTotal) / (double)list9.Count<ContractAnalyseReservation>();
                            value3 = Math.Round(value3, 2, MidpointRounding.AwayFromZero);
                        }
                        // Written in min, avg, max order to match the row labels above. The max
                        // value is therefore written last, to the third row.
                        range = worksheet.Cells[num15, num3 + i];
                        range.Value2 = value;
                        range = worksheet.Cells[num15 + 1, num3 + i];
                        range.Value2 = value3;
                        range = worksheet.Cells[num15 + 2, num3 + i];
                        range.Value2 = value2;
                    }
                    // Moves the cursor to the third row, so the colour spans all three rows and
                    // the next block starts below them.
                    num4 += 2;
                    range = worksheet.Cells[num15, 1];
                    left = worksheet.Cells[num4, num2];
                    range2 = worksheet.Range[range, left];
                    range2.Interior.Color = Color.Wheat;
                }
                // Reservation sale block. It uses GrossTotal with the same three-row layout.
                if (this.filters.SelectedBuySale != 0)
                {
                    num4++;
                    int num16 = num4;
                    range = worksheet.Cells[num4, 1];
                    range.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                    range.VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;
                    range.Value2 = this.hotel.HotelName;
                    range = worksheet.Cells[num4, 2];
                    range.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                    range.VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;
                    range.Value2 = "Reservation Sale Min Price";
                    range = worksheet.Cells[num4, 3];
                    range.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                    range.VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;
                    range.Value2 = (this.data.DiscountedBuyPrices.Any<PriceListDetail>() ? BelteTixMain.currencyList.Where((Currency w) => w.CurrencyId == this.hotel.CurrencyId).FirstOrDefault<Currency>().CurencyCode : "");
                    range = worksheet.Cells[num4 + 1, 1];
                    range.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                    range.VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;
                    range.Value2 = this.hotel.HotelName;
                    range = worksheet.Cells[num4 + 1, 2];
                    range.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                    range.VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;
                    range.Value2 = "Reservation Sale Avg Price";
                    range = worksheet.Cells[num4 + 1, 3];
                    range.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                    range.VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;
                    range.Value2 = (this.data.DiscountedBuyPrices.Any<PriceListDetail>() ? BelteTixMain.currencyList.Where((Currency w) => w.CurrencyId == this.hotel.CurrencyId).FirstOrDefault<Currency>().CurencyCode : "");
                    range = worksheet.Cells[num4 + 2, 1];
                    range.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                    range.VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;
                    range.Value2 = this.hotel.HotelName;
                    range = worksheet.Cells[num4 + 2, 2];
                    range.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                    range.VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;
                    range.Value2 = "Reservation Sale Max Price";
                    range = worksheet.Cells[num4 + 2, 3];
                    range.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                    range.VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;
                    range.Value2 = (this.data.DiscountedBuyPrices.Any<PriceListDetail>() ? BelteTixMain.currencyList.Where((Currency w) => w.CurrencyId == this.hotel.CurrencyId).FirstOrDefault<Currency>().CurencyCode : "");
                    // Min, avg and max of GrossTotal for check-ins on the day, rounded to 2
                    // places. Days without check-ins show 0.
                    for (int i = 0; i < num; i++)
                    {
                        double value4 = 0.0;
                        double value5 = 0.0;
                        double value6 = 0.0;
                        List<ContractAnalyseReservation> list10 = this.data.Reservations.Where((ContractAnalyseReservation w) => w.CheckIn.Date == this.filters.BeginDate.AddDays((double)i).Date).ToList<ContractAnalyseReservation>();
                        if (list10.Any<ContractAnalyseReservation>())
                        {
                            value4 = list10.OrderBy((ContractAnalyseReservation s) => s.GrossTotal).Select((ContractAnalyseReservation s) => s.GrossTotal).FirstOrDefault<double>();
                            value4 = Math.Round(value4, 2, MidpointRounding.AwayFromZero);
                            value5 = list10.OrderByDescending((ContractAnalyseReservation s) => s.GrossTotal).Select((ContractAnalyseReservation s) => s.GrossTotal).FirstOrDefault<double>();
                            value5 = Math.Round(value5, 2, MidpointRounding.AwayFromZero);
                            value6 = list10.Sum((ContractAnalyseReservation s) => s.GrossTotal) / (double)list10.Count<ContractAnalyseReservation>();
                            value6 = Math.Round(value6, 2, MidpointRounding.AwayFromZero);
                        }
                        // The avg value goes to the middle row, in line with the labels.
                        range = worksheet.Cells[num16, num3 + i];
                        range.Value2 = value4;
                        range = worksheet.Cells[num16 + 1, num3 + i];
                        range.Value2 = value6;
                        range = worksheet.Cells[num16 + 2, num3 + i];
                        range.Value2 = value5;
                    }
                    // Skips past the avg and max rows before colouring, as in the net block.
                    num4 += 2;
                    range = worksheet.Cells[num16, 1];
                    left = worksheet.Cells[num4, num2];
                    range2 = worksheet.Range[range, left];
                    range2.Interior.Color = Color.RosyBrown;
                }
                // The workbook is not saved here. It is left open in a visible Excel for the user.
                application.Visible = true;
                // Releases the references held by this process so that Excel can close later on
                // its own. The Excel window stays open because it is visible.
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
                // Two collections with a finalizer wait in between let any remaining runtime
                // wrappers release their references.
                GC.GetTotalMemory(false);
                GC.Collect();
                GC.WaitForPendingFinalizers();
                GC.Collect();
                GC.GetTotalMemory(true);
                // The wait form is closed on both the normal and the error path, so it never stays
                // open after the export.
                if (BelteTixMain.Splash.IsSplashFormVisible)
                {
                    BelteTixMain.Splash.CloseWaitForm();
                }
            }
            catch (Exception ex)
            {
                if (BelteTixMain.Splash.IsSplashFormVisible)
                {
                    BelteTixMain.Splash.CloseWaitForm();
                }
                // Any failure, including Excel not being installed, is shown as a message and not
                // rethrown.
                XtraMessageBox.Show(ex.Message);
            }
        }
    }
}
