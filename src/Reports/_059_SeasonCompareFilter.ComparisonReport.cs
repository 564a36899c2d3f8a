/*
 * Builds a side-by-side price comparison of two contract room types, each for its own season, and
 * opens it as an unsaved Excel worksheet. The click handler first gathers its data. It takes the
 * first matching room type's periods from contractRooms and contractRooms2, both contracts and
 * their packet lists from the service client, and season and board codes from shared lists. From
 * these it fills a SeasonCompareDTO with per-period rows, totals, averages and a relative
 * difference. It then writes that DTO cell by cell through Excel interop: a block for each season
 * at rows 1–9 and 10–18, a summary column to the right, and an early-booking packet table below. A
 * wait form covers the work and is closed on every exit, including failures, which surface as a
 * message box.
 */
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using Microsoft.Office.Interop.Excel;
using BelteTix.Data;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace BelteTix.Reports
{
	public partial class _059_SeasonCompareFilter : XtraForm
	{
		/// <summary>
		/// The handler reads contractRooms, contractRooms2, roomTypeId, roomType2Id, contractId,
		/// contract2Id, seasonId, season2Id and hotel, so these must be set before the click. A
		/// null room collection stops with a message instead of building anything.
		/// </summary>
		private void simpleButton1_Click(object sender, ItemClickEventArgs e)
		{
			// The wait form is opened only when not already showing, and each path out of the
			// handler closes it again.
			if (!BelteTixMain.Splash.IsSplashFormVisible)
			{
				BelteTixMain.Splash.ShowWaitForm();
			}
			try
			{
				// If either room collection is null, the handler stops here. The wait form closes
				// before the message box opens, so the message is not left behind it.
				if (this.contractRooms == null || this.contractRooms2 == null)
				{
					if (BelteTixMain.Splash.IsSplashFormVisible)
					{
						BelteTixMain.Splash.CloseWaitForm();
					}
					MessageBox.Show("Periyotlar bulunamadı");
				}
				else
				{
					// Takes the ContractPeriods of the first room type whose HotelRoomTypeId
					// matches. If none matches, the list is null and the sorting below throws,
					// which the catch reports.
					List<ContractPeriod> periodList1 = (from s in (from p in this.contractRooms
					where p.HotelRoomTypeId == this.roomTypeId
					select p).ToList<ContractRoomType>()
					select s.ContractPeriods).FirstOrDefault<List<ContractPeriod>>();
					// Same lookup for the second side, using contractRooms2 and roomType2Id.
					List<ContractPeriod> periodList2 = (from s in (from p in this.contractRooms2
					where p.HotelRoomTypeId == this.roomType2Id
					select p).ToList<ContractRoomType>()
					select s.ContractPeriods).FirstOrDefault<List<ContractPeriod>>();
					// Both contracts are read only for their BoardCosts, which supply the board
					// code appended to each room type label.
					Contract contract = BelteTixMain.rClient.GetContract(this.contractId);
					Contract contract2 = BelteTixMain.rClient.GetContract(this.contract2Id);
					// Packets are fetched per contract; the loops below keep only those with
					// PacketType 1.
					List<Packet> packetList1 = BelteTixMain.rClient.GeContractPacketList(this.contractId);
					List<Packet> packetList2 = BelteTixMain.rClient.GeContractPacketList(this.contract2Id);
					SeasonCompareDTO seasonCompareDTO = new SeasonCompareDTO();
					seasonCompareDTO.HotelName = this.hotel.HotelName;
					// Season codes come from the shared season list by RecId. An unknown id gives
					// null and leaves the season header cell empty.
					seasonCompareDTO.Season1 = (from s in (from p in BelteTixMain.SeasonList
					where p.RecId == this.seasonId
					select p).ToList<Season>()
					select s.Code).FirstOrDefault<string>();
					seasonCompareDTO.Season2 = (from s in (from p in BelteTixMain.SeasonList
					where p.RecId == this.season2Id
					select p).ToList<Season>()
					select s.Code).FirstOrDefault<string>();
					// The room type label is the Remark of the hotel's room type with the matching
					// RecId.
					seasonCompareDTO.RoomType1 = (from s in (from p in this.hotel.HotelRoomTypes
					where p.RecId == this.roomTypeId
					select p).ToList<HotelRoomType>()
					select s.Remark).FirstOrDefault<string>();
					seasonCompareDTO.RoomType2 = (from s in (from p in this.hotel.HotelRoomTypes
					where p.RecId == this.roomType2Id
					select p).ToList<HotelRoomType>()
					select s.Remark).FirstOrDefault<string>();
					// Appends " - " and the Code of the board named by the first BoardCost flagged
					// MainBoard in the first contract. With no main board the id is null and no
					// Board matches. The null code then concatenates as empty, giving for example
					// "Deluxe - ".
					seasonCompareDTO.RoomType1 = seasonCompareDTO.RoomType1 + " - " + (from s in (from p in BelteTixMain.BoardList
					where p.RecId == (from m in (from n in contract.BoardCosts
					where n.MainBoard == true
					select n).ToList<BoardCost>()
					select m.BoardId).FirstOrDefault<int?>()
					select p).ToList<Board>()
					select s.Code).FirstOrDefault<string>();
					// Same board lookup for the second label, using contract2.
					seasonCompareDTO.RoomType2 = seasonCompareDTO.RoomType2 + " - " + (from s in (from p in BelteTixMain.BoardList
					where p.RecId == (from m in (from n in contract2.BoardCosts
					where n.MainBoard == true
					select n).ToList<BoardCost>()
					select m.BoardId).FirstOrDefault<int?>()
					select p).ToList<Board>()
					select s.Code).FirstOrDefault<string>();
					// Periods are sorted by BeginDate, so the sheet's period columns run left to
					// right in date order.
					foreach (ContractPeriod contractPeriod in (from p in periodList1
					orderby p.BeginDate
					select p).ToList<ContractPeriod>())
					{
						ComparePeriodDTO periodDto = new ComparePeriodDTO();
						periodDto.BeginDate = contractPeriod.BeginDate.GetValueOrDefault();
						periodDto.EndDate = contractPeriod.EndDate.GetValueOrDefault();
						// DayCount is the whole-day span, so the end day is not counted: 1 May to
						// 15 May gives 14.
						periodDto.DayCount = (contractPeriod.EndDate.GetValueOrDefault() - contractPeriod.BeginDate.GetValueOrDefault()).Days;
						// An AccommodationType whose integer value is 0 gives "STAY". Any other
						// value gives "CHECKIN", and so does null, because the lifted comparison
						// with null is false.
						periodDto.PeriodType = ((contractPeriod.AccommodationType != null) ? new int?((int)contractPeriod.AccommodationType.GetValueOrDefault()) : null) == 0 ? "STAY" : "CHECKIN";
						periodDto.Price = contractPeriod.BasicRoomPrice.GetValueOrDefault();
						// TotalPrice is price times days, rounded to two places with halves away
						// from zero: 85.5 × 14 = 1197.00.
						periodDto.TotalPrice = Math.Round(periodDto.Price * (double)periodDto.DayCount, 2, MidpointRounding.AwayFromZero);
						seasonCompareDTO.periods1.Add(periodDto);
					}
					// Only packets whose PacketType converts to 1 are listed; a null type is
					// excluded because the lifted comparison is false. Missing dates and
					// percentages fall back to their default values.
					foreach (Packet packet in (from p in packetList1
					where ((p.PacketType != null) ? new int?((int)p.PacketType.GetValueOrDefault()) : null) == 1
					select p).ToList<Packet>())
					{
						ComparePacketDTO packetDto = new ComparePacketDTO();
						packetDto.PaymentDate = packet.PayDate.GetValueOrDefault();
						packetDto.PaymentPercent = packet.PayPercent.GetValueOrDefault();
						packetDto.SaleEndDate = packet.SalesDateEnd.GetValueOrDefault();
						packetDto.Percent = packet.PacketPercent.GetValueOrDefault();
						seasonCompareDTO.packets1.Add(packetDto);
					}
					// The second contract's packets go through the same filter and field mapping
					// into packets2.
					foreach (Packet packet in (from p in packetList2
					where ((p.PacketType != null) ? new int?((int)p.PacketType.GetValueOrDefault()) : null) == 1
					select p).ToList<Packet>())
					{
						ComparePacketDTO packetDto = new ComparePacketDTO();
						packetDto.PaymentDate = packet.PayDate.GetValueOrDefault();
						packetDto.PaymentPercent = packet.PayPercent.GetValueOrDefault();
						packetDto.SaleEndDate = packet.SalesDateEnd.GetValueOrDefault();
						packetDto.Percent = packet.PacketPercent.GetValueOrDefault();
						seasonCompareDTO.packets2.Add(packetDto);
					}
					// The second contract's periods are built exactly like the first side and go
					// into periods2.
					foreach (ContractPeriod contractPeriod in (from p in periodList2
					orderby p.BeginDate
					select p).ToList<ContractPeriod>())
					{
						ComparePeriodDTO periodDto = new ComparePeriodDTO();
						periodDto.BeginDate = contractPeriod.BeginDate.GetValueOrDefault();
						periodDto.EndDate = contractPeriod.EndDate.GetValueOrDefault();
						periodDto.DayCount = (contractPeriod.EndDate.GetValueOrDefault() - contractPeriod.BeginDate.GetValueOrDefault()).Days;
						periodDto.PeriodType = ((contractPeriod.AccommodationType != null) ? new int?((int)contractPeriod.AccommodationType.GetValueOrDefault()) : null) == 0 ? "STAY" : "CHECKIN";
						periodDto.Price = contractPeriod.BasicRoomPrice.GetValueOrDefault();
						periodDto.TotalPrice = Math.Round(periodDto.Price * (double)periodDto.DayCount, 2, MidpointRounding.AwayFromZero);
						seasonCompareDTO.periods2.Add(periodDto);
					}
					// Totals are sums over the DTO rows, so they add the already rounded
					// TotalPrice values.
					seasonCompareDTO.Period1Days = seasonCompareDTO.periods1.Sum((ComparePeriodDTO p) => p.DayCount);
					seasonCompareDTO.Period2Days = seasonCompareDTO.periods2.Sum((ComparePeriodDTO p) => p.DayCount);
					seasonCompareDTO.Period1Price = seasonCompareDTO.periods1.Sum((ComparePeriodDTO p) => p.TotalPrice);
					seasonCompareDTO.Period2Price = seasonCompareDTO.periods2.Sum((ComparePeriodDTO p) => p.TotalPrice);
					// Each average is computed only when its day total is positive; otherwise it
					// keeps the DTO's default. Example: 2394.00 over 28 days gives 85.50.
					if (seasonCompareDTO.Period1Days > 0)
					{
						seasonCompareDTO.Period1Average = Math.Round(seasonCompareDTO.Period1Price / (double)seasonCompareDTO.Period1Days, 2, MidpointRounding.AwayFromZero);
					}
					if (seasonCompareDTO.Period2Days > 0)
					{
						seasonCompareDTO.Period2Average = Math.Round(seasonCompareDTO.Period2Price / (double)seasonCompareDTO.Period2Days, 2, MidpointRounding.AwayFromZero);
					}
					// Difference is the relative change of the second average against the first,
					// rounded to two places: 80.00 and 90.00 give 0.125, stored as 0.13. It is
					// computed only when the first average is positive, which also avoids dividing
					// by zero.
					if (seasonCompareDTO.Period1Average > 0.0)
					{
						seasonCompareDTO.Difference = Math.Round((seasonCompareDTO.Period2Average - seasonCompareDTO.Period1Average) / seasonCompareDTO.Period1Average, 2, MidpointRounding.AwayFromZero);
					}
					// maxPeriodCount sets the sheet width. Period columns run from B to column
					// maxPeriodCount+1, and the summary column is maxPeriodCount+2. With 4 and 6
					// periods, periods span B–G and totals sit in H.
					int maxPeriodCount = (seasonCompareDTO.periods1.Count<ComparePeriodDTO>() > seasonCompareDTO.periods2.Count<ComparePeriodDTO>()) ? seasonCompareDTO.periods1.Count<ComparePeriodDTO>() : seasonCompareDTO.periods2.Count<ComparePeriodDTO>();
					object missing = Missing.Value;
					// If Excel cannot be started, the catch below shows the message after closing
					// the wait form.
					Microsoft.Office.Interop.Excel.Application application = new Microsoft.Office.Interop.Excel.Application();
					Microsoft.Office.Interop.Excel.Workbooks workbooks = application.Workbooks;
					// Adds one new workbook and writes into its first worksheet; interop
					// collections are 1-based.
					Microsoft.Office.Interop.Excel.Workbook workbook = workbooks.Add(missing);
					Microsoft.Office.Interop.Excel.Sheets sheets = workbook.Worksheets;
					Microsoft.Office.Interop.Excel.Worksheet worksheet = (Microsoft.Office.Interop.Excel.Worksheet)sheets[1];
					// Row 1 holds the hotel name in a merged band across all period columns and
					// the summary column.
					Microsoft.Office.Interop.Excel.Range firstCell = worksheet.Cells[1, 1];
					Microsoft.Office.Interop.Excel.Range lastCell = worksheet.Cells[1, maxPeriodCount + 2];
					Microsoft.Office.Interop.Excel.Range area = worksheet.get_Range(firstCell, lastCell);
					area.Merge(Type.Missing);
					area.Font.Bold = true;
					area.Font.Size = 15;
					area.HorizontalAlignment = XlHAlign.xlHAlignLeft;
					area.VerticalAlignment = XlVAlign.xlVAlignCenter;
					area.Interior.Color = Color.LightSteelBlue;
					area.Value2 = seasonCompareDTO.HotelName;
					// Row 2 holds the first room type and board label.
					firstCell = worksheet.Cells[2, 1];
					lastCell = worksheet.Cells[2, maxPeriodCount + 2];
					area = worksheet.get_Range(firstCell, lastCell);
					area.Merge(Type.Missing);
					area.Font.Bold = true;
					area.Font.Size = 15;
					area.HorizontalAlignment = XlHAlign.xlHAlignLeft;
					area.VerticalAlignment = XlVAlign.xlVAlignCenter;
					area.Interior.Color = Color.DarkSeaGreen;
					area.Value2 = seasonCompareDTO.RoomType1;
					// A3:A5 is merged to hold the first season code beside the begin date, end
					// date and period type rows.
					area = worksheet.get_Range("A3", "A5");
					area.Merge(Type.Missing);
					area.Font.Bold = true;
					area.Font.Size = 18;
					area.HorizontalAlignment = XlHAlign.xlHAlignCenter;
					area.VerticalAlignment = XlVAlign.xlVAlignCenter;
					area.Value2 = seasonCompareDTO.Season1;
					// These are the labels for rows 6–8, which hold day count, price and
					// day-times-price for each period.
					area = worksheet.get_Range("A6", "A6");
					area.Value2 = "Gün";
					area = worksheet.get_Range("A7", "A7");
					area.Value2 = "Fiyat";
					area = worksheet.get_Range("A8", "A8");
					area.Value2 = "Gün X Fiyat";
					// Each period fills one column from B, six rows deep starting at row 3: begin,
					// end, type, days, price, total.
					int row = 3;
					int column = 2;
					foreach (ComparePeriodDTO periodDto in seasonCompareDTO.periods1)
					{
						area = worksheet.Cells[row, column];
						area.Value2 = periodDto.BeginDate;
						area = worksheet.Cells[row + 1, column];
						area.Value2 = periodDto.EndDate;
						area = worksheet.Cells[row + 2, column];
						area.Value2 = periodDto.PeriodType;
						area = worksheet.Cells[row + 3, column];
						area.Value2 = periodDto.DayCount;
						area = worksheet.Cells[row + 4, column];
						area.Value2 = periodDto.Price;
						area = worksheet.Cells[row + 5, column];
						area.Value2 = periodDto.TotalPrice;
						column++;
					}
					// Row 10 is an empty colored band separating the two blocks.
					firstCell = worksheet.Cells[10, 1];
					lastCell = worksheet.Cells[10, maxPeriodCount + 2];
					area = worksheet.get_Range(firstCell, lastCell);
					area.Merge(Type.Missing);
					area.Font.Bold = true;
					area.Font.Size = 15;
					area.HorizontalAlignment = XlHAlign.xlHAlignLeft;
					area.VerticalAlignment = XlVAlign.xlVAlignCenter;
					area.Interior.Color = Color.LightSteelBlue;
					area.Value2 = "";
					// The second block repeats the first layout nine rows lower: label at row 11,
					// season at A12:A14, value labels at A15–A17.
					firstCell = worksheet.Cells[11, 1];
					lastCell = worksheet.Cells[11, maxPeriodCount + 2];
					area = worksheet.get_Range(firstCell, lastCell);
					area.Merge(Type.Missing);
					area.Font.Bold = true;
					area.Font.Size = 15;
					area.HorizontalAlignment = XlHAlign.xlHAlignLeft;
					area.VerticalAlignment = XlVAlign.xlVAlignCenter;
					area.Interior.Color = Color.DarkSeaGreen;
					area.Value2 = seasonCompareDTO.RoomType2;
					area = worksheet.get_Range("A12", "A14");
					area.Merge(Type.Missing);
					area.Font.Bold = true;
					area.Font.Size = 18;
					area.HorizontalAlignment = XlHAlign.xlHAlignCenter;
					area.VerticalAlignment = XlVAlign.xlVAlignCenter;
					area.Value2 = seasonCompareDTO.Season2;
					area = worksheet.get_Range("A15", "A15");
					area.Value2 = "Gün";
					area = worksheet.get_Range("A16", "A16");
					area.Value2 = "Fiyat";
					area = worksheet.get_Range("A17", "A17");
					area.Value2 = "Gün X Fiyat";
					// The periods2 columns start again at B, filling rows 12–17.
					row = 12;
					column = 2;
					foreach (ComparePeriodDTO periodDto in seasonCompareDTO.periods2)
					{
						area = worksheet.Cells[row, column];
						area.Value2 = periodDto.BeginDate;
						area = worksheet.Cells[row + 1, column];
						area.Value2 = periodDto.EndDate;
						area = worksheet.Cells[row + 2, column];
						area.Value2 = periodDto.PeriodType;
						area = worksheet.Cells[row + 3, column];
						area.Value2 = periodDto.DayCount;
						area = worksheet.Cells[row + 4, column];
						area.Value2 = periodDto.Price;
						area = worksheet.Cells[row + 5, column];
						area.Value2 = periodDto.TotalPrice;
						column++;
					}
					// The summary column gets day totals on each block's day row (6 and 15) and
					// price totals on its total row (8 and 17). The averages go on rows 9 and 18.
					area = worksheet.Cells[6, maxPeriodCount + 2];
					area.Value2 = seasonCompareDTO.Period1Days;
					area = worksheet.Cells[15, maxPeriodCount + 2];
					area.Value2 = seasonCompareDTO.Period2Days;
					area = worksheet.Cells[8, maxPeriodCount + 2];
					area.Value2 = seasonCompareDTO.Period1Price;
					area = worksheet.Cells[17, maxPeriodCount + 2];
					area.Value2 = seasonCompareDTO.Period2Price;
					area = worksheet.Cells[9, maxPeriodCount + 2];
					area.Value2 = seasonCompareDTO.Period1Average;
					area = worksheet.Cells[18, maxPeriodCount + 2];
					area.Value2 = seasonCompareDTO.Period2Average;
					// Difference goes to row 20 under a percent number format, so the stored ratio
					// displays as a percentage.
					area = worksheet.Cells[20, maxPeriodCount + 2];
					area.NumberFormat = "###,##%";
					area.Value2 = seasonCompareDTO.Difference;
					// Row 19 is an empty band closing the second block.
					firstCell = worksheet.Cells[19, 1];
					lastCell = worksheet.Cells[19, maxPeriodCount + 2];
					area = worksheet.get_Range(firstCell, lastCell);
					area.Merge(Type.Missing);
					area.Font.Bold = true;
					area.Font.Size = 15;
					area.HorizontalAlignment = XlHAlign.xlHAlignLeft;
					area.VerticalAlignment = XlVAlign.xlVAlignCenter;
					area.Interior.Color = Color.LightSteelBlue;
					area.Value2 = "";
					// Sets the width of column A. Setting ColumnWidth on the range from B to the
					// last period column below widens all of those columns.
					area = worksheet.get_Range("A1", "A1");
					area.ColumnWidth = 20;
					// Shows the begin and end rows of the first block (rows 3–4) as dates.
					area = worksheet.Cells[3, 2];
					firstCell = worksheet.Cells[4, maxPeriodCount + 1];
					area = worksheet.get_Range(area, firstCell);
					area.NumberFormat = "DD.MM.YYYY";
					area.ColumnWidth = 10;
					// Shows the begin and end rows of the second block (rows 12–13) as dates.
					area = worksheet.Cells[12, 2];
					firstCell = worksheet.Cells[13, maxPeriodCount + 1];
					area = worksheet.get_Range(area, firstCell);
					area.NumberFormat = "DD.MM.YYYY";
					// Centers every period cell in both blocks.
					area = worksheet.Cells[3, 2];
					firstCell = worksheet.Cells[8, maxPeriodCount + 1];
					area = worksheet.get_Range(area, firstCell);
					area.HorizontalAlignment = XlHAlign.xlHAlignCenter;
					area.VerticalAlignment = XlVAlign.xlVAlignCenter;
					area = worksheet.Cells[12, 2];
					firstCell = worksheet.Cells[17, maxPeriodCount + 1];
					area = worksheet.get_Range(area, firstCell);
					area.HorizontalAlignment = XlHAlign.xlHAlignCenter;
					area.VerticalAlignment = XlVAlign.xlVAlignCenter;
					// Rows 9 and 18 are merged from A up to the last period column, so only the
					// average in the summary column stands apart.
					area = worksheet.Cells[9, 1];
					firstCell = worksheet.Cells[9, maxPeriodCount + 1];
					area = worksheet.get_Range(area, firstCell);
					area.Merge(Type.Missing);
					// The whole summary column, rows 1–20, is bold.
					area = worksheet.Cells[1, maxPeriodCount + 2];
					firstCell = worksheet.Cells[20, maxPeriodCount + 2];
					area = worksheet.get_Range(area, firstCell);
					area.Font.Bold = true;
					area = worksheet.Cells[18, 1];
					firstCell = worksheet.Cells[18, maxPeriodCount + 1];
					area = worksheet.get_Range(area, firstCell);
					area.Merge(Type.Missing);
					// Medium borders cover every cell of rows 1–19 across all columns.
					area = worksheet.Cells[1, 1];
					firstCell = worksheet.Cells[19, maxPeriodCount + 2];
					area = worksheet.get_Range(area, firstCell);
					area.Borders.LineStyle = XlLineStyle.xlContinuous;
					area.Borders.Weight = XlBorderWeight.xlMedium;
					// The colored rows stop at each list's own period count, so the shorter list's
					// unused columns stay uncolored. With an empty list the two corners reverse
					// and the range becomes A–B of that row.
					area = worksheet.Cells[5, 2];
					firstCell = worksheet.Cells[5, seasonCompareDTO.periods1.Count<ComparePeriodDTO>() + 1];
					area = worksheet.get_Range(area, firstCell);
					area.Interior.Color = Color.PowderBlue;
					area = worksheet.Cells[14, 2];
					firstCell = worksheet.Cells[14, seasonCompareDTO.periods2.Count<ComparePeriodDTO>() + 1];
					area = worksheet.get_Range(area, firstCell);
					area.Interior.Color = Color.PowderBlue;
					area = worksheet.Cells[7, 2];
					firstCell = worksheet.Cells[7, seasonCompareDTO.periods1.Count<ComparePeriodDTO>() + 1];
					area = worksheet.get_Range(area, firstCell);
					area.Interior.Color = Color.MediumAquamarine;
					area = worksheet.Cells[16, 2];
					firstCell = worksheet.Cells[16, seasonCompareDTO.periods2.Count<ComparePeriodDTO>() + 1];
					area = worksheet.get_Range(area, firstCell);
					area.Interior.Color = Color.MediumAquamarine;
					// PapayaWhip marks the day row and total row of both blocks.
					area = worksheet.Cells[6, 2];
					firstCell = worksheet.Cells[6, seasonCompareDTO.periods1.Count<ComparePeriodDTO>() + 1];
					area = worksheet.get_Range(area, firstCell);
					area.Interior.Color = Color.PapayaWhip;
					area = worksheet.Cells[15, 2];
					firstCell = worksheet.Cells[15, seasonCompareDTO.periods2.Count<ComparePeriodDTO>() + 1];
					area = worksheet.get_Range(area, firstCell);
					area.Interior.Color = Color.PapayaWhip;
					area = worksheet.Cells[8, 2];
					firstCell = worksheet.Cells[8, seasonCompareDTO.periods1.Count<ComparePeriodDTO>() + 1];
					area = worksheet.get_Range(area, firstCell);
					area.Interior.Color = Color.PapayaWhip;
					area = worksheet.Cells[17, 2];
					firstCell = worksheet.Cells[17, seasonCompareDTO.periods2.Count<ComparePeriodDTO>() + 1];
					area = worksheet.get_Range(area, firstCell);
					area.Interior.Color = Color.PapayaWhip;
					// The difference cell gets its own border, since the block border stops at row
					// 19.
					area = worksheet.Cells[20, maxPeriodCount + 2];
					area.Borders.Weight = XlBorderWeight.xlMedium;
					area.Borders.LineStyle = XlLineStyle.xlContinuous;
					// Row 21 starts the packet section, with a heading merged across A–E.
					firstCell = worksheet.Cells[21, 1];
					lastCell = worksheet.Cells[21, 5];
					area = worksheet.get_Range(firstCell, lastCell);
					area.Merge(Type.Missing);
					area.Font.Bold = true;
					area.Font.Size = 10;
					area.Font.Underline = true;
					area.HorizontalAlignment = XlHAlign.xlHAlignLeft;
					area.VerticalAlignment = XlVAlign.xlVAlignCenter;
					area.Interior.Color = Color.White;
					area.Value2 = "OTHER CONDITIONS";
					// Row 22 is the first season's packet header: season code in A, "Early
					// Booking" over B–C and "Payment" over D–E.
					area = worksheet.get_Range("A22", "A22");
					area.Font.Bold = true;
					area.Font.Size = 12;
					area.Font.Underline = true;
					area.HorizontalAlignment = XlHAlign.xlHAlignLeft;
					area.VerticalAlignment = XlVAlign.xlVAlignCenter;
					area.Interior.Color = Color.White;
					area.Value2 = seasonCompareDTO.Season1;
					firstCell = worksheet.Cells[22, 2];
					lastCell = worksheet.Cells[22, 3];
					area = worksheet.get_Range(firstCell, lastCell);
					area.Merge(Type.Missing);
					area.Font.Bold = true;
					area.Font.Size = 9;
					area.HorizontalAlignment = XlHAlign.xlHAlignCenter;
					area.VerticalAlignment = XlVAlign.xlVAlignCenter;
					area.Interior.Color = Color.Lavender;
					area.Value2 = "Early Booking";
					firstCell = worksheet.Cells[22, 4];
					lastCell = worksheet.Cells[22, 5];
					area = worksheet.get_Range(firstCell, lastCell);
					area.Merge(Type.Missing);
					area.Font.Bold = true;
					area.Font.Size = 9;
					area.HorizontalAlignment = XlHAlign.xlHAlignCenter;
					area.VerticalAlignment = XlVAlign.xlVAlignCenter;
					area.Interior.Color = Color.Lavender;
					area.Value2 = "Payment";
					// firstPacketRow marks the top of the packet table for the borders drawn after
					// both lists.
					int firstPacketRow = 22;
					row = 23;
					// Each packet takes one row from 23. Sale end date and percent go under Early
					// Booking, payment date and payment percent under Payment, and dates show day
					// and month only.
					foreach (ComparePacketDTO packetDto in seasonCompareDTO.packets1)
					{
						area = worksheet.Cells[row, 2];
						area.Font.Bold = true;
						area.Font.Size = 9;
						area.HorizontalAlignment = XlHAlign.xlHAlignCenter;
						area.VerticalAlignment = XlVAlign.xlVAlignCenter;
						area.Value2 = packetDto.SaleEndDate;
						area.NumberFormat = "DD.MM";
						area = worksheet.Cells[row, 3];
						area.Font.Bold = true;
						area.Font.Size = 9;
						area.HorizontalAlignment = XlHAlign.xlHAlignCenter;
						area.VerticalAlignment = XlVAlign.xlVAlignCenter;
						area.Value2 = packetDto.Percent;
						area = worksheet.Cells[row, 4];
						area.Font.Bold = true;
						area.Font.Size = 9;
						area.HorizontalAlignment = XlHAlign.xlHAlignCenter;
						area.VerticalAlignment = XlVAlign.xlVAlignCenter;
						area.Value2 = packetDto.PaymentDate;
						area.NumberFormat = "DD.MM";
						area = worksheet.Cells[row, 5];
						area.Font.Bold = true;
						area.Font.Size = 9;
						area.HorizontalAlignment = XlHAlign.xlHAlignCenter;
						area.VerticalAlignment = XlVAlign.xlVAlignCenter;
						area.Value2 = packetDto.PaymentPercent;
						row++;
					}
					// packets1EndRow is the row after the last first-season packet and is left
					// blank as a gap; the second header goes on the row after it. With 2 and 3
					// packets: rows 23–24, blank 25, header 26, packets 27–29, and packets2EndRow
					// 30.
					int packets1EndRow = row;
					row++;
					area = worksheet.Cells[row, 1];
					area.Font.Bold = true;
					area.Font.Size = 12;
					area.Font.Underline = true;
					area.HorizontalAlignment = XlHAlign.xlHAlignLeft;
					area.VerticalAlignment = XlVAlign.xlVAlignCenter;
					area.Interior.Color = Color.White;
					area.Value2 = seasonCompareDTO.Season2;
					firstCell = worksheet.Cells[row, 2];
					lastCell = worksheet.Cells[row, 3];
					area = worksheet.get_Range(firstCell, lastCell);
					area.Merge(Type.Missing);
					area.Font.Bold = true;
					area.Font.Size = 9;
					area.HorizontalAlignment = XlHAlign.xlHAlignCenter;
					area.VerticalAlignment = XlVAlign.xlVAlignCenter;
					area.Interior.Color = Color.Lavender;
					area.Value2 = "Early Booking";
					firstCell = worksheet.Cells[row, 4];
					lastCell = worksheet.Cells[row, 5];
					area = worksheet.get_Range(firstCell, lastCell);
					area.Merge(Type.Missing);
					area.Font.Bold = true;
					area.Font.Size = 9;
					area.HorizontalAlignment = XlHAlign.xlHAlignCenter;
					area.VerticalAlignment = XlVAlign.xlVAlignCenter;
					area.Interior.Color = Color.Lavender;
					area.Value2 = "Payment";
					row++;
					// The second season's packets follow directly under its header, in the same
					// four columns and formats.
					foreach (ComparePacketDTO packetDto in seasonCompareDTO.packets2)
					{
						area = worksheet.Cells[row, 2];
						area.Font.Bold = true;
						area.Font.Size = 9;
						area.HorizontalAlignment = XlHAlign.xlHAlignCenter;
						area.VerticalAlignment = XlVAlign.xlVAlignCenter;
						area.Value2 = packetDto.SaleEndDate;
						area.NumberFormat = "DD.MM";
						area = worksheet.Cells[row, 3];
						area.Font.Bold = true;
						area.Font.Size = 9;
						area.HorizontalAlignment = XlHAlign.xlHAlignCenter;
						area.VerticalAlignment = XlVAlign.xlVAlignCenter;
						area.Value2 = packetDto.Percent;
						area = worksheet.Cells[row, 4];
						area.Font.Bold = true;
						area.Font.Size = 9;
						area.HorizontalAlignment = XlHAlign.xlHAlignCenter;
						area.VerticalAlignment = XlVAlign.xlVAlignCenter;
						area.Value2 = packetDto.PaymentDate;
						area.NumberFormat = "DD.MM";
						area = worksheet.Cells[row, 5];
						area.Font.Bold = true;
						area.Font.Size = 9;
						area.HorizontalAlignment = XlHAlign.xlHAlignCenter;
						area.VerticalAlignment = XlVAlign.xlVAlignCenter;
						area.Value2 = packetDto.PaymentPercent;
						row++;
					}
					int packets2EndRow = row;
					// Draws parts of the packet table outline: the top edge of row 22, the bottom
					// of the gap row, the right edge of column E down to packets2EndRow, and the
					// bottom of packets2EndRow.
					area = worksheet.Cells[firstPacketRow, 1];
					firstCell = worksheet.Cells[firstPacketRow, 5];
					area = worksheet.get_Range(area, firstCell);
					area.Borders[Microsoft.Office.Interop.Excel.XlBordersIndex.xlEdgeTop].Weight = 1.0;
					area = worksheet.Cells[packets1EndRow, 1];
					firstCell = worksheet.Cells[packets1EndRow, 5];
					area = worksheet.get_Range(area, firstCell);
					area.Borders[Microsoft.Office.Interop.Excel.XlBordersIndex.xlEdgeBottom].Weight = 1.0;
					area = worksheet.Cells[firstPacketRow, 5];
					firstCell = worksheet.Cells[packets2EndRow, 5];
					area = worksheet.get_Range(area, firstCell);
					area.Borders[Microsoft.Office.Interop.Excel.XlBordersIndex.xlEdgeRight].Weight = 1.0;
					area = worksheet.Cells[packets2EndRow, 1];
					firstCell = worksheet.Cells[packets2EndRow, 5];
					area = worksheet.get_Range(area, firstCell);
					area.Borders[Microsoft.Office.Interop.Excel.XlBordersIndex.xlEdgeBottom].Weight = 1.0;
					// Gridlines are hidden and Excel is made visible, leaving the unsaved workbook
					// open for the user.
					application.ActiveWindow.DisplayGridlines = false;
					application.Visible = true;
					// Each ReleaseComObject drops this process's runtime wrapper reference to that
					// Excel object. The null assignments below leave no variable holding it
					// afterward.
					if (Marshal.IsComObject(worksheet)) Marshal.ReleaseComObject(worksheet);
					if (Marshal.IsComObject(sheets)) Marshal.ReleaseComObject(sheets);
					if (Marshal.IsComObject(workbooks)) Marshal.ReleaseComObject(workbooks);
					if (Marshal.IsComObject(workbook)) Marshal.ReleaseComObject(workbook);
					if (Marshal.IsComObject(application)) Marshal.ReleaseComObject(application);
					worksheet = null;
					sheets = null;
					workbooks = null;
					workbook = null;
					application = null;
					// The collect, wait for finalizers, collect sequence lets wrappers of the
					// Range objects created above be finalized, which drops their Excel references
					// too.
					GC.GetTotalMemory(false);
					GC.Collect();
					GC.WaitForPendingFinalizers();
					GC.Collect();
					GC.GetTotalMemory(true);
					// On success the wait form closes only after the workbook is shown.
					if (BelteTixMain.Splash.IsSplashFormVisible)
					{
						BelteTixMain.Splash.CloseWaitForm();
					}
				}
			}
			catch (Exception ex)
			{
				// Any exception, including a null period list or Excel failing to start, closes
				// the wait form and shows the exception's message.
				if (BelteTixMain.Splash.IsSplashFormVisible)
				{
					BelteTixMain.Splash.CloseWaitForm();
				}
				MessageBox.Show(ex.Message);
			}
		}
	}
}
