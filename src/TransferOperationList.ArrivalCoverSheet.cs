/*
 * Builds an Excel arrival cover sheet from the transfer book, with one worksheet per transfer
 * date. ExportKapakArr reads the form's filter editors and turns the chosen operators, regions and
 * groups into comma-separated id lists. It asks the web API client for the matching bookings and
 * stores them in the form's olist field. It then cleans and filters those rows and writes the
 * arrival rows through Excel interop. Each sheet's header cells are written first and then read
 * back, so the hotel rows depend on that header having been laid out before them.
 */
using DevExpress.Data.PivotGrid;
using DevExpress.XtraBars;
using System;
using BelteTix.WebApiClient;
using DevExpress.XtraEditors;
using BelteTix.Data;
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraGrid.Columns;
using DevExpress.Utils;
using Microsoft.Office.Interop.Excel;
using Application = Microsoft.Office.Interop.Excel.Application;
using DataTable = System.Data.DataTable;
using Borders = Microsoft.Office.Interop.Excel.Borders;
using DevExpress.XtraPrinting;
using System.Windows.Forms;
using System.Drawing;


using static BelteTix.BelteTixMain;
using BelteTix.Framework;
using DevExpress.XtraEditors.Controls;
using System.Net.NetworkInformation;
using Excel = Microsoft.Office.Interop.Excel;
using DevExpress.XtraGrid;

namespace BelteTix
{
	public partial class TransferOperationList : XtraForm
	{
		/// <summary>
		/// Writes one Excel sheet per date for the arrival rows of the transfer list. Columns from B on are
		/// one per flight group, rows 1 to 5 hold the header, and the rows under them list hotels
		/// with passenger counts per column.
		/// </summary>
		private void ExportKapakArr()
		{
			List<Totals> ToplamlarKapak = new List<Totals>(); ;
			      List<Totals> ToplamlarArr = new List<Totals>(); ;
			var otellist = new List<string>();

			// The start and end times keep only their clock time when either is past midnight; a
			// date-time such as 14:30 on any day becomes 1900-01-01 14:30. A value of exactly
			// 00:00 keeps the editor's full date-time.
			DateTime beginTime = Convert.ToDateTime(BeginTime.EditValue);
			if (beginTime.Hour>0 || beginTime.Minute>0)
            {
				beginTime = new DateTime(1900, 1, 1, beginTime.Hour, beginTime.Minute, 0);
			}

			DateTime endTime = Convert.ToDateTime(EndTime.EditValue);
			if (endTime.Hour > 0 || endTime.Minute > 0)
			{
				endTime = new DateTime(1900, 1, 1, endTime.Hour, endTime.Minute, 0);
			}


			var SubregionIdsAdd = "";
			var SubregionIds = "";
			// A null airport editor value turns into an empty string, so the API always receives a
			// string.
			var AirPortName = Convert.ToString(barEditItem6.EditValue ?? "");
			var FormGroupId = Convert.ToInt32(OperatorLookup.EditValue);
			var FormId = Convert.ToInt32(OperatorsearchLookUpEdit2.EditValue);
			var RegionId = Convert.ToInt32(BolgelookUpEdit1.EditValue);
			var FormGroupId2 = Convert.ToInt32(BolgeGrouplookUpEdit.EditValue);
			var IsyeriId = Convert.ToInt32(IsyerilookUpEdit3.EditValue);
			var SubRegions = new List<int>();
			 
			// With a workplace chosen, its sub-regions are the entries of the shared SubregionList
			// whose MainRegionId equals it. Their RecIds become a comma list such as "3,4,"; the
			// trailing comma is trimmed just below.
			if (IsyeriId>0)
            {  SubRegions = BelteTixMain.SubregionList.Where(p => p.MainRegionId == IsyeriId).ToList().Select(c => c.RecId).ToList(); }
			 
			foreach (int item in SubRegions)
			{ SubregionIds += item + ",";}
			
			 SubregionIds= SubregionIds.TrimEnd(',');
 
			if (FormId > 0)
			{ SubregionIdsAdd = FormId.ToString() + ","; }

			// A selected region replaces the workplace list completely instead of adding to it.
			if (RegionId > 0)
			{ SubregionIds = RegionId.ToString(); }

			// Each member of the selected operator group adds its FormId after the single
			// operator. For example, operator 5 with members 8 and 9 gives "5,8,9," before the
			// trim.
			if (FormGroupId > 0)
			{
				var FormGroup = BelteTixMain.rClient.GetFormGroupId(FormGroupId);
				foreach (var item in FormGroup.FormGroupDetails)
				{ SubregionIdsAdd += item.FormId + ","; }
			}
	
			// The operator and each group member leave a trailing comma, so the list is trimmed
			// after it. An empty selection stays an empty string.
			SubregionIdsAdd = SubregionIdsAdd.TrimEnd(',');
			 

			// Members of the region group are appended to SubregionIds in the same way, and the
			// trim after the loop removes their last comma.
			if (FormGroupId2 > 0)
			{
				var FormGroup2 = BelteTixMain.rClient.GetFormGroupId(FormGroupId2);
				foreach (var item in FormGroup2.FormGroupDetails)
				{ SubregionIds += item.FormId + ","; }
			} 

			SubregionIds = SubregionIds.TrimEnd(',');
 
            // Type is derived from two radio groups. The first group's index 0 gives 5, 1 or 3 for
            // service index 0, 1 or 2, and its index 1 gives 6, 2 or 4. For example, indexes 1 and
            // 2 give 4. Any other combination leaves the default of 1.
            byte Type = 1;

			if (radioGroup1.SelectedIndex == 0)
			{

				if (ServisradioGroup2.SelectedIndex == 1) Type = 1;
			
				if (ServisradioGroup2.SelectedIndex == 2) Type = 3;

				if (ServisradioGroup2.SelectedIndex == 0) Type = 5;
			}

			if (radioGroup1.SelectedIndex == 1)
			{

				if (ServisradioGroup2.SelectedIndex == 1) Type = 2;

				if (ServisradioGroup2.SelectedIndex == 2) Type = 4;

				if (ServisradioGroup2.SelectedIndex == 0) Type = 6;

 			}

			// The result replaces the form's olist field, so other code on the form sees this
			// filtered and cleaned list after the export runs.
			olist = BelteTixMain.rClient.GetTransferBook( Convert.ToDateTime(dtTransferBegin.EditValue), beginTime, endTime,
				SubregionIdsAdd, SubregionIds, AirPortName,Type);
 
			// Rows pass only if they carry at least one adult, child or baby, have a flight code,
			// and that code does not contain "??".
			olist = olist.Where(p => p.Adult > 0 || p.Child > 0||p.Baby>0).ToList();

			olist = olist.Where(p => p.FlightCode != null).ToList();
 
			olist = olist.Where(p => !p.FlightCode.Contains("??")).ToList();
 
			// Operator code, operator name and group code are overwritten with "-" on every row
			// before the group-code steps below.
			olist.ForEach(p => p.OperatorCode = "-");
 
			olist.ForEach(p => p.OperatorName = "-");
 
			olist.ForEach(p => p.FormGroupCode = "-");

			// A flight time of "00:00" or null becomes an empty string, and a pickup at 00:00
			// becomes null. As a result, an empty time writes a blank header cell below.
			olist.Where(p => p.FlishtTime == "00:00" || p.FlishtTime==null).ToList().ForEach(c => c.FlishtTime = "");

			olist.Where(p => p.PickUpTime?.ToString("HH:mm") == "00:00").ToList().ForEach(c => c.PickUpTime = null);

			// Null airport names and transfer types become empty strings, so the text
			// concatenations and comparisons further down do not meet null.
			olist.Where(p => p.AirPortName == null).ToList().ForEach(c => c.AirPortName = "");
 
			olist.Where(p => p.TrType == null).ToList().ForEach(c => c.TrType = "");

			olist.Where(p => p.FormGroupCode != null).ToList().ForEach(c => c.OperatorCode = c.GroupCode);

			olist.Where(p => p.FormGroupCode == null).ToList().ForEach(c => c.FormGroupCode = c.OperatorCode);

			// Rows are split on the Tipi text; only the "Arrival" list is written by this method.
			var oAr = olist.Where(p => p.Tipi == "Arrival").ToList();
		 
			 
			var oGn = olist.Where(p => p.Tipi == "Departure").ToList();
			
			// A new Excel instance and workbook are created, and the workbook's active sheet
			// receives the first date.
			Application oXL = new Application();
			Workbook oWB = oXL.Workbooks.Add(true);
            Worksheet sheet = (Worksheet)oXL.ActiveSheet;
			// Each date after the first gets a new sheet added after the previous one, and is
			// written from A1.
			Excel.Range cell1 = (Excel.Range)sheet.Range["A1", "A1"];

			// The distinct dates keep the order in which they first appear in the arrival rows;
			// they are not sorted.
			var tarihlerAr = oAr.GroupBy(cl => new { cl.Tarih }).Select(g => new { g.Key.Tarih }).ToList();
			             var tarihlerAr2 = oAr.GroupBy(cl => new { cl.Tarih }).Select(g => new { g.Key.Tarih }).ToList();


			foreach (var ts in tarihlerAr)
			{
				// The date entries are distinct anonymous objects, so only the first one matches
				// by reference. That first date writes into the initial sheet, and every later
				// date adds a new sheet after the current one.
				if (!ReferenceEquals(ts, tarihlerAr[0])) sheet = (Worksheet)oWB.Worksheets.Add(After: sheet);
				var oAr2 = oAr.Where(p => p.Tarih == ts.Tarih).ToList();
				          // A1, A2 and A3 hold the date, the name of the first company in
				          // companyList and the word "ARRIVAL"; the flight header starts in column
				          // B.
				          sheet.Cells[1, 1] = ts.Tarih;
				sheet.Cells[1, 1].Borders.Color = Color.Black;
				sheet.Cells[1, 1].HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
				sheet.Cells[1, 1].Font.Bold = true;


				sheet.Cells[2, 1] = BelteTixMain.companyList.FirstOrDefault().Name;
				sheet.Cells[2, 1].Borders.Color = Color.Black;
				sheet.Cells[2, 1].HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
				sheet.Cells[2, 1].Font.Bold = true;


				sheet.Cells[3, 1] = "ARRIVAL";
				sheet.Cells[3, 1].Borders.Color = Color.Black;
				sheet.Cells[3, 1].HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
				sheet.Cells[3, 1].Font.Bold = true;


				oAr2.Where(p => p.FormGroupCode == null).ToList().ForEach(c => c.FormGroupCode = c.OperatorCode);

				// One header column is made for each distinct combination of flight code, origin
				// code, flight time, group code and airport. Columns are ordered by the time text
				// and then the flight code, so "HH:mm" strings sort as clock times and blank times
				// come first.
				var tarihlerAr3 = oAr2.GroupBy(cl => new { cl.FlightCode, cl.FromCode, cl.FlishtTime, cl.FormGroupCode, cl.AirPortName })
				 .Select(g => new { g.Key.FlightCode, g.Key.FlishtTime, g.Key.FormGroupCode, g.Key.FromCode, g.Key.AirPortName })
				 .OrderBy(c => c.FlishtTime).ThenBy(p => p.FlightCode)
				 .ToList();
                 
 

				// Each column gets the group code, flight code, origin code, time and airport in
				// rows 1 to 5.
				var row = 1;
				var col = 2;
				foreach (var ls in tarihlerAr3)
                {

					sheet.Cells[row, col] = ls.FormGroupCode;
					sheet.Cells[row, col].Borders.Color = Color.Black;
					sheet.Cells[row, col].HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
					sheet.Cells[row, col].Font.Bold = true;


					sheet.Cells[row + 1, col] = ls.FlightCode;
					sheet.Cells[row + 1, col].Borders.Color = Color.Black;
					sheet.Cells[row + 1, col].HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
					sheet.Cells[row + 1, col].Font.Bold = true;

					sheet.Cells[row + 2, col] = ls.FromCode;
					sheet.Cells[row + 2, col].Borders.Color = Color.Black;
					sheet.Cells[row + 2, col].HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
					sheet.Cells[row + 2, col].Font.Bold = true;

					// The time cell is set to text format before it is written, so a value such as
					// "09:05" stays as typed instead of being converted into an Excel time.
					sheet.Cells[row + 3, col].NumberFormat = "@";
					sheet.Cells[row + 3, col] = ls.FlishtTime;
					sheet.Cells[row + 3, col].NumberFormat = "@";
					sheet.Cells[row + 3, col].Font.Bold = true;
					sheet.Cells[row + 3, col].Borders.Color = Color.Black;
					sheet.Cells[row + 3, col].HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
					sheet.Cells[row + 3, col].Font.Bold = true;

					sheet.Cells[row + 4, col] = ls.AirPortName;
					sheet.Cells[row + 4, col].Borders.Color = Color.Black;
					sheet.Cells[row + 4, col].HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
					sheet.Cells[row + 4, col].Font.Bold = true;

					col++;

				
			}



				// Rows without a Privat value are grouped by SubRemark, and rows with one are
				// grouped by their Privat value. These two groups make the two sections under the
				// header.
				var tarihlerAr6 = oAr2.Where(cl => cl.Privat == null).GroupBy(cl => new { cl.SubRemark }).Select(g => new { g.Key.SubRemark }).ToList();
				  
				var tarihlerAr7 = oAr2.Where(cl => cl.Privat != null).GroupBy(cl => new { cl.Privat }).Select(g => new { g.Key.Privat }).ToList();
				 
				// The hotel section begins at row 5, where column A is still empty because the
				// header rows only fill column B onward.
				row = 5; col = 1;
				var col2 = 2;
				foreach (var al in tarihlerAr6)
                {
					otellist.Clear();
					var tarihlerAl = oAr2.Where(cl => cl.SubRemark == al.SubRemark).ToList();
					if (tarihlerAl.Count > 0)
					{
						// Each remark writes an orange label row, followed by one row per distinct
						// hotel listed as "hotel/region".
						sheet.Cells[row, col] = tarihlerAl[0].SubRemark;
						sheet.Cells[row, col].Interior.Color = Color.Orange;
						sheet.Cells[row, col].Font.Bold = true;
						row++;
						foreach (var ol in tarihlerAl)
						{
							// otellist is cleared per remark group, so a hotel prints once under
							// each remark where it occurs. Its counts are taken from that
							// remark's rows only.
							var HotelName = otellist.Where(p => p == ol.HotelName).FirstOrDefault();
							if (HotelName == null)
							{
								otellist.Add(ol.HotelName);
								sheet.Cells[row, col] = ol.HotelName + "/" + ol.RegionCode;
								sheet.Cells[row, col].Font.Bold = true;
								sheet.Cells[row, col].Borders.Color = Color.Black;
								sheet.Cells[row, col].HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
								var colH = 2; col2 = 2;
								// The header is scanned from column B by reading rows 1 to 5 back
								// from the sheet. The scan stops at the first column where all
								// five cells are empty, so it covers exactly the columns written
								// above, provided they are contiguous.
								while (true)
								{
									  Excel.Range temp = sheet.Cells[1, col2];
									string op = System.Convert.ToString(temp.Value2);
									 Excel.Range temp2 = sheet.Cells[2, col2];
									string ucus = System.Convert.ToString(temp2.Value2);
									 Excel.Range temp3 = sheet.Cells[3, col2];
									string FromCode = System.Convert.ToString(temp3.Value2);
									 Excel.Range temp4 = sheet.Cells[4, col2];
									string saat = System.Convert.ToString(temp4.Value2);
									 Excel.Range temp5= sheet.Cells[5, col2];
									string ter = System.Convert.ToString(temp5.Value2);

									col2 += 1;
									if (!(string.IsNullOrEmpty(op) && string.IsNullOrEmpty(ucus) && string.IsNullOrEmpty(FromCode) && string.IsNullOrEmpty(saat) && string.IsNullOrEmpty(ter)))
									{
										// Counts are limited to this remark's rows for the same
										// hotel that match the column's header values. An empty
										// time cell reads back as null, which matches any flight
										// time. An empty airport cell is compared as "".
										var tarihlerAr5 = tarihlerAl.Where(p =>
											p.HotelName == ol.HotelName
											&& p.FormGroupCode == op
											&& p.FlightCode == ucus
											&& (p.FromCode ?? "") == FromCode
											&& p.FlishtTime == (saat ?? p.FlishtTime)
											&& (p.AirPortName ?? "") == (ter ?? "")
											).ToList();
										if (tarihlerAr5 != null)
										{
											var GuncelPax = "";
											// The cell shows adults plus children, so babies are
											// left out. A total of 0 is written as an empty cell.
											// For example, 2 adults and 1 child show 3.
											var pax = tarihlerAr5.Sum(c => c.Adult) + tarihlerAr5.Sum(c => c.Child);
											 
											if (!string.IsNullOrEmpty(pax.ToString()))
											{
												GuncelPax += (tarihlerAr5.Sum(c => c.Adult) + tarihlerAr5.Sum(c => c.Child));
											}

											if (GuncelPax == "0")
											{
												GuncelPax = "";
											}

											sheet.Cells[row, colH] = GuncelPax.TrimEnd('>');
											sheet.Cells[row, colH].Borders.Color = Color.Black;
											sheet.Cells[row, colH].Font.Bold = true;
											sheet.Cells[row, colH].HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
											colH++;
										}
										else
										{
											sheet.Cells[row, colH] = "";
											sheet.Cells[row, colH].Borders.Color = Color.Black;
											sheet.Cells[row, colH].Font.Bold = true;
											sheet.Cells[row, colH].HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
											colH++;
										}

									}
									else
									{
										break;
									}

								}
								row++;
							}
						}

					}

				}


				// otellist is cleared once before the private section rather than for each Privat
				// value. A hotel/region/type key already printed under one Privat value is
				// therefore not printed again under a later one.
				col2 = 2;
				otellist.Clear();
				
				foreach (var al in tarihlerAr7)
				{
					var tarihlerAl = oAr2.Where(cl => cl.Privat == al.Privat).ToList();

					// Every distinct Privat value writes its own "PRİVAT" label row, even when all
					// of its hotel keys were already printed.
					sheet.Cells[row, col] = "PRİVAT";
					sheet.Cells[row, col].Interior.Color = Color.Orange;
					sheet.Cells[row, col].Font.Bold = true;
					row++;
					foreach (var ol in tarihlerAl)
					{
						// The transfer type is part of the dedupe key, so one hotel with two
						// transfer types gets two rows, for example "HotelA/R1/VIP" and
						// "HotelA/R1/SHR".
						var HotelName = otellist.Where(p => p == ol.HotelName + "/" + ol.RegionCode+"/"+ol.TrType).FirstOrDefault();
						if (HotelName == null)
						{
							otellist.Add(ol.HotelName + "/" + ol.RegionCode + "/" + ol.TrType);
							sheet.Cells[row, col] = ol.HotelName + "/" + ol.RegionCode + "/" + ol.TrType;
							sheet.Cells[row, col].Font.Bold = true;
							sheet.Cells[row, col].Borders.Color = Color.Black;
							sheet.Cells[row, col].HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
							
							col2 = 2;
							var colH = 2;
							while (true)
							{
								Excel.Range temp = sheet.Cells[1, col2];
								string op = System.Convert.ToString(temp.Value2);
								Excel.Range temp2 = sheet.Cells[2, col2];
								string ucus = System.Convert.ToString(temp2.Value2);
								Excel.Range temp3 = sheet.Cells[3, col2];
								string FromCode = System.Convert.ToString(temp3.Value2);
								Excel.Range temp4 = sheet.Cells[4, col2];
								string saat = System.Convert.ToString(temp4.Value2);
								Excel.Range temp5 = sheet.Cells[5, col2];
								string ter = System.Convert.ToString(temp5.Value2);
								 
								col2 += 1;
								if (!(string.IsNullOrEmpty(op) && string.IsNullOrEmpty(ucus) && string.IsNullOrEmpty(FromCode) && string.IsNullOrEmpty(saat) && string.IsNullOrEmpty(ter)))
								{
									// A column is counted only when the hotel has rows for that
									// header. The count is then narrowed to the row's own transfer
									// type, so each type row shows only its own passengers.
									var tarihlerAr5 = tarihlerAl.Where(p =>
										p.HotelName == ol.HotelName
										&& p.FormGroupCode == op
										&& p.FlightCode == ucus
										&& (p.FromCode ?? "") == FromCode
										&& p.FlishtTime == (saat ?? p.FlishtTime)
										&& (p.AirPortName ?? "") == (ter ?? "")
										).ToList();
									if (tarihlerAr5.Count > 0)
									{

										var tarihlerAr8 = tarihlerAl.Where(p => p.TrType == ol.TrType &&
									p.HotelName == ol.HotelName
										&& p.FormGroupCode == op
										&& p.FlightCode == ucus
										&& (p.FromCode ?? "") == FromCode
										&& p.FlishtTime == (saat ?? p.FlishtTime)
										&& (p.AirPortName ?? "") == (ter ?? "")
										).ToList();
										if (tarihlerAr8 != null)
										{

											var GuncelPax = "";
											var pax = tarihlerAr8.Sum(c => c.Adult) + tarihlerAr8.Sum(c => c.Child);
										 
											if (!string.IsNullOrEmpty(pax.ToString()))
											{
												GuncelPax += (tarihlerAr8.Sum(c => c.Adult) + tarihlerAr8.Sum(c => c.Child));
											}

											if (GuncelPax == "0")
											{
												GuncelPax = "";
											}

											sheet.Cells[row, colH] = GuncelPax;
											sheet.Cells[row, colH].Borders.Color = Color.Black;
											sheet.Cells[row, colH].Font.Bold = true;
											sheet.Cells[row, colH].HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
											colH++;
										}
										else
										{
											sheet.Cells[row, colH] = "";
											sheet.Cells[row, colH].Borders.Color = Color.Black;
											sheet.Cells[row, colH].Font.Bold = true;
											sheet.Cells[row, colH].HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
											colH++;
										}

									}
									else
									{
										sheet.Cells[row, colH] = "";
										sheet.Cells[row, colH].Borders.Color = Color.Black;
										sheet.Cells[row, colH].Font.Bold = true;
										sheet.Cells[row, colH].HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
										colH++;
									}

								}
								else
								{
									break;
								}

							}
							row++;
						}
					}

				}


				// The closing row in column A totals adults and children of every arrival row for
				// the date, across both sections.
				sheet.Cells[row, 1] = "Toplam Pax:" + oAr2.Sum(p => p.Adult + p.Child);
				sheet.Cells[row, 1].Borders.Color = Color.Black;
				sheet.Cells[row, 1].Font.Bold = true;
				sheet.Cells[row, 1].HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;



				col++;

				// Clearing B1:AZ1 removes the form group header row under the flight columns,
				// as the departure sheet does. No cells are shifted, so the counts stay beside their
				// rows in column A. This runs only after every lookup of the header rows is done.
				cell1 = (Excel.Range)sheet.Range["B1", "AZ1"];
				// The header cells must be read by the scans above before this clear runs; rows 2
				// to 5 stay as the visible header.
				cell1.Clear();

				// AutoFit acts on the application's columns, and the workbook is made visible
				// after every date. The user therefore sees the sheets appear while the loop is
				// still running.
				oXL.Columns.AutoFit();
				oXL.Visible = true;

			}

			
		}

		
	}
}
