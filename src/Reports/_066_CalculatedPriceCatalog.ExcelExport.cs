/*
 * Builds an Excel workbook through COM interop with an INDEX sheet plus one sheet per region, and
 * then shows the workbook to the user. For each region, the INDEX sheet gets a banner and, for
 * each hotel, a three-row summary: the name (linked to the hotel's block on the region sheet), the
 * sub-region, and up to 16 period columns with the lowest price of each. The region sheet lists
 * each contract's room types and board, with per-period base prices, per-occupancy prices and
 * ratios, and a minimum-stay row. Two cursor pairs advance in step through the loops:
 * rowIndex/colIndex on INDEX and cI/rI on the region sheet. GetCurrencyIcon maps a currency code
 * to the symbol used in the price cell formats.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraMap;
using DevExpress.XtraEditors;
using System.Reflection;
using Excel = Microsoft.Office.Interop.Excel;
using BelteTix.Data;
using System.Data;
using static BelteTix.ExportExcelTool;

namespace BelteTix.Reports
{
    public partial class _066_CalculatedPriceCatalog : DevExpress.XtraEditors.XtraForm
    {
		/// <summary>
		/// INDEX rows grow downward across regions and hotels. Each region sheet restarts at row 2
		/// and is filled top to bottom. The workbook is left open and unsaved.
		/// </summary>
		private void GenerateExcel(List<MainRegion> regions, List<Hotel> hotels)
		{
			Excel.Application excel = new Excel.Application();
			Excel.Workbook workbook = excel.Workbooks.Add();
			Excel.Sheets worksheets = workbook.Worksheets;

			// The workbook's first sheet becomes INDEX. Region sheets are inserted after it.
			Excel.Worksheet worksheet = (Excel.Worksheet)(worksheets[1]);
			worksheet.Name = "INDEX";
			worksheet.Cells.Borders.Color = Color.White;
			int rowIndex = 1, colIndex = 1;
			Excel.Range myRange = worksheet.Range[worksheet.Cells[1, 1], worksheet.Cells[1, 1]]; myRange.ColumnWidth = 2;


			// Position after which the next region sheet is inserted. It starts at INDEX and
			// advances once per region, so sheets keep the order of the regions list.
			int sheetIndex = 1;
			foreach (var region in regions)
			{
				// On region sheets the cell call is ws.Cells[cI, rI], so cI is the row and rI is
				// the column.
				int rI = 2;
				int cI = 2;

				rowIndex++;
				colIndex = 2;
				myRange = worksheet.Range[worksheet.Cells[rowIndex, colIndex], worksheet.Cells[rowIndex + 1, colIndex + 17]];
				SetColums(region.Remark, myRange, true, 17, true, Color.SlateBlue, "C", "C", Color.White, 10);
				// Leaves the banner's two rows plus one blank row before the first hotel.
				rowIndex = rowIndex + 3;
				var currentHotel = hotels.Where(p => p.Region1.MainRegionId == region.RecId).OrderBy(o => o.HotelName).ToList();

				var ws = (Excel.Worksheet)worksheets.Add(Type.Missing, worksheets[sheetIndex], Type.Missing, Type.Missing);
				sheetIndex++;
				ws.Name = region.Remark;
				myRange = ws.Range[ws.Cells[cI, rI], ws.Cells[cI + 1, rI + 18]];
				SetColums(region.Remark, myRange, true, 17, true, Color.SlateBlue, "C", "C", Color.White, 10);
				// Hotel blocks on the region sheet start at row 6, below the banner.
				cI = 6;
				myRange = ws.Range[ws.Cells[1, 1], ws.Cells[1, 1]]; myRange.ColumnWidth = 2;
				ws.Cells.Borders.Color = Color.White;

				foreach (var hotel in currentHotel)
				{
					// The name cell is kept as hotelRange because it later becomes the hyperlink
					// anchor.
					Excel.Range hotelRange = worksheet.Range[worksheet.Cells[rowIndex, colIndex], worksheet.Cells[rowIndex + 2, colIndex]];
					SetColums(hotel.HotelName, hotelRange, true, 10, true, Color.LightGray, "C", "C", Color.White, 29);
					colIndex = colIndex + 1;

					myRange = worksheet.Range[worksheet.Cells[rowIndex, colIndex], worksheet.Cells[rowIndex + 2, colIndex]];
					string Location = BelteTixMain.SubregionList.Where(p => p.RecId == hotel.Region1.SubRegionId).Select(s => s.Remark).FirstOrDefault();
					SetColums(Location, myRange, true, 10, true, Color.LightGray, "C", "C", Color.Black, 13);
					colIndex = colIndex + 1;

					myRange = ws.Range[ws.Cells[cI, rI], ws.Cells[cI, rI + 17]];
					SetColums(hotel.HotelName, myRange, true, 15, true, Color.DeepSkyBlue, "L", "C", Color.White, 10);
					myRange = ws.Range[ws.Cells[cI + 1, rI], ws.Cells[cI + 1, rI + 17]];
					SetColums("", myRange, true, 15, true, Color.PowderBlue, "L", "C", Color.Red, 0);
					myRange = ws.Range[ws.Cells[cI + 2, rI], ws.Cells[cI + 2, rI + 17]];
					SetColums("Hotel reserves the right to change the hotel price according to their room occupancy.", myRange, true, 10, true, Color.PowderBlue, "C", "C", Color.Red, 0);

					// Builds an internal link to column B of the hotel's header row, before cI
					// moves past that row. For example, the first hotel of region "North" gets
					// 'North'!B6; the quotes let sheet names contain spaces.
					string ht = "'" + region.Remark + "'!B" + cI.ToString();
					worksheet.Hyperlinks.Add(Anchor: hotelRange, Address: "", SubAddress: ht, ScreenTip: "", TextToDisplay: hotel.HotelName);
					myRange = ws.Range[ws.Cells[cI, rI + 18], ws.Cells[cI, rI + 18]];
					SetColums(Location, myRange, true, 10, false, Color.DeepSkyBlue, "L", "C", Color.White, 10);
					myRange = ws.Range[ws.Cells[cI + 1, rI + 18], ws.Cells[cI + 1, rI + 18]];
					SetColums("", myRange, true, 10, false, Color.PowderBlue, "L", "C", Color.White, 10);
					myRange = ws.Range[ws.Cells[cI + 2, rI + 18], ws.Cells[cI + 2, rI + 18]];
					SetColums("", myRange, true, 10, false, Color.PowderBlue, "L", "C", Color.White, 10);

					cI = cI + 3;
					// Contracts without accommodations are dropped. A hotel with no such contract
					// gets no price columns.
					List<XmlContract> currentItems = contracts.Where(p => p.HotelId == hotel.RecId && p.Accommodations != null).ToList();
					List<XmlAccommodation> accList = new List<XmlAccommodation>();
					currentItems.Where(p => p.Accommodations != null).ToList().ForEach(f => accList.AddRange(f.Accommodations));

					// One INDEX column per distinct begin/end pair across all the hotel's
					// contracts, holding the lowest price. For example, rows at 80 and 95 for the
					// same period collapse to a single column showing 80.
					var ar = accList.GroupBy(cl => new { cl.PeriodBegin, cl.PeriodEnd }).Select(g => new { Begin = g.Key.PeriodBegin, End = g.Key.PeriodEnd, Price = g.Min(s => s.Price) }).OrderBy(o => o.Begin).ToList();

					// Pre-colours the 16 columns from colIndex to colIndex+15, so hotels with
					// fewer periods still get a full-width band.
					myRange = worksheet.Range[worksheet.Cells[rowIndex, colIndex], worksheet.Cells[rowIndex + 1, colIndex + 15]];
					SetColums("", myRange, false, 10, true, Color.DeepSkyBlue, "C", "C", Color.White, 11);
					myRange = worksheet.Range[worksheet.Cells[rowIndex + 2, colIndex], worksheet.Cells[rowIndex + 2, colIndex + 15]];
					SetColums("", myRange, false, 10, true, Color.SkyBlue, "C", "C", Color.White, 11);

					int cnt = 0;
					// The INDEX currency comes only from the hotel's first contract. Any code other than
					// EUR, USD or GBP falls back to the lira symbol.
					string cur = currentItems.Count == 0 ? null : BelteTixMain.currencyList.Where(p => p.RecId == currentItems[0].CurrencyId).Select(s => s.CurencyCode).FirstOrDefault();
					string currencyIcon = GetCurrencyIcon(cur);

					foreach (var ap in ar)
					{
						// Caps the output at the 16 pre-coloured columns; later periods are not
						// shown on INDEX.
						cnt++; if (cnt > 16) break;
						myRange = worksheet.Range[worksheet.Cells[rowIndex, colIndex], worksheet.Cells[rowIndex, colIndex]];
						SetColums(ap.Begin.GetValueOrDefault().ToString("dd.MM.yyyy"), myRange, false, 10, true, Color.DeepSkyBlue, "C", "C", Color.White, 11);
						myRange = worksheet.Range[worksheet.Cells[rowIndex + 1, colIndex], worksheet.Cells[rowIndex + 1, colIndex]];
						SetColums(ap.End.GetValueOrDefault().ToString("dd.MM.yyyy"), myRange, false, 10, true, Color.DeepSkyBlue, "C", "C", Color.White, 11);
						myRange = worksheet.Range[worksheet.Cells[rowIndex + 2, colIndex], worksheet.Cells[rowIndex + 2, colIndex]];
						SetColums(ap.Price.ToString("0"), myRange, false, 10, true, Color.SkyBlue, "C", "C", Color.Black, 11);
						// The cell receives its number format with the currency symbol in front.
						myRange.NumberFormat = currencyIcon + " #";
						myRange.NumberFormatLocal = currencyIcon + " #";
						colIndex = colIndex + 1;
					}
					// Each hotel uses three INDEX rows plus one blank row, and the next hotel
					// starts again at column 2.
					rowIndex = rowIndex + 4;
					colIndex = 2;

					foreach (var contract in currentItems)
					{
						// Only the contract's first board is shown. Each contract uses its own
						// currency symbol on the region sheet.
						string board = BelteTixMain.BoardList.Where(p => p.RecId == contract.Boards[0]).Select(s => s.Remark).FirstOrDefault();
						currencyIcon = GetCurrencyIcon(BelteTixMain.currencyList.Where(p => p.RecId == contract.CurrencyId).Select(s => s.CurencyCode).FirstOrDefault());
						var rooms = contract.Accommodations.GroupBy(g => g.RoomType).Select(s => s.Key).ToList();

						foreach (var room in rooms)
						{
							var adults = contract.Accommodations.Where(p => p.RoomType == room && p.Child == 0).OrderBy(o => o.Adult).ToList();
							var children = contract.Accommodations.Where(p => p.RoomType == room && p.Child != 0).OrderBy(o => o.Adult).ThenBy(t => t.Child).ToList();
							// Period columns come only from adult-only rows, with the highest base
							// room price of each period in the header. Child rates for a period
							// that no adult row has do not appear.
							var periods = adults.GroupBy(cl => new { cl.PeriodBegin, cl.PeriodEnd }).Select(g => new { Begin = g.Key.PeriodBegin, End = g.Key.PeriodEnd, Price = g.Max(m => m.BasicRoomPrice) }).OrderBy(o => o.Begin).ToList();

							// Column 2 carries the room type and board over two rows, and column 3
							// is a blank spacer, so period columns start at column 4.
							myRange = ws.Range[ws.Cells[cI, rI], ws.Cells[cI + 1, rI]];
							SetColums(room + "\n" + board, myRange, true, 10, true, Color.DeepSkyBlue, "C", "C", Color.White, 48);
							myRange = ws.Range[ws.Cells[cI + 2, rI], ws.Cells[cI + 2, rI]];
							SetColums("PP in DBL", myRange, true, 10, true, Color.SkyBlue, "L", "C", Color.Black, 0);
							rI++;

							myRange = ws.Range[ws.Cells[cI, rI], ws.Cells[cI + 1, rI]];
							SetColums("", myRange, true, 10, true, Color.DeepSkyBlue, "C", "C", Color.White, 1);
							myRange = ws.Range[ws.Cells[cI + 2, rI], ws.Cells[cI + 2, rI]];
							SetColums("", myRange, true, 10, true, Color.SkyBlue, "C", "C", Color.Black, 0);
							rI++;

							// Always writes exactly 17 period columns (4 to 20), padding with
							// blanks, so every block has the same width; periods beyond 17 are
							// dropped.
							for (int i = 0; i < 17; i++)
							{
								if (i < periods.Count())
								{
									var period = periods[i];
									myRange = ws.Range[ws.Cells[cI, rI], ws.Cells[cI, rI]];
									SetColums(period.Begin.GetValueOrDefault().ToString("dd.MM.yyyy"), myRange, false, 10, true, Color.DeepSkyBlue, "C", "C", Color.White, 11);
									myRange = ws.Range[ws.Cells[cI + 1, rI], ws.Cells[cI + 1, rI]];
									SetColums(period.End.GetValueOrDefault().ToString("dd.MM.yyyy"), myRange, false, 10, true, Color.DeepSkyBlue, "C", "C", Color.White, 11);
									myRange = ws.Range[ws.Cells[cI + 2, rI], ws.Cells[cI + 2, rI]];
									SetColums(period.Price.GetValueOrDefault().ToString("0"), myRange, false, 10, true, Color.SkyBlue, "C", "C", Color.Black, 11);
									myRange.NumberFormat = currencyIcon + " #";
									myRange.NumberFormatLocal = currencyIcon + " #";
								}
								else
								{
									myRange = ws.Range[ws.Cells[cI, rI], ws.Cells[cI, rI]];
									SetColums("", myRange, false, 10, true, Color.DeepSkyBlue, "C", "C", Color.White, 11);
									myRange = ws.Range[ws.Cells[cI + 1, rI], ws.Cells[cI + 1, rI]];
									SetColums("", myRange, false, 10, true, Color.DeepSkyBlue, "C", "C", Color.White, 11);
									myRange = ws.Range[ws.Cells[cI + 2, rI], ws.Cells[cI + 2, rI]];
									SetColums("", myRange, false, 10, true, Color.SkyBlue, "C", "C", Color.Black, 11);
								}
								rI++;
							}
							// Moves below the three header rows and back to column 2 for the
							// occupancy rows.
							cI = cI + 3;
							rI = 2;

							// One row per distinct Room value among adult-only rows, in the order
							// of the Adult sort.
							foreach (var acc in adults.GroupBy(p => p.Room).Select(s => s.Key).ToList())
							{
								myRange = ws.Range[ws.Cells[cI, rI], ws.Cells[cI, rI]];
								SetColums(acc, myRange, true, 10, true, Color.LightGray, "L", "C", Color.White, 0);
								rI++;

								myRange = ws.Range[ws.Cells[cI, rI], ws.Cells[cI, rI]];
								// Ratio of price to base room price from the first matching row.
								// For example, 150 / 100 gives 1.50; with no base price the
								// nullable result becomes 0.00.
								double? hlfCalc = adults.Where(p => p.Room == acc).Select(s => s.Price / s.BasicRoomPrice).FirstOrDefault();
								SetColums(hlfCalc.GetValueOrDefault().ToString("0.00"), myRange, true, 10, true, Color.LightGray, "L", "C", Color.White, 4);
								rI++;

								for (int i = 0; i < 17; i++)
								{
									if (i < periods.Count())
									{
										var period = periods[i];
										myRange = ws.Range[ws.Cells[cI, rI], ws.Cells[cI, rI]];
										// If this room has no row for the period, FirstOrDefault
										// yields 0 and the cell shows 0.
										SetColums(adults.Where(p => p.Room == acc && p.PeriodBegin == period.Begin && p.PeriodEnd == period.End).Select(s => s.Price).FirstOrDefault().ToString("0"), myRange, false, 10, true, Color.AliceBlue, "C", "C", Color.Black, 11);
										myRange.NumberFormat = currencyIcon + " #";
										myRange.NumberFormatLocal = currencyIcon + " #";
									}
									else
									{
										myRange = ws.Range[ws.Cells[cI, rI], ws.Cells[cI, rI]];
										SetColums("", myRange, false, 10, true, Color.AliceBlue, "C", "C", Color.White, 11);
									}
									rI++;
								}
								cI++; rI = 2;
							}
							rI = 2;

							// Child rows use the adult period columns, so they line up under the
							// same headers.
							foreach (var acc in children.GroupBy(p => p.Room).Select(s => s.Key).ToList())
							{
								myRange = ws.Range[ws.Cells[cI, rI], ws.Cells[cI, rI]];
								SetColums(acc, myRange, true, 10, true, Color.LightGray, "L", "C", Color.White, 0);
								rI++;

								myRange = ws.Range[ws.Cells[cI, rI], ws.Cells[cI, rI]];
								// Same ratio as the adult rows, taken from the first child row for
								// this Room.
								double? hlfCalc = children.Where(p => p.Room == acc).Select(s => s.Price / s.BasicRoomPrice).FirstOrDefault();
								SetColums(hlfCalc.GetValueOrDefault().ToString("0.00"), myRange, true, 10, true, Color.LightGray, "L", "C", Color.White, 4);
								rI++;

								for (int i = 0; i < 17; i++)
								{
									if (i < periods.Count())
									{
										myRange = ws.Range[ws.Cells[cI, rI], ws.Cells[cI, rI]];
										var period = periods[i];
										SetColums(children.Where(p => p.Room == acc && p.PeriodBegin == period.Begin && p.PeriodEnd == period.End).Select(s => s.Price).FirstOrDefault().ToString("0"), myRange, false, 10, true, Color.AliceBlue, "C", "C", Color.Black, 11);
										myRange.NumberFormat = currencyIcon + " #";
										myRange.NumberFormatLocal = currencyIcon + " #";
									}
									else
									{
										myRange = ws.Range[ws.Cells[cI, rI], ws.Cells[cI, rI]];
										SetColums("", myRange, false, 10, true, Color.AliceBlue, "C", "C", Color.White, 11);
									}
									rI++;
								}
								cI++; rI = 2;
							}
							rI = 2;
						}
						rI = 2;

						myRange = ws.Range[ws.Cells[cI, rI], ws.Cells[cI, rI]];
						// The minimum-stay row sits directly below the contract's last room row,
						// with columns 2 and 3 as label and spacer.
						SetColums("MINIMUM STAY", myRange, true, 10, true, Color.SkyBlue, "C", "C", Color.Black, 0);
						rI++;
						myRange = ws.Range[ws.Cells[cI, rI], ws.Cells[cI, rI]];
						SetColums("", myRange, false, 10, true, Color.SkyBlue, "C", "C", Color.Black, 0);
						rI++;

						// These lines replace a null list and re-sort it on the contract object
						// itself, so the export changes the contracts it reads.
						if (contract.MinStays == null) contract.MinStays = new List<XmlMinStay>();
						contract.MinStays = contract.MinStays.OrderBy(p => p.BeginDate).ToList();
						// Minimum-stay columns follow the periods of this contract's rooms, not
						// those of the hotel's other contracts.
						var stayPeriods = contract.Accommodations.Where(p => p.Child == 0).GroupBy(cl => new { cl.PeriodBegin, cl.PeriodEnd }).Select(g => new { Begin = g.Key.PeriodBegin }).OrderBy(o => o.Begin).ToList();
						for (int i = 0; i < 17; i++)
						{
							myRange = ws.Range[ws.Cells[cI, rI], ws.Cells[cI, rI]];
							if (i < stayPeriods.Count())
							{
								var period = stayPeriods[i];
								if (period != null)
								{
									// A minimum-stay entry applies only when its BeginDate equals
									// the period's begin exactly. Otherwise the contract-wide
									// MinStayDay is used when it is positive, or the cell stays
									// blank.
									XmlMinStay minStay = contract.MinStays.Where(p => p.BeginDate == period.Begin).FirstOrDefault();
									if (minStay != null)
										SetColums(minStay.Day.ToString("0"), myRange, false, 10, true, Color.SkyBlue, "C", "C", Color.Black, 0);
									else if (contract.MinStayDay.GetValueOrDefault() > 0)
										SetColums(contract.MinStayDay.GetValueOrDefault().ToString("0"), myRange, false, 10, true, Color.SkyBlue, "C", "C", Color.Black, 0);
									else
										SetColums("", myRange, false, 10, true, Color.SkyBlue, "C", "C", Color.Black, 0);
								}
								else
								{
									if (contract.MinStayDay.GetValueOrDefault() > 0)
										SetColums(contract.MinStayDay.GetValueOrDefault().ToString("0"), myRange, false, 10, true, Color.SkyBlue, "C", "C", Color.Black, 0);
									else
										SetColums("", myRange, false, 10, true, Color.SkyBlue, "C", "C", Color.Black, 0);
								}
							}
							else
							{
								SetColums("", myRange, false, 10, true, Color.SkyBlue, "C", "C", Color.White, 0);
							}
							rI++;
						}
						rI = 2;
						// Each contract ends one row below its minimum-stay row.
						cI++;
					}
					// Leaves two blank rows between hotels on the region sheet.
					cI = cI + 2;
				}
				// Applies a uniform row height to the whole region sheet once all of its content
				// is written.
				ws.Cells.RowHeight = 15;
			}

			((Excel.Worksheet)excel.ActiveWorkbook.Sheets[1]).Select();
			// Makes the workbook visible to the user with INDEX selected, without saving it.
			excel.Visible = true;
		}

		/// <summary>
		/// Maps EUR, USD and GBP to their symbols. Any other code, including null when no currency
		/// is found, returns the lira symbol.
		/// </summary>
		private static string GetCurrencyIcon(string code)
		{
			switch (code)
			{
				case "EUR": return "€";
				case "USD": return "$";
				case "GBP": return "£";
				default: return "₺";
			}
		}
    }
}
