/*
 * Reads the first sheet of an Excel workbook into a DataTable through OLE DB and turns each guest
 * row into a ReservationImport that is appended to riList. GetCedokExcel first screens the path
 * and checks that Excel is installed, then opens the workbook in Excel and queries the first table
 * the OLE DB schema reports. A first pass over the rows builds a voucher list, and the number of
 * times a voucher appears there gives its room count. A second pass maps fixed column positions to
 * the import's fields and numbers the guests within a room by comparing each row with the last
 * entry already in riList. At the end the method tries to end every process named EXCEL.
 */
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using BelteTix.Data;
using BelteTix.Framework;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace BelteTix
{
    public partial class TextIntegrationForm : DevExpress.XtraEditors.XtraForm
	{




		
		private void GetCedokExcel(string filePath)
		{
			// Paths containing ".txt" do nothing. Paths containing ".csv", and files that don't
			// exist, return before any work, so only other files reach the Excel import.
			if (filePath.ToLower().Contains(".txt"))
			{
			}
			else
			{
				if (filePath.Contains(".csv"))
				{
					return;
				}
				if (!File.Exists(filePath))
				{
					return;
				}
				DataTable dataTable = new DataTable();

				// Without Excel the user only gets a warning, and no rows are read.
				if (!ExportExcelTool.IsExcelInstall())
				{
					XtraMessageBox.Show(BelteTixMain.kelimeKontrol(base.Name, "Bilgisayarınız da Excel Yüklü Değil", false), BelteTixMain.kelimeKontrol(base.Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
				else
				{
					// Starts Excel and opens the workbook; the sheet data
					// itself is read below through OLE DB.
					var excelext = new Microsoft.Office.Interop.Excel.Application();

					Microsoft.Office.Interop.Excel.Application application;
					application = (Microsoft.Office.Interop.Excel.Application)excelext;

					Microsoft.Office.Interop.Excel.Workbook workbook = application.Workbooks.Open(filePath, 0, false, 5, "", "", false, Microsoft.Office.Interop.Excel.XlPlatform.xlWindows, "", true, false, 0, true, false, false);


					Microsoft.Office.Interop.Excel.Worksheet workSheet = workbook.Worksheets[1];


					string hDR = "Yes";
					string hDR2 = hDR;

					string conn;
					// The extension after the last dot picks the provider: ".xlsx" uses ACE with
					// Excel 12.0, and anything else uses Jet with Excel 8.0. HDR=Yes makes the
					// sheet's first row the column names, so data rows start at index 0 of the
					// DataTable.
					if (filePath.Substring(filePath.LastIndexOf('.')).ToLower() == ".xlsx")
					{
						conn = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + filePath + ";Extended Properties=\"Excel 12.0;HDR=" + hDR2 + ";IMEX=0\"";
					}
					else
					{
						conn = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + filePath + ";Extended Properties=\"Excel 8.0;HDR=" + hDR2 + ";IMEX=0\"";
					}
					OleDbConnection oleDbConnection = new OleDbConnection(conn);
					// If the provider can't open the file, the user is told, the Excel instance is
					// quit and nothing is added to riList.
					try
					{
						oleDbConnection.Open();
					}
					catch
					{
						XtraMessageBox.Show("Access Database Engine yüklü değil.https://www.microsoft.com/en-us/download/details.aspx?id=13255");
						application.Quit();
						return;
					}


					DataTable oleDbSchemaTable = oleDbConnection.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, new object[4]
					{
					null,
					null,
					null,
					"TABLE"
					});

					// Only the first table in the schema result is read. A name ending in "_"
					// leaves dataTable empty, so both loops below do nothing.
					DataRow dataRow = oleDbSchemaTable.Rows[0];
					string text = dataRow["TABLE_NAME"].ToString();


					if (!text.EndsWith("_"))
					{
						string selectCommandText = "SELECT  * FROM [" + text + "]";
						System.Data.OleDb.OleDbDataAdapter oleDbDataAdapter = new OleDbDataAdapter(selectCommandText, oleDbConnection);
						dataTable.Locale = System.Globalization.CultureInfo.CurrentCulture;
						oleDbDataAdapter.Fill(dataTable);
					}
					oleDbConnection.Close();


					ReservationImport reservationImport = new ReservationImport();
					List<string> vouchers = new List<string>();

					// Adds a voucher once for each run of consecutive rows that share it and the
					// same column 13 value, so the number of times a voucher appears equals its
					// room count. Example: rows V1/A, V1/A, V1/B, V2/C give V1, V1, V2, so V1 has
					// two rooms and V2 has one.
					for (int i = 0; i < dataTable.Rows.Count; i++)
					{
						if (!string.IsNullOrEmpty(dataTable.Rows[i][1].ToString()))
						{
							if (i != 0)
							{
								if (dataTable.Rows[i][1].ToString() == dataTable.Rows[i - 1][1].ToString())
								{
									if (dataTable.Rows[i][13].ToString() != dataTable.Rows[i - 1][13].ToString())
									{
										vouchers.Add(dataTable.Rows[i][1].ToString());
									}
								} else
								{
									vouchers.Add(dataTable.Rows[i][1].ToString());
								}
							} else
							{
								vouchers.Add(dataTable.Rows[i][1].ToString());
							}
						}
					}

					foreach (DataRow dataRow4 in dataTable.Rows)
					{

						// Rows with an empty voucher, or with "Row" in the first cell, are
						// skipped. Each kept row becomes one ReservationImport, read by fixed
						// column indexes.
						if (!string.IsNullOrEmpty(dataRow4[1].ToString()) && dataRow4[0].ToString() != "Row")
						{


							reservationImport.SiraNo = Convert.ToInt32(dataRow4[0]);
							reservationImport.VoucherNumber = dataRow4[1].ToString();
							reservationImport.ResInfo = dataRow4[43].ToString();
							reservationImport.Turu = "Yeni";
							reservationImport.RecId = 0;
							reservationImport.ReservationRecId = 0;
							reservationImport.AccomAdultPax = 0;
							reservationImport.AccomChildCount = 0;
							reservationImport.CheckInDate = Convert.ToDateTime(dataRow4[5]);
							reservationImport.CheckOutDate = Convert.ToDateTime(dataRow4[6]);
							reservationImport.OpOtelKodu = dataRow4[2].ToString();

							// OdaSayisi is the voucher's count in the first-pass list. For V1 in
							// the example above, this gives 2 on each of its three rows.
							if (vouchers.Where(p => p == reservationImport.VoucherNumber).Count() == 1)
							{
								reservationImport.OdaSayisi = 1;
							}
							else
							{
								reservationImport.OdaSayisi = vouchers.Where(p => p == reservationImport.VoucherNumber).Count();
							}


							reservationImport.OpOdaTipi = dataRow4[9].ToString();
							reservationImport.OpPansiyonTipi = dataRow4[14].ToString();
							reservationImport.TextOperatorCode = "";
							// OperatorId falls back to recr.OperatorRecId when it is still null.
							if (reservationImport.OperatorId == null)
							{
								reservationImport.OperatorId = (int?)recr.OperatorRecId;
							}
							// Nights are the whole days between check-out and check-in. For
							// example, a check-in on the 10th and a check-out on the 17th give 7.
							TimeSpan timeSpan = (DateTime)reservationImport.CheckOutDate - (DateTime)reservationImport.CheckInDate;
							reservationImport.GecelemeSayisi = Convert.ToInt32(timeSpan.Days);
							reservationImport.SatisTarihi = Convert.ToDateTime(dataRow4[49]);
							reservationImport.FullRowText = dataRow4[13].ToString();
							// A row that continues the last riList entry's voucher and column 13
							// text takes the next guest number in that room; otherwise numbering
							// starts at 1. Rows V1/A, V1/A, V1/B get 1, 2, 1. A null number on the
							// previous entry stays null.
							if (riList.Count > 0 && riList[riList.Count - 1].VoucherNumber == dataRow4[1].ToString() && riList[riList.Count - 1].FullRowText == dataRow4[13].ToString())
							{
								ReservationImport reservationImport2 = reservationImport;
								int? odadakiKacinciKisi = riList[riList.Count - 1].OdadakiKacinciKisi;
								int? odadakiKacinciKisi2 = odadakiKacinciKisi.HasValue ? new int?(odadakiKacinciKisi.GetValueOrDefault() + 1) : null;
								reservationImport2.OdadakiKacinciKisi = odadakiKacinciKisi2;
							}
							else
							{
								reservationImport.OdadakiKacinciKisi = 1;
							}

							string text2 = dataRow4[16].ToString();
							string unvan;
							// Only the listed spellings are mapped. Any other title leaves Unvan
							// as the new object holds it.
							if ((unvan = text2) != null)
							{
								if (unvan == "MR" || unvan == "Mr")
								{
									reservationImport.Unvan = "Mr";
								}
								if (unvan == "MRS" || unvan == "Mrs")
								{
									reservationImport.Unvan = "Mrs";
								}
								if (unvan == "CHD")
								{
									reservationImport.Unvan = "Chd";
								}
								if (unvan == "INFANT")
								{
									reservationImport.Unvan = "Inf";
								}
							}
							reservationImport.Adi = dataRow4[18].ToString();
							reservationImport.Soyadi = dataRow4[17].ToString();
							// If either the age or the birth date fails to convert, both are
							// cleared, even when the age itself was valid.
							try
							{
								reservationImport.Yasi = Convert.ToInt32(dataRow4[20]);
								reservationImport.BirthDate = Convert.ToDateTime(dataRow4[21]);
							}
							catch
							{
								reservationImport.Yasi = null;
								reservationImport.BirthDate = null;
							}
							reservationImport.Transfer = "";
							reservationImport.TrType = "";
							reservationImport.GidisHavaalaniKodu = "???";
							reservationImport.GidisUcakKodu = dataRow4[25].ToString();
							reservationImport.GidisUcusSaati = "";
							reservationImport.GidisUcusTarihi = Convert.ToDateTime(dataRow4[5]);

							reservationImport.DonusHavaalaniKodu = "???";
							// Finds the operator whose RecId equals OperatorId, then the flight
							// whose RecId equals that operator's DepartureFlight, and takes its
							// FlightCode. If the operator or the flight is missing, FirstOrDefault
							// returns null, the member access throws, and the value falls back to
							// "???".
							try
							{
								reservationImport.DonusUcagiKodu = BelteTixMain.FlightList.Where(delegate (Flight p)
								{
									int? recId = p.RecId;
									int? departureFlight = BelteTixMain.operatorList.Where(delegate (Operator p2)
									{
										int recId2 = p2.RecId; int? num = reservationImport.OperatorId;
										return (recId2 == num.GetValueOrDefault()) & (num != null);
									}).FirstOrDefault().DepartureFlight;
									return (recId.GetValueOrDefault() == departureFlight.GetValueOrDefault()) & (recId != null) & (departureFlight != null);
								}).FirstOrDefault().FlightCode;
							}
							catch
							{
								reservationImport.DonusUcagiKodu = "???";
							}
							reservationImport.DonusUcusTarihi = Convert.ToDateTime(dataRow4[6]);

							reservationImport.varisHavaalaniKodu = "???";
							reservationImport.VarisUcusSaati = "";
							reservationImport.KalkisHavaalani = "???";

							reservationImport.Opsiyonlu = 0;
							reservationImport.VoucherRemark = dataRow4[42].ToString();


							// A fresh object after each add keeps every riList entry separate.
							// Without it, the next row would refill the same instance that was
							// just added.
							riList.Add(reservationImport);
							reservationImport = new ReservationImport();
						}
					}


					// Ends every process named EXCEL, including the instance opened above. Any
					// failure while doing so is ignored.
					try
					{
						var processlist = Process.GetProcessesByName("EXCEL");
						processlist.ToList().ForEach(c => c.Kill());
					}
					catch { }

				}
			}
		}
	}
}
