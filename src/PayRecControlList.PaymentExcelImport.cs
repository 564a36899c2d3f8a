/*
 * Imports payment rows from the first sheet of a chosen Excel workbook and turns them into
 * collect-payment records for the buy or sale side given by payrec. Rows are read through Excel
 * interop and checked field by field. Any bad row goes into an error list, and that list is
 * exported instead of anything being saved. Valid rows are matched, per record id, against invoice
 * calc controls fetched through BelteTixMain.rClient to find a control id and a rate. The payments
 * are then sent to the server in groups that share a control id, and the outcome is exported as a
 * spreadsheet.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using BelteTix.Data;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Net.Mail;
using System.Net.Security;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;

namespace BelteTix
{
	public partial class PayRecControlList : XtraForm
	{
		#region Excel
		/// <summary>
		/// payrec is compared with each control's BuySale and stored as CollPayType on every
		/// payment built here.
		/// </summary>
		void ImportRenlatorExcel(short payrec)
		{
			string filePath = "";
			using (OpenFileDialog dialog = new OpenFileDialog())
			{
				dialog.Filter = "Excel dosyaları|*.xlsx|Tüm dosyalar|*.*";
				dialog.FilterIndex = 1;
				dialog.Title = "Lütfen Aktarım Yapılacak Dosyayı Seçiniz";
				if (dialog.ShowDialog() == DialogResult.OK)
				{
					filePath = dialog.FileName; // seçilen dosyanın yolunu alır
				}
				else
				{
					return;
				}
			}
			// The wait form is shown only after a file is chosen, so cancelling the dialog returns
			// without touching it; later exit paths close it before showing a message or export.
			if (!BelteTixMain.Splash.IsSplashFormVisible)
				BelteTixMain.Splash.ShowWaitForm();
			Excel.Application app = (Excel.Application)new Microsoft.Office.Interop.Excel.Application();
			var workbook = app.Workbooks.Add(true);
			// A file that cannot be opened ends the import with its error, Excel quit and the wait
			// form closed.
			try
			{
				// The third argument opens the workbook read-only, so the import never writes back
				// to the chosen file.
				workbook = app.Workbooks.Open(filePath, 0, true, 5, "", "", true, Excel.XlPlatform.xlWindows, "\t", false, false, 0, true);
			}
			catch (Exception ex)
			{
				app.Quit();
				if (BelteTixMain.Splash.IsSplashFormVisible)
					BelteTixMain.Splash.CloseWaitForm();
				DevExpress.XtraEditors.XtraMessageBox.Show("Bir Hata Oluştu!\r\n" + ex.Message);
				return;
			}
			Excel._Worksheet worksheet = (Excel._Worksheet)workbook.Worksheets[1];
			// Temporary RecIds start at int.MinValue and count up, e.g. -2147483648, -2147483647,
			// so every payment built in one import gets a distinct negative id.
			int num = int.MinValue;
			var rows = 1;
			var emptycount = 0;
			Excel.Range headerRange = worksheet.Cells[rows, 1];
			// A1 must not be empty; Value2 is dynamic, so a number there is taken as its text.
			if (string.IsNullOrEmpty(Convert.ToString(headerRange.Value2)))
			{
				try
				{
					// Ends every running process named EXCEL, not only the instance created above.
					System.Diagnostics.Process.GetProcessesByName("EXCEL").ToList().ForEach(prs => prs.Kill());
				}
				catch { }
				if (BelteTixMain.Splash.IsSplashFormVisible)
					BelteTixMain.Splash.CloseWaitForm();
				DevExpress.XtraEditors.XtraMessageBox.Show("Excel Sayfa1 hücre A1 boş");
				return;
			}

			List<ExcelRow> errorList = new List<ExcelRow>();
			List<ExcelRow> importList = new List<ExcelRow>();
			List<BelteTix.Data.CollectPayment> collectPayments = new List<BelteTix.Data.CollectPayment>();
			rows = 2;
			// Column A decides whether a row holds data; the loop stops after 10 empty A cells in
			// a row, e.g. if A5 to A14 are empty it breaks at row 14 and ignores row 15 onward.
			while (true)
			{
				try
				{
					headerRange = worksheet.Cells[rows, 1];
					if (!string.IsNullOrEmpty(Convert.ToString(headerRange.Value2)))
						emptycount = 0;
					else
					{
						emptycount++;
						if (emptycount == 10)
							break;
						rows++;
						continue;
					}
					#region Sednaexcel
					ExcelRow excelRow = new ExcelRow();
					excelRow.RowId = rows;
					headerRange = worksheet.Cells[rows, 3];
					// A non-numeric record id makes Convert.ToInt32 throw, which lands in the
					// outer catch and aborts the whole import with the row number.
					excelRow.DetailId = Convert.ToInt32(headerRange.Value2);

					headerRange = worksheet.Cells[rows, 21];
					var culture = System.Globalization.CultureInfo.CurrentCulture.NumberFormat;
					string amount = Convert.ToString(headerRange.Value2);
					// The amount text is rewritten to the current culture's decimal separator,
					// e.g. "12.5" becomes "12,5" under a comma culture and parses as 12.5; other
					// separators leave the text unchanged.
					if (culture.NumberDecimalSeparator == ",")
					{
						amount = amount.Replace(".", ",");
					}
					if (culture.NumberDecimalSeparator == ".")
					{
						amount = amount.Replace(",", ".");
					}
					excelRow.Amount = Convert.ToDouble(amount);
					// A zero amount is logged with the value text "0" and the row is skipped.
					if (excelRow.Amount == 0)
					{
						excelRow.ErrorText = "Tutar sıfır";
						excelRow.ValueText = "0";
						errorList.Add(excelRow);
						rows++;
						continue;
					}
					try
					{
						headerRange = worksheet.Cells[rows, 19];
						// A date cell's Value2 is a serial number that FromOADate converts; text
						// in the cell makes the call fail, and the row is logged with that text.
						excelRow.PayDate = DateTime.FromOADate(headerRange.Value2);
					}
					catch
					{
						excelRow.ErrorText = "Tarih Hatalı";
						excelRow.ValueText = Convert.ToString(headerRange.Value2);
						errorList.Add(excelRow);
						rows++;
						continue;
					}
					headerRange = worksheet.Cells[rows, 16];
					excelRow.DocumentNo = Convert.ToString(headerRange.Value2);
					// The document number, pay type, currency and pay style must all be non-empty;
					// these error rows carry no value text, only the message.
					if (string.IsNullOrEmpty(excelRow.DocumentNo))
					{
						excelRow.ErrorText = "Makbuz No Boş";
						errorList.Add(excelRow);
						rows++;
						continue;
					}
					headerRange = worksheet.Cells[rows, 17];
					excelRow.PayType = Convert.ToString(headerRange.Value2);
					if (string.IsNullOrEmpty(excelRow.PayType))
					{
						excelRow.ErrorText = "Ödeme Tipi Boş";
						errorList.Add(excelRow);
						rows++;
						continue;
					}
					headerRange = worksheet.Cells[rows, 20];
					excelRow.Currency = Convert.ToString(headerRange.Value2);
					if (string.IsNullOrEmpty(excelRow.Currency))
					{
						excelRow.ErrorText = "Döviz Türü Boş";
						errorList.Add(excelRow);
						rows++;
						continue;
					}
					headerRange = worksheet.Cells[rows, 18];
					excelRow.PayStyle = Convert.ToString(headerRange.Value2);
					if (string.IsNullOrEmpty(excelRow.PayStyle))
					{
						excelRow.ErrorText = "Ödeme Şekli Boş";
						errorList.Add(excelRow);
						rows++;
						continue;
					}
					headerRange = worksheet.Cells[rows, 22];
					excelRow.Remark = Convert.ToString(headerRange.Value2);
					// Only rows that pass every check reach importList; the remark may be empty.
					importList.Add(excelRow);
					rows++;
					#endregion
				}
				catch (Exception ex)
				{
					try
					{
						System.Diagnostics.Process.GetProcessesByName("EXCEL").ToList().ForEach(prs => prs.Kill());
					}
					catch { }
					if (BelteTixMain.Splash.IsSplashFormVisible)
						BelteTixMain.Splash.CloseWaitForm();
					DevExpress.XtraEditors.XtraMessageBox.Show("Bir Hata Oluştu!Satır:" + rows + "\r\n" + ex.Message);
					return;
				}
			}
			try
			{
				// After reading, all EXCEL processes are ended before any result is shown.
				System.Diagnostics.Process.GetProcessesByName("EXCEL").ToList().ForEach(prs => prs.Kill());
			}
			catch { }
			// A single parse error blocks the whole import; the export lists row number, record
			// id, value and error so the sheet can be corrected and re-imported.
			if (errorList.Any())
			{
				if (BelteTixMain.Splash.IsSplashFormVisible)
					BelteTixMain.Splash.CloseWaitForm();
				var errorResult = errorList.Select(x => new { SiraId = x.RowId, RecordId = x.DetailId, Value = x.ValueText, Error = x.ErrorText }).ToList();
				this.Cursor = Cursors.WaitCursor;
				ExportExcelTool.ExportDocument(this, errorResult, "xls");
				this.Cursor = Cursors.Default;
				return;
			}
			var details = new List<int>();
			if (importList.Any())
			{
				// Distinct record ids in order of first appearance; each is fetched once from the
				// server.
				var detailIds = importList.GroupBy(g => g.DetailId).Select(s => s.Key).ToList();
				foreach (var detail in detailIds)
				{
					// The invoice controls of the import's side (payrec: 0 buy, 1 sale) are fetched
					// once per distinct record id and shared by every row that has that id.
					try
					{
						List<InvoiceCalcControl> iccs = BelteTixMain.rClient.GetInvoiceCalcControl(detail).Where(i => i.BuySale == payrec).ToList();
						var imports = importList.Where(i => i.DetailId == detail).ToList();
						foreach (var imp in imports)
						{
							try
							{
								CollectPayment collect = new CollectPayment();
								collect.RecId = num++;
								collect.State = State.New;
								collect.CollPayType = (byte)payrec;
								// The first two letters of the pay type choose ProcessType, e.g.
								// "Transfer" gives "TR" and 2; a one-letter pay type makes
								// Substring throw and the import stops with the record id.
								switch (imp.PayType.Substring(0, 2).ToUpper())
								{
									case "NO":
										collect.ProcessType = 0;
										break;
									case "EB":
										collect.ProcessType = 1;
										break;
									case "TR":
										collect.ProcessType = 2;
										break;
									case "EX":
										collect.ProcessType = 3;
										break;
									case "HA":
										collect.ProcessType = 4;
										break;
									case "KA":
										collect.ProcessType = 5;
										break;
									default:
										collect.ProcessType = 0;
										break;
								}
								// The first letter of the pay style chooses PayType; both "Ç" and
								// "C" map to 1, and unknown letters map to 0.
								switch (imp.PayStyle.Substring(0, 1))
								{
									case "B":
										collect.PayType = 0;
										break;
									case "Ç":
										collect.PayType = 1;
										break;
									case "C":
										collect.PayType = 1;
										break;
									case "N":
										collect.PayType = 3;
										break;
									case "K":
										collect.PayType = 2;
										break;
									default:
										collect.PayType = 0;
										break;
								}
								collect.DocumentDate = imp.PayDate;
								collect.Code1 = Convert.ToString(imp.DetailId);
								collect.DocumentNo = imp.DocumentNo;
								// Currency is matched on its first three letters, upper-cased,
								// against each currency's Unit; no match leaves CurrencyId at 0.
								collect.CurrencyId = BelteTixMain.currencyList.Where(x => x.Unit.ToUpper() == imp.Currency.Substring(0, 3).ToUpper()).Select(s => s.CurrencyId).FirstOrDefault();
								if (collect.CurrencyId == 0)
								{
									imp.ErrorText = "Döviz Cinsi bulunamadı";
									imp.ValueText = imp.Currency;
									errorList.Add(imp);
									continue;
								}
								var srvType = 1;
								var roundtrip = 0;
								// ProcessType picks the service type and round-trip of the control
								// to use, e.g. 2 asks for 2/1, falling back to 2/2 when no 2/1
								// control exists; 3 uses 4/4, 4 uses 9/9, and the rest use 1/0.
								if (collect.ProcessType == 2)
								{
									srvType = 2;
									roundtrip = 1;
									if (!iccs.Any(i => i.SrvTypeId == 2 && i.SrvRoundTrip == 1))
									{
										roundtrip = 2;
									}
								}
								if (collect.ProcessType == 3)
								{
									srvType = 4;
									roundtrip = 4;
								}
								if (collect.ProcessType == 4)
								{
									srvType = 9;
									roundtrip = 9;
								}
								// This lookup only checks that a matching control exists; the id
								// it finds is replaced by the next lookup.
								collect.CollectPaymentId = iccs.Where(i => i.SrvTypeId == srvType && i.SrvRoundTrip == roundtrip).Select(s => s.CollectPaymentId).FirstOrDefault();
								if (collect.CollectPaymentId == 0)
								{
									imp.ErrorText = "Fatura Kontrol bulunamadı";
									errorList.Add(imp);
									continue;
								}
								// The stored id is the first control whose SrvTypeId is 1, 13 or
								// 15, or 9 when ProcessType is 4.
								collect.CollectPaymentId = iccs.Where(i => (i.SrvTypeId == 1 || i.SrvTypeId == 13 || i.SrvTypeId == 15) || (i.SrvTypeId == 9 && collect.ProcessType == 4)).Select(s => s.CollectPaymentId).FirstOrDefault();
								if (collect.CollectPaymentId == 0)
								{
									imp.ErrorText = "Fatura Kontrol bulunamadı";
									errorList.Add(imp);
									continue;
								}
								// The rate comes from the control matched by service type and
								// round-trip, and LocalAmount is Amount times this rate, e.g. 100
								// at 30 gives 3000.
								collect.Rate = iccs.Where(i => i.SrvTypeId == srvType && i.SrvRoundTrip == roundtrip).Select(s => s.SrvRate).FirstOrDefault();
								if (collect.Rate.GetValueOrDefault() == 0)
								{
									imp.ErrorText = "Döviz Kuru bulunamadı";
									imp.ValueText = imp.Currency;
									errorList.Add(imp);
									continue;
								}
								collect.Amount = imp.Amount;
								collect.LocalAmount = collect.Amount * collect.Rate;
								collect.Remark = imp.Remark;
								// details gets one entry per built payment, so the same control id
								// can appear many times.
								details.Add(Convert.ToInt32(collect.CollectPaymentId));
								collectPayments.Add(collect);
							}
							catch (Exception ex)
							{
								if (BelteTixMain.Splash.IsSplashFormVisible)
									BelteTixMain.Splash.CloseWaitForm();
								DevExpress.XtraEditors.XtraMessageBox.Show("Bir Hata Oluştu!KayıtNo:" + imp.DetailId + "\r\n" + ex.Message);
								return;
							}
						}
					}
					catch (Exception ex)
					{
						if (BelteTixMain.Splash.IsSplashFormVisible)
							BelteTixMain.Splash.CloseWaitForm();
						DevExpress.XtraEditors.XtraMessageBox.Show("Bir Hata Oluştu!KayıtNo:" + detail + "\r\n" + ex.Message);
						return;
					}
				}
			}
			// Errors found while building payments also block every save, even for rows that built
			// without error.
			if (errorList.Any())
			{
				if (BelteTixMain.Splash.IsSplashFormVisible)
					BelteTixMain.Splash.CloseWaitForm();
				var errorResult = errorList.Select(x => new { SiraId = x.RowId, RecordId = x.DetailId, Value = x.ValueText, Error = x.ErrorText }).ToList();
				this.Cursor = Cursors.WaitCursor;
				ExportExcelTool.ExportDocument(this, errorResult, "xls");
				this.Cursor = Cursors.Default;
				return;
			}
			else if (collectPayments.Any())
			{
				if (!BelteTixMain.Splash.IsSplashFormVisible)
					BelteTixMain.Splash.ShowWaitForm();
				// details holds one entry per record, so a CollectPaymentId shared by several rows
				// is taken once and its group of payments sent once.
				foreach (var i in details.Distinct())
				{
					var cps = collectPayments.Where(x => x.CollectPaymentId == i).ToList();
					BelteTix.Framework.returnMessage oMessage;
					try
					{
						oMessage = BelteTixMain.rClient.UpdateCollectPaymentList(cps, 0);
					}
					catch (Exception ex)
					{
						if (BelteTixMain.Splash.IsSplashFormVisible)
							BelteTixMain.Splash.CloseWaitForm();
						// cps always has at least one element here, since i came from a built
						// payment.
						DevExpress.XtraEditors.XtraMessageBox.Show("Bir Hata Oluştu!KayıtNo:" + cps[0].Code1 + "\r\n" + ex.Message);
						return;
					}
					if (oMessage.ErrorType != spResult.Success)
					{
						// On failure the group's payments take Id and Code1 from the returned
						// object and end in State.New; on success they end in State.Saved.
						collectPayments.Where(x => x.CollectPaymentId == i).ToList().ForEach(x => { x.State = State.None; x.Id = oMessage.AppObject.Id; x.Code1 = oMessage.AppObject.Code1; });
						collectPayments.Where(x => x.CollectPaymentId == i).ToList().ForEach(x => x.State = State.New);
					}
					else
					{
						collectPayments.Where(x => x.CollectPaymentId == i).ToList().ForEach(x => x.State = State.None);
						collectPayments.Where(x => x.CollectPaymentId == i).ToList().ForEach(x => x.State = State.Saved);
					}
				}
				if (BelteTixMain.Splash.IsSplashFormVisible)
					BelteTixMain.Splash.CloseWaitForm();
				// CollectId shows Code1, which holds the record id text unless the failure branch
				// replaced it.
				var collectResult = collectPayments.Select(x => new { ErrorText = x.ErrorMessage, DocumentNo = x.DocumentNo, CollectId = x.Code1 }).ToList();
				this.Cursor = Cursors.WaitCursor;
				ExportExcelTool.ExportDocument(this, collectResult, "xls");
				this.Cursor = Cursors.Default;
				return;
			}
			// Reached only when the sheet had no data rows after row 1, since every read row
			// either ends in a list or ends the import.
			if (BelteTixMain.Splash.IsSplashFormVisible)
				BelteTixMain.Splash.CloseWaitForm();
		}
		#endregion
	}
}
