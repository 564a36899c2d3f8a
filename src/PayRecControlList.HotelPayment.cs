/*
 * Handles three toolbar actions on the payment and receipt control list: exporting the selected
 * grid rows to a new Excel workbook, opening the hotel payment distribution dialog, and starting
 * an Excel import. The export reads the form's filter editors and, for each distinct reservation
 * among the selected rows, calls the web client's GetPayRecCalcList. It writes one summary row per
 * reservation that mixes totals from the selected rows with totals from the fetched rows. The
 * payment action runs an optional authority check, then HotelPayment filters the selected rows and
 * hands them to a HotelPaymentDistiribute dialog.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using BelteTix.Data;
using BelteTix.Framework;
using DevExpress.XtraGrid.Columns;
using BelteTix.WebApiClient;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using Microsoft.Office.Interop.Excel;
using System.Security.AccessControl;
using Microsoft.Win32;

namespace BelteTix
{
	public partial class PayRecControlList : DevExpress.XtraEditors.XtraForm
	{
		/// <summary>
		/// Writes one sheet row per distinct ResId in selection order, showing the splash wait form
		/// while the server is queried once per reservation.
		/// </summary>
		void barButtonItemX_ItemClick(object sender, ItemClickEventArgs e)
		{
			List<PayRecControl> GridSelectedControl = new List<PayRecControl>();
			List<PayRecControl> SelectedLists = new List<PayRecControl>();
			foreach (int i in gridView4.GetSelectedRows())
			{
				var r = (PayRecControl)gridView4.GetRow(i);
				GridSelectedControl.Add(r);
			}

			if (GridSelectedControl.Count() > 0)
			{
				if (!BelteTixMain.Splash.IsSplashFormVisible)
				{
					BelteTixMain.Splash.ShowWaitForm();
				}
				Microsoft.Office.Interop.Excel.Application oApp = null;
				try
				{
					// An empty begin bound becomes 1900-01-01 and an empty end bound becomes
					// 2099-12-31, so that side of the range is effectively open.
					var bCheck = dtHotelChckinBgn.EditValue == null ? new DateTime(1900, 1, 1) : (DateTime)dtHotelChckinBgn.EditValue;
					var eCheck = dtHotelChckinEnd.EditValue == null ? new DateTime(2099, 12, 31) : (DateTime)dtHotelChckinEnd.EditValue;
					var bOut = dtHotelChckOutBgn.EditValue == null ? new DateTime(1900, 1, 1) : (DateTime)dtHotelChckOutBgn.EditValue;
					var eOut = dtHotelChckOutEnd.EditValue == null ? new DateTime(2099, 12, 31) : (DateTime)dtHotelChckOutEnd.EditValue;
					var bInv = InvoiceDateBegindateEdit.EditValue == null ? new DateTime(1900, 1, 1) : (DateTime)InvoiceDateBegindateEdit.EditValue;
					var eInv = InvoiceDateEnddateEdit.EditValue == null ? new DateTime(2099, 12, 31) : (DateTime)InvoiceDateEnddateEdit.EditValue;
					var bPaydate = PaydateBegin.EditValue == null ? new DateTime(1900, 1, 1) : (DateTime)PaydateBegin.EditValue;
					var ePaydate = PayDateEnd.EditValue == null ? new DateTime(2099, 12, 31) : (DateTime)PayDateEnd.EditValue;
					var fcode = FaturatextEdit13.Text;
					var hotelId = Convert.ToInt32(searchLookUpEdit1.EditValue);
					var opId = Convert.ToInt32(OperatorsearchLookUpEdit2.EditValue ?? 0);
					var opGrpId = Convert.ToInt32(OperatorGrplookUpEdit1.EditValue ?? 0);
					var otGrpId = Convert.ToInt32(OtelGrplookUpEdit1.EditValue ?? 0);
					var curr = Convert.ToInt32(CurrlookUpEdit1.EditValue);
					var rSelectId = (short)Convert.ToInt32(radioGroup1.EditValue ?? 0);
					// Radio index 0 gives ControlType 1 and any other index gives 0; rSelectId
					// also decides the column order of the totals below.
					short ControlType = (short)(rSelectId == 0 ? 1 : 0);
					// Empty booking bounds fall back to year 1.
					var eBookingBegin = dtHotelRcrBegin.EditValue == null ? new DateTime(1, 1, 1) : (DateTime)dtHotelRcrBegin.EditValue;
					var eBookingEnd = dtHotelRcrdEnd.EditValue == null ? new DateTime(1, 1, 1) : (DateTime)dtHotelRcrdEnd.EditValue;
					// The end is moved to 23:59:59.999 of its day, so a date picked as midnight
					// still includes that whole day.
					eBookingEnd = new DateTime(eBookingEnd.Year, eBookingEnd.Month, eBookingEnd.Day, 23, 59, 59, 999);
					string AnaList = Convert.ToString(AnacheckedComboBoxEdit2.EditValue ?? "");

					// oApp is declared outside the try block so the catch can quit the instance if
					// the export fails.
					oApp = new Microsoft.Office.Interop.Excel.Application();
					Microsoft.Office.Interop.Excel.Workbook oWBook = oApp.Workbooks.Add(true);
					Microsoft.Office.Interop.Excel.Worksheet oSheet = (Microsoft.Office.Interop.Excel.Worksheet)oApp.ActiveSheet;
					string[] ArrayTitles = { "Operatör", "Voucher", "Otel", "Giriş", "Çıkış", "Ödeme Tutar", "Ödenen Tutar", "Tahsilat Tutar", "Tahsil Edilen Tutar" };
					for (int col = 0; col < ArrayTitles.Length; col++)
					{
						oSheet.Cells[1, col + 1] = ArrayTitles[col];
					}
					// Bold, centred formatting covers row 1 from column A to AA, while the nine
					// titles fill A to I.
					oSheet.Range["A1", "AA1"].HorizontalAlignment = XlHAlign.xlHAlignCenter;
					oSheet.Range["A1", "AA1"].Font.Bold = true;

					// This is the next sheet row to fill, because row 1 holds the titles.
					int MacthrowCU = 2;

					foreach (var control in GridSelectedControl)
					{
						// SelectedLists tracks reservations already written, so several selected
						// lines of one reservation produce a single row.
						if (SelectedLists.Any(p => p.ResId == control.ResId))
							continue;
						SelectedLists.Add(control);
			
						// Editor index 0 maps to 1, index 1 maps to 0, and index 2 or any other
						// index keeps 2.
						byte PayType = 2;// Cari
						if (comboBoxEdit1.SelectedIndex == 0)
							PayType = 1; //Operatör
						if (comboBoxEdit1.SelectedIndex == 1)
							PayType = 0; //Otel
						if (comboBoxEdit1.SelectedIndex == 2)
							PayType = 2; //Cari

						// The pay-date bounds are copied into the form fields that the server call
						// reads alongside the EbHoteCodeBegin and EbHotelCodeEnd fields.
						EbPayDateBegin = bPaydate;
						EbPayDateEnd = ePaydate;
						var Balon = Convert.ToString(BalonComboCheckEdit.EditValue);
						// Hotel, operator and voucher come from the current row, and the hotel
						// falls back to the lookup's value when the row has none; every other
						// filter comes from the form.
						var controls = BelteTixMain.rClient.GetPayRecCalcList(bCheck, eCheck, bOut, eOut, control.HotelId != null ? control.HotelId.GetValueOrDefault() : hotelId, otGrpId, opGrpId, control.OperatorId.GetValueOrDefault(), 0, control.Voucher, curr, ControlType, bInv, eInv, fcode, dopacketfilter, EbPayDateBegin, EbPayDateEnd, EbHoteCodeBegin, EbHotelCodeEnd, AnaList,EbDurumcomboBoxEdit.SelectedIndex, eBookingBegin, eBookingEnd, PayType, MatchInvNotextEdit1.Text ?? "", Balon, System.Convert.ToString( OtelConfcheckedComboBoxEdit2.EditValue??"" ), System.Convert.ToString( OpConfcheckedComboBoxEdit3.EditValue??""),System.Convert.ToString( checkedComboBoxRezType.EditValue??"" ),checkEditOnlyThisInvoice.Checked,"", proformaCheckEdit.Checked,RezOrOnlyTrOrAll.SelectedIndex,UnSelecteds.Checked, ce_directHotel.Checked);

						// Only returned rows of this reservation are kept for the totals.
						var ConCallControls = controls.Where(p => p.ResId == control.ResId).ToList();

						// Every selected grid line of this reservation is collected, not only the
						// first one, so the totals cover all of them.
						var ConCallControlsSelectedTax = GridSelectedControl.Where(p => p.ResId == control.ResId).ToList();

						foreach (var cont in ConCallControls)
						{
							// Each fetched row passes through ServiceIncludeForExport before the
							// totals below are summed.
							ServiceIncludeForExport(cont);
						}
					
						// FirstOrDefault yields null when the cached operator or hotel list has no
						// matching RecId.
						oSheet.Cells[MacthrowCU, 1] = BelteTixMain.operatorList.Where(p => p.RecId == control.OperatorId).Select( s => s.OperatorCode ).FirstOrDefault();
						oSheet.Cells[MacthrowCU, 2] = control.Voucher;
						oSheet.Cells[MacthrowCU, 3] = BelteTixMain.hotelList.Where(p => p.RecId == control.HotelId).Select(s => s.HotelName).FirstOrDefault();
						oSheet.Cells[MacthrowCU, 4] = control.CheckinDate;
						oSheet.Cells[MacthrowCU, 5] = control.CheckOutDate;
						// When rSelectId is 0, selected rows fill the payment columns 6–7 and
						// fetched rows fill the collection columns 8–9; otherwise the two sources
						// swap. For example, two selected lines with Amount 100 and 50, MAmount 30
						// and 0, and MAmountEB 0 and 20 give 150 in column 6 and 50 in column 7,
						// or TotAmount sums instead of Amount when TransfercheckEdit1 is checked.
						if (rSelectId == 0)
						{
							oSheet.Cells[MacthrowCU, 6] = TransfercheckEdit1.Checked ? ConCallControlsSelectedTax.Sum(p => p.TotAmount) : ConCallControlsSelectedTax.Sum(p => p.Amount);
							oSheet.Cells[MacthrowCU, 7] = ConCallControlsSelectedTax.Sum(p => p.MAmount + p.MAmountEB);
							oSheet.Cells[MacthrowCU, 8] = TransfercheckEdit1.Checked ? ConCallControls.Sum(p => p.TotAmount) : ConCallControls.Sum(p => p.Amount);
							oSheet.Cells[MacthrowCU, 9] = ConCallControls.Sum(p => p.MAmount + p.MAmountEB);
						}
						else
						{
							oSheet.Cells[MacthrowCU, 6] = TransfercheckEdit1.Checked ? ConCallControls.Sum(p => p.TotAmount) : ConCallControls.Sum(p => p.Amount);
							oSheet.Cells[MacthrowCU, 7] = ConCallControls.Sum(p => p.MAmount + p.MAmountEB);
							oSheet.Cells[MacthrowCU, 8] = TransfercheckEdit1.Checked ? ConCallControlsSelectedTax.Sum(p => p.TotAmount) : ConCallControlsSelectedTax.Sum(p => p.Amount);
							oSheet.Cells[MacthrowCU, 9] = ConCallControlsSelectedTax.Sum(p => p.MAmount + p.MAmountEB);
						}
						MacthrowCU++;
					}

					// The splash is closed before Excel is shown to the user.
					if (BelteTixMain.Splash.IsSplashFormVisible)
					{
						BelteTixMain.Splash.CloseWaitForm();
					}
					oSheet.Columns.AutoFit();
					oApp.Visible = true;
				}

				catch (Exception ep)
				{
					// Only a still-hidden instance is quit, without prompts, and its COM reference
					// is released; once Visible is true the workbook stays open for the user.
					if (oApp != null && !oApp.Visible)
					{
						oApp.DisplayAlerts = false;
						oApp.Quit();
						if (System.Runtime.InteropServices.Marshal.IsComObject(oApp)) System.Runtime.InteropServices.Marshal.ReleaseComObject(oApp);
						oApp = null;
					}
					if (BelteTixMain.Splash.IsSplashFormVisible)
					{
						BelteTixMain.Splash.CloseWaitForm();
					}
					MessageBox.Show(ep.Message + "\r\n" + ep.StackTrace);
				}
			}
		}

		/// <summary>
		/// The authority entry for InvoiceCalcControl with remark "Genel" is looked up; if one
		/// exists, a non-empty SecControl result is shown as an error and blocks the action, and if
		/// none exists the check is skipped.
		/// </summary>
		void barButtonItem28_ItemClick(object sender, ItemClickEventArgs e)//ödeme Belge kes
		{
			var Authority = BelteTixMain.AuthorityList.Where(cl => cl.FormName == "InvoiceCalcControl" && cl.Remark == "Genel").Select(cl => new { AId = cl.RecId }).FirstOrDefault();

			if (Authority != null)
			{
				int AuhtorityId = Authority.AId;

				var sonuc = BelteTixMain.SecControl("InvoiceCalcControl", AuhtorityId, islemTipi.Fatura).ToString().Trim();
				if (sonuc.Length > 0)
				{
					MessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, sonuc, false), BelteTixMain.kelimeKontrol(this.Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
			}

			HotelPayment();
		}

		/// <summary>
		/// Validates the selected rows and opens the distribution dialog modally with those still
		/// needing payment.
		/// </summary>
		void HotelPayment()
		{
			// Locklist becomes true at the first selected row with PaymentLock set, and the loop
			// stops there.
			bool Locklist = false;
			int[] ControlDistribute = gridView4.GetSelectedRows();

			foreach (int i in ControlDistribute)
			{
				var r = (PayRecControl)gridView4.GetRow(i);
				
				if (r != null && r.PaymentLock == true)
				{
					Locklist = true;
					break;
				}
			}

			int[] ControlDistributeIsOperator = gridView4.GetSelectedRows();

			if (ControlDistributeIsOperator.Count() > 0)
			{
				if (ControlDistributeIsOperator.Count() > 0)
				{
					List<PayRecControl> Sendcontrols = new List<PayRecControl>();


					foreach (int i in ControlDistributeIsOperator)
					{
						var rf = (PayRecControl)gridView4.GetRow(i);
						// Fully settled rows are left out, e.g. Amount 100 with MAmount 60 and
						// MAmountEB 40.
						if (rf.Amount == (rf.MAmount + rf.MAmountEB))
							continue;
						Sendcontrols.Add(rf);
					}


					// Rows for more than one distinct OperatorId are rejected unless the
					// PayRecControlMultiRow parameter allows it.
					var OpL = Sendcontrols.GroupBy(cl => new { cl.OperatorId }).Select(g => new { OperatorId = g.Key.OperatorId }).ToList();
					if (OpL.Count() > 1 && !BelteTixMain.RenlatorParamater.PayRecControlMultiRow)
					{
						DevExpress.XtraEditors.XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Farklı Operatörler Seçtiniz", false), "Dikkat", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
						return;
					}

					// Any remaining row with CurrencyAmount 0 blocks the dialog with the
					// uncalculated-invoices message.
					var isOpControls = Sendcontrols.Where(p => p.CurrencyAmount == 0).FirstOrDefault();
					if (isOpControls != null)
					{
						DevExpress.XtraEditors.XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Hesaplatılmamış Fatutalar Var", false), "Dikkat", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
						return;
					}

					HotelPaymentDistiribute hpd = new HotelPaymentDistiribute();
					hpd.controls = Sendcontrols;
					hpd.ShowDialog();
				}
			}
		}

		void bbi_Import_ItemClick(object sender, ItemClickEventArgs e)
		{
			short ControlType = 0;
			// The radio group's selected index is passed straight to ImportExcel as the control
			// type.
			ControlType = System.Convert.ToInt16(radioGroup1.SelectedIndex);
			ImportExcel(ControlType);
		}
	}
}
